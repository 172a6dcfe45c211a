/*
 * Exposes the shared GameData singleton's runtime state as public read/write properties:
 * popup-open flags, ad and video counters, buffs, stage-mode progress, PvP results, shop prices
 * and UI object references. Each explicit property is a pass-through that gets or sets one backing
 * field with no validation, clamping or change notification, so callers must keep any rule about
 * ranges or order. The auto-properties from isUpdateCoinBg through loadVideoType own their storage
 * and start at the type default. Because the class derives from Singleton<GameData>, all code that
 * reaches the instance sees the same values.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> 
{
    public float timeModeStartTime
    {
        get{ return _timeModeStartTime; }
        set{ _timeModeStartTime = value; }
    }

    public float characterEffectDelay
    {
        get{ return _characterEffectDelay; }
        set{ _characterEffectDelay = value; }
    }

    /// <summary>
    /// Holds a plain reference to a Unity GameObject. If the object is destroyed, the getter still
    /// returns the same reference, and Unity's overloaded == then reports it as null, so callers
    /// should test it before use.
    /// </summary>
    public GameObject timeFinishObject
    {
        get{ return _timeFinishObject; }
        set{ _timeFinishObject = value; }
    }

    public bool isUpdatePlayerPosition
    {
        get{ return _isUpdatePlayerPosition; }
        set{ _isUpdatePlayerPosition = value; }
    }

    public bool isOpenGiftPopup
    {
        get{ return _isOpenGiftPopup; }
        set{ _isOpenGiftPopup = value; }
    }

    public bool isLoadTapjoy
    {
        get{ return _isLoadTapjoy; }
        set{ _isLoadTapjoy = value; }
    }

    public bool isLoadValuePotion
    {
        get{ return _isLoadValuePotion; }
        set{ _isLoadValuePotion = value; }
    }

    public bool isWinPvp
    {
        get{ return _isWinPvp; }
        set{ _isWinPvp = value; }
    }

    public bool isActiveRestorePopup
    {
        get{ return _isActiveRestorePopup; }
        set{ _isActiveRestorePopup = value; }
    }

    public bool isShowPvpTicketVideo
    {
        get{ return _isShowPvpTicketVideo; }
        set{ _isShowPvpTicketVideo = value; }
    }

    public bool isConnectedNetwork
    {
        get{ return _isConnectedNetwork; }
        set{ _isConnectedNetwork = value; }
    }

    public INAPP_ID selectedInAppID
    {
        get { return _selectedInAppID; }
        set { _selectedInAppID = value; }
    }

    public int selectedSkinIndex
    {
        get { return _selectedSkinIndex; }
        set { _selectedSkinIndex = value; }
    }

    /// <summary>
    /// The getter returns the dictionary itself, not a copy, so adding or changing prices through
    /// it changes what every other reader sees. The setter swaps the whole dictionary reference,
    /// and a null assigned here is returned as null.
    /// </summary>
    public Dictionary<INAPP_ID, int> priceDic
    {
        get { return _priceDic; }
        set { _priceDic = value; }
    }

    /// <summary>
    /// Written with block bodies, but it behaves like the one-line properties: a plain float read
    /// and write, so negative or very large values pass through unchanged.
    /// </summary>
    public float addGauge
    {
        get
        {
            return _addGauge;
        }
        set
        {
            _addGauge = value;
        }
    }

    /// <summary>
    /// Same reference behaviour as priceDic: mutating the returned list edits the shared state
    /// directly.
    /// </summary>
    public List<GAME_ITEM> useGameItemList
    {
        get { return _useGameItemList; }
        set { _useGameItemList = value; }
    }

    public Dictionary<GAME_ITEM, GameItemInfo> gameItemInfoDic
    {
        get { return _gameItemInfoDic; }
        set { _gameItemInfoDic = value; }
    }

    public int showAdsCount
    {
        get{ return _showAdsCount; }
        set{ _showAdsCount = value; }
    }

    public List<OFFERWALL_TYPE> offerwallList
    {
        get { return _offerwallList; }
        set { _offerwallList = value; }
    }

    /// <summary>
    /// These auto-properties keep their own storage, and each bool starts false and changes only
    /// when a caller assigns it. Nothing in this class resets them as a group, so each popup flag
    /// must be cleared by whichever code set it.
    /// </summary>
    public bool isUpdateCoinBg { get; set; }
    public bool isActiveCoinShop { get; set; }
    public bool isActiveGemShop { get; set; }
    public bool isActiveMissionPopup { get; set; }
    public bool isActiveLockPopup { get; set; }
    public bool isActiveUnlockPopup { get; set; }
    public bool isActiveAttendPopup { get; set; }
    public bool isShowMysteryPopup { get; set; }
    public bool isActiveMysteryPopup { get; set; }
    public bool isActiveTutorialPopup { get; set; }
    public bool isActiveArcadeRewardPopup { get; set; }
    public bool isActiveRevivePopup { get; set; }
    public bool isActiveConnectPopup { get; set; }
    public bool isActiveWeeklySelectPopup { get; set; }
    public bool isAllClearWeeklyMission { get; set; }
    public bool isActiveVideoRewardPopup { get; set; }
    public bool isActiveGachaPopup { get; set; }
    public bool isActiveItemPopup { get; set; }
    public bool isActiveViewItemPopup { get; set; }
    public bool isActiveMatchTierPopup { get; set; }
    public bool isActiveStatusPopup { get; set; }
    public bool isActiveGiftPopup { get; set; }
    public bool isActiveUnlockDragonPopup { get; set; }
    public bool isActiveDragonEggSelectPopup { get; set; }
    public bool isActivePromotionPopup { get; set; }
    public bool isActiveExitPromotionPopup { get; set; }
    public bool isActiveStageModePopup { get; set; }
    public bool isActiveNoticePopup { get; set; }
    public bool isActiveAttendCompletePopup { get; set; }
    
    /// <summary>
    /// The enum auto-properties start at each enum's zero value. videoType and loadVideoType are
    /// separate, so setting one leaves the other unchanged.
    /// </summary>
    public BGM_TYPE bgmType { get; set; }
    public VIDEO_TYPE videoType { get; set; }
    public ANALYTICS_SHOP_OPEN nowPlace { get; set; }
    public bool isInstallInfiniteTrain { get; set; }
    public VIDEO_TYPE loadVideoType { get; set; }

    /// <summary>
    /// No link to showAdsCount or adsMaxTime is enforced. Raising showAdsCount past this value, or
    /// lowering this below it, is accepted as is.
    /// </summary>
    public int adsMaxCount
    {
        get { return _adsMaxCount; }
        set { _adsMaxCount = value; }
    }

    public bool isLoading
    {
        get{ return _isLoading; }
        set{ _isLoading = value; }
    }

    public bool isActiveMission
    {
        get { return _isActiveMission; }
        set { _isActiveMission = value; }
    }

    public float adsMaxTime
    {
        get { return _adsMaxTime; }
        set { _adsMaxTime = value; }
    }

    public bool isUseRevive
    {
        get { return _isUseRevive; }
        set { _isUseRevive = value; }
    }

    public bool isShowAdColonyRechallenge
    {
        get { return _isShowAdColonyRechallenge; }
        set { _isShowAdColonyRechallenge = value; }
    }

    public BuffInfo buffCoin
    {
        get { return _buffCoin; }
        set { _buffCoin = value; }
    }

    public BuffInfo buffPet
    {
        get { return _buffPet; }
        set { _buffPet = value; }
    }

    public VideoInfo videoInfo
    {
        get { return _videoInfo; }
        set { _videoInfo = value; }
    }

    /// <summary>
    /// A plain int with no lower bound, so decrementing it past zero yields negative counts.
    /// </summary>
    public int useRechallengeCount
    {
        get { return _useRechallengeCount; }
        set { _useRechallengeCount = value; }
    }

    public bool isOnPlanetContest
    {
        get { return _isOnPlanetContest; }
        set { _isOnPlanetContest = value; }
    }

    public bool isSelectRandomCharacter
    {
        get { return _isSelectRandomCharacter; }
        set { _isSelectRandomCharacter = value; }
    }

    public int transformCount
    {
        get { return _transformCount; }
        set { _transformCount = value; }
    }

    public bool isActiveCoinBuff
    {
        get { return _isActiveCoinBuff; }
        set { _isActiveCoinBuff = value; }
    }

    public bool isCoinPvp
    {
        get { return _isCoinPvp; }
        set { _isCoinPvp = value; }
    }

    public bool isShareScreenShot
    {
        get { return _isShareScreenShot; }
        set { _isShareScreenShot = value; }
    }

    /// <summary>
    /// Setting stageModeType leaves nowStageModeTime, nowStageModeLevel, stageCondition and
    /// isClearStage untouched, so starting a new stage requires resetting them separately.
    /// </summary>
    public MODE_STAGE_TYPE stageModeType
    {
        get { return _stageModeType; }
        set { _stageModeType = value; }
    }

    public bool isClearStage
    {
        get { return _isClearStage; }
        set { _isClearStage = value; }
    }

    public int stageCondition
    {
        get { return _stageCondition; }
        set { _stageCondition = value; }
    }

    public bool isBattlePlayerWin
    {
        get { return _isBattlePlayerWin; }
        set { _isBattlePlayerWin = value; }
    }

    public float nowStageModeTime
    {
        get { return _nowStageModeTime; }
        set { _nowStageModeTime = value; }
    }

    public int nowStageModeLevel
    {
        get { return _nowStageModeLevel; }
        set { _nowStageModeLevel = value; }
    }

    public string soundName
    {
        get { return _soundName; }
        set { _soundName = value; }
    }

    public GameScoreInfo gameScore
    {
        get { return _gameScore; }
        set { _gameScore = value; }
    }

    /// <summary>
    /// Shared list reference: popups added or removed through the getter change the list every
    /// reader iterates.
    /// </summary>
    public List<IPopupUI> popupUIList
    {
        get { return _popupUIList; }
        set { _popupUIList = value; }
    }

    /// <summary>
    /// Maps each character to a list of strings. Both the dictionary and its inner lists are shared
    /// references, so editing an inner list in place changes it for all readers.
    /// </summary>
    public Dictionary<CHAR_ID, List<string>> completeCharacterTitleDic
    {
        get { return _completeCharacterTitleDic; }
        set { _completeCharacterTitleDic = value; }
    }

    /// <summary>
    /// A nullable enum, where null carries no review type. Callers must check HasValue before
    /// reading Value, which throws InvalidOperationException when empty.
    /// </summary>
    public ANALYTICS_REVIEW? reviewType
    {
        get { return _reviewType; }
        set { _reviewType = value; }
    }

    /// <summary>
    /// Assigning this property replaces any earlier callback. Using += through it reads, combines
    /// and writes back, so both handlers stay. The property never invokes or clears the delegate,
    /// and invoking it while null throws unless ?.Invoke is used.
    /// </summary>
    public System.Action<bool> completeLoadVideo
    {
        get { return _completeLoadVideo; }
        set { _completeLoadVideo = value; }
    }

    /// <summary>
    /// Same replace-versus-combine behaviour as completeLoadVideo. The two delegates are
    /// independent, so a handler on one is not called for the other.
    /// </summary>
    public System.Action<bool> completeShowVideo
    {
        get { return _completeShowVideo; }
        set { _completeShowVideo = value; }
    }

    /// <summary>
    /// Only stores the choice; nothing here changes Application.targetFrameRate.
    /// </summary>
    public bool is60Fps
    {
        get { return _is60Fps; }
        set { _is60Fps = value; }
    }

    public List<EventMissionInfo> eventMissionList
    {
        get { return _eventMissionList; }
        set { _eventMissionList = value; }
    }

    public DungeonInfo dungeonInfo
    {
        get { return _dungeonInfo; }
        set { _dungeonInfo = value; }
    }

    /// <summary>
    /// The destroyed-object caveat of timeFinishObject also applies here and to gemShopUI.
    /// </summary>
    public GameObject settingUI
    {
        get { return _settingUI; }
        set { _settingUI = value; }
    }

    public VirginghostInfo virginghostInfo
    {
        get{ return _virginghostInfo; }
        set{ _virginghostInfo = value; }
    }

    public bool isCompleteVacationEvent
    {
        get { return _isCompleteVacationEvent; }
        set { _isCompleteVacationEvent = value; }
    }

    public GameObject gemShopUI
    {
        get { return _gemShopUI; }
        set { _gemShopUI = value; }
    }

    public CHAR_ID previousCharID
    {
        get { return _previousCharID; }
        set { _previousCharID = value; }
    }

    public bool isSetPreviousCharacter
    {
        get { return _isSetPreviousCharacter; }
        set { _isSetPreviousCharacter = value; }
    }

    public int teamSlotSequence
    {
        get { return _teamSlotSequence; }
        set { _teamSlotSequence = value; }
    }

    /// <summary>
    /// Like the other dictionaries, this is handed out by reference, so per-character totals
    /// changed through the getter are shared immediately.
    /// </summary>
    public Dictionary<CHAR_ID, int> teamTotalDic
    {
        get { return _teamTotalDic; }
        set { _teamTotalDic = value; }
    }

    public float pvpOffTime
    {
        get { return _pvpOffTime; }
        set { _pvpOffTime = value; }
    }

    /// <summary>
    /// Holds only what a caller assigns; nothing in this class detects the device.
    /// </summary>
    public bool isIphoneX
    {
        get { return _isIphoneX; }
        set { _isIphoneX = value; }
    }
}
