/*
 * Drives popups through TestGame.Run scripts, in which each line calls a method on a named object,
 * "frames N" moves time on and "screen" writes the visible UI as text. The tests then check that
 * text and the GameData state. They cover the locked-feature popup, rewards for characters, pets,
 * skins and modes, the queued title banner, the sound throttle, the revive and result flow, the
 * review popup and the shops. A close only takes effect once the open tween has finished, so
 * scripts send Opened first. The closed popup's callback and its removal from popupUIList are
 * checked after one more frame.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Unlock popups, title effect, sound throttle, after a run, shops.</summary>
public class PopupTests
{
    // The popups' open tween (0.3 s) sends completeOpenPopup on its 18th frame.
    private const string Opened = "frames 18";
    /// <summary>
    /// Opens the reward popup under the UI root and sets it up. Each test appends the reward type,
    /// the id, an index and the name its callback prints.
    /// </summary>
    private const string Reward = "GameData showUI UNLOCK_REWARD \"UI Root\"\nUnlockRewardPopup(Clone) initCharacterRewardPopup ";

    private static int Count(string text, string part)
    {
        // Regex.Escape makes parts such as "[sound] " match as plain text, since square brackets
        // would otherwise form a regex character class. Matches don't overlap.
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }

    [Theory]
    [InlineData("en_US.UTF-8", "[ui_lock_text_en]")]
    [InlineData("ko_KR.UTF-8", "[ui_lock_text_ko]")]
    public void LockedFeaturePopupClosesOnlyOnceOpenAndRunsItsCallback(string language, string text)
    {
        TestGame game = new TestGame(language: language);
        // The close sent right after setup comes before the open tween ends, so it must do
        // nothing: no callback, and the popup stays listed.
        string shown = game.Run("GameData showUI UNLOCK \"UI Root\"\nUnlockPopup(Clone) initUnlockPopup done\nUnlockPopup(Clone) onSelectClose\nscreen");
        Assert.Contains("popupBg: [ui_popup_mode_lock]", shown);
        Assert.Contains("popupText: " + text, shown);
        Assert.DoesNotContain("[callback]", shown);
        Assert.Single(game.Data.popupUIList);

        // After the 18 frames of opening, the same close works. The extra frame lets the close
        // finish before the screen is read.
        string closed = game.Run(Opened + "\nUnlockPopup(Clone) onSelectClose\nframes 1\nscreen");
        Assert.Contains("[callback] done", closed);
        Assert.DoesNotContain("popupText", closed);
        Assert.Empty(game.Data.popupUIList);
    }

    [Fact]
    public void CharacterRewardUnlocksVoicesOnceOpenAndSelectSwitchesToIt()
    {
        TestGame game = new TestGame();
        string shown = game.Run(Reward + "CHARACTER " + (int)GameData.CHAR_ID.CHAR_CHEERLEADER + " 0 done\nUnlockRewardPopup(Clone) onSelectClose\nscreen");
        Assert.Contains("[sound] Sound/SoundUnlockOpen", shown);
        Assert.Contains("nameLabel: \"cheerleader\"", shown);
        Assert.Contains("title: [reward_title_character]", shown);
        Assert.Contains("<cheerleader_idle>", shown);
        // The voice must not play at setup, only once the popup has opened.
        Assert.DoesNotContain("sound_cheerleader", shown);
        Assert.DoesNotContain("[callback]", shown);
        Assert.Single(game.Data.popupUIList);

        // completeOpenPopup is sent once by the tween and once more here, yet only one voice is
        // counted, so a repeated completion does not play it again.
        string opened = game.Run(Opened + "\nUnlockRewardPopup(Clone) completeOpenPopup");
        Assert.Equal(1, Count(opened, "[sound] Sound/character/sound_cheerleader"));

        // Selecting the unlocked character before closing makes it the current one.
        // updateCharacterShop refreshes the shop labels before the screen is read.
        string closed = game.Run("UnlockRewardPopup(Clone) onSelectUnlockCharacter\nUnlockRewardPopup(Clone) onSelectClose\nframes 1\nCharacterShop updateCharacterShop\nscreen");
        Assert.Contains("[callback] done", closed);
        Assert.Contains("characterNameLabel: \"cheerleader\"", closed);
        Assert.Contains("select: [ui_button_select]", closed);
        Assert.Contains("Player: cheerleader / cheerleader_idle", closed);
        Assert.Empty(game.Data.popupUIList);

        // Restart loads the game again from saved progress, so these checks show that the unlock
        // and the selection were saved.
        TestGame again = game.Restart();
        Assert.True(again.Data.getIsUnlockCharacter(GameData.CHAR_ID.CHAR_CHEERLEADER));
        Assert.Equal(GameData.CHAR_ID.CHAR_CHEERLEADER, again.Data.SelectCharacter);
    }

    // Only some unlock types bring a hidden character into the shop's line-up.
    [Theory]
    [InlineData(GameData.CHAR_ID.CHAR_MARATHONRUNNER, true)]
    [InlineData(GameData.CHAR_ID.CHAR_OFFICER, false)]
    public void CharacterRewardActivatesHiddenCharacterByUnlockType(GameData.CHAR_ID charID, bool active)
    {
        TestGame game = new TestGame();
        // Both characters start inactive. The unlock makes the marathon runner active but leaves
        // the officer inactive.
        Assert.False(game.Data.CharacterPath[charID].isActive);
        game.Run(Reward + "CHARACTER " + (int)charID + " 0 done");
        Assert.True(game.Data.getIsUnlockCharacter(charID));
        Assert.Equal(active, game.Data.CharacterPath[charID].isActive);
    }

    [Theory]
    [InlineData("en_US.UTF-8", "[reward_title_pet]")]
    [InlineData("ko_KR.UTF-8", "[reward_title_pet_kr]")]
    public void PetRewardIsRecordedAndVoicedOnceOpen(string language, string title)
    {
        TestGame game = new TestGame(language: language);
        string shown = game.Run(Reward + "PET " + (int)GameData.PET_ID.PET_CAT + " 0 done\nscreen");
        // A pet is recorded as unlocked at setup, before the popup has opened.
        Assert.True(game.Data.getIsUnlockPet(GameData.PET_ID.PET_CAT));
        Assert.Contains("petAnimation: <Pet_cat_idle>", shown);
        Assert.Contains("title: " + title, shown);
        Assert.DoesNotContain("sound_pet_cat", shown);

        string opened = game.Run(Opened + "\nUnlockRewardPopup(Clone) onSelectUnlockCharacter\nUnlockRewardPopup(Clone) onSelectClose");
        Assert.Equal(1, Count(opened, "[sound] Sound/pet/sound_pet_cat"));
        Assert.Contains("[callback] done", opened);
        // Selecting from a pet reward leaves the chosen character at the default salesman.
        Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, game.Data.SelectCharacter);
    }

    [Fact]
    public void SkinRewardIsRecordedAndSelectSwitchesToTheSkin()
    {
        TestGame game = new TestGame();
        // Index 2 is the salesman skin named "success".
        string shown = game.Run(Reward + "SKIN " + (int)GameData.CHAR_ID.CHAR_SALESMAN + " 2 done\nscreen");
        Assert.True(game.Data.getIsUnlockSkin(GameData.CHAR_ID.CHAR_SALESMAN, 2));
        Assert.Contains("nameLabel: \"success\"", shown);
        Assert.Contains("title: [reward_title_skin]", shown);

        string selected = game.Run(Opened + "\nUnlockRewardPopup(Clone) onSelectUnlockCharacter\nUnlockRewardPopup(Clone) onSelectClose\nCharacterShop updateCharacterShop\nscreen");
        // The voice played is the character's own sound, not one named after the skin.
        Assert.Contains("[sound] Sound/character/sound_salesman", selected);
        Assert.Contains("characterNameLabel: \"success\"", selected);
        Assert.Contains("Player: success / success_idle", selected);
        // The skin index chosen is saved and still there after Restart.
        Assert.Equal(2, game.Restart().Data.CharacterPath[GameData.CHAR_ID.CHAR_SALESMAN].selectedSkinIndex);
    }

    [Theory]
    [InlineData(GameData.MODE_ID.WAVE, "wave", "ui_lock_wave", "ui_lock_wave_title")]
    public void ModeRewardShowsTheModeAndHasNothingToSelect(GameData.MODE_ID modeID, string name, string icon, string title)
    {
        TestGame game = new TestGame();
        // The whole flow runs in one script, so the single sound counted is all that a mode reward
        // plays from setup to close. Selecting changes no character.
        string shown = game.Run(Reward + "MODE " + (int)modeID + " 0 done\nscreen\n" + Opened + "\nUnlockRewardPopup(Clone) onSelectUnlockCharacter\nUnlockRewardPopup(Clone) onSelectClose");
        Assert.Contains("mode: [" + icon + "]", shown);
        Assert.Contains("nameLabel: \"" + name + "\"", shown);
        Assert.Contains("title: [" + title + "]", shown);
        Assert.Equal(1, Count(shown, "[sound]"));
        Assert.Contains("[callback] done", shown);
        Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, game.Data.SelectCharacter);
    }

    // Setting the same popup up again leaves nothing of the earlier reward.
    [Fact]
    public void RewardPopupSetUpAgainDropsTheEarlierReward()
    {
        TestGame game = new TestGame();
        // The second setup uses the same popup object with a HARD mode reward and the callback
        // name "again".
        string shown = game.Run(Reward + "CHARACTER " + (int)GameData.CHAR_ID.CHAR_CHEERLEADER + " 0 done\nUnlockRewardPopup(Clone) initCharacterRewardPopup MODE " + (int)GameData.MODE_ID.HARD + " 0 again\nscreen\n" + Opened + "\nUnlockRewardPopup(Clone) onSelectUnlockCharacter\nUnlockRewardPopup(Clone) onSelectClose");
        // Neither the character animation, nor the unlock effect, nor the cheerleader voice from
        // the first setup is left. Only the second callback runs.
        Assert.DoesNotContain("characterAnimation", shown);
        Assert.DoesNotContain("unlockEffect", shown);
        Assert.Contains("nameLabel: \"hard\"", shown);
        Assert.DoesNotContain("sound_cheerleader", shown);
        Assert.Contains("[callback] again", shown);
        Assert.DoesNotContain("[callback] done", shown);
        Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, game.Data.SelectCharacter);
    }

    [Fact]
    public void TwoTitlesShowOneAfterTheOther()
    {
        TestGame game = new TestGame();
        UIPanel panel = game.Data.spriteMgr.unlockCharacterTitle.GetComponent<UIPanel>();
        UILabel label = game.Data.spriteMgr.unlockCharacterTitle.titleLabel;
        // The second title is queued while the first is shown. n1 shows with the normal color and
        // s1 with the special color.
        string first = game.Run("\"UI Root\" showUnlockCharacterTitlePopup CHAR_SALESMAN n1\n\"UI Root\" showUnlockCharacterTitlePopup CHAR_SALESMAN s1\nscreen");
        Assert.Contains("titleLabel: \"[dog total]\"", first);
        // The banner starts fully transparent and fades in.
        Assert.Equal(0f, panel.alpha);
        Assert.Equal(CharacterTitleIconManager.CHAR_TITLE_NORMAL_COLOR, label.color);

        game.Run("frames 10");
        // Ten frames in, alpha is about half, so the fade-in takes about 20 frames. After 21
        // frames it is fully shown.
        Assert.InRange(panel.alpha, 0.45f, 0.55f);
        game.Run("frames 11");
        Assert.Equal(1f, panel.alpha);
        // Held for 2.5 s (150 frames), then 20 frames of fading out.
        string held = game.Run("frames 145\nscreen");
        Assert.Equal(1f, panel.alpha);
        Assert.Contains("titleLabel: \"[dog total]\"", held);
        // Frame 181 is in the middle of the fade-out.
        game.Run("frames 15");
        Assert.InRange(panel.alpha, 0.01f, 0.99f);

        // At frame 194 the second title has replaced the first and is early in its own fade-in.
        string second = game.Run("frames 13\nscreen");
        Assert.Contains("titleLabel: \"[jungle]\"", second);
        Assert.Equal(CharacterTitleIconManager.CHAR_TITLE_SPECIAL_COLOR, label.color);
        Assert.InRange(panel.alpha, 0.01f, 0.5f);

        // After 200 more frames the queue is empty and no title is shown.
        string done = game.Run("frames 200\nscreen");
        Assert.DoesNotContain("titleLabel", done);
    }

    [Fact]
    public void SoundWithinATenthOfASecondOfTheLastOneIsSkipped()
    {
        TestGame game = new TestGame();
        // At start-up, 7 frames (0.117 s) on, in the same frame, 3 frames on, and 7 frames after
        // the last sound played: the skipped ones do not restart the wait.
        string played = game.Run("GameData playSound COIN\nframes 7\nGameData playSound COIN\nGameData playSound BIG_COIN\nframes 3\nGameData playSound BONUS\nframes 4\nGameData playSound COIN");
        // Calls come at frames 0, 7, 7, 10 and 14. The test expects the start-up call to be
        // skipped too. Frame 7 plays, the second call at 7 and the one at 10 are skipped, and
        // frame 14 is 7 frames (0.117 s) after the last sound played, so it plays. That makes 2
        // sounds, both coin.
        Assert.Equal(2, Count(played, "[sound] "));
        Assert.Equal(2, Count(played, "[sound] Sound/SoundCoin"));
    }

    [Theory]
    [InlineData(GameData.MODE_ID.WAVE, 200, 0, false, "ui_revive_wave")]
    [InlineData(GameData.MODE_ID.WAVE, 199, 0, false, null)]
    [InlineData(GameData.MODE_ID.WAVE, 500, 0, true, null)]
    [InlineData(GameData.MODE_ID.RELAY, 10, 3, true, "ui_revive_relay")]
    [InlineData(GameData.MODE_ID.RELAY, 900, 2, false, null)]
    [InlineData(GameData.MODE_ID.HARD, 50, 0, false, "ui_revive_hard")]
    [InlineData(GameData.MODE_ID.HARD, 49, 0, false, null)]
    [InlineData(GameData.MODE_ID.TIME_ATTACK, 100, 1, false, "ui_revive_time_attack")]
    [InlineData(GameData.MODE_ID.TIME_ATTACK, 900, 0, false, null)]
    [InlineData(GameData.MODE_ID.NORMAL, 150, 0, false, "ui_revive_normal")]
    [InlineData(GameData.MODE_ID.NORMAL, 149, 0, false, null)]
    [InlineData(GameData.MODE_ID.NORMAL, 1200, 0, false, null)]
    public void ReviveOffersTheContinuePopupOrTheResultsByMode(GameData.MODE_ID mode, int stairs, int modeCount, bool usedRevive, string popup)
    {
        // count: relay legs for RELAY, the time-attack count for TIME_ATTACK; best score 1200 (a NORMAL
        // run short of it is always offered a continue).
        TestGame game = new TestGame(progress: user => user.BestScore = 1200);
        // The cases show these rules: WAVE needs at least 200 stairs and no revive used, HARD
        // needs at least 50, and NORMAL needs between 150 and below the 1200 best. For RELAY and
        // TIME_ATTACK the count decides, not the stairs: a relay count of 3 is offered even after
        // a revive, while 2 is not; a time count of 1 is offered and 0 is not.
        game.Data.SelectMode = mode;
        game.Data.StaircaseCount = stairs;
        game.Data.relayModeCount = modeCount;
        // Both counts get the same value, so whichever one the mode reads is set.
        game.Data.timeModeCount = modeCount;
        game.Data.isUseRevive = usedRevive;
        string shown = game.Run("GameData showRevivePopup\nscreen");
        if (popup == null)
        {
            Assert.Contains("== screen (UI_OVER) ==", shown);
            Assert.DoesNotContain("modeSprite", shown);
            return;
        }
        // The continue offer shows on the UI_SHOP screen with the run's stairs and fixed prices of
        // 50 gems and 1000 coins.
        Assert.Contains("== screen (UI_SHOP) ==", shown);
        Assert.Contains("modeSprite: [" + popup + "]", shown);
        Assert.Contains("scoreLabel: \"" + stairs + "\"", shown);
        Assert.Contains("gemPriceLabel: \"50\"", shown);
        Assert.Contains("coinPriceLabel: \"1000\"", shown);

        // Turning the offer down goes on to the results screen.
        string declined = game.Run("RevivePopup(Clone) onSelectClose\nframes 1\nscreen");
        Assert.Contains("== screen (UI_OVER) ==", declined);
        Assert.DoesNotContain("modeSprite", declined);
    }

    [Theory]
    [InlineData(GameData.MODE_ID.DUNGEON_SOILEDCITY, 51, 3, 85, 0f, true)]
    [InlineData(GameData.MODE_ID.DUNGEON_SOILEDCITY, 51, 4, 85, 0f, false)]
    [InlineData(GameData.MODE_ID.DUNGEON_SOILEDCITY, 51, 3, 86, 0f, false)]
    [InlineData(GameData.MODE_ID.DUNGEON_SOILEDCITY, 50, 3, 84, 0f, false)]
    [InlineData(GameData.MODE_ID.DUNGEON_HELLCITY, 51, 0, 0, 0.6f, true)]
    [InlineData(GameData.MODE_ID.DUNGEON_HELLCITY, 50, 0, 0, 0.6f, false)]
    [InlineData(GameData.MODE_ID.DUNGEON_SPACECITY, 0, 0, 0, 0.5f, true)]
    [InlineData(GameData.MODE_ID.DUNGEON_SPACECITY, 0, 0, 0, 0.6f, false)]
    public void DungeonReviveFollowsItsHpBossAndGaugeRules(GameData.MODE_ID mode, int stairs, int hp, int bossStairs, float gauge, bool offered)
    {
        TestGame game = new TestGame();
        GameUIManager ui = game.Data.GameManager.gameUIManager;
        game.Data.SelectMode = mode;
        game.Data.StaircaseCount = stairs;
        // The test sets each input on its own UI, so only the one the selected dungeon reads
        // matters.
        ui.getSoliedcityModeUI().nowHp = hp;
        game.Data.GameManager.DungeonBoss.GetComponent<BossZombiePlayerMove>().stairsCount = bossStairs;
        // The same gauge value goes to both the hell city and the space city UIs.
        ui.getHellcityModeUI().gaugeBar.fillAmount = gauge;
        ui.getSpacecityModeUI().gaugeBar.fillAmount = gauge;
        string shown = game.Run("GameData showRevivePopup\nscreen");
        // The cases show these rules. Soiled city is offered at 51 stairs with 3 hp and the boss
        // at 85, but not with 4 hp, not with the boss at 86, and not at 50 stairs with the boss at
        // 84. Hell city needs 51 stairs, not 50. Space city is offered at a 0.5 gauge but not at
        // 0.6. The sprite name is spelled "solied", so DUNGEON_SOILEDCITY maps to
        // ui_revive_dungeon_soliedcity.
        Assert.Equal(offered, shown.Contains("modeSprite: [ui_revive_" + mode.ToString().ToLower().Replace("soiled", "solied") + "]"));
        Assert.Equal(!offered, shown.Contains("== screen (UI_OVER) =="));
    }

    // A pending screenshot share is shown instead of the results, once.
    [Fact]
    public void ResultsWaitForAPendingShareWhichTakesThePictureAndRestoresTheTopPanel()
    {
        TestGame game = new TestGame();
        game.Data.gameScore.score = 321;
        game.Data.isShareScreenShot = true;
        // With a share pending, the results call shows the share screen with the score and the
        // character name, and hides the top panel.
        string share = game.Run("GameData showResultPopup\nscreen");
        Assert.Contains("== screen (UI_SHOP) ==", share);
        Assert.Contains("scoreLabel: \"321\"", share);
        Assert.Contains("nameLabel: \"salesman\"", share);
        Assert.False(game.Data.spriteMgr.gameTopPanel.activeSelf);

        // The flash shows in exactly one of the two dumps, taken at frame 29 and at frame 31.
        string flash = game.Run("GameData showGameTopUI\nframes 29\nscreen\nframes 2\nscreen");
        Assert.Equal(1, Count(flash, "flash: [flash]"));
        // Twelve frames later the share is gone, the top panel is back and the player shows its
        // drop animation.
        string done = game.Run("frames 12\nscreen");
        Assert.DoesNotContain("scoreLabel", done);
        Assert.DoesNotContain("flash", done);
        Assert.Contains("Player: salesman / salesman_drop", done);
        Assert.True(game.Data.spriteMgr.gameTopPanel.activeSelf);

        // The share is used up, so the next results call goes straight to UI_OVER.
        Assert.Contains("== screen (UI_OVER) ==", game.Run("GameData showResultPopup\nscreen"));
    }

    [Theory]
    [InlineData(GameData.ANALYTICS_REVIEW.first_best)]
    public void ReviewPopupShowsTheTextForItsReasonAndCloses(GameData.ANALYTICS_REVIEW reason)
    {
        TestGame game = new TestGame();
        // The review text sprite name is built from the reason's enum name.
        Assert.Contains("reviewText: [ui_review_text_" + reason + "]", game.Run("GameData showReviewPopup " + reason + "\nscreen"));
        Assert.DoesNotContain("reviewText", game.Run("ReviewPopup(Clone) onSelectClose\nframes 1\nscreen"));
    }

    [Theory]
    [InlineData("GameData showGemShop done", "GemShop(Clone)", "gemLabel: \"30\"", "pack2: \"720 +20%\"", "pack1: \"240\"")]
    [InlineData("GameData showCoinShop done", "CoinShop(Clone)", "coinLabel: \"1200\"", "pack3: \"10000 +40%\"", "pack1: \"1000\"")]
    public void ShopPopupsShowBalanceAndPacksAndCloseWithTheirCallback(string open, string popup, string balance, string pack, string otherPack)
    {
        // The progress hook sets the balances that the shops are expected to show.
        TestGame game = new TestGame(progress: user => { user.coinCount = 1200; user.gemCount = 30; });
        string shown = game.Run(open + "\nscreen");
        Assert.Contains(balance, shown);
        Assert.Contains(pack, shown);
        Assert.Contains(otherPack, shown);

        string closed = game.Run(popup + " onSelectClose\nframes 1\nscreen");
        // Both cases end with "done", so both expect their callback to run on close.
        Assert.Equal(open.EndsWith("done"), closed.Contains("[callback] done"));
        // The part before the colon, "gemLabel" or "coinLabel", must be gone from the screen once
        // the shop has closed.
        Assert.DoesNotContain(balance.Split(':')[0], closed);
    }

    // showUI gives null for a type the UI root has no prefab for.
    [Fact]
    public void ShowUIGivesNullForATypeWithoutAPrefab()
    {
        TestGame game = new TestGame();
        // Run's output ends with the call's result, and Trim removes the trailing newline so the
        // last word can be checked.
        Assert.EndsWith("null", game.Run("GameData showUI SETTING \"UI Root\"").Trim());
    }
}
