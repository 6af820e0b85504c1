using UnityEngine;

public class Findeljuego : MonoBehaviour {

	public GameObject ScoreSopa;      // La primera columna del score

	public bool bandera_final;
	public int recompensa;

	void Start () {
		bandera_final = false;
		PlayerPrefs.SetInt("Fin del juego", 0);
		recompensa = 0;
		// The outcome starts as "perder" until the end flag is raised.
		PlayerPrefs.SetString("fin", "perder");
	}
	
	// Update is called once per frame
	void Update () {
		// Color_Delta_T sets this when the time bar empties.
		if (bandera_final)
		{
			PlayerPrefs.SetString("fin", "ganar");
			Application.LoadLevel("win_lose");
			ScoreSopa.SetActive(false);
			print(recompensa);

		}
	}
	
}
