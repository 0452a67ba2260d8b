/// <summary>
/// パス名
/// </summary>
public static class PrefabPathName
{
    // 3Dリソース
    #region StaticMash_3D
    public const string charaDefaultSetting = "AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab";
    /// <summary>
    /// Sits in the same defaultSetting folder as charaDefaultSetting just above. Every member of
    /// this class is a public const string, so the C# compiler copies the literal into each
    /// assembly that reads it. After a path is edited here, any assembly that uses it must be
    /// rebuilt to see the new text. Because the values are const, they can also be used as switch
    /// case labels and attribute arguments.
    /// </summary>
    public const string enemyDefaultSetting = "AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/enemyDefaultSetting.prefab";

    /// <summary>
    /// The four battle effects share the pattern Battle/3D/effect/&lt;name&gt;/&lt;name&gt;.prefab,
    /// with the name repeated as folder and file. For example, heal_00 gives
    /// effect/heal_00/heal_00.prefab. A new effect added in this layout needs the name typed
    /// identically in both places.
    /// </summary>
    public const string heal_00 = "AssetBundleData/Common/Async/Battle/3D/effect/heal_00/heal_00.prefab";
    /// <summary>
    /// Follows the same folder-and-file pattern as heal_00; only the repeated hit_00 segment
    /// differs.
    /// </summary>
    public const string hit_00 = "AssetBundleData/Common/Async/Battle/3D/effect/hit_00/hit_00.prefab";
    /// <summary>
    /// magic_00 and magic_01 are two folders, not one folder holding two prefabs, so the folder
    /// segment changes together with the file name.
    /// </summary>
    public const string magic_00 = "AssetBundleData/Common/Async/Battle/3D/effect/magic_00/magic_00.prefab";
    public const string magic_01 = "AssetBundleData/Common/Async/Battle/3D/effect/magic_01/magic_01.prefab";

    public const string w06_bg_butai = "AssetBundleData/Common/Async/Battle/3D/map/butai/w06_bg_butai.prefab";
    /// <summary>
    /// The w prefixes of the nine map entries cover 00 through 08 with none repeated; this one,
    /// w02, has the folder cave, following the rule above.
    /// </summary>
    public const string w02_bg_cave = "AssetBundleData/Common/Async/Battle/3D/map/cave/w02_bg_cave.prefab";
    public const string w00_bg_forest = "AssetBundleData/Common/Async/Battle/3D/map/forest/w00_bg_forest.prefab";
    public const string w05_bg_hamabe = "AssetBundleData/Common/Async/Battle/3D/map/hamabe/w05_bg_hamabe.prefab";
    /// <summary>
    /// w01_bg_iseki follows the same rule: the folder is iseki, taken from after "bg_".
    /// </summary>
    public const string w01_bg_iseki = "AssetBundleData/Common/Async/Battle/3D/map/iseki/w01_bg_iseki.prefab";
    public const string w04_bg_iwayama = "AssetBundleData/Common/Async/Battle/3D/map/iwayama/w04_bg_iwayama.prefab";
    public const string w08_bg_nighttown = "AssetBundleData/Common/Async/Battle/3D/map/nighttown/w08_bg_nighttown.prefab";
    public const string w03_bg_town = "AssetBundleData/Common/Async/Battle/3D/map/town/w03_bg_town.prefab";
    /// <summary>
    /// Last of the map entries. The w07 prefix and the yashiki folder place it at the end of the
    /// alphabetical folder order, not the numeric one.
    /// </summary>
    public const string w07_bg_yashiki = "AssetBundleData/Common/Async/Battle/3D/map/yashiki/w07_bg_yashiki.prefab";
    #endregion

    #region ItemIcon_Atlas_0001
    /// <summary>
    /// Item icon atlases each have a folder named like the file under
    /// Common/Async/Home/Textures/ItemIcon. The six suffixes listed are 0001, 1001, 1002, 1003,
    /// 2001 and 3001. No values in between have a constant here, so a path for any other number is
    /// not available from this class.
    /// </summary>
    public const string ItemIcon_Atlas_0001 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_0001/ItemIcon_Atlas_0001.prefab";
    public const string ItemIcon_Atlas_1001 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_1001/ItemIcon_Atlas_1001.prefab";
    public const string ItemIcon_Atlas_1002 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_1002/ItemIcon_Atlas_1002.prefab";
    public const string ItemIcon_Atlas_1003 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_1003/ItemIcon_Atlas_1003.prefab";
    /// <summary>
    /// The suffix jumps from 1003 to 2001 here, and to 3001 on the next line. Each suffix appears
    /// twice in the path, once in the folder and once in the file name.
    /// </summary>
    public const string ItemIcon_Atlas_2001 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_2001/ItemIcon_Atlas_2001.prefab";
    public const string ItemIcon_Atlas_3001 = "AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_3001/ItemIcon_Atlas_3001.prefab";
    #endregion

    #region ItemShopIcon_Atlas_0001
    /// <summary>
    /// The only shop icon atlas. It uses the same per-atlas folder layout as the ItemIcon atlases,
    /// but under ItemShopIcon.
    /// </summary>
    public const string ItemShopIcon_Atlas_0001 = "AssetBundleData/Common/Async/Home/Textures/ItemShopIcon/ItemShopIcon_Atlas_0001/ItemShopIcon_Atlas_0001.prefab";
    #endregion

    #region UnitIcon_Atlas_0001
    /// <summary>
    /// Twelve unit icon atlases follow, numbered 0001 to 0012 with no gaps, each in a folder named
    /// like its file. The fifth, for example, is
    /// UnitIcon/UnitIcon_Atlas_0005/UnitIcon_Atlas_0005.prefab. Nothing here builds a path from a
    /// number, so a thirteenth atlas would need its own constant.
    /// </summary>
    public const string UnitIcon_Atlas_0001 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0001/UnitIcon_Atlas_0001.prefab";
    public const string UnitIcon_Atlas_0002 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0002/UnitIcon_Atlas_0002.prefab";
    public const string UnitIcon_Atlas_0003 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0003/UnitIcon_Atlas_0003.prefab";
    public const string UnitIcon_Atlas_0004 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0004/UnitIcon_Atlas_0004.prefab";
    public const string UnitIcon_Atlas_0005 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0005/UnitIcon_Atlas_0005.prefab";
    public const string UnitIcon_Atlas_0006 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0006/UnitIcon_Atlas_0006.prefab";
    public const string UnitIcon_Atlas_0007 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0007/UnitIcon_Atlas_0007.prefab";
    public const string UnitIcon_Atlas_0008 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0008/UnitIcon_Atlas_0008.prefab";
    public const string UnitIcon_Atlas_0009 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0009/UnitIcon_Atlas_0009.prefab";
    public const string UnitIcon_Atlas_0010 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0010/UnitIcon_Atlas_0010.prefab";
    public const string UnitIcon_Atlas_0011 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0011/UnitIcon_Atlas_0011.prefab";
    /// <summary>
    /// Highest unit icon number listed; 0012 appears in both the folder and file segments.
    /// </summary>
    public const string UnitIcon_Atlas_0012 = "AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_0012/UnitIcon_Atlas_0012.prefab";

    #endregion

    #region CreatePlayerUI
    /// <summary>
    /// Title UI prefabs sit under Common/Async/Title. CreatePlayerUI has a folder named like
    /// itself, while TitleUI_Invite below sits inside a folder called TitleUI.
    /// </summary>
    public const string CreatePlayerUI = "AssetBundleData/Common/Async/Title/Prefab/UI/CreatePlayerUI/CreatePlayerUI.prefab";
    #endregion

    #region TitleUI_Invite
    /// <summary>
    /// TitleUI_Top, near the end of the class, is under LocalData/Prefab/UI instead, so the two
    /// TitleUI constants have different roots.
    /// </summary>
    public const string TitleUI_Invite = "AssetBundleData/Common/Async/Title/Prefab/UI/TitleUI/TitleUI_Invite.prefab";
    #endregion

    #region shadow_obj
    /// <summary>
    /// First entry under Common/OnMemory. Its 3D/other/shadow folders echo the Async Battle/3D
    /// layout above, but without the Battle segment.
    /// </summary>
    public const string shadow_obj = "AssetBundleData/Common/OnMemory/3D/other/shadow/shadow_obj.prefab";
    #endregion

    #region LwfWidge
    /// <summary>
    /// Sits directly in OnMemory/Prefab with no UI subfolder, unlike the OnMemory UI prefabs that
    /// follow in Prefab/UI.
    /// </summary>
    public const string LwfWidget = "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab";
    #endregion

    #region BattleResultUI_ScoreRewardWindow
    /// <summary>
    /// Despite the BattleResultUI prefix, this window is under Common/OnMemory, while the other
    /// BattleResultUI_* prefabs are under Scene/Battle/Prefab/UI/BattleResultUI. Relocating
    /// battle-result assets therefore touches both roots.
    /// </summary>
    public const string BattleResultUI_ScoreRewardWindow = "AssetBundleData/Common/OnMemory/Prefab/UI/BattleResultUI_ScoreRewardWindow.prefab";
    #endregion

    #region BillingLimitUI
    /// <summary>
    /// The seven BillingLimitUI prefabs share the flat folder OnMemory/Prefab/UI and differ only in
    /// the suffix after the underscore.
    /// </summary>
    public const string BillingLimitUI_Age = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_Age.prefab";
    public const string BillingLimitUI_BuyError = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_BuyError.prefab";
    public const string BillingLimitUI_Entry = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_Entry.prefab";
    public const string BillingLimitUI_EntryCon = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_EntryCon.prefab";
    public const string BillingLimitUI_MoneyConf = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_MoneyConf.prefab";
    /// <summary>
    /// The ScrlItem spelling is carried unchanged from the file name into the constant name, here
    /// and in every other *_ScrlItem entry in this class.
    /// </summary>
    public const string BillingLimitUI_ScrlItem = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_ScrlItem.prefab";
    public const string BillingLimitUI_Window = "AssetBundleData/Common/OnMemory/Prefab/UI/BillingLimitUI_Window.prefab";
    #endregion

    #region NotifyNumber
    /// <summary>
    /// Each constant in this class is named exactly like its prefab file without the .prefab
    /// extension. For example, NotifyNumber maps to NotifyNumber.prefab.
    /// </summary>
    public const string NotifyNumber = "AssetBundleData/Common/OnMemory/Prefab/UI/NotifyNumber.prefab";
    #endregion

    #region ShopUI_BillingPoint
    /// <summary>
    /// Shop prefabs are split between two roots. ShopUI_BillingPoint, ShopUI_ItemShop and the two
    /// shop scroll items are in Common/OnMemory/Prefab/UI, while ShopUI_Base and ShopUI_Top are
    /// under Scene/Home/Prefab/UI/ShopUI.
    /// </summary>
    public const string ShopUI_BillingPoint = "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_BillingPoint.prefab";
    #endregion

    #region ShopUI_ItemShop
    public const string ShopUI_ItemShop = "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_ItemShop.prefab";
    #endregion

    #region ShopUI_ScrlItem
    public const string ShopUI_ScrlItem = "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_ScrlItem.prefab";
    #endregion

    #region ShopUI_ScrlItemShop
    /// <summary>
    /// Sits beside ShopUI_ScrlItem in the same folder; the two are distinct files whose names
    /// differ only by the trailing Shop.
    /// </summary>
    public const string ShopUI_ScrlItemShop = "AssetBundleData/Common/OnMemory/Prefab/UI/ShopUI_ScrlItemShop.prefab";
    #endregion

    #region SubMenuHelpUI
    /// <summary>
    /// SubMenuHelpUI and SubMenuOptionUI are in the shared OnMemory UI folder. The other SubMenu
    /// prefabs (Base, Data, Invite, PlayerInfo, SerialCode, StoryLog, Top) are in
    /// Scene/Home/Prefab/UI/SubMenuUI.
    /// </summary>
    public const string SubMenuHelpUI = "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuHelpUI.prefab";
    #endregion

    #region SubMenuOptionUI
    public const string SubMenuOptionUI = "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuOptionUI.prefab";
    #endregion

    #region UnitDetail
    /// <summary>
    /// UnitDetail, UnitUI_Base, UnitUI_Detail and UnitUI_ItemWindow are the four unit prefabs kept
    /// in OnMemory. The other sixteen UnitUI prefabs are in Scene/Home/Prefab/UI/UnitUI further
    /// down.
    /// </summary>
    public const string UnitDetail = "AssetBundleData/Common/OnMemory/Prefab/UI/UnitDetail.prefab";
    #endregion

    #region UnitUI_Base
    public const string UnitUI_Base = "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_Base.prefab";
    #endregion

    #region UnitUI_Detail
    /// <summary>
    /// UnitUI_Detail and UnitDetail two entries up are separate files in the same folder. Their
    /// names differ only by the UnitUI_ prefix.
    /// </summary>
    public const string UnitUI_Detail = "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_Detail.prefab";
    #endregion

    #region UnitUI_ItemWindow
    public const string UnitUI_ItemWindow = "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_ItemWindow.prefab";
    #endregion

    #region CommonUI_Atlas_0001
    /// <summary>
    /// The common UI atlases use a folder per atlas (CommonUI/CommonUI_Atlas_0001/). GachaUI,
    /// MPFTop and RaidUI atlases below place the prefab directly in the feature folder, one level
    /// shallower.
    /// </summary>
    public const string CommonUI_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/CommonUI/CommonUI_Atlas_0001/CommonUI_Atlas_0001.prefab";
    #endregion

    #region CommonUI_Atlas_0001
    /// <summary>
    /// Second common atlas, with the same per-atlas folder layout and the suffix 0002 in both the
    /// folder and file name.
    /// </summary>
    public const string CommonUI_Atlas_0002 = "AssetBundleData/Common/OnMemory/Textures/CommonUI/CommonUI_Atlas_0002/CommonUI_Atlas_0002.prefab";
    #endregion

    #region GachaUI_Atlas_0001
    /// <summary>
    /// Flat layout: GachaUI/GachaUI_Atlas_0001.prefab with no atlas-named subfolder, whereas
    /// CommonUI_Atlas_0001 has one more folder level.
    /// </summary>
    public const string GachaUI_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/GachaUI/GachaUI_Atlas_0001.prefab";
    #endregion

    #region MPFTop_Atlas_0001
    public const string MPFTop_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/MPFTop/MPFTop_Atlas_0001.prefab";
    #endregion

    #region QuestUI_Atlas_0001
    /// <summary>
    /// Three quest atlases, 0001 to 0003, each in its own folder under Textures/QuestUI.
    /// </summary>
    public const string QuestUI_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/QuestUI/QuestUI_Atlas_0001/QuestUI_Atlas_0001.prefab";
    public const string QuestUI_Atlas_0002 = "AssetBundleData/Common/OnMemory/Textures/QuestUI/QuestUI_Atlas_0002/QuestUI_Atlas_0002.prefab";
    public const string QuestUI_Atlas_0003 = "AssetBundleData/Common/OnMemory/Textures/QuestUI/QuestUI_Atlas_0003/QuestUI_Atlas_0003.prefab";
    #endregion

    #region RaidIcon_Atlas_0001
    /// <summary>
    /// RaidIcon_Atlas_0001 is stored inside Textures/QuestUI in its own folder. RaidUI_Atlas_0001,
    /// on the next entry, is in Textures/RaidUI.
    /// </summary>
    public const string RaidIcon_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/QuestUI/RaidIcon_Atlas_0001/RaidIcon_Atlas_0001.prefab";
    #endregion

    #region RaidUI_Atlas_0001
    /// <summary>
    /// Flat like the GachaUI atlas: the file sits directly in Textures/RaidUI.
    /// </summary>
    public const string RaidUI_Atlas_0001 = "AssetBundleData/Common/OnMemory/Textures/RaidUI/RaidUI_Atlas_0001.prefab";
    #endregion

    #region BattleResultUI_Base
    /// <summary>
    /// Paths move here from Common to AssetBundleData/Scene/Battle. These BattleResultUI prefabs
    /// share the Prefab/UI/BattleResultUI folder.
    /// </summary>
    public const string BattleResultUI_Base = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Base.prefab";
    #endregion

    #region BattleResultUI_FrendRequest
    /// <summary>
    /// The constant keeps the file's own spelling, BattleResultUI_FrendRequest, so text searches
    /// for it must use that spelling.
    /// </summary>
    public const string BattleResultUI_FrendRequest = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_FrendRequest.prefab";
    #endregion

    #region BattleResultUI_Mission
    public const string BattleResultUI_Mission = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Mission.prefab";
    #endregion

    #region BattleResultUI_Reward01
    /// <summary>
    /// Reward01 and Reward02 use two-digit suffixes, unlike the four-digit numbers on the atlas
    /// entries.
    /// </summary>
    public const string BattleResultUI_Reward01 = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Reward01.prefab";
    #endregion

    #region BattleResultUI_Reward02
    public const string BattleResultUI_Reward02 = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Reward02.prefab";
    #endregion

    #region BattleResultUI_Score
    public const string BattleResultUI_Score = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Score.prefab";
    #endregion

    #region BattleResultUI_UnitDataItem
    public const string BattleResultUI_UnitDataItem = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_UnitDataItem.prefab";
    #endregion

    #region BattleResultUI_UserLevelup
    public const string BattleResultUI_UserLevelup = "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_UserLevelup.prefab";
    #endregion

    #region BattleBuffIcon
    /// <summary>
    /// Battle UI prefabs from BattleBuffIcon through LacrymaPoint share the flat folder
    /// Scene/Battle/Prefab/UI/BattleUI.
    /// </summary>
    public const string BattleBuffIcon = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleBuffIcon.prefab";
    #endregion

    #region BattleDebugBtn
    /// <summary>
    /// The five BattleDebug* prefabs sit in the same BattleUI folder as the regular battle UI. They
    /// are not under the top-level Debug root used by the test prefabs at the end of this class.
    /// </summary>
    public const string BattleDebugBtn = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleDebugBtn.prefab";
    #endregion

    #region BattleDebugInput
    public const string BattleDebugInput = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleDebugInput.prefab";
    #endregion

    #region BattleDebugLabel
    public const string BattleDebugLabel = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleDebugLabel.prefab";
    #endregion

    #region BattleDebugMenuBtn
    public const string BattleDebugMenuBtn = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleDebugMenuBtn.prefab";
    #endregion

    #region BattleDebugSettings
    public const string BattleDebugSettings = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleDebugSettings.prefab";
    #endregion

    #region BattleLabel
    public const string BattleLabel = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleLabel.prefab";
    #endregion

    #region BattleMenuGetItem
    public const string BattleMenuGetItem = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuGetItem.prefab";
    #endregion

    #region BattleMenuHelp
    public const string BattleMenuHelp = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuHelp.prefab";
    #endregion

    #region BattleMenuNomal
    /// <summary>
    /// The constant keeps the file's own spelling, BattleMenuNomal, so a search must use that exact
    /// text to find it.
    /// </summary>
    public const string BattleMenuNomal = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuNomal.prefab";
    #endregion

    #region BattleMenuSettings
    public const string BattleMenuSettings = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuSettings.prefab";
    #endregion

    #region BattleMenuTeamUI
    public const string BattleMenuTeamUI = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuTeamUI.prefab";
    #endregion

    #region BattleMenuUI
    public const string BattleMenuUI = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuUI.prefab";
    #endregion

    #region BattleMenuUI_Base
    /// <summary>
    /// BattleMenuUI and BattleMenuUI_Base, on the previous and this entry, are two separate files
    /// in the same folder.
    /// </summary>
    public const string BattleMenuUI_Base = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuUI_Base.prefab";
    #endregion

    #region BattlePlayerTurnStartUI
    public const string BattlePlayerTurnStartUI = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattlePlayerTurnStartUI.prefab";
    #endregion

    #region BattleProgressUI
    public const string BattleProgressUI = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleProgressUI.prefab";
    #endregion

    #region BattleTopUI
    public const string BattleTopUI = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleTopUI.prefab";
    #endregion

    #region BattleTopUI
    /// <summary>
    /// Characterstates_0 and Enemystates_0 both use a lowercase "states" and an _0 suffix in the
    /// constant and the file. Both sit in the same BattleUI folder as the entries around them.
    /// </summary>
    public const string Characterstates_0 = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/Characterstates_0.prefab";
    #endregion

    #region BattleTopUI
    public const string Enemystates_0 = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/Enemystates_0.prefab";
    #endregion

    #region Lacryma
    /// <summary>
    /// Four Lacryma prefabs follow: Lacryma itself and the Line, Piece and Point variants, all in
    /// BattleUI.
    /// </summary>
    public const string Lacryma = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/Lacryma.prefab";
    #endregion
	
    #region LacrymaLine
    public const string LacrymaLine = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaLine.prefab";
    #endregion
	
    #region LacrymaPiece
    public const string LacrymaPiece = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaPiece.prefab";
    #endregion
	
    #region LacrymaPoint
    public const string LacrymaPoint = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaPoint.prefab";
    #endregion

    #region MPFResultUI_Base
    /// <summary>
    /// The MPFResultUI prefabs live under Scene/Battle in their own MPFResultUI folder. The MPFUI
    /// screens are under Scene/Home/Prefab/UI/MPFUI.
    /// </summary>
    public const string MPFResultUI_Base = "AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_Base.prefab";
    #endregion

    #region MPFResultUI_HiScore
    public const string MPFResultUI_HiScore = "AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_HiScore.prefab";
    #endregion

    #region MPFResultUI_RankUp
    public const string MPFResultUI_RankUp = "AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_RankUp.prefab";
    #endregion

    #region MPFResultUI_Score
    public const string MPFResultUI_Score = "AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_Score.prefab";
    #endregion

    #region MPFResultUI_Score
    /// <summary>
    /// Unlike the BattleResultUI_* prefabs in Prefab/UI/BattleResultUI, this one is under
    /// Scene/Battle/Textures/BattleResultUI and has a four-digit suffix.
    /// </summary>
    public const string BattleResultUI_0001 = "AssetBundleData/Scene/Battle/Textures/BattleResultUI/BattleResultUI_0001.prefab";
    #endregion
    #region BattleTopUI_Atlas_0001
    /// <summary>
    /// Battle top atlases 0001 and 0002 each get a folder named like the file, the same per-atlas
    /// layout used for the CommonUI and QuestUI atlases.
    /// </summary>
    public const string BattleTopUI_Atlas_0001 = "AssetBundleData/Scene/Battle/Textures/BattleTopUI/BattleTopUI_Atlas_0001/BattleTopUI_Atlas_0001.prefab";
    #endregion
    #region BattleTopUI_Atlas_0001
    public const string BattleTopUI_Atlas_0002 = "AssetBundleData/Scene/Battle/Textures/BattleTopUI/BattleTopUI_Atlas_0002/BattleTopUI_Atlas_0002.prefab";
    #endregion

    #region CharaIcon
    /// <summary>
    /// Home scene widgets start here. CharaIcon, CharaIconSmall, ItemIcon and ItemIconSmall sit
    /// directly in Scene/Home/Prefab/UI with no feature subfolder.
    /// </summary>
    public const string CharaIcon = "AssetBundleData/Scene/Home/Prefab/UI/CharaIcon.prefab";
    #endregion
	
    #region CharaIconSmall
    public const string CharaIconSmall = "AssetBundleData/Scene/Home/Prefab/UI/CharaIconSmall.prefab";
    #endregion
	
    #region ItemIcon
    /// <summary>
    /// This ItemIcon prefab is a different asset from the ItemIcon_Atlas_* constants near the top,
    /// which live under Common/Async/Home/Textures/ItemIcon.
    /// </summary>
    public const string ItemIcon = "AssetBundleData/Scene/Home/Prefab/UI/ItemIcon.prefab";
    #endregion
	
    #region ItemIconSmall
    public const string ItemIconSmall = "AssetBundleData/Scene/Home/Prefab/UI/ItemIconSmall.prefab";
    #endregion

    #region LevelUp
    public const string LevelUp = "AssetBundleData/Scene/Home/Prefab/UI/LevelUp.prefab";
    #endregion

    #region MenuBg
    public const string MenuBg = "AssetBundleData/Scene/Home/Prefab/UI/MenuBg.prefab";
    #endregion

    #region PageTitle
    public const string PageTitle = "AssetBundleData/Scene/Home/Prefab/UI/PageTitle.prefab";
    #endregion

    #region Scroll
    public const string Scroll = "AssetBundleData/Scene/Home/Prefab/UI/Scroll.prefab";
    #endregion

    #region ScrollBar
    public const string ScrollBar = "AssetBundleData/Scene/Home/Prefab/UI/ScrollBar.prefab";
    #endregion

    #region UIRoot
    /// <summary>
    /// UIRoot here and SystemUIRoot near the end are distinct prefabs on different roots:
    /// Scene/Home here and LocalData there.
    /// </summary>
    public const string UIRoot = "AssetBundleData/Scene/Home/Prefab/UI/UIRoot.prefab";
    #endregion

    #region AchievementUI_Base
    /// <summary>
    /// Six achievement prefabs share Prefab/UI/AchievementUI. The ReceivedInFull and Unclaimed
    /// entries each come as a panel plus a matching ScrlItem.
    /// </summary>
    public const string AchievementUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_Base.prefab";
    #endregion

    #region AchievementUI_ReceivedInFull
    public const string AchievementUI_ReceivedInFull = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_ReceivedInFull.prefab";
    #endregion

    #region AchievementUI_ScrlItem_ReceivedInFull
    public const string AchievementUI_ScrlItem_ReceivedInFull = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_ScrlItem_ReceivedInFull.prefab";
    #endregion

    #region AchievementUI_ScrlItem_Unclaimed
    public const string AchievementUI_ScrlItem_Unclaimed = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_ScrlItem_Unclaimed.prefab";
    #endregion

    #region AchievementUI_Top
    public const string AchievementUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_Top.prefab";
    #endregion

    #region AchievementUI_Unclaimed
    public const string AchievementUI_Unclaimed = "AssetBundleData/Scene/Home/Prefab/UI/AchievementUI/AchievementUI_Unclaimed.prefab";
    #endregion

    #region FriendUI_Base
    /// <summary>
    /// Friend screens: six prefabs in Prefab/UI/FriendUI, with one constant per region as
    /// elsewhere.
    /// </summary>
    public const string FriendUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_Base.prefab";
    #endregion
    #region FriendUI_FriendList
    public const string FriendUI_FriendList = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendList.prefab";
    #endregion
    #region FriendUI_FriendRequestList
    public const string FriendUI_FriendRequestList = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendRequestList.prefab";
    #endregion
    #region FriendUI_FriendSerch
    /// <summary>
    /// The constant keeps the file's own spelling, FriendUI_FriendSerch, so searches must use that
    /// spelling.
    /// </summary>
    public const string FriendUI_FriendSerch = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendSerch.prefab";
    #endregion
    #region FriendUI_ScrlItem
    public const string FriendUI_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_ScrlItem.prefab";
    #endregion
    #region FriendUI_Top
    public const string FriendUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_Top.prefab";
    #endregion

    #region GachaUI_Base
    /// <summary>
    /// Gacha screens are in Prefab/UI/GachaUI. Their atlas constant, GachaUI_Atlas_0001, is the
    /// Common/OnMemory entry further up, not under Scene/Home/Textures.
    /// </summary>
    public const string GachaUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Base.prefab";
    #endregion

    #region GachaUI_CheckWindow
    public const string GachaUI_CheckWindow = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_CheckWindow.prefab";
    #endregion

    #region GachaUI_MultiResult
    public const string GachaUI_MultiResult = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_MultiResult.prefab";
    #endregion

    #region GachaUI_SingleResult
    public const string GachaUI_SingleResult = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_SingleResult.prefab";
    #endregion

    #region GachaUI_Top
    public const string GachaUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Top.prefab";
    #endregion

    #region GachaUI_Top_ScrlItem
    public const string GachaUI_Top_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Top_ScrlItem.prefab";
    #endregion

    #region EvolveUI_List
    /// <summary>
    /// EvolveUI_List has no ItemUI prefix, yet its path is in the ItemUI folder together with
    /// ItemUI_Base, ItemUI_Evolve, ItemUI_Evolve2 and ItemUI_Top.
    /// </summary>
    public const string EvolveUI_List = "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/EvolveUI_List.prefab";
    #endregion

    #region ItemUI_Base
    public const string ItemUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Base.prefab";
    #endregion

    #region ItemUI_Evolve
    public const string ItemUI_Evolve = "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Evolve.prefab";
    #endregion

    #region ItemUI_Evolve2
    public const string ItemUI_Evolve2 = "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Evolve2.prefab";
    #endregion

    #region ItemUI_Top
    public const string ItemUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/ItemUI/ItemUI_Top.prefab";
    #endregion

    #region ComebackBonusUI
    /// <summary>
    /// ComebackBonusUI lives in the LoginBonusUI folder with the three LoginBonus prefabs. Its
    /// atlas constant below is spelled ComeBackUI_Atlas, with a capital B and no numeric suffix.
    /// </summary>
    public const string ComebackBonusUI = "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/ComebackBonusUI.prefab";
    #endregion

    #region LoginBonusBaseUI
    public const string LoginBonusBaseUI = "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusBaseUI.prefab";
    #endregion

    #region LoginBonusBoxUI
    public const string LoginBonusBoxUI = "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusBoxUI.prefab";
    #endregion

    #region LoginBonusUI
    public const string LoginBonusUI = "AssetBundleData/Scene/Home/Prefab/UI/LoginBonusUI/LoginBonusUI.prefab";
    #endregion

    #region LoginBonusBaseUI
    /// <summary>
    /// MissionUI and MissionUI_Reward share Prefab/UI/MissionUI. Their atlas is
    /// MissionUI_Atlas_0001 under Scene/Home/Textures/MissionUI.
    /// </summary>
    public const string MissionUI = "AssetBundleData/Scene/Home/Prefab/UI/MissionUI/MissionUI.prefab";
    #endregion

    #region MissionUI_Reward
    public const string MissionUI_Reward = "AssetBundleData/Scene/Home/Prefab/UI/MissionUI/MissionUI_Reward.prefab";
    #endregion

    #region MPFUI_Base
    /// <summary>
    /// Seven MPFUI prefabs share Prefab/UI/MPFUI. The ranking list has both a panel and a ScrlItem,
    /// while the ranking reward appears only as a ScrlItem.
    /// </summary>
    public const string MPFUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Base.prefab";
    #endregion

    #region MPFUI_RankingList
    public const string MPFUI_RankingList = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingList.prefab";
    #endregion

    #region MPFUI_RankingList_ScrlItem
    public const string MPFUI_RankingList_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingList_ScrlItem.prefab";
    #endregion

    #region MPFUI_RankingReward_ScrlItem
    public const string MPFUI_RankingReward_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingReward_ScrlItem.prefab";
    #endregion

    #region MPFUI_Reward
    public const string MPFUI_Reward = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Reward.prefab";
    #endregion

    #region MPFUI_Team
    public const string MPFUI_Team = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Team.prefab";
    #endregion

    #region MPFUI_Top
    public const string MPFUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_Top.prefab";
    #endregion

    #region PlayerInfoUI
    /// <summary>
    /// File and folder are both PlayerTopUI, the same folder-named-like-file pattern as
    /// CreatePlayerUI.
    /// </summary>
    public const string PlayerTopUI = "AssetBundleData/Scene/Home/Prefab/UI/PlayerTopUI/PlayerTopUI.prefab";
    #endregion

    #region PresentUI_Base
    /// <summary>
    /// Three present prefabs share Prefab/UI/PresentUI; the matching atlas is PresentUI_Atlas_0001
    /// under Scene/Home/Textures.
    /// </summary>
    public const string PresentUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_Base.prefab";
    #endregion

    #region PresentUI_ScrlItem
    public const string PresentUI_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_ScrlItem.prefab";
    #endregion

    #region PresentUI_Window
    public const string PresentUI_Window = "AssetBundleData/Scene/Home/Prefab/UI/PresentUI/PresentUI_Window.prefab";
    #endregion

    #region EventBannerItem
    /// <summary>
    /// The QuestUI folder holds the largest group here: EventBannerItem and the QuestUI_* prefabs
    /// through QuestUI_TeamSelect_ScrlItem, all flat in Prefab/UI/QuestUI.
    /// </summary>
    public const string EventBannerItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/EventBannerItem.prefab";
    #endregion

    #region QuestUI_Base
    public const string QuestUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_Base.prefab";
    #endregion

    #region QuestUI_CollectionTop
    public const string QuestUI_CollectionTop = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_CollectionTop.prefab";
    #endregion

    #region QuestUI_CollectionTop_ScrlItem
    public const string QuestUI_CollectionTop_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_CollectionTop_ScrlItem.prefab";
    #endregion

    #region QuestUI_EventSelect
    public const string QuestUI_EventSelect = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_EventSelect.prefab";
    #endregion

    #region QuestUI_EventSelect_ScrlItem
    public const string QuestUI_EventSelect_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_EventSelect_ScrlItem.prefab";
    #endregion

    #region QuestUI_HelperSelect
    public const string QuestUI_HelperSelect = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HelperSelect.prefab";
    #endregion

    #region QuestUI_HelperSelect_ScrlItem
    public const string QuestUI_HelperSelect_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HelperSelect_ScrlItem.prefab";
    #endregion

    #region QuestUI_HubNamePlate
    public const string QuestUI_HubNamePlate = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HubNamePlate.prefab";
    #endregion

    #region QuestUI_HubScaleAnim
    /// <summary>
    /// QuestUI_HubNext and QuestUI_HubScaleAnim are separate files in the same QuestUI folder.
    /// </summary>
    public const string QuestUI_HubNext = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HubNext.prefab";
    #endregion

    #region QuestUI_HubScaleAnim
    public const string QuestUI_HubScaleAnim = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_HubScaleAnim.prefab";
    #endregion

    #region QuestUI_Map_0001
    /// <summary>
    /// Only map 0001 has a constant. Its four-digit suffix matches the atlas numbering style,
    /// though the file is in Prefab/UI rather than Textures.
    /// </summary>
    public const string QuestUI_Map_0001 = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_Map_0001.prefab";
    #endregion

    #region QuestUI_QuestSelect
    public const string QuestUI_QuestSelect = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_QuestSelect.prefab";
    #endregion

    #region QuestUI_QuestSelect_ScrlItem
    public const string QuestUI_QuestSelect_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_QuestSelect_ScrlItem.prefab";
    #endregion

    #region QuestUI_RankingList
    /// <summary>
    /// RankingList, RankingNorm and RankingReward each have a ScrlItem entry, but only RankingList
    /// and RankingReward also have a panel constant.
    /// </summary>
    public const string QuestUI_RankingList = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList.prefab";
    #endregion

    #region QuestUI_RankingList_ScrlItem
    public const string QuestUI_RankingList_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList_ScrlItem.prefab";
    #endregion

    #region QuestUI_RankingNorm_ScrlItem
    public const string QuestUI_RankingNorm_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingNorm_ScrlItem.prefab";
    #endregion

    #region QuestUI_RankingReward
    public const string QuestUI_RankingReward = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward.prefab";
    #endregion

    #region QuestUI_RankingReward_ScrlItem
    public const string QuestUI_RankingReward_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward_ScrlItem.prefab";
    #endregion

    #region QuestUI_RoadPoint
    public const string QuestUI_RoadPoint = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RoadPoint.prefab";
    #endregion

    #region QuestUI_SectionBtn
    public const string QuestUI_SectionBtn = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_SectionBtn.prefab";
    #endregion

    #region QuestUI_SectionSelect
    public const string QuestUI_SectionSelect = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_SectionSelect.prefab";
    #endregion

    #region QuestUI_TeamSelect
    public const string QuestUI_TeamSelect = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_TeamSelect.prefab";
    #endregion

    #region QuestUI_TeamSelect_ScrlItem
    public const string QuestUI_TeamSelect_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_TeamSelect_ScrlItem.prefab";
    #endregion

    #region RaidUI_AppearWindow
    /// <summary>
    /// Nine raid prefabs share Prefab/UI/RaidUI. BossInfo has two children here, JoinFriend and
    /// JoinScrlItem, both prefixed RaidUI_BossInfo_.
    /// </summary>
    public const string RaidUI_AppearWindow = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_AppearWindow.prefab";
    #endregion

    #region RaidUI_Base
    public const string RaidUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Base.prefab";
    #endregion

    #region RaidUI_BossInfo
    public const string RaidUI_BossInfo = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo.prefab";
    #endregion

    #region RaidUI_BossInfo_JoinFriend
    public const string RaidUI_BossInfo_JoinFriend = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo_JoinFriend.prefab";
    #endregion

    #region RaidUI_BossInfo_JoinScrlItem
    public const string RaidUI_BossInfo_JoinScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo_JoinScrlItem.prefab";
    #endregion

    #region RaidUI_BossList
    public const string RaidUI_BossList = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossList.prefab";
    #endregion

    #region RaidUI_BossList_ScrlItem
    public const string RaidUI_BossList_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossList_ScrlItem.prefab";
    #endregion

    #region RaidUI_Reward
    public const string RaidUI_Reward = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Reward.prefab";
    #endregion

    #region RaidUI_Team
    public const string RaidUI_Team = "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Team.prefab";
    #endregion

    #region ShopUI_Base
    /// <summary>
    /// ShopUI_Base and ShopUI_Top are the Scene/Home shop prefabs; the other shop entries are in
    /// Common/OnMemory/Prefab/UI.
    /// </summary>
    public const string ShopUI_Base = "AssetBundleData/Scene/Home/Prefab/UI/ShopUI/ShopUI_Base.prefab";
    #endregion

    #region ShopUI_Top
    public const string ShopUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/ShopUI/ShopUI_Top.prefab";
    #endregion

    #region StoryUI
    /// <summary>
    /// StoryUI has one prefab here and one atlas, StoryUI_Atlas_0001, under
    /// Scene/Home/Textures/StoryUI.
    /// </summary>
    public const string StoryUI = "AssetBundleData/Scene/Home/Prefab/UI/StoryUI/StoryUI.prefab";
    #endregion

    #region SubMenuBaseUI
    public const string SubMenuBaseUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuBaseUI.prefab";
    #endregion

    #region SubMenuDataUI
    public const string SubMenuDataUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuDataUI.prefab";
    #endregion

    #region SubMenuInviteUI
    public const string SubMenuInviteUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuInviteUI.prefab";
    #endregion

    #region SubMenuPlayerInfoUI
    public const string SubMenuPlayerInfoUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuPlayerInfoUI.prefab";
    #endregion

    #region SubMenuPlayerInfoUI_BillingPointWindow
    /// <summary>
    /// This entry sits in SubMenuUI. ShopUI_BillingPoint in OnMemory also contains BillingPoint in
    /// its name, but the two constants hold different paths.
    /// </summary>
    public const string SubMenuPlayerInfoUI_BillingPointWindow = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuPlayerInfoUI_BillingPointWindow.prefab";
    #endregion

    #region SubMenuSerialCodeUI
    public const string SubMenuSerialCodeUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuSerialCodeUI.prefab";
    #endregion

    #region SubMenuStoryLogUI
    public const string SubMenuStoryLogUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuStoryLogUI.prefab";
    #endregion

    #region SubMenuStoryLogUI_ScrlItem
    public const string SubMenuStoryLogUI_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuStoryLogUI_ScrlItem.prefab";
    #endregion

    #region SubMenuTopUI
    public const string SubMenuTopUI = "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuTopUI.prefab";
    #endregion

    #region TutorialUI
    /// <summary>
    /// Four tutorial prefabs share Prefab/UI/TutorialUI; the atlas is TutorialUI_Atlas_0001 under
    /// Scene/Home/Textures/TutorialUI.
    /// </summary>
    public const string TutorialUI = "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI.prefab";
    #endregion

    #region TutorialUI_Arrow
    public const string TutorialUI_Arrow = "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI_Arrow.prefab";
    #endregion

    #region TutorialUI_CharaSelect
    public const string TutorialUI_CharaSelect = "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI_CharaSelect.prefab";
    #endregion

    #region TutorialUI_CharaSelectItem
    public const string TutorialUI_CharaSelectItem = "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI_CharaSelectItem.prefab";
    #endregion

    #region UnitUI_EquipChangeWindow
    /// <summary>
    /// Sixteen UnitUI prefabs are in Scene/Home/Prefab/UI/UnitUI, from EquipChangeWindow to
    /// TreasuredWindow. The four unit screens kept in OnMemory are listed earlier.
    /// </summary>
    public const string UnitUI_EquipChangeWindow = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EquipChangeWindow.prefab";
    #endregion

    #region UnitUI_EquipDestroyWindow
    public const string UnitUI_EquipDestroyWindow = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EquipDestroyWindow.prefab";
    #endregion

    #region UnitUI_EvolveConf
    public const string UnitUI_EvolveConf = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EvolveConf.prefab";
    #endregion

    #region UnitUI_ItemList_ScrlItem
    public const string UnitUI_ItemList_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_ItemList_ScrlItem.prefab";
    #endregion

    #region UnitUI_List
    public const string UnitUI_List = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_List.prefab";
    #endregion

    #region UnitUI_List_ScrlItem
    public const string UnitUI_List_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_List_ScrlItem.prefab";
    #endregion

    #region UnitUI_SellConf
    /// <summary>
    /// Selling has three prefabs (Select, Conf, Window). Strengthening likewise has three (Select,
    /// Conf, Result), listed a few entries below.
    /// </summary>
    public const string UnitUI_SellConf = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellConf.prefab";
    #endregion

    #region UnitUI_SellSelect
    public const string UnitUI_SellSelect = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellSelect.prefab";
    #endregion

    #region UnitUI_SellWindow
    public const string UnitUI_SellWindow = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellWindow.prefab";
    #endregion

    #region UnitUI_SortWindow
    public const string UnitUI_SortWindow = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SortWindow.prefab";
    #endregion

    #region UnitUI_StrengthConf
    public const string UnitUI_StrengthConf = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthConf.prefab";
    #endregion

    #region UnitUI_StrengthResult
    public const string UnitUI_StrengthResult = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthResult.prefab";
    #endregion

    #region UnitUI_StrengthSelect
    public const string UnitUI_StrengthSelect = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_StrengthSelect.prefab";
    #endregion

    #region UnitUI_Top
    public const string UnitUI_Top = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top.prefab";
    #endregion

    #region UnitUI_Top_ScrlItem
    public const string UnitUI_Top_ScrlItem = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top_ScrlItem.prefab";
    #endregion

    #region UnitUI_TreasuredWindow
    public const string UnitUI_TreasuredWindow = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_TreasuredWindow.prefab";
    #endregion

    #region AchievementUI_Atlas_0001
    /// <summary>
    /// From here to UnitUI_Atlas_0001, the Home feature atlases sit flat in
    /// Scene/Home/Textures/&lt;feature&gt;/. They have no per-atlas folder, unlike the CommonUI,
    /// QuestUI and BattleTopUI atlases.
    /// </summary>
    public const string AchievementUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/AchievementUI/AchievementUI_Atlas_0001.prefab";
    #endregion

    #region FriendUI_Atlas_0001
    public const string FriendUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/FriendUI/FriendUI_Atlas_0001.prefab";
    #endregion

    #region ItemUI_Atlas_0001
    public const string ItemUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/ItemUI/ItemUI_Atlas_0001.prefab";
    #endregion

    #region ComeBackUI_Atlas
    /// <summary>
    /// Has no numeric suffix, and shares the Textures/LoginBonusUI folder with
    /// LoginBonusUI_Atlas_0001.
    /// </summary>
    public const string ComeBackUI_Atlas = "AssetBundleData/Scene/Home/Textures/LoginBonusUI/ComeBackUI_Atlas.prefab";
    #endregion

    #region LoginBonusUI_Atlas_0001
    public const string LoginBonusUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/LoginBonusUI/LoginBonusUI_Atlas_0001.prefab";
    #endregion

    #region MissionUI_Atlas_0001
    public const string MissionUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/MissionUI/MissionUI_Atlas_0001.prefab";
    #endregion

    #region MPFUI_Atlas_0001
    public const string MPFUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/MPFUI/MPFUI_Atlas_0001.prefab";
    #endregion

    #region PresentUI_Atlas_0001
    public const string PresentUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/PresentUI/PresentUI_Atlas_0001.prefab";
    #endregion

    #region ShopUI_Atlas_0001
    public const string ShopUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/ShopUI/ShopUI_Atlas_0001.prefab";
    #endregion

    #region StoryUI_Atlas_0001
    public const string StoryUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/StoryUI/StoryUI_Atlas_0001.prefab";
    #endregion

    #region SubMenuUI_Atlas_0001
    public const string SubMenuUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/SubMenuUI/SubMenuUI_Atlas_0001.prefab";
    #endregion

    #region TutorialUI_Atlas_0001
    public const string TutorialUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/TutorialUI/TutorialUI_Atlas_0001.prefab";
    #endregion

    #region UnitUI_Atlas_0001
    public const string UnitUI_Atlas_0001 = "AssetBundleData/Scene/Home/Textures/UnitUI/UnitUI_Atlas_0001.prefab";
    #endregion

    #region QuestUI_ScrlItem
    /// <summary>
    /// From here on, paths are not under AssetBundleData but start with a Debug root.
    /// QuestUI_ScrlItem is in Debug/Prefab/Test/ModelViewer, a different location from the
    /// QuestUI_*_ScrlItem prefabs in Scene/Home.
    /// </summary>
    public const string QuestUI_ScrlItem = "Debug/Prefab/Test/ModelViewer/QuestUI_ScrlItem.prefab";
    #endregion

    #region QuestScrollItemTest
    /// <summary>
    /// These test UI prefabs share Debug/Prefab/Test/UI, through Test_UIScrollView.
    /// </summary>
    public const string QuestScrollItemTest = "Debug/Prefab/Test/UI/QuestScrollItemTest.prefab";
    #endregion

    #region QuestUITest
    public const string QuestUITest = "Debug/Prefab/Test/UI/QuestUITest.prefab";
    #endregion

    #region QuestUITestScrlObj
    public const string QuestUITestScrlObj = "Debug/Prefab/Test/UI/QuestUITestScrlObj.prefab";
    #endregion

    #region QuestUITest_02
    public const string QuestUITest_02 = "Debug/Prefab/Test/UI/QuestUITest_02.prefab";
    #endregion

    #region QuestUITest_03
    public const string QuestUITest_03 = "Debug/Prefab/Test/UI/QuestUITest_03.prefab";
    #endregion

    #region QuestUITest_03_ScrlItem
    public const string QuestUITest_03_ScrlItem = "Debug/Prefab/Test/UI/QuestUITest_03_ScrlItem.prefab";
    #endregion

    #region ScrollItemTest
    public const string ScrollItemTest = "Debug/Prefab/Test/UI/ScrollItemTest.prefab";
    #endregion

    #region Test_UIScrollObj
    public const string Test_UIScrollObj = "Debug/Prefab/Test/UI/Test_UIScrollObj.prefab";
    #endregion

    #region Test_UIScrollRoot
    public const string Test_UIScrollRoot = "Debug/Prefab/Test/UI/Test_UIScrollRoot.prefab";
    #endregion

    #region Test_UIScrollView
    public const string Test_UIScrollView = "Debug/Prefab/Test/UI/Test_UIScrollView.prefab";
    #endregion

    #region LegacySample
    /// <summary>
    /// The effect samples sit one level shallower, under Debug/Test rather than Debug/Prefab/Test.
    /// Legacy and Shuriken each have their own folder.
    /// </summary>
    public const string LegacySample = "Debug/Test/EffectSample/Legacy/LegacySample.prefab";
    #endregion

    #region ShurikenSample
    public const string ShurikenSample = "Debug/Test/EffectSample/Shuriken/ShurikenSample.prefab";
    #endregion

    #region UnitUI_ScrlItem
    /// <summary>
    /// This file is in Debug/Test/ModelViewer, which is not the same folder as
    /// Debug/Prefab/Test/ModelViewer, where QuestUI_ScrlItem sits.
    /// </summary>
    public const string UnitUI_ScrlItem = "Debug/Test/ModelViewer/UnitUI_ScrlItem.prefab";
    #endregion

    #region ZenrorexAtlas
    /// <summary>
    /// ZenrorexAtlas is in Debug/Test/Zenrorex, while PanCamera on the next entry is in
    /// Debug/Zenrorex, one level shallower.
    /// </summary>
    public const string ZenrorexAtlas = "Debug/Test/Zenrorex/ZenrorexAtlas.prefab";
    #endregion

    #region PanCamera
    public const string PanCamera = "Debug/Zenrorex/PanCamera.prefab";
    #endregion

    #region bmpfont
    /// <summary>
    /// LocalData entries start here and run to the end of the class. bmpfont is lowercase in both
    /// the constant and the file.
    /// </summary>
    public const string bmpfont = "LocalData/Font/bmpfont/bmpfont.prefab";
    #endregion

    #region bmpfont_Atlas
    /// <summary>
    /// The atlas is one folder deeper, in bmpfont/Atlas, and is capitalized as Bmpfont_Atlas in
    /// both the constant and the file.
    /// </summary>
    public const string Bmpfont_Atlas = "LocalData/Font/bmpfont/Atlas/Bmpfont_Atlas.prefab";
    #endregion

    #region CRIWARE
    /// <summary>
    /// Sits in its own sound folder under LocalData/Prefab, not in LocalData/Prefab/UI like the
    /// entries after it.
    /// </summary>
    public const string CRIWARE = "LocalData/Prefab/CRISound/CRIWARE.prefab";
    #endregion

    #region LobiRec
    /// <summary>
    /// Also has its own folder directly under LocalData/Prefab rather than the UI folder.
    /// </summary>
    public const string LobiRec = "LocalData/Prefab/Lobi/LobiRec.prefab";
    #endregion

    #region ButtonScaleAnim
    /// <summary>
    /// From ButtonScaleAnim to WebView, eleven prefabs share the flat folder LocalData/Prefab/UI.
    /// </summary>
    public const string ButtonScaleAnim = "LocalData/Prefab/UI/ButtonScaleAnim.prefab";
    #endregion

    #region CommonLoadUI
    public const string CommonLoadUI = "LocalData/Prefab/UI/CommonLoadUI.prefab";
    #endregion

    #region Fade
    public const string Fade = "LocalData/Prefab/UI/Fade.prefab";
    #endregion

    #region LetterBox
    public const string LetterBox = "LocalData/Prefab/UI/LetterBox.prefab";
    #endregion

    #region LoadingAnimation
    public const string LoadingAnimation = "LocalData/Prefab/UI/LoadingAnimation.prefab";
    #endregion

    #region PopupScaleAnim
    /// <summary>
    /// PopupScaleAnim is a LocalData file distinct from ButtonScaleAnim above and from
    /// QuestUI_HubScaleAnim in Scene/Home.
    /// </summary>
    public const string PopupScaleAnim = "LocalData/Prefab/UI/PopupScaleAnim.prefab";
    #endregion

    #region StartupAgreementWebView
    /// <summary>
    /// StartupAgreementWebView and WebView below are two separate files in the same LocalData UI
    /// folder.
    /// </summary>
    public const string StartupAgreementWebView = "LocalData/Prefab/UI/StartupAgreementWebView.prefab";
    #endregion

    #region SystemUIRoot
    public const string SystemUIRoot = "LocalData/Prefab/UI/SystemUIRoot.prefab";
    #endregion

    #region SystemWindow
    public const string SystemWindow = "LocalData/Prefab/UI/SystemWindow.prefab";
    #endregion

    #region TitleUI_Top
    /// <summary>
    /// The title top screen is under LocalData, while TitleUI_Invite is under Common/Async/Title.
    /// </summary>
    public const string TitleUI_Top = "LocalData/Prefab/UI/TitleUI_Top.prefab";
    #endregion

    #region WebView
    public const string WebView = "LocalData/Prefab/UI/WebView.prefab";
    #endregion

    #region SystemUI_Atlas_0001

    /// <summary>
    /// Last entry. It is under LocalData/Textures rather than AssetBundleData, and the file sits
    /// directly in SystemUI with no per-atlas folder.
    /// </summary>
    public const string SystemUI_Atlas_0001 = "LocalData/Textures/SystemUI/SystemUI_Atlas_0001.prefab";
    #endregion
}
