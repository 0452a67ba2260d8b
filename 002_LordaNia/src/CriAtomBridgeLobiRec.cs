/*
 * Connects the audio runtime to screen recording. Awake installs CriAtomLobiRecDelegates as the
 * recorder's hooks and sets up the native bridge with the output sampling rate taken from the
 * scene's CriWareInitializer. The static start and stop methods are what those hooks call.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class CriAtomBridgeLobiRec : MonoBehaviour
{
    public const string pluginName = "cri_atom_bridge_lobirec";

    /// <summary>
    /// All three imports resolve from the native plugin named by pluginName.
    /// </summary>
    [DllImport(pluginName)]
    public static extern void criAtomBridge_Setup_LOBIREC(int output_sampling_rate);

    [DllImport(pluginName)]
    public static extern void criAtomBridge_StartRecording_LOBIREC();

    [DllImport(pluginName)]
    public static extern void criAtomBridge_StopRecording_LOBIREC();

    private void Start()
    {
    }

    private void OnEnable()
    {
    }

    private void Awake()
    {
        Kayac.Lobi.SDK.LobiRecBridge.LobiRecDelegates = new CriAtomLobiRecDelegates();
        // A CriWareInitializer must exist in the scene before this Awake runs; otherwise the
        // lookup returns null and the next line throws.
        CriWareInitializer cri_ware_initializer = GameObject.FindObjectOfType<CriWareInitializer>();
        // The bridge is told the audio output rate, so recorded audio matches what the runtime
        // produces.
        criAtomBridge_Setup_LOBIREC(cri_ware_initializer.atomConfig.outputSamplingRate);
    }

    // Startup Recording
    public static void StartRecording()
    {
        criAtomBridge_StartRecording_LOBIREC();
    }

    // Shutdown Recording
    public static void StopRecording()
    {
        criAtomBridge_StopRecording_LOBIREC();
    }
}
