/*
 * Wraps the CRIWARE Atom audio runtime in one persistent object with four playback groups: two BGM
 * channels, and a single source each for sound effects, jingles and voices. Static Play, Stop and
 * Pause methods reach these sources through the singleton Instance. Cue names found in the bundled
 * local lists play from cue sheets registered at startup, and any other name plays from the
 * downloaded sheets. InitPath must set the folders before any file method runs. Install queues
 * five files that Update fetches one at a time with CriFsUtility, CheckFile reports whether all
 * five exist, and InitCriware registers the downloaded sheets from the target folder.
 */
namespace SydeRel
{
	using System;

	using System.IO;
	using System.Collections;

	using System.Collections.Generic;

using UnityEngine;
using SydeRel;

	/// <summary>
	/// CRIWARE操作プログラム
	/// </summary>
	public class CSoundManager : CSingletonMonoBehaviour<CSoundManager>
	{
		/// <summary>
		/// キューシート名
		/// </summary>
		public const string CUE_SHEET_NAME_BGM 		= "bgm";
		public const string CUE_SHEET_NAME_SE 		= "se";
		public const string CUE_SHEET_NAME_JINGLE 	= "jingle";
		public const string CUE_SHEET_NAME_VOICE 	= "voice";

		/// <summary>
		/// ACFファイル名
		/// </summary>
		public const string ACF_FILENAME 			= "FTBS_sound.acf";

		/// <summary>
		/// ACBファイル名
		/// </summary>
		public const string ACB_BGM 				= "bgm.acb";
		public const string ACB_SE 					= "se.acb";
		public const string ACB_JINGLE 				= "jingle.acb";
		public const string ACB_VOICE 				= "voice.acb";

		/// <summary>
		/// AWBファイル名
		/// </summary>
		public const string AWB_BGM					= "bgm.awb";

		/// <summary>
		/// 音楽ロード数.
		/// </summary>
		public const int LOAD_DATA_COUNT					= 5;



		/// <summary>
		/// ローカルキューシート名
		/// </summary>
		public const string LOCAL_CUE_SHEET_NAME_SE = "se_std";
		/// <summary>
		/// These local sheet names are registered in InitLocalCriAtom and are chosen by the Play
		/// methods only for cue names in the matching LOCAL_*_LIST.
		/// </summary>
		public const string LOCAL_CUE_SHEET_NAME_VOICE = "voice_std";
		public const string LOCAL_CUE_SHEET_NAME_BGM = "title_bgm";

		/// <summary>
		/// ローカルAWBファイル名
		/// </summary>
		public const string LOCAL_AWB_BGM = "title_bgm.awb";

		/// <summary>
		/// ローカルACBファイル名
		/// </summary>
		public const string LOCAL_ACB_BGM = "title_bgm.acb";
		public const string LOCAL_ACB_SE 		= "se_std.acb";
		public const string LOCAL_ACB_VOICE 	= "voice_std.acb";

		/// <summary>
		/// PlayBgm checks names against this list. A listed name plays from the local title_bgm
		/// sheet and any other name plays from the downloaded bgm sheet, so bgm01_Title works
		/// before any download.
		/// </summary>
		static string[] LOCAL_BGM_LIST = new string[]
		{ 
			"bgm01_Title",
		};

		/// <summary>
		/// PlaySe routes names listed here, such as se01, to the local se_std sheet, and every
		/// other name to the downloaded se sheet.
		/// </summary>
		static string[] LOCAL_SE_LIST = new string[]
		{ 
			"se01",
			"se02",
			"se03",
			"se04",
			"se05",
		};

		/// <summary>
		/// PlayVoice routes names listed here to the local voice_std sheet, and every other name to
		/// the downloaded voice sheet.
		/// </summary>
		static string[] LOCAL_VOICE_LIST = new string[]
		{ 
			"voice_k_00041",
			"voice_k_00042",
			"voice_d_00063",
			"voice_d_00064",
			"voice_a_00055",
			"voice_a_00056",
			"voice_b_00058",
			"voice_b_00059",
			"voice_c_00055",
			"voice_c_00056",
		};



		/// <summary>
		/// Sets the length of mBgmObj and the bound of every BGM loop. With 2, at most two BGM cues
		/// can be assigned at once, one per channel.
		/// </summary>
		private const int MAX_CH_BGM		= 2;

		/// <summary>
		/// Child objects created in Awake, each carrying one CriAtomSource. These stay null when
		/// Awake returns early, and the static methods then return at their null checks.
		/// </summary>
		GameObject[]    			mBgmObj;
		GameObject      			mSeObj;
		GameObject      			mJingleObj;
		GameObject      			mVoiceObj;

		/// <summary>
		/// The setters below store the value as given; nothing in this class clamps it to this
		/// range.
		/// </summary>
		[Range(0f, 1f)]
		float							mBgmVolume;
		[Range(0f, 1f)]
		float							mSeVolume;
		[Range(0f, 1f)]
		float							mJingleVolume;
		[Range(0f, 1f)]
		float							mVoiceVolume;

		/// <summary>
		/// Appended as a version query to each download URL in SetInstall; the saved file name does
		/// not carry it.
		/// </summary>
		uint mSoundVersion;
		/// <summary>
		/// Local folder that downloads are written to and that cue sheets, existence checks and
		/// deletes read from; set only by InitPath.
		/// </summary>
		string mTargetDir;
		/// <summary>
		/// Remote base joined with "/" to each file name when downloading; set only by InitPath.
		/// </summary>
		string mSourceDir;

		/// <summary>
		/// The download in progress. Update polls it, and null means no download is running.
		/// </summary>
		CriFsInstallRequest installRequest;
		bool mIsInstallDone;
		/// <summary>
		/// Files not yet started. This is null until Install runs; GetLoadCount relies on that.
		/// </summary>
		System.Collections.Generic.Queue<string>	mInstallQueue;

		/// <summary>
		/// Gets the unix epoch.
		/// </summary>
		/// <value>The unix epoch.</value>
		static DateTime UnixEpoch = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

		/// <summary>
		/// Gets or sets BGMの音量
		/// </summary>
		public float BgmVolume 
		{
			get { return mBgmVolume; }
			set { 
				// The value is stored before the sources are touched, so later Play calls copy the
				// new volume even when no channel object exists yet.
				mBgmVolume = value;
				// Applies live to both channels. The outer null check is repeated on each pass, so
				// no loop runs when Awake never built the array.
				for (int i = 0; i < MAX_CH_BGM; i++){
					if (null != mBgmObj) {
						if (mBgmObj[i] != null) {
							CriAtomSource atomSource = mBgmObj[i].GetComponent<CriAtomSource>();
							if( null != atomSource ){
								atomSource.volume = mBgmVolume;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets SEの音量
		/// </summary>
		public float SeVolume 
		{
			get {return mSeVolume;}
			set { 
				mSeVolume = value;
				if (mSeObj != null) {
					CriAtomSource atomSource = mSeObj.GetComponent<CriAtomSource>();
					if( null != atomSource ){
						atomSource.volume = mSeVolume;
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets ジングルの音量
		/// </summary>
		public float JingleVolume
		{
			get {return mJingleVolume;}
			set { 
				mJingleVolume = value;
				if( null != mJingleObj ){
					CriAtomSource atomSource = mJingleObj.GetComponent<CriAtomSource>();
					if( null != atomSource ){
						atomSource.volume = mJingleVolume;
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets VOICE音量
		/// </summary>
		public float VoiceVolume 
		{
			get {return mVoiceVolume;}
			set { 
				mVoiceVolume = value;
				if( null != mVoiceObj ){
					CriAtomSource atomSource = mVoiceObj.GetComponent<CriAtomSource>();
					if( null != atomSource ){
						atomSource.volume = mVoiceVolume;
					}
				}
			}
		}

		public uint SoundVersion{
			get{ return mSoundVersion; }
			set{ mSoundVersion = value;} 
		}

		public bool IsInstallDone{
			get{ return mIsInstallDone; }
			set{ mIsInstallDone = value;}
		}

		void Awake (){
			// Destroy(this) removes only this duplicate component. Its OnDestroy then destroys the
			// GameObject it sits on.
			if (this != CSingletonMonoBehaviour<CSoundManager>.Instance) {
				Destroy (this);
				return;
			}

			// CRIWAREが見つからないと音が止まってしまうので読みなおす
			GameObject cr = GameObject.Find ("CRIWARE");
			// Returning here skips building every channel object and registering the local sheets.
			// Every later play, stop, pause or volume call then finds null and does nothing.
			if (cr == null) {
				return;
			}
			// Turning the CRIWARE object off and on runs its components' OnDisable and OnEnable
			// around marking this manager persistent.
			cr.SetActive (false);
			DontDestroyOnLoad (gameObject);
			cr.SetActive (true);
			{
				//BGM用のオブジェクトを生成
				GameObject BgmObj = new GameObject ("Bgm");
				// All channel objects hang under this persistent object, so they survive scene
				// loads with it and are destroyed with it.
				BgmObj.transform.parent = gameObject.transform;

				mBgmObj = new GameObject[MAX_CH_BGM];
				for (int i = 0; i < MAX_CH_BGM; i++) {
					mBgmObj [i] = new GameObject ("Bgm" + i);
					mBgmObj [i].transform.parent = BgmObj.transform;
					CriAtomSource atomSource = mBgmObj [i].AddComponent<CriAtomSource> ();
					// This is only a starting sheet; PlayBgm overwrites cueSheet for every cue it
					// plays.
					atomSource.cueSheet = CUE_SHEET_NAME_BGM;
				}
			}
			{
				//SE用のオブジェクトを生成
				GameObject SeObj = new GameObject ("Se");
				SeObj.transform.parent = gameObject.transform;

				mSeObj = new GameObject ("Se0");
				mSeObj.transform.parent = SeObj.transform;
				CriAtomSource atomSource = mSeObj.AddComponent<CriAtomSource> ();
				atomSource.cueSheet = CUE_SHEET_NAME_SE;
			}
			{
				//ジングル用のオブジェクトを生成
				GameObject JingleObj = new GameObject ("Jingle");
				JingleObj.transform.parent = gameObject.transform;

				mJingleObj = new GameObject ("Jingle0");
				mJingleObj.transform.parent = JingleObj.transform;
				CriAtomSource atomSource = mJingleObj.AddComponent<CriAtomSource> ();
				atomSource.cueSheet = CUE_SHEET_NAME_JINGLE;
			}
			{
				//ボイス用のオブジェクトを生成
				GameObject VoiceObj = new GameObject ("Voice");
				VoiceObj.transform.parent = gameObject.transform;

				mVoiceObj = new GameObject ("Voice0");
				mVoiceObj.transform.parent = VoiceObj.transform;
				CriAtomSource atomSource = mVoiceObj.AddComponent<CriAtomSource> ();
				atomSource.cueSheet = CUE_SHEET_NAME_VOICE;
			}

			// The local sheets are registered before the volumes below are set. Those fields are
			// written directly, not through the setters, and each Play call copies the current
			// volume into its source.
			InitLocalCriAtom ();


			//ゲーム立ち上げ最初の音量設定
			mBgmVolume 	 = 1.0f;
			//ゲーム立ち上げ最初の音量設定
			mSeVolume 	 = 1.0f;
			//ゲーム立ち上げ最初のジングル音量設定
			mJingleVolume = 1.0f;
			//ゲーム立ち上げ最初のボイス音量設定
			mVoiceVolume = 1.0f;

		}

		public void InitLocalCriAtom(){
			// The ACF is registered before any cue sheet is added. The local sheets use bare file
			// names with no folder, unlike InitCriware, which joins mTargetDir.
			CriAtomEx.RegisterAcf (null, ACF_FILENAME);
			CriAtom.AddCueSheet (LOCAL_CUE_SHEET_NAME_BGM, LOCAL_ACB_BGM, LOCAL_AWB_BGM, null);
			CriAtom.AddCueSheet (LOCAL_CUE_SHEET_NAME_SE, LOCAL_ACB_SE, string.Empty, null);
			CriAtom.AddCueSheet (LOCAL_CUE_SHEET_NAME_VOICE, LOCAL_ACB_VOICE, string.Empty, null);

		}

		public void InitPath(string appdata, string resdlsound){
			// The target comes from CRIWARE's install folder. The source is a plain "/" join, so
			// "A" and "B" give "A/B".
			mTargetDir = CriWare.installTargetPath;
			mSourceDir = string.Format ("{0}/{1}", appdata, resdlsound);
		}

		public void InitCriware(){
			string pathCueSheetBGM 		= System.IO.Path.Combine (mTargetDir, ACF_FILENAME);
			string acbBGM 				= System.IO.Path.Combine (mTargetDir, ACB_BGM);
			string acbSE	 			= System.IO.Path.Combine (mTargetDir, ACB_SE);
			string acbJingle			= System.IO.Path.Combine (mTargetDir, ACB_JINGLE);
			string acbVoice 			= System.IO.Path.Combine (mTargetDir, ACB_VOICE);
			string awbBGM 				= System.IO.Path.Combine (mTargetDir, AWB_BGM);

			// These sheet names match the cueSheet values set in Awake and used by the Play
			// methods for unlisted cues. Only BGM has a separate AWB file.
			CriAtom.AddCueSheet(CUE_SHEET_NAME_BGM, acbBGM, awbBGM, null);
			CriAtom.AddCueSheet(CUE_SHEET_NAME_SE, acbSE, string.Empty, null);
			CriAtom.AddCueSheet(CUE_SHEET_NAME_JINGLE, acbJingle, string.Empty, null);
			CriAtom.AddCueSheet(CUE_SHEET_NAME_VOICE, acbVoice, string.Empty, null);
		}

		/// <summary>
		/// 作成メソッド
		/// </summary>
		public static void Create()
		{
			//インスタンスを取得する
			CSoundManager temp = CSingletonMonoBehaviour<CSoundManager>.Instance;

			if (temp == null) {
				return;
			}
		}

		void OnEnable() {
		}

		/// シーンの切り替わりで通る処理
		void OnDisable()
		{
			RemoveAllAudioClipInfo ();

		}

		/// 最後の１回のみ通る処理
		void OnDestroy() {

			// This destroys the whole manager object with its channel children whenever this
			// component is destroyed, including the duplicate removed in Awake.
			Destroy(gameObject);
		}

		#region BGMプロパティ
		//!*======================================================================*
		//!
		//! @brief        再生中か否かを返す。
		//! @param[in]    無し
		//! @retval       再生中か否か
		//!
		//!*======================================================================*
		public static bool IsPlayingBgm()
		{
			// Returns true as soon as either BGM channel reports Playing.
			if (CSoundManager.Instance.mBgmObj == null) {
				return(false);
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				if (atomSource.status == CriAtomSource.Status.Playing) {
					return true;
				}
			}
			return false;
		}

		//!*======================================================================*
		//!
		//! @brief        再生中か否かを返す。 CHデータ数
		//! @param[in]    無し
		//! @retval       再生中のデータ数
		//!
		//!*======================================================================*
		public static int IsPlayingBgmNum()
		{
			// Counts channels in the Playing state, so the result is 0, 1 or 2.
			if (CSoundManager.Instance.mBgmObj == null) {
				return(0);
			}
			int retNum = 0;

			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				if (atomSource.status == CriAtomSource.Status.Playing) {
					retNum++;
				}
			}
			return(retNum);
		}
		#endregion BGMプロパティ

		#region SEプロパティ
		//!*======================================================================*
		//!
		//! @brief        再生中か否かを返す。
		//! @param[in]    無し
		//! @retval       再生中か否か
		//!
		//!*======================================================================*
		public static bool IsPlayingSe()
		{
			if (CSoundManager.Instance.mSeObj == null) {
				return(false);
			}
			CriAtomSource atomSource = CSoundManager.Instance.mSeObj.GetComponent<CriAtomSource> ();
			if (atomSource.status == CriAtomSource.Status.Playing) {
				return true;
			}
			return false;
		}
		#endregion SEプロパティ

		#region ジングルプロパティ
		//!*======================================================================*
		//!
		//! @brief        再生中か否かを返す。
		//! @param[in]    無し
		//! @retval       再生中か否か
		//!
		//!*======================================================================*
		public static bool IsPlayingJingle()
		{
			if (CSoundManager.Instance.mJingleObj == null) {
				return(false);
			}
			CriAtomSource atomSource = CSoundManager.Instance.mJingleObj.GetComponent<CriAtomSource> ();
			if (atomSource.status == CriAtomSource.Status.Playing) {
				return true;
			}
			return false;
		}
		#endregion ジングルプロパティ

		#region VOICEプロパティ
		//!*======================================================================*
		//!
		//! @brief        再生中か否かを返す。
		//! @param[in]    無し
		//! @retval       再生中か否か
		//!
		//!*======================================================================*
		public static bool IsPlayingVoice()
		{
			if (CSoundManager.Instance.mVoiceObj == null) {
				return(false);
			}
			CriAtomSource atomSource = CSoundManager.Instance.mVoiceObj.GetComponent<CriAtomSource> ();
			if (atomSource.status == CriAtomSource.Status.Playing) {
				return true;
			}
			return false;
		}
		#endregion VOICEプロパティ

		#region CRIWAREのサウンド操作

		/// <summary>
		/// サウンドを止めます。
		/// </summary>
		public static void Stop()
		{
			// Stops each group in turn; each Stop call returns early when its object is missing.
			StopBgm();
			StopSe();
			StopJingle();
			StopVoice();
		}

		#region BGMのサウンドを操作す

		/// <summary>
		/// BGMを再生する
		/// </summary>
		/// <param name="name">Name.</param>
		public static void PlayBgm(string name)
		{
			if (CSoundManager.Instance.mBgmObj == null) {
				return;
			}
			string cueSheetName = string.Empty;
			// Array.IndexOf returns -1 when the name is not listed, which selects the downloaded
			// bgm sheet.
			if (System.Array.IndexOf (LOCAL_BGM_LIST, name) == -1) {
				cueSheetName = CUE_SHEET_NAME_BGM;
			} else {
				cueSheetName = LOCAL_CUE_SHEET_NAME_BGM;
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				// A channel counts as free when its cueName is empty, which the StopBgm methods
				// set. For example, if channel 0 holds A, a call with B uses channel 1. A third
				// call while both hold names plays nothing.
				if (atomSource.cueName == string.Empty) {
					atomSource.cueSheet = cueSheetName;
					atomSource.cueName = name;
					atomSource.volume = CSoundManager.Instance.BgmVolume;
					atomSource.Play ();
					break;
				}
			}
		}

		/// <summary>
		/// BGMを停止する
		/// </summary>
		public static void StopBgm(string name)
		{
			if (CSoundManager.Instance.mBgmObj == null) {
				return;
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				// Every channel holding this name is stopped and freed, so if the same cue was
				// started on both channels, both are stopped.
				if( null != atomSource && name == atomSource.cueName) {
					atomSource.Stop ();
					atomSource.cueName = string.Empty;
				}
			}
		}

		/// <summary>
		/// BGMを停止する
		/// </summary>
		public static void StopBgm()
		{
			if (CSoundManager.Instance.mBgmObj == null) {
				return;
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				if (atomSource != null) {
					atomSource.Stop ();
					// Clearing cueName after Stop frees the channel for the next PlayBgm.
					atomSource.cueName = string.Empty;
				}
			}
		}

		/// <summary>
		/// BGMを一時停止する
		/// </summary>
		public static void PauseBgm(bool sw, string name)
		{
			if (CSoundManager.Instance.mBgmObj == null) {
				return;
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				// Only channels whose cueName equals name are paused or resumed; sw is passed
				// straight to Pause.
				if( null != atomSource && atomSource.cueName.Equals( name ) ){
					atomSource.Pause (sw);
				}
			}
		}

		/// <summary>
		/// BGMを一時停止する
		/// </summary>
		public static void PauseBgm(bool sw)
		{
			if (CSoundManager.Instance.mBgmObj == null) {
				return;
			}
			for(int i = 0; i < MAX_CH_BGM; i++ ){
				CriAtomSource atomSource = CSoundManager.Instance.mBgmObj[i].GetComponent<CriAtomSource> ();
				if( null != atomSource ){
					atomSource.Pause (sw);
				}
			}
		}
		#endregion BGMのサウンドを操作する

		#region SEのサウンドを操作する
		//!*======================================================================*
		//!
		//! @brief        SEを再生する
		//! @param[in]    name   SEのキュー名
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PlaySe(string name)
		{
			if (CSoundManager.Instance.mSeObj == null) {
				return;
			}
			string cueSheetName = string.Empty;
			// Unlisted names go to the downloaded se sheet, so those cues play only after
			// InitCriware has registered it.
			if (System.Array.IndexOf (LOCAL_SE_LIST, name) == -1) {
				cueSheetName = CUE_SHEET_NAME_SE;
			} else {
				cueSheetName = LOCAL_CUE_SHEET_NAME_SE;
			}
			// All sound effects share this one source; each call overwrites its sheet, cue name
			// and volume before Play.
			CriAtomSource atomSource = CSoundManager.Instance.mSeObj.GetComponent<CriAtomSource> ();
			atomSource.cueSheet = cueSheetName;
			atomSource.cueName = name;
			atomSource.volume = CSoundManager.Instance.SeVolume;
			atomSource.Play ();
		}

		//!*======================================================================*
		//!
		//! @brief        SEを停止する
		//! @param[in]    無し
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void StopSe()
		{
			if (CSoundManager.Instance.mSeObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mSeObj.GetComponent<CriAtomSource> ();
			if (atomSource != null) {
				atomSource.Stop ();
				// Clearing cueName matches the BGM stop path; nothing in this class reads the SE
				// cue name afterwards.
				atomSource.cueName = string.Empty;
			}
		}

		//!*======================================================================*
		//!
		//! @brief        SEを一時停止する
		//! @param[in]    sw 一時停止するか否か
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PauseSe(bool sw)
		{
			if (CSoundManager.Instance.mSeObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mSeObj.GetComponent<CriAtomSource> ();
			if( null != atomSource ){
				atomSource.Pause (sw);
			}
		}
		#endregion SEのサウンドを操作する

		#region ジングルを操作する
		//!*======================================================================*
		//!
		//! @brief        ジングルを再生する
		//! @param[in]    name   ジングルのキュー名
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PlayJingle(string name)
		{
			if (CSoundManager.Instance.mJingleObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mJingleObj.GetComponent<CriAtomSource> ();
			// Jingles have no local list and always use the downloaded jingle sheet, so they
			// depend on InitCriware.
			atomSource.cueSheet = CUE_SHEET_NAME_JINGLE;
			atomSource.cueName = name;
			atomSource.volume = CSoundManager.Instance.JingleVolume;
			atomSource.Play ();
		}

		//!*======================================================================*
		//!
		//! @brief        ジングルを停止する
		//! @param[in]    無し
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void StopJingle()
		{
			if (CSoundManager.Instance.mJingleObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mJingleObj.GetComponent<CriAtomSource> ();
			if (atomSource != null) {
				atomSource.Stop ();
				atomSource.cueName = string.Empty;
			}
		}

		//!*======================================================================*
		//!
		//! @brief        ジングルを一時停止する
		//! @param[in]    sw 一時停止するか否か
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PauseJingle(bool sw)
		{
			if (CSoundManager.Instance.mJingleObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mJingleObj.GetComponent<CriAtomSource> ();
			if( null != atomSource ){
				atomSource.Pause (sw);
			}
		}
		#endregion ジングルを操作する

		#region VOICEを操作する
		//!*======================================================================*
		//!
		//! @brief        VOICEを再生する
		//! @param[in]    name   VOICEのキュー名
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PlayVoice(string name)
		{
			if (CSoundManager.Instance.mVoiceObj == null) {
				return;
			}
			string cueSheetName = string.Empty;
			// Same routing as PlaySe: listed voice names play from voice_std, and all others play
			// from the downloaded voice sheet.
			if (System.Array.IndexOf (LOCAL_VOICE_LIST, name) == -1) {
				cueSheetName = CUE_SHEET_NAME_VOICE;
			} else {
				cueSheetName = LOCAL_CUE_SHEET_NAME_VOICE;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mVoiceObj.GetComponent<CriAtomSource> ();
			atomSource.cueSheet = cueSheetName;
			atomSource.cueName = name;
			atomSource.volume = CSoundManager.Instance.VoiceVolume;
			atomSource.Play ();
		}

		//!*======================================================================*
		//!
		//! @brief        VOICEを停止する
		//! @param[in]    無し
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void StopVoice()
		{
			if (CSoundManager.Instance.mVoiceObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mVoiceObj.GetComponent<CriAtomSource> ();
			if (atomSource != null) {
				atomSource.Stop ();
				atomSource.cueName = string.Empty;
			}
		}

		//!*======================================================================*
		//!
		//! @brief        VOICEを一時停止する
		//! @param[in]    sw 一時停止するか否か
		//! @retval       無し
		//!
		//!*======================================================================*
		public static void PauseVoice(bool sw)
		{
			if (CSoundManager.Instance.mVoiceObj == null) {
				return;
			}
			CriAtomSource atomSource = CSoundManager.Instance.mVoiceObj.GetComponent<CriAtomSource> ();
			if( null != atomSource ){
				atomSource.Pause (sw);
			}
		}
		#endregion VOICEを操作する

		#endregion CRIWAREのサウンド操作

		#region CAudioClipInfoのライブラリ
		/// <summary>
		/// CAudioClipInfoの追加を行います。
		/// </summary>
		/// <param name="info">Info.</param>
		public static void AddAudioClipInfo(CAudioClipInfo info)
		{
		}
		
		/// <summary>
		/// CAudioClipInfoの削除を行います。
		/// </summary>
		/// <param name="info">削除したいCAudioClipInfoのデータ.</param>
		public static void RemoveAudioClipInfo(CAudioClipInfo info)
		{
		}
		
		/// <summary>
		/// CAudioClipInfoの削除を行います。
		/// </summary>
		/// <param name="name">CAudioClipInfoに登録した名前.</param>
		public static void RemoveAudioClipInfo(string name)
		{	
		}
		
		/// <summary>
		/// すべてのCAudioClipInfoの削除を行います。
		/// </summary>
		public static void RemoveAllAudioClipInfo()
		{	
		}
		#endregion  CAudioClipInfoのライブラリ

		/// <summary>
		/// CRIWAREのCategory設定
		/// </summary>
		/// <param name="categoryName">カテゴリ名</param>
		/// <param name="volume">音量</param>
		public static void SetCategoryVolume(string categoryName, float volume)
		{
			CriAtom.SetCategoryVolume (categoryName, volume);
		}
		
		/// <summary>
		/// CRIWAREのCategory取得
		/// </summary>
		/// <result>音量：0～1</result>
		/// <param name="categoryName">カテゴリ名</param>
		public static float GetCategoryVolume(string categoryName)
		{
		 	return CriAtom.GetCategoryVolume (categoryName);
		}

		/// <summary>
		/// 注釈：無料版か否かを返す
		/// </summary>
		/// <result>無料版か否か</result>
		static bool IsFreeLicense()
		{
			if(!Application.HasProLicense()){
				return true;
			}
			return false;
		}

		public bool IsLoaded(string filename){
			// Only the existence check is inside the try; any exception there is reported as not
			// loaded.
			string path = System.IO.Path.Combine (mTargetDir, filename);
			bool flag = false;
			try {
				flag = System.IO.File.Exists (path);
			}catch (System.Exception) {
				flag = false;
			}
			return flag;
		}

		public bool CheckFile(){
			System.Collections.ArrayList pathList = new System.Collections.ArrayList ();

			// The list holds the five downloaded files and leaves out the ACF, which is registered
			// by bare name in InitLocalCriAtom.
			pathList.Add (System.IO.Path.Combine (mTargetDir, ACB_BGM));
			pathList.Add (System.IO.Path.Combine (mTargetDir, ACB_SE));
			pathList.Add (System.IO.Path.Combine (mTargetDir, ACB_JINGLE));
			pathList.Add (System.IO.Path.Combine (mTargetDir, ACB_VOICE));
			pathList.Add (System.IO.Path.Combine (mTargetDir, AWB_BGM));

			bool flag = false;
			try {
				// Stops at the first missing file, so the result is true only when all five exist.
				// For example, if se.acb is missing, the loop breaks at index 1 and returns false.
				for( var i = 0; i < pathList.Count; i++ ){
					flag = System.IO.File.Exists (pathList[i] as string);
					if (flag == false) {
						break;
					}
				}
			}catch (System.Exception) {
				flag = false;
			}

			return flag;
		}

		public void DeleteFile(){

			string pathBGM = System.IO.Path.Combine (mTargetDir, ACB_BGM);
			string pathSE = System.IO.Path.Combine (mTargetDir, ACB_SE);
			string pathJingle = System.IO.Path.Combine (mTargetDir, ACB_JINGLE);
			string pathVoice = System.IO.Path.Combine (mTargetDir, ACB_VOICE);
			string pathAWB = System.IO.Path.Combine (mTargetDir, AWB_BGM);

			// One try covers all five deletes. The first delete that throws ends the block, so
			// files later in the list are left in place.
			try {
				System.IO.File.Delete( pathBGM );
				System.IO.File.Delete( pathSE );
				System.IO.File.Delete( pathJingle );
				System.IO.File.Delete( pathVoice );
				System.IO.File.Delete( pathAWB );
			} catch (System.Exception) {

			}
		}

		public CriFsInstallRequest Install(string fileName)
		{
			// No version query is added here, and the request is returned to the caller rather
			// than stored in installRequest, so Update does not track it.
			string pathSource = string.Format ("{0}/{1}", mSourceDir, fileName);
			string pathTarget = System.IO.Path.Combine (mTargetDir, fileName);

			return CriFsUtility.Install (pathSource, pathTarget);
		}

		public void Install(){
			// SetInstall below sets installRequest within this same call, so the next Update does
			// not raise the done flag again until the queue drains.
			mIsInstallDone = false;

			mInstallQueue = new System.Collections.Generic.Queue<string> ();

			// Five files are queued, matching LOAD_DATA_COUNT; they download in this order, voice
			// data first.
			mInstallQueue.Enqueue (ACB_VOICE);
			mInstallQueue.Enqueue (AWB_BGM);
			mInstallQueue.Enqueue (ACB_BGM);
			mInstallQueue.Enqueue (ACB_SE);
			mInstallQueue.Enqueue (ACB_JINGLE);

			SetInstall ();
		}

		public int GetLoadCount(){
			int retLoadCount = 0;
			if (null == mInstallQueue) {
				retLoadCount = LOAD_DATA_COUNT;
			} else {
				// The count is of files started, not finished. After Install dequeues the first
				// file, the queue holds 4, so this returns 1 while that file is still downloading.
				// It returns 5 when the queue is empty, and also when Install has never run.
				retLoadCount = LOAD_DATA_COUNT - mInstallQueue.Count;
			}

			return retLoadCount;
		}

		private bool SetInstall(){
			bool result = true;
			// Returns true only when nothing was left to start; Update takes that as the end of
			// the queue.
			if (mInstallQueue.Count > 0) {
				string fileName = mInstallQueue.Dequeue ();

				DateTime n = DateTime.Now;
				n = n.ToUniversalTime();

				// With version 3, the source becomes "<source>/voice.acb?version=3", while the
				// file is saved as voice.acb in the target folder.
				string fileName2 = fileName + "?version=" + mSoundVersion;
				string pathSource = string.Format ("{0}/{1}", mSourceDir, fileName2);
				string pathTarget = System.IO.Path.Combine (mTargetDir, fileName);

				installRequest = CriFsUtility.Install (pathSource, pathTarget);

				// インストール中なので falseを返す
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Update drives the queued download one file per request. With no request it only raises
		/// IsInstallDone. When a request finishes without error, the next file is started. Once
		/// SetInstall reports an empty queue, the request is cleared, so IsInstallDone turns true
		/// on the following frame. A finished request with an error is logged and cleared, which
		/// ends the install with that file missing: IsInstallDone turns true, and CheckFile fails,
		/// so the next start downloads again.
		/// </summary>
		void Update(){
			// This also holds before Install is ever called, so IsInstallDone reads true from the
			// first frame.
			if (installRequest == null) {
				mIsInstallDone = true;
				return;
			}
			if (installRequest.isDone) {
				if( null == installRequest.error ){

					bool flag = SetInstall();
					if( flag == true ){
						installRequest = null;
					}
				} else {
					Debug.LogError( "CSoundManager install: " + installRequest.error );
					installRequest = null;
				}
			}
		}

		public float GetProgressValue(){
			float retValue = 0;
			if (null != installRequest) {
				// Progress of the current file only. It starts again for each file and reads 0
				// once no request is active; GetLoadCount gives the file-level position.
				retValue = installRequest.progress;
			}
			return retValue;
		}
	}
}
