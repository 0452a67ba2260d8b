using UnityEngine;
using SydeRel;

/// <summary>
/// FadeManager
/// 画面フェード
/// </summary>
public class FadeManager : CSingletonMonoBehaviour<FadeManager>
{
	/// <summary>
	/// フェードの終了時に呼ばれるYO
	/// </summary>
	public delegate void CallbackAfterFade();

	public enum FADE_TYPE
	{
		COLOR,
		SPRITE,
		TEXTURE
	}

	public enum FADE_DISP_TYPE
	{
		// デフォルトサイズ
		DEFAULT,
		// 画面いっぱい
		FULL_SCREEN
	}
	
	public const int TEX_W_MARGIN = 40;
	public const int TEX_H_MARGIN = 40;

	private UITexture mTexture;
	private Texture2D mDefaultTexture;

	private UISprite mDefaultFadeSprite;
    private UISprite mFadeSprite;
	private bool mFading;
	private float mFadeTime;
	private float mStartAlpha;
	private float mEndAlpha;
	private float mFadeTimeCounter;
	private string mDefaultSpriteName = "fade";
	public CallbackAfterFade mFunction;

	private UIPanel mFadeRootPanel;
	private UIAtlas mDefaultAtlas;

	private GameObject mUIRootObj;

	private FADE_TYPE mFadeType;
	
	public Texture2D Texture
	{
		get
		{
			return mDefaultTexture;
		}
		set
		{
			mDefaultTexture = value;
		}
	}
	
	public UIAtlas DefaultAtlas
	{
		get
		{
			return mDefaultAtlas;
		}
	}
	
	public string DefaultSpriteName
	{
		get
		{
			return mDefaultSpriteName;
		}
	}
	
    void Awake()
    {
		// Only the singleton instance survives; a duplicate component removes itself before
		// creating any objects, so Awake's setup runs once.
		if(this != FadeManager.Instance) {
			GameObject.Destroy(this);
			return;
		}
		
        // 破棄しないでおく
        GameObject.DontDestroyOnLoad(gameObject);

		// A 2x2 opaque white texture is the fallback for texture fades; UITexture tints it, so any
		// fade colour shows through unchanged.
		mDefaultTexture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
		for(int x = 0; x < mDefaultTexture.width; x++) {
			for(int y = 0; y < mDefaultTexture.height; y++) {
				mDefaultTexture.SetPixel(x, y, Color.white);
			}
		}
		mDefaultTexture.Apply();

		mFadeTime = 0;
		mStartAlpha = 0;
		mEndAlpha = 0;

		// The default atlas must load here; if the prefab is missing, uiObj is null and Awake
		// throws before the fade panel exists.
		GameObject uiObj = (GameObject)FTBSUtility.getResource("LocalData/Textures/SystemUI/SystemUI_Atlas_0001" + ".prefab", typeof(GameObject));
		mDefaultAtlas = uiObj.GetComponent<UIAtlas>();

		if(mFadeRootPanel == null) {
			// The collider spans the panel's view size so that, while the fade root is active, it
			// swallows touches to the UI beneath.
			mFadeRootPanel = NGUITools.AddChild<UIPanel>(AppManager.SystemUIRoot);
			mFadeRootPanel.gameObject.name = "FadeRoot";
			mFadeRootPanel.mPanelDepth = UIDepthManager.PANEL_DEPTH.DEFAULT;
			BoxCollider col = mFadeRootPanel.gameObject.AddComponent<BoxCollider>();
			col.size = new Vector3(mFadeRootPanel.GetViewSize().x, mFadeRootPanel.GetViewSize().y, 0);
		}

		if(mDefaultFadeSprite == null) {
			mDefaultFadeSprite = NGUITools.AddChild<UISprite>(mFadeRootPanel.gameObject);
			mDefaultFadeSprite.gameObject.name = "fadeDefaultSprite";
			mDefaultFadeSprite.transform.localPosition = Vector3.zero;
			mDefaultFadeSprite.transform.localScale = Vector3.one;
			mDefaultFadeSprite.transform.localRotation = Quaternion.identity;
			mDefaultFadeSprite.gameObject.SetActive(false);
			mDefaultFadeSprite.atlas = mDefaultAtlas;
			mDefaultFadeSprite.spriteName = "fade";
		}

        if (mFadeSprite == null) {
            mFadeSprite = NGUITools.AddChild<UISprite>(mFadeRootPanel.gameObject);
            mFadeSprite.gameObject.name = "FadeSprite";
            mFadeSprite.transform.localPosition = Vector3.zero;
            mFadeSprite.transform.localScale = Vector3.one;
            mFadeSprite.transform.localRotation = Quaternion.identity;
            mFadeSprite.gameObject.SetActive(false);
        }

		if(mTexture == null) {
			mTexture = NGUITools.AddChild<UITexture>(mFadeRootPanel.gameObject);
			mTexture.gameObject.name = "FadeTextrue";
			mTexture.transform.localPosition = Vector3.zero;
			mTexture.transform.localScale = Vector3.one;
			mTexture.transform.localRotation = Quaternion.identity;
			mTexture.gameObject.SetActive(false);
		}

		mFading = false;
		// The root panel stays hidden until a Start* call turns it on; Reset hides it again.
		mFadeRootPanel.gameObject.SetActive(false);
    }
	
	void Update()
	{
		if(!mFading) {
			return;
		}

		// Progress uses TimeManager.deltaTime rather than Unity's Time, so fades follow whatever
		// scaling that manager applies.
		mFadeTimeCounter += TimeManager.deltaTime;
		
		// Once the counter reaches mFadeTime alpha is mEndAlpha itself (Lerp at t 1 can miss a
		// partial end such as 0.7 to 0.1 by a rounding step), so the exact comparison below ends
		// the fade. Example: time 0.5, start 1, end 0, counter 0.25 gives alpha 0.5. A time of 0
		// ends the fade on the first frame.
		float alpha = (mFadeTimeCounter >= mFadeTime) ? mEndAlpha : Mathf.Lerp(mStartAlpha, mEndAlpha, (float)mFadeTimeCounter / (float)mFadeTime);
		if(mFadeType == FADE_TYPE.COLOR) {
			mDefaultFadeSprite.alpha = alpha;
		}
		else if(mFadeType == FADE_TYPE.SPRITE) {
			mFadeSprite.alpha = alpha;
		}
		else if(mFadeType == FADE_TYPE.TEXTURE) {
			mTexture.alpha = alpha;
		}
	
		// The callback fires once, after mFading is cleared, so a callback that starts another
		// fade is not cancelled. The overlay objects stay active and visible; hiding them is left
		// to Reset.
		if(alpha == mEndAlpha) {
			mFading = false;
			if(mFunction != null) {
				mFunction();
			}
		}
	}

	/// <summary>
	/// 回復処理
	/// </summary>
	public void Reset()
	{
		// Hides every overlay object without touching mFading, so a running fade keeps advancing
		// alpha and still calls its callback.
		mDefaultFadeSprite.gameObject.SetActive(false);
		mFadeSprite.gameObject.SetActive(false);
		mTexture.gameObject.SetActive(false);
		mFadeRootPanel.gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		// Destroying the GameObject also removes the panel hierarchy only if it is still parented
		// under this object; Start* calls reparent it elsewhere.
		mDefaultTexture = null;
		GameObject.Destroy (this.gameObject);
	}

	public static void Create()
	{
		if((FadeManager.Instance == null)) {
		}
	}

	/// <summary>
	/// フェード設定
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Start alpha.</param>
	/// <param name="">End alpha.</param>
	private void SetFade(float time, float startAlpha, float endAlpha, CallbackAfterFade func)
	{
		// Replaces any running fade outright; the previous callback is dropped without being
		// called.
		mFunction = func;
		mStartAlpha = startAlpha;
		mEndAlpha = endAlpha;
		mFadeTime = time;
		mFading = true;
		mFadeTimeCounter = 0;
	}

	/// <summary>
	/// フェードアウト設定
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	private void SetFadeOut(float time, CallbackAfterFade func)
	{
		SetFade(time, 0.0f, 1.0f, func);
	}
	
	/// <summary>
	/// フェードイン設定
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	private void SetFadeIn(float time, CallbackAfterFade func)
	{
		// A fade-in uncovers the screen, so a visual left on by an earlier fade of another type is
		// hidden here; the Start* call then turns on its own one.
		mDefaultFadeSprite.gameObject.SetActive(false);
		mFadeSprite.gameObject.SetActive(false);
		mTexture.gameObject.SetActive(false);
		SetFade(time, 1.0f, 0.0f, func);
	}

	/// <summary>
	/// フェード用スプライトを設定する
	/// </summary>
	private void SetSprite(UIAtlas atlas, string spriteName, FADE_DISP_TYPE dispType)
	{
		if(atlas == null) {
			atlas = mDefaultAtlas;
		}
		if(string.IsNullOrEmpty(spriteName)) {
			spriteName = mDefaultSpriteName;
		}
		
		mFadeSprite.atlas = atlas;
		mFadeSprite.spriteName = spriteName;
		
		// The atlas sprite size is the DEFAULT display size; if the sprite name is not in the
		// atlas, GetAtlasSprite returns null and this throws.
		int width = mFadeSprite.GetAtlasSprite().width;
		int height = mFadeSprite.GetAtlasSprite().height;
        if (dispType == FADE_DISP_TYPE.FULL_SCREEN) 
        {
			// FULL_SCREEN adds a 40-unit margin to each dimension so edges stay covered; for
			// example 1136x640 becomes 1176x680.
			width = AppManager.ScreenWidth + TEX_W_MARGIN;
			height = AppManager.ScreenHeight + TEX_H_MARGIN;
		}
        
		mFadeSprite.width = width;
		mFadeSprite.height = height;
		// Must run after SetFade so the sprite starts at this fade's start alpha instead of
		// flashing at the previous value.
		mFadeSprite.alpha = mStartAlpha;
		
		mFadeType = FADE_TYPE.SPRITE;
	}

	private void SetTexture(Texture2D texture, FADE_DISP_TYPE dispType)
	{
		if(texture == null) {
			texture = mDefaultTexture;
		}
		
		// A null texture falls back to the white default, whose DEFAULT size is only 2x2, so
		// DEFAULT display with no texture is nearly invisible.
		mTexture.mainTexture = texture;
		
		int width = texture.width;
		int height = texture.height;
		if(dispType == FADE_DISP_TYPE.FULL_SCREEN) {
			width = AppManager.ScreenWidth + TEX_W_MARGIN;
			height = AppManager.ScreenHeight + TEX_H_MARGIN;
		}
		
		mTexture.width = width;
		mTexture.height = height;
		mTexture.alpha = mStartAlpha;

		mFadeType = FADE_TYPE.TEXTURE;
	}

	/// <summary>
	/// Start fade in texture.
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeInTexture(GameObject root, float time, FADE_DISP_TYPE dispType, UIPanel basePanel, CallbackAfterFade func = null, Texture2D texture = null, int addIndex = -1)
	{
		// Every Start* method follows the same order: show the root, reparent it on a root change,
		// set fade state, activate the visual, insert depth, then size it. SetTexture and
		// SetSprite read mStartAlpha, so SetFade must come before them.
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			// Reparenting and copying the layer happen only when the root changes, so the overlay
			// renders with that root's camera.
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}

		SetFadeIn(time, func);
		// Only the visual for this fade type is turned on; SetFadeIn has hidden any other one an
		// earlier fade left active.
		mTexture.gameObject.SetActive(true);
		// addIndex defaults to -1 in the texture and sprite overloads but 0 in the colour ones;
		// its meaning belongs to UIDepthManager.
		UIDepthManager.InsertPanelDepth(basePanel, mFadeRootPanel, addIndex);
		SetTexture(texture, dispType);
	}

	/// <summary>
	/// Start fade in texture.
	/// </summary>
	/// <param name="">Root.</param>
	/// <param name="">Time.</param>
	/// <param name="">Disp type.</param>
	/// <param name="">Base depth.</param>
	/// <param name="">Func.</param>
	/// <param name="">Texture.</param>
	/// <param name="">Add index.</param>
	public void StartFadeInTexture(GameObject root, float time, FADE_DISP_TYPE dispType, UIDepthManager.PANEL_DEPTH baseDepth, CallbackAfterFade func = null, Texture2D texture = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeIn(time, func);
		mTexture.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		SetTexture(texture, dispType);
	}
	
	/// <summary>
	/// Start fade out texture.
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeOutTexture(GameObject root, float time, FADE_DISP_TYPE dispType, UIPanel basePanel, CallbackAfterFade func = null, Texture2D texture = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeOut(time, func);
		mTexture.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(basePanel, mFadeRootPanel, addIndex);
		SetTexture(texture, dispType);
	}
	
	/// <summary>
	/// Start fade out texture.
	/// </summary>
	/// <param name="">Root.</param>
	/// <param name="">Time.</param>
	/// <param name="">Disp type.</param>
	/// <param name="">Base depth.</param>
	/// <param name="">Func.</param>
	/// <param name="">Texture.</param>
	/// <param name="">Add index.</param>
	public void StartFadeOutTexture(GameObject root, float time, FADE_DISP_TYPE dispType, UIDepthManager.PANEL_DEPTH baseDepth, CallbackAfterFade func = null, Texture2D texture = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeOut(time, func);
		mTexture.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		SetTexture(texture, dispType);
	}
	
	/// <summary>
	/// Start fade in sprite.
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeInSprite(GameObject root, float time, FADE_DISP_TYPE dispType, UIPanel basePanel, CallbackAfterFade func = null, UIAtlas atlas = null, string spriteName = null, int addIndex = -1)
	{
        mFadeRootPanel.gameObject.SetActive(true);
        if (mUIRootObj != root) {
            mUIRootObj = root;
            mFadeRootPanel.transform.parent = mUIRootObj.transform;
            mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
        }

        SetFadeIn(time, func);
        mFadeSprite.gameObject.SetActive(true);
        UIDepthManager.InsertPanelDepth(basePanel, mFadeRootPanel, addIndex);
        SetSprite(atlas, spriteName, dispType);
	}

	/// <summary>
	/// Start fade in sprite.
	/// </summary>
	/// <param name="">Root.</param>
	/// <param name="">Time.</param>
	/// <param name="">Disp type.</param>
	/// <param name="">Base depth.</param>
	/// <param name="">Func.</param>
	/// <param name="">Atlas.</param>
	/// <param name="">Sprite name.</param>
	/// <param name="">Add index.</param>
	public void StartFadeInSprite(GameObject root, float time, FADE_DISP_TYPE dispType, UIDepthManager.PANEL_DEPTH baseDepth, CallbackAfterFade func = null, UIAtlas atlas = null, string spriteName = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeIn(time, func);
		mFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		SetSprite(atlas, spriteName, dispType);		
	}
	
	/// <summary>
	/// Start fade out sprite.
	/// </summary>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeOutSprite(GameObject root, float time, FADE_DISP_TYPE dispType, UIPanel basePanel, CallbackAfterFade func = null, UIAtlas atlas = null, string spriteName = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeOut(time, func);
		mFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(basePanel, mFadeRootPanel, addIndex);
		SetSprite(atlas, spriteName, dispType);		
	}

	/// <summary>
	/// Start fade out sprite.
	/// </summary>
	/// <param name="">Root.</param>
	/// <param name="">Time.</param>
	/// <param name="">Disp type.</param>
	/// <param name="">Base depth.</param>
	/// <param name="">Func.</param>
	/// <param name="">Atlas.</param>
	/// <param name="">Sprite name.</param>
	/// <param name="">Add index.</param>
	public void StartFadeOutSprite(GameObject root, float time, FADE_DISP_TYPE dispType, UIDepthManager.PANEL_DEPTH baseDepth, CallbackAfterFade func = null, UIAtlas atlas = null, string spriteName = null, int addIndex = -1)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeOut(time, func);
		mFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		SetSprite(atlas, spriteName, dispType);		
	}
	
	/// <summary>
	/// Start fade in.
	/// </summary>
	/// <param name="">Color.</param>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeIn(GameObject root, Color color, float time, UIDepthManager.PANEL_DEPTH baseDepth, int addIndex = 0, CallbackAfterFade func = null) 
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}

		SetFadeIn(time, func);
		// The colour's alpha is forced to full because the sprite's own alpha is what gets
		// animated from 1 to 0.
		color.a = 1f;
		mDefaultFadeSprite.color = color;	
		// These atlas sizes are always overwritten; colour fades are always full-screen plus
		// margin.
		int width = mDefaultFadeSprite.GetAtlasSprite().width;
		int height = mDefaultFadeSprite.GetAtlasSprite().height;
		width = AppManager.ScreenWidth + TEX_W_MARGIN;
		height = AppManager.ScreenHeight + TEX_H_MARGIN;
		mDefaultFadeSprite.width = width;
		mDefaultFadeSprite.height = height;
		mDefaultFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);

		mFadeType = FADE_TYPE.COLOR;
	} 
	
	/// <summary>
	/// Start fade out.
	/// </summary>
	/// <param name="">Color.</param>
	/// <param name="">Time.</param>
	/// <param name="">Function.</param>
	public void StartFadeOut(GameObject root, Color color, float time, UIDepthManager.PANEL_DEPTH baseDepth, int addIndex = 0, CallbackAfterFade func = null) 
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFadeOut(time, func);
		// The alpha is forced to 0 even though Update changes only the sprite's alpha; the
		// effective opacity therefore comes from that animated value.
		color.a = 0f;
		mDefaultFadeSprite.color = color;
		int width = mDefaultFadeSprite.GetAtlasSprite().width;
		int height = mDefaultFadeSprite.GetAtlasSprite().height;
		width = AppManager.ScreenWidth + TEX_W_MARGIN;
		height = AppManager.ScreenHeight + TEX_H_MARGIN;
		mDefaultFadeSprite.width = width;
		mDefaultFadeSprite.height = height;
		mDefaultFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		
		mFadeType = FADE_TYPE.COLOR;
	}

	/// <summary>
	/// Start fade.
	/// </summary>
	/// <param name="">Color.</param>
	/// <param name="">Time.</param>
	/// <param name="">Start alpha.</param>
	/// <param name="">End alpha.</param>
	/// <param name="">Base depth.</param>
	/// <param name="">Add index.</param>
	/// <param name="">Function.</param>
	public void StartFade(GameObject root, Color color, float time, float startAlpha, float endAlpha, UIDepthManager.PANEL_DEPTH baseDepth, int addIndex = 0, CallbackAfterFade func = null)
	{
		mFadeRootPanel.gameObject.SetActive(true);
		if(mUIRootObj != root) {
			mUIRootObj = root;
			mFadeRootPanel.transform.parent = mUIRootObj.transform;
			mFadeRootPanel.gameObject.layer = mUIRootObj.layer;
		}
		
		SetFade(time, startAlpha, endAlpha, func);
		// The caller's colour alpha is kept as given, unlike StartFadeIn and StartFadeOut.
		mDefaultFadeSprite.color = color;
		int width = mDefaultFadeSprite.GetAtlasSprite().width;
		int height = mDefaultFadeSprite.GetAtlasSprite().height;
		width = AppManager.ScreenWidth + TEX_W_MARGIN;
		height = AppManager.ScreenHeight + TEX_H_MARGIN;
		mDefaultFadeSprite.width = width;
		mDefaultFadeSprite.height = height;
		mDefaultFadeSprite.gameObject.SetActive(true);
		UIDepthManager.InsertPanelDepth(baseDepth, mFadeRootPanel, addIndex);
		
		mFadeType = FADE_TYPE.COLOR;
	} 
}
