/*
 * Static classes of string constants, one per LWF animation asset, so callers can name assets and
 * labels without typing literals. In each class, Path is FolderPath followed by Name, and
 * FolderPath ends in "<Name>.lwfdata/". LwfObjectWrap.LoadLwfResouce splits such a Path back into
 * that folder and name, and builds its .bytes and _texture.png paths from them. The Label_
 * constants name movie labels for LwfObjectWrap.play(string), and the Start_ and End_ constants
 * hold further names from the same asset. Each get_ method formats a label from any value, so a
 * caller can pick a label by number or word at run time.
 */
using UnityEngine;
using LWF;
using SydeRel;

/// <summary>
/// Names for the gacha_result_unit asset under the Home scene bundle, with in and out labels.
/// </summary>
public static class gacha_result_unit_lwfdata
{
	/// <summary>
	/// Name equals the last segment of Path, so passing Path to LoadLwfResouce yields
	/// "gacha_result_unit" as its name.
	/// </summary>
	public const string Name = "gacha_result_unit";
	/// <summary>
	/// LoadLwfResouce finds ".lwfdata/" in this Path and keeps everything up to the last slash,
	/// which is exactly FolderPath.
	/// </summary>
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_result_unit.lwfdata/gacha_result_unit";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_result_unit.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_out = "Start_out";

	/// <summary>
	/// string.Format appends the argument's string form: get_Label("out") returns "Label_out",
	/// equal to Label_out, while get_Label(2) returns "Label_2". The result is not checked against
	/// the constants.
	/// </summary>
	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// battle_result_reward adds a loop label between in and out, with matching Start_loop and End_loop
/// names.
/// </summary>
public static class battle_result_reward_lwfdata
{
	public const string Name = "battle_result_reward";
	/// <summary>
	/// Unlike the Scene paths, this Path lies under Common/OnMemory, and FolderPath is still Path
	/// minus the trailing name.
	/// </summary>
	public const string Path = "AssetBundleData/Common/OnMemory/LWF/battle_result_reward.lwfdata/battle_result_reward";
	public const string FolderPath = "AssetBundleData/Common/OnMemory/LWF/battle_result_reward.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_loop = "Label_loop";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_loop = "End_loop";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_loop = "Start_loop";
	public const string Start_out = "Start_out";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// battle_result_mission_clear has in and loop labels but no out label, and its Start_ and End_
/// names cover only loop.
/// </summary>
public static class battle_result_mission_clear_lwfdata
{
	public const string Name = "battle_result_mission_clear";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_mission_clear.lwfdata/battle_result_mission_clear";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_mission_clear.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_loop = "Label_loop";

	public const string End = "End";
	public const string End_loop = "End_loop";
	public const string Start = "Start";
	public const string Start_loop = "Start_loop";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// battle_sp_cutin_3 has the same in/out label set as battle_sp_cutin_2 and gacha_result_unit.
/// </summary>
public static class battle_sp_cutin_3_lwfdata
{
	public const string Name = "battle_sp_cutin_3";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_3.lwfdata/battle_sp_cutin_3";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_3.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_out = "Start_out";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// Labels here are chosen by a size index from 0 to 2 rather than by in/out phase, and only plain
/// Start and End names exist.
/// </summary>
public static class battle_sp_eff_change_lacryma_lwfdata
{
	public const string Name = "battle_sp_eff_change_lacryma";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_lacryma.lwfdata/battle_sp_eff_change_lacryma";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_lacryma.lwfdata/";

	public const string Label_Size_0 = "Label_Size_0";
	public const string Label_Size_1 = "Label_Size_1";
	public const string Label_Size_2 = "Label_Size_2";

	public const string End = "End";
	public const string Start = "Start";

	/// <summary>
	/// get_Label_Size(1) returns "Label_Size_1", matching Label_Size_1. An index of 3 formats to
	/// "Label_Size_3", which has no constant here.
	/// </summary>
	public static string get_Label_Size(object label_Size) { return string.Format("Label_Size_{0}", label_Size); }

}

/// <summary>
/// battle_result_drop_unit_1 adds Start_unit and End_unit names beside the in/out pair, but has no
/// Label_unit constant.
/// </summary>
public static class battle_result_drop_unit_1_lwfdata
{
	public const string Name = "battle_result_drop_unit_1";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_1.lwfdata/battle_result_drop_unit_1";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_1.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_out = "End_out";
	public const string End_unit = "End_unit";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_out = "Start_out";
	public const string Start_unit = "Start_unit";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

public static class battle_sp_cutin_2_lwfdata
{
	public const string Name = "battle_sp_cutin_2";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_2.lwfdata/battle_sp_cutin_2";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_2.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_out = "Start_out";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// Loading is the only asset here whose Path lies under LocalData rather than AssetBundleData.
/// </summary>
public static class Loading_lwfdata
{
	public const string Name = "Loading";
	/// <summary>
	/// Passing this Path to LoadLwfResouce gives the name "Loading" and the folder
	/// "LocalData/LWF/Loading.lwfdata/", so the data file it loads is
	/// "LocalData/LWF/Loading.lwfdata/Loading.bytes".
	/// </summary>
	public const string Path = "LocalData/LWF/Loading.lwfdata/Loading";
	public const string FolderPath = "LocalData/LWF/Loading.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_loop = "Label_loop";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_loop = "End_loop";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_loop = "Start_loop";
	public const string Start_out = "Start_out";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// battle_result_drop_unit_3 carries the same names as battle_result_drop_unit_1, including the
/// unit pair.
/// </summary>
public static class battle_result_drop_unit_3_lwfdata
{
	public const string Name = "battle_result_drop_unit_3";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_3.lwfdata/battle_result_drop_unit_3";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_drop_unit_3.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_out = "End_out";
	public const string End_unit = "End_unit";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_out = "Start_out";
	public const string Start_unit = "Start_unit";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// login_bonus_open uses in, normal and touch labels, each with its own Start_ and End_ name.
/// </summary>
public static class login_bonus_open_lwfdata
{
	public const string Name = "login_bonus_open";
	public const string Path = "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_open.lwfdata/login_bonus_open";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/LoginBonus/login_bonus_open.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_normal = "Label_normal";
	public const string Label_touch = "Label_touch";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_normal = "End_normal";
	public const string End_touch = "End_touch";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_normal = "Start_normal";
	public const string Start_touch = "Start_touch";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// gacha_touch follows the in/loop/out scheme of battle_result_reward.
/// </summary>
public static class gacha_touch_lwfdata
{
	public const string Name = "gacha_touch";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_touch.lwfdata/gacha_touch";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_touch.lwfdata/";

	public const string Label_in = "Label_in";
	public const string Label_loop = "Label_loop";
	public const string Label_out = "Label_out";

	public const string End = "End";
	public const string End_in = "End_in";
	public const string End_loop = "End_loop";
	public const string End_out = "End_out";
	public const string Start = "Start";
	public const string Start_in = "Start_in";
	public const string Start_loop = "Start_loop";
	public const string Start_out = "Start_out";

	public static string get_Label(object label) { return string.Format("Label_{0}", label); }

}

/// <summary>
/// battle_effect_lacryma_01_add uses the same size-indexed labels as battle_sp_eff_change_lacryma.
/// </summary>
public static class battle_effect_lacryma_01_add_lwfdata
{
	public const string Name = "battle_effect_lacryma_01_add";
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_01_add.lwfdata/battle_effect_lacryma_01_add";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_01_add.lwfdata/";

	public const string Label_Size_0 = "Label_Size_0";
	public const string Label_Size_1 = "Label_Size_1";
	public const string Label_Size_2 = "Label_Size_2";

	public const string End = "End";
	public const string Start = "Start";

	public static string get_Label_Size(object label_Size) { return string.Format("Label_Size_{0}", label_Size); }

}

/// <summary>
/// gacha_silhouette numbers its in labels and End_ names by count, and has a single Start_in.
/// </summary>
public static class gacha_silhouette_lwfdata
{
	public const string Name = "gacha_silhouette";
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_silhouette.lwfdata/gacha_silhouette";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_silhouette.lwfdata/";

	/// <summary>
	/// Constants exist only for 1, 2, 3 and 10.
	/// </summary>
	public const string Label_in_1 = "Label_in_1";
	public const string Label_in_10 = "Label_in_10";
	public const string Label_in_2 = "Label_in_2";
	public const string Label_in_3 = "Label_in_3";

	public const string End_1 = "End_1";
	public const string End_10 = "End_10";
	public const string End_2 = "End_2";
	public const string End_3 = "End_3";
	public const string Start = "Start";
	public const string Start_in = "Start_in";

	/// <summary>
	/// get_Label_in(10) returns "Label_in_10". get_Label_in(5) yields "Label_in_5", for which no
	/// constant exists.
	/// </summary>
	public static string get_Label_in(object label_in) { return string.Format("Label_in_{0}", label_in); }

}
