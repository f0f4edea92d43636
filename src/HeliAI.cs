using UnityEngine;
 
public class HeliAI : MonoBehaviour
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
	// These static flags are shared by every HeliAI and HeliAI1, and also by scripts that read
	// them.
	heliArrival = true;
	
	Invoke("EnemiesJumpOut",11);
	// The call order is 5 s, then 10 s (departure), then 11 s, so the jump-out flag is set after
	// departure has already been signalled.
	Invoke("heliReadyToFly",10);
	Invoke("ShouldInstantiateHeliEnemy",5);
	
	}
	
	// Update is called once per frame
	void Update () {
    Vector3 toTarget = target.position - transform.position;
    toTarget.y -= verticalDistance;
    // The step is an exponential ease (toTarget times dt), no longer than the speed cap. This
    // hovers verticalDistance below the target.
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
