/*
 * Holds the player's profile in memory and moves it to and from SaveData. Awake first gives a new
 * player their starting character, pet and map. It then reads each value with getData and a
 * default, and reads each collection with _load, so a saved entry replaces a seeded one and a
 * missing entry keeps it. Methods that change the profile edit the field and pass its serialized
 * text to _save, which stages it in SaveData. With isSave set, _save also writes out every value
 * staged so far, not only its own key. Dictionaries built by _newDictionary can be read with the
 * indexer for any key; the sparse ones are read with TryGetValue.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The player's profile, loaded from SaveData when it is created. Callers change the fields and
/// save them with SaveData.setData/updateSaveData, or call an update.../set... method here, which
/// stages the value and, with isSave (or when it has no such flag), writes it out at once.
/// </summary>
public class UserData : Singleton<UserData>
{
    #region Records

    /// <summary>
    /// SaveData rebuilds this record by calling its string constructor on the saved text, and
    /// ToString writes the same text back.
    /// </summary>
    public class CharacterMissionData
    {
        public bool isComplete;

        public CharacterMissionData(string text)
        {
            // ToString writes "True" or "False", and bool.Parse reads either back. Any other text
            // throws while the profile is loading.
            isComplete = bool.Parse(text);
        }

        public override string ToString()
        {
            return isComplete.ToString();
        }
    }

    public class WeeklyMissionData
    {
        public GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType;

        /// <summary>
        /// Enum.Parse takes either the number that ToString writes or a member name, so "2" and the
        /// matching name load the same value.
        /// </summary>
        public WeeklyMissionData(string text)
        {
            characterType = (GameData.WEEKLY_REWARD_CHARACTER_TYPE)Enum.Parse(typeof(GameData.WEEKLY_REWARD_CHARACTER_TYPE), text);
        }

        public override string ToString()
        {
            return Convert.ToInt32(characterType).ToString();
        }
    }

    /// <summary>
    /// One daily mission: reach goalCount with charID. Saved as "type|char|play|now|goal".
    /// </summary>
    public class DailyMissionData
    {
        public GameData.DAILY_MISSION_TYPE missionType;
        public GameData.CHAR_ID charID;
        public int playCount;
        public int nowCount;
        public int goalCount;

        /// <summary>
        /// Builds a new mission in memory. addDailyMissionData uses this constructor; the string
        /// one is for loading.
        /// </summary>
        public DailyMissionData(GameData.DAILY_MISSION_TYPE _type, GameData.CHAR_ID _charID, int _playCount, int _nowCount, int _goalCount)
        {
            missionType = _type;
            charID = _charID;
            playCount = _playCount;
            nowCount = _nowCount;
            goalCount = _goalCount;
        }

        /// <summary>
        /// The fields must appear in the order ToString writes them. Text with fewer than five
        /// parts or a part that is not a number throws here.
        /// </summary>
        public DailyMissionData(string text)
        {
            string[] values = text.Split('|');
            missionType = (GameData.DAILY_MISSION_TYPE)int.Parse(values[0]);
            charID = (GameData.CHAR_ID)int.Parse(values[1]);
            playCount = int.Parse(values[2]);
            nowCount = int.Parse(values[3]);
            goalCount = int.Parse(values[4]);
        }

        public override string ToString()
        {
            // For example, type 2, character 5, played 1, progress 3 and goal 10 give
            // "2|5|1|3|10", which the string constructor splits back in the same order.
            return (int)missionType + "|" + (int)charID + "|" + playCount + "|" + nowCount + "|" + goalCount;
        }
    }

    /// <summary>
    /// A pet as kept in petDictionary, where it is stored as "count|isGet".
    /// </summary>
    public class PetInfo
    {
        public int count;
        public bool isGet;

        /// <summary>
        /// For example, "0|False" parses to count 0 with the pet not owned. This is the default
        /// every petDictionary entry starts with.
        /// </summary>
        public PetInfo(string text)
        {
            string[] values = text.Split('|');
            count = int.Parse(values[0]);
            isGet = bool.Parse(values[1]);
        }

        public override string ToString()
        {
            return count + "|" + isGet;
        }
    }

    #endregion

    #region Fields

    // 점수
    public int BestScore;
    public int TotalScore;
    public int HardScore;
    public int BattleScore;
    public int StageScore;
    public int TeamScore;
    public int ThiefScore;      // 1을 더해서 저장된다
    public int TimeScore;       // 1/100초, 0이면 기록 없음
    public int TorchScore;
    public int VoltScore;
    public int WaveScore;
    public int ZombieScore;
    public int relayBest;
    public int planetBest;
    public int PlayCount;

    // 재화
    public int coinCount;
    public int gemCount;
    public int crystalCount;

    // 출석, 일일, 주간
    public int accessDate;
    public int updateAccessDate;
    public int attendCount;
    public int attendSetCount;
    public int dailyCompleteDate;
    public int dailyCount;
    public int dailyMissionDate;
    public bool isDailyComplete;
    public int missionDailyCompleteDate;
    public bool isGetDailyMissionReward;
    public int weeklyMissionUpdateDate;
    public int nextWeeklyMissionDay;
    public int weeklyItemCount;

    // 이벤트
    public int dragonEgg;
    public int eventItemCount;

    // 랜덤 캐릭터
    public int randomTotalCount;
    /// <summary>
    /// Null means no next character is chosen. Awake gets this when nothing is stored, because an
    /// empty saved value returns the null default.
    /// </summary>
    public GameData.CHAR_ID? randomNextCharacter;

    // 설정
    public bool bSound = true;
    /// <summary>
    /// These starting values are also the defaults Awake passes to getData. A player with nothing
    /// saved therefore keeps sound, music and vibration on, with swap off.
    /// </summary>
    public bool bMusic = true;
    public bool bVibration = true;
    public bool bSwap;
    public string version = string.Empty;

    // 선택
    public GameData.CHAR_ID selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
    /// <summary>
    /// The same values act as load defaults. A fresh profile selects these ids until a selection is
    /// saved.
    /// </summary>
    public GameData.PET_ID selectedPetID = GameData.PET_ID.PET_DOG;
    public GameData.MAP_ID selectedMapID = GameData.MAP_ID.MAP_CITY;
    public GameData.MODE_ID selectedModeID = GameData.MODE_ID.NORMAL;
    public GameData.CHAR_ID dragonCharacterID = GameData.CHAR_ID.CHAR_SALESMAN;

    // Every dictionary keyed by an enum holds every member of it, markers included.
    public Dictionary<GameData.CHAR_ID, bool> charDictionary = _newDictionary<GameData.CHAR_ID, bool>(() => false);
    public Dictionary<GameData.CHAR_ID, int> charBestDictionary = _newDictionary<GameData.CHAR_ID, int>(() => 0);
    /// <summary>
    /// _newDictionary calls the factory once per key, so each character gets its own list holding
    /// skin 0. Adding a skin to one character's list leaves the others unchanged.
    /// </summary>
    public Dictionary<GameData.CHAR_ID, List<int>> charSkinIsUnlockDictionary = _newDictionary<GameData.CHAR_ID, List<int>>(() => new List<int> { 0 });
    public Dictionary<GameData.CHAR_ID, int> charSkinSelectDictionary = _newDictionary<GameData.CHAR_ID, int>(() => 0);
    public Dictionary<GameData.CHAR_CONDITION, int> conditionDictionary = _newDictionary<GameData.CHAR_CONDITION, int>(() => 0);
    public Dictionary<GameData.MAP_ID, bool> mapDictionary = _newDictionary<GameData.MAP_ID, bool>(() => false);
    public Dictionary<GameData.ICON_ID, bool> iconDictionary = _newDictionary<GameData.ICON_ID, bool>(() => false);
    public Dictionary<GameData.INTEGER_ID, int> integerDictionary = _newDictionary<GameData.INTEGER_ID, int>(() => 0);
    public Dictionary<GameData.ITEM_ID, int> itemDictionary = _newDictionary<GameData.ITEM_ID, int>(() => 0);
    public Dictionary<GameData.PET_EXP_ITEM_ID, int> petExpItemDictionary = _newDictionary<GameData.PET_EXP_ITEM_ID, int>(() => 0);
    /// <summary>
    /// Pets are stored as PetInfo text, not as objects. Read them through getPetInfo and write them
    /// through _setPetInfo.
    /// </summary>
    public Dictionary<GameData.PET_ID, string> petDictionary = _newDictionary<GameData.PET_ID, string>(() => "0|False");
    public Dictionary<GameData.PET_ID, int> petLevelDictionary = _newDictionary<GameData.PET_ID, int>(() => 1);
    public Dictionary<GameData.PET_ID, int> petSkinSelectDictionary = _newDictionary<GameData.PET_ID, int>(() => 0);
    public Dictionary<GameData.BONUS_TYPE, bool> bonusDictionary = _newDictionary<GameData.BONUS_TYPE, bool>(() => false);
    public Dictionary<GameData.DUNGEON_ID, int> dungeonCompletionDictionary = _newDictionary<GameData.DUNGEON_ID, int>(() => 0);
    public Dictionary<GameData.STAGE_MODE_ID, int> stageModeLevelDic = _newDictionary<GameData.STAGE_MODE_ID, int>(() => 0);

    /// <summary>
    /// Loading clears this list and refills it from MISSION_DAILY_COUNT. Entries added with
    /// addDailyMissionData stay in memory until someone stages that key.
    /// </summary>
    public List<DailyMissionData> dailyMissionDataList = new List<DailyMissionData>();
    public List<GameData.CHAR_ID> favoriteList = new List<GameData.CHAR_ID>();
    public List<GameData.CHAR_ID> randomCharacterList = new List<GameData.CHAR_ID>();

    private Dictionary<GameData.EVENT_ID, int> _eventDictionary = _newDictionary<GameData.EVENT_ID, int>(() => 0);
    private Dictionary<GameData.STATUS_ID, int> _statusDictionary = _newDictionary<GameData.STATUS_ID, int>(() => 0);
    private Dictionary<GameData.TICKET_ID, int> _ticketDictionary = _newDictionary<GameData.TICKET_ID, int>(() => 0);
    private Dictionary<GameData.ONOFF_ID, bool> _onOffDictionary = _newDictionary<GameData.ONOFF_ID, bool>(() => false);
    private Dictionary<GameData.MISSION_TYPE, int> _missionDictionary = _newDictionary<GameData.MISSION_TYPE, int>(() => 0);   // 달성한 단계 수
    private List<string> _buyFurnitureList = new List<string>();
    private List<WeeklyMissionData> _weeklyMissionDataList = new List<WeeklyMissionData>();
    /// <summary>
    /// Characters appear in this dictionary only after they are saved, so lookups in it must allow
    /// for a missing key.
    /// </summary>
    private Dictionary<GameData.CHAR_ID, CharacterMissionData> _characterMissionDictionary = new Dictionary<GameData.CHAR_ID, CharacterMissionData>();

    // "new" flags hold only characters that were ever flagged, so an unknown one reads as null.
    private Dictionary<GameData.CHAR_ID, bool> _charNewDictionary = new Dictionary<GameData.CHAR_ID, bool>();
    private Dictionary<GameData.CHAR_ID, bool> _charTitleNewDictionary = new Dictionary<GameData.CHAR_ID, bool>();

    // Title progress and rewards are keyed "charID_titleKey" (charID as its number).
    private Dictionary<string, int> _charTitleConditionDictionary = new Dictionary<string, int>();
    private Dictionary<string, bool> _charTitleRewardDictionary = new Dictionary<string, bool>();
    private Dictionary<GameData.CHAR_ID, string> _charTitleSelectDictionary = new Dictionary<GameData.CHAR_ID, string>();

    #endregion

    /// <summary>
    /// The seeding has to come before the loads. getStringToDictionary only overwrites keys found
    /// in the saved text, so a player with no saved CHAR_UNLOCK still owns the first character.
    /// Reading Singleton&lt;SaveData&gt;.Instance here creates the SaveData object if the scene has
    /// none.
    /// </summary>
    void Awake()
    {
        // 신규 유저: 첫 캐릭터(기본 스킨), 첫 펫, 첫 맵을 가지고 시작
        charDictionary[GameData.CHAR_ID.CHAR_SALESMAN] = true;
        // Sets isGet to true and leaves the count at 0, in PetInfo's "count|isGet" form.
        petDictionary[GameData.PET_ID.PET_DOG] = "0|True";
        mapDictionary[GameData.MAP_ID.MAP_CITY] = true;

        SaveData save = Singleton<SaveData>.Instance;

        // The type comes from the default, so each field is parsed as an int. A stored value that
        // is not a number throws rather than falling back to 0.
        coinCount = save.getData(SaveData.SAVE_DATA.COIN_COUNT, 0);
        gemCount = save.getData(SaveData.SAVE_DATA.GEM_COUNT, 0);
        crystalCount = save.getData(SaveData.SAVE_DATA.CRYSTAL_COUNT, 0);

        BestScore = save.getData(SaveData.SAVE_DATA.BEST_SCORE, 0);
        TotalScore = save.getData(SaveData.SAVE_DATA.TOTAL_SCORE, 0);
        HardScore = save.getData(SaveData.SAVE_DATA.HARD_SCORE, 0);
        BattleScore = save.getData(SaveData.SAVE_DATA.BATTLE_SCORE, 0);
        StageScore = save.getData(SaveData.SAVE_DATA.STAGE_SCORE, 0);
        TeamScore = save.getData(SaveData.SAVE_DATA.TEAM_SCORE, 0);
        ThiefScore = save.getData(SaveData.SAVE_DATA.THIEF_SCORE, 0);
        TimeScore = save.getData(SaveData.SAVE_DATA.TIME_SCORE, 0);
        TorchScore = save.getData(SaveData.SAVE_DATA.TORCH_SCORE, 0);
        VoltScore = save.getData(SaveData.SAVE_DATA.VOLT_SCORE, 0);
        WaveScore = save.getData(SaveData.SAVE_DATA.WAVE_SCORE, 0);
        ZombieScore = save.getData(SaveData.SAVE_DATA.ZOMBIE_SCORE, 0);
        relayBest = save.getData(SaveData.SAVE_DATA.RELAY_BEST, 0);
        planetBest = save.getData(SaveData.SAVE_DATA.PLANET_BEST, 0);
        PlayCount = save.getData(SaveData.SAVE_DATA.PLAY_COUNT, 0);

        // Enum values load from either their number or their name. Passing the field itself as the
        // default keeps its initial value when nothing is saved.
        selectedCharID = save.getData(SaveData.SAVE_DATA.SELECTED_CHARACTER, selectedCharID);
        selectedPetID = save.getData(SaveData.SAVE_DATA.SELECTED_PET, selectedPetID);
        selectedMapID = save.getData(SaveData.SAVE_DATA.SELECTED_MAP, selectedMapID);
        selectedModeID = save.getData(SaveData.SAVE_DATA.SELECTED_MODE, selectedModeID);
        dragonCharacterID = save.getData(SaveData.SAVE_DATA.DRAGON_CHARACTER, dragonCharacterID);

        bSound = save.getData(SaveData.SAVE_DATA.SOUND, bSound);
        bMusic = save.getData(SaveData.SAVE_DATA.MUSIC, bMusic);
        bVibration = save.getData(SaveData.SAVE_DATA.VIBRATION, bVibration);
        bSwap = save.getData(SaveData.SAVE_DATA.SWAP, bSwap);
        version = save.getData(SaveData.SAVE_DATA.VERSION, version);

        accessDate = save.getData(SaveData.SAVE_DATA.ACCESS_DATE, 0);
        updateAccessDate = save.getData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE, 0);
        attendCount = save.getData(SaveData.SAVE_DATA.ATTEND_COUNT, 0);
        attendSetCount = save.getData(SaveData.SAVE_DATA.ATTEND_SET_COUNT, 0);
        dailyCompleteDate = save.getData(SaveData.SAVE_DATA.DAILY_COMPLETE_DATE, 0);
        dailyCount = save.getData(SaveData.SAVE_DATA.DAILY_COUNT, 0);
        dailyMissionDate = save.getData(SaveData.SAVE_DATA.DAILY_MISSION_DATE, 0);
        isDailyComplete = save.getData(SaveData.SAVE_DATA.IS_DAILY_COMPLETE, false);

        missionDailyCompleteDate = save.getData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE, 0);
        isGetDailyMissionReward = save.getData(SaveData.SAVE_DATA.MISSION_DAILY_IS_GET_REWARD, false);
        weeklyMissionUpdateDate = save.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_UPDATE_DATE, 0);
        nextWeeklyMissionDay = save.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_NEXT_DAY, 0);
        weeklyItemCount = save.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, 0);

        dragonEgg = save.getData(SaveData.SAVE_DATA.DRAGON_EGG, 0);
        eventItemCount = save.getData(SaveData.SAVE_DATA.EVENT_ITEM_COUNT, 0);

        // randomNextCharacter is saved as the enum name ("" for none)
        randomNextCharacter = save.getData<GameData.CHAR_ID?>(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, null);
        randomTotalCount = save.getData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, 0);

        // Each _load merges the saved text into the dictionary the field initializer already
        // filled. An empty key changes nothing, and a stored key overwrites only its own entry.
        _load(SaveData.SAVE_DATA.CHAR_UNLOCK, charDictionary);
        _load(SaveData.SAVE_DATA.CHAR_BEST, charBestDictionary);
        _load(SaveData.SAVE_DATA.SKIN_ISUNLOCK, charSkinIsUnlockDictionary);
        _load(SaveData.SAVE_DATA.SKIN_SELECT, charSkinSelectDictionary);
        _load(SaveData.SAVE_DATA.CHAR_CONDITION, conditionDictionary);
        _load(SaveData.SAVE_DATA.MAP_UNLOCK, mapDictionary);
        _load(SaveData.SAVE_DATA.ICON, iconDictionary);
        _load(SaveData.SAVE_DATA.INTEGER, integerDictionary);
        _load(SaveData.SAVE_DATA.ITEM, itemDictionary);
        _load(SaveData.SAVE_DATA.PET_EXP_ITEM, petExpItemDictionary);
        _load(SaveData.SAVE_DATA.PET, petDictionary);
        _load(SaveData.SAVE_DATA.PET_LEVEL, petLevelDictionary);
        _load(SaveData.SAVE_DATA.PET_SKIN_SELECT, petSkinSelectDictionary);
        _load(SaveData.SAVE_DATA.BONUS, bonusDictionary);
        _load(SaveData.SAVE_DATA.DUNGEON_COMPLETION, dungeonCompletionDictionary);
        _load(SaveData.SAVE_DATA.STAGE_MODE_LEVEL, stageModeLevelDic);
        // List loads clear the list first, so anything in it before this point is dropped. Each
        // DailyMissionData or WeeklyMissionData item is built from its own comma-separated piece.
        _load(SaveData.SAVE_DATA.MISSION_DAILY_COUNT, dailyMissionDataList);
        _load(SaveData.SAVE_DATA.FAVORITE, favoriteList);
        _load(SaveData.SAVE_DATA.RANDOM_CHARACTER_LIST, randomCharacterList);

        // A new player has cleared no event mission day yet (day 0 is the first one).
        _eventDictionary[GameData.EVENT_ID.COMPLETE_MISSION_DATE] = -1;
        // Because this -1 is set before the load, a saved COMPLETE_MISSION_DATE replaces it. A
        // player who never saved event data keeps the -1.
        _load(SaveData.SAVE_DATA.EVENT_DATA, _eventDictionary);
        _load(SaveData.SAVE_DATA.STATUS, _statusDictionary);
        _load(SaveData.SAVE_DATA.TICKET, _ticketDictionary);
        _load(SaveData.SAVE_DATA.ONOFF, _onOffDictionary);
        _load(SaveData.SAVE_DATA.MISSION_LEVEL, _missionDictionary);
        _load(SaveData.SAVE_DATA.BUY_FURNITURE, _buyFurnitureList);
        _load(SaveData.SAVE_DATA.MISSION_WEEKLY_DATA, _weeklyMissionDataList);
        _load(SaveData.SAVE_DATA.CHARACTER_MISSION, _characterMissionDictionary);
        _load(SaveData.SAVE_DATA.CHAR_NEW, _charNewDictionary);
        _load(SaveData.SAVE_DATA.CHAR_TITLE_NEW, _charTitleNewDictionary);
        _load(SaveData.SAVE_DATA.CHAR_TITLE_CONDITION, _charTitleConditionDictionary);
        _load(SaveData.SAVE_DATA.CHAR_TITLE_REWARD, _charTitleRewardDictionary);
        _load(SaveData.SAVE_DATA.CHAR_TITLE_SELECT, _charTitleSelectDictionary);
    }

    #region Currency, scores

    /// <summary>
    /// coinCount must already hold the new total. This method only serializes it, and with isSave
    /// false it waits for the next updateSaveData.
    /// </summary>
    public void updateCoinCount(bool isSave)
    {
        _save(SaveData.SAVE_DATA.COIN_COUNT, coinCount.ToString(), isSave);
    }

    public void updateGemCount(bool isSave)
    {
        _save(SaveData.SAVE_DATA.GEM_COUNT, gemCount.ToString(), isSave);
    }

    public void updateCrystalCount(bool isSave)
    {
        _save(SaveData.SAVE_DATA.CRYSTAL_COUNT, crystalCount.ToString(), isSave);
    }

    /// <summary>
    /// Always writes out, which also writes any other value still staged.
    /// </summary>
    public void updateBestScore()
    {
        _save(SaveData.SAVE_DATA.BEST_SCORE, BestScore.ToString(), true);
    }

    public void updateTotalScore()
    {
        _save(SaveData.SAVE_DATA.TOTAL_SCORE, TotalScore.ToString(), true);
    }

    public int getTicketCount(GameData.TICKET_ID id)
    {
        // This indexer works for every TICKET_ID because _newDictionary filled them all.
        return _ticketDictionary[id];
    }

    public void setTicketCount(GameData.TICKET_ID id, int value)
    {
        _ticketDictionary[id] = value;
        _save(SaveData.SAVE_DATA.TICKET, _text(_ticketDictionary), true);
    }

    /// <summary>
    /// Adds a coupon's item list to itemDictionary. The text is "ITEM_ID:count,ITEM_ID:count"
    /// (the form getDictionaryToString writes; an id may be its name or its number),
    /// e.g. "GLOVE:2,POTION:1".
    /// </summary>
    public void updateItemData(string itemData)
    {
        // The coupon is parsed into a separate dictionary, so a bad or partial code cannot change
        // itemDictionary part-way. When an id appears twice, the last count wins:
        // "GLOVE:2,GLOVE:1" adds only 1.
        Dictionary<GameData.ITEM_ID, int> items = new Dictionary<GameData.ITEM_ID, int>();
        Singleton<SaveData>.Instance.getStringToDictionary(itemData, items);

        // Each parsed count adds to the stored one, so GLOVE at 3 plus "GLOVE:2" gives 5. The
        // indexer works because every ITEM_ID was seeded with 0.
        foreach (KeyValuePair<GameData.ITEM_ID, int> item in items)
            itemDictionary[item.Key] += item.Value;

        // An empty coupon adds nothing, but the item dictionary is still written out.
        _save(SaveData.SAVE_DATA.ITEM, _text(itemDictionary), true);
    }

    #endregion

    #region Character

    /// <summary>
    /// Number of owned characters, leaving out the invisible slots (random, empty, end marker).
    /// </summary>
    public int getHaveCharacterAmount()
    {
        int count = 0;
        foreach (KeyValuePair<GameData.CHAR_ID, bool> item in charDictionary)
        {
            // Both conditions must hold. An owned slot that GameData treats as invisible does not
            // count.
            if (item.Value && !Singleton<GameData>.Instance.getIsInvisibleCharacter(item.Key))
                count++;
        }

        return count;
    }

    /// <summary>
    /// Marks a character owned. A character that was not owned yet is flagged new.
    /// </summary>
    public void updateCharUnlock(GameData.CHAR_ID charID, bool isSave)
    {
        // Only the first unlock raises the new flag. Unlocking a character the player already owns
        // leaves a cleared flag cleared.
        if (charDictionary[charID] == false)
        {
            charDictionary[charID] = true;
            _charNewDictionary[charID] = true;
            // This is only staged. The _save below writes it together with CHAR_UNLOCK when isSave
            // is set; otherwise both wait for the next updateSaveData.
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CHAR_NEW, _text(_charNewDictionary));
        }

        _save(SaveData.SAVE_DATA.CHAR_UNLOCK, _text(charDictionary), isSave);
    }

    public void updateSkinUnlock(GameData.CHAR_ID charID, int skinIndex)
    {
        // The Contains check keeps each skin index in the list once, so buying the same skin twice
        // does not add it twice.
        if (!charSkinIsUnlockDictionary[charID].Contains(skinIndex))
            charSkinIsUnlockDictionary[charID].Add(skinIndex);

        _save(SaveData.SAVE_DATA.SKIN_ISUNLOCK, _text(charSkinIsUnlockDictionary), true);
    }

    public void updateSkinSelect(GameData.CHAR_ID charID, int skinIndex, bool isSave)
    {
        charSkinSelectDictionary[charID] = skinIndex;
        _save(SaveData.SAVE_DATA.SKIN_SELECT, _text(charSkinSelectDictionary), isSave);
    }

    /// <summary>
    /// True when any character is flagged new.
    /// </summary>
    public bool getIsNewCharacter()
    {
        // A character whose flag was cleared to false stays in the dictionary and does not count
        // here.
        return _charNewDictionary.ContainsValue(true);
    }

    /// <summary>
    /// The new flag of a character, null when it was never flagged.
    /// </summary>
    public bool? getIsNewCharacter(GameData.CHAR_ID charID)
    {
        // False means the flag was seen and cleared. Null means the character was never unlocked
        // through updateCharUnlock or setIsNewCharacter.
        bool isNew;
        if (_charNewDictionary.TryGetValue(charID, out isNew))
            return isNew;

        return null;
    }

    public void setIsNewCharacter(GameData.CHAR_ID charID, bool isNew, bool isSave)
    {
        _charNewDictionary[charID] = isNew;
        _save(SaveData.SAVE_DATA.CHAR_NEW, _text(_charNewDictionary), isSave);
    }

    public Dictionary<GameData.CHAR_ID, CharacterMissionData> getCharacterMissionData()
    {
        return _characterMissionDictionary;
    }

    #endregion

    #region Character title

    public int getCharTitleCondition(GameData.CHAR_ID charID, string titleKey)
    {
        int count;
        // TryGetValue leaves count at 0 when the title has no saved progress, so an unseen title
        // reads as 0.
        _charTitleConditionDictionary.TryGetValue(_titleKey(charID, titleKey), out count);
        return count;
    }

    /// <summary>
    /// Adds to the progress of a title after a run and saves it.
    /// </summary>
    public void addCharTitleCondition(GameData.CHAR_ID charID, string titleKey, int amount)
    {
        // For example, progress 4 plus an amount of 3 stores 7. A title with no progress starts
        // from 0.
        _charTitleConditionDictionary[_titleKey(charID, titleKey)] = getCharTitleCondition(charID, titleKey) + amount;
        _save(SaveData.SAVE_DATA.CHAR_TITLE_CONDITION, _text(_charTitleConditionDictionary), true);
    }

    /// <summary>
    /// Whether the title's reward was taken, which makes the title the player's.
    /// </summary>
    public bool getCharTitleReward(GameData.CHAR_ID charID, string titleKey)
    {
        bool isReward;
        _charTitleRewardDictionary.TryGetValue(_titleKey(charID, titleKey), out isReward);
        return isReward;
    }

    /// <summary>
    /// Records the title's reward; a title taken now flags the character's titles new.
    /// </summary>
    public void setCharTitleReward(GameData.CHAR_ID charID, string titleKey, bool isReward)
    {
        _charTitleRewardDictionary[_titleKey(charID, titleKey)] = isReward;
        // Setting the reward to false does not clear an existing new flag. Only setCharTitleSelect
        // clears it.
        if (isReward)
        {
            _charTitleNewDictionary[charID] = true;
            // This is staged here and written by the _save that follows, since that call always
            // saves.
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CHAR_TITLE_NEW, _text(_charTitleNewDictionary));
        }

        _save(SaveData.SAVE_DATA.CHAR_TITLE_REWARD, _text(_charTitleRewardDictionary), true);
    }

    /// <summary>
    /// The selected title key of a character, "" when none is selected.
    /// </summary>
    public string getCharTitleSelect(GameData.CHAR_ID charID)
    {
        string titleKey;
        // A character with no selected title is missing from the dictionary, so it reads as "".
        if (_charTitleSelectDictionary.TryGetValue(charID, out titleKey))
            return titleKey;

        return string.Empty;
    }

    /// <summary>
    /// Selects a title (the player has seen the titles, so the new flag is cleared).
    /// </summary>
    public void setCharTitleSelect(GameData.CHAR_ID charID, string titleKey)
    {
        _charTitleSelectDictionary[charID] = titleKey;
        // The flag is set to false, not removed, so getIsNewCharTitle then returns false instead
        // of null.
        _charTitleNewDictionary[charID] = false;
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CHAR_TITLE_NEW, _text(_charTitleNewDictionary));
        _save(SaveData.SAVE_DATA.CHAR_TITLE_SELECT, _text(_charTitleSelectDictionary), true);
    }

    public bool? getIsNewCharTitle(GameData.CHAR_ID charID)
    {
        bool isNew;
        // Null means the character has never earned a title through setCharTitleReward.
        if (_charTitleNewDictionary.TryGetValue(charID, out isNew))
            return isNew;

        return null;
    }

    /// <summary>
    /// Number of titles earned (reward taken) over all characters.
    /// </summary>
    public int getCharacterTitleCount()
    {
        int count = 0;
        // Entries set back to false stay in the dictionary but are not counted.
        foreach (bool isReward in _charTitleRewardDictionary.Values)
        {
            if (isReward)
                count++;
        }

        return count;
    }

    #endregion

    #region Pet, map

    public PetInfo getPetInfo(GameData.PET_ID petID)
    {
        // Each call parses a new PetInfo from the stored text, so changing the result does nothing
        // until it goes back through _setPetInfo.
        return new PetInfo(petDictionary[petID]);
    }

    public int getPetLevel(GameData.PET_ID petID)
    {
        return petLevelDictionary[petID];
    }

    public void updatePetUnlock(GameData.PET_ID petID, bool isSave)
    {
        // This read, change and write keeps the pet's count while setting isGet, because only one
        // field of the parsed record changes.
        PetInfo info = getPetInfo(petID);
        info.isGet = true;
        _setPetInfo(petID, info, isSave);
    }

    public void updatePetCount(GameData.PET_ID petID, int count, bool isSave)
    {
        PetInfo info = getPetInfo(petID);
        info.count = count;
        _setPetInfo(petID, info, isSave);
    }

    public void updateMapUnlock(GameData.MAP_ID mapID, bool isSave)
    {
        mapDictionary[mapID] = true;
        _save(SaveData.SAVE_DATA.MAP_UNLOCK, _text(mapDictionary), isSave);
    }

    #endregion

    #region Missions, events, counters

    public void addDailyMissionData(GameData.DAILY_MISSION_TYPE type, GameData.CHAR_ID charID, int playCount, int nowCount, int goalCount)
    {
        // Added in memory only. The list is not staged here, so the caller must stage
        // MISSION_DAILY_COUNT for the entry to be saved.
        dailyMissionDataList.Add(new DailyMissionData(type, charID, playCount, nowCount, goalCount));
    }

    public List<WeeklyMissionData> getWeeklyMissionData()
    {
        // Returns the live list. Changes made through it are not staged here.
        return _weeklyMissionDataList;
    }

    /// <summary>
    /// Starts the missions over from their first stage.
    /// </summary>
    public void initMission()
    {
        // Sets every MISSION_TYPE to 0, not only the ones already saved, and then writes them out.
        foreach (GameData.MISSION_TYPE type in Enum.GetValues(typeof(GameData.MISSION_TYPE)))
            _missionDictionary[type] = 0;

        _save(SaveData.SAVE_DATA.MISSION_LEVEL, _text(_missionDictionary), true);
    }

    public int getEventData(GameData.EVENT_ID id)
    {
        return _eventDictionary[id];
    }

    /// <summary>
    /// Stages the value; the caller writes it out with updateSaveData.
    /// </summary>
    public void setEventData(GameData.EVENT_ID id, int value)
    {
        _eventDictionary[id] = value;
        // With isSave false, several events can be changed and then written out by a single
        // updateSaveData.
        _save(SaveData.SAVE_DATA.EVENT_DATA, _text(_eventDictionary), false);
    }

    public void addEventData(GameData.EVENT_ID id, int amount)
    {
        // The indexer reads the current value first, so with the starting -1, adding 1 to
        // COMPLETE_MISSION_DATE gives 0.
        _eventDictionary[id] += amount;
        _save(SaveData.SAVE_DATA.EVENT_DATA, _text(_eventDictionary), true);
    }

    public int getDungeonCompletion(GameData.DUNGEON_ID id)
    {
        return dungeonCompletionDictionary[id];
    }

    /// <summary>
    /// Sets the value only; the caller stages DUNGEON_COMPLETION and saves.
    /// </summary>
    public void setDungeonCompletion(GameData.DUNGEON_ID id, int value)
    {
        // Nothing is staged here, so a later updateSaveData alone leaves the old completion on
        // disk.
        dungeonCompletionDictionary[id] = value;
    }

    public int getIntegerCount(GameData.INTEGER_ID id)
    {
        return integerDictionary[id];
    }

    /// <summary>
    /// Stages the value, and writes it out when isSave.
    /// </summary>
    public void setIntegerCount(GameData.INTEGER_ID id, int value, bool isSave = false)
    {
        integerDictionary[id] = value;
        // With the default isSave false, the value stays staged until some later save writes it
        // with everything else.
        _save(SaveData.SAVE_DATA.INTEGER, _text(integerDictionary), isSave);
    }

    public void updateOnOff(GameData.ONOFF_ID id, bool value, bool isSave)
    {
        _onOffDictionary[id] = value;
        _save(SaveData.SAVE_DATA.ONOFF, _text(_onOffDictionary), isSave);
    }

    public void updateIconNew(GameData.ICON_ID id, bool value)
    {
        iconDictionary[id] = value;
        _save(SaveData.SAVE_DATA.ICON, _text(iconDictionary), true);
    }

    public int getStatus(GameData.STATUS_ID id)
    {
        return _statusDictionary[id];
    }

    public int getBuyFurnitureCount()
    {
        return _buyFurnitureList.Count;
    }

    public bool getIsReadyUnityAds()
    {
        // Asks the Unity Ads SDK whether an ad is ready to show at this moment. The answer can
        // change from one call to the next.
        return UnityEngine.Advertisements.Advertisement.IsReady();
    }

    #endregion

    #region Private Methods

    private static Dictionary<K, V> _newDictionary<K, V>(Func<V> value)
    {
        Dictionary<K, V> dic = new Dictionary<K, V>();
        // The enum includes every member, markers too, and the factory runs once per key. A
        // reference value such as a List therefore is not shared between keys.
        foreach (K key in Enum.GetValues(typeof(K)))
            dic[key] = value();

        return dic;
    }

    private string _titleKey(GameData.CHAR_ID charID, string titleKey)
    {
        // The character is written as its number. For example, a character numbered 3 with the key
        // "RUN" becomes "3_RUN", the key used in both title dictionaries.
        return (int)charID + "_" + titleKey;
    }

    private void _setPetInfo(GameData.PET_ID petID, PetInfo info, bool isSave)
    {
        // The whole pet dictionary is serialized, not just this pet, because PET is stored under
        // one key.
        petDictionary[petID] = info.ToString();
        _save(SaveData.SAVE_DATA.PET, _text(petDictionary), isSave);
    }

    private string _text<K, V>(Dictionary<K, V> dic)
    {
        return Singleton<SaveData>.Instance.getDictionaryToString(dic);
    }

    private void _save(SaveData.SAVE_DATA key, string value, bool isSave)
    {
        // Staging replaces any value already staged for the key. updateSaveData then writes out
        // all staged keys and clears the staging.
        Singleton<SaveData>.Instance.setData(key, value);
        if (isSave)
            Singleton<SaveData>.Instance.updateSaveData();
    }

    private void _load<K, V>(SaveData.SAVE_DATA key, Dictionary<K, V> dic)
    {
        // getData returns a staged value before the PlayerPrefs one, so a load after an unsaved
        // change sees that change.
        Singleton<SaveData>.Instance.getStringToDictionary(Singleton<SaveData>.Instance.getData(key), dic);
    }

    private void _load<T>(SaveData.SAVE_DATA key, List<T> list)
    {
        // Unlike the dictionary load, this one replaces the whole list even when the saved text is
        // empty.
        Singleton<SaveData>.Instance.getStringToList(Singleton<SaveData>.Instance.getData(key), list);
    }

    #endregion
}
