/*
 * Builds the character catalogue. The one method fills the shared g_mapCharacterInfo dictionary
 * with one CharacterAniInfo per CHAR_ID, appends CharacterSkinInfo entries to the skinList of
 * characters that have extra skins, and finally gives every entry a running sequence number. Each
 * character is assigned before any skin or pet condition is attached to it, because those later
 * lines fetch the entry back through the dictionary indexer. The method starts from a new
 * dictionary, so after it runs the table holds exactly what these assignments set. The sequence
 * numbers depend on the order in which the dictionary enumerates its entries when the closing loop
 * runs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;

using UnityEngine;

using LitJson;



public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Reads no input: everything comes from literals in the body. Each CharacterAniInfo call
    /// takes, in order, the CHAR_ID key again, a name string, three integers, an UNLOCK_TYPE, a
    /// bool, another integer, a CHAR_SPECIAL_TYPE and a float. Which of the three integers is
    /// non-zero follows the UNLOCK_TYPE across the whole table. BEST uses the first of them, TOTAL
    /// and PET use the second, the rest use the third, and RANDOM leaves all three at zero. When
    /// adding a character, copy a neighbour with the same UNLOCK_TYPE.
    /// </summary>
    private void _initCharacterAndroid()
    {
        // A fresh dictionary replaces whatever the field held before. Running the method again
        // therefore drops every earlier CharacterAniInfo, together with the skins and sequence
        // numbers set on it, and rebuilds the whole table. Any code that kept a reference to an
        // old entry keeps seeing that old object, not the new one.
        g_mapCharacterInfo = new Dictionary<CHAR_ID,CharacterAniInfo>();
        // CHAR_RANDOM is the only entry with UNLOCK_TYPE.RANDOM; its three integers, the integer
        // after the bool and the float are all zero. Entries are stored through the indexer setter
        // rather than Add. If a key were assigned twice, the later object would silently replace
        // the earlier one instead of throwing, and any skins already added to the earlier object
        // would go with it.
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOM] = new CharacterAniInfo(CHAR_ID.CHAR_RANDOM,                                                   "random",                   0,			    		0,                     		0,		      UNLOCK_TYPE.RANDOM, false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The UNLOCK_TYPE.BEST entries run from here to CHAR_BUNNY. In that block the third
        // argument climbs by 100 per line: salesman 0, cheerleader 100, sheriff 200, boxer 300,
        // tennis 400, vampire 500, taekwondo 600, bunny 700. The fourth and fifth arguments stay 0
        // throughout. The salesman is the one BEST entry with 0 in the third slot, so all of its
        // integers are zero, as for CHAR_RANDOM.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN] = new CharacterAniInfo( CHAR_ID.CHAR_SALESMAN,                                              "salesman",                 0,                         0,                             0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // A skin line only works after its character line has run. The indexer get throws
        // KeyNotFoundException for a key that is not yet in the dictionary, and Add needs the
        // constructor to have left skinList ready to take items. The second argument is a
        // per-character skin number: it starts at 1 and counts up by one for each further skin of
        // the same character.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESMAN, 1,                               "vacationbusinessman",      UNLOCK_TYPE.GEM,       200,    true ));
        // List.Add appends, so skinList holds the skins in the order of these lines. For the
        // salesman that is numbers 1, 2 and 3, carrying 200, 600 and 1000 in that order.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESMAN, 2,                               "success",                  UNLOCK_TYPE.GEM,       600,    true ));
        // Every CharacterSkinInfo in this method passes UNLOCK_TYPE.GEM and ends with true. Only
        // the skin number, the name string and the integer differ from one skin to the next.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESMAN, 3,                               "littlebusinessman",        UNLOCK_TYPE.GEM,      1000,    true ));
        // At 100 the cheerleader is one BEST step above the salesman. Its three skins, 1000, 600
        // and 1200, show that a skin's integer is set for each skin on its own.
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER] = new CharacterAniInfo( CHAR_ID.CHAR_CHEERLEADER,                                         "cheerleader",               100,            0,                             0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_CHEERLEADER, 1,                          "bikinicheerleader",         UNLOCK_TYPE.GEM,      1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_CHEERLEADER, 2,                          "hanbokcheerleader",         UNLOCK_TYPE.GEM,       600,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_CHEERLEADER, 3,                          "chinesedress",              UNLOCK_TYPE.GEM,      1200,    true ));
        // The sheriff has two skins, numbered 1 and 2. The number of skins per character ranges
        // from none to three in this table. A character without skin lines keeps skinList exactly
        // as its constructor built it.
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF] = new CharacterAniInfo(    CHAR_ID.CHAR_SHERIFF,                                        	   "sheriff",                   200,    0,                              0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF].skinList.Add(new CharacterSkinInfo(    CHAR_ID.CHAR_SHERIFF,   1,                             "wanderersheriff",           UNLOCK_TYPE.GEM,       600,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF].skinList.Add(new CharacterSkinInfo(    CHAR_ID.CHAR_SHERIFF,   2,                             "sheriffgirl",               UNLOCK_TYPE.GEM,      1000,    true ));
        // Two of the boxer's three skins carry the same integer, 1000. Skins are told apart by
        // their number and name string, not by that value.
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER] = new CharacterAniInfo(CHAR_ID.CHAR_BOXER,                                                    "boxer",                     300,    0,                              0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, 1,                                   "championboxer",             UNLOCK_TYPE.GEM,       400,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, 2,                                   "legend",                    UNLOCK_TYPE.GEM,      1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, 3,                                   "goldenboxer",               UNLOCK_TYPE.GEM,      1000,    true ));
        // The tennis player is the BEST entry at 400 and has a single skin. A lone skin is still
        // numbered 1, in line with every other character here.
        g_mapCharacterInfo[CHAR_ID.CHAR_TENNIS] = new CharacterAniInfo(CHAR_ID.CHAR_TENNIS,                                                 "tennis",                    400,    0,                              0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TENNIS].skinList.Add(new CharacterSkinInfo(    CHAR_ID.CHAR_TENNIS, 1,                             "victorioustennis",          UNLOCK_TYPE.GEM,       600,    true ));
        // The vampire's two skins carry 1000 and then 1500.
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE] = new CharacterAniInfo(    CHAR_ID.CHAR_VAMPIRE,                                        	   "vampire",                   500,    0,                              0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE].skinList.Add(new CharacterSkinInfo(    CHAR_ID.CHAR_VAMPIRE,   1,                              "draculawife",              UNLOCK_TYPE.GEM,      1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE].skinList.Add(new CharacterSkinInfo(    CHAR_ID.CHAR_VAMPIRE,   2,                              "earlvampire",              UNLOCK_TYPE.GEM,      1500,    true ));
        // CHAR_TAEKWONDO is at 600, one 100 step below the bunny. A new BEST character only keeps
        // the third argument ascending in line order if its value falls between those of its
        // neighbours.
        g_mapCharacterInfo[CHAR_ID.CHAR_TAEKWONDO] = new CharacterAniInfo(CHAR_ID.CHAR_TAEKWONDO,                                           "taekwondo",                600,    0,                              0,        UNLOCK_TYPE.BEST,   false, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TAEKWONDO].skinList.Add(new CharacterSkinInfo(  CHAR_ID.CHAR_TAEKWONDO, 1,                          "taekwonboy",                UNLOCK_TYPE.GEM,      1000,    true ));

        // The bunny closes the BEST block at 700 and is the only BEST entry whose bool is true.
        // The other seven BEST entries, and CHAR_RANDOM, pass false.
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY] = new CharacterAniInfo(CHAR_ID.CHAR_BUNNY,                                                   "bunny",                     700,    0,                              0,        UNLOCK_TYPE.BEST,    true, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // Both bunny skins carry 1500, the highest skin integer in this method; the vampire's
        // second skin and the kungfu's second skin use it too. The bunny's skin numbers still run
        // 1 and 2 even though the two values are equal.
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BUNNY, 1,                                   "winterbunny",               UNLOCK_TYPE.GEM,      1500,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BUNNY, 2,                                   "bikinibunny",               UNLOCK_TYPE.GEM,      1500,    true ));

        // From here on, most entries put their varying number in the fifth argument and leave the
        // third and fourth at 0. The little prince is the only UNLOCK_TYPE.STAGE_STAR entry, with
        // 80 in that slot and true for the bool.
        g_mapCharacterInfo[CHAR_ID.CHAR_LITTLEPRINCE] = new CharacterAniInfo(CHAR_ID.CHAR_LITTLEPRINCE,                                     "littleprince",            0,                               0,                          80,         UNLOCK_TYPE.STAGE_STAR,     true, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // Each UNLOCK_TYPE.PVP step adds 200: skating 100, viking 300, stewardess 500, in the
        // order written. All three pass true, 0 after the bool and CHAR_SPECIAL_TYPE.NON.
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATING] = new CharacterAniInfo(CHAR_ID.CHAR_SKATING,                                               "skating",                 0,                               0,                          100,       UNLOCK_TYPE.PVP,     true, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_VIKING] = new CharacterAniInfo(CHAR_ID.CHAR_VIKING,                                                 "viking",                  0,                               0,                          300,      UNLOCK_TYPE.PVP,     true, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_STEWARDESS] = new CharacterAniInfo(CHAR_ID.CHAR_STEWARDESS,                                         "stewardess",              0,                             0,                               500,      UNLOCK_TYPE.PVP,     true, 0, CHAR_SPECIAL_TYPE.NON, 0.0f);

        // Each medal tier has its own UNLOCK_TYPE, and the fifth argument rises strictly down the
        // block: MEDAL_SILVER 15 and 30, MEDAL_GOLD 50, MEDAL_DIAMOND 70, MEDAL_RAINBOW 100,
        // MEDAL_EMPEROR 150. All six pass 5000 after the bool and CHAR_SPECIAL_TYPE.BUTTON, which
        // sets them apart from the NON entries before and after them.
        g_mapCharacterInfo[CHAR_ID.CHAR_REFEREE] = new CharacterAniInfo(CHAR_ID.CHAR_REFEREE,                                               "referee",                0,                               0,                              15,        UNLOCK_TYPE.MEDAL_SILVER,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SAILOR] = new CharacterAniInfo(CHAR_ID.CHAR_SAILOR,                                                 "sailor",                 0,                              0,                              30,         UNLOCK_TYPE.MEDAL_SILVER,  true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_IDOL] = new CharacterAniInfo(CHAR_ID.CHAR_IDOL,                                                     "teenidol",                0,                              0,                               50,        UNLOCK_TYPE.MEDAL_GOLD,   true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DEVIL] = new CharacterAniInfo(CHAR_ID.CHAR_DEVIL,                                                   "devil",                 0,                               0,                              70,         UNLOCK_TYPE.MEDAL_DIAMOND,     true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CATGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_CATGIRL,                                               "catgirl",                 0,                               0,                             100,       UNLOCK_TYPE.MEDAL_RAINBOW,     true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The baby closes the medal block with the highest medal value, 150 under MEDAL_EMPEROR.
        // CHAR_EMPEROR, further down, is a separate CHAR_ID key and has nothing to do with this
        // UNLOCK_TYPE value.
        g_mapCharacterInfo[CHAR_ID.CHAR_BABY] = new CharacterAniInfo(CHAR_ID.CHAR_BABY,                                                     "baby",                    0,                               0,                              150,       UNLOCK_TYPE.MEDAL_EMPEROR,       true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);

        // The three UNLOCK_TYPE.TIME entries run in opposite directions. The fifth argument falls
        // 3500, 3000, 2600, while the integer after the bool rises 1000, 3000, 5000.
        g_mapCharacterInfo[CHAR_ID.CHAR_FOOTBALL] = new CharacterAniInfo(CHAR_ID.CHAR_FOOTBALL,                                             "americanfootball",        0,                   0,                              3500,        UNLOCK_TYPE.TIME,     true,  1000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MUAYTHAI] = new CharacterAniInfo(CHAR_ID.CHAR_MUAYTHAI,                                             "muaythai",                0,                0,                              3000,        UNLOCK_TYPE.TIME,     true,  3000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // CHAR_RHYTHMIC has both the smallest TIME value, 2600, and the largest after-bool value,
        // 5000, the reverse of the football at the top of the group. Its name string is
        // "rhythmicgymnast", longer than the key's suffix.
        g_mapCharacterInfo[CHAR_ID.CHAR_RHYTHMIC] = new CharacterAniInfo(CHAR_ID.CHAR_RHYTHMIC,                                            "rhythmicgymnast",         0,                 0,                              2600,        UNLOCK_TYPE.TIME,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);

        // UNLOCK_TYPE.WAVE has two entries: the surfer with 150 and 3000, and the volleyball with
        // 300 and 5000. Only the surfer carries a skin.
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER] = new CharacterAniInfo(CHAR_ID.CHAR_SURFER,                                               "surfer",                  0,                             0,                           150,        UNLOCK_TYPE.WAVE,     true,  3000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SURFER, 1,                                   "shark",                     UNLOCK_TYPE.GEM,       600,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_VOLLEYBALL] = new CharacterAniInfo(CHAR_ID.CHAR_VOLLEYBALL,                                         "volleyball",             0,                         0,                              300,        UNLOCK_TYPE.WAVE,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);

        // Sole UNLOCK_TYPE.THIEF entry, with 11 in the fifth argument and one skin added on the
        // next line.
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT] = new CharacterAniInfo(CHAR_ID.CHAR_SECRETAGENT,                                       "secretagent",               0,                       0,                                 11,        UNLOCK_TYPE.THIEF,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SECRETAGENT, 1,                           "stakeout",                  UNLOCK_TYPE.GEM,       600,    true ));

        // Sole UNLOCK_TYPE.MEGAVOLT entry, with 200 in the fifth argument and a single skin
        // carrying 600.
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN] = new CharacterAniInfo(CHAR_ID.CHAR_FRANKENSTEIN,                                    "frankenstein",              0,                       0,                              200,        UNLOCK_TYPE.MEGAVOLT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_FRANKENSTEIN, 1,                        "gentleman",                  UNLOCK_TYPE.GEM,       600,    true ));

        // From the officer to the guard, each UNLOCK_TYPE appears once, except RELAY, which holds
        // two entries. The officer is the HARD entry at 200. Every entry in this group passes 5000
        // after the bool and CHAR_SPECIAL_TYPE.NON.
        g_mapCharacterInfo[CHAR_ID.CHAR_OFFICER] = new CharacterAniInfo(CHAR_ID.CHAR_OFFICER,                                               "officer",                   0,						0,                             200,        UNLOCK_TYPE.HARD,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The marathon runner and the assassin both use UNLOCK_TYPE.RELAY, with 10 and 30 in the
        // fifth argument, ascending in line order.
        g_mapCharacterInfo[CHAR_ID.CHAR_MARATHONRUNNER] = new CharacterAniInfo(CHAR_ID.CHAR_MARATHONRUNNER,                                 "marathonrunner",           0,                  0,                              10,        UNLOCK_TYPE.RELAY,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ASSASSIN] = new CharacterAniInfo(CHAR_ID.CHAR_ASSASSIN,                                             "assassin",                  0,                      0,                              30,        UNLOCK_TYPE.RELAY,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The jester is the only BATTLE entry, with 20, and the guard on the next line is the only
        // TORCH entry, with 400.
        g_mapCharacterInfo[CHAR_ID.CHAR_JESTER] = new CharacterAniInfo(CHAR_ID.CHAR_JESTER,                                                 "jester",                    0,                      0,                              20,        UNLOCK_TYPE.BATTLE,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GUARD] = new CharacterAniInfo(CHAR_ID.CHAR_GUARD,                                                   "guard",                0,                      0,                              400,        UNLOCK_TYPE.TORCH,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);

        // Sole UNLOCK_TYPE.TEAM entry, with 400. Its two skins follow at once and both carry 1000.
        g_mapCharacterInfo[CHAR_ID.CHAR_WUSHU] = new CharacterAniInfo(CHAR_ID.CHAR_WUSHU,                                                  "wushu",                    0,                      0,                              400,       UNLOCK_TYPE.TEAM,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WUSHU].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_WUSHU, 1,                                    "wushuspear",                UNLOCK_TYPE.GEM,      1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_WUSHU].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_WUSHU, 2,                                    "wushusword",                UNLOCK_TYPE.GEM,      1000,    true ));

        // The yukionna (DUNGEON) and the counselor (BONUS_PLAY) each have 10 in the fifth
        // argument, under different UNLOCK_TYPEs. Equal numbers on different types are unrelated
        // entries, not duplicates.
        g_mapCharacterInfo[CHAR_ID.CHAR_YUKIONNA] = new CharacterAniInfo(CHAR_ID.CHAR_YUKIONNA,                                            "yukionna",                 0,                      0,                              10,        UNLOCK_TYPE.DUNGEON,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f); 
        g_mapCharacterInfo[CHAR_ID.CHAR_COUNSELOR] = new CharacterAniInfo(CHAR_ID.CHAR_COUNSELOR,                                          "counselor",                 0,                     0,                              10,        UNLOCK_TYPE.BONUS_PLAY,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The babysitter's 10000 is far above the small values beside it because it belongs to
        // UNLOCK_TYPE.PET_TOTAL. That type differs from the UNLOCK_TYPE.PET entries a few lines
        // down, which use the fourth argument and a pet condition instead.
        g_mapCharacterInfo[CHAR_ID.CHAR_BABYSITTER] = new CharacterAniInfo(CHAR_ID.CHAR_BABYSITTER,                                        "babysitter",                0,                      0,                          10000,        UNLOCK_TYPE.PET_TOTAL,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The alchemist (20) and the dragon hunter (100) both use UNLOCK_TYPE.CHAR_TITLE,
        // ascending in line order.
        g_mapCharacterInfo[CHAR_ID.CHAR_ALCHEMIST] = new CharacterAniInfo(CHAR_ID.CHAR_ALCHEMIST,                                          "alchemist",                 0,                      0,                              20,        UNLOCK_TYPE.CHAR_TITLE,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DRAGONHUNTER] = new CharacterAniInfo(CHAR_ID.CHAR_DRAGONHUNTER,                                     "dragonhunter",                 0,                      0,                              100,        UNLOCK_TYPE.CHAR_TITLE,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The male idol is the sole UNLOCK_TYPE.FURNITURE entry, with 10. It is also the one entry
        // in this stretch with CHAR_SPECIAL_TYPE.BUTTON; its neighbours pass NON.
        g_mapCharacterInfo[CHAR_ID.CHAR_MALEIDOL] = new CharacterAniInfo(CHAR_ID.CHAR_MALEIDOL,                                           "maleidol",                0,                                0,                              10,            UNLOCK_TYPE.FURNITURE,     true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // Sole UNLOCK_TYPE.REVIVE entry, with 100 in the fifth argument. The key is spelled as it
        // stands in CHAR_ID and its name string is "revivalangel", so a text search for one will
        // not find the other.
        g_mapCharacterInfo[CHAR_ID.CHAR_REVIVEALGEL] = new CharacterAniInfo(CHAR_ID.CHAR_REVIVEALGEL,                                    "revivalangel",              0,                         0,                              100,           UNLOCK_TYPE.REVIVE,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The two UNLOCK_TYPE.PET entries are the only ones that call addPetCondition, and they
        // put their number, here 150000, in the fourth argument rather than the fifth. The call
        // follows the assignment on the same line because it reaches the entry through the
        // indexer, which needs the key to be present. It passes a PET_ID and the integer 2.
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER] = new CharacterAniInfo(CHAR_ID.CHAR_EXPLORER,                                           "explorer",               0,                          150000,                               0,        UNLOCK_TYPE.PET,     false,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f); g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER].addPetCondition(PET_ID.PET_DINOSAUR, 2);
        // The ballerina's condition uses PET_ID.PET_RABBIT and 2. Its 200000 is the largest value
        // any entry puts in the fourth argument. Unlike the explorer, it passes true for the bool
        // and also gets a skin.
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA] = new CharacterAniInfo(CHAR_ID.CHAR_BALLERINA,                                          "ballerina",              0,                            200000,                               0,        UNLOCK_TYPE.PET,     true,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f); g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].addPetCondition(PET_ID.PET_RABBIT, 2);
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BALLERINA, 1,                            "trainee",                 UNLOCK_TYPE.GEM,       600,    true ));
        // Sole UNLOCK_TYPE.DAY entry, with 7. The magician below is the sole UNLOCK_TYPE.WEEK
        // entry, with 3.
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU] = new CharacterAniInfo(CHAR_ID.CHAR_KUNGFU,                                               "kungfu",                    0,                               0,                              7,        UNLOCK_TYPE.DAY,     true,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KUNGFU, 1,                                 "kungfuteacher",               UNLOCK_TYPE.GEM,      1000,    true ));
        // The kungfu's skins carry 1000 and then 1500, added in number order 1 and 2.
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KUNGFU, 2,                                 "eastkungfu",                   UNLOCK_TYPE.GEM,      1500,   true ));

        // CHAR_SPECIAL is the only UNLOCK_TYPE.GAMEOVER entry, with 200 in the fifth argument and
        // false for the bool. Its single skin is added like any other.
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL] = new CharacterAniInfo(CHAR_ID.CHAR_SPECIAL,                                             "special",                   0,                  0,                              200,   UNLOCK_TYPE.GAMEOVER,     false,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SPECIAL, 1,                               "sniper",                  UNLOCK_TYPE.GEM,       600,    true ));

        // Like the explorer and CHAR_SPECIAL, the magician passes false for the bool, while the
        // ballerina and the kungfu between them pass true.
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICIAN] = new CharacterAniInfo(CHAR_ID.CHAR_MAGICIAN,                                           "magician",                         0,                      0,                              3,   UNLOCK_TYPE.WEEK,     false,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);

        // Sole UNLOCK_TYPE.ELEVATOR entry, with 500. Its after-bool value, 3500, is the one that
        // the PET, DAY, GAMEOVER and WEEK entries just above it also use.
        g_mapCharacterInfo[CHAR_ID.CHAR_ELEVATORGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_ELEVATORGIRL,                                   "elevatorgirl",              0,                                0,                              500,   UNLOCK_TYPE.ELEVATOR,     true,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);


        // The UNLOCK_TYPE.TOTAL block runs from here to the death knight. Its fourth argument
        // rises strictly in line order: 2500, 5000, 7500, 10000, 15000, 20000, 25000, 30000,
        // 40000, 50000, 60000, 70000, 80000, 100000. The integer after the bool never falls across
        // the block, going from 1000 up to 3500.
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA] = new CharacterAniInfo(CHAR_ID.CHAR_PIZZA,                                   "pizza",              0,                         2500,                               0,   UNLOCK_TYPE.TOTAL,     false,  1000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The pizza's two skins carry 400 and 800, the second double the first.
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_PIZZA, 1,                               "macho",                  UNLOCK_TYPE.GEM,       400,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_PIZZA, 2,                               "girlpizza",              UNLOCK_TYPE.GEM,       800,    true ));
        
        // The plumber's 5000 is the second TOTAL step. The gap between steps is 2500 up to 10000,
        // then 5000 up to 30000, then 10000 up to 80000, and finally 20000 to the death knight's
        // 100000.
        g_mapCharacterInfo[CHAR_ID.CHAR_PLUMBER] = new CharacterAniInfo(CHAR_ID.CHAR_PLUMBER,                                   "plumber",              0,                         5000,                               0,   UNLOCK_TYPE.TOTAL,     false,  1000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PLUMBER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_PLUMBER, 1,                               "apprentice",               UNLOCK_TYPE.GEM,       800,    true ));


        // The mischievous boy is the first TOTAL entry with true for the bool. The skeleton and
        // the death knight are the only others; the rest of the TOTAL block passes false.
        g_mapCharacterInfo[CHAR_ID.CHAR_MISCHIEVOUSBOY] = new CharacterAniInfo(CHAR_ID.CHAR_MISCHIEVOUSBOY,                                   "mischievousboy",              0,                         7500,                               0,   UNLOCK_TYPE.TOTAL,     true,  1000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MISCHIEVOUSBOY].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_MISCHIEVOUSBOY, 1,                               "dinomischievousboy",                 UNLOCK_TYPE.GEM,       1000,    true ));


        // At 10000 the rapper is where the after-bool value first rises, from 1000 to 1500. Its
        // skins repeat the pizza's pair, 400 then 800.
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER] = new CharacterAniInfo(CHAR_ID.CHAR_RAPPER,                                   "rapper",              0,                                      10000,                                     0,   UNLOCK_TYPE.TOTAL,     false,  1500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_RAPPER, 1,                               "luxury",              UNLOCK_TYPE.GEM,       400,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_RAPPER, 2,                               "dj",              UNLOCK_TYPE.GEM,       800,    true ));
        
        // In the TOTAL block, the after-bool value holds for runs of consecutive entries. It is
        // 1000 for three entries; 1500, 2000, 2500 and 3000 for two each; then 3500 for the last
        // three.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESWOMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SALESWOMAN,                                   "saleswoman",              0,                                  15000,                                     0,   UNLOCK_TYPE.TOTAL,     false,  1500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESWOMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESWOMAN, 1,                               "bikinisecretary",              UNLOCK_TYPE.GEM,       1000,    true ));
        
        
        g_mapCharacterInfo[CHAR_ID.CHAR_NUTCRACKER] = new CharacterAniInfo(CHAR_ID.CHAR_NUTCRACKER,                                   "nutcracker",              0,                         20000,                               0,   UNLOCK_TYPE.TOTAL,     false,  2000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DELIVERY] = new CharacterAniInfo(CHAR_ID.CHAR_DELIVERY,                                   "delivery",              0,                         25000,                               0,   UNLOCK_TYPE.TOTAL,     false,  2000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // All three elf skins carry the same 800 and differ only by number and name string. The
        // elf is at 30000, the last value before the TOTAL gaps widen to 10000.
        g_mapCharacterInfo[CHAR_ID.CHAR_ELF] = new CharacterAniInfo(CHAR_ID.CHAR_ELF,                                   "elf",              0,                         30000,                               0,   UNLOCK_TYPE.TOTAL,     false,  2500, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_ELF].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ELF, 1,                               "waterelf",                  UNLOCK_TYPE.GEM,       800,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_ELF].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ELF, 2,                               "fireelf",                  UNLOCK_TYPE.GEM,       800,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_ELF].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ELF, 3,                               "windelf",                  UNLOCK_TYPE.GEM,       800,    true ));
        
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS] = new CharacterAniInfo(CHAR_ID.CHAR_ZEUS,                                   "zeus",              0,                         40000,                               0,   UNLOCK_TYPE.TOTAL,     false,  2500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ZEUS, 1,                               "battle",                  UNLOCK_TYPE.GEM,       600,    true ));
        
         
         // The bear, at 50000, starts the 3000 run after the bool. Its one skin carries 400.
         g_mapCharacterInfo[CHAR_ID.CHAR_BEAR] = new CharacterAniInfo(CHAR_ID.CHAR_BEAR,                                   "bear",              0,                         50000,                               0,   UNLOCK_TYPE.TOTAL,     false,  3000, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_BEAR].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BEAR, 1,                               "tiger",                  UNLOCK_TYPE.GEM,       400,    true ));
        
        
         g_mapCharacterInfo[CHAR_ID.CHAR_RUNNER] = new CharacterAniInfo(CHAR_ID.CHAR_RUNNER,                                   "runner",              0,                         60000,                               0,   UNLOCK_TYPE.TOTAL,     false,  3000, CHAR_SPECIAL_TYPE.NON, 0.0f);
         
         
         g_mapCharacterInfo[CHAR_ID.CHAR_SPACE] = new CharacterAniInfo(CHAR_ID.CHAR_SPACE,                                   "space",              0,                         70000,                               0,   UNLOCK_TYPE.TOTAL,     false,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
         // The skeleton at 80000 and the death knight at 100000 share 3500 after the bool and true
         // for the bool. Neither has skins.
         g_mapCharacterInfo[CHAR_ID.CHAR_SKELETON] = new CharacterAniInfo(CHAR_ID.CHAR_SKELETON,                                   "skeleton",              0,                         80000,                               0,   UNLOCK_TYPE.TOTAL,     true,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // The death knight closes the TOTAL block with 100000, the largest fourth-argument value
        // outside the two PET entries.
        g_mapCharacterInfo[CHAR_ID.CHAR_DEATHKNIGHT] = new CharacterAniInfo(CHAR_ID.CHAR_DEATHKNIGHT,                                   "deathknight",              0,                       100000,                               0,   UNLOCK_TYPE.TOTAL,     true,  3500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        
        // From here to the santa, the UNLOCK_TYPE.MAP entries come in groups of three. Within each
        // group the fifth argument steps 10000, 30000, 50000, and the after-bool value steps 4000,
        // 4500, 5000. For example: hunter 10000/4000, wolf girl 30000/4500, sorcerer 50000/5000.
        g_mapCharacterInfo[CHAR_ID.CHAR_HUNTER] = new CharacterAniInfo(CHAR_ID.CHAR_HUNTER,                                   "hunter",              0,                           0,                               10000,                     UNLOCK_TYPE.MAP,     true,  4000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The wolf girl's single skin carries 1200, one of the higher skin values in the table.
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_WOLFGIRL,                                   "wolfgirl",              0,                           0,                               30000,                      UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_WOLFGIRL, 1,                               "moonlightwolfgirl",                  UNLOCK_TYPE.GEM,       1200,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_SORCERER] = new CharacterAniInfo(CHAR_ID.CHAR_SORCERER,                                   "sorcerer",              0,                           0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        
        
         // The second MAP group follows the same 10000/30000/50000 and 4000/4500/5000 pattern. All
         // three of its members, cyborg, alien and space cop, carry one skin each.
         g_mapCharacterInfo[CHAR_ID.CHAR_CYBORG] = new CharacterAniInfo(CHAR_ID.CHAR_CYBORG,                                   "cyborg",              0,                             0,                               10000,                     UNLOCK_TYPE.MAP,     true,  4000, CHAR_SPECIAL_TYPE.NON, 0.0f);
          g_mapCharacterInfo[CHAR_ID.CHAR_CYBORG].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_CYBORG, 1,                               "mancyborg",                  UNLOCK_TYPE.GEM,       1000,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN] = new CharacterAniInfo(CHAR_ID.CHAR_ALIEN,                                   "alien",              0,                             0,                               30000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
          g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ALIEN, 1,                               "ufo",                  UNLOCK_TYPE.GEM,       600,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_SPACECOP] = new CharacterAniInfo(CHAR_ID.CHAR_SPACECOP,                                   "spacecop",              0,                            0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
          g_mapCharacterInfo[CHAR_ID.CHAR_SPACECOP].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SPACECOP, 1,                               "lovespacecop",                  UNLOCK_TYPE.GEM,       1000,    true ));
         
        // The third MAP group: princess, knight and wizard. Only the knight has skins.
        g_mapCharacterInfo[CHAR_ID.CHAR_PRINCESS] = new CharacterAniInfo(CHAR_ID.CHAR_PRINCESS,                                   "princess",              0,                              0,                               10000,                     UNLOCK_TYPE.MAP,     true,  4000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT] = new CharacterAniInfo(CHAR_ID.CHAR_KNIGHT,                                   "knight",              0,                              0,                               30000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KNIGHT, 1,                               "hero",                  UNLOCK_TYPE.GEM,       1000,    true ));
         // The knight's second skin carries 500, half the 1000 of its first, so the skin number
         // gives no order on that value.
         g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KNIGHT, 2,                               "female",                  UNLOCK_TYPE.GEM,       500,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_WIZARD] = new CharacterAniInfo(CHAR_ID.CHAR_WIZARD,                                   "wizard",              0,                              0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // The fourth MAP group: witch, troubado and swordman. Only the witch has a skin, at 800.
        g_mapCharacterInfo[CHAR_ID.CHAR_WITCH] = new CharacterAniInfo(CHAR_ID.CHAR_WITCH,                                   "witch",              0,                               0,                               10000,                     UNLOCK_TYPE.MAP,     true,  4000, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_WITCH].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_WITCH, 1,                               "littlewitch",                  UNLOCK_TYPE.GEM,       800,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_TROUBADO] = new CharacterAniInfo(CHAR_ID.CHAR_TROUBADO,                                   "troubado",              0,                                0,                               30000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SWORDMAN,                                   "swordman",              0,                              0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // The fifth and last MAP group of three: tomboy, cupid and santa. The first two each carry
        // one skin, at 1200 and 1000.
        g_mapCharacterInfo[CHAR_ID.CHAR_TOMBOY] = new CharacterAniInfo(CHAR_ID.CHAR_TOMBOY,                                   "tomboy",              0,                                0,                               10000,                     UNLOCK_TYPE.MAP,     true,  4000, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_TOMBOY].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_TOMBOY, 1,                               "dinotomboy",                  UNLOCK_TYPE.GEM,       1200,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_CUPID] = new CharacterAniInfo(CHAR_ID.CHAR_CUPID,                                   "cupid",              0,                                0,                               30000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_CUPID].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_CUPID, 1,                               "dinocupid",                  UNLOCK_TYPE.GEM,       1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_SANTA] = new CharacterAniInfo(CHAR_ID.CHAR_SANTA,                                   "santa",              0,                                0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // After the groups of three, the MAP entries come in pairs at 20000/4500 then 50000/5000
        // (mummy and zombie, xian and chinese fairy). A lone 50000/5000 entry follows for the
        // little snowman, then a pair both at 30000/5000 (merchant and lifeguard). In that last
        // pair, 30000 no longer comes with 4500 as it did in the groups of three.
        g_mapCharacterInfo[CHAR_ID.CHAR_MUMMY] = new CharacterAniInfo(CHAR_ID.CHAR_MUMMY,                                   "mummy",              0,                                0,                               20000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZOMBIE] = new CharacterAniInfo(CHAR_ID.CHAR_ZOMBIE,                                   "zombie",              0,                               0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
         
        g_mapCharacterInfo[CHAR_ID.CHAR_XIAN] = new CharacterAniInfo(CHAR_ID.CHAR_XIAN,                                   "xian",              0,                              0,                               20000,                     UNLOCK_TYPE.MAP,     true,  4500, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHINESEFAIRY] = new CharacterAniInfo(CHAR_ID.CHAR_CHINESEFAIRY,                                   "chinesefairy",              0,                              0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // The little snowman is a MAP entry on its own, with the 50000 and 5000 pair that ends
        // each MAP group above.
        g_mapCharacterInfo[CHAR_ID.CHAR_LITTLESNOWMAN] = new CharacterAniInfo(CHAR_ID.CHAR_LITTLESNOWMAN,                                   "littlesnowman",              0,                               0,                               50000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        g_mapCharacterInfo[CHAR_ID.CHAR_MERCHANT] = new CharacterAniInfo(CHAR_ID.CHAR_MERCHANT,                                   "merchant",              0,                                0,                               30000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_LIFEGUARD] = new CharacterAniInfo(CHAR_ID.CHAR_LIFEGUARD,                                   "lifeguard",              0,                              0,                               30000,                     UNLOCK_TYPE.MAP,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        // The UNLOCK_TYPE.EVENT entries in this stretch all use 50000 in the fifth argument, 5000
        // after the bool and CHAR_SPECIAL_TYPE.NON. CHAR_KID, further down, also uses EVENT but
        // with 300000 and BUTTON.
        g_mapCharacterInfo[CHAR_ID.CHAR_INSECTCOLLECTOR] = new CharacterAniInfo(CHAR_ID.CHAR_INSECTCOLLECTOR,                                   "insectcollector",              0,                               0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        g_mapCharacterInfo[CHAR_ID.CHAR_EMPEROR] = new CharacterAniInfo(CHAR_ID.CHAR_EMPEROR,                                   "emperor",              0,                          0,                               50000,                     UNLOCK_TYPE.EVENT,     true, 5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_NEWBRIDE] = new CharacterAniInfo(CHAR_ID.CHAR_NEWBRIDE,                                   "newbride",              0,                             0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        g_mapCharacterInfo[CHAR_ID.CHAR_SHARKGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_SHARKGIRL,                                   "sharkgirl",              0,                             0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SQUIDBOY] = new CharacterAniInfo(CHAR_ID.CHAR_SQUIDBOY,                                   "squidboy",              0,                               0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        
        
        g_mapCharacterInfo[CHAR_ID.CHAR_VIRGINGHOST] = new CharacterAniInfo(CHAR_ID.CHAR_VIRGINGHOST,                                   "virginghost",              0,                               0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_QUEEN] = new CharacterAniInfo(CHAR_ID.CHAR_QUEEN,                                   "queen",              0,                                 0,                               50000,                     UNLOCK_TYPE.EVENT,     true,  5000, CHAR_SPECIAL_TYPE.NON, 0.0f);
        

        // The long UNLOCK_TYPE.GOLD run starts here. Up to the military girl, every entry shares
        // 0, 0, 300000, true, 5000 and CHAR_SPECIAL_TYPE.BUTTON, so only the key, the name string,
        // the float and any skins tell them apart. From this line to the end of the table, every
        // entry has 300000 in the fifth argument, whatever its UNLOCK_TYPE.
        g_mapCharacterInfo[CHAR_ID.CHAR_BILLIONAIRE] = new CharacterAniInfo(CHAR_ID.CHAR_BILLIONAIRE,                                                   "billionaire",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_BGIRL,                                                   "bgirl",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GLADIATOR] = new CharacterAniInfo(CHAR_ID.CHAR_GLADIATOR,                                                   "gladiator",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MADSCIENTIST] = new CharacterAniInfo(CHAR_ID.CHAR_MADSCIENTIST,                                                   "madscientist",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HULA] = new CharacterAniInfo(CHAR_ID.CHAR_HULA,                                                   "hula",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The GOLD entries with skins are the hula, nurse, bodybuilder, racing driver, swordsmen
        // and mermaid prince. No entry after CHAR_MERMAIDPRINCE gets a skin in this method.
        g_mapCharacterInfo[CHAR_ID.CHAR_HULA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_HULA, 1,                               "cancandancer",                  UNLOCK_TYPE.GEM,       1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_FIREFIGHTER] = new CharacterAniInfo(CHAR_ID.CHAR_FIREFIGHTER,                                                   "firefighter",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CAPOEIRA] = new CharacterAniInfo(CHAR_ID.CHAR_CAPOEIRA,                                                   "capoeira",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEF] = new CharacterAniInfo(CHAR_ID.CHAR_CHEF,                                                   "chef",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PAINTER] = new CharacterAniInfo(CHAR_ID.CHAR_PAINTER,                                                   "painter",               0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ROCKER] = new CharacterAniInfo(CHAR_ID.CHAR_ROCKER,                                                   "rocker",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The nurse's three skins carry 600, 1200 and 1200. Like the boxer, it has two skins that
        // share a value but are still numbered separately.
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE] = new CharacterAniInfo(CHAR_ID.CHAR_NURSE,                                                   "nurse",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_NURSE, 1,                               "darknurse",                  UNLOCK_TYPE.GEM,       600,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_NURSE, 2,                               "spacenurse",                  UNLOCK_TYPE.GEM,       1200,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_NURSE, 3,                               "halloweennurse",                  UNLOCK_TYPE.GEM,       1200,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER] = new CharacterAniInfo(CHAR_ID.CHAR_BODYBUILDER,                                                   "bodybuilder",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BODYBUILDER, 1,                               "mechanicbodybuilder",                  UNLOCK_TYPE.GEM,       600,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_YOGA] = new CharacterAniInfo(CHAR_ID.CHAR_YOGA,                                                   "yoga",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_RACINGDRIVER] = new CharacterAniInfo(CHAR_ID.CHAR_RACINGDRIVER,                                                   "racingdriver",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
         // The racing driver's single skin carries 1200. It is added straight after its character,
         // like every skin line.
         g_mapCharacterInfo[CHAR_ID.CHAR_RACINGDRIVER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_RACINGDRIVER, 1,                               "motorcycleracer",                  UNLOCK_TYPE.GEM,       1200,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINEER] = new CharacterAniInfo(CHAR_ID.CHAR_MOUNTAINEER,                                                   "mountaineer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_LUMBERJACK] = new CharacterAniInfo(CHAR_ID.CHAR_LUMBERJACK,                                                   "lumberjack",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WRESTLERS] = new CharacterAniInfo(CHAR_ID.CHAR_WRESTLERS,                                                   "wrestlers",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CONDUCTING] = new CharacterAniInfo(CHAR_ID.CHAR_CONDUCTING,                                                   "conducting",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SNOWMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SNOWMAN,                                                   "snowman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MINER] = new CharacterAniInfo(CHAR_ID.CHAR_MINER,                                                   "miner",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ESKIMO] = new CharacterAniInfo(CHAR_ID.CHAR_ESKIMO,                                                   "eskimo",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_KENDO] = new CharacterAniInfo(CHAR_ID.CHAR_KENDO,                                                   "kendo",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PHARAOH] = new CharacterAniInfo(CHAR_ID.CHAR_PHARAOH,                                                   "pharaoh",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // Some name strings are not simply the key lowercased: CHAR_WEIGHTLIFTING uses
        // "weightliftingplayer", and CHAR_ICEHOCKEY two lines down uses "icehockeyplayer".
        // CHAR_IDOL ("teenidol"), CHAR_FOOTBALL ("americanfootball") and CHAR_RHYTHMIC, above,
        // work the same way. The string cannot be derived from the key and has to be typed for
        // each entry.
        g_mapCharacterInfo[CHAR_ID.CHAR_WEIGHTLIFTING] = new CharacterAniInfo(CHAR_ID.CHAR_WEIGHTLIFTING,                                                   "weightliftingplayer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PRIMITIVEMAN] = new CharacterAniInfo(CHAR_ID.CHAR_PRIMITIVEMAN,                                                   "primitiveman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEHOCKEY] = new CharacterAniInfo(CHAR_ID.CHAR_ICEHOCKEY,                                                   "icehockeyplayer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_KARATE] = new CharacterAniInfo(CHAR_ID.CHAR_KARATE,                                                   "karate",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PROGAMER] = new CharacterAniInfo(CHAR_ID.CHAR_PROGAMER,                                                   "progamer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SOLARDEITY] = new CharacterAniInfo(CHAR_ID.CHAR_SOLARDEITY,                                                   "solardeity",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WELDER] = new CharacterAniInfo(CHAR_ID.CHAR_WELDER,                                                   "welder",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WINEMAKER] = new CharacterAniInfo(CHAR_ID.CHAR_WINEMAKER,                                                   "winemaker",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // All three swordsmen skins carry 1000, just as all three elf skins share 800.
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN] = new CharacterAniInfo(CHAR_ID.CHAR_SWORDSMEN,                                                   "swordsmen",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SWORDSMEN, 1,                               "hermitswordsmen",                  UNLOCK_TYPE.GEM,       1000,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SWORDSMEN, 2,                               "umeflower",                  UNLOCK_TYPE.GEM,       1000,    true ));
         g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SWORDSMEN, 3,                               "littleswordsman",                  UNLOCK_TYPE.GEM,       1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_MERMAIDPRINCE] = new CharacterAniInfo(CHAR_ID.CHAR_MERMAIDPRINCE,                                                   "mermaidprince",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
         g_mapCharacterInfo[CHAR_ID.CHAR_MERMAIDPRINCE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_MERMAIDPRINCE, 1,                               "dinomermaidprince",                  UNLOCK_TYPE.GEM,       1000,    true ));
        g_mapCharacterInfo[CHAR_ID.CHAR_EXORCIST] = new CharacterAniInfo(CHAR_ID.CHAR_EXORCIST,                                                   "exorcist",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_JOUSTER] = new CharacterAniInfo(CHAR_ID.CHAR_JOUSTER,                                                   "jouster",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FORTUNETELLER] = new CharacterAniInfo(CHAR_ID.CHAR_FORTUNETELLER,                                                   "fortuneteller",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BASKETBALL] = new CharacterAniInfo(CHAR_ID.CHAR_BASKETBALL,                                                   "basketball",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PILOT] = new CharacterAniInfo(CHAR_ID.CHAR_PILOT,                                                   "pilot",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BLACKSMITH] = new CharacterAniInfo(CHAR_ID.CHAR_BLACKSMITH,                                                   "blacksmith",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SCULPTOR] = new CharacterAniInfo(CHAR_ID.CHAR_SCULPTOR,                                                   "sculptor",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BUTLER] = new CharacterAniInfo(CHAR_ID.CHAR_BUTLER,                                                   "butler",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SEABEDEXPLORER] = new CharacterAniInfo(CHAR_ID.CHAR_SEABEDEXPLORER,                                                   "seabedexplorer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HAIRDRESSER] = new CharacterAniInfo(CHAR_ID.CHAR_HAIRDRESSER,                                                   "hairdresser",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FENCER] = new CharacterAniInfo(CHAR_ID.CHAR_FENCER,                                                   "fencer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ADMIRAL] = new CharacterAniInfo(CHAR_ID.CHAR_ADMIRAL,                                                   "admiral",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANIC] = new CharacterAniInfo(CHAR_ID.CHAR_MECHANIC,                                                   "mechanic",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKIER] = new CharacterAniInfo(CHAR_ID.CHAR_SKIER,                                                   "skier",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MODEL] = new CharacterAniInfo(CHAR_ID.CHAR_MODEL,                                                   "model",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SUMO] = new CharacterAniInfo(CHAR_ID.CHAR_SUMO,                                                   "sumo",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GARDNER] = new CharacterAniInfo(CHAR_ID.CHAR_GARDNER,                                                   "gardner",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // CHAR_KID sits in the middle of the GOLD run but uses UNLOCK_TYPE.EVENT. Every other
        // argument matches its GOLD neighbours, so by type it belongs with the EVENT entries, not
        // with the lines around it.
        g_mapCharacterInfo[CHAR_ID.CHAR_KID] = new CharacterAniInfo(CHAR_ID.CHAR_KID,                                                   "kid",                0,                0,                              300000,         UNLOCK_TYPE.EVENT,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GOLFER] = new CharacterAniInfo(CHAR_ID.CHAR_GOLFER,                                                   "golfer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CADDY] = new CharacterAniInfo(CHAR_ID.CHAR_CADDY,                                                   "caddy",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPHINX] = new CharacterAniInfo(CHAR_ID.CHAR_SPHINX,                                                   "sphinx",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MOAI] = new CharacterAniInfo(CHAR_ID.CHAR_MOAI,                                                   "moai",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ROLYPOLYTOY] = new CharacterAniInfo(CHAR_ID.CHAR_ROLYPOLYTOY,                                                   "rolypolytoy",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MATRYOSHKA] = new CharacterAniInfo(CHAR_ID.CHAR_MATRYOSHKA,                                                   "matryoshka",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BOYHERO] = new CharacterAniInfo(CHAR_ID.CHAR_BOYHERO,                                                   "boyhero",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SAMULNORI] = new CharacterAniInfo(CHAR_ID.CHAR_SAMULNORI,                                                   "samulnori",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLOON] = new CharacterAniInfo(CHAR_ID.CHAR_BALLOON,                                                   "balloon",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PRIEST] = new CharacterAniInfo(CHAR_ID.CHAR_PRIEST,                                                   "priest",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_NECROMANCER] = new CharacterAniInfo(CHAR_ID.CHAR_NECROMANCER,                                                   "necromancer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PERSIAPRINCESS] = new CharacterAniInfo(CHAR_ID.CHAR_PERSIAPRINCESS,                                                   "persiaprincess",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PERSIAPRINCE] = new CharacterAniInfo(CHAR_ID.CHAR_PERSIAPRINCE,                                                   "persiaprince",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PAPARAZZI] = new CharacterAniInfo(CHAR_ID.CHAR_PAPARAZZI,                                                   "paparazzi",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HITTER] = new CharacterAniInfo(CHAR_ID.CHAR_HITTER,                                                   "hitter",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PITCHER] = new CharacterAniInfo(CHAR_ID.CHAR_PITCHER,                                                   "pitcher",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FARMER] = new CharacterAniInfo(CHAR_ID.CHAR_FARMER,                                                   "farmer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_KING] = new CharacterAniInfo(CHAR_ID.CHAR_KING,                                                   "king",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ANNOUNCER] = new CharacterAniInfo(CHAR_ID.CHAR_ANNOUNCER,                                                   "announcer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The last float argument is 0.0f almost everywhere. The five entries from the fast food
        // to the newspaper pass 60.0f.
        g_mapCharacterInfo[CHAR_ID.CHAR_FASTFOOD] = new CharacterAniInfo(CHAR_ID.CHAR_FASTFOOD,                                                   "fastfood",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 60.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WEATHERCASTER] = new CharacterAniInfo(CHAR_ID.CHAR_WEATHERCASTER,                                                   "weathercaster",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 60.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TABLETENNIS] = new CharacterAniInfo(CHAR_ID.CHAR_TABLETENNIS,                                                   "tabletennis",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 60.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_POSTMAN] = new CharacterAniInfo(CHAR_ID.CHAR_POSTMAN,                                                   "postman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 60.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_NEWSPAPER] = new CharacterAniInfo(CHAR_ID.CHAR_NEWSPAPER,                                                   "newspaper",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 60.0f);
        // The five entries from the trumpeter to the warlock pass 40.0f. Together with the five
        // 60.0f entries above, they are the only non-zero floats in the method.
        g_mapCharacterInfo[CHAR_ID.CHAR_TRUMPETER] = new CharacterAniInfo(CHAR_ID.CHAR_TRUMPETER,                                                   "trumpeter",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 40.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_VIOLINIST] = new CharacterAniInfo(CHAR_ID.CHAR_VIOLINIST,                                                   "violinist",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 40.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SURVIVOR] = new CharacterAniInfo(CHAR_ID.CHAR_SURVIVOR,                                                   "survivor",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 40.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DIRECTOR] = new CharacterAniInfo(CHAR_ID.CHAR_DIRECTOR,                                                   "director",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 40.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WARLOCK] = new CharacterAniInfo(CHAR_ID.CHAR_WARLOCK,                                                   "warlock",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 40.0f);
        // The paladin returns to 0.0f, and every entry after it also passes 0.0f as the float.
        g_mapCharacterInfo[CHAR_ID.CHAR_PALADIN] = new CharacterAniInfo(CHAR_ID.CHAR_PALADIN,                                                   "paladin",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SNOWBOARD] = new CharacterAniInfo(CHAR_ID.CHAR_SNOWBOARD,                                                   "snowboard",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BOBSLEIGH] = new CharacterAniInfo(CHAR_ID.CHAR_BOBSLEIGH,                                                   "bobsleigh",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SNOWWHITE] = new CharacterAniInfo(CHAR_ID.CHAR_SNOWWHITE,                                                   "snowwhite",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PRINCE] = new CharacterAniInfo(CHAR_ID.CHAR_PRINCE,                                                   "prince",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FIGURE] = new CharacterAniInfo(CHAR_ID.CHAR_FIGURE,                                                   "figure",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CURLING] = new CharacterAniInfo(CHAR_ID.CHAR_CURLING,                                                   "curling",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ARMYDRUMMER] = new CharacterAniInfo(CHAR_ID.CHAR_ARMYDRUMMER,                                                   "armydrummer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_STUNTMAN] = new CharacterAniInfo(CHAR_ID.CHAR_STUNTMAN,                                                   "stuntman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DARKELF] = new CharacterAniInfo(CHAR_ID.CHAR_DARKELF,                                                   "darkelf",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GOBLIN] = new CharacterAniInfo(CHAR_ID.CHAR_GOBLIN,                                                   "goblin",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAID] = new CharacterAniInfo(CHAR_ID.CHAR_MAID,                                                   "maid",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HACKER] = new CharacterAniInfo(CHAR_ID.CHAR_HACKER,                                                   "hacker",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BARTENDER] = new CharacterAniInfo(CHAR_ID.CHAR_BARTENDER,                                                   "bartender",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BUSKER] = new CharacterAniInfo(CHAR_ID.CHAR_BUSKER,                                                   "busker",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_LITTLEWARRIOR] = new CharacterAniInfo(CHAR_ID.CHAR_LITTLEWARRIOR,                                                   "littlewarrior",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_LITTLEWHITE] = new CharacterAniInfo(CHAR_ID.CHAR_LITTLEWHITE,                                                   "littlewhite",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAKEUP] = new CharacterAniInfo(CHAR_ID.CHAR_MAKEUP,                                                   "makeup",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SHEPHERD] = new CharacterAniInfo(CHAR_ID.CHAR_SHEPHERD,                                                   "shepherd",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FOXGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_FOXGIRL,                                                   "foxgirl",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PHANTOM] = new CharacterAniInfo(CHAR_ID.CHAR_PHANTOM,                                                   "phantom",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_RICH] = new CharacterAniInfo(CHAR_ID.CHAR_RICH,                                                   "rich",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_STREAMER] = new CharacterAniInfo(CHAR_ID.CHAR_STREAMER,                                                   "streamer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CANDYGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_CANDYGIRL,                                                   "candygirl",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CRABMAN] = new CharacterAniInfo(CHAR_ID.CHAR_CRABMAN,                                                   "crabman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PAINTERMAN] = new CharacterAniInfo(CHAR_ID.CHAR_PAINTERMAN,                                                   "painterman",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ENGINEER] = new CharacterAniInfo(CHAR_ID.CHAR_ENGINEER,                                                   "engineer",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ANUBIS] = new CharacterAniInfo(CHAR_ID.CHAR_ANUBIS,                                                   "anubis",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HARPY] = new CharacterAniInfo(CHAR_ID.CHAR_HARPY,                                                   "harpy",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DOLLGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_DOLLGIRL,                                                   "dollgirl",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACESOLDIER] = new CharacterAniInfo(CHAR_ID.CHAR_SPACESOLDIER,                                                   "spacesoldier",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MILITARYGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_MILITARYGIRL,                                                   "militarygirl",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The six UNLOCK_TYPE.ITEM entries, soccer to catcher, match the GOLD entries before them
        // in every other argument: 300000, true, 5000, BUTTON, 0.0f.
        g_mapCharacterInfo[CHAR_ID.CHAR_SOCCER] = new CharacterAniInfo(CHAR_ID.CHAR_SOCCER,                                                   "soccer",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FISHERMAN] = new CharacterAniInfo(CHAR_ID.CHAR_FISHERMAN,                                                   "fisherman",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FIGHTER] = new CharacterAniInfo(CHAR_ID.CHAR_FIGHTER,                                                   "fighter",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_JUGGLER] = new CharacterAniInfo(CHAR_ID.CHAR_JUGGLER,                                                   "juggler",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FLORIST] = new CharacterAniInfo(CHAR_ID.CHAR_FLORIST,                                                   "florist",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CATCHER] = new CharacterAniInfo(CHAR_ID.CHAR_CATCHER,                                                   "catcher",                0,                0,                              300000,         UNLOCK_TYPE.ITEM,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The twelve UNLOCK_TYPE.ATTEND entries, werewolf to tribe chief, are the first with
        // CHAR_SPECIAL_TYPE.TRANSFORM. The werewolf passes 5000 after the bool; the other eleven
        // pass 20000.
        g_mapCharacterInfo[CHAR_ID.CHAR_WEREWOLF] = new CharacterAniInfo(CHAR_ID.CHAR_WEREWOLF,                                                   "werewolf",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  5000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANICAL] = new CharacterAniInfo(CHAR_ID.CHAR_MECHANICAL,                                                   "mechanical",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DRAGONRIDER] = new CharacterAniInfo(CHAR_ID.CHAR_DRAGONRIDER,                                                   "dragonrider",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICALGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_MAGICALGIRL,                                                   "magicalgirl",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ELEMENTALIST] = new CharacterAniInfo(CHAR_ID.CHAR_ELEMENTALIST,                                                   "elementalist",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEQUEEN] = new CharacterAniInfo(CHAR_ID.CHAR_ICEQUEEN,                                                   "icequeen",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DOKKAEBI] = new CharacterAniInfo(CHAR_ID.CHAR_DOKKAEBI,                                                   "dokkaebi",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FALLENANGEL] = new CharacterAniInfo(CHAR_ID.CHAR_FALLENANGEL,                                                   "fallenangel",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETONKING] = new CharacterAniInfo(CHAR_ID.CHAR_SKELETONKING,                                                   "skeletonking",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MADWARRIOR] = new CharacterAniInfo(CHAR_ID.CHAR_MADWARRIOR,                                                   "madwarrior",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BATTLESUITGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_BATTLESUITGIRL,                                                   "battlesuitgirl",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TRIBECHIEF] = new CharacterAniInfo(CHAR_ID.CHAR_TRIBECHIEF,                                                   "tribechief",                0,                0,                              300000,         UNLOCK_TYPE.ATTEND,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        // CHAR_SUNWUKONG, CHAR_MONK and CHAR_DRUID are TRANSFORM entries with 20000, like the
        // ATTEND ones, but their UNLOCK_TYPE is GOLD. GOLD entries therefore do not all share
        // BUTTON and 5000.
        g_mapCharacterInfo[CHAR_ID.CHAR_SUNWUKONG] = new CharacterAniInfo(CHAR_ID.CHAR_SUNWUKONG,                                                   "sunwukong",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MONK] = new CharacterAniInfo(CHAR_ID.CHAR_MONK,                                                   "monk",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DRUID] = new CharacterAniInfo(CHAR_ID.CHAR_DRUID,                                                   "druid",                0,                0,                              300000,         UNLOCK_TYPE.GOLD,    true,  20000, CHAR_SPECIAL_TYPE.TRANSFORM, 0.0f);
        // Every entry from CHAR_GUANYU to CHAR_CARDSOLDIER uses UNLOCK_TYPE.WEEKLY_MISSION. They
        // carry the same other values as the main GOLD run, 300000, true, 5000, BUTTON and 0.0f,
        // and differ from it only in UNLOCK_TYPE.
        g_mapCharacterInfo[CHAR_ID.CHAR_GUANYU] = new CharacterAniInfo(CHAR_ID.CHAR_GUANYU,                                                   "guanyu",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZHANGFEI] = new CharacterAniInfo(CHAR_ID.CHAR_ZHANGFEI,                                                   "zhangfei",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DIAOCHAN] = new CharacterAniInfo(CHAR_ID.CHAR_DIAOCHAN,                                                   "diaochan",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HERMES] = new CharacterAniInfo(CHAR_ID.CHAR_HERMES,                                                   "hermes",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ATHENA] = new CharacterAniInfo(CHAR_ID.CHAR_ATHENA,                                                   "athena",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HADES] = new CharacterAniInfo(CHAR_ID.CHAR_HADES,                                                   "hades",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_POSEIDON] = new CharacterAniInfo(CHAR_ID.CHAR_POSEIDON,                                                   "poseidon",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GRIMREAPER] = new CharacterAniInfo(CHAR_ID.CHAR_GRIMREAPER,                                                   "grimreaper",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GHOST] = new CharacterAniInfo(CHAR_ID.CHAR_GHOST,                                                   "ghost",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PUPPET] = new CharacterAniInfo(CHAR_ID.CHAR_PUPPET,                                                   "puppet",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_INVISIBLE] = new CharacterAniInfo(CHAR_ID.CHAR_INVISIBLE,                                                   "invisible",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_WEATHERMASTER] = new CharacterAniInfo(CHAR_ID.CHAR_WEATHERMASTER,                                                   "weathermaster",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PSYCHOKINESIS] = new CharacterAniInfo(CHAR_ID.CHAR_PSYCHOKINESIS,                                                   "psychokinesis",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ARCHER] = new CharacterAniInfo(CHAR_ID.CHAR_ARCHER,                                                   "archer",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GYMNAST] = new CharacterAniInfo(CHAR_ID.CHAR_GYMNAST,                                                   "gymnast",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SWIMMER] = new CharacterAniInfo(CHAR_ID.CHAR_SWIMMER,                                                   "swimmer",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MEDUSA] = new CharacterAniInfo(CHAR_ID.CHAR_MEDUSA,                                                   "medusa",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CENTAUR] = new CharacterAniInfo(CHAR_ID.CHAR_CENTAUR,                                                   "centaur",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ENT] = new CharacterAniInfo(CHAR_ID.CHAR_ENT,                                                   "ent",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATEBOARDER] = new CharacterAniInfo(CHAR_ID.CHAR_SKATEBOARDER,                                                   "skateboarder",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CYCLIST] = new CharacterAniInfo(CHAR_ID.CHAR_CYCLIST,                                                   "cyclist",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_INLINE] = new CharacterAniInfo(CHAR_ID.CHAR_INLINE,                                                   "inline",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_GROOM] = new CharacterAniInfo(CHAR_ID.CHAR_GROOM,                                                   "groom",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BRIDE] = new CharacterAniInfo(CHAR_ID.CHAR_BRIDE,                                                   "bride",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ORC] = new CharacterAniInfo(CHAR_ID.CHAR_ORC,                                                   "orc",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TROLL] = new CharacterAniInfo(CHAR_ID.CHAR_TROLL,                                                   "troll",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FAIRY] = new CharacterAniInfo(CHAR_ID.CHAR_FAIRY,                                                   "fairy",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_TINWOODMAN] = new CharacterAniInfo(CHAR_ID.CHAR_TINWOODMAN,                                                   "tinwoodman",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DOROTHY] = new CharacterAniInfo(CHAR_ID.CHAR_DOROTHY,                                                   "dorothy",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_COWARDLYLION] = new CharacterAniInfo(CHAR_ID.CHAR_COWARDLYLION,                                                   "cowardlylion",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HOLMES] = new CharacterAniInfo(CHAR_ID.CHAR_HOLMES,                                                   "holmes",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CLIENT] = new CharacterAniInfo(CHAR_ID.CHAR_CLIENT,                                                   "client",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_LESTRADE] = new CharacterAniInfo(CHAR_ID.CHAR_LESTRADE,                                                   "lestrade",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ASTAROTH] = new CharacterAniInfo(CHAR_ID.CHAR_ASTAROTH,                                                   "astaroth",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_DEVILKING] = new CharacterAniInfo(CHAR_ID.CHAR_DEVILKING,                                                   "devilking",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ABADDON] = new CharacterAniInfo(CHAR_ID.CHAR_ABADDON,                                                   "abaddon",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZHUGELIANG] = new CharacterAniInfo(CHAR_ID.CHAR_ZHUGELIANG,                                                   "zhugeliang",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_PANGTONG] = new CharacterAniInfo(CHAR_ID.CHAR_PANGTONG,                                                   "pangtong",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_SIMAYI] = new CharacterAniInfo(CHAR_ID.CHAR_SIMAYI,                                                   "simayi",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ALICE] = new CharacterAniInfo(CHAR_ID.CHAR_ALICE,                                                   "alice",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HEARTQUEEN] = new CharacterAniInfo(CHAR_ID.CHAR_HEARTQUEEN,                                                   "heartqueen",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_CARDSOLDIER] = new CharacterAniInfo(CHAR_ID.CHAR_CARDSOLDIER,                                                   "cardsoldier",                0,                0,                              300000,         UNLOCK_TYPE.WEEKLY_MISSION,    true,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);
        // The eight UNLOCK_TYPE.DRAGON_MODE entries are the only ones with
        // CHAR_SPECIAL_TYPE.FULLEFFECT. They pass 50000 after the bool, the largest value in that
        // slot: ten times the usual 5000 and two and a half times the TRANSFORM entries' 20000.
        g_mapCharacterInfo[CHAR_ID.CHAR_REDDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_REDDRAGON,                                                   "reddragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BLUEDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_BLUEDRAGON,                                                   "bluedragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_MOUNTAINDRAGON,                                                   "mountaindragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_FLOWERDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_FLOWERDRAGON,                                                   "flowerdragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BLACKDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_BLACKDRAGON,                                                   "blackdragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_HOLYDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_HOLYDRAGON,                                                   "holydragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_BONEDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_BONEDRAGON,                                                   "bonedragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        g_mapCharacterInfo[CHAR_ID.CHAR_ORIENTALDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_ORIENTALDRAGON,                                                   "orientaldragon",                0,                0,                              300000,         UNLOCK_TYPE.DRAGON_MODE,    true,  50000, CHAR_SPECIAL_TYPE.FULLEFFECT, 0.0f);
        // CHAR_ANIMAL is the only entry with CHAR_SPECIAL_TYPE.DOUBLE_PET, and one of two
        // characters whose own UNLOCK_TYPE is GEM. Skins use GEM too, but as a CharacterSkinInfo
        // argument rather than on a CharacterAniInfo.
        g_mapCharacterInfo[CHAR_ID.CHAR_ANIMAL] = new CharacterAniInfo(CHAR_ID.CHAR_ANIMAL,                                                 "animal",                0,                0,                              300000,           UNLOCK_TYPE.GEM,        true,   1000, CHAR_SPECIAL_TYPE.DOUBLE_PET, 0.0f);
        // CHAR_RANDOMCHARACTER is a separate key from CHAR_RANDOM at the top of the table. It uses
        // UNLOCK_TYPE.GEM and 300000, and, like CHAR_RANDOM and the BEST entries, passes 0 after
        // the bool.
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOMCHARACTER] = new CharacterAniInfo(CHAR_ID.CHAR_RANDOMCHARACTER,                                                 "randomcharacter",                0,                0,                              300000,           UNLOCK_TYPE.GEM,        true,   0, CHAR_SPECIAL_TYPE.NON, 0.0f);
        // CHAR_NON gets a real entry, with the name string "shadow", so looking up CHAR_NON
        // returns this object instead of throwing. It is also the only GOLD entry that passes
        // false for the bool.
        g_mapCharacterInfo[CHAR_ID.CHAR_NON] = new CharacterAniInfo(CHAR_ID.CHAR_NON,                                                     	 "shadow",                    0,                0,                              300000,      UNLOCK_TYPE.GOLD,     false,  5000, CHAR_SPECIAL_TYPE.BUTTON, 0.0f);

        // seq starts at 1 and each entry is visited once, because a dictionary holds each key only
        // once. With N entries the numbers are 1 to N with no gaps or repeats.
        var seq = 1;
        // Dictionary does not sort its keys, so the numbers follow enumeration order, not the
        // CHAR_ID values. The loop only reads the dictionary and never adds or replaces an entry,
        // so the enumerator stays valid and no InvalidOperationException is thrown.
        foreach (KeyValuePair<CHAR_ID, CharacterAniInfo> charInfo in g_mapCharacterInfo)
        {
            // This sets a member on the stored object through the indexer, which compiles only
            // because CharacterAniInfo is a reference type. charInfo.Value is that same object, so
            // the change lands on the CharacterAniInfo that other readers of g_mapCharacterInfo
            // see.
            g_mapCharacterInfo[charInfo.Key].sequence = seq;
            // Incrementing after the assignment is what makes the first entry get 1 rather than 2.
            // Because the dictionary was recreated at the top, no number from an earlier run
            // survives.
            seq++;
        }
    }
}
