/*
 * Declares the nested enums that GameData exposes for keys such as pets, maps, modes, stages,
 * tips, UI screens, unlock conditions and weekly rewards; code elsewhere reaches them as
 * GameData.PET_ID and so on. No members have state or behavior here; only the enum values matter.
 * Only MESSAGE_TYPE sets an explicit value, so every other member is numbered from 0 in the order
 * written, and inserting or reordering a member shifts the integer of every member after it.
 * Several enums end with a _MAX member whose value equals the count of the members before it.
 */
using UnityEngine;

public partial class GameData : Singleton<GameData>
{

    #region KIDDING_TYPE

    /// <summary>
    /// Values run from KIDDING_1 = 0 to KIDDING_43 = 42, so a member's value is its number minus
    /// one.
    /// </summary>
    public enum KIDDING_TYPE
    {
        KIDDING_1,
        KIDDING_2,
        KIDDING_3,
        KIDDING_4,
        KIDDING_5,
        KIDDING_6,
        KIDDING_7,
        KIDDING_8,
        KIDDING_9,
        KIDDING_10,
        KIDDING_11,
        KIDDING_12,
        KIDDING_13,
        KIDDING_14,
        KIDDING_15,
        KIDDING_16,
        KIDDING_17,
        KIDDING_18,
        KIDDING_19,
        KIDDING_20,
        KIDDING_21,
        KIDDING_22,
        KIDDING_23,
        KIDDING_24,
        KIDDING_25,
        KIDDING_26,
        KIDDING_27,
        KIDDING_28,
        KIDDING_29,
        KIDDING_30,
        KIDDING_31,
        KIDDING_32,
        KIDDING_33,
        KIDDING_34,
        KIDDING_35,
        KIDDING_36,
        KIDDING_37,
        KIDDING_38,
        KIDDING_39,
        KIDDING_40,
        KIDDING_41,
        KIDDING_42,
        KIDDING_43,

        /// <summary>
        /// Equals 43, the number of KIDDING_n members, because it follows KIDDING_43 = 42; a new
        /// member must go above it to keep that count right.
        /// </summary>
        KIDDING_MAX
    }

    #endregion

    #region MAIN_MISSION_TYPE

    /// <summary>
    /// The four members are 0 to 3, and default(MAIN_MISSION_TYPE) is DAILY.
    /// </summary>
    public enum MAIN_MISSION_TYPE
    {
        DAILY,
        WEEKLY,
        LEVEL,
        CHARACTER
    }

    #endregion

    #region MAP_ID

    /// <summary>
    /// MAP_CITY is 0, so an unset MAP_ID field reads as MAP_CITY; MAP_BONUS is 16.
    /// </summary>
    public enum MAP_ID
    {
        MAP_CITY,
        MAP_JUNGLE,
        MAP_SPACECITY,
        MAP_TOWER,
        MAP_TREE,
        MAP_CANDY,
        MAP_CEMETERY,
        MAP_CHINA,
        MAP_ARCADE,
        MAP_WINTER,
        MAP_DESERT,
        MAP_PARK,
        MAP_BEACH,
        MAP_SOILEDCITY,
        MAP_HELLCITY,
        MAP_UFOCITY,
        MAP_BONUS,

        /// <summary>
        /// Equals 17, the count of maps including MAP_BONUS, which sits last among the real maps.
        /// </summary>
        MAP_MAX
    }

    #endregion

    #region MEDAL_TYPE

    /// <summary>
    /// EMPEROR is 0 and BRONZE is 5, so comparing the raw integers ranks members in declaration
    /// order, not in the order of any medal value.
    /// </summary>
    public enum MEDAL_TYPE
    {
        EMPEROR,
        RAINBOW,
        DIAMOND,
        GOLD,
        SILVER,
        BRONZE

    }

    #endregion

    #region MESSAGE_TYPE

    /// <summary>
    /// Members are numbered with no gaps from the explicit 0 on NETWORK_ERROR, so INVITE_SUCCESS is
    /// 11; this enum is a separate type from TRANSLATE_MESSAGE_TYPE even though both begin with
    /// NETWORK_ERROR = 0.
    /// </summary>
    public enum MESSAGE_TYPE
    {
        NETWORK_ERROR = 0,
        COUPON_USED,
        COUPON_NOT_USE,
        COUPON_COMPLETE,
        INAPP_ERROR,
        INAPP_COMPLETE,
        INVITE_ERROR,
        INVITE_ERROR_CODE_LENGTH,
        INVITE_ERROR_CODE,
        INVITE_ERROR_MY_CODE,
        INVITE_ERROR_USE_CODE,
        INVITE_SUCCESS
    }
    #endregion

    #region MISSION_TYPE

    /// <summary>
    /// BEST here is a different type and constant from the BEST members of MODE_STAGE_TYPE and
    /// UNLOCK_TYPE, so they cannot be compared without a cast.
    /// </summary>
    public enum MISSION_TYPE
    {
        BEST,
        TOTAL,
        PVP_WIN,
        MODE,
        CHAR_TOTAL
    }

    #endregion

    #region MODE_ID
    /// <summary>
    /// NORMAL is 0 and is the default; the three DUNGEON_ members are 13 to 15.
    /// </summary>
    public enum MODE_ID
    {
        NORMAL,
        TIME_ATTACK,
        WAVE,
        THIEF,
        MEGAVOLT,
        HARD,
        RELAY,
        DRAGON,
        BATTLE,
        STAGE,
        TORCH,
        TEAM,
        REALTIME,
        DUNGEON_SOILEDCITY,
        DUNGEON_HELLCITY,
        DUNGEON_SPACECITY,
        
        /// <summary>
        /// Takes 16, directly after DUNGEON_SPACECITY; the blank line above it does not change
        /// numbering.
        /// </summary>
        EVENT_MODE
    }
    #endregion

    #region MODE_STAGE_TYPE 

    /// <summary>
    /// The trailing comma after BATTLE is legal C# and adds no member, so the type has three
    /// values, 0 to 2.
    /// </summary>
    public enum MODE_STAGE_TYPE
    {
        BEST,
        TIME,
        BATTLE,

    }

    #endregion

    #region MONEY_TYPE

    /// <summary>
    /// GOLD = 0, GEM = 1, CRYSTAL = 2.
    /// </summary>
    public enum MONEY_TYPE
    {
        GOLD,
        GEM,
        CRYSTAL
    }
    #endregion

    #region MYSTERY_ITEM_TYPE

    /// <summary>
    /// Fifteen members, CHARACTER = 0 to EVENT_PIECE = 14; GOLD and GEM here are distinct from the
    /// MONEY_TYPE members of the same names.
    /// </summary>
    public enum MYSTERY_ITEM_TYPE
    {
        CHARACTER,
        PET,
        SKIN,
        GOLD,
        GEM,
        ITEM,
        MAP,
        HIDDEN,           // 펫유닛 히든상자
        PET_EXP_ITEM,
        PET_EXP_HIDDEN,
        CRYSTAL,
        COIN_BUFF,
        PET_BUFF,
        SKIN_TICKET,
        EVENT_PIECE
    }
    #endregion

    #region NEXT_POPUP_REWARD

    /// <summary>
    /// TIP is 0 and WEEKLY_ITEM is 8.
    /// </summary>
    public enum NEXT_POPUP_REWARD
    {
        TIP,
        KIDDING,
        COIN,
        GEM,
        COINx2,
        PETx2,
        BONUS,
        ELEVATOR,
        WEEKLY_ITEM
    }

    #endregion
    #region OFFERWALL_TYPE

    /// <summary>
    /// Three members, 0 to 2.
    /// </summary>
    public enum OFFERWALL_TYPE
    {
        TNK,
        TAPJOY,
        VALUEPOTION
    }
    #endregion
    #region ONOFF_ID

    /// <summary>
    /// Eight members, ADD_GAUGE = 0 to ITEM_PET_EXP_NEW = 7.
    /// </summary>
    public enum ONOFF_ID
    {
        ADD_GAUGE,        // 총 골드 획득 비율
        PET_EXP,          // 펫 경험치 증가 비율
        ELEVATOR,         // 행운의 엘리베이터 변화 확률
        ELEVATOR_HIGH,    // 행운의 엘리베이터 높은 행운 발생 확률
        NEXT_ELEVATOR,    // 엘리베이터 오른만큼 다음 행운의 엘리베이터 생성 확률
        DAILY_NEW,
        ITEM_COIN_NEW,
        ITEM_PET_EXP_NEW

    }
    #endregion

    #region PET_EXP_ITEM_ID

    /// <summary>
    /// Ten members, BASEBALLS = 0 to MASK = 9.
    /// </summary>
    public enum PET_EXP_ITEM_ID
    {
        BASEBALLS,
        BOUQUET,
        DINOSAUREGG,
        SLED,
        TREELIFE,
        ARMPAD,
        BAND,
        SWISSKNIFE,
        HAT,
        MASK
    }
    #endregion

    #region PET_ID 

    /// <summary>
    /// PET_EMPTY = 0 makes default(PET_ID) the empty value. Pets run from PET_DOG = 1 to PET_TANK =
    /// 76.
    /// </summary>
    public enum PET_ID
    {
        PET_EMPTY,
        PET_DOG,
        PET_CAT,
        PET_PIG,
        PET_PENGUIN,
        PET_FLOWER,
        PET_GORILLA,
        PET_SNAIL,
        PET_PARROT,
        PET_TUNA,
        PET_RABBIT,
        PET_DINOSAUR,
        PET_ROBOT,
        PET_CHAMELEON,
        PET_TREE,
        PET_KANGAROO,
        PET_SCARECROW,
        PET_FROG,
        PET_MOLE,
        PET_SEAL,
        PET_CROCODILE,
        PET_FLYINGSQUIRREL,
        PET_BLOWFISH,
        PET_GENIE,
        PET_RAIKY,
        PET_FOX,
        PET_RUDOLPH,
        PET_WOLF,
        PET_DONKEY,
        PET_GOLDENPIG,
        PET_POLARBEAR,
        PET_SKUNK,
        PET_MEERKAT,
        PET_GARGOYLE,
        PET_WINDUPTOY,
        PET_ENTEROCTOPUS,
        PET_HAMBURGER,
        PET_SNAKE,
        PET_CHICKEN,
        PET_CATERPILLAR,
        PET_EAGLE,
        PET_CACTUS,
        PET_UNICORN,
        PET_ALPACA,
        PET_BULL,
        PET_RICECAKE,
        PET_PELICAN,
        PET_RACCOON,
        PET_TURTLE,
        PET_GRIFFIN,
        PET_CHRISTMASTREE,
        PET_WHITETIGER,
        PET_DWARFS,
        PET_OWL,
        PET_CORAL,
        PET_MUSHROOM,
        PET_BAT,
        PET_DEER,
        PET_LITTLEGHOST,
        PET_SAUSAGE,
        PET_COOKIE,
        PET_SCALLOP,
        PET_DIONAEA,
        PET_BULLDOG,
        PET_SLOTH,
        PET_ICECREAM,
        PET_AXOLOTL,
        PET_GIRAFFE,
        PET_SEAPINEAPPLE,
        PET_DOBERMAN,
        PET_PEACOCK,
        PET_MIMIC,
        PET_SHRIMP,
        PET_TOAD,
        PET_BEE,
        PET_SHOOTINGSTAR,
        PET_TANK,

        /// <summary>
        /// Takes 77, after PET_TANK, and lies between the last pet and PET_MAX.
        /// </summary>
        PET_NON,

        /// <summary>
        /// Equals 78, which counts PET_EMPTY and PET_NON as well as the 76 named pets, so it is two
        /// more than the number of pets; the trailing comma adds no member.
        /// </summary>
        PET_MAX,
    }
    #endregion

    #region PET_UNLOCK_TYPE 

    /// <summary>
    /// Seven members, COIN = 0 to EVENT_CHUSEOK = 6.
    /// </summary>
    public enum PET_UNLOCK_TYPE
    {
        COIN,
        USD_1,
        DOWNLOAD,
        COMBINE,
        GEM,
        TRANSFORM,
        EVENT_CHUSEOK


    }

    #endregion

    #region PROMOTION_PROJECT 

    /// <summary>
    /// TRAIN = 0, TEMPLE = 1, BOX = 2.
    /// </summary>
    public enum PROMOTION_PROJECT
    {
        TRAIN,
        TEMPLE,
        BOX
    }

    #endregion
    #region PVP_TIER 
    /// <summary>
    /// BEGINNER = 0, NORMAL = 1, MASTER = 2, so integer order matches declaration order.
    /// </summary>
    public enum PVP_TIER
    {
        BEGINNER,
        NORMAL,
        MASTER
    }

    #endregion
    #region SKIN_UNLOCK_TYPE

    /// <summary>
    /// Has a single member, TEAM = 0, so every value of this type that holds a named member is
    /// TEAM, including the default.
    /// </summary>
    public enum SKIN_UNLOCK_TYPE
    {
        TEAM
    }

    #endregion
    #region SLOT_ITEM_ID

    /// <summary>
    /// The numbers in the names are not the values and are not in size order: GEM_100 = 0, GEM_20 =
    /// 1, GEM_10 = 2, GEM_50 = 3, and COIN_1000 is 10.
    /// </summary>
    public enum SLOT_ITEM_ID
    {
        GEM_100,
        GEM_20,
        GEM_10,
        GEM_50,
        CRYSTAL_5,
        CRYSTAL_10,
        CRYSTAL_15,
        CRYSTAL_20,
        COIN_300,
        COIN_500,
        COIN_1000
    }
    #endregion
    #region SOUND_TYPE

    /// <summary>
    /// COIN = 0, BIG_COIN = 1, BONUS = 2.
    /// </summary>
    public enum SOUND_TYPE
    {
        COIN,
        BIG_COIN,
        BONUS
    }
    #endregion
    #region STAGE_MODE_ID 

    /// <summary>
    /// STAGE_n has value n − 1; for example, STAGE_1 = 0 and STAGE_75 = 74.
    /// </summary>
    public enum STAGE_MODE_ID
    {
        STAGE_1,
        STAGE_2,
        STAGE_3,
        STAGE_4,
        STAGE_5,
        STAGE_6,
        STAGE_7,
        STAGE_8,
        STAGE_9,
        STAGE_10,
        STAGE_11,
        STAGE_12,
        STAGE_13,
        STAGE_14,
        STAGE_15,
        STAGE_16,
        STAGE_17,
        STAGE_18,
        STAGE_19,
        STAGE_20,
        STAGE_21,
        STAGE_22,
        STAGE_23,
        STAGE_24,
        STAGE_25,
        STAGE_26,
        STAGE_27,
        STAGE_28,
        STAGE_29,
        STAGE_30,
        STAGE_31,
        STAGE_32,
        STAGE_33,
        STAGE_34,
        STAGE_35,
        STAGE_36,
        STAGE_37,
        STAGE_38,
        STAGE_39,
        STAGE_40,
        STAGE_41,
        STAGE_42,
        STAGE_43,
        STAGE_44,
        STAGE_45,
        STAGE_46,
        STAGE_47,
        STAGE_48,
        STAGE_49,
        STAGE_50,
        STAGE_51,
        STAGE_52,
        STAGE_53,
        STAGE_54,
        STAGE_55,
        STAGE_56,
        STAGE_57,
        STAGE_58,
        STAGE_59,
        STAGE_60,
        STAGE_61,
        STAGE_62,
        STAGE_63,
        STAGE_64,
        STAGE_65,
        STAGE_66,
        STAGE_67,
        STAGE_68,
        STAGE_69,
        STAGE_70,
        STAGE_71,
        STAGE_72,
        STAGE_73,
        STAGE_74,
        STAGE_75,
        /// <summary>
        /// Equals 75, the number of stages; the trailing comma after it adds no member.
        /// </summary>
        STAGE_MAX,

    }

    #endregion
    #region STAIRS_ID

    /// <summary>
    /// DEFAULT = 0 is also default(STAIRS_ID); TRAFFIC is 29.
    /// </summary>
    public enum STAIRS_ID
    {
        DEFAULT,
        CHRISTMAS,
        BEAR,
        PIG,
        DONUT,
        RAINBOW,
        DIAMOND,
        HELL,
        TOY,
        RIBBON,
        CLOUD,
        MEAT,
        MACAROON,
        WOOD,
        COFFEE,
        SIREN,
        HAMBURGER,
        TOILETPAPER,
        SUSHI,
        TOOTHPASTE,
        ICECREAM,
        PILL,
        BREAD,
        WATERMELON,
        NEONSIGN,
        WHISTLE,
        RABBIT,
        BULLET,
        HONEYPOT,
        TRAFFIC
    }

    #endregion


    #region STATUS_ID

    /// <summary>
    /// Five members, BONUS_PLAY = 0 to COMPLETE_GUIDE_MISSION = 4; the blank line does not affect
    /// numbering.
    /// </summary>
    public enum STATUS_ID
    {
        BONUS_PLAY,
        PET_TOTAL,

        GUIDE_MISSION_COUNT,
        GUIDE_MISSION,
        COMPLETE_GUIDE_MISSION
    }

    #endregion

    #region TEAM_SLOT_ID 

    /// <summary>
    /// slot1 = 0, slot2 = 1, slot3 = 2; ToString returns the lowercase names as written.
    /// </summary>
    public enum TEAM_SLOT_ID
    {
        slot1,
        slot2,
        slot3
    }

    #endregion
    #region TICKET_ID 

    /// <summary>
    /// Single member SKIN = 0.
    /// </summary>
    public enum TICKET_ID
    {
        SKIN
    }
    #endregion

    #region TIP_TYPE

    /// <summary>
    /// TIP_n has value n − 1, from TIP_1 = 0 to TIP_17 = 16.
    /// </summary>
    public enum TIP_TYPE
    {
        TIP_1,
        TIP_2,
        TIP_3,
        TIP_4,
        TIP_5,
        TIP_6,
        TIP_7,
        TIP_8,
        TIP_9,
        TIP_10,
        TIP_11,
        TIP_12,
        TIP_13,
        TIP_14,
        TIP_15,
        TIP_16,
        TIP_17,
        /// <summary>
        /// Equals 17, the count of tips.
        /// </summary>
        TIP_MAX
    }

    #endregion

    #region TRANSLATE_MESSAGE_TYPE 

    /// <summary>
    /// Ten members, NETWORK_ERROR = 0 to LOAD_FAILED = 9.
    /// </summary>
    public enum TRANSLATE_MESSAGE_TYPE
    {
        NETWORK_ERROR,
        EXIT_USER,
        DISCONNECT,
        INPUT_ERROR,
        PURCHASE_COMPLETE,
        PURCHASE_FAILED,
        SAVE_COMPLETE,
        SAVE_FAILED,
        EMPTY_DATA,
        LOAD_FAILED
    }

    #endregion

    #region UI_SCENE

    /// <summary>
    /// UI_START = 0 is the default; UI_PROMOTION_EXIT is 13.
    /// </summary>
    public enum UI_SCENE
    {
        UI_START,
        UI_GAMEING,
        UI_OVER,
        UI_SHOP,
        UI_PET_SHOP,
        UI_MAP_SHOP,
        UI_SELECT_MODE,
        UI_SETTING,
        UI_PAUSE,
        UI_EXIT,
        UI_CHAR_COLLECTION,
        UI_PET_COLLECTION,
        UI_OVER_REALTIME,
        UI_PROMOTION_EXIT
    }

    #endregion

    #region UI_TYPE 

    /// <summary>
    /// Blank lines between groups do not reset numbering: REVIEW is 0, INFO is 2, RESTORE_COMPLETE
    /// is 11, COIN_SHOP is 27, REWARD_SLOT is 31 and PLAYGAMES_UPDATE is 36.
    /// </summary>
    public enum UI_TYPE
    {
        REVIEW,
        WEEKLY_SELECT,

        INFO,
        NOTIFICATION,
        VIDEO_REWARD,
        UNLOCK_REWARD,
        UNLOCK,
        SETTING,
        STATUS,
        EXIT,
        PAUSE,

        RESTORE_COMPLETE,
        SAVE,
        LOAD,
        EXIT_PROMOTION,
        LOCK_MODE,
        PET_LEVELUP,
        COLLECTION,
        MISSION,
        SHARE,
        REVIVE,
        DUNGEON,
        GIFT,
        STAIRS,
        STATUS_HOME,
        STATUS_HOME_CHARACTER,
        STATUS_HOME_SHARE,

        COIN_SHOP,
        GEM_SHOP,
        DAILY_SLOT,
        EVENT,

        REWARD_SLOT,
        ACHIEVEMENT_UNLOCK,
        EVENT_EGG,

        EMOTICON_SHOP,
        
        PLAYGAMES_UPDATE
    }

    #endregion
    #region UNLOCK_SOUND_TYPE 

    /// <summary>
    /// CHARACTER = 0 and PET = 1.
    /// </summary>
    public enum UNLOCK_SOUND_TYPE
    {
        CHARACTER,      //캐릭터 언락
        PET             // 펫 유닛 언락
    }

    #endregion

    #region UNLOCK_TYPE 

    /// <summary>
    /// Forty members, BEST = 0 to TEAM = 39; MEDAL_SILVER through MEDAL_RAINBOW are 15 to 18, and
    /// MEDAL_EMPEROR is separate at 30.
    /// </summary>
    public enum UNLOCK_TYPE
    {
        BEST,
        TOTAL,
        PET,
        DAY,
        WEEK,
        GAMEOVER,
        MAP,
        TIME,
        WAVE,
        USD_1,
        THIEF,
        MEGAVOLT,
        GOLD,
        PVP,
        GEM,
        MEDAL_SILVER,
        MEDAL_GOLD,
        MEDAL_DIAMOND,
        MEDAL_RAINBOW,
        WEEKLY_MISSION,
        ATTEND,
        HARD,
        RELAY,
        RANDOM,
        ITEM,
        DRAGON_MODE,
        BATTLE,
        STAGE_STAR,
        TORCH,
        EVENT,
        MEDAL_EMPEROR,
        ELEVATOR,
        REVIVE,
        BONUS_PLAY,
        PET_TOTAL,
        CHAR_TITLE,
        ZOMBIE,
        DUNGEON,
        FURNITURE,
        TEAM
        
    }

    #endregion

    #region UPGRADE_TYPE

    /// <summary>
    /// Single member HARD_MODE = 0.
    /// </summary>
    public enum UPGRADE_TYPE
    {
        HARD_MODE
    }

    #endregion

    #region VIDEO_TYPE 

    /// <summary>
    /// Members are lowercase, so ToString returns them as written, for example "reward_slot"; the
    /// values run from revive = 0 to event_ricecake = 9.
    /// </summary>
    public enum VIDEO_TYPE
    {
        revive,
        rechallenge,
        result_popup,
        bonus,
        coin_shop,
        check_revive_popup,
        dungeon_charge_life,
        reward_slot,
        attendance,
        event_ricecake
    }

    #endregion

    #region WEEKLY_MISSION_SET
    /// <summary>
    /// Fourteen members, THREE_KINGDOM = 0 to ALICEINWONDERLAND = 13.
    /// </summary>
    public enum WEEKLY_MISSION_SET
    {
        THREE_KINGDOM,  // 삼국지
        GREECE_GOD,     // 그리스신화
        HALLOWEEN,        // 할로윈
        SUPERNATURAL,   // 초자연
        OLYMPIC,    // 올림픽
        HALFMAN_HALFBEAST,  // 수인
        RIDER,  // 라이더
        WEDDING,    // 웨딩
        FANTASY,    // 판타지
        OZ,         // 오즈의 마법사
        SHERLOCKHOLMES, // 셜록홈즈
        DEVIL,  // 악마
        STRATEGIST, // 제갈양
        ALICEINWONDERLAND   // 이상한 나라의 앨리스
    }
    #endregion
    #region  WEEKLY_REWARD_TYPE 
    /// <summary>
    /// Forty-two members, CHAR_GWANU = 0 to CHAR_CARDSOLDIER = 41; it shares this region with
    /// WEEKLY_REWARD_TYPE.
    /// </summary>
    public enum WEEKLY_REWARD_CHARACTER_TYPE
    {
        CHAR_GWANU,
        CHAR_JANGBI,
        CHAR_DIAOCHAN,
        CHAR_HERMES,
        CHAR_ATHENA,
        CHAR_HADES,
        CHAR_POSEIDON,
        CHAR_GRIMREAPER,
        CHAR_GHOST,
        CHAR_PUPPET,
        CHAR_INVISIBLE,
        CHAR_WEATHERMASTER,
        CHAR_PSYCHOKINESIS,
        CHAR_ARCHER,
        CHAR_GYMNAST,
        CHAR_SWIMMER,
        CHAR_MEDUSA,
        CHAR_CENTAUR,
        CHAR_ENT,
        CHAR_SKATEBOARDER,
        CHAR_CYCLIST,
        CHAR_INLINE,
        CHAR_GROOM,
        CHAR_BRIDE,
        CHAR_ORC,
        CHAR_TROLL,
        CHAR_FAIRY,
        CHAR_TINWOODMAN,
        CHAR_DOROTHY,
        CHAR_COWARDLYLION,
        CHAR_HOLMES,
        CHAR_LESTRADE,
        CHAR_CLIENT,
        CHAR_ASTAROTH,
        CHAR_DEVILKING,
        CHAR_ABADDON,
        CHAR_ZHUGELIANG,
        CHAR_PANGTONG,
        CHAR_SIMAYI,
        CHAR_ALICE,
        CHAR_HEARTQUEEN,
        CHAR_CARDSOLDIER
        
    }

    /// <summary>
    /// GEM = 0, COIN = 1, MYSTERYBOX = 2, CHARACTER = 3, MAP = 4.
    /// </summary>
    public enum WEEKLY_REWARD_TYPE
    {
        GEM,
        COIN,
        MYSTERYBOX,
        CHARACTER,
        MAP
    }

    #endregion

}
