/*
 * Sequences the end of a level's vehicle fight. Once no enemy vehicle collider remains, it hides
 * the player's vehicles and starts timed steps with Invoke. At 4 s onPlayer switches the
 * helicopter to its return script and shows the player and enemy camps. At 15 s the enemy
 * helicopter and its camera appear, and the camera is hidden again 0.5 s later. At 24 s the
 * parachute enemies are hidden and their AI scripts are enabled.
 */
using UnityEngine;

public class EnemyCheckKilled: MonoBehaviour 
{	
	public GameObject heliToCampCam;
public HeliAI aicoming;
public HeliAIReturn aiback;
	public StaticEnemyAI ScriptAiPerashootEnemy1;
	public StaticEnemyAI ScriptAiPerashootEnemy2;
	public StaticEnemyAI ScriptAiPerashootEnemy3;

	public GameObject perashootEnemy1;
	public GameObject perashootEnemy2;
	public GameObject perashootEnemy3;
	
	public GameObject EnemyHeliCam1;
	public GameObject EnemyHeli1;
	public GameObject EnemyCamp;
	public GameObject JoyStickText;
	public GameObject JoyStickText1;
		
	public GameObject EnemiesVeh;
	public GameObject EnemiesCamp;
	public bool isEnemyKilled;
	public GameObject PlayerCamp;
	public GameObject PlayerVehcals;	
	public GameObject HeliToCamp;
	public GameObject HeliVehcal;
	
	// Use this for initialization
	void Start () {
		JoyStickText.SetActive(false);
		JoyStickText1.SetActive(false);
		ScriptAiPerashootEnemy1.enabled = false;
		ScriptAiPerashootEnemy2.enabled = false;
		ScriptAiPerashootEnemy3.enabled = false;
		EnemyHeli1.SetActive(false);
		EnemyHeliCam1.SetActive(false);
		EnemyHeli1.SetActive(false);
		JoyStickText.SetActive(false);
		JoyStickText1.SetActive(false);
		HeliToCamp.SetActive(false);
	// Update sets isEnemyKilled only after Start has run, so only a value given before Start, such
	// as from the inspector, runs onPlayer here.
	if(isEnemyKilled){
	Invoke("onPlayer",1);
				
		}
}
	
	



	public void EnemyHeli(){
		EnemyHeli1.SetActive(true);
		EnemyHeliCam1.SetActive(true);
		Invoke("DisactiveCam", 0.5f);
}
public void DisactiveCam(){
		EnemyHeliCam1.SetActive(false);
}
	
	
	// Update is called once per frame
	void Update () {
		//level 1 important after camp kill 
	if(EnemiesVeh.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0  && PlayerVehcals.activeInHierarchy)
		{
			// Hiding PlayerVehcals makes the activeInHierarchy test fail on later frames, so the
			// timers below are queued only once.
			PlayerVehcals.SetActive(false);	
			print("level 1 enemies dead");
			isEnemyKilled = true;
			HeliVehcal.SetActive(false);
			HeliToCamp.SetActive(true);
			// Invoke finds methods by name, so renaming onPlayer, EnemyHeli, DisactiveCam or
			// activeFalsePerashoot stops these timed steps.
			Invoke("onPlayer",4);
			Invoke("EnemyHeli",15);
			Invoke("activeFalsePerashoot",24);
				
		}
		}
		public void activeFalsePerashoot(){
				perashootEnemy1.SetActive(false);
				perashootEnemy2.SetActive(false);
				perashootEnemy3.SetActive(false);
				ScriptAiPerashootEnemy1.enabled = true;
		ScriptAiPerashootEnemy2.enabled = true;
		ScriptAiPerashootEnemy3.enabled = true;
		perashootEnemy2.SetActive(false);
		perashootEnemy3.SetActive(false);
		ScriptAiPerashootEnemy3.enabled = true;
				
		}
	
	public void onPlayer(){
			JoyStickText.SetActive(true);
			JoyStickText1.SetActive(true);	
			PlayerCamp.SetActive(true);	
		
		aicoming.enabled = false;
		aiback.enabled = true;
	heliToCampCam.SetActive(false);
		EnemiesCamp.SetActive(true);
	
	}
	
}
