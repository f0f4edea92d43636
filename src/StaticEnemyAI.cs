using UnityEngine;

public class StaticEnemyAI : MonoBehaviour {
	// Enemies nearer to the player than this leave patrol and attack.
	public static float enemyActivationDistance = 20;
}
