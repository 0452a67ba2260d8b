/*
 * Draws an immediate-mode GUI panel of text about iTween, with a button that opens the library's
 * website.
 */
using UnityEngine;

public class SampleInfo : MonoBehaviour
{
    
    /// <summary>
    /// OnGUI can run several times per frame, but GUILayout.Button returns true only while handling
    /// the click.
    /// </summary>
    void OnGUI()
    {
        GUILayout.Label("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
        GUILayout.BeginHorizontal();
        GUILayout.Label("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
        if (GUILayout.Button("http://itween.pixelplacement.com"))
        {
            Application.OpenURL("http://itween.pixelplacement.com");
        }
        GUILayout.EndHorizontal();
    }
}
