/*
 * Wraps an LWFObject so that an LWF animation can be loaded from a path and controlled before
 * loading finishes. Until mCreate turns true, each control call (play, stop, end, setActive,
 * setPause, replaceTexture, destroy) is appended to the mComplete delegate instead of running.
 * LoadLwfResouce puts a step that sets mCreate at the front of mComplete, adds the caller's
 * callback at the end, and hands the combined delegate to Load as its load callback. Load reads
 * the .bytes data and the _texture.png texture through loaders built from one folder and name,
 * then builds a renderer factory and the LWF instance. isPlaying and getActive return false until
 * creation.
 */
using UnityEngine;
using System;
using LWF;

public class LwfObjectWrap : LWFObject
{
	/// <summary>
	/// Gate for every control method: while false, actions are queued in mComplete; once true, they
	/// run at once.
	/// </summary>
	private bool mCreate = false;
	/// <summary>
	/// Records whether Pause() is in effect, so setPause never calls Pause or Resume twice in a
	/// row.
	/// </summary>
	private bool mIsPause = false;

	private string		mLwfName 			= string.Empty;
	private string		mLwfFolderName		= string.Empty;
	private string		mLwfTextureName		= string.Empty;

	/// <summary>
	/// Texture file name as kept for the shared texture cache; replaceTexture appends it to
	/// mLwfName plus "/" to form the cache key.
	/// </summary>
	private string		mLwfCacheTextureName	= string.Empty;

	/// <summary>
	/// Chain of actions to run when loading completes; it grows with every control call made while
	/// mCreate is false.
	/// </summary>
	private Action<LWFObject> mComplete = null;

	public bool	Create
	{
		get { return this.mCreate; }
	}

	public Texture LWFTexture { get; set; }

	/// <summary>
	/// Destroys obj and this wrapper's GameObject, deferring both until loading completes when
	/// mCreate is still false.
	/// </summary>
	public void destroy( GameObject obj )
	{
		if( !this.mCreate ) {
			mComplete += ( LWFObject o ) => {
				Destroy( obj );
				Destroy( this.gameObject );
				this.mCreate = false;
			};
		}
		else {
			Destroy( obj );
			Destroy( this.gameObject );
			this.mCreate = false;
		}
	}

	// LWF初期化用
	public override bool Load(string path,
		   string texturePrefix = "",
		   string fontPrefix = "",
		   float zOffset = 0,
		   float zRate = 1,
		   int renderQueueOffset = 0,
		   Camera camera = null,
		   bool autoUpdate = true,
		   bool useAdditionalColor = false,
		   Func<LWF.Data, bool> lwfDataCallback = null,
		   Action<LWFObject> lwfLoadCallback = null,
		   Action<LWFObject> lwfDestroyCallback = null,
		   Func<string, byte[]> lwfDataLoader = null,
		   Func<string, Texture2D> textureLoader = null,
		   Action<Texture2D> textureUnloader = null)
	{
		this.lwfName = path;

		this.callUpdate = autoUpdate;

		if( camera == null) {
			// CameraはMainを指定
			camera = Camera.main;
		}

		// Callbacks go onto the base object's lists before the data load, so they stay registered
		// even when Load later returns false.
		if(lwfLoadCallback != null) 	this.lwfLoadCallbacks.Add(lwfLoadCallback);
		if(lwfDestroyCallback != null) 	this.lwfDestroyCallbacks.Add(lwfDestroyCallback);

		// Data comes from the shared resource cache through lwfDataLoader. Missing data, a failed
		// Check, or a lwfDataCallback that returns false ends the load with false before any
		// factory or LWF is created.
		LWF.Data lwfData = LWF.UnityRenderer.ResourceCache.SharedInstance().LoadLWFData(this.lwfName, lwfDataLoader);
		if(lwfData == null || lwfData.Check() == false) return false;
		if(lwfDataCallback != null && lwfDataCallback(lwfData) == false) return false;

		// テクスチャの置き換え
		if( !string.IsNullOrEmpty( this.mLwfTextureName ) ) {
			// Only the first texture entry is renamed, and only when mLwfTextureName is set.
			// LoadLwfResouce clears that field, so this step is skipped on that path.
			lwfData.textures[ 0 ].filename = this.mLwfTextureName;
		}

		// A custom factory constructor wins. Otherwise the combined-mesh renderer is used only
		// when it is enabled and the data has exactly one texture; in every other case the
		// draw-mesh renderer is used.
		if(this.rendererFactoryConstructor != null)
		{
			RendererFactoryArguments args = new RendererFactoryArguments(
				lwfData,
				this.gameObject,
				zOffset,
				zRate,
				renderQueueOffset,
				useAdditionalColor,
				camera,
				texturePrefix,
				fontPrefix,
				textureLoader,
				textureUnloader);
			this.factory = this.rendererFactoryConstructor(args);
		}
		else if(this.useCombinedMeshRenderer && lwfData.textures.Length == 1) {
			this.factory = new LWF.CombinedMeshRenderer.Factory(
				lwfData,
				this.gameObject,
				zOffset,
				zRate,
				renderQueueOffset,
				useAdditionalColor,
				camera,
				texturePrefix,
				fontPrefix,
				textureLoader,
				textureUnloader);
		} else {
			this.factory = new LWF.DrawMeshRenderer.Factory(
				lwfData,
				this.gameObject,
				zOffset,
				zRate,
				renderQueueOffset,
				useAdditionalColor,
				camera,
				texturePrefix,
				fontPrefix,
				textureLoader,
				textureUnloader);
		}

		// テクスチャの置き換え
		this.mLwfCacheTextureName = this.factory.texturePrefix + lwfData.textures[ 0 ].filename + ".png";

		// The LWF instance takes the factory chosen above, so it can only be built after that
		// choice; OnLoad then runs the base class's load handling.
		lwf = new LWF.LWF(lwfData, this.factory);

		this.OnLoad();

		return true;
	}

	public void LoadLwfResouce( string lwfPath,
							 	int layer,
								Camera cam,
								Action<LWFObject> loadCallback )
	{
		// Example: "A/b.lwfdata/b" gives the name "b" and the folder "A/b.lwfdata/". A path
		// without ".lwfdata/", such as "A/b", gives the name "b" and the folder "A/b.lwfdata/". A
		// path with no slash becomes the whole name, because LastIndexOf returns -1.
		this.mLwfName = lwfPath.Substring( lwfPath.LastIndexOf( "/" ) + 1 );
		if( lwfPath.IndexOf( ".lwfdata/" ) != -1 ) {
			this.mLwfFolderName = lwfPath.Substring( 0, lwfPath.LastIndexOf( "/" ) + 1 );
		}
		else {
			this.mLwfFolderName = lwfPath + ".lwfdata/";
		}
		// Cleared so the texture loader uses the default "<name>_texture.png" and Load skips its
		// texture rename.
		this.mLwfTextureName = string.Empty;

		this.gameObject.layer = layer;
		this.gameObject.name = this.mLwfName;

		// Put ahead of the actions queued before this call, so mCreate is already true when they
		// run and a queued setPause or destroy is not undone by it. The caller's callback is
		// appended after them.
		this.mComplete = (Action<LWFObject>)(( LWFObject lwfObject ) => {
			this.mCreate = true;

			this.mIsPause = false;
		}) + this.mComplete;
		this.mComplete += loadCallback;

		// The name argument is ignored: the data path is always folder + name + ".bytes", loaded
		// as a TextAsset. A missing asset returns null, which makes Load return false.
		Func<string, byte[]> lwfDataCall = (string name) => {
			name = this.mLwfFolderName + this.mLwfName + ".bytes";

			TextAsset textData = FTBSUtility.getResource( name, typeof( TextAsset ) ) as TextAsset;
			if( textData == null ) {
				return null;
			}
			return textData.bytes;
		};

		// Also ignores its argument and records the built path in mLwfCacheTextureName. A set
		// mLwfTextureName changes only the file actually loaded, and a texture that is found is
		// kept in LWFTexture.
		Func<string, Texture2D> textureCall = (string name) => {
			name = this.mLwfFolderName + this.mLwfName + "_texture.png";

			string tempTextureName = name;

			this.mLwfCacheTextureName = name;

			if( !string.IsNullOrEmpty( this.mLwfTextureName ) ) {
				tempTextureName = this.mLwfFolderName + this.mLwfTextureName;
			}

			Texture2D tex = FTBSUtility.getResource( tempTextureName, typeof( Texture2D ) ) as Texture2D;
			if( tex == null ) {
				return null;
			}
			this.LWFTexture = tex;

			return tex;
		};

		// Only clears LWFTexture; the shared cache entry is left to the renderer.
		Action<Texture2D> textureUnloadCall = (Texture2D tex) => {
			tex = null;

			this.LWFTexture = null;
		};

		// Passes zRate 0 instead of Load's default of 1, autoUpdate true, mComplete as the load
		// callback and an empty destroy callback.
		this.Load( this.mLwfName,
			string.Empty,
			string.Empty,
			0, 0, 0,
			cam,
			true,
			false,
			null,
			this.mComplete,
			( LWFObject lwfObject ) => {},
			lwfDataCall,
			textureCall,
			textureUnloadCall
		);
	}


	/// <summary>
	/// Runs the base per-frame Update on demand, outside Unity's own call.
	/// </summary>
	public void FoceUpDate()
	{
		base.Update();
	}

	public void play()
	{
		// Rewinds to frame 0 and plays. Like the other control methods, it runs now if loading has
		// finished, or is queued onto mComplete otherwise.
		Action<LWFObject> act = ( LWFObject o ) => { lwf.rootMovie.GotoAndPlay( 0 ); };

		if( !mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	public void play( string labelName )
	{
		Action<LWFObject> act = ( LWFObject o ) => { lwf.rootMovie.GotoAndPlay( labelName ); };

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	public void play(int frameNo)
	{
		Action<LWFObject> act = ( LWFObject o ) => { lwf.rootMovie.GotoAndPlay( frameNo ); };

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	/// <summary>
	/// 停止
	/// </summary>
	public void stop()
	{
		Action<LWFObject> act = ( LWFObject o ) => { lwf.rootMovie.Stop(); };

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	/// <summary>
	/// 終了
	/// </summary>
	public void end()
	{
		// Jumps to the last frame, totalFrames, and stops there, so isPlaying turns false and
		// UpdateLWF stops advancing.
		Action<LWFObject> act = ( LWFObject o ) => { lwf.rootMovie.GotoAndStop( lwf.rootMovie.totalFrames ); };

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	/// <summary>
	/// 再生中か
	/// </summary>
	public bool isPlaying()
	{
		// Before creation, lwf may not exist yet, so false is returned instead of reading
		// rootMovie.
		if( mCreate == false ) return false;
		return lwf.rootMovie.playing;
	}

	public void setActive(bool active)
	{
		Action<LWFObject> act = ( LWFObject o ) => { this.gameObject.SetActive( active ); };

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}


	public bool getActive()
	{
		if( mCreate == false ) return false;

		return this.gameObject.activeSelf;
	}


	public void setPause(bool pause)
	{
		// Pause and Resume are called only on a change: setPause(true) twice pauses once, and
		// setPause(false) before any pause calls neither.
		Action<LWFObject> act = ( LWFObject o ) => {
			if (pause) {
				if (!mIsPause) {
					Pause();
				}
			}
			else {
				if (mIsPause) {
					Resume();
				}
			}
			mIsPause = pause;
		};

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}


	/// <summary>
	/// テクスチャーの差し換え
	/// </summary>
	/// <param name="ab">アセットバンドル指定</param>
	/// <param name="textureName">テクスチャ名</param>
	public void replaceTexture( AssetBundle ab, string textureName, Texture2D tex )
	{
		// Looks up this animation's entry in the shared texture cache under
		// "<mLwfName>/<mLwfCacheTextureName>" and swaps its material's main texture. Nothing
		// happens when ab is not null or when no key matches.
		Action<LWFObject> act = ( LWFObject o ) => {
			System.Collections.Generic.Dictionary<string, LWF.UnityRenderer.CacheItem<LWF.UnityRenderer.TextureContext>> table =
					LWF.UnityRenderer.ResourceCache.SharedInstance().textureCache;	// テクスチャテーブル

			// Keys are copied to a list before the loop, and a match reads table[lwfName]
			// directly, so at most one entry changes.
			System.Collections.Generic.List<string> keyList = new System.Collections.Generic.List<string>();

			if( table != null ) {
				foreach( string key in table.Keys ) {
					keyList.Add( key );
				}
			}

			//テーブルを回す
			if( keyList != null ) {
				string lwfName = this.mLwfName + "/" + this.mLwfCacheTextureName;
				foreach( string key in keyList ) {
					if( key.Equals( lwfName ) ) {
						//同キーのテクスチャを取得
						LWF.UnityRenderer.CacheItem<LWF.UnityRenderer.TextureContext> cacheItem = table[ lwfName ];
						//テクスチャコンテキストを所得
						LWF.UnityRenderer.TextureContext texCtx = cacheItem.Entity();
						//バンドルに入っていない時
						if( ab == null ) {
							//テクスチャコンテキストのマテリアルにテクスチャをセット
							if( tex != null ) {
								// A texture passed in takes precedence. Otherwise textureName is
								// loaded as a Texture2D, and a failed load leaves the material
								// unchanged.
								texCtx.material.mainTexture = tex;
							}
							else {
								Texture2D texture = FTBSUtility.getResource( textureName, typeof( Texture2D ) ) as Texture2D;
								if( texture != null ) {
									texCtx.material.mainTexture = texture;
									texture = null;
								}
							}
						}
					}
				}
			}
		};

		if( !this.mCreate ) {
			mComplete += act;
		}
		else {
			act( this );
		}
	}

	/// <summary>
	/// Replaces by resource name only; the texture argument is null, so the texture is loaded from
	/// textureName.
	/// </summary>
	public void replaceTexture( string textureName )
	{
		this.replaceTexture( null, textureName, null );
	}

	public void replaceTexture( Texture2D texture )
	{
		this.replaceTexture( null, null, texture );
	}

	public override void UpdateLWF(
		 float tick,
		 int pointX,
		 int pointY,
		 bool press,
		 bool release
	) {
		// Skipping the base update while not playing means that stopped, ended or still-loading
		// animations do not advance.
		if(this.isPlaying() == false) return;	// 再生されていないので何もしない

		base.UpdateLWF(tick, pointX, pointY, press, release);
	}
}
