/*
 * Modal lock notice that sets its background and a language-specific text sprite, registers itself
 * in GameData.popupUIList while enabled, and on close runs the caller's callback and destroys
 * itself.
 */
using UnityEngine;
using System;

public class UnlockPopupManager : MonoBehaviour, IPopupUI
{
    public UISprite popupBg;
    public UISprite popupText;

    private bool _isOpenPopup;
    private Action _completeClosePopup;

    void OnEnable()
    {
        Singleton<GameData>.Instance.popupUIList.Add(this);
    }

    void OnDisable()
    {
        // The GameData instance is null-checked first, and Remove runs only when this popup is
        // actually listed.
        if (Singleton<GameData>.Instance != null && Singleton<GameData>.Instance.popupUIList.Contains(this))
        {
            Singleton<GameData>.Instance.popupUIList.Remove(this);
        }
    }

    public void initUnlockPopup(Action completeClosePopup)
    {
        this.popupBg.spriteName = "ui_popup_mode_lock";
        this.popupText.spriteName = "ui_lock_text_" + Singleton<LanguageMgr>.Instance.getLanguageCode();

        _completeClosePopup = completeClosePopup;
    }

    public void completeOpenPopup()
    {
        _isOpenPopup = true;        
    }

    public void onSelectClose()
    {
        // Close requests are ignored until completeOpenPopup has marked the popup as open.
        if (!_isOpenPopup) { return; }

        if(_completeClosePopup != null)
        {
            _completeClosePopup();
        }

        GameObject.Destroy(this.gameObject);
    }
}
