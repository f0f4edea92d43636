/*
 * Flies a helicopter toward a point verticalDistance below target, while timers raise the static
 * flags that other scripts read.
 */
using UnityEngine;
 
public class HeliAI1 : MonoBehaviour
{ 
public float verticalDistance;
public float maxMovementSpeed;
public Transform target;
public GameObject helitarget;
public static bool heliArrival;
public static bool heliEnemiesJumpOut;
	// Use this for initialization
	void Start ()
	{
	heliArrival = true;
	
	// Invoke fires by delay, not by call order: ShouldInstantiateHeliEnemy runs at 5 s,
	// heliReadyToFly at 10 s and EnemiesJumpOut at 11 s.
	Invoke("EnemiesJumpOut",11);
	Invoke("heliReadyToFly",10);
	Invoke("ShouldInstantiateHeliEnemy",5);
	
	}
	
	// Update is called once per frame
	void Update () {
    Vector3 toTarget = target.position - transform.position;
    toTarget.y -= verticalDistance;
    // With 50 m to go and dt 0.02 the eased step is 1 m, and a maxMovementSpeed of 10 caps it at
    // 0.2 m.
    transform.position += Vector3.ClampMagnitude(toTarget * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
	}
	public void heliReadyToFly (){
	heliArrival = false;
	HeliAIReturn.heliDepart = true;
	}
		
		
	public void EnemiesJumpOut(){
	
	heliEnemiesJumpOut = true;
	
	}	
	public void ShouldInstantiateHeliEnemy (){
	}
	
}
