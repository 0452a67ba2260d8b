/*
 * Drives a sort popup for a list of any element type. Init hooks an external Sort button to open
 * the popup, shows up to BTN_MAX labelled sort buttons, and sorts the list once with the starting
 * type and direction. Clicking a sort button turns its object name into a zero-based type, assigns
 * SortType, sorts and closes the popup. Choosing the type already in effect toggles IsReverse and
 * only reverses the list. A new type resets IsReverse and runs shaker sorts with the comparer from
 * compar_func, optionally with extra passes before and after, and OnSorted runs after every sort.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// ソート制御
/// </summary>
public class SortWindow<TYPE>
{
  public const int BTN_MAX = 8; // 最大数

  ////////////////////////////////////////////////////////////////
  // プロパティ

  /// <summary>
  /// アクティブかどうかを取得します。
  /// </summary>
  /// <returns></returns>
  public bool IsActive()
  {
    if (mUIWinRootObject != null)
    {
      return mUIWinRootObject.activeSelf;
    }
    return false;
  }

  /// <summary>
  /// ソート種類
  /// </summary>
  public int SortType
  {
    get { return _sortType; }
    private set
    {
      // The setter compares against mSortTypeOld, which Sort updates afterwards: with an old type
      // of 2, setting 2 again toggles IsReverse, while setting 3 makes it false.
      _sortType = value;

      // ソート種類が変わったら反転フラグも変わる
      IsReverse = _sortType == mSortTypeOld && !IsReverse;

      // Recolours the buttons and refreshes the open-button label on every assignment, including
      // the first one in Init.
      UpdateSortBtn();
    }
  }
  /// <summary>
  /// Extra sort types run before and after the main one in Sort, and -1 skips that pass. Each pass
  /// is stable as long as the comparer returns false for equal items, so the pre type only breaks
  /// ties within the main type, while the post type becomes the leading key.
  /// </summary>
  public void SetSortTypePrePost(int pre, int post = -1)
  {
    mSortType_Pre = pre;
    mSortType_Post = post;
  }

  /// <summary>
  /// ソート反転するか
  /// </summary>
  public bool IsReverse { get; private set; }

  /// <summary>
  /// ソートするリスト
  /// </summary>
  public List<TYPE> SortList { get; private set; }

  /// <summary>
  /// ソート後から呼ばれる
  /// </summary>
  public System.Action OnSorted { private get; set; }

  /// <summary>
  /// 初期化
  /// </summary>
  /// <param name="ui_root"></param>
  /// <param name="sort_list"></param>
  /// <param name="start_sort_type"></param>
  /// <param name="start_is_reverse"></param>
  /// <param name="sort_btn_str"></param>
  /// <param name="compar_func"></param>
  /// <param name="sorted_act"></param>
  public void Init(GameObject ui_root, List<TYPE> sort_list, int start_sort_type, bool start_is_reverse, string[] sort_btn_str, System.Func<System.Func<TYPE, TYPE, bool>> compar_func, System.Action sorted_act)
  {
    // More than BTN_MAX labels abort Init completely, leaving the list, the callbacks and the
    // buttons unset.
    if (sort_btn_str.Length > BTN_MAX)
    {
      return;
    }

    this.SortList = sort_list;
    mBtnMax = sort_btn_str.Length;
    OnComparFunc = compar_func;
    OnSorted = sorted_act;

    if (mUIWinRootObject == null)
    {
      // UIウィンドウ (初回オープン or ゲームスタート時 1回しか呼ばれない箇所)
      mUIWinRootObject = FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SortWindow.prefab");
      mUIWinObject = FTBSUtility.FindObject(mUIWinRootObject, "Window");
      mUIWinRootObject.SetActive(false);
    }

    // 開く ボタン
    var button = FTBSUtility.FindObject(ui_root, "Sort").GetComponent<UIButtonOnClick>();
    button.onClickEvent = (clicobj) =>
    {
      Open();
    };

    // 開くボタンにラベルをセット
    var open_btn = FTBSUtility.FindObject(ui_root, "Sort");
    mOpenBtnLabel = FTBSUtility.FindObject(open_btn, "Label").GetComponent<UILabelCustom>();

    // ソートボタン(ループセット)
    for (int i = 0; i < BTN_MAX; i++)
    {
      // Button objects are numbered from 1, so loop index 0 maps to the first button;
      // ClickSortType subtracts 1 to get back to this index.
      var sort_btn = FTBSUtility.FindObject(mUIWinRootObject, UnitUI_SortWindowObjName.Get_Sort_X(i + 1));
      // Buttons past the label count are hidden.
      if (i >= mBtnMax)
      {
        sort_btn.SetActive(false);
        continue;
      }

      sort_btn.SetActive(true);

      // ソート
      button = sort_btn.GetComponent<UIButtonOnClick>();
      button.onClickEvent = ClickSortType;

      // ラベル
      var sort_label = FTBSUtility.FindObject(sort_btn, "Label").GetComponent<UILabelCustom>();
      sort_label.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString(sort_btn_str[i]);
    }

    // 閉じるボタン
    button = FTBSUtility.FindObject(mUIWinRootObject, "CloseBtn").GetComponent<UIButtonOnClick>();
    button.onClickEvent = ((clicobj) =>
    {
      Close();
    });

    // 初期ソート
    // ※「指定」と「反転」の予約が２つ同時に受け取れないようにしている
    // ※指定は文字色も変わるが、反転は見た目上の変化がないため
    mSortTypeOld = -1;
    SortType = start_sort_type;
    IsReverse = start_is_reverse;
    Sort();
  }

  ////////////////////////////////////////////////////////////////
  // private:

  private const string SORT_BTN_PREFIX = "Sort_";

  /// <summary>
  /// 開く
  /// </summary>
  void Open()
  {
    // Buttons stay disabled until the popup finishes opening.
    UIButtonOnClick.SetAllActive(false);

    mUIWinRootObject.SetActive(true);

    var popup = mUIWinObject.SafeGetComponent<PopupObject>();
    popup.Open(() =>
    {
      UIButtonOnClick.SetAllActive(true);
    });

    AppManager.FadeBgOn(mFadeBg, mUIWinRootObject);
  }

  /// <summary>
  /// 閉じる
  /// </summary>
  public void Close()
  {
    // Skips the popup when Init has not yet created the window, but the fade is still turned off.
    if (mUIWinObject != null)
    {
      var popup = mUIWinObject.SafeGetComponent<PopupObject>();
      popup.Close(() => { UIButtonOnClick.SetAllActive(true); }, 0.15f);
    }

    AppManager.FadeBgOff(mFadeBg);
  }

  /// <summary>
  /// ソート
  /// </summary>
  void ClickSortType(GameObject clickObj)
  {
    UIButtonOnClick.SetAllActive(false);

    // 渡されたオブジェクトからソートの番号を取得
    SortType = int.Parse(clickObj.name.Substring(SORT_BTN_PREFIX.Length)) - 1;
    Sort();

    // Close re-enables the buttons disabled above once the popup has closed.
    Close();
  }

  /// <summary>
  /// ソートしたときに、ソートボタンの表示を変更する
  /// </summary>
  void UpdateSortBtn()
  {
    // ソートボタン(ループセット)
    for (int i = 0; i < BTN_MAX; i++)
    {
      var sort_btn = FTBSUtility.FindObject(mUIWinRootObject, UnitUI_SortWindowObjName.Get_Sort_X(i + 1));
      if (i >= mBtnMax)
      {
        // Hidden buttons need no colour or label update.
        break;
      }

      // ラベル
      var sort_label = FTBSUtility.FindObject(sort_btn, "Label").GetComponent<UILabelCustom>();

      var sort_label_widet = sort_label.gameObject.GetComponent<UIWidget>();
      // The selected type is yellow and the others are white; the selected label text is copied to
      // the open button, so the labels must already be set, as Init does before it assigns
      // SortType.
      sort_label_widet.color = (i == SortType) ? Color.yellow : Color.white;

      // 開くボタンのラベルを更新
      if (i == SortType)
      {
        mOpenBtnLabel.text = sort_label.text;
      }
    }
  }

  /// <summary>
  /// ソートかけます
  /// </summary>
  void Sort()
  {
    // 指定:反転
    if (mSortTypeOld == SortType)
    {
      // リストを反転する
      this.SortList.Reverse();
    }
    else
    {
      // For a new type, the backing field is switched to each extra type directly, bypassing the
      // setter so IsReverse and the buttons are left alone, and the comparer is fetched again
      // after each change of _sortType.
      int root_sort_type = this._sortType;

      //発生したときだけ実行
      if (mSortType_Pre >= 0)
      {
        this._sortType = mSortType_Pre;
        this.ShakerSort(this.SortList, this.OnComparFunc.Call(null));
      }

      this._sortType = root_sort_type;
      this.ShakerSort(this.SortList, this.OnComparFunc.Call(null));

      if (mSortType_Post >= 0)
      {
        this._sortType = mSortType_Post;
        this.ShakerSort(this.SortList, this.OnComparFunc.Call(null));
        //変更したソートタイプを戻す
        this._sortType = root_sort_type;
      }
    }

    // Called after a reversal as well as after a full sort.
    OnSorted.Call();

    // Recording the type here lets a later choice of the same type reverse the list instead of
    // sorting it again.
    mSortTypeOld = SortType;
  }

  /// <summary>
  /// バブルソート
  /// </summary>
  /// <param name="list"></param>
  /// <param name="func"></param>
  void BubbleSort(List<TYPE> list, System.Func<TYPE, TYPE, bool> func)
  {
    // リスト総当たりで比べて、評価用の関数が true だったら交換
    for (int i = 0; i < list.Count - 1; i++)
    {
      for (int j = i + 1; j < list.Count; j++)
      {
        if (func(list[i], list[j]) == true)
        {
          var old = list[j];
          list[j] = list[i];
          list[i] = old;
        }
      }
    }
  }

  /// <summary>
  /// 指標揺動法でソート(双方向バブル)
  /// </summary>
  /// <param name="list"></param>
  /// <param name="func"></param>
  void ShakerSort(List<TYPE> list, System.Func<TYPE, TYPE, bool> func)
  {
    // func(a, b) returning true means a must move after b, and IsReverse swaps the arguments to
    // flip the order. Each pass narrows the range to where the last swap happened. Example with a
    // > b on [3,1,2]: the forward pass swaps twice to give [1,2,3] and sets first to 1, the
    // backward pass swaps nothing and sets last to 1, and the loop ends.
    var n = list.Count;
    var first = n - 1;
    var last = 0;
    var min = 0;

    while (first > last)
    {
      // 前から後ろへソート
      for (int i = last; i < first; i++)
      {
        var b = false;
        if (IsReverse)
        {
          b = func(list[i + 1], list[i]);
        }
        else
        {
          b = func(list[i], list[i + 1]);
        }

        if (b == true)
        {
          var tmp = list[i];
          list[i] = list[i + 1];
          list[i + 1] = tmp;

          // 交換を行った最小の要素番号を記憶する
          min = i;
        }
      }

      first = min;

      // 後ろから前へソート
      for (int i = first; i > last; i--)
      {
        var b = false;
        if (IsReverse)
        {
          b = func(list[i], list[i - 1]);
        }
        else
        {
          b = func(list[i - 1], list[i]);
        }

        if (b == true)
        {
          var tmp = list[i];
          list[i] = list[i - 1];
          list[i - 1] = tmp;

          // 交換を行った最大の要素番号を記憶する
          min = i;
        }
      }

      last = min;
    }
  }

  /// <summary>
  /// 挿入ソート
  /// </summary>
  /// <param name="list"></param>
  /// <param name="func"></param>
  void InsertSort(List<TYPE> list, System.Func<TYPE, TYPE, bool> func)
  {
    for (int i = 1; i < list.Count; i++)
    {
      var j = i;

      var b = false;
      if (IsReverse)
      {
        b = func(list[j], list[j - 1]);
      }
      else
      {
        b = func(list[j - 1], list[j]);
      }

      // ソート済みなら終了
      for (; j > 0 && b == true; j--)
      {
        var tmp = list[j - 1];
        list[j - 1] = list[j];
        list[j] = tmp;
      }
    }
  }

  /// <summary>
  /// コムソート
  /// </summary>
  /// <param name="list"></param>
  /// <param name="func"></param>
  void ComSort(List<TYPE> list, System.Func<TYPE, TYPE, bool> func)
  {
    var gap = list.Count;
    var f = true;
    while (f || gap > 1)
    {
      gap = gap * 10 / 13;
      if (gap < 1)
      {
        gap = 1;
      }

      if (gap == 9 || gap == 10)
      {
        gap = 11;
      }

      f = false;

      for (int i = 0; i < list.Count - gap; i++)
      {
        var j = i + gap;

        var b = false;
        if (IsReverse)
        {
          b = func(list[j], list[i]);
        }
        else
        {
          b = func(list[i], list[j]);
        }

        if (b == true)
        {
          var tmp = list[j];
          list[j] = list[i];
          list[i] = tmp;
          f = true;
        }
      }
    }
  }

  // シーンにつけているオブジェクト
  private GameObject mUIWinRootObject;
  private GameObject mUIWinObject;

  // 種別
  private int _sortType = 0;
  /// <summary>
  /// Type used by the last Sort; it is -1 only between Init's reset and its first sort.
  /// </summary>
  private int mSortTypeOld = 0;
  int mSortType_Pre = -1;
  int mSortType_Post = -1;

  int mBtnMax = 0; // ボタン最大数
  private UILabelCustom mOpenBtnLabel;

  // 開いたときの暗転
  private FadeBg mFadeBg = new FadeBg();

  /// <summary>
  /// Factory that Sort calls for each pass to get the pairwise comparer.
  /// </summary>
  private System.Func<System.Func<TYPE, TYPE, bool>> OnComparFunc;
}
