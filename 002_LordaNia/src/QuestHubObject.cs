/*
 * Drives one quest-map hub through a small state machine that holds the hub locked, plays an
 * unlock sequence and then keeps it usable. Awake finds the hub, name plate and optional road
 * children, builds the machine with one slot per STATE value, and starts in NONE. Update ticks the
 * machine every frame. The unlock sequence chains colour fades and scale tweens on one running
 * timeline. Its last fade re-enables buttons and the hub collider and switches to UNLOCK. That
 * state keeps fading the name plate against the camera zoom.
 */
using UnityEngine;
using SydeRel;

public class QuestHubObject : MonoBehaviour
{
    /// <summary>
    /// Road points are named this prefix plus a two-digit number starting at 01, such as
    /// "QuestUI_RoadPoint_01", and CUnlockAnim looks them up in that order.
    /// </summary>
    public const string ROAD_POINT_PREFIX = "QuestUI_RoadPoint_"; // ロード上の区切りの名前

    public const float HUB_ANIM_TIME = 0.5f;	// ハブ出現演出時間

    /// <summary>
    /// Indexed by the integer values of STATE, so every state used with SetState must be added in
    /// Awake first.
    /// </summary>
    private SydeRel.CStateManager<QuestHubObject> mFSM;

    public enum STATE					// 状態
    {
        NONE,
        LOCK,							// 解放待ち
        UNLOCK_ANIM,					// 解放演出
        UNLOCK,							// クリック可能
        SIZEOF
    }

    private STATE mPrevState;

    public GameObject mHubObject{ get; private set; }
    public ColorChange mHubCC{ get; private set; }
    public GameObject mNamePlateObject{ get; private set; }
    public ColorChange mNamePlateCC{ get; private set; }
    public GameObject mRoadObject{ get; private set; }

    // ロックされている時の色
    public readonly Color LOCK_COLOR = new Color( 0.5f, 0.5f, 0.5f );

    // 初期化
    void Awake()
    {
        // The hub and name-plate children are required, because .gameObject is read straight from
        // the lookup, while the road is optional and left null when absent.
        mHubObject = transform.FindChild( "Hub" ).gameObject;
        mHubCC = mHubObject.SafeGetComponent<ColorChange>();

        mNamePlateObject = transform.FindChild( "QuestUI_HubNamePlate" ).gameObject;
        mNamePlateCC = mNamePlateObject.SafeGetComponent<ColorChange>();

        var road_trans = transform.FindChild( "Road" );
        if( road_trans != null ) {
            mRoadObject = road_trans.gameObject;
        }

        // Sized by STATE.SIZEOF, so a state added to the enum must come before SIZEOF and also be
        // registered below.
        mFSM = new SydeRel.CStateManager<QuestHubObject>( this, (int)STATE.SIZEOF );

        mFSM.add( (int)STATE.NONE, new CNone() );
        mFSM.add( (int)STATE.LOCK, new CLock() );
        mFSM.add( (int)STATE.UNLOCK_ANIM, new CUnlockAnim() );
        mFSM.add( (int)STATE.UNLOCK, new CUnlock() );

        // The starting state is NONE, whose hooks do nothing, so the hub stays as authored until
        // another component calls SetState.
        SetState( STATE.NONE );
    }

    // 更新
    void Update()
    {
        // mFSM is set in Awake, so this check only matters if Update runs before Awake has
        // finished.
        if( mFSM != null ) {
            mFSM.update();
        }
    }

    // 状態を得る
    public STATE GetState()
    {
        return (STATE)mFSM.getState();
    }

    // 状態設定
    public void SetState( STATE state )
    {
        // The current state is read before switching, so mPrevState holds the state being left,
        // not the new one.
        mPrevState = GetState();
        mFSM.setState( (int)state );
    }

    // なし
    class CNone : SydeRel.IState<QuestHubObject>
    {
        public void begin( QuestHubObject that )
        {
        }
        public void update( QuestHubObject that )
        {
        }
        public void end( QuestHubObject that )
        {
        }
    }

    // ロック中
    class CLock : SydeRel.IState<QuestHubObject>
    {
        public void begin( QuestHubObject that )
        {
            // Tints the hub grey with LOCK_COLOR, which is also the start colour of the unlock
            // fade, so that fade begins with no jump.
            var widget = that.mHubObject.SafeGetComponent<UIWidget>();
            widget.color = that.LOCK_COLOR;

            // In offline mode the collider stays as it was; online, the locked hub stops taking
            // taps until the unlock fade turns the collider back on.
            if( !AppManager.IsNetOffline ) {
                that.mHubObject.GetComponent<BoxCollider>().enabled = false;
            }

            that.mNamePlateObject.SetActive( false );

            if( that.mRoadObject != null ) {
                that.mRoadObject.SetActive( false );
            }
        }
        public void update( QuestHubObject that )
        {
        }
        public void end( QuestHubObject that )
        {
        }
    }

    // 解放演出中
    class CUnlockAnim : SydeRel.IState<QuestHubObject>
    {
        public void begin( QuestHubObject that )
        {
            // 解放時はタップできなくしておく
            UIButtonOnClick.SetAllActive( false );

            // Running timeline in seconds: each step below starts at the current total and then
            // advances it, so the steps play one after another.
            float total_time = 0.0f;

            // ハブの色演出
            {
                Color from_color = that.LOCK_COLOR;
                Color to_color = Color.white;
                float time = 0.5f;
                var widget = that.mHubObject.SafeGetComponent<UIWidget>();
                that.mHubCC.StartColorChage( from_color, to_color, time,
                    ColorChange.CHANGE_STYLE.ONE, 1, () => {
                        widget.color = that.mHubCC.GetColor();
                    }, () => {
                    }, total_time );
            }
            // Advanced by HUB_ANIM_TIME, which matches the 0.5 s of the colour fade above, so the
            // road starts as the fade ends.
            total_time += HUB_ANIM_TIME;

            if( that.mRoadObject != null ) {
                // ロード上の区切り演出
                that.mRoadObject.SetActive( true );
                // Counts up from 01 and stops at the first missing point, so numbering must have
                // no gaps. Each point starts at the running total and advances it by half its
                // duration, so points overlap: two points of 0.4 s start at 0.5 and 0.7, and the
                // total ends at 0.9.
                for( int i = 0; ; i++ ) {
                    string id_str = string.Format( "{0:D2}", i + 1 );
                    Transform point_trans =
                        that.mRoadObject.transform.FindChild( ROAD_POINT_PREFIX + id_str );
                    if( point_trans == null ) {
                        break;
                    }

                    var ts = point_trans.GetComponent<TweenScale>();
                    ts.delay = total_time;
                    total_time += ts.duration / 2.0f;
                    ts.ResetToBeginning();
                    ts.Play();
                }
            }

            // ハブアニメ演出
            {
                Color from_color = that.LOCK_COLOR;
                Color to_color = Color.white;
                float time = 0.5f;

                var ts = that.mHubObject.GetComponent<TweenScale>();
                // Scales the hub up from zero in x and y, borrowing the easing curve from the
                // scene's shared HubScaleAnimObject tween so every hub uses the same curve.
                ts.from = new Vector3( 0.0f, 0.0f, 1.0f );
                ts.duration = HUB_ANIM_TIME;
                ts.delay = total_time;

                GameObject anim_parent_object = QuestScene.Instance.HubScaleAnimObject;
                TweenScale anim_ts = anim_parent_object.GetComponent<TweenScale>();
                ts.animationCurve = anim_ts.animationCurve;
                ts.ResetToBeginning();
                ts.Play();

                total_time += HUB_ANIM_TIME;
            }

            // 名称表示演出
            {
                // The plate is hidden while locked and is shown here from fully transparent white.
                // It receives the accumulated total, so it follows the hub scale: 1.4 s in the
                // road example above.
                that.mNamePlateObject.SetActive( true );
                Color from_color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
                Color to_color = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
                float time = HUB_ANIM_TIME;
                var widget = that.mNamePlateObject.SafeGetComponent<UIWidget>();
                that.mNamePlateCC.StartColorChage( from_color, to_color, time,
                    ColorChange.CHANGE_STYLE.ONE, 1, () => {
                        widget.color = that.mNamePlateCC.GetColor();
                    }, () => {
                        // Runs when the final fade completes. It lifts the global tap block set at
                        // the start of this state, then enters UNLOCK and re-enables the hub
                        // collider that CLock disabled.
                        UIButtonOnClick.SetAllActive( true );
                        that.SetState( STATE.UNLOCK );

                        // Unlock演出に入る前に演出を行っているのでここで触れるように変更する
                        that.mHubObject.GetComponent<BoxCollider>().enabled = true;
                    }, total_time );
            }

            // 中心に移動
            MapCamera.getScrl().startAutoMove( that.GetPosition(), HUB_ANIM_TIME, () => { } );
            // Camera pan and zoom start at once instead of on the timeline, each taking
            // HUB_ANIM_TIME.
            MapCamera.getZoom().startAutoZoom( 1.0f, HUB_ANIM_TIME, () => { } );
        }
        public void update( QuestHubObject that )
        {
        }
        public void end( QuestHubObject that )
        {
        }
    }

    // 解放済み
    class CUnlock : SydeRel.IState<QuestHubObject>
    {
        private UIWidget mNamePlateWidget;
        /// <summary>
        /// Target alpha for the name plate, recomputed each frame from the zoom size.
        /// </summary>
        private float mNamePlateAlpTgt;

        public void begin( QuestHubObject that )
        {
            mNamePlateWidget = that.mNamePlateObject.SafeGetComponent<UIWidget>();
        }
        public void update( QuestHubObject that )
        {
            // カメラのズームサイズの補間値から透明度を決める
            float zoom_lv = MapCamera.getZoom().getZoomSize();
            // Maps zoom size 1.25 to alpha 1 and 1.25 + 0.55 = 1.8 to alpha 0, clamped outside
            // that range. For example, zoom 1.525 gives (0.275 / 0.55) = 0.5, so the target is
            // 0.5.
            zoom_lv -= 1.25f;
            zoom_lv /= 0.54999995f;
            mNamePlateAlpTgt = 1.0f - Mathf.Clamp( zoom_lv, 0.0f, 1.0f );
            var color = mNamePlateWidget.color;
            // Moves alpha halfway to the target each frame: from 1 toward 0 it reads 0.5, then
            // 0.25, then 0.125, so the fade depends on frame rate.
            color.a += ( mNamePlateAlpTgt - color.a ) * 0.5f;
            mNamePlateWidget.color = color;
        }
        public void end( QuestHubObject that )
        {
        }
    }
}
