/*
 * An NGUI widget hosts an LWF animation as a child object: it loads the animation from a resource
 * path, scales it to the camera and copies its own draw call's render queue onto the animation's
 * material. Calls such as play, stop, changeTexture and setLwfEventHandle are queued in
 * mCreateCompAct until the load callback sets mIsCreat, then run in order and cleared; after that
 * they run at once. OnUpdate also drives a single one-shot timer. When the root movie stops
 * playing, OnUpdate fires the finish action once and can destroy the whole object. The pause state
 * gates both the timer and the LWF playback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using LWF;



public class UILWFObject : UIWidget
{
	#region Constructor
	public UILWFObject() {}
	#endregion

	#region Enums
	/// <summary>
	/// Chooses which scaling call SetLwfResouce makes on the wrapper; NORMAL matches no case, so no
	/// scaling is applied.
	/// </summary>
	public enum ScaleType
	{
		NORMAL,
		FIT_FOR_HEIGHT,
		FIT_FOR_WIDTH,
		SCALE_FOR_HEIGHT,
		SCALE_FOR_WIDTH,
	}
	#endregion

	#region Variables
	/// <summary>
	/// Sprite's texture.
	/// </summary>
	[SerializeField][HideInInspector]
	Texture mTexture;

	/// <summary>
	/// Material used by the widget.
	/// </summary>
	[SerializeField][HideInInspector]
	Material mMat;

	/// <summary>
	/// Shader used by the texture if no material was specified.
	/// </summary>
	[HideInInspector]
	[SerializeField]
	Shader mShader;

	/// <summary>
	/// Inner UV dimensions of the texture -- used for clipping.
	/// </summary>
	[SerializeField][HideInInspector]
	Rect mRect = new Rect(0f, 0f, 1f, 1f);

	/// <summary>
	/// Wrapper on the child object that SetLwfResouce creates; DestroyLWF destroys its GameObject
	/// and nulls this field.
	/// </summary>
	[SerializeField]
	protected LwfObjectWrap mLWFObject;

	/// <summary>
	/// Set by the property setters below and only cleared in OnStart and OnUpdate.
	/// </summary>
	[SerializeField]
	protected bool mPropertyChanged = false;

	/// <summary>
	/// When true, OnUpdate destroys this widget's object once the root movie has stopped playing.
	/// </summary>
	[SerializeField]
	protected bool mEndAutoDeleate = true;

	[SerializeField]
	protected string mResoucePath;

	[SerializeField]
	protected string mLwfName;

	[SerializeField]
	protected ScaleType mScaleType;


	/// <summary>
	/// Indicator used by pre-multiplied shaders.
	/// </summary>
	int mPMA = -1;
	#endregion

	#region Properties
	/// <summary>
	/// Texture used by the widget.
	/// </summary>
	public override Texture mainTexture
	{
		get
		{
			return mTexture;
		}
		set
		{
			if (mTexture != value)
			{
				mTexture = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// UIWidget.material implementation.
	/// </summary>
	public override Material material
	{
		get
		{
			return mMat;
		}
		set
		{
			if (mMat != value)
			{
				mMat = value;
				// Reset so premultipliedAlpha recomputes from the new material's shader.
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Shader used by the texture when creating the dynamic material.
	/// </summary>
	public override Shader shader
	{
		get
		{
			if (mMat != null) return mMat.shader;
			if (mShader == null) mShader = Shader.Find("Unlit/Transparent Colored");
			return mShader;
		}
		set
		{
			if (mShader != value)
			{
				mShader = value;
				// With a material set, the getter returns the material's shader, so a new fallback
				// shader changes nothing visible.
				if (mMat == null)
				{
					mPMA = -1;
					MarkAsChanged();
				}
			}
		}
	}

	/// <summary>
	/// Whether the texture has a premultiplied alpha.
	/// </summary>
	public bool premultipliedAlpha
	{
		get
		{
			if (mPMA == -1)
			{
				Material mat = material;
				// The result is cached as 1 or 0 until the material or fallback shader changes.
				mPMA = (mat != null && mat.shader != null && mat.shader.name.Contains("Premultiplied")) ? 1 : 0;
			}
			return (mPMA == 1);
		}
	}

	/// <summary>
	/// Set the inner UV coordinates.
	/// </summary>
	public Rect uvRect
	{
		get
		{
			return mRect;
		}
		set
		{
			if (mRect != value)
			{
				mRect = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Zero dimensions make the quad built in OnFill collapse to a point, so the widget still gets
	/// a draw call whose render queue OnUpdate reads.
	/// </summary>
	public override Vector4 drawingDimensions
	{
		get
		{
			return Vector4.zero;
		}
	}
	#endregion

	#region InheritedMethod
	override public void MakePixelPerfect() {}

	/// <summary>
	/// Emits one quad: corners in the order bottom-left, top-left, top-right, bottom-right, each
	/// paired with the matching mRect UV corner and the same colour.
	/// </summary>
	override public void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) {
		Color color = this.color;
		color.a = finalAlpha;
		Color32 c = premultipliedAlpha ? NGUITools.ApplyPMA(color) : color;
		Vector4 v = drawingDimensions;

		verts.Add(new Vector3(v.x, v.y));
		verts.Add(new Vector3(v.x, v.w));
		verts.Add(new Vector3(v.z, v.w));
		verts.Add(new Vector3(v.z, v.y));

		uvs.Add(new Vector2(mRect.xMin, mRect.yMin));
		uvs.Add(new Vector2(mRect.xMin, mRect.yMax));
		uvs.Add(new Vector2(mRect.xMax, mRect.yMax));
		uvs.Add(new Vector2(mRect.xMax, mRect.yMin));

		cols.Add(c);
		cols.Add(c);
		cols.Add(c);
		cols.Add(c);
	}
	#endregion

	#region OriginalMethod
	public string resoucePath
	{
		get { return mResoucePath; }
		set
		{
			mResoucePath = value;
			mPropertyChanged = true;
		}
	}

	public string lwfName
	{
		get { return mLwfName; }
		set
		{
			mLwfName = value;
			mPropertyChanged = true;
		}
	}

	public ScaleType scaleType
	{
		get { return mScaleType; }
		set
		{
			mScaleType = value;
			mPropertyChanged = true;
		}
	}

	public bool endAutoDeleate
	{
		get { return mEndAutoDeleate; }
		set
		{
			mEndAutoDeleate = value;
			mPropertyChanged = true;
		}
	}

	public LwfObjectWrap lwfObject
	{
		get { return mLWFObject; }
	}

	/// <summary>
	/// mIsCreat stays false from the start of each SetLwfResouce until its load callback runs;
	/// actions issued meanwhile wait in mCreateCompAct.
	/// </summary>
	private bool mIsUpdateRenderQueue = false;
	private bool mIsPause = false;
	private bool mIsCreat = false;
	private List<Action> mCreateCompAct = new List<Action>();
	private Action mFinishAct = null;

	private int mRenderQueue = -1;
	/// <summary>
	/// Shared by the timer and reset by play, so starting playback also restarts a pending Invoke
	/// countdown.
	/// </summary>
	private float mTime = 0;

	/// <summary>
	/// Makes finish handling fire once per playback; play clears it, stop sets it so a manual stop
	/// does not count as finishing.
	/// </summary>
	private bool mEndFlg = false;

	private bool mInvokeFlg = false;
	private float mInvokeTime = 0;
	private Action onInvokeEvent = () => { };

	/// <summary>
	/// Outside play mode Unity does not allow deferred Destroy, hence DestroyImmediate there.
	/// </summary>
	void DestroyLWF()
	{
		if (mLWFObject != null) {
			if (Application.isPlaying) {
				Destroy(mLWFObject.gameObject);
			} else {
				DestroyImmediate(mLWFObject.gameObject);
			}
			mLWFObject = null;
		}
	}

	public void SetLwfResouce (String path, bool autoDel = true, Action endAct = null)
	{
		SetLwfResouce (path, Vector3.zero, depth, autoDel, endAct);
	}

	public void SetLwfResouceScreen (String path, int _depth = 0, bool autoDel = true, Action endAct = null)
	{
		// Offsets the child to the top-left of the screen; e.g. a 1280x720 screen gives (-640,
		// 360, 0).
		SetLwfResouce (path, new Vector3 ( -(AppManager.ScreenWidth * 0.5f), AppManager.ScreenHeight * 0.5f, 0), _depth, autoDel, endAct);
	}

	public void SetLwfResouce (String path, Vector3 pos, int _depth = 0, bool autoDel = true, Action endAct = null) {
		// Any earlier animation is destroyed first, so each call replaces rather than adds.
		DestroyLWF ();
		mEndAutoDeleate = autoDel;
		mFinishAct = endAct;
		depth = _depth;
		mLwfName = lwfName;
		mResoucePath = path;

		mIsUpdateRenderQueue = false;
		// Forces queued behaviour and a fresh render queue sync for the new animation.
		mIsCreat = false;

		name = path;


		// The child shares this object's layer so the NGUI camera for that layer renders it.
		GameObject obj = new GameObject (mLwfName);
		int layer = gameObject.layer;
		obj.layer = layer;
		Transform tr = obj.transform;
		tr.parent = gameObject.transform;
		tr.localPosition = Vector3.zero;
		tr.localRotation = Quaternion.identity;
		tr.localScale = Vector3.one;

		Camera nguiCam = NGUITools.FindCameraForLayer (layer);
		mLWFObject = obj.AddComponent<LwfObjectWrap> ();
		// Runs when loading finishes: takes the LWF texture, zeroes the widget size, moves the
		// child to pos, then flushes queued actions in order.
		mLWFObject.LoadLwfResouce (path, layer, nguiCam, (LWFObject lwfObj) => {
			mainTexture = mLWFObject.LWFTexture;
			width = 0;
			height = 0;

			tr.localPosition = pos;
			mIsCreat = true;

			if (mCreateCompAct != null && mCreateCompAct.Count > 0) {
				mCreateCompAct.ForEach ((n) => {
					n ();
				});
			}
			mCreateCompAct.Clear ();
		});


		// orthographicSize is half the visible height and is truncated before doubling; e.g. 360.6
		// gives 720, and aspect 16/9 then gives a width of 1280.
		int screenHeight = (int)nguiCam.orthographicSize * 2;
		int screenWidth = (int)(nguiCam.aspect * screenHeight);

		switch (mScaleType) {
		case ScaleType.FIT_FOR_HEIGHT:
			mLWFObject.FitForHeight (screenHeight);
			break;
		case ScaleType.FIT_FOR_WIDTH:
			mLWFObject.FitForWidth (screenWidth);
			break;
		case ScaleType.SCALE_FOR_HEIGHT:
			mLWFObject.ScaleForHeight (screenHeight);
			break;
		case ScaleType.SCALE_FOR_WIDTH:
			mLWFObject.ScaleForWidth (screenWidth);
			break;
		}
	}

	protected override void OnStart ()
	{
		base.OnStart ();
		mPropertyChanged = false;

		// Reloads a serialized path at start; the name is restored because SetLwfResouce renames
		// the object to the path.
		if (!mIsCreat && !String.IsNullOrEmpty (mResoucePath)) {
			var oldName = name;
			SetLwfResouce (mResoucePath, Vector3.zero, depth, mEndAutoDeleate);
			name = oldName;

		}
	}


	protected override void OnUpdate ()
	{
		if (panel == null)
		{
			CreatePanel();
		}
		if (mPropertyChanged) {
			mPropertyChanged = false;
		}

		// The timer advances only while unpaused and fires a single time.
		if ( !mIsPause && mInvokeFlg ) {
			mTime += Time.deltaTime;
			if ( mTime >= mInvokeTime ) {
				onInvokeEvent.Call();
				mInvokeFlg = false;
			}
		}

		if (mLWFObject != null && mLWFObject.Create ) {
			if ( drawCall != null ) {
				// A changed draw call queue, e.g. after a depth change, forces the material queue
				// to be reapplied.
				if ( mRenderQueue != drawCall.renderQueue ) {
					mIsUpdateRenderQueue = false;
				}
				// Copies the widget's render queue onto the LWF combined mesh material so the
				// animation sorts among other NGUI widgets.
				if (!mIsUpdateRenderQueue) {


					(mLWFObject.factory as LWF.CombinedMeshRenderer.Factory).meshRenderer.sharedMaterial.renderQueue = drawCall.renderQueue;


					mRenderQueue = drawCall.renderQueue;
					mIsUpdateRenderQueue = true;
				}
			}

			// A stopped root movie counts as finished; mEndFlg prevents repeating this every
			// frame.
			if ( mLWFObject.lwf != null && !mLWFObject.lwf.rootMovie.playing  && !mEndFlg ) {
				mEndFlg = true;
				OnFinished ();
				if ( endAutoDeleate ) {
					destroy ();
				}
			}
		}

	}

	/// <summary>
	/// Only acts on an actual change, forwarding pause or resume to the wrapper if one exists.
	/// </summary>
	public void setPause(bool pause) {
		if (mIsPause != pause) {
			mIsPause = pause;
			if (mIsPause) {
				if (mLWFObject != null) {
					mLWFObject.Pause ();
				}
			} else {
				if (mLWFObject != null) {
					mLWFObject.Resume ();
				}
			}
		}
	}

	void OnDestroy () {
		DestroyLWF ();
	}

	/// <summary>
	/// OnDestroy runs DestroyLWF again later, but mLWFObject is already null by then, so nothing is
	/// destroyed twice.
	/// </summary>
	public void destroy () {
		DestroyLWF ();
		Destroy (gameObject);
	}

	/// <summary>
	/// Clearing the flag makes the next OnUpdate push the new render queue to the LWF material.
	/// </summary>
	public void changeDepth (int _depth ) {
		depth = _depth;
		mIsUpdateRenderQueue = false;
		CreatePanel ();
		ParentHasChanged ();
	}


	public void OnFinished () {
		if ( mFinishAct != null) {
			mFinishAct ();
		}
	}

	public void onSuspend() {
		setPause (true);
	}

	public void onResume() {
		setPause (false);
	}

	/// <summary>
	/// The handler ignores the movie and button arguments and only calls evt when it is not null.
	/// </summary>
	public void setLwfEventHandle(String eventName, Action evt) {
		Action act = () => {
			mLWFObject.SetEventHandler(eventName, (movie, btn) => {
				if ( evt != null ) {
					evt();
				}
			});
		};
		if (!mIsCreat) {
			mCreateCompAct.Add (act);
		} else {
			act ();
		}
	}

	public void play (String labelName) {
		mTime = 0;

		// An empty or null label plays from the current position instead of jumping to a label.
		if (String.IsNullOrEmpty (labelName)) {
			play ();
			mLWFObject.FoceUpDate ();
		} else {
			var act = new Action (() => {
				mEndFlg = false;
				mLWFObject.play (labelName);
				mLWFObject.FoceUpDate ();
			});

			if (!mIsCreat) {
				mCreateCompAct.Add (act);
			} else {
				act ();
			}
		}
	}

	public void play() {
		mTime = 0;
		var act = new Action (() => {
			mEndFlg = false;
			mLWFObject.play();
			mLWFObject.FoceUpDate ();
		});

		if (!mIsCreat) {
			mCreateCompAct.Add (act);
		} else {
			act ();
		}
	}

	/// <summary>
	/// Sets mEndFlg so OnUpdate neither fires the finish action nor auto-deletes after a manual
	/// stop.
	/// </summary>
	public void stop () {
		var act = new Action (() => {
			mEndFlg = true;
			mLWFObject.stop ();
		});

		if (!mIsCreat) {
			mCreateCompAct.Add (act);
		} else {
			act ();
		}
	}


	/// <summary>
	/// Swaps a texture by name inside the LWF; deferred like the other calls until loading
	/// completes.
	/// </summary>
	public void changeTexture (String textureName) {
		var act = new Action (() => {
			mLWFObject.replaceTexture (textureName);
		});

		if (!mIsCreat) {
			mCreateCompAct.Add (act);
		} else {
			act ();
		}
	}

	public void changeTexture (Texture2D tex) {


		var act = new Action (() => {
			mLWFObject.replaceTexture(tex);
		});

		if (!mIsCreat) {
			mCreateCompAct.Add (act);
		} else {
			act ();
		}
	}


	/* タイマー */
	public void Invoke ( float time, Action act ) {
		// Only one pending timer exists; a new call replaces the action and restarts the countdown
		// from zero.
		mInvokeFlg = true;
		mTime = 0;

		onInvokeEvent = act;
		mInvokeTime = time;
	}

	/// <summary>
	/// Restores the no-op action so a later flag set cannot fire a stale callback.
	/// </summary>
	public void CancelInvoke () {
		mInvokeFlg = false;
		onInvokeEvent = () => {};
		mInvokeTime = 0;
	}


	/// <summary>
	/// Unlike the other calls, this is not queued and goes straight to the wrapper.
	/// </summary>
	public void gotoAndStopFrame (string mc, int frameNo) {
		mLWFObject.GotoAndStopMovie (mc, frameNo, false);
	}

	#endregion   
}
