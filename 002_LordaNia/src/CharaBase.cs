/*
 * Base behaviour for battle characters: subclasses implement the abstract battle actions, while
 * this class builds the shared pieces and drives motions. On Awake it wraps the character in a new
 * root object, reads its Animator and builds a shadow sized to its widest skinned mesh. On Start
 * it records the root's pose, attaches a CharaMaterials to every renderer and gathers materials
 * whose names contain "_anim" for texture-offset animation. Each Update polls the Animator to fire
 * the pending motion-end callback once, then moves those offsets, while animation events call the
 * one-shot delegate methods, which fire and then clear their delegates.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;
using System;

public abstract class CharaBase : MonoBehaviour
{
	public delegate void MotionEventDelegate();

	/// <summary>
	/// Links one "_anim" material to the same-named child transform whose local position chooses
	/// that material's texture offset each frame.
	/// </summary>
	private class uvAnimationData
	{
		public string name;
		public Transform uvAnimObj;

		//separate objects by same name/name_anim and differnet UV coordinate
		public Material mat;

		public uvAnimationData()
		{
		}

		/// <summary>
		/// Drops the references so a list entry no longer holds the transform or the material.
		/// </summary>
		public void Destroy(){
			name = null;
			uvAnimObj = null;
			mat = null;
		}
	}

	protected Animator mMotion;
	private GameObject mRootObject;

	protected Vector3 mBasePos;
	protected Quaternion mBaseRot;

	/*
	 * モーションを切り替えるごと変えるのでフィールド.
	 */
	private string mMotionName;

	//コンビネーション攻撃ボイスをリセットするフラグ
	public bool mIgnoreVoice = false;

	//抽象メソッド群.
	public abstract void beginMove (Transform targetTrans);

	public abstract void setWait ();

	public abstract void setInitPos ();

	public abstract void attack (int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate);

	public abstract void magicAttack (int from, int to, int count, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate);

	public abstract void heal (int num);

	public abstract void defence (int num);
	
	public abstract void buffer (int num);

	public abstract void spAttack (int from, int to, MotionEventDelegate motionDalegate, MotionEventDelegate endDelegate);

	public abstract void charge (int num, MotionEventDelegate endDelegate);

	public abstract void damage (int from, int to, BattleDefine.ACTION_MOTION_TYPE type, ELEMENT_TYPE atkCharaType, BattleDefine.CHARA_TYPE_BOUNUS bounus);

	public abstract void dead (System.Action endAct = null);
	
	public abstract void win ();

	/// <summary>
	/// One-shot callbacks: the event methods below and motionCheckUpdate invoke each one at most
	/// once and then set it to null.
	/// </summary>
	protected MotionEventDelegate attackDamageDelegate;
	protected MotionEventDelegate comboMotionCutDelegate;
	protected MotionEventDelegate moveEndDelegate;
	protected MotionEventDelegate motionEndDelegate;
	protected int mIndex;

	private List<uvAnimationData> uvAnimList;

	protected CharaShadow mCharaShadow;
	protected List<CharaMaterials> mCharaMaterialsList;
	protected GameObject mDamageLabel;

	/// <summary>
	/// Minimum shadow width; Awake raises it to the widest skinned mesh bounds, so a 1.2-wide mesh
	/// gives 1.2 while a 0.4-wide one keeps 0.6.
	/// </summary>
	protected float shadowSize = 0.6f; //影サイズ格納変数

	public GameObject RootObject {
		get{return mRootObject;}
	}

	/// <summary>
	/// OnAwake runs first so the root object and Animator exist, and the shadow is built here
	/// rather than in Start so mCharaShadow is already set when OnStart hands it to each
	/// CharaMaterials.
	/// </summary>
	private void Awake(){
		OnAwake();

		SkinnedMeshRenderer[] renders = GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(var render in renders){
			float size = render.bounds.size.x;
			if (this.shadowSize < size) {
				this.shadowSize = size;
			}
		}
		
		CreateShadow(shadowSize);
	}

	/// <summary>
	/// Awake.
	/// </summary>
	protected virtual void OnAwake (){
		// The character becomes a child of this new root, so RootObject is what gets moved, saved
		// and restored for the whole character.
		mRootObject = new GameObject ();
		mRootObject.name = "CharaBaseRootObject";
		transform.parent = mRootObject.transform;
		mMotion = GetComponent<Animator> ();
	}

	/// <summary>
	/// Stays true from each playMotion or CrossFadeMotion until the Animator first reports the
	/// requested state, so the end callback cannot fire before the new motion has begun.
	/// </summary>
	private bool mIsPlayWait = true;
	private void Start(){
		OnStart();
	}

	/// <summary>
	/// Start.
	/// </summary>
	protected virtual void OnStart (){
		// Saves the root's starting pose, which LoadBaseTrans later restores.
		SaveBaseTrans();

		uvAnimList = new List<uvAnimationData>();
		
		mCharaMaterialsList = new List<CharaMaterials>();
		SkinnedMeshRenderer[] renderList = GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(var render in renderList){
			CharaMaterials cm = render.gameObject.AddComponent<CharaMaterials>();
			cm.CharaShadow = this.mCharaShadow;
			mCharaMaterialsList.Add(cm);
			addAnimList(render);
		}
		
		MeshRenderer[] meshrenderList = GetComponentsInChildren<MeshRenderer>();
		foreach(var render in meshrenderList){
			CharaMaterials cm = render.gameObject.AddComponent<CharaMaterials>();
			cm.CharaShadow = this.mCharaShadow;
			mCharaMaterialsList.Add(cm);
			addAnimList(render);
		}
	}

	public void ShadowEnable(bool enable)
	{
		mCharaShadow.Enable (enable);
	}

	/// <summary>
	/// For each shared material whose name, with " (Instance)" removed, contains "_anim" and
	/// matches a child transform found by FTBSUtility.FindTransform, records the pair; materials
	/// with no such child are skipped.
	/// </summary>
	private void addAnimList(Renderer render){
		for(int i = 0; i < render.sharedMaterials.Length; i++){
			Material material = render.sharedMaterials[i];
			string materialName = material.name.Replace(" (Instance)", string.Empty);
			if( 0 > materialName.IndexOf("_anim")) continue;
			
			Transform trans = FTBSUtility.FindTransform(transform, materialName);
			if(trans == null) continue;
			
			var uvAnimatonData = new uvAnimationData();
			uvAnimatonData.name = materialName;
			uvAnimatonData.uvAnimObj = trans;

			// renderer.materials gives this renderer its own material instances, so offsets
			// written in OnUpdate affect only this renderer; index i lines up with
			// sharedMaterials.
			uvAnimatonData.mat = render.materials[i];
			
			uvAnimList.Add(uvAnimatonData);
		}
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	protected virtual void OnEnable (){
	}

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	protected virtual void OnDisable (){
	}

	private void Update(){

		OnUpdate();

	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	protected virtual void OnUpdate ()
	{
		// The motion-end check runs before the UV loop, and also before Start has built the UV
		// list.
		motionCheckUpdate ();

		if(uvAnimList == null) return;

		foreach(var uvAnimationData in uvAnimList){

			if(uvAnimationData == null) continue;

			Vector3 localPosition = uvAnimationData.uvAnimObj.localPosition;
			
			// Negative x is mirrored and negative y is clamped to 0 before snapping.
			if(localPosition.x < 0) localPosition.x = -localPosition.x;
			if(localPosition.y < 0) localPosition.y = 0;
			
			Vector2 textureOffset = uvConvert(new Vector2(localPosition.x, localPosition.y));
			
			// Example: local position (-0.2, 0.1) becomes (0.2, 0.1), snaps to (0.25, 0.125), and
			// flipping y gives an offset of (0.25, 0.875).
			textureOffset.y = 1 - textureOffset.y;
			uvAnimationData.mat.mainTextureOffset = textureOffset;
        }
	}

	/// <summary>
	/// Snaps each axis to the nearest multiple of 0.125 from 0 to 0.5, so 0.3 gives 0.25 and 0.32
	/// gives 0.375; an axis at or above 0.5625 matches no branch and stays 0.
	/// </summary>
	private Vector2 uvConvert(Vector2 baseVec){
		
		Vector2 result = new Vector2();
		
		if( 0 <= baseVec.x && baseVec.x < 0.0625){
			result.x = 0;
		}
		else if(0.0625 <= baseVec.x && baseVec.x < 0.1875){
			result.x = 0.125f;
		}
		else if(0.1875 <= baseVec.x && baseVec.x < 0.3125){
			result.x = 0.25f;
		}
		else if(0.3125 <= baseVec.x && baseVec.x < 0.4375){
			result.x = 0.375f;
		}
		else if(0.4375 <= baseVec.x && baseVec.x < 0.5625){
			result.x = 0.5f;
		}
		
		if( 0 <= baseVec.y && baseVec.y < 0.0625){
			result.y = 0;
		}
		else if(0.0625 <= baseVec.y && baseVec.y < 0.1875){
			result.y = 0.125f;
		}
		else if(0.1875 <= baseVec.y && baseVec.y < 0.3125){
			result.y = 0.25f;
		}
		else if(0.3125 <= baseVec.y && baseVec.y < 0.4375){
			result.y = 0.375f;
		}
		else if(0.4375 <= baseVec.y && baseVec.y < 0.5625){
			result.y = 0.5f;
		}
		
		return result;
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	protected virtual void OnDestroy (){
		if (mMotion != null) {
			mMotion.DestroyAllChild();
			mMotion = null;
		}
		
		// mRootObject is this character's parent, so destroying it also destroys the character's
		// own object.
		Destroy(mRootObject);
		mRootObject = null;

		attackDamageDelegate = null;
		comboMotionCutDelegate = null;
		moveEndDelegate = null;
		motionEndDelegate = null;

		if (mCharaShadow != null) {
			mCharaShadow.DestroyAllChild();
			mCharaShadow = null;
		}

		if (mCharaMaterialsList != null) {
			for (int i = 0; i < mCharaMaterialsList.Count; i++) {
				if (mCharaMaterialsList [i] != null) {
					mCharaMaterialsList [i] = null;
				}
			}
			mCharaMaterialsList.Clear ();
			mCharaMaterialsList = null;
		}

		if (mDamageLabel != null) {
			Destroy (mDamageLabel);
			mDamageLabel = null;
		}

		// Each entry's references are cleared before the list itself is dropped.
		if(uvAnimList != null){
			for(int i = 0; i < uvAnimList.Count; i++){
				uvAnimList[i].Destroy();
				uvAnimList[i] = null;
			}
			uvAnimList.Clear();
			uvAnimList = null;
		}
	}

	/// <summary>
	/// createInstantiate
	/// </summary>
	protected GameObject createInstantiate(GameObject prefab){
		
		if (prefab == null) {
			return null;
		}
		
		GameObject result = (GameObject)Instantiate (prefab);
		
		//ターゲットマーキングの親をUIRootに設定.
		result.transform.parent = GameObject.Find ("UIRoot").transform;

		// Places the object at the CenterBasePoint child, converted from battle camera space into
		// UI camera space by GetWorldPos.
		result.transform.position = GetWorldPos(this.gameObject.transform.FindChild("CenterBasePoint").position);

		//prefabの初期設定から座標精度設定.
		result.transform.localScale = prefab.transform.localScale;
		// Rotation, like the scale above, is reset to the prefab's after reparenting, because
		// assigning a parent rewrites local values to keep the world transform.
		result.transform.localRotation = prefab.transform.localRotation;
		return result;
	}

	/// <summary>
	/// createLabel
	/// </summary>
	protected GameObject createLabel(){

		// Only one damage label is created per character; later calls reuse it and just reset its
		// transform.
		if(mDamageLabel == null)
		{
			GameObject uiRoot = GameObject.Find ("UIRoot");
			mDamageLabel = NGUITools.AddChild(uiRoot);
			mDamageLabel.name = "DamageLabel";
			mDamageLabel.AddComponent<BattleLabel>();
		}
		
		mDamageLabel.transform.position = Vector3.zero;
		mDamageLabel.transform.localScale = Vector3.one;
		mDamageLabel.transform.localRotation = Quaternion.identity;

		// After being reset to the origin, the label is raised 150 local units on y.
		mDamageLabel.SetLocalPositionY(mDamageLabel.GetLocalPositionY() + 150);

		return mDamageLabel;
	}

	/// <summary>
	/// BattleCameraのワールド座標から2D Meshプレハブのワールド座標を求める
	/// </summary>
	public Vector3 GetWorldPos(Vector3 _pos){

		//バトルカメラマトリックスから2D MeshプレハブのUI Cameraのマトリックスに変換する
		Vector3 pos = FTBSUtility.coordTransformFromCameraToCamera(_pos,
		                                GameObject.Find ("MainCamera").GetComponent<Camera> (),
		                                GameObject.Find ("Camera").GetComponent<Camera> ());
		
		// Both cameras are found by object name on every call, so objects named "MainCamera" and
		// "Camera" must exist in the scene.
		return pos;
	}

	/// <summary>
	/// Bip001（キャラクターの体の中心にあるボーン）のワールド座標を求める
	/// </summary>
	public Vector3 GetWorldBipPos(){
		// Looks for the Bip001 bone first and falls back to Bip01.
		Transform trans = transform.FindChild("Bip001");
		
		//ヒト属性
		if( null == trans ){
			trans = transform.FindChild("Bip01").transform;
		}
		
		//バトルカメラマトリックスから2D MeshプレハブのUI Cameraのマトリックスに変換する
		Vector3 pos = GetWorldPos(trans.position);
				
		return pos;
	}

	public void settingCopy (CharaBase destination){
	}

	public void SetIndex(int index) {

		mIndex = index;

		// The damage label therefore exists once an index has been assigned.
		createLabel ();
	}

	public void SaveBaseTrans()
	{
		// The pose is copied from the root object, not from this character's own transform.
		mBasePos.x = mRootObject.transform.position.x;
		mBasePos.y = mRootObject.transform.position.y;
		mBasePos.z = mRootObject.transform.position.z;

		mBaseRot.x = mRootObject.transform.rotation.x;
		mBaseRot.y = mRootObject.transform.rotation.y;
		mBaseRot.z = mRootObject.transform.rotation.z;
		mBaseRot.w = mRootObject.transform.rotation.w;
	}

	public void LoadBaseTrans()
	{
		// Restores the pose captured by the last SaveBaseTrans, which OnStart calls first.
		mRootObject.transform.position = mBasePos;
		mRootObject.transform.rotation = mBaseRot;
	}

	public void playMotion (string name, MotionEventDelegate motionEnd = null, bool ignoreVoice = false){
		// The old end callback is cleared before it runs, so a playMotion called from inside it
		// installs its own callback without the old one firing again.
		MotionEventDelegate motionEndCache = motionEndDelegate;
		motionEndDelegate = null;
		if (motionEndCache != null) {
			motionEndCache ();
		}

		mIgnoreVoice = ignoreVoice;
		// Resets speed in case MotionStop froze the Animator.
		mMotion.speed = 1.0f;
		motionEndDelegate = motionEnd;
		mMotionName = name;
		mIsPlayWait = true;
		mMotion.Play(name);
	}

	public void CrossFadeMotion (string name, float transitionDuration = 0.1f, MotionEventDelegate motionEnd = null){
		mMotion.speed = 1.0f;
		// Unlike playMotion, any pending end callback is replaced without being invoked, and
		// mIgnoreVoice is left unchanged.
		motionEndDelegate = motionEnd;
		mMotionName = name;
		mIsPlayWait = true;
		mMotion.CrossFade(name, transitionDuration);
	}

	/// <summary>
	/// BSRの他のクラスから現在のモーションが終了したかどうかを取得する為に使用する
	/// </summary>
	private void motionCheckUpdate(){
		bool endCheck = true;
		
		AnimatorStateInfo stInfo = mMotion.GetCurrentAnimatorStateInfo(0);
		
		if(stInfo.IsName(mMotionName))
		{
			endCheck = true;
			mIsPlayWait = false;
		}
		else {
			endCheck = false;
		}

		// A non-looping motion other than "wait" that is past 90% of its length counts as finished
		// even while its state is still current.
		if(!stInfo.loop
		   && mMotionName != "wait"
		   && stInfo.normalizedTime > 0.9f) {
			endCheck = false;
		}
		
		// The callback fires only after the state has been seen once and then either left or, as
		// above, passed 0.9; normalizedTime 0.95 on a non-looping "attack" fires it, while a
		// looping state that stays current never does.
		if(endCheck || mIsPlayWait)return;
		
		// Cleared before the call so it runs once, even if the callback starts a new motion.
		MotionEventDelegate endCopy = motionEndDelegate;
		motionEndDelegate = null;
		
		if(endCopy != null){
			endCopy();
		}
	}

	/// <summary>
	/// 抽象を影生成
	/// shadow_obj.prefabを変更(ScaleX,Z)
	/// 追加（キャラのパラメータで影ボーンを設定する）
	/// </summary>
	protected void CreateShadow (float scaleSize)
	{
		// The shadow copy is parented under this character and made to follow the Bip001 or Bip01
		// bone.
		GameObject obj = FTBSUtility.createGameObjectCopy("AssetBundleData/Common/OnMemory/3D/other/shadow/shadow_obj.prefab");

		Transform trans = transform.FindChild("Bip001");
		
		//ヒト属性
		if( null == trans ){
			trans = transform.FindChild("Bip01").transform;
		}

		obj.transform.parent = transform;

		mCharaShadow = obj.GetComponent<CharaShadow> ();
		mCharaShadow.Biped = trans;
		// The size is applied to the shadow's x and z scale.
		mCharaShadow.Scaling (scaleSize);
	}
	
	public void SetVisible( bool visible )
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer>();

		if( null != renderers )
		{
			foreach( Renderer renderer in renderers )
			{
				renderer.enabled = visible;
			}
		}
		
		// The shadow's renderer is a child and was already toggled above; Enable applies the same
		// setting through CharaShadow.
		CharaShadow shadow = GetComponentInChildren<CharaShadow>();
		if( null != shadow )
		{
			shadow.Enable (visible);
		}
	}

	/// <summary>
	/// Position.
	/// </summary>
	public void AddPosition (Vector3 addvec) {
		// Moves the root, so the character and anything parented to it move together.
		RootObject.transform.position += addvec;
	}

	/// <summary>
	/// Sets the position.
	/// </summary>
	public void SetPosition (Vector3 vec){
		RootObject.transform.position = vec;
	}

	/// <summary>
	/// Attacks the damage event.
	/// </summary>
	public void AttackDamageEvent ()
	{
		// Runs the callback once; a replacement assigned during the call is cleared right after.
		if (attackDamageDelegate != null) {
			attackDamageDelegate ();
			attackDamageDelegate = null;
		}
	}

	/// <summary>
	/// Combos the motion cut event.
	/// </summary>
	public void ComboMotionCutEvent ()
	{
		if (comboMotionCutDelegate != null) {
			comboMotionCutDelegate();
			comboMotionCutDelegate = null;
		}
	}

	/// <summary>
	/// Attacks the hit.
	/// </summary>
	public void AttackHit ()
	{
		// Shares attackDamageDelegate with AttackDamageEvent, so whichever runs first consumes it.
		if (attackDamageDelegate != null) {
			attackDamageDelegate();
			attackDamageDelegate = null;
		}
	}

	/// <summary>
	/// Spawns and se.
	/// </summary>
	public void SpawnSe (string seName)
	{
		CSoundManager.PlaySe(seName);
	}

	/// <summary>
	/// Spawns the voice.
	/// </summary>
	public void SpawnVoice (string voiceName)
	{
		// Set through playMotion's ignoreVoice argument, so voice events during that motion are
		// muted.
		if( mIgnoreVoice )return;
		CSoundManager.PlayVoice(voiceName);
	}

	/// <summary>
	/// Motions the stop.
	/// </summary>
	public void MotionStop ()
	{
		// Freezes the Animator; the next playMotion or CrossFadeMotion restores speed 1.
		mMotion.speed = 0.0f;
	}
}
