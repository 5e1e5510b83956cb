using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the cross-promotion feed from feedUrl, set in the scene: the store address of the game it
/// advertises, which the menus open.
/// </summary>
public class CrossAd : MonoBehaviour
{

	public string feedUrl;

	public static string feedText;


	IEnumerator Start ()
	{
		WWW www = new WWW(feedUrl);
		yield return www;

		feedText = www.text.Trim();
	}

}
