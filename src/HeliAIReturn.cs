/*
 * Moves a helicopter toward a point verticalDistance above target, with an eased step capped at
 * maxMovementSpeed per second. While enabled, it clears HeliAI.heliEnemiesJumpOut every frame.
 */
using UnityEngine;
 
public class HeliAIReturn : MonoBehaviour
{ 
public float verticalDistance;
public float maxMovementSpeed;
public Transform target;
public static bool heliDepart;
public GameObject heliChild;
	// Use this for initialization
	void Start ()
	{
	heliDepart = false;
	}
	
	// Update is called once per frame
	void Update () {
    Vector3 toTarget = target.position - transform.position;
    toTarget.y += verticalDistance;
    transform.position += Vector3.ClampMagnitude(toTarget * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
    HeliAI.heliEnemiesJumpOut = false;
	}

}
