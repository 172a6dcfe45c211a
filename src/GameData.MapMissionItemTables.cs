/*
 * Builds fixed in-memory lookup tables from literal values: one entry per map, tiered missions
 * grouped by mission type, pet-experience items, ordinary items, and skin entries for one
 * character. Each private method creates a new collection, assigns it to a GameData field and
 * fills it. No method reads another's table, so they can run in any order, but a table holds none
 * of this data until its own method has run. Calling a method again builds a new instance, so any
 * reference taken earlier still points at the old collection.
 */
using System.Collections.Generic;

public partial class GameData  : Singleton<GameData> {
  /// <summary>
  /// Fills g_mapMapInfo with one MapAniInfo per MAP_ID using indexer assignment. Unlike Add, this
  /// replaces an existing key instead of throwing, so a repeated key would silently keep only its
  /// last entry. Each entry passes its own key again as the first constructor argument; keep the
  /// two matched when adding a map.
  /// </summary>
  private void _initMap()
  {
    g_mapMapInfo = new Dictionary<MAP_ID, MapAniInfo>();
    // MAP_CITY is the only entry whose third and fourth arguments are both 0. The other maps use
    // 100000 or 200000 for the third and 5000, 10000 or 15000 for the fourth.
    g_mapMapInfo[MAP_ID.MAP_CITY] = new MapAniInfo(MAP_ID.MAP_CITY, UNLOCK_TYPE.TOTAL, 0, 0, "city", 0);
    // MAP_JUNGLE is the only map with 100000 as its third argument and the only one with a
    // non-zero last argument (60).
    g_mapMapInfo[MAP_ID.MAP_JUNGLE] = new MapAniInfo(MAP_ID.MAP_JUNGLE, UNLOCK_TYPE.TOTAL, 100000, 5000, "jungle", 60);
    g_mapMapInfo[MAP_ID.MAP_SPACECITY] = new MapAniInfo(MAP_ID.MAP_SPACECITY, UNLOCK_TYPE.TOTAL, 200000, 5000, "spacecity", 0);
    g_mapMapInfo[MAP_ID.MAP_TOWER] = new MapAniInfo(MAP_ID.MAP_TOWER, UNLOCK_TYPE.TOTAL, 200000, 5000, "infinitetower", 0);
    g_mapMapInfo[MAP_ID.MAP_TREE] = new MapAniInfo(MAP_ID.MAP_TREE, UNLOCK_TYPE.TOTAL, 200000, 5000, "infinitetree", 0);
    g_mapMapInfo[MAP_ID.MAP_CANDY] = new MapAniInfo(MAP_ID.MAP_CANDY, UNLOCK_TYPE.TOTAL, 200000, 5000, "candycountry", 0);
    g_mapMapInfo[MAP_ID.MAP_CEMETERY] = new MapAniInfo(MAP_ID.MAP_CEMETERY, UNLOCK_TYPE.TOTAL, 200000, 5000, "cemetery", 0);
    g_mapMapInfo[MAP_ID.MAP_CHINA] = new MapAniInfo(MAP_ID.MAP_CHINA, UNLOCK_TYPE.TOTAL, 200000, 15000, "china", 0);
    g_mapMapInfo[MAP_ID.MAP_WINTER] = new MapAniInfo(MAP_ID.MAP_WINTER, UNLOCK_TYPE.TOTAL, 200000, 15000, "winter", 0);
    g_mapMapInfo[MAP_ID.MAP_ARCADE] = new MapAniInfo(MAP_ID.MAP_ARCADE, UNLOCK_TYPE.TOTAL, 200000, 5000, "arcadetower", 0);
    g_mapMapInfo[MAP_ID.MAP_DESERT] = new MapAniInfo(MAP_ID.MAP_DESERT, UNLOCK_TYPE.TOTAL, 200000, 10000, "desert", 0);
    g_mapMapInfo[MAP_ID.MAP_PARK] = new MapAniInfo(MAP_ID.MAP_PARK, UNLOCK_TYPE.TOTAL, 200000, 10000, "park", 0);
    g_mapMapInfo[MAP_ID.MAP_BEACH] = new MapAniInfo(MAP_ID.MAP_BEACH, UNLOCK_TYPE.TOTAL, 200000, 10000, "beach", 0);
  }

  /// <summary>
  /// Builds one list per MISSION_TYPE key. List order matters because the first constructor
  /// argument counts up from 1, so the entry at list index i carries i+1. For example, index 0 of
  /// BEST holds 1 and index 14 holds 15. Keep the numbering without gaps when inserting tiers so
  /// that position and number stay matched.
  /// </summary>
  private void _initMission() {
    // Each list is created under its key before any Add on that key. Indexing a key that has not
    // been assigned yet would throw KeyNotFoundException.
    g_mapMissionInfo = new Dictionary<MISSION_TYPE, List<MissionInfo>>();

    //ハイスコア
    g_mapMissionInfo[MISSION_TYPE.BEST] = new List<MissionInfo>();
    // For BEST, the second argument rises by 50 from 100 to 600 (entries 1 to 11), then by 100 up
    // to 1000. The third argument is fixed at 3. The fourth is 50 for entries 1 to 5, 60 for 6 to
    // 10, and 70 for 11 to 15.
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(1, 100, 3, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(2, 150, 3, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(3, 200, 3, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(4, 250, 3, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(5, 300, 3, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(6, 350, 3, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(7, 400, 3, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(8, 450, 3, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(9, 500, 3, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(10, 550, 3, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(11, 600, 3, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(12, 700, 3, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(13, 800, 3, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(14, 900, 3, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.BEST].Add(new MissionInfo(15, 1000, 3, 70, MODE_ID.NORMAL));

    //通算スコア
    g_mapMissionInfo[MISSION_TYPE.TOTAL] = new List<MissionInfo>();
    // For TOTAL, the second and third arguments are equal in every entry, from 500 up to 93000;
    // BEST and MODE differ because their third argument is always 3. The fourth argument climbs in
    // steps of 10 from 50 to 100: 60 covers entries 6 to 11, and 100 covers entries 27 to 30.
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(1, 500, 500, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(2, 1000, 1000, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(3, 1500, 1500, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(4, 2500, 2500, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(5, 3500, 3500, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(6, 4500, 4500, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(7, 6000, 6000, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(8, 7500, 7500, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(9, 9500, 9500, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(10, 11000, 11000, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(11, 13000, 13000, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(12, 16000, 16000, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(13, 18000, 18000, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(14, 21000, 21000, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(15, 24000, 24000, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(16, 27000, 27000, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(17, 31000, 31000, 80, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(18, 34000, 34000, 80, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(19, 38000, 38000, 80, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(20, 42000, 42000, 80, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(21, 46000, 46000, 80, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(22, 51000, 51000, 90, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(23, 55000, 55000, 90, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(24, 60000, 60000, 90, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(25, 65000, 65000, 90, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(26, 71000, 71000, 90, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(27, 76000, 76000, 100, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(28, 82000, 82000, 100, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(29, 87000, 87000, 100, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.TOTAL].Add(new MissionInfo(30, 93000, 93000, 100, MODE_ID.NORMAL));

    //PVPウィン数
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN] = new List<MissionInfo>();
    // For PVP_WIN, the second and third arguments are again equal. The gap between consecutive
    // values grows by 10 each tier, so tier n holds 5·n·(n+1). For example, tier 4 gives 5·4·5 =
    // 100 and tier 15 gives 5·15·16 = 1200. The fourth argument is 50, 60 or 70, changing every
    // five tiers.
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(1, 10, 10, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(2, 30, 30, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(3, 60, 60, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(4, 100, 100, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(5, 150, 150, 50, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(6, 210, 210, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(7, 280, 280, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(8, 360, 360, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(9, 450, 450, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(10, 550, 550, 60, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(11, 660, 660, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(12, 780, 780, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(13, 910, 910, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(14, 1050, 1050, 70, MODE_ID.NORMAL));
    g_mapMissionInfo[MISSION_TYPE.PVP_WIN].Add(new MissionInfo(15, 1200, 1200, 70, MODE_ID.NORMAL));

    //モードスコア
    g_mapMissionInfo[MISSION_TYPE.MODE] = new List<MissionInfo>();
    // MODE is the only list that uses a MODE_ID other than NORMAL. It rotates through TIME_ATTACK,
    // WAVE and MEGAVOLT, so entry n is TIME_ATTACK when n mod 3 is 1 (entries 1, 4, 7, 10, 13).
    // Within each mode, the second argument moves steadily: TIME_ATTACK falls from 3000 to 2200 by
    // 200, WAVE rises from 100 to 500 by 100, and MEGAVOLT rises from 150 to 350 by 50.
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(1, 3000, 3, 40, MODE_ID.TIME_ATTACK));//タイムアタック
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(2, 100, 3, 40, MODE_ID.WAVE));//ウェーブサバイバル
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(3, 150, 3, 40, MODE_ID.MEGAVOLT));//  メガボルティック
    // The fourth argument goes up by 10 for each group of three entries, from 40 to 80, so all
    // three modes in a group share the same value.
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(4, 2800, 3, 50, MODE_ID.TIME_ATTACK));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(5, 200, 3, 50, MODE_ID.WAVE));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(6, 200, 3, 50, MODE_ID.MEGAVOLT));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(7, 2600, 3, 60, MODE_ID.TIME_ATTACK));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(8, 300, 3, 60, MODE_ID.WAVE));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(9, 250, 3, 60, MODE_ID.MEGAVOLT));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(10, 2400, 3, 70, MODE_ID.TIME_ATTACK));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(11, 400, 3, 70, MODE_ID.WAVE));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(12, 300, 3, 70, MODE_ID.MEGAVOLT));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(13, 2200, 3, 80, MODE_ID.TIME_ATTACK));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(14, 500, 3, 80, MODE_ID.WAVE));
    g_mapMissionInfo[MISSION_TYPE.MODE].Add(new MissionInfo(15, 350, 3, 80, MODE_ID.MEGAVOLT));
  }

  /// <summary>
  /// The bool and int arguments appear only in two pairings: true with 3, or false with 0. Only
  /// BASEBALLS and BOUQUET use true and 3; the other eight entries use false and 0.
  /// </summary>
  private void _initPetExpItem()
  {
    g_mapPetExpItemInfo = new Dictionary<PET_EXP_ITEM_ID, PetExpItemInfo>();
    // As in _initMap, each key is repeated as the first constructor argument. The string is the
    // lower-case form of the enum name.
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.DINOSAUREGG] = new PetExpItemInfo(PET_EXP_ITEM_ID.DINOSAUREGG, "dinosauregg", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SLED] = new PetExpItemInfo(PET_EXP_ITEM_ID.SLED, "sled", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BASEBALLS] = new PetExpItemInfo(PET_EXP_ITEM_ID.BASEBALLS, "baseballs", true, 3);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.TREELIFE] = new PetExpItemInfo(PET_EXP_ITEM_ID.TREELIFE, "treelife", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.ARMPAD] = new PetExpItemInfo(PET_EXP_ITEM_ID.ARMPAD, "armpad", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BAND] = new PetExpItemInfo(PET_EXP_ITEM_ID.BAND, "band", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BOUQUET] = new PetExpItemInfo(PET_EXP_ITEM_ID.BOUQUET, "bouquet", true, 3);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SWISSKNIFE] = new PetExpItemInfo(PET_EXP_ITEM_ID.SWISSKNIFE, "swissknife", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.HAT] = new PetExpItemInfo(PET_EXP_ITEM_ID.HAT, "hat", false, 0);
    g_mapPetExpItemInfo[PET_EXP_ITEM_ID.MASK] = new PetExpItemInfo(PET_EXP_ITEM_ID.MASK, "mask", false, 0);
  }

  /// <summary>
  /// Fills g_mapItemInfo with 25 ItemInfo entries using the same bool/int pairing as the
  /// pet-experience items. Indexer assignment means a repeated ITEM_ID would overwrite the earlier
  /// entry without any error.
  /// </summary>
  private void _initItem()
  {
    g_mapItemInfo = new Dictionary<ITEM_ID, ItemInfo>();
    // Eight entries pass true and 3: EARTHWORM, GLOVE, JOYSTICK, MOUSE, SOCCERBALL, JUGGLING,
    // KNUCKLE and HELMET. The remaining seventeen pass false and 0.
    g_mapItemInfo[ITEM_ID.EARTHWORM] = new ItemInfo(ITEM_ID.EARTHWORM, "earthworm", true, 3);
    g_mapItemInfo[ITEM_ID.GLOVE] = new ItemInfo(ITEM_ID.GLOVE, "glove", true, 3);
    g_mapItemInfo[ITEM_ID.JOYSTICK] = new ItemInfo(ITEM_ID.JOYSTICK, "joystick", true, 3);
    g_mapItemInfo[ITEM_ID.LUXURYWATCH] = new ItemInfo(ITEM_ID.LUXURYWATCH, "luxurywatch", false, 0);
    g_mapItemInfo[ITEM_ID.MOUSE] = new ItemInfo(ITEM_ID.MOUSE, "mouse", true, 3);
    g_mapItemInfo[ITEM_ID.PIRI] = new ItemInfo(ITEM_ID.PIRI, "piri", false, 0);
    g_mapItemInfo[ITEM_ID.POTION] = new ItemInfo(ITEM_ID.POTION, "potion", false, 0);
    g_mapItemInfo[ITEM_ID.REVOLVER] = new ItemInfo(ITEM_ID.REVOLVER, "revolver", false, 0);
    g_mapItemInfo[ITEM_ID.SOCCERBALL] = new ItemInfo(ITEM_ID.SOCCERBALL, "soccerball", true, 3);
    g_mapItemInfo[ITEM_ID.TELESCOPE] = new ItemInfo(ITEM_ID.TELESCOPE, "telescope", false, 0);
    g_mapItemInfo[ITEM_ID.GLASSSHOES] = new ItemInfo(ITEM_ID.GLASSSHOES, "glassshoes", false, 0);
    g_mapItemInfo[ITEM_ID.HANDFAN] = new ItemInfo(ITEM_ID.HANDFAN, "handfan", false, 0);
    g_mapItemInfo[ITEM_ID.TEETH] = new ItemInfo(ITEM_ID.TEETH, "teeth", false, 0);
    g_mapItemInfo[ITEM_ID.TIARA] = new ItemInfo(ITEM_ID.TIARA, "tiara", false, 0);
    g_mapItemInfo[ITEM_ID.VOODOODOLL] = new ItemInfo(ITEM_ID.VOODOODOLL, "voodoodoll", false, 0);
    g_mapItemInfo[ITEM_ID.BLOODJUICE] = new ItemInfo(ITEM_ID.BLOODJUICE, "bloodjuice", false, 0);
    g_mapItemInfo[ITEM_ID.COMPANIONDOG] = new ItemInfo(ITEM_ID.COMPANIONDOG, "companiondog", false, 0);
    g_mapItemInfo[ITEM_ID.JUGGLING] = new ItemInfo(ITEM_ID.JUGGLING, "juggling", true, 3);
    g_mapItemInfo[ITEM_ID.CAMOUFLAGECREAM] = new ItemInfo(ITEM_ID.CAMOUFLAGECREAM, "camouflagecream", false, 0);
    g_mapItemInfo[ITEM_ID.MONKEY] = new ItemInfo(ITEM_ID.MONKEY, "monkey", false, 0);
    g_mapItemInfo[ITEM_ID.KNUCKLE] = new ItemInfo(ITEM_ID.KNUCKLE, "knuckle", true, 3);
    g_mapItemInfo[ITEM_ID.SWORD] = new ItemInfo(ITEM_ID.SWORD, "sword", false, 0);
    g_mapItemInfo[ITEM_ID.HELMET] = new ItemInfo(ITEM_ID.HELMET, "helmet", true, 3);
    g_mapItemInfo[ITEM_ID.DISGUISEKIT] = new ItemInfo(ITEM_ID.DISGUISEKIT, "disguisekit", false, 0);
    g_mapItemInfo[ITEM_ID.BANKROLL] = new ItemInfo(ITEM_ID.BANKROLL, "bankroll", false, 0);
  }

  /// <summary>
  /// Uses a List instead of a dictionary, so the same CHAR_ID can appear more than once. Entries
  /// are told apart by the character together with the second argument, not by the character alone.
  /// </summary>
  private void _initCharacterUnlockSkin()
  {
    _characterSkinUnlockInfoList = new List<CharacterSkinUnlockInfo>();
    // CHAR_WUSHU has two entries, numbered 1 and 2. Both use SKIN_UNLOCK_TYPE.TEAM, with last
    // arguments 800 and 1200, so the higher-numbered entry carries the larger value.
    _characterSkinUnlockInfoList.Add(new CharacterSkinUnlockInfo(CHAR_ID.CHAR_WUSHU, 1, SKIN_UNLOCK_TYPE.TEAM, 800));
    _characterSkinUnlockInfoList.Add(new CharacterSkinUnlockInfo(CHAR_ID.CHAR_WUSHU, 2, SKIN_UNLOCK_TYPE.TEAM, 1200));
  }
}
