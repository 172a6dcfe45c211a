/*
 * Drives the character shop through host commands and checks the text that the host's screen
 * command prints. Every test starts a TestGame, usually through Open, whose progress callback
 * edits UserData before the scene is built, so the shop opens on that state. Assertions look for
 * label lines written as name: "text" and sprite lines written as name: [sprite]. A skin or
 * character the player lacks shows "gray" after its icon. Purchases play out over frames, so tests
 * advance with the frames command, and Restart checks what was saved.
 */
using System;
using Xunit;
using static GameData.CHAR_ID;

/// <summary>
/// The character shop screen, driven through the host's commands on the
/// host's scene.
/// </summary>
public class ShopTests
{
    /// <summary>
    /// Builds a game whose shop opens on charID. The selection is set first, then the optional
    /// extra progress runs, all before the scene is built. The language becomes the LANG the game
    /// starts with.
    /// </summary>
    static TestGame Open(GameData.CHAR_ID charID, Action<UserData> progress = null, string language = "en_US.UTF-8")
    {
        return new TestGame(language: language, progress: user =>
        {
            user.selectedCharID = charID;
            if (progress != null)
                progress(user);
        });
    }

    /// <summary>
    /// Each line only has to occur somewhere in the screen text, in any order, so a line such as
    /// "icon: [x]" followed by a newline uses that newline to rule out a trailing "gray".
    /// </summary>
    static void AssertShows(string screen, params string[] lines)
    {
        foreach (string line in lines)
            Assert.Contains(line, screen);
    }

    [Fact]
    public void OpensOnTheSelectedCharacterWithItsBalances()
    {
        TestGame game = new TestGame(progress: user =>
        {
            user.coinCount = 1200; user.gemCount = 30; user.BestScore = 1300; user.TotalScore = 5000;
            user.charBestDictionary[CHAR_SALESMAN] = 350;
            user.favoriteList.Add(CHAR_SALESMAN);
        });
        // No character is selected in progress, so the shop opens on the salesman. Its best of 350
        // shows a gold medal, and its unowned skin's icon is gray.
        AssertShows(game.Screen(), "shop_coin: \"1200\"", "shop_gem: \"30\"", "charShopBestLabel: \"1300\"", "charShopTotalLabel: \"5000\"",
            "characterNameLabel: \"salesman\"", "select: [ui_button_select]", "favoriteButton: [ui_favorite_button_on]",
            "shopBestMedal: [icon_medal_gold]", "shopBestLabel: \"350\"",
            "skinIcon1: [ui_shop_skin_icon_on]", "icon: [ui_icon_salesman]", "icon: [ui_icon_littlebusinessman] gray");
    }

    /// <summary>
    /// Each row lists only the lines of its own mode, while the progress below sets a value for
    /// every mode at once.
    /// </summary>
    [Theory]
    [InlineData(GameData.MODE_ID.TIME_ATTACK, "ShopCharacterTop: [ui_shop_top_timemode]", "charShopBestLabel: \"1:00.05\"")]
    [InlineData(GameData.MODE_ID.DRAGON, "dragonIcon: [ui_icon_reddragon]", "eggLabel: \"3\"")]
    [InlineData(GameData.MODE_ID.BATTLE, "stageLabel: \"5\"")]
    [InlineData(GameData.MODE_ID.TEAM, "levelLabel: \"Lv.2\"", "expLabel: \"100/800\"")]
    [InlineData(GameData.MODE_ID.RELAY, "ShopCharacterTop: [ui_shop_top_relay]", "charShopBestLabel: \"3\"")]
    public void TopBarShowsTheSelectedMode(GameData.MODE_ID mode, params string[] lines)
    {
        TestGame game = new TestGame(progress: user =>
        {
            // TimeScore 6005 is shown as "1:00.05" in the time-attack row.
            user.selectedModeID = mode; user.TimeScore = 6005; user.dragonEgg = 3; user.dragonCharacterID = CHAR_REDDRAGON;
            user.BattleScore = 4; user.TeamScore = 700; user.relayBest = 3;
        });
        string screen = game.Screen();
        AssertShows(screen, lines);
        // In every listed mode the shop hides the shopBestPanel.
        Assert.DoesNotContain("shopBestPanel", screen);
    }

    [Theory]
    [InlineData("n2", "ui_char_title_normal", "total")]
    [InlineData("s1", "ui_char_title_special", "jungle")]
    public void NameLineShowsTheSelectedTitleBadge(string key, string badge, string title)
    {
        // The title is selected before the shop opens, so the name line starts with its badge and
        // text.
        TestGame game = new TestGame(progress: user => user.setCharTitleSelect(CHAR_SALESMAN, key));
        AssertShows(game.Screen(), "titleBg: [" + badge + "]", "titleLabel: \"" + title + "\"", "characterNameLabel: \"salesman\"");
        // Tapping the second skin icon hides the title line.
        Assert.DoesNotContain("titleLabel", game.Run("CharacterShop onSelectSkinIcon2\nscreen"));
    }

    [Fact]
    public void BrowsingRestoresEachCharactersOwnSkin()
    {
        TestGame game = new TestGame(progress: user =>
        {
            // Salesman's skin 1 is owned and selected, so its name vacationbusinessman shows
            // instead of salesman.
            user.charSkinIsUnlockDictionary[CHAR_SALESMAN].Add(1); user.charSkinSelectDictionary[CHAR_SALESMAN] = 1;
            user.charDictionary[CHAR_CHEERLEADER] = true;
            // Cheerleader's selection is skin 2, which is the third icon, skinIcon3, because icons
            // count from 1.
            user.charSkinIsUnlockDictionary[CHAR_CHEERLEADER].Add(2); user.charSkinSelectDictionary[CHAR_CHEERLEADER] = 2;
        });
        Assert.Contains("characterNameLabel: \"vacationbusinessman\"", game.Screen());
        // Moving right and back must bring each character up in its own selected skin, not the
        // skin last shown.
        AssertShows(game.Run("CharacterShop onShopRightButtonTouch\nscreen"), "characterNameLabel: \"hanbokcheerleader\"", "skinIcon3: [ui_shop_skin_icon_on]");
        Assert.Contains("characterNameLabel: \"vacationbusinessman\"", game.Run("CharacterShop onShopLeftButtonTouch\nscreen"));
    }

    /// <summary>
    /// Each row starts on a character, taps the arrows in turn and looks for the character shown,
    /// and the inline notes give the ranges skipped. The shop passes over inactive entries, shows
    /// the coming-soon placeholder at 274, and wraps between the ends. It stops on the random
    /// character only when that character is owned.
    /// </summary>
    [Theory]
    [InlineData(CHAR_BABY, false, "Right", "characterNameLabel: \"jester\"")]             // 20–29 inactive
    [InlineData(CHAR_JESTER, false, "Left", "characterNameLabel: \"baby\"")]
    [InlineData(CHAR_ANIMAL, false, "Right", "Player: comingsoon_non / comingsoon_non")]          // 273 inactive, 274 coming soon
    [InlineData(CHAR_ANIMAL, false, "Right Right", "characterNameLabel: \"salesman\"")]   // past 274, random off
    [InlineData(CHAR_ANIMAL, true, "Right Right", "characterNameLabel: \"random(")]       // past 274, random on
    [InlineData(CHAR_SALESMAN, false, "Left Left", "Player: comingsoon_non / comingsoon_non")] // below 1 wraps to 274
    public void ArrowsSkipInactiveCharactersAndWrap(GameData.CHAR_ID start, bool randomOwned, string taps, string shown)
    {
        // One chained assignment sets ownership of both the random character and the cheerleader
        // to randomOwned.
        TestGame game = Open(start, user => user.charDictionary[CHAR_RANDOM] = user.charDictionary[CHAR_CHEERLEADER] = randomOwned);
        // Each word in taps becomes one onShopLeftButtonTouch or onShopRightButtonTouch command,
        // and all of them run before the single screen check.
        foreach (string tap in taps.Split(' '))
            game.Run("CharacterShop onShop" + tap + "ButtonTouch");
        Assert.Contains(shown, game.Screen());
    }

    /// <summary>
    /// Each row shows how one locked character is offered: by a condition gauge, a coin or gem
    /// price, a sale, or a time to beat.
    /// </summary>
    [Theory]
    [InlineData(CHAR_CHEERLEADER, "select: [ui_button_select_lock]", "shopDownConditionText: [ui_shop_down_best]", "shopDownConditionLabel: \"100\"", "shopDownConditionGaugeLabel: \"40/100\"", "fill 0.40")]
    [InlineData(CHAR_KUNGFU, "select: [ui_button_coin_buy]", "CoinBuyLabel: \"3500\"", "shopDownConditionText: [ui_shop_down_day]", "shopDownConditionGaugeLabel: \"3/7\"")]
    [InlineData(CHAR_FASTFOOD, "select: [ui_button_coin_buy]", "CoinBuyLabel: \"2000\"", "saleSprite: [ui_shop_sale_60]", "charShopSaleLabel: \"5000\"", "shopSpecialText: [ui_special_button_en]")]
    [InlineData(CHAR_TRUMPETER, "CoinBuyLabel: \"3000\"", "saleSprite: [ui_shop_sale_40]")]
    [InlineData(CHAR_ANIMAL, "select: [ui_button_gem_buy]", "CoinBuyLabel: \"1000\"", "shopSpecialText: [ui_animal_abilities_en]")]
    [InlineData(CHAR_FOOTBALL, "select: [ui_button_select_lock]", "charShopUnlockTimeLabel: \"-:--.--/0:35.00\"")]
    public void LockedCharacterShowsHowItUnlocks(GameData.CHAR_ID charID, params string[] lines)
    {
        // The same progress serves every row. A best of 40 fills the cheerleader's gauge of 100 to
        // 40/100, fill 0.40, and a kungfu condition count of 3 gives 3/7.
        TestGame game = Open(charID, user => { user.BestScore = 40; user.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU] = 3; });
        string screen = game.Screen();
        AssertShows(screen, lines);
        // The player view names skin 0's animation, and a _lock animation appears on screen.
        AssertShows(screen, "Player: " + game.Data.CharacterPath[charID].skinList[0].aniName.name + " / ", "_lock");
        // A locked character offers no favourite button.
        Assert.DoesNotContain("favoriteButton", screen);
    }

    [Fact]
    public void BuysALockedCharacterWithCoins()
    {
        TestGame game = Open(CHAR_KUNGFU, user => user.coinCount = 6000);
        // On a coin-priced character the select button first opens a confirm panel.
        Assert.Contains("shopBuyPanel", game.Run("CharacterShop onSelectButtonTouch\nscreen"));
        string buying = game.Run("CharacterShop onShopBuyButton\nscreen");
        // Confirming takes the 3500 price at once, since 6000 - 3500 = 2500, and the lock
        // animation starts.
        AssertShows(buying, "shop_coin: \"2500\"", "lockSprite: [ui_unlock_coin]", "Player: kungfu / kungfu_lock");
        Assert.DoesNotContain("shopBuyPanel", buying);
        // After 60 frames the lock animation is still running.
        Assert.Contains("kungfu_lock", game.Run("frames 60\nscreen"));
        // After 40 more frames the unlock has finished. The sounds have played, the idle animation
        // shows, and a favourite button appears.
        string bought = game.Run("frames 40\nscreen");
        AssertShows(bought, "[sound] Sound/character/sound_kungfu", "[sound] Sound/buy", "select: [ui_button_select]",
            "Player: kungfu / kungfu_idle", "charShopNewPanel", "favoriteButton: [ui_favorite_button_off]", "icon: [ui_icon_kungfuteacher] gray");
        Assert.DoesNotContain("shopDownLock", bought);
        Assert.DoesNotContain("lockSprite", bought);

        // The reduced balance and the unlock both come back after a restart.
        TestGame again = game.Restart();
        Assert.Contains("shop_coin: \"2500\"", again.Screen());
        Assert.Contains("True", again.Run("GameData getIsUnlockCharacter CHAR_KUNGFU"));
    }

    [Theory]
    [InlineData("onShopBuyBg")]
    [InlineData("onShopRightButtonTouch")]
    [InlineData("onSelectSkinIcon1")]
    public void TapWhileConfirmPanelIsOpenOnlyClosesIt(string tap)
    {
        TestGame game = Open(CHAR_KUNGFU, user => user.coinCount = 6000);
        // Whichever of the three taps follows the open confirm panel, the shop stays on kungfu
        // with 6000 coins and the character stays locked.
        string screen = game.Run("CharacterShop onSelectButtonTouch\nCharacterShop " + tap + "\nscreen");
        AssertShows(screen, "characterNameLabel: \"kungfu\"", "shop_coin: \"6000\"", "select: [ui_button_coin_buy]");
        Assert.DoesNotContain("shopBuyPanel", screen);
        Assert.False(game.Data.getIsUnlockCharacter(CHAR_KUNGFU));
    }

    [Fact]
    public void TooFewCoinsOpensTheCoinShop()
    {
        // The fast-food character costs 2000 coins, so 1999 is one short. The coin shop opens,
        // showing that balance, instead of the confirm panel.
        TestGame game = Open(CHAR_FASTFOOD, user => user.coinCount = 1999);
        string screen = game.Run("CharacterShop onSelectButtonTouch\nscreen");
        Assert.Contains("coinLabel: \"1999\"", screen);
        Assert.DoesNotContain("shopBuyPanel", screen);
    }

    [Fact]
    public void BuysAGemCharacter()
    {
        TestGame game = Open(CHAR_ANIMAL, user => user.gemCount = 1500);
        Assert.Contains("shopBuyGemPanel", game.Run("CharacterShop onSelectButtonTouch\nscreen"));
        // 1500 gems less the 1000 price leaves 500.
        AssertShows(game.Run("CharacterShop onShopBuyGemButton\nscreen"), "shop_gem: \"500\"", "lockSprite: [ui_unlock_gem]");
        // The gem unlock has finished after 100 frames.
        AssertShows(game.Run("frames 100\nscreen"), "select: [ui_button_select]", "Player: animal / animal_idle");
        Assert.Contains("True", game.Restart().Run("GameData getIsUnlockCharacter CHAR_ANIMAL"));
    }

    [Fact]
    public void BuysAGemSkin()
    {
        TestGame game = new TestGame(progress: user => user.gemCount = 300);
        // The second icon is skin 1, priced at 200 gems.
        AssertShows(game.Run("CharacterShop onSelectSkinIcon2\nscreen"), "select: [ui_button_gem_buy]", "CoinBuyLabel: \"200\"", "Player: vacationbusinessman / vacationbusinessman_lock");
        game.Run("CharacterShop onSelectButtonTouch\nCharacterShop onShopBuyGemButton\nframes 100");
        // 300 - 200 leaves 100 gems, and the icon no longer carries "gray".
        AssertShows(game.Screen(), "shop_gem: \"100\"", "icon: [ui_icon_vacationbusinessman]\n", "select: [ui_button_select]", "Player: vacationbusinessman / vacationbusinessman_idle");
        // Skin index 1 is what is stored, not icon number 2.
        Assert.Contains(1, game.Restart().User.charSkinIsUnlockDictionary[CHAR_SALESMAN]);
    }

    [Fact]
    public void BuysASkinWithATicketInsteadOfGems()
    {
        TestGame game = new TestGame(progress: user => { user.gemCount = 5000; user.setTicketCount(GameData.TICKET_ID.SKIN, 2); });
        // With skin tickets held, the fourth icon's skin is offered for tickets instead of gems.
        AssertShows(game.Run("CharacterShop onSelectSkinIcon4\nscreen"), "select: [ui_shop_skin_ticket]", "CoinBuyLabel: \"2\"");
        game.Run("CharacterShop onSelectButtonTouch\nCharacterShop onShopBuyGemButton\nframes 100");
        AssertShows(game.Screen(), "shop_gem: \"5000\"", "select: [ui_button_select]", "Player: littlebusinessman / littlebusinessman_idle");
        // One of the two tickets is spent, and the 5000 gems are untouched.
        Assert.Equal(1, game.User.getTicketCount(GameData.TICKET_ID.SKIN));
        Assert.Contains(3, game.User.charSkinIsUnlockDictionary[CHAR_SALESMAN]);
    }

    [Theory]
    [InlineData(CHAR_ANIMAL, "onSelectSkinIcon1")]    // character priced in gems
    [InlineData(CHAR_SALESMAN, "onSelectSkinIcon3")]  // skin priced in gems (600)
    public void TooFewGemsOpensTheGemShop(GameData.CHAR_ID charID, string skinIcon)
    {
        // Both prices exceed 199 gems: the animal character costs 1000 and the salesman's third
        // skin costs 600.
        TestGame game = Open(charID, user => user.gemCount = 199);
        string screen = game.Run("CharacterShop " + skinIcon + "\nCharacterShop onSelectButtonTouch\nscreen");
        Assert.Contains("gemLabel: \"199\"", screen);
        // The gem shop opens with the balance in place of the gem confirm panel.
        Assert.DoesNotContain("shopBuyGemPanel", screen);
    }

    [Fact]
    public void SkinIconsShowActiveSkinsAndOfferLockedOnes()
    {
        // The boxer and its skin 1 are owned, and its other skins are not.
        TestGame game = Open(CHAR_BOXER, user => { user.charDictionary[CHAR_BOXER] = true; user.charSkinIsUnlockDictionary[CHAR_BOXER].Add(1); });
        string screen = game.Screen();
        AssertShows(screen, "skinIcon1: [ui_shop_skin_icon_on]", "icon: [ui_icon_championboxer]\n", "icon: [ui_icon_legend] gray");
        Assert.DoesNotContain("skinIcon4", screen);   // goldenboxer is not active
        AssertShows(game.Run("CharacterShop onSelectSkinIcon2\nscreen"), "skinIcon2: [ui_shop_skin_icon_on]", "select: [ui_button_select]", "Player: championboxer / championboxer_idle");
        // Picking an unowned skin moves the highlight off skin 0 and offers the skin for 1000
        // gems.
        AssertShows(game.Run("CharacterShop onSelectSkinIcon3\nscreen"), "skinIcon1: [ui_shop_skin_icon_off]", "select: [ui_button_gem_buy]", "CoinBuyLabel: \"1000\"", "Player: legend / legend_lock");
        // Going back to skin 0 offers select again.
        Assert.Contains("select: [ui_button_select]", game.Run("CharacterShop onSelectSkinIcon1\nscreen"));
    }

    [Fact]
    public void SkinIconPicksTheSkinItShowsPastAnInactiveOne()
    {
        // Wushu's skin 1 is inactive, and skin 2 is owned.
        TestGame game = Open(CHAR_WUSHU, user => { user.charDictionary[CHAR_WUSHU] = true; user.charSkinIsUnlockDictionary[CHAR_WUSHU].Add(2); });
        string screen = game.Screen();
        // Icons keep skin index + 1 as their number, so skin 2 sits at skinIcon3 even though
        // skinIcon2 is absent.
        AssertShows(screen, "skinIcon3: [ui_shop_skin_icon_off]\n        icon: [ui_icon_wushusword]\n");
        Assert.DoesNotContain("skinIcon2", screen);   // wushuspear is not active
        // Tapping that icon selects wushusword, the skin it shows, rather than the skipped one.
        AssertShows(game.Run("CharacterShop onSelectSkinIcon3\nscreen"), "select: [ui_button_select]", "Player: wushusword / wushusword_idle");
    }

    [Fact]
    public void ConfirmSavesCharacterAndSkinAndClosesTheShop()
    {
        TestGame game = new TestGame(progress: user =>
        {
            // Skin 3 is owned and the salesman is marked new, so confirming has a flag to clear.
            user.charSkinIsUnlockDictionary[CHAR_SALESMAN].Add(3);
            user.setIsNewCharacter(CHAR_SALESMAN, true, false);
        });
        // On an owned skin the select button confirms and returns to the start screen.
        string screen = game.Run("CharacterShop onSelectSkinIcon4\nCharacterShop onSelectButtonTouch\nscreen");
        Assert.Contains("== screen (UI_START) ==", screen);
        Assert.DoesNotContain("characterNameLabel", screen);
        // The confirmed skin sets the game's sound name and the stage's drop object.
        Assert.Equal("character/sound_littlebusinessman", game.Data.soundName);
        Assert.Equal("littlebusinessman_drop_hp", game.Data.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().dropObjectName);
        Assert.False(game.User.getIsNewCharacter(CHAR_SALESMAN));

        // After a restart the shop opens on that skin.
        AssertShows(game.Restart().Screen(), "characterNameLabel: \"littlebusinessman\"", "skinIcon4: [ui_shop_skin_icon_on]");
    }

    [Fact]
    public void FavouriteTogglesWithANotice()
    {
        TestGame game = new TestGame();
        // The first tap adds the salesman to favourites and shows an add notice, which is gone
        // after 100 frames.
        AssertShows(game.Run("CharacterShop onSelectButtonFavorite\nscreen"), "favoriteButton: [ui_favorite_button_on]", "addNotice");
        Assert.DoesNotContain("addNotice", game.Run("frames 100\nscreen"));
        string screen = game.Run("CharacterShop onSelectButtonFavorite\nscreen");
        // A second tap removes it again with a remove notice, leaving the list empty.
        AssertShows(screen, "favoriteButton: [ui_favorite_button_off]", "removeNotice");
        Assert.Empty(game.User.favoriteList);
    }

    [Fact]
    public void NinthFavouriteShowsFull()
    {
        TestGame game = new TestGame(progress: user =>
        {
            // Fills favourites with the eight CHAR_ID values counting up from the cheerleader.
            for (GameData.CHAR_ID id = CHAR_CHEERLEADER; id < CHAR_CHEERLEADER + 8; id++)
                user.favoriteList.Add(id);
        });
        string screen = game.Run("CharacterShop onSelectButtonFavorite\nscreen");
        // With eight favourites a ninth is refused: the full notice shows and the button stays
        // off.
        AssertShows(screen, "fullNotice", "favoriteButton: [ui_favorite_button_off]");
        Assert.DoesNotContain(CHAR_SALESMAN, game.User.favoriteList);
    }

    /// <summary>
    /// Owns the random character plus the cheerleader and the sheriff. With the salesman a new
    /// player has, that gives three draw candidates.
    /// </summary>
    static void OwnRandom(UserData user)
    {
        user.charDictionary[CHAR_RANDOM] = true;
        user.charDictionary[CHAR_CHEERLEADER] = true;
        user.charDictionary[CHAR_SHERIFF] = true;
    }

    [Theory]
    [InlineData(250, "shopDownRandomLabel: \"250/500\"", "fill 0.50", false)]
    [InlineData(700, "shopDownRandomLabel: \"500/500\"", "shopDownRandomGauge: [shopDownRandomGauge]\n", true)]
    public void RandomGaugeShowsProgressTowardTheNextCharacter(int total, string label, string gauge, bool claimable)
    {
        // Sets the next reward to the cheerleader and the draw count to total.
        TestGame game = Open(CHAR_RANDOM, user => { OwnRandom(user); user.randomNextCharacter = CHAR_CHEERLEADER; user.randomTotalCount = total; });
        string screen = game.Screen();
        // A count of 250 reads 250/500 with fill 0.50. A count of 700 is capped at 500/500, its
        // gauge line has no fill, and the claim button appears.
        AssertShows(screen, label, gauge, "shopDownRandomReward: [ui_icon_cheerleader]", "shopDownRandomTotalLabel: \"500\"");
        Assert.Equal(claimable, screen.Contains("shopDownRandomButtonOn"));
    }

    [Fact]
    public void FirstViewOfRandomPicksAndSavesTheNextCharacter()
    {
        // No next character is set, and the count is 300.
        TestGame game = Open(CHAR_RANDOM, user => { OwnRandom(user); user.randomTotalCount = 300; });
        GameData.CHAR_ID? next = game.User.randomNextCharacter;
        // The pick comes from the three owned candidates, and the test accepts any of them.
        Assert.Contains(next, new GameData.CHAR_ID?[] { CHAR_SALESMAN, CHAR_CHEERLEADER, CHAR_SHERIFF });
        // The label reads 0/500 even though randomTotalCount was 300.
        AssertShows(game.Screen(), "shopDownRandomLabel: \"0/500\"", "shopDownRandomReward: [" + game.Data.CharacterPath[next.Value].aniName.iconName + "]");
        // Restart reads back the same pick.
        Assert.Equal(next, game.Restart().User.randomNextCharacter);
    }

    [Fact]
    public void ClaimingAFullGaugeAddsTheCharacterAndPicksTheNext()
    {
        TestGame game = Open(CHAR_RANDOM, user => { OwnRandom(user); user.randomNextCharacter = CHAR_CHEERLEADER; user.randomTotalCount = 500; });
        // Claiming at 500 adds the cheerleader to the drawn list, resets the count and picks
        // another next character.
        string screen = game.Run("CharacterShop getRandomRawardTouch\nscreen");
        GameData.CHAR_ID next = game.User.randomNextCharacter.Value;
        Assert.NotEqual(CHAR_CHEERLEADER, next);
        AssertShows(screen, "RandomRewardIcon(Clone): [ui_icon_cheerleader]", "shopDownRandomLabel: \"0/500\"", "fill 0.00", "characterNameLabel: \"random(1/",
            "shopDownRandomReward: [" + game.Data.CharacterPath[next].aniName.iconName + "]");
        Assert.DoesNotContain("shopDownRandomButtonOn", screen);
        // The reward icon is gone after 40 frames.
        Assert.DoesNotContain("RandomRewardIcon", game.Run("frames 40\nscreen"));

        UserData saved = game.Restart().User;
        // The drawn list, the new pick and the zero count all survive a restart.
        Assert.Equal(new[] { CHAR_CHEERLEADER }, saved.randomCharacterList);
        Assert.Equal(next, saved.randomNextCharacter);
        Assert.Equal(0, saved.randomTotalCount);
    }

    [Fact]
    public void LastRandomRewardFinishesTheDraw()
    {
        TestGame game = Open(CHAR_RANDOM, user =>
        {
            // Only the cheerleader is left undrawn, because the salesman is already in the list.
            user.charDictionary[CHAR_RANDOM] = true; user.charDictionary[CHAR_CHEERLEADER] = true;
            user.randomCharacterList.Add(CHAR_SALESMAN); user.randomNextCharacter = CHAR_CHEERLEADER; user.randomTotalCount = 500;
        });
        string screen = game.Run("CharacterShop getRandomRawardTouch\nscreen");
        // Drawing the cheerleader fills the list at 2 of 2, so the max button replaces the reward
        // and no next character remains.
        AssertShows(screen, "shopDownRandomButtonMax", "characterNameLabel: \"random(2/2)\"");
        Assert.DoesNotContain("shopDownRandomReward", screen);
        Assert.Null(game.User.randomNextCharacter);
        Assert.Equal(new[] { CHAR_SALESMAN, CHAR_CHEERLEADER }, game.Restart().User.randomCharacterList);
    }

    [Theory]
    [InlineData("en_US.UTF-8", false)]
    [InlineData("ko_KR.UTF-8", true)]
    public void TitleButtonOnlyInKorean(string language, bool shown)
    {
        TestGame game = new TestGame(language: language);
        // The title button shows only for ko_KR.
        Assert.Equal(shown, game.Screen().Contains("charTitleButton"));
        // On another skin the title button is hidden in both languages.
        Assert.DoesNotContain("charTitleButton", game.Run("CharacterShop onSelectSkinIcon2\nscreen"));
    }

    [Fact]
    public void TitlePopupClaimsAndSelectsATitle()
    {
        // Sets up Korean, 100 coins, and 6000 counted toward title n2.
        TestGame game = Open(CHAR_SALESMAN, user => { user.coinCount = 100; user.addCharTitleCondition(CHAR_SALESMAN, "n2", 6000); }, "ko_KR.UTF-8");
        Assert.Contains("noticeAnimation", game.Screen());
        // The popup shows one progress capped at 5000/5000 and another at 0/2500.
        AssertShows(game.Run("CharacterShop onSelectCharTitleUI\nscreen"), "nameLabel: \"salesman\"", "progressLabel: \"5000/5000\"", "progressLabel: \"0/2500\"");
        game.Run("CharacterTitlePopup(Clone) onSelectReward n2\nCharacterTitlePopup(Clone) onSelectTitle n2");
        // Claiming the n2 reward raised the coins from 100 to 600.
        Assert.Contains("shop_coin: \"600\"", game.Screen());
        Assert.Equal("n2", game.User.getCharTitleSelect(CHAR_SALESMAN));
        string closed = game.Run("CharacterTitlePopup(Clone) onSelectClose\nscreen");
        // Closing the popup shows the selected title on the name line and clears the notice
        // animation.
        AssertShows(closed, "titleLabel: \"", "characterNameLabel: \"salesman\"");
        Assert.DoesNotContain("progressLabel", closed);
        Assert.DoesNotContain("noticeAnimation", closed);
    }

    [Fact]
    public void CollectionButtonShowsOwnedCharacters()
    {
        // Kungfu is owned and marked new, so the new animation shows.
        TestGame game = new TestGame(progress: user => { user.charDictionary[CHAR_KUNGFU] = true; user.setIsNewCharacter(CHAR_KUNGFU, true, false); });
        Assert.Contains("newAnimation", game.Screen());
        string screen = game.Run("CharacterShop onSelectButtonCharCollection\nscreen");
        // Two owned characters, salesman and kungfu, out of 159.
        Assert.Contains("countLabel: \"2/159\"", screen);
        Assert.DoesNotContain("newAnimation", screen);
        // Opening the collection hides the animation and sets the collection-new icon flag.
        Assert.True(game.User.iconDictionary[GameData.ICON_ID.CHARACTER_COLLECTION_NEW]);
        screen = game.Run("CharacterCollection(Clone) onSelectClose\nscreen");
        Assert.DoesNotContain("countLabel", screen);
        Assert.Contains("newAnimation", screen);   // a character is still new
    }

    [Theory]
    [InlineData("onSelectGemShop", "gemLabel: \"30\"")]
    [InlineData("onSelectCoinShop", "coinLabel: \"1200\"")]
    public void ShopButtonsOpenTheGemAndCoinShops(string button, string balance)
    {
        TestGame game = new TestGame(progress: user => { user.coinCount = 1200; user.gemCount = 30; });
        // Each button opens its shop, which shows the balance set in progress.
        Assert.Contains(balance, game.Run("CharacterShop " + button + "\nscreen"));
    }

    [Fact]
    public void CloseRemovesTheShop()
    {
        TestGame game = new TestGame();
        // After closing, neither the select button nor the coin balance is on screen.
        string screen = game.Run("CharacterShop onSelectClose\nscreen");
        Assert.DoesNotContain("select:", screen);
        Assert.DoesNotContain("shop_coin", screen);
    }
}
