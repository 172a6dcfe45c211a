/*
 * Checks that the device language given to TestGame picks the text table LanguageMgr reads, and
 * that every id in the game data tables gets a non-empty name. The cases cover English, Korean and
 * French, and French is expected to give the English table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static GameData;

/// <summary>LanguageMgr: the device language picks the table, and the game's ids are looked up in it.</summary>
public class LanguageTests
{
    [Theory]
    [InlineData("en_US.UTF-8", "en", "normal")]
    [InlineData("ko_KR.UTF-8", "ko", "노멀")]
    [InlineData("fr_FR.UTF-8", "en", "normal")]
    public void DeviceLanguagePicksTheTable(string lang, string code, string modeName)
    {
        // The command strings read as "object method arguments", and GameDataTests.Value returns
        // what that call gives back for this game.
        TestGame game = new TestGame(language: lang);
        // The French case expects "en" here and "normal" below, so a language without its own
        // table is expected to read the English one.
        Assert.Equal(code, GameDataTests.Value(game, "LanguageMgr getLanguageCode"));
        Assert.Equal(modeName, GameDataTests.Value(game, "LanguageMgr getModeName NORMAL"));
        // The same name is expected in all three cases, Korean included.
        Assert.Equal("boxer", GameDataTests.Value(game, "LanguageMgr getCharacterName CHAR_BOXER 0"));
        // No character has been chosen, so the shop shows the default character, salesman.
        Assert.Contains("characterNameLabel: \"salesman\"", game.Screen());
    }

    [Theory]
    [InlineData("en_US.UTF-8")]
    [InlineData("ko_KR.UTF-8")]
    public void EveryIdOfTheGamesTablesHasAName(string lang)
    {
        GameData data = new TestGame(language: lang).Data;
        // Taken from the singleton after TestGame is built, so it reads the table that this game's
        // language picked.
        LanguageMgr language = Singleton<LanguageMgr>.Instance;
        List<string> names = new List<string>();
        foreach (CharacterAniInfo info in data.CharacterPath.Values)
            names.AddRange(info.skinList.Select(skin => skin.aniName.getNameText()));
        foreach (var titles in data.characterTitleConditionDic)
            names.AddRange(titles.Value.Keys.Select(key => language.getCharacterTitle(titles.Key, key)));
        names.AddRange(data.PetPath.Values.Select(pet => pet.getNameText()));
        names.AddRange(data.MapPath.Values.Select(map => map.getNameText()));
        names.AddRange(data.StairsPath.Values.Select(stairs => stairs.getNameText()));
        // Items and pet exp items give both a name and a locked name, so the lookups for both are
        // checked.
        names.AddRange(data.ItemPath.Values.SelectMany(item => new[] { item.getNameText(), item.getLockNameText() }));
        names.AddRange(data.PetExpItemPath.Values.SelectMany(item => new[] { item.getNameText(), item.getLockNameText() }));
        names.AddRange(Enum.GetValues<MODE_ID>().Select(mode => language.getModeName(mode)));
        // The lower bound makes sure the tables were filled, so the empty-name check below cannot
        // pass on a short or empty list.
        Assert.True(names.Count > 800);
        Assert.DoesNotContain("", names);
    }
}
