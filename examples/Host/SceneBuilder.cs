/*
 * Builds the objects, fills their fields, and activates the GameMgr and UI roots only at the end
 * of Build. OpenCharacterShop clones the shop template that Build made, so it must run after
 * Build. Child creates a named object with components, and Prefab puts one under the inactive
 * holder and wires it. Wire fills the public reference fields still left empty through reflection.
 * buildCharacterShop creates the shop's parts from a parent table and a self-recursive lookup that
 * builds each parent before its children. The static fields hold the state shared between these
 * calls and with Commands.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code the scene that Unity would load: the camera, the GameMgr object with the player,
/// pet and buttons, the UI root with its panels, and the prefabs that the UI root and the shop
/// hand out. Public fields of each script that point to scene objects are filled with child
/// objects named after the field (with the component the field's type asks for), as the editor's
/// references would be. Roots are built inactive and then switched on, so Awake runs once every
/// reference is in place.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Set by Build; OpenCharacterShop parents the shop under it, and Commands.PrintScreen starts
    /// from it.
    /// </summary>
    public static GameObject UIRoot;
    /// <summary>
    /// A template under the inactive holder; each OpenCharacterShop call clones it.
    /// </summary>
    public static GameObject CharacterShopPrefab;

    /// <summary>
    /// This holder stays inactive, so the templates under it never wake; only their clones do.
    /// </summary>
    private static GameObject _prefabs;

    public static void Build()
    {
        // Prefab, Items and buildCharacterShop parent objects to the holder, so Build creates it
        // first.
        _prefabs = new GameObject("Prefabs");
        _prefabs.SetActive(false);

        // Camera and SoundManager are created active, so they wake right away, before the GameMgr
        // and UI roots are activated.
        new GameObject("Camera").AddComponent<UICamera>();
        new GameObject("SoundManager").AddComponent<SoundManager>();

        // GameMgr with the player, the pet, the in-game buttons and the stage.
        GameObject gameMgrObj = new GameObject("GameMgr");
        gameMgrObj.SetActive(false);
        gameMgrObj.AddComponent<AudioSource>();
        GameMgr gameMgr = gameMgrObj.AddComponent<GameMgr>();
        gameMgr.Player = Child(gameMgrObj, "Player", typeof(tk2dSpriteAnimator), typeof(PlayerMove));
        // SpeedEffect hangs under the player, not directly under GameMgr.
        gameMgr.Player.GetComponent<PlayerMove>().SpeedEffect = Child(gameMgr.Player, "SpeedEffect", typeof(tk2dSpriteAnimator));
        gameMgr.Pet = Child(gameMgrObj, "Pet", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(PetMove));
        gameMgr.DungeonBoss = Child(gameMgrObj, "DungeonBoss", typeof(BossZombiePlayerMove));
        gameMgr.UpButton = Child(gameMgrObj, "UpButton", typeof(UISprite), typeof(ButtonAnimationManager));
        gameMgr.TurnButton = Child(gameMgrObj, "TurnButton", typeof(UISprite), typeof(ButtonAnimationManager));
        gameMgr.stageObj = Child(gameMgrObj, "stage", typeof(StageMgr));
        // Items numbers its children from 1, so this creates dropObject1 to dropObject3.
        gameMgr.stageObj.GetComponent<StageMgr>().dropObjectList = Items<UISprite>(gameMgr.stageObj, "dropObject", 3);
        // buttonName forms sprite names in setButtonAtlas, such as "ui_button_up", or
        // "ui_button_up_" plus the skin's animation name.
        gameMgr.UpButton.GetComponent<ButtonAnimationManager>().buttonName = "up";
        gameMgr.TurnButton.GetComponent<ButtonAnimationManager>().buttonName = "turn";

        // UI root with the main menu, the in-game UI and the title effect.
        UIRoot = new GameObject("UI Root");
        UIRoot.SetActive(false);
        UISpriteMgr spriteMgr = UIRoot.AddComponent<UISpriteMgr>();
        spriteMgr.MainUI = Child(UIRoot, "MainUI", typeof(MainUIManager));
        spriteMgr.MainUI.GetComponent<MainUIManager>().MainUICoin = Child(spriteMgr.MainUI, "MainUICoin", typeof(UILabel));
        spriteMgr.GameUI = Child(UIRoot, "GameUI", typeof(GameUIManager));
        // GameUI starts hidden, so the main menu is what shows after activation.
        spriteMgr.GameUI.SetActive(false);
        spriteMgr.eventButton = Child(UIRoot, "eventButton", typeof(UISprite));
        spriteMgr.eventButtonNew = Child(spriteMgr.eventButton, "eventButtonNew", typeof(NewEffectManager));
        spriteMgr.gameTopPanel = Child(UIRoot, "gameTopPanel");
        spriteMgr.sharePanel = Child(UIRoot, "sharePanel", typeof(ShareUIManager));
        spriteMgr.sharePanel.SetActive(false);
        GameObject title = Child(UIRoot, "unlockCharacterTitle", typeof(UIPanel), typeof(UnlockCharacterTitleManager));
        spriteMgr.unlockCharacterTitle = title.GetComponent<UnlockCharacterTitleManager>();
        title.SetActive(false);
        // ConnectPanel sits under the UI root but belongs to GameMgr; it gets a named sprite and
        // starts hidden.
        gameMgr.ConnectPanel = Child(UIRoot, "ConnectPanel", typeof(UISprite));
        gameMgr.ConnectPanel.GetComponent<UISprite>().spriteName = "ui_connecting";
        gameMgr.ConnectPanel.SetActive(false);
        // GameMgr holds the GameUIManager component, not the GameUI object.
        gameMgr.gameUIManager = spriteMgr.GameUI.GetComponent<GameUIManager>();

        spriteMgr.prefabList = new GameObject[]
        {
            Prefab("unlockAnimationPopupPrefab", typeof(UnlockAnimationPopupManager)),
            Prefab("unlockGetAnimationPrefab", typeof(UnlockGetAnimationManager)),
            Prefab("takePicturePrefab", typeof(TakePictureManager)),
        };
        // The array has one slot per UI_TYPE member, indexed by the enum's integer value; types
        // not set below stay null.
        spriteMgr.uiPrefabList = new GameObject[Enum.GetValues(typeof(GameData.UI_TYPE)).Length];
        setUIPrefab(spriteMgr, GameData.UI_TYPE.UNLOCK, OpeningPopup(Prefab("UnlockPopup", typeof(UnlockPopupManager))));
        // The reward popup is made with Child rather than Prefab, so its three fields are set by
        // hand before Wire runs.
        GameObject rewardPopup = Child(_prefabs, "UnlockRewardPopup", typeof(UnlockRewardPopupManager));
        UnlockRewardPopupManager reward = rewardPopup.GetComponent<UnlockRewardPopupManager>();
        reward.unlockEffect = Child(rewardPopup, "unlockEffect", typeof(tk2dSpriteAnimator));
        reward.characterAnimation = Child(rewardPopup, "characterAnimation", typeof(tk2dSpriteAnimator), typeof(CharacterAnimationManager));
        reward.petAnimation = Child(rewardPopup, "petAnimation", typeof(tk2dSpriteAnimator), typeof(PetAnimationManager));
        // Wire skips fields that are already non-null, so it fills only what the lines above left
        // empty.
        Wire(rewardPopup);
        setUIPrefab(spriteMgr, GameData.UI_TYPE.UNLOCK_REWARD, OpeningPopup(rewardPopup));
        setUIPrefab(spriteMgr, GameData.UI_TYPE.REVIEW, Prefab("ReviewPopup", typeof(ReviewPopupManager)));
        setUIPrefab(spriteMgr, GameData.UI_TYPE.REVIVE, Prefab("RevivePopup", typeof(RevivePopupManager)));
        GameObject gemShop = Prefab("GemShop", typeof(GemShopManager));
        // The gem shop gets labels pack1 to pack5, and the coin shop pack1 to pack3.
        gemShop.GetComponent<GemShopManager>().packLabels = Items<UILabel>(gemShop, "pack", 5);
        setUIPrefab(spriteMgr, GameData.UI_TYPE.GEM_SHOP, gemShop);
        GameObject coinShop = Prefab("CoinShop", typeof(CoinShopManager));
        coinShop.GetComponent<CoinShopManager>().packLabels = Items<UILabel>(coinShop, "pack", 3);
        setUIPrefab(spriteMgr, GameData.UI_TYPE.COIN_SHOP, coinShop);
        setUIPrefab(spriteMgr, GameData.UI_TYPE.COLLECTION, Prefab("CharacterCollection", typeof(CharacterCollectionManager)));
        GameObject weekly = Prefab("WeeklySelectPopup", typeof(UISprite));
        weekly.GetComponent<UISprite>().spriteName = "ui_weekly_select";
        setUIPrefab(spriteMgr, GameData.UI_TYPE.WEEKLY_SELECT, weekly);

        // The shop template is built and wired inside buildCharacterShop, before the two roots are
        // wired below.
        CharacterShopPrefab = buildCharacterShop();

        // Wiring runs after every field set by hand, so it never replaces them.
        Wire(gameMgrObj);
        Wire(UIRoot);
        // Badges and highlights start hidden until the game shows them.
        foreach (GameObject root in new[] { UIRoot, _prefabs })
        {
            foreach (NewEffectManager badge in root.GetComponentsInChildren<NewEffectManager>(true))
                badge.hideAnimation();
        }
        CharacterShopManager shop = CharacterShopPrefab.GetComponent<CharacterShopManager>();
        // These are hidden on the template, so each opened shop starts with them off.
        shop.charShopCoinOn.SetActive(false);
        shop.charShopGemOn.SetActive(false);
        // Activation comes last, with GameMgr before the UI root.
        gameMgrObj.SetActive(true);
        UIRoot.SetActive(true);
    }

    /// <summary>Opens the character shop the way the main menu does.</summary>
    public static CharacterShopManager OpenCharacterShop()
    {
        // CharacterShopPrefab is null until Build has run.
        GameObject shopObj = GameObject.Instantiate(CharacterShopPrefab) as GameObject;
        // Renaming drops Unity's "(Clone)" suffix, so commands can reach the shop as
        // CharacterShop.
        shopObj.name = "CharacterShop";
        shopObj.transform.parent = UIRoot.transform;
        CharacterShopManager shop = shopObj.GetComponent<CharacterShopManager>();
        // With this set, PrintScreen's header reports UI_SHOP.
        Singleton<GameData>.Instance.ChangeUI = true;
        Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
        shop.initCharacterShop();
        shop.updateCharacterShop();
        return shop;
    }

    private static GameObject buildCharacterShop()
    {
        // Parented under the inactive holder, the shop stays a template.
        GameObject shopObj = Child(_prefabs, "CharacterShop", typeof(CharacterShopManager));
        CharacterShopManager shop = shopObj.GetComponent<CharacterShopManager>();
        // The title popup is a separate template referenced by charTitleUIPrefab, and its row
        // object is titleItem with named children.
        GameObject titlePopup = Child(_prefabs, "CharacterTitlePopup", typeof(CharacterTitlePopupManager));
        GameObject row = Child(titlePopup, "titleItem", typeof(CharacterTitleIconManager));
        titlePopup.GetComponent<CharacterTitlePopupManager>().titleItem = row;
        Child(row, "progressLabel", typeof(UILabel));
        Child(row, "rewardButton", typeof(UISprite));
        Child(row, "rewardLabel", typeof(UILabel));
        Child(row, "selectMark", typeof(UISprite)).GetComponent<UISprite>().spriteName = "selectMark";
        Wire(titlePopup);
        shop.charTitleUIPrefab = titlePopup;
        shop.randomRewardPrefab = Prefab("RandomRewardIcon", typeof(UISprite), typeof(RandomRewardManager));

        // Objects the shop looks up by name, and the panels that hold its other objects.
        Dictionary<string, GameObject> parts = new Dictionary<string, GameObject>();
        // Each entry reads "parent:child,child". Parents can be nested, so shopDownRandomGauge
        // ends up under shopDownRandomGaugeBg, shopDownRandomPanel, shopDownPanel and then the
        // shop.
        string[] layout =
        {
            "ShopCharacterTop:CharShopThiefStageIcon,CharShopRelayLevelIcon",
            "ShopName:characterNameLabel",
            "charTitleButton:shopCharTitleAnimation",
            "shopSpecialPanel:shopSpecialText",
            "shopBestPanel:shopBestMedal,shopBestLabel",
            "charShopSalePanel:charShopSale,charShopSaleAnimation,charShopSaleLabel",
            "charShopNewPanel:charShopNewAnimation",
            "select:CoinBuyLabel",
            "shopDownPanel:shopDown,shopDownSkinPanel,shopDownLock,shopDownGaugeBg,ShopConditionPanel,ShopConditionCountPanel,shopMapCondition,shopDownConditionText,shopDownConditionLabel,charShopUnlockTimeLabel,shopDownRandomPanel",
            "shopDownGaugeBg:shopDownGauge,shopDownConditionGaugeLabel",
            "shopDownRandomPanel:shopDownRandomIcon,shopDownRandomGaugeBg,shopDownRandomButton,shopDownRandomButtonOff,shopDownRandomButtonMax,shopDownRandomReward,shopDownRandomLabel,shopDownRandomTotalLabel",
            "shopDownRandomGaugeBg:shopDownRandomGauge",
            "shopDownRandomButton:shopDownRandomButtonOn",
        };
        // parentOf maps each child to its parent; a child listed twice keeps the parent from the
        // later line.
        Dictionary<string, string> parentOf = new Dictionary<string, string>();
        foreach (string line in layout)
        {
            string[] split = line.Split(':');
            foreach (string child in split[1].Split(','))
                parentOf[child] = split[0];
        }
        // These component lists replace the default that part derives from the field type; the
        // first type in a list decides whether a sprite name is set.
        Dictionary<string, Type[]> extra = new Dictionary<string, Type[]>
        {
            { "coinLabel", new[] { typeof(UILabel) } },
            { "gemLabel", new[] { typeof(UILabel), typeof(TweenColor) } },
            { "CoinBuyLabel", new[] { typeof(UILabel) } },
            { "ShopCharacterTop", new[] { typeof(UISprite) } },
            { "ShopCharacterTopDragon", new[] { typeof(DragonModeUIManager) } },
            { "ShopCharacterTopStage", new[] { typeof(BattleModeUIManager) } },
            { "ShopCharacterTeamMode", new[] { typeof(ShopTeamModeUIManager) } },
            { "characterTitlePanel", new[] { typeof(CharacterTitleIconManager) } },
            { "shopCollectionNewAnimation", new[] { typeof(NewEffectManager) } },
            { "shopCharTitleAnimation", new[] { typeof(NewEffectManager) } },
            { "charShopSaleAnimation", new[] { typeof(SaleAnimationManager) } },
            { "charShopNewAnimation", new[] { typeof(NewAnimationManager) } },
            { "favoritePopup", new[] { typeof(FavoritePopupManager) } },
            { "select", new[] { typeof(UISprite) } },
            { "shopDown", new[] { typeof(UISprite) } },
            { "left_on", new[] { typeof(UISprite), typeof(TweenAlpha) } },
            { "right_on", new[] { typeof(UISprite), typeof(TweenAlpha) } },
            { "buy_pet1", new[] { typeof(UISprite) } },
            { "buy_pet2", new[] { typeof(UISprite) } },
        };
        // Object names that differ from field names; for example, the coinLabel field gets an
        // object named shop_coin.
        Dictionary<string, string> renamed = new Dictionary<string, string> { { "coinLabel", "shop_coin" }, { "gemLabel", "shop_gem" } };

        // The delegate is declared null first, so it can call itself to build parents.
        Func<string, GameObject> part = null;
        part = delegate (string fieldName)
        {
            GameObject obj;
            // Each name is built once, so a name reached both as a parent and as a field yields
            // one object.
            if (parts.TryGetValue(fieldName, out obj))
                return obj;
            string parentName;
            // The parent is built first, recursively; names with no parent entry go directly under
            // the shop.
            GameObject parent = parentOf.TryGetValue(fieldName, out parentName) ? part(parentName) : shopObj;
            Type[] types;
            FieldInfo field = typeof(CharacterShopManager).GetField(fieldName);
            if (!extra.TryGetValue(fieldName, out types))
                types = field != null && field.FieldType != typeof(GameObject) ? new[] { field.FieldType } : new[] { typeof(UISprite) };
            string objName;
            obj = Child(parent, renamed.TryGetValue(fieldName, out objName) ? objName : fieldName, types);
            // Only a default sprite is named after its field. For example, shopBestMedal gets
            // spriteName "shopBestMedal", while "select", listed in extra, keeps its sprite
            // unnamed.
            if (types[0] == typeof(UISprite) && !extra.ContainsKey(fieldName))
                obj.GetComponent<UISprite>().spriteName = fieldName;
            parts[fieldName] = obj;
            // GetField finds only public fields; a layout name with no field, such as a panel, is
            // just created.
            if (field != null)
                field.SetValue(shop, field.FieldType == typeof(GameObject) ? (object)obj : obj.GetComponent(field.FieldType));
            return obj;
        };

        // These five are created before the field loop, whether or not the shop has fields with
        // these names.
        foreach (string name in new[] { "left_on", "right_on", "buy_pet1", "buy_pet2", "shopDown" })
            part(name);
        foreach (FieldInfo field in typeof(CharacterShopManager).GetFields())
        {
            // Fields already set are skipped, so charTitleUIPrefab, randomRewardPrefab and parts
            // made as parents are not replaced.
            if ((field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType)) && field.GetValue(shop) == null)
                part(field.Name);
        }
        // part returns cached objects here, so these lines only configure them; PingPong makes the
        // tweens run back and forth.
        part("left_on").GetComponent<TweenAlpha>().style = UITweener.Style.PingPong;
        part("right_on").GetComponent<TweenAlpha>().style = UITweener.Style.PingPong;
        part("gemLabel").GetComponent<TweenColor>().style = UITweener.Style.PingPong;
        // part also creates these if the loop did not, and the buy panels start hidden on the
        // template.
        part("shopBuyPanel").SetActive(false);
        part("shopBuyGemPanel").SetActive(false);

        // Four skin icons, skinIcon1 to skinIcon4, are created under shopDownSkinPanel, each with
        // an "icon" child sprite.
        for (int i = 1; i <= 4; i++)
        {
            CharacterShopManager.SkinIconInfo info = new CharacterShopManager.SkinIconInfo();
            info.iconBg = Child(part("shopDownSkinPanel"), "skinIcon" + i, typeof(UISprite));
            info.icon = Child(info.iconBg, "icon", typeof(UISprite)).GetComponent<UISprite>();
            shop.SkinIconList.Add(info);
        }
        shop.SoundBuy = Sound("buy");
        // Wire runs last and fills only what the steps above left empty, such as sound fields and
        // the fields of child scripts.
        Wire(shopObj);
        return shopObj;
    }

    private static void setUIPrefab(UISpriteMgr spriteMgr, GameData.UI_TYPE type, GameObject prefab)
    {
        spriteMgr.uiPrefabList[(int)type] = prefab;
    }

    /// <summary>
    /// A popup whose open animation (a scale tween) tells it, when it ends, that it is open.
    /// </summary>
    private static GameObject OpeningPopup(GameObject prefab)
    {
        // The popup scales up from half size over 0.3 seconds; the target scale is left at the
        // tween's default.
        TweenScale open = prefab.AddComponent<TweenScale>();
        open.from = new Vector3(0.5f, 0.5f, 1f);
        open.duration = 0.3f;
        open.callWhenFinished = "completeOpenPopup";
        return prefab;
    }

    public static GameObject Prefab(string name, params Type[] components)
    {
        // Prefab puts the object under the inactive holder, then wires it.
        GameObject prefab = Child(_prefabs, name, components);
        Wire(prefab);
        return prefab;
    }

    public static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject obj = new GameObject(name);
        // Parenting before adding components means that, under an inactive parent, new scripts do
        // not wake until their root is activated.
        obj.transform.parent = parent.transform;
        foreach (Type type in components)
            obj.AddComponent(type);
        return obj;
    }

    private static T[] Items<T>(GameObject parent, string name, int count) where T : Component
    {
        T[] items = new T[count];
        for (int i = 0; i < count; i++)
            items[i] = Child(parent, name + (i + 1), typeof(T)).GetComponent<T>();
        return items;
    }

    private static AudioClip Sound(string name)
    {
        // Clips load from Resources/Sound/<name>; a missing clip gives null.
        return Resources.Load("Sound/" + name, typeof(AudioClip)) as AudioClip;
    }

    /// <summary>
    /// Fills every empty public field of the scripts in this hierarchy that points to a scene
    /// object: a component already on the same object, else a new child named after the field
    /// (a plain object gets a placeholder sprite of that name). Sound fields get a clip named after
    /// the field.
    /// </summary>
    public static void Wire(GameObject root)
    {
        // The list is read with Count on each pass, so components added during the loop are
        // visited too, and new child scripts get their own fields wired.
        List<Component> components = new List<Component>(root.GetComponentsInChildren<Component>(true));
        for (int i = 0; i < components.Count; i++)
        {
            Component c = components[i];
            // Non-MonoBehaviours and the engine's own components (from GameObject's assembly) are
            // skipped; only game scripts are wired.
            if (!(c is MonoBehaviour) || c.GetType().Assembly == typeof(GameObject).Assembly)
                continue;
            foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = field.GetValue(c);
                // Set references are kept; through Unity's null check, a destroyed reference
                // counts as empty. revivePopupUI is always left as it is.
                if ((value is UnityEngine.Object && (UnityEngine.Object)value != null) || field.Name == "revivePopupUI")
                    continue;
                Type type = field.FieldType;
                if (type == typeof(GameObject))
                {
                    // A GameObject field gets a new child that carries a UISprite named after the
                    // field.
                    GameObject child = Child(c.gameObject, field.Name, typeof(UISprite));
                    child.GetComponent<UISprite>().spriteName = field.Name;
                    field.SetValue(c, child);
                }
                else if (type == typeof(AudioClip))
                    field.SetValue(c, Sound(field.Name));
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    // A component already on the same object is preferred; for example, a UISprite
                    // field on an object that has a UISprite gets that one.
                    Component existing = c.gameObject.GetComponent(type);
                    if (existing == null)
                    {
                        existing = Child(c.gameObject, field.Name, type).GetComponent(type);
                        // A newly added component is appended, so if it is a script its own fields
                        // are wired later in this loop.
                        components.Add(existing);
                    }
                    field.SetValue(c, existing);
                }
            }
        }
    }
}
