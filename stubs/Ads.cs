// Stand-ins for the two ad SDKs, AdMob's plug-in (AdMobManager) and appC's (AppCCloud): they show no
// ad, they print what they are asked to show.
using UnityEngine;

public class AdMobManager
{
	public static AdMobManager instance = new AdMobManager();

	public void show()
	{
		Player.Print("ad shown");
	}

	public void hide()
	{
		Player.Print("ad hidden");
	}

	public void refresh()
	{
		Player.Print("ad refreshed");
	}
}

public class AppCCloud
{
	public enum Vertical
	{
		Bottom
	}

	public class AdViews
	{
		public void ShowSimpleView(Vertical vertical, string backgroundColor, string textColor)
		{
			Player.Print("appC banner at " + vertical + ", background " + backgroundColor + ", text " + textColor);
		}

		public void ShowCutinView()
		{
			Player.Print("appC cut-in shown");
		}
	}

	public AdViews Ad = new AdViews();

	/// <summary>
	/// The media key is not checked.
	/// </summary>
	public AppCCloud SetMK_iOS(string mediaKey)
	{
		return this;
	}

	public AppCCloud Start()
	{
		return this;
	}
}
