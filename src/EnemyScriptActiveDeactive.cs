/*
 * Switches an enemy each frame between PatrolBehavior and StaticEnemyAI, with exactly one of the
 * two enabled.
 */
using UnityEngine;

public class EnemyScriptActiveDeactive : MonoBehaviour {
	public PatrolBehavior patrolScript;
	public StaticEnemyAI AIscript;	
	public Transform player;
	public Transform enemy;
	// Use this for initialization
	void  Start() {
	patrolScript.enabled=true;
	AIscript.enabled=false;
	}
	
	public void Dealyit ()
	{
		patrolScript.enabled=true;
		AIscript.enabled=false;		
	}
void Update ()	
{
// The AI stays on within the shared StaticEnemyAI.enemyActivationDistance of the player, or while
// a death animation plays, so patrolling never resumes during a death.
if (Vector3.Distance(enemy.position, player.position) < StaticEnemyAI.enemyActivationDistance ||  animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") ||animation.IsPlaying("MG_Die_on_back") ||animation.IsPlaying("MG_Die_on_back")) 
		{
				patrolScript.enabled=false;
				AIscript.enabled=true;				
		}else
		{
		patrolScript.enabled=true;
		AIscript.enabled=false;	
		}

		
	
}

}
