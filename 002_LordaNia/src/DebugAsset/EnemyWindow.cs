/*
 * An ObjectWindow that edits the referenced object's Enemy rate with a row of minus, plus and
 * text-field controls; the buttons step the rate by 2.
 */
using UnityEngine;

namespace DebugAsset
{
    /// <summary>
    /// 動作確認用のEnemyを参照するウィンドウクラス
    /// </summary>
    public class EnemyWindow : ObjectWindow
    {
        private Enemy enemy;

        // Enemyクラスのプロパティを見る
        private void Start()
        {
            // refObject must be set to an object that has an Enemy before Start runs; otherwise
            // enemy is null and ScrollView throws.
            enemy = this.refObject.GetComponent<Enemy>();
        }

        protected override void ScrollView()
        {
            this.CreateParam("Velocity", Plus, Minus);
            // The text field is drawn after the buttons, so a click's change shows in the same
            // frame. Input that is not an integer sets the rate to 0.
            enemy.RotateVelocity = GetTextFieldValue(enemy.RotateVelocity);
        }

        private void Plus()
        {
            enemy.RotateVelocity += 2;
        }
        private void Minus()
        {
            enemy.RotateVelocity -= 2;
        }
    }
}
