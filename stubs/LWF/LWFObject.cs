// Stands in for the LWF animation player: LWFObject, the component that loads an animation and plays it each frame.
using System;
using System.Collections.Generic;
using LWF;
using UnityEngine;

public class LWFObject : MonoBehaviour
{
	public LWF.LWF lwf;
	public IRendererFactory factory;
	public string lwfName;
	public Func<RendererFactoryArguments, IRendererFactory> rendererFactoryConstructor;
	public bool useCombinedMeshRenderer = true;
	public bool callUpdate = true;
	public List<Action<LWFObject>> lwfLoadCallbacks = new List<Action<LWFObject>>();
	public List<Action<LWFObject>> lwfDestroyCallbacks = new List<Action<LWFObject>>();

	private bool mPaused;
	private int mLastUpdateFrame = -1;

	public virtual bool Load(string path,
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
		lwfName = path;
		callUpdate = autoUpdate;
		if (lwfLoadCallback != null) lwfLoadCallbacks.Add(lwfLoadCallback);
		if (lwfDestroyCallback != null) lwfDestroyCallbacks.Add(lwfDestroyCallback);

		LWF.Data data = LWF.UnityRenderer.ResourceCache.SharedInstance().LoadLWFData(lwfName, lwfDataLoader);
		if (data == null || !data.Check()) return false;
		if (lwfDataCallback != null && !lwfDataCallback(data)) return false;

		var args = new RendererFactoryArguments(data, gameObject, zOffset, zRate, renderQueueOffset, useAdditionalColor,
			camera ?? Camera.main, texturePrefix, fontPrefix, textureLoader, textureUnloader);
		if (rendererFactoryConstructor != null) {
			factory = rendererFactoryConstructor(args);
		}
		else if (useCombinedMeshRenderer && data.textures.Length == 1) {
			factory = new LWF.CombinedMeshRenderer.Factory(data, gameObject, zOffset, zRate, renderQueueOffset, useAdditionalColor, args.camera, texturePrefix, fontPrefix, textureLoader, textureUnloader);
		}
		else {
			factory = new LWF.DrawMeshRenderer.Factory(data, gameObject, zOffset, zRate, renderQueueOffset, useAdditionalColor, args.camera, texturePrefix, fontPrefix, textureLoader, textureUnloader);
		}
		lwf = new LWF.LWF(data, factory);
		OnLoad();
		return true;
	}

	/// <summary>Runs the load callbacks once the animation is ready.</summary>
	public void OnLoad()
	{
		foreach (Action<LWFObject> callback in lwfLoadCallbacks.ToArray()) {
			if (callback != null) {
				callback(this);
			}
		}
	}

	/// <summary>Advances the animation by the frame's time; a second call in the same frame only runs a jump just made.</summary>
	public void Update()
	{
		if (lwf == null || !callUpdate) {
			return;
		}
		float tick = Time.frameCount == mLastUpdateFrame ? 0f : Time.deltaTime;
		mLastUpdateFrame = Time.frameCount;
		UpdateLWF(tick, 0, 0, false, false);
	}

	public virtual void UpdateLWF(float tick, int pointX, int pointY, bool press, bool release)
	{
		if (lwf == null || mPaused) {
			return;
		}
		lwf.Exec(tick);
	}

	public void OnDestroy()
	{
		foreach (Action<LWFObject> callback in lwfDestroyCallbacks.ToArray()) {
			if (callback != null) {
				callback(this);
			}
		}
		lwf = null;
	}

	public void Pause()
	{
		mPaused = true;
	}

	public void Resume()
	{
		mPaused = false;
	}

	public void SetEventHandler(string eventName, LWF.EventHandler handler)
	{
		if (lwf != null) {
			lwf.SetEventHandler(eventName, handler);
		}
	}

	/// <summary>Jumps a movie, named by its instance path ("_root" or "_root.a.b"), to a frame and stops it; the blank animation has no child movies.</summary>
	public void GotoAndStopMovie(string instanceName, int frameNo, bool execute = true)
	{
		if (lwf != null && instanceName == "_root") {
			lwf.rootMovie.GotoAndStop(frameNo);
		}
	}

	/// <summary>The fit and scale calls size the stage to the screen; a blank animation's stage has no size, so they leave it as it is.</summary>
	public void FitForHeight(float stageHeight) {}
	public void FitForWidth(float stageWidth) {}
	public void ScaleForHeight(float stageHeight) {}
	public void ScaleForWidth(float stageWidth) {}
}
