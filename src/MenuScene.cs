/*
 * Draws the main menu with Unity's immediate-mode GUI on a fixed 480 by 800 layout scaled to the
 * screen, plays menu music and creates an ad object at start. Static fields carry state across
 * scene loads: sceneChange marks a pending move to the selection scene so a loading box covers the
 * menu, and isPlayingBtn holds the click-sound mute toggle.
 */
using UnityEngine;

[System.Serializable]
public class MenuScene : MonoBehaviour
{
    [System.NonSerialized]
    public static bool AllowAdd;
    private float originalWidth = 480f;
    private float originalHeight = 800f;
    private Vector3 scale;
    [System.NonSerialized]
    public static bool isPlayingBtn;
    [System.NonSerialized]
    public static int sceneChange;
    public StartUpSoundController_Script startUpSoundController;
    public GUISkin mySkin;
    public GUISkin LoadingSkin;
    public AudioClip clickSoundClip;
    public AudioSource clickSound;
    public bool click;
    [System.NonSerialized]
    public static bool RateUs;
    public AudioClip bgMusic_MenuClip;

    public virtual void Start()
    {
        // A leftover pending-change flag from an earlier visit is cleared so the loading overlay
        // is not drawn over the menu.
        if (sceneChange == 1)
        {
            sceneChange = 0;
        }
        RateUs = false;
        audio.clip = bgMusic_MenuClip;
        audio.Play();
        // Being static, the mute choice outlives scene loads and is reapplied here.
        if (isPlayingBtn) clickSound.volume = 0f;
        GameObject admobInterstitial = new GameObject("Admob");
        admobInterstitial.AddComponent("AdmobInterstitial");
        // GetInt yields 0 for a missing key, so this runs on first launch and stores 1.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            PlayerPrefs.SetInt("sound", 1);
            print("First time Call");
        }
    }
    
     public virtual void Update()
     {
     if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
     }
    
    public virtual void OnGUI()
    {
        // Every rectangle below is in 480 by 800 units; a 960 by 1600 screen gives scale (2, 2),
        // doubling every button.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1f;
        // The saved matrix is restored after drawing so later GUI code is unaffected.
        var svMat = GUI.matrix;
    
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, scale );
        GUI.skin = mySkin;
        GUI.Box(new Rect(0f, 0f, originalWidth, originalHeight), string.Empty);
        //MenuBackGround
        if (RateUs==false)
        {
            if (GUI.Button(new Rect(204f, 540f, 280f, 78f), string.Empty)) {
            
            // Set before loading so the check after the buttons draws the loading box in this same
            // pass.
            sceneChange = 1;
            audio.PlayOneShot(clickSoundClip);
                Application.LoadLevel("Select_Scene");
            }
            if (GUI.Button(new Rect(30f, originalHeight-165f, 83f, 78f), string.Empty, GUI.skin.GetStyle("HighScore"))) {
		    audio.PlayOneShot(clickSoundClip);
			  Application.LoadLevel("HighScore");
			  }
			if(GUI.Button(new Rect(256f, originalHeight-165f, 83f, 78f), string.Empty, GUI.skin.GetStyle("Rate"))) {
                audio.PlayOneShot(clickSoundClip);
			 	Application.OpenURL("https://store.example/apps/details?id=com.example.moto.traffic.racer.bikeracing");
			  }
            if (GUI.Button(new Rect(369f, originalHeight - 165f, 83f, 78f), string.Empty, GUI.skin.GetStyle("MoreGame")))
            {
                audio.PlayOneShot(clickSoundClip);
                Application.OpenURL("https://store.example/apps/developer?id=ExampleStudio+Shooting+And+Racing+Games");
            }
			if(GUI.Button(new Rect(31f, originalHeight-255f, 83f, 78f), string.Empty, GUI.skin.GetStyle("Share"))) {
                Debug.Log("I am share button");
                audio.PlayOneShot(clickSoundClip);
                // Needs a scene object named Share with a CallSharePlug handler.
                GameObject.Find("Share").SendMessage("CallSharePlug");
			  }
		    // A checked toggle means muted; volume changes only when the toggle differs from the
		    // stored flag.
		    if(GUI.Toggle(new Rect(143f, originalHeight-170f, 83f, 83f), isPlayingBtn, string.Empty)) {
            if (!isPlayingBtn)
            {
                isPlayingBtn = true;
                clickSound.volume = 0f;

            }
            } else {
            if (isPlayingBtn)
            {
                isPlayingBtn = false;
                clickSound.volume = 1f;

            }
            }
        }
        if (sceneChange == 1)
        {
            GUI.skin = LoadingSkin;
            GUI.Box(new Rect(0f, 0f, originalWidth, originalHeight), string.Empty);
        }
        GUI.matrix = svMat;
    }
    public virtual void Main()
    {
		
    }
}
