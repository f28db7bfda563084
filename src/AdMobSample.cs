/*
 * Draws three full-width buttons, each 100 pixels tall, at y 0, 100 and 200. A click on a button
 * sends hide, show or refresh to the shared AdMobManager instance.
 */
using UnityEngine;

[System.Serializable]
public class AdMobSample : UnityEngine.MonoBehaviour
{
	public new virtual void OnGUI()
	{
		int row = 0;

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, row++ * 100, UnityEngine.Screen.width, 100), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, row++ * 100, UnityEngine.Screen.width, 100), "Show Ad"))
		{
			AdMobManager.instance.show();
		}

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, row++ * 100, UnityEngine.Screen.width, 100), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}
}
