/*
 * Handles a tank bullet's first contact. A hit on an object tagged Player, Capsule or MainCamera
 * takes 2 from the shared static player health and raises the static blood flag for 0.2 s; any
 * other hit destroys the bullet at once.
 */
using UnityEngine;

public class MIniTanksBulletCollision : MonoBehaviour {

	public static bool isDrawBloodTexture;
		
	public Texture aTexture;
	float  alpha;
	
	public PlayerProperties playerObject;
	
	public void OnCollisionEnter (Collision other) 
	{
		print("minitank bullet is hitting:    "+other.gameObject.tag);
		if(other.gameObject.tag == "Player" || other.gameObject.tag == "Capsule" || other.gameObject.tag == "MainCamera" )
		{
			
			isDrawBloodTexture = true;
			
			PlayerProperties.playerHealth = PlayerProperties.playerHealth - 2;
	
			gameObject.SetActive(false);
			// The bullet is hidden now; falsify clears the blood flag and then destroys it.
			Invoke("falsify",.2f);	
		
		}else
		{
			Destroy(gameObject);
		}
	
	}			
	
	public void falsify (){
	isDrawBloodTexture = false;
	Destroy(gameObject);
	}	
}	
