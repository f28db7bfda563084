using UnityEngine;

[System.Serializable]
public class AdMobSample : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Draws three full-width buttons, each 100 pixels tall, stacked by row: Hide at y 0, Show at
	/// 100, Refresh at 200. OnGUI can run several times a frame.
	/// </summary>
	public new virtual void OnGUI()
	{
		int __counter = 0;
		float __printY = 0f;

		int visibleLabelTextCounter;

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(__printY, (float)((visibleLabelTextCounter = __counter) * 100), (float)UnityEngine.Screen.width, (float)100), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}

		__counter = visibleLabelTextCounter + 1;

		int visibleLabelTextCounter2;

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(__printY, (float)((visibleLabelTextCounter2 = __counter) * 100), (float)UnityEngine.Screen.width, (float)100), "Show Ad"))
		{
			AdMobManager.instance.show();
		}

		__counter = visibleLabelTextCounter2 + 1;

		int visibleLabelTextCounter1;

		if (UnityEngine.GUI.Button(new UnityEngine.Rect(__printY, (float)((visibleLabelTextCounter1 = __counter) * 100), (float)UnityEngine.Screen.width, (float)100), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}

		__counter = visibleLabelTextCounter1 + 1;
	}
}
