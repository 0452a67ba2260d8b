/*
 * A test component that turns its object about its local up axis by rotateVelocity degrees every
 * frame, with the rate exposed for EnemyWindow to edit.
 */
using UnityEngine;

namespace DebugAsset
{
    /// <summary>
    /// 動作確認用クラス
    /// </summary>
    public class Enemy : MonoBehaviour
    {
        private int rotateVelocity;

        public int attack { get; set; }

        public int RotateVelocity
        {
            get { return rotateVelocity; }
            set { rotateVelocity = value; }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Start ()
        {
            // Start resets the rate to 1, overwriting any value set before Start ran.
            rotateVelocity=1;
        }
        
        /// <summary>
        /// Update
        /// </summary>
        private void Update ()
        {
            // The angle is applied per frame, not per second, so the visible speed depends on
            // frame rate.
            transform.Rotate(Vector3.up, rotateVelocity);
        }
    }
}
