/*
 * Declares the integer-backed enum types nested in the GameData singleton, and adds two methods to
 * its nested BuffInfo class. Each enum uses C#'s default numbering, starting at 0 and following
 * declaration order. A member's integer value is therefore its position, and blank lines between
 * groups never skip a number. Inserting or reordering a member shifts every value after it, while
 * appending at the end leaves existing values unchanged. BuffInfo is switched on with a start
 * time, duration and multiplier by setBuff, and returned to off and zero by initBuffInfo.
 */
using UnityEngine;
using LitJson;

public partial class GameData : Singleton<GameData>
{
	/// <summary>
	/// CHAR_SALESMAN is 0, so default(CHAR_ID) is CHAR_SALESMAN rather than CHAR_NON, and an unset
	/// field reads as the first character. Gaps between groups do not affect numbering:
	/// CHAR_VAMPIRE, after the first gap, is 5.
	/// </summary>
	public enum CHAR_ID
	{
		CHAR_SALESMAN,
		CHAR_CHEERLEADER,
		CHAR_SHERIFF,
		CHAR_BOXER,
		CHAR_TENNIS,

		CHAR_VAMPIRE,
		CHAR_TAEKWONDO,

		CHAR_BUNNY,
		CHAR_PLUMBER,
		CHAR_RAPPER,
		CHAR_SALESWOMAN,
		CHAR_NUTCRACKER,
		CHAR_DELIVERY,

		CHAR_ELF,
		CHAR_ZEUS,
		CHAR_BEAR,
		CHAR_RUNNER,
		CHAR_SPACE,
		CHAR_SKELETON,
		
		CHAR_EXPLORER,
		CHAR_BALLERINA,
		CHAR_KUNGFU,
		CHAR_SPECIAL,
		CHAR_MAGICIAN,
		CHAR_PRINCESS,
		CHAR_HUNTER,
		CHAR_CYBORG,
		CHAR_WITCH,
		CHAR_WOLFGIRL,
		CHAR_FOOTBALL,
		CHAR_MUAYTHAI,
		CHAR_RHYTHMIC,
		CHAR_KNIGHT,
		CHAR_ALIEN,
		CHAR_TROUBADO,
		CHAR_TOMBOY,
		CHAR_CUPID,
		CHAR_SORCERER,
		CHAR_SPACECOP,
		CHAR_WIZARD,
		CHAR_SWORDMAN,

		CHAR_SANTA,
		
		CHAR_SURFER,
		CHAR_VOLLEYBALL,
		CHAR_SECRETAGENT,
		CHAR_FRANKENSTEIN,
		CHAR_MUMMY,
		CHAR_ZOMBIE,
		CHAR_BILLIONAIRE,
		CHAR_BGIRL,
		CHAR_GLADIATOR,
		CHAR_MADSCIENTIST,
		CHAR_HULA,
		CHAR_PIZZA,
		CHAR_FIREFIGHTER,
		CHAR_CAPOEIRA,
		CHAR_CHEF,
		CHAR_PAINTER,
		CHAR_ROCKER,
		CHAR_NURSE,
		CHAR_BODYBUILDER,
		CHAR_YOGA,
		CHAR_RACINGDRIVER,
		CHAR_VIKING,

		CHAR_SKATING,
		CHAR_MOUNTAINEER,
		CHAR_LUMBERJACK,
		CHAR_STEWARDESS,
		CHAR_WRESTLERS,
		CHAR_ANIMAL,
		CHAR_CONDUCTING,
		CHAR_SNOWMAN,
		CHAR_MINER,
		CHAR_ESKIMO,
		CHAR_KENDO,
		CHAR_IDOL,
		CHAR_PHARAOH,
		CHAR_MISCHIEVOUSBOY,
		CHAR_WEIGHTLIFTING,
		CHAR_SAILOR,
		CHAR_DEVIL,
		CHAR_PRIMITIVEMAN,
		CHAR_ICEHOCKEY,
		CHAR_KARATE,
		CHAR_GUANYU,
		CHAR_ZHANGFEI,
		CHAR_DIAOCHAN,
		CHAR_XIAN,
		CHAR_CHINESEFAIRY,
		CHAR_HERMES,
		CHAR_ATHENA,
		CHAR_HADES,
		CHAR_POSEIDON,
		CHAR_GRIMREAPER,
		CHAR_GHOST,
		CHAR_PUPPET,
		CHAR_PROGAMER,
		CHAR_SOLARDEITY,
		CHAR_WELDER,
		CHAR_INVISIBLE,
		CHAR_WEATHERMASTER,
		CHAR_PSYCHOKINESIS,
		CHAR_WEREWOLF,
		CHAR_OFFICER,
		CHAR_WINEMAKER,
		CHAR_ARCHER,
		CHAR_GYMNAST,
		CHAR_SWIMMER,
		CHAR_SWORDSMEN,
		CHAR_MEDUSA,
		CHAR_CENTAUR,
		CHAR_ENT,
		CHAR_SUNWUKONG,
		CHAR_ASSASSIN,
		CHAR_MERMAIDPRINCE,
		CHAR_MARATHONRUNNER,
		CHAR_EXORCIST,
		CHAR_MONK,
		CHAR_SKATEBOARDER,
		CHAR_CYCLIST,
		CHAR_INLINE,
		CHAR_MECHANICAL,
		CHAR_FORTUNETELLER,
		CHAR_JOUSTER,
		CHAR_BASKETBALL,
		CHAR_PILOT,
		CHAR_RANDOM,
		CHAR_BLACKSMITH,
		CHAR_SCULPTOR,
		CHAR_DRAGONRIDER,
		CHAR_MAGICALGIRL,
		CHAR_RANDOMCHARACTER,
		CHAR_BUTLER,
		CHAR_SEABEDEXPLORER,
		CHAR_SOCCER,
		CHAR_HAIRDRESSER,
		CHAR_FISHERMAN,
		CHAR_FENCER,
		CHAR_ADMIRAL,
		CHAR_ELEMENTALIST,
		CHAR_MECHANIC,
		CHAR_ICEQUEEN,
		CHAR_MODEL,
		CHAR_SKIER,
		CHAR_FIGHTER,
		CHAR_JUGGLER,
		CHAR_SUMO,
		CHAR_GARDNER,
		CHAR_DOKKAEBI,
		CHAR_CATGIRL,
		CHAR_FLORIST,
		CHAR_CATCHER,
		CHAR_GROOM,
		CHAR_BRIDE,
		CHAR_ORC,
		CHAR_TROLL,
		CHAR_FAIRY,
		CHAR_KID,
		CHAR_TINWOODMAN,
		CHAR_DOROTHY,
		CHAR_COWARDLYLION,
		CHAR_HOLMES,
		CHAR_CLIENT,
		CHAR_LESTRADE,
		CHAR_REDDRAGON,
		CHAR_BLUEDRAGON,
		CHAR_FALLENANGEL,
		CHAR_GOLFER,
		CHAR_CADDY,
		CHAR_MOUNTAINDRAGON,
		CHAR_SKELETONKING,
		CHAR_SPHINX,
		CHAR_MOAI,
		CHAR_JESTER,
		CHAR_FLOWERDRAGON,
		CHAR_ASTAROTH,
		CHAR_DEVILKING,
		CHAR_ABADDON,
		CHAR_ROLYPOLYTOY,
		CHAR_MATRYOSHKA,
		CHAR_BOYHERO,
		CHAR_LITTLEPRINCE,
		CHAR_SAMULNORI,
		CHAR_BALLOON,
		CHAR_PRIEST,
		CHAR_NECROMANCER,
		CHAR_MADWARRIOR,
		CHAR_PERSIAPRINCESS,
		CHAR_PERSIAPRINCE,
		CHAR_ZHUGELIANG,
		CHAR_PANGTONG,
		CHAR_SIMAYI,
		CHAR_BLACKDRAGON,
		CHAR_BATTLESUITGIRL,
		CHAR_PAPARAZZI,
		CHAR_HITTER,
		CHAR_PITCHER,
		CHAR_GUARD,
		CHAR_FARMER,
		CHAR_INSECTCOLLECTOR,
		CHAR_BABY,
		CHAR_ELEVATORGIRL,
		CHAR_KING,
		CHAR_ANNOUNCER,
		CHAR_FASTFOOD,
        CHAR_DRUID,
        CHAR_WEATHERCASTER,
        CHAR_MERCHANT,
        CHAR_EMPEROR,
        CHAR_TABLETENNIS,
        CHAR_TRIBECHIEF,
        CHAR_POSTMAN,
        CHAR_NEWSPAPER,
        CHAR_BABYSITTER,
        CHAR_COUNSELOR,
        CHAR_LITTLESNOWMAN,
        CHAR_DEATHKNIGHT,
        CHAR_TRUMPETER,
        CHAR_VIOLINIST,
        CHAR_REVIVEALGEL,
        CHAR_REFEREE,
        CHAR_ALCHEMIST,
        CHAR_HOLYDRAGON,
        CHAR_ALICE,
        CHAR_HEARTQUEEN,
        CHAR_CARDSOLDIER,
        CHAR_SURVIVOR,
        CHAR_DIRECTOR,
        CHAR_WARLOCK,
        CHAR_YUKIONNA,
        CHAR_PALADIN,
        CHAR_SNOWBOARD,
        CHAR_BOBSLEIGH,
        CHAR_SNOWWHITE,
        CHAR_PRINCE,
        CHAR_FIGURE,
        CHAR_CURLING,
        CHAR_NEWBRIDE,
        CHAR_ARMYDRUMMER,
        CHAR_STUNTMAN,
        CHAR_DARKELF,
        CHAR_GOBLIN,
        CHAR_MAID,
        CHAR_HACKER,
        CHAR_BARTENDER,
        CHAR_BUSKER,
        CHAR_LITTLEWARRIOR,
        CHAR_LITTLEWHITE,
        CHAR_MAKEUP,
        CHAR_SHEPHERD,
        CHAR_MALEIDOL,
        CHAR_FOXGIRL,
        CHAR_PHANTOM,
        CHAR_RICH,
        CHAR_STREAMER,
        CHAR_CANDYGIRL,
        CHAR_WUSHU,
        CHAR_LIFEGUARD,
        CHAR_CRABMAN,
        CHAR_SHARKGIRL,
        CHAR_BONEDRAGON,
        CHAR_SQUIDBOY,
        CHAR_PAINTERMAN,
        CHAR_DRAGONHUNTER,
        CHAR_ENGINEER,
        CHAR_VIRGINGHOST,
        CHAR_ANUBIS,
        CHAR_HARPY,
        CHAR_QUEEN,
        CHAR_DOLLGIRL,
        CHAR_SPACESOLDIER,
        CHAR_ORIENTALDRAGON,
        CHAR_MILITARYGIRL,

        /// <summary>
        /// CHAR_NON follows 273 character entries, so its value is 273 and CHAR_MAX is 274. Adding
        /// a character above this point raises both by one, along with the integer of every later
        /// member.
        /// </summary>
        CHAR_NON,
        CHAR_MAX,
	}

	/// <summary>
	/// NON is 0, so a zero-initialized field of this type reads NON. The blank lines skip no
	/// values, so BUTTON is 1 and FULLEFFECT is 4.
	/// </summary>
	public enum CHAR_SPECIAL_TYPE
	{
		NON,

		BUTTON,
		DOUBLE_PET,

		TRANSFORM,
		
		FULLEFFECT,
	}
	
	/// <summary>
	/// Twenty-five members run from EARTHWORM at 0 to HELMET at 24. A new item appended after
	/// HELMET would take 25 without renumbering the rest.
	/// </summary>
	public enum ITEM_ID
	{
		EARTHWORM,
		GLOVE,
		JOYSTICK,
		LUXURYWATCH,
		MOUSE,
		PIRI,
		POTION,
		REVOLVER,
		SOCCERBALL,
		TELESCOPE,
		GLASSSHOES,
		HANDFAN,
		TEETH,
		TIARA,
		VOODOODOLL,
		BLOODJUICE,
		COMPANIONDOG,
		CAMOUFLAGECREAM,
		MONKEY,
		SWORD,
		DISGUISEKIT,
		BANKROLL,
		JUGGLING,
		KNUCKLE,
		HELMET,
	}

	/// <summary>
	/// The first eight members are 0 to 7, and GIFT_PIZZA continues at 8 despite the blank line.
	/// The last member, INIT_SUMMERVACATION_EVENT, is 54.
	/// </summary>
	public enum ICON_ID
	{
		ICON_PET_SHOP,
		PET_POPUP,
		REVIEW_POPUP,
		ICON_MAP_SHOP,
		ICON_MODE,
		INIT_COUNT,
		ICON_CHAR_COLLECTION,
		ICON_PET_COLLECTION,

		GIFT_PIZZA,
		UNLOCK_FIRST,
		UNLOCK_MODE,
		UNLOCK_MAP,
		UNLOCK_MODE_WAVE,
		UNLOCK_MODE_THIEF,
		UNLOCK_MODE_VOLT,
		GIFT_RUDOLPH,
		COIN_BONUS,
		PVP_NEW,
		GIFT_GEM,
		UNLOCK_MODE_HARD,
		REWARD_CHARACTER,
		IS_UPDATE_DAILY_MISSION,
		GIFT_MISCHIEVOUSBOY,
		WEEKLY_MISSION_NEW,
		WEEKLY_MISSION_REWARD,
		INFO_SAVEDATA,
		UNLOCK_MAP_FIRST,
		UNLOCK_MAP_CHARACTER,
		UNLOCK_COIN_PVP,
		GACHA_FIRST,
		CHECK_ILLEGAL,
		IS_UPDATE_NEW_WEEKLY,
		IS_UPLOAD_SCORE,
		IS_NEW_STATUS,
		IS_ACCESS_DATE_AFTER,
		IS_UPDATE_NEW_GACHA_SET,
		IS_UPDATE_ONLY_ITEM_SET,
		IS_GET_KID_GIFT,
		CHARACTER_COLLECTION_NEW,
		PET_COLLECTION_NEW,
		IS_UPDATE_NOW_DAY,
		UNLOCK_MODE_DRAGON,
		IS_UPDATE_LOCK_GACHA,
		IS_FIRST_EXIT_PROMOTION,
		IS_SHOW_EXIT_PROMOTION,
		IS_GET_BOYHERO_GIFT,
		IS_UPDATE_STAGE_MODE,
		IS_FIRST_WEEKLY_MISSION,
		IS_SHOW_SAVE_NOTICE,
		MYSTERYBOX_REVIEW,
		IS_30FPS,
		GIFT_CHRISTMAS,
		GIFT_CHRISTMAS_STAIRS,
		UNLOCK_MODE_TEAM,
		INIT_SUMMERVACATION_EVENT,
	}
	
	/// <summary>
	/// Member values sit one below their numeric suffix: CharacterAnimation is 0,
	/// CharacterAnimation2 is 1 and CharacterAnimation27 is 26. That makes DragonEffectAnimation
	/// 27, PetAnimation1 29 and TutorialAnimation 33.
	/// </summary>
	public enum ANIMATION_ID
	{
		CharacterAnimation,
		CharacterAnimation2,
		CharacterAnimation3,
		CharacterAnimation4,
		CharacterAnimation5,
		CharacterAnimation6,
		CharacterAnimation7,
		CharacterAnimation8,
		CharacterAnimation9,
		CharacterAnimation10,
		CharacterAnimation11,
		CharacterAnimation12,
		CharacterAnimation13,
		CharacterAnimation14,
		CharacterAnimation15,
		CharacterAnimation16,
		CharacterAnimation17,
		CharacterAnimation18,
		CharacterAnimation19,
		CharacterAnimation20,
		CharacterAnimation21,
		CharacterAnimation22,
		CharacterAnimation23,
		CharacterAnimation24,
		CharacterAnimation25,
		CharacterAnimation26,
		CharacterAnimation27,
		DragonEffectAnimation,
		EmoticonAnimation,
		PetAnimation1,
		PetAnimation2,
		PetAnimation3,
		PetAnimation4,
		TutorialAnimation,
	}
	
	public enum COIN_TYPE
	{
		COIN,
		BIGCOIN,
		BIGCOIN2,
	}
	
	/// <summary>
	/// STOP sits at 0, so default(BGM_TYPE) and any zero-initialized field read STOP.
	/// </summary>
	public enum BGM_TYPE
	{
		STOP,
		MAIN,
		HARD,
        CHINA,
        WINTER,
	}
	
	/// <summary>
	/// Five members are valued 0 to 4 in the order B, O, N, U, S. Reordering them changes which
	/// member a given integer maps to.
	/// </summary>
	public enum BONUS_TYPE
	{
		B,
		O,
		N,
		U,
		S,
	}
		
	/// <summary>
	/// Member names here are lowercase, and Enum.ToString returns a name exactly as declared.
	/// Renaming a member therefore changes any text produced from it.
	/// </summary>
	public enum ANALYTICS_SHOP_OPEN
	{
		main,
		character,
		pet,
		map,
		mode,
		gacha,
        pvp,
        play,
	}
	
	public enum ANALYTICS_USE_COIN_TYPE
	{
		coin_character,
		coin_pet,
		coin_map,
		coin_elevator,
		coin_hardmode,
		coin_gacha,
		coin_character_gacha,
		coin_dragon_mode,
	}
	
	public enum ANALYTICS_USE_COIN
	{
		/// <summary>
		/// This numbering is independent of CHAR_ID: char_plumber is 0 while CHAR_PLUMBER is 8.
		/// Several CHAR_ID characters, such as CHAR_SKATING, have no entry here, so an integer cast
		/// between the two enums does not land on the same character.
		/// </summary>
		char_plumber,
		char_rapper,
		char_saleswoman,
		char_nutcracker,
		char_delivery,
		char_elf,
		char_zeus,
		char_bear,
		char_runner,
		char_space,
		char_skeleton,
		char_explorer,
		char_ballerina,
		char_kungfu,
		char_special,
		char_magician,
		char_princess,
		char_hunter,
		char_cyborg,
		char_witch,
		char_wolfgirl,
		char_football,
		char_muaythai,
		char_rhythmic,
		char_knight,
		char_alien,
		
		char_troubado,
		char_tomboy,
		char_cupid,
		char_sorcerer,
		char_spacecop,
		char_wizard,
		char_swordman,
		char_santa,
		char_surfer,
		char_volleyball,
		char_secretagent,
		
		char_frankenstein,
		char_mummy,
		char_zombie,
		char_billionaire,
		char_bgirl,
		char_gladiator,
		char_madscientist,
		char_hula,
		char_pizza,
		char_firefighter,
		char_capoeira,
		char_chef,
		char_painter,
		char_rocker,
		char_nurse,
		char_bodybuilder,
		char_yoga,
		char_racingdriver,
		char_mountaineer,
		char_lumberjack,
		char_wrestlers,
		char_animal,
		char_conducting,
		char_snowman,
		char_miner,
		char_eskimo,
		char_kendo,
		
		/// <summary>
		/// Pet entries continue the same sequence instead of restarting. char_kendo is 63, so
		/// pet_dog is 64, map_jungle is 92 and elevator_500f is 99.
		/// </summary>
		pet_dog,
		pet_cat,
		pet_pig,
		pet_penguin,
		pet_flower,
		pet_gorilla,
		pet_snail,
		pet_parrot,
		pet_tuna,
		pet_rabbit,
		pet_dinosaur,
		pet_robot,
		pet_chameleon,
		pet_tree,
		pet_kangaroo,
		pet_scarecrow,
		pet_frog,
		pet_mole,
		pet_seal,
		pet_crocodile,
		pet_flyingsquirrel,
		pet_blowfish,
		pet_genie,
		pet_fox,
		pet_rudolph,
		pet_wolf,
		pet_donkey,
		pet_polarbear,
		
		map_jungle,
		map_spacecity,
		map_tower,
		map_tree,
		map_candy,
		map_cemetery,
		
		elevator_400f,
		elevator_500f,
	}
	
	/// <summary>
	/// coin_1500 is 0, and the skin and shop entries follow without gaps, so skin_rapper3 at the
	/// end is 25.
	/// </summary>
	public enum ANALYTICS_USE_GEM	
	{
		coin_1500,	
		coin_3700,	
		coin_9900,	

		skin_business2,
		skin_business3,
		skin_boxer2,
		skin_boxer3,
		skin_suffer2,
		skin_secret2,
		skin_franken2,
		skin_pizza2,
		skin_rapper2,
		skin_zeus2,
		skin_bear2,
		skin_ballerina2,
		skin_special2,
		skin_alien2,
		
		skin_knight2,
		skin_knight3,
		
		shop_animal,
		feature_animal,
		
		shop_goldpig,
		feature_goldpig,

		skin_wolfgirl2,
		skin_swordsmen2,
		skin_rapper3,
	}
		
	public enum ANALYTICS_FIRST_BUY
	{
		character,
		pet,
		skin,
		elevator,
		map,
		coin,
		animal,
		goldpig,
		gacha_character,
		gacha_item,
		hardmode_upgrade,
        dragon,
        furniture,
	}

	public enum ANALYTICS_REVIVE_SECTION
	{
		HIGH,
		MIDDLE,
		LOW,
		REVIVE,
	}
	
	public enum ANALYTICS_REVIEW
	{
		first_best,
		second_best,
		mysterybox_daily,
	}

	/// <summary>
	/// OPEN_POPUP is 0, the default, followed by USE_GEM, WATCH_VIDEO and USE_COIN at 1 to 3.
	/// </summary>
	public enum ANALYTICS_REVIVE_TYPE
	{
		OPEN_POPUP,
		USE_GEM,
		WATCH_VIDEO,
		USE_COIN,
	}

	public enum ANALYTICS_SHARE
	{
		share_status_title,
		share_status_total,
		share_status_best,
		share_bestscore,
		share_status_home,
	}

	public enum ANALYTICS_OPEN_POPUP
	{
		COIN_SHOP,
		GEM_SHOP,
	}

	public enum ANALYTICS_PROMOTION
	{
		main_open,
		main_download,
		exit_download,
	}
	
	public enum ANALYTICS_TOUCH_TYPE
	{
		gacha,
	}
	
	public enum ANALYTICS_ERROR
	{
		file_open,
		save_error,
		load_error,
	}
	
	public enum ANALYTICS_VACATION_EVENT
	{
		coin,
		gem,
		pet,
		character,
	}

	/// <summary>
	/// GOLD is 0 and GEM is 1, so an unset reward reads GOLD.
	/// </summary>
	public enum CHARACTER_MISSION_REWARD
	{
		GOLD,
		GEM,
	}

	/// <summary>
	/// BEST through RELAY_BEST are 0 to 5, SET_SCORE through SET_HARD_SCORE are 6 to 10, and TOTAL
	/// through CHINA_TOTAL are 13 to 26. The SET_ group lists VOLT before WAVE, while the _BEST
	/// group lists WAVE before VOLT. Adding a fixed offset to a _BEST value therefore does not
	/// always give its SET_ counterpart.
	/// </summary>
	public enum CHARACTER_MISSION_TYPE
	{
		BEST,
		TIME_BEST,
		WAVE_BEST,
		VOLT_BEST,
		HARD_BEST,
		RELAY_BEST,
		SET_SCORE,
		SET_TIME_SCORE,
		SET_VOLT_SCORE,
		SET_WAVE_SCORE,
		SET_HARD_SCORE,
		PVP_WIN,
		TRANSFORM,
		TOTAL,
		WAVE_TOTAL,
		THIEF_TOTAL,
		VOLT_TOTAL,
		HARD_TOTAL,
		RELAY_TOTAL,
		TIME_TOTAL,
		JUNGLE_TOTAL,
        SPACE_TOTAL,
        TOWER_TOTAL,
        TREE_TOTAL,
        CANDY_TOTAL,
        CEMETERY_TOTAL,
        CHINA_TOTAL,
    }
	
	/// <summary>
	/// EMPTY is 0, so a title type that was never assigned reads EMPTY.
	/// </summary>
	public enum CHARACTER_TITLE_TYPE	
	{
		EMPTY,
		NORMAL,
		SPECIAL,
		HIDDEN,
	}

	/// <summary>
	/// MODE_BEST is 0 and DUNGEON, the last condition, is 14.
	/// </summary>
	public enum CHARACTER_TITLE_CONDITION_TYPE
	{
		MODE_BEST,
		MODE_SCORE,
		PVP_WIN,
		TOTAL,
		MODE_TOTAL,
		MAP_BEST,
		MAP_TOTAL,
		MAP_SCORE,
		ITEM,
		PET_BEST,
		PET_TOTAL,
		PET_SCORE,
		BONUS,
		ELEVATOR,
		DUNGEON,
	}

	public enum CHARACTER_TITLE_CONDITION_ITEM
	{
		GOLDPIG,
		GEMDUCK,
		TORCH,
	}
	
	/// <summary>
	/// Values run straight through the grouped blocks. DAILY_1 is 3 and DAILY_5 is 7, so DAILY_n
	/// equals n plus 2, GOLD_HAMMER is 8 and EVENT_REWARD_INDEX is 21.
	/// </summary>
	public enum EVENT_ID
	{
		MISSION_DATE,
		COMPLETE_MISSION_DATE,
		UPDATE_DATE,
		
		DAILY_1,
		DAILY_2,
		DAILY_3,
		DAILY_4,
		DAILY_5,
		
		GOLD_HAMMER,
		
		EGG_BROKEN_COUNT,
		EGG_EVENT_DATE,
		EGG_EVENT_COMPLETE_DATE,
		EGG_EVENT_UPDATE_DATE,
		
		MELON_EVENT_WEEK,
		
		EVENT_MODE_LEVEL,
		EVENT_MODE_UPDATE_DATE,
		EVENT_MODE_COMPLETE_COUNT,

		EVENT_ITEM_COUNT,
		EVENT_UPDATE_DATE,
		EVENT_COMPLETE_COUNT,
		EVENT_PIECE_COUNT,
		EVENT_REWARD_INDEX,
	}

	public enum EVENT_MISSION_TYPE
	{
		TOTAL,
		TURN,
		BIGCOIN,
		GOLDPIG,
		PET,
		BONUS,
		GEMDUCK,
		SLOT,
	}

	/// <summary>
	/// COIN_100 is 0 and SKIN_TICKET, the last member, is 6.
	/// </summary>
	public enum EVENT_REWARD_TYPE
	{
		COIN_100,
		COIN_300,
		GEM_20,
		GEM_50,
		CRYSTAL_20,
		ITEM_PIECE,
		SKIN_TICKET,
	}

	public enum EVENT_MESSAGE_TYPE
	{
		RESTART_GAME,
	}
	
	/// <summary>
	/// GEM_01 through GEM_05 are 0 to 4, so GEM_0n has the value n minus 1, and GOLDEN_PIG follows
	/// at 5.
	/// </summary>
	public enum INAPP_ID
	{
		GEM_01,
		GEM_02,
		GEM_03,
		GEM_04,
		GEM_05,
		GOLDEN_PIG,
		ARCADE_TOWER,
		INIT_MISSION,
	}

	public enum ICON_NEW
	{
		MAP_BUTTON,
		MAP_STAIRS_BUTTON,
	}

	public enum INTERSTITIAL_POSITION
	{
		RESULT,
		START,
	}
	
	/// <summary>
	/// CONDITION_KUNGFU is 0 and CONDITION_BEACH is 14. Members are listed in the order given, not
	/// grouped by kind.
	/// </summary>
	public enum CHAR_CONDITION
	{
		CONDITION_KUNGFU,
		CONDITION_SPECIAL,
		CONDITION_MAGICAN,
		CONDITION_TOWER,
		CONDITION_JUNGLE,
		CONDITION_SPACECITY,
		CONDITION_TREE,
		CONDITION_BEST,
        CONDITION_CANDY,
        CONDITION_CEMETERY,
        CONDITION_CHINA,
        CONDITION_DESERT,
        CONDITION_WINTER,
        CONDITION_PARK,
        CONDITION_BEACH,
	}

	public enum CHAR_NEW
	{
		CHARACTER,
		CHAR_TITLE,
	}

	/// <summary>
	/// FIRST is 0, so each ordinal member is one less than the position its name states; SIXTH is
	/// 5.
	/// </summary>
	public enum BUTTON_ATLAS
	{
		FIRST,
		SECOND,
		THIRD,
		FOURTH,
		FIFTH,
		SIXTH,
	}

	public enum FURNITURE_ID
	{
		WALL,
		FLOOR,
		SHELF,
		BED,
		DECO,
	}

	public enum GAME_ITEM
	{
		ADD_GAUGE,
		PET_EXP,
		ELEVATOR,
		ELEVATOR_HIGH,
	}

	/// <summary>
	/// INFINITETRAIN_PROMOTION is 0 and NOTICE_UPDATE_DATE is 16. Adding a member after
	/// NOTICE_UPDATE_DATE keeps all earlier values fixed.
	/// </summary>
	public enum INTEGER_ID
	{
		INFINITETRAIN_PROMOTION,
		INFINITETRAIN_UPDATE_DATE,
		BUY_COUNT,
		EVENT_ITEM_COIN,
		EVENT_ITEM_GEM,
		REVIVE_COUNT,
		ELEVATOR_COUNT,
		INFINITETEMPLE_PROMOTION,
		INFINITETEMPLE_UPDATE_DATE,
		REVIVEALGEL_COUNT,
        DUNGEON_COMPLETION,
        DUNGEON_LIFE,
        DUNGEON_UPDATE_DATE,
        SLOT_REWARD_COUNT,
        GET_COIN,
        GET_GEM,
        NOTICE_UPDATE_DATE,
    }

	/// <summary>
	/// Levels rise from VERYEASY at 0 to VERYHARD at 4, so comparing two members as integers
	/// follows their declared order.
	/// </summary>
	public enum DUNGEON_LEVEL
	{
		VERYEASY,
		EASY,
		NORMAL,
		HARD,
		VERYHARD,
	}

	/// <summary>
	/// SOILEDCITY is 0, HELLCITY 1 and SPACECITY 2.
	/// </summary>
	public enum DUNGEON_ID
	{
		SOILEDCITY,
		HELLCITY,
		SPACECITY,
	}

	/// <summary>
	/// slot1 is 0 and slot3 is 2, so each slot's value is one below the digit in its name.
	/// </summary>
	public enum EMOTICON_SLOT_ID
	{
		slot1,
		slot2,
		slot3,
	}
	
	/// <summary>
	/// empty is 0 and is the default value. The 30 emoticons after it take 1 to 30, leaving max at
	/// 31, one past the last real entry.
	/// </summary>
	public enum EMOTICON_ID
	{
		empty,
		basicsmile,
		basicsad,
		basicangry,
		basictease,
		salesmanangry,
		rappergogo,
		boxermoment,
		bunnykiss,
		bodybuilderboast,
		update,
		basicnono,
		ballerinatears,
		billionaireboast,
		cheerleaderhi,
		draculasigh,
		littlesnowmanmelt,
		salesmantired,
		zombiefly,
		salesmansunset,
		boxereye,
		tomboyangry,
		bunnysurprise,
		magiciancard,
		hulasmile,
		saleswomantears,
		frankensteinscrew,
		devilsmile,
		sheriffbashfu,
		cupidsulk,
		bearangry,

		max,
	}

	public enum FEATURED_TYPE
	{
		GOLD_PIG,
		CHAR_ANIMAL,
	}

	public enum ITEM_REWARD_TYPE
	{
		CHARACTER,
		MAP,
		SKIN,
	}

	public enum DAILY_MISSION_TYPE
	{
		BEST,
		TOTAL,
	}

	public enum CONNECT_TYPE
	{
		CONNECT,
		RESTORE,
	}

	public partial class BuffInfo
	{
		/// <summary>
		/// Turns the buff on and records Time.time, Unity's scaled seconds since startup as of the
		/// current frame, as the start. A call while the buff is already on overwrites startTime,
		/// maxTime and multipleCount rather than adding to them. For example, setting 10 seconds at
		/// time 50 and again at time 55 leaves startTime 55 and maxTime 10.
		/// </summary>
		public void 	setBuff (float _maxTime, int _multipleCount)
		{
			isOn = true;
			
			startTime = Time.time;
			maxTime = _maxTime;
			multipleCount = _multipleCount;
		}
		
		/// <summary>
		/// Returns the buff to its off state: isOn false and startTime, maxTime and multipleCount
		/// all 0. Unlike setBuff it reads no clock, so the result is the same whenever it is
		/// called.
		/// </summary>
		public void		initBuffInfo()
		{
			isOn = false;
			
			startTime = 0;
			maxTime = 0;
			multipleCount = 0;
		}
	}
}
