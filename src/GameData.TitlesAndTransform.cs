/*-------------------------------------------------------------------- 
FileName: GameData.cs
Desc: 게임에서 사용되는 데이터
----------------------------------------------------------------------*/
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData>
{
	/// <summary>
	/// 캐릭터 호칭 조건
	/// </summary>
	public void updateCharacterTitleCondition()
	{

		// 한국어가 아니면 종료
		if (Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.KOREAN)
		{
			// Title progress is counted only while the language is Korean; for any other language
			// the method returns before any condition is updated or any unlock popup is shown.
			return;
		}


		// Conditions are looked up for the currently selected character, so progress from this
		// game is always credited to that character's titles.
		CHAR_ID playCharID = SelectCharacter;

		// A character with no condition table has nothing to track; this check also keeps the
		// indexer below from throwing KeyNotFoundException.
		if (!characterTitleConditionDic.ContainsKey(playCharID))
		{
			return;
		}

		Dictionary<string, CharacterTitleConditionInfo> targetDic = characterTitleConditionDic[playCharID];

		// Each entry's key identifies one title. For each entry, at most one branch below may add
		// progress through addCharTitleCondition, and then the unlock check at the end of the loop
		// runs for that entry whether or not progress was added.
		foreach (KeyValuePair<string, CharacterTitleConditionInfo> titleConditionInfo in targetDic)
		{
			// The condition type decides how the numbers are read: condition1 is usually a mode,
			// pet, map, item or dungeon id, condition2 is a threshold or exact value, and
			// condition3 is the stored count needed to unlock.
			CHARACTER_TITLE_CONDITION_TYPE conditionType = titleConditionInfo.Value.conditionType;

			if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MODE_BEST)
			{
				// MODE_BEST adds one to progress when a single game meets a threshold, but how the
				// result is measured depends on the mode.
				MODE_ID modeID = (MODE_ID) titleConditionInfo.Value.condition1;

				if (Singleton<GameData>.Instance.SelectMode == modeID)
				{
					int score = gameScore.score;

					if (modeID == MODE_ID.TIME_ATTACK)
					{
						// In time attack the result is timeModeStartTime scaled by 100 and
						// truncated, so 12.345 becomes 1234. It counts only when timeModeCount is
						// 0 and the value is strictly below condition2, so a lower value is better
						// here.
						score = (int) (Singleton<GameData>.Instance.timeModeStartTime * 100);

						if (Singleton<GameData>.Instance.timeModeCount == 0)
						{
							if (score < titleConditionInfo.Value.condition2)
							{
								Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
							}
						}
					}

					else
					{
						if (modeID == MODE_ID.RELAY)
						{ 
							// In relay the relay count replaces the game score, and it must reach
							// condition2 or more.
							score = Singleton<GameData>.Instance.relayModeCount;

							if (score >= titleConditionInfo.Value.condition2)
							{
								Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
							}
						}
						else
						{
							// In every other mode the plain game score must be at least
							// condition2; for example, a threshold of 5000 counts a score of 5000
							// but not one of 4999.
							if (score >= titleConditionInfo.Value.condition2)
							{
								Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
							}
						} // if end
					} // if end


				}

			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MODE_TOTAL)
			{
				MODE_ID modeID = (MODE_ID) titleConditionInfo.Value.condition1;

				if (Singleton<GameData>.Instance.SelectMode == modeID)
				{
					// MODE_TOTAL adds the whole score rather than one, so progress accumulates
					// across plays until it reaches condition3 in the unlock check.
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.score);
				}
			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MODE_SCORE)
			{
				MODE_ID modeID = (MODE_ID) titleConditionInfo.Value.condition1;

				if (Singleton<GameData>.Instance.SelectMode == modeID)
				{
					int score = gameScore.score;
					int condition2 = titleConditionInfo.Value.condition2;

					// MODE_SCORE needs an exact match: with condition2 set to 777, only a score of
					// exactly 777 adds one.
					if (score == condition2)
					{
						Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
					}
				}
			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.PET_SCORE)
			{
				PET_ID petID = (PET_ID) titleConditionInfo.Value.condition1;


				// Pet conditions are skipped entirely when the game was played without a pet, even
				// if SelectPet still holds an id.
				if (!gameScore.isEmptyPet)
				{
					if (petID == SelectPet)
					{
						int score = gameScore.score;
						int condition2 = titleConditionInfo.Value.condition2;

						if (score == condition2)
						{
							Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
						}
					}
				}


			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MAP_SCORE)
			{
				MAP_ID mapID = (MAP_ID) titleConditionInfo.Value.condition1;

				// MAP_SCORE is the map version of the exact-score rule and does not look at the
				// selected mode.
				if (mapID == SelectMap)
				{
					int score = gameScore.score;
					int condition2 = titleConditionInfo.Value.condition2;

					if (score == condition2)
					{
						Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
					}
				}

			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.PET_BEST)
			{
				PET_ID petID = (PET_ID) titleConditionInfo.Value.condition1;


				if (!gameScore.isEmptyPet)
				{
					if (petID == SelectPet)
					{
						int score = gameScore.score;
						int condition2 = titleConditionInfo.Value.condition2;

						// PET_BEST adds one when a game played with the given pet scores at least
						// condition2.
						if (score >= condition2)
						{
							Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
						}
					}
				}

			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.PET_TOTAL)
			{
				PET_ID petID = (PET_ID) titleConditionInfo.Value.condition1;

				if (!gameScore.isEmptyPet)
				{
					if (petID == SelectPet)
					{
						// PET_TOTAL accumulates the full score of every game played with the given
						// pet.
						Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.score);
					}
				}
			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MAP_BEST)
			{
				MAP_ID mapID = (MAP_ID)titleConditionInfo.Value.condition1;

				if (Singleton<GameData>.Instance.SelectMap == mapID)
				{

					int score = gameScore.score;
					int condition2 = titleConditionInfo.Value.condition2;

					if (score >= condition2)
					{
						Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
					}

				}

			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.MAP_TOTAL)
			{
				MAP_ID mapID = (MAP_ID)titleConditionInfo.Value.condition1;

				if (Singleton<GameData>.Instance.SelectMap == mapID)
				{
					// MAP_TOTAL accumulates the full score of every game played on the given map,
					// in any mode.
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.score);
				}
			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.TOTAL)
			{
				// TOTAL accumulates every game's score with no mode, map or pet filter.
				Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.score);
			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.PVP_WIN)
			{
				if (gameScore.isWinPvp)
				{
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
					// Clearing the flag consumes the win. If the table holds more than one PVP_WIN
					// entry, only the first one reached in this loop is credited, and a repeated
					// call does not credit the same win again.
					gameScore.isWinPvp = false;
				}
			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.ITEM)
			{
				// condition1 picks which per-game item counter is added. A value that matches none
				// of the three items adds nothing.
				CHARACTER_TITLE_CONDITION_ITEM itemAction = (CHARACTER_TITLE_CONDITION_ITEM) titleConditionInfo.Value.condition1;
				if (itemAction == CHARACTER_TITLE_CONDITION_ITEM.GOLDPIG)
				{
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.getGoldPig);
				}

				else if (itemAction == CHARACTER_TITLE_CONDITION_ITEM.GEMDUCK)
				{
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.getGemDuck);
				}

				else if (itemAction == CHARACTER_TITLE_CONDITION_ITEM.TORCH)
				{
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.getTorch);
				}

			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.BONUS)
			{
				// BONUS adds one for a game flagged as a bonus play, whatever the score.
				if (gameScore.isBonusPlay)
				{
					Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
				}
			}

			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.ELEVATOR)
			{
				// ELEVATOR adds this game's elevator count, which may be zero.
				Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, gameScore.elevator);
			}
			else if (conditionType == CHARACTER_TITLE_CONDITION_TYPE.DUNGEON)
			{
				// Dungeon titles count only in the three dungeon modes.
				if (Singleton<GameData>.Instance.SelectMode == MODE_ID.DUNGEON_SOILEDCITY || 
					Singleton<GameData>.Instance.SelectMode == MODE_ID.DUNGEON_HELLCITY || 
					Singleton<GameData>.Instance.SelectMode == MODE_ID.DUNGEON_SPACECITY)
				{
					// A dungeon that was not cleared earns no progress.
					if (Singleton<GameData>.Instance.dungeonInfo.isSuccess)
					{
						DUNGEON_ID dungeonID = (DUNGEON_ID) titleConditionInfo.Value.condition1;
						// Here condition2 holds a dungeon level rather than a score. Both the
						// dungeon id and the level must match the dungeon just played.
						DUNGEON_LEVEL dungeonLevel = (DUNGEON_LEVEL) titleConditionInfo.Value.condition2;

						if (Singleton<GameData>.Instance.dungeonInfo.dungeonID == dungeonID && Singleton<GameData>.Instance.dungeonInfo.dungeonLevel == dungeonLevel)
						{
							Singleton<UserData>.Instance.addCharTitleCondition(playCharID, titleConditionInfo.Key, 1);
						}
					}
				}

			}

			// 조건 달성을 확인
			if (!Singleton<UserData>.Instance.getCharTitleReward(playCharID, titleConditionInfo.Key))
			{
				// Once a title's reward flag is set, its popup is no longer shown. Until then,
				// every call where stored progress is at least condition3 shows the popup. For
				// example, with MODE_TOTAL and condition3 of 10000, scores of 6000 and then 4500
				// give 10500, so the popup appears after the second game.
				int unlockCount = Singleton<UserData>.Instance.getCharTitleCondition(playCharID, titleConditionInfo.Key);
				int conditionCount = titleConditionInfo.Value.condition3;

				if (unlockCount >= conditionCount)
				{
					spriteMgr.showUnlockCharacterTitlePopup(playCharID, titleConditionInfo.Key);
				}
			}

		} // for end
	}

	/// <summary>
	/// 이모티콘 정보 리스트 반환
	/// </summary>
	/// <returns>The emotion info list.</returns>
	public List<EmoticonInfo> getEmotionInfoList()
	{

		// A new list is built on each call, so a caller that changes it affects no other caller.
		// The order of the adds below matters because sequence numbers come from list position.
		List<EmoticonInfo> emoticonInfoList = new List<EmoticonInfo>();


		// 스페셜 이모티콘
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.empty, MONEY_TYPE.CRYSTAL, 100));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.basicsmile, MONEY_TYPE.CRYSTAL, 100));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.basicsad, MONEY_TYPE.CRYSTAL, 100));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.basicangry, MONEY_TYPE.GEM, 100));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.basicnono, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.basictease, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.ballerinatears, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.draculasigh, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.zombiefly, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.littlesnowmanmelt, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.salesmansunset, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.tomboyangry, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.magiciancard, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.hulasmile, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.sheriffbashfu, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.cupidsulk, MONEY_TYPE.GEM, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.salesmantired, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.billionaireboast, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.boxereye, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.bunnysurprise, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.frankensteinscrew, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.bearangry, MONEY_TYPE.GEM, 500));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.rappergogo, MONEY_TYPE.GEM, 600));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.boxermoment, MONEY_TYPE.GEM, 600));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.cheerleaderhi, MONEY_TYPE.GEM, 1000));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.salesmanangry, MONEY_TYPE.GEM, 1000));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.bodybuilderboast, MONEY_TYPE.CRYSTAL, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.bunnykiss, MONEY_TYPE.CRYSTAL, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.saleswomantears, MONEY_TYPE.CRYSTAL, 200));
		emoticonInfoList.Add(new EmoticonInfo(EMOTICON_ID.devilsmile, MONEY_TYPE.CRYSTAL, 200));

		// 아이디 번호 할당
		int id = 1;
		// Sequence numbers start at 1 and follow list position: empty gets 1, basicsmile gets 2,
		// and so on up to 30 for the thirty entries. Inserting an entry in the middle shifts the
		// number of every entry after it.
		for (int i = 0; i < emoticonInfoList.Count; i++)
		{
			emoticonInfoList[i].setSequence(id);
			id++;
		}


		return emoticonInfoList;
	}

	/// <summary>
	/// 펫 사운드 재생
	/// </summary>
	/// <param name="petID">Pet I.</param>
	/// <param name="isPlaySound">If set to <c>true</c> is sound.</param>
	public void playPetSound(PET_ID petID, bool isPlaySound)
	{
		// When sound is off, the method neither plays a clip nor stores soundName.
		if(!Singleton<GameData>.Instance.Sound)
		{
			return;
		}

		// The zero value of the enum and the NON and MAX values are rejected before PetPath is
		// indexed with them.
		if(petID == default(PET_ID) || petID == PET_ID.PET_NON || petID == PET_ID.PET_MAX)
		{
			return;
		}

		// The base file name comes from the pet's PetPath entry. Pets without the special cases
		// below use it unchanged.
		string soundFileName = Singleton<GameData>.Instance.PetPath[petID].name;

		// 여우, 라이키의 경우 펫의 성장 및 교체 상태에 따라서 다른 사운드가 재생이 된다
		if(petID == PET_ID.PET_RAIKY ||
		   petID == PET_ID.PET_FOX)
		{
			// The selected skin value takes priority. A value of 0 falls back to the pet's level,
			// so both sources share one numbering.
			int petLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];

			if(petLevel == 0)
			{
				petLevel = Singleton<UserData>.Instance.getPetLevel(petID);
			}

			// 훈련 최종 사운드
			if(petLevel == 3)
			{
				// Only level 3 changes the name, by appending "3" (a base name "abc" becomes
				// "abc3"). Levels 1 and 2 keep the base sound.
				soundFileName = soundFileName+"3";
			}
		}

		// 치킨은 성장 및 교체에 따라 다른 사운드가 재생됨
		else if(petID == PET_ID.PET_CHICKEN)
		{
			// The chicken uses the same skin-then-level lookup as the fox and raiky.
			int petLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];

			if(petLevel == 0)
			{
				petLevel = Singleton<UserData>.Instance.getPetLevel(petID);
			}

			// Level 1 appends "1"; any other value, including 2, 3 or an unexpected one, appends
			// "2".
			if(petLevel == 1)
			{
				soundFileName = soundFileName+"1";
			}
			else
			{
				soundFileName = soundFileName+"2";
			}
		}

		// The relative path is shared by both outcomes below. Only the immediate-play branch adds
		// the "Sound/" prefix.
		string petSoundPathName = "pet/sound_pet_"+soundFileName;


		if(isPlaySound)
		{
			// Resources.Load searches the project's Resources folders for
			// Sound/pet/sound_pet_<name> and casts the result to AudioClip.
			AudioClip ac = Resources.Load("Sound/"+petSoundPathName, typeof(AudioClip)) as AudioClip;
			Singleton<GameData>.Instance.GameManager.playAudioClip(ac);
		}
		else
		{
			// When not playing right away, the method only records the relative path, without the
			// "Sound/" prefix, in soundName.
			Singleton<GameData>.Instance.soundName = petSoundPathName;
		}
	}

	/// <summary>
	/// 캐릭터 사운드 재생
	/// </summary>
	/// <param name="charID">Char I.</param>
	/// <param name="isPlaySound">If set to <c>true</c> is sound.</param>
	public void playCharacterSound(CHAR_ID charID, int skinIndex, bool isPlaySound)
	{
		// With sound off, neither playback nor soundName is touched.
		if(!Singleton<GameData>.Instance.Sound)
		{
			return;
		}

		// Only the NON and MAX values are rejected here; unlike the pet method, the enum's zero
		// value is not checked.
		if(charID == CHAR_ID.CHAR_NON || charID == CHAR_ID.CHAR_MAX)
		{
			return;
		}

		// Skin 0, and any skin index not listed below, uses the character's default animation name
		// as the sound name.
		string soundFileName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.name;

		// Each override pairs one character with one skin index and replaces the whole name. The
		// elf has three separate overrides, for skins 1, 2 and 3.
		if(charID == CHAR_ID.CHAR_KNIGHT && skinIndex == 2)
		{
			soundFileName = "female";
		}
		else if(charID == CHAR_ID.CHAR_SURFER && skinIndex == 1)
		{
			soundFileName = "shark";
		}
		else if(charID == CHAR_ID.CHAR_RAPPER && skinIndex == 2)
		{
			soundFileName = "dj";
		}
		else if(charID == CHAR_ID.CHAR_PIZZA && skinIndex == 2)
		{
			soundFileName = "girlpizza";
		}
		else if(charID == CHAR_ID.CHAR_KUNGFU && skinIndex == 1)
		{
			soundFileName = "kungfuteacher";
		}
		else if(charID == CHAR_ID.CHAR_CHEERLEADER && skinIndex == 1)
		{
			soundFileName = "bikinicheerleader";
		}
		else if(charID == CHAR_ID.CHAR_SALESWOMAN && skinIndex == 1)
		{
			soundFileName = "bikinisecretary";
		}
		else if(charID == CHAR_ID.CHAR_ELF && skinIndex == 1)
		{
			soundFileName = "waterelf";
		}
		else if(charID == CHAR_ID.CHAR_ELF && skinIndex == 2)
		{
			soundFileName = "fireelf";
		}
		else if(charID == CHAR_ID.CHAR_ELF && skinIndex == 3)
		{
			soundFileName = "windelf";
		}
		else if(charID == CHAR_ID.CHAR_RACINGDRIVER && skinIndex == 1)
		{
			soundFileName = "motorcycleracer";
		}
		else if(charID == CHAR_ID.CHAR_VAMPIRE && skinIndex == 1)
		{
			soundFileName = "draculawife";
		}
		else if(charID == CHAR_ID.CHAR_PLUMBER && skinIndex == 1)
		{
			soundFileName = "apprentice";
		}
		else if(charID == CHAR_ID.CHAR_TAEKWONDO && skinIndex == 1)
		{
			soundFileName = "taekwonboy";
		}
		else if(charID == CHAR_ID.CHAR_SALESMAN && skinIndex == 3)
		{
			soundFileName = "littlebusinessman";
		}
		else if(charID == CHAR_ID.CHAR_SWORDSMEN && skinIndex == 3)
		{
			soundFileName = "littleswordsman";
		}
		else if(charID == CHAR_ID.CHAR_SHERIFF && skinIndex == 2)
		{
			soundFileName = "sheriffgirl";
		}
		else if(charID == CHAR_ID.CHAR_SPACECOP && skinIndex == 1)
		{
			soundFileName = "lovespacecop";
		}
		else if(charID == CHAR_ID.CHAR_WUSHU && skinIndex == 2)
		{
			soundFileName = "wushusword";
		}
		else if(charID == CHAR_ID.CHAR_CYBORG && skinIndex == 1)
		{
			soundFileName = "mancyborg";
		}
		else if(charID == CHAR_ID.CHAR_WITCH && skinIndex == 1)
		{
			soundFileName = "littlewitch";
		}

		// Every result, whether default or overridden, is loaded from under character/sound_.
		string charSoundPathName = "character/sound_"+soundFileName;

		// This mirrors the pet method: either load and play now from the Sound/ folder, or only
		// store the relative path in soundName.
		if(isPlaySound)
		{
			AudioClip ac = Resources.Load("Sound/"+charSoundPathName, typeof(AudioClip)) as AudioClip;
			Singleton<GameData>.Instance.GameManager.playAudioClip(ac);
		}
		else
		{
			Singleton<GameData>.Instance.soundName = charSoundPathName;
		}
	}

	/// <summary>
	/// 이벤트 점수 업데이트 처리
	/// </summary>
	public void updateEventScore()
	{
	}

	/// <summary>
	/// 이벤트 미션 점수 업데이트 처리
	/// </summary>
	/// <param name="missionType">Mission type.</param>
	private void _updateEventMissionScore(EVENT_MISSION_TYPE missionType, int count)
	{
        // The current mission index and the index of the last cleared mission are both read from
        // event data.
        int dailyMissionClearDate = Singleton<UserData>.Instance.getEventData(EVENT_ID.COMPLETE_MISSION_DATE);
        int dailyMissionDate = Singleton<UserData>.Instance.getEventData(EVENT_ID.MISSION_DATE);

		// An index past the end of the mission list means there is no mission to update.
		if (dailyMissionDate < _eventMissionList.Count)
		{
			EVENT_MISSION_TYPE dailyMission = _eventMissionList[dailyMissionDate].missionType;
			// If today's mission index equals the cleared index, it is already done and receives
			// no more progress.
			if (dailyMissionDate != dailyMissionClearDate)
			{
				if (missionType == dailyMission)
				{
					// Progress is added only when the reported type matches today's mission, under
					// the event id that getMissionEventID maps from the index.
					Singleton<UserData>.Instance.addEventData(this.getMissionEventID(dailyMissionDate), count);

					// 이벤트 미션 달성 파티클 이펙트
					int total = Singleton<UserData>.Instance.getEventData(Singleton<GameData>.Instance.getMissionEventID(dailyMissionDate));
					int missionCount = _eventMissionList[dailyMissionDate].count;
					// Once the total reaches the mission's required count, the notice animation
					// plays on every later matching call until the mission is marked cleared.
					if (total >= missionCount)
					{
						Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().eventButtonNew.GetComponent<NewEffectManager>().showNoticeAnimation();
					}

									
				}
				
			}
		}
	}



	/// <summary>
	/// 광고 시청 횟수에 따른 보상 시간(초) 반환
	/// </summary>
	/// <returns>The reward video time.</returns>
	/// <param name="count">Count.</param>
	public int getRewardVideoTime(int count)
	{
		// The table has eleven entries for counts 0 to 10. For example, count 0 gives 0, counts 1
		// to 6 give 120, and count 7 gives 300.
		int[] time = new int[] { 0, 120, 120, 120, 120, 120, 120, 300, 600, 1800, 3600 };

		// Counts of 10 or more return 3600, the same as the last table entry. A negative count
		// falls outside the table and throws IndexOutOfRangeException.
		if (count < 10)
		{
			return time[count];
		}
		else
		{
			return 3600;
		}
        
	}

	public EVENT_ID getMissionEventID(int dailyCount)
	{
		// Indices 0 to 3 map to DAILY_1 to DAILY_4.
		switch (dailyCount)
		{
		case 0:
			return EVENT_ID.DAILY_1;
		case 1:
			return EVENT_ID.DAILY_2;
		case 2:
			return EVENT_ID.DAILY_3;
		case 3:
			return EVENT_ID.DAILY_4;
		}

		// Every other index, including 4, larger values and negatives, maps to DAILY_5.
		return EVENT_ID.DAILY_5;
	}


	/// <summary>
	/// 추석 이벤트 업데이트
	/// </summary>
	public void updateChuseokEvent()
	{
	}

	public bool checkIsAllClearChuseokEvent()
	{
		// The result depends only on whether CHAR_NEWBRIDE is unlocked.
		bool isAllClear = true;

		if (!this.getIsUnlockCharacter(CHAR_ID.CHAR_NEWBRIDE))
		{
			isAllClear = false;
		}

		return isAllClear;
	}


	/// <summary>
	/// All four rewards must be fully claimed; the first shortfall returns false.
	/// </summary>
	public bool isAllSoldOutVacationEvent()
	{
		// 코인 보상 개수 확인
		if (Singleton<UserData>.Instance.integerDictionary[INTEGER_ID.EVENT_ITEM_COIN] < VacationEventPopupManager.COIN_REWARD_AMOUNT)
		{
			return false;
		}

		// 젬 보상 개수 확인
		if (Singleton<UserData>.Instance.integerDictionary[INTEGER_ID.EVENT_ITEM_GEM] < VacationEventPopupManager.GEM_REWARD_AMOUNT)
		{
			return false;
		}

		// 펫 보상 획득 여부 확인 
		if (!Singleton<GameData>.Instance.getIsUnlockPet(PET_ID.PET_CATERPILLAR))
		{
			return false;
		}

		// 캐릭터 보상 획득 여부 확인 
		if (!Singleton<GameData>.Instance.getIsUnlockCharacter(CHAR_ID.CHAR_INSECTCOLLECTOR))
		{
			return false;
		}

		return true;
	}


	/// <summary>
	/// 캐릭터 미션 : 변신 체크
	/// </summary>
	/// <param name="charID">Char I.</param>
	public void checkCharacterTransformMission(CHAR_ID charID)
	{
	}


	/// <summary>
	/// 캐릭터 미션 : PvP 승리 체크
	/// </summary>
	/// <param name="charID">Char I.</param>
	public void checkCharacterPvpWinMission(CHAR_ID charID)
	{
	}

	/// <summary>
	/// 캐릭터 미션 체크 여부
	/// </summary>
	/// <param name="charID">Char I.</param>
	private bool _isActiveCharacterMission(CHAR_ID charID)
	{
		// This counts incomplete missions belonging to other characters that appear before charID
		// in the dictionary's enumeration order, stopping at four.
		int count = 0;

		Dictionary<CHAR_ID, UserData.CharacterMissionData> dataList = Singleton<UserData>.Instance.getCharacterMissionData();

		foreach (KeyValuePair<CHAR_ID, UserData.CharacterMissionData> dictionaryData in dataList)
		{
			// Completed missions are skipped, so a completed entry for charID itself does not stop
			// the scan.
			if (dictionaryData.Value.isComplete == false)
			{
				if (dictionaryData.Key == charID)
				{
					break;
				}
				else
				{
					count++;
					if (count >= 4)
					{
						break;
					}
				}
			}
		}

		// The mission is active when fewer than four incomplete missions come before it. For
		// example, three incomplete others followed by charID give a count of 3, so the result is
		// true; a fourth one would make it false.
		if (count < 4)
		{
			return true;
		}

		return false;
	}


	/// <summary>
	/// 캐릭터 스킨 해제 정보 반환
	/// </summary>
	/// <param name="charID">Char I.</param>
	/// <param name="skinIndex">Skin index.</param>
	public CharacterSkinUnlockInfo getCharacterSkinUnlockInfo(CHAR_ID charID, int skinIndex)
	{
		// This is a linear scan that returns the first entry matching both the character and the
		// skin index.
		for (int i = 0; i < _characterSkinUnlockInfoList.Count; i++)
		{
			if (_characterSkinUnlockInfoList[i].charID == charID && _characterSkinUnlockInfoList[i].skinIndex == skinIndex)
			{
				return _characterSkinUnlockInfoList[i];
			}
		}

		// It returns null when no entry matches, so callers must check the result.
		return null;
	}


	/// <summary>
	/// 캐릭터 미션 체크
	/// </summary>
	/// <param name="charID">Char I.</param>
	/// <param name="modeID">Mode I.</param>
	/// <param name="score">Score.</param>
	public void checkCharacterMission(CHAR_ID charID, MODE_ID modeID, int score)
	{
	}

	/// <summary>
	/// 캐릭터 미션 업데이트
	/// </summary>
	public void updateCharacterMission()
	{
	}


	/// <summary>
	/// 캐릭터 초기화시 애니메이션 변환 처리
	/// </summary>
	/// <param name="charID">Char I.</param>
	public void initTransformAnimation(CHAR_ID charID)
	{
		// The base name always comes from skin 0, whatever skin is selected. All the animation,
		// effect and icon names below are built from it with fixed suffixes.
		string charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.name;

		// 좌우 애니메이션 변경
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName(charAniName+"_left");
		// Only PlayerMove is updated here; the cached aniLeft and aniRight in CharacterPath are
		// left as they are.
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName(charAniName+"_right");

		// 추가 이펙트 애니메이션 변경
		GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_"+charAniName+"_speed");
		// The speed effect plays at once, while the move and turn effect names are only stored for
		// later use.
		GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_"+charAniName+"_move");
		GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_"+charAniName+"_turn");
		// The transform icon sprite name follows the pattern ui_icon_<name>_transform.
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_"+charAniName+"_transform";
	}



	/// <summary>
	/// 캐릭터 변신 처리 
	/// </summary>
	/// <param name="charID">캐릭터 아이디</param>
	private void _setTransformOnAnimation(CHAR_ID charID)
	{
		// Unlike initTransformAnimation, this writes the transform names both into the shared
		// CharacterPath entry and into PlayerMove, so later reads of CharacterPath see the
		// transformed animations.
		string charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.name;

		// 좌우 애니메이션 변경
		CharacterPath[charID].aniName.aniLeft = charAniName+"_transform_left";
		CharacterPath[charID].aniName.aniRight = charAniName+"_transform_right";

		// The left and right names given to PlayerMove match the ones just stored in
		// CharacterPath.
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName(charAniName+"_transform_left");
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName(charAniName+"_transform_right");

		// 추가 이펙트 애니메이션 변경
		GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_"+charAniName+"_transform_speed");
		GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_"+charAniName+"_transform_move");
		GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_"+charAniName+"_transform_turn");

		// Setting the flag together with the _transform_on name passes the one-off transition
		// animation to PlayerMove.
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = charAniName+"_transform_on";
	}


	/// <summary>
	/// 캐릭터 변신 처리 
	/// </summary>
	/// <param name="charID">캐릭터 아이디</param>
	private void _setTransformAnimation(CHAR_ID charID, bool isTransform)
	{
		// This dispatches on isTransform: true applies the transformed animations and false
		// restores the normal ones.
		if(isTransform)
		{
			this._setTransformOnAnimation(charID);
		}
		else
		{
			this._setTransformOffAnimation(charID);
		}
	}


	/// <summary>
	/// 캐릭터 변신 해제시 애니메이션
	/// </summary>
	/// <param name="charID">캐릭터 아이디</param>
	private void _setTransformOffAnimation(CHAR_ID charID)
	{
		// This restores the normal names in both CharacterPath and PlayerMove, the reverse of
		// _setTransformOnAnimation.
		string charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.name;

		// 좌우 애니메이션 변경
		CharacterPath[charID].aniName.aniLeft = charAniName+"_left";
		CharacterPath[charID].aniName.aniRight = charAniName+"_right";

		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName(charAniName+"_left");
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName(charAniName+"_right");

		// 추가 이펙트 애니메이션 변경
		GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_"+charAniName+"_speed");
		GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_"+charAniName+"_move");
		GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_"+charAniName+"_turn");

		// For the player, both directions set isTransformAnimation to true and differ only in the
		// _on or _off suffix of the transition name.
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = charAniName+"_transform_off";
	}


	/// <summary>
	/// 펫 변신시 업데이트 처리
	/// </summary>
	/// <param name="petID">펫 아이디</param>
	public void updateTransformPet(PET_ID petID, bool isTransform)
	{
		// Only the unicorn, griffin and deer change here; any other pet id leaves every state
		// untouched.
		if(petID == PET_ID.PET_UNICORN)
		{
			if(isTransform)
			{
				PetPath[petID].aniLeft = "Pet_unicorn_transform_left";
				PetPath[petID].aniRight = "Pet_unicorn_transform_right";
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = true;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_unicorn_transform_on";	
			}
			else
			{
				PetPath[petID].aniLeft = "Pet_unicorn_left";
				PetPath[petID].aniRight = "Pet_unicorn_right";
				// For pets, turning the transformation off sets isTransformAnimation to false
				// while still storing the _transform_off name, unlike the player version.
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = false;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_unicorn_transform_off";	
			}
		}
		else if(petID == PET_ID.PET_GRIFFIN)
		{
			if(isTransform)
			{
				PetPath[petID].aniLeft = "Pet_griffin_transform_left";
				PetPath[petID].aniRight = "Pet_griffin_transform_right";
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = true;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_griffin_transform_on";	
			}
			else
			{
				PetPath[petID].aniLeft = "Pet_griffin_left";
				PetPath[petID].aniRight = "Pet_griffin_right";
				// The griffin follows the same on and off pattern as the unicorn, using its own
				// name prefix.
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = false;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_griffin_transform_off";	
			}
		}
		else if(petID == PET_ID.PET_DEER)
		{
			if(isTransform)
			{
				PetPath[petID].aniLeft = "Pet_deer_transform_left";
				PetPath[petID].aniRight = "Pet_deer_transform_right";
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = true;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_deer_transform_on";	
			}
			else
			{
				PetPath[petID].aniLeft = "Pet_deer_left";
				PetPath[petID].aniRight = "Pet_deer_right";
				// The deer follows the same pattern, and each pet's names are written directly
				// into its shared PetPath entry.
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().isTransformAnimation = false;
				this.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().transformAnimationName = "Pet_deer_transform_off";	
			}
		}
	}
}
