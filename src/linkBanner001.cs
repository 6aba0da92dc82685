/*
 * On start, downloads the text at url and, if it is an absolute http or https address, opens that
 * address; otherwise nothing happens.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class linkBanner001 : MonoBehaviour {
	public string url = "http://www.banners.example/linkMyGame001.txt";
	
	public virtual IEnumerator Start (){
		WWW www = new WWW(url);
		yield return www;
		if (IsWebAddress(www.text)) {
			Application.OpenURL(www.text);
		}
	}
	
	/// <summary>
	/// Null, relative or non-web input such as ftp fails.
	/// </summary>
	private static bool IsWebAddress (string address){
		System.Uri target;
		return address != null
			&& System.Uri.TryCreate(address.Trim(), System.UriKind.Absolute, out target)
			&& (target.Scheme == System.Uri.UriSchemeHttp || target.Scheme == System.Uri.UriSchemeHttps);
	}
	
}
