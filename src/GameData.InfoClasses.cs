/*
 * Plain data holders nested in GameData describe catalog entries (characters, skins, pets, maps,
 * stairs, items, titles, missions) and per-run records (scores, buffs, dungeon results, chaser
 * state). Most types only store their constructor arguments behind properties or public fields. A
 * few derive values. Sale prices are computed either once in the constructor or on each request.
 * Asset names are built by joining a base name with fixed prefixes and suffixes. Some animation
 * and icon names are chosen on each get from live UserData, GameData or LanguageMgr singletons, so
 * those singletons must exist whenever such a getter runs. Per-run records reset through an
 * initInfo or initBuff method that their constructors also call, so one instance can be cleared
 * and reused.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> {
    private void _initCharacterIOS()
    {
        
    }

    /// <summary>
    /// One dungeon run's result: which dungeon and level, the rewards earned and whether the run
    /// succeeded. The constructor calls initInfo, so a new instance starts with an empty reward
    /// list and isSuccess false.
    /// </summary>
    public class DungeonInfo
    {
        private DUNGEON_ID _dungeonID;
        private DUNGEON_LEVEL _dungeonLevel;

        /// <summary>
        /// Created once and never replaced. initInfo and setRewardList clear it in place, and
        /// rewardList hands out this same instance, so any reference a caller holds keeps showing
        /// the current rewards.
        /// </summary>
        private List<GameItemInfo> _rewardList = new List<GameItemInfo>();

        private bool _isSuccess;

        public DungeonInfo()
        {
            initInfo();
        }

        public DUNGEON_ID dungeonID {
            get {
                return _dungeonID;
            }
            set {
                _dungeonID = value;
            }
        }

        public DUNGEON_LEVEL dungeonLevel {
            get {
                return _dungeonLevel;
            }
            set {
                _dungeonLevel = value;
            }
        }

        public List<GameItemInfo> rewardList {
            get {
                return _rewardList;
            }
        }

        public bool isSuccess {
            get {
                return _isSuccess;
            }
            set {
                _isSuccess = value;
            }
        }

        /// <summary>
        /// Resets only the rewards and the success flag. dungeonID and dungeonLevel keep whatever
        /// was last assigned, so a reused instance must have them set again.
        /// </summary>
        public void initInfo()
        {
            _rewardList.Clear();

            _isSuccess = false;
        }

        /// <summary>
        /// Replaces the contents instead of appending. For example, setRewardList(a, b) leaves
        /// exactly [a, b], and a call with no arguments leaves the list empty. A null array passed
        /// explicitly fails at gameItemList.Length.
        /// </summary>
        public void setRewardList(params GameItemInfo[] gameItemList)
        {
            _rewardList.Clear();

            for (int i = 0; i < gameItemList.Length; i++) {
                _rewardList.Add(gameItemList[i]);
            }
        }

        /// <summary>
        /// Drops the first reward, so rewards are consumed front to back. On an empty list,
        /// List.RemoveAt(0) throws ArgumentOutOfRangeException, so callers must check
        /// rewardList.Count first.
        /// </summary>
        public void removeRewardList()
        {
            _rewardList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Tracks two independent buffs, coin and pet. Each has an active flag, an int time and a float
    /// set time, and the two are never linked here. initBuff, run by the constructor, zeroes all
    /// six fields.
    /// </summary>
    public class GameBuffInfo
    {
        private bool _isActiveCoinBuff;
        private int _coinBuffTime;
        private float _coinBuffSetTime;

        private bool _isActivePetBuff;
        private int _petBuffTime;
        private float _petBuffSetTime;

        public GameBuffInfo()
        {
            initBuff();
        }

        public bool isActiveCoinBuff {
            get {
                return _isActiveCoinBuff;
            }
            set {
                _isActiveCoinBuff = value;
            }
        }

        public int coinBuffTime {
            get {
                return _coinBuffTime;
            }
            set {
                _coinBuffTime = value;
            }
        }

        public float coinBuffSetTime {
            get {
                return _coinBuffSetTime;
            }
            set {
                _coinBuffSetTime = value;
            }
        }

        public bool isActivePetBuff {
            get {
                return _isActivePetBuff;
            }
            set {
                _isActivePetBuff = value;
            }
        }

        public int petBuffTime {
            get {
                return _petBuffTime;
            }
            set {
                _petBuffTime = value;
            }
        }

        public float petBuffSetTime {
            get {
                return _petBuffSetTime;
            }
            set {
                _petBuffSetTime = value;
            }
        }

        /// <summary>
        /// Sets both buffs inactive with zero times. It can be called again to clear a reused
        /// instance.
        /// </summary>
        public void initBuff()
        {
            _isActiveCoinBuff = false;
            _coinBuffTime = 0;
            _coinBuffSetTime = 0;

            _isActivePetBuff = false;
            _petBuffTime = 0;
            _petBuffSetTime = 0;
        }
    }

    /// <summary>
    /// Shop entry for an emoticon. Its id, currency and price are fixed at construction. sequence
    /// is not set by the constructor, so it reads 0 until setSequence is called.
    /// </summary>
    public class EmoticonInfo
    {
        private EMOTICON_ID _emoticonID;
        private MONEY_TYPE _priceType;
        private int _price;
        private int _sequence;

        public EmoticonInfo(EMOTICON_ID emoticonID, MONEY_TYPE priceType, int price)
        {
            _emoticonID = emoticonID;
            _priceType = priceType;
            _price = price;
        }

        public EMOTICON_ID emoticonID {
            get {
                return _emoticonID;
            }
        }

        public MONEY_TYPE priceType {
            get {
                return _priceType;
            }
        }

        public int price {
            get {
                return _price;
            }
        }

        public int sequence {
            get {
                return _sequence;
            }
        }

        public void setSequence(int sequence)
        {
            _sequence = sequence;
        }
    }

    /// <summary>
    /// Running tallies for one play session: score, currencies, pickup counts, pet totals and
    /// flags. Every setter is a plain assignment with no clamping, so any value, negative included,
    /// is kept as given.
    /// </summary>
    public class GameScoreInfo
    {
        private int _score;
        private int _coin;
        private int _gem;
        private int _getGoldPig;
        private int _getGemDuck;
        private int _getTorch;
        private int _elevator;
        private bool _isWinPvp;
        private bool _isEmptyPet;
        private bool _isBonusPlay;

        private int _petTotal;
        private float _petExp;

        private int _slot;

        public GameScoreInfo()
        {
            initInfo();
        }

        public int score {
            get {
                return _score;
            }
            set {
                _score = value;
            }
        }

        public int coin {
            get {
                return _coin;
            }
            set {
                _coin = value;
            }
        }

        public int gem {
            get {
                return _gem;
            }
            set {
                _gem = value;
            }
        }

        public int getGoldPig {
            get {
                return _getGoldPig;
            }
            set {
                _getGoldPig = value;
            }
        }

        public int getGemDuck {
            get {
                return _getGemDuck;
            }
            set {
                _getGemDuck = value;
            }
        }

        public int getTorch {
            get {
                return _getTorch;
            }
            set {
                _getTorch = value;
            }
        }

        public int elevator {
            get {
                return _elevator;
            }
            set {
                _elevator = value;
            }
        }

        public bool isWinPvp {
            get {
                return _isWinPvp;
            }
            set {
                _isWinPvp = value;
            }
        }
        
        public bool isEmptyPet {
            get {
                return _isEmptyPet;
            }
            set {
                _isEmptyPet = value;
            }
        }

        public bool isBonusPlay {
            get {
                return _isBonusPlay;
            }
            set {
                _isBonusPlay = value;
            }
        }

        public int petTotal {
            get {
                return _petTotal;
            }
            set {
                _petTotal = value;
            }
        }

        public float petExp {
            get {
                return _petExp;
            }
            set {
                _petExp = value;
            }
        }

        public int slot {
            get {
                return _slot;
            }
            set {
                _slot = value;
            }
        }

        /// <summary>
        /// Clears the tallies for a new run. isEmptyPet is the one field that starts true; every
        /// other flag starts false and every number starts 0.
        /// </summary>
        public void initInfo()
        {
            _score = 0;
            _coin = 0;
            _gem = 0;
            _getGoldPig = 0;
            _getGemDuck = 0;
            _getTorch = 0;
            _elevator = 0;
            _isEmptyPet = true;
            _isWinPvp = false;
            _isBonusPlay = false;
            _petTotal = 0;
            _petExp = 0;
            _slot = 0;
        }
    }

    /// <summary>
    /// State of a chasing object for one run: stairs count, current and default speed, caught and
    /// turn flags, a timer and a list of speeds. The constructor runs initInfo to zero everything.
    /// </summary>
    public class VirginghostInfo
    {
        private int _stairsCount;
        private float _speed;
        private float _defSpeed;
        private bool _isCatch;
        private float _time;
        private bool _isTurn;
        private List<float> _speedList = new List<float>();

        public VirginghostInfo()
        {
            initInfo();
        }
        
        public int stairsCount {
            get {
                return _stairsCount;
            }
            set {
                _stairsCount = value;
            }
        }
        
        public float speed {
            get {
                return _speed;
            }
            set {
                _speed = value;
            }
        }
        
        public float defSpeed {
            get {
                return _defSpeed;
            }
            set {
                _defSpeed = value;
            }
        }

        public bool isCatch
        {
            get {
                return _isCatch;
            }
            set {
                _isCatch = value;
            }
        }

        public float time
        {
            get {
                return _time;
            }
            set {
                _time = value;
            }
        }

        public bool isTurn
        {
            get {
                return _isTurn;
            }
            set {
                _isTurn = value;
            }
        }

        /// <summary>
        /// The setter swaps in the caller's list object itself. After that, initInfo clears that
        /// caller's list, and a null assigned here makes initInfo fail at Clear.
        /// </summary>
        public List<float> speedList
        {
            get {
                return _speedList;
            }
            set {
                _speedList = value;
            }
        }

        /// <summary>
        /// Resets the numbers and flags and empties speedList in place rather than allocating a new
        /// list.
        /// </summary>
        public void initInfo()
        {
            _stairsCount = 0;
            _speed = 0;
            _defSpeed = 0;
            _isCatch = false;
            _time = 0;
            _isTurn = false;
            _speedList.Clear();
        }
    }

    /// <summary>
    /// Shop entry for a furniture piece. Unlike MapAniInfo and CharacterAniInfo, the sale value is
    /// only stored, and price stays the undiscounted amount. sequence starts at 0 until it is
    /// assigned.
    /// </summary>
    public class FurnitureInfo
    {
        private string _furnitureID;
        private int _sequence;

        private MONEY_TYPE _moneyType;
        private int _price;
        private int _sale;

        public FurnitureInfo(string furnitureID, MONEY_TYPE moneyType, int price, int sale = 0)
        {
            _furnitureID = furnitureID;

            _moneyType = moneyType;
            _price = price;
            _sale = sale;
        }

        public string furnitureID {
            get {
                return _furnitureID;
            }
        }

        public MONEY_TYPE moneyType {
            get {
                return _moneyType;
            }
        }

        public int price {
            get {
                return _price;
            }
        }

        public int sale {
            get {
                return _sale;
            }
        }

        public int sequence {
            get {
                return _sequence;
            }
            set {
                _sequence = value;
            }
        }

    }

    /// <summary>
    /// Immutable settings for one stage of a mode. As a struct it is copied on assignment, so an
    /// instance pulled from a collection is a separate value.
    /// </summary>
    public struct StageModeInfo
    {
        private int _level;
        private MODE_STAGE_TYPE _type;

        private CHAR_ID _charID;

        private int _condition1;

        private float _condition2;
        private float _condition3;
        private float _condition4;
        private float _upSpeed;

        /// <summary>
        /// condition3 and condition4 form a band around condition2 that is diffSpeed wide on each
        /// side. upSpeed is stored as given.
        /// </summary>
        public StageModeInfo(int level, MODE_STAGE_TYPE type, CHAR_ID charID, int condition1, float condition2, float diffSpeed = 0.005f, float upSpeed = 0.001f)
        {
            _level = level;
            _charID = charID;
            _type = type;
            _condition1 = condition1;
            _condition2 = condition2;
            // With condition2 = 0.1 and the default diffSpeed of 0.005, condition3 is about 0.095
            // and condition4 about 0.105, within float rounding. A negative diffSpeed would put
            // condition3 above condition4.
            _condition3 = condition2 - diffSpeed;
            _condition4 = condition2 + diffSpeed;
            _upSpeed = upSpeed;
        }

        public int level {
            get {
                return _level;
            }
        }

        public CHAR_ID charID {
            get {
                return _charID;
            }
        }

        public MODE_STAGE_TYPE type {
            get {
                return _type;
            }
        }

        public int condition1 {
            get {
                return _condition1;
            }
        }

        public float condition2 {
            get {
                return _condition2;
            }
        }

        public float condition3 {
            get {
                return _condition3;
            }
        }

        public float condition4 {
            get {
                return _condition4;
            }
        }

        public float upSpeed {
            get {
                return _upSpeed;
            }
        }
    }

    /// <summary>
    /// A currency type paired with an amount. As a struct with public fields, editing a copy leaves
    /// the original unchanged.
    /// </summary>
    public struct RewardInfo
    {
        public MONEY_TYPE type;
        public int count;

        public RewardInfo(MONEY_TYPE _type, int _count)
        {
            type = _type;
            count = _count;
        }        
    }

    public struct EvolutionInfo
    {
        public string iconName;
        public int count;

        /// <summary>
        /// The parameters are ordered count then iconName, so positional calls must pass the number
        /// first.
        /// </summary>
        public EvolutionInfo(int _count, string _iconName)
        {
            count = _count;
            iconName = _iconName;
        }        
    }

    /// <summary>
    /// A level with its remaining and maximum counts, held as public mutable fields. Nothing here
    /// keeps restCount within 0..maxCount.
    /// </summary>
    public class LevelInfo
    {
        public int level;
        public int restCount;
        public int maxCount;

        public LevelInfo(int _level, int _restCount, int _maxCount)
        {
            level = _level;
            restCount = _restCount;
            maxCount = _maxCount;
        }        
    }

    // 아이템 정보 클래스
    public class GameItemInfo
    {
        /// <summary>
        /// Immutable pair of currency type and price. DungeonInfo keeps a list of these as its
        /// rewards.
        /// </summary>
        private MONEY_TYPE _moneyType;
        private int _price;

        public GameItemInfo(MONEY_TYPE moneyType, int price)
        {
            _moneyType = moneyType;
            _price = price;
        }

        public MONEY_TYPE moneyType {
            get {
                return _moneyType;
            }
        }

        public int price {
            get {
                return _price;
            }
        }
    }

    /// <summary>
    /// Catalog entry for a pet experience item, keyed by PET_EXP_ITEM_ID. The reward fields stay at
    /// their defaults until one of the set*Reward methods or a direct assignment fills them.
    /// </summary>
    public class PetExpItemInfo
    {
        public PET_EXP_ITEM_ID petExpItemID;
        public string name;
        public int condition;
        public ITEM_REWARD_TYPE rewardType;
        public CHAR_ID charReward;
        public int skinRewardIndex;
        public MAP_ID mapReward;
        public bool isHidden;
        public int conditionCount;

        public List<string> nameTextList = new List<string>();
        public List<string> lockTextList = new List<string>();

        public PetExpItemInfo(PET_EXP_ITEM_ID _petExpItemID, string _name, bool _isHidden = false, int _conditionCount = 0)
        {
            petExpItemID = _petExpItemID;
            name = _name;
            isHidden = _isHidden;
            conditionCount = _conditionCount;
        }

        /// <summary>
        /// Appends to nameTextList, so repeated calls accumulate entries, duplicates included.
        /// </summary>
        public void setNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                nameTextList.Add(names[i]);
            }
        }

        /// <summary>
        /// Appends to lockTextList in the same way that setNameText appends to nameTextList.
        /// </summary>
        public void setLockNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                lockTextList.Add(names[i]);
            }
        }
        
        /// <summary>
        /// Writes charReward only. It does not touch rewardType, which callers set themselves.
        /// </summary>
        public void setCharacterReward(CHAR_ID charID)
        {
            charReward = charID;
        }        

        /// <summary>
        /// A skin reward reuses the charReward field for the character that owns the skin.
        /// skinRewardIndex holds which skin of that character is meant.
        /// </summary>
        public void setSkinReward(CHAR_ID charID, int skinIndex)
        {
            charReward = charID;
            skinRewardIndex = skinIndex;
        }

        public void setMapReward(MAP_ID mapID)
        {
            mapReward = mapID;
        }
        
        /// <summary>
        /// Looks the display name up in LanguageMgr by petExpItemID on every call. Nothing is
        /// cached here, and nameTextList is not read.
        /// </summary>
        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getPetExpItemName(petExpItemID);
        }
        
        /// <summary>
        /// Same lookup pattern as getNameText, but for the locked-state name.
        /// </summary>
        public string getLockNameText()
        {
            return Singleton<LanguageMgr>.Instance.getPetExpItemLockName(petExpItemID);
        }
    }

    /// <summary>
    /// Per-category event score counters held as public fields. initInfo, also run by the
    /// constructor, sets all seven back to 0.
    /// </summary>
    public class EventScoreInfo
    {
        public int total;
        public int bigCoin;
        public int getGoldPig;
        public int pet;
        public int bonus;
        public int getGemDuck;
        public int slot;

        public EventScoreInfo()
        {
            initInfo();
        }

        public void initInfo()
        {
            total = 0;
            bigCoin = 0;
            getGoldPig = 0;
            pet = 0;
            bonus = 0;
            getGemDuck = 0;
            slot = 0;
        }
    }

    /// <summary>
    /// An event mission type with the count it requires. Both are public fields fixed by the
    /// constructor but open to assignment afterwards.
    /// </summary>
    public class EventMissionInfo
    {
        public EVENT_MISSION_TYPE missionType;
        public int count;

        public EventMissionInfo(EVENT_MISSION_TYPE _missionType, int _count)
        {
            missionType = _missionType;
            count = _count;
        }
    }

    /// <summary>
    /// Catalog entry for an item, keyed by ITEM_ID. It uses the same field layout and reward
    /// setters as PetExpItemInfo.
    /// </summary>
    public class ItemInfo
    {
        public ITEM_ID itemID;
        public string name;
        public int condition;
        public ITEM_REWARD_TYPE rewardType;
        public CHAR_ID charReward;
        public int skinRewardIndex;
        public MAP_ID mapReward;
        public bool isHidden;
        public int conditionCount;

        public List<string> nameTextList = new List<string>();
        public List<string> lockTextList = new List<string>();

        public ItemInfo(ITEM_ID _itemID, string _name, bool _isHidden = false, int _conditionCount = 0)
        {
            itemID = _itemID;
            name = _name;
            isHidden = _isHidden;
            conditionCount = _conditionCount;
        }

        /// <summary>
        /// Appends, so calling this twice yields both sets of names in order.
        /// </summary>
        public void setNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                nameTextList.Add(names[i]);
            }
        }

        public void setLockNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                lockTextList.Add(names[i]);
            }
        }
        
        /// <summary>
        /// Sets only charReward; rewardType is left unchanged.
        /// </summary>
        public void setCharacterReward(CHAR_ID charID)
        {
            charReward = charID;
        }        

        /// <summary>
        /// Stores the owning character in charReward and the chosen skin in skinRewardIndex.
        /// </summary>
        public void setSkinReward(CHAR_ID charID, int skinIndex)
        {
            charReward = charID;
            skinRewardIndex = skinIndex;
        }

        public void setMapReward(MAP_ID mapID)
        {
            mapReward = mapID;
        }
        
        /// <summary>
        /// Asks LanguageMgr for the item's name by itemID on every call.
        /// </summary>
        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getItemName(itemID);
        }
        
        public string getLockNameText()
        {
            return Singleton<LanguageMgr>.Instance.getItemLockName(itemID);
        }
    }

    /// <summary>
    /// Shop entry for a stairs style. The base price is kept and the discount is worked out on
    /// request by getSalePrice.
    /// </summary>
    public class StairsInfo
    {
        public STAIRS_ID stairsID;
        public string name;
        public int price;
        public int sale;

        public List<string> nameTextList = new List<string>();

        public StairsInfo(STAIRS_ID _stairsID, string _name, int _price, int _sale=0)
        {
            stairsID = _stairsID;
            name = _name;
            price = _price;
            sale = _sale;
        }

        /// <summary>
        /// Applies sale as a percentage and truncates the result. For price 1000 and sale 15:
        /// 1000/100f = 10, times 15 gives 150, so 850 is returned. For price 99 and sale 15: 99 -
        /// 14.85 = 84.15, truncated to 84. A sale of 0 or less returns price unchanged.
        /// </summary>
        public int getSalePrice()
        {
            if (sale > 0) {
                return (int)(price - price/100f*sale);
            }

            return price;
        }

        public void setNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                nameTextList.Add(names[i]);
            }
        }
        
        /// <summary>
        /// The display name comes from LanguageMgr by stairsID, not from nameTextList.
        /// </summary>
        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getStairsName(stairsID);
        }
    }

    /// <summary>
    /// Catalog entry for a pet. The constructor derives every sprite, animation and icon name from
    /// the base name. The movement animation getters append a level number read live from UserData.
    /// </summary>
    public class PetAniInfo
    {
        public PET_ID petID;
        public CHAR_ID combineCharID;

        public string aniLock;
        public string petPopupTitle;

        private int _nowPetLevel;

        private string _idle;
        private string _left;
        private string _right;

        public string petName;
        public string petPopup;
        public string sprDrop;
        public string iconName;
        public string iconNameOff;
        public string name;
        public PET_UNLOCK_TYPE unlockType;

        public int condition;
        public int price;

        public List<int> evolutionList;

        public List<string> nameTextList = new List<string>();

        public int sequence;
        public bool isActive;

        /// <summary>
        /// Builds names by fixed patterns. For a base name "Cat" it produces "Pet_Cat_idle",
        /// "Pet_Cat_left", "Pet_Cat_drop", "pet_Cat_title" and "ui_icon_pet_Cat". The title uses a
        /// lowercase prefix, unlike the other "Pet_" names. A default _unlockType of 0 is the
        /// PET_UNLOCK_TYPE member whose value is 0.
        /// </summary>
        public PetAniInfo(PET_ID _petID, string _name, int _price, List<int> _evolutionList, PET_UNLOCK_TYPE _unlockType = 0, int _condition = 0)
        {
            petID = _petID;
            aniLock = "Pet_"+_name+"_lock";

            _idle = "Pet_"+_name+"_idle";

            _left = "Pet_"+_name+"_left";
            _right = "Pet_"+_name+"_right";

            petName = "Pet_"+_name+"_name";
            petPopup = "Pet_"+_name+"_popup";

            sprDrop = "Pet_"+_name+"_drop";

            petPopupTitle = "pet_"+_name+"_title";


            price = _price;

            // The caller's list object is kept, not copied, so later changes to that list show
            // through evolutionList.
            evolutionList = _evolutionList;

            iconName = "ui_icon_pet_"+_name;
            iconNameOff = "ui_icon_pet_off_"+_name;

            name = _name;

            // New pets start active. sequence is not set here, so it stays 0 until assigned.
            isActive = true;

            unlockType = _unlockType;
            condition = _condition;
        }

        /// <summary>
        /// Takes the selected skin level from petSkinSelectDictionary. If that is 0, it falls back
        /// to the pet's current level from getPetLevel. Level 2 or higher appends the number, so
        /// level 3 gives "Pet_Cat_idle3". Levels 0 and 1 return the plain base name.
        /// </summary>
        public string aniIdle {
            get {
                int level = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
                if (level == 0) {
                    level = Singleton<UserData>.Instance.getPetLevel(petID);
                }

                if (level >= 2) {
                    return _idle + level;
                }

                return _idle;
            }
        }

        /// <summary>
        /// Picks the level the same way as aniIdle. The setter replaces the base name, so later
        /// gets append the level to the new base.
        /// </summary>
        public string aniLeft {
            get {
                int level = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
                if (level == 0) {
                    level = Singleton<UserData>.Instance.getPetLevel(petID);
                }
                
                if (level >= 2) {
                    return _left + level;
                }

                return _left;
            }
            set {
                _left = value;
            }
        }

        /// <summary>
        /// Mirrors aniLeft for the right-facing animation, including the setter replacing the base
        /// name.
        /// </summary>
        public string aniRight {
            get {
                int level = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
                if (level == 0) {
                    level = Singleton<UserData>.Instance.getPetLevel(petID);
                }
                
                if (level >= 2) {
                    return _right + level;
                }

                return _right;
            }
            set {
                _right = value;
            }
        }

        /// <summary>
        /// Same suffix rule as aniIdle, but with an explicit level and no UserData lookup. level 2
        /// gives _idle + "2", while 1 or below gives _idle.
        /// </summary>
        public string getAniIdle(int level)
        {
            if (level >= 2) {
                return _idle + level;
            }
            
            return _idle;
        }

        /// <summary>
        /// Explicit-level form of aniLeft. It uses whatever base the aniLeft setter last stored.
        /// </summary>
        public string getAniLeft(int level)
        {
            if (level >= 2) {
                return _left + level;
            }
            
            return _left;
        }

        /// <summary>
        /// Explicit-level form of aniRight, built on the current _right base.
        /// </summary>
        public string getAniRight(int level)
        {
            if (level >= 2) {
                return _right + level;
            }

            return _right;
        }

        /// <summary>
        /// Appends names. getNameText does not read this list.
        /// </summary>
        public void setNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                nameTextList.Add(names[i]);
            }
        }

        /// <summary>
        /// Fetches the localized pet name by petID on each call.
        /// </summary>
        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getPetName(petID);
        }
    }

    /// <summary>
    /// Requirement and reward for a character title. Every value is fixed by the constructor except
    /// condition3, which also has a setter and can be changed afterwards.
    /// </summary>
    public class CharacterTitleConditionInfo
    {
        private CHARACTER_TITLE_TYPE _type;
        private CHARACTER_TITLE_CONDITION_TYPE _conditionType;
        private int _condition1;
        private int _condition2;
        private int _condition3;

        private MONEY_TYPE _rewardType;
        private int _rewardCount;

        private string _specialCharName;


        public CharacterTitleConditionInfo(CHARACTER_TITLE_TYPE type, CHARACTER_TITLE_CONDITION_TYPE conditionType, int condition1, int condition2, int condition3, MONEY_TYPE rewardType, int rewardCount, string specialCharName="")
        {
            _type = type;
            _conditionType = conditionType;
            _condition1 = condition1;
            _condition2 = condition2;
            _condition3 = condition3;

            _rewardType = rewardType;
            _rewardCount = rewardCount;

            _specialCharName = specialCharName;
        }

        public CHARACTER_TITLE_TYPE type {
            get {
                return _type;
            }
        }

        public CHARACTER_TITLE_CONDITION_TYPE conditionType {
            get {
                return _conditionType;
            }
        }

        public int condition1 {
            get {
                return _condition1;
            }
        }

        public int condition2 {
            get {
                return _condition2;
            }
        }

        public int condition3 {
            get {
                return _condition3;
            }
            set {
                _condition3 = value;
            }
        }

        public MONEY_TYPE rewardType {
            get {
                return _rewardType;
            }
        }

        public int rewardCount {
            get {
                return _rewardCount;
            }
        }

        public string specialCharName {
            get {
                return _specialCharName;
            }
        }
    }

    /// <summary>
    /// Holds a minimum time and an active flag. A new instance starts with minTime 120.0 and
    /// isActive false until callers change them.
    /// </summary>
    public class VideoInfo
    {
        private float _minTime;
        private bool _isActive;

        public VideoInfo()
        {
            _minTime = 120.0f;
            _isActive = false;
        }

        public float minTime {
            get {
                return _minTime;
            }
            set {
                _minTime = value;
            }
        }

        public bool isActive {
            get {
                return _isActive;
            }
            set {
                _isActive = value;
            }
        }
    }

    /// <summary>
    /// One mission step: level, condition, required count, reward count and mode. None of these can
    /// be changed after construction.
    /// </summary>
    public class MissionInfo
    {
        private int _level;
        private int _condition;
        private int _count;
        private int _rewardCount;
        private MODE_ID _modeID;

        /// <summary>
        /// Missions that do not name a mode count toward MODE_ID.NORMAL.
        /// </summary>
        public MissionInfo(int level, int condition, int count, int rewardCount, MODE_ID modeID=MODE_ID.NORMAL)
        {
            _level = level;
            _condition = condition;
            _count = count;
            _rewardCount = rewardCount;
            _modeID = modeID;
        }

        public int level {
            get {
                return _level;
            }
        }

        public int condition {
            get {
                return _condition;
            }
        }

        public int count {
            get {
                return _count;
            }
        }

        public int rewardCount {
            get {
                return _rewardCount;
            }
        }

        public MODE_ID modeID {
            get {
                return _modeID;
            }
        }
    }

    /// <summary>
    /// One entry in a relay of characters: order, character, skin and timing values. As a struct it
    /// is copied on assignment, and its properties are read-only.
    /// </summary>
    public struct RelayCharacterInfo
    {
        private CHAR_ID _charID;
        private int _skinIndex;
        private float _updateTime;
        private float _decreaseUpdateTime;
        private int _sequence;

        /// <summary>
        /// Reads GameData.isDebugMode once, at construction. An instance built while debug mode is
        /// on keeps the 0.3 update time even after the flag is cleared. decreaseUpdateTime is never
        /// overridden.
        /// </summary>
        public RelayCharacterInfo(int sequence, CHAR_ID charID, int skinIndex, float updateTime, float decreaseUpdateTime)
        {
            _sequence = sequence;
            _charID = charID;
            _skinIndex = skinIndex;
            _updateTime = updateTime;
            
            // so fast!
            if (Singleton<GameData>.Instance.isDebugMode) {
                _updateTime = 0.3f;
            }
            
            _decreaseUpdateTime = decreaseUpdateTime;            
        }

        public CHAR_ID charID {
            get {
                return _charID;
            }
        }

        public int skinIndex {
            get {
                return _skinIndex;				
            }
        }

        public float updateTime {
            get {
                return _updateTime;
            }
        }

        public float decreaseUpdateTime {
            get {
                return _decreaseUpdateTime;
            }
        }

        public int sequence {
            get {
                return _sequence;
            }
        }
    }

    // 캐릭터 스킨 정보 클래스
    public class CharacterSkinInfo
    {
        // 캐릭터 애니메이션 이름들
        public CharacterAniName aniName;

        // 잠금 해제 타입
        public UNLOCK_TYPE unlockType;

        // 잠금 해제 조건 수
        public int unlockCount;

        public bool isActive;

        /// <summary>
        /// Each skin gets its own CharacterAniName, built from the skin's own name and index. Its
        /// asset names and its localized name lookup therefore follow that skin, not the base
        /// character.
        /// </summary>
        public CharacterSkinInfo(CHAR_ID charID, int _skinIndex, string _skinName, UNLOCK_TYPE _unlockType, int _unlockCount, bool isNewEffect=false)
        {
            aniName = new CharacterAniName(charID, _skinIndex, _skinName, isNewEffect);
            unlockType = _unlockType;
            unlockCount = _unlockCount;	
            
            // Skins start active. Nothing here changes isActive later.
            isActive = true;
        }
    }

    public class CharacterSkinUnlockInfo
    {
        private CHAR_ID _charID;
        private int _skinIndex;
        private SKIN_UNLOCK_TYPE _unlockType;
        private int _unlockCondition;

        public CharacterSkinUnlockInfo(CHAR_ID charID, int skinIndex, SKIN_UNLOCK_TYPE unlockType, int unlockCondition)
        {
            _charID = charID;
            _skinIndex = skinIndex;
            _unlockType = unlockType;
            _unlockCondition = unlockCondition;
        }

        public CHAR_ID charID {
            get {
                return _charID;
            }
        }

        public int skinIndex {
            get {
                return _skinIndex;
            }
        }

        public SKIN_UNLOCK_TYPE unlockType {
            get {
                return _unlockType;
            }
        }

        public int unlockCondition {
            get {
                return _unlockCondition;
            }
        }
    }


    // 캐릭터 애니메이션 이름 클래스
    public class CharacterAniName
    {
        /// <summary>
        /// Kept so the aniIdle, iconName and iconNameOff getters can special-case particular
        /// characters.
        /// </summary>
        private CHAR_ID _charID;

        public string aniLock;

        private string _aniIdle;
        public string aniDrop;
        public string aniLeft;
        public string aniRight;

        public string charName;
        public string charPopup;
        public string charPopupTitle;
        public string sprDrop;

        private string _iconName;
        private string _iconNameOff;
        public string bestName;

        public string turnEffectName;
        public string moveEffectName;
        public string speedEffectName;

        public string name;

        private int _skinIndex;

        public List<string> nameTextList = new List<string>();

        /// <summary>
        /// Derives asset names from _name. For "abc" it gives "abc_idle", "abc_drop_hp",
        /// "character_abc_idle_1", "character_abc_title", "ui_icon_abc", "ui_icon_off_abc" and
        /// "ui_best_abc".
        /// </summary>
        public CharacterAniName(CHAR_ID charID, int skinIndex, string _name, bool isNewEffect=false)
        {
            _charID = charID;
            _skinIndex = skinIndex;
            aniLock = _name + "_lock";
            _aniIdle = _name + "_idle";
            aniDrop = _name + "_drop";
            aniLeft = _name + "_left";
            aniRight = _name + "_right";
            charName = _name;
            charPopup = "character_" + _name + "_idle_1";
            charPopupTitle = "character_" + _name + "_title";

            sprDrop = _name+"_drop_hp";

            _iconName = "ui_icon_" + _name;
            _iconNameOff = "ui_icon_off_" + _name;

            bestName = "ui_best_" + _name;

            // With isNewEffect set, all three effect names are specific to the character:
            // "effect_abc_turn", "effect_abc_move" and "effect_abc_speed".
            if (isNewEffect) {
                turnEffectName = "effect_" + _name + "_turn";
                moveEffectName = "effect_" + _name + "_move";
                speedEffectName = "effect_" + _name + "_speed";
                
            }
            else
            {
                // Without isNewEffect, turn and move always use the shared full effects. Only the
                // seven listed characters get their own speed effect; every other character uses
                // "effect_base_speed".
                turnEffectName = "effect_full_turn";
                moveEffectName = "effect_full_move";
                
                if (charID == CHAR_ID.CHAR_NUTCRACKER || 
                    charID == CHAR_ID.CHAR_ELF || 
                    charID == CHAR_ID.CHAR_RUNNER || 
                    charID == CHAR_ID.CHAR_SPACE || 
                    charID == CHAR_ID.CHAR_SPECIAL ||
                    charID == CHAR_ID.CHAR_TAEKWONDO ||
                    charID == CHAR_ID.CHAR_MAGICIAN) {
                    speedEffectName = "effect_" + _name + "_speed";
                }
                else {
                    speedEffectName = "effect_base_speed";
                }
            }

            name = _name;
        }

        /// <summary>
        /// For CHAR_RANDOM the name depends on how many random characters the user holds. The
        /// thresholds are tested from the highest down, so the first match wins: 0–9 gives
        /// "random_idle", 10–49 "random1_idle", 50–99 "random2_idle", 100–199 "random3_idle" and
        /// 200 or more "random4_idle". A count of 75 gives "random2_idle".
        /// </summary>
        public string aniIdle {
            get {
                // 랜덤 캐릭터일 경우 추가 획득한 수 이미지 리턴
                if (_charID == CHAR_ID.CHAR_RANDOM) {
                    string idleName = string.Empty;
                    
                    int randomCount = Singleton<UserData>.Instance.randomCharacterList.Count;
                    if (randomCount >= 200) {                        
                        idleName = "random4_idle";
                    }
                    else if (randomCount >= 100) {                        
                        idleName = "random3_idle";
                    }
                    else if (randomCount >= 50) {                        
                        idleName = "random2_idle";
                    }
                    else if (randomCount >= 10) {                        
                        idleName = "random1_idle";
                    }
                    else {
                        idleName = "random_idle";
                    }                                        

                    return idleName;
                }
                // Groom and bride each show a couple idle once the other one is unlocked, and a
                // single idle otherwise. The check runs on every get, so the result changes as
                // soon as the partner unlocks.
                if (_charID == CHAR_ID.CHAR_GROOM) {
                    string idleName = string.Empty;

                    if (Singleton<GameData>.Instance.getIsUnlockCharacter(CHAR_ID.CHAR_BRIDE)) {
                        idleName = "groom_couple_idle";
                    }
                    else {
                        idleName = "groom_single_idle";
                    }

                    return idleName;
                }
                if (_charID == CHAR_ID.CHAR_BRIDE) {
                    string idleName = string.Empty;

                    if (Singleton<GameData>.Instance.getIsUnlockCharacter(CHAR_ID.CHAR_GROOM)) {
                        idleName = "bride_couple_idle";
                    }
                    else {
                        idleName = "bride_single_idle";
                    }

                    return idleName;
                }                

                // Any other character returns the stored name. The setter only changes this stored
                // value, so it has no effect for random, groom or bride, whose names are computed
                // instead.
                return _aniIdle;
            }
            set {
                _aniIdle = value;
            }
        }

        /// <summary>
        /// Uses the same random-count thresholds as aniIdle. For example, 120 random characters
        /// gives "ui_icon_random_3". Characters other than CHAR_RANDOM return the stored or
        /// assigned icon name.
        /// </summary>
        public string iconName {
            get {
                // 랜덤 캐릭터일 경우 추가 획득한 수 이미지 리턴
                if (_charID == CHAR_ID.CHAR_RANDOM) {
                    string iconName = string.Empty;
                    
                    int randomCount = Singleton<UserData>.Instance.randomCharacterList.Count;
                    if (randomCount >= 200) {                        
                        iconName = "ui_icon_random_4";
                    }
                    else if (randomCount >= 100) {                        
                        iconName = "ui_icon_random_3";
                    }
                    else if (randomCount >= 50) {                        
                        iconName = "ui_icon_random_2";
                    }
                    else if (randomCount >= 10) {                        
                        iconName = "ui_icon_random_1";
                    }
                    else {
                        iconName = "ui_icon_random";
                    }                                        

                    return iconName;
                }

                return _iconName;
            }
            set {
                _iconName = value;
            }
        }

        /// <summary>
        /// The off-state counterpart of iconName, with identical thresholds. For example, 9 random
        /// characters gives "ui_icon_off_random" and 10 gives "ui_icon_off_random_1".
        /// </summary>
        public string iconNameOff {
            get {
                // 랜덤 캐릭터일 경우 추가 획득한 수 이미지 리턴
                if (_charID == CHAR_ID.CHAR_RANDOM) {
                    string iconName = string.Empty;
                    
                    int randomCount = Singleton<UserData>.Instance.randomCharacterList.Count;
                    if (randomCount >= 200) {                        
                        iconName = "ui_icon_off_random_4";
                    }
                    else if (randomCount >= 100) {                        
                        iconName = "ui_icon_off_random_3";
                    }
                    else if (randomCount >= 50) {                        
                        iconName = "ui_icon_off_random_2";
                    }
                    else if (randomCount >= 10) {                        
                        iconName = "ui_icon_off_random_1";
                    }
                    else {
                        iconName = "ui_icon_off_random";
                    }                                        

                    return iconName;
                }
                
                return _iconNameOff;
            }
            set {
                _iconNameOff = value;
            }
        }

        /// <summary>
        /// Passes the skin index as well as the character. The base name object is built with index
        /// 0, and each skin's object carries its own index.
        /// </summary>
        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getCharacterName(_charID, _skinIndex);
        }
    }

    // 캐릭터 정보 클래스
    public class CharacterAniInfo
    {
        /// <summary>
        /// Catalog entry for a character: unlock requirements, price, skins and pet prerequisites.
        /// Construction always leaves exactly one skin, the base one, in skinList.
        /// </summary>
        public string name;
        public CHAR_ID charID;
        public CharacterAniName aniName;

        // 캐릭터 잠금 해제를 위한 베스트 점수
        public int BestCount;

        // 캐릭터 잠금 해제를 위한 누적 점수
        public int TotalCount;

        // 캐릭터 잠금 해제를 위한 퀘스트를 완료 해야 하는 수
        public int ConditionCount;

        public int sequence;

        public UNLOCK_TYPE unlockType;

        public int price;

        public CHAR_SPECIAL_TYPE specialType;

        public float sale;

        public List<CharacterSkinInfo> skinList = new List<CharacterSkinInfo>();

        public bool isActive;

        /// <summary>
        /// Maps each required pet to an evolution count. addPetCondition uses Dictionary.Add, so
        /// adding the same PET_ID twice throws ArgumentException.
        /// </summary>
        private Dictionary<PET_ID, int> _petConditionList = new Dictionary<PET_ID, int>();

        public int selectedSkinIndex;

        /// <summary>
        /// If _sale is above 0, the discounted amount replaces price here, and sale is kept only
        /// for reference.
        /// </summary>
        public CharacterAniInfo(CHAR_ID _charID, string _name, int _best, int _total, int _conditionCount, UNLOCK_TYPE _unlockType, 
            bool isNewEffect, int _price = 0, CHAR_SPECIAL_TYPE _specialType = CHAR_SPECIAL_TYPE.NON, float _sale=0)
        {
            setCharacterName(_charID, _name, isNewEffect);

            BestCount = _best;
            TotalCount = _total;
            ConditionCount = _conditionCount;

            unlockType = _unlockType;

            price = _price;

            specialType = _specialType;

            // Index 0 is the base skin that setCharacterName puts first in skinList.
            selectedSkinIndex = 0;

            sale = _sale;
            if (_sale > 0) {
                // The discount is truncated before it is subtracted, so any fraction favours the
                // higher price. For price 500 and sale 20 the discount is 100, leaving 400. For
                // price 99 and sale 15 the discount is 14.85, cut to 14, leaving 85, where
                // StairsInfo.getSalePrice would give 84.
                price = price - (int)(price * (sale / 100f));
            }                        

            isActive = true;
        }

        /// <summary>
        /// Each call appends another index-0 skin entry using UNLOCK_TYPE.GEM and count 0, and
        /// replaces aniName. Calling it again after construction therefore leaves two base skins in
        /// skinList.
        /// </summary>
        public void setCharacterName(CHAR_ID _charID, string _name, bool isNewEffect)
        {
            charID = _charID;
            aniName = new CharacterAniName(_charID, 0, _name, isNewEffect);

            skinList.Add(new GameData.CharacterSkinInfo(_charID, 0, _name, UNLOCK_TYPE.GEM, 0, isNewEffect));

            name = _name;
        }

        public void addPetCondition(PET_ID petID, int evolutionCount)
        {
            _petConditionList.Add(petID, evolutionCount);
        }

        /// <summary>
        /// Returns the live dictionary itself, so changes made by the caller change this
        /// character's conditions.
        /// </summary>
        public Dictionary<PET_ID, int> getPetCondition()
        {
            return _petConditionList;
        }
    }

    // 맵 정보 클래스
    public class MapAniInfo
    {
        /// <summary>
        /// Catalog entry for a map. Its price is discounted once in the constructor, the same way
        /// as CharacterAniInfo.
        /// </summary>
        public MAP_ID mapID;
        public UNLOCK_TYPE unlockType;
        public int totalCount;
        public int price;
        public string name;
        public float sale;

        public List<string> nameTextList = new List<string>();
        
        /// <summary>
        /// The int _sale is stored in the float sale field. With price 300 and sale 10, the
        /// discount is 30 and price becomes 270. A sale of 0 or less leaves price unchanged.
        /// </summary>
        public MapAniInfo(MAP_ID _mapID, UNLOCK_TYPE _unlockType, int _totalCount, int _price, string _name, int _sale=0)
        {
            mapID = _mapID;
            unlockType = _unlockType;
            totalCount = _totalCount;
            price = _price;            
            name = _name;
            sale = _sale;

            if (_sale > 0) {
                price = price - (int)(price * (sale/100f));
            }
        }

        /// <summary>
        /// Appends. getNameText asks LanguageMgr by mapID instead of reading this list.
        /// </summary>
        public void setNameText(params string[] names)
        {
            for (int i = 0; i < names.Length; i++) {
                nameTextList.Add(names[i]);
            }
        }

        public string getNameText()
        {
            return Singleton<LanguageMgr>.Instance.getMapName(mapID);
        }
    }

    // 골드피그 보상 아이템 정보 클래스
    public struct GoldPigItemInfo
    {
        // 보상받을 확률 정보
        public int itemPer;

        // 보상받을 아이템 숫자
        public int itemCount;

        /// <summary>
        /// Both values are stored as given, with no range check on either one.
        /// </summary>
        public GoldPigItemInfo(int _itemPer, int _itemCount)
        {
            itemPer = _itemPer;
            itemCount = _itemCount;
        }        
    }

    /// <summary>
    /// A bonus entry with an item weight and item and coin counts. itemObj starts null until a
    /// GameObject is assigned. As a struct, assigning itemObj on one copy leaves every other copy
    /// still null.
    /// </summary>
    public struct BonusInfo
    {
        public int itemPer;
        public int itemCount;
        public int coinCount;
        public GameObject itemObj;

        public BonusInfo(int _itemPer, int _itemCount, int _coinCount)
        {
            itemPer = _itemPer;
            itemCount = _itemCount;
            coinCount = _coinCount;
            itemObj = null;
        }        
    }

    public partial class BuffInfo
    {
        public bool isOn;
        public float startTime;
        public float maxTime;
        public int multipleCount;

        /// <summary>
        /// The constructor assigns none of the four fields itself. Their starting values come
        /// entirely from initBuffInfo.
        /// </summary>
        public BuffInfo()
        {
            initBuffInfo();
        }
    }
}
