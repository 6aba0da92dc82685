// Stand-in for the on-screen touch joystick of Unity's mobile standard assets: only the position
// that the game reads, set here by the example or a test instead of by touches.
using UnityEngine;

public class Joystick : MonoBehaviour {
	public Vector2 position;
}
