/*
 * A Unity component that adds two integers and writes strings to the Unity console.
 */
using UnityEngine;

namespace DLLTest
{
    public class DLLScript : MonoBehaviour
    {

        public int add(int x, int y)
        {
            // In the default unchecked context, sums beyond int range wrap around without an
            // error.
            return x + y;
        }

        public void log(string str)
        {
            Debug.Log(str);
        }

    }
}
