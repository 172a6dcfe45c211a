/*
 * Builds the GameData singleton's startup state. Awake fills fixed price and item-cost tables,
 * runs the _init methods that fill the catalogues, and copies the player's selections and settings
 * from UserData. It then marks pets, characters and skins inactive when the player has not
 * unlocked them. Next it resets access, dungeon, daily-mission and version-bound values whose
 * stored date or version differs from the current one, writing each change through SaveData. It
 * calls updateSaveData once at the end, and only when one of those reset branches ran. The public
 * methods answer questions about weekday dungeons, event pieces, icon flags and stage stars.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;
using UnityEngine.Advertisements;

public partial class GameData : Singleton < GameData >
{
	/// <summary>
	/// Unity calls Awake when the object loads. Both UserData and the catalogues filled by the
	/// _init calls are read directly further down, so this ordering matters: the later loops index
	/// g_mapCharacterInfo and g_mapPetInfo with the plain indexer, which throws for any ID that has
	/// no entry.
	/// </summary>
	void Awake(){
		_popupUIList = new List < IPopupUI > ();

		// The price table is rebuilt on every Awake. Amounts are plain integers keyed by in-app
		// ID, and several IDs share a value; for example, GEM_03 and GOLDEN_PIG are both 11000.
		_priceDic = new Dictionary < GameData.INAPP_ID, int > ();

		_priceDic[ GameData.INAPP_ID.GEM_01 ] = 2200;
		_priceDic[ GameData.INAPP_ID.GEM_02 ] = 5500;
		_priceDic[ GameData.INAPP_ID.GEM_03 ] = 11000;
		_priceDic[ GameData.INAPP_ID.GEM_04 ] = 22000;
		_priceDic[ GameData.INAPP_ID.GEM_05 ] = 55000;

		_priceDic[ GameData.INAPP_ID.GOLDEN_PIG ] = 11000;
		_priceDic[ GameData.INAPP_ID.ARCADE_TOWER ] = 5500;
		_priceDic[ GameData.INAPP_ID.INIT_MISSION ] = 2200;

		// _gameItemInfoDic is written to but never created in this method, so it must already
		// exist when Awake runs. Each entry pairs a money type with a cost; for example, ELEVATOR
		// costs 200 GOLD while ELEVATOR_HIGH costs 600 GEM.
		_gameItemInfoDic[ GameData.GAME_ITEM.ADD_GAUGE ] = new GameData.GameItemInfo ( GameData.MONEY_TYPE.GEM, 30 );
        _gameItemInfoDic[GameData.GAME_ITEM.PET_EXP] = new GameData.GameItemInfo(GameData.MONEY_TYPE.GEM, 5);
		_gameItemInfoDic[ GameData.GAME_ITEM.ELEVATOR ] = new GameData.GameItemInfo ( GameData.MONEY_TYPE.GOLD, 200 );
		_gameItemInfoDic[ GameData.GAME_ITEM.ELEVATOR_HIGH ] = new GameData.GameItemInfo ( GameData.MONEY_TYPE.GEM, 600 );

		// init data
		_initRelayMode();
		// These run before anything below that reads the character, pet, mission or furniture
		// tables. Moving any of the later blocks above this sequence would index tables that are
		// not yet filled.
		_initStageMode();
		_initCharacterAndroid();
		_initItem();
        _initPetExpItem();
		_initPet();
		_initMap();
		_initStairs();
		_initMission();
		_initCharacterTitleCondition();
		_initCharacterUnlockSkin();
        _initFurniture();

		// This is assigned after the _init calls, so whatever list CHAR_TOTAL held is replaced by
		// a list with one MissionInfo entry.
		g_mapMissionInfo[ GameData.MISSION_TYPE.CHAR_TOTAL ] = new List < GameData.MissionInfo > ();
		g_mapMissionInfo[ GameData.MISSION_TYPE.CHAR_TOTAL ].Add ( new GameData.MissionInfo ( 0, 3000, 3000, 30, GameData.MODE_ID.NORMAL ) );

		// default skin
		foreach ( KeyValuePair<GameData.CHAR_ID,int> item in Singleton<UserData>.Instance.charSkinSelectDictionary ) {
			// Stored skin choices for IDs with no character info entry are skipped rather than
			// added, which avoids a key exception from the indexer on the next line.
			if ( g_mapCharacterInfo.ContainsKey ( item.Key ) == true ) {
				g_mapCharacterInfo[ item.Key ].selectedSkinIndex = item.Value;
			}
		}

		isActiveConnectPopup = false;
		isActiveWeeklySelectPopup = false;
		
		// The selections come straight from UserData, so the first UI sees the character, pet, map
		// and mode the player last saved.
		g_SelectCharacter = Singleton<UserData>.Instance.selectedCharID;
		g_SelectPet = Singleton<UserData>.Instance.selectedPetID;
		g_SelectMap = Singleton<UserData>.Instance.selectedMapID;
		g_SelectMode = Singleton<UserData>.Instance.selectedModeID;

		g_UIScene = GameData.UI_SCENE.UI_START;

		g_bChangeUI = true;
		g_bFailed = false;

		// The gauge starts at half of what appears to be a 0 to 1 range, and play starts in the
		// not-playing, not-paused state.
		g_fGauge = 0.5f;
		g_bGamePlay = false;
		// from UserData
		g_bVibration = Singleton<UserData>.Instance.bVibration;
		g_bSound = Singleton<UserData>.Instance.bSound;
		g_bMusic = Singleton<UserData>.Instance.bMusic;
		g_bSwap = Singleton<UserData>.Instance.bSwap;
		g_bPause = false;

		g_nUnityAdsCount = 0;
		g_nUnityAdsMax = 2;
		g_nUnityAdsPercent = 50;
		g_nGameCount = 0;

		g_nVideoCount = 0;

		// Every timer starts at Time.time, which counts seconds since startup. Code that measures
		// elapsed time against these fields therefore counts from this Awake.
		_startTime = Time.time;
		_startTimeUnityAds = Time.time;
		_startTimeVideoAds = Time.time;
		_startTimeRevive = Time.time;
		_minTimeRevive = 0.0f;

		_soundName = string.Empty;

		// set language
		Singleton < LanguageMgr >.Instance.AppLanguageType ( "en" );
		// AppLanguageType is given a fixed "en" code before LanguageText is called. The order
		// matters because the text load comes after the language type is set.
		Singleton < LanguageMgr >.Instance.LanguageText ();

		// This only ever grants the hard-mode unlock, once BestScore reaches
		// MODE_HARD_UNLOCK_COUNT; it never clears it. The change is made in memory here and not
		// written through SaveData on this line.
		if ( Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_HARD] == false && Singleton<UserData>.Instance.BestScore >= MODE_HARD_UNLOCK_COUNT )
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_HARD] = true;
		
		#region HTTP

		// Subscribes HandleOnHttpRequest so that responses raised by RequestServer reach this
		// object.
		Singleton<RequestServer>.Instance.OnHttpRequest += new RequestServer.HttpRequestDelegate(HandleOnHttpRequest);

		#endregion


		// These pets are checked against their unlock state below. Pets not in this array keep
		// whatever isActive value their info entry was given.
		PET_ID[] petArray = new PET_ID[] { PET_ID.PET_CATERPILLAR, PET_ID.PET_BULL, PET_ID.PET_GRIFFIN, PET_ID.PET_COOKIE, PET_ID.PET_AXOLOTL, PET_ID.PET_SEAPINEAPPLE, PET_ID.PET_TOAD };
		// This list collects the characters whose isActive flag depends on their unlock state. It
		// is a List rather than an array because map-linked characters are appended conditionally
		// below.
		List < GameData.CHAR_ID > charArray = new List< GameData.CHAR_ID >();

		charArray.Add ( CHAR_ID.CHAR_RANDOM );
		charArray.Add ( CHAR_ID.CHAR_WEREWOLF );
		charArray.Add ( CHAR_ID.CHAR_MECHANICAL );
		charArray.Add ( CHAR_ID.CHAR_DRAGONRIDER );
		charArray.Add ( CHAR_ID.CHAR_MAGICALGIRL );
		charArray.Add ( CHAR_ID.CHAR_PROGAMER );

		charArray.Add ( CHAR_ID.CHAR_GUANYU );
		charArray.Add ( CHAR_ID.CHAR_ZHANGFEI );
		charArray.Add ( CHAR_ID.CHAR_DIAOCHAN );
		charArray.Add ( CHAR_ID.CHAR_HERMES );
		charArray.Add ( CHAR_ID.CHAR_ATHENA );
		charArray.Add ( CHAR_ID.CHAR_HADES );

		charArray.Add ( CHAR_ID.CHAR_POSEIDON );
		charArray.Add ( CHAR_ID.CHAR_GRIMREAPER );
		charArray.Add ( CHAR_ID.CHAR_GHOST );
		charArray.Add ( CHAR_ID.CHAR_PUPPET );
		charArray.Add ( CHAR_ID.CHAR_INVISIBLE );
		charArray.Add ( CHAR_ID.CHAR_WEATHERMASTER );

		charArray.Add ( CHAR_ID.CHAR_PSYCHOKINESIS );
		charArray.Add ( CHAR_ID.CHAR_ARCHER );
		charArray.Add ( CHAR_ID.CHAR_GYMNAST );
		charArray.Add ( CHAR_ID.CHAR_SWIMMER );
		charArray.Add ( CHAR_ID.CHAR_MEDUSA );
		charArray.Add ( CHAR_ID.CHAR_CENTAUR );
		
		charArray.Add ( CHAR_ID.CHAR_ENT );
		charArray.Add ( CHAR_ID.CHAR_MARATHONRUNNER );
		charArray.Add ( CHAR_ID.CHAR_ASSASSIN );
		charArray.Add ( CHAR_ID.CHAR_SKATEBOARDER );
		charArray.Add ( CHAR_ID.CHAR_CYCLIST );
		charArray.Add ( CHAR_ID.CHAR_INLINE );

		charArray.Add ( CHAR_ID.CHAR_RANDOMCHARACTER );
		charArray.Add ( CHAR_ID.CHAR_FISHERMAN );
		charArray.Add ( CHAR_ID.CHAR_SOCCER );
		charArray.Add ( CHAR_ID.CHAR_ELEMENTALIST );
		charArray.Add ( CHAR_ID.CHAR_ICEQUEEN );
		charArray.Add ( CHAR_ID.CHAR_FIGHTER );
		
		charArray.Add ( CHAR_ID.CHAR_JUGGLER );
		charArray.Add ( CHAR_ID.CHAR_DOKKAEBI );
		charArray.Add ( CHAR_ID.CHAR_FLORIST );
		charArray.Add ( CHAR_ID.CHAR_CATCHER );
		charArray.Add ( CHAR_ID.CHAR_GROOM );
		charArray.Add ( CHAR_ID.CHAR_BRIDE );

		charArray.Add ( CHAR_ID.CHAR_ORC );
		charArray.Add ( CHAR_ID.CHAR_TROLL );
		charArray.Add ( CHAR_ID.CHAR_FAIRY );
		charArray.Add ( CHAR_ID.CHAR_KID );
		charArray.Add ( CHAR_ID.CHAR_TINWOODMAN );
		charArray.Add ( CHAR_ID.CHAR_DOROTHY );
		
		charArray.Add ( CHAR_ID.CHAR_COWARDLYLION );
		charArray.Add ( CHAR_ID.CHAR_HOLMES );
		charArray.Add ( CHAR_ID.CHAR_LESTRADE );
		charArray.Add ( CHAR_ID.CHAR_CLIENT );
		charArray.Add ( CHAR_ID.CHAR_REDDRAGON );
		charArray.Add ( CHAR_ID.CHAR_BLUEDRAGON );

		charArray.Add ( CHAR_ID.CHAR_FALLENANGEL );
		charArray.Add ( CHAR_ID.CHAR_MOUNTAINDRAGON );
		charArray.Add ( CHAR_ID.CHAR_SKELETONKING );
		charArray.Add ( CHAR_ID.CHAR_FLOWERDRAGON );
		charArray.Add ( CHAR_ID.CHAR_ASTAROTH );
		charArray.Add ( CHAR_ID.CHAR_DEVILKING );
		
		charArray.Add ( CHAR_ID.CHAR_ABADDON );
		charArray.Add ( CHAR_ID.CHAR_BOYHERO );
		charArray.Add ( CHAR_ID.CHAR_MADWARRIOR );
		charArray.Add ( CHAR_ID.CHAR_ZHUGELIANG );
		charArray.Add ( CHAR_ID.CHAR_PANGTONG );
		charArray.Add ( CHAR_ID.CHAR_SIMAYI );

		charArray.Add ( CHAR_ID.CHAR_BLACKDRAGON );
		charArray.Add ( CHAR_ID.CHAR_BATTLESUITGIRL );
		charArray.Add ( CHAR_ID.CHAR_INSECTCOLLECTOR );
		charArray.Add ( CHAR_ID.CHAR_ELEVATORGIRL );
		charArray.Add ( CHAR_ID.CHAR_EMPEROR );
		charArray.Add ( CHAR_ID.CHAR_TRIBECHIEF );

		charArray.Add ( CHAR_ID.CHAR_REVIVEALGEL );
		charArray.Add ( CHAR_ID.CHAR_HOLYDRAGON );
		charArray.Add ( CHAR_ID.CHAR_ALICE );
		charArray.Add ( CHAR_ID.CHAR_HEARTQUEEN );
		charArray.Add ( CHAR_ID.CHAR_CARDSOLDIER );
		charArray.Add ( CHAR_ID.CHAR_NEWBRIDE );

		charArray.Add ( CHAR_ID.CHAR_SHARKGIRL );
		charArray.Add ( CHAR_ID.CHAR_BONEDRAGON );
		charArray.Add ( CHAR_ID.CHAR_SQUIDBOY );
		charArray.Add ( CHAR_ID.CHAR_VIRGINGHOST );
		charArray.Add ( CHAR_ID.CHAR_QUEEN );
		charArray.Add ( CHAR_ID.CHAR_ORIENTALDRAGON );

		// Map-linked characters are checked only while UNLOCK_MAP_CHARACTER is false, and then
		// only for maps whose mapDictionary entry is false. For example, with MAP_CEMETERY false,
		// ZOMBIE and MUMMY are added and later deactivated if locked. When the icon is true, none
		// of these are added, so their isActive stays as initialised.
		if ( Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MAP_CHARACTER] == false )
		{
			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_JUNGLE] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_HUNTER );
				charArray.Add ( CHAR_ID.CHAR_WOLFGIRL );
				charArray.Add ( CHAR_ID.CHAR_SORCERER );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_SPACECITY] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_SPACECOP );
				charArray.Add ( CHAR_ID.CHAR_ALIEN );
				charArray.Add ( CHAR_ID.CHAR_CYBORG );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_TOWER] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_WIZARD );
				charArray.Add ( CHAR_ID.CHAR_KNIGHT );
				charArray.Add ( CHAR_ID.CHAR_PRINCESS );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_TREE] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_SWORDMAN );
				charArray.Add ( CHAR_ID.CHAR_TROUBADO );
				charArray.Add ( CHAR_ID.CHAR_WITCH );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_CANDY] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_SANTA );
				charArray.Add ( CHAR_ID.CHAR_CUPID );
				charArray.Add ( CHAR_ID.CHAR_TOMBOY );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_CEMETERY] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_ZOMBIE );
				charArray.Add ( CHAR_ID.CHAR_MUMMY );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_CHINA] == false )
			{
				charArray.Add ( CHAR_ID.CHAR_CHINESEFAIRY );
				charArray.Add ( CHAR_ID.CHAR_XIAN );
			}

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_WINTER] == false )
				charArray.Add ( CHAR_ID.CHAR_LITTLESNOWMAN );

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_DESERT] == false )
				charArray.Add ( CHAR_ID.CHAR_MERCHANT );

			if ( Singleton<UserData>.Instance.mapDictionary[GameData.MAP_ID.MAP_BEACH] == false )
				charArray.Add ( CHAR_ID.CHAR_LIFEGUARD );
		}

		// 펫 체크,코스튬체크
		for ( int j = 0; j < petArray.Length; j ++ )
		{
			// This only clears isActive. An unlocked pet keeps the value its info entry already
			// had, so the loop never turns anything on.
			if ( getIsUnlockPet ( petArray[ j ] ) == false )
				g_mapPetInfo[ petArray[ j ] ].isActive = false;
		}

		for ( int i = 0; i < charArray.Count; i ++ )
		{
			// This applies the same one-way rule as the pet loop to every collected character.
			// Each ID must have an entry in g_mapCharacterInfo or the indexer throws.
			if ( getIsUnlockCharacter ( charArray[ i ] ) == false )
				g_mapCharacterInfo[ charArray[ i ] ].isActive = false;
		}

		// The pairs are (character, skin index). A list is used because the same character can
		// appear more than once, as WUSHU does with skins 1 and 2.
		List < KeyValuePair < GameData.CHAR_ID, int > > skinArray = new List < KeyValuePair < GameData.CHAR_ID, int > > ();
		skinArray.Add ( new KeyValuePair< GameData.CHAR_ID, int> ( GameData.CHAR_ID.CHAR_BOXER, 3 ) );
		skinArray.Add ( new KeyValuePair< GameData.CHAR_ID, int> ( GameData.CHAR_ID.CHAR_PIZZA, 2 ) );
		skinArray.Add ( new KeyValuePair< GameData.CHAR_ID, int> ( GameData.CHAR_ID.CHAR_WUSHU, 1 ) );
		skinArray.Add ( new KeyValuePair< GameData.CHAR_ID, int> ( GameData.CHAR_ID.CHAR_WUSHU, 2 ) );
		
		for ( int i = 0; i < skinArray.Count; i ++ )
		{
			// The pair's Value is used directly as an index into skinList, so it must be below
			// that character's skin count.
			if ( getIsUnlockSkin ( skinArray[ i ].Key, skinArray[ i ].Value ) == false )
				g_mapCharacterInfo[ skinArray[ i ].Key ].skinList[ skinArray[ i ].Value ].isActive = false;
		}

		// This runs after the character, pet and skin flags are settled, so it sees the final
		// unlock state.
		updateHiddenItem ();

		// Without UNLOCK_MODE, eight fixed characters are deactivated. With it, the WAVE, THIEF
		// and VOLT mode icons are set to true in memory.
		if ( Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE] == false )
		{
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_FOOTBALL ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_MUAYTHAI ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_RHYTHMIC ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_SURFER ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_VOLLEYBALL ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_SECRETAGENT ].isActive = false;

			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_FRANKENSTEIN ].isActive = false;
			g_mapCharacterInfo[ GameData.CHAR_ID.CHAR_OFFICER ].isActive = false;
		}
		else
		{
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_WAVE] = true;
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_THIEF] = true;
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_VOLT] = true;
		}


		// Both values are integers compared for inequality against stamps stored in UserData. A
		// differing stamp is what triggers each reset below, and the stamp is then overwritten so
		// the reset happens once per period.
		int nowDay = this.getNowDay ();
		int nowWeeklyMissionDay = this.getNowWeeklyMissionDay ();

		bool hasContentUpdate = false;
        // The access counter advances once per distinct getNowWeeklyMissionDay value. The exit
        // promotion is flagged only when accessDate was already at least 1 before this increment.
        // For example, a first launch moves accessDate from 0 to 1 with no promotion, and the next
        // period sets the promotion and moves it to 2. The slot reward count also resets here.
        if (Singleton<UserData>.Instance.updateAccessDate != nowWeeklyMissionDay)
        {
            if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION] == false && Singleton<UserData>.Instance.accessDate >= 1)
                Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION, true);
            
			Singleton<UserData>.Instance.accessDate ++;
            Singleton<UserData>.Instance.updateAccessDate = nowWeeklyMissionDay;
            Singleton<UserData>.Instance.setIntegerCount(GameData.INTEGER_ID.SLOT_REWARD_COUNT, 0);
			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.ACCESS_DATE, Singleton<UserData>.Instance.accessDate.ToString() );
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE, Singleton<UserData>.Instance.updateAccessDate.ToString());

            hasContentUpdate = true;
		}

		// A new period clears completion for every DUNGEON_ID, refills DUNGEON_LIFE to
		// DUNGEON_MAX_LIFE, and stamps the date so this block is skipped until the value changes
		// again. Only the completion dictionary is serialised through SaveData on this path.
		if ( Singleton<UserData>.Instance.getIntegerCount( GameData.INTEGER_ID.DUNGEON_UPDATE_DATE ) != nowWeeklyMissionDay )
		{
			foreach ( GameData.DUNGEON_ID dungeonID in Enum.GetValues( typeof( GameData.DUNGEON_ID ) ) )
				Singleton<UserData>.Instance.setDungeonCompletion ( dungeonID, 0 );

			Singleton<UserData>.Instance.setIntegerCount ( GameData.INTEGER_ID.DUNGEON_LIFE, DUNGEON_MAX_LIFE );
			Singleton<UserData>.Instance.setIntegerCount ( GameData.INTEGER_ID.DUNGEON_UPDATE_DATE, nowWeeklyMissionDay );
			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.DUNGEON_COMPLETION, Singleton<SaveData>.Instance.getDictionaryToString ( Singleton<UserData>.Instance.dungeonCompletionDictionary ) ); 

			hasContentUpdate = true;
		}

		// 일일미션 리스트가 없으면 (첫 플레이)
		if ( Singleton<UserData>.Instance.dailyMissionDataList.Count == 0 )
			this.initDailyMission ( nowDay );
		else 
		{
			// IS_UPDATE_DAILY_MISSION gates a one-time pass. The list is rebuilt only if the
			// reward was already collected, and then the icon is set so this branch is not taken
			// again. After that, the else branch rebuilds only when the day changed and the reward
			// was collected, so an unclaimed mission list survives a day change.
			if ( Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPDATE_DAILY_MISSION] == false )
			{
				// 보상을 받지 않은 상태가 아니라면 
				if ( Singleton<UserData>.Instance.isGetDailyMissionReward == true )
					this.initDailyMission ( nowDay );

				Singleton<UserData>.Instance.updateIconNew ( GameData.ICON_ID.IS_UPDATE_DAILY_MISSION, true ); // 최초 1회만 UPDATE (unity)
			}
			else 
			{
				if ( Singleton<UserData>.Instance.missionDailyCompleteDate != nowDay && Singleton<UserData>.Instance.isGetDailyMissionReward == true )
					this.initDailyMission ( nowDay );
			}
		}

		// Missions are switched on whichever daily-mission branch ran.
		Singleton<GameData>.Instance.isActiveMission = true;

		// 데일리 미션 (날짜 지났으면 초기화, 다시 미션 부여, 연속출석횟수 초기화) 
		if ( Singleton<UserData>.Instance.dailyCompleteDate < nowDay && Singleton<UserData>.Instance.isDailyComplete == true && Singleton<UserData>.Instance.dailyMissionDate < nowDay )
		{
			// This is reached only when the daily run was completed, its completion date is before
			// today, and dailyMissionDate is before today. For example, a run completed on day 10
			// resets on day 11, and setting dailyMissionDate to 11 stops a second reset that day.
			// PVP_NEW is flagged along with the reset.
			Singleton<UserData>.Instance.isDailyComplete = false;
			Singleton<UserData>.Instance.dailyCount = 0;
			Singleton<UserData>.Instance.dailyMissionDate = nowDay;

			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.IS_DAILY_COMPLETE, Singleton<UserData>.Instance.isDailyComplete.ToString () );
			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.DAILY_COUNT, Singleton<UserData>.Instance.dailyCount.ToString () );
			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.DAILY_MISSION_DATE, Singleton<UserData>.Instance.dailyMissionDate.ToString () );

			hasContentUpdate = true;

			Singleton<UserData>.Instance.updateIconNew( GameData.ICON_ID.PVP_NEW, true );
		}

		// This runs when the saved version differs from VERSION. Each pet level above 1 is copied
		// into petLevelDictionary; level-1 pets are not written, so they get no entry from this
		// pass. The dictionary and the new version are then saved so the copy happens once per
		// version change.
		if ( Singleton<UserData>.Instance.version != Singleton<GameData>.Instance.VERSION )
		{
			foreach ( KeyValuePair<GameData.PET_ID, string> petItem in Singleton<UserData>.Instance.petDictionary )
			{
				int petLevel = Singleton<UserData>.Instance.getPetLevel( petItem.Key );

				if ( petLevel > 1 )
					Singleton<UserData>.Instance.petLevelDictionary[ petItem.Key ] = petLevel;
			}

			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.PET_LEVEL, Singleton<SaveData>.Instance.getDictionaryToString ( Singleton<UserData>.Instance.petLevelDictionary ) );

			Singleton<UserData>.Instance.version = Singleton<GameData>.Instance.VERSION;
			Singleton<SaveData>.Instance.setData ( SaveData.SAVE_DATA.VERSION, Singleton<UserData>.Instance.version );

			hasContentUpdate = true;
		}

		// eventICon
		_eventMissionList.Add ( new EventMissionInfo ( EVENT_MISSION_TYPE.TOTAL, 1000 ) );
		// These five event missions are appended rather than assigned, so the list reaches exactly
		// five entries only if it was empty before Awake. Each pairs a type with its target, such
		// as TOTAL with 1000 and GOLDPIG with 3.
		_eventMissionList.Add ( new EventMissionInfo ( EVENT_MISSION_TYPE.GOLDPIG, 3 ) );
		_eventMissionList.Add ( new EventMissionInfo ( EVENT_MISSION_TYPE.BONUS, 2 ) );
		_eventMissionList.Add ( new EventMissionInfo ( EVENT_MISSION_TYPE.PET, 1500 ) );
        _eventMissionList.Add(new EventMissionInfo(EVENT_MISSION_TYPE.GEMDUCK, 2));

		// Individual setData calls above only stage values; the flush happens once, and only when
		// at least one reset branch set hasContentUpdate.
		if ( hasContentUpdate == true )
			Singleton<SaveData>.Instance.updateSaveData();
	}

	#region Public Methods

	/// <summary>
	/// An icon with no entry reads as false, so callers do not need to seed the dictionary first.
	/// </summary>
	public bool getIconNew ( GameData.ICON_NEW iconNew )
	{
		if ( _iconNewDictionary.ContainsKey ( iconNew ) == false )
			return false;

		return _iconNewDictionary[iconNew];	
	}

	/// <summary>
	/// This sets the flag in memory only; nothing here passes it to SaveData.
	/// </summary>
	public void setIconNew ( GameData.ICON_NEW iconNew, bool isNew )
	{
		_iconNewDictionary[iconNew] = isNew;
	}

	/// <summary>
	/// Sums the stored level value of every stage mode. For example, two stages at 3 and 2 give 5,
	/// and an empty dictionary gives 0.
	/// </summary>
	public int getStageModeStar()
	{
		int star = 0;

		foreach( KeyValuePair < GameData.STAGE_MODE_ID, int > itr in Singleton<UserData>.Instance.stageModeLevelDic )
			star = star + itr.Value;

		return star;
	}

	public void setGameDebugText( string text )
	{
		// Forwards the text to the GameUIManager component on spriteMgr.GameUI. That object must
		// carry the component, or GetComponent returns null.
		spriteMgr.GameUI.GetComponent < GameUIManager > ().setGameDebugText ( text );
	}
    
	// 요일별 최대 출현값
	public int getMaxDungeonCompletion ( DayOfWeek week )
	{
		// Saturday and Sunday allow 1 completion per dungeon; every other day allows 2.
		if ( week == DayOfWeek.Saturday || week == DayOfWeek.Sunday )
			return 1;

		return 2;
	}

	// 던젼 회차로 요일 확인
	public DayOfWeek getDungeonWeek ( GameData.DUNGEON_ID dungeonID )
	{
		// This is the reverse of getWeekDungeon for the three weekday dungeons. Any other ID falls
		// back to Sunday.
		switch ( dungeonID )
		{
			case GameData.DUNGEON_ID.SOILEDCITY: return DayOfWeek.Tuesday;
			case GameData.DUNGEON_ID.HELLCITY:	 return DayOfWeek.Thursday;
			case GameData.DUNGEON_ID.SPACECITY:  return DayOfWeek.Wednesday;
        }

		return DayOfWeek.Sunday;
	}

	// 요일별 던전
	public GameData.DUNGEON_ID getWeekDungeon ( DayOfWeek week )
	{
        // Days without their own dungeon fall back to SOILEDCITY. isActiveDungeon only calls this
        // for Tuesday, Wednesday and Thursday.
        if ( week == DayOfWeek.Tuesday )
            return GameData.DUNGEON_ID.SOILEDCITY;
        else if ( week == DayOfWeek.Thursday )
            return GameData.DUNGEON_ID.HELLCITY;
        else if ( week == DayOfWeek.Wednesday )
            return GameData.DUNGEON_ID.SPACECITY;

		return GameData.DUNGEON_ID.SOILEDCITY;
	}

	// 이벤트 완료 여부
	public bool getIsCompleteEvent()
	{
		// 에그 이벤트
		if ( Singleton<UserData>.Instance.getEventData ( GameData.EVENT_ID.EVENT_COMPLETE_COUNT ) >= EVENT_RICECAKE_MAX_GIFT )
			return true;

		// Reaches this false result whenever EVENT_COMPLETE_COUNT is still below
		// EVENT_RICECAKE_MAX_GIFT.
		return false;
	}

	// 조각 수령여부
	public bool getIsCompleteEventItemPiece()
	{
		// Returns true only when QUEEN, EMPEROR and TOAD are all unlocked; any one still locked
		// gives false.
		if ( Singleton<GameData>.Instance.getIsUnlockCharacter( GameData.CHAR_ID.CHAR_QUEEN ) == true && Singleton<GameData>.Instance.getIsUnlockCharacter( GameData.CHAR_ID.CHAR_EMPEROR ) == true && Singleton<GameData>.Instance.getIsUnlockPet( PET_ID.PET_TOAD ) == true )
			return true;

		return false;
	}

	// 조각 순서
	public int getEventItemIndex()
	{
		// QUEEN is checked before TOAD, so an unlocked QUEEN gives 3 whatever the pet's state.
		// TOAD alone gives 2, and neither gives 1.
		if ( Singleton<GameData>.Instance.getIsUnlockCharacter( GameData.CHAR_ID.CHAR_QUEEN ) == true )
			return 3;
		else if ( Singleton<GameData>.Instance.getIsUnlockPet( PET_ID.PET_TOAD ) == true )
			return 2;

		return 1;
	}

	// 조각 최대 갯수
	public int getMaxEventPiece ( int sequence )
	{
		// Sequence 1 needs 4 pieces; every other sequence, including 0 or negative values, needs
		// 6.
		if ( sequence == 1 )
			return 4;
		
		return 6;
	}

	// 던전 활성화
	public bool isActiveDungeon()
	{
		// DateTime.Today uses the device's local date. From Tuesday to Thursday, only that day's
		// dungeon is compared with the cap of 2; for example, Tuesday with SOILEDCITY at 1
		// completion returns true. On weekends, any dungeon below 1 completion returns true.
		// Monday and Friday always return false.
		DayOfWeek week = DateTime.Today.DayOfWeek;

		if ( week == DayOfWeek.Tuesday )
		{
			int nCompletionSoiled = Singleton<UserData>.Instance.getDungeonCompletion ( getWeekDungeon( week ) );

			if ( nCompletionSoiled < getMaxDungeonCompletion( week ) )
				return true;
		}
		else if ( week == DayOfWeek.Wednesday )
		{
			int nCompletionSpace = Singleton<UserData>.Instance.getDungeonCompletion ( getWeekDungeon( week ) );

			if ( nCompletionSpace < getMaxDungeonCompletion( week ) )
				return true;
		}
		else if ( week == DayOfWeek.Thursday )
		{
			int nCompletionHell = Singleton<UserData>.Instance.getDungeonCompletion ( getWeekDungeon( week ) );

			if ( nCompletionHell < getMaxDungeonCompletion( week ) )
				return true;
		}
		else if ( week == DayOfWeek.Saturday || week == DayOfWeek.Sunday )
		{
			foreach ( GameData.DUNGEON_ID dungeonID in Enum.GetValues( typeof( GameData.DUNGEON_ID ) ) )
			{
				int nCompletion = Singleton<UserData>.Instance.getDungeonCompletion ( dungeonID );

				if ( nCompletion < getMaxDungeonCompletion( week ) )
					return true;
			}
		}

		return false;
	}

	public void updateEventEgg ()
	{
		// Once the vacation event is marked complete, the method returns at once. The button is
		// hidden a single time and later calls skip the lookups.
		if ( this._isCompleteVacationEvent == true )
			return;

		int eventDate = Singleton<UserData>.Instance.getEventData ( GameData.EVENT_ID.EGG_EVENT_DATE );
		int eventCompleteDate = Singleton<UserData>.Instance.getEventData ( GameData.EVENT_ID.EGG_EVENT_COMPLETE_DATE );
		int eventWeek = Singleton<UserData>.Instance.getEventData ( GameData.EVENT_ID.MELON_EVENT_WEEK );

		// Reaching EVENT_SUMMERVACATION_MAX_WEEK latches the completion flag and hides the event
		// button.
		if ( eventWeek >= EVENT_SUMMERVACATION_MAX_WEEK )
		{
			this._isCompleteVacationEvent = true;
			Singleton<GameData>.Instance.spriteMgr.eventButton.SetActive ( false );
		}
		else
		{
			// The notice animation plays only while the egg event date differs from its completion
			// date and at least one GOLD_HAMMER is held.
			if ( eventDate != eventCompleteDate && Singleton<UserData>.Instance.getEventData ( GameData.EVENT_ID.GOLD_HAMMER ) > 0 ) // 최초 1회
				Singleton<GameData>.Instance.spriteMgr.eventButtonNew.GetComponent < NewEffectManager > ().showNoticeAnimation ();
		}
	}

	#endregion

	#region Private Methods

	/// <summary>
	/// Overwrites currencies, scores, counts, unlocks and bonus flags in UserData with fixed
	/// values, replacing whatever the player had.
	/// </summary>
	private void _setDebugData()
	{
		Singleton<UserData>.Instance.gemCount = 50000;
		Singleton<UserData>.Instance.BestScore = 400;
		Singleton<UserData>.Instance.TotalScore = 30000;
		Singleton<UserData>.Instance.crystalCount = 10000;
		Singleton<UserData>.Instance.attendSetCount = 11;

		Singleton<UserData>.Instance.coinCount = 500000;
		Singleton<UserData>.Instance.weeklyItemCount = 139;

		Singleton<UserData>.Instance.setIntegerCount ( GameData.INTEGER_ID.SLOT_REWARD_COUNT, 1, true );
		Singleton<UserData>.Instance.setTicketCount(GameData.TICKET_ID.SKIN, 5);

		Singleton<UserData>.Instance.setEventData ( GameData.EVENT_ID.EVENT_ITEM_COUNT, 100 );

		Singleton<UserData>.Instance.updateCharUnlock ( CHAR_ID.CHAR_DEVIL, true );
		Singleton<UserData>.Instance.updateCharUnlock ( CHAR_ID.CHAR_BABYSITTER, true );
		Singleton<UserData>.Instance.updateCharUnlock ( CHAR_ID.CHAR_KUNGFU, true );

		Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.B] = true;
		Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.O] = true;
		Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.N] = true;
		Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.U] = true;
		Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.S] = true;

		Singleton<UserData>.Instance.updateOnOff ( GameData.ONOFF_ID.NEXT_ELEVATOR, true, true );
	}

	public void updateCharacterTitleAnimation()
	{
		GameData.CHAR_ID selectedCharID = this.SelectCharacter;
		string titleID = Singleton<UserData>.Instance.getCharTitleSelect ( selectedCharID );

		// Returns before the lookup when getCharTitleSelect gives an empty string. The nested
		// indexers below then throw if the selected character or title ID has no condition entry.
		if ( titleID == string.Empty )
			return;

		CharacterTitleConditionInfo conditionInfo = this.characterTitleConditionDic[ selectedCharID ][ titleID ];

		if ( conditionInfo.type == GameData.CHARACTER_TITLE_TYPE.SPECIAL )
		{

		}
		else if ( conditionInfo.type == GameData.CHARACTER_TITLE_TYPE.HIDDEN )
		{

		}
	}

	#endregion
}
