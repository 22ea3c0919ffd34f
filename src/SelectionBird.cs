/*
 * Bird selection menu: Start shows one ad, caches the screen size, builds four bird rectangles and
 * loads textures into the public styles. OnGUI then draws the bird boxes with clickable buttons
 * over them, and loads a bird's scene when the stored level value meets that bird's threshold.
 * Lock icons cover birds below their threshold. Start must run before OnGUI because the rectangles
 * and level value are set there.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
public class SelectionBird : MonoBehaviour {
	int w;
	int h;
	public Texture2D BG;
	public GUIStyle PlayHide,Play,Duck,Pigeon,Seagull,Crow,mLockStyle;
	Rect DuckRect,PigeonRect,CrowRect,SeagullRect,PlayRect;
	public Texture2D Tittle,LoadingTex;
	Texture2D  Bird;
	bool Loading;
	bool playCheck;
	string levelName;
	public GUISkin guiSkin;
	public AudioClip playClickSound;
    private int highest_level_achieved;
    public Texture2D backBtn;
	void Start(){
        PlayerPrefs.SetInt("Level",5);
        // Unity Ads is used when an ad is ready; otherwise the AdMob interstitial call on
        // Adds.instance runs, so only one of the two is called.
        if (Advertisement.IsReady()){
            Advertisement.Show();
        }
        else{
            Adds.instance.ShowAdmobInterstitialAd();
        }
        w = Screen.width;
		h = Screen.height;
		levelName="Duck";
		playCheck = false;
		Loading = false;
        // This reads back the 5 written above, so with the shown code every threshold below (2, 3
        // and 4) passes and no lock icon is drawn.
        highest_level_achieved = PlayerPrefs.GetInt("Level");
        //Assign the rect width and height
        DuckRect = new Rect (w * 0.11f, h * 0.13f, w * 0.23f, w * 0.2f);	
		PigeonRect = new Rect (w * 0.48f, h * 0.12f, w * 0.23f, w * 0.2f);
		SeagullRect = new Rect (w * 0.33f, h * 0.5f, w * 0.23f, w * 0.2f);
		CrowRect = new Rect (w * 0.7f, h * 0.5f, w * 0.23f, w * 0.2f);
		// The same texture goes into normal, hover and active, so a bird looks the same when
		// hovered or pressed; a missing resource leaves the background null.
		Duck.normal.background = Resources.Load ("Bird Selection/duck-08") as Texture2D;
		Duck.hover.background = Resources.Load ("Bird Selection/duck-08") as Texture2D;
		Duck.active.background = Resources.Load ("Bird Selection/duck-08") as Texture2D;
		Pigeon.normal.background = Resources.Load ("Bird Selection/pigeon-08") as Texture2D;
		Pigeon.hover.background = Resources.Load ("Bird Selection/pigeon-08") as Texture2D;
		Pigeon.active.background = Resources.Load ("Bird Selection/pigeon-08") as Texture2D;
		Crow.normal.background = Resources.Load ("Bird Selection/crow-08") as Texture2D;
		Crow.hover.background = Resources.Load ("Bird Selection/crow-08") as Texture2D;
		Crow.active.background = Resources.Load ("Bird Selection/crow-08") as Texture2D;
		Seagull.normal.background = Resources.Load ("Bird Selection/seagull-08") as Texture2D;
		Seagull.hover.background = Resources.Load ("Bird Selection/seagull-08") as Texture2D;
		Seagull.active.background = Resources.Load ("Bird Selection/seagull-08") as Texture2D;
		Play.normal.background = Resources.Load ("Playy") as Texture2D;
		Play.hover.background = Resources.Load ("Playy") as Texture2D;
		Play.active.background = Resources.Load ("Playy") as Texture2D;
        
		mLockStyle.normal.background = Resources.Load ("Bird Selection/lock") as Texture2D;
		PlayHide.normal.background  = Resources.Load ("Play_locked") as Texture2D;
	}


	/// <summary>
	/// Boxes are drawn first and buttons after them on the same rectangles, so the buttons take the
	/// clicks; lock icons and the loading texture come last so they paint on top.
	/// </summary>
	void OnGUI(){
		GUI.DrawTexture (new Rect (0, 0, w, h), BG);		
		GUI.Box(DuckRect, string.Empty, Duck);
		GUI.Box (PigeonRect, string.Empty, Pigeon);
		GUI.Box (SeagullRect, string.Empty, Seagull);
		GUI.Box (CrowRect, string.Empty, Crow);
			// Duck has no threshold check, so its scene loads on every click.
			if (GUI.Button (DuckRect, Bird, guiSkin.customStyles [0])) {
            print("weapon " + PlayerPrefs.GetString("Player"));

            AudioSource.PlayClipAtPoint (playClickSound, transform.position);
				Loading = true;
                    levelName="Duck";
				Application.LoadLevel(levelName);
				print("ducksniper");
			}

			if (GUI.Button (PigeonRect,Bird, guiSkin.customStyles [0])) {
				AudioSource.PlayClipAtPoint (playClickSound, transform.position);
				// A click below the threshold still plays the sound but leaves Loading false and
				// the scene unchanged.
				if(highest_level_achieved >= 2)
				{
                    Loading = true;
                    levelName = "Pigeon";
                    Application.LoadLevel(levelName);
				}

			}
			if (GUI.Button (SeagullRect,Bird, guiSkin.customStyles [0])) {
				AudioSource.PlayClipAtPoint (playClickSound, transform.position);
				if(highest_level_achieved >= 3)
				{
                    Loading = true;
					levelName = "Seagull";
                    Application.LoadLevel(levelName);
				}
			}
			if (GUI.Button (CrowRect,Bird, guiSkin.customStyles [0])) {
				AudioSource.PlayClipAtPoint (playClickSound, transform.position);
				if(highest_level_achieved >= 4)
				{
                    Loading = true;
					levelName = "Crow";
                    Application.LoadLevel(levelName);
				}
			}    

        // Uses Screen size on each call rather than the w and h cached in Start.
        if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.68f, Screen.width * 0.15f, Screen.height * 0.15f), backBtn, guiSkin.customStyles[0]))
        {
            Application.LoadLevel("MainMenu");

        }
        // Each lock sits over its bird's box: the pigeon lock at x 0.64w lies inside PigeonRect's
        // span of 0.48w to 0.71w.
        if(highest_level_achieved<2)
		GUI.Box (new Rect (w*0.64f,h*0.35f,w*0.08f,w*0.08f),string.Empty,mLockStyle);
		if(highest_level_achieved<3)
		GUI.Box (new Rect (w*0.33f,h*0.69f,w*0.08f,w*0.08f),string.Empty,mLockStyle);
		if(highest_level_achieved<4)
		GUI.Box (new Rect (w*0.7f,h*0.69f,w*0.08f,w*0.08f),string.Empty,mLockStyle);
		if(Loading == true)
			GUI.DrawTexture(new Rect(w * 0.75f, h * 0.4f, w *0.23f, h * 0.08f),LoadingTex);
	}

	IEnumerator showLoadingLevels()
	{
        yield return new WaitForSeconds (5);
		
	}


}
