/*
 * Opens a fixed external web page as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class linkFullGame : MonoBehaviour {
	
	public virtual  void  Start (){
		Application.OpenURL("http://www.amazon.com/CyvoVik-EverBlood/dp/B00AQG20RY/ref=sr_1_6?s=mobile-apps&ie=UTF8&qid=1357557667&sr=1-6");
	}
}
