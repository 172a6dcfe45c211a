/*
 * Builds the in-memory furniture catalogue held in the shared _furnitureDic. For each of five
 * categories (wall, floor, bed, shelf, deco) it creates a fresh inner dictionary keyed by that
 * category's string constants and fills it with FurnitureInfo entries giving a name, a currency
 * and a price. After each category is filled, a second pass numbers its entries from 1 upward in
 * the dictionary's enumeration order and stores that number in each entry's sequence field.
 * _furnitureDic itself must already exist when _initFurniture runs, and any reader of prices or
 * sequence numbers depends on this method having run first.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GameData : Singleton<GameData> {

    /// <summary>
    /// Each category is rebuilt from a new inner dictionary, so calling this again discards the
    /// earlier entries, and any FurnitureInfo object a caller kept from before is no longer the one
    /// in the table. Entries are stored by indexer assignment rather than Add, so two constants
    /// with the same string value would not throw; the later line would replace the earlier entry
    /// and the category would end up one entry shorter.
    /// </summary>
    private void _initFurniture() {
        //Wall
        _furnitureDic[FURNITURE_ID.WALL] = new Dictionary<string, FurnitureInfo>();
        // The first entry of every category costs 0 gold, and as the first one added it is the
        // entry the numbering pass below reaches first.
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_NORMAL] = new FurnitureInfo("normal", MONEY_TYPE.GOLD, 0);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_MODERN] = new FurnitureInfo("modern", MONEY_TYPE.GOLD, 5000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_WARM] = new FurnitureInfo("warm", MONEY_TYPE.CRYSTAL, 100);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_SWEET] = new FurnitureInfo("sweet", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_CHAMPION] = new FurnitureInfo("champion", MONEY_TYPE.GEM, 5000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_CHINA] = new FurnitureInfo("china", MONEY_TYPE.GOLD, 50000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_MARINE] = new FurnitureInfo("marine", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_MECHA] = new FurnitureInfo("mecha", MONEY_TYPE.GOLD, 20000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_AQUA] = new FurnitureInfo("aqua", MONEY_TYPE.CRYSTAL, 200);
        // Only a few entries pass a fourth constructor argument: this one, floor cloud, bed
        // coffin, shelf cookie, and deco treasure and pumpkin. All other entries use the
        // three-argument form.
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_LOG] = new FurnitureInfo("log", MONEY_TYPE.GEM, 1500, 60);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_LAVA] = new FurnitureInfo("lava", MONEY_TYPE.GOLD, 30000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_SKY] = new FurnitureInfo("sky", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_CEMETRY] = new FurnitureInfo("cemetry", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_STONEAGE] = new FurnitureInfo("stoneage", MONEY_TYPE.CRYSTAL, 350);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_MAGIC] = new FurnitureInfo("magic", MONEY_TYPE.GEM, 3000);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_SPACE] = new FurnitureInfo("space", MONEY_TYPE.GEM, 1500);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_JUNGLE] = new FurnitureInfo("jungle", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_BEACH] = new FurnitureInfo("beach", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.WALL][FURNITURE_WALL_ARCADE] = new FurnitureInfo("arcade", MONEY_TYPE.CRYSTAL, 200);

        // One counter serves every category and is reset to 1 before each numbering pass, so
        // numbers restart per category rather than running across the whole catalogue; wall, with
        // 19 entries, ends with values 1 to 19.
        int sequence = 1;
        // Numbers are handed out in whatever order the dictionary enumerates its entries, so the
        // value an entry receives depends on that order and not on its key, name or price.
        foreach (KeyValuePair<string, FurnitureInfo> keyset in _furnitureDic[FURNITURE_ID.WALL])
        {
            // Writing a field on the stored object changes no key or slot of the dictionary, so
            // the enumerator stays valid through the loop. This also shows FurnitureInfo is a
            // reference type, since C# rejects assigning a field of a struct returned by an
            // indexer.
            _furnitureDic[FURNITURE_ID.WALL][keyset.Key].sequence = sequence;
            sequence++;
        }

        //Floor
        _furnitureDic[FURNITURE_ID.FLOOR] = new Dictionary<string, FurnitureInfo>();
        // Floor reuses several wall names (normal, lava, magic, arcade), so a name is unique only
        // within its category and does not identify an entry across the catalogue.
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_NORMAL] = new FurnitureInfo("normal", MONEY_TYPE.GOLD, 0);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_WOOD] = new FurnitureInfo("wood", MONEY_TYPE.GOLD, 5000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_LIGHT] = new FurnitureInfo("light", MONEY_TYPE.CRYSTAL, 120);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_CARPET] = new FurnitureInfo("carpet", MONEY_TYPE.GOLD, 20000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_MARBLE] = new FurnitureInfo("marble", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_COOKIE] = new FurnitureInfo("cookie", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_MACHINE] = new FurnitureInfo("machine", MONEY_TYPE.GOLD, 20000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_SAND] = new FurnitureInfo("sand", MONEY_TYPE.GOLD, 30000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_LAVA] = new FurnitureInfo("lava", MONEY_TYPE.CRYSTAL, 150);
        // Cloud is the floor entry given the extra fourth argument, the same value the wall log
        // entry receives.
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_CLOUD] = new FurnitureInfo("cloud", MONEY_TYPE.GEM, 1500, 60);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_TOMB] = new FurnitureInfo("tomb", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_TIGER] = new FurnitureInfo("tiger", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_MAGIC] = new FurnitureInfo("magic", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_MOON] = new FurnitureInfo("moon", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_SWAMP] = new FurnitureInfo("swamp", MONEY_TYPE.GOLD, 20000);
        _furnitureDic[FURNITURE_ID.FLOOR][FURNITURE_FLOOR_ARCADE] = new FurnitureInfo("arcade", MONEY_TYPE.GEM, 1000);

        // Floor has 16 entries, so this pass gives it sequence values 1 to 16, independent of the
        // wall numbering.
        sequence = 1;
        foreach (KeyValuePair<string, FurnitureInfo> keyset in _furnitureDic[FURNITURE_ID.FLOOR])
        {
            _furnitureDic[FURNITURE_ID.FLOOR][keyset.Key].sequence = sequence;
            sequence++;
        }

        //Bed
        _furnitureDic[FURNITURE_ID.BED] = new Dictionary<string, FurnitureInfo>();
        // Currency is set per entry, so amounts are only comparable within one money type: bed
        // fairy costs 2000 gems while bed candy costs 15000 gold.
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_NORMAL] = new FurnitureInfo("normal", MONEY_TYPE.GOLD, 0);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_IRON] = new FurnitureInfo("iron", MONEY_TYPE.GOLD, 5000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_MODERN] = new FurnitureInfo("modern", MONEY_TYPE.GEM, 600);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_CANDY] = new FurnitureInfo("candy", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_LUXURY] = new FurnitureInfo("luxury", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_ROBOT] = new FurnitureInfo("robot", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_FAIRY] = new FurnitureInfo("fairy", MONEY_TYPE.GEM, 2000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_SCALLOP] = new FurnitureInfo("scallop", MONEY_TYPE.GEM, 1500);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_LOG] = new FurnitureInfo("log", MONEY_TYPE.CRYSTAL, 120);
        // Coffin is the only entry priced in gold that also passes the fourth argument; the other
        // five such entries use gems or crystals.
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_COFFIN] = new FurnitureInfo("coffin", MONEY_TYPE.GOLD, 15000, 60);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_NEST] = new FurnitureInfo("nest", MONEY_TYPE.GEM, 3000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_RAINBOW] = new FurnitureInfo("rainbow", MONEY_TYPE.GOLD, 50000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_PUMPKIN] = new FurnitureInfo("pumpkin", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_DOLMEN] = new FurnitureInfo("dolmen", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_WIZARD] = new FurnitureInfo("wizard", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_CAPSULE] = new FurnitureInfo("capsule", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_HAMMOCK] = new FurnitureInfo("hammock", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_SUNBED] = new FurnitureInfo("sunbed", MONEY_TYPE.GOLD, 10000);
        _furnitureDic[FURNITURE_ID.BED][FURNITURE_BED_PUMP] = new FurnitureInfo("pump", MONEY_TYPE.GOLD, 10000);

        // Bed has 19 entries and gets sequence values 1 to 19.
        sequence = 1;
        foreach (KeyValuePair<string, FurnitureInfo> keyset in _furnitureDic[FURNITURE_ID.BED])
        {
            _furnitureDic[FURNITURE_ID.BED][keyset.Key].sequence = sequence;
            sequence++;
        }

        //Shelf
        _furnitureDic[FURNITURE_ID.SHELF] = new Dictionary<string, FurnitureInfo>();
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_NORMAL] = new FurnitureInfo("normal", MONEY_TYPE.GOLD, 0);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_GLASS] = new FurnitureInfo("glass", MONEY_TYPE.CRYSTAL, 100);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_ANTIQUE] = new FurnitureInfo("antique", MONEY_TYPE.GOLD, 10000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_LUXURY] = new FurnitureInfo("luxury", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_CHINA] = new FurnitureInfo("china", MONEY_TYPE.GEM, 2000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_RABBIT] = new FurnitureInfo("rabbit", MONEY_TYPE.GEM, 2000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_IRON] = new FurnitureInfo("iron", MONEY_TYPE.CRYSTAL, 100);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_CORAL] = new FurnitureInfo("coral", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_HEATER] = new FurnitureInfo("heater", MONEY_TYPE.GEM, 1500);
        // Cookie passes 40 as its fourth argument, unlike the 60 used by the wall, floor and bed
        // entries that take one.
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_COOKIE] = new FurnitureInfo("cookie", MONEY_TYPE.CRYSTAL, 150, 40);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_TOY] = new FurnitureInfo("toy", MONEY_TYPE.GEM, 1500);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_SKULL] = new FurnitureInfo("skull", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_STONEAGE] = new FurnitureInfo("stoneage", MONEY_TYPE.GEM, 2000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_MAGIC] = new FurnitureInfo("magic", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_SPACE] = new FurnitureInfo("space", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_TOTEM] = new FurnitureInfo("totem", MONEY_TYPE.CRYSTAL, 120);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_PARASOL] = new FurnitureInfo("parasol", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.SHELF][FURNITURE_SHELF_ARCADE] = new FurnitureInfo("arcade", MONEY_TYPE.CRYSTAL, 150);

        // Shelf has 18 entries, numbered 1 to 18.
        sequence = 1;
        foreach (KeyValuePair<string, FurnitureInfo> keyset in _furnitureDic[FURNITURE_ID.SHELF])
        {
            _furnitureDic[FURNITURE_ID.SHELF][keyset.Key].sequence = sequence;
            sequence++;
        }

        //Deco
        _furnitureDic[FURNITURE_ID.DECO] = new Dictionary<string, FurnitureInfo>();
        // The zero-cost first deco entry is keyed by FURNITURE_DECO_EMPTY and named "empty"
        // instead of "normal" as in the other four categories.
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_EMPTY] = new FurnitureInfo("empty", MONEY_TYPE.GOLD, 0);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_SOFA] = new FurnitureInfo("sofa", MONEY_TYPE.GOLD, 15000);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_STAND] = new FurnitureInfo("stand", MONEY_TYPE.GEM, 1500);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_BEAR] = new FurnitureInfo("bear", MONEY_TYPE.CRYSTAL, 300);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_REDLIGHT] = new FurnitureInfo("redlight", MONEY_TYPE.GOLD, 30000);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_PHONE] = new FurnitureInfo("phone", MONEY_TYPE.GEM, 1500);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_CANDY] = new FurnitureInfo("candy", MONEY_TYPE.GOLD, 20000);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_BASEBALL] = new FurnitureInfo("baseball", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_SCULPTURE] = new FurnitureInfo("sculpture", MONEY_TYPE.GOLD, 30000);
        // Deco is the only category with two entries taking the fourth argument, treasure here and
        // pumpkin two lines down, both with 40.
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_TREASURE] = new FurnitureInfo("treasure", MONEY_TYPE.GEM, 2000, 40);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_BIRDCAGE] = new FurnitureInfo("birdcage", MONEY_TYPE.CRYSTAL, 150);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_PUMPKIN] = new FurnitureInfo("pumpkin", MONEY_TYPE.GEM, 1500, 40);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_DINOSAUR] = new FurnitureInfo("dinosaur", MONEY_TYPE.CRYSTAL, 200);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_MAGICBALL] = new FurnitureInfo("magicball", MONEY_TYPE.CRYSTAL, 120);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_ROBOT] = new FurnitureInfo("robot", MONEY_TYPE.GOLD, 10000);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_DOLPHIN] = new FurnitureInfo("dolphin", MONEY_TYPE.GEM, 1000);
        _furnitureDic[FURNITURE_ID.DECO][FURNITURE_DECO_CRANE] = new FurnitureInfo("crane", MONEY_TYPE.CRYSTAL, 150);

        // Deco has 17 entries, numbered 1 to 17; this is the last pass, so once it ends every
        // category is filled and numbered.
        sequence = 1;
        foreach (KeyValuePair<string, FurnitureInfo> keyset in _furnitureDic[FURNITURE_ID.DECO])
        {
            // As in the earlier passes, the entry is fetched again by its key instead of through
            // keyset.Value, which refers to the same object.
            _furnitureDic[FURNITURE_ID.DECO][keyset.Key].sequence = sequence;
            sequence++;
        }
    }
}
