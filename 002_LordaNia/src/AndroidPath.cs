/*
 * Reads four Android storage directory paths once through the Unity Android Java bridge and shows
 * them, with the application path, as on-screen labels on every GUI pass. Start fills the private
 * string fields and OnGUI only reads them, so until Start has run, each label shows just its
 * prefix because a null string concatenates as empty.
 */
using UnityEngine;

public class AndroidPath : MonoBehaviour
{
    // 非公開フィールド
    private string _FilesDir;
    private string _CacheDir;
    private string _ExternalFilesDir;
    private string _ExternalCacheDir;

	/// <summary>
	/// Each Java File object is released by its using block after its canonical path has been
	/// copied into a managed string field.
	/// </summary>
	void Start()
    {
        //Android端末の<Root>にアクセスし、Unityのアプリケーションステータスにアクセスする
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            // Call Context.getFilesDir() and get canonical path.
            using (AndroidJavaObject file = currentActivity.Call<AndroidJavaObject>("getFilesDir", new object[0]))
            {
                _FilesDir = file.Call<string>("getCanonicalPath");
            }

            // Call Context.getCacheDir() and get canonical path.
            using (AndroidJavaObject file = currentActivity.Call<AndroidJavaObject>("getCacheDir", new object[0]))
            {
                _CacheDir = file.Call<string>("getCanonicalPath");
            }

            // Call Context.getExternalFilirDir() with null parameter and get canonical path.
            using (AndroidJavaObject file = currentActivity.Call<AndroidJavaObject>("getExternalFilesDir", (object[]) null))
            {
                // A null argument array is passed here, unlike the empty arrays given to
                // getFilesDir and getCacheDir.
                _ExternalFilesDir = file.Call<string>("getCanonicalPath");
            }

            // Call Context.getExternalCacheDir() and get canonical path.
            using (AndroidJavaObject file = currentActivity.Call<AndroidJavaObject>("getExternalCacheDir"))
            {
                _ExternalCacheDir = file.Call<string>("getCanonicalPath");
            }
        }
    }/*END　	void Start()　*/

	void OnGUI()
    {
		GUILayout.Label("persistentDataPath : " + SydeRel.CUtility.getApplicationPath());
        GUILayout.Label("getFilesDir : " + _FilesDir);
        GUILayout.Label("getCacheDir : " + _CacheDir);
        GUILayout.Label("getExternalFilesDir : " + _ExternalFilesDir);
        GUILayout.Label("getExternalCacheDir : " + _ExternalCacheDir);
    }/*END	void OnGUI()*/
}
