/*
 * Shows a number badge whose sprite plays a periodic animation. A two-state machine drives the
 * sprite. PAUSE waits AnimWaitTime seconds, then enables the sprite animation, and switches to
 * PLAY once the sprite leaves its first frame (namePrefix + "0"). PLAY returns to PAUSE when that
 * frame comes back, and leaving PLAY disables the animation again. SetValue writes the label and
 * hides the object for zero or negative values. Update runs the machine only after Awake has found
 * both sprite components.
 */
using UnityEngine;
using SydeRel;

public class NotifyNumber : MonoBehaviour
{
	public enum ANIM_STATE
	{
		PAUSE,
		PLAY,

		SIZEOF,
	}
	private const int mValueMax = 100;

	private int mValue = 0;
	private UISprite mSp;
	private UISpriteAnimation mSpAnim;
	private CStateManager<NotifyNumber> mAnimFSM = null;


	/// <summary>
	/// Seconds PAUSE waits before restarting the animation, counted with TimeManager.deltaTime. At
	/// 2.0, the sprite cycles once and then rests for about 2 seconds.
	/// </summary>
	public float AnimWaitTime = 2.0f;


	// Use this for initialization
	void Awake()
	{
		UILabelCustom label = this.transform.FindChild( "Label" ).GetComponent<UILabelCustom>();
		label.text = mValue.ToString();

		// The machine is built before SetState, so the initial PAUSE state already has its handler
		// registered.
		if( mAnimFSM == null ) {
			mAnimFSM = new CStateManager<NotifyNumber>( this, (int)ANIM_STATE.SIZEOF );
			mAnimFSM.add( (int)ANIM_STATE.PAUSE, new StatePause() );
			mAnimFSM.add( (int)ANIM_STATE.PLAY, new StatePlay() );
		}
		SetState( NotifyNumber.ANIM_STATE.PAUSE );

		// The sprite components are looked up after the state is set; Update checks them for null
		// before running the machine.
		GameObject obj = FTBSUtility.FindObject( this.gameObject, "Sprite" );
		mSp = obj.GetComponent< UISprite >();
		mSpAnim = obj.GetComponent< UISpriteAnimation >();
		// Starting disabled lets the first PAUSE wait run before any animation plays.
		mSpAnim.enabled = false;
	}


	// Update is called once per frame
	void Update()
	{
		// 各FSMの更新処理
		if( mAnimFSM != null && mSp != null && mSpAnim != null ) {
			mAnimFSM.update();
		}
	}


	public void SetValue( int value )
	{
		mValue = value;

		UILabelCustom label = this.transform.FindChild( "Label" ).GetComponent<UILabelCustom>();

		label.text = mValue.ToString();

		// Valueがの値によって表示・非表示を動的に切り替える
		bool	b = true;
		// Example: SetValue(0) or SetValue(-3) hides the badge, while SetValue(5) shows "5".
		if( mValue <= 0 ) {
			b = false;
		}
		this.gameObject.SetActive( b );
	}


	public void SetExclamation()
	{
		UILabelCustom label = this.transform.FindChild( "Label" ).GetComponent<UILabelCustom>();

		// Only the label text changes; mValue and visibility stay as they were.
		label.text = StringManager.Instance.GetString( "NOTIFY_EXCLAMATION" );
	}

	/// =========================================
	/// GetState：状態の取得
	/// -----------------------------------------
	/// @param なし
	///
	/// @return 現在の状態
	/// =========================================
	private NotifyNumber.ANIM_STATE GetState()
	{
		return ( NotifyNumber.ANIM_STATE )mAnimFSM.getState();
	}


	/// =========================================
	/// SetState：状態の設定
	/// -----------------------------------------
	/// @param state : 設定するステート
	///
	/// @return なし
	/// =========================================
	private void SetState( NotifyNumber.ANIM_STATE state )
	{
		mAnimFSM.setState( (int)state );
	}


	private class StatePause : IState<NotifyNumber>
	{
		private float deltaTime;

		public StatePause() { }


		/// =========================================
		/// begin：開始処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void begin( NotifyNumber that )
		{
			// Reset on each entry, so every pause waits the full AnimWaitTime again.
			this.deltaTime = 0.0f;
		}


		/// =========================================
		/// update：更新処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void update( NotifyNumber that )
		{
			if( that.mSpAnim.enabled == false ) {
				this.deltaTime += TimeManager.deltaTime;
				if( this.deltaTime >= that.AnimWaitTime ) {
					that.mSpAnim.enabled = true;
				}
			} else if( that.mSp.spriteName != that.mSpAnim.namePrefix + "0" ) {
				that.SetState( NotifyNumber.ANIM_STATE.PLAY );
			}
		}


		/// =========================================
		/// end：終了処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void end( NotifyNumber that )
		{
		}
	}

	private class StatePlay : IState<NotifyNumber>
	{
		public StatePlay() { }


		/// =========================================
		/// begin：開始処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void begin( NotifyNumber that )
		{
			that.mSpAnim.enabled = true;
		}


		/// =========================================
		/// update：更新処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void update( NotifyNumber that )
		{
			// Returning to frame 0 marks the end of one full cycle.
			if( that.mSp.spriteName == that.mSpAnim.namePrefix + "0" ) {
				that.SetState( NotifyNumber.ANIM_STATE.PAUSE );
			}
		}


		/// =========================================
		/// end：終了処理
		/// -----------------------------------------
		/// @param that：
		///
		/// @return なし
		/// =========================================
		public void end( NotifyNumber that )
		{
			that.mSpAnim.enabled = false;
		}
	}
}
