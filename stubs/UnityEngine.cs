// Stand-in for the Unity engine (UnityEngine.dll), which cannot run here: only the members that the
// game's scripts, the example and the tests use. It renders nothing: OpenURL and CrossFade each
// write one line on standard output instead.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject {
		private readonly List<Component> components = new List<Component>();
		
		public virtual T AddComponent<T> () where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public virtual T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
	}
	
	public class Component {
		public GameObject gameObject;
		
		public virtual T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
	
	public class MonoBehaviour : Component {
	}
	
	public class Animation : Component {
		public virtual void CrossFade (string animation){
			System.Console.WriteLine("CrossFade " + animation);
		}
	}
	
	public struct Vector2 {
		public float x;
		public float y;
		
		public Vector2 (float x, float y){
			this.x = x;
			this.y = y;
		}
	}
	
	// Downloads at once, over http(s) or file://; a download that fails leaves text empty.
	public class WWW {
		public string text = "";
		
		public WWW (string url){
			try {
				using (System.Net.WebClient client = new System.Net.WebClient()) {
					text = client.DownloadString(url);
				}
			} catch (System.Exception) {
			}
		}
	}
	
	public static class Application {
		public static void OpenURL (string url){
			System.Console.WriteLine("OpenURL " + url);
		}
	}
}
