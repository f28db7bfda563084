/*
 * Draws the whole screen with immediate-mode GUI: a main panel with start, pause, resume and stop
 * buttons, a settings menu leading to four config pages, and an info page. Bool flags choose which
 * parts draw on each OnGUI pass. Start measures the screen and picks "En" or "Jp" from the system
 * language, or from a stored choice on Android. SetTex then loads that language's textures. Config
 * pages edit string fields through the on-screen keyboard. ConfigLoadData fills the fields when a
 * page opens, and OK runs ConfigSaveData and then TimerCheck, which turns the timer strings into
 * TimerON and a message. Other behaviours on this GameObject are reached through SendMessage, and
 * public setters such as TimerONCheckGUI and textTimerSetGUI let outside code push timer state
 * back.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class MainGUI : MonoBehaviour
{
        public GUISkin customSkin;
        public GUIText SpeedTextObj;

        /// <summary>
        /// Screen size is sampled once in Start, and every Rect below is built from these cached
        /// values.
        /// </summary>
        int sw, sh;
        /// <summary>
        /// A fifth of the screen width, used as the unit for most button sizes; for example, sw 640
        /// gives 128.
        /// </summary>
        int UnitSize;
        /// <summary>
        /// Holds "En" or "Jp". It selects the texture set in SetTex and decides whether the Info
        /// button sends appC_Start_iOS.
        /// </summary>
        string LanguageSet = "En";
        public Texture2D PaperTex;

        Texture2D ConfigBGTex;
        Texture2D ConfigMenuTexA;
        Texture2D ConfigMenuTexB;
        Texture2D ConfigMenuTexC;
        Texture2D ConfigMenuTexD;
        Texture2D SettingText;

        public Texture2D MaruTexRed;
        public Texture2D MaruTex;
        public Texture2D RandomTex;

        /// <summary>
        /// True while idle, when the big start button shows. False while running, when pause,
        /// resume and stop take its place.
        /// </summary>
        bool StartOrStop = true;
        /// <summary>
        /// Set together with exactly one of the four page flags below by the settings menu buttons.
        /// It draws the shared background and the OK button under whichever page is open.
        /// </summary>
        bool ConfigON;
        bool ConfigAON;
        bool ConfigBON;
        bool ConfigCON;
        bool ConfigDON;

        /// <summary>
        /// The tempo and Haku fields must hold digits by the time OK is pressed, because
        /// ConfigSaveData parses them with int.Parse.
        /// </summary>
        string textBoxTmpo = "";
        string textBoxHaku = "";
        /// <summary>
        /// "--" marks a timer mode as unset. At most one of the two holds a value after any edit on
        /// the timer page.
        /// </summary>
        string textTimerTime = "--";
        string textTimerNum = "--";

        /// <summary>
        /// When true, the running screen hides the Mainus and Plus buttons.
        /// </summary>
        bool TimerON = false;

        /// <summary>
        /// One keyboard is shared by every field. The Check flags record which field opened it, so
        /// the result goes back to that field.
        /// </summary>
        iPhoneKeyboard keyboard;
        /// <summary>
        /// Set when a timer-page field opens the keyboard and cleared when its result is applied,
        /// so a finished keyboard is consumed only once.
        /// </summary>
        bool keyboardCheck = false;
        bool CheckTempo = false;
        bool CheckHaku = false;
        bool CheckTimerTime = false;
        bool CheckTimerNum = false;

        /// <summary>
        /// While true, the pause, resume and stop buttons are not drawn; StopButtonON flips it.
        /// </summary>
        bool StopON = false;
        bool InfoON = false;
        bool SettingMaingON = false;
        /// <summary>
        /// True between Pause and either Resume or Stop, while Time.timeScale is held near zero.
        /// </summary>
        bool PauseON = false;

        /// <summary>
        /// Ranges from 0 to 10 and is divided by 10 for AudioListener.volume.
        /// </summary>
        float SliderValue;

        string[] textSoundTypeStrings = {"A","B"};
        string[] textFlashModeStrings = {"ON","OFF"};
        int SoundType;
        int FlashMode;

        /// <summary>
        /// AnimMode indexes these six labels, which a selection grid lays out three per row, giving
        /// two rows.
        /// </summary>
        string[] textAnimModeStrings = {" ","A","B","C","D","E"};
        int AnimMode;

        /// <summary>
        /// The y position of the big round button, computed in Start from the screen proportions.
        /// </summary>
        int MainBottonHeight;

        /// <summary>
        /// Gates the language toggle buttons, which appear only on Android.
        /// </summary>
        bool AndroidCheck;

        public void Start()
        {
                sw=Screen.width;
                sh=Screen.height;
                // For example, a 640-pixel-wide screen gives UnitSize 128.
                UnitSize = (int)(sw*0.2f);

                // Loaded once here. SetTex does not replace it, so changing language leaves this
                // background as it is.
                ConfigBGTex      = Resources.Load("GUI/ConfigBG_JP") as Texture2D;

                // Compares the SystemLanguage enum name; any language other than Japanese falls to
                // "En".
                if (Application.systemLanguage.ToString() == "Japanese") LanguageSet = "Jp";
                else LanguageSet = "En";


                // The stored language is read only on Android, matching the toggle buttons that
                // are shown only there.
                if (SystemInfo.operatingSystem.Contains("Android"))
                {
                        AndroidCheck = true;

                        string LanguageSetTmp;
                        LanguageSetTmp = PlayerPrefs.GetString("LanguageSet");

                        // Only a stored "En" or "Jp" overrides; with nothing stored the system
                        // language stays.
                        if (LanguageSetTmp == "En") LanguageSet = "En";
                        else if (LanguageSetTmp == "Jp") LanguageSet = "Jp";
                }

                // Must run before the first OnGUI pass, because the config pages and settings menu
                // draw these textures without null checks.
                SetTex (LanguageSet);

                float LCDProporsion = (float)sh/(float)sw;

                // Example for 768x1024: 1024 - 345.6 = 678.4, times 0.8 gives 542. Ratios from 1.3
                // to 1.4 use the same formula. Others, such as 640x1136 (ratio 1.775), get 1136 -
                // 288 - 160 = 688.
                if ((sw == 768) && (sh == 1024)) MainBottonHeight = (int)((sh-(sw*0.45f))*0.8f);
                else if ((LCDProporsion >= 1.3f) && (LCDProporsion <= 1.4f)) MainBottonHeight = (int)((sh-(sw*0.45f))*0.8f);
                else MainBottonHeight = (int)(sh-(sw*0.45f)-160);

                Debug.Log("sw <" + sw + ">    sh <" + sh + ">     sh/sw ==> " + LCDProporsion);
        }


        public void OnGUI()
        {
                // GUI skin
                if(customSkin) GUI.skin = customSkin;
                
                //////////////////////////////////////////////
                // メインパレット
                //////////////////////////////////////////////

                // 操作ボタン
                if (StartOrStop == true)
                {
                        // The main buttons are skipped while any overlay is open, because the
                        // overlays are drawn later over the same screen area.
                        if ((ConfigON == false) && (InfoON == false) && (SettingMaingON == false))
                        {
                                // The button is a square 0.45 of the screen width, centred
                                // horizontally; for example, sw 640 gives x 176 and size 288.
                                if(GUI.Button (new Rect ((sw-(sw*0.45f))*0.5f,MainBottonHeight,sw*0.45f,sw*0.45f)," ","BtStart")){
                                                SendMessage("WanpopoAnimPlay", SendMessageOptions.DontRequireReceiver);
                                                // A timer counts as set if either timer string is
                                                // not "--".
                                                if (textTimerTime == "--" && textTimerNum == "--") TimerON = false; else TimerON = true;
                                                StartOrStop = false;
                                                SendMessage("ChangeWanpopoTexStart", SendMessageOptions.DontRequireReceiver);
                                }

                                // Top-right corner, inset a quarter unit; the Info button mirrors
                                // it at the top left.
                                if(GUI.Button (new Rect (sw-(UnitSize*1.25f),UnitSize*0.25f,UnitSize,UnitSize)," ","ConfigButton")){
                                        SettingMaingON = true;
                                }

                                if(GUI.Button (new Rect (UnitSize*0.25f,UnitSize*0.25f,UnitSize,UnitSize)," ","Info")){
                                        InfoON = true;
                                        if (LanguageSet == "Jp")
                                                SendMessage("appC_Start_iOS", SendMessageOptions.DontRequireReceiver);
                                }
                        }
                }else{
                        // GUI.Button is the last operand, so short-circuiting keeps the pause
                        // button from even being drawn while stopped or paused.
                        if((StopON == false) && (PauseON == false) && (GUI.Button (new Rect ((sw-(sw*0.45f))*0.5f,MainBottonHeight,sw*0.45f,sw*0.45f)," ","BtPause"))){
                                PauseON = true;
                                // Time is slowed to near zero rather than 0; both Resume and Stop
                                // set it back to 1.
                                Time.timeScale = 0.00001f ;
                        }

                        if ((StopON == false) && (PauseON == true))
                        {
                                // Two buttons share the row with equal gaps of (sw - 2*0.45sw)/3.
                                // For sw 640 the gap is 21.3, so Resume sits at x 21.3 and Stop at
                                // 2*21.3 + 288 = 330.7.
                                if(GUI.Button (new Rect ((sw-(sw*0.45f)*2)/3,MainBottonHeight,sw*0.45f,sw*0.45f)," ","BtStart")){
                                        Time.timeScale = 1f ;
                                        PauseON = false;
                                }

                                // Stop returns to the idle screen: time is restored, PauseON is
                                // cleared and StartOrStop is set back to true.
                                if(GUI.Button (new Rect ((sw-(sw*0.45f)*2)/3*2+(sw*0.45f),MainBottonHeight,sw*0.45f,sw*0.45f)," ","BtStop")){
                                        Time.timeScale = 1f ;
                                        SendMessage("WanpopoAnimStop", SendMessageOptions.DontRequireReceiver);
                                        StartOrStop = true;
                                        SendMessage("ChangeWanpopoTexReset", SendMessageOptions.DontRequireReceiver);
                                        PauseON = false;
                                }
                        }

                        Debug.Log("TimerON B ===>  " + TimerON);
                        // Mainus and Plus only appear when no timer is set, so a timed run cannot
                        // be changed by them.
                        if (TimerON == false){
                                if(GUI.Button (new Rect (UnitSize*0.25f,UnitSize*0.25f,UnitSize,UnitSize)," ","Mainus")){
                                        SendMessage("WanpopoAnimMainus", SendMessageOptions.DontRequireReceiver);
                                }

                                if(GUI.Button (new Rect (sw-(UnitSize*1.25f),UnitSize*0.25f,UnitSize,UnitSize)," ","Plus")){
                                        SendMessage("WanpopoAnimPlus", SendMessageOptions.DontRequireReceiver);
                                }
                        }



                        
                }

                //////////////////////////////////////////////
                // 設定モード
                //////////////////////////////////////////////
                if (ConfigON == true)
                {
                        // Every config page draws on this paper and background. The 1.5523013
                        // width factor also sets the vertical layout of the pages below; for sw
                        // 640 the background is 993.5 tall.
                        GUI.DrawTexture (new Rect (0,0,sw,sh), PaperTex);
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigBGTex);
                        // The OK button sits top-right, 0.9 units square with a 0.09-unit margin.
                        // The info and settings screens reuse the same Rect.
                        if(GUI.Button (new Rect (sw-(UnitSize*0.9f*1.1f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","OK")){
                                // Save before TimerCheck, which reads the timer strings just
                                // saved; both int.Parse calls in the save throw on non-numeric
                                // field text.
                                ConfigSaveData();
                                TimerCheck();

                                InfoON = false;

                                ConfigON = false;
                                ConfigAON = false;
                                ConfigBON = false;
                                ConfigCON = false;

                                ConfigDON = false;

                                // OK leads back to the settings menu, not the main screen.
                                SettingMaingON = true;
                        }
                }

                // The page blocks come after the ConfigON block, so each page texture is drawn
                // over the shared background.
                if (ConfigAON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigMenuTexA);
                        // The same language toggle is repeated on every page and on the settings
                        // menu. It flips between the two values, stores the choice and reloads the
                        // textures at once.
                        if (AndroidCheck == true)
                                if(GUI.Button (new Rect ((sw*0.05f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","LanguageButton")){
                                        if (LanguageSet == "Jp") LanguageSet = "En";
                                        else LanguageSet = "Jp";

                                        // Stored so that Start can restore this choice on the next
                                        // launch on Android.
                                        PlayerPrefs.SetString("LanguageSet",LanguageSet);
                                        SetTex(LanguageSet);
                                }

                        // The fields are buttons styled as text fields, so tapping opens the
                        // keyboard instead of allowing inline editing.
                        GUIStyle buttonStyle = new GUIStyle ("textfield");
                        buttonStyle.alignment = TextAnchor.LowerCenter;

                        if(GUI.Button (new Rect ((sw*0.55f),(sw*1.5523013f*0.25f)-(UnitSize*0.65f),UnitSize*1.8f,UnitSize*0.9f),textBoxTmpo,buttonStyle)){
                                CheckTempo = true;
                                // The number pad limits typing to digits, which int.Parse in
                                // ConfigSaveData relies on.
                                keyboard = iPhoneKeyboard.Open (textBoxTmpo, iPhoneKeyboardType.NumberPad);
                        }

                        if(GUI.Button (new Rect ((sw*0.55f),(sw*1.5523013f*0.485f)-(UnitSize*0.65f),UnitSize*1.8f,UnitSize*0.9f),textBoxHaku,buttonStyle)){
                                CheckHaku = true;
                                keyboard = iPhoneKeyboard.Open (textBoxHaku, iPhoneKeyboardType.NumberPad);
                        }

                        // Keyboard text replaces whichever field opened it, unless it is empty; the
                        // flag is cleared so a finished keyboard is not applied twice.
                        if(keyboard != null && keyboard.done){
                                if(CheckTempo == true){
                                        // An empty result is ignored, and the field keeps its
                                        // previous value.
                                        if (keyboard.text != "") textBoxTmpo = keyboard.text;
                                        CheckTempo = false;
                                }
                                else if(CheckHaku == true){
                                        if (keyboard.text != "") textBoxHaku = keyboard.text;
                                        CheckHaku = false;
                                }
                        }
                }


                if (ConfigBON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigMenuTexB);
                        if (AndroidCheck == true)
                                if(GUI.Button (new Rect ((sw*0.05f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","LanguageButton")){
                                        if (LanguageSet == "Jp") LanguageSet = "En";
                                        else LanguageSet = "Jp";

                                        PlayerPrefs.SetString("LanguageSet",LanguageSet);
                                        SetTex(LanguageSet);
                                }


                        // Buttons inside the group use coordinates relative to this origin, and
                        // EndGroup must follow before the absolute Rects below.
                        GUI.BeginGroup (new Rect ((sw*0.0475f),((sw*1.5523013f*0.395f)-(UnitSize*0.65f)),sw,sh));


                        // A tenth of 0.9 of the width, so five buttons two cells wide fill 0.9sw.
                        // For sw 640 each one is 115.2 by 57.6.
                        float TimerGridWidth = sw*0.9f/5/2;

                        if (GUI.Button (new Rect (0, 0,TimerGridWidth*2 ,TimerGridWidth)," ","Time1")){
                                // Each preset stores 60 times the number in its style name (Time3
                                // gives "180") and clears the count mode, since only one mode may
                                // hold a value.
                                textTimerTime = "60";
                                CheckTimerTime = true;

                                CheckTimerNum = false;
                                textTimerNum = "--";
                        }
                        if (GUI.Button (new Rect (TimerGridWidth*2, 0,TimerGridWidth*2 ,TimerGridWidth)," ","Time3")){
                                textTimerTime = "180";
                                CheckTimerTime = true;

                                CheckTimerNum = false;
                                textTimerNum = "--";
                        }
                        if (GUI.Button (new Rect (TimerGridWidth*4, 0,TimerGridWidth*2 ,TimerGridWidth)," ","Time5")){
                                textTimerTime = "300";
                                CheckTimerTime = true;

                                CheckTimerNum = false;
                                textTimerNum = "--";
                        }
                        if (GUI.Button (new Rect (TimerGridWidth*6, 0,TimerGridWidth*2 ,TimerGridWidth)," ","Time10")){
                                textTimerTime = "600";
                                CheckTimerTime = true;

                                CheckTimerNum = false;
                                textTimerNum = "--";
                        }
                        if (GUI.Button (new Rect (TimerGridWidth*8, 0,TimerGridWidth*2 ,TimerGridWidth)," ","Time15")){
                                textTimerTime = "900";
                                CheckTimerTime = true;

                                CheckTimerNum = false;
                                textTimerNum = "--";
                        }

                        GUI.EndGroup(); 



                        // The red mark goes on the time row, the count row or the off row,
                        // depending on which mode is set. It is drawn before the plain marks at
                        // the same Rects, so those draw over it.
                        if (CheckTimerTime == true) GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.245f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTexRed);
                        if (CheckTimerNum == true) GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.475f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTexRed);
                        if ((CheckTimerTime == false) && (CheckTimerNum == false)) GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.64f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTexRed);

                        GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.245f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTex);
                        GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.475f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTex);
                        GUI.DrawTexture (new Rect ((sw*0.05f),(sw*1.5523013f*0.64f)-(UnitSize*0.65f/2),sw*0.075f,sw*0.075f), MaruTex);

                        // OFF clears both modes, which leaves the red mark on the bottom row.
                        if(GUI.Button (new Rect ((sw*0.6f),(sw*1.5523013f*0.6f)-(UnitSize*0.65f/2),UnitSize*2*0.85f,UnitSize*0.85f)," ","OFFbutton")){
                                textTimerTime = "--";
                                textTimerNum = "--";
                                CheckTimerTime = false;
                                CheckTimerNum = false;
                        }


                        GUIStyle buttonStyle = new GUIStyle ("textfield");
                        buttonStyle.alignment = TextAnchor.LowerCenter;

                        // Tapping a field selects its mode at once, even before any number is
                        // typed.
                        if(GUI.Button (new Rect ((sw*0.49f),(sw*1.5523013f*0.25f)-(UnitSize*0.65f),UnitSize*1.8f,UnitSize*0.9f),textTimerTime,buttonStyle)){
                                CheckTimerTime = true;
                                CheckTimerNum = false;

                                keyboardCheck = true;
                                keyboard = iPhoneKeyboard.Open (textTimerTime, iPhoneKeyboardType.NumberPad);
                        }

                        if(GUI.Button (new Rect ((sw*0.49f),(sw*1.5523013f*0.486f)-(UnitSize*0.65f),UnitSize*1.8f,UnitSize*0.9f),textTimerNum,buttonStyle)){
                                CheckTimerNum = true;
                                CheckTimerTime = false;

                                keyboardCheck = true;
                                keyboard = iPhoneKeyboard.Open (textTimerNum, iPhoneKeyboardType.NumberPad);
                        }

                        // The result applies only to the mode chosen when the keyboard opened, and
                        // keyboardCheck keeps it from applying again on later frames.
                        if(keyboard != null && keyboard.done == true)
                                if(keyboardCheck == true){
                                        keyboardCheck = false;
                                        if(CheckTimerTime == true){
                                                textTimerTime = keyboard.text;

                                                // Entering 0, or nothing, turns that timer mode off;
                                                // any other value clears the other mode.
                                                if (textTimerTime == "0" || textTimerTime == "") 
                                                {
                                                        textTimerTime = "--";
                                                        CheckTimerTime = false;
                                                }
                                                else textTimerNum = "--";
                                        }
                                        else if(CheckTimerNum == true){
                                                // A count entry mirrors a time entry: a zero or
                                                // empty entry turns this mode off, and any other
                                                // value resets the time to "--".
                                                textTimerNum = keyboard.text;

                                                if (textTimerNum == "0" || textTimerNum == "") 
                                                {
                                                        textTimerNum = "--";
                                                        CheckTimerNum = false;
                                                }
                                                else textTimerTime = "--";
                                        }
                                }
                }

                if (ConfigCON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigMenuTexC);

                        if (AndroidCheck == true)
                                if(GUI.Button (new Rect ((sw*0.05f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","LanguageButton")){
                                        if (LanguageSet == "Jp") LanguageSet = "En";
                                        else LanguageSet = "Jp";

                                        PlayerPrefs.SetString("LanguageSet",LanguageSet);
                                        SetTex(LanguageSet);
                                }

               
                        // The toolbar returns the newly chosen index on every pass, so SoundType
                        // follows the last tap.
                        SoundType = GUI.Toolbar (new Rect (UnitSize/2, UnitSize*2.15f, sw-UnitSize, UnitSize), SoundType, textSoundTypeStrings ,"ToolbarButton");

                        SliderValue = GUI.HorizontalSlider(new Rect((UnitSize/2), (UnitSize*4.75f), (sw-UnitSize), (sw-UnitSize)), SliderValue, 0.0f, 10.0f);
                        // The volume changes live while dragging, so 7.5 gives 0.75. The slider
                        // value is stored only when OK runs ConfigSaveData.
                        AudioListener.volume = SliderValue/10;
                }

                if (ConfigDON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigMenuTexD);
                        if (AndroidCheck == true)
                                if(GUI.Button (new Rect ((sw*0.05f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","LanguageButton")){
                                        if (LanguageSet == "Jp") LanguageSet = "En";
                                        else LanguageSet = "Jp";

                                        PlayerPrefs.SetString("LanguageSet",LanguageSet);
                                        SetTex(LanguageSet);
                                }

                                // Three columns give two rows, each 0.24 of the width tall.
                                AnimMode = GUI.SelectionGrid (new Rect ((sw*0.05f),(sw*1.5523013f*0.275f)-(UnitSize*0.65f/2),sw*0.9f,UnitSize*2*1.2f), AnimMode, textAnimModeStrings, 3 ,"ToolbarButton");
                                // For sw 640 the first cell spans x 32 to 224. This image spans x
                                // 41.6 to 214.4 and starts 0.054sw below the grid top, so it lies
                                // within that cell, whose label is blank.
                                GUI.DrawTexture (new Rect ((sw*0.065f),(sw*1.5523013f*0.31f)-(UnitSize*0.65f/2),sw*0.270f,sw*0.270f/2), RandomTex);

                        // Reset deletes every PlayerPrefs key, including the stored language and
                        // the "iAdCheck" flag read by AdMobCtl, and then quits.
                        if(GUI.Button (new Rect ((sw-UnitSize*2)/2,(sw*1.5523013f*0.65f)-(UnitSize*0.65f/2),UnitSize*2,UnitSize)," ","Reset")){
                                PlayerPrefs.DeleteAll();
                                Application.Quit();
                        }
                }

                //////////////////////////////////////////////
                // インフォメーション
                //////////////////////////////////////////////
                if (InfoON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,sh), PaperTex);
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigBGTex);
                        // Closing info clears every overlay flag, which returns to the main
                        // screen.
                        if(GUI.Button (new Rect (sw-(UnitSize*0.9f*1.1f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","OK")){
                                InfoON = false;

                                ConfigON = false;
                                ConfigAON = false;
                                ConfigBON = false;
                                ConfigCON = false;

                                ConfigDON = false;

                        }


                        // Three icons with four equal gaps of (sw - 3U)/4. For sw 640 the gap is
                        // 64, so x is 64, 256 and 448. On Android only the middle slot is used.
                        int iSize = UnitSize;

                        if (SystemInfo.operatingSystem.Contains("Android"))
                        {
                                if(GUI.Button (new Rect ((sw-iSize*3)/4*2+iSize,(sh*0.4f)-74,iSize,iSize)," ","IconWanpopo")){
                                        Application.OpenURL("https://store.example/apps/reversi-android");
                                }
                        }else{
                                if(GUI.Button (new Rect ((sw-iSize*3)/4,(sh*0.4f)-74,iSize,iSize)," ","IconWanpopo")){
                                        Application.OpenURL("https://store.example/apps/reversi-ios");
                                }
                                if(GUI.Button (new Rect ((sw-iSize*3)/4*2+iSize,(sh*0.4f)-74,iSize,iSize)," ","IconObterio")){
                                        Application.OpenURL("https://store.example/apps/calendar-ios");
                                }
                                if(GUI.Button (new Rect ((sw-iSize*3)/4*3+iSize*2,(sh*0.4f)-74,iSize,iSize)," ","IconPink")){
                                        Application.OpenURL("https://store.example/apps/soft-ios");
                                }
                        }
                }

                if (SettingMaingON == true)
                {
                        GUI.DrawTexture (new Rect (0,0,sw,sh), PaperTex);
                        GUI.DrawTexture (new Rect (0,0,sw,(sw*1.5523013f)), ConfigBGTex);

                        // The title image is two units wide, centred horizontally, a quarter unit
                        // from the top.
                        GUI.DrawTexture (new Rect ((sw-UnitSize*2)/2,(UnitSize/4),UnitSize*2,(UnitSize/2)),SettingText);

                        if (AndroidCheck == true)
                                if(GUI.Button (new Rect ((sw*0.05f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","LanguageButton")){
                                        if (LanguageSet == "Jp") LanguageSet = "En";
                                        else LanguageSet = "Jp";

                                        PlayerPrefs.SetString("LanguageSet",LanguageSet);
                                        SetTex(LanguageSet);
                                }


                        // OK here returns to the main screen, since no other overlay flag is set
                        // while the menu shows.
                        if(GUI.Button (new Rect ((sw-UnitSize*0.9f*1.1f),UnitSize*0.9f* 0.1f,UnitSize*0.9f,UnitSize*0.9f)," ","OK")){
                                SettingMaingON = false;
                        }



                        // The part before /5 is integer arithmetic, so it truncates. For sh 1136
                        // and U 128, 444/5 gives 88, times 0.8 gives 70.4. The four buttons then
                        // sit at y 198.4, 396.8, 595.2 and 793.6.
                        float iMainSpace = (sh-180-(UnitSize*4))/5*0.8f;

                        if(GUI.Button (new Rect ((sw-(UnitSize*4))*0.5f,iMainSpace+(UnitSize*1),UnitSize*4,UnitSize)," ","MainSettingTempo")){
                                // Each menu button loads the saved values first, so the page opens
                                // with stored data rather than unsaved edits from an earlier
                                // visit.
                                ConfigLoadData();
                                ConfigON = true;
                                ConfigAON = true;
                                SettingMaingON = false;
                        }
                        if(GUI.Button (new Rect ((sw-(UnitSize*4))*0.5f,(iMainSpace*2)+(UnitSize*1)+(UnitSize*1),UnitSize*4,UnitSize)," ","MainSettingTimer")){
                                ConfigLoadData();
                                ConfigON = true;
                                ConfigBON = true;
                                SettingMaingON = false;
                        }
                        if(GUI.Button (new Rect ((sw-(UnitSize*4))*0.5f,(iMainSpace*3)+(UnitSize*1)+(UnitSize*2),UnitSize*4,UnitSize)," ","MainSettingSound")){
                                ConfigLoadData();
                                ConfigON = true;
                                ConfigCON = true;
                                SettingMaingON = false;
                        }
                        if(GUI.Button (new Rect ((sw-(UnitSize*4))*0.5f,(iMainSpace*4)+(UnitSize*1)+(UnitSize*3),UnitSize*4,UnitSize)," ","MainSettingEtc")){
                                ConfigLoadData();
                                ConfigON = true;
                                ConfigDON = true;
                                SettingMaingON = false;
                        }

                }


        }


        /// <summary>
        /// A time setting takes priority over a count. TimerON stays false only when both strings
        /// are "--", and "--" itself is never parsed.
        /// </summary>
        public void TimerCheck()
        {
                int iTmp;
                if (textTimerTime != "--")
                {
                        TimerON = true;
                        iTmp = int.Parse(textTimerTime);
                        SendMessage("TimerTimeSet", iTmp);
                }
                else if (textTimerNum != "--")
                {
                        TimerON = true;
                        iTmp = int.Parse(textTimerNum);
                        SendMessage("TimerNumSet", iTmp);
                }
                else TimerON = false;
        }

        /// <summary>
        /// Each call flips StopON. While it is set, the pause, resume and stop buttons are hidden.
        /// </summary>
        public void StopButtonON()
        {
                if (StopON) StopON =false; else if (!StopON) StopON = true;
        }

        /// <summary>
        /// Puts the main screen back to idle without touching PauseON or Time.timeScale.
        /// </summary>
        public void StartButtonON()
        {
                StartOrStop = true;
        }


        /// <summary>
        /// Writes every config field to PlayerPrefs. Also copies the tempo into SpeedTextObj, which
        /// is where ConfigLoadData reads it back from.
        /// </summary>
        public void ConfigSaveData()
        {
                PlayerPrefs.SetInt("FirstCheck",1);

                int iTmp;
                // Throws on empty or non-digit text; in that case nothing after this line is
                // saved.
                iTmp = int.Parse(textBoxTmpo);
                PlayerPrefs.SetInt("Tempo",iTmp);
                iTmp = int.Parse(textBoxHaku);
                PlayerPrefs.SetInt("Haku",iTmp);

                string sTmp = string.Empty + textBoxTmpo;
                SpeedTextObj.text= sTmp;

                PlayerPrefs.SetFloat("SoundValue",SliderValue);
                PlayerPrefs.SetString("textTimerTime",textTimerTime);
                PlayerPrefs.SetString("textTimerNum",textTimerNum);

                PlayerPrefs.SetInt("SoundType",SoundType);
                PlayerPrefs.SetInt("FlashMode",FlashMode);

                PlayerPrefs.SetInt("AnimMode",AnimMode);

                // Tells other behaviours on this GameObject about the new animation mode, right
                // after it has been stored.
                SendMessage("SetAnimMode",AnimMode);
        }
        /// <summary>
        /// Refills the config fields. The tempo comes from SpeedTextObj's text rather than
        /// PlayerPrefs, and a missing Haku key shows as "0".
        /// </summary>
        public void ConfigLoadData()
        {
                textBoxTmpo = SpeedTextObj.text;
                textBoxHaku = string.Empty + PlayerPrefs.GetInt("Haku");

                SliderValue = PlayerPrefs.GetFloat("SoundValue");

                textTimerTime = PlayerPrefs.GetString("textTimerTime");
                textTimerNum = PlayerPrefs.GetString("textTimerNum");

                // The mode flags are derived from the strings so that the red mark points at the
                // stored mode when the timer page opens.
                if (textTimerTime != "--") CheckTimerTime = true; else CheckTimerTime = false;
                if (textTimerNum != "--") CheckTimerNum = true; else CheckTimerNum = false;

                Debug.Log("textTimerTime ==> " + CheckTimerTime + textTimerTime + "          textTimerNum ==> " + CheckTimerNum + textTimerNum);

                SoundType = PlayerPrefs.GetInt("SoundType");
                FlashMode = PlayerPrefs.GetInt("FlashMode");
                AnimMode = PlayerPrefs.GetInt("AnimMode");

                Debug.Log("SaveDataAAAAAAA    " + textBoxHaku);
        }

        /// <summary>
        /// Lets outside code set TimerON directly, which decides whether Mainus and Plus are shown
        /// while running.
        /// </summary>
        public void TimerONCheckGUI(bool TimerCheckTmp)
        {
                TimerON = TimerCheckTmp;
        }

        /// <summary>
        /// Expects at least two entries, with the time string first and the count string second.
        /// </summary>
        public void textTimerSetGUI(string[] textTimerTimeTmp)
        {
                textTimerTime = textTimerTimeTmp[0];
                textTimerNum = textTimerTimeTmp[1];

                Debug.Log("textTimerTimeTmp" + textTimerTimeTmp[0] +textTimerTimeTmp[1]);
        }


        /// <summary>
        /// "Jp" loads the Japanese set; any other value loads the English set.
        /// </summary>
        public void SetTex(string LanguageTmp)
        {

                if (LanguageTmp == "Jp"){
                        ConfigMenuTexA   = Resources.Load("GUI/ConfigMenuA_JP") as Texture2D;
                        ConfigMenuTexB   = Resources.Load("GUI/ConfigMenuB_JP") as Texture2D;
                        ConfigMenuTexC   = Resources.Load("GUI/ConfigMenuC_JP") as Texture2D;
                        ConfigMenuTexD   = Resources.Load("GUI/ConfigMenuD_JP") as Texture2D;

                        SettingText   = Resources.Load("GUI/Settings_JP") as Texture2D;
                        RandomTex   = Resources.Load("GUI/Random_JP") as Texture2D;
                }else{
                        ConfigMenuTexA   = Resources.Load("GUI/ConfigMenuA_En") as Texture2D;
                        ConfigMenuTexB   = Resources.Load("GUI/ConfigMenuB_En") as Texture2D;
                        ConfigMenuTexC   = Resources.Load("GUI/ConfigMenuC_En") as Texture2D;
                        ConfigMenuTexD   = Resources.Load("GUI/ConfigMenuD_En") as Texture2D;

                        SettingText   = Resources.Load("GUI/Settings") as Texture2D;
                        RandomTex   = Resources.Load("GUI/Random_En") as Texture2D;
                }
        }
}
