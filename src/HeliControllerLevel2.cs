using UnityEngine;

public class HeliControllerLevel2 : MonoBehaviour {
	public HeliAI heliai;
	public HeliAIReturn helreturn;
	public GameObject heli;
	public GameObject Player;
	public GameObject EnemiesHeli;
	public GameObject EnemiesCamp;
	// Use this for initialization
	void Start () {
		heli.SetActive(false);
		EnemiesHeli.SetActive(false);
		}
		
	
	public void Delayit(){
		EnemiesHeli.SetActive(true);
		
		heliai.enabled = false;
		helreturn.enabled = true;
		
		}
		
	
	
	void Update () 
	{
		// Once the camp is cleared the heli comes, and Delayit is queued once, for 12 s later.
		if(EnemiesCamp.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && Player.activeInHierarchy && !heli.activeSelf){
			heli.SetActive(true);	
			Invoke("Delayit",12);
	
	}
	}
}
