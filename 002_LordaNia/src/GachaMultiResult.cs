/*
 * Plays the results of a multi gacha draw one unit at a time, then offers a button to draw again.
 * Awake prepares a fixed pool of animation widgets and icon slots. SetUnitIcon fills in the icons,
 * fades in and starts the first animation. Each animation's End_out event calls PlayLwf, which
 * reveals that unit's icon, opens a detail screen for newly obtained units, and starts the next
 * slot's animation. In this way count walks through the units in order until the OK button
 * appears.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class GachaMultiResult : MonoBehaviour {

	/// <summary>
	/// Number of result slots. The scene must hold CharaIcon0 to CharaIcon19, and the unit list may
	/// hold no more units than this.
	/// </summary>
	const int GACHA_MAX = 20;

	UIButtonOnClick okbtn;

	GachaUITop mGachaUITop;
	
	GameObject[] mLwfObject;
	UILWFObject[] mLwf;
	GameObject[] mIconObject;
	/// <summary>
	/// Index of the unit whose animation is playing or has just been revealed.
	/// </summary>
	int count;
	UnitInfo[] mUnitList;
	UnitIcon[] mIconList;
	/// <summary>
	/// Ids of newly obtained units that are still waiting for their detail screen.
	/// </summary>
	List<uint> mNewUnitList;
	string mLwfPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_result_unit.lwfdata/gacha_result_unit";

	void Awake()
	{
		okbtn = FTBSUtility.FindObject(gameObject, "OkBtn").GetComponent<UIButtonOnClick>();
		okbtn.onClickEvent += OkClick;

		mLwfObject = new GameObject[GACHA_MAX];
		mLwf = new UILWFObject[GACHA_MAX];
		mIconObject = new GameObject[GACHA_MAX];
		mIconList = new UnitIcon[GACHA_MAX];

		for(int i=0; i<GACHA_MAX; i++)
		{
			// One animation widget per slot is created up front and kept hidden until its turn.
			mLwfObject[i] = FTBSUtility.createUIGameObject(gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
			mLwf[i] = mLwfObject[i].GetComponent<UILWFObject>();
			mLwf[i].SetActive(false);

			string name = "CharaIcon{0}";
			name = string.Format(name, i.ToString());
			mIconObject[i] = FTBSUtility.FindObject(gameObject, name);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OkClick(GameObject clickObj)
	{
        GachaScene.Instance.GachaAgain();
	    AppManager.ResetMoveLavel();
	}

	public void SetGachaText(string text)
	{
		UILabelCustom label = FTBSUtility.FindObject(gameObject, "ResultUnitLabel").GetComponent<UILabelCustom>();
		label.text = text;
	}

	public void SetUnitIcon( UnitInfo[] unitlist )
	{
		okbtn.SetActive(false);

		UIButtonOnClick.SetAllActive(false);

		mNewUnitList = UnitDataManager.Instance.GetNewUnitList();

		count = 0;
		mUnitList = unitlist;
		string name = "CharaIcon{0}";
		
		// Slot i shows unit i. unitlist needs at least one unit, because slot 0 is always played.
		for(int i=0; i< mUnitList.Length; i++)
		{
			mIconList[i] = UnitDataManager.SetupIcon( mUnitList[i], mIconObject[i], null );
		}

		IconSetActiveAll( false );

		// The first animation starts only after the 0.4-second white fade-in completes.
		FadeManager.Instance.StartFadeIn(AppManager.SystemUIRoot, Color.white, 0.4f, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, () => 
		{
			FadeManager.Instance.Reset();	
			PlayLwfFirst();
			AppManager.ResetMoveLavel();
            AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_GATYA_RESULT_10"));
		});
	}

	void PlayLwfFirst() {
		// Each animation is placed at the scene object pos0, pos1 and so on, matching count, and
		// its End_out event chains to PlayLwf.
		GameObject pos = FTBSUtility.FindObject(gameObject, "pos" + count);
		mLwf[count].SetLwfResouce(mLwfPath, pos.transform.localPosition, 10, false, null);
		mLwf[count].setLwfEventHandle("End_out", PlayLwf);
		mLwf[count].SetActive(true);
		mLwf[count].play("Label_out");
		CSoundManager.PlaySe("se104");
	}

	void PlayLwf() {
		mIconObject[count].SetActive(true);
		UnitDataManager.HaveInfo info = UnitDataManager.Instance.GetHaveInfo( mUnitList[count]  );
		
		// Removing the id means a unit drawn twice shows its detail only the first time. For
		// example, the same new unit in slots 2 and 5 opens the detail at slot 2 only.
		if (mNewUnitList.Contains(info.dat.Id)) {
			mNewUnitList.Remove(info.dat.Id);
			UnitDetail.Instance.Start(
				info ,() =>
				{
				},() =>
				{
				}, () =>
				{
					// The sequence advances only when the detail screen's last callback fires, so
					// the player must dismiss that screen first.
					UIButtonOnClick.SetAllActive(false);
					count++;
					if(count < mUnitList.Length)
					{
						GameObject pos = FTBSUtility.FindObject(gameObject, "pos" + count);
						mLwf[count].SetLwfResouce(mLwfPath, pos.transform.localPosition, 10, false, null);
						mLwf[count].setLwfEventHandle("End_out", PlayLwf);
						mLwf[count].SetActive(true);
						mLwf[count].play("Label_out");
						CSoundManager.PlaySe("se104");
					}
					else
					{
						okbtn.SetActive(true);
						UIButtonOnClick.SetAllActive(true);
					}
				});
		}
		else {
			// Moves on to the next slot. After the last slot, the OK button appears and UI-wide
			// input returns.
			UIButtonOnClick.SetAllActive(false);
			count++;
			if(count < mUnitList.Length)
			{
				GameObject pos = FTBSUtility.FindObject(gameObject, "pos" + count);
				mLwf[count].SetLwfResouce(mLwfPath, pos.transform.localPosition, 10, false, null);
				mLwf[count].setLwfEventHandle("End_out", PlayLwf);
				mLwf[count].SetActive(true);
				mLwf[count].play("Label_out");
				CSoundManager.PlaySe("se104");
			}
			else
			{
				okbtn.SetActive(true);
				UIButtonOnClick.SetAllActive(true);
			}
		}
	}

	public void SetGachaUITopObj(GachaUITop gachaUITop)
	{
		mGachaUITop = gachaUITop;
	}

    #region プライベート関数
    private void IconSetActiveAll( bool active ) {
		for(int i=0; i<GACHA_MAX; i++){
			mIconObject[i].SetActive(active);
		}
    }
    #endregion
}
