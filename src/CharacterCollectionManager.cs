using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 캐릭터 컬렉션 UI: shows how many of the characters the player owns, and runs the close
/// callback when it is closed.
/// </summary>
public class CharacterCollectionManager : MonoBehaviour
{
    public UILabel countLabel;

    private Action _onClose;

    public void initCharacterCollection(Action onClose)
    {
        _onClose = onClose;

        // Placeholder IDs (CHAR_NON, CHAR_MAX, CHAR_RANDOM) and inactive characters are not
        // collected.
        int totalCount = 0;
        foreach (KeyValuePair<GameData.CHAR_ID, GameData.CharacterAniInfo> entry in Singleton<GameData>.Instance.CharacterPath)
        {
            if (entry.Value.isActive && !Singleton<GameData>.Instance.getIsInvisibleCharacter(entry.Key))
            {
                totalCount++;
            }
        }

        countLabel.text = Singleton<UserData>.Instance.getHaveCharacterAmount().ToString() + "/" + totalCount.ToString();
    }

    public void onSelectClose()
    {
        if (_onClose != null)
        {
            _onClose();
        }

        GameObject.Destroy(this.gameObject);
    }
}
