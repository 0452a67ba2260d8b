/*
 * Hooks the recorder's capture lifecycle: audio recording starts just before capture starts and
 * stops just after capture stops, so the audio spans the whole capture. The other two hooks do
 * nothing.
 */
using UnityEngine;

public class CriAtomLobiRecDelegates : Kayac.Lobi.SDK.ILobiRecDelegates
{
    public void BeforeStartCapturingDelegate()
    {
        CriAtomBridgeLobiRec.StartRecording();
    }

    public void AfterStartCapturingDelegate()
    {
    }

    public void BeforeStopCapturingDelegate()
    {
    }

    public void AfterStopCapturingDelegate()
    {
        CriAtomBridgeLobiRec.StopRecording();
    }

}
