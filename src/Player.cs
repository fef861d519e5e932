using UnityEngine;

public class Player : MonoBehaviour {

	// Set by ControladorDoJogo on pause, continue, game over and a new game.
	public static bool estaPausado;
}
