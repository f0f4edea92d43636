/*
 * Each frame checks whether actvateperashootEnemy.isPerashoot is set and no CapsuleColliders
 * remain under both enemy roots, then latches a flag. Once latched, OnGUI saves the level as
 * cleared and draws a panel with three buttons. The buttons reload the current scene, load scene
 * 0, or load scene 2 and request a display ad.
 */
using UnityEngine;

[System.Serializable]
public class GotoNextLevel : MonoBehaviour {
	public GameObject perashootEnemy;
	public GameObject enemiesCamp;
	public Texture NextLevelTexture;
	public AudioClip buttonClick;
	/// <summary>
	/// Cached once in Awake, so button rects keep the startup size while the texture rect reads
	/// Screen on each call.
	/// </summary>
	private float SW;
	private float SH;
	public GUISkin guiskins;
	/// <summary>
	/// Never reset here, so the panel stays until a scene loads.
	/// </summary>
	bool enemiesDied;
	
	public virtual void Awake() {
		SW = Screen.width;
		SH = Screen.height;
	}
	
	public virtual void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	/// <summary>
	/// Section and type are set before loadAd; onModuleFailedEvent reaches the same path.
	/// </summary>
	public virtual void loadDisplayAd() {
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID" ,AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}

	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(actvateperashootEnemy.isPerashoot && enemiesCamp.GetComponentsInChildren<CapsuleCollider>().Length==0 && perashootEnemy.GetComponentsInChildren<CapsuleCollider>().Length==0){	
			enemiesDied=true;
		}
	
	}
	
	public virtual void OnGUI() {
		if(enemiesDied){
			PlayerPrefs.SetString("level1cleared", "true");
			PlayerPrefs.Save();
			GUI.DrawTexture(new Rect(Screen.width*0.68f,Screen.height*0.05f,Screen.width*0.3f,Screen.height*0.9f),NextLevelTexture);
			// Sizes scale with SH only, so on a 1080-high screen each button is 324 by 108 pixels.
			if (GUI.Button(new Rect(SW * 0.71f,SH *0.55f,SH*0.3f,SH*0.1f), "", guiskins.customStyles[0]))
			{ 
				if (PlayerPrefs.GetString("SoundOn") == "True") 
					audio.PlayOneShot(buttonClick, 2f); 
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(SW * 0.81f,SH *0.65f,SH*0.3f,SH*0.1f), "", guiskins.customStyles[1]))
			{ 
				if (PlayerPrefs.GetString("SoundOn") == "True") 
					audio.PlayOneShot(buttonClick, 2f); 
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(SW * 0.71f,SH *0.75f,SH*0.3f,SH*0.1f), "", guiskins.customStyles[2]))
			{ 
				if (PlayerPrefs.GetString("SoundOn") == "True") 
					audio.PlayOneShot(buttonClick, 2f); 
				Application.LoadLevel(2);
				loadDisplayAd();
			}
		}	
	}
}
