/*
 * Holds character-selection, weekly and daily mission, sound, shop and small counting helpers for
 * the GameData singleton. Selection changes follow one pattern: set GameData's current value and
 * its UserData copy, write it through SaveData.setData, commit with updateSaveData, then refresh
 * the live scene objects reached through GameMgr. Mission setup reads UserData's owned-character
 * dictionary, skips characters that getIsInvisibleCharacter flags, and picks at random with
 * UnityEngine.Random.Range. Weekly setup opens the weekly selection UI based on stored dates and
 * on whether the last weekly reward character is unlocked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> {

  /// <summary>
  /// True only when the character has an entry in the title-condition dictionary; the entry's value
  /// is not inspected.
  /// </summary>
  public bool existCharacterTitle(CHAR_ID charID) {
    if (_characterTitleConditionDic.ContainsKey(charID)) {
      return true;
    }
    else {
      return false;
    }
  }

  /// <summary>
  /// Chooses the skin button atlas path by comparing charID against group-start IDs, so it depends
  /// on CHAR_ID being ordered by group. The thresholds are tested from highest to lowest, so the
  /// first match is the character's group. For example, an ID at or above CHAR_FAIRY but below
  /// CHAR_HOLMES gives FOURTH and returns "Atlas/SkinButton4_Atlas"; IDs below CHAR_GROOM keep
  /// FIRST.
  /// </summary>
  public string getSpecialButtonAtlasName(CHAR_ID charID) {
    GameData.BUTTON_ATLAS atlasType = GameData.BUTTON_ATLAS.FIRST;

    // The nurse with selected skin 3 goes to the sixth atlas even though its ID falls below every
    // threshold; CharacterPath must hold an entry for the nurse.
    if (charID == CHAR_ID.CHAR_NURSE && (Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex == 3)) {
      atlasType = GameData.BUTTON_ATLAS.SIXTH;
    }
    else if (charID >= GameData.CHAR_ID.CHAR_ASTAROTH) {
      atlasType = GameData.BUTTON_ATLAS.SIXTH;
    }
    else if (charID >= GameData.CHAR_ID.CHAR_HOLMES) {
      atlasType = GameData.BUTTON_ATLAS.FIFTH;
    }
    else if (charID >= GameData.CHAR_ID.CHAR_FAIRY) {
      atlasType = GameData.BUTTON_ATLAS.FOURTH;
    }
    else if (charID >= GameData.CHAR_ID.CHAR_ORC) {
      atlasType = GameData.BUTTON_ATLAS.THIRD;
    }
    else if (charID >= GameData.CHAR_ID.CHAR_GROOM) {
      atlasType = GameData.BUTTON_ATLAS.SECOND;
    }

    string retStr = "Atlas/";

    if (atlasType == GameData.BUTTON_ATLAS.FIRST) {
      retStr += "SkinButton_Atlas";
    }
    else if (atlasType == GameData.BUTTON_ATLAS.SECOND) {
      retStr += "SkinButton2_Atlas";
    }
    else if (atlasType == GameData.BUTTON_ATLAS.THIRD) {
      retStr += "SkinButton3_Atlas";
    }
    else if (atlasType == GameData.BUTTON_ATLAS.FOURTH) {
      retStr += "SkinButton4_Atlas";
    }
    else if (atlasType == GameData.BUTTON_ATLAS.FIFTH) {
      retStr += "SkinButton5_Atlas";
    }
    else {
      retStr += "SkinButton6_Atlas";
    }

    return retStr;
  }

  
  /// <summary>
  /// 랜덤 캐릭터 뽑기들에서 다음에 나올 캐릭터 ID를 뽑는다
  /// </summary>
  public CHAR_ID getRandomNextCharacter() {
    // Candidates are owned characters (dictionary value true) that are not already in
    // randomCharacterList and are not invisible.
    List<CHAR_ID> list = new List<CHAR_ID>();

    foreach (KeyValuePair<CHAR_ID, bool> entry in Singleton<UserData>.Instance.charDictionary) {
      if (entry.Value && !Singleton<UserData>.Instance.randomCharacterList.Contains(entry.Key) &&
        !Singleton<GameData>.Instance.getIsInvisibleCharacter(entry.Key)) {
        list.Add(entry.Key);
      }
    }

    // Range with int arguments excludes the upper bound, so the index is always within the list.
    // At least one candidate is needed: with none, Range returns 0 and the list indexer throws.
    int randomNum = UnityEngine.Random.Range(0, list.Count);
    return list[randomNum];
  }


  public void completeCloseInterstitial() {
  }

  
  /// <summary>
  /// Maps a weekly reward type to a lowercase name string. A type not listed in the switch returns
  /// an empty string.
  /// </summary>
  public string getWeeklyItemName(WEEKLY_REWARD_CHARACTER_TYPE characterType) {
    string characterName = string.Empty;

    switch (characterType) {
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU:
        characterName = "guanyu"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI:
        characterName = "zhangfei"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN:
        characterName = "diaochan"; break;


      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES:
        characterName = "hermes"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA:
        characterName = "athena"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES:
        characterName = "hades"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON:
        characterName = "poseidon"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER:
        characterName = "grimreaper"; break;


      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST:
        characterName = "ghost"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET:
        characterName = "puppet"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE:
        characterName = "invisible"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER:
        characterName = "weathermaster"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS:
        characterName = "psychokinesis"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER:
        characterName = "archer"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST:
        characterName = "gymnast"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER:
        characterName = "swimmer"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA:
        characterName = "medusa"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR:
        characterName = "centaur"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT:
        characterName = "ent"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER:
        characterName = "skateboarder"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST:
        characterName = "cyclist"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE:
        characterName = "inline"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM:
        characterName = "groom"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE:
        characterName = "bride"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC:
        characterName = "orc"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL:
        characterName = "troll"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY:
        characterName = "fairy"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN:
        characterName = "tinwoodman"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY:
        characterName = "dorothy"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION:
        characterName = "cowardlylion"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES:
        characterName = "holmes"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE:
        characterName = "lestrade"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT:
        characterName = "client"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ASTAROTH:
        characterName = "astaroth"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DEVILKING:
        characterName = "devilking"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ABADDON:
        characterName = "abaddon"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ZHUGELIANG:
        characterName = "zhugeliang"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PANGTONG:
        characterName = "pangtong"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SIMAYI:
        characterName = "simayi"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ALICE:
        characterName = "alice"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HEARTQUEEN:
        characterName = "heartqueen"; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CARDSOLDIER:
        characterName = "cardsoldier"; break;
    }

    return characterName;
  }

  /// <summary>
  /// Maps a weekly reward type to its CHAR_ID. A type not listed keeps the initial CHAR_GUANYU, so
  /// it cannot be told apart from CHAR_GWANU by the result alone.
  /// </summary>
  public CHAR_ID getWeeklyCharacterID(WEEKLY_REWARD_CHARACTER_TYPE characterType) {
    CHAR_ID charID = CHAR_ID.CHAR_GUANYU;

    switch (characterType) {
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU:
        charID = CHAR_ID.CHAR_GUANYU; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI:
        charID = CHAR_ID.CHAR_ZHANGFEI; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN:
        charID = CHAR_ID.CHAR_DIAOCHAN; break;


      // 그리스신화
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES:
        charID = CHAR_ID.CHAR_HERMES; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA:
        charID = CHAR_ID.CHAR_ATHENA; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES:
        charID = CHAR_ID.CHAR_HADES; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON:
        charID = CHAR_ID.CHAR_POSEIDON; break;
        
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER:
        charID = CHAR_ID.CHAR_GRIMREAPER; break;


      // 도시전설
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST:
        charID = CHAR_ID.CHAR_GHOST; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET:
        charID = CHAR_ID.CHAR_PUPPET; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE:
        charID = CHAR_ID.CHAR_INVISIBLE; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER:
        charID = CHAR_ID.CHAR_WEATHERMASTER; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS:
        charID = CHAR_ID.CHAR_PSYCHOKINESIS; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER:
        charID = CHAR_ID.CHAR_ARCHER; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST:
        charID = CHAR_ID.CHAR_GYMNAST; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER:
        charID = CHAR_ID.CHAR_SWIMMER; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA:
        charID = CHAR_ID.CHAR_MEDUSA; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR:
        charID = CHAR_ID.CHAR_CENTAUR; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT:
        charID = CHAR_ID.CHAR_ENT; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER:
        charID = CHAR_ID.CHAR_SKATEBOARDER; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST:
        charID = CHAR_ID.CHAR_CYCLIST; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE:
        charID = CHAR_ID.CHAR_INLINE; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM:
        charID = CHAR_ID.CHAR_GROOM; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE:
        charID = CHAR_ID.CHAR_BRIDE; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC:
        charID = CHAR_ID.CHAR_ORC; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL:
        charID = CHAR_ID.CHAR_TROLL; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY:
        charID = CHAR_ID.CHAR_FAIRY; break;
      
      // 오즈
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN:
        charID = CHAR_ID.CHAR_TINWOODMAN; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY:
        charID = CHAR_ID.CHAR_DOROTHY; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION:
        charID = CHAR_ID.CHAR_COWARDLYLION; break;


      // 셜록홈즈
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES:
        charID = CHAR_ID.CHAR_HOLMES; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE:
        charID = CHAR_ID.CHAR_LESTRADE; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT:
        charID = CHAR_ID.CHAR_CLIENT; break;

      // 마왕
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ASTAROTH:
        charID = CHAR_ID.CHAR_ASTAROTH; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DEVILKING:
        charID = CHAR_ID.CHAR_DEVILKING; break;
      
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ABADDON:
        charID = CHAR_ID.CHAR_ABADDON; break;

      // 삼국지
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ZHUGELIANG:
        charID = CHAR_ID.CHAR_ZHUGELIANG; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PANGTONG:
        charID = CHAR_ID.CHAR_PANGTONG; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SIMAYI:
        charID = CHAR_ID.CHAR_SIMAYI; break;

      // 이상한나라
      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ALICE:
        charID = CHAR_ID.CHAR_ALICE; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HEARTQUEEN:
        charID = CHAR_ID.CHAR_HEARTQUEEN; break;

      case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CARDSOLDIER:
        charID = CHAR_ID.CHAR_CARDSOLDIER; break;
    }

    return charID;
  }


  /// <summary>
  /// Only the newest entry in the weekly mission list counts: the mission is complete when that
  /// entry's reward character is unlocked. An empty list counts as complete, so the first weekly
  /// selection is not blocked.
  /// </summary>
  private bool _isCompleteWeeklyMission() {
    bool result = true;

    List<UserData.WeeklyMissionData> listWeeklyMissionData = Singleton<UserData>.Instance.getWeeklyMissionData();
    if (listWeeklyMissionData.Count > 0) {
      UserData.WeeklyMissionData lastMissionData = listWeeklyMissionData[listWeeklyMissionData.Count - 1];

      CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(lastMissionData.characterType);
      if (Singleton<GameData>.Instance.getIsUnlockCharacter(charID) == false) {
        result = false;
      }
    }

    return result;
  }


  /// <summary>
  /// Decides whether to open the weekly selection UI; nothing is opened unless isUpdate ends true.
  /// </summary>
  public void initWeeklyMission() {
    bool isUpdate = false;

    bool isCompleteWeeklyMission = _isCompleteWeeklyMission();

    // A nonzero stored update date means a weekly mission was chosen before. The Friday branch and
    // the seven-day branch both also require the current mission to be complete.
    if (Singleton<UserData>.Instance.weeklyMissionUpdateDate != 0) {
      DayOfWeek nowDayOfWeek = DateTime.Today.DayOfWeek;
      int nowWeeklyMissionDay = this.getNowWeeklyMissionDay();

      if ((nowDayOfWeek == DayOfWeek.Friday)) {
        // On Fridays, any difference between the stored date and getNowWeeklyMissionDay is enough.
        // For example, stored 100 and current 103 opens the UI on a Friday, but on other days it
        // waits.
        if (isCompleteWeeklyMission && (Singleton<UserData>.Instance.weeklyMissionUpdateDate != nowWeeklyMissionDay)) {
          isUpdate = true;
        }
      }
      else {
        // On other days the gap must reach 7. For example, stored 100 and current 107 gives 7 and
        // opens the UI; 106 does not.
        if (isCompleteWeeklyMission && (nowWeeklyMissionDay - Singleton<UserData>.Instance.weeklyMissionUpdateDate >= 7)) {
          isUpdate = true;
        }
      }
    }
    else if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPDATE_NOW_DAY] && isCompleteWeeklyMission) {
      isUpdate = true;
    }
    else if (Singleton<UserData>.Instance.nextWeeklyMissionDay > 0) {
      int weeklyUpdateDate = Singleton<UserData>.Instance.weeklyMissionUpdateDate;
      int currentDate = Singleton<GameData>.Instance.getNowWeeklyMissionDay();

      int gapDate = currentDate - weeklyUpdateDate;
      if (isCompleteWeeklyMission && (gapDate >= Singleton<UserData>.Instance.nextWeeklyMissionDay)) {
        isUpdate = true;
      }
    }
    else if (Singleton<UserData>.Instance.weeklyMissionUpdateDate == 2016183) {
      Singleton<UserData>.Instance.nextWeeklyMissionDay = 7;
      Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_NEXT_DAY, Singleton<UserData>.Instance.nextWeeklyMissionDay.ToString());
      Singleton<SaveData>.Instance.updateSaveData();
    }
    else {
      // Reached when no other branch applies; opens the selection UI without checking completion.
      isUpdate = true;
    }

    if (isUpdate) {
      // The weekly selection UI is created under the main UI's transform and then activated.
      GameObject weeklyMissionUI = showUI(GameData.UI_TYPE.WEEKLY_SELECT, spriteMgr.MainUI.transform);
      weeklyMissionUI.SetActive(true);
    }
  }

  /// <summary>
  /// Rebuilds today's daily missions. It resets the reward-taken flag, marks the daily-new
  /// indicator, and clears the old mission list before adding new entries.
  /// </summary>
  public void initDailyMission(int nowDay) {
    int haveCharacterAmount = Singleton<UserData>.Instance.getHaveCharacterAmount();
    Singleton<UserData>.Instance.isGetDailyMissionReward = false;
    Singleton<UserData>.Instance.updateOnOff(ONOFF_ID.DAILY_NEW, true, true);
    Singleton<UserData>.Instance.dailyMissionDataList.Clear();

    // A player with exactly one character gets a single TOTAL mission on CHAR_SALESMAN with goal
    // 1000. Everyone else gets two missions with goal 1500 each.
    if (haveCharacterAmount == 1) {
      int goalCount = 1000;
      CHAR_ID charID = CHAR_ID.CHAR_SALESMAN;
      int playCount = 0;
      Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, charID, playCount, 0, goalCount);
    }
    else {
      int randomIndex = 0;
      int goalCount = 1500;

      List<CHAR_ID> idList = new List<CHAR_ID>();
      // Only owned, visible characters are candidates, so hidden characters never get a daily
      // mission.
      foreach (KeyValuePair<CHAR_ID, bool> entry in Singleton<UserData>.Instance.charDictionary) {
        if (entry.Value && !Singleton<GameData>.Instance.getIsInvisibleCharacter(entry.Key)) {
          idList.Add(entry.Key);
        }
      }

      randomIndex = UnityEngine.Random.Range(0, idList.Count);
      CHAR_ID firstCharID = idList[randomIndex];
      int playCount = 0;
      Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, firstCharID, playCount, 0, goalCount);

      // 조건 선택됐으면 삭제하고 
      idList.Remove(firstCharID);

      // 랜덤으로 뽑는다
      goalCount = 1500;
      randomIndex = UnityEngine.Random.Range(0, idList.Count);
      CHAR_ID secondCharID = idList[randomIndex];
      playCount = 0;
      Singleton<UserData>.Instance.missionDailyCompleteDate = nowDay;
      Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, secondCharID, playCount, 0, goalCount);
    }

    // The date, reward flag and serialized mission list are all written before one updateSaveData
    // call commits them together.
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE, nowDay.ToString());
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_IS_GET_REWARD, Singleton<UserData>.Instance.isGetDailyMissionReward.ToString());
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COUNT, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.dailyMissionDataList));

    Singleton<SaveData>.Instance.updateSaveData();
  }

  //======================================================================================
  //sound==================================================================

  public void playSound(SOUND_TYPE type) {
    // Only COIN, BIG_COIN and BONUS play anything; other sound types are ignored. Each call goes
    // through the current player's PlayerMove.
    if (type == SOUND_TYPE.COIN) {
      GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playCoinSound();
    }
    else if (type == SOUND_TYPE.BIG_COIN) {
      GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playBigCoinSound();
    }
    else if (type == SOUND_TYPE.BONUS) {
      GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playBonusSound();
    }
  }

  public AudioClip getAudioClip(string soundFileName) {
    // Loads from the Resources "Sound/" folder; the as-cast gives null when no AudioClip is found
    // at that path.
    return (Resources.Load("Sound/" + soundFileName, typeof(AudioClip))) as AudioClip;
  }


  //======================================================================================
  //character====================================================================

  /// <summary>
  /// 해당 메달일때 캐릭터의 수를 가져온다
  /// </summary>
  public int getCharacterBestMedalCount(MEDAL_TYPE medalType) {
    // Counts visible characters whose best-score medal, from GameLevelData.getMedalType, is at or
    // below medalType in enum order. For example, medals mapping to values 1, 2 and 4 with
    // medalType 2 count 2 characters.
    int characterAmount = 0;

    foreach (KeyValuePair<CHAR_ID, int> entry in Singleton<UserData>.Instance.charBestDictionary) {
      if (!Singleton<GameData>.Instance.getIsInvisibleCharacter(entry.Key)) {
        MEDAL_TYPE tempMedalType = GameLevelData.getInstance().getMedalType(entry.Value);
        if (medalType >= tempMedalType) {
          characterAmount++;
        }
      }
    }

    return characterAmount;
  }

  /// <summary>
  /// Sets the selection in GameData and UserData and saves it as an integer string. The animation
  /// name is then updated before runStandardAnimation so the new character's animation plays. Drop
  /// objects and both control buttons' atlases are refreshed last.
  /// </summary>
  public void changeSelectCharacter(CHAR_ID charID) {
    Singleton<GameData>.Instance.SelectCharacter = charID;
    Singleton<UserData>.Instance.selectedCharID = charID;
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
    Singleton<SaveData>.Instance.updateSaveData();
    // The shared animation name is set with the character's stored skin, as changeSelectSkin does.
    GameManager.updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex);
    // Called after the animation names are updated so the standard animation uses the new
    // character.
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runStandardAnimation();
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex);
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();

    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().UpButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TurnButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
  }

  /// <summary>
  /// Sets and saves the pet selection, shows the pet renderer, then swaps the animation library
  /// before playing that pet's idle clip from PetPath.
  /// </summary>
  public void changeSelectPet(PET_ID petID) {
    Singleton<GameData>.Instance.SelectPet = petID;
    Singleton<UserData>.Instance.selectedPetID = Singleton<GameData>.Instance.SelectPet;
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET, Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());
    Singleton<SaveData>.Instance.updateSaveData();
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = true;
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().setAnimationLibrary(Singleton<GameData>.Instance.SelectPet);
    // The idle clip name comes from PetPath, so it must be played after setAnimationLibrary has
    // loaded the matching library.
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle);
  }

  /// <summary>
  /// Marks the map unlocked and switches the scene map before storing and saving it as the selected
  /// map, so choosing a map also unlocks it.
  /// </summary>
  public void changeSelectMap(MAP_ID mapID) {
    Singleton<UserData>.Instance.updateMapUnlock(mapID, true);
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().changeMap(mapID);

    Singleton<GameData>.Instance.SelectMap = mapID;
    Singleton<UserData>.Instance.selectedMapID = Singleton<GameData>.Instance.SelectMap;
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_MAP, Convert.ToInt32(Singleton<UserData>.Instance.selectedMapID).ToString());
    Singleton<SaveData>.Instance.updateSaveData();
  }

  /// <summary>
  /// Selecting a skin also selects its character. The index is added to the unlocked set only if it
  /// is missing, so the set never gets a duplicate. charID must already have entries in both skin
  /// dictionaries and in CharacterPath.
  /// </summary>
  public void changeSelectSkin(CHAR_ID charID, int skinIndex) {
    Singleton<GameData>.Instance.SelectCharacter = charID;
    Singleton<UserData>.Instance.selectedCharID = charID;

    if (!Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Contains(skinIndex)) {
      Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Add(skinIndex);
    }

    Singleton<UserData>.Instance.charSkinSelectDictionary[charID] = skinIndex;
    // CharacterPath's selectedSkinIndex must be set before the animation names below, which read
    // it back.
    Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex = skinIndex;
    // The character, unlocked skins and selected skins are written as three save keys and
    // committed together by one updateSaveData.
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_ISUNLOCK, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charSkinIsUnlockDictionary));
    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_SELECT, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charSkinSelectDictionary));
    Singleton<SaveData>.Instance.updateSaveData();

    GameManager.updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex);
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runStandardAnimation();
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex);
    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
  }

  //======================================================================================
  //etc====================================================================

  public void showGemShop() {
    // Opens the gem shop with no close callback.
    this.showGemShop(null);
  }

  public void showGemShop(Action onCloseGemShop) {
    // The shop is created under spriteMgr's transform and activated before updateGemShop receives
    // the optional close callback.
    GameObject obj = showUI(GameData.UI_TYPE.GEM_SHOP, this.spriteMgr.transform);
    obj.SetActive(true);
    obj.GetComponent<GemShopManager>().updateGemShop(onCloseGemShop);
  }

  public void showCoinShop() {
    // Opens the coin shop with no close callback.
    this.showCoinShop(null);
  }

  public void showCoinShop(Action onCloseCoinShop) {
    GameObject obj = showUI(GameData.UI_TYPE.COIN_SHOP, this.spriteMgr.transform);
    obj.SetActive(true);
    obj.GetComponent<CoinShopManager>().updateCoinShop(onCloseCoinShop);
  }

  /// <summary>
  /// Returns 500 plus 500 for every full 10 levels. For example, level 25 loops twice and gives
  /// 1500; any level below 10, including negative ones, gives 500.
  /// </summary>
  public int getRandomTotal(int level) {
    int total = 500;
    
    while (level >= 10) {
      total += 500;
      level -= 10;
    }

    return total;
  }

  //펫sp
  public int getPetExpItemAmount() {
    // Sums the counts of all pet experience items, whatever their type.
    int amount = 0;

    foreach (KeyValuePair<PET_EXP_ITEM_ID, int> entry in Singleton<UserData>.Instance.petExpItemDictionary) {
      amount += entry.Value;
    }

    return amount;
  }

  //아이템sp
  public int getItemAmount() {
    // Sums the counts of all items, whatever their type.
    int amount = 0;

    foreach (KeyValuePair<ITEM_ID, int> entry in Singleton<UserData>.Instance.itemDictionary) {
      amount += entry.Value;
    }

    return amount;
  }

  /// <summary>
  /// Returns true only when the staircase count reaches minScore and no revive has been used yet.
  /// When IS_USE_REWARDED_MEDIATION is false, Unity Ads must also be ready. As a side effect, the
  /// revive type is stored in _reviveType only when true is returned.
  /// </summary>
  private bool _getIsShowRevivePopup(RevivePopupManager.REVIVE_TYPE reviveType, int minScore) {
    bool isShowRevivePopup = true;
    bool isShowFlag = false;

    // A score below minScore never offers a revive, whatever the ad state.
    if (Singleton<GameData>.Instance.StaircaseCount < minScore) {
      isShowRevivePopup = false;
    }
    else if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION) {
      if (isShowRevivePopup && !_isUseRevive) {
        _reviveType = reviveType;
        isShowFlag = true;
      }
    }
    else {
      if (isShowRevivePopup && !_isUseRevive && Singleton<UserData>.Instance.getIsReadyUnityAds()) {
        _reviveType = reviveType;
        isShowFlag = true;
      }
    }

    return isShowFlag;
  }
}
