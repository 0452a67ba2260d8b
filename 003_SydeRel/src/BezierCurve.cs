/*
 * Evaluates a quadratic curve from three public points as A·t² + B·t + p0 on each axis, caching
 * the coefficients A and B. Before each evaluation the points are compared with copies saved at
 * the last coefficient build, and A and B are rebuilt only when a point has changed, so p0, p1 and
 * p2 can be reassigned freely between calls.
 */
using UnityEngine;



namespace SydeRel
{
    public class BezierCurve {
        /// <summary>
        /// The saved copies start at zero, so if all three points are zero the coefficients are
        /// never built; A and B keep their default zero and every t gives the zero vector.
        /// </summary>
        Vector3 A, B, b0 = Vector3.zero, b1 = Vector3.zero, b2 = Vector3.zero;
        public Vector3 p0, p1, p2;

        public BezierCurve( Vector3 v0, Vector3 v1, Vector3 v2) {
            p0 = v0;
            p1 = v1;
            p2 = v2;
        }

        public Vector3 getPointAtTime(float t) {
            checkConstant();
            float t2 = t * t;
            float x = ( A.x * t2 ) + ( B.x * t ) + p0.x;
            float y = ( A.y * t2 ) + ( B.y * t ) + p0.y;
            float z = ( A.z * t2 ) + ( B.z * t ) + p0.z;
            return new Vector3(x, y, z);
        }
        void setConstant() {
            B.x = 2.0f * ((p0.x + p1.x) - p0.x);
            A.x = (p2.x - p0.x) - B.x;
            B.y = 2.0f * ((p0.y + p1.y) - p0.y);
            A.y = (p2.y - p0.y) - B.y;
            B.z = 2.0f * ((p0.z + p1.z) - p0.z);
            A.z = (p2.z - p0.z) - B.z;
        }
        void checkConstant() {
            if (p0 != b0 || p1 != b1 || p2 != b2) {
                setConstant();
                b0 = p0;
                b1 = p1;
                b2 = p2;
            }
        }
    }
}
