/// <summary>
/// Static holders of string constants, one class per .lwfdata asset, letting callers refer to asset
/// paths and labels by member. In every class Path equals FolderPath followed by Name, e.g.
/// "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_freeze_all.lwfdata/" +
/// "battle_sp_eff_freeze_all", and the folder is the name plus a .lwfdata suffix. Each class also
/// defines End and Start, whose values equal their member names; some add further labels. The
/// classes hold no state and need no call order; as const fields, their values are copied into
/// calling code at compile time, so changing one requires recompiling its users.
/// </summary>
public static class battle_sp_eff_freeze_all_lwfdata
{
	/// <summary>
	/// Keep this in step with FolderPath and Name below; nothing derives it at run time, so editing
	/// one of the three alone breaks the match.
	/// </summary>
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_freeze_all.lwfdata/battle_sp_eff_freeze_all";
	public const string Name = "battle_sp_eff_freeze_all";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_freeze_all.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Same Battle folder as the class above; only the asset name differs, and it appears in both the
/// folder segment and the file segment.
/// </summary>
public static class battle_sp_eff_small_all_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_all.lwfdata/battle_sp_eff_small_all";
	public const string Name = "battle_sp_eff_small_all";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_all.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Its Path stem differs from battle_sp_str below only by the _eff suffix, so the two are easy to
/// swap by mistake.
/// </summary>
public static class battle_sp_str_eff_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str_eff.lwfdata/battle_sp_str_eff";
	public const string Name = "battle_sp_str_eff";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str_eff.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

public static class battle_sp_str_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str.lwfdata/battle_sp_str";
	public const string Name = "battle_sp_str";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Last of the Battle-scene assets; its Path ends in battle_start.lwfdata/battle_start, with the
/// name appearing twice.
/// </summary>
public static class battle_start_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_start.lwfdata/battle_start";
	public const string Name = "battle_start";
	public const string FolderPath = "AssetBundleData/Scene/Battle/LWF/Battle/battle_start.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Gacha assets start here under Scene/Home/LWF/Gacha; each numbered gacha_eff_N has a matching
/// _add class that carries only End and Start.
/// </summary>
public static class gacha_eff_1_add_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1_add.lwfdata/gacha_eff_1_add";
	public const string Name = "gacha_eff_1_add";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1_add.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

public static class gacha_eff_1_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1.lwfdata/gacha_eff_1";
	public const string Name = "gacha_eff_1";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1.lwfdata/";
	public const string End = "End";
	/// <summary>
	/// Sound_1 to Sound_4 exist only on the three gacha_eff_N classes without the _add suffix;
	/// their values again equal the member names.
	/// </summary>
	public const string Sound_1 = "Sound_1";
	public const string Sound_2 = "Sound_2";
	public const string Sound_3 = "Sound_3";
	public const string Sound_4 = "Sound_4";
	public const string Start = "Start";
}

public static class gacha_eff_2_add_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2_add.lwfdata/gacha_eff_2_add";
	public const string Name = "gacha_eff_2_add";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2_add.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Same shape as gacha_eff_1_lwfdata; only the digit 2 changes, in Name and in both path constants.
/// </summary>
public static class gacha_eff_2_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2.lwfdata/gacha_eff_2";
	public const string Name = "gacha_eff_2";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2.lwfdata/";
	public const string End = "End";
	public const string Sound_1 = "Sound_1";
	public const string Sound_2 = "Sound_2";
	public const string Sound_3 = "Sound_3";
	public const string Sound_4 = "Sound_4";
	public const string Start = "Start";
}

public static class gacha_eff_3_add_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3_add.lwfdata/gacha_eff_3_add";
	public const string Name = "gacha_eff_3_add";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3_add.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Third numbered effect, with the same four Sound members as effects 1 and 2.
/// </summary>
public static class gacha_eff_3_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3.lwfdata/gacha_eff_3";
	public const string Name = "gacha_eff_3";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3.lwfdata/";
	public const string End = "End";
	public const string Sound_1 = "Sound_1";
	public const string Sound_2 = "Sound_2";
	public const string Sound_3 = "Sound_3";
	public const string Sound_4 = "Sound_4";
	public const string Start = "Start";
}

/// <summary>
/// The gacha_mobchara_1 to _3 classes share the gacha folder but define only the End and Start
/// labels.
/// </summary>
public static class gacha_mobchara_1_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_1.lwfdata/gacha_mobchara_1";
	public const string Name = "gacha_mobchara_1";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_1.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

public static class gacha_mobchara_2_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_2.lwfdata/gacha_mobchara_2";
	public const string Name = "gacha_mobchara_2";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_2.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

public static class gacha_mobchara_3_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_3.lwfdata/gacha_mobchara_3";
	public const string Name = "gacha_mobchara_3";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_3.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// The only asset under Scene/Home/LWF/Quest; its member set is the minimal End plus Start.
/// </summary>
public static class quest_raid_boss_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Quest/quest_raid_boss.lwfdata/quest_raid_boss";
	public const string Name = "quest_raid_boss";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Quest/quest_raid_boss.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Unlike the others, this lives under Common/OnMemory rather than a Scene folder, and defines six
/// label strings instead of two.
/// </summary>
public static class unit_detail_star_lwfdata
{
	public const string Path = "AssetBundleData/Common/OnMemory/LWF/unit_detail_star.lwfdata/unit_detail_star";
	public const string Name = "unit_detail_star";
	public const string FolderPath = "AssetBundleData/Common/OnMemory/LWF/unit_detail_star.lwfdata/";
	/// <summary>
	/// Label_loop, End_loop, Start_loop and Next appear in no other class here; like the rest, each
	/// value repeats its member name exactly.
	/// </summary>
	public const string Label_loop = "Label_loop";
	public const string End = "End";
	public const string End_loop = "End_loop";
	public const string Next = "Next";
	public const string Start = "Start";
	public const string Start_loop = "Start_loop";
}

/// <summary>
/// Unit assets under Scene/Home/LWF/Unit begin here; unit_evolve and the three unit_strength
/// classes share this folder and the End and Start pair.
/// </summary>
public static class unit_evolve_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Unit/unit_evolve.lwfdata/unit_evolve";
	public const string Name = "unit_evolve";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Unit/unit_evolve.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// unit_strength_great, _normal and _super differ only in this suffix, which appears in Name and in
/// both path constants.
/// </summary>
public static class unit_strength_great_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_great.lwfdata/unit_strength_great";
	public const string Name = "unit_strength_great";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_great.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

public static class unit_strength_normal_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_normal.lwfdata/unit_strength_normal";
	public const string Name = "unit_strength_normal";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_normal.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}

/// <summary>
/// Last class; adding another asset means copying this shape and keeping Path equal to FolderPath +
/// Name.
/// </summary>
public static class unit_strength_super_lwfdata
{
	public const string Path = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_super.lwfdata/unit_strength_super";
	public const string Name = "unit_strength_super";
	public const string FolderPath = "AssetBundleData/Scene/Home/LWF/Unit/unit_strength_super.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
