using UnityEngine;



namespace SydeRel
{
    public class CInterpolation {
        /// <summary>
        /// 지수적으로 인터폴레이션 해주는 얘
        /// </summary>
        /// <param name="t">너 지금 프로세스 몇임?</param>
        /// <param name="e">지수값^^;</param>
        /// <returns>p</returns>
        public static float exponential(float t, int e) {
            // This reduces to t^e, for example t=0.5 and e=2 gives 0.25.
            return 1 - ( 1 - Mathf.Pow(t, e) );
        }

        /// <summary>
        /// 지수적으로 인터폴레이션 해주는 얘
        /// </summary>
        /// <param name="target">이거에 도달하려; 나 몇임?</param>
        /// <param name="now">이인간아; 니 몇임?</param>
        /// <param name="e">지수값^^;</param>
        /// <returns>p</returns>
        public static float exponential(float target, float now, int e) {
            // The progress is now/target, for example 30 of 60 with e=2 gives 0.25.
            return exponential(now / target, e);
        }

        /// <summary>
        /// 로그값임
        /// </summary>
        /// <param name="t">0~1사이의 어딘가임</param>
        /// <param name="b">로그 base e</param>
        /// <returns></returns>
        public static float logarithm(float t, int b = 10) {
            // This is 1 + log_b(t), floored at 0. With b=10, t=1 gives 1, t=0.1 gives 0 and t=0.01
            // is clamped to 0. t=0 is special-cased to 0.
            return ( t == 0 ) ? 0 : Mathf.Max(0, 1 + Mathf.Log(t, b));
        }

        /// <summary>
        /// 로그값임
        /// </summary>
        /// <param name="target">61</param>
        /// <param name="now">60</param>
        /// <param name="b">로그 밑 베</param>
        /// <returns></returns>
        public static float logarithm(float target, float now, int b) {
            // Progress is passed as now/target, for example 60 of 61.
            return logarithm(now / target, b);
        }
    }
}
