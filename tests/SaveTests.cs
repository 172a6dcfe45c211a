/*
 * Checks that progress written through UserData and SaveData is read back after a restart. Each
 * test sets values on a fresh TestGame's UserData and calls the matching update or set method. It
 * then calls Restart, which starts a new TestGame on the same save file, and compares what the new
 * UserData holds. One test writes lists through SaveData's setData and updateSaveData itself, and
 * one reopens the save file without Restart.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static GameData;

/// <summary>UserData and SaveData: every kind of saved value read back by the next start
/// (game.Restart()).</summary>
public class SaveTests
{
    /// <summary>
    /// Shortcut to the SaveData singleton, used where a test stores a value under a SAVE_DATA key
    /// itself.
    /// </summary>
    static SaveData Save { get { return Singleton<SaveData>.Instance; } }

    [Fact]
    public void CurrenciesAndScoresSurviveARestart()
    {
        TestGame game = new TestGame();
        UserData user = game.User;
        user.coinCount = 1200; user.updateCoinCount(true);
        user.gemCount = 30; user.updateGemCount(true);
        user.crystalCount = 7; user.updateCrystalCount(true);
        user.BestScore = 420; user.updateBestScore();
        user.TotalScore = 9000; user.updateTotalScore();
        user = game.Restart().User;
        // All five values are compared as one tuple, so a failure shows every restored value at
        // once.
        Assert.Equal((1200, 30, 7, 420, 9000), (user.coinCount, user.gemCount, user.crystalCount, user.BestScore, user.TotalScore));
    }

    [Fact]
    public void EnumKeyedFlagsAndCountsSurviveARestart()
    {
        TestGame game = new TestGame();
        UserData user = game.User;
        user.updateCharUnlock(CHAR_ID.CHAR_BOXER, true);
        user.updateMapUnlock(MAP_ID.MAP_TOWER, true);
        user.updateIconNew(ICON_ID.UNLOCK_MODE, true);
        user.updateOnOff(ONOFF_ID.NEXT_ELEVATOR, true, true);
        user.setIntegerCount(INTEGER_ID.ELEVATOR_COUNT, 12, true);
        user.setTicketCount(TICKET_ID.SKIN, 3);
        user.addEventData(EVENT_ID.GOLD_HAMMER, 2);
        TestGame again = game.Restart();
        user = again.User;
        Assert.True(user.charDictionary[CHAR_ID.CHAR_BOXER] && user.mapDictionary[MAP_ID.MAP_TOWER] && user.iconDictionary[ICON_ID.UNLOCK_MODE]);
        // Nothing called setIsNewCharacter, so the new flag that comes back was set by the unlock
        // itself.
        Assert.True(user.getIsNewCharacter(CHAR_ID.CHAR_BOXER));
        Assert.Equal((12, 3, 2), (user.getIntegerCount(INTEGER_ID.ELEVATOR_COUNT), user.getTicketCount(TICKET_ID.SKIN), user.getEventData(EVENT_ID.GOLD_HAMMER)));
        // Two owned characters: the boxer plus the one a new player already has.
        Assert.Equal(2, user.getHaveCharacterAmount());
        // Also asks through a host command, so GameData's view of the unlock is checked, not only
        // UserData's.
        Assert.Equal("True", GameDataTests.Value(again, "GameData getIsUnlockCharacter CHAR_BOXER"));
    }

    [Fact]
    public void SkinListsAndPetRecordsSurviveARestart()
    {
        TestGame game = new TestGame();
        game.User.updateSkinUnlock(CHAR_ID.CHAR_BOXER, 2);
        game.User.updateSkinSelect(CHAR_ID.CHAR_BOXER, 2, true);
        game.User.updatePetCount(PET_ID.PET_CAT, 4500, true);
        game.User.updatePetUnlock(PET_ID.PET_CAT, true);
        UserData user = game.Restart().User;
        // Skin 0 is in the list from the start, and skin 2 was added by updateSkinUnlock.
        Assert.Equal(new List<int> { 0, 2 }, user.charSkinIsUnlockDictionary[CHAR_ID.CHAR_BOXER]);
        Assert.Equal(2, user.charSkinSelectDictionary[CHAR_ID.CHAR_BOXER]);
        UserData.PetInfo cat = user.getPetInfo(PET_ID.PET_CAT);
        Assert.True(cat.isGet);
        Assert.Equal(4500, cat.count);
    }

    [Fact]
    public void TitleProgressRewardAndSelectionSurviveARestart()
    {
        TestGame game = new TestGame();
        game.User.addCharTitleCondition(CHAR_ID.CHAR_SALESMAN, "n2", 3000);
        // Two reports on the same title key add up, and 3000 + 2500 = 5500 is what is read back.
        game.User.addCharTitleCondition(CHAR_ID.CHAR_SALESMAN, "n2", 2500);
        game.User.setCharTitleReward(CHAR_ID.CHAR_SALESMAN, "n2", true);
        Assert.True(game.User.getIsNewCharTitle(CHAR_ID.CHAR_SALESMAN));
        UserData user = game.Restart().User;
        Assert.Equal(5500, user.getCharTitleCondition(CHAR_ID.CHAR_SALESMAN, "n2"));
        Assert.True(user.getCharTitleReward(CHAR_ID.CHAR_SALESMAN, "n2"));
        Assert.True(user.getIsNewCharTitle(CHAR_ID.CHAR_SALESMAN));
        Assert.Equal(1, user.getCharacterTitleCount());

        user.setCharTitleSelect(CHAR_ID.CHAR_SALESMAN, "n2");
        // Reopens the same save file without the Application.Quit that Restart calls first.
        user = new TestGame(game.SaveFile).User;
        Assert.Equal("n2", user.getCharTitleSelect(CHAR_ID.CHAR_SALESMAN));
        // Selecting the title clears the new-title flag that survived the earlier restart.
        Assert.False(user.getIsNewCharTitle(CHAR_ID.CHAR_SALESMAN));
    }

    [Fact]
    public void ListsOfCharactersAndOfMissionRecordsSurviveARestart()
    {
        TestGame game = new TestGame();
        UserData user = game.User;
        game.Run("GameData setFavorite CHAR_BOXER\nGameData setFavorite CHAR_SHERIFF");
        user.randomCharacterList.Add(CHAR_ID.CHAR_SALESMAN);
        user.getCharacterMissionData()[CHAR_ID.CHAR_BOXER] = new UserData.CharacterMissionData("True");
        user.getWeeklyMissionData().Add(new UserData.WeeklyMissionData("CHAR_ALICE"));
        // After the in-place edits, each list is turned into a string by getDictionaryToString,
        // stored under its SAVE_DATA key, and written with updateSaveData before the restart.
        Save.setData(SaveData.SAVE_DATA.RANDOM_CHARACTER_LIST, Save.getDictionaryToString(user.randomCharacterList));
        Save.setData(SaveData.SAVE_DATA.CHARACTER_MISSION, Save.getDictionaryToString(user.getCharacterMissionData()));
        Save.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_DATA, Save.getDictionaryToString(user.getWeeklyMissionData()));
        Save.updateSaveData();

        user = game.Restart().User;
        // Favourites come back in the order the two setFavorite commands added them.
        Assert.Equal(new List<CHAR_ID> { CHAR_ID.CHAR_BOXER, CHAR_ID.CHAR_SHERIFF }, user.favoriteList);
        Assert.Equal(new List<CHAR_ID> { CHAR_ID.CHAR_SALESMAN }, user.randomCharacterList);
        Assert.True(user.getCharacterMissionData()[CHAR_ID.CHAR_BOXER].isComplete);
        Assert.Equal(WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ALICE, Assert.Single(user.getWeeklyMissionData()).characterType);
        // The daily mission list is never touched here, so this is what a new player's list reads
        // back as.
        Assert.Equal("1|0|0|0|1000", string.Join(",", user.dailyMissionDataList));
    }
}
