using UnityEngine;

public class RandomGen : MonoBehaviour {

	public bool pausa; // Pausa sets it when the game pauses.
}
