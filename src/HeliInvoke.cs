/*
 * Plays a timed helicopter intro. Start hides both vehicle groups and the enemy camp, then flies
 * with HeliAI and camera1. At 9 s FalseScript hands over to HeliAI1 and camera2, and at 16 s
 * ActivatePlayer shows both vehicle groups and hides the helicopter.
 */
using UnityEngine;

public class HeliInvoke : MonoBehaviour {
	public GameObject enemiesCamp;
	public GameObject enemiesVehcals;
	public HeliAI1 heliAi1;
	public HeliAI heliAi;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject playerVehcals;
	public GameObject Heli;
	
	// Use this for initialization
	void Start () 
	{
	enemiesCamp.SetActive(false);
	enemiesVehcals.SetActive(false);
	playerVehcals.SetActive(false);
	heliAi.enabled = true;
	camera1.SetActive(true);
	camera2.SetActive(false);
	heliAi1.enabled = false;
	Invoke("FalseScript",9);
	Invoke("ActivatePlayer",16);
	
	}
	
	public void FalseScript () {
	heliAi.enabled = false;
	heliAi1.enabled = true;
	camera1.SetActive(false);
	camera2.SetActive(true);
	
	}
	public void ActivatePlayer () {
	playerVehcals.SetActive(true);
	enemiesVehcals.SetActive(true);
	Heli.SetActive(false);
	transform.Rotate(0, 8 * Time.deltaTime, 0, Space.World);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
