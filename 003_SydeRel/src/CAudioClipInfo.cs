namespace SydeRel
{
	/// <summary>
	/// An entry for CSoundManager's audio clip library (AddAudioClipInfo, RemoveAudioClipInfo),
	/// which keeps none: the sound plays through CRIWARE.
	/// </summary>
	public class CAudioClipInfo
	{
	}
}
