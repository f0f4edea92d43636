/*
 * Hands an enemy from PatrolBehavior2 to StaticEnemyAI for good: once the player comes within
 * activationkDistance (20 by default) or a death animation plays, nothing here turns patrolling
 * back on.
 */
using UnityEngine;

public class EnemyScriptActiveDeactive1 : MonoBehaviour {
	public PatrolBehavior2 patrolScript;
    public StaticEnemyAI AIscript;
	public Transform player;
	public Transform enemy;
	public int activationkDistance = 20;
	// Use this for initialization
	void  Start() {
		AIscript.enabled=false;
	}
	
	public void Dealyit ()
	{
	}
	void Update ()	
{
if (Vector3.Distance(enemy.position, player.position) < activationkDistance||  animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") ||animation.IsPlaying("MG_Die_on_back") ||animation.IsPlaying("MG_Die_on_back")) 
		{
				patrolScript.enabled=false;
				AIscript.enabled=true;				
		}
}

}
