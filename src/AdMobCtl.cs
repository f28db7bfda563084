/*
 * Hides or shows ads on startup: it compares a stored PlayerPrefs flag with the inspector-set
 * RemoveAddNum and calls AdMobManager accordingly.
 */
using UnityEngine;

[System.Serializable]
public class AdMobCtl : MonoBehaviour {
        public int RemoveAddNum;
        private int iAdCheck;

        // Use this for initialization
        public void Awake ()
        {
                AdMobCheck();
        }

        public void Start () {
        }

        // Update is called once per frame
        public void Update () {
        }

        public void AdMobCheck()
        {
                iAdCheck = PlayerPrefs.GetInt("iAdCheck");

                // A missing "iAdCheck" key reads as 0, so when RemoveAddNum is left at 0, ads are
                // hidden.
                if (iAdCheck == RemoveAddNum)  AdMobManager.instance.hide();
                else AdMobManager.instance.show();
        }
}
