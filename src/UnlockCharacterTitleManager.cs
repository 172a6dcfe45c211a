/*
 * Shows one character-title unlock banner at a time on a UIPanel: it fades the banner in, holds
 * it, then fades it out. showUnlock either starts a banner through _activeUnlockEffect or, while
 * one is running, appends the request to _unlockTitleList. Update then steps a three-phase state
 * machine each frame. After the fade-out it starts the next queued entry in arrival order, or
 * deactivates the GameObject when the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockCharacterTitleManager : MonoBehaviour
{
    public enum CHAR_TITLE_EFFECT_INDEX
    {
        SHOW,
        DELAY,
        HIDE,
    };

    public struct UnlockTitleInfo
    {
        public GameData.CHAR_ID charID;
        public string key;
        
        public UnlockTitleInfo(GameData.CHAR_ID _charID, string _key)
        {
            charID = _charID;
            key = _key;
        }
    }
    
    public UILabel titleLabel;
    public UILabel descriptionLabel;

    private bool _isActiveUnlockEffect;
    private float _alphaValue;
    private float _nowTime;
    /// <summary>
    /// The alpha step is applied once per frame, not per second, so a full fade from 0 to 1 or back
    /// takes 20 frames at any frame rate.
    /// </summary>
    private float _addValue = 0.05f;
    private CHAR_TITLE_EFFECT_INDEX _charTitleEffectIndex;

    /// <summary>
    /// Holds requests that arrived while a banner was showing; entries are always taken from index
    /// 0, so they play in arrival order.
    /// </summary>
    private List<UnlockTitleInfo> _unlockTitleList = new List<UnlockTitleInfo>();

    public void showUnlock(GameData.CHAR_ID charID, string key)
    {
        if(_isActiveUnlockEffect)
        {
            _unlockTitleList.Add(new UnlockTitleInfo(charID, key));
            return;
        }
        
        // The panel is made transparent before activation so the banner starts invisible and
        // Update's fade-in ramps it up from there.
        GetComponent<UIPanel>().alpha = 0f;
        gameObject.SetActive(true);
        _activeUnlockEffect(charID, key);
    }

    private void _activeUnlockEffect(GameData.CHAR_ID charID, string key)
    {
        _isActiveUnlockEffect = true;
        _nowTime = 0f;
        _charTitleEffectIndex = CHAR_TITLE_EFFECT_INDEX.SHOW;
        
        GameData.CharacterTitleConditionInfo titleInfo = Singleton<GameData>.Instance.characterTitleConditionDic[charID][key];
        
        string title = "["+Singleton<LanguageMgr>.Instance.getCharacterTitle(charID, key)+"]";

        // Special and hidden titles share one color pair; every other title type gets the normal
        // pair.
        if(titleInfo.type == GameData.CHARACTER_TITLE_TYPE.SPECIAL || titleInfo.type == GameData.CHARACTER_TITLE_TYPE.HIDDEN)
        {
            titleLabel.color = CharacterTitleIconManager.CHAR_TITLE_SPECIAL_COLOR;
            titleLabel.effectColor = CharacterTitleIconManager.CHAR_TITLE_SPECIAL_EFFECT_COLOR;
        }
        else
        {
            titleLabel.color = CharacterTitleIconManager.CHAR_TITLE_NORMAL_COLOR;
            titleLabel.effectColor = CharacterTitleIconManager.CHAR_TITLE_NORMAL_EFFECT_COLOR;
        }

        titleLabel.text = title;
        // Places the description 50 units past the title's x plus its width and keeps its own y; a
        // title at x 0 with width 200 puts the description at x 250.
        descriptionLabel.transform.localPosition = new Vector3(titleLabel.transform.localPosition.x + (titleLabel.width + 50f), descriptionLabel.transform.localPosition.y, 0);
    }
    
    void Update()
    {
        if(_isActiveUnlockEffect)
        {
            if(_charTitleEffectIndex == CHAR_TITLE_EFFECT_INDEX.SHOW)
            {
                _alphaValue += _addValue;
                
                if(_alphaValue >= 1f)
                {
                    _alphaValue = 1f;
                    
                    _charTitleEffectIndex = CHAR_TITLE_EFFECT_INDEX.DELAY;
                }
                
                GetComponent<UIPanel>().alpha = _alphaValue;
            }
            else if(_charTitleEffectIndex == CHAR_TITLE_EFFECT_INDEX.DELAY)
            {
                // Time is checked before it is advanced, so the switch to HIDE happens on the
                // first frame after 2.5 accumulated seconds.
                if(_nowTime >= 2.5f)
                {
                    _charTitleEffectIndex = CHAR_TITLE_EFFECT_INDEX.HIDE;
                }
                
                _nowTime += Time.deltaTime;
            }
            else if(_charTitleEffectIndex == CHAR_TITLE_EFFECT_INDEX.HIDE)
            {
                _alphaValue -= _addValue;
                
                if(_alphaValue <= 0f)
                {
                    _alphaValue = 0f;
                    _isActiveUnlockEffect = false;
                    
                    if(_unlockTitleList.Count > 0)
                    {
                        // The next entry is read before RemoveAt(0) drops it, and the GameObject
                        // stays active, so the queued banner fades in directly from alpha 0.
                        _activeUnlockEffect(_unlockTitleList[0].charID, _unlockTitleList[0].key);
                        _unlockTitleList.RemoveAt(0);
                    }
                    else
                    {
                        gameObject.SetActive(false);
                    }
                }
                
                GetComponent<UIPanel>().alpha = _alphaValue;
            }
        }
    }
}
