/*
 * When a run ends, this code decides whether to offer a revive (continue) popup or go straight to
 * the result screen. It applies per-mode rules on stairs climbed, health or gauge, whether a
 * revive was already used, and ad readiness. The chosen revive type and analytics section go into
 * shared fields, and showContinuePopup reads them when it spawns the popup. The same class also
 * spawns UI prefabs under the sprite manager and runs a screenshot flow that hides the top panel
 * and restores it from a callback. It also computes day counts, team-mode level values and reward
 * gates. Character unlocks OR a stored unlocked flag with a per-type check of a user statistic
 * against a threshold.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData>
{
    #region revive

    /// <summary>
    /// Every branch ends in exactly one call to showContinuePopup or showResultPopup. Before
    /// calling showContinuePopup, each branch writes _reviveType (and sometimes _section), because
    /// that method reads both fields. In the general branch, _section is assigned only in the
    /// NORMAL low and middle score bands. The other modes there send whatever _section value the
    /// field already holds.
    /// </summary>
    public void showRevivePopup()
    {
        if (g_SelectMode == MODE_ID.RELAY)
        {
            // With relayModeCount at 0, 1 or 2 the run goes straight to results. From 3 upward the
            // continue popup is offered every time, with no stair or revive-used check.
            if (GameData.Instance.relayModeCount < 3)
            {
                this.showResultPopup();
            }
            else
            {
                this._reviveType = RevivePopupManager.REVIVE_TYPE.RELAY;
                this._section = ANALYTICS_REVIVE_SECTION.REVIVE;

                this.showContinuePopup();
            };

        }
        else if (g_SelectMode == MODE_ID.DUNGEON_SOILEDCITY)
        {
            // All four must hold: no revive used yet, more than 50 stairs, UI health of 3 or less,
            // and the boss's stairsCount minus the player's StaircaseCount below 35. For example,
            // boss at 120 and player at 90 gives 30, so the popup is offered; boss at 140 gives
            // 50, so results are shown.
            if (_isUseRevive == false
                && GameData.Instance.StaircaseCount > 50
                && GameData.Instance.GameManager.gameUIManager.getSoliedcityModeUI().nowHp <= 3
                && ((GameData.Instance.GameManager.DungeonBoss.GetComponent<BossZombiePlayerMove>()).stairsCount - GameData.Instance.StaircaseCount) < 35)
            {
                this._reviveType = RevivePopupManager.REVIVE_TYPE.DUNGEON_SOLIEDCITY;
                this._section = ANALYTICS_REVIVE_SECTION.REVIVE;

                this.showContinuePopup();
            }
            else
            {
                this.showResultPopup();
            }
        }
        else if (g_SelectMode == MODE_ID.DUNGEON_HELLCITY)
        {
            // The popup needs more than 50 stairs, no earlier revive, and the gauge's fillAmount
            // strictly above half. A fill of exactly 0.5 goes to results.
            if (_isUseRevive == false
                && GameData.Instance.StaircaseCount > 50
                && GameData.Instance.GameManager.gameUIManager.getHellcityModeUI().gaugeBar.fillAmount > 0.5f)
            {
                this._reviveType = RevivePopupManager.REVIVE_TYPE.DUNGEON_HELLCITY;
                this._section = ANALYTICS_REVIVE_SECTION.REVIVE;

                this.showContinuePopup();
            }
            else
            {
                this.showResultPopup();
            }
        }
        else if (g_SelectMode == MODE_ID.DUNGEON_SPACECITY)
        {
            // Unlike the other dungeons there is no stair minimum here, and the gauge test is
            // reversed: a value of 0.5 or lower allows the revive.
            if (_isUseRevive == false
                && GameData.Instance.GameManager.gameUIManager.getSpacecityModeUI().getGauge() <= 0.5f)
            {
                this._reviveType = RevivePopupManager.REVIVE_TYPE.DUNGEON_SPACECITY;
                this._section = ANALYTICS_REVIVE_SECTION.REVIVE;

                this.showContinuePopup();
            }
            else
            {
                this.showResultPopup();
            };
        }
        else
        {
            // The remaining modes set this flag and a single branch at the end picks the popup, so
            // each mode only has to decide eligibility.
            bool isShowContinuePopup = false;

            int playCount = UserData.Instance.PlayCount;
            int minStepCnt = 150;
            float minTime = this._minTimeRevive;

            int bestScore = UserData.Instance.BestScore;
            int stepCnt = GameData.Instance.StaircaseCount;
            float nowTime = Time.time;
            float diffTime = (nowTime - this._startTimeRevive);


            // check starts true and the else-if chain clears it at the first failing rule: under
            // 50 stairs, stage already cleared, or revive already used.
            if (GameData.Instance.SelectMode == MODE_ID.BATTLE)
            {
                bool check = true;
                if (GameData.Instance.StaircaseCount < 50)
                {
                    check = false;
                }
                else if (GameData.Instance.isClearStage)
                {
                    check = false;
                }
                else if (_isUseRevive)
                {
                    check = false;
                };


                // With rewarded mediation on, eligibility alone is enough. Otherwise
                // getIsReadyUnityAds must also return true. The TORCH, TEAM, HARD and DRAGON
                // branches below repeat this pattern, without the stage-clear test.
                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (check)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.BATTLE;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (check && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.BATTLE;
                        isShowContinuePopup = true;
                    };
                };

            }
            else if (g_SelectMode == MODE_ID.TIME_ATTACK)
            {
                // Only a positive timeModeCount lets the shared helper decide. At zero the flag
                // stays false and results are shown. The helper's return value becomes the flag
                // directly.
                if (GameData.Instance.timeModeCount > 0)
                {
                    isShowContinuePopup = this._getIsShowRevivePopup(RevivePopupManager.REVIVE_TYPE.TIME_ATTACK, 100);
                };

            }
            else if (g_SelectMode == MODE_ID.WAVE)
            {
                // WAVE has no extra precondition here and hands the helper its own revive type and
                // the value 200.
                isShowContinuePopup = this._getIsShowRevivePopup(RevivePopupManager.REVIVE_TYPE.WAVE, 200);
            }
            else if (g_SelectMode == MODE_ID.TORCH)
            {
                // The same 50-stair and single-revive rule as BATTLE, but without the
                // cleared-stage test.
                bool check = true;
                if (GameData.Instance.StaircaseCount < 50)
                {
                    check = false;
                }
                else if (_isUseRevive)
                {
                    check = false;
                };


                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (check)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.TORCH;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (check && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.TORCH;
                        isShowContinuePopup = true;
                    };
                };

            }
            else if (g_SelectMode == MODE_ID.TEAM)
            {
                // The same gating as TORCH, recording the TEAM revive type.
                bool check = true;
                if (GameData.Instance.StaircaseCount < 50)
                {
                    check = false;
                }
                else if (_isUseRevive)
                {
                    check = false;
                };


                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (check)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.TEAM;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (check && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.TEAM;
                        isShowContinuePopup = true;
                    };
                };

            }
            else if (g_SelectMode == MODE_ID.HARD)
            {
                // The same gating as TORCH, recording the HARD revive type.
                bool check = true;
                if (GameData.Instance.StaircaseCount < 50)
                {
                    check = false;
                }
                else if (_isUseRevive)
                {
                    check = false;
                };


                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (check)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.HARD;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (check && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.HARD;
                        isShowContinuePopup = true;
                    };
                };

            }
            else if (g_SelectMode == MODE_ID.DRAGON)
            {
                // The same gating as TORCH, recording the DRAGON revive type.
                bool check = true;
                if (GameData.Instance.StaircaseCount < 50)
                {
                    check = false;
                }
                else if (_isUseRevive)
                {
                    check = false;
                };


                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (check)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.DRAGON;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (check && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.DRAGON;
                        isShowContinuePopup = true;
                    };
                };

            }
            else if (_isUseRevive == false
                && GameData.Instance.SelectMode == MODE_ID.NORMAL
                && GameData.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS
                && stepCnt >= minStepCnt
                && stepCnt < bestScore
                )
            {


                // This block runs only in NORMAL mode on a non-bonus map, with no revive used, at
                // least minStepCnt (150) stairs, and the run still below the best score. Any other
                // mode not matched above falls through here with the flag false.
                int percent = 0;
                // diffStep is always positive here because stepCnt < bestScore was required. It is
                // how far short of the record the run ended.
                int diffStep = bestScore - stepCnt;

                // The bands are: best above 1000; best 701–1000, with a four-step table; best 400
                // or lower, with section LOW; and best 401–700, with section MIDDLE. The two upper
                // bands leave _section unchanged.
                if (bestScore > 1000)
                {
                    percent = 100; //무조건 받기
                }
                else if (bestScore > 700)
                {
                    // For example, best 900 and run 750 give diffStep 150, which falls under 200,
                    // so percent is 80.
                    if (diffStep < 100)
                    {
                        percent = 100;
                    }
                    else if (diffStep < 200)
                    {
                        percent = 80;
                    }
                    else if (diffStep < 300)
                    {
                        percent = 60;
                    }
                    else
                    {
                        percent = 50;
                    };
                }
                else if (bestScore <= 400)
                {
                    // For example, best 300 and run 260 give diffStep 40, so percent is 100. Runs
                    // in this band need at least 150 stairs, so diffStep is at most 250 here.
                    if (diffStep < 50)
                    {
                        percent = 100;
                    }
                    else if (diffStep < 100)
                    {
                        percent = 80;
                    }
                    else
                    {
                        percent = 50;
                    };

                    this._section = ANALYTICS_REVIVE_SECTION.LOW;

                }
                else
                {
                    // For example, best 600 and run 530 give diffStep 70, so percent is 80. A gap
                    // of 100 or more gives 50.
                    if (diffStep < 50)
                    {
                        percent = 100;
                    }
                    else if (diffStep < 100)
                    {
                        percent = 80;
                    }
                    else
                    {
                        percent = 50;
                    };



                    this._section = ANALYTICS_REVIVE_SECTION.MIDDLE;
                };

                bool isPercent = false;

                // The integer Range(0, 100) returns 0 through 99, so percent 100 always passes, 80
                // passes for 80 of the 100 values, and 0 never passes.
                if (UnityEngine.Random.Range(0, 100) < percent)
                {
                    isPercent = true;
                };

                // After the roll, the same mediation and ad-readiness gate as the other modes
                // applies.
                if (GameData.Instance.IS_USE_REWARDED_MEDIATION)
                {
                    if (isPercent)
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.NORMAL;
                        isShowContinuePopup = true;
                    };

                }
                else
                {
                    if (isPercent && UserData.Instance.getIsReadyUnityAds())
                    {
                        this._reviveType = RevivePopupManager.REVIVE_TYPE.NORMAL;
                        isShowContinuePopup = true;
                    };
                };

            };


            // This is the single exit for all the general-mode branches above.
            if (isShowContinuePopup)
            {
                this.showContinuePopup();
            }
            else
            {
                this.showResultPopup();
            }
        };
    }

    #endregion

    #region show ui popup
    /// <summary>
    /// Looks up the prefab for the UI type on the sprite manager and returns null when none is
    /// found, so callers must check the result. Setting transform.parent keeps the world transform.
    /// Resetting local scale and position afterwards places the clone at the parent's origin at
    /// unit scale.
    /// </summary>
    public GameObject showUI(UI_TYPE type, Transform parentUI)
    {
        GameObject prefab = Singleton<GameData>.Instance.spriteMgr.getUIPrefab(type);
        GameObject cloneUI = null;

        if (prefab != null)
        {
            cloneUI = (GameObject.Instantiate(prefab) as GameObject);
            cloneUI.transform.parent = parentUI;
            cloneUI.transform.localScale = new Vector3(1, 1, 1);
            cloneUI.transform.localPosition = new Vector3(0, 0, 0);
        };

        return cloneUI;
    }

    public void showReviewPopup(ANALYTICS_REVIEW reviewType)
    {
        // The clone is parented under the sprite manager and then moved 80 units below its centre
        // before the review type is handed to its manager.
        GameObject reviewUI = this.showUI(UI_TYPE.REVIEW, Singleton<GameData>.Instance.spriteMgr.transform);

        reviewUI.transform.localPosition = new Vector3(0, -80, 0);
        reviewUI.GetComponent<ReviewPopupManager>().initReviewPopup(reviewType);
    }

    /// <summary>
    /// The open-popup analytics event is sent first, with the current _section, whether or not the
    /// prefab loads. The popup manager receives the section and revive type that showRevivePopup
    /// stored.
    /// </summary>
    public void showContinuePopup()
    {
        AnalyticsEventManager.getInstance().sendRevive(_section, ANALYTICS_REVIVE_TYPE.OPEN_POPUP);
        GameObject cloneUI = this.showUI(GameData.UI_TYPE.REVIVE, spriteMgr.transform);
        if (cloneUI != null)
        {
            cloneUI.GetComponent<RevivePopupManager>().showRevivePopup(_section, _reviveType);
        };

        // This is assigned even when cloneUI is null, so any earlier popup reference on the sprite
        // manager is replaced.
        Singleton<GameData>.Instance.spriteMgr.revivePopupUI = cloneUI;
    }

    /// <summary>
    /// When a screenshot share is pending, the share popup opens and the flag is cleared without
    /// leaving play. The next call then takes the other path. That path stops play and sets
    /// ChangeUI so the game-over scene is switched in.
    /// </summary>
    public void showResultPopup()
    {
        if (GameData.Instance.isShareScreenShot)
        {
            this.GameMgr.GetComponent<GameMgr>().openSharePopup();
            GameData.Instance.isShareScreenShot = false;
        }
        else
        {
            Singleton<GameData>.Instance.GamePlay = false;
            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = UI_SCENE.UI_OVER;
        };
    }

    /// <summary>
    /// Shows and refreshes the share panel and hides the top panel. _completeTakePictureAction
    /// reverses both panel toggles.
    /// </summary>
    public void showShareUI()
    {

        this.UIMgr.GetComponent<UISpriteMgr>().sharePanel.SetActive(true);
        this.UIMgr.GetComponent<UISpriteMgr>().sharePanel.GetComponent<ShareUIManager>().updateShareUI();
        this.UIMgr.GetComponent<UISpriteMgr>().gameTopPanel.SetActive(false);
    }

    /// <summary>
    /// Despite the name, this starts the picture capture. The top panel comes back only when the
    /// capture's completion callback runs.
    /// </summary>
    public void showGameTopUI()
    {

        this._runTakePictureAction();
    }

    #endregion
    /// <summary>
    /// Spawns the capture prefab under the sprite manager with the same local transform reset as
    /// showUI. It passes _completeTakePictureAction as the callback to run when capture ends.
    /// </summary>
    private void _runTakePictureAction()
    {
        GameObject cloneUI = (GameObject.Instantiate(Singleton<GameData>.Instance.spriteMgr.getPrefab("takePicturePrefab")) as GameObject);
        cloneUI.transform.parent = Singleton<GameData>.Instance.spriteMgr.transform;
        cloneUI.transform.localScale = new Vector3(1, 1, 1);
        cloneUI.transform.localPosition = new Vector3(0, 0, 0);

        cloneUI.GetComponent<TakePictureManager>().initTakePicture(this._completeTakePictureAction, true);
    }

    /// <summary>
    /// Restores the panels changed by showShareUI and resumes the player's drop animation.
    /// </summary>
    private void _completeTakePictureAction()
    {
        Debug.Log("COMPLETE TAKE PICTURE");

        this.UIMgr.GetComponent<UISpriteMgr>().sharePanel.SetActive(false);
        this.UIMgr.GetComponent<UISpriteMgr>().gameTopPanel.SetActive(true);
        Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().resumeDropAnimation();
    }

    /// <summary>
    /// Adds up the UTF-16 little-endian bytes of the text, so character order does not change the
    /// result. For example, "A" gives bytes 65 and 0, totalling 65, and "AB" gives 65+0+66+0 = 131.
    /// An empty string gives 0.
    /// </summary>
    public uint textToUInt(string text)
    {
        byte[] byteArray = System.Text.Encoding.Unicode.GetBytes(text);
        uint value = 0;
        for (int i = 0; i < byteArray.Length; i++)
        {
            value += byteArray[i];
        };

        return value;
    }

    /// <summary>
    /// The day number is whole years past a fixed base year times 365, plus the 1-based day of the
    /// year from the local date. For example, one year past the base on day 10 gives 365 + 10 =
    /// 375. The value matches getNowDay.
    /// </summary>
    public int getNowWeeklyMissionDay()
    {
        DateTime nowTime = System.DateTime.Today;
        int nYear = nowTime.Year - 2016;
        int nDay = nowTime.DayOfYear;
        int nDate = nYear * 365 + nDay;

        return nDate;
    }

    /// <summary>
    /// Uses the same formula as getNowWeeklyMissionDay, so both return the same number on the same
    /// date.
    /// </summary>
    public int getNowDay()
    {
        DateTime nowTime = System.DateTime.Today;
        int nYear = nowTime.Year - 2016;
        int nDay = nowTime.DayOfYear;
        int nDate = nYear * 365 + nDay;
        return nDate;
    }

    /// <summary>
    /// Milliseconds from Jan1st1970 to the current local time, with the fractional part truncated
    /// by the cast to long.
    /// </summary>
    public long getCurrentTime()
    {
        return (long)(DateTime.Now - Jan1st1970).TotalMilliseconds;
    }



    public string getNowDate()
    {
        var millis = (long)(DateTime.Now - Jan1st1970).TotalMilliseconds;
        var dt = new System.DateTime(Jan1st1970.Ticks + (millis * 10000), DateTimeKind.Utc);

        return string.Empty;
    }




    /// <summary>
    /// Sets the flag to true without checking anything.
    /// </summary>
    public void checkIsOngoingPlanetArcade()
    {
        _isOnPlanetContest = true;
    }

    /// <summary>
    /// A score counts as denied when reached too quickly: 1000 or more within 40, or 500 or more
    /// within 20, with time in the caller's units. For example, 600 at 15 is denied, 600 at 25
    /// passes, and 1200 at 35 is denied. modeID is not consulted.
    /// </summary>
    public bool getIsDenyScore(MODE_ID modeID, int score, float time)
    {
        bool isDeny = false;
        if (score >= 1000 && time <= 40f)
        {
            isDeny = true;
        }
        else if (score >= 500 && time <= 20f)
        {
            isDeny = true;
        };

        return isDeny;
    }


    /// <summary>
    /// The number of levels equals the length of the experience table.
    /// </summary>
    public int getMaxTeamModeLevel()
    {
        return teamModeExpList.Length;
    }
    /// <summary>
    /// Levels are 1-based, and level N reads entry N-1. For example, with five entries, level 2
    /// returns entry 1 and level 5 returns -1, which marks the maximum level. Level 0 or below
    /// gives a negative index.
    /// </summary>
    public int getTeamModeNextExp(int level)
    {
        if (level >= this.getMaxTeamModeLevel())
        {
            return -1;
        }
        else
        {
            return teamModeExpList[level - 1];
        };
    }

    /// <summary>
    /// HP is a multiplier that grows by 0.1 per level above 1. For example, level 1 gives 1.0 and
    /// level 6 gives 1.5.
    /// </summary>
    public float getTeamModeHp(int level)
    {
        return 1.0f + (level - 1) * 0.1f;
    }

    /// <summary>
    /// True only when the character has a CharacterPath entry and skinIndex is below the length of
    /// its skin list.
    /// </summary>
    public bool existSkin(CHAR_ID charID, int skinIndex)
    {
        if (CharacterPath.ContainsKey(charID))
        {
            int cnt = CharacterPath[charID].skinList.Count;
            if (skinIndex < cnt)
            {
                return true;
            };
        };


        return false;
    }

    /// <summary>
    /// Only the two listed pet items can yield a reward, each gated on one character being
    /// unlocked. Any other id returns false.
    /// </summary>
    public bool getIsGetPetExpReward(PET_EXP_ITEM_ID petExpItemID)
    {
        switch (petExpItemID)
        {
            case PET_EXP_ITEM_ID.BASEBALLS:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_CATCHER))
                {
                    return true;
                };
                break;

            case PET_EXP_ITEM_ID.BOUQUET:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_FLORIST))
                {
                    return true;
                };
                break;
        };

        return false;
    }

    /// <summary>
    /// Each listed item is tied to one unlock: a character, the arcade map, or a specific skin
    /// index of a character. Items not listed return false.
    /// </summary>
    public bool getIsGetReward(ITEM_ID itemID)
    {
        switch (itemID)
        {
            case ITEM_ID.SOCCERBALL:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_SOCCER))
                {
                    return true;
                };
                break;

            case ITEM_ID.EARTHWORM:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_FISHERMAN))
                {
                    return true;
                };
                break;

            case ITEM_ID.MOUSE:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_PROGAMER))
                {
                    return true;
                };
                break;

            case ITEM_ID.JOYSTICK:
                if (GameData.Instance.getIsUnlockMap(MAP_ID.MAP_ARCADE))
                {
                    return true;
                };
                break;

            case ITEM_ID.GLOVE:
                if (GameData.Instance.getIsUnlockSkin(CHAR_ID.CHAR_BOXER, 3))
                {
                    return true;
                };
                break;

            case ITEM_ID.HELMET:
                if (GameData.Instance.getIsUnlockSkin(CHAR_ID.CHAR_PIZZA, 2))
                {
                    return true;
                };
                break;

            case ITEM_ID.KNUCKLE:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_FIGHTER))
                {
                    return true;
                };
                break;

            case ITEM_ID.JUGGLING:
                if (this.getIsUnlockCharacter(CHAR_ID.CHAR_JUGGLER))
                {
                    return true;
                };
                break;

        };

        return false;
    }

    /// <summary>
    /// The condition check runs on every call, and the stored flag in charDictionary then forces
    /// true. A character stays unlocked once the flag is set, even if its condition later fails.
    /// </summary>
    public bool getIsUnlockCharacter(CHAR_ID charID)
    {
        bool result = false;
        result = this.getIsUnlockCharacterCondition(charID);

        if (UserData.Instance.charDictionary[charID])
        {
            result = true;
        };


        return result;
    }

    /// <summary>
    /// Counts the pets that have passed every evolution threshold. The loop skips the placeholder
    /// ids, pets that are inactive, the rice cake pet, and pets that are still locked.
    /// </summary>
    public int getPetMaxMedal()
    {
        int maxMedal = 0;

        for (int i = 0; i < (int)PET_ID.PET_MAX; i++)
        {
            PET_ID petID = (PET_ID)i;

            if (petID == PET_ID.PET_EMPTY
                || petID == GameData.PET_ID.PET_NON
                || petID == PET_ID.PET_MAX)
            {
                continue;
            };

            if (GameData.Instance.PetPath[petID].isActive
                && petID != PET_ID.PET_RICECAKE
                && GameData.Instance.getIsUnlockPet(petID))
            {
                List<int> evolutionCountList = GameData.Instance.getPetEvolutionCount(petID);
                int petCount = UserData.Instance.getPetInfo(petID).count;
                int evolution = 1;
                // The thresholds are subtracted from the pet count in turn. For example,
                // thresholds [10, 20, 30] and count 65 give 65→55→35→5, so evolution is 4, which
                // exceeds 3, and a medal is counted. A count of 59 stops at 29, which is below 30,
                // so evolution is 3 and no medal is counted.
                for (int j = 0; j < evolutionCountList.Count; j++)
                {
                    if (petCount >= evolutionCountList[j])
                    {
                        petCount -= evolutionCountList[j];
                        evolution++;
                    }
                    else
                    {
                        break;
                    };
                };

                if (evolution > evolutionCountList.Count)
                {
                    maxMedal++;
                };
            };
        };

        return maxMedal;
    }

    /// <summary>
    /// Only skins with unlock type TEAM can pass here, and they are gated on team score. Any other
    /// type returns false.
    /// </summary>
    public bool getIsUnlockCharacterSkinCondition(CHAR_ID charID, int skinIndex)
    {
        CharacterSkinUnlockInfo skinInfo = this.getCharacterSkinUnlockInfo(charID, skinIndex);

        // Equal scores count as met: with a condition of 500, a team score of exactly 500 unlocks
        // the skin.
        if (skinInfo.unlockType == SKIN_UNLOCK_TYPE.TEAM &&
            UserData.Instance.TeamScore >= skinInfo.unlockCondition)
        {
            return true;
        };

        return false;
    }

    /// <summary>
    /// Reads the character's unlock type from CharacterPath, which must contain charID, and
    /// compares one user statistic against its threshold. BEST uses BestCount and TOTAL uses
    /// TotalCount. Most other types use ConditionCount with a greater-or-equal test. A type not
    /// handled here returns false.
    /// </summary>
    public bool getIsUnlockCharacterCondition(CHAR_ID charID)
    {
        int bestScore = UserData.Instance.BestScore;
        int totalScore = UserData.Instance.TotalScore;

        bool result = false;

        UNLOCK_TYPE unlockType = CharacterPath[charID].unlockType;
        if (unlockType == UNLOCK_TYPE.BEST)
        {
            if (bestScore >= CharacterPath[charID].BestCount)
            {
                result = true;
            };

        }
        else if (unlockType == UNLOCK_TYPE.HARD)
        {
            if (UserData.Instance.HardScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.BATTLE)
        {
            if (UserData.Instance.BattleScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.RELAY)
        {
            if (UserData.Instance.relayBest >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.TOTAL)
        {
            if (totalScore >= CharacterPath[charID].TotalCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.PET)
        {
            // Every pet requirement has to pass, as checked in _isUnlockPetCondition.
            result = _isUnlockPetCondition(charID);
        }

        else if (unlockType == UNLOCK_TYPE.DAY)
        {
            // Only the kungfu character can unlock through DAY. Its condition counter or seven
            // attendances each suffice. Other characters with this type stay locked here.
            if (charID == CHAR_ID.CHAR_KUNGFU)
            {
                if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_KUNGFU] >= CharacterPath[charID].ConditionCount
                    || UserData.Instance.attendCount >= 7)
                {
                    result = true;
                };
            };
        }
        else if (unlockType == UNLOCK_TYPE.WEEK)
        {
            // Only the magician can unlock through WEEK, and any other character with this type
            // returns false.
            if (charID == CHAR_ID.CHAR_MAGICIAN)
            {
                if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_MAGICAN] >= CharacterPath[charID].ConditionCount)
                {
                    result = true;
                };
            };
        }
        else if (unlockType == UNLOCK_TYPE.GAMEOVER)
        {
            // Only the special character can unlock through GAMEOVER, and any other character with
            // this type returns false.
            if (charID == CHAR_ID.CHAR_SPECIAL)
            {
                if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPECIAL] >= CharacterPath[charID].ConditionCount)
                {
                    result = true;
                };
            };
        }
        else if (unlockType == UNLOCK_TYPE.MEDAL_SILVER)
        {
            // The five medal types differ only in the medal tier passed to
            // getCharacterBestMedalCount.
            int medalCount = this.getCharacterBestMedalCount(MEDAL_TYPE.SILVER);
            if (medalCount >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.MEDAL_GOLD)
        {
            int medalCount = this.getCharacterBestMedalCount(MEDAL_TYPE.GOLD);
            if (medalCount >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.MEDAL_DIAMOND)
        {
            int medalCount = this.getCharacterBestMedalCount(MEDAL_TYPE.DIAMOND);
            if (medalCount >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.MEDAL_RAINBOW)
        {
            int medalCount = this.getCharacterBestMedalCount(MEDAL_TYPE.RAINBOW);
            if (medalCount >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.MEDAL_EMPEROR)
        {
            int medalCount = this.getCharacterBestMedalCount(MEDAL_TYPE.EMPEROR);
            if (medalCount >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.ELEVATOR)
        {
            // The dictionary is indexed without a ContainsKey check, unlike the REVIVE branch
            // below.
            int count = UserData.Instance.integerDictionary[INTEGER_ID.ELEVATOR_COUNT];
            if (count >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.MAP)
        {
            // Characters from the same map share one condition counter. Stacked case labels fall
            // through, so TOMBOY, CUPID and SANTA all use the candy counter. A character not
            // listed stays false.
            switch (charID)
            {
                case CHAR_ID.CHAR_HUNTER:
                case CHAR_ID.CHAR_WOLFGIRL:
                case CHAR_ID.CHAR_SORCERER:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_JUNGLE] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;

                case CHAR_ID.CHAR_CYBORG:
                case CHAR_ID.CHAR_ALIEN:
                case CHAR_ID.CHAR_SPACECOP:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;

                case CHAR_ID.CHAR_PRINCESS:
                case CHAR_ID.CHAR_KNIGHT:
                case CHAR_ID.CHAR_WIZARD:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
                case CHAR_ID.CHAR_WITCH:
                case CHAR_ID.CHAR_TROUBADO:
                case CHAR_ID.CHAR_SWORDMAN:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;

                case CHAR_ID.CHAR_TOMBOY:
                case CHAR_ID.CHAR_CUPID:

                case CHAR_ID.CHAR_SANTA:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CANDY] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
                case CHAR_ID.CHAR_MUMMY:
                case CHAR_ID.CHAR_ZOMBIE:

                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CEMETERY] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;

                case CHAR_ID.CHAR_XIAN:
                case CHAR_ID.CHAR_CHINESEFAIRY:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CHINA] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
                case CHAR_ID.CHAR_LITTLESNOWMAN:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_WINTER] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
                case CHAR_ID.CHAR_MERCHANT:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_DESERT] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
                case CHAR_ID.CHAR_LIFEGUARD:
                    if (UserData.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_BEACH] >= CharacterPath[charID].ConditionCount)
                    {
                        result = true;
                    }
                    break;
            };

        }
        else if (unlockType == UNLOCK_TYPE.TIME)
        {
            // For TIME a lower score is better, so the test is less-or-equal. Zero marks no
            // recorded time and never unlocks. For example, with a limit of 60, a score of 55
            // unlocks and a score of 0 does not.
            if (UserData.Instance.TimeScore != 0 &&
                UserData.Instance.TimeScore <= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.WAVE)
        {
            if (UserData.Instance.WaveScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.THIEF)
        {
            if (UserData.Instance.ThiefScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.MEGAVOLT)
        {
            if (UserData.Instance.VoltScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };

        }
        else if (unlockType == UNLOCK_TYPE.PVP)
        {
            // Uses the win count from GPGSManager's player info instead of a local user statistic.
            if (GPGSManager.getInstance().playerInfo.winCount >=
                CharacterPath[charID].ConditionCount)
            {
                result = true;
            };

        }
        else if (unlockType == UNLOCK_TYPE.STAGE_STAR)
        {
            if (GameData.Instance.getStageModeStar() >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.TORCH)
        {
            if (UserData.Instance.TorchScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.TEAM)
        {
            if (UserData.Instance.TeamScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.DUNGEON)
        {
            if (UserData.Instance.getIntegerCount(INTEGER_ID.DUNGEON_COMPLETION) >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.ZOMBIE)
        {
            if (UserData.Instance.ZombieScore >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.BONUS_PLAY)
        {
            int count = UserData.Instance.getStatus(STATUS_ID.BONUS_PLAY);
            if (count >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };

        }

        else if (unlockType == UNLOCK_TYPE.PET_TOTAL)
        {
            int count = UserData.Instance.getStatus(STATUS_ID.PET_TOTAL);
            if (count >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };

        }

        else if (unlockType == UNLOCK_TYPE.REVIVE)
        {
            // The ContainsKey guard makes a missing counter return false instead of indexing an
            // absent key.
            if (UserData.Instance.integerDictionary.ContainsKey(INTEGER_ID.REVIVEALGEL_COUNT) &&
                UserData.Instance.integerDictionary[INTEGER_ID.REVIVEALGEL_COUNT] >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        else if (unlockType == UNLOCK_TYPE.CHAR_TITLE)
        {
            if (UserData.Instance.getCharacterTitleCount() >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }

        else if (unlockType == UNLOCK_TYPE.FURNITURE)
        {
            if (UserData.Instance.getBuyFurnitureCount() >= CharacterPath[charID].ConditionCount)
            {
                result = true;
            };
        }
        ;


        return result;
    }

    /// <summary>
    /// Every pet in the condition map must have a level strictly above its required value. A level
    /// equal to the value fails, so with a requirement of 3, level 3 fails and level 4 passes. An
    /// empty map passes.
    /// </summary>
    private bool _isUnlockPetCondition(CHAR_ID charID)
    {

        bool result = true;
        Dictionary<PET_ID, int> conditions = CharacterPath[charID].getPetCondition();

        foreach (var item in conditions)
        {
            if (UserData.Instance.getPetLevel(item.Key) <= item.Value)
            {
                result = false;
            };
        };

        if (result)
        {
            return true;
        };

        return false;
    }
}
