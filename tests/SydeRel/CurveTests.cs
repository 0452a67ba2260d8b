/*
 * Checks SydeRel's easing, Bézier and interpolation helpers against fixed values, each compared to
 * a given number of decimal places.
 */
using System;
using SydeRel;
using UnityEngine;
using Xunit;

namespace SydeRelTests
{
	public class CurveTests
	{
		[Fact]
		public void EasingRunsFromStartToEnd()
		{
			// Every TYPE value is run from 0 to 10. The exponential types do not land exactly on
			// their ends: 10 × 2^-10 = 0.009765625 at the start of EXPONENTIAL_IN, 10 −
			// 0.009765625 ≈ 9.990234 at the end of EXPONENTIAL_OUT, and half of each for IN_OUT.
			foreach (Easing.TYPE type in Enum.GetValues(typeof(Easing.TYPE)))
			{
				float start = Easing.Func(0f, 10f, 0f, type);
				float end = Easing.Func(0f, 10f, 1f, type);
				switch (type)
				{
					case Easing.TYPE.EXPONENTIAL_IN:		Assert.Equal(0.009765625f, start, 5); Assert.Equal(10f, end, 4); break;
					case Easing.TYPE.EXPONENTIAL_OUT:		Assert.Equal(0f, start, 4); Assert.Equal(9.990234f, end, 4); break;
					case Easing.TYPE.EXPONENTIAL_IN_OUT:	Assert.Equal(0.0048828f, start, 5); Assert.Equal(9.995117f, end, 4); break;
					default:								Assert.Equal(0f, start, 4); Assert.Equal(10f, end, 4); break;
				}
			}
			// Midpoint values: quadratic out 1 − 0.5² = 0.75, cubic in 0.5³ = 0.125, sinusoidal in
			// 1 − cos(π/4) ≈ 0.29289, and circular out √0.75 ≈ 0.866, each scaled by 10.
			Assert.Equal(7.5f, Easing.Func(0f, 10f, 0.5f, Easing.TYPE.QUADRATIC_OUT), 4);
			Assert.Equal(1.25f, Easing.Func(0f, 10f, 0.5f, Easing.TYPE.CUBIC_IN), 4);
			Assert.Equal(2.9289f, Easing.Func(0f, 10f, 0.5f, Easing.TYPE.SINUSOIDAL_IN), 3);
			Assert.Equal(8.660f, Easing.Func(0f, 10f, 0.5f, Easing.TYPE.CIRCULAR_OUT), 3);
			// t is not clamped, so circular-in at 1.5 takes the root of a negative number and
			// yields NaN.
			Assert.True(float.IsNaN(Easing.Func(0f, 10f, 1.5f, Easing.TYPE.CIRCULAR_IN)));
			// A TYPE value outside the enum returns the start value unchanged.
			Assert.Equal(3f, Easing.Func(3f, 10f, 0.5f, (Easing.TYPE)99));
		}

		[Fact]
		public void EasingVectorsAndColorsFollowEachComponent()
		{
			// The overload without a type eases linearly per component: a quarter of (10, 20, 30)
			// gives (2.5, 5, 7.5).
			Vector3 v = Easing.Func(Vector3.zero, new Vector3(10f, 20f, 30f), 0.25f);
			Assert.Equal(new[] { 2.5f, 5f, 7.5f }, new[] { v.x, v.y, v.z });
			Color c = Easing.Func(new Color(0f, 0f, 0f, 0f), new Color(1f, 1f, 1f, 1f), 0.5f, Easing.TYPE.QUADRATIC_IN_OUT);
			Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.5f }, new[] { c.r, c.g, c.b, c.a });
		}

		[Fact]
		public void BezierTakesTheMiddlePointAsAnOffsetFromTheStart()
		{
			// The quadratic midpoint is 0.25·p0 + 0.5·p1 + 0.25·p2 = (5, 5) here. After moving p0
			// to 10 and p2 to 20, x = 15 holds only if p1 is read as an offset from p0: 2.5 +
			// 0.5·15 + 5.
			var curve = new BezierCurve(Vector3.zero, new Vector3(5f, 10f, 0f), new Vector3(10f, 0f, 0f));
			Vector3 mid = curve.getPointAtTime(0.5f);
			Assert.Equal(new[] { 5f, 5f }, new[] { mid.x, mid.y });
			Vector3 end = curve.getPointAtTime(1f);
			Assert.Equal(new[] { 10f, 0f }, new[] { end.x, end.y });

			curve.p0 = new Vector3(10f, 0f, 0f);
			curve.p2 = new Vector3(20f, 0f, 0f);
			mid = curve.getPointAtTime(0.5f);
			Assert.Equal(new[] { 15f, 5f }, new[] { mid.x, mid.y });
		}

		[Fact]
		public void InterpolationCurves()
		{
			// Both overloads give 0.25, which is 0.5 squared.
			Assert.Equal(0.25f, CInterpolation.exponential(0.5f, 2), 5);
			Assert.Equal(0.25f, CInterpolation.exponential(60f, 30f, 2), 5);
			Assert.Equal(1f, CInterpolation.logarithm(1f), 5);
			// logarithm returns 1 at 1 and 0 at 0.1 and below, including 0.
			Assert.Equal(0f, CInterpolation.logarithm(0.1f), 5);
			Assert.Equal(0f, CInterpolation.logarithm(0.01f), 5);
			Assert.Equal(0f, CInterpolation.logarithm(0f));
		}
	}
}
