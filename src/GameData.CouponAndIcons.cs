/*
 * Applies the reward from a coupon request's server reply to the player's data, and offers lookup
 * helpers for characters, pets, maps, favorites and icon names. HandleOnHttpRequest turns touch
 * back on and hides the connect panel, then parses the JSON reply and checks its error code. On
 * success it either passes the itemdata string to UserData or picks a reward by item type, then
 * reports completion through _showMessageBox. The helpers read shared state held by the UserData
 * and GameData singletons. setFavorite and several reward branches also write through SaveData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public partial class GameData : Singleton<GameData>
{
    // 쿠폰 요청 응답 콜백.
    private void HandleOnHttpRequest(int id, string resData)
    {
        // This runs before any early return, so every exit path, including network and coupon
        // errors, restores touch input and hides the connect panel.
        GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
        GameData.Instance.GameManager.ConnectPanel.SetActive(false);

        // Only an exactly empty reply counts as a network error here; a null reply does not match
        // string.Empty and goes on to parsing.
        if (resData == string.Empty)
        {
            _showMessageBox(MESSAGE_TYPE.NETWORK_ERROR);
            return;
        }

        JsonData jd = LitJson.JsonMapper.ToObject(resData);


        // An error code of -1 means success and any other value stops processing. For example, 2
        // shows COUPON_USED, while 0 or 5 shows COUPON_NOT_USE.
        int iError = Convert.ToInt32(jd["error"].ToString());
        if (iError != -1)
        {
            // 이미 사용한 쿠폰
            if (iError == 2)
                _showMessageBox(MESSAGE_TYPE.COUPON_USED);
            else
                _showMessageBox(MESSAGE_TYPE.COUPON_NOT_USE);
            return;
        }


        // Both fields are converted before itemdata is checked, so a successful reply must carry
        // numeric itemtype and itemcount even when itemdata is used.
        int iItemType = Convert.ToInt32(jd["itemtype"].ToString());
        int iItemCount = Convert.ToInt32(jd["itemcount"].ToString());

        string strItemData = jd["itemdata"].ToString();
        // A non-empty itemdata string takes priority: it goes whole to UserData.updateItemData,
        // and itemtype and itemcount are then ignored.
        if (strItemData != string.Empty)
        {
            Singleton<UserData>.Instance.updateItemData(strItemData);
        }
        else
        {
            // 코인
            if (iItemType == 1)
            {
                // Coins are added to the current count, saved, and then shown on the main UI
                // label. For example, 120 coins plus a count of 30 leaves the label showing 150.
                Singleton<UserData>.Instance.coinCount += iItemCount;
                Singleton<UserData>.Instance.updateCoinCount(true);
                Singleton<GameData>.Instance.spriteMgr.MainUI.GetComponent<MainUIManager>().MainUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
            }
            // 누적점수
            else if (iItemType == 2)
            {
                // Total score is overwritten with the count, not added to it as coins are.
                Singleton<UserData>.Instance.TotalScore = iItemCount;
                Singleton<UserData>.Instance.updateTotalScore();
            }
            // 최고점수
            else if (iItemType == 3)
            {
                // Best score is also overwritten, even when the count is lower than the current
                // best.
                Singleton<UserData>.Instance.BestScore = iItemCount;
                Singleton<UserData>.Instance.updateBestScore();
            }
            else if (iItemType == 8)
            {
            }
            else if (iItemType == 9)
            {
                // Crystals here, and gems in the next branch, are added like coins, but no UI
                // label is refreshed in these branches.
                Singleton<UserData>.Instance.crystalCount += iItemCount;
                Singleton<UserData>.Instance.updateCrystalCount(true);
            }
            else if (iItemType == 10)
            {
                Singleton<UserData>.Instance.gemCount += iItemCount;
                Singleton<UserData>.Instance.updateGemCount(true);
            }
            //미션 리셋
            else if (iItemType == 11)
            {
                // This resets missions; itemcount is not used.
                Singleton<UserData>.Instance.initMission();
            }
            //아케이드 맵
            else if (iItemType == 91)
            {
                // This triggers the arcade map request on GameManager; itemcount is not used.
                Singleton<GameData>.Instance.GameManager.getArcadeMap();
            }
            // 동물 카운팅
            else if (iItemType >= 100 && iItemType < 200)
            {
                // Types 100 to 199 map to pet IDs by subtracting 100. For example, itemtype 103
                // updates PET_ID value 3 with the given count.
                Singleton<UserData>.Instance.updatePetCount((PET_ID)(iItemType - 100), iItemCount, true);
            }
            // 이벤트 아이템 
            else if (iItemType == 701)
            {
                // The event item count and, below, StageScore are set in memory only; neither
                // branch calls SaveData here.
                Singleton<UserData>.Instance.eventItemCount = iItemCount;
            }
            // 이벤트 최고 점수
            else if (iItemType == 801)
            {
                Singleton<UserData>.Instance.StageScore = iItemCount;
            }
            else if ((iItemType == 901))
            {
            }
            //승 패 수 동기화
            else if (iItemType == 902)
            {
                // The win count is set on the GPGS player info, copied into SaveData as a string,
                // and saved. Types 903, 910, 911 and 912 follow the same pattern of set, setData,
                // then updateSaveData.
                GPGSManager.getInstance().playerInfo.winCount = iItemCount;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WIN_COUNT, GPGSManager.getInstance().playerInfo.winCount.ToString());
                Singleton<SaveData>.Instance.updateSaveData();
            }
            else if (iItemType == 903)
            {
                GPGSManager.getInstance().playerInfo.loseCount = iItemCount;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LOSE_COUNT, GPGSManager.getInstance().playerInfo.loseCount.ToString());
                Singleton<SaveData>.Instance.updateSaveData();
            }
            //미션 아이템 최고치 저장
            else if (iItemType == 910)
            {
                Singleton<UserData>.Instance.weeklyItemCount = iItemCount;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());
                Singleton<SaveData>.Instance.updateSaveData();
            }
            else if (iItemType == 911)
            {
                Singleton<UserData>.Instance.dragonEgg = iItemCount;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_EGG, Singleton<UserData>.Instance.dragonEgg.ToString());
                Singleton<SaveData>.Instance.updateSaveData();
            }
            else if (iItemType == 912)
            {
                Singleton<UserData>.Instance.BattleScore = iItemCount;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BATTLE_SCORE, Singleton<UserData>.Instance.BattleScore.ToString());
                Singleton<SaveData>.Instance.updateSaveData();
            }
            else if (iItemType == 920)
            {
                // The event count goes through UserData.setEventData, and then save data is
                // written.
                Singleton<UserData>.Instance.setEventData(EVENT_ID.EVENT_ITEM_COUNT, iItemCount);
                Singleton<SaveData>.Instance.updateSaveData();
            }
        }

        // Every successful reply reaches this line, including item types that match no branch, so
        // an unrecognised type still reports completion.
        _showMessageBox(MESSAGE_TYPE.COUPON_COMPLETE);
    }

    // 메세지박스 띄우기.
    private void _showMessageBox(MESSAGE_TYPE messageType)
    {
        // Every message box in this class is shown through the Android plugin manager.
        AndroidPluginManager.GetInstance().AndroidMessageBox(messageType);
    }

    // 투명캐릭터인가 검사.
    public bool getIsInvisibleCharacter(CHAR_ID charID)
    {
        // Only CHAR_MAX, CHAR_NON and CHAR_RANDOM count as invisible; every other ID returns
        // false.
        if ((charID == CHAR_ID.CHAR_MAX) ||
            (charID == CHAR_ID.CHAR_NON) ||
            (charID == CHAR_ID.CHAR_RANDOM))
        {
            return true;
        }

        return false;
    }

    // 펫 진화 명 수.
    public List<int> getPetEvolutionCount(PET_ID petID)
    {
        // An unknown pet yields a fresh empty list instead of failing on the dictionary lookup.
        if (!g_mapPetInfo.ContainsKey(petID))
        {
            return new List<int>();
        }

        return (g_mapPetInfo[petID].evolutionList);
    }

    // 찜을 했는가 검사.
    public bool getIsFavorite(CHAR_ID charID)
    {
        // Favorite status is simply membership in UserData.favoriteList.
        return (Singleton<UserData>.Instance.favoriteList.Contains(charID));
    }

    // 찜 설정.
    public bool setFavorite(CHAR_ID charID)
    {
        // This toggles the favorite. Removal always succeeds, while adding is refused once 8
        // favorites exist. For example, with 8 favorites, adding a ninth returns false and saves
        // nothing, but removing one returns true and leaves 7.
        if (getIsFavorite(charID))
        {
            Singleton<UserData>.Instance.favoriteList.Remove(charID);
        }
        else
        {
            // 최대갯수는 8개로 고정한다.
            if (Singleton<UserData>.Instance.favoriteList.Count >= 8)
            {
                return false;
            }

            Singleton<UserData>.Instance.favoriteList.Add(charID);
        }

        // The whole list is serialised through getDictionaryToString and stored under FAVORITE.
        // Only setData is called here, with no updateSaveData as in the coupon branches.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.FAVORITE,
                                                 Singleton<SaveData>.Instance.getDictionaryToString(
                                                     Singleton<UserData>.Instance.favoriteList));


        return true;
    }

    // 스킨이 열려져 있는가 검사.
    public bool getIsUnlockSkin(CHAR_ID charID, int skinIndex)
    {
        // A locked character always reports its skins as locked. Past this check,
        // charSkinIsUnlockDictionary is indexed directly, so it needs an entry for the character.
        if (!getIsUnlockCharacter(charID))
        {
            return false;
        }

        if (Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Contains(skinIndex))
        {
            return true;
        }

        return false;
    }

    // 펫이 해금되어 있는가 검사.
    public bool getIsUnlockPetCondition(PET_ID petID)
    {
        // PetPath is indexed directly, so the pet must have an entry. Only TRANSFORM pets that are
        // the unicorn or the deer can return true. For example, with a condition of 3 and a best
        // medal of 4, the result is true; any other pet returns false.
        PetAniInfo info = Singleton<GameData>.Instance.PetPath[petID];

        // 변신으로 해금되는 펫인가?
        if (info.unlockType == PET_UNLOCK_TYPE.TRANSFORM)
        {
            // 유니콘, 사슴.
            if (info.petID == PET_ID.PET_UNICORN ||
                info.petID == PET_ID.PET_DEER)
            {
                int medal = getPetMaxMedal();
                if (medal >= info.condition)
                {
                    return true;
                }
            }
        }

        return false;
    }

    // 펫 언락이 되어 있는가.
    public bool getIsUnlockPet(PET_ID petID)
    {
        // Unlock status is the isGet flag of the pet info that UserData returns.
        return Singleton<UserData>.Instance.getPetInfo(petID).isGet;
    }

    // 맵을 구매했는가 검사.
    public bool getIsUnlockMap(MAP_ID mapID)
    {
        // The purchase state comes straight from UserData.mapDictionary for this map ID.
        return Singleton<UserData>.Instance.mapDictionary[mapID];
    }

    // 메달의 타입에 따른 아이콘 이름을 반환함.
    public string getMedalIconName(MEDAL_TYPE type)
    {
        // A medal type with no case keeps the empty string as its result.
        string iconName = string.Empty;

        switch (type)
        {
            case MEDAL_TYPE.EMPEROR: iconName = "icon_medal_emperor"; break;
            case MEDAL_TYPE.RAINBOW: iconName = "icon_medal_rainbow"; break;
            case MEDAL_TYPE.DIAMOND: iconName = "icon_medal_diamond"; break;
            case MEDAL_TYPE.GOLD: iconName = "icon_medal_gold"; break;
            case MEDAL_TYPE.SILVER: iconName = "icon_medal_silver"; break;
            case MEDAL_TYPE.BRONZE: iconName = "icon_medal_bronze"; break;
        }

        return iconName;
    }

    // 펫 진화, 단계별 아이콘을 가져온다.
    public string getPetEvolutionIconName(PET_ID petID, int level, bool isOn)
    {
        // A pet with no case keeps an empty base name, so the result is only the suffix, such as
        // "2_on".
        string strIcon = string.Empty;

        // 각 해당 펫별 이름.
        switch (petID)
        {
            case PET_ID.PET_DOG: strIcon = "ui_evo_dog"; break;
            case PET_ID.PET_CAT: strIcon = "ui_evo_cat"; break;
            case PET_ID.PET_FLOWER: strIcon = "ui_evo_flower"; break;
            case PET_ID.PET_GORILLA: strIcon = "ui_evo_gorilla"; break;
            case PET_ID.PET_PENGUIN: strIcon = "ui_evo_penguin"; break;
            case PET_ID.PET_PIG: strIcon = "ui_evo_pig"; break;
            case PET_ID.PET_SNAIL: strIcon = "ui_evo_snail"; break;
            case PET_ID.PET_PARROT: strIcon = "ui_evo_parrot"; break;
            case PET_ID.PET_TUNA: strIcon = "ui_evo_tuna"; break;
            case PET_ID.PET_RABBIT: strIcon = "ui_evo_rabbit"; break;
            case PET_ID.PET_DINOSAUR: strIcon = "ui_evo_dinosaur"; break;
            case PET_ID.PET_ROBOT: strIcon = "ui_evo_robot"; break;
            case PET_ID.PET_CHAMELEON: strIcon = "ui_evo_chameleon"; break;
            case PET_ID.PET_TREE: strIcon = "ui_evo_tree"; break;
            case PET_ID.PET_KANGAROO: strIcon = "ui_evo_kangaroo"; break;
            case PET_ID.PET_SCARECROW: strIcon = "ui_evo_scarecrow"; break;
            case PET_ID.PET_FROG: strIcon = "ui_evo_frog"; break;
            case PET_ID.PET_MOLE: strIcon = "ui_evo_mole"; break;
            case PET_ID.PET_SEAL: strIcon = "ui_evo_seal"; break;
            case PET_ID.PET_CROCODILE: strIcon = "ui_evo_crocodile"; break;
            case PET_ID.PET_FLYINGSQUIRREL: strIcon = "ui_evo_flyingsquirrel"; break;
            case PET_ID.PET_BLOWFISH: strIcon = "ui_evo_blowfish"; break;
            case PET_ID.PET_GENIE: strIcon = "ui_evo_genie"; break;
            case PET_ID.PET_RAIKY: strIcon = "ui_evo_raiky"; break;
            case PET_ID.PET_FOX: strIcon = "ui_evo_fox"; break;
            case PET_ID.PET_RUDOLPH: strIcon = "ui_evo_rudolph"; break;
            case PET_ID.PET_WOLF: strIcon = "ui_evo_wolf"; break;
            case PET_ID.PET_DONKEY: strIcon = "ui_evo_donkey"; break;
            case PET_ID.PET_SKUNK: strIcon = "ui_evo_skunk"; break;
            case PET_ID.PET_MEERKAT: strIcon = "ui_evo_meerkat"; break;
            case PET_ID.PET_GARGOYLE: strIcon = "ui_evo_gargoyle"; break;
            case PET_ID.PET_WINDUPTOY: strIcon = "ui_evo_winduptoy"; break;
            case PET_ID.PET_ENTEROCTOPUS: strIcon = "ui_evo_enteroctopus"; break;
            case PET_ID.PET_HAMBURGER: strIcon = "ui_evo_hamburger"; break;
            case PET_ID.PET_SNAKE: strIcon = "ui_evo_snake"; break;
            case PET_ID.PET_CHICKEN: strIcon = "ui_evo_chicken"; break;
            case PET_ID.PET_EAGLE: strIcon = "ui_evo_eagle"; break;
            case PET_ID.PET_CATERPILLAR: strIcon = "ui_evo_caterpillar"; break;
            case PET_ID.PET_CACTUS: strIcon = "ui_evo_cactus"; break;
            case PET_ID.PET_ALPACA: strIcon = "ui_evo_alpaca"; break;
            case PET_ID.PET_BULL: strIcon = "ui_evo_bull"; break;
            case PET_ID.PET_PELICAN: strIcon = "ui_evo_pelican"; break;
            case PET_ID.PET_RACCOON: strIcon = "ui_evo_raccoon"; break;
            case PET_ID.PET_TURTLE: strIcon = "ui_evo_turtle"; break;
            case PET_ID.PET_CHRISTMASTREE: strIcon = "ui_evo_christmastree"; break;
            // The white tiger uses the base name "ui_evo_tiger", not one that follows its enum
            // name.
            case PET_ID.PET_WHITETIGER: strIcon = "ui_evo_tiger"; break;
            case PET_ID.PET_DWARFS: strIcon = "ui_evo_dwarfs"; break;
            case PET_ID.PET_OWL: strIcon = "ui_evo_owl"; break;
            case PET_ID.PET_CORAL: strIcon = "ui_evo_coral"; break;
            case PET_ID.PET_MUSHROOM: strIcon = "ui_evo_mushroom"; break;
            case PET_ID.PET_BAT: strIcon = "ui_evo_bat"; break;
            case PET_ID.PET_LITTLEGHOST: strIcon = "ui_evo_littleghost"; break;
            case PET_ID.PET_SAUSAGE: strIcon = "ui_evo_sausage"; break;
            case PET_ID.PET_COOKIE: strIcon = "ui_evo_cookie"; break;
            case PET_ID.PET_SCALLOP: strIcon = "ui_evo_scallop"; break;
            case PET_ID.PET_DIONAEA: strIcon = "ui_evo_dionaea"; break;
            case PET_ID.PET_BULLDOG: strIcon = "ui_evo_bulldog"; break;
            case PET_ID.PET_SLOTH: strIcon = "ui_evo_sloth"; break;
            case PET_ID.PET_ICECREAM: strIcon = "ui_evo_icecream"; break;
            case PET_ID.PET_AXOLOTL: strIcon = "ui_evo_axolotl"; break;
            case PET_ID.PET_GIRAFFE: strIcon = "ui_evo_giraffe"; break;
            case PET_ID.PET_SEAPINEAPPLE: strIcon = "ui_evo_seapineapple"; break;
            case PET_ID.PET_DOBERMAN: strIcon = "ui_evo_doberman"; break;
            case PET_ID.PET_PEACOCK: strIcon = "ui_evo_peacock"; break;
            case PET_ID.PET_MIMIC: strIcon = "ui_evo_mimic"; break;
            case PET_ID.PET_SHRIMP: strIcon = "ui_evo_shrimp"; break;
            case PET_ID.PET_TOAD: strIcon = "ui_evo_toad"; break;
            case PET_ID.PET_BEE: strIcon = "ui_evo_bee"; break;
            case PET_ID.PET_SHOOTINGSTAR: strIcon = "ui_evo_shootingstar"; break;
            case PET_ID.PET_TANK: strIcon = "ui_evo_tank"; break;
        }

        string power = "off";
        if (isOn)
        {
            power = "on";
        }

        // The level is appended straight after the base name with no separator. For example,
        // PET_DOG at level 2 with isOn true gives "ui_evo_dog2_on".
        strIcon += level + "_" + power;

        return strIcon;
    }
}
