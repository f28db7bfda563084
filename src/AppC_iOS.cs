using UnityEngine;

public partial class AppC_iOS : MonoBehaviour {

	AppCCloud appCCloud;

	// Use this for initialization
	void Awake () {
		// Awake runs before any Start, so the SDK is initialized before the banner or cutin is
		// requested.
		appCCloud = new AppCCloud ().SetMK_iOS("YOUR_MEDIA_KEY").Start (); 
		appCCloud.Ad.ShowSimpleView(AppCCloud.Vertical.Bottom, "#00000000", "red");
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Uses the appCCloud created in Awake, so it must not run before Awake.
	/// </summary>
	void appC_Start_iOS () { appCCloud.Ad.ShowCutinView (); } 


}
