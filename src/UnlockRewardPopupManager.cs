/*
 * Shows the reward popup for an unlocked mode, character, pet or character skin.
 * initCharacterRewardPopup is called first: for every type except modes it records the unlock in
 * UserData and GameData. It then shows the matching animation, name and localized title sprite,
 * and remembers which character and which unlock sound belong to the reward. completeOpenPopup
 * plays that stored sound and marks the popup open, which onSelectClose requires before it runs
 * the close callback and destroys the object. onSelectUnlockCharacter makes the unlocked character
 * or skin the selected one, and the popup registers itself in GameData.popupUIList while enabled.
 */
using UnityEngine;
using System;

public class UnlockRewardPopupManager : MonoBehaviour, IPopupUI
{
    public enum UNLOCK_REWARD_TYPE
    {
        MODE,
        CHARACTER,
        PET,
        SKIN
    };

    public GameObject mode;
    public GameObject characterAnimation;
    public GameObject petAnimation;

    public UILabel nameLabel;
    public UISprite title;
    public GameObject unlockEffect;

    private UNLOCK_REWARD_TYPE _unlockRewardType;
    /// <summary>
    /// Set only for CHARACTER and SKIN rewards and null otherwise, so onSelectUnlockCharacter does
    /// nothing for mode and pet rewards.
    /// </summary>
    private GameData.CHAR_ID? _unlockCharID;
    /// <summary>
    /// Holds the skin index for SKIN rewards; it is read only when the reward type is SKIN.
    /// </summary>
    private int _unlockCondition;

    private Action _completeClosePopup;
    private bool _isOpenPopup;


    //== 잠금이 해제 됐을 때 나오는 연출에서 캐릭터에 붙어 있는 사운드 플레이 시켜주기 ==
    private GameData.UNLOCK_SOUND_TYPE? _unlockSoundType;
    /// <summary>
    /// These sound targets are read by completeOpenPopup according to _unlockSoundType: the pet ID
    /// for PET, and the character ID with skin index for CHARACTER.
    /// </summary>
    private GameData.CHAR_ID _soundCharID;
    private int _soundSkinIndex;
    private GameData.PET_ID _soundPetID;
    //==========================================================================================

    

    void OnEnable()
    {
        Singleton<GameData>.Instance.popupUIList.Add(this);
    }

    void OnDisable()
    {
        // Unregisters only when GameData exists and still lists this popup.
        if (Singleton<GameData>.Instance != null && Singleton<GameData>.Instance.popupUIList.Contains(this))
        {
            Singleton<GameData>.Instance.popupUIList.Remove(this);
        }
    }

    public void initCharacterRewardPopup(UNLOCK_REWARD_TYPE unlockRewardType, int unlockRewardID, int unlockRewardCondition, Action completeClosePopup)
    {
        // Every display object starts hidden so that only what the chosen branch re-enables is
        // visible. The two nullable fields are reset so a MODE or PET call leaves no character to
        // select, and only a sound type set below is played.
        this.characterAnimation.SetActive(false);
        this.petAnimation.SetActive(false);
        this.mode.SetActive(false);
        this.unlockEffect.SetActive(false);
        
        this._unlockRewardType = unlockRewardType;
        this._unlockCharID = null;
        this._unlockSoundType = null;

        this._completeClosePopup = completeClosePopup;
        

        // MODE rewards only show an icon, name and title sprite; they record nothing in UserData
        // and set no unlock sound.
        if(unlockRewardType == UNLOCK_REWARD_TYPE.MODE)
        {
            this.mode.SetActive(true);

            string iconSpriteName = string.Empty;
            string titleSpriteName = string.Empty;
            GameData.MODE_ID modeID = (GameData.MODE_ID)unlockRewardID;
            
            // A mode ID not listed here leaves both sprite names empty.
            switch(modeID)
            {
                case GameData.MODE_ID.WAVE:
                    iconSpriteName = "ui_lock_wave";
                    titleSpriteName = "ui_lock_wave_title";
                    break;

                case GameData.MODE_ID.THIEF:
                    iconSpriteName = "ui_lock_thief";
                    titleSpriteName = "ui_lock_thief_title";
                    break;

                case GameData.MODE_ID.MEGAVOLT:
                    iconSpriteName = "ui_lock_volt";
                    titleSpriteName = "ui_lock_volt_title";
                    break;

                case GameData.MODE_ID.HARD:
                    iconSpriteName = "ui_lock_hard";
                    titleSpriteName = "ui_lock_hard_title";
                    break;

                case GameData.MODE_ID.DRAGON:
                    iconSpriteName = "ui_dragon_unlock_icon";
                    titleSpriteName = "ui_lock_dragon_title";
                    break;

                case GameData.MODE_ID.TEAM:
                    iconSpriteName = "ui_team_unlock_icon";
                    titleSpriteName = "ui_lock_team_title";
                    break;
            }

            this.nameLabel.text = Singleton<LanguageMgr>.Instance.getModeName(modeID);
            this.mode.GetComponent<UISprite>().spriteName = iconSpriteName;
            this.title.spriteName = titleSpriteName;
        }
        else if(unlockRewardType == UNLOCK_REWARD_TYPE.PET)
        {
            GameData.PET_ID petID = (GameData.PET_ID)unlockRewardID;

            // PET rewards mark the pet unlocked in UserData, play the shared popup effect and show
            // the pet's idle animation; the title sprite has a Korean variant chosen by
            // LanguageType.
            Singleton<UserData>.Instance.updatePetUnlock(petID, true);

            this.unlockEffect.SetActive(true);

            this.unlockEffect.GetComponent<tk2dSpriteAnimator>().Play("popup_effect");

            this.petAnimation.SetActive(true);
            this.petAnimation.GetComponent<PetAnimationManager>().initPet(petID);
            this.nameLabel.enabled = true;
            this.nameLabel.text = Singleton<GameData>.Instance.PetPath[petID].getNameText();

            this.petAnimation.GetComponent<PetAnimationManager>().playIdleAnimation(Singleton<GameData>.Instance.PetPath[petID].aniIdle);

            string titleSpriteName = string.Empty;

            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
            {
                titleSpriteName = "reward_title_pet_kr";
            }
            else
            {
                titleSpriteName = "reward_title_pet";
            }

            this.title.spriteName = titleSpriteName;

            //잠금 해제 된 펫 사운드 플레이
            this._unlockSoundType = GameData.UNLOCK_SOUND_TYPE.PET;
            this._soundPetID = petID;
        }
        else if(unlockRewardType == UNLOCK_REWARD_TYPE.SKIN)
        {
            GameData.CHAR_ID charID = (GameData.CHAR_ID)unlockRewardID;
            // For SKIN rewards the ID is the character and unlockRewardCondition is the skin
            // index; a condition of 2 unlocks the third entry of that character's skinList.
            int skinIndex = unlockRewardCondition;
            
            Singleton<UserData>.Instance.updateSkinUnlock(charID, skinIndex);

            // Besides recording the unlock in UserData, this flags the in-memory skin entry as
            // active.
            Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].isActive = true;

            this.petAnimation.SetActive(false);
            this.characterAnimation.SetActive(true);
            this.unlockEffect.SetActive(true);

            this.unlockEffect.GetComponent<tk2dSpriteAnimator>().Play("popup_effect");

            this.characterAnimation.GetComponent<CharacterAnimationManager>().initCharacter(charID, skinIndex, false, string.Empty);

            this.characterAnimation.GetComponent<CharacterAnimationManager>().playIdleAnimation(Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.aniIdle);
            this.mode.SetActive(false);
            this.nameLabel.enabled = true;
            this.nameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.getNameText();

            var unlock_info = Singleton<GameData>.Instance.getCharacterSkinUnlockInfo(charID, skinIndex);
            
            string titleSpriteName = string.Empty;
            
            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
            {
                titleSpriteName = "reward_title_skin_kr";
            }
            else
            {
                titleSpriteName = "reward_title_skin";
            }
            
            this.title.spriteName = titleSpriteName;

            this._unlockCharID = charID;
            this._unlockCondition = skinIndex;

            //잠금 해제 된 캐릭터 스킨 사운드 플레이
            this._unlockSoundType = GameData.UNLOCK_SOUND_TYPE.CHARACTER;
            this._soundCharID = charID;
            this._soundSkinIndex = skinIndex;
        }
        else
        {
            // Any reward type other than MODE, PET or SKIN is handled as a character unlock, using
            // skin 0 for the animation, name and sound.
            GameData.CHAR_ID charID = (GameData.CHAR_ID)unlockRewardID;

            Singleton<UserData>.Instance.updateCharUnlock(charID, true);

            this.unlockEffect.SetActive(true);

            this.unlockEffect.GetComponent<tk2dSpriteAnimator>().Play("popup_effect");

            this.petAnimation.SetActive(false);
            this.characterAnimation.SetActive(true);
            this.characterAnimation.GetComponent<CharacterAnimationManager>().initCharacter(charID, 0, false, string.Empty);

            if (charID == GameData.CHAR_ID.CHAR_ELEVATORGIRL)
            {
                // For this character a "2" is appended to the stored idle animation name, so a
                // different clip from aniIdle plays.
                this.characterAnimation.GetComponent<CharacterAnimationManager>().playIdleAnimation(Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniIdle + "2");
            }
            else
            {
                this.characterAnimation.GetComponent<CharacterAnimationManager>().playIdleAnimation(Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniIdle);
            }
            this.mode.SetActive(false);

            // Only characters with one of these unlock types get their GameData entry flagged
            // active here; for any other unlock type isActive is left unchanged.
            if(Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.ATTEND ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RELAY ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.DRAGON_MODE ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.ELEVATOR ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.REVIVE ||
               Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RANDOM)
            {
                Singleton<GameData>.Instance.CharacterPath[charID].isActive = true;
            }

            // For a character unlocked by the RANDOM type, this also picks and saves the next
            // random character.
            _updateRandomNextCharacter(charID);

            this.nameLabel.enabled = true;
            this.nameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();

            GameData.CharacterAniInfo	charInfo = Singleton<GameData>.Instance.CharacterPath[charID];
            
            string titleSpriteName = string.Empty;
            
            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
            {
                titleSpriteName = "reward_title_character_kr";
            }
            else
            {
                titleSpriteName = "reward_title_character";
            }

            this.title.spriteName = titleSpriteName;

            this._unlockCharID = charID;

            //잠금 해제 된 캐릭터 사운드 플레이
            this._unlockSoundType = GameData.UNLOCK_SOUND_TYPE.CHARACTER;
            this._soundCharID = charID;
            this._soundSkinIndex = 0;
        }

        // The unlock opening sound plays for every reward type, including modes.
        Singleton<GameData>.Instance.spriteMgr.unlockOpenSound();
    }

    public void completeOpenPopup()
    {
        //잠금 해제된 캐릭터, 펫의 사운드 플레이
        if (_unlockSoundType != null)
        {
            // The stored sound plays only once: the type is cleared afterward, so a repeated
            // completeOpenPopup call only re-marks the popup open.
            switch (_unlockSoundType)
            {
                case GameData.UNLOCK_SOUND_TYPE.CHARACTER:
                    Singleton<GameData>.Instance.playCharacterSound(_soundCharID, _soundSkinIndex, true);
                    break;

                case GameData.UNLOCK_SOUND_TYPE.PET:
                    Singleton<GameData>.Instance.playPetSound(_soundPetID, true);
                    break;
            }

            _unlockSoundType = null;
        }

        _isOpenPopup = true;
    }

    /// <summary>
    /// Draws a new randomNextCharacter from GameData only when the unlocked character's unlock type
    /// is RANDOM. It stores the value as a string under RANDOM_NEXT_CHARACTER and writes the save
    /// data immediately; other unlock types change nothing.
    /// </summary>
    private void _updateRandomNextCharacter(GameData.CHAR_ID charID)
    {
        GameData gameData = Singleton<GameData>.Instance;

        UserData userData = Singleton<UserData>.Instance;

        if (gameData.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RANDOM)
        {
            userData.randomNextCharacter = gameData.getRandomNextCharacter();

            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, userData.randomNextCharacter.ToString());

            Singleton<SaveData>.Instance.updateSaveData();
        }
    }

    public void onSelectUnlockCharacter()
    {
        if (_unlockCharID != null)
        {
            // Skin rewards select the skin, using _unlockCondition as the skin index; character
            // rewards select the character itself.
            if (_unlockRewardType == UNLOCK_REWARD_TYPE.SKIN)
            {
                Singleton<GameData>.Instance.changeSelectSkin(_unlockCharID.Value, this._unlockCondition);
            }
            else
            {
                Singleton<GameData>.Instance.changeSelectCharacter(_unlockCharID.Value);
            }
        }
    }

    public void onSelectClose()
    {
        // Close is ignored until completeOpenPopup has run; the callback runs before the object is
        // destroyed.
        if (!_isOpenPopup) { return; }

        if(_completeClosePopup != null)
        {
            _completeClosePopup();
        }

        GameObject.Destroy(this.gameObject);
    }
}
