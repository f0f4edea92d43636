using UnityEngine;

public class actvateperashootEnemy : MonoBehaviour {
	public static bool isPerashoot;

	// It sits on the parachute enemies, so this runs when they are activated.
	void Start () {
		isPerashoot = true;
	}
}
