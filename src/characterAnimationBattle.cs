/*
 * Each frame, reads the joystick position and cross-fades the attached Animation between a run
 * clip and a stand clip, recording in isMoving whether the character moves.
 */
using UnityEngine;

[System.Serializable]
public class characterAnimationBattle : MonoBehaviour {
	public Joystick JoystickScript;
	public Vector2 JoystickPos;
	public bool isMoving;
	
	public virtual  void  Update (){
		JoystickPos = JoystickScript.position;
		// Past 0.2 on either axis counts as movement, with y checked before x, so (0.1, -0.5)
		// takes the second branch; within ±0.2 on both axes it stands.
		if (JoystickPos.y>0.2f) {
			GetComponent<Animation>().CrossFade("run");
			isMoving = true;
		} else if (JoystickPos.y<-0.2f) {
			GetComponent<Animation>().CrossFade("run");
			isMoving = true;
		} else if (JoystickPos.x>0.2f) {
			GetComponent<Animation>().CrossFade("run");
			isMoving = true;
		} else if (JoystickPos.x<-0.2f) {
			GetComponent<Animation>().CrossFade("run");
			isMoving = true;
		} else {
			GetComponent<Animation>().CrossFade("atstand");
			isMoving = false;
		}
	}
}
