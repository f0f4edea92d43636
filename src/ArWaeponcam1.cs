/*
 * Runs an army and weapon preview screen drawn with immediate-mode GUI. Start hides every preview
 * object, then OnGUI draws a panel texture on the right and a column of image-only buttons over
 * it. Each preview button shows one of Heli, Jeeps, gunEnemy, RifleEnemy or FlameThrougherEnemy
 * and hides the other five of that group. The back button returns to mainCam, hides both preview
 * cameras and hides all nine preview objects. A click sound plays only when the SoundOn preference
 * holds the string True.
 */
using UnityEngine;

public class ArWaeponcam1 : MonoBehaviour {
	public Texture armywepanmain;
	public GUISkin mySkin;
	private float SW,SH;
	public AudioClip buttonClick;
	public GameObject mainCam;
	public GameObject ArmyCam;
	public GameObject weaponCam;
	public GameObject ArmyCamera;
	public GameObject Heli;
	public GameObject Perashoot;
	public GameObject Jeeps;
	public GameObject Rocket;
	public GameObject Gun;
	public GameObject AK;
	public GameObject gunEnemy;
	public GameObject FlameThrougherEnemy;
	public GameObject RifleEnemy;

	
	public void Awake()
	{
		// Screen size is read once when the component wakes, so the back and preview button
		// rects keep that size if the window is resized later.
		SW = Screen.width;
		SH = Screen.height;
		
	}
	public void Start () {
		Heli.SetActive(false);
		Perashoot.SetActive(false);
		Jeeps.SetActive(false);
		AK.SetActive(false);
		Gun.SetActive(false);
		Rocket.SetActive(false);
		gunEnemy.SetActive(false);
		FlameThrougherEnemy.SetActive(false);
		RifleEnemy.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () {

	}
	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only for the click event,
	/// so each branch runs once per press.
	/// </summary>
	public void OnGUI () {
				// The panel uses the live screen size on every call: at 1920x1080 it spans x
				// 1305.6 to 1881.6 and y 54 to 1026.
				GUI.DrawTexture(new Rect(Screen.width*.68f,Screen.height*.05f,Screen.width*.30f,Screen.height*.90f),armywepanmain);
				// Button sizes come from screen height, so each button is 0.3 by 0.1 of the
				// height; at 1920x1080 this one sits at (192, 108) and measures 324 by 108.
				if (GUI.Button(new Rect(SW*.1f, SH*.1f,SH*.3f,SH*.1f), "", mySkin.customStyles[6])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
				audio.PlayOneShot(buttonClick, 2.0F);}
				mainCam.SetActive(true);
				weaponCam.SetActive(false);
				ArmyCam.SetActive(false);
				Heli.SetActive(false);
				Perashoot.SetActive(false);
				Jeeps.SetActive(false);
				AK.SetActive(false);
				Gun.SetActive(false);
				Rocket.SetActive(false);
				gunEnemy.SetActive(false);
				FlameThrougherEnemy.SetActive(false);
				RifleEnemy.SetActive(false);
				}
				// The preview buttons alternate between 0.71 and 0.81 of the width and step down
				// by 0.1 of the height, from 0.25 to 0.65.
				if (GUI.Button(new Rect(SW*0.71f,SH*0.25f, SH*0.3f, SH*0.1f), "", mySkin.customStyles[0])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
				audio.PlayOneShot(buttonClick, 2.0F);}
				// The preview buttons leave AK, Gun and Rocket as they are; only Start and the
				// back button hide them.
				Heli.SetActive(true);
				Perashoot.SetActive(false);
				Jeeps.SetActive(false);
				gunEnemy.SetActive(false);
				FlameThrougherEnemy.SetActive(false);
				RifleEnemy.SetActive(false);
				}
				if (GUI.Button(new Rect(SW*0.81f,SH*0.35f, SH*0.3f, SH*0.1f), "", mySkin.customStyles[1])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
				audio.PlayOneShot(buttonClick, 2.0F);}
				Heli.SetActive(false);
				Perashoot.SetActive(false);
				Jeeps.SetActive(true);
				gunEnemy.SetActive(false);
				FlameThrougherEnemy.SetActive(false);
				RifleEnemy.SetActive(false);
				}
				if (GUI.Button(new Rect(SW*.71f,SH*.45f,SH*.3f,SH*.1f), "", mySkin.customStyles[4])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
				audio.PlayOneShot(buttonClick, 2.0F);}
				Heli.SetActive(false);
				Perashoot.SetActive(false);
				Jeeps.SetActive(false);
					gunEnemy.SetActive(true);
					FlameThrougherEnemy.SetActive(false);
					RifleEnemy.SetActive(false);
				}
				if (GUI.Button(new Rect(SW*.81f,SH*.55f,SH*.3f,SH*.1f), "", mySkin.customStyles[3])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					
					audio.PlayOneShot(buttonClick, 2.0F);
					}
				Heli.SetActive(false);
				Perashoot.SetActive(false);
				Jeeps.SetActive(false);
					gunEnemy.SetActive(false);
					FlameThrougherEnemy.SetActive(false);
					RifleEnemy.SetActive(true);
					
				}
				if (GUI.Button(new Rect(SW*.71f,SH*.65f,SH*.3f,SH*.1f), "", mySkin.customStyles[5])) 
				{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					
					audio.PlayOneShot(buttonClick, 2.0F);}
				Heli.SetActive(false);
				Perashoot.SetActive(false);
				Jeeps.SetActive(false);
					gunEnemy.SetActive(false);
					FlameThrougherEnemy.SetActive(true);
					RifleEnemy.SetActive(false);
				}
			}
}
