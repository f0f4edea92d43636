/*
 * Keeps the player's health as one static value, starting at 100, shared by every script.
 */
using UnityEngine;

public class PlayerProperties : MonoBehaviour {
	public static int playerHealth = 100;
}
