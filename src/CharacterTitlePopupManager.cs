using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A character's titles, one row each: the title badge, the progress toward its goal and its
/// reward. A title whose goal is reached gives its reward once claimed, and from then on it can
/// be chosen as the title shown with the character's name. Closing runs the callback and removes
/// the popup.
/// </summary>
public class CharacterTitlePopupManager : MonoBehaviour
{
    public UILabel nameLabel;

    /// <summary>
    /// Row template, kept inactive. Each title gets a copy named after its key, placed itemSpace
    /// below the one before. The row carries a CharacterTitleIconManager and these direct children:
    /// "progressLabel" (UILabel), "rewardButton" (UISprite), "rewardLabel" (UILabel), "selectMark".
    /// </summary>
    public GameObject titleItem;
    public float itemSpace = -100f;

    private GameData.CHAR_ID _charID;
    private Action _closePopup;
    private Dictionary<string, GameObject> _itemDic = new Dictionary<string, GameObject>();

    public void initCharacterTitlePopup(GameData.CHAR_ID charID, Action closePopup)
    {
        _charID = charID;
        _closePopup = closePopup;

        nameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();

        titleItem.SetActive(false);

        foreach (GameObject item in _itemDic.Values)
        {
            GameObject.Destroy(item);
        }
        _itemDic.Clear();

        int index = 0;
        foreach (string key in Singleton<GameData>.Instance.characterTitleConditionDic[charID].Keys)
        {
            GameObject item = GameObject.Instantiate(titleItem) as GameObject;
            item.name = key;
            item.transform.parent = titleItem.transform.parent;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3(titleItem.transform.localPosition.x, titleItem.transform.localPosition.y + itemSpace * index, 0f);
            item.SetActive(true);

            item.GetComponent<CharacterTitleIconManager>().initCharacterTitleIcon(charID, key, 30f);

            _itemDic[key] = item;
            index++;
        }

        _updateTitleList();
    }

    void _updateTitleList()
    {
        string selectKey = Singleton<UserData>.Instance.getCharTitleSelect(_charID);

        foreach (KeyValuePair<string, GameObject> itemPair in _itemDic)
        {
            GameData.CharacterTitleConditionInfo info = Singleton<GameData>.Instance.characterTitleConditionDic[_charID][itemPair.Key];
            Transform item = itemPair.Value.transform;

            // Progress past the goal is shown as the goal.
            int nowCount = Math.Min(Singleton<UserData>.Instance.getCharTitleCondition(_charID, itemPair.Key), info.condition3);
            item.Find("progressLabel").GetComponent<UILabel>().text = nowCount + "/" + info.condition3;

            // The reward stays on the row until it is claimed; it is grey until the goal is reached.
            bool isReward = Singleton<UserData>.Instance.getCharTitleReward(_charID, itemPair.Key);
            GameObject rewardButton = item.Find("rewardButton").gameObject;
            GameObject rewardLabel = item.Find("rewardLabel").gameObject;

            rewardButton.SetActive(!isReward);
            rewardLabel.SetActive(!isReward);
            rewardButton.GetComponent<UISprite>().spriteName = info.rewardType == GameData.MONEY_TYPE.GEM ? "ui_icon_gem" : "ui_icon_coin";
            rewardButton.GetComponent<UISprite>().GrayScale(nowCount < info.condition3);
            rewardLabel.GetComponent<UILabel>().text = info.rewardCount.ToString();

            item.Find("selectMark").gameObject.SetActive(itemPair.Key == selectKey);
        }
    }

    /// <summary>
    /// Claims the reward of a title whose goal is reached, which also makes the title selectable.
    /// </summary>
    public void onSelectReward(string key)
    {
        GameData.CharacterTitleConditionInfo info = Singleton<GameData>.Instance.characterTitleConditionDic[_charID][key];

        if (Singleton<UserData>.Instance.getCharTitleReward(_charID, key)
            || Singleton<UserData>.Instance.getCharTitleCondition(_charID, key) < info.condition3)
        {
            return;
        }

        Singleton<UserData>.Instance.setCharTitleReward(_charID, key, true);

        if (info.rewardType == GameData.MONEY_TYPE.GEM)
        {
            Singleton<UserData>.Instance.gemCount += info.rewardCount;
            Singleton<UserData>.Instance.updateGemCount(true);
            GameObject.Find("shop_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
        }
        else
        {
            Singleton<UserData>.Instance.coinCount += info.rewardCount;
            Singleton<UserData>.Instance.updateCoinCount(true);
            GameObject.Find("shop_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
        }

        _updateTitleList();
    }

    /// <summary>
    /// Shows a claimed title with the character's name; choosing the title already shown takes it
    /// off again.
    /// </summary>
    public void onSelectTitle(string key)
    {
        if (!Singleton<UserData>.Instance.getCharTitleReward(_charID, key))
        {
            return;
        }

        if (Singleton<UserData>.Instance.getCharTitleSelect(_charID) == key)
        {
            Singleton<UserData>.Instance.setCharTitleSelect(_charID, string.Empty);
        }
        else
        {
            Singleton<UserData>.Instance.setCharTitleSelect(_charID, key);
        }

        _updateTitleList();
    }

    public void onSelectClose()
    {
        if (_closePopup != null)
        {
            _closePopup();
        }

        GameObject.Destroy(gameObject);
    }
}
