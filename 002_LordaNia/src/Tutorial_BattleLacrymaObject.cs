/*
 * Drives one tutorial lacryma on the UI: Awake caches its collider, rigidbody and child sprites
 * and hides the overlays. Init or SetData then picks sprites for the type and size, sizes the
 * circle collider from the main sprite and records each sprite's base width and height. Callers
 * read the stored type, size and points back through the getters.
 */
using UnityEngine;
using SydeRel;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(CircleCollider2D))]
public class Tutorial_BattleLacrymaObject : MonoBehaviour
{
	private CircleCollider2D			mCollider;
	private Rigidbody2D					mRigidbody;
	private LacrymaData					mLacrymaData;

	private UISprite					mLacrymaSp;
	private float						mLacrymaBaseW;
	private float						mLacrymaBaseH;

	private UISprite					mCenterMarkSp;			// 自分の重心
	
	private UISprite					mOutlineSp;				// タッチ時等で使うOutline
	private float						mOutlineBaseW;
	private float						mOutlineBaseH;
	
	private UISprite					mWhiteSp;				// 誕生時などで使用する白枠
	private float						mWhiteBaseW;
	private float						mWhiteBaseH;

	public UISprite CenterMarkSp
	{
		get { return mCenterMarkSp; }
	}
	public UISprite OutlineSp
	{
		get { return mOutlineSp; }
	}
	public UISprite WhiteSp
	{
		get { return mWhiteSp; }
	}
	
	/// <summary>
	/// The children CenterMark, Outline, White and Freeze must exist on the prefab, because each
	/// lookup is followed straight away by a member access.
	/// </summary>
	void Awake()
	{
		GameObject obj		= null;
		obj					= transform.FindChild("CenterMark").gameObject;
		mCenterMarkSp		= obj.GetComponent<UISprite>();
		mCenterMarkSp.enabled = false;
		obj					= transform.FindChild("Outline").gameObject;
		mOutlineSp			= obj.GetComponent<UISprite>();
		mOutlineSp.enabled	= false;
		obj					= transform.FindChild("White").gameObject;
		mWhiteSp			= obj.GetComponent<UISprite>();
		mWhiteSp.enabled	= false;
		obj					= transform.FindChild("Freeze").gameObject;
		UISprite sp			= obj.GetComponent<UISprite>();
		sp.enabled			= false;

		mCollider	= GetComponent<CircleCollider2D>();
		mRigidbody	= GetComponent<Rigidbody2D>();
		
		mLacrymaSp	= GetComponent<UISprite>();
		mLacrymaData = new LacrymaData();
	}

	/// <summary>
	/// Hides the overlays, re-enables the collider and sprite and wakes the rigidbody, so a reused
	/// object starts out active.
	/// </summary>
	public void Init(LACRYMA_TYPE type, LACRYMA_SIZE size, int point)
	{
		mCenterMarkSp.enabled = false;
		mOutlineSp.enabled = false;
		mWhiteSp.enabled = false;
		
		mCollider.enabled = true;
		mLacrymaSp.enabled = true;
		mRigidbody.WakeUp();
		
		SetData(type, size, point);
	}
	
	public void Reset()
	{
		mCenterMarkSp.enabled = false;
		mOutlineSp.enabled = false;
		mWhiteSp.enabled = false;
	}
	
	public void SetData(LACRYMA_TYPE type, LACRYMA_SIZE size, int point)
	{
		mLacrymaData.SetLacrymaData(type, size, point);
		
		SetTexture(type, size);
		
		// The radius is half the shorter side; an 80x60 sprite gives a radius of 30, so the circle
		// fits inside the sprite.
		if ( mLacrymaSp.width == mLacrymaSp.height )
		{
			mCollider.radius			= mLacrymaSp.width * 0.5f;
		}
		else if ( mLacrymaSp.width > mLacrymaSp.height )
		{
			mCollider.radius			= mLacrymaSp.height * 0.5f;
		}
		else
		{
			mCollider.radius			= mLacrymaSp.width * 0.5f;
		}
		
		// The base sizes are read after MakePixelPerfect in SetTexture, so they hold the sprites'
		// native pixel sizes.
		mLacrymaBaseW					= mLacrymaSp.width;
		mLacrymaBaseH					= mLacrymaSp.height;
		mOutlineBaseW					= mOutlineSp.width;
		mOutlineBaseH					= mOutlineSp.height;
		mWhiteBaseW						= mWhiteSp.width;
		mWhiteBaseH						= mWhiteSp.height;
	}
	
	public LACRYMA_TYPE GetLacrymaType()
	{
		return mLacrymaData.mType;
	}
	public LACRYMA_SIZE GetLacrymaSize()
	{
		return mLacrymaData.mSize;
	}
	public int GetLacrymaPoint()
	{
		return mLacrymaData.mPointNum;
	}
	public LacrymaData GetLacrymaData()
	{
		return mLacrymaData;
	}
	public float GetRadius()
	{
		return mCollider.radius;
	}

	/// <summary>
	/// Enum values are shifted down by one to index the atlas; size 2 with type 3 gives
	/// "Lacryma_1_2". The outline ignores the type and always uses column 0.
	/// </summary>
	public void SetTexture(LACRYMA_TYPE type, LACRYMA_SIZE size)
	{
		mLacrymaSp.spriteName = string.Format("Lacryma_{0}_{1}", (int)size-1, (int)type-1);
		mLacrymaSp.MakePixelPerfect();
		
		mOutlineSp.spriteName = string.Format("Lacryma_outline_{0}_{1}", (int)size-1, 0);
		mOutlineSp.MakePixelPerfect();
		
		mWhiteSp.spriteName = string.Format("Lacryma_white_{0}", (int)size-1);
		mWhiteSp.MakePixelPerfect();
	}

	public void SetColor(Color color)
	{
		if ( mLacrymaSp != null )
		{
			mLacrymaSp.color = color;
		}
	}
	
	/// <summary>
	/// Falls back to white when no sprite was found.
	/// </summary>
	public Color GetColor()
	{
		if ( mLacrymaSp != null )
		{
			return mLacrymaSp.color;
		}
		
		return Color.white;
	}
}
