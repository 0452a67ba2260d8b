/// <summary>
/// Drives a model viewer scene: it loads unit, quest, battle, monster, enemy and enemy-position
/// master data, fills popup lists and a pooled scroll view with selectable ids, and spawns the
/// matching 3D models. Picking a unit in the scroll view replaces the single player model, picking
/// a quest refills the battle list, and picking a battle spawns that battle's enemy lineup at its
/// party positions. Choosing a motion makes one model act on the other through PlayMotion, hides
/// the lineup through StartPlayMotion, and starts a camera move built from per-unit or per-enemy
/// camera settings. EndPlayMotion, used as the completion callback, returns the actors to wait pose
/// and start position and shows the lineup again.
/// </summary>
public class MV_Model_PL : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Resource path of the comma-separated motion list; CreateMotionIDList loads this same path
    /// written as a literal.
    /// </summary>
    private const string CHARA_MOTION_LIST_PATH = "Debug/Test/ModelViewer/motion_list.txt";

    private const string MONSTER_MOTION_LIST_PATH = "Debug/Test/ModelViewer/monster_motion_list.txt";

    private UIPopupList modelPopupList;

    private UnityEngine.GameObject questScrollView;

    private UnityEngine.GameObject unitScrollView;

    private UIPopupList battlePopupList;

    private UIPopupList eMotionPopupList;

    private UIPopupList motionPopupList;

    private UIPopupList eModelPopupList;

    /// <summary>
    /// Index into the selected battle's mMonsterId array that EnemyMotionIDChange respawns as the
    /// acting enemy; Start sets it to 0.
    /// </summary>
    private int selectEnemyId;

    /// <summary>
    /// Open state of a list pop button; QuestIDButtonClicked and UnitIDButtonClicked both toggle
    /// this one flag, and the label turns blue while it is true.
    /// </summary>
    private bool isActiveQScrollView;

    /// <summary>
    /// Player unit model picked in the unit scroll view; UnitIDChange replaces it, and motion
    /// previews use it as attacker or target.
    /// </summary>
    private UnityEngine.GameObject dispModel;

    /// <summary>
    /// Single opponent used in motion previews, kept apart from the battle lineup in
    /// dispEnemyModels; MotionIDChange creates it on demand and EnemyMotionIDChange replaces it.
    /// </summary>
    private UnityEngine.GameObject dispModelEnemy;

    private UnityEngine.GameObject m3DCamera;

    private System.Collections.Generic.List<UnityEngine.GameObject> dispModels;

    /// <summary>
    /// Enemies spawned for the selected battle; StartPlayMotion hides them, EndPlayMotion shows
    /// them and DestroyBattleChild removes them.
    /// </summary>
    private System.Collections.Generic.List<UnityEngine.GameObject> dispEnemyModels;

    private LoadBattleData lBattleData;

    private LoadMonsterData lMonsterData;

    private LoadEnemyData lEnemyModelData;

    private LoadEnemyPosData lEnemyPosData;

    /// <summary>
    /// Display strings of the form "unitKey:modelId", indexed by scroll data index; UnitIDChange
    /// and MotionIDChange parse the key back out of this format.
    /// </summary>
    private string[] mUnitIdList;

    private void Start()
    {
        // The data managers and the four loaders must be filled before the list builders below
        // run, because CreateUnitIdScrollView, CreateEnemyChara and CreateBattleCharas read from
        // them.
        CameraManagerFromLegacy.Create();
        SydeRel.SingletonTemplate<UnitDataManager>.Instance.Init();
        SydeRel.SingletonTemplate<UnitDataManager>.Instance.Load();
        SydeRel.SingletonTemplate<QuestManager>.Instance.Load();
        SydeRel.CSingletonMonoBehaviour<SydeRel.CSoundManager>.Instance.InitLocalCriAtom();
        // Each loader is given Init before LoadData; the same pattern repeats for monster, enemy
        // model and enemy position data.
        this.lBattleData = new LoadBattleData();
        this.lBattleData.Init();
        this.lBattleData.LoadData();
        this.lMonsterData = new LoadMonsterData();
        this.lMonsterData.Init();
        this.lMonsterData.LoadData();
        this.lEnemyModelData = new LoadEnemyData();
        this.lEnemyModelData.Init();
        this.lEnemyModelData.LoadData();
        this.lEnemyPosData = new LoadEnemyPosData();
        this.lEnemyPosData.Init();
        this.lEnemyPosData.LoadData();
        this.dispModels = new System.Collections.Generic.List<UnityEngine.GameObject>();
        this.dispEnemyModels = new System.Collections.Generic.List<UnityEngine.GameObject>();
        this.selectEnemyId = 0;
        this.CreateQuestButton();
        this.CreateMotionIDList();
        this.CreateEnemyModelList();
        EffectManager.Create();
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.Init();
        // Effects are registered by name so EffectManager.Play can find them later; the hit
        // callback in PlayMotion plays "ef_hit_00" from this set.
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_attack00", EffectData.TYPE.FBX, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_hissatu00", EffectData.TYPE.FBX, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_magic00", EffectData.TYPE.FBX, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_hit_00", EffectData.TYPE.FBX, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("heal_00", EffectData.TYPE.SHURIKEN_MAGIC, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("magic_00", EffectData.TYPE.SHURIKEN_MAGIC, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("magic_01", EffectData.TYPE.SHURIKEN_MAGIC, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_natsu_attack03", EffectData.TYPE.FBX, false);
        SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_natsu_sp_attack01", EffectData.TYPE.FBX, false);
        // The camera found here is the one MotionIDChange and EnemyMotionIDChange move along FBX
        // camera paths.
        this.m3DCamera = UnityEngine.GameObject.Find("MainCamera");
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("SystemUIRoot");
        if (gameObject != null)
        {
            // Deactivates the system UI object and all its children when it exists; when it is
            // absent nothing happens.
            gameObject.SetActiveRecursively(false);
        }
        this.CreateUnitIdScrollView();
    }

    /// <summary>
    /// Builds the unit list strings and binds them to a pooled scroll view: only as many item
    /// objects as the pool holds are set up, and each one redraws itself for whatever data index
    /// the scroll view gives it.
    /// </summary>
    private void CreateUnitIdScrollView()
    {
        System.Collections.Generic.Dictionary<uint, MasterUnitData> unitData = SydeRel.SingletonTemplate<UnitDataManager>.Instance.UnitData.GetUnitData();
        this.mUnitIdList = new string[unitData.Count];
        int num = 0;
        foreach (System.Collections.Generic.KeyValuePair<uint, MasterUnitData> current in unitData)
        {
            string mModelId = current.Value.mModelId;
            // Fills from the end, so the list is the reverse of the dictionary's enumeration
            // order; with three units enumerated as 10, 11, 12 the array becomes ["12:…", "11:…",
            // "10:…"].
            this.mUnitIdList[unitData.Count - num - 1] = current.Key + ":" + mModelId;
            num++;
        }

        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("RootBillingLimitScrollViewYear");
        ScrollView component = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
        // Sizes the scroll view to one entry per unit before the pooled items are walked.
        component.SetScrollView(unitData.Count);
        for (int i = 0; i < component.GetPoolSize(); i++)
        {
            // Pool slots beyond the item count (for example 8 slots with 5 units) get no delegate
            // and stay unbound.
            if (i >= component.ItemNum)
            {
                continue;
            }

            ScrollItem item = component.GetScrollItemObject(i);
            // Runs every time the scroll view recycles this item to a new data index, writing that
            // entry's text into the item's Label child.
            item.ChangeAct = delegate(int dataIndex)
            {
                UILabel component2 = FTBSUtility.FindObject(item.gameObject, "Label").GetComponent<UILabel>();
                component2.text = this.mUnitIdList[dataIndex];
                UIButtonOnClick component3 = item.gameObject.GetComponent<UIButtonOnClick>();
                // Removing before adding keeps exactly one click subscription, even though this
                // delegate runs again on every recycle.
                component3.onClickEvent -= new System.Action<UnityEngine.GameObject>(this.unitidclick);
                component3.onClickEvent += new System.Action<UnityEngine.GameObject>(this.unitidclick);
            };
            // Calls the delegate once right away so the item shows its text before any scrolling
            // happens.
            item.ChangeItem(item.itemDataIndex);
        }
    }

    /// <summary>
    /// The clicked item's label text ("unitKey:modelId") is passed both to the scroll view, to mark
    /// the selection, and to UnitIDChange, which spawns the model.
    /// </summary>
    private void unitidclick(UnityEngine.GameObject clickObj)
    {
        UnityEngine.GameObject gameObject = FTBSUtility.FindObject(clickObj, "Label");
        UnityEngine.GameObject gameObject2 = UnityEngine.GameObject.Find("RootBillingLimitScrollViewYear");
        RootBillingLimitScrView component = gameObject2.GetComponent<RootBillingLimitScrView>();
        component.OnSelectScrItem(gameObject.GetComponent<UILabel>().text);
        this.UnitIDChange(gameObject.GetComponent<UILabel>().text);
    }

    private void Update()
    {
    }

    /// <summary>
    /// Fills the unit popup list with the same "unitKey:modelId" strings as the scroll view, but in
    /// enumeration order and appended to whatever items the list already holds.
    /// </summary>
    private void CreateUnitIDList()
    {
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("UnitIDList");
        this.modelPopupList = gameObject.GetComponent<UIPopupList>();
        System.Collections.Generic.Dictionary<uint, MasterUnitData> unitData = SydeRel.SingletonTemplate<UnitDataManager>.Instance.UnitData.GetUnitData();
        foreach (System.Collections.Generic.KeyValuePair<uint, MasterUnitData> current in unitData)
        {
            string mModelId = current.Value.mModelId;
            this.modelPopupList.items.Add(current.Key + ":" + mModelId);
        }
    }

    /// <summary>
    /// Caches the quest list root and starts its pop button in the closed state;
    /// QuestIDButtonClicked and QuestIDChange rely on questScrollView being set here.
    /// </summary>
    private void CreateQuestButton()
    {
        this.questScrollView = UnityEngine.GameObject.Find("QuestIDListScrollView");
        UnityEngine.GameObject gameObject = this.questScrollView.transform.Find("QuestListPopButton").gameObject;
        this.isActiveQScrollView = false;
        gameObject.GetComponent<UIButtonActivate>().state = false;
    }

    /// <summary>
    /// Same setup as CreateQuestButton for the unit list root; UnitIDButtonClicked needs
    /// unitScrollView set by this method.
    /// </summary>
    private void CreateUnitButton()
    {
        this.unitScrollView = UnityEngine.GameObject.Find("UnitIDListScrollView");
        UnityEngine.GameObject gameObject = this.unitScrollView.transform.Find("UnitListPopButton").gameObject;
        this.isActiveQScrollView = false;
        gameObject.GetComponent<UIButtonActivate>().state = false;
    }

    /// <summary>
    /// Only caches the battle popup list; QuestIDChange fills it and BattleIDChange,
    /// EnemyMotionIDChange and CreateBattleCharas parse its value.
    /// </summary>
    private void CreateBattleIDList()
    {
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("BattleIDList");
        this.battlePopupList = gameObject.GetComponent<UIPopupList>();
    }

    /// <summary>
    /// Fills the motion popup from the text asset split on commas, trimming spaces around each
    /// name.
    /// </summary>
    private void CreateMotionIDList()
    {
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("MotionIDList");
        this.motionPopupList = gameObject.GetComponent<UIPopupList>();
        UnityEngine.TextAsset textAsset = FTBSUtility.getResource("Debug/Test/ModelViewer/motion_list.txt", typeof(UnityEngine.TextAsset)) as UnityEngine.TextAsset;
        UnityEngine.TextAsset textAsset2 = FTBSUtility.getResource("Debug/Test/ModelViewer/motion_list.txt", typeof(UnityEngine.TextAsset)) as UnityEngine.TextAsset;
        string[] array = textAsset.text.Split(new System.Char[]
        {
            ','
        });
        // Stops one short of the array end, so the last piece after the final comma is not added;
        // for "attack01, attack02," the empty piece after the last comma is the one skipped.
        for (int i = 0; i < array.Length - 1; i++)
        {
            string text = array[i];
            array[i] = text.Trim();
            this.motionPopupList.items.Add(array[i]);
        }
    }

    /// <summary>
    /// The four entries are monster ids; MotionIDChange passes the selected one to CreateEnemyChara
    /// when no preview enemy exists yet.
    /// </summary>
    private void CreateEnemyModelList()
    {
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("EnemyModelIDList");
        this.eModelPopupList = gameObject.GetComponent<UIPopupList>();
        this.eModelPopupList.items.Add("1");
        this.eModelPopupList.items.Add("2");
        this.eModelPopupList.items.Add("3");
        this.eModelPopupList.items.Add("4");
    }

    /// <summary>
    /// Takes the key before the first ':' (for "105:xyz" the key is 105), looks up the unit and
    /// replaces the displayed model; an unknown key returns with the current model left as it is.
    /// </summary>
    public void UnitIDChange(string clickid)
    {
        int num = clickid.IndexOf(":");
        string value = clickid.Substring(0, num);
        uint num2 = System.UInt32.Parse(value);
        MasterUnitData unitData = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetUnitData(num2);
        if (unitData == null)
        {
            return;
        }

        // The old model is destroyed before the new one is assigned, so dispModel only ever points
        // at the latest unit.
        this.DestroyChild();
        this.dispModel = this.CreateChara(unitData.mModelId);
    }

    /// <summary>
    /// Toggles the quest list open or closed, showing the label blue when open and black when
    /// closed.
    /// </summary>
    public void QuestIDButtonClicked()
    {
        UnityEngine.GameObject gameObject = this.questScrollView.transform.Find("QuestListPopButton").gameObject;
        this.isActiveQScrollView = !this.isActiveQScrollView;
        UnityEngine.Color a = UnityEngine.Color.black;
        if (this.isActiveQScrollView)
        {
            a = UnityEngine.Color.blue;
        }

        this.questScrollView.transform.FindChild("QuestListPopButton/Label").gameObject.GetComponent<UILabel>().color = a;
        gameObject.GetComponent<UIButtonActivate>().state = this.isActiveQScrollView;
    }

    /// <summary>
    /// Same toggle as QuestIDButtonClicked, applied to the unit list button and sharing the same
    /// flag.
    /// </summary>
    public void UnitIDButtonClicked()
    {
        UnityEngine.GameObject gameObject = this.unitScrollView.transform.Find("UnitListPopButton").gameObject;
        this.isActiveQScrollView = !this.isActiveQScrollView;
        UnityEngine.Color a = UnityEngine.Color.black;
        if (this.isActiveQScrollView)
        {
            a = UnityEngine.Color.blue;
        }

        this.unitScrollView.transform.FindChild("UnitListPopButton/Label").gameObject.GetComponent<UILabel>().color = a;
        gameObject.GetComponent<UIButtonActivate>().state = this.isActiveQScrollView;
    }

    /// <summary>
    /// Parses the quest id; an unknown quest returns before anything changes. A known quest closes
    /// the list button, shows the id on its label and refills the battle popup with that quest's
    /// battle ids.
    /// </summary>
    public void QuestIDChange(string questID)
    {
        uint questId = System.UInt32.Parse(questID);
        QuestManager.MasterInfo masterInfo = SydeRel.SingletonTemplate<QuestManager>.Instance.GetMasterInfo(questId);
        if (masterInfo == null)
        {
            return;
        }

        UnityEngine.GameObject gameObject = this.questScrollView.transform.Find("QuestListPopButton").gameObject;
        gameObject.GetComponent<UIButtonActivate>().state = false;
        this.questScrollView.transform.FindChild("QuestListPopButton/Label").gameObject.GetComponent<UILabel>().color = UnityEngine.Color.black;
        UnityEngine.GameObject gameObject2 = this.questScrollView.transform.Find("ScrollView").gameObject;
        this.questScrollView.transform.FindChild("QuestListPopButton/Label").gameObject.GetComponent<UILabel>().text = questID;
        // The battle list is cleared first so ids from the previously selected quest do not
        // remain.
        this.battlePopupList.items.Clear();
        uint[] array = SydeRel.SingletonTemplate<QuestManager>.Instance.GetMasterInfo(questId).battle_id;
        uint[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            uint num = array2[i];
            this.battlePopupList.items.Add(num.ToString());
        }
    }

    /// <summary>
    /// Replaces the whole enemy lineup: old enemies are destroyed and the new battle's enemies are
    /// spawned at their party positions.
    /// </summary>
    public void BattleIDChange()
    {
        this.DestroyBattleChild();
        this.CreateBattleCharas();
    }

    /// <summary>
    /// Plays the selected motion with the player unit as actor and the preview enemy as target,
    /// then moves the camera along an FBX path chosen from the unit's camera settings for that
    /// motion.
    /// </summary>
    public void MotionIDChange()
    {
        string value = this.motionPopupList.value;
        string value2 = this.eModelPopupList.value;
        // Without a player unit there is nothing to animate, so the call does nothing.
        if (this.dispModel == null)
        {
            return;
        }

        // The preview enemy is created only once and reused on later calls until
        // EnemyMotionIDChange replaces it.
        if (this.dispModelEnemy == null)
        {
            UnityEngine.GameObject gameObject = this.CreateEnemyChara(value2, new UnityEngine.Vector3(0f, 0f, 0f));
            this.dispModelEnemy = gameObject;
        }

        this.StartPlayMotion();
        this.PlayMotion(value, this.dispModel, this.dispModelEnemy);
        // The unit key is read back from the "SelectLabel" text, which is expected to hold
        // "unitKey:modelId" like the list entries.
        UILabelCustom component = UnityEngine.GameObject.Find("SelectLabel").GetComponent<UILabelCustom>();
        int num = component.text.IndexOf(":");
        string value3 = component.text.Substring(0, num);
        uint unitId = System.UInt32.Parse(value3);
        MasterUnitData unitData = SydeRel.SingletonTemplate<UnitDataManager>.Instance.GetUnitData(unitId);
        string text = System.String.Empty;
        string text2 = System.String.Empty;
        int num2 = 0;
        // For attack01 with camera type 2 and range "near", the path ends in
        // "bat_att02_near0N.fbx", where N comes from RandomUtils.Range(1, 4).
        if (value == "attack01")
        {
            text2 = unitData.mCameraRangeAttack1;
            num2 = unitData.mCameraTypeAttack1;
            text = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/normal/bat_att0{0}_{1}0{2}.fbx", num2.ToString(), text2, SydeRel.RandomUtils.Range(1, 4).ToString());
        }
        else if (value == "attack02")
        {
            text2 = unitData.mCameraRangeAttack2;
            num2 = unitData.mCameraTypeAttack2;
            text = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/normal/bat_att0{0}_{1}0{2}.fbx", num2.ToString(), text2, SydeRel.RandomUtils.Range(1, 4).ToString());
        }
        else if (value == "attack03")
        {
            text2 = unitData.mCameraRangeAttack3;
            num2 = unitData.mCameraTypeAttack3;
            text = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/normal/bat_att0{0}_{1}0{2}.fbx", num2.ToString(), text2, SydeRel.RandomUtils.Range(1, 4).ToString());
        }
        else
        {
            // Motions other than attack01–03 and sp_attack01 have already been started by
            // PlayMotion but get no camera move.
            if (!(value == "sp_attack01"))
            {
                return;
            }

            text2 = unitData.mCameraRangeSp;
            num2 = unitData.mCameraTypeSp;
            // These four range names pick a shared special camera; any other value is treated as a
            // file name inside the unit's own camera_<modelId> folder.
            if (text2 == "near" || text2 == "middle" || text2 == "far" || text2 == "front")
            {
                text = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/unit/special/bat_magiatt_{0}0{1}.fbx", text2, SydeRel.RandomUtils.Range(1, 4).ToString());
            }
            else
            {
                text = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_{0}/{1}.fbx", unitData.mModelId, text2);
            }
        }

        // The unit is put back at the origin before the camera move starts.
        SydeRel.GameObjectExtensions.SetPosition(this.dispModel, 0f, 0f, 0f);
        SydeRel.CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
        // Any running camera move is cancelled first; EndPlayMotion is also passed as the callback
        // for when the camera move finishes.
        SydeRel.CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(this.m3DCamera, text, new CameraManagerFromLegacy.CallbackAfterMoveCamera(this.EndPlayMotion), false);
    }

    /// <summary>
    /// Replays a motion from the enemy side: it respawns the selected lineup enemy as the preview
    /// enemy, plays the motion with the player unit as target and moves the camera using that
    /// enemy's camera data.
    /// </summary>
    public void EnemyMotionIDChange()
    {
        // Requires a spawned battle lineup, so BattleIDChange has to run first.
        if (SydeRel.IEnumerableExtensions.IsNullOrEmpty<UnityEngine.GameObject>(this.dispEnemyModels))
        {
            return;
        }

        if (this.dispModelEnemy != null)
        {
            UnityEngine.Object.Destroy(this.dispModelEnemy);
        }

        uint key = System.UInt32.Parse(this.battlePopupList.value);
        MasterBattleData data = this.lBattleData.GetData(key);
        // The chain goes battle id → monster id at selectEnemyId → monster data → enemy data,
        // which holds the camera settings used below.
        string text = data.mMonsterId[this.selectEnemyId];
        MasterMonsterData data2 = this.lMonsterData.GetData(text.ToString());
        MasterEnemyData data3 = this.lEnemyModelData.GetData(data2.mEnemyId.ToString());
        this.StartPlayMotion();
        UnityEngine.GameObject gameObject = this.CreateEnemyChara(text, new UnityEngine.Vector3(0f, 0f, 0f));
        this.dispModelEnemy = gameObject;
        string text2 = this.eMotionPopupList.value;
        this.PlayMotion(text2, this.dispModelEnemy, this.dispModel);
        string text3 = System.String.Empty;
        string text4 = System.String.Empty;
        int num = 0;
        // Removing "01", "02" and "03" folds attack01–03 to "attack" and sp_attack01 to
        // "sp_attack", so all numbered attacks share one camera setting.
        text2 = text2.Replace("01", System.String.Empty);
        text2 = text2.Replace("02", System.String.Empty);
        text2 = text2.Replace("03", System.String.Empty);
        if (text2 == "attack")
        {
            text4 = data3.mCameraRangeAttack;
            num = data3.mCameraTypeAttack;
            text3 = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/enemy/normal/bat_enemyatt0{0}_{1}0{2}.fbx", num.ToString(), text4, SydeRel.RandomUtils.Range(1, 4).ToString());
        }
        else
        {
            if (!(text2 == "sp_attack"))
            {
                return;
            }

            text4 = data3.mCameraRangeSp;
            num = data3.mCameraTypeSp;
            if (text4 == "near" || text4 == "middle" || text4 == "far" || text4 == "front")
            {
                text3 = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_battle/enemy/special/bat_enemymagiatt_{0}0{1}.fbx", text4, SydeRel.RandomUtils.Range(1, 4).ToString());
            }
            else
            {
                // A non-standard range names a file inside a folder named after the monster id.
                text3 = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_{0}/{1}.fbx", text, text4);
            }
        }

        // Unlike MotionIDChange, the player unit may be absent here, so its reset is guarded.
        if (this.dispModel != null)
        {
            SydeRel.GameObjectExtensions.SetPosition(this.dispModel, 0f, 0f, 0f);
        }

        SydeRel.CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
        // No completion callback is passed here, so only the motion's own end callback calls
        // EndPlayMotion.
        SydeRel.CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(this.m3DCamera, text3, null, false);
    }

    /// <summary>
    /// Loads the model for a model id plus the shared default setting prefab, and applies both
    /// through charaSetting with the model's override controller.
    /// </summary>
    public UnityEngine.GameObject CreateChara(string modelId)
    {
        UnityEngine.GameObject modelFromModelName = FTBSUtility.GetModelFromModelName(modelId);
        UnityEngine.GameObject data = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
        UnityEngine.AnimatorOverrideController aoc = FTBSUtility.GetOverrideControllerFromModelName(modelId);
        // When the model has no override controller, a new one wrapping the default character
        // controller is used instead.
        if (aoc == null)
        {
            aoc = new UnityEngine.AnimatorOverrideController();
            aoc.runtimeAnimatorController = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/motion/default/defaultCharaAnimCtrl.controller", typeof(UnityEngine.RuntimeAnimatorController)) as UnityEngine.RuntimeAnimatorController;
        }

        this.charaSetting(modelFromModelName, data, aoc);
        return modelFromModelName;
    }

    /// <summary>
    /// Resolves monster id → enemy id → model id, then builds the model like CreateChara, placed at
    /// pos.
    /// </summary>
    private UnityEngine.GameObject CreateEnemyChara(string monsterId, UnityEngine.Vector3 pos)
    {
        MasterMonsterData data = this.lMonsterData.GetData(monsterId.ToString());
        MasterEnemyData data2 = this.lEnemyModelData.GetData(data.mEnemyId.ToString());
        UnityEngine.GameObject modelFromModelName = FTBSUtility.GetModelFromModelName(data2.mModelId);
        UnityEngine.GameObject data3 = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab", typeof(UnityEngine.GameObject)) as UnityEngine.GameObject;
        UnityEngine.AnimatorOverrideController aoc = FTBSUtility.GetOverrideControllerFromModelName(data2.mModelId);
        if (aoc == null)
        {
            aoc = new UnityEngine.AnimatorOverrideController();
            aoc.runtimeAnimatorController = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/motion/default/defaultCharaAnimCtrl.controller", typeof(UnityEngine.RuntimeAnimatorController)) as UnityEngine.RuntimeAnimatorController;
        }

        SydeRel.GameObjectExtensions.SetPosition(modelFromModelName, pos);
        this.charaSetting(modelFromModelName, data3, aoc);
        // The model's parent is turned 180 degrees around Y after setup, so enemies face the
        // opposite way from player units.
        SydeRel.ComponentExtensions.SetLocalEulerAngleY(modelFromModelName.transform.parent, 180f);
        return modelFromModelName;
    }

    /// <summary>
    /// Spawns one enemy per monster id of the selected battle and records each in dispEnemyModels
    /// so it can be hidden and destroyed later.
    /// </summary>
    private void CreateBattleCharas()
    {
        uint key = System.UInt32.Parse(this.battlePopupList.value);
        MasterBattleData data = this.lBattleData.GetData(key);
        int num = 0;
        string[] mMonsterId = data.mMonsterId;
        string[] array = mMonsterId;
        for (int i = 0; i < array.Length; i++)
        {
            string monsterId = array[i];
            MasterEnemyPartyPositionData data2 = this.lEnemyPosData.GetData(data.mPositionId);
            // The i-th monster takes the i-th position of the battle's position set; a battle with
            // three monsters uses mPosData[0] to mPosData[2].
            UnityEngine.GameObject item = this.CreateEnemyChara(monsterId, data2.mPosData[num]);
            this.dispEnemyModels.Add(item);
            num++;
        }
    }

    private void CreateBattleDemoChara()
    {
    }

    /// <summary>
    /// Both character kinds go through this single call with TYPE_CHARA.
    /// </summary>
    private void charaSetting(UnityEngine.GameObject settingObj, UnityEngine.GameObject settingData, UnityEngine.AnimatorOverrideController animator)
    {
        FTBSUtility.SetModel(settingObj, settingData, animator, FTBSUtility.TYPE_CHARA);
    }

    /// <summary>
    /// Destroys the current player model if there is one; dispModel is reassigned by the caller
    /// right after.
    /// </summary>
    private void DestroyChild()
    {
        if (this.dispModel != null)
        {
            UnityEngine.Object.Destroy(this.dispModel);
        }
    }

    /// <summary>
    /// Each lineup enemy is destroyed and its slot cleared before the list is emptied, leaving an
    /// empty list ready for CreateBattleCharas.
    /// </summary>
    private void DestroyBattleChild()
    {
        if (this.dispEnemyModels != null)
        {
            for (int i = 0; i < this.dispEnemyModels.Count; i++)
            {
                UnityEngine.Object.Destroy(this.dispEnemyModels[i]);
                this.dispEnemyModels[i] = null;
            }

            this.dispEnemyModels.Clear();
        }
    }

    /// <summary>
    /// Hides all lineup models while a motion plays; EndPlayMotion shows them again.
    /// </summary>
    private void StartPlayMotion()
    {
        if (SydeRel.IEnumerableExtensions.IsNotNullOrEmpty<UnityEngine.GameObject>(this.dispModels))
        {
            foreach (UnityEngine.GameObject current in this.dispModels)
            {
                Chara component = current.GetComponent<Chara>();
                component.SetVisible(false);
            }
        }

        if (SydeRel.IEnumerableExtensions.IsNotNullOrEmpty<UnityEngine.GameObject>(this.dispEnemyModels))
        {
            foreach (UnityEngine.GameObject current2 in this.dispEnemyModels)
            {
                Chara component2 = current2.GetComponent<Chara>();
                component2.SetVisible(false);
            }
        }
    }

    /// <summary>
    /// Called when a motion or camera move ends: puts the player unit and preview enemy back to
    /// wait pose and initial position and makes hidden models visible again.
    /// </summary>
    private void EndPlayMotion()
    {
        Chara component;
        if (this.dispModel != null)
        {
            component = this.dispModel.GetComponent<Chara>();
            component.setWait();
            component.setInitPos();
        }

        component = this.dispModelEnemy.GetComponent<Chara>();
        component.setWait();
        component.setInitPos();
        if (SydeRel.IEnumerableExtensions.IsNotNullOrEmpty<UnityEngine.GameObject>(this.dispModels))
        {
            foreach (UnityEngine.GameObject current in this.dispModels)
            {
                Chara component2 = current.GetComponent<Chara>();
                component2.SetVisible(true);
            }
        }

        if (SydeRel.IEnumerableExtensions.IsNotNullOrEmpty<UnityEngine.GameObject>(this.dispEnemyModels))
        {
            foreach (UnityEngine.GameObject current2 in this.dispEnemyModels)
            {
                Chara component3 = current2.GetComponent<Chara>();
                component3.SetVisible(true);
            }
        }
    }

    /// <summary>
    /// Splits a motion name into a kind and a number, starts it on the attacker with EndPlayMotion
    /// as the end callback, and with a target also wires a hit callback that plays a hit effect and
    /// knocks the target down.
    /// </summary>
    private void PlayMotion(string motionName, UnityEngine.GameObject attackObject, UnityEngine.GameObject damagedObject)
    {
        Chara attacker = attackObject.GetComponent<Chara>();
        Chara eAddScriptCmp = null;
        string text = System.String.Empty;
        // "attack02" becomes kind "attack" with number text "02", which ToInt turns into 2;
        // sp_attack01 is kept whole for its own branch.
        if (motionName.Contains("attack") && !motionName.Contains("sp_attack01"))
        {
            text = motionName.Replace("attack", System.String.Empty);
            motionName = "attack";
        }

        // "magic01" becomes kind "magic" with number text "01" in the same way.
        if (motionName.Contains("magic"))
        {
            text = motionName.Replace("magic", System.String.Empty);
            motionName = "magic";
        }

        if (motionName == "attack")
        {
            attacker.attack(0, 0, SydeRel.StringParseExtensions.ToInt(text), null, null, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName == "magic")
        {
            attacker.magicAttack(0, 0, SydeRel.StringParseExtensions.ToInt(text), null, null, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("sp_attack01"))
        {
            attacker.spAttack(0, 0, null, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("damage"))
        {
            // Damage, start, down, win and kiai motions are cross-faded by their full name over
            // 0.1 seconds.
            attacker.CrossFadeMotion(motionName, 0.1f, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("start"))
        {
            attacker.CrossFadeMotion(motionName, 0.1f, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("down"))
        {
            attacker.CrossFadeMotion(motionName, 0.1f, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("win"))
        {
            attacker.CrossFadeMotion(motionName, 0.1f, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }
        else if (motionName.Contains("kiai"))
        {
            attacker.CrossFadeMotion(motionName, 0.1f, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
        }

        // With a target, attack, magic and sp_attack01 are issued with motionEvent as the hit
        // callback, which is how the target reacts.
        if (damagedObject != null)
        {
            // Runs at the attack's hit point: plays the hit effect at the target's
            // CenterBasePoint, cross-fades the target into "down" and applies a 999999 damage
            // call.
            CharaBase.MotionEventDelegate motionEvent = delegate
            {
                eAddScriptCmp = damagedObject.GetComponent<Chara>();
                string effectName = this.GetEffectName(BattleDefine.ACTION_MOTION_TYPE.ATK_1);
                // The effect sits 0.2 units forward along Z from the target's center point.
                UnityEngine.Vector3 position = damagedObject.transform.FindChild("CenterBasePoint").position + new UnityEngine.Vector3(0f, 0f, 0.2f);
                SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.Play(effectName, position, new UnityEngine.Quaternion(0f, 0f, 0f, 0f), (System.Action<UnityEngine.GameObject>)null, (UnityEngine.Animator)null);
                eAddScriptCmp.CrossFadeMotion("down", 0.1f, null);
                Chara component = damagedObject.GetComponent<Chara>();
                component.damage(0, 999999, BattleDefine.ACTION_MOTION_TYPE.ATK_1, ELEMENT_TYPE.MOON, BattleDefine.CHARA_TYPE_BOUNUS.NONE);
            };
            if (motionName == "attack")
            {
                attacker.attack(0, 0, SydeRel.StringParseExtensions.ToInt(text), motionEvent, null, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
            }
            else if (motionName == "magic")
            {
                attacker.magicAttack(0, 0, SydeRel.StringParseExtensions.ToInt(text), motionEvent, null, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
            }
            else if (motionName.Contains("sp_attack01"))
            {
                attacker.spAttack(0, 0, motionEvent, new CharaBase.MotionEventDelegate(this.EndPlayMotion));
            }
        }
    }

    /// <summary>
    /// ATK_1, ATK_2, ATK_3 and SP_1 map to "ef_hit_00"; every other motion type falls back to
    /// "ef_attack00". Both names are registered in Start.
    /// </summary>
    private string GetEffectName(BattleDefine.ACTION_MOTION_TYPE motionType)
    {
        string result = "ef_attack00";
        switch (motionType)
        {
            case BattleDefine.ACTION_MOTION_TYPE.ATK_1:
            case BattleDefine.ACTION_MOTION_TYPE.ATK_2:
            case BattleDefine.ACTION_MOTION_TYPE.ATK_3:
                result = "ef_hit_00";
                break;
            case BattleDefine.ACTION_MOTION_TYPE.SP_1:
                result = "ef_hit_00";
                break;
        }

        return result;
    }
}
