/*
 * Draws an integer as a row of NGUI sprite children, one per character, each named from a base
 * prefix plus a digit, "p" for plus or "m" for minus. createNumber is reached from Awake, the
 * context menu items and upDateNumber. It reuses or adds children named SprNumber0, SprNumber1 and
 * so on, with index 0 as the rightmost character, and hides any spares. updateAnchor then sizes
 * the widget to the visible sprites and places them for the chosen anchor. mIsCreated limits the
 * anchor's shift of the widget's own position to the first layout after Awake or Execute.
 */
using UnityEngine;

using System.Collections.Generic;
using System;

/// <summary>
/// Awake and OnDestroy also run in the editor, so digit children can already exist when
/// createNumber first runs; that is why it searches for them by name.
/// </summary>
[ExecuteInEditMode]
public class UISpriteNumber : UIWidget{
	/// <summary>
	/// PLUS shows "+" on positives only, MINUS shows "-" on negatives only, and ALL shows both. The
	/// checks use ==, so a combination such as PLUS|MINUS matches neither NONE, PLUS nor MINUS and
	/// behaves like ALL.
	/// </summary>
	[System.Flags]
	public enum SIGN_STYLE{
		NONE	= 0x00,	//!< 不指定
		PLUS	= 0x01,	//!< プラス記号用
		MINUS	= 0x02,	//!< マイナス記号用
		ALL		= 0x04	//!< プラスマイナス記号付き
	};

	[System.Flags]
	public enum NUMBER_STYLE{
		NONE	= 0x00,	//!< 通常
		ZERO	= 0x01	//!< ゼロ埋めを行う
	};

	[System.Flags]
	public enum ANCHOR_STYLE{
		CENTER	= 0x00,
		LEFT	= 0x01,
		RIGHT	= 0x02
	};

    // メンバー変数

	[HideInInspector]      
	[SerializeField] private int            mNumber = 0;    //!< 表示する数字

	/// <summary>
	/// Number of digit places when zero padding. Only the lowest mLength digits are drawn, so 12345
	/// with length 3 draws 345.
	/// </summary>
	[HideInInspector]      
	[SerializeField] private int            mLength = 0;    //!< 桁数　(ゼロ埋め用)

	/// <summary>
	/// Gap added between visible sprites, both in the widget width and in each sprite's x step.
	/// </summary>
	[HideInInspector]      
	[SerializeField] private int            mSpacing    = 0;            //! スプライト間隔
	[SerializeField]
	[HideInInspector]
	private UIAtlas				mAtlas = null;		//! アトラス
	[SerializeField]
	[HideInInspector]
	private string				mSpriteName = null;	//! スプライト名

	/// <summary>
	/// The sprite name is this prefix plus "0" to "9", "p" or "m", so the atlas needs sprites with
	/// those names.
	/// </summary>
	[HideInInspector]      
	[SerializeField] private string         mSpriteBaseName = null;     //! スプライト名(基底)

	[HideInInspector]      
	[SerializeField] private NUMBER_STYLE   mNumberStyle    = 0;        //!< 数字表示の仕方

	[SerializeField]
	[HideInInspector]
    private ANCHOR_STYLE    mAnchorStyle = ANCHOR_STYLE.CENTER;

	[HideInInspector]    
	[SerializeField] private SIGN_STYLE     mSignStyle  = 0;     //!< 符号表示付加

	/// <summary>
	/// Index 0 holds the rightmost character. The list stays null until createNumber runs with an
	/// atlas set.
	/// </summary>
	private List<UISprite>	mSprObjList	= null;		//!< Spriteのリスト
    /// <summary>
    /// Guards the one-time position shift in updateAnchor. Awake and Execute reset it.
    /// </summary>
    bool mIsCreated = false;

    /// <summary>
    /// Local position captured in Awake. Execute restores it so the anchor shift does not add up
    /// over repeated runs.
    /// </summary>
    Vector3 mBasePos;

    /**
    * @brief int
    */
    public int      Number{ get { return mNumber; }         set { mNumber = value; } }
    /**
    * @brief int
    */
    public int      Length{ get { return mLength; }         set { mLength = value; } }
    /**
    * @brief int
    */
    public int      Spacing{ get { return mSpacing; }       set { mSpacing = value; } }
    /**
    * @brief UIAtlas
    */
	public UIAtlas  Atlas { get { return mAtlas; } set { mAtlas = value; } }
    /**
    * @brief string
    */
    public string   SpriteBaseName { get { return mSpriteBaseName; } set { mSpriteBaseName = value; } }

    /**
    * @brief NUMBER_STYLE
    */
    public NUMBER_STYLE NumberStyle { get { return mNumberStyle; } set { mNumberStyle = value; } }
    /**
    * @brief ANCHOR_STYLE
    */
    public ANCHOR_STYLE AnchorStyle { get { return mAnchorStyle; } set { mAnchorStyle = value; } }
    /**
    * @brief SIGN_STYLE
    */
    public SIGN_STYLE SignStyle { get { return mSignStyle; } set { mSignStyle = value; } }


    /// <summary>
    /// The position is recorded before createNumber, because updateAnchor may move the object.
    /// </summary>
    protected override void Awake()
    {
        mBasePos = gameObject.transform.localPosition;
        mIsCreated = false;

        createNumber();
    }


    /// <summary>
    /// Resets pivot and position and clears mIsCreated, so the layout and anchor shift are redone
    /// from the recorded base.
    /// </summary>
    [ContextMenu("Execute")] 
    void Execute()
    {
        pivot = UIWidget.Pivot.Center;
        gameObject.transform.localPosition = mBasePos;
        mIsCreated = false;


        createNumber();
    }

    /// <summary>
    /// Redraws without resetting position, so the one-time anchor shift is not applied again.
    /// </summary>
    [ContextMenu("UpDate")]
    void TestUpdate()
    {
        createNumber();
    }

    /**
     * @brief 数字をスプライトで生成する
     */
    private void createNumber()
    {
        // Without an atlas, nothing is drawn and updateAnchor is skipped.
        if (mAtlas == null){
            return;
		}
        
		// リストがなければ生成
		if( mSprObjList == null ){
			mSprObjList = new List<UISprite>();
			// Digit children kept from an earlier session are taken back in index order.
			Transform child = transform.Find( "SprNumber0" );
			while( child != null && child.GetComponent<UISprite>() != null ){
				mSprObjList.Add( child.GetComponent<UISprite>() );
				// The search stops at the first missing index, so children after a gap in the
				// numbering are not recovered.
				child = transform.Find( "SprNumber" + mSprObjList.Count );
			}
		}
		
		// One depth above this widget, so the digits draw over it.
		int depth = GetComponent<UIWidget>().depth + 1;
		
		// ゼロ埋めする場合
		if ( mLength > 0 && NUMBER_STYLE.ZERO == mNumberStyle ){
            string numStr = Mathf.Abs(mNumber).ToString();
            // A negative value gets a minus sprite left of the padded digits unless the sign
            // style hides it, as in the unpadded form.
            bool showMinus = 0 > mNumber && !( SIGN_STYLE.NONE == mSignStyle || SIGN_STYLE.PLUS == mSignStyle );
            // For example, -42 with length 4 and style ALL gives drawCount 5. Indices 0 to 4 take
            // "2", "4", "0", "0" and "m", which reads -0042 from left to right.
            int drawCount = showMinus ? mLength + 1 : mLength;
			// 桁数分
			for( int i = 0; i < drawCount; ++i){	
                string keyStr = string.Empty;
                // This branch is reached only in the extra slot that exists when showMinus is set,
                // left of the padded digits.
                if (mLength <= i){
                    keyStr = "m";
                }else if (numStr.Length <= i){
                    keyStr = "0";
                }else{
                    // Takes the i-th character counted from the right end.
                    keyStr = numStr.Substring(numStr.Length - 1 - i, 1);
				}

				UISprite spr = null;

				// 表示桁よりスプライトの数が少なかったら足す
				if( mSprObjList.Count <= i ){
					GameObject baseObj = NGUITools.AddChild( gameObject );
					// Naming by index lets the Find loop in this method recover the child later.
					baseObj.name = "SprNumber" + i;

					spr = baseObj.AddComponent<UISprite>();
					mSprObjList.Add( spr );
				}else{
					mSprObjList[i].gameObject.SetActive(true);
					spr = mSprObjList[i];
				}

                spr.atlas = mAtlas;
                spr.spriteName = mSpriteBaseName + keyStr;
				spr.depth     = depth;
				// Sizes the sprite to its atlas image. updateAnchor reads these widths and
				// heights.
				spr.MakePixelPerfect();
			}

			// Sprites beyond the drawn count are hidden so earlier, longer draws do not remain.
			for( int i = drawCount; i < mSprObjList.Count; ++i ){
				mSprObjList[i].gameObject.SetActive(false);
			}
		}else{
			
			// The sign is written into numStr from the absolute value; mNumber keeps its sign, so
			// later redraws and Number still see a negative input.
			string numStr = mNumber.ToString();
			
			//表示するnameを決める
			if ( 0 == mNumber ){
				mNumber = Mathf.Abs(mNumber);
				numStr = mNumber.ToString();
			}else if ( 0 > mNumber ){
				int absNumber = Mathf.Abs(mNumber);
				// For example, -7 with style PLUS or NONE is drawn as "7".
				if( SIGN_STYLE.NONE == mSignStyle || SIGN_STYLE.PLUS == mSignStyle ){
					numStr = absNumber.ToString();
				}else{
					numStr = "-" + absNumber;
				}
			}else{
				mNumber = Mathf.Abs(mNumber);
				// Zero never gets a sign, because it is handled by the first branch.
				if( SIGN_STYLE.NONE == mSignStyle || SIGN_STYLE.MINUS == mSignStyle ){
					numStr = mNumber.ToString();
				}else{
					numStr = "+" + mNumber;
				}
			}

			//数字の分だけベースオブジェクトを生成
			for( int i = 0; i < numStr.Length; ++i ){
                // Characters are read from the right, so a sign ends up at the highest index,
                // which is the leftmost position.
                string keyStr = numStr.Substring(numStr.Length - 1 - i, 1);
                if (keyStr.Equals("+"))
                {
                    keyStr = "p";
                } else if (keyStr.Equals("-"))
                {
                    keyStr = "m";
                }
                
				UISprite	spr = null;
				
				// 表示桁よりスプライトの数が少なかったら足す
				if( mSprObjList.Count <= i ){
					GameObject baseObj = NGUITools.AddChild(gameObject);
					baseObj.name = "SprNumber" + i;
                    
                    spr = baseObj.AddComponent<UISprite>();
				    mSprObjList.Add( spr );
                }else{
					mSprObjList[i].gameObject.SetActive(true);
					spr = mSprObjList[i];
				}

                spr.atlas = mAtlas;
                spr.spriteName = mSpriteBaseName + keyStr;
				spr.depth     = depth;
				spr.MakePixelPerfect();
			}

			// 再描画で桁数が減っていたら今まであったスプライトを非表示に
			if ( mSprObjList.Count != numStr.Length ){
				for( int i = 0; i < mSprObjList.Count; ++i ){
					if( numStr.Length <= i ){
						mSprObjList[i].gameObject.SetActive(false);
					}
				}
			}
		}

        updateAnchor();
	}
	
	/// <summary>
	/// Nothing redraws per frame. Redraws happen only through the calls above.
	/// </summary>
	void Update(){
	}
 
	/// <summary>
	/// Destroys each digit's component and its GameObject, then drops the list.
	/// </summary>
	void OnDestroy() {
		if( mSprObjList == null ){
			return;
		}
		for( int i = 0; i < mSprObjList.Count ; ++i ){
			NGUITools.Destroy( mSprObjList[i] );
			Destroy( mSprObjList[i].gameObject );
		} 
        
		mSprObjList.Clear();
		mSprObjList = null;
	}

    /**
     *  @brief 数字を設定して再描画
     */
    public void upDateNumber(int number)
    {
        mNumber = number;
        createNumber();
    }

    /**
     *  @brief 再計算
     */
    public void updateAnchor()
    {
        float maxOffset = 0;
        int height = 0;

        for (int i = 0; i < mSprObjList.Count; i++)
        {
            UISprite obj = mSprObjList[i];

            // 非アクティブは計算に含めない
            if (!obj.gameObject.activeSelf)
            {
                continue;
            }

            maxOffset += obj.width + mSpacing;
            // The height is taken from the last visible sprite.
            height = obj.height;
        }

        // 最大横幅を計算
        if (mSprObjList.Count > 0)
        {
            // Removes the gap after the last sprite. For example, three 20-pixel sprites with
            // spacing 2 give 66 - 2 = 64.
            maxOffset -= mSpacing;
        }

        // 大きさが今までと違っていれば変更
        if (width != maxOffset || this.height != height)
        {
            width = (int)maxOffset;
            this.height = height;
        }

        switch (mAnchorStyle)
        {
            case ANCHOR_STYLE.CENTER:
                pivot = UIWidget.Pivot.Center;
                // With width 64, the sprite centers land at 22, 0 and -22, so the row spans -32 to
                // 32.
                maxOffset /= 2;
                break;
            case ANCHOR_STYLE.LEFT:
                // maxOffset stays at the full width, so the same row spans 0 to 64, to the right
                // of the origin.
                pivot = UIWidget.Pivot.Left;
                break;
            case ANCHOR_STYLE.RIGHT:
                pivot = UIWidget.Pivot.Right;
                // The row spans -64 to 0, ending at the origin.
                maxOffset = 0;
                break;
        }

        // 位置をセット
        float addOffset = 0;
        // Hidden sprites always sit at the highest indices, so including them here does not move
        // the visible ones.
        for (int i = 0; i < mSprObjList.Count; i++)
        {
            UISprite obj = mSprObjList[i];

            Vector3 pos = obj.transform.localPosition;

            int w = (int)obj.width;
            // Sprite center: the running left offset, minus half the sprite width, plus the anchor
            // shift.
            pos.x = addOffset - ((float)w / 2f) + maxOffset;
            addOffset -= w + mSpacing;

            // 座標変更
            obj.transform.localPosition = pos;
        }
        
        // On the first layout, LEFT moves the widget right and RIGHT moves it left by half its
        // width. Integer division truncates, so width 65 moves by 32.
        if (!mIsCreated)
        {
            mIsCreated = true;

            switch (mAnchorStyle)
            {
                case ANCHOR_STYLE.CENTER:
                    break;
                case ANCHOR_STYLE.LEFT:
                    Vector3 leftPos = gameObject.transform.localPosition;
                    leftPos.x += (width / 2);
                    gameObject.transform.localPosition = leftPos;
                    break;
                case ANCHOR_STYLE.RIGHT:
                    Vector3 RIghtPos = gameObject.transform.localPosition;
                    RIghtPos.x -= (width / 2);
                    gameObject.transform.localPosition = RIghtPos;
                    break;
            }
        }
    }
}
