using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The app language and its text table. Each language has a table under Resources/Language named
/// after its code, one entry a line: the key, a tab, the text. Keys are built from the ids, e.g.
/// "char_CHAR_KNIGHT_0" (character, skin index), "title_CHAR_KNIGHT_n1", "pet_PET_DOG",
/// "map_MAP_CITY", "stairs_DEFAULT", "item_GLOVE", "itemlock_GLOVE", "petexp_SLED",
/// "petexplock_SLED" and "mode_NORMAL". A key missing from the table gives an empty string.
/// </summary>
public class LanguageMgr : Singleton<LanguageMgr>
{
    public enum LANGUAGE_TYPE
    {
        ENGLISH,
        KOREAN,
    }

    // Table codes in LANGUAGE_TYPE order.
    private static readonly string[] LANGUAGE_CODE = { "en", "ko" };

    private LANGUAGE_TYPE _languageType = LANGUAGE_TYPE.ENGLISH;
    private Dictionary<string, string> _textDic = new Dictionary<string, string>();

    public LANGUAGE_TYPE LanguageType
    {
        get { return _languageType; }
    }

    /// <summary>
    /// The device language wins when the game has a table for it; otherwise the given code is used.
    /// An unknown code keeps the current language. LanguageText has to run afterwards to load the
    /// table.
    /// </summary>
    public void AppLanguageType(string code)
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                _languageType = LANGUAGE_TYPE.ENGLISH;
                return;
            case SystemLanguage.Korean:
                _languageType = LANGUAGE_TYPE.KOREAN;
                return;
        }

        int index = Array.IndexOf(LANGUAGE_CODE, code);
        if (index >= 0)
        {
            _languageType = (LANGUAGE_TYPE)index;
        }
    }

    public string getLanguageCode()
    {
        return LANGUAGE_CODE[(int)_languageType];
    }

    /// <summary>
    /// Replaces the loaded texts with the current language's table.
    /// </summary>
    public void LanguageText()
    {
        _textDic.Clear();

        TextAsset table = (TextAsset)Resources.Load("Language/" + getLanguageCode(), typeof(TextAsset));
        foreach (string line in table.text.Split('\n'))
        {
            int tab = line.IndexOf('\t');
            if (tab > 0)
            {
                _textDic[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r');
            }
        }
    }

    private string _getText(string key)
    {
        string text;
        return _textDic.TryGetValue(key, out text) ? text : string.Empty;
    }

    public string getCharacterName(GameData.CHAR_ID charID, int skinIndex)
    {
        return _getText("char_" + charID + "_" + skinIndex);
    }

    public string getCharacterTitle(GameData.CHAR_ID charID, string titleKey)
    {
        return _getText("title_" + charID + "_" + titleKey);
    }

    public string getItemName(GameData.ITEM_ID itemID)
    {
        return _getText("item_" + itemID);
    }

    public string getItemLockName(GameData.ITEM_ID itemID)
    {
        return _getText("itemlock_" + itemID);
    }

    public string getPetExpItemName(GameData.PET_EXP_ITEM_ID petExpItemID)
    {
        return _getText("petexp_" + petExpItemID);
    }

    public string getPetExpItemLockName(GameData.PET_EXP_ITEM_ID petExpItemID)
    {
        return _getText("petexplock_" + petExpItemID);
    }

    public string getMapName(GameData.MAP_ID mapID)
    {
        return _getText("map_" + mapID);
    }

    public string getModeName(GameData.MODE_ID modeID)
    {
        return _getText("mode_" + modeID);
    }

    public string getPetName(GameData.PET_ID petID)
    {
        return _getText("pet_" + petID);
    }

    public string getStairsName(GameData.STAIRS_ID stairsID)
    {
        return _getText("stairs_" + stairsID);
    }
}
