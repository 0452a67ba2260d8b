/*
 * Shared static helpers for the game layer: string and CSV-field parsing, display-width counting,
 * resource loading that tries asset bundles first, scene-hierarchy search and layer changes, model
 * assembly, and product-name text. Loading goes through getResource, and createGameObjectCopy,
 * createObjectCopy, createUIGameObject and the model helpers build on it. SettingModel starts
 * three asynchronous loads and passes the results to SetModel only after all three have reported
 * back. Many methods are extension methods, so they can be called directly on a string, Transform
 * or GameObject. The alias declared here lets every file in the project use a second name for this
 * class.
 */
global using CYDELIXUtility = FTBSUtility;
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// FTBSのみで使う静的メソッドSydeRel.CUtility.csにあるUnityに依存しない汎用メソッド,
/// SydeRel.CUtilityに実装できない,Unity依存の汎用メソッド</summary>
public static class FTBSUtility {
	/// <summary>
	/// Both limits lie just inside the range of int, so a float kept between them stays inside that
	/// range when cast to int.
	/// </summary>
	public const float FloatToIntMaxValue = 2.147483E+09f;
	public const float FloatToIntMinValue = -2.147483E+09f;

	//!< タイプ
	public static int TYPE_NONE  = 0;
    /// <summary>
    /// SetModel compares its type argument against these values and TYPE_NONE (0) to choose which
    /// character component to add. They are mutable statics, not constants.
    /// </summary>
    public static int TYPE_CHARA = 1;
    public static int TYPE_ENEMY = 2;

    /// <summary>
    /// 文字列にHTMLタグが含まれた情報をタグを解析して返す</summary>
    /// <param name="text">詳細情報</param>
    public static string ParseHTMLTag(string text) {
        // Only the <br> tag becomes a newline. Any other tag stays in the returned text unchanged.
        string rml = string.Empty;

        // HTML改行タグ
        rml = text.Replace("<br>", "\n");

        return rml;
    }

    /// <summary>
    /// ジェネリック関数の Clammp</summary>
    /// <description>
    /// clampを行うメソッドです。<br>
	/// TResultはTと同じ型を指定して下さい。
    /// </description>
    /// <param name="value">clamp対象値</param>
    /// <param name="min">minの値</param>
    /// <param name="max">maxの値</param>
	/// <returns>clamp結果</returns>
    public static T Clamp<T>(this T value, T min, T max) where T : System.IComparable<T>
    {
	    // A value above max becomes max. The min test runs afterwards on the original value, so
	    // when min is greater than max and the value is below min, min wins: Clamp(5, 10, 3) gives
	    // 10.
	    T result = value;

	    if (value.CompareTo(max)>0) {
            result = max;
        }

	    if (value.CompareTo(min)<0) {
            result = min;
        }

        return result;
    }

    /// <summary>
    /// Extension on a path string: reads the whole file as text, closes the reader, then returns
    /// whatever SydeRel.CUtility.parseCsvData makes of that text.
    /// </summary>
    public static string[][] parseCsvDataFromFile(this string filepath)
    {
        string csvdata = null;
        FileInfo fileInfo = new FileInfo(filepath);
        StreamReader readStream = new StreamReader(fileInfo.OpenRead());
        csvdata= readStream.ReadToEnd();
        readStream.Close();

        string[][] data = SydeRel.CUtility.parseCsvData(csvdata);

        return data;
    }
    /// <summary>
    /// CSVのID群をパースして文字列列を返す</summary>
    /// <param name="ids">id 1-1-2-3のようなフォーマットの文字列</param>
    /// <returns>文字列の配列</returns>
    public static string[] parseCsvDataFromIds(string ids) {
        // Trim first removes every '[' from both ends, then every ']'. "[1-2-3]" becomes "1-2-3"
        // and splits into "1", "2", "3". "[]" becomes "" and splits into a single empty string.
        string stringIds = ids.Trim('[');
        stringIds = stringIds.Trim(']');
        return  stringIds.Split('-');
    }
    /// <summary>
    /// CSVのID群をパースしてuint配列を返す</summary>
    /// <param name="ids">id 1-1-2-3のようなフォーマットの文字列</param>
    /// <returns>uint配列</returns>
    public static uint[] parseCsvDataFromIds_ToUint(string ids)
    {
        string[] result = FTBSUtility.parseCsvDataFromIds(ids);
        // An empty first element is how parseCsvDataFromIds reports input with no IDs, such as
        // "[]" or "". That case returns an empty array and nothing is parsed.
        if (result[0] == string.Empty) {
            return new uint[] { };
        }
        else {
            uint[] resultId = new uint[result.Length];
            for (int i = 0; i < result.Length; i++) {
                resultId[i] = uint.Parse(result[i]);
            }
            return resultId;
        }
    }

    /// <summary>
    /// CSVのID群の[]文字を取り除き|文字でスプリットして配列で返す</summary>
    /// <param name="ids">id 1-1-2-3のようなフォーマットの文字列</param>
    /// <returns>文字列の配列</returns>
    public static string[] parseCsvDataFromIds2(string ids)
    {
		// Substring takes a start and a length. When '[' is at index 0 and ']' is last,
		// LastIndexOf("]") - 1 equals the number of characters between them. For "[1|2]" that is
		// start 1, length 3, giving "1|2" and then "1", "2".
		int beginStr = ids.IndexOf("[") + 1;
		int endStr   = ids.LastIndexOf("]") - 1;
		string[] splitData = ids.Substring(beginStr, endStr).Split('|');
        return splitData;
    }
    /// <summary>
    /// リソースを取得する
    /// </summary>
    /// <returns>Object型</returns>
    public static UnityEngine.Object getResource(string resoucePath, Type TYPE) {
        // A null path returns null before any loading is tried.
        if (resoucePath == null) {
            return null;
        }

        // Backslashes become forward slashes and each "//" pair collapses to "/", so
        // "UI\Popup.prefab" becomes "UI/Popup.prefab".
        string path = resoucePath.Replace("\\", "/").Replace("//", "/");

        UnityEngine.Object obj = null;
        string extension = Path.GetExtension(path);

        // The asset-bundle loader is tried first, with the full path including its extension.
        obj = AssetLoadManager.LoadFromAssetBandle<UnityEngine.Object>(path, TYPE);

        if (obj == null) {
            // Resources.Load expects a path without a file extension, so the extension found above
            // is cut off: "UI/Popup.prefab" is looked up as "UI/Popup".
            obj = UnityEngine.Resources.Load(path.Substring(0, path.Length - extension.Length), TYPE);
        }
        
        return obj;
    }

    /// <summary>
    /// Resourcesルートからの相対パスでgameObjectの新たなコピーを生成する． </summary>
    /// <param name="objPath">ResourcesからのフルPath．拡張子は必ず必要</param>
    /// <returns></returns>
    public static GameObject createGameObjectCopy(string objPath) {
        GameObject copied = null;
		UnityEngine.Object obj = getResource(objPath, typeof(GameObject));
        if (obj != null) {
            // The asset is cloned only when it was found, so a missing path returns null instead
            // of a copy.
            copied = UnityEngine.Object.Instantiate(obj) as GameObject;
        }
        return copied;
    }

    /// <summary>
    /// Resourcesルートからの相対パスでオブジェクトの新たなコピーを生成する． </summary>
    /// <param name="objPath">ResourcesからのフルPath，拡張子は必ず必要</param>
    /// <returns></returns>
    public static TYPE createObjectCopy<TYPE>(string objPath) 
	where TYPE : UnityEngine.Object
	{
        TYPE copied = null;
        // The clone is cast with as, so a loaded object of a different type yields null.
        copied = UnityEngine.Object.Instantiate(getResource(objPath, typeof(TYPE))) as TYPE;
        return copied;
    }

    /// <summary>
    /// sourceCameraからdestCameraに座標を変換する．<br>
    /// 座標は3次元で定義されている．
    /// </summary>
    /// <param name="coord">変換する座標</param>
    /// <param name="sourceCamera">変換元カメラ</param>
    /// <param name="destCamera">変換先カメラ</param>
    /// <returns>変換後座標</returns>
	public static Vector3 coordTransformFromCameraToCamera(Vector3 coord, Camera sourceCamera, Camera destCamera)
	{
		// WorldToScreenPoint stores the distance from sourceCamera in z. ScreenToWorldPoint uses
		// that same z as the distance from destCamera, so the result keeps its depth but measured
		// from the other camera.
		Vector3 screenPos = sourceCamera.WorldToScreenPoint(coord);
		return destCamera.ScreenToWorldPoint(screenPos);
	}

    /// <summary>
    /// name名のトランスフォームを探す
    /// </summary>
    /// <param name="name">Transformの名前</param>
    /// <returns>Transform</returns>
    public static Transform FindTransform(this Transform trans, string name) {
        // Depth-first search: each child is tested, then its whole subtree, before the next
        // sibling is visited, and the first match is returned. The starting transform itself is
        // never compared.
        foreach (Transform t in trans) {
            if (t.gameObject.name == name) {
                return t;
            } else {
                Transform ch = FindTransform(t, name);
                if (ch != null) {
                    return ch;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 子からnameのObjを探す
    /// </summary>
    /// <param name="name">gameObjectの名前</param>
    /// <returns>GameObject</returns>
    public static GameObject FindObject(this GameObject obj, string name) {
        // A null object and a missing descendant both give null.
        if (obj == null) {
            return null;
        }
        Transform find = FTBSUtility.FindTransform(obj.transform, name);
        if (find != null) {
            return find.gameObject;
        }
        return null;
    }

    /// <summary>
    /// 子のレイヤー設定を変更
    /// </summary>
    /// <param name="parentObj">startチェックを開始する親のGameObj</param>
    /// <param name="layerNumber">変更するレイヤー番号</param>
    public static void ChangeLayerAllChild(this GameObject parentObj, int layerNumber){
        // The parent's own layer is set as well, and recursion then reaches every descendant.
        parentObj.layer = layerNumber;
        foreach (Transform t in parentObj.transform) {
            ChangeLayerAllChild(t.gameObject, layerNumber);
        }
    }

    /// <summary>
    /// Prefabの作成
    /// </summary>
    /// <param name="path">生成するPrefabのパス</param>
    public static GameObject createUIGameObject(string objPath) {
        // With no parent, the instance stays at the scene root.
        return createUIGameObject(null, objPath);
    }

    /// <summary>
    /// Prefabの作成
    /// </summary>
    /// <param name="parentGobj">生成するPrefabの親GameObject</param>
    /// <param name="path">生成するPrefabのパス</param>
    public static GameObject createUIGameObject(this GameObject parentGobj, string objPath) {
        GameObject tmp = FTBSUtility.createGameObjectCopy(objPath);
        if (parentGobj != null) {
            tmp.transform.parent = parentGobj.transform;
        }
        // Setting transform.parent keeps the world position. This line then copies that world
        // position into localPosition, so the instance sits at the prefab's stored position
        // measured from the new parent. Scale is reset to one whatever the parent's scale.
        tmp.transform.localPosition = tmp.transform.position;
        tmp.transform.localScale = Vector3.one;
        return tmp;
    }

    /// <summary>
    /// バイト数を取得
    /// </summary>
    public static int GetStrByte(string str) {
        // Each character counts one, plus one more when IsChar2Byte treats it as wide, so "aあ"
        // gives 3.
        int result = 0;
        for (int i = 0; i < str.Length; i++) {
            if (IsChar2Byte(str[i])) {
                result++;
            }
            result++;
        }
        return result;
    }

    /// <summary>
    /// 切り出し
    /// </summary>
    public static string GetByteSubString(string str, int byte_num) {
        // Characters are appended until the next one would push the running count past byte_num,
        // so a wide character is never split. For "aあb" with byte_num 2 the result is "a".
        string rs = string.Empty;
        int wordnum = 0;
        for (int i = 0; i < str.Length; i++) {
            char word = str[i];
            if (IsChar2Byte(word)) {
                wordnum++;
            }
            wordnum++;
            if (wordnum > byte_num) {
                break;
            }
            rs += word;
        }
        return rs;
    }

    /// <summary>
    /// Characters below 0x81 and those in the listed upper ranges count as narrow. Every other
    /// character counts as wide.
    /// </summary>
    private static bool IsChar2Byte(char c) {
        if (c >= 0x0000 && c < 0x0081 ||
            c == 0xF8F0 || c >= 0xFF61 && c < 0xFFA0 || c >= 0xF8F1 && c < 0xF8F4 ) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 画面のタイトル名を設定
    /// </summary>
    /// <param name="parent_gobj">親GameObjcet</param>
    public static void SetUIPageTitle(this GameObject parent_gobj, string str, Action<GameObject> back_btn = null) {
        // The title parts are searched under a child named "PageTitle" when one exists, otherwise
        // under parent_gobj itself.
        GameObject pageTitle = FindObject(parent_gobj, "PageTitle");
        if (pageTitle == null) {
            pageTitle = parent_gobj;
        }
        UILabelCustom label = FindObject(pageTitle, "LabelCustom").GetComponent<UILabelCustom>();
        // str is used as a key for StringManager, not shown as is.
        label.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString(str);
        UIButtonOnClick back = FindObject(pageTitle, "BackBtn").GetComponent<UIButtonOnClick>();
        // A null back_btn keeps the button's existing click handler. The sound effect name is set
        // in either case.
        if (back_btn != null) {
            back.onClickEvent = back_btn;
        }
        back.onClickSEName = "se03";
    }
	/// <summary>
    /// モデルをロードして返す
    /// </summary>
    /// <param name="name">モデル名</param>
    public static GameObject GetModelFromModelName(string name) {
        // The model path is built from the name, so "001" loads ".../chara/chara_001/001.fbx".
        // Loading is synchronous through getResource, and the result is a copy or null.
        GameObject obj = createGameObjectCopy("AssetBundleData/Common/Async/Battle/3D/chara/chara_" + name + "/" + name + ".fbx");
        return obj;
    }

	/// <summary>
    /// モデルに対するアニメーターオーバーライドを返す
    /// </summary>
    /// <param name="name">モデル名</param>
    public static AnimatorOverrideController GetOverrideControllerFromModelName(string name) {
		// Uses the same naming pattern as the model, under the motion folder with the suffix
		// "_ORCtrl.overrideController". The asset itself is returned, not a copy.
		AnimatorOverrideController obj = getResource("AssetBundleData/Common/Async/Battle/3D/motion/motion_" + name + "/" + name + "_ORCtrl.overrideController", typeof(AnimatorOverrideController)) as AnimatorOverrideController;
        return obj;
    }

    /// <summary>
    /// モデルを設定する
    /// </summary>
    /// <param name="settingObj">設定するオブジェクト</param>
    /// <param name="settingData">設定するデータ</param>
    /// <param name="type">設定する対象のタイプ(チャラかエネミー)</param>
    public static void SetModel(GameObject settingObj, GameObject settingData, AnimatorOverrideController animator, int type) {
        // If either object is missing, the call does nothing.
        if (settingObj == null) {
            return;
        }
        if (settingData == null) {
            return;
        }

        Animator ani = SydeRel.GameObjectExtensions.SafeGetComponent<Animator>(settingObj);
		// Root motion is switched off, and AlwaysAnimate keeps the animator updating even while
		// the model is off screen.
		ani.runtimeAnimatorController = animator;
        ani.applyRootMotion = false;
		ani.cullingMode = AnimatorCullingMode.AlwaysAnimate;

        // Only the component that matches type is added, and a type other than the three TYPE_
        // values adds none. For TYPE_NONE, the added DetailChara has its shadow turned off at
        // once.
        if (type == FTBSUtility.TYPE_CHARA) {
            Chara chara = settingData.GetComponent<Chara>();
            settingObj.AddComponent<Chara>();
        } else if (type == FTBSUtility.TYPE_ENEMY) {
            EnemyChara enemy = settingData.GetComponent<EnemyChara>();
            settingObj.AddComponent<EnemyChara>();
        } else if (type == FTBSUtility.TYPE_NONE) {
            DetailChara detail = settingData.GetComponent<DetailChara>();
            settingObj.AddComponent<DetailChara>();
            DetailChara detailChara = settingObj.GetComponent<DetailChara>();
            detailChara.ShadowEnable(false);
        }
        // The child count is read once before the loop. Each child of settingData is cloned, given
        // the source child's name so Unity's "(Clone)" suffix is dropped, and placed under
        // settingObj.
        int settingChildCount = settingData.transform.childCount;
        for (int i = 0; i < settingChildCount; ++i) {
            GameObject settingChild = settingData.transform.GetChild(i).gameObject;
            GameObject child = (GameObject) UnityEngine.Object.Instantiate(settingChild);
            child.name = settingChild.name;
            child.transform.parent = settingObj.transform;
        }
    }
    /// <summary>
    /// モデルのセッティング
    /// </summary>
    /// <param name="model_id">キャラModelId</param>
    /// <param name="motion_id">キャラMotionID</param>
    /// <param name="type">キャラタイプ</param>
    public static void SettingModel(string model_id, string motion_id, int type = 0, Action<GameObject> callback = null) {
        // The three flags record which asynchronous loads have reported back. Each load callback
        // sets its flag and calls CheckLoadEnd, so SetModel and callback run only after all three
        // have finished, in whatever order they complete.
        bool isCharaLoaded = false;
        bool isSettingLoaded = false;
        bool isAnimeLoaded = false;
        GameObject charaObj = null;
        GameObject settingObj = null;
        AnimatorOverrideController animeObj = null;
        Action CheckLoadEnd = delegate {
            if(isCharaLoaded && isSettingLoaded && isAnimeLoaded) {
                FTBSUtility.SetModel(charaObj, settingObj, animeObj, type);
                if(callback != null) {
                    callback(charaObj);
                }
            }
        };
        AssetLoadManager.Instance.GetResourceFromAssetbundle(
            "AssetBundleData/Common/Async/Battle/3D/chara/chara_" + model_id + "/" + model_id + ".fbx", typeof(GameObject), delegate(UnityEngine.Object obj) {
            var loadCharaObj = obj as GameObject;
            if (loadCharaObj != null) {
                // Only the character model is instantiated. A failed load leaves charaObj null, so
                // SetModel returns at once and callback receives null.
                charaObj = UnityEngine.Object.Instantiate(loadCharaObj) as GameObject;
            }
            isCharaLoaded = true;
            CheckLoadEnd();
        } );
        AssetLoadManager.Instance.GetResourceFromAssetbundle(
            "AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab", typeof(GameObject), delegate(UnityEngine.Object obj) {
            // The default-setting prefab is kept as loaded, not copied. SetModel only reads it as
            // a template and clones its children.
            settingObj = obj as GameObject;
            isSettingLoaded = true;
            CheckLoadEnd();
        } );
        AssetLoadManager.Instance.GetResourceFromAssetbundle(
            "AssetBundleData/Common/Async/Battle/3D/motion/motion_" + motion_id + "/" + motion_id + "_ORCtrl.overrideController", typeof(AnimatorOverrideController), delegate(UnityEngine.Object obj) {
            if(obj != null) {
                animeObj = obj as AnimatorOverrideController;
            }
            isAnimeLoaded = true;
            CheckLoadEnd();
        } );
    }

    /// <summary>
    /// PRODUCT_NAME_FLAG
    /// プロダクト名称と付加要素情報
    /// </summary>
    /// 暫定対応的にここにおいていますが, 正しい位置ではありません
    public enum PRODUCT_NAME_FLAG {
        /// <summary>
        /// The values are bit flags tested with &amp;, so further flags can be combined with
        /// RARE_DISP.
        /// </summary>
        NONE = 0x00,

        RARE_DISP = 0x01,
    }

    /// <summary>
    /// アイテムセット情報から製品名＋個数文字列を出力する
    /// </summary>
    /// <param name="isd"></param>
    /// <param name="pnf"></param>
    /// <returns></returns>
    public static string GetProductNameCountStr(MasterItemSetData.ItemSetData isd
                            , PRODUCT_NAME_FLAG pnf=PRODUCT_NAME_FLAG.NONE)
    {
        return GetProductNameCountStr( isd.mProductType, isd.mProductId, isd.mCount, pnf );
    }

    /// <summary>
    /// 製品名＋個数文字列を出力する
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="id"></param>
    /// <param name="count"></param>
    /// <param name="pnf"></param>
    /// <returns></returns>
    public static string GetProductNameCountStr( PRODUCT_KIND kind, uint id, uint count
                                      , PRODUCT_NAME_FLAG pnf=PRODUCT_NAME_FLAG.NONE )
    {
        string retStr = GetProductNameStr(kind, id, pnf);
        // Appends " x" and the count, so the name "Potion" with count 3 gives "Potion x3".
        retStr = retStr + " x" + count;
        return retStr;
    }

    /// <summary>
    /// アイテムセット情報から製品名文字列を出力する．
    /// </summary>
    /// <param name="isd"></param>
    /// <param name="pnf"></param>
    /// <returns></returns>
    public static string GetProductNameStr( MasterItemSetData.ItemSetData isd
                            , PRODUCT_NAME_FLAG pnf=PRODUCT_NAME_FLAG.NONE )
    {
        return GetProductNameStr( isd.mProductType, isd.mProductId, pnf);
    }

    /// <summary>
    /// 製品名文字列を出力する．
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="id"></param>
    /// <param name="pnf"></param>
    /// <returns></returns>
    public static string GetProductNameStr( PRODUCT_KIND kind, uint id
                            , PRODUCT_NAME_FLAG pnf=PRODUCT_NAME_FLAG.NONE)
    {
        string retStr = string.Empty;

        switch (kind) {
        case PRODUCT_KIND.UNIT:
            MasterUnitData unit = UnitDataManager.Instance.GetUnitData(id);
            retStr += unit.mName;
            // With RARE_DISP, the rarity follows a star, so a unit named "Hero" with rarity 5
            // becomes "Hero★5".
            if ( (pnf & PRODUCT_NAME_FLAG.RARE_DISP) != PRODUCT_NAME_FLAG.NONE ) {
                retStr = retStr + "★" + unit.mRare;
            }
            break;
        case PRODUCT_KIND.ITEM:
            retStr += ItemDataManager.Instance.GetItemData(id).mName;
            break;
        case PRODUCT_KIND.MONEY:
            retStr += StringManager.Instance.GetString("COMMON_MONEYTYPE_1");
            break;
        case PRODUCT_KIND.POINT:
            retStr += StringManager.Instance.GetString("COMMON_POINTTYPE_1");
            break;
        case PRODUCT_KIND.BILLING:
            retStr += StringManager.Instance.GetString("COMMON_MONEYTYPE_3");
            break;
        // A kind not listed yields an empty string.
        default:
            break;
        }

        return retStr;
    }

    /// <summary>
    /// プロダクトのリソースタイプから報酬タイプに変更する
    /// </summary>
    public static REWARD_TYPE GetPRODUCT_KIND2REWARD_TYPE(PRODUCT_KIND pkind)
    {
        // Each listed product kind maps to the reward type of the same name. Any other kind gives
        // REWARD_TYPE.NONE.
        REWARD_TYPE rkind = REWARD_TYPE.NONE;
        switch (pkind) {
        case PRODUCT_KIND.UNIT:
            rkind = REWARD_TYPE.UNIT;
            break;
        case PRODUCT_KIND.ITEM:
            rkind = REWARD_TYPE.ITEM;
            break;
        case PRODUCT_KIND.MONEY:
            rkind = REWARD_TYPE.MONEY;
            break;
        case PRODUCT_KIND.POINT:
            rkind = REWARD_TYPE.POINT;
            break;
        case PRODUCT_KIND.BILLING:
            rkind = REWARD_TYPE.BILLING;
            break;
        default:
            break;
        }

        return rkind;
    }
}
