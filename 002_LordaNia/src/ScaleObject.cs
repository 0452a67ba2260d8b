/*
 * Adds nothing to MoveObject and behaves exactly like it.
 */
using UnityEngine;

public class ScaleObject : MoveObject
{

}
