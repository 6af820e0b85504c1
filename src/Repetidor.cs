using UnityEngine;

public class Repetidor : MonoBehaviour {

	public GameObject clones;				// Los modelos de letras a buscar
	public int repeticion;					// las randoms de letras
	private int indice;
	private Camera camaramenu;
	// Use this for initialization
	void Start () {
		// Toma el valor almacenado en los preferences, dependiendo del botón de dificultad presionado.

		repeticion = PlayerPrefs.GetInt("Sopa Nivel");	
		// Also sets Tiempo, the time limit Color_Delta_T reads.
		switch(repeticion){
		case 1:
			indice = 10;								// En facil se encuentran 10 letras
			PlayerPrefs.SetInt("Tiempo", 60);
			break;
		case 2:
			indice = 20;								// En medio se encuentran 20 letras
			PlayerPrefs.SetInt("Tiempo", 45);
			break;
		case 3:
			indice = 30;								// En dificil se encuentran 30 letras
			PlayerPrefs.SetInt("Tiempo", 30);
			break;
		}
		// Spawns indice - 1 letters (9, 19 or 29). An unknown level leaves indice at 0, so none
		// spawn.
		for (int h = 0; h < indice - 1; h++)
		{
			Instantiate(clones);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
