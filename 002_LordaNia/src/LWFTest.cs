/*
 * Lists the LWF animations named in a text resource and lets each one be shown and played from an
 * IMGUI list. Start parses the resource into LWFData entries. The first Update builds one
 * GameObject with an LwfObjectWrap per entry under LwfRoot and starts its load, and the load
 * callback fills in that entry's event names and labels. OnGUI draws nothing until that build has
 * started and skips entries whose wrapper is not yet created. It replays an entry whenever its
 * shown flag or chosen label changes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class LWFTest : MonoBehaviour {

	public GUISkin skin;

	private const string cLWFPassFilePath = "Test/LWFTest";
	
	private List<LWFData> mLwfData;
	
	/// <summary>
	/// Per-animation state shared by the load callback and OnGUI. A playLabel of 0 means play
	/// without a label, and N means play lwfLabel[N-1].
	/// </summary>
	class LWFData{
		public LWFData(){
			init();
		}
		public string lwfName;
		public string lwfFolderPath;
		public LwfObjectWrap lwfObj;
		public GameObject lwfPrefab;
		public string[] lwfLabel;
		public string[] lwfEventName;
		public Action[] lwfEventAct;
		public bool isDisp;
		public int playLabel;

		public void init(){
			destroy();
			lwfName = "";
			lwfLabel = null;
			lwfEventName = null;
			isDisp = false;
			lwfEventAct = null;
			playLabel = 0;
		}

		/// <summary>
		/// Destroys the wrapper component and its GameObject only once a wrapper has been added, so
		/// the call from init during construction does nothing.
		/// </summary>
		public void destroy(){
			if( lwfObj != null ){
				UnityEngine.Object.Destroy( lwfObj );
				UnityEngine.Object.Destroy( lwfPrefab );
			}
		}
		
		public void destroyLWFData(){
			if( lwfObj != null ){
				UnityEngine.Object.Destroy( lwfObj );
				UnityEngine.Object.Destroy( lwfPrefab );
			}
		}
	}

	// Use this for initialization
	void Awake () {
		mUIRootScale = GameObject.Find("UIRoot").GetComponent<UIRootScale>();
		// Offset that puts the root at the top-left of the manual UI area. With a manualWidth of
		// 640 and a manualHeight of 960 it is (-320, 480, 0).
		mRootPos = new Vector3( mUIRootScale.manualWidth * 0.5f * -1f, mUIRootScale.manualHeight * 0.5f, 0 );
		mRootObj = GameObject.Find("LwfRoot");
		mRootObj.transform.localPosition = Vector3.zero;
	}
	
	// Use this for initialization
	void Start () {
		mLwfData = new List<LWFData>();
		
		string lLwfDisp = "LwfPass";
		TextAsset lPassText = UnityEngine.Object.Instantiate( Resources.Load(cLWFPassFilePath+"/"+lLwfDisp) ) as TextAsset;
		// Each line that contains "lwf" becomes one entry, and all other lines are skipped.
		string[] lLwfPass = lPassText.text.Split('\n');
		for( int i = 0 ; i < lLwfPass.Length ; ++i ){
			if( lLwfPass[i].Contains("lwf") ){
				
				lLwfPass[i] = lLwfPass[i].Replace("\r", string.Empty);
				lLwfPass[i] = lLwfPass[i].Replace("\\", "/");
				
				LWFData lData = new LWFData();
				lData.lwfName = Path.GetFileNameWithoutExtension(lLwfPass[i]);
				// The name comes from the full path, but the folder is taken two levels up.
				// "A/B/Bin/foo.lwf" is cut to "A/B/Bin", and GetDirectoryName then gives "A/B"
				// with the platform's separator.
				lLwfPass[i] = lLwfPass[i].Substring(0, lLwfPass[i].LastIndexOf("/") );
				lData.lwfFolderPath = Path.GetDirectoryName(lLwfPass[i]);
				lData.isDisp = false;
				mLwfData.Add( lData );
			} 
		}
		isCreate = false;
		listDisp = true;
	}
	
	bool isCreate;
	bool listDisp;
	
		// Update is called once per frame
	void Update () {
		// The objects are built only once, on the first frame, after Start has filled mLwfData and
		// Awake has found the root.
		if( isCreate == false ){
			isCreate = true;
			
			Camera lCamera = NGUITools.FindCameraForLayer( mRootObj.layer );
			
			for( int i = 0 ; i < mLwfData.Count ; ++i ){
				// A copy of i is captured because the lambdas run later, when the shared for-loop
				// variable would already equal Count. f_eveIndex exists for the same reason.
				int lIndex = i;
				// set prefab
				mLwfData[i].lwfPrefab = new GameObject( mLwfData[i].lwfName );
				mLwfData[i].lwfPrefab.layer = mRootObj.layer;
				Transform lPrefransform = mLwfData[i].lwfPrefab.transform;
				lPrefransform.parent = mRootObj.transform;
				lPrefransform.localPosition = Vector3.zero;
				lPrefransform.localRotation = Quaternion.identity;
				lPrefransform.localScale = Vector3.one;
				
				mLwfData[i].lwfObj = mLwfData[i].lwfPrefab.AddComponent<LwfObjectWrap>();
				
				// The callback runs after the resource has loaded. It routes each named event to
				// an action that logs a warning naming the animation and the event.
				mLwfData[i].lwfObj.LoadLwfResouce( mLwfData[i].lwfFolderPath, mLwfData[i].lwfPrefab.layer, lCamera, ( lwfObj ) => {
					
					mLwfData[lIndex].lwfEventName = new string[lwfObj.lwf.data.events.Length];
					mLwfData[lIndex].lwfEventAct = new Action[lwfObj.lwf.data.events.Length];
					for( int eveIndex = 0 ; eveIndex < mLwfData[lIndex].lwfEventName.Length ; ++eveIndex ){
						
						mLwfData[lIndex].lwfEventName[eveIndex] = lwfObj.lwf.data.strings[ lwfObj.lwf.data.events[eveIndex].stringId ];
						
						int f_eveIndex = eveIndex;
						mLwfData[lIndex].lwfEventAct[eveIndex] = () => {
							Debug.LogWarning( mLwfData[lIndex].lwfName + " : event : " + mLwfData[lIndex].lwfEventName[f_eveIndex] );
						};
						
						mLwfData[lIndex].lwfObj.SetEventHandler(
							mLwfData[lIndex].lwfEventName[eveIndex], (movie,btn) =>{
							if( mLwfData[lIndex].lwfEventAct[f_eveIndex] != null ){
								mLwfData[lIndex].lwfEventAct[f_eveIndex]();
							}
						});
					}
					
					// Label names are looked up through each label's stringId in table order, and
					// that order fixes the index that playLabel refers to.
					mLwfData[lIndex].lwfLabel = new string[lwfObj.lwf.data.labels.Length];
					for( int labIndex = 0 ; labIndex < mLwfData[lIndex].lwfLabel.Length ; ++labIndex ){
						mLwfData[lIndex].lwfLabel[labIndex] = lwfObj.lwf.data.strings[ lwfObj.lwf.data.labels[labIndex].stringId ];
					}
					
					// Prefab Disp on off
					mLwfData[lIndex].lwfPrefab.SetActive( mLwfData[lIndex].isDisp );
				});
			}
		}
	}
	
	Vector2 scrollPosition = Vector2.zero;
	private GameObject mRootObj;
	private Vector3 mRootPos;
	private UIRootScale mUIRootScale;
	private bool mCenter;

	void OnGUI(){
		// Update sets isCreate before any load completes, which is why the list below also checks
		// each wrapper's Create flag.
		if( isCreate == false ){
			return;
		}
		
		skin.button.fontSize = 50;
		skin.toggle.fontSize = 33;
		GUI.skin = skin;
		
		GUILayout.BeginVertical("Box");
		{
			if( GUILayout.Button( "List Disp" ) ){
				listDisp = !listDisp;
			}
			
			if( listDisp ){
				mCenter = GUILayout.Toggle( mCenter , "Disp Center Posision") ;
				scrollPosition = GUILayout.BeginScrollView(scrollPosition);
				
				for( int i = 0 ; i < mLwfData.Count ; ++i ){
						
					if( mLwfData[i] == null || mLwfData[i].lwfObj.Create == false ){
						continue;
					}
					
					int lCachePlayLabel;
					bool lCache = mLwfData[i].isDisp;

					GUILayout.BeginVertical("Box");
					{
						mLwfData[i].isDisp = GUILayout.Toggle( mLwfData[i].isDisp , mLwfData[i].lwfName );
						// Hiding an entry resets its label choice to 0, so showing it again starts
						// with a plain play.
						mLwfData[i].playLabel = mLwfData[i].isDisp?mLwfData[i].playLabel:0;
						lCachePlayLabel = mLwfData[i].playLabel;
						GUILayout.BeginVertical("Box");
						{
							int lPlayLabel = mLwfData[i].playLabel;
							// The toggles behave like radio buttons. Ticking an unticked label
							// selects it, unticking the selected one returns to 0, and if several
							// are ticked in one pass the last one wins.
							for( int labIndex = 0 ; labIndex < mLwfData[i].lwfLabel.Length ; ++labIndex )
							{
								bool lChk = false;
								if( lPlayLabel == labIndex+1 ){
									lChk = true;
									lChk = GUILayout.Toggle( lChk , mLwfData[i].lwfLabel[labIndex] );
									if( lChk ){
										lPlayLabel = labIndex+1;
									}else{
										lPlayLabel = 0;
									}
								}else{
									lChk = GUILayout.Toggle( lChk , mLwfData[i].lwfLabel[labIndex] );
									if( lChk ){
										lPlayLabel = labIndex+1;
									}
								}
							}
							mLwfData[i].playLabel = lPlayLabel;							
						}
						GUILayout.EndVertical();
					}
					GUILayout.EndVertical();
					
					
					// Work happens only when something changed in this pass, so an animation is
					// not restarted every frame.
					if( lCache != mLwfData[i].isDisp || lCachePlayLabel != mLwfData[i].playLabel)
					{
						LwfObjectWrap lObj = mLwfData[i].lwfObj;

						mLwfData[i].lwfPrefab.SetActive( mLwfData[i].isDisp );

						// All prefabs sit under the one shared root, so moving it here moves every
						// visible animation to the latest Disp Center choice.
						if( mLwfData[i].isDisp )
						{
							//------------------------------------------------
							// Set position.
							if( mCenter )
							{
								mRootObj.transform.localPosition = Vector3.zero;
							}
							else
							{
								mRootObj.transform.localPosition = mRootPos;
							}
							
							//------------------------------------------------
							// んで再生
							if( mLwfData[i].playLabel == 0 )
							{
								lObj.play();
							}
							else
							{
								lObj.play( mLwfData[i].lwfLabel[mLwfData[i].playLabel-1] );
							}
						}
					}
				}
				GUILayout.EndScrollView();
			}	
		}
		GUILayout.EndVertical();
	}	
}
