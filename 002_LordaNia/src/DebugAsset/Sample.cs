/*
 * Holds static test values, a game time of 60 and a gravity of 9.8 / 10 = 0.98.
 */
namespace DebugAsset
{
    /// <summary>
    /// 動作確認用クラス
    /// </summary>
    public class Sample : UnityEngine.MonoBehaviour
    {
        public static int gameTime = 60;
        public static float gravity = 9.8f / 10f;
    }
}
