/*
 * Shows a number at a position, grows it and fades it from white to clear, then hides it and parks
 * it off screen until reused. Awake attaches ColorChange and ScaleObject helpers and hides the
 * label. SetPoint starts both animations, and pause events freeze them together. GetLacrymaColor
 * maps a lacryma type to a display colour.
 */
using UnityEngine;
using SydeRel;

public class LacrymaPoint : MonoBehaviour {
	
	// Lacryma取得時の文字
	// white(0.4sec)->clear(0.2sec)
	
	private UILabelCustom mLabel;
	private ColorChange mColorChange;
	
	private  ScaleObject mSclObj;
	
	private Vector3 mInitPos = new Vector3(2000.0f, 2000.0f, 0.0f);
	
	
	// 初期化
	void Awake () {
		// Added in Awake, so each instance owns its own colour and scale animators.
		mColorChange = gameObject.AddComponent<ColorChange>();
		
		mSclObj = gameObject.AddComponent<ScaleObject>();
		
		// label
		mLabel = GetComponent<UILabelCustom>();
		mLabel.text = string.Empty;
		mLabel.applyGradient = false;
		mLabel.gradientTop = Color.white;
		mLabel.gradientBottom = Color.gray;
		mLabel.depth = 20;
		mLabel.SetLocalPosition(mInitPos);
		
		gameObject.SetActive(false);
	}
	
	// 位置とか
	public void SetPoint(Vector3 pos, int num, int depth){
		
		mLabel.gameObject.transform.localPosition = pos;
		mLabel.text = num.ToString();
		
		// 色
		mColorChange.StartColorChage(Color.white, Color.clear, 0.4f, ColorChange.CHANGE_STYLE.ONE, 1,
		                             () => {									
			// Runs on each step, copying the animated colour into the label.
			mLabel.color = mColorChange.GetColor();
		},
		                             () => {
			// End callback: hides the object and parks the label at (2000, 2000).
			gameObject.SetActive(false);
			
			mLabel.SetLocalPosition(mInitPos);
		}, 0.6f);
		
		// 大きさ
		{
			// sclObj
			{
				// Scales from zero to half size over 0.4 s with quintic ease-out, so most of the
				// growth happens early.
				Vector3 s = new Vector3(0.0f, 0.0f, 1.0f);
				Vector3 e = new Vector3(0.5f, 0.5f, 1.0f);
				mSclObj.StartChange(s, e, 0.4f, 
				                    () => {
					transform.localScale = mSclObj.Now();
				},
				                    () => {},
				                    0.000f, Easing.TYPE.QUINTIC_OUT);
				
			}
		}
		
	}
	
	// ラクリマのタイプ別色取得
	public Color GetLacrymaColor( LACRYMA_TYPE type )
	{
		// Colours are packed as 0xRRGGBB.
		int color = 0;
		switch ( type )
		{
		case LACRYMA_TYPE.SUN:
			color = 0xFF3000;
			break;
		case LACRYMA_TYPE.MOON:
			color = 0x34CCFF;
			break;
		case LACRYMA_TYPE.STAR:
			color = 0xFFEA00;
			break;
		case LACRYMA_TYPE.EARTH:
			color = 0x12FF00;
			break;
		case LACRYMA_TYPE.HEAL:
			color = 0xFF33CC;
			break;
		case LACRYMA_TYPE.NONE:
		default:
			// NONE and any unlisted type return white without unpacking.
			return Color.white;
		}
		// Shifting and masking pull out each byte: 0xFF3000 gives red 255, green 48, blue 0, each
		// then converted to Unity's 0 to 1 channel range.
		float r = CUtility.getAdjustConversion_255To1((float)((color>>16 & 0x00ff)));
		float g = CUtility.getAdjustConversion_255To1((float)((color>>8 & 0x00ff)));
		float b = CUtility.getAdjustConversion_255To1((float)((color & 0x00ff)));
		return new Color(r, g, b);
	}
	
	// 一時停止
	public void SetPause(bool isPause){
		mColorChange.SetPause(isPause);
		mSclObj.SetPause(isPause);
	}
	
	
	void OnEnable()
	{
		BattleSceneManager.AddBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );
	}
	void OnDisable()
	{
		BattleSceneManager.RemoveBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );
	}
	
	public void OnPause(bool pause )
	{
		SetPause( pause );
	}
}
