using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Key/value store of the player's progress on top of PlayerPrefs. setData only stages a value;
/// updateSaveData writes every staged value out and saves PlayerPrefs.
/// Collections are kept as text: "key:value,key:value" for dictionaries, "a,b,c" for lists, a
/// List&lt;int&gt; value as "1|2|3", enums as their number. Loading also takes an enum name, so a
/// value saved with ToString() (randomNextCharacter) reads back like one saved as a number.
/// </summary>
public class SaveData : Singleton<SaveData>
{
    /// <summary>
    /// One key per persisted value. The name is the PlayerPrefs key.
    /// </summary>
    public enum SAVE_DATA
    {
        // 재화
        COIN_COUNT,
        GEM_COUNT,
        CRYSTAL_COUNT,

        // 점수
        BEST_SCORE,
        TOTAL_SCORE,
        HARD_SCORE,
        BATTLE_SCORE,
        STAGE_SCORE,
        TEAM_SCORE,
        THIEF_SCORE,
        TIME_SCORE,
        TORCH_SCORE,
        VOLT_SCORE,
        WAVE_SCORE,
        ZOMBIE_SCORE,
        RELAY_BEST,
        PLANET_BEST,
        PLAY_COUNT,
        WIN_COUNT,
        LOSE_COUNT,

        // 선택
        SELECTED_CHARACTER,
        SELECTED_PET,
        SELECTED_MAP,
        SELECTED_MODE,
        DRAGON_CHARACTER,

        // 설정
        SOUND,
        MUSIC,
        VIBRATION,
        SWAP,
        VERSION,

        // 출석, 일일
        ACCESS_DATE,
        UPDATE_ACCESS_DATE,
        ATTEND_COUNT,
        ATTEND_SET_COUNT,
        DAILY_COMPLETE_DATE,
        DAILY_COUNT,
        DAILY_MISSION_DATE,
        IS_DAILY_COMPLETE,

        // 미션
        MISSION_DAILY_COMPLETE_DATE,
        MISSION_DAILY_COUNT,
        MISSION_DAILY_IS_GET_REWARD,
        MISSION_WEEKLY_UPDATE_DATE,
        MISSION_WEEKLY_NEXT_DAY,
        MISSION_WEEKLY_ITEM_COUNT,
        MISSION_WEEKLY_DATA,
        MISSION_LEVEL,
        CHARACTER_MISSION,

        // 캐릭터
        CHAR_UNLOCK,
        CHAR_NEW,
        CHAR_BEST,
        CHAR_CONDITION,
        SKIN_ISUNLOCK,
        SKIN_SELECT,
        FAVORITE,
        RANDOM_CHARACTER_LIST,
        RANDOM_NEXT_CHARACTER,
        RANDOM_TOTAL_COUNT,
        CHAR_TITLE_CONDITION,
        CHAR_TITLE_REWARD,
        CHAR_TITLE_SELECT,
        CHAR_TITLE_NEW,

        // 펫
        PET,
        PET_LEVEL,
        PET_SKIN_SELECT,

        // 맵, 아이템
        MAP_UNLOCK,
        ITEM,
        PET_EXP_ITEM,
        TICKET,
        BUY_FURNITURE,

        // 기타
        ICON,
        INTEGER,
        ONOFF,
        STATUS,
        BONUS,
        EVENT_DATA,
        EVENT_ITEM_COUNT,
        DRAGON_EGG,
        DUNGEON_COMPLETION,
        STAGE_MODE_LEVEL,
    }

    private Dictionary<SAVE_DATA, string> _stagedDic = new Dictionary<SAVE_DATA, string>();

    /// <summary>
    /// Stages a value. Nothing is written until updateSaveData.
    /// </summary>
    public void setData(SAVE_DATA key, string value)
    {
        _stagedDic[key] = value;
    }

    /// <summary>
    /// Writes every staged value through PlayerPrefs and saves them.
    /// </summary>
    public void updateSaveData()
    {
        foreach (KeyValuePair<SAVE_DATA, string> item in _stagedDic)
            PlayerPrefs.SetString(item.Key.ToString(), item.Value);

        _stagedDic.Clear();
        PlayerPrefs.Save();
    }

    // 종료할 때 남은 값을 저장한다.
    private void OnApplicationQuit()
    {
        updateSaveData();
    }

    /// <summary>
    /// The stored text of a key (a staged value first), "" when there is none.
    /// </summary>
    public string getData(SAVE_DATA key)
    {
        string value;
        if (_stagedDic.TryGetValue(key, out value))
            return value;

        return PlayerPrefs.GetString(key.ToString(), string.Empty);
    }

    /// <summary>
    /// The stored value of a key as T (int, bool, string, enum or nullable enum), or defaultValue
    /// when nothing is stored.
    /// </summary>
    public T getData<T>(SAVE_DATA key, T defaultValue)
    {
        string text = getData(key);
        if (text == string.Empty)
            return defaultValue;

        return (T)_fromText(text, typeof(T));
    }

    public string getDictionaryToString<K, V>(Dictionary<K, V> dic)
    {
        List<string> items = new List<string>();
        foreach (KeyValuePair<K, V> item in dic)
            items.Add(_toText(item.Key) + ":" + _toText(item.Value));

        return string.Join(",", items);
    }

    public string getDictionaryToString<T>(List<T> list)
    {
        return string.Join(",", list.ConvertAll(item => _toText(item)));
    }

    /// <summary>
    /// Reads text written by getDictionaryToString into dic, entry by entry, so keys missing from
    /// the text keep the value dic already holds.
    /// </summary>
    public void getStringToDictionary<K, V>(string text, Dictionary<K, V> dic)
    {
        if (text == string.Empty)
            return;

        foreach (string item in text.Split(','))
        {
            int index = item.IndexOf(':');
            dic[(K)_fromText(item.Substring(0, index), typeof(K))] = (V)_fromText(item.Substring(index + 1), typeof(V));
        }
    }

    /// <summary>
    /// Reads text written by getDictionaryToString into list, which is cleared first.
    /// </summary>
    public void getStringToList<T>(string text, List<T> list)
    {
        list.Clear();
        if (text == string.Empty)
            return;

        foreach (string item in text.Split(','))
            list.Add((T)_fromText(item, typeof(T)));
    }

    private string _toText(object value)
    {
        if (value is Enum)
            return Convert.ToInt32(value).ToString();

        if (value is List<int>)
            return string.Join("|", (List<int>)value);

        return value.ToString();
    }

    private object _fromText(string text, Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;

        // 숫자와 이름 둘 다 읽는다
        if (type.IsEnum)
            return Enum.Parse(type, text);

        if (type == typeof(List<int>))
            return text == string.Empty ? new List<int>() : new List<string>(text.Split('|')).ConvertAll(int.Parse);

        // UserData's records (daily mission, weekly mission, character mission) are rebuilt from
        // the text their ToString wrote.
        if (type.IsClass && type != typeof(string))
            return Activator.CreateInstance(type, text);

        return Convert.ChangeType(text, type);
    }
}
