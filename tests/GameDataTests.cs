/*
 * Drives GameData through the TestGame host. A line of the form "GameData method args" calls that
 * method, including private ones with a leading underscore, and the host prints the return value
 * last. A progress delegate seeds the profile before the game starts. Restart builds a new game
 * from what was saved, so checking values after Restart tests persistence. Several tests read the
 * real clock through Today or DateTime.Today, so their inputs move with the date.
 */
using System;
using System.Linq;
using Xunit;
using static GameData;

/// <summary>GameData's own work run through the host, and the rules under it.</summary>
public class GameDataTests
{
    /// <summary>The last line a host command printed (its return value).</summary>
    public static string Value(TestGame game, string command)
    {
        // TrimEnd drops the trailing newline, so the last split line is the printed value. For
        // example, "...\nTrue\n" gives "True".
        return game.Run(command).TrimEnd().Split('\n').Last().Trim();
    }

    /// <summary>What a GameData call made through the host returns.</summary>
    static string Call(TestGame game, string call)
    {
        return Value(game, "GameData " + call);
    }

    /// <summary>
    /// Numbers days the way the game does, with no leap days. For example, 2 January 2017 gives
    /// (2017 - 2016) * 365 + 2 = 367. DayNumbersCountFrom2016 checks that the game's getNowDay
    /// agrees.
    /// </summary>
    static int Today { get { return (DateTime.Today.Year - 2016) * 365 + DateTime.Today.DayOfYear; } }

    [Fact]
    public void StartUpBuildsTheTablesAndRestoresTheSavedChoices()
    {
        TestGame first = new TestGame();
        first.Run("GameData changeSelectCharacter CHAR_BOXER\nGameData changeSelectPet PET_CAT");

        // Only the first game made the choices, so the values read here must come from what was
        // saved.
        TestGame game = first.Restart();
        Assert.Equal(CHAR_ID.CHAR_BOXER, game.Data.SelectCharacter);
        Assert.Equal(PET_ID.PET_CAT, game.Data.SelectPet);
        Assert.Contains("characterNameLabel: \"boxer\"", game.Screen());
        Assert.Equal("v1.2.45", game.User.version);
        // A single start is expected to leave the access-day count at 1.
        Assert.Equal(1, game.User.accessDate);
        Assert.Contains("charID=CHAR_BOXER", Call(game, "getRelayCharacterInfo 3"));
        // These two calls show the relay and stage tables are filled in at start-up.
        Assert.Contains("level=99", Call(game, "getStageMode 99"));
    }

    // Access days and the dungeon reset run once a day.
    [Theory]
    [InlineData(1, 4, 0, 10)]
    [InlineData(0, 3, 2, 1)]
    public void DayRollOverCountsTheDayAndResetsTheDungeons(int daysAgo, int accessDate, int completion, int life)
    {
        // Seeds the same access and dungeon values both on the profile and as SaveData entries.
        // With daysAgo 1, the rollover should give accessDate 3 → 4, dungeon completion 2 → 0 and
        // dungeon life 1 → 10. With daysAgo 0, all of these stay as seeded.
        TestGame game = new TestGame(progress: u =>
        {
            SaveData save = Singleton<SaveData>.Instance;
            u.accessDate = 3;
            u.updateAccessDate = Today - daysAgo;
            u.setDungeonCompletion(DUNGEON_ID.HELLCITY, 2);
            save.setData(SaveData.SAVE_DATA.ACCESS_DATE, "3");
            save.setData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE, (Today - daysAgo).ToString());
            save.setData(SaveData.SAVE_DATA.DUNGEON_COMPLETION, save.getDictionaryToString(u.dungeonCompletionDictionary));
            u.setIntegerCount(INTEGER_ID.DUNGEON_LIFE, 1);
            u.setIntegerCount(INTEGER_ID.DUNGEON_UPDATE_DATE, Today - daysAgo, true);
        });
        Assert.Equal(accessDate, game.User.accessDate);
        // The exit-promotion icon is expected only when a new day was counted.
        Assert.Equal(daysAgo > 0, game.User.iconDictionary[ICON_ID.IS_SHOW_EXIT_PROMOTION]);

        TestGame again = game.Restart();
        Assert.Equal(accessDate, again.User.accessDate);
        Assert.Equal(completion, again.User.getDungeonCompletion(DUNGEON_ID.HELLCITY));
        Assert.Equal(life, again.User.getIntegerCount(INTEGER_ID.DUNGEON_LIFE));
    }

    // A claimed daily mission is replaced on a new day, an unclaimed one kept.
    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 700)]
    public void DailyMissionsRenewOnANewDayOnceTheRewardIsClaimed(bool claimed, int nowCount)
    {
        // Seeds a daily mission at 700 of 1000, last completed yesterday. A claimed reward is
        // expected to bring in a fresh mission at 0. An unclaimed one is kept at 700. The goal is
        // 1000 in both cases.
        TestGame game = new TestGame(progress: u =>
        {
            u.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, CHAR_ID.CHAR_SALESMAN, 3, 700, 1000);
            u.iconDictionary[ICON_ID.IS_UPDATE_DAILY_MISSION] = true;
            u.isGetDailyMissionReward = claimed;
            u.missionDailyCompleteDate = Today - 1;
        });
        UserData.DailyMissionData mission = Assert.Single(game.User.dailyMissionDataList);
        Assert.Equal(nowCount, mission.nowCount);
        Assert.Equal(1000, mission.goalCount);
    }

    [Theory]
    [InlineData(CHAR_ID.CHAR_CHEERLEADER, "BestScore", 100, true)]
    [InlineData(CHAR_ID.CHAR_CHEERLEADER, "BestScore", 99, false)]
    [InlineData(CHAR_ID.CHAR_PIZZA, "TotalScore", 2500, true)]
    [InlineData(CHAR_ID.CHAR_OFFICER, "HardScore", 200, true)]
    [InlineData(CHAR_ID.CHAR_JESTER, "BattleScore", 19, false)]
    [InlineData(CHAR_ID.CHAR_MARATHONRUNNER, "relayBest", 10, true)]
    [InlineData(CHAR_ID.CHAR_FOOTBALL, "TimeScore", 3500, true)]
    [InlineData(CHAR_ID.CHAR_FOOTBALL, "TimeScore", 3501, false)]
    [InlineData(CHAR_ID.CHAR_FOOTBALL, "TimeScore", 0, false)]
    [InlineData(CHAR_ID.CHAR_SURFER, "WaveScore", 150, true)]
    [InlineData(CHAR_ID.CHAR_KUNGFU, "attendCount", 7, true)]
    [InlineData(CHAR_ID.CHAR_KUNGFU, "attendCount", 6, false)]
    public void CharacterUnlocksByItsUnlockType(CHAR_ID charID, string field, int value, bool unlocked)
    {
        // Writes the score field named by the case directly. The pairs set the threshold: a
        // cheerleader unlocks at BestScore 100 but not 99, and kung fu at 7 attend days but not 6.
        // TimeScore is bounded the other way, where 3500 unlocks, while 3501 and 0 do not.
        TestGame game = new TestGame(progress: u => typeof(UserData).GetField(field).SetValue(u, value));
        Assert.Equal(unlocked.ToString(), Call(game, "getIsUnlockCharacter " + charID));
    }

    [Fact]
    public void ConditionCountersAndOwnershipUnlockCharactersSkinsAndPets()
    {
        TestGame game = new TestGame(progress: u =>
        {
            // These seeds decide the unlock answers below: candy counts, the elevator counter, a
            // boxer skin index and a team score.
            u.conditionDictionary[CHAR_CONDITION.CONDITION_CANDY] = 10000;
            u.setIntegerCount(INTEGER_ID.ELEVATOR_COUNT, 500);
            u.charSkinIsUnlockDictionary[CHAR_ID.CHAR_BOXER].Add(3);
            u.TeamScore = 800;
        });
        Assert.Equal("True", Call(game, "getIsUnlockCharacter CHAR_TOMBOY"));
        Assert.Equal("False", Call(game, "getIsUnlockCharacter CHAR_ZOMBIE"));
        Assert.Equal("True", Call(game, "getIsUnlockCharacter CHAR_ELEVATORGIRL"));
        // a skin counts only once its character is owned
        Assert.Equal("False", Call(game, "getIsUnlockSkin CHAR_BOXER 3"));
        // The same skin is refused until its character is owned.
        game.User.updateCharUnlock(CHAR_ID.CHAR_BOXER, true);
        Assert.Equal("True", Call(game, "getIsUnlockSkin CHAR_BOXER 3"));
        Assert.Equal("True", Call(game, "getIsUnlockCharacterSkinCondition CHAR_WUSHU 1"));
        Assert.Equal("False", Call(game, "getIsUnlockCharacterSkinCondition CHAR_WUSHU 2"));
        Assert.Equal("False", Call(game, "getIsUnlockPet PET_CAT"));
        game.User.updatePetUnlock(PET_ID.PET_CAT, true);
        Assert.Equal("True", Call(game, "getIsUnlockPet PET_CAT"));
    }

    [Fact]
    public void HiddenItemSlotsOpenWithTheirReward()
    {
        TestGame game = new TestGame(progress: u =>
        {
            // Only these two characters are made owned. The slot flags below are expected to
            // follow from that ownership, once updatePetExpHiddenItem has run for the
            // pet-experience items.
            u.charDictionary[CHAR_ID.CHAR_SOCCER] = true;
            u.charDictionary[CHAR_ID.CHAR_FLORIST] = true;
        });
        Assert.False(game.Data.ItemPath[ITEM_ID.SOCCERBALL].isHidden);
        Assert.True(game.Data.ItemPath[ITEM_ID.GLOVE].isHidden);
        game.Run("GameData updatePetExpHiddenItem");
        Assert.False(game.Data.PetExpItemPath[PET_EXP_ITEM_ID.BOUQUET].isHidden);
        Assert.True(game.Data.PetExpItemPath[PET_EXP_ITEM_ID.BASEBALLS].isHidden);
    }

    [Theory]
    [InlineData(MEDAL_TYPE.GOLD, 2)]
    [InlineData(MEDAL_TYPE.EMPEROR, 0)]
    public void MedalCountsCharactersAtThatMedalOrBetter(MEDAL_TYPE medal, int count)
    {
        TestGame game = new TestGame(progress: u =>
        {
            // All bests are zeroed first, so only the four values set below count toward the medal
            // totals.
            foreach (CHAR_ID id in u.charBestDictionary.Keys.ToList())
                u.charBestDictionary[id] = 0;
            u.charBestDictionary[CHAR_ID.CHAR_CHEERLEADER] = 299;
            u.charBestDictionary[CHAR_ID.CHAR_BOXER] = 300;
            u.charBestDictionary[CHAR_ID.CHAR_SHERIFF] = 500;
            u.charBestDictionary[CHAR_ID.CHAR_RANDOM] = 1000;
        });
        Assert.Equal(count.ToString(), Call(game, "getCharacterBestMedalCount " + medal));
    }

    [Fact]
    public void PetMedalCountsOwnedPetsPastEveryEvolution()
    {
        TestGame game = new TestGame(progress: u =>
        {
            u.updatePetCount(PET_ID.PET_DOG, 5000, true);
            u.updatePetCount(PET_ID.PET_CAT, 9000, true);
            u.updatePetCount(PET_ID.PET_PIG, 10000, true);
            u.updatePetUnlock(PET_ID.PET_PIG, true);
            u.updatePetCount(PET_ID.PET_SHOOTINGSTAR, 64000, true);
            u.updatePetUnlock(PET_ID.PET_SHOOTINGSTAR, true);
        });
        // dog 2000+3000 passed, cat not owned, pig 4500 passed but 6000 not, shooting star 40000 passed but 60000 not
        Assert.Equal("1", Call(game, "getPetMaxMedal"));
    }

    [Fact]
    public void SelectionChangesAreSavedAndShown()
    {
        TestGame game = new TestGame();
        // Each change is expected to show at once on the player and pet animators.
        string screen = game.Run("GameData changeSelectSkin CHAR_SALESMAN 2\nGameData changeSelectPet PET_CAT\nGameData changeSelectMap MAP_JUNGLE\nscreen");
        Assert.Contains("Player: success / success_idle", screen);
        Assert.Contains("Pet: Pet_cat / Pet_cat_idle", screen);

        TestGame again = game.Restart();
        Assert.Equal(2, again.Data.CharacterPath[CHAR_ID.CHAR_SALESMAN].selectedSkinIndex);
        Assert.Equal("True", Call(again, "getIsUnlockSkin CHAR_SALESMAN 2"));
        Assert.Equal(PET_ID.PET_CAT, again.Data.SelectPet);
        Assert.Equal(MAP_ID.MAP_JUNGLE, again.Data.SelectMap);
        Assert.Equal("True", Call(again, "getIsUnlockMap MAP_JUNGLE"));
        // After the restart, changing the character is still expected to reach the screen.
        Assert.Contains("Player: boxer / boxer_idle", again.Run("GameData changeSelectCharacter CHAR_BOXER\nscreen"));
    }

    // Titles count only in Korean; a reached title shows the unlocked effect.
    [Theory]
    [InlineData("ko_KR.UTF-8", 5000, true)]
    [InlineData("en_US.UTF-8", 0, false)]
    public void TitleProgressCountsInKoreanAndShowsTheEffect(string language, int progress, bool shown)
    {
        // Sets the host's language. With a score of 5000, the salesman's n2 counter is expected to
        // reach 5000 only in Korean. The 30 frames give the title effect time to show.
        TestGame game = new TestGame(language: language);
        game.Data.gameScore.score = 5000;
        string screen = game.Run("GameData updateCharacterTitleCondition\nframes 30\nscreen");
        Assert.Equal(progress, game.User.getCharTitleCondition(CHAR_ID.CHAR_SALESMAN, "n2"));
        Assert.Equal(shown, screen.Contains("titleLabel: \"[total]\""));
        // Checks that the counter was saved.
        Assert.Equal(progress, game.Restart().User.getCharTitleCondition(CHAR_ID.CHAR_SALESMAN, "n2"));
    }

    [Theory]
    [InlineData(CHAR_ID.CHAR_SALESMAN, MODE_ID.MEGAVOLT, 350, "s2", 1)]
    [InlineData(CHAR_ID.CHAR_SALESMAN, MODE_ID.MEGAVOLT, 349, "s2", 0)]
    [InlineData(CHAR_ID.CHAR_SALESMAN, MODE_ID.NORMAL, 350, "s2", 0)]
    [InlineData(CHAR_ID.CHAR_BOXER, MODE_ID.WAVE, 720, "s3", 1)]
    [InlineData(CHAR_ID.CHAR_BOXER, MODE_ID.WAVE, 721, "s3", 0)]
    public void TitleConditionsCountTheirOwnModeAndScore(CHAR_ID charID, MODE_ID mode, int score, string key, int progress)
    {
        // Each title key counts only in its own mode and within its score bound. Salesman s2 in
        // MEGAVOLT counts at 350 but not 349, and not at all in NORMAL. Boxer s3 in WAVE counts at
        // 720 but not 721.
        TestGame game = new TestGame(language: "ko_KR.UTF-8");
        game.Data.SelectCharacter = charID;
        game.Data.SelectMode = mode;
        game.Data.gameScore.score = score;
        game.Run("GameData updateCharacterTitleCondition");
        Assert.Equal(progress, game.User.getCharTitleCondition(charID, key));
    }

    [Fact]
    public void TransformsSwitchThePlayerAndPetAnimations()
    {
        TestGame game = new TestGame();
        // The two frames let the animator switch before the screen is read. The mechanical case
        // calls the private _setTransformAnimation directly.
        Assert.Contains("Player: salesman / werewolf_transform_on", game.Run("GameData updateTransformCharacter CHAR_WEREWOLF true\nframes 2\nscreen"));
        Assert.Contains("Player: salesman / werewolf_transform_off", game.Run("GameData updateTransformCharacter CHAR_WEREWOLF false\nframes 2\nscreen"));
        Assert.Contains("Player: salesman / mechanical_transform_off", game.Run("GameData _setTransformAnimation CHAR_MECHANICAL false\nframes 2\nscreen"));
        Assert.Contains("Pet: Pet_unicorn_transform_on", game.Run("GameData updateTransformPet PET_UNICORN true\nframes 2\nscreen"));
        Assert.Equal(2, game.Data.transformCount);
    }

    [Theory]
    [InlineData(3, "True")]
    [InlineData(4, "False")]
    public void CharacterMissionIsActiveWhileFewerThanFourAreOpenBeforeIt(int openBefore, string active)
    {
        TestGame game = new TestGame();
        var missions = game.User.getCharacterMissionData();
        // Fills the mission table with openBefore entries marked "False", starting at enum value
        // 10. Sheriff is marked "True" and is not expected to count as open. With 3 open entries
        // the boxer's mission is active; with 4 it is not.
        for (int i = 0; i < openBefore; i++)
            missions[(CHAR_ID)(10 + i)] = new UserData.CharacterMissionData("False");
        missions[CHAR_ID.CHAR_SHERIFF] = new UserData.CharacterMissionData("True");
        missions[CHAR_ID.CHAR_BOXER] = new UserData.CharacterMissionData("False");
        Assert.Equal(active, Call(game, "_isActiveCharacterMission CHAR_BOXER"));
    }

    [Fact]
    public void DailyMissionsGoToOwnedCharactersAndReplaceTheOldOnes()
    {
        TestGame game = new TestGame();
        // A new player starts with exactly one mission, whose text form is "1|0|0|0|1000".
        Assert.Equal("1|0|0|0|1000", string.Join(",", game.User.dailyMissionDataList));
        game.Run("GameData initDailyMission " + Today);
        Assert.Single(game.User.dailyMissionDataList);

        game.User.updateCharUnlock(CHAR_ID.CHAR_BOXER, true);
        game.User.updateCharUnlock(CHAR_ID.CHAR_SHERIFF, true);
        // Once boxer and sheriff are owned, the new missions are expected to go to two different
        // owned characters, each with a goal of 1500.
        game.Run("GameData initDailyMission " + Today);
        var missions = game.Restart().User.dailyMissionDataList;
        Assert.Equal(2, missions.Count);
        Assert.NotEqual(missions[0].charID, missions[1].charID);
        Assert.All(missions, m => Assert.True(m.goalCount == 1500 && game.User.charDictionary[m.charID]));
    }

    [Fact]
    public void WeeklyMissionOpensTheSelectPopupForANewPlayer()
    {
        // A new player's weekly mission opens the selection popup.
        Assert.Contains("WeeklySelectPopup(Clone): [ui_weekly_select]", new TestGame().Run("GameData initWeeklyMission\nscreen"));
    }

    [Theory]
    [InlineData("getWeeklyItemName CHAR_JANGBI", "zhangfei")]
    [InlineData("getWeeklyCharacterID CHAR_GWANU", "CHAR_GUANYU")]
    [InlineData("getMissionEventID 3", "DAILY_4")]
    [InlineData("getMissionEventID 7", "DAILY_5")]
    [InlineData("getRewardVideoTime 9", "1800")]
    [InlineData("getRewardVideoTime 15", "3600")]
    [InlineData("getRandomTotal 9", "500")]
    [InlineData("getRandomTotal 25", "1500")]
    [InlineData("getPetEvolutionIconName PET_DOG 2 true", "ui_evo_dog2_on")]
    [InlineData("getPetEvolutionIconName PET_WHITETIGER 3 false", "ui_evo_tiger3_off")]
    [InlineData("getIsDenyScore NORMAL 600 15", "True")]
    [InlineData("getIsDenyScore NORMAL 600 25", "False")]
    [InlineData("getIsDenyScore NORMAL 499 5", "False")]
    public void TablesAnswer(string call, string answer)
    {
        // Each call runs on a fresh game. The table bands show in the pairs: a reward video time
        // of 1800 at 9 and 3600 at 15, and getIsDenyScore NORMAL 600 True at 15 but False at 25.
        Assert.Equal(answer, Call(new TestGame(), call));
    }

    // The event mission of the day counts only its own kind, until the day is cleared.
    [Theory]
    [InlineData(0, EVENT_MISSION_TYPE.GOLDPIG, 3, 3, true)]
    [InlineData(0, EVENT_MISSION_TYPE.GOLDPIG, 2, 2, false)]
    [InlineData(0, EVENT_MISSION_TYPE.TOTAL, 5, 0, false)]
    [InlineData(1, EVENT_MISSION_TYPE.GOLDPIG, 3, 0, false)]
    public void EventMissionCountsTheDaysKind(int clearedDay, EVENT_MISSION_TYPE type, int amount, int count, bool notice)
    {
        // The event mission day is 1, and the cleared day is 0 or 1. GOLDPIG points count into
        // DAILY_2 only while the day is not cleared, and a TOTAL score does not count there. The
        // notice appears at 3 GOLDPIG but not at 2.
        TestGame game = new TestGame(progress: u =>
        {
            u.setEventData(EVENT_ID.MISSION_DATE, 1);
            u.setEventData(EVENT_ID.COMPLETE_MISSION_DATE, clearedDay);
        });
        string screen = game.Run("GameData _updateEventMissionScore " + type + " " + amount + "\nscreen");
        Assert.Equal(count, game.Restart().User.getEventData(EVENT_ID.DAILY_2));
        Assert.Equal(notice, screen.Contains("noticeAnimation"));
    }

    [Fact]
    public void NewPlayerCountsTheFirstEventMissionDay()
    {
        TestGame game = new TestGame();
        // A new player's score is expected to go to the first day's slot, DAILY_1.
        game.Run("GameData _updateEventMissionScore TOTAL 400");
        Assert.Equal(400, game.Restart().User.getEventData(EVENT_ID.DAILY_1));
    }

    [Fact]
    public void EventsFollowTheirRewards()
    {
        TestGame game = new TestGame(progress: u =>
        {
            // Coin and gem rewards are set to their full amounts and the caterpillar is owned. The
            // vacation event is still not sold out until the insect collector is owned as well.
            // After that, updateEventEgg hides the event button.
            u.setIntegerCount(INTEGER_ID.EVENT_ITEM_COIN, VacationEventPopupManager.COIN_REWARD_AMOUNT);
            u.setIntegerCount(INTEGER_ID.EVENT_ITEM_GEM, VacationEventPopupManager.GEM_REWARD_AMOUNT);
            u.updatePetUnlock(PET_ID.PET_CATERPILLAR, true);
            u.setEventData(EVENT_ID.MELON_EVENT_WEEK, 4);
        });
        Assert.Equal("False", Call(game, "isAllSoldOutVacationEvent"));
        game.User.updateCharUnlock(CHAR_ID.CHAR_INSECTCOLLECTOR, true);
        Assert.Equal("True", Call(game, "isAllSoldOutVacationEvent"));
        game.Run("GameData updateEventEgg");
        Assert.False(game.Data.spriteMgr.eventButton.activeSelf);

        Assert.Equal("1", Call(game, "getEventItemIndex"));
        game.User.updatePetUnlock(PET_ID.PET_TOAD, true);
        // Owning the toad moves the event item index from 1 to 2.
        Assert.Equal("2", Call(game, "getEventItemIndex"));
        Assert.Equal("6", Call(game, "getMaxEventPiece 2"));
        Assert.Equal("False", Call(game, "checkIsAllClearChuseokEvent"));
    }

    [Theory]
    [InlineData(DUNGEON_ID.SOILEDCITY, DayOfWeek.Tuesday)]
    [InlineData(DUNGEON_ID.SPACECITY, DayOfWeek.Wednesday)]
    [InlineData(DUNGEON_ID.HELLCITY, DayOfWeek.Thursday)]
    public void EachDungeonHasItsWeekday(DUNGEON_ID dungeon, DayOfWeek day)
    {
        TestGame game = new TestGame();
        // The weekday and dungeon lookups must map each way. Each dungeon day allows 2
        // completions.
        Assert.Equal(day.ToString(), Call(game, "getDungeonWeek " + dungeon));
        Assert.Equal(dungeon.ToString(), Call(game, "getWeekDungeon " + day));
        Assert.Equal("2", Call(game, "getMaxDungeonCompletion " + day));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    public void DungeonIsActiveOnItsDaysUntilTheCap(int completion)
    {
        TestGame game = new TestGame();
        DayOfWeek today = DateTime.Today.DayOfWeek;
        foreach (DUNGEON_ID id in Enum.GetValues(typeof(DUNGEON_ID)))
            game.User.setDungeonCompletion(id, completion);
        // The expected days shown here leave out Monday and Friday. At completion 2, every dungeon
        // is expected to be at its cap, so the answer is False even on a dungeon day.
        bool dungeonDay = today != DayOfWeek.Monday && today != DayOfWeek.Friday;
        Assert.Equal((dungeonDay && completion == 0).ToString(), Call(game, "isActiveDungeon"));
        // Sunday's cap is 1, lower than the weekday dungeons' 2.
        Assert.Equal("1", Call(game, "getMaxDungeonCompletion Sunday"));
    }

    [Theory]
    [InlineData(5, "level=5 charID=CHAR_VAMPIRE")]
    [InlineData(250, "level=100 charID=CHAR_GLADIATOR")]
    public void StageTableRepeatsItsCharactersPast100(int stage, string info)
    {
        Assert.Contains(info, Call(new TestGame(), "getStageMode " + stage));
    }

    [Fact]
    public void StageRelayAndTeamModesFollowTheirTables()
    {
        // Under BATTLE mode, updateStageMode is expected to set both stageCondition and
        // timeModeCount to 200 for this profile.
        TestGame game = new TestGame(progress: u => { u.BattleScore = 7; u.stageModeLevelDic[STAGE_MODE_ID.STAGE_1] = 3; u.stageModeLevelDic[STAGE_MODE_ID.STAGE_2] = 2; });
        game.Data.SelectMode = MODE_ID.BATTLE;
        game.Run("GameData updateStageMode");
        Assert.Equal(200, game.Data.stageCondition);
        Assert.Equal(200, game.Data.timeModeCount);
        Assert.Equal("5", Call(game, "getStageModeStar"));

        Assert.Contains("charID=CHAR_SALESMAN skinIndex=0", Call(game, "getRelayCharacterInfo 0"));
        Assert.Contains("charID=CHAR_SWORDSMEN skinIndex=1", Call(game, "getRelayCharacterInfo 40"));
        Assert.Equal("600", Call(game, "getTeamModeNextExp 1"));
        // A team level past the end of the table answers -1.
        Assert.Equal("-1", Call(game, "getTeamModeNextExp 11"));
        Assert.Equal("1.4", Call(game, "getTeamModeHp 5"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SoundsPlayOnlyWithSoundOn(bool sound)
    {
        TestGame game = new TestGame(progress: u => u.bSound = sound);
        // The frames between the sounds let time pass between plays. Four [sound] lines are
        // expected with sound on and none with it off. Splitting on the marker counts the lines: n
        // markers give n + 1 parts.
        string played = game.Run("frames 7\nGameData playSound COIN\nframes 7\nGameData playSound BONUS\nGameData playCharacterSound CHAR_KNIGHT 2 true\nGameData playPetSound PET_FOX true");
        Assert.Equal(sound ? 4 : 0, played.Split("[sound]").Length - 1);
        // The knight's voice 2 is expected to be the female sound.
        Assert.Equal(sound, played.Contains("[sound] Sound/character/sound_female"));
        game.Run("GameData playCharacterSound CHAR_SALESMAN 3 false");
        // With sound off, soundName is expected to stay empty.
        Assert.Equal(sound ? "character/sound_littlebusinessman" : "", game.Data.soundName);
    }

    [Fact]
    public void FavouritesToggleUpToEight()
    {
        TestGame game = new TestGame();
        // Characters 1 to 8 fill the eight favourite slots, so a ninth, CHAR_SALESMAN, is refused
        // with False.
        for (int i = 1; i <= 8; i++)
            Assert.Equal("True", Call(game, "setFavorite " + (CHAR_ID)i));
        Assert.Equal("False", Call(game, "setFavorite CHAR_SALESMAN"));
        Assert.Equal("False", Call(game, "getIsFavorite CHAR_SALESMAN"));
        // Calling setFavorite on a character that is already a favourite removes it and returns
        // True, which frees a slot for the salesman.
        Assert.Equal("True", Call(game, "setFavorite " + (CHAR_ID)3));
        Assert.Equal("True", Call(game, "setFavorite CHAR_SALESMAN"));
        Assert.Equal(8, game.Restart().User.favoriteList.Count);
    }

    [Fact]
    public void DayNumbersCountFrom2016()
    {
        TestGame game = new TestGame();
        Assert.Equal(Today.ToString(), Call(game, "getNowDay"));
        Assert.Equal(Today.ToString(), Call(game, "getNowWeeklyMissionDay"));
        // Jan1st1970 comes from GameData. getCurrentTime is in milliseconds since then, and a
        // minute's margin covers the time the call takes.
        long now = (long)(DateTime.Now - Jan1st1970).TotalMilliseconds;
        Assert.InRange(long.Parse(Call(game, "getCurrentTime")), now - 60000, now + 60000);
    }

    [Theory]
    [InlineData(CHAR_ID.CHAR_SALESMAN, "")]
    [InlineData(CHAR_ID.CHAR_BRIDE, "2")]
    [InlineData(CHAR_ID.CHAR_TROLL, "3")]
    [InlineData(CHAR_ID.CHAR_FAIRY, "4")]
    [InlineData(CHAR_ID.CHAR_HOLMES, "5")]
    [InlineData(CHAR_ID.CHAR_ASTAROTH, "6")]
    public void LaterCharactersTakeLaterButtonAtlases(CHAR_ID charID, string atlas)
    {
        TestGame game = new TestGame();
        // The salesman uses the base atlas with no suffix. Later characters add 2 to 6 to the
        // atlas name.
        Assert.Equal("Atlas/SkinButton" + atlas + "_Atlas", Call(game, "getSpecialButtonAtlasName " + charID));
    }

    [Fact]
    public void AmountsAndRandomNextCharacterReadTheProfile()
    {
        TestGame game = new TestGame(progress: u =>
        {
            // The gloves and mice give the amount 2 + 3 = 5. The salesman is already in
            // randomCharacterList, so boxer is expected as the next random pick every time. The
            // five repeats make a lucky random match unlikely.
            u.itemDictionary[ITEM_ID.GLOVE] = 2;
            u.itemDictionary[ITEM_ID.MOUSE] = 3;
            u.petExpItemDictionary[PET_EXP_ITEM_ID.SLED] = 4;
            u.charDictionary[CHAR_ID.CHAR_BOXER] = true;
            u.charDictionary[CHAR_ID.CHAR_RANDOM] = true;
            u.randomCharacterList.Add(CHAR_ID.CHAR_SALESMAN);
        });
        Assert.Equal("5", Call(game, "getItemAmount"));
        Assert.Equal("4", Call(game, "getPetExpItemAmount"));
        for (int i = 0; i < 5; i++)
            Assert.Equal("CHAR_BOXER", Call(game, "getRandomNextCharacter"));
    }
}
