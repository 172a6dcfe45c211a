/*
 * Runs the character shop screen. It steps through characters by a sequence number and, for the
 * one on show, displays either its skins and best score (when unlocked) or its unlock condition,
 * progress gauge and price (when locked), and it handles purchases paid with coins, gems or skin
 * tickets. Most state is read from and written to the GameData, UserData and SaveData singletons;
 * this component keeps only the current sequence, the skin index and flags for open confirm
 * panels. initCharacterShop has to run first, because it caches the audio source and seeds the
 * sequence. After that, updateCharacterShop, the arrow handlers and the purchase callback all
 * funnel into selectCharacter, which resets every panel and then rebuilds the view for one
 * character.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Public fields are scene objects assigned in the Unity inspector. Panels are shown and hidden
/// with SetActive, and buttons change look by swapping NGUI sprite names, so a sprite name typed
/// wrong here only shows up as a missing image at runtime.
/// </summary>
public class CharacterShopManager : MonoBehaviour
{
	[System.Serializable]
	public class SoundInfo
	{
		public GameData.CHAR_ID charID;
		public AudioClip sound;
	}

	/// <summary>
	/// State for one skin slot. Slot i stands for skin i of the shown character. selectCharacter
	/// writes isUnlock while it rebuilds the picker, and _selectSkin reads it afterwards to decide
	/// between equipping and buying.
	/// </summary>
	[System.Serializable]
	public class SkinIconInfo
	{
		public GameObject iconBg;
		public UISprite icon;
		public bool isUnlock;
	}

	public GameObject charTitleUIPrefab;

	public AudioClip SoundBuy;

	public GameObject CoinBuyLabel;
	
	public GameObject shopDownPanel;

	public GameObject shopDownSkinPanel;
	/// <summary>
	/// Indexed directly by skin index. The loops in selectCharacter and _selectSkin read
	/// SkinIconList[i] for every i below skinList.Count, so the list needs at least as many entries
	/// as the longest skin list of any character, or those loops throw ArgumentOutOfRangeException.
	/// </summary>
	public List<SkinIconInfo> SkinIconList = new List<SkinIconInfo>();

	public GameObject charTitleButton;

	/// <summary>
	/// True while the coin confirm panel is open. onSelectButtonTouch sets it, hideShopBuyButton
	/// clears it, and _initActiveBuyButton checks it so that the next tap on most buttons only
	/// closes the panel.
	/// </summary>
	public bool isActiveShopBuyButton;
	/// <summary>
	/// Works like isActiveShopBuyButton, but for the gem/ticket confirm panel. It is cleared in
	/// hideShopBuyGemButton.
	/// </summary>
	public bool isActiveShopBuyGemButton;
	public GameObject shopBuyPanel;
	public GameObject shopBuyGemPanel;
	public GameObject charShopCoinOn;
	public GameObject charShopGemOn;

	/// <summary>
	/// True when the character and skin on show may be equipped. onSelectButtonTouch equips and
	/// closes the shop when it is true; otherwise it starts the purchase flow.
	/// </summary>
	public bool bSelect;

	public GameObject ShopConditionPanel;
	public GameObject ShopConditionCountPanel;

	public GameObject shopMapCondition;

	public GameObject shopMedal;

	public GameObject shopCharTitleIcon;

	public UILabel charShopUnlockTimeLabel;
	
	/// <summary>
	/// Set only in initCharacterShop. _playCharacterSound and _completeBuyCharacter call
	/// PlayOneShot on it, so both need initCharacterShop to have run.
	/// </summary>
	AudioSource _audio;
	
	public GameObject ShopNameEnglish;
	public GameObject ShopName;
	public GameObject characterTitlePanel;
	public UILabel characterNameLabel;

	public GameObject shopSpecialPanel;
	public UISprite shopSpecialText;

	public GameObject shopBestPanel;
	public UISprite shopBestMedal;
	public UILabel shopBestLabel;

	public GameObject shopDownLock;

	public GameObject ShopCharacterTop;
	public GameObject ShopCharacterTopDragon;
	public GameObject ShopCharacterTopStage;
	public GameObject ShopCharacterTopMedal;
	public UILabel charShopBestLabel;
	public UILabel charShopTotalLabel;

	public GameObject ShopCharacterTeamMode;

	public UISprite CharShopThiefStageIcon;
	public UISprite CharShopRelayLevelIcon;

	public GameObject shopTitle;

	public GameObject shopDownGaugeBg;
	public UISprite shopDownGauge;

	public GameObject randomRewardPrefab;

	public GameObject shopDownRandomPanel;
	public GameObject shopDownRandomIcon;
	public GameObject shopDownRandomGaugeBg;
	public GameObject shopDownRandomButton;
	public GameObject shopDownRandomButtonOn;
	public GameObject shopDownRandomButtonOff;
	public GameObject shopDownRandomButtonMax;
	public UISprite shopDownRandomReward;
	public UISprite shopDownRandomGauge;
	public UILabel shopDownRandomLabel;
	public UILabel shopDownRandomTotalLabel;
	public GameObject shopDownConditionText;
	public UILabel shopDownConditionLabel;
	public UILabel shopDownConditionGaugeLabel;
	public GameObject shopCollectionNewAnimation;
	public GameObject shopCharTitleAnimation;

	public GameObject coinLabel;
	public GameObject gemLabel;

	public GameObject charShopSalePanel;
	public GameObject charShopSale;
	public GameObject charShopSaleAnimation;
	public UILabel charShopSaleLabel;

	public GameObject charShopNewPanel;
	public GameObject charShopNewAnimation;

	public GameObject favoriteButton;
	public GameObject favoritePopup;

	/// <summary>
	/// Assigned at the end of _buyCharacter and read by _completeBuyCharacter when the unlock popup
	/// calls back, so the refresh after a purchase targets the character that was bought.
	/// </summary>
	private GameData.CHAR_ID _buyCharacterID;
	/// <summary>
	/// Reset to false at the start of each selectCharacter and set to true only for selections that
	/// can be bought. onSelectButtonTouch ignores taps on a locked selection while it is false.
	/// </summary>
	private bool _isActiveCharacterBuy;
	
	/// <summary>
	/// Position in the shop carousel. It matches CharacterAniInfo.sequence, and getCharacterID
	/// turns it back into a character ID.
	/// </summary>
	private int _characterSequence;
	/// <summary>
	/// Skin shown for the current character: 0 is the base skin, and other values index skinList
	/// and SkinIconList. It is committed to CharacterPath only when the player taps select.
	/// </summary>
	private int _selectedSkinIndex;
	private AudioClip _characterSound = new AudioClip();

	/// <summary>
	/// Together with _randomRewardIcon, tracks the reward icon that getRandomRawardTouch spawns, so
	/// _initRandomRewardIcon can destroy it once.
	/// </summary>
	private bool _isActiveRandomRewardIcon;
	private GameObject _randomRewardIcon;

	/// <summary>
	/// Starts in the equip-allowed state with no confirm panel open.
	/// </summary>
	void Start()
	{
		bSelect = true;
		isActiveShopBuyButton = false;
		isActiveShopBuyGemButton = false;
	}
	
	/// <summary>
	/// Coroutine that waits fTime seconds and then restores the label named name to white, stops
	/// its colour tween, hides coinOn, and turns touch back on for the object named "Camera".
	/// Elapsed time grows by Time.deltaTime once per fixed-update wait; for example, fTime 1.0 with
	/// a 0.02 delta runs about 50 iterations.
	/// </summary>
	IEnumerator NeedCoinAction(float fTime, string name, GameObject coinOn)
	{
		float nowTime = 0.0f;
		while(true)
		{			
			// Touch input is restored even when the named label is no longer found. In that case
			// coinOn is left as it is.
			if(nowTime >= fTime)
			{
				if(GameObject.Find(name) != null)
				{
					GameObject.Find(name).GetComponent<UILabel>().color = Color.white;
					GameObject.Find(name).GetComponent<TweenColor>().enabled = false;
					
					coinOn.SetActive(false);
				}
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				break;	
			}
			
			nowTime += Time.deltaTime;
			
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Closes the coin confirm panel without buying anything.
	/// </summary>
	void onShopBuyBg()
	{			
		hideShopBuyButton();
	}
	
	/// <summary>
	/// Closes the gem/ticket confirm panel without buying anything.
	/// </summary>
	void onShopBuyGemBg()
	{			
		hideShopBuyGemButton();
	}

	/// <summary>
	/// Passed as the finish callback to RandomRewardManager and also called from selectCharacter.
	/// The flag makes every call after the first do nothing until a new icon is spawned.
	/// </summary>
	void _initRandomRewardIcon()
	{
		if(_isActiveRandomRewardIcon)
		{
			if(_randomRewardIcon != null)
			{
				GameObject.Destroy(_randomRewardIcon);
				_randomRewardIcon = null;
			}
			
			_isActiveRandomRewardIcon = false;
		}
	}

	/// <summary>
	/// Shows the "new" badge on the collection button when UserData reports a new character, and
	/// hides it otherwise.
	/// </summary>
	void _updateCollectionNewAnimation()
	{
		if(Singleton<UserData>.Instance.getIsNewCharacter() == true)
		{
			shopCollectionNewAnimation.GetComponent<NewEffectManager>().showNewAnimation();
		}
		else
		{
			shopCollectionNewAnimation.GetComponent<NewEffectManager>().hideAnimation();
		}
	}
	
	/// <summary>
	/// Refreshes the shop for the character currently selected in GameData. It also consumes two
	/// one-shot requests that may have been left in GameData: a switch to the random character and
	/// a skin index to preselect.
	/// </summary>
	public void updateCharacterShop()
	{
		_updateCollectionNewAnimation();

		// A pending random-character request moves the selection to CHAR_RANDOM and re-syncs the
		// carousel position. The flag is then cleared so the request applies only once.
		if(Singleton<GameData>.Instance.isSelectRandomCharacter)
		{
			Singleton<GameData>.Instance.SelectCharacter = GameData.CHAR_ID.CHAR_RANDOM;
			_characterSequence = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].sequence;
			Singleton<GameData>.Instance.isSelectRandomCharacter = false;
		}

		// Defaults to the skin last committed for this character. A non-zero
		// GameData.selectedSkinIndex overrides it only if the character is unlocked, and it is
		// reset to 0 either way so it is not applied twice.
		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		if (Singleton<GameData>.Instance.selectedSkinIndex != 0)
		{
			if (Singleton<GameData>.Instance.getIsUnlockCharacter(Singleton<GameData>.Instance.SelectCharacter))
			{
				_selectedSkinIndex = Singleton<GameData>.Instance.selectedSkinIndex;
			}
			Singleton<GameData>.Instance.selectedSkinIndex = 0;
		}
		selectCharacter(Singleton<GameData>.Instance.SelectCharacter);
	}

	/// <summary>
	/// Returns true when a confirm panel was open and has just been closed; callers then return so
	/// that the tap does nothing else. The coin panel is checked first, so if both flags were set,
	/// one call would close only the coin panel.
	/// </summary>
	bool _initActiveBuyButton()
	{
		if(isActiveShopBuyButton == true)
		{		
			hideShopBuyButton();			
			return true;
		}
		else if(isActiveShopBuyGemButton == true)
		{		
			hideShopBuyGemButton();			
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Callback from the character title popup. Because titles belong to the base skin, the base
	/// animation name is restored only for skin 0. The badges, the name label and the title notice
	/// are refreshed because the player may have chosen or claimed a title.
	/// </summary>
	void _closeCharacterTitlePopupUI()
	{
		if (_selectedSkinIndex == 0)
		{
			Singleton<GameData>.Instance.GameManager.updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, 0);
		}
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().runStandardAnimation();

		_updateCollectionNewAnimation();
		_updateCharacterName(Singleton<GameData>.Instance.SelectCharacter, _selectedSkinIndex);
		_checkActiveNoticeCharacterTitleButton(Singleton<GameData>.Instance.SelectCharacter);
	}

	/// <summary>
	/// Opens the title popup as a child of the shop.
	/// </summary>
	public void onSelectCharTitleUI()
	{
		GameObject obj = GameObject.Instantiate(charTitleUIPrefab) as GameObject;
		obj.transform.parent = this.transform;
		
		// Assigning transform.parent keeps the world transform, so scale and position are reset
		// here to put the popup at the shop's origin at unit size.
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.localPosition = new Vector3(0f, 0f, 0f);

		obj.GetComponent<CharacterTitlePopupManager>().initCharacterTitlePopup(Singleton<GameData>.Instance.SelectCharacter, _closeCharacterTitlePopupUI);
	}

	/// <summary>
	/// Opens the character collection and, on the first visit, acknowledges its "new" icon.
	/// </summary>
	public void onSelectButtonCharCollection()
	{
		if(_initActiveBuyButton() == true)
			return;

		// 캐릭터들
		if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.CHARACTER_COLLECTION_NEW] == false)
		{
			// An icon entry of false means the badge has not been acknowledged yet. The first tap
			// hides it and stores true so it is not shown again.
			shopCollectionNewAnimation.GetComponent<NewEffectManager>().hideAnimation();
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.CHARACTER_COLLECTION_NEW, true);
		}

		// _closeCharacterCollection is handed over as the close callback so the badge is
		// re-evaluated when the collection closes.
		Singleton<GameData>.Instance.spriteMgr.showCharacterCollectionUI(_closeCharacterCollection);
	}

	void _closeCharacterCollection()
	{
		_updateCollectionNewAnimation();
	}
	
	/// <summary>
	/// Favorite toggle button.
	/// </summary>
	public void onSelectButtonFavorite()
	{
		if(_initActiveBuyButton() == true)
			return;

		// When setFavorite returns true, _updateFavorite reads the resulting state and shows the
		// ADD or REMOVE popup to match. A false return means nothing changed and the FULL popup is
		// shown.
		if(Singleton<GameData>.Instance.setFavorite(Singleton<GameData>.Instance.SelectCharacter) == true)
		{
			_updateFavorite(Singleton<GameData>.Instance.SelectCharacter, true);
		}
		else
		{
			favoritePopup.GetComponent<FavoritePopupManager>().initFavoritePopup(FavoritePopupManager.FAVORITE_POPUP_TYPE.FULL);
		}
	}

	/// <summary>
	/// Builds the voice clip path for a character and skin, then either plays it at once or stores
	/// it in GameData.soundName, depending on isPlaySound. Nothing happens at all, not even the
	/// store, when sound is turned off in GameData or the ID is CHAR_NON or CHAR_MAX.
	/// </summary>
	void _playCharacterSound(GameData.CHAR_ID charID, bool isPlaySound)
	{
		if(Singleton<GameData>.Instance.Sound == false)
			return;

		if(charID != GameData.CHAR_ID.CHAR_NON
			&& charID != GameData.CHAR_ID.CHAR_MAX)
		{
			// The base name comes from the character's default animation entry. The else-if chain
			// below swaps it for particular character and skin pairs; the first match wins, and
			// skins not listed keep the base name.
			string popSoundName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.name;

			if(charID == GameData.CHAR_ID.CHAR_KNIGHT && _selectedSkinIndex == 2)
			{
				popSoundName = "female";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SURFER && _selectedSkinIndex == 1)
			{
				popSoundName = "shark";
			}
			else if(charID == GameData.CHAR_ID.CHAR_RAPPER && _selectedSkinIndex == 2)
			{
				popSoundName = "dj";
			}
			else if(charID == GameData.CHAR_ID.CHAR_PIZZA && _selectedSkinIndex == 2)
			{
				popSoundName = "girlpizza";
			}
			else if(charID == GameData.CHAR_ID.CHAR_KUNGFU && _selectedSkinIndex == 1)
			{
				popSoundName = "kungfuteacher";
			}
			else if(charID == GameData.CHAR_ID.CHAR_CHEERLEADER && _selectedSkinIndex == 1)
			{
				popSoundName = "bikinicheerleader";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SALESWOMAN && _selectedSkinIndex == 1)
			{
				popSoundName = "bikinisecretary";
			}
			else if(charID == GameData.CHAR_ID.CHAR_ELF && _selectedSkinIndex == 1)
			{
				popSoundName = "waterelf";
			}
			else if(charID == GameData.CHAR_ID.CHAR_ELF && _selectedSkinIndex == 2)
			{
				popSoundName = "fireelf";
			}
			else if(charID == GameData.CHAR_ID.CHAR_ELF && _selectedSkinIndex == 3)
			{
				popSoundName = "windelf";
			}
			else if(charID == GameData.CHAR_ID.CHAR_RACINGDRIVER && _selectedSkinIndex == 1)
			{
				popSoundName = "motorcycleracer";
			}
			else if(charID == GameData.CHAR_ID.CHAR_VAMPIRE && _selectedSkinIndex == 1)
			{
				popSoundName = "draculawife";
			}
			else if(charID == GameData.CHAR_ID.CHAR_PLUMBER && _selectedSkinIndex == 1)
			{
				popSoundName = "apprentice";
			}
			else if(charID == GameData.CHAR_ID.CHAR_TAEKWONDO && _selectedSkinIndex == 1)
			{
				popSoundName = "taekwonboy";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SALESMAN && _selectedSkinIndex == 3)		// Special
			{
				popSoundName = "littlebusinessman";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SWORDSMEN && _selectedSkinIndex == 3)		// Special
			{
				popSoundName = "littleswordsman";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SHERIFF && _selectedSkinIndex == 2)			// Special
			{
				popSoundName = "sheriffgirl";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SPACECOP && _selectedSkinIndex == 1)		// LOVE
			{
				popSoundName = "lovespacecop";
			}
			else if(charID == GameData.CHAR_ID.CHAR_WUSHU && _selectedSkinIndex == 2)			// Special
			{
				popSoundName = "wushusword";
			}
			else if(charID == GameData.CHAR_ID.CHAR_CYBORG && _selectedSkinIndex == 1)			// Special
			{
				popSoundName = "mancyborg";
			}
			
			// Example: CHAR_ELF with skin 2 gives "character/sound_fireelf", and the Resources
			// load below then uses "Sound/character/sound_fireelf".
			string path = "character/sound_" + popSoundName;
			
			if (isPlaySound)
			{
				// Loaded on every call rather than cached.
				AudioClip popSound = Resources.Load("Sound/" + path, typeof(AudioClip)) as AudioClip;
				_audio.PlayOneShot(popSound);
			}
			else
			{
				Singleton<GameData>.Instance.soundName = path;
			}
		}
	}

	/// <summary>
	/// Closes the shop by destroying its whole object.
	/// </summary>
	public void onSelectClose()
	{
		GameObject.Destroy(this.gameObject);
	}

	/// <summary>
	/// The main button. If the selection can be equipped, it commits it and closes the shop;
	/// otherwise, for purchasable selections, it either opens a confirm panel or sends the player
	/// to the coin or gem shop.
	/// </summary>
	public void onSelectButtonTouch()
	{
		if(bSelect)
		{
			// Switches the UI back to the start scene.
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

			// The choice is stored both in UserData and on the character's CharacterAniInfo, so
			// reopening the shop restores this skin through updateCharacterShop.
			Singleton<UserData>.Instance.selectedCharID = Singleton<GameData>.Instance.SelectCharacter;
			Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex = _selectedSkinIndex;

			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex);
			// Records the skin choice through UserData.updateSkinSelect.
			Singleton<UserData>.Instance.updateSkinSelect(Singleton<GameData>.Instance.SelectCharacter, _selectedSkinIndex, false);

			// New면 체크해제
			bool? isNewCharacter = Singleton<UserData>.Instance.getIsNewCharacter(Singleton<GameData>.Instance.SelectCharacter);
			// A null result counts as not new. Only a confirmed true clears the character's new
			// mark.
			if(isNewCharacter.HasValue == true && isNewCharacter.Value == true)
			{
				Singleton<UserData>.Instance.setIsNewCharacter(Singleton<GameData>.Instance.SelectCharacter, false, false);
			}

			// The character ID is saved as its enum value in decimal text, and updateSaveData then
			// writes the changed data.
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, System.Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
			
			Singleton<GameData>.Instance.playCharacterSound(Singleton<GameData>.Instance.SelectCharacter, _selectedSkinIndex, false);
			
			// Refreshes the stage's drop objects so they match the newly equipped character.
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
			
			// Runs last, after all state has been saved, because it destroys this shop object.
			onSelectClose();
		}
		else
		{
			// Locked selections whose buy flag is false (condition-based unlocks) ignore the tap.
			if(_isActiveCharacterBuy == true)
			{
				GameData.CharacterAniInfo selectInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
				
				// Skin 0 buys the character itself; any other index buys that skin.
				if (_selectedSkinIndex == 0)
				{
					// Gem-priced character: the confirm panel opens only when the balance covers
					// the price, and otherwise the gem shop opens. _buyCharacter does no balance
					// check of its own, so this is where affordability is enforced.
					if (selectInfo.unlockType == GameData.UNLOCK_TYPE.GEM)
					{
						int needGemCount = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].price;
						if (Singleton<UserData>.Instance.gemCount >= needGemCount)
						{
							isActiveShopBuyGemButton = true;
							shopBuyGemPanel.SetActive(true);
							charShopSale.SetActive(false);
							
							// Stops the arrow fade tweens while the panel is open;
							// hideShopBuyButton and hideShopBuyGemButton start them again.
							GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = false;
							GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = false;
						}
						else
						{
							Singleton<GameData>.Instance.showGemShop();
						}
					}
					else if (selectInfo.unlockType == GameData.UNLOCK_TYPE.USD_1)
					{
					}
					else if(Singleton<UserData>.Instance.coinCount >= selectInfo.price)
					{
						// Every other purchasable type is paid in coins. For example, 800 coins
						// against a price of 500 opens the panel, while 300 opens the coin shop
						// instead.
						isActiveShopBuyButton = true;
						shopBuyPanel.SetActive(true);
						charShopSale.SetActive(false);

						GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = false;
						GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = false;
					}
					else
					{					
						Singleton<GameData>.Instance.showCoinShop();
					}
				}
				else
				{
					// A skin ticket takes priority over the gem price. The same gem panel opens,
					// and onShopBuyGemButton then passes the ticket to _buyCharacter so no gems
					// are charged.
					if(Singleton<UserData>.Instance.getTicketCount(GameData.TICKET_ID.SKIN) > 0)
					{
						isActiveShopBuyGemButton = true;
						shopBuyGemPanel.SetActive(true);
						
						GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = false;
						GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = false;
					}
					else
					{
						// Without a ticket, only skins whose unlock type is GEM can be bought
						// here; a tap on skins with any other unlock type does nothing.
						GameData.UNLOCK_TYPE popUnlockType = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[_selectedSkinIndex].unlockType;
						if (popUnlockType == GameData.UNLOCK_TYPE.GEM)
						{
							int popPrice = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[_selectedSkinIndex].unlockCount;
							if(Singleton<UserData>.Instance.gemCount >= popPrice)
							{
								isActiveShopBuyGemButton = true;
								shopBuyGemPanel.SetActive(true);
								
								GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = false;
								GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = false;
							}
							else
							{
								Singleton<GameData>.Instance.showGemShop();
							}
						}
					}
				}	
			}
		}
	}
	
	/// <summary>
	/// Turns the main button into "use a skin ticket". The count label shows how many tickets are
	/// held and moves right to sit beside the ticket sprite; selectCharacter moves it back.
	/// </summary>
	void _showSkinTicketButton()
	{
		GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_shop_skin_ticket";
		
		CoinBuyLabel.SetActive(true);
		CoinBuyLabel.transform.localPosition = new Vector3(83f, -50f, 0f);
		CoinBuyLabel.GetComponent<UILabel>().text = Singleton<UserData>.Instance.getTicketCount(GameData.TICKET_ID.SKIN).ToString();
	}

	/// <summary>
	/// Applies a skin to the preview and to the main button. The highlight, the unlock check and
	/// the price read the _selectedSkinIndex field, while the animation and name use skinIndex, so
	/// callers set the field to the same value first.
	/// </summary>
	void _selectSkin(GameData.CHAR_ID charID, int skinIndex)
	{
		GameData.CharacterAniInfo charAniInfo = Singleton<GameData>.Instance.CharacterPath[charID];

		Singleton<GameData>.Instance.GameManager.updateCharacterAniName(charID, skinIndex);

		// Only the slots within this character's skinList are repainted; slots beyond it keep
		// whatever sprite they had.
		for (int i=0; i<charAniInfo.skinList.Count; i++)
		{
			if (_selectedSkinIndex == i)
			{
				SkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_on";
			}
			else
			{
				SkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_off";
			}
		}

		// isUnlock is the value cached by the latest selectCharacter, so this relies on the picker
		// having been rebuilt for the same character.
		if (SkinIconList[_selectedSkinIndex].isUnlock == true)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runStandardAnimation();

			bSelect = true;

			CoinBuyLabel.SetActive(false);
			GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select";
		}
		else
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runLockAnimation();

			// A locked skin cannot be equipped, so the main button switches to the buy flow.
			bSelect = false;
			_isActiveCharacterBuy = true;

			// The ticket button applies only to non-base skins while at least one skin ticket is
			// held; otherwise the gem price comes from the skin's unlockCount.
			if (skinIndex > 0 && Singleton<UserData>.Instance.getTicketCount(GameData.TICKET_ID.SKIN) > 0)
			{
				// 스킨 티켓 보유중
				_showSkinTicketButton();
			}
			else
			{
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_gem_buy";
				
				CoinBuyLabel.SetActive(true);
				CoinBuyLabel.GetComponent<UILabel>().text = charAniInfo.skinList[_selectedSkinIndex].unlockCount.ToString();
			}
		}

		// The name label is refreshed last, because the title shown depends on whether the base
		// skin is selected.
		_updateCharacterName(charID, skinIndex);
	}

	/// <summary>
	/// Base-skin slot. It is the only skin slot that may bring back the title button, and only with
	/// Korean language and title conditions defined for the character.
	/// </summary>
	public void onSelectSkinIcon1()
	{
		if(_initActiveBuyButton() == true)
			return;

		charTitleButton.SetActive(false);

		// ContainsKey is checked first because _checkActiveNoticeCharacterTitleButton indexes
		// characterTitleConditionDic directly, which throws when the key is missing.
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN
			&& Singleton<GameData>.Instance.characterTitleConditionDic.ContainsKey(Singleton<GameData>.Instance.SelectCharacter) == true)
		{
			charTitleButton.SetActive(true);
			_checkActiveNoticeCharacterTitleButton(Singleton<GameData>.Instance.SelectCharacter);
		}

		_selectedSkinIndex = 0;
		_selectSkin(Singleton<GameData>.Instance.SelectCharacter, 0);
	}

	public void onSelectSkinIcon2()
	{
		if(_initActiveBuyButton() == true)
			return;

		// Titles apply only to the base skin, so the title button is hidden for every other slot.
		charTitleButton.SetActive(false);

		_selectedSkinIndex = 1;
		_selectSkin(Singleton<GameData>.Instance.SelectCharacter, 1);
	}

	public void onSelectSkinIcon3()
	{
		if(_initActiveBuyButton() == true)
			return;

		charTitleButton.SetActive(false);

		_selectedSkinIndex = 2;
		_selectSkin(Singleton<GameData>.Instance.SelectCharacter, 2);
	}

	public void onSelectSkinIcon4()
	{
		if(_initActiveBuyButton() == true)
			return;

		charTitleButton.SetActive(false);

		_selectedSkinIndex = 3;
		_selectSkin(Singleton<GameData>.Instance.SelectCharacter, 3);
	}

	/// <summary>
	/// Opens the gem shop through GameMgr, unless the tap was used to close a confirm panel.
	/// </summary>
	public void onSelectGemShop()
	{
		if(_initActiveBuyButton() == true)
			return;
			
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onGemBgButtonTouch();
	}

	/// <summary>
	/// Opens the coin shop the same way.
	/// </summary>
	public void onSelectCoinShop()
	{
		if(_initActiveBuyButton() == true)
			return;
			
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onCoinBgButtonTouch();
	}

	/// <summary>
	/// Sets the name label. A title panel is added only for skin 0 when the player has chosen a
	/// non-empty title for the character.
	/// </summary>
	void _updateCharacterName(GameData.CHAR_ID charID, int skinIndex)
	{
		bool isCharacterTitle = false;

		characterTitlePanel.SetActive(false);
		characterNameLabel.enabled = true;

		if (skinIndex == 0)
		{
			string selectCharTitle = Singleton<UserData>.Instance.getCharTitleSelect(charID);
			if (selectCharTitle != string.Empty)
			{
				characterTitlePanel.SetActive(true);
				characterTitlePanel.GetComponent<CharacterTitleIconManager>().initCharacterTitleIcon(charID, selectCharTitle, 30f);

				isCharacterTitle = true;
			}
		}

		if (isCharacterTitle)
		{
			// The label sits 20 units lower when a title icon is shown above it (-315 instead of
			// -295). With a title, the name always comes from skin 0.
			characterNameLabel.transform.localPosition = new Vector3(0f, -315f, 0f);
			characterNameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
		}
		else
		{
			characterNameLabel.transform.localPosition = new Vector3(0f, -295f, 0f);
			characterNameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.getNameText();
		}
		
		// The random character's name gets its pool size appended: with 5 characters in the random
		// pool and 12 owned, the text is the name followed by "(5/12)".
		if(charID == GameData.CHAR_ID.CHAR_RANDOM)
		{
			int selectCount	= Singleton<UserData>.Instance.randomCharacterList.Count;
			int totalCount	= Singleton<UserData>.Instance.getHaveCharacterAmount();
			string countText	= "(" + selectCount.ToString() + "/" + totalCount.ToString() + ")";
			
			characterNameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText() + countText;
		}
	}

	/// <summary>
	/// Shows the character's best height and medal, but only in NORMAL mode and only for unlocked
	/// characters. charBestDictionary must hold the character, because the indexer throws on a
	/// missing key.
	/// </summary>
	void _updateShopBestPanel(bool isUnlock, GameData.CHAR_ID charID)
	{
		if (Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.NORMAL)
		{
			shopBestPanel.SetActive(false);
			return;
		}

		if(isUnlock == true)
		{
			shopBestPanel.SetActive(true);
			
			int charBestHeight	= Singleton<UserData>.Instance.charBestDictionary[charID];
			shopBestLabel.text		= charBestHeight.ToString();

			// A best of 0 means no run yet, so the medal is hidden instead of being looked up.
			if(charBestHeight == 0)
			{
				shopBestMedal.enabled = false;
			}
			else
			{
				shopBestMedal.enabled = true;

				GameData.MEDAL_TYPE popMedalType = GameLevelData.getInstance().getMedalType(charBestHeight);
				shopBestMedal.spriteName = Singleton<GameData>.Instance.getMedalIconName(popMedalType);
			}
		}
		else
		{
			shopBestPanel.SetActive(false);
		}
	}

	/// <summary>
	/// Switches the up and turn buttons to this character's atlas, so the shop previews the
	/// character's own button art.
	/// </summary>
	void _setSpecialButtonAtlas(GameData.CHAR_ID charID)
	{
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().UpButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TurnButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
	}

	/// <summary>
	/// Keeps the favorite button sprite in step with GameData. The ADD or REMOVE popup appears only
	/// when isNotification is true, as after a tap; selectCharacter passes false.
	/// </summary>
	void _updateFavorite(GameData.CHAR_ID charID, bool isNotification = false)
	{
		if(Singleton<GameData>.Instance.getIsFavorite(charID) == true)
		{
			favoriteButton.GetComponent<UISprite>().spriteName = "ui_favorite_button_on";

			if(isNotification == true)
			{
				favoritePopup.GetComponent<FavoritePopupManager>().initFavoritePopup(FavoritePopupManager.FAVORITE_POPUP_TYPE.ADD);
			}
		}
		else
		{
			favoriteButton.GetComponent<UISprite>().spriteName = "ui_favorite_button_off";
	
			if(isNotification == true)
			{
				favoritePopup.GetComponent<FavoritePopupManager>().initFavoritePopup(FavoritePopupManager.FAVORITE_POPUP_TYPE.REMOVE);
			}
		}
	}

	/// <summary>
	/// Fills the bottom condition strip: a text sprite, the target number at (positionX, -442), and
	/// a gauge with a "now/max" label. Passing -1 as condition hides the number. For example,
	/// nowCount 30 and maxCount 120 give a fill of 0.25 and the text "30/120".
	/// </summary>
	void _setShopDownCondition(string textName, int condition, float positionX, int nowCount, int maxCount)
	{
		shopDownConditionText.GetComponent<UISprite>().spriteName = textName;
		shopDownConditionLabel.text = condition.ToString();
		shopDownConditionLabel.transform.localPosition = new Vector3(positionX, -442f, 0f);

		ShopConditionCountPanel.SetActive(true);

		// This only ever disables the label. selectCharacter re-enables it for locked characters
		// before any branch calls in here.
		if (condition == -1)
		{
			shopDownConditionLabel.enabled = false;
		}

		shopDownGaugeBg.SetActive(true);
		// Float division, so maxCount 0 gives Infinity or NaN instead of throwing. Values above
		// maxCount are not clamped here.
		shopDownGauge.fillAmount = ((float)nowCount / (float)maxCount);
		shopDownConditionGaugeLabel.text = nowCount + "/" + maxCount;
	}

	/// <summary>
	/// Plays the notice animation on the title button when any title not yet rewarded has progress
	/// at or above its condition3 value, and hides the animation otherwise.
	/// characterTitleConditionDic must contain charID; the callers check this with
	/// existCharacterTitle or ContainsKey, or only reach it from the title popup.
	/// </summary>
	void _checkActiveNoticeCharacterTitleButton(GameData.CHAR_ID charID)
	{
		bool isActiveShopTitleAnimation = false;
	
		Dictionary<string, GameData.CharacterTitleConditionInfo> charTitleList = Singleton<GameData>.Instance.characterTitleConditionDic[charID];
		foreach(KeyValuePair<string, GameData.CharacterTitleConditionInfo> infoPair in charTitleList)
		{
			if(Singleton<UserData>.Instance.getCharTitleReward(charID, infoPair.Key) == false)
			{
				int charTitleCondition = Singleton<UserData>.Instance.getCharTitleCondition(charID, infoPair.Key);
				int maxCondition = infoPair.Value.condition3;
				
				// One qualifying title is enough, so the scan stops at the first one.
				if(charTitleCondition >= maxCondition)
				{
					isActiveShopTitleAnimation = true;
					break;
				}
			}
		}
		
		if(isActiveShopTitleAnimation == true)
		{
			shopCharTitleAnimation.GetComponent<NewEffectManager>().showNoticeAnimation();
		}	
		else
		{
			shopCharTitleAnimation.GetComponent<NewEffectManager>().hideAnimation();
		}
	}
	
	/// <summary>
	/// Rebuilds the whole shop view for charID. Every panel is first reset to a neutral state so
	/// nothing from the previous character carries over. Then one of three paths runs: the CHAR_NON
	/// placeholder, an unlocked character (stats, skins, special panels) or a locked character
	/// (price or unlock condition with progress).
	/// </summary>
	public void selectCharacter(GameData.CHAR_ID charID)
	{	
		CoinBuyLabel.SetActive(false);
		// The ticket view and the sale view move this label elsewhere, so its default spot is
		// restored on every call.
		CoinBuyLabel.transform.localPosition = new Vector3(-45f, -50f, 0f);
		ShopConditionPanel.SetActive(false);
		ShopConditionCountPanel.SetActive(false);
		shopMapCondition.SetActive(false);
		favoriteButton.SetActive(true);
		// The CHAR_NON and CHAR_MAX placeholder IDs get no favorite button.
		if(charID == GameData.CHAR_ID.CHAR_NON || charID == GameData.CHAR_ID.CHAR_MAX)
		{
			favoriteButton.SetActive(false);
		}
		shopMedal.SetActive(false);
		shopCharTitleIcon.SetActive(false);
		
		shopSpecialPanel.SetActive(false);

		shopDownGaugeBg.SetActive(false);
		charShopUnlockTimeLabel.enabled = false;
		_isActiveCharacterBuy = false;
		
		shopDownSkinPanel.SetActive(false);
		shopDownLock.SetActive(false);
		shopDownRandomPanel.SetActive(false);

		charShopSalePanel.SetActive(false);

		// Clears any reward icon left from a random-character claim.
		_initRandomRewardIcon();
		favoritePopup.SetActive(false);
		_updateFavorite(charID, false);
		// The pet requirement icons are hidden here; only the PET unlock branch turns on the ones
		// it uses.
		GameObject.Find("buy_pet1").GetComponent<UISprite>().enabled = false;
		GameObject.Find("buy_pet2").GetComponent<UISprite>().enabled = false;
		
		// Placeholder slot, reached at sequence 274 through getCharacterID. It plays the
		// coming-soon animation, disables selecting, and returns before any name, skin or
		// condition work.
		if(charID == GameData.CHAR_ID.CHAR_NON)
		{	
			Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setAnimationLibrary("comingsoon_non");
			Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().anim.Play("comingsoon_non");

			characterNameLabel.enabled = false;
			
			shopDownConditionText.SetActive(false);
			shopDownConditionLabel.enabled = false;
			
			GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
			
			GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
							
			bSelect = false;
			
			GameObject.Find("left_on").GetComponent<UISprite>().enabled = true;
			
			return;
		}
		
		// Hidden by default; only the unlocked path below brings it back.
		charTitleButton.SetActive(false);
		// A preset value. The locked branches overwrite it through _setShopDownCondition, and the
		// unlocked path hides the label.
		shopDownConditionLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].TotalCount.ToString();
		
		_updateCharacterName(charID, _selectedSkinIndex);
		
		// Unlocked path: best score, title and new badges, skin picker, and the special-feature
		// panel.
		if(Singleton<GameData>.Instance.getIsUnlockCharacter(charID) == true)
		{		
			_updateShopBestPanel(true, charID);

			// The title button appears only with Korean language, a title defined for the
			// character, and the base skin.
			if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN
				&& Singleton<GameData>.Instance.existCharacterTitle(charID) == true
				&& _selectedSkinIndex == 0)
			{
				charTitleButton.SetActive(true);

				// A new title takes precedence and shows the "new" animation. Otherwise the notice
				// check decides whether to animate.
				bool? isNewTitle = Singleton<UserData>.Instance.getIsNewCharTitle(charID);
				if(isNewTitle.HasValue == true && isNewTitle.Value == true)
				{
					shopCharTitleAnimation.GetComponent<NewEffectManager>().showNewAnimation();
				}
				else
				{
					shopCharTitleAnimation.GetComponent<NewEffectManager>().hideAnimation();

					_checkActiveNoticeCharacterTitleButton(charID);
				}
			}

			// The per-character "new" badge. A null value counts as not new.
			bool? popIsNew = Singleton<UserData>.Instance.getIsNewCharacter(charID);
			if (popIsNew.HasValue == true && popIsNew.Value == true)
			{
				charShopNewPanel.SetActive(true);
				charShopNewAnimation.GetComponent<NewAnimationManager>().runNewAnimation();
			}
			else
			{
				charShopNewPanel.SetActive(false);
			}
			
			GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select";
			
			// Unlocked characters show no condition strip at the bottom.
			GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
			shopDownConditionText.SetActive(false);
			shopDownConditionLabel.enabled = false;
			
			// 스킨 리스트
			GameData.CharacterAniInfo selectInfo = Singleton<GameData>.Instance.CharacterPath[charID];
			List<GameData.CharacterSkinInfo> activeSkinList = new List<GameData.CharacterSkinInfo>();
			// Only active skins count. Icon i stands for skin i, as the taps, the unlock check and
			// the highlight read it; an inactive skin's icon stays hidden.
			for(int i=0; i<selectInfo.skinList.Count; i++)
			{
				if(selectInfo.skinList[i].isActive == true)
				{
					activeSkinList.Add(selectInfo.skinList[i]);
				}
			}
			
			int activeSkinCount	= activeSkinList.Count;
			// The picker appears only when more than one skin is active. A single active skin goes
			// straight to the base skin and can be equipped, without changing _selectedSkinIndex.
			if (activeSkinCount > 1)
			{
				shopDownSkinPanel.SetActive(true);

				// All slots are hidden first, so slots for inactive skins, and any beyond this
				// character's list, stay hidden.
				for (int i=0; i<SkinIconList.Count; i++)
				{
					SkinIconList[i].iconBg.SetActive(false);
				}

				// Counts only the visible icons, so the row stays compact and centred even when an
				// inactive skin leaves a gap in the indices.
				int slot = 0;
				for (int i=0; i<selectInfo.skinList.Count; i++)
				{
					if (selectInfo.skinList[i].isActive == false)
						continue;
					SkinIconList[i].iconBg.SetActive(true);
					// Icons are spaced 150 apart and centred on x=0. With 3 active skins the slots
					// land at -150, 0 and 150; with 2 they land at -75 and 75.
					SkinIconList[i].iconBg.transform.localPosition = new Vector3((float)(slot++ * 150 - (activeSkinCount-1f) * 0.5 * 150), -390f, 0f);

					// IsUnlockedSkin 체크
					bool isUnlockedSkin		= false;
					// The base skin counts as unlocked. Any other skin is unlocked when its index
					// appears in the character's list in charSkinIsUnlockDictionary; a missing
					// character key would throw.
					if(i == 0)
					{
						isUnlockedSkin = true;
					}
					else
					{
						for(int j=0; j<Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Count; j++)
						{
							if(Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID][j] == i)
							{
								isUnlockedSkin = true;
							}
						}
					}
					
					if(isUnlockedSkin)
					{
						SkinIconList[i].icon.GrayScale(false);
						SkinIconList[i].isUnlock = true;
					}
					else
					{
						SkinIconList[i].icon.GrayScale(true);
						SkinIconList[i].isUnlock = false;
					}
					// The icon takes its sprite from the skin's aniName.iconName, and a locked
					// skin is drawn in grayscale.
					SkinIconList[i].icon.spriteName = selectInfo.skinList[i].aniName.iconName;
					
					if (_selectedSkinIndex == i)
					{
						SkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_on";
					}
					else
					{
						SkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_off";
					}
				}

				// Runs after the loop because _selectSkin reads the isUnlock values just written;
				// it then sets the main button and the preview animation for the current skin.
				_selectSkin(charID, _selectedSkinIndex);
			}
			else
			{
				Singleton<GameData>.Instance.GameManager.updateCharacterAniName(charID, 0);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runStandardAnimation();
				
				bSelect = true;
			}

			// Only the first matching branch of this chain runs. FULLEFFECT and TRANSFORM are
			// tested before any unlock type, so such a character never reaches the RANDOM or GOLD
			// branches below.
			if(selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT)
			{
				shopSpecialPanel.SetActive(true);

				if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
				{
					shopSpecialText.spriteName = "ui_specialeffects_button_ko";
				}
				else
				{
					shopSpecialText.spriteName = "ui_specialeffects_button_en";
				}
			}
			else if(selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
			{
				shopSpecialPanel.SetActive(true);

				if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
				{
					shopSpecialText.spriteName = "ui_character_transform_ko";
				}
				else
				{
					shopSpecialText.spriteName = "ui_character_transform_en";
				}
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.RANDOM)
			{
				// The random character's progress view: the next reward character, a gauge towards
				// it, and a claim button.
				GameObject.Find("shopDown").GetComponent<UISprite>().enabled = true;
				shopDownRandomPanel.SetActive(true);
				
				shopDownRandomButtonOn.SetActive(false);
				shopDownRandomButtonMax.SetActive(false);
				shopDownRandomReward.enabled = true;
				
				shopDownRandomIcon.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconName;
				
				// Both values are set in each branch below and feed the gauge at the end.
				int nowCount			= 0;
				int maxCount			= 0;
				int haveCount			= Singleton<UserData>.Instance.getHaveCharacterAmount();
				int nowRandomCount	= Singleton<UserData>.Instance.randomCharacterList.Count;
				// Once every owned character is in the random pool, the view shows the max state
				// with a full gauge. The total is taken for pool size minus one: with 12 of 12
				// owned it uses getRandomTotal(11), and nowCount equals maxCount, so the fill is
				// 1.
				if(haveCount == nowRandomCount)
				{
					shopDownRandomButtonOff.SetActive(false);
					shopDownRandomButton.SetActive(false);
					shopDownRandomReward.enabled = false;
					shopDownRandomButtonMax.SetActive(true);
					
					maxCount = Singleton<GameData>.Instance.getRandomTotal(Singleton<UserData>.Instance.randomCharacterList.Count - 1);
					nowCount = maxCount;
				}
				else
				{
					// No next reward has been picked yet, so one is picked now, progress restarts
					// at 0, and both are saved right away so they survive a restart.
					if(Singleton<UserData>.Instance.randomNextCharacter.HasValue == false)
					{
						Singleton<UserData>.Instance.randomNextCharacter = Singleton<GameData>.Instance.getRandomNextCharacter();
						Singleton<UserData>.Instance.randomTotalCount = 0;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, Singleton<UserData>.Instance.randomNextCharacter.ToString());
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, Singleton<UserData>.Instance.randomTotalCount.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}

					shopDownRandomButtonOff.SetActive(true);
					shopDownRandomButton.SetActive(false);
					
					// The target depends on the current pool size. Progress is capped at the
					// target, and reaching it swaps the disabled button for the active claim
					// button handled by getRandomRawardTouch.
					maxCount = Singleton<GameData>.Instance.getRandomTotal(Singleton<UserData>.Instance.randomCharacterList.Count);
					shopDownRandomReward.spriteName = Singleton<GameData>.Instance.CharacterPath[Singleton<UserData>.Instance.randomNextCharacter.Value].aniName.iconName;
					shopDownRandomTotalLabel.text = maxCount.ToString();
					
					nowCount = Singleton<UserData>.Instance.randomTotalCount;
					if(nowCount >= maxCount)
					{
						nowCount = maxCount;

						shopDownRandomButtonOff.SetActive(false);
						shopDownRandomButton.SetActive(true);
						shopDownRandomButtonOn.SetActive(true);
					}
				}
				
				// Same fill rule as _setShopDownCondition: for example, 40 of 100 gives 0.4 and
				// the text "40/100".
				shopDownRandomGauge.fillAmount = ((float)nowCount / (float)maxCount);
				string randomLabel = nowCount.ToString() + "/" + maxCount.ToString();
				
				shopDownRandomLabel.text = randomLabel;
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.GOLD
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.ITEM)
			{
				// Unlocked GOLD, WEEKLY_MISSION and ITEM characters show the special-button panel,
				// and their atlas is previewed on the control buttons.
				shopSpecialPanel.SetActive(true);
				string selectCharName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].name;

				_setSpecialButtonAtlas(charID);

				if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
				{
					shopSpecialText.spriteName = "ui_special_button_ko";
				}
				else
				{
					shopSpecialText.spriteName = "ui_special_button_en";
				}
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.GEM
				&& selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.DOUBLE_PET)
			{
				// The same panel, with the animal-abilities text, for gem characters that carry
				// DOUBLE_PET.
				shopSpecialPanel.SetActive(true);

				if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
				{
					shopSpecialText.spriteName = "ui_animal_abilities_ko";
				}
				else
				{
					shopSpecialText.spriteName = "ui_animal_abilities_en";
				}
			}
		}
		else
		{
			// Locked path: lock overlay, lock animation, a main button chosen by unlock type, and
			// a condition strip with progress.
			shopDownLock.SetActive(true);

			charShopNewPanel.SetActive(false);
			favoriteButton.SetActive(false);

			_updateShopBestPanel(false, charID);

			// Locked characters are previewed in their base skin whatever skin index is stored.
			Singleton<GameData>.Instance.GameManager.updateCharacterAniName(charID, 0);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runLockAnimation();
			
			GameData.CharacterAniInfo selectInfo = Singleton<GameData>.Instance.CharacterPath[charID];
			
			GameObject.Find("shopDown").GetComponent<UISprite>().enabled = true;
			shopDownConditionText.SetActive(true);
			shopDownConditionLabel.enabled = true;

			GameObject.Find("buy_pet1").GetComponent<UISprite>().enabled = false;
			GameObject.Find("buy_pet2").GetComponent<UISprite>().enabled = false;
			
			// Condition-based unlocks cannot be bought; the button shows as locked and
			// _isActiveCharacterBuy stays false.
			if(selectInfo.unlockType == GameData.UNLOCK_TYPE.BEST
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.PVP
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_SILVER
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_GOLD
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_DIAMOND
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_RAINBOW
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_EMPEROR
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.TIME
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.WAVE
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.THIEF
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.ZOMBIE
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEGAVOLT
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.HARD
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.TOTAL
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.BATTLE
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.STAGE_STAR
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.TORCH
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.TEAM
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.BONUS_PLAY
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.PET_TOTAL
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.REVIVE
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.CHAR_TITLE
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.DUNGEON
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.FURNITURE)
			{
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";	
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.USD_1)
			{
				// USD_1 marks the button as buyable, but onSelectButtonTouch takes no action for
				// this type.
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_won1";
				
				_isActiveCharacterBuy = true;
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.GEM)
			{
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_gem_buy";	
				// Gem characters show only a price, so the condition strip and the lock overlay
				// are hidden.
				_hideCharacterShopBottom();
				
				CoinBuyLabel.SetActive(true);
				CoinBuyLabel.GetComponent<UILabel>().text = selectInfo.price.ToString();		
				
				if(selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.DOUBLE_PET)
				{
					shopSpecialPanel.SetActive(true);
					
					if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
					{
						shopSpecialText.spriteName = "ui_animal_abilities_ko";
					}
					else
					{
						shopSpecialText.spriteName = "ui_animal_abilities_en";
					}
				}
				
				_isActiveCharacterBuy = true;
			}
			else
			{
				// Any remaining unlock type is bought with coins. sale is truncated to an int; 60
				// and 40 play their matching animation, and other positive values show the sale
				// panel with no animation.
				int popSale = (int)selectInfo.sale;
				if(popSale > 0)
				{
					charShopSalePanel.SetActive(true);
					charShopSale.SetActive(true);
					// Moved down to make room for the sale panel; the next selectCharacter resets
					// it.
					CoinBuyLabel.transform.localPosition = new Vector3(-45f, -65f, 0f);
					if(popSale == 60)
					{
						charShopSaleAnimation.GetComponent<SaleAnimationManager>().runSaleAnimation(SaleAnimationManager.SALE_PERCENT.SALE_60);
					}
					else if(popSale == 40)
					{
						charShopSaleAnimation.GetComponent<SaleAnimationManager>().runSaleAnimation(SaleAnimationManager.SALE_PERCENT.SALE_40);
					}

					// The sale label shows one of two fixed literals, chosen only by whether the
					// character is a TRANSFORM type.
					if(selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
					{
						charShopSaleLabel.text = "20000";
					}
					else
					{
						charShopSaleLabel.text = "5000";
					}

					
				}	
				
				// TRANSFORM, GOLD and WEEKLY_MISSION characters hide the condition strip in favour
				// of their special panel.
				if(selectInfo.specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
				{
					_hideCharacterShopBottom();

					shopSpecialPanel.SetActive(true);

					if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
					{
						shopSpecialText.spriteName = "ui_character_transform_ko";
					}
					else
					{
						shopSpecialText.spriteName = "ui_character_transform_en";
					}
				}
				else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.GOLD
					|| selectInfo.unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION)
				{
					_hideCharacterShopBottom();

					shopSpecialPanel.SetActive(true);
					string selectCharName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].name;
					
					_setSpecialButtonAtlas(charID);

					if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.KOREAN)
					{
						shopSpecialText.spriteName = "ui_special_button_ko";
					}
					else
					{
						shopSpecialText.spriteName = "ui_special_button_en";
					}
				}
				
				// Every coin-bought character ends with the coin button and its price. For
				// example, a price of 500 shows "500" next to the button.
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";	

				CoinBuyLabel.SetActive(true);
				CoinBuyLabel.GetComponent<UILabel>().text = selectInfo.price.ToString();			
				
				_isActiveCharacterBuy = true;
			}
			
			// No locked character can be equipped from here, whatever branch ran above.
			bSelect = false;
			
			// unlockType에 따른 개수 표기
			if(selectInfo.unlockType == GameData.UNLOCK_TYPE.BEST)
			{
				// Each branch below passes the strip its text sprite, the target number, the
				// label's x position for that sprite, the player's current value and the target.
				int haveCount = Singleton<UserData>.Instance.BestScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].BestCount;				
				
				_setShopDownCondition("ui_shop_down_best", Singleton<GameData>.Instance.CharacterPath[charID].BestCount, -50f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.HARD)
			{
				int haveCount = Singleton<UserData>.Instance.HardScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	

				_setShopDownCondition("ui_shop_down_hard", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, -50f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.BATTLE)
			{
				int haveCount = Singleton<UserData>.Instance.BattleScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	
				
				_setShopDownCondition("ui_shop_down_battle", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 85f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.TORCH)
			{
				int haveCount = Singleton<UserData>.Instance.TorchScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	
				
				_setShopDownCondition("ui_shop_down_torch", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 85f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.TEAM)
			{
				int haveCount = Singleton<UserData>.Instance.TeamScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;
				
				_setShopDownCondition("ui_shop_down_team", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 85f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.DUNGEON)
			{
				int haveCount = Singleton<UserData>.Instance.getIntegerCount(GameData.INTEGER_ID.DUNGEON_COMPLETION);
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;
				
				_setShopDownCondition("ui_shop_down_dungeon", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 165f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.ZOMBIE)
			{
				int haveCount = Singleton<UserData>.Instance.ZombieScore;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	

				_setShopDownCondition("ui_shop_down_zombie", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 100f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.BONUS_PLAY)
			{
				int haveCount = Singleton<UserData>.Instance.getStatus(GameData.STATUS_ID.BONUS_PLAY);
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	

				_setShopDownCondition("ui_shop_down_bonus", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 85f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.PET_TOTAL)
			{
				int haveCount = Singleton<UserData>.Instance.getStatus(GameData.STATUS_ID.PET_TOTAL);
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;

				_setShopDownCondition("ui_shop_down_pet", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, -60f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.STAGE_STAR)
			{
				// The stage star target is drawn into the text sprite, so -1 hides the number and
				// only the gauge shows it.
				int haveCount = Singleton<GameData>.Instance.getStageModeStar();
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	

				_setShopDownCondition("ui_shop_down_stage", -1, -60f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.PVP)
			{
				// PvP progress is the win count held by GPGSManager's player info.
				int haveCount = GPGSManager.getInstance().playerInfo.winCount;
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount;	

				_setShopDownCondition("ui_shop_down_pvp", Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount, 18f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.TOTAL)
			{
				int haveCount = Singleton<UserData>.Instance.TotalScore;
				// TOTAL uses TotalCount where the other score types use ConditionCount or
				// BestCount.
				int conditionCount = Singleton<GameData>.Instance.CharacterPath[charID].TotalCount;	
				
				_setShopDownCondition("ui_shop_down", Singleton<GameData>.Instance.CharacterPath[charID].TotalCount, -20f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.USD_1)
			{
				// USD_1 shows no condition text.
				shopDownConditionText.SetActive(false);
				shopDownConditionLabel.enabled = false;
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.PET)
			{
				// Icons are enabled by name, "buy_pet1", "buy_pet2" and so on, in the dictionary's
				// enumeration order. The gauge uses only the last pair enumerated.
				int count = 1;
				int haveCount = 0;
				int conditionCount = 0;
				Dictionary<GameData.PET_ID, int> petCondition = Singleton<GameData>.Instance.CharacterPath[charID].getPetCondition();
				foreach(KeyValuePair<GameData.PET_ID, int> pair in petCondition)
				{					
					string popIconName = Singleton<GameData>.Instance.getPetEvolutionIconName(pair.Key, pair.Value, true);
					string popIconId = "buy_pet" + count;
					
					GameObject.Find(popIconId).GetComponent<UISprite>().enabled = true;
					GameObject.Find(popIconId).GetComponent<UISprite>().spriteName = popIconName;

					haveCount = Singleton<UserData>.Instance.getPetLevel(pair.Key);
					// The target is one above the stored requirement: a requirement of 2 with the
					// pet at level 1 shows "1/3".
					conditionCount = pair.Value + 1;

					count++;
				}				

				_setShopDownCondition("ui_shop_down_pet", -1, -60f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.WEEK)
			{
				// Fixed target of 3, counted in the CONDITION_MAGICAN entry. The DAY branch uses 7
				// and CONDITION_KUNGFU the same way.
				int conditionCount = 3;
				int haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN];
				
				_setShopDownCondition("ui_shop_down_saturday", conditionCount, 50f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.DAY)
			{
				int conditionCount = 7;
				int haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU];
				
				_setShopDownCondition("ui_shop_down_day", conditionCount, -70f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.GAMEOVER)
			{
				// GAMEOVER progress is counted in the CONDITION_SPECIAL entry, against the
				// character's ConditionCount.
				int haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL];
				int conditionCount = selectInfo.ConditionCount;

				_setShopDownCondition("ui_shop_down_gameover", conditionCount, 65f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.CHAR_TITLE)
			{
				// Progress is the number of character titles obtained; the title icon is also
				// shown.
				int haveCount		= Singleton<UserData>.Instance.getCharacterTitleCount();
				int conditionCount	= selectInfo.ConditionCount;

				_setShopDownCondition("ui_shop_down_charactertitle", conditionCount, 225f, haveCount, conditionCount);
				shopCharTitleIcon.SetActive(true);
			}
			else if (selectInfo.unlockType == GameData.UNLOCK_TYPE.FURNITURE)
			{
				// Progress is the number of furniture items bought, against the character's
				// ConditionCount.
				int haveCount = Singleton<UserData>.Instance.getBuyFurnitureCount();
				int conditionCount = selectInfo.ConditionCount;

				_setShopDownCondition("ui_shop_down_furniture", conditionCount, 140f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_SILVER
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_GOLD
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_DIAMOND
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_RAINBOW
				|| selectInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_EMPEROR)
			{
				// Starts at EMPEROR, and the switch then picks the medal matching the unlock type.
				// Progress counts characters whose best has reached that medal, and the medal
				// sprite is shown next to the strip.
				GameData.MEDAL_TYPE popMedalType	= GameData.MEDAL_TYPE.EMPEROR;
				string popMedalSprite				= "icon_medal_emperor";

				switch(selectInfo.unlockType)
				{
					case GameData.UNLOCK_TYPE.MEDAL_SILVER:
						popMedalType		= GameData.MEDAL_TYPE.SILVER;
						popMedalSprite	= "icon_medal_silver";
						break;
					case GameData.UNLOCK_TYPE.MEDAL_GOLD:
						popMedalType		= GameData.MEDAL_TYPE.GOLD;
						popMedalSprite	= "icon_medal_gold";
						break;
					case GameData.UNLOCK_TYPE.MEDAL_DIAMOND:
						popMedalType		= GameData.MEDAL_TYPE.DIAMOND;
						popMedalSprite	= "icon_medal_diamond";
						break;
					case GameData.UNLOCK_TYPE.MEDAL_RAINBOW:
						popMedalType		= GameData.MEDAL_TYPE.RAINBOW;
						popMedalSprite	= "icon_medal_rainbow";
						break;
					case GameData.UNLOCK_TYPE.MEDAL_EMPEROR:
						popMedalType		= GameData.MEDAL_TYPE.EMPEROR;
						popMedalSprite	= "icon_medal_emperor";
						break;
				}

				int conditionCount = selectInfo.ConditionCount;
				int haveCount = Singleton<GameData>.Instance.getCharacterBestMedalCount(popMedalType);

				_setShopDownCondition("ui_shop_down_characterbest", conditionCount, 225f, haveCount, conditionCount);
				shopMedal.SetActive(true);
				shopMedal.GetComponent<UISprite>().spriteName = popMedalSprite;
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.MAP)
			{				
				// The map sprite and its progress counter are chosen by character group. A
				// character not listed keeps haveCount at 0 and leaves the map sprite as it was.
				int conditionCount = selectInfo.ConditionCount;

				shopMapCondition.SetActive(true);
				int haveCount = 0;
				switch(charID)
				{
					case GameData.CHAR_ID.CHAR_PRINCESS:
					case GameData.CHAR_ID.CHAR_KNIGHT:
					case GameData.CHAR_ID.CHAR_WIZARD:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_tower";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER];
						break;
					}
					case GameData.CHAR_ID.CHAR_HUNTER:
					case GameData.CHAR_ID.CHAR_WOLFGIRL:
					case GameData.CHAR_ID.CHAR_SORCERER:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_jungle";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE];
						break;
					}
					case GameData.CHAR_ID.CHAR_CYBORG:
					case GameData.CHAR_ID.CHAR_ALIEN:
					case GameData.CHAR_ID.CHAR_SPACECOP:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_future";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY];
						break;
					}
					case GameData.CHAR_ID.CHAR_WITCH:
					case GameData.CHAR_ID.CHAR_TROUBADO:
					case GameData.CHAR_ID.CHAR_SWORDMAN:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_beanstalk";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE];
						break;
					}
					case GameData.CHAR_ID.CHAR_TOMBOY:
					case GameData.CHAR_ID.CHAR_CUPID:
					case GameData.CHAR_ID.CHAR_SANTA:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_candy";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY];
						break;
					}
					case GameData.CHAR_ID.CHAR_MUMMY:
					case GameData.CHAR_ID.CHAR_ZOMBIE:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_cemetery";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY];
						break;
					}
					case GameData.CHAR_ID.CHAR_XIAN:
					case GameData.CHAR_ID.CHAR_CHINESEFAIRY:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_china";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA];
						break;
					}
					case GameData.CHAR_ID.CHAR_LITTLESNOWMAN:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_winter";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_WINTER];
						break;
					}
					case GameData.CHAR_ID.CHAR_MERCHANT:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_desert";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_DESERT];
						break;
					}
					case GameData.CHAR_ID.CHAR_LIFEGUARD:
					{
						shopMapCondition.GetComponent<UISprite>().spriteName = "Staircase_beach";
						haveCount = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_BEACH];
						break;
					}
				}
				
				_setShopDownCondition("ui_shop_down_characterbest", conditionCount, -60f, haveCount, conditionCount);
				// Runs after _setShopDownCondition, so the map sprite replaces the text sprite
				// that call just set.
				shopDownConditionText.SetActive(false);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.TIME)
			{
				// Time unlocks use their own label instead of _setShopDownCondition, so the gauge,
				// hidden by the reset, stays hidden.
				charShopUnlockTimeLabel.enabled = true;
				shopDownConditionText.GetComponent<UISprite>().spriteName = "ui_shop_down_time";
				shopDownConditionLabel.enabled = false;
				
				int conditionScore = selectInfo.ConditionCount;
				// Scores are in hundredths of a second. For example, 12345 gives 45 hundredths,
				// 123 % 60 = 3 seconds and 123 / 60 = 2 minutes, which reads "2:03.45".
				int conditionMs = conditionScore % 100;
				int conditionSs = (conditionScore/100) % 60;
				int conditionMm = (conditionScore/100) / 60;
				string conditionSsStr = conditionSs.ToString();
				if(conditionSs < 10)
					conditionSsStr = "0" + conditionSs;
				string conditionMsStr = conditionMs.ToString();
				if(conditionMs < 10)
					conditionMsStr = "0" + conditionMsStr;
				
				
				string haveTimeStr = string.Empty;
				// A TimeScore of 0 means no recorded time and shows dashes.
				if(Singleton<UserData>.Instance.TimeScore == 0)
				{
					haveTimeStr = "-:--.--";	
				}
				else
				{
					int haveMs = Singleton<UserData>.Instance.TimeScore % 100;
					int haveSs = (Singleton<UserData>.Instance.TimeScore/100) % 60;
					int haveMm = (Singleton<UserData>.Instance.TimeScore/100) / 60;				
					
					haveTimeStr = haveMm.ToString() + ":" + haveSs.ToString("00") + "." + haveMs.ToString("00");				
				}
				string conditionTimeStr = conditionMm.ToString() + ":" + conditionSsStr + "." + conditionMsStr;				
				charShopUnlockTimeLabel.text = haveTimeStr + "/" + conditionTimeStr;
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.WAVE)
			{
				int haveCount = Singleton<UserData>.Instance.WaveScore;
				int conditionCount = selectInfo.ConditionCount;
				
				_setShopDownCondition("ui_shop_down_wave", conditionCount, 70f, haveCount, conditionCount);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.THIEF)
			{
				// Both values are lowered by one before display. ThiefScore 3 against a condition
				// of 5 shows "2/4".
				int haveScore = Singleton<UserData>.Instance.ThiefScore - 1;
				int conditionScore = selectInfo.ConditionCount - 1;
				
				_setShopDownCondition("ui_shop_down_thief", conditionScore, 230f, haveScore, conditionScore);
			}
			else if(selectInfo.unlockType == GameData.UNLOCK_TYPE.MEGAVOLT)
			{				
				int haveScore = Singleton<UserData>.Instance.VoltScore;
				int conditionScore = selectInfo.ConditionCount;
				
				_setShopDownCondition("ui_shop_down_megavolt", conditionScore, 70f, haveScore, conditionScore);
			}
		}
	}
	
	/// <summary>
	/// Claims the random-character reward. It adds the next character to the random pool, restarts
	/// progress, plays a reward icon animation, picks the next reward or enters the max state, and
	/// saves everything. randomNextCharacter must have a value, because .Value throws
	/// InvalidOperationException on an empty Nullable; the claim button is shown only after
	/// selectCharacter or this method has set one.
	/// </summary>
	public void getRandomRawardTouch()
	{
		// Contains prevents duplicate pool entries if the same character is claimed twice.
		if(Singleton<UserData>.Instance.randomCharacterList.Contains(Singleton<UserData>.Instance.randomNextCharacter.Value) == false)
		{
			Singleton<UserData>.Instance.randomCharacterList.Add(Singleton<UserData>.Instance.randomNextCharacter.Value);
		}
		shopDownRandomButtonOn.SetActive(false);
		
		// setData only stages values; the single updateSaveData at the end writes them together.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_CHARACTER_LIST, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.randomCharacterList));
		
		// Measured after the add. For example, claiming the 5th of 12 owned characters gives
		// poolCount 5, so a new next reward is picked.
		int poolCount			= Singleton<UserData>.Instance.randomCharacterList.Count;
		int haveCount			= Singleton<UserData>.Instance.getHaveCharacterAmount();
		
		// The preview returns to the random character's base animation.
		Singleton<GameData>.Instance.GameManager.updateCharacterAniName(GameData.CHAR_ID.CHAR_RANDOM, 0);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().runStandardAnimation();
		
		shopDownRandomIcon.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].aniName.iconName;
		
		Singleton<UserData>.Instance.randomTotalCount = 0;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, Singleton<UserData>.Instance.randomTotalCount.ToString());
		
		GameObject obj = GameObject.Instantiate(randomRewardPrefab) as GameObject;
		obj.transform.parent = this.transform;
		
		// Copies sprite, scale and position from the reward sprite, so the animation starts
		// exactly where the reward was drawn.
		obj.GetComponent<UISprite>().spriteName = shopDownRandomReward.GetComponent<UISprite>().spriteName;
		obj.transform.localScale = shopDownRandomReward.transform.localScale;
		obj.transform.localPosition = shopDownRandomReward.transform.localPosition;
		
		// When the animation finishes, _initRandomRewardIcon destroys the icon; selectCharacter
		// also calls it if the player moves on first.
		obj.GetComponent<RandomRewardManager>().setAnimation(_initRandomRewardIcon);
		
		_randomRewardIcon = obj;
		_isActiveRandomRewardIcon = true;

		AnalyticsEventManager.getInstance().sendRandomCharacter(poolCount);
		
		if(poolCount < haveCount)
		{
			// A fresh target is taken for the larger pool, and the gauge restarts at 0 because
			// randomTotalCount was just reset.
			Singleton<UserData>.Instance.randomNextCharacter = Singleton<GameData>.Instance.getRandomNextCharacter();
			
			shopDownRandomButton.SetActive(false);
			shopDownRandomButtonOff.SetActive(true);
			
			int newMaxCount = Singleton<GameData>.Instance.getRandomTotal(Singleton<UserData>.Instance.randomCharacterList.Count);
			shopDownRandomReward.spriteName = Singleton<GameData>.Instance.CharacterPath[Singleton<UserData>.Instance.randomNextCharacter.Value].aniName.iconName;
			shopDownRandomTotalLabel.text = newMaxCount.ToString();
			
			int newNowCount = Singleton<UserData>.Instance.randomTotalCount;
			
			shopDownRandomGauge.fillAmount = ((float)newNowCount / (float)newMaxCount);
			string newrandomLabel = newNowCount.ToString() + "/" + newMaxCount.ToString();
			
			shopDownRandomLabel.text = newrandomLabel;
		}
		else
		{
			// Every owned character is in the pool. Clearing the next reward means the save below
			// stores the empty string that Nullable.ToString returns for no value.
			Singleton<UserData>.Instance.randomNextCharacter = null;
			shopDownRandomButtonOff.SetActive(false);
			shopDownRandomButton.SetActive(false);
			shopDownRandomReward.enabled = false;
			shopDownRandomButtonMax.SetActive(true);
		}
			
		// Refreshes the "(pool/owned)" count in the name label.
		_updateCharacterName(Singleton<GameData>.Instance.SelectCharacter, 0);	
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, Singleton<UserData>.Instance.randomNextCharacter.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Hides the bottom condition strip and the lock overlay; it is used for characters bought with
	/// gems or shown with a special panel.
	/// </summary>
	void _hideCharacterShopBottom()
	{
		GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
		shopDownConditionText.SetActive(false);
		shopDownConditionLabel.enabled = false;
		
		shopDownLock.SetActive(false);
	}

	/// <summary>
	/// Moves one character left. It works only while the UI scene is UI_SHOP, and a tap that closes
	/// a confirm panel moves nothing.
	/// </summary>
	public void onShopLeftButtonTouch()
	{
		if(Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP)
			return;

		if(_initActiveBuyButton() == true)
			return;

		_characterSequence--;
		
		// Skips inactive characters. A sequence that matches no character resolves to
		// CHAR_SALESMAN, which counts as active, so the loop ends at any gap.
		while(_isActiveCharacter(_characterSequence) == false)
		{
			_characterSequence--;
		}
		
		// The loop itself never wraps; values below 1 jump to 274, the CHAR_NON placeholder slot
		// in getCharacterID.
		if (_characterSequence < 1)		// 개발 오픈 이후, 최저값 처리
		{
			_characterSequence = 274;
		}

		Singleton<GameData>.Instance.SelectCharacter = getCharacterID(_characterSequence);

		// Each character reopens on the skin last committed for it.
		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;

		selectCharacter(Singleton<GameData>.Instance.SelectCharacter);	
	}
	
	/// <summary>
	/// CHAR_NON, CHAR_SALESMAN and CHAR_RANDOM count as active without reading their isActive flag,
	/// so carousel stepping always stops on them.
	/// </summary>
	bool _isActiveCharacter(int sequence)
	{
		GameData.CHAR_ID popCharId = getCharacterID(sequence);
		
		if( popCharId == GameData.CHAR_ID.CHAR_NON 
			|| popCharId == GameData.CHAR_ID.CHAR_SALESMAN
			|| popCharId == GameData.CHAR_ID.CHAR_RANDOM)
		{
			return true;
		}
				
		return Singleton<GameData>.Instance.CharacterPath[popCharId].isActive;
	}
	
	/// <summary>
	/// Moves one character right, with the same scene and confirm-panel guards as the left arrow.
	/// </summary>
	public void onShopRightButtonTouch()
	{		
		if(Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP)
			return;

		if(_initActiveBuyButton() == true)
			return;

		_characterSequence++;
		
		while(_isActiveCharacter(_characterSequence) == false)
		{
			_characterSequence++;
		}

		// Above 274 the carousel wraps to 1, or to 2 when CHAR_RANDOM's isActive is false.
		// Sequence 274 itself is reached and shows the placeholder first.
		if (_characterSequence > 274)  // 개발 오픈 이후, 최고값 처리
		{
			if (Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].isActive == true)
			{
				_characterSequence = 1;
			}
			else
			{
				_characterSequence = 2;
			}
		}

		Singleton<GameData>.Instance.SelectCharacter = getCharacterID(_characterSequence);

		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;

		selectCharacter(Singleton<GameData>.Instance.SelectCharacter);	
	}
	
	/// <summary>
	/// Maps a carousel sequence to a character by scanning CharacterPath linearly. 274 is hardwired
	/// to CHAR_NON. With duplicate sequences the first entry enumerated wins, and an unmatched
	/// sequence returns CHAR_SALESMAN.
	/// </summary>
	public GameData.CHAR_ID getCharacterID(int sequence)
	{			
		if(sequence == 274) return GameData.CHAR_ID.CHAR_NON;
		
		foreach(KeyValuePair<GameData.CHAR_ID, GameData.CharacterAniInfo> pair in Singleton<GameData>.Instance.CharacterPath)
		{
			if(pair.Value.sequence == sequence)
			{
				return pair.Key;
			}
		}
		
		return GameData.CHAR_ID.CHAR_SALESMAN;
	}

	/// <summary>
	/// Closes the coin confirm panel, shows the sale badge again, and restarts the arrow fade
	/// tweens that onSelectButtonTouch stopped.
	/// </summary>
	public void hideShopBuyButton()
	{
		isActiveShopBuyButton = false;
		shopBuyPanel.SetActive(false);
		charShopSale.SetActive(true);
		
		GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = true;
	}

	/// <summary>
	/// Same as hideShopBuyButton, for the gem/ticket panel.
	/// </summary>
	public void hideShopBuyGemButton()
	{
		isActiveShopBuyGemButton = false;
		shopBuyGemPanel.SetActive(false);
		charShopSale.SetActive(true);
		
		GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = true;
	}
	
	/// <summary>
	/// Coin confirm button. It charges the character's base price; affordability was already
	/// checked before the panel opened.
	/// </summary>
	void onShopBuyButton()
	{
		GameData.CharacterAniInfo selectInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
		
		_buyCharacter(Singleton<GameData>.Instance.SelectCharacter, GameData.MONEY_TYPE.GOLD, selectInfo.price);
		hideShopBuyButton();
	}
	
	/// <summary>
	/// Gem confirm button, also used for skin tickets. The base skin costs the character's price;
	/// other skins cost their unlockCount, unless a skin ticket is held, in which case the ticket
	/// is passed and _buyCharacter charges no gems.
	/// </summary>
	void onShopBuyGemButton()
	{
		int popPrice = 0;
		GameData.TICKET_ID? popTicketID = null;
		if (_selectedSkinIndex == 0)
		{
			popPrice = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].price;
		}
		else
		{
			popPrice = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[_selectedSkinIndex].unlockCount;
		
			if(Singleton<UserData>.Instance.getTicketCount(GameData.TICKET_ID.SKIN) > 0)
			{
				popTicketID = GameData.TICKET_ID.SKIN;
			}
		}
		
		_buyCharacter(Singleton<GameData>.Instance.SelectCharacter, GameData.MONEY_TYPE.GEM, popPrice, popTicketID);
		hideShopBuyGemButton();
	}
	
	/// <summary>
	/// Callback run by the unlock popup when its animation ends. It plays the character's voice and
	/// the buy sound (the latter only when Music is on), shows the unlock-get animation, and
	/// rebuilds the view so the bought item appears unlocked.
	/// </summary>
	void _completeBuyCharacter()
	{
		Singleton<GameData>.Instance.playCharacterSound(_buyCharacterID, _selectedSkinIndex, true);

		if(Singleton<GameData>.Instance.Music == true)
			_audio.PlayOneShot(SoundBuy);
		
		GameObject obj = GameObject.Instantiate(Singleton<GameData>.Instance.spriteMgr.getPrefab("unlockGetAnimationPrefab")) as GameObject;	
		obj.transform.parent = this.transform;
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.localPosition = new Vector3(0f, -240f, 0f);
		obj.GetComponent<UnlockGetAnimationManager>().initUnlockGetAnimation();

		// Uses _buyCharacterID, which _buyCharacter has assigned by the time the popup calls back.
		selectCharacter(_buyCharacterID);
	}
	
	/// <summary>
	/// Deducts the cost, records the unlock, refreshes the balance label and starts the unlock
	/// popup, whose callback is _completeBuyCharacter. A ticket, when given, takes priority over
	/// moneyType. If the ticket count is 0, nothing is charged or unlocked and no popup appears.
	/// Balances are not checked here.
	/// </summary>
	void _buyCharacter(GameData.CHAR_ID charID, GameData.MONEY_TYPE moneyType, int price, GameData.TICKET_ID? ticketID = null)
	{
		if(ticketID != null)
		{
			int haveTicketCount = Singleton<UserData>.Instance.getTicketCount(ticketID.Value);
			if(haveTicketCount > 0)
			{
				// A ticket unlocks only a non-base skin; either way one ticket is spent.
				if(ticketID.Value == GameData.TICKET_ID.SKIN && _selectedSkinIndex != 0)
				{
					Singleton<UserData>.Instance.updateSkinUnlock(charID, _selectedSkinIndex);
				}
				
				Singleton<UserData>.Instance.setTicketCount(ticketID.Value, haveTicketCount - 1);

				AnalyticsEventManager.getInstance().sendAnalyticsFirstBuy(GameData.ANALYTICS_FIRST_BUY.skin);
				AnalyticsEventManager.getInstance().sendAnalyticsBuySkin(Singleton<GameData>.Instance.CharacterPath[charID].skinList[_selectedSkinIndex].aniName.name);
				AndroidPluginManager.GetInstance().AndroidIGAWorksFirstTimeEvent("buy_character");
				
				GameObject obj = GameObject.Instantiate(Singleton<GameData>.Instance.spriteMgr.getPrefab("unlockAnimationPopupPrefab")) as GameObject;
				obj.transform.parent = this.transform;
				
				obj.transform.localScale = new Vector3(1f, 1f, 1f);
				obj.transform.localPosition = new Vector3(0f, 0f, 0f);
				
				obj.GetComponent<UnlockAnimationPopupManager>().initUnlockAnimationPopup(UnlockAnimationManager.UNLOCK_ANIMATION_TYPE.COIN, _completeBuyCharacter);
			}
		}
		else if(moneyType == GameData.MONEY_TYPE.GOLD)
		{
			// Subtracts without a lower bound. onSelectButtonTouch opened the panel only when
			// coinCount covered the price.
			Singleton<UserData>.Instance.coinCount -= price;
			Singleton<UserData>.Instance.updateCoinCount(true);
			
			Singleton<UserData>.Instance.updateCharUnlock(charID, true);
			
			// The coin label is looked up by name ("shop_coin") rather than through the coinLabel
			// field.
			GameObject.Find("shop_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();

			AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_character, System.Convert.ToInt32(charID));
			AnalyticsEventManager.getInstance().sendAnalyticsFirstBuy(GameData.ANALYTICS_FIRST_BUY.character);
			AndroidPluginManager.GetInstance().AndroidIGAWorksFirstTimeEvent("buy_character");

			GameObject obj = GameObject.Instantiate(Singleton<GameData>.Instance.spriteMgr.getPrefab("unlockAnimationPopupPrefab")) as GameObject;
			obj.transform.parent = this.transform;
			
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			obj.transform.localPosition = new Vector3(0f, 0f, 0f);
			
			obj.GetComponent<UnlockAnimationPopupManager>().initUnlockAnimationPopup(UnlockAnimationManager.UNLOCK_ANIMATION_TYPE.COIN, _completeBuyCharacter);
		}
		else if(moneyType == GameData.MONEY_TYPE.GEM)
		{
			Singleton<UserData>.Instance.gemCount -= price;
			Singleton<UserData>.Instance.updateGemCount(true);

			// With skin 0 the whole character is unlocked; otherwise only the selected skin is.
			if (_selectedSkinIndex == 0)
			{
				Singleton<UserData>.Instance.updateCharUnlock(charID, true);

				if (charID == GameData.CHAR_ID.CHAR_ANIMAL)
				{
					AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.shop_animal);
					AnalyticsEventManager.getInstance().sendAnalyticsFirstBuy(GameData.ANALYTICS_FIRST_BUY.animal);
				}
				AndroidPluginManager.GetInstance().AndroidIGAWorksFirstTimeEvent("buy_character");
			}
			else
			{
				Singleton<UserData>.Instance.updateSkinUnlock(charID, _selectedSkinIndex);

				AnalyticsEventManager.getInstance().sendAnalyticsBuySkin(Singleton<GameData>.Instance.CharacterPath[charID].skinList[_selectedSkinIndex].aniName.name);
				AnalyticsEventManager.getInstance().sendAnalyticsFirstBuy(GameData.ANALYTICS_FIRST_BUY.skin);
				AndroidPluginManager.GetInstance().AndroidIGAWorksFirstTimeEvent("buy_skin");
			}
			
			GameObject.Find("shop_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
			
			GameObject obj = GameObject.Instantiate(Singleton<GameData>.Instance.spriteMgr.getPrefab("unlockAnimationPopupPrefab")) as GameObject;
			obj.transform.parent = this.transform;
			
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			obj.transform.localPosition = new Vector3(0f, 0f, 0f);
			
			obj.GetComponent<UnlockAnimationPopupManager>().initUnlockAnimationPopup(UnlockAnimationManager.UNLOCK_ANIMATION_TYPE.GEM, _completeBuyCharacter);
		}
		
		// Set after the popup has been created; _completeBuyCharacter reads it when the popup
		// calls back.
		_buyCharacterID = charID;
	}
	
	/// <summary>
	/// Must run before the other shop methods. It caches the audio source, seeds the carousel
	/// position from the selected character, prepares the player preview, fills the balance labels
	/// and builds the mode-specific score header.
	/// </summary>
	public void initCharacterShop()
	{
		_audio = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().GetComponent<AudioSource>();
		_characterSequence = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].sequence;
		
		// Clears the preview player's lock state and registers its sprite-change event.
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setIsLock(false);
		Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setSpriteChangedEvent();

		CoinBuyLabel.SetActive(false);
		
		coinLabel.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		gemLabel.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
		gemLabel.GetComponent<UILabel>().color = Color.white;
		// Stops any running colour tween on the gem label; the label was set back to white just
		// above.
		gemLabel.GetComponent<TweenColor>().enabled = false;

		_updateShopScore(ShopCharacterTop, charShopBestLabel, charShopTotalLabel);
	}
	
	/// <summary>
	/// Builds the top score area for the selected game mode. Most modes set a header sprite and
	/// fill bestLabel with their own score and totalLabel with TotalScore. DRAGON, BATTLE and TEAM
	/// replace the labels with their own widgets. Any mode not listed, other than DRAGON and
	/// BATTLE, counts as normal and gets the medal layout.
	/// </summary>
	void _updateShopScore(GameObject topBg, UILabel bestLabel, UILabel totalLabel)
	{
		bool ismedalActive = false;

		CharShopThiefStageIcon.enabled = false;
		CharShopRelayLevelIcon.enabled = false;

		ShopCharacterTopDragon.SetActive(false);
		ShopCharacterTopStage.SetActive(false);
		ShopCharacterTeamMode.SetActive(false);

		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_timemode";
			_updateTimeModeScore(bestLabel, totalLabel);
		}	
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_wavemode";
			_updateWaveModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_thiefmode";
			CharShopThiefStageIcon.enabled = true;
			_updateThiefModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_megavoltmode";
			_updateMegavoltModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_hardmode";
			_updateHardModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
		{
			CharShopRelayLevelIcon.enabled = true;

			// The best relay level is lowered by one, but never below 0, to index the relay table:
			// relayBest 5 reads entry 4, and 0 reads entry 0. The icon shows that entry's
			// character and skin.
			int selectRelayLevel = Singleton<UserData>.Instance.relayBest;
			if(selectRelayLevel > 0)
			{
			   	selectRelayLevel--;
			}
			GameData.RelayCharacterInfo relayInfo = Singleton<GameData>.Instance.getRelayCharacterInfo(selectRelayLevel);
			GameData.CHAR_ID selectCharID = relayInfo.charID;
			int selectSkinIndex = relayInfo.skinIndex;

			CharShopRelayLevelIcon.spriteName = Singleton<GameData>.Instance.CharacterPath[selectCharID].skinList[selectSkinIndex].aniName.iconName;

			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_relay";
			_updateRelayModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.STAGE)
		{		
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_stage";
			_updateStageModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TORCH)
		{		
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_night";
			_updateTorchModeScore(bestLabel, totalLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TEAM)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_team";
			_updateTeamModeScore(bestLabel);
		}
		else if(Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.DRAGON 
			&& Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.BATTLE)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_stop_top_normal";
			_updateNormalModeScore(bestLabel, totalLabel);

			// Only the normal layout uses the medal header together with the best panel.
			ismedalActive = true;
		}

		bestLabel.enabled = true;
		totalLabel.enabled = true;

		if(ismedalActive == true)
		{
			ShopCharacterTop.SetActive(false);
			ShopCharacterTopMedal.SetActive(true);

			shopBestPanel.SetActive(true);

			// The medal header pushes the title and score labels higher than the plain layout
			// below does.
			shopTitle.transform.localPosition = new Vector3(0f, 440f, 0f);
			bestLabel.transform.localPosition = new Vector3(290f, 263f, 0f);
			totalLabel.transform.localPosition = new Vector3(290f, 190f, 0f);
		}
		else
		{
			ShopCharacterTop.SetActive(false);
			ShopCharacterTopMedal.SetActive(false);

			// These modes show their own widget and hide both score labels.
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
			{
				ShopCharacterTopDragon.SetActive(true);
				ShopCharacterTopDragon.GetComponent<DragonModeUIManager>().updateDragonModeUI(Singleton<UserData>.Instance.dragonCharacterID);

				bestLabel.enabled = false;
				totalLabel.enabled = false;
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
			{
				ShopCharacterTopStage.SetActive(true);
				ShopCharacterTopStage.GetComponent<BattleModeUIManager>().initStageMode();

				bestLabel.enabled = false;
				totalLabel.enabled = false;
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TEAM)
			{
				ShopCharacterTeamMode.SetActive(true);
				ShopCharacterTeamMode.GetComponent<ShopTeamModeUIManager>().initTeamModeUI(Singleton<UserData>.Instance.TeamScore, true, false);

				bestLabel.enabled = false;
				totalLabel.enabled = false;
			}
			else
			{
				// Plain layout for the remaining modes; the best panel is hidden because it
				// applies only to NORMAL mode.
				ShopCharacterTop.SetActive(true);

				shopBestPanel.SetActive(false);

				shopTitle.transform.localPosition = new Vector3(0f, 430f, 0f);
				bestLabel.transform.localPosition = new Vector3(290f, 231f, 0f);
				totalLabel.transform.localPosition = new Vector3(290f, 159f, 0f);
			}
		}
	}
	
	void _updateMegavoltModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.VoltScore.ToString();					
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}

	void _updateHardModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.HardScore.ToString();					
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updateRelayModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.relayBest.ToString();					
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updatePlanetModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.planetBest.ToString();					
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updateNormalModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();					
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updateStageModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<GameData>.Instance.getStageModeStar().ToString();	
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updateTorchModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.TorchScore.ToString();		
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();	
	}
	
	void _updateTeamModeScore(UILabel bestLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.TorchScore.ToString();
	}

	void _updateZombieModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.ZombieScore.ToString();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	
	void _updateWaveModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.WaveScore.ToString();		
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();		
	}
	
	void _updateThiefModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString();			
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();			
	}
	
	/// <summary>
	/// Shows the best time in the same hundredths format as the TIME unlock, with dashes for 0. For
	/// example, 6005 gives 5 hundredths, 60 % 60 = 0 seconds and 1 minute, which reads "1:00.05".
	/// </summary>
	void _updateTimeModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		int haveScore = Singleton<UserData>.Instance.TimeScore;
		
		if(haveScore == 0)
		{
			bestLabel.text = "-:--.--";		
		}
		else
		{
			int haveMs = haveScore % 100;
			int haveSs = (haveScore / 100) % 60;
			int haveMm = (haveScore / 100) / 60;
			string haveSsStr = haveSs.ToString();
			if(haveSs < 10)
				haveSsStr = "0" + haveSs;
			string haveMsStr = haveMs.ToString();
			if(haveMs < 10)
				haveMsStr = "0" + haveMsStr;
			string scoreText = haveMm.ToString() + ":" + haveSsStr + "." + haveMsStr;
			bestLabel.text = scoreText;
		}
		
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
}
