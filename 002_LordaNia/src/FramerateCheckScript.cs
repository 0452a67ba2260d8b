/*
 * Draws an on-screen performance panel showing frame time against the target frame rate, memory
 * figures from Profiler and SystemInfo, per-phase timings, and a triangle count of rendered
 * meshes. Start fills three solid textures, stacks the panel's row rectangles and launches a
 * coroutine. LateUpdate stamps renderStartTime, and the coroutine, at the end of each frame,
 * measures time since that stamp and since the static updateStartTime. OnGUI calls DrawGUI only
 * when guiDisible is true. When disable is set, Start, LateUpdate and DrawGUI return early, so no
 * textures, rectangles or timings are set up.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FramerateCheckScript : MonoBehaviour
{
    /// <summary>
    /// Frame-start timestamp in realtimeSinceStartup seconds, shared statically; LateUpdate and the
    /// coroutine subtract it to get update time and whole-frame time.
    /// </summary>
    public static float updateStartTime = 0;
  
    public  bool log_disable = true;
    public GUIStyle style;  
    public GameObject cube;
    public bool guiDisible = false;
    public bool disable = false;
    private Texture2D texture;
    private Texture2D textureRed;
    private Texture2D textureBg;
    private Rect framerateRect;
    private Rect fpsRect;
    private Rect fpsbarRect;
    private Rect unityUseMemoryRect;
    private Rect monoUseMemoryRect;
    private Rect monoHeapMemoryRect;
    private Rect systemMemoryRect;  
    private Rect peakUnityMemoryRect;
    private Rect peakMonoMemoryRect;
    private Rect updatePassTimeRect;
    private Rect renderPassTimeRect;
    private Rect framePassTimeRect;
    private Rect useTimeRateRect;
    private Rect freeTimeBarRect;
    private Rect polygonRect;
    private uint  peakUnityMemory = 0;
    private uint  peakMonoMemory = 0;
    private float updatePassTime = 0;
    /// <summary>
    /// Set in LateUpdate; the coroutine subtracts it at end of frame, so renderPassTime covers
    /// everything from LateUpdate to frame end.
    /// </summary>
    public static float renderStartTime = 0.0f;
    private float renderPassTime = 0;
    private float framePassTime = 0;
    
    void Start()
    {
        if(disable)
        {
            return;
        }
        texture = new Texture2D(32, 32);
        textureRed = new Texture2D(32, 32);
        textureBg = new Texture2D(32, 32);
        int i = 0;
        int j = 0;
        for (i = 0; i < textureRed.height; i++)
        {
            for (j = 0; j < textureRed.width; j++)
            {
                textureRed.SetPixel(j, i, Color.red);
            }
        }
        textureRed.Apply();
        for (i = 0; i < texture.height; i++)
        {
            for (j = 0; j < texture.width; j++)
            {
                texture.SetPixel(j, i, Color.white);
            }
        }
        texture.Apply();
        for (i = 0; i < textureBg.height; i++)
        {
            for (j = 0; j < textureBg.width; j++)
            {
                textureBg.SetPixel(j, i,new Color(255,255, 255,0.5f));
            }
        }
        textureBg.Apply();

        // Row y values come out as Screen.height - peakHeight, so the first row sits at y=100 and
        // each -20 moves the next row down 20 px: 100, 120, … up to 380 for polygonRect,
        // independent of screen size.
        int peakHeight = Screen.height - 100;
        systemMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);        
        peakHeight -= 20;
        monoHeapMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);       
        peakHeight -= 20;
        peakMonoMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);       
        peakHeight -= 20;
        monoUseMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);       
        peakHeight -= 20;
        peakUnityMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        unityUseMemoryRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        fpsRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        framerateRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        fpsbarRect = new Rect(0, Screen.height - peakHeight, 0, 10);
        peakHeight -= 20;
        updatePassTimeRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        renderPassTimeRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        framePassTimeRect = new Rect(0, Screen.height - peakHeight, 300, 20);
        peakHeight -= 20;
        useTimeRateRect = new Rect(0, Screen.height - peakHeight, 300, 10);
        peakHeight -= 20;
        freeTimeBarRect = new Rect(0, Screen.height - peakHeight, 300, 10);
        peakHeight -= 20;
        polygonRect = new Rect(0, Screen.height - peakHeight, 300, 10);

        // The coroutine needs renderStartTime from LateUpdate, so timings read as zero until the
        // first frame has passed both.
        StartCoroutine(getEndOfRender());
    }
    void Update()
    {       
        if(disable)
        {
            return;
        }
    }
    void LateUpdate()
    {
        if (disable)
        {
            return;
        }
        // Both values are in seconds since startup; their difference is the time from
        // updateStartTime to the end of the update phase.
        renderStartTime = Time.realtimeSinceStartup;
        updatePassTime = renderStartTime - updateStartTime;
    }

    void OnGUI()
    {        
        // The panel is drawn only when guiDisible is true.
        if (!guiDisible) 
        {
            return;
        }
        DrawGUI(style);
    }

    public void DrawGUI(GUIStyle style)
    {
        // Sampled once so the same numbers feed both the labels and the peak comparisons below.
        uint monoHeapMemory = Profiler.usedHeapSize;
        uint monoUseMemory = Profiler.GetMonoUsedSize();
        if (disable)
        {
            return;
        }
        int peakHeight = Screen.height - 100;


        GUI.DrawTexture(new Rect(0, Screen.height - peakHeight, 300, 300), textureBg);

        GUI.Label(framerateRect, "Framerate:" + Application.targetFrameRate.ToString(), style);
        GUI.Label(fpsRect, "FPS:" + Time.deltaTime, style);
        // The frame budget plus 3 ms of slack; assumes a positive targetFrameRate. At 60 fps: 1/60
        // + 0.003 ≈ 0.0197 s, so deltaTime 0.0167 gives an 85 px white bar and 0.025 gives a 127
        // px red bar.
        float speedTime = (1.0f / Application.targetFrameRate + 0.003f);
        fpsbarRect.width = Time.deltaTime / speedTime * 100.0f;
        if (Time.deltaTime > speedTime)
        {
            GUI.DrawTexture(fpsbarRect, textureRed);
        }
        else 
        {
            GUI.DrawTexture(fpsbarRect, texture);
        }
      
        GUI.Label(unityUseMemoryRect, "UnityUseMemory:" + Profiler.usedHeapSize/1024 + "KB", style);  
        GUI.Label(monoUseMemoryRect, "MonoUseMemory:" + monoUseMemory/1024 + "KB", style);        
        // systemMemorySize is reported in megabytes, so multiplying by 1024 yields KB.
        GUI.Label(systemMemoryRect, "SystemMemory:" + SystemInfo.systemMemorySize*1024 + "KB", style);
        // Peaks only advance when DrawGUI runs, so they reflect values sampled during GUI calls.
        peakMonoMemory = (monoUseMemory > peakMonoMemory) ? monoUseMemory : peakMonoMemory;
        GUI.Label(peakMonoMemoryRect, "PeakMonoMemory:" + peakMonoMemory/1024 + "KB", style);        
        peakUnityMemory = (monoHeapMemory > peakUnityMemory) ? monoHeapMemory : peakUnityMemory;      
        GUI.Label(peakUnityMemoryRect, "PeakUnityMemory:" + peakUnityMemory/1024  + "KB", style);
        GUI.Label(monoHeapMemoryRect, "MonoHeapSize:" + Profiler.GetMonoHeapSize()/1024 + "KB", style);

        GUI.Label(updatePassTimeRect, "updatePassTime:" + (updatePassTime * 1000.0f).ToString("F2") + "ms", style);
        GUI.Label(renderPassTimeRect, "renderPassTime:" + (renderPassTime * 1000.0f).ToString("F2") + "ms", style);
        GUI.Label(framePassTimeRect, "framePassTime:" + (framePassTime * 1000.0f).ToString("F2") + "ms", style);

        // Share of the frame budget used. At 60 fps, a 12 ms frame gives 12 / 16.67 × 100 ≈ 72%.
        GUI.Label(useTimeRateRect, "UseTimeRate:" + (framePassTime / (1.0f / Application.targetFrameRate) * 100.0f).ToString("F2") + "%", style);
        // Budget left after update and render. At 60 fps with 5 ms update and 8 ms render: 16.67 −
        // 13 = 3.67 ms, giving a 22 px white bar; an overrun makes freeTime negative and the bar
        // red.
        float freeTime = (1.0f / Application.targetFrameRate)- (updatePassTime + renderPassTime );
        freeTimeBarRect.width = 100.0f * (freeTime / (1.0f / Application.targetFrameRate));
        if (freeTime < 0)
        {
            GUI.DrawTexture(freeTimeBarRect, textureRed);
        }
        else 
        {
            GUI.DrawTexture(freeTimeBarRect, texture);
        }
        // Rescans the scene on every GUI call.
        int totalPolygon = GetScenePolygon();
        GUI.Label(polygonRect, "3D Polygon:" + totalPolygon.ToString(), style);

    }
    private IEnumerator getEndOfRender()
    {
        while (1==1)
        {
            // Resumes after the frame's rendering has finished. The loop never exits, so it runs
            // for the lifetime of the behaviour.
            yield return new WaitForEndOfFrame();
            renderPassTime = Time.realtimeSinceStartup - renderStartTime;
            framePassTime = Time.realtimeSinceStartup - updateStartTime;
        }        
    }

    int GetScenePolygon()
    {
        int allPoygon = 0;
        // FindObjectsOfType returns only active, loaded objects.
        MeshFilter[] meshFilter = UnityEngine.Object.FindObjectsOfType(typeof(MeshFilter)) as MeshFilter[];
        SkinnedMeshRenderer[] skinMesh = UnityEngine.Object.FindObjectsOfType(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer[];
        foreach (MeshFilter mt in meshFilter)
        {
            MeshRenderer meshRenderer = mt.GetComponent<MeshRenderer>();
            // A MeshFilter counts only if a sibling MeshRenderer exists and is enabled, so
            // unrendered meshes drop out.
            if (meshRenderer != null && meshRenderer.enabled && mt.sharedMesh != null)
            {
                // Three indices per triangle: a cube mesh with 36 indices adds 12.
                allPoygon = allPoygon + mt.sharedMesh.triangles.Length/3;
            }
        }

        foreach (SkinnedMeshRenderer sm in skinMesh)
        {
            if (sm.enabled && sm.sharedMesh != null)
            {
                allPoygon = allPoygon + sm.sharedMesh.triangles.Length/3;
            }
        }
        return allPoygon;
    }
}
