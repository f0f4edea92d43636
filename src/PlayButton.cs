/*
 * Draws an IMGUI main menu that switches between a menu screen, a settings dialog and a quit
 * confirmation, chosen each frame by the isQuit and isSetting flags. Music and sound preferences
 * are kept in PlayerPrefs as the strings "True" and "False". Start sets both keys to one of those
 * strings and calls LoadMyResources, which fills the private textures the dialogs draw. The
 * settings dialog flips the stored values, and Update turns the music value into the global
 * listener volume every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayButton : MonoBehaviour {
	private Texture missionBtn;		
		public Texture background;
		public Texture musicOnText;
		public Texture musicOffText;
		private Texture texShare;
		private Texture texApp;
		public Texture texSoundOn;
		public Texture texSoundOff;
		private Texture texQuit;
		private Texture texTryMe;
		public Texture texDialogue;
		private Texture texCancel;
		private Texture texHelp;
		public Texture MainTitle;
		public Texture GameMenuBack;
		public GUISkin mySkin; 
		private float SW;
		private float SH;
		private bool isQuit;
		private bool istexTryMe;
		public bool isSetting;
		public bool isHelp;
	public AudioClip buttonClick;

		private Rect rectTryMe;	
	

	public virtual void Awake()
	{
		// Screen size is read only here, so layouts built from SW and SH keep the Awake-time size,
		// while rectangles built from Screen.width follow the current size.
		SW = Screen.width;
		SH = Screen.height;
		istexTryMe = true;
		// A square whose side is 25.6% of screen height, anchored at the bottom-left. For example,
		// a 1000 px tall screen gives a 256 px side placed at y 744.
		rectTryMe=new Rect(0,(Screen.height)-(Screen.height*0.256f),(Screen.height*0.256f),Screen.height*0.256f);
	}
	
	
	public virtual void onModuleFailedEvent()
	{
		loadDisplayAd();
	}	
	
	public virtual void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAd();	
	}
		
		public virtual  void Start () {
		// PlayerPrefs.GetString returns an empty string for a missing key, so any value other than
		// "False" is stored as "True". On first launch, music and sound therefore both start on.
		if(PlayerPrefs.GetString("MusicOn") == "False")
			{
				PlayerPrefs.SetString("MusicOn","False");
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetString("MusicOn","True");
				PlayerPrefs.Save();
			}
			
			if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				PlayerPrefs.SetString("SoundOn","False");
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetString("SoundOn","True");
				PlayerPrefs.Save();
			}

			LoadMyResources();
		}	
		
		public virtual  void Update () {
			// Escape toggles the flag, so a second press closes the quit dialog again.
			if(Input.GetKeyDown(KeyCode.Escape))
				isQuit =! isQuit;

			// Because Start normalizes the key, one of these two checks always matches. Turning
			// music off therefore mutes the listener on the next frame.
			if(PlayerPrefs.GetString("MusicOn") == "True")	
				AudioListener.volume = 1;
			if(PlayerPrefs.GetString("MusicOn") == "False")	
				AudioListener.volume = 0;

		}
		
		public virtual  void OnGUI () {
		
			GUI.skin = mySkin;		
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),background);
			
			// The quit dialog takes priority over everything else. The menu buttons are drawn only
			// when neither settings nor help is set.
			if(!isQuit)
			{
				if(!isSetting && !isHelp)
				{
					GUI.DrawTexture(new Rect(Screen.width*0.25f,0,Screen.width*0.5f,Screen.height*0.14f),MainTitle);
					GUI.DrawTexture(new Rect(Screen.width*0.68f,Screen.height*0.05f,Screen.width*0.3f,Screen.height*0.9f),GameMenuBack);
						
					// Width and height both scale with SH, which keeps each button at a 3:1 ratio
					// on any screen; only the x position scales with width.
					if(GUI.Button(new Rect(SW*0.06f ,SH*0.47f, SH*0.3f, SH*0.1f),"",mySkin.customStyles[0]))
				{					
					if(PlayerPrefs.GetString("SoundOn") == "True")

						audio.PlayOneShot(buttonClick,2);  
					// The coroutine shows the activity indicator before scene index 3 is loaded.
					StartCoroutine (Load ());

					Application.LoadLevel(3);
					loadDisplayAd();
				}
					

					if(GUI.Button(new Rect(SW*0.06f ,SH*0.65f, SH*0.3f, SH*0.1f),"",mySkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")

						audio.PlayOneShot(buttonClick,2);  
					isSetting = true;
				}
					if(GUI.Button(new Rect(SW*0.06f ,SH*0.8f, SH*0.3f, SH*0.1f),"",mySkin.customStyles[7]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")

						audio.PlayOneShot(buttonClick,2);  
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGameStudio");
				}
				}
				else if(isSetting)
				{
					// setting window
					GUI.DrawTexture(new Rect(SW*0.30f,SH*0.10f,SW*0.3f,SH*0.7f),texDialogue);	
					if(GUI.Button(new Rect(SW*0.568f,SH*0.1f,SW*0.3f,SH*0.3f),texCancel,mySkin.customStyles[2])) // window close
						isSetting = false;
					
					if(PlayerPrefs.GetString("MusicOn") == "True")	
					{
						if(GUI.Button(new Rect(SW*0.38f,SH*0.33f ,SH*0.3f, SH*0.1f),musicOnText,mySkin.customStyles[2]))		
						{
							PlayerPrefs.SetString("MusicOn","False");
							PlayerPrefs.Save();
						}
					}
					else
					{
						if(GUI.Button(new Rect(SW*0.38f,SH*0.33f ,SH*0.3f, SH*0.1f),musicOffText,mySkin.customStyles[2]))
						{
							// This click plays whatever the SoundOn value is.
							audio.PlayOneShot(buttonClick,2);  
							PlayerPrefs.SetString("MusicOn","True");
							PlayerPrefs.Save();
						}
						
					}
				
				
				
					if(PlayerPrefs.GetString("SoundOn") == "True")	
					{
						if(GUI.Button(new Rect(SW*0.38f,SH*0.50f ,SH*0.3f, SH*0.1f),texSoundOn,mySkin.customStyles[2]))		
						{
							PlayerPrefs.SetString("SoundOn","False");
							PlayerPrefs.Save();
						}
					}
					else
					{
						if(GUI.Button(new Rect(SW*0.38f,SH*0.50f ,SH*0.3f, SH*0.1f),texSoundOff,mySkin.customStyles[2]))
						{
							audio.PlayOneShot(buttonClick,2);  
							PlayerPrefs.SetString("SoundOn","True");
							PlayerPrefs.Save();
						}
					}
				}
			}
			else if(isQuit)// quit
			{
				GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f,SW*0.5f,SH*0.421f),texQuit);	

				// Left button quits the application; the right button, at the same height of
				// SH×0.61, only closes the dialog.
				if(GUI.Button(new Rect(SW*0.269f,(SH*0.33f)+(SH*0.28f),SH*0.15f,SH*0.08f),"",mySkin.customStyles[2]))
				{
					Application.Quit();
					loadDisplayAd();
				}
				if(GUI.Button(new Rect(SW*0.65f,(SH*0.33f)+(SH*0.28f),SH*0.15f,SH*0.08f),"",mySkin.customStyles[2]))
					isQuit = false;
			}
		}
		
		public virtual  void LoadMyResources()
		{
			missionBtn = (Texture)Resources.Load("Play", typeof(Texture));
			texShare = (Texture)Resources.Load("Share_Btn", typeof(Texture));		
			texApp = (Texture)Resources.Load("more_apps_btn", typeof(Texture));
			texQuit = (Texture)Resources.Load("texQuit", typeof(Texture));
			texTryMe = (Texture)Resources.Load("texTryMe", typeof(Texture));
			texCancel = (Texture)Resources.Load("cancel", typeof(Texture));
			texHelp = (Texture)Resources.Load("texHelp", typeof(Texture));
		}
		
		public virtual  IEnumerator Load() {
			// Starts the large native indicator; nothing in this method stops it.
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			yield return new WaitForSeconds(0.0f);
		}
	}
