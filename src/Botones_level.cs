/*
 * Starts a difficulty level when this object is clicked. The object's name selects the level
 * number and scene. It also sets PlayerPrefs flags that Contador reads to play the button sound.
 */
using UnityEngine;

public class Botones_level : MonoBehaviour {

	public string nivel;


	void OnMouseDown(){

		PlayerPrefs.SetString("Ambiente", "boton");
		PlayerPrefs.SetInt("Encontrados", 11);
		gameObject.GetComponent<AudioSource>().Play();
		nivel = this.name; // Trae el nombre del nivel de dificulta

		// Resets time to normal speed, because Pausa sets it to zero.
		Time.timeScale = 1;

		if(nivel == "facil"){
			PlayerPrefs.SetInt("Sopa Nivel", 1);
			PlayerPrefs.SetInt("Fin del juego", 0);
			Application.LoadLevel("GUIFacil");


		}
		if (nivel == "medio"){
			PlayerPrefs.SetInt("Sopa Nivel", 2);
			PlayerPrefs.SetInt("Fin del juego", 0);
			Application.LoadLevel("GUIMedio");
		}
		if (nivel == "dificil"){
			PlayerPrefs.SetInt("Sopa Nivel", 3);
			PlayerPrefs.SetInt("Fin del juego", 0);
			Application.LoadLevel("GUIDificil");
		}
	}
}
