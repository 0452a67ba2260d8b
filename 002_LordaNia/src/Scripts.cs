using System;
using UnityEngine;

#if true

/// <summary>
/// Consist of several groups.
/// </summary>
public static class gacha_door_rare_lwfdata
{
	public const string Name = "gacha_door_rare";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_rare.lwfdata/gacha_door_rare";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_rare.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End_eff = "End_eff";
	public const  String End_exclamation = "End_exclamation";
	public const  String End_in = "End_in";
	public const  String End_mobchara = "End_mobchara";
	public const  String End_out = "End_out";
	public const  String End_silhouette = "End_silhouette";
	public const  String Start = "Start";
	public const  String Start_eff = "Start_eff";
	public const  String Start_eff_add = "Start_eff_add";
	public const  String Start_exclamation = "Start_exclamation";
	public const  String Start_in = "Start_in";
	public const  String Start_mobchara = "Start_mobchara";
	public const  String Start_out = "Start_out";
	public const  String Start_silhouette = "Start_silhouette";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class gacha_door_event_lwfdata
{
	public const string Name = "gacha_door_event";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_event.lwfdata/gacha_door_event";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_event.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End_eff = "End_eff";
	public const  String End_exclamation = "End_exclamation";
	public const  String End_in = "End_in";
	public const  String End_mobchara = "End_mobchara";
	public const  String End_out = "End_out";
	public const  String End_silhouette = "End_silhouette";
	public const  String Start = "Start";
	public const  String Start_eff = "Start_eff";
	public const  String Start_eff_add = "Start_eff_add";
	public const  String Start_exclamation = "Start_exclamation";
	public const  String Start_in = "Start_in";
	public const  String Start_mobchara = "Start_mobchara";
	public const  String Start_out = "Start_out";
	public const  String Start_silhouette = "Start_silhouette";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_sp_cutin_4_lwfdata
{
	public const string Name = "battle_sp_cutin_4";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_4.lwfdata/battle_sp_cutin_4";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_4.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class unit_detail_rare_2_lwfdata
{
	public const string Name = "unit_detail_rare_2";
	public const string Path = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_2.lwfdata/unit_detail_rare_2";
	public const string FolderPath = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_2.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_result_levelup_lwfdata
{
	public const string Name = "battle_result_levelup";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_levelup.lwfdata/battle_result_levelup";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_levelup.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class gacha_exclamation_lwfdata
{
	public const string Name = "gacha_exclamation";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_exclamation.lwfdata/gacha_exclamation";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_exclamation.lwfdata/";
	public const  String Label_in_1 = "Label_in_1";
	public const  String Label_in_2 = "Label_in_2";
	public const  String Label_in_3 = "Label_in_3";
	public const  String End_1 = "End_1";
	public const  String End_2 = "End_2";
	public const  String End_3 = "End_3";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public static string get_Label_in (object arg0) { return string.Format ("Label_in_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_sp_eff_small_lacryma_lwfdata
{
	public const string Name = "battle_sp_eff_small_lacryma";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_lacryma.lwfdata/battle_sp_eff_small_lacryma";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_lacryma.lwfdata/";
	public const  String Label_Size_0 = "Label_Size_0";
	public const  String Label_Size_1 = "Label_Size_1";
	public const  String Label_Size_2 = "Label_Size_2";
	public const  String End = "End";
	public const  String Start = "Start";
	public static string get_Label_Size (object arg0) { return string.Format ("Label_Size_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_win_lwfdata
{
	public const string Name = "battle_win";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_win.lwfdata/battle_win";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_win.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class login_bonus_get_lwfdata
{
	public const string Name = "login_bonus_get";
	public const string Path = "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_get.lwfdata/login_bonus_get";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_get.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_result_drop_item_2_lwfdata
{
	public const string Name = "battle_result_drop_item_2";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_2.lwfdata/battle_result_drop_item_2";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_2.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_normal = "Label_normal";
	public const  String Label_touch = "Label_touch";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_normal = "End_normal";
	public const  String End_touch = "End_touch";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_normal = "Start_normal";
	public const  String Start_touch = "Start_touch";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_clear_lwfdata
{
	public const string Name = "battle_clear";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_clear.lwfdata/battle_clear";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_clear.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_loop = "End_loop";
	public const  String Start = "Start";
	public const  String Start_loop = "Start_loop";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_result_drop_item_1_lwfdata
{
	public const string Name = "battle_result_drop_item_1";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_1.lwfdata/battle_result_drop_item_1";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_1.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_normal = "Label_normal";
	public const  String Label_touch = "Label_touch";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_normal = "End_normal";
	public const  String End_touch = "End_touch";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_normal = "Start_normal";
	public const  String Start_touch = "Start_touch";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_heatmax_forward_add_lwfdata
{
	public const string Name = "battle_heatmax_forward_add";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_forward_add.lwfdata/battle_heatmax_forward_add";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_forward_add.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String Loop = "Loop";
	public const  String End = "End";
	public const  String Start = "Start";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_heatmax_back_add_lwfdata
{
	public const string Name = "battle_heatmax_back_add";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back_add.lwfdata/battle_heatmax_back_add";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back_add.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String Loop = "Loop";
	public const  String End = "End";
	public const  String Start = "Start";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_result_drop_unit_2_lwfdata
{
	public const string Name = "battle_result_drop_unit_2";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_2.lwfdata/battle_result_drop_unit_2";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_2.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_out = "End_out";
	public const  String End_unit = "End_unit";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_out = "Start_out";
	public const  String Start_unit = "Start_unit";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_wazaup_eff_lwfdata
{
	public const string Name = "battle_wazaup_eff";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_wazaup_eff.lwfdata/battle_wazaup_eff";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_wazaup_eff.lwfdata/";
	public const  String Label_count1 = "Label_count1";
	public const  String Label_count2 = "Label_count2";
	public const  String Label_count3 = "Label_count3";
	public const  String End_1 = "End_1";
	public const  String End_2 = "End_2";
	public const  String End_3 = "End_3";
	public const  String Start = "Start";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_failed_lwfdata
{
	public const string Name = "battle_failed";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_failed.lwfdata/battle_failed";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_failed.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class gacha_door_normal_lwfdata
{
	public const string Name = "gacha_door_normal";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_normal.lwfdata/gacha_door_normal";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_normal.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End_eff = "End_eff";
	public const  String End_exclamation = "End_exclamation";
	public const  String End_in = "End_in";
	public const  String End_mobchara = "End_mobchara";
	public const  String End_out = "End_out";
	public const  String End_silhouette = "End_silhouette";
	public const  String Start = "Start";
	public const  String Start_eff = "Start_eff";
	public const  String Start_eff_add = "Start_eff_add";
	public const  String Start_exclamation = "Start_exclamation";
	public const  String Start_in = "Start_in";
	public const  String Start_mobchara = "Start_mobchara";
	public const  String Start_out = "Start_out";
	public const  String Start_silhouette = "Start_silhouette";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_result_drop_item_3_lwfdata
{
	public const string Name = "battle_result_drop_item_3";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_3.lwfdata/battle_result_drop_item_3";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_item_3.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_normal = "Label_normal";
	public const  String Label_touch = "Label_touch";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_normal = "End_normal";
	public const  String End_touch = "End_touch";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_normal = "Start_normal";
	public const  String Start_touch = "Start_touch";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class unit_detail_rare_1_lwfdata
{
	public const string Name = "unit_detail_rare_1";
	public const string Path = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_1.lwfdata/unit_detail_rare_1";
	public const string FolderPath = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_1.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_fight_lwfdata
{
	public const string Name = "battle_fight";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_fight.lwfdata/battle_fight";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_fight.lwfdata/";
	public const  String Label_count1 = "Label_count1";
	public const  String Label_count10 = "Label_count10";
	public const  String Label_count2 = "Label_count2";
	public const  String Label_count3 = "Label_count3";
	public const  String Label_count4 = "Label_count4";
	public const  String Label_count5 = "Label_count5";
	public const  String Label_fight = "Label_fight";
	public const  String End = "End";
	public const  String End_1 = "End_1";
	public const  String End_10 = "End_10";
	public const  String End_2 = "End_2";
	public const  String End_3 = "End_3";
	public const  String End_4 = "End_4";
	public const  String End_5 = "End_5";
	public const  String Start = "Start";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_heatmax_back2_add_lwfdata
{
	public const string Name = "battle_heatmax_back2_add";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back2_add.lwfdata/battle_heatmax_back2_add";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back2_add.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String Loop = "Loop";
	public const  String End = "End";
	public const  String Start = "Start";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}


/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_sp_cutin_1_lwfdata
{
	public const string Name = "battle_sp_cutin_1";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_1.lwfdata/battle_sp_cutin_1";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_1.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class battle_sp_cutin_0_lwfdata
{
	public const string Name = "battle_sp_cutin_0";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_0.lwfdata/battle_sp_cutin_0";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_0.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}

/// <summary>
/// Consist of several groups.
/// </summary>
public static class unit_detail_rare_3_lwfdata
{
	public const string Name = "unit_detail_rare_3";
	public const string Path = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_3.lwfdata/unit_detail_rare_3";
	public const string FolderPath = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_3.lwfdata/";
	public const  String Label_in = "Label_in";
	public const  String Label_loop = "Label_loop";
	public const  String Label_out = "Label_out";
	public const  String End = "End";
	public const  String End_in = "End_in";
	public const  String End_loop = "End_loop";
	public const  String End_out = "End_out";
	public const  String Start = "Start";
	public const  String Start_in = "Start_in";
	public const  String Start_loop = "Start_loop";
	public const  String Start_out = "Start_out";
	public static string get_Label (object arg0) { return string.Format ("Label_{0}", arg0); }
}



#endif



/// <summary>
/// 振動オブジェクト.
/// 
/// </summary>
public class VibrationObject : MonoBehaviour {
	public enum MOVE_TYPE{
		VERTICAL		// 縦に振動
		,HORIZONTAL		// 横に振動
	};
	private const float VIB_RANGE = 10.0f;
	private const float VIB_TIME = 0.5f;

	private bool mIsStart = false;		// 振動中フラグ
	private float mTime = 0.0f;
	private float mStartTime = 0.0f;

	private Vector3 mStartPos;
	private MOVE_TYPE mMoveType = MOVE_TYPE.HORIZONTAL;
	private float mVibRange;
	private System.Action mEndAct;
	private int counter = 0;

	// スキップフラグ
	private bool mIsSkip = false;

	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake() {
		mIsStart = false;
		mTime = 0.0f;
		mStartTime = 0.0f;
		mIsSkip = false;
	}

	/// <summary>
	/// 毎フレーム更新
	/// </summary>
	private void Update() {
		if(mIsStart == false){
			return;
		}
		counter ++;

		// 経過時間
		float diffTime = TimeManager.AppTime - mStartTime;
		float t = Mathf.Clamp01( diffTime / mTime );
		if(mIsSkip){
			t = 1.0f;
		}
		float addPos = Mathf.Lerp(mVibRange , 0.0f , t);

		Vector3 addVec = Vector3.zero;
		float sign = 0;
		if(counter%2 == 0){
			sign = -1.0f;
		}else{
			sign = 1.0f;
		}
		if(mMoveType == MOVE_TYPE.HORIZONTAL){
			addVec.Set(addPos * sign , 0.0f , 0.0f);
		}else{
			addVec.Set(0.0f , addPos * sign , 0.0f);
		}

		this.gameObject.transform.localPosition = mStartPos + addVec;

		// 終了時
		if(t >= 1.0f){
			mIsSkip = false;
			mIsStart = false;
			this.gameObject.transform.localPosition = mStartPos;
			if(mEndAct != null){
				mEndAct();
			}
		}
	}

	/// <summary>
	/// 振動処理スタート
	/// </summary>
	public void StartVibObj(float sec = VIB_TIME , float vibRange = VIB_RANGE , MOVE_TYPE type = MOVE_TYPE.HORIZONTAL , System.Action endAct = null){
		mStartPos = this.gameObject.transform.localPosition;
		mStartTime = TimeManager.AppTime;
		mTime = sec;
		mIsStart = true;
		mVibRange = vibRange;
		mMoveType = type;
		mEndAct = endAct;
		counter = 0;
		mIsSkip = false;
	}

	/// <summary>
	/// 振動スキップ
	/// </summary>
	public void Skip(){
		mIsSkip = true;
	}
}
