/*
 * Holds the game's shared state in one object derived from Singleton<GameData>. That state covers
 * fixed tuning tables and prices, string identifiers for character titles and furniture, lookup
 * dictionaries of loaded info, and mutable run and session values such as scores, mode counters,
 * selections and scene object references. Access goes almost entirely through plain get/set
 * properties that read or write a backing field with no checks. Any caller can therefore overwrite
 * any value, and every reader of the same instance sees the change at once. Dictionaries without
 * an initializer stay null until some caller assigns them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Readonly with no initializer, and the constructor shown leaves it unassigned, so an instance
    /// built through it keeps false. interstitialAdPosition, promotionProject and SHOP_GEM_BONUS_1
    /// likewise keep their type's zero value.
    /// </summary>
    public readonly bool isDebugMode;
    public readonly INTERSTITIAL_POSITION interstitialAdPosition;
    
    /// <summary>
    /// A separate flag from isDebugMode and initialized to true, so reading one tells nothing about
    /// the other.
    /// </summary>
    public readonly bool isGameDebug = true;
    /// <summary>
    /// Field initializers run before this empty body, so every initialized field already holds its
    /// listed value when construction ends. Readonly fields cannot change after that point.
    /// </summary>
    public GameData()
    {
    }
    public readonly PROMOTION_PROJECT promotionProject;

    /// <summary>
    /// MAX_HARDMODE_UPGRADE is 16, the same as the number of entries in abillityList, so values 0
    /// through 15 are valid indices into that table.
    /// </summary>
    public readonly int MAX_HARDMODE_UPGRADE = 16;    
    public readonly int MAX_ATTEND_SET = 13;

    /// <summary>
    /// 25 ascending prices with valid indices 0 to 24. For example, index 3 gives 2000 and index 24
    /// gives 36000, while index 25 or more throws IndexOutOfRangeException. Readonly fixes only the
    /// array reference, so a caller can still overwrite an element.
    /// </summary>
    public readonly int[] upgradePriceList = {500, 1000, 1500, 2000, 2500, 3000, 4000, 5000, 6000, 7000, 8000, 9500, 11000, 12500, 14000, 15500,
                                              16000, 18000, 20000, 22000, 24000, 27000, 30000, 33000, 36000};

    /// <summary>
    /// Sixteen multipliers starting at 1.0 and rising by 0.2 up to 4.0, so entry i equals 1.0 + 0.2
    /// × i; index 5, for example, gives 2.0. The values are written out literally, so extending the
    /// table means adding entries by hand.
    /// </summary>
    public readonly float[] abillityList = {1.0f, 1.2f, 1.4f, 1.6f, 1.8f, 2.0f, 2.2f, 2.4f, 2.6f, 2.8f, 3.0f, 3.2f, 3.4f, 3.6f, 3.8f, 4.0f};

    public readonly int MODE_HARD_UNLOCK_COUNT = 400;

    public readonly int REVIVE_GEM = 50;
    public readonly int REVIVE_COIN = 1000;

    /// <summary>
    /// The ad timing and count values are plain public fields rather than readonly. A caller can
    /// retune them at runtime, and the new value is seen by every reader of this instance.
    /// </summary>
    public float FIRST_MIN_ADS_TIME = 30f;
    public float MIN_ADS_TIME = 60f;

    public int FIRST_ADS_COUNT = 5;
    public int DEFAULT_ADS_COUNT = 5;

    public int WEEKLY_MISSION_MAX = 1;

    public int RELAY_MAX_COUNT = 40;
    public int RELAY_ENEMY_DISTANCE = 15;

    /// <summary>
    /// Private backing store for dragonModeMaxCount, starting at 200. Unlike the neighboring public
    /// fields, it is reachable only through that property.
    /// </summary>
    private int g_DragonModeMaxCount = 200;
    public int DRAGON_UNLOCK_CHARACTER = 50;
    public int TEAM_UNLOCK_CHARACTER = 20;
    public int DRAGON_MODE_PRICE = 1000;

    public readonly bool IS_USE_REWARDED_MEDIATION = true;

    public int STAGE_MODE_BATTLE_MAX_STAIRS = 200;

    public int GACHA_UNLOCK_CHARACTER = 70;
    
    /// <summary>
    /// The coin amounts and bonuses are mutable. ITEM_COIN_BONUS_1 is set explicitly to 0, whereas
    /// SHOP_GEM_BONUS_1 gets 0 only as the int default.
    /// </summary>
    public int ITEM_COIN_1 = 1000;
    public int ITEM_COIN_2 = 5000;
    public int ITEM_COIN_BONUS_2 = 20;
    public int ITEM_COIN_3 = 10000;
    public int ITEM_COIN_BONUS_3 = 40;
    public int ITEM_COIN_BONUS_1 = 0;
    
    public readonly int PVP_COIN = 500;
    public readonly int PVP_COIN_UNLOCK_COUNT = 100;

    /// <summary>
    /// The gem shop values are readonly, unlike the coin values above, so they are fixed once the
    /// instance is built.
    /// </summary>
    public readonly int SHOP_GEM_1 = 240;
    public readonly int SHOP_GEM_2 = 720;
    public readonly int SHOP_GEM_BONUS_2 = 20;
    public readonly int SHOP_GEM_3 = 1440;
    public readonly int SHOP_GEM_BONUS_3 = 20;
    public readonly int SHOP_GEM_4 = 3000;
    public readonly int SHOP_GEM_BONUS_4 = 25;
    public readonly int SHOP_GEM_5 = 7800;
    public readonly int SHOP_GEM_BONUS_5 = 30;    
    
    public readonly int SHOP_GEM_BONUS_1;
    
    /// <summary>
    /// Two elevator tiers share one naming pattern: the normal tier here (250, 400, 200) and the
    /// HIGH tier further down (400, 500, 30). Only the name prefixes link each set of three values,
    /// so edit them together.
    /// </summary>
    public readonly int ELEVATOR_MAX_COUNT = 250;
    public readonly int ELEVATOR_MIN_CONDITION = 400;
    public readonly int ELEVATOR_PRICE = 200;
    
    public readonly int DUNGEON_MAX_LIFE = 10;
    public readonly int DUNGEON_LIFE_CHARGE_PRICE = 50;

    public readonly int EVENT_SUMMERVACATION_MAX_WEEK = 4;
    public readonly int EVENT_RICECAKE_MAX_GIFT = 70;
    public readonly int EVENT_MODE_COMPLETE = 100;
    
    public readonly int ELEVATOR_HIGH_MAX_COUNT = 400;
    public readonly int ELEVATOR_HIGH_MIN_CONDITION = 500;
    public readonly int ELEVATOR_HIGH_PRICE = 30;
    
    /// <summary>
    /// Private with no property and starts empty, so only GameData's own members can fill or read
    /// it.
    /// </summary>
    private List<OFFERWALL_TYPE> _offerwallList = new List<OFFERWALL_TYPE>();

    /// <summary>
    /// Two-level lookup: the outer key is a FURNITURE_ID and the inner key is a string. Inner
    /// dictionaries are not created here, so one must be added for an outer key before storing into
    /// it. Indexing a missing outer key throws KeyNotFoundException, while TryGetValue returns
    /// false instead.
    /// </summary>
    private Dictionary<FURNITURE_ID, Dictionary<string, FurnitureInfo>> _furnitureDic = new Dictionary<FURNITURE_ID, Dictionary<string, FurnitureInfo>>();
    private Dictionary<CHAR_ID, Dictionary<string, CharacterTitleConditionInfo>> _characterTitleConditionDic = new Dictionary<CHAR_ID, Dictionary<string, CharacterTitleConditionInfo>>();
    /// <summary>
    /// Starts empty. Reading a key that was never stored throws KeyNotFoundException rather than
    /// returning false.
    /// </summary>
    private Dictionary<ICON_NEW, bool> _iconNewDictionary = new Dictionary<ICON_NEW, bool>();

    public readonly string VERSION = "v1.2.45";
    //common character;
    public readonly string CHAR_TITLE_NORMAL1 = "n1";
    public readonly string CHAR_TITLE_NORMAL2 = "n2";
    public readonly string CHAR_TITLE_NORMAL3 = "n3";
    public readonly string CHAR_TITLE_NORMAL4 = "n4";
    public readonly string CHAR_TITLE_NORMAL5 = "n5";
    public readonly string CHAR_TITLE_NORMAL6 = "n6";
    public readonly string CHAR_TITLE_NORMAL7 = "n7";
    public readonly string CHAR_TITLE_NORMAL8 = "n8";
    public readonly string CHAR_TITLE_NORMAL9 = "n9";        
    public readonly string CHAR_TITLE_NORMAL10 = "n10";
    //special;
    public readonly string CHAR_TITLE_SPECIAL1 = "s1";
    public readonly string CHAR_TITLE_SPECIAL2 = "s2";
    public readonly string CHAR_TITLE_SPECIAL3 = "s3";
    public readonly string CHAR_TITLE_SPECIAL4 = "s4";
    public readonly string CHAR_TITLE_SPECIAL5 = "s5";
    //hidden;
    public readonly string CHAR_TITLE_HIDDEN1 = "h1";
    public readonly string CHAR_TITLE_HIDDEN2 = "h2";
    public readonly string CHAR_TITLE_HIDDEN3 = "h3";
    public readonly string CHAR_TITLE_HIDDEN4 = "h4";
    public readonly string CHAR_TITLE_HIDDEN5 = "h5";

    //furniture id
    public readonly string FURNITURE_WALL_NORMAL = "w1";
    public readonly string FURNITURE_WALL_CHAMPION = "w2";
    public readonly string FURNITURE_WALL_MODERN = "w3";
    public readonly string FURNITURE_WALL_SWEET = "w4";
    public readonly string FURNITURE_WALL_WARM = "w5";
    public readonly string FURNITURE_WALL_CHINA = "w6";
    public readonly string FURNITURE_WALL_MARINE = "w7";
    public readonly string FURNITURE_WALL_MECHA = "w8";
    public readonly string FURNITURE_WALL_AQUA = "w9";
    public readonly string FURNITURE_WALL_LOG = "w10";
    public readonly string FURNITURE_WALL_LAVA = "w11";
    public readonly string FURNITURE_WALL_SKY = "w12";
    public readonly string FURNITURE_WALL_CEMETRY = "w13";
    public readonly string FURNITURE_WALL_STONEAGE = "w14";
    public readonly string FURNITURE_WALL_MAGIC = "w15";
    public readonly string FURNITURE_WALL_SPACE = "w16";
    public readonly string FURNITURE_WALL_JUNGLE = "w17";
    public readonly string FURNITURE_WALL_BEACH = "w18";
    public readonly string FURNITURE_WALL_ARCADE = "w19";
    
    public readonly string FURNITURE_FLOOR_NORMAL = "f1";
    public readonly string FURNITURE_FLOOR_CARPET = "f2";
    public readonly string FURNITURE_FLOOR_LIGHT = "f3";
    public readonly string FURNITURE_FLOOR_WOOD = "f4";
    public readonly string FURNITURE_FLOOR_MARBLE = "f5";
    public readonly string FURNITURE_FLOOR_COOKIE = "f6";
    public readonly string FURNITURE_FLOOR_MACHINE = "f7";
    public readonly string FURNITURE_FLOOR_SAND = "f8";
    public readonly string FURNITURE_FLOOR_LAVA = "f9";
    public readonly string FURNITURE_FLOOR_CLOUD = "f10";
    public readonly string FURNITURE_FLOOR_TOMB = "f11";
    public readonly string FURNITURE_FLOOR_TIGER = "f12";
    public readonly string FURNITURE_FLOOR_MAGIC = "f13";
    public readonly string FURNITURE_FLOOR_MOON = "f14";
    public readonly string FURNITURE_FLOOR_SWAMP = "f15";
    public readonly string FURNITURE_FLOOR_ARCADE = "f16";    

    /// <summary>
    /// Shelf identifiers s1 to s5 use the same text as CHAR_TITLE_SPECIAL1 to CHAR_TITLE_SPECIAL5.
    /// A bare string cannot tell a shelf from a title, and comparing values across the two sets
    /// will match.
    /// </summary>
    public readonly string FURNITURE_SHELF_NORMAL = "s1";
    public readonly string FURNITURE_SHELF_ANTIQUE = "s2";
    public readonly string FURNITURE_SHELF_GLASS = "s3";
    public readonly string FURNITURE_SHELF_LUXURY = "s4";
    public readonly string FURNITURE_SHELF_CHINA = "s5";
    public readonly string FURNITURE_SHELF_RABBIT = "s6";
    public readonly string FURNITURE_SHELF_IRON = "s7";
    public readonly string FURNITURE_SHELF_CORAL = "s8";
    public readonly string FURNITURE_SHELF_HEATER = "s9";
    public readonly string FURNITURE_SHELF_COOKIE = "s10";
    public readonly string FURNITURE_SHELF_TOY = "s11";
    public readonly string FURNITURE_SHELF_SKULL = "s12";
    public readonly string FURNITURE_SHELF_STONEAGE = "s13";
    public readonly string FURNITURE_SHELF_MAGIC = "s14";
    public readonly string FURNITURE_SHELF_SPACE = "s15";
    public readonly string FURNITURE_SHELF_TOTEM = "s16";
    public readonly string FURNITURE_SHELF_PARASOL = "s17";
    public readonly string FURNITURE_SHELF_ARCADE = "s18";

    public readonly string FURNITURE_BED_NORMAL = "b1";
    public readonly string FURNITURE_BED_CANDY = "b2";
    public readonly string FURNITURE_BED_IRON = "b3";
    public readonly string FURNITURE_BED_MODERN = "b4";
    public readonly string FURNITURE_BED_LUXURY = "b5";
    public readonly string FURNITURE_BED_ROBOT = "b6";
    public readonly string FURNITURE_BED_FAIRY = "b7";
    public readonly string FURNITURE_BED_SCALLOP = "b8";
    public readonly string FURNITURE_BED_LOG = "b9";
    public readonly string FURNITURE_BED_COFFIN = "b10";
    public readonly string FURNITURE_BED_NEST = "b11";
    public readonly string FURNITURE_BED_RAINBOW = "b12";
    public readonly string FURNITURE_BED_PUMPKIN = "b13";
    public readonly string FURNITURE_BED_DOLMEN = "b14";
    public readonly string FURNITURE_BED_WIZARD = "b15";
    public readonly string FURNITURE_BED_CAPSULE = "b16";
    public readonly string FURNITURE_BED_HAMMOCK = "b17";
    public readonly string FURNITURE_BED_SUNBED = "b18";
    public readonly string FURNITURE_BED_PUMP = "b19";

    public readonly string FURNITURE_DECO_EMPTY = "d1";
    public readonly string FURNITURE_DECO_BEAR = "d2";
    public readonly string FURNITURE_DECO_SOFA = "d3";
    public readonly string FURNITURE_DECO_STAND = "d4";
    public readonly string FURNITURE_DECO_REDLIGHT = "d5";
    public readonly string FURNITURE_DECO_PHONE = "d6";
    public readonly string FURNITURE_DECO_CANDY = "d7";
    public readonly string FURNITURE_DECO_BASEBALL = "d8";
    public readonly string FURNITURE_DECO_SCULPTURE = "d9";
    public readonly string FURNITURE_DECO_TREASURE = "d10";
    public readonly string FURNITURE_DECO_BIRDCAGE = "d11";
    public readonly string FURNITURE_DECO_PUMPKIN = "d12";
    public readonly string FURNITURE_DECO_DINOSAUR = "d13";
    public readonly string FURNITURE_DECO_MAGICBALL = "d14";
    public readonly string FURNITURE_DECO_ROBOT = "d15";
    public readonly string FURNITURE_DECO_DOLPHIN = "d16";
    public readonly string FURNITURE_DECO_CRANE = "d17";    

    /// <summary>
    /// Static, so a single value is shared by every instance and exists before any GameData is
    /// built. Its Kind is Utc, but DateTime subtraction ignores Kind. Subtracting it from a Local
    /// value therefore takes the raw ticks with no offset conversion.
    /// </summary>
    static public readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Current and previous selections are stored in separate fields, and the setters only assign.
    /// Copying the old value into SelectPreviousMode or SelectPreviousMap before changing the
    /// current one is therefore up to the caller.
    /// </summary>
    private CHAR_ID g_SelectCharacter;
    private PET_ID g_SelectPet;
    private MODE_ID g_SelectMode;
    private MODE_ID g_SelectPreviousMode;
    private MAP_ID g_SelectMap;
    private MAP_ID g_SelectPreviousMap;

    /// <summary>
    /// These public fields have no initializer, so each is null until assigned. The matching *Path
    /// properties read and write the same field, so an assignment through either route replaces the
    /// value for both.
    /// </summary>
    public Dictionary<CHAR_ID, CharacterAniInfo> g_mapCharacterInfo;
    public Dictionary<ITEM_ID, ItemInfo> g_mapItemInfo;
    public Dictionary<PET_EXP_ITEM_ID, PetExpItemInfo> g_mapPetExpItemInfo;
    public Dictionary<CHAR_ID, int> g_mapCharacterSkinIndex;
    public Dictionary<PET_ID, PetAniInfo> g_mapPetInfo;
    public Dictionary<MAP_ID, MapAniInfo> g_mapMapInfo;
    public Dictionary<STAIRS_ID, StairsInfo> g_mapStairsInfo;
    public Dictionary<MISSION_TYPE, List<MissionInfo>> g_mapMissionInfo;
    /// <summary>
    /// Also starts null, and is reached through characterSkinUnlockInfoList.
    /// </summary>
    private List<CharacterSkinUnlockInfo> _characterSkinUnlockInfoList;

    /// <summary>
    /// The flags start false and the numeric fields start at 0. The constructor sets none of them,
    /// so a fresh instance begins with everything off or zero.
    /// </summary>
    private bool g_bVibration;
    private bool g_bMusic;
    private bool g_bSound;
    private bool g_bPause;
    private bool g_bSwap;
    private bool g_bFailed;
    private bool g_bMiss;
    private bool g_bGamePlay;
    private float g_fGauge;
    private int g_StaircaseCount;
    private int g_TimeModeCount;
    private int g_RelayModeCount;
    private int g_DragonModeCount;
    private int g_DragonEggCount;
    private int g_DragonModeIndex;
    private int g_ZombieModeCount;
    private int g_ThiefModeCount;
    private bool g_isCatchThief;
    private float g_ThiefSpeed;
    private float g_ThiefDefaultSpeed;
    private float g_ThiefTime;
    private bool g_isTurnThief;
    /// <summary>
    /// The volt values are stored independently. Nothing here keeps g_VoltNowTime within
    /// g_VoltMaxTime, or g_VoltRandomMinStairs at or below g_VoltRandomMaxStairs.
    /// </summary>
    private float g_VoltDefaultTime;
    private float g_VoltMaxTime;
    private float g_VoltNowTime;
    private int g_VoltWarningCount;
    private int g_VoltNextStairs;
    private bool g_IsOnVoltWarning;
    private bool g_IsPlayVoltAnimation;
    private float g_VoltEffectTime;
    private int g_VoltRandomMinStairs;
    private int g_VoltRandomMaxStairs;
    private float g_VoltMainTime;
    private bool g_bChangeUI;
    private UI_SCENE g_UIScene;
    /// <summary>
    /// Scene object references start null. UnityEngine.Object overloads ==, so a stored reference
    /// to an object destroyed later compares equal to null even though the field is not cleared.
    /// </summary>
    private GameObject g_GameMgr;
    private GameObject g_GPGSProcess;
    private GameMgr _gameManager;
    private UISpriteMgr _spriteMgr;
    private GameObject g_UIMgr;
    private GameObject g_AdMob;
    private int g_nBestScore;
    private int g_nScore;
    private int g_nGameCount;
    private int g_nVideoCount;
    private bool g_RemoveAd;
    private int g_nUnityAdsCount;
    private int g_nUnityAdsMax;
    private int g_nUnityAdsPercent;

    /// <summary>
    /// The setter only updates memory; nothing in it saves the value.
    /// </summary>
    public bool bRemoveAd
    {
        get { return g_RemoveAd;  }
        set { g_RemoveAd = value; }
    }
    public int nGameCount
    {
        get { return g_nGameCount;  }
        set { g_nGameCount = value; }
    }
    public int nVideoCount
    {
        get { return g_nVideoCount;  }
        set { g_nVideoCount = value; }
    }    
    /// <summary>
    /// Score and BestScore are independent. Setting Score above BestScore does not raise BestScore,
    /// so the caller must compare and copy.
    /// </summary>
    public int Score
    {
        get { return g_nScore; }
        set { g_nScore = value; }
    }
    public int BestScore
    {
        get { return g_nBestScore; }
        set { g_nBestScore = value; }
    }

    /// <summary>
    /// The getter returns the live dictionary, not a copy, so adding or removing entries changes
    /// shared state. The setter swaps in whatever it receives, null included.
    /// </summary>
    public Dictionary<CHAR_ID, CharacterAniInfo> CharacterPath
    {
        get { return g_mapCharacterInfo;  }
        set { g_mapCharacterInfo = value; }
    }

    public Dictionary<ITEM_ID, ItemInfo> ItemPath
    {
        get { return g_mapItemInfo;  }
        set { g_mapItemInfo = value; }
    }
    public Dictionary<PET_EXP_ITEM_ID, PetExpItemInfo> PetExpItemPath
    {
        get { return g_mapPetExpItemInfo;  }
        set { g_mapPetExpItemInfo = value; }
    }

    public Dictionary<CHAR_ID, int> CharacterSkinIndex
    {
        get { return g_mapCharacterSkinIndex;  }
        set { g_mapCharacterSkinIndex = value; }
    }
    
    public Dictionary<PET_ID, PetAniInfo> PetPath
    {
        get { return g_mapPetInfo;  }
        set { g_mapPetInfo = value; }
    }

    public Dictionary<STAIRS_ID, StairsInfo> StairsPath
    {
        get { return g_mapStairsInfo;  }
        set { g_mapStairsInfo = value; }
    }

    public Dictionary<MAP_ID, MapAniInfo> MapPath
    {
        get { return g_mapMapInfo;  }
        set { g_mapMapInfo = value; }
    }

    public Dictionary<MISSION_TYPE, List<MissionInfo>> MissionPath
    {
        get { return g_mapMissionInfo;  }
        set { g_mapMissionInfo = value; }
    }
    
    /// <summary>
    /// Unlike the *Path properties, the backing field starts as an empty dictionary, but the setter
    /// can still replace it with null.
    /// </summary>
    public Dictionary<FURNITURE_ID, Dictionary<string, FurnitureInfo>> furnitureDic
    {
        get { return _furnitureDic; }
        set { _furnitureDic = value; }
    }

    public Dictionary<CHAR_ID, Dictionary<string, CharacterTitleConditionInfo>> characterTitleConditionDic
    {
        get { return _characterTitleConditionDic; }
        set { _characterTitleConditionDic = value; }
    }
    public Dictionary<ICON_NEW, bool> iconNewDictionary
    {
        get { return _iconNewDictionary; }
        set { _iconNewDictionary = value; }
    }

    public List<CharacterSkinUnlockInfo> characterSkinUnlockInfoList
    {
        get { return _characterSkinUnlockInfoList; }
        set { _characterSkinUnlockInfoList = value; }
    }

    /// <summary>
    /// Selection setters accept any enum value, including values outside the declared members,
    /// since no validation is done.
    /// </summary>
    public CHAR_ID SelectCharacter
    {
        get { return g_SelectCharacter; }
        set { g_SelectCharacter = value; }
    }

    public PET_ID SelectPet
    {
        get { return g_SelectPet; }
        set { g_SelectPet = value; }
    }
    
    public MODE_ID SelectMode
    {
        get { return g_SelectMode; }
        set { g_SelectMode = value; }
    }

    public MODE_ID SelectPreviousMode
    {
        get { return g_SelectPreviousMode; }
        set { g_SelectPreviousMode = value; }        
    }
    
    public MAP_ID SelectMap
    {
        get { return g_SelectMap; }
        set { g_SelectMap = value; }
    }

    public MAP_ID SelectPreviousMap
    {
        get { return g_SelectPreviousMap; }
        set { g_SelectPreviousMap = value; }
    }
    public bool Pause
    {
        get { return g_bPause; }
        set { g_bPause = value; }
    }
    
    public bool Vibration
    {
        get { return g_bVibration; }
        set { g_bVibration = value; }
    }

    public bool Music
    {
        get { return g_bMusic; }
        set { g_bMusic = value; }
    }
    
    public bool Sound
    {
        get { return g_bSound; }
        set { g_bSound = value; }
    }

    public bool Swap
    {
        get { return g_bSwap; }
        set { g_bSwap = value; }
    }

    public bool Failed
    {
        get { return g_bFailed; }
        set { g_bFailed = value; }
    }

    public bool isMiss
    {
        get { return g_bMiss; }
        set { g_bMiss = value; }
    }

    public float Guage
    {
        get { return g_fGauge; }
        set { g_fGauge = value; }
    }

    public bool GamePlay
    {
        get { return g_bGamePlay; }
        set { g_bGamePlay = value; }
    }
    
    public int StaircaseCount
    {
        get { return g_StaircaseCount; }
        set { g_StaircaseCount = value; }
    }
    
    public int timeModeCount
    {
        get {return g_TimeModeCount;}
        set {g_TimeModeCount = value;}
    }
    
    public int relayModeCount
    {
        get {return g_RelayModeCount;}
        set {g_RelayModeCount = value;}
    }
    /// <summary>
    /// dragonModeCount is not clamped to dragonModeMaxCount. A count above the max, such as 250
    /// against the default 200, is stored as is.
    /// </summary>
    public int dragonModeCount
    {
        get {return g_DragonModeCount;}
        set {g_DragonModeCount = value;}
    }   
    
    public int dragonModeMaxCount
    {
        get {return g_DragonModeMaxCount;}
        set {g_DragonModeMaxCount = value;}
    }    
    public int dragonEggCount
    {
        get {return g_DragonEggCount;}
        set {g_DragonEggCount = value;}
    }
        
    public int dragonModeIndex
    {
        get {return g_DragonModeIndex;}
        set {g_DragonModeIndex = value;}
    } 
    
    public int zombieModeCount
    {
        get {return g_ZombieModeCount;}
        set {g_ZombieModeCount = value;}
    }

    public int thiefModeCount
    {
        get {return g_ThiefModeCount;}
        set {g_ThiefModeCount = value;}
    }  
    
    /// <summary>
    /// thiefSpeed and thiefDefaultSpeed are separate fields. Changing one never changes the other,
    /// so resetting the speed takes an explicit assignment.
    /// </summary>
    public float thiefSpeed
    {
        get {return g_ThiefSpeed;}
        set {g_ThiefSpeed = value;}
    }
    
    public float thiefDefaultSpeed
    {
        get {return g_ThiefDefaultSpeed;}
        set {g_ThiefDefaultSpeed = value;}
    }
    
    public bool isCatchThief
    {
        get {return g_isCatchThief;}
        set {g_isCatchThief = value;}
    }
    
    public float thiefTime
    {
        get {return g_ThiefTime;}
        set {g_ThiefTime = value;}
    }

    public bool isTurnThief
    {
        get {return g_isTurnThief;}
        set{g_isTurnThief = value;}
    }
    /// <summary>
    /// voltMaxTime and voltNowTime are unrelated as far as these setters go. Neither one limits or
    /// updates the other.
    /// </summary>
    public float voltMaxTime
    {
        get {return g_VoltMaxTime;}
        set {g_VoltMaxTime = value;}
    }

    public float voltNowTime
    {
        get {return g_VoltNowTime;}
        set {g_VoltNowTime = value;}
    }
    
    public int voltWarningCount
    {
        get { return g_VoltWarningCount; }
        set { g_VoltWarningCount = value; }
    }

    public float voltDefaultTime
    {
        get {return g_VoltDefaultTime;}
        set {g_VoltDefaultTime = value;}
    }

    public bool isOnVoltWarning
    {
        get {return g_IsOnVoltWarning;}
        set{g_IsOnVoltWarning = value;}
    }

    public int voltNextStairs
    {
        get {return g_VoltNextStairs;}
        set {g_VoltNextStairs = value;}
    }

    public float voltEffectTime
    {
        get { return g_VoltEffectTime; }
        set { g_VoltEffectTime = value; }
    }

    public int voltRandomMinStairs
    {
        get { return g_VoltRandomMinStairs; }
        set { g_VoltRandomMinStairs = value; }
    }
    
    public int voltRandomMaxStairs
    {
        get { return g_VoltRandomMaxStairs; }
        set { g_VoltRandomMaxStairs = value; }
    }
    
    public bool isPlayVoltAnimation
    {
        get { return g_IsPlayVoltAnimation; }
        set{ g_IsPlayVoltAnimation = value; }
    }

    public float voltMainTime
    {
        get {return g_VoltMainTime;}
        set {g_VoltMainTime = value;}
    }
    
    public bool ChangeUI
    {
        get { return g_bChangeUI; }
        set { g_bChangeUI = value; }
    }
    
    /// <summary>
    /// GameMgr stores a GameObject, while GameManager stores a GameMgr reference in a different
    /// field. Setting one leaves the other untouched, so both must be assigned if both are read.
    /// </summary>
    public GameObject GameMgr
    {
        get { return g_GameMgr; }
        set { g_GameMgr = value; }
    }

    public GameObject GPGSProcess
    {
        get { return g_GPGSProcess; }
        set { g_GPGSProcess = value; }
    }    
    
    public GameMgr GameManager
    {
        get { return _gameManager; } 
        set { _gameManager = value; }
    }

    public UISpriteMgr spriteMgr
    {
        get { return _spriteMgr;  }
        set { _spriteMgr = value; }
    }    

    public GameObject UIMgr
    {
        get { return g_UIMgr; } 
        set { g_UIMgr = value; }
    }

    public GameObject AdMop
    {
        get { return g_AdMob; } 
        set { g_AdMob = value; }
    }

    public UI_SCENE UIScene
    {
        get { return g_UIScene; }
        set { g_UIScene = value; }
    }

    /// <summary>
    /// Starts empty per instance and is private, so only GameData's own members change it.
    /// </summary>
    private List<GameData.GAME_ITEM> _useGameItemList = new List<GameData.GAME_ITEM>();
    
    /// <summary>
    /// These properties use backing fields declared further down. Member declaration order in a C#
    /// class does not affect access.
    /// </summary>
    public float startTime
    {
        get { return _startTime;  }
        set { _startTime = value; }
    }

    public float startTimeUnityAds
    {
        get { return _startTimeUnityAds; }
        set { _startTimeUnityAds = value;  }
    }
    
    public float startTimeVideoAds
    {
        get { return _startTimeVideoAds;  }
        set { _startTimeVideoAds = value; }
    }

    public float startTimeRevive
    {
        get { return _startTimeRevive;  }
        set { _startTimeRevive = value; }
    }

    public float minTimeRevive
    {
        get { return _minTimeRevive; }
        set { _minTimeRevive = value; }
    }

    /// <summary>
    /// The ad counters are stored without range checks. unityAdsPercent is not limited to 0–100,
    /// and unityAdsCount may exceed unityAdsMax.
    /// </summary>
    public int unityAdsCount
    {
        get { return g_nUnityAdsCount; }
        set { g_nUnityAdsCount = value; }
    } 

    public int unityAdsMax
    {
        get { return g_nUnityAdsMax; }
        set { g_nUnityAdsMax = value; }
    }    
    
    public int unityAdsPercent
    {
        get { return g_nUnityAdsPercent;  }
        set { g_nUnityAdsPercent = value; }
    }    
    
    public bool isActiveRewardPopup
    {
        get { return _isActiveRewardPopup;  }
        set { _isActiveRewardPopup = value; }
    }

    /// <summary>
    /// Starts empty, so lookups for any GAME_ITEM fail until entries are added.
    /// </summary>
    private Dictionary<GAME_ITEM, GameItemInfo> _gameItemInfoDic = new Dictionary<GAME_ITEM, GameItemInfo>();
    
    /// <summary>
    /// Each instance gets its own VideoInfo and two distinct BuffInfo objects, so the coin and pet
    /// buffs never share one object.
    /// </summary>
    private VideoInfo _videoInfo = new VideoInfo();
    private BuffInfo _buffCoin = new BuffInfo();
    private BuffInfo _buffPet = new BuffInfo();
    
    private List<RelayCharacterInfo> _relayCharacterList = new List<RelayCharacterInfo>();
    
    /// <summary>
    /// Public mutable fields created once at construction with fixed constructor arguments. Any
    /// caller can replace the object outright.
    /// </summary>
    public BonusInfo bonusInfo = new BonusInfo(1, 185, 0);
    public GoldPigItemInfo goldPigItemInfo = new GoldPigItemInfo(2, 120);
    
    /// <summary>
    /// Three entries, all 0 until set, with valid indices 0 to 2.
    /// </summary>
    public float[] stageModeSpeedList = new float[3];
    
    private List<StageModeInfo> _stageModeList = new List<StageModeInfo>();
    
    private GameScoreInfo _gameScore = new GameScoreInfo();
    
    private List<IPopupUI> _popupUIList = new List<IPopupUI>();
    
    private Dictionary<CHAR_ID, List<string>> _completeCharacterTitleDic = new Dictionary<CHAR_ID, List<string>>();
    
    private Dictionary<UI_TYPE, GameObject> _createUIObjectList = new Dictionary<UI_TYPE, GameObject>();
    private List<EventMissionInfo> _eventMissionList = new List<EventMissionInfo>();
    
    private DungeonInfo _dungeonInfo = new DungeonInfo();
    private VirginghostInfo _virginghostInfo = new VirginghostInfo();
    
    /// <summary>
    /// Eleven thresholds, indices 0 to 10, ascending from 600 to 10000; index 4, for example, is
    /// 2600. As with the other readonly arrays, the elements stay writable.
    /// </summary>
    public readonly int[] teamModeExpList = {600, 800, 1200, 1800, 2600, 3600, 4800, 6200, 7800, 9600, 10000};
    /// <summary>
    /// Starts empty, and reading an absent CHAR_ID by index throws KeyNotFoundException.
    /// </summary>
    private Dictionary<CHAR_ID, int> _teamTotalDic = new Dictionary<CHAR_ID, int>();
    
    private float _startTime;
    private float _startTimeUnityAds;
    private float _startTimeVideoAds;

    private float _startTimeRevive;
    private float _minTimeRevive;

    private bool _isActiveRewardPopup;
    
    private float _timeModeStartTime;

    private float _characterEffectDelay;
    private GameObject _timeFinishObject;

    private bool _isUpdatePlayerPosition;

    private bool _isOpenGiftPopup;
    
    private bool _isLoadTapjoy;
    private bool _isLoadValuePotion;

    private bool _isWinPvp;

    private bool _isActiveRestorePopup;

    private bool _isShowPvpTicketVideo;
    private bool _isConnectedNetwork;

    private INAPP_ID _selectedInAppID;
    private int _selectedSkinIndex;
    /// <summary>
    /// No initializer, so it stays null until assigned, and indexing it before that throws
    /// NullReferenceException.
    /// </summary>
    private Dictionary<INAPP_ID, int> _priceDic;
    private float _addGauge;
    
    private int _showAdsCount;    
    private bool _isActiveMission;
    private float _adsMaxTime;

    private bool _isUseRevive;
    private bool _isShowAdColonyRechallenge;

    private int _useRechallengeCount;

    private bool _isOnPlanetContest;

    private bool _isSelectRandomCharacter;

    /// <summary>
    /// Written as 0 explicitly, which is the same value the int default would give.
    /// </summary>
    private int _transformCount = 0;

    private bool _isActiveCoinBuff;

    private bool _isCoinPvp;

    private bool _isShareScreenShot;

    /// <summary>
    /// The stage fields start at defaults: the enum's zero member, 0 for the numbers, and false for
    /// the flags. _soundName is null until set.
    /// </summary>
    private MODE_STAGE_TYPE _stageModeType;
    private bool _isClearStage;
    private int _stageCondition;
    private bool _isBattlePlayerWin;
    private float _nowStageModeTime;
    private int _nowStageModeLevel;
    private string _soundName;
    private bool _is60Fps;

    private ANALYTICS_REVIVE_SECTION _section;
    private RevivePopupManager.REVIVE_TYPE _reviveType;
    /// <summary>
    /// Nullable, so null is a distinct "no value" state separate from every enum member, and it
    /// starts as null.
    /// </summary>
    private ANALYTICS_REVIEW? _reviewType;

    /// <summary>
    /// Both callbacks start null. Invoking one directly before assignment throws
    /// NullReferenceException, while ?.Invoke skips the call instead.
    /// </summary>
    private Action<bool> _completeLoadVideo;
    private Action<bool> _completeShowVideo;

    private GameObject _settingUI;
    private GameObject _gemShopUI;

    private bool _isCompleteVacationEvent;

    private CHAR_ID _previousCharID;
    private bool _isSetPreviousCharacter;

    /// <summary>
    /// Starts at 0, the int default, like the other counters here.
    /// </summary>
    private int _teamSlotSequence;

    private float _pvpOffTime;
    private bool _isIphoneX;

    /// <summary>
    /// Starts at 0 and is unrelated to FIRST_ADS_COUNT or DEFAULT_ADS_COUNT until a member copies
    /// one of them in.
    /// </summary>
    private int _adsMaxCount;
    
    /// <summary>
    /// Starts false like every other uninitialized bool here.
    /// </summary>
    private bool _isLoading;
}
