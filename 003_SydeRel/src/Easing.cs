/*
 * Interpolates between two values along one of the easing curves named in TYPE. There is one Func
 * overload each for Vector3, Color and float, and all three use the same formulas case by case.
 * Each case scales the span to - from by a curve value computed from t, then adds it back to from.
 * The formulas treat t as progress from 0 to 1: at t = 0 most curves give from and at t = 1 they
 * give to, but nothing clamps t. No state is kept between calls, so callers pass their own
 * progress on every call.
 */
using UnityEngine;

namespace SydeRel
{
	/// <summary>
	/// イージングを実装します。(基本計算通り、tは経過時間として使用してください。tは変化値とはなりません。)
	/// </summary>
	public static class Easing
	{
		/// <summary>
		/// イージングの種類
		/// </summary>
		public enum TYPE
		{
			LINER,					// 等速
			QUADRATIC_IN,			// 緩加速
			QUADRATIC_OUT,			// 緩減速
			QUADRATIC_IN_OUT,		// 緩加速-緩減速
			CUBIC_IN,				// 中加速
			CUBIC_OUT,				// 中減速
			CUBIC_IN_OUT,			// 中加速-中減速
			QUARTIC_IN,				// 強加速
			QUARTIC_OUT,			// 強減速
			QUARTIC_IN_OUT,			// 強加速-強減速
			QUINTIC_IN,				// 急加速
			QUINTIC_OUT,			// 急減速
			QUINTIC_IN_OUT,			// 急加速-急減速
			SINUSOIDAL_IN,			// 正弦による加速
			SINUSOIDAL_OUT,			// 正弦による減速
			SINUSOIDAL_IN_OUT,		// 正弦による加速-正弦による減速
			EXPONENTIAL_IN,			// 指数による加速
			EXPONENTIAL_OUT,		// 指数による減速
			EXPONENTIAL_IN_OUT,		// 指数による加速-指数による減速
			CIRCULAR_IN,			// 円による加速
			CIRCULAR_OUT,			// 円による減速
			CIRCULAR_IN_OUT,		// 円による加速-円による減速
		}

		/// <summary>
		/// イージングを計算します。
		/// </summary>
		/// <param name="from">始点</param>
		/// <param name="to">終点</param>
		/// <param name="t">現在の経過時間</param>
		/// <param name="type">イージング</param>
		/// <returns>指定したイージングによって計算された値</returns>
		public static Vector3 Func(Vector3 from, Vector3 to, float t, TYPE type = TYPE.LINER)
		{
			// diff is the full span; every case returns from + diff * curve(t), so a curve value
			// of 0 means from and 1 means to.
			var diff = to - from;
			// A TYPE value with no matching case leaves val at from, since the switch has no
			// default.
			var val  = from;

			switch( type )
			{
				case TYPE.LINER:
				{
					val = diff * t + from;
					break;
				}

				case TYPE.QUADRATIC_IN:
				{
					val = diff * t * t + from;
					break;
				}

				case TYPE.QUADRATIC_OUT:
				{
					// -t * (t - 2) equals 2t - t², which reaches 1 at t = 1; at t = 0.5 it gives
					// 0.75.
					val = -diff * t * (t-2) + from;
					break;
				}

				case TYPE.QUADRATIC_IN_OUT:
				{
					// In-out curves double t so the first half runs the in curve over 0..1 and the
					// second half, after t is shifted back, runs the mirrored out curve; each half
					// contributes half of diff.
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t + from;
					else
					{
						// Example: t = 0.75 becomes 1.5, then 0.5 here, and -0.5 * (0.5 * -1.5 -
						// 1) = 0.875, so the result is from + 0.875 * diff. At t = 0.5 both
						// branches give 0.5.
						t--;
						val = -diff * 0.5f * ( t * (t-2) - 1 ) + from;
					}
					break;
				}

				case TYPE.CUBIC_IN:
				{
					val = diff * t * t * t + from;
					break;
				}

				case TYPE.CUBIC_OUT:
				{
					// Shifting t by one runs the cubic backwards from the end: t = 0.5 becomes
					// -0.5, and -0.125 + 1 = 0.875.
					t--;
					val = diff * (t * t * t + 1) + from;
					break;
				}

				case TYPE.CUBIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t + from;
					else
					{
						// Subtracting 2 puts t in -1..0 for the second half: t = 0.75 becomes 1.5,
						// then -0.5, and 0.5 * (-0.125 + 2) = 0.9375.
						t -= 2;
						val = diff * 0.5f * (t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.QUARTIC_IN:
				{
					val = diff * t * t * t * t + from;
					break;
				}

				case TYPE.QUARTIC_OUT:
				{
					t--;
					// Even powers lose the sign of t, so the quartic is negated: t = 0.5 becomes
					// -0.5, 0.0625 - 1 = -0.9375, negated to 0.9375.
					val = -diff * (t * t * t * t - 1) + from;
					break;
				}

				case TYPE.QUARTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t + from;
					else
					{
						t -= 2;
						// t = 0.5 maps to -1 here and gives 0.5; t = 1 maps to 0 and gives -0.5 *
						// -2 = 1.
						val = -diff * 0.5f * (t * t * t * t - 2) + from;
					}
					break;
				}

				case TYPE.QUINTIC_IN:
				{
					val = diff * t * t * t * t * t + from;
					break;
				}

				case TYPE.QUINTIC_OUT:
				{
					t--;
					val = diff * (t * t * t * t * t + 1) + from;
					break;
				}

				case TYPE.QUINTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * (t * t * t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.SINUSOIDAL_IN:
				{
					// Computes 1 - cos(t * π/2): 0 at t = 0, about 0.293 at t = 0.5, and 1 at t =
					// 1.
					val = diff * -1 * Mathf.Cos( t * Mathf.PI / 2f ) + diff + from;
					break;
				}

				case TYPE.SINUSOIDAL_OUT:
				{
					val = diff * Mathf.Sin( t * Mathf.PI / 2f ) + from;
					break;
				}

				case TYPE.SINUSOIDAL_IN_OUT:
				{
					// diff * -1 is divided by 2f, giving (1 - cos(πt)) / 2: 0 at t = 0, 0.5 at t =
					// 0.5 and 1 at t = 1.
					val = diff * -1/2f * ( Mathf.Cos( Mathf.PI * t ) - 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN:
				{
					// 2^(10(t - 1)) is 1 at t = 1 but 1/1024 at t = 0, so the result starts
					// diff/1024 away from from rather than exactly on it.
					val = diff * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_OUT:
				{
					// 1 - 2^(-10t) is 0 at t = 0 and 1 - 1/1024 at t = 1, so the result stops
					// diff/1024 short of to.
					val = diff * ( -Mathf.Pow( 2, -10 * t ) + 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN_OUT:
				{
					// Each half uses the exponential scaled by 0.5, and the two halves meet at 0.5
					// when t = 0.5.
					t *= 2;
					if(t < 1)   val = diff * 0.5f * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					else
					{
						t--;
						val = diff * 0.5f * ( -Mathf.Pow( 2, -10 * t ) + 2 ) + from;
					}
					break;
				}

				case TYPE.CIRCULAR_IN:
				{
					// 1 - sqrt(1 - t²) traces a quarter circle; t = 0.5 gives about 0.134. For t
					// outside -1..1 the square root argument is negative and Mathf.Sqrt returns
					// NaN.
					val = diff * -1 * ( Mathf.Sqrt( 1 - t * t  ) - 1 ) + from;
					break;
				}

				case TYPE.CIRCULAR_OUT:
				{
					// After the shift, sqrt(1 - (t - 1)²) gives about 0.866 at t = 0.5 and exactly
					// 1 at t = 1.
					t--;
					val = diff * Mathf.Sqrt( 1 - t * t ) + from;
					break;
				}

				case TYPE.CIRCULAR_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * -1 * 0.5f * ( Mathf.Sqrt(1 - t * t) - 1 ) + from;
					else
					{
						// t = 0.75 becomes 1.5, then -0.5, and 0.5 * (sqrt(0.75) + 1) ≈ 0.933.
						t -= 2;
						val = diff * 0.5f * ( Mathf.Sqrt( 1 - t * t ) + 1 ) + from;
					}
					break;
				}
			}
			return val;
		}

		/// <summary>
		/// イージングを計算します。
		/// </summary>
		/// <param name="from">始点</param>
		/// <param name="to">終点</param>
		/// <param name="t">現在の経過時間</param>
		/// <param name="type">イージング</param>
		/// <returns>指定したイージングによって計算された値</returns>
		public static Color Func(Color from, Color to, float t, TYPE type = TYPE.LINER)
		{
			// Same cases and formulas as the Vector3 overload; Color arithmetic works channel by
			// channel, alpha included, so alpha follows the same curve.
			var diff = to - from;
			var val  = from;

			switch( type )
			{
				case TYPE.LINER:
				{
					val = diff * t + from;
					break;
				}

				case TYPE.QUADRATIC_IN:
				{
					val = diff * t * t + from;
					break;
				}

				case TYPE.QUADRATIC_OUT:
				{
					// diff * -1 takes the place of the -diff used by the other overloads and
					// yields the same value.
					val = diff * -1 * t * (t-2) + from;
					break;
				}

				case TYPE.QUADRATIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t + from;
					else
					{
						t--;
						val = diff * -1 * 0.5f * ( t * (t-2) - 1 ) + from;
					}
					break;
				}

				case TYPE.CUBIC_IN:
				{
					val = diff * t * t * t + from;
					break;
				}

				case TYPE.CUBIC_OUT:
				{
					t--;
					val = diff * (t * t * t + 1) + from;
					break;
				}

				case TYPE.CUBIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * (t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.QUARTIC_IN:
				{
					val = diff * t * t * t * t + from;
					break;
				}

				case TYPE.QUARTIC_OUT:
				{
					t--;
					val = diff * -1 * (t * t * t * t - 1) + from;
					break;
				}

				case TYPE.QUARTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * -1 * 0.5f * (t * t * t * t - 2) + from;
					}
					break;
				}

				case TYPE.QUINTIC_IN:
				{
					val = diff * t * t * t * t * t + from;
					break;
				}

				case TYPE.QUINTIC_OUT:
				{
					t--;
					val = diff * (t * t * t * t * t + 1) + from;
					break;
				}

				case TYPE.QUINTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * (t * t * t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.SINUSOIDAL_IN:
				{
					val = diff * -1 * Mathf.Cos( t * Mathf.PI / 2f ) + diff + from;
					break;
				}

				case TYPE.SINUSOIDAL_OUT:
				{
					val = diff * Mathf.Sin( t * Mathf.PI / 2f ) + from;
					break;
				}

				case TYPE.SINUSOIDAL_IN_OUT:
				{
					val = diff * -1/2f * ( Mathf.Cos( Mathf.PI * t ) - 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN:
				{
					val = diff * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_OUT:
				{
					val = diff * ( -Mathf.Pow( 2, -10 * t ) + 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					else
					{
						t--;
						val = diff * 0.5f * ( -Mathf.Pow( 2, -10 * t ) + 2 ) + from;
					}
					break;
				}

				case TYPE.CIRCULAR_IN:
				{
					val = diff * -1 * ( Mathf.Sqrt( 1 - t * t  ) - 1 ) + from;
					break;
				}

				case TYPE.CIRCULAR_OUT:
				{
					t--;
					val = diff * Mathf.Sqrt( 1 - t * t ) + from;
					break;
				}

				case TYPE.CIRCULAR_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * -1 * 0.5f * ( Mathf.Sqrt(1 - t * t) - 1 ) + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * ( Mathf.Sqrt( 1 - t * t ) + 1 ) + from;
					}
					break;
				}
			}
			return val;
		}

		/// <summary>
		/// イージングを計算します。
		/// </summary>
		/// <param name="from">始点</param>
		/// <param name="to">終点</param>
		/// <param name="t">現在の経過時間</param>
		/// <param name="type">イージング</param>
		/// <returns>指定したイージングによって計算された値</returns>
		public static float Func(float from, float to, float t, TYPE type = TYPE.LINER)
		{
			// Scalar form of the same curves; for example from = 10, to = 20, t = 0.5 with
			// QUADRATIC_IN gives 10 + 10 * 0.25 = 12.5.
			var diff = to - from;
			var val  = from;

			switch( type )
			{
				case TYPE.LINER:
				{
					val = diff * t + from;
					break;
				}

				case TYPE.QUADRATIC_IN:
				{
					val = diff * t * t + from;
					break;
				}

				case TYPE.QUADRATIC_OUT:
				{
					val = -diff * t * (t-2) + from;
					break;
				}

				case TYPE.QUADRATIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t + from;
					else
					{
						t--;
						val = -diff * 0.5f * ( t * (t-2) - 1 ) + from;
					}
					break;
				}

				case TYPE.CUBIC_IN:
				{
					val = diff * t * t * t + from;
					break;
				}

				case TYPE.CUBIC_OUT:
				{
					t--;
					val = diff * (t * t * t + 1) + from;
					break;
				}

				case TYPE.CUBIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * (t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.QUARTIC_IN:
				{
					val = diff * t * t * t * t + from;
					break;
				}

				case TYPE.QUARTIC_OUT:
				{
					t--;
					val = -diff * (t * t * t * t - 1) + from;
					break;
				}

				case TYPE.QUARTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t + from;
					else
					{
						t -= 2;
						val = -diff * 0.5f * (t * t * t * t - 2) + from;
					}
					break;
				}

				case TYPE.QUINTIC_IN:
				{
					val = diff * t * t * t * t * t + from;
					break;
				}

				case TYPE.QUINTIC_OUT:
				{
					t--;
					val = diff * (t * t * t * t * t + 1) + from;
					break;
				}

				case TYPE.QUINTIC_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * t * t * t * t * t + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * (t * t * t * t * t + 2) + from;
					}
					break;
				}

				case TYPE.SINUSOIDAL_IN:
				{
					val = diff * -1 * Mathf.Cos( t * Mathf.PI / 2f ) + diff + from;
					break;
				}

				case TYPE.SINUSOIDAL_OUT:
				{
					val = diff * Mathf.Sin( t * Mathf.PI / 2f ) + from;
					break;
				}

				case TYPE.SINUSOIDAL_IN_OUT:
				{
					val = diff * -1/2f * ( Mathf.Cos( Mathf.PI * t ) - 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN:
				{
					val = diff * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_OUT:
				{
					val = diff * ( -Mathf.Pow( 2, -10 * t ) + 1 ) + from;
					break;
				}

				case TYPE.EXPONENTIAL_IN_OUT:
				{
					t *= 2;
					if(t < 1)   val = diff * 0.5f * Mathf.Pow( 2, 10 * ( t - 1 ) ) + from;
					else
					{
						t--;
						val = diff * 0.5f * ( -Mathf.Pow( 2, -10 * t ) + 2 ) + from;
					}
					break;
				}

				case TYPE.CIRCULAR_IN:
				{
					val = diff * -1 * ( Mathf.Sqrt( 1 - t * t  ) - 1 ) + from;
					break;
				}

				case TYPE.CIRCULAR_OUT:
				{
					t--;
					val = diff * Mathf.Sqrt( 1 - t * t ) + from;
					break;
				}

				case TYPE.CIRCULAR_IN_OUT:
				{
					t *= 2;
					// First half of the circular in-out: t = 0.25 becomes 0.5 and gives -0.5 *
					// (sqrt(0.75) - 1) ≈ 0.067.
					if(t < 1)   val = diff * -1 * 0.5f * ( Mathf.Sqrt(1 - t * t) - 1 ) + from;
					else
					{
						t -= 2;
						val = diff * 0.5f * ( Mathf.Sqrt( 1 - t * t ) + 1 ) + from;
					}
					break;
				}
			}
			return val;
		}
	}
}
