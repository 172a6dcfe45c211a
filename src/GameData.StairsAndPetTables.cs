/*
 * Builds two lookup tables on the GameData singleton from literal values: one maps each STAIRS_ID
 * to a StairsInfo, the other maps each PET_ID to a PetAniInfo. Each method allocates a fresh
 * dictionary, so calling it again discards the previous table and any fields changed on its
 * entries since. The pet table is built in two passes. First every entry is constructed, with
 * combineCharID set right after each COMBINE entry. Then a loop stamps a running sequence number
 * onto every entry. The two methods share no state and can run in either order.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.Advertisements;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Fills g_mapStairsInfo with one StairsInfo per stairs id, 30 entries in all; the only input
    /// is the literals below.
    /// </summary>
    private void _initStairs()
    {
        // A new dictionary replaces the field instead of clearing the old one. Code still holding
        // the old reference keeps the old table.
        g_mapStairsInfo = new Dictionary<STAIRS_ID, StairsInfo>();
        // Indexer assignment is used rather than Add, so a repeated key would silently overwrite
        // the earlier entry instead of throwing. Each StairsInfo gets the same enum value as its
        // key, followed by a lower-case name string and two ints.
        g_mapStairsInfo[STAIRS_ID.DEFAULT] = new StairsInfo(STAIRS_ID.DEFAULT, "default",   0, 0);
        // The third argument runs from 0 (DEFAULT only) up to 350 across the table. The fourth
        // argument is 0 for every entry.
        g_mapStairsInfo[STAIRS_ID.CHRISTMAS] = new StairsInfo(STAIRS_ID.CHRISTMAS, "christmas",  100, 0);
        g_mapStairsInfo[STAIRS_ID.HELL] = new StairsInfo(STAIRS_ID.HELL, "hell", 100, 0);
        g_mapStairsInfo[STAIRS_ID.TOY] = new StairsInfo(STAIRS_ID.TOY, "toy", 100, 0);
        g_mapStairsInfo[STAIRS_ID.DONUT] = new StairsInfo(STAIRS_ID.DONUT, "donut", 160, 0);
        g_mapStairsInfo[STAIRS_ID.PIG] = new StairsInfo(STAIRS_ID.PIG, "pig", 160, 0);
        g_mapStairsInfo[STAIRS_ID.BEAR] = new StairsInfo(STAIRS_ID.BEAR, "bear", 200, 0);
        g_mapStairsInfo[STAIRS_ID.RAINBOW] = new StairsInfo(STAIRS_ID.RAINBOW, "rainbow", 240, 0);
        g_mapStairsInfo[STAIRS_ID.DIAMOND] = new StairsInfo(STAIRS_ID.DIAMOND, "diamond", 300, 0);
        g_mapStairsInfo[STAIRS_ID.RIBBON] = new StairsInfo(STAIRS_ID.RIBBON, "ribbon", 200, 0);
        g_mapStairsInfo[STAIRS_ID.CLOUD] = new StairsInfo(STAIRS_ID.CLOUD, "cloud", 300, 0);
        g_mapStairsInfo[STAIRS_ID.MEAT] = new StairsInfo(STAIRS_ID.MEAT, "meat", 300, 0);
        // The name string here is "macaron", which is not spelled like the enum member MACAROON.
        // Any code that matches on the name must use the string exactly as written here.
        g_mapStairsInfo[STAIRS_ID.MACAROON] = new StairsInfo(STAIRS_ID.MACAROON, "macaron", 300, 0);
        g_mapStairsInfo[STAIRS_ID.WOOD] = new StairsInfo(STAIRS_ID.WOOD, "wood", 300, 0);
        g_mapStairsInfo[STAIRS_ID.COFFEE] = new StairsInfo(STAIRS_ID.COFFEE, "coffee", 300, 0);
        g_mapStairsInfo[STAIRS_ID.SIREN] = new StairsInfo(STAIRS_ID.SIREN, "siren", 300, 0);
        g_mapStairsInfo[STAIRS_ID.HAMBURGER] = new StairsInfo(STAIRS_ID.HAMBURGER, "hamburger", 350, 0);
        g_mapStairsInfo[STAIRS_ID.TOILETPAPER] = new StairsInfo(STAIRS_ID.TOILETPAPER, "toiletpaper", 350, 0);
        // The third argument does not rise with position in the list. For example, SUSHI at 200
        // comes after HAMBURGER and TOILETPAPER at 350, so no code should assume the table is
        // sorted by that value.
        g_mapStairsInfo[STAIRS_ID.SUSHI] = new StairsInfo(STAIRS_ID.SUSHI, "sushi", 200, 0);
        g_mapStairsInfo[STAIRS_ID.TOOTHPASTE] = new StairsInfo(STAIRS_ID.TOOTHPASTE, "toothpaste", 200, 0);
        g_mapStairsInfo[STAIRS_ID.ICECREAM] = new StairsInfo(STAIRS_ID.ICECREAM, "icecream", 300, 0);
        g_mapStairsInfo[STAIRS_ID.PILL] = new StairsInfo(STAIRS_ID.PILL, "pill", 200, 0);
        g_mapStairsInfo[STAIRS_ID.BREAD] = new StairsInfo(STAIRS_ID.BREAD, "bread", 200, 0);
        g_mapStairsInfo[STAIRS_ID.WATERMELON] = new StairsInfo(STAIRS_ID.WATERMELON, "watermelon", 350, 0);
        g_mapStairsInfo[STAIRS_ID.NEONSIGN] = new StairsInfo(STAIRS_ID.NEONSIGN, "neonsign", 200, 0);
        g_mapStairsInfo[STAIRS_ID.WHISTLE] = new StairsInfo(STAIRS_ID.WHISTLE, "whistle", 300, 0);
        g_mapStairsInfo[STAIRS_ID.RABBIT] = new StairsInfo(STAIRS_ID.RABBIT, "rabbit", 350, 0);
        g_mapStairsInfo[STAIRS_ID.BULLET] = new StairsInfo(STAIRS_ID.BULLET, "bullet", 300, 0);
        g_mapStairsInfo[STAIRS_ID.HONEYPOT] = new StairsInfo(STAIRS_ID.HONEYPOT, "honeypot", 300, 0);
        g_mapStairsInfo[STAIRS_ID.TRAFFIC] = new StairsInfo(STAIRS_ID.TRAFFIC, "traffic", 300, 0);
    }

    /// <summary>
    /// Fills g_mapPetInfo with 76 PetAniInfo entries, then numbers them. Each constructor call
    /// takes the id, a lower-case name, an int, a list of ints, a PET_UNLOCK_TYPE and a final int,
    /// in that order.
    /// </summary>
    private void _initPet()
    {
        // Re-creating the dictionary also resets sequence and combineCharID, because both are
        // assigned later in this method on the new objects.
        g_mapPetInfo = new Dictionary<PET_ID, PetAniInfo>();

        // DOG is the only pet whose third argument is 0. Every COIN entry gets a non-empty list,
        // and within each list the values never decrease, e.g. 2000 then 3000 here.
        g_mapPetInfo[PET_ID.PET_DOG] = new PetAniInfo(PET_ID.PET_DOG, "dog", 0, new List<int> { 2000, 3000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CAT] = new PetAniInfo(PET_ID.PET_CAT, "cat", 1000, new List<int> { 3000, 4000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_PIG] = new PetAniInfo(PET_ID.PET_PIG, "pig", 1000, new List<int> { 4500, 6000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_PENGUIN] = new PetAniInfo(PET_ID.PET_PENGUIN, "penguin", 1000, new List<int> { 4500, 6000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_FLOWER] = new PetAniInfo(PET_ID.PET_FLOWER, "flower", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_GORILLA] = new PetAniInfo(PET_ID.PET_GORILLA, "gorilla", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SNAIL] = new PetAniInfo(PET_ID.PET_SNAIL, "snail", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_PARROT] = new PetAniInfo(PET_ID.PET_PARROT, "parrot", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_TUNA] = new PetAniInfo(PET_ID.PET_TUNA, "tuna", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_RABBIT] = new PetAniInfo(PET_ID.PET_RABBIT, "rabbit", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_DINOSAUR] = new PetAniInfo(PET_ID.PET_DINOSAUR, "dinosaur", 2500, new List<int> { 12000, 15000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_ROBOT] = new PetAniInfo(PET_ID.PET_ROBOT, "robot", 2500, new List<int> { 12000, 15000 }, PET_UNLOCK_TYPE.COIN, 0);
        // CHAMELEON and TREE carry three list values instead of two, so code reading these lists
        // must use the list's Count rather than assume two elements.
        g_mapPetInfo[PET_ID.PET_CHAMELEON] = new PetAniInfo(PET_ID.PET_CHAMELEON, "chameleon", 2500, new List<int> { 8000, 9000, 10000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_TREE] = new PetAniInfo(PET_ID.PET_TREE, "tree", 2500, new List<int> { 8000, 9000, 10000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_KANGAROO] = new PetAniInfo(PET_ID.PET_KANGAROO, "kangaroo", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SCARECROW] = new PetAniInfo(PET_ID.PET_SCARECROW, "scarecrow", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_FROG] = new PetAniInfo(PET_ID.PET_FROG, "frog", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_MOLE] = new PetAniInfo(PET_ID.PET_MOLE, "mole", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SEAL] = new PetAniInfo(PET_ID.PET_SEAL, "seal", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CROCODILE] = new PetAniInfo(PET_ID.PET_CROCODILE, "crocodile", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_FLYINGSQUIRREL] = new PetAniInfo(PET_ID.PET_FLYINGSQUIRREL, "flyingsquirrel", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_BLOWFISH] = new PetAniInfo(PET_ID.PET_BLOWFISH, "blowfish", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_GENIE] = new PetAniInfo(PET_ID.PET_GENIE, "genie", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_RAIKY] = new PetAniInfo(PET_ID.PET_RAIKY, "raiky", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_FOX] = new PetAniInfo(PET_ID.PET_FOX, "fox", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SKUNK] = new PetAniInfo(PET_ID.PET_SKUNK, "skunk", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_MEERKAT] = new PetAniInfo(PET_ID.PET_MEERKAT, "meerkat", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_GARGOYLE] = new PetAniInfo(PET_ID.PET_GARGOYLE, "gargoyle", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_WINDUPTOY] = new PetAniInfo(PET_ID.PET_WINDUPTOY, "winduptoy", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_ENTEROCTOPUS] = new PetAniInfo(PET_ID.PET_ENTEROCTOPUS, "enteroctopus", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_HAMBURGER] = new PetAniInfo(PET_ID.PET_HAMBURGER, "hamburger", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SNAKE] = new PetAniInfo(PET_ID.PET_SNAKE, "snake", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CHICKEN] = new PetAniInfo(PET_ID.PET_CHICKEN, "chicken", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CATERPILLAR] = new PetAniInfo(PET_ID.PET_CATERPILLAR, "caterpillar", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_EAGLE] = new PetAniInfo(PET_ID.PET_EAGLE, "eagle", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CACTUS] = new PetAniInfo(PET_ID.PET_CACTUS, "cactus", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_ALPACA] = new PetAniInfo(PET_ID.PET_ALPACA, "alpaca", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_BULL] = new PetAniInfo(PET_ID.PET_BULL, "bull", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        // This is the first entry whose unlock type is not COIN, and like all non-COIN entries
        // below it gets an empty list. Code that indexes into the list must check for emptiness
        // before reading element 0.
        g_mapPetInfo[PET_ID.PET_RICECAKE] = new PetAniInfo(PET_ID.PET_RICECAKE, "ricecake", 4000, new List<int> { }, PET_UNLOCK_TYPE.EVENT_CHUSEOK, 0);
        g_mapPetInfo[PET_ID.PET_PELICAN] = new PetAniInfo(PET_ID.PET_PELICAN, "pelican", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_RACCOON] = new PetAniInfo(PET_ID.PET_RACCOON, "raccoon", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_TURTLE] = new PetAniInfo(PET_ID.PET_TURTLE, "turtle", 4000, new List<int> { 29000, 35000 }, PET_UNLOCK_TYPE.COIN, 0);
        // GRIFFIN is TRANSFORM with a final argument of 0, while the other TRANSFORM entries,
        // UNICORN and DEER, pass 20 and 40.
        g_mapPetInfo[PET_ID.PET_GRIFFIN] = new PetAniInfo(PET_ID.PET_GRIFFIN, "griffin", 4000, new List<int> { }, PET_UNLOCK_TYPE.TRANSFORM, 0);
        g_mapPetInfo[PET_ID.PET_CHRISTMASTREE] = new PetAniInfo(PET_ID.PET_CHRISTMASTREE, "christmastree", 4000, new List<int> { 5000, 9000 }, PET_UNLOCK_TYPE.COIN, 0);
        // The key is PET_WHITETIGER, but the name string is "tiger", so the name cannot be derived
        // from the enum member.
        g_mapPetInfo[PET_ID.PET_WHITETIGER] = new PetAniInfo(PET_ID.PET_WHITETIGER, "tiger", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        // DWARFS has six list values, all equal to 15000, which is the longest list in the table.
        g_mapPetInfo[PET_ID.PET_DWARFS] = new PetAniInfo(PET_ID.PET_DWARFS, "dwarfs", 5000, new List<int> { 15000, 15000, 15000, 15000, 15000, 15000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_OWL] = new PetAniInfo(PET_ID.PET_OWL, "owl", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_CORAL] = new PetAniInfo(PET_ID.PET_CORAL, "coral", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_MUSHROOM] = new PetAniInfo(PET_ID.PET_MUSHROOM, "mushroom", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_BAT] = new PetAniInfo(PET_ID.PET_BAT, "bat", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_LITTLEGHOST] = new PetAniInfo(PET_ID.PET_LITTLEGHOST, "littleghost", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SAUSAGE] = new PetAniInfo(PET_ID.PET_SAUSAGE, "sausage", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_COOKIE] = new PetAniInfo(PET_ID.PET_COOKIE, "cookie", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SCALLOP] = new PetAniInfo(PET_ID.PET_SCALLOP, "scallop", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_DIONAEA] = new PetAniInfo(PET_ID.PET_DIONAEA, "dionaea", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_BULLDOG] = new PetAniInfo(PET_ID.PET_BULLDOG, "bulldog", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SLOTH] = new PetAniInfo(PET_ID.PET_SLOTH, "sloth", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_ICECREAM] = new PetAniInfo(PET_ID.PET_ICECREAM, "icecream", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_AXOLOTL] = new PetAniInfo(PET_ID.PET_AXOLOTL, "axolotl", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_GIRAFFE] = new PetAniInfo(PET_ID.PET_GIRAFFE, "giraffe", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SEAPINEAPPLE] = new PetAniInfo(PET_ID.PET_SEAPINEAPPLE, "seapineapple", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_DOBERMAN] = new PetAniInfo(PET_ID.PET_DOBERMAN, "doberman", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_PEACOCK] = new PetAniInfo(PET_ID.PET_PEACOCK, "peacock", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_MIMIC] = new PetAniInfo(PET_ID.PET_MIMIC, "mimic", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SHRIMP] = new PetAniInfo(PET_ID.PET_SHRIMP, "shrimp", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_TOAD] = new PetAniInfo(PET_ID.PET_TOAD, "toad", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_BEE] = new PetAniInfo(PET_ID.PET_BEE, "bee", 5000, new List<int> { 35000, 50000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_SHOOTINGSTAR] = new PetAniInfo(PET_ID.PET_SHOOTINGSTAR, "shootingstar", 6000, new List<int> { 40000, 60000 }, PET_UNLOCK_TYPE.COIN, 0);
        g_mapPetInfo[PET_ID.PET_TANK] = new PetAniInfo(PET_ID.PET_TANK, "tank", 6000, new List<int> { 40000, 60000 }, PET_UNLOCK_TYPE.COIN, 0);
        // Each COMBINE entry is built with an empty list and then, on the next line, gets
        // combineCharID. The assignment must come after the entry is stored, because it reads the
        // entry back through the indexer.
        g_mapPetInfo[PET_ID.PET_RUDOLPH] = new PetAniInfo(PET_ID.PET_RUDOLPH, "rudolph", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE, 0);
        // The assignment compiles only because PetAniInfo is a reference type: the indexer returns
        // the stored object itself, so setting a field on it changes the table's entry. The four
        // COMBINE pets each point at a different CHAR_ID.
        g_mapPetInfo[PET_ID.PET_RUDOLPH].combineCharID = CHAR_ID.CHAR_SANTA;
        g_mapPetInfo[PET_ID.PET_WOLF] = new PetAniInfo(PET_ID.PET_WOLF, "wolf", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE, 0);
        g_mapPetInfo[PET_ID.PET_WOLF].combineCharID = CHAR_ID.CHAR_WOLFGIRL;
        g_mapPetInfo[PET_ID.PET_DONKEY] = new PetAniInfo(PET_ID.PET_DONKEY, "donkey", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE, 0);
        g_mapPetInfo[PET_ID.PET_DONKEY].combineCharID = CHAR_ID.CHAR_SWORDMAN;
        g_mapPetInfo[PET_ID.PET_POLARBEAR] = new PetAniInfo(PET_ID.PET_POLARBEAR, "polarbear", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE, 0);
        g_mapPetInfo[PET_ID.PET_POLARBEAR].combineCharID = CHAR_ID.CHAR_SNOWMAN;
        // UNICORN and DEER are the only entries with a non-zero final argument, 20 and 40
        // respectively.
        g_mapPetInfo[PET_ID.PET_UNICORN] = new PetAniInfo(PET_ID.PET_UNICORN, "unicorn", 4000, new List<int> { }, PET_UNLOCK_TYPE.TRANSFORM, 20);
        g_mapPetInfo[PET_ID.PET_DEER] = new PetAniInfo(PET_ID.PET_DEER, "deer", 5000, new List<int> { }, PET_UNLOCK_TYPE.TRANSFORM, 40);
        // GOLDENPIG is the only GEM entry. Its third argument of 1000 is lower than that of most
        // pets above it, so that value does not follow position in the table either.
        g_mapPetInfo[PET_ID.PET_GOLDENPIG] = new PetAniInfo(PET_ID.PET_GOLDENPIG, "goldenpig", 1000, new List<int> { }, PET_UNLOCK_TYPE.GEM, 0);

        // Numbering starts at 2. The first enumerated entry gets 2 and the next gets 3, and so on,
        // so with 76 entries the values run 2 through 77 with no gaps.
        int nSeq = 2;
        // Which pet gets which number follows the dictionary's enumeration order.
        // System.Collections.Generic.Dictionary does not promise that this order matches insertion
        // order, so code that needs a fixed number for a particular pet should not rely on this
        // loop.
        foreach (var kv in g_mapPetInfo)
        {
            // Changing a field on a stored object does not change the dictionary's structure, so
            // the enumerator stays valid during this loop. Adding or removing a key inside the
            // loop would make the next MoveNext throw.
            g_mapPetInfo[kv.Key].sequence = nSeq++;
        }
    }
}
