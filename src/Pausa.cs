using UnityEngine;

public class Pausa : MonoBehaviour {

	public GameObject Menu_Pausa; // El menu de la pausa

	// Use this for initialization
	void Start () {
		//Inicialmente el menu de la pausa se ha cargado inactivo 
		Menu_Pausa.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		// With timeScale 0, Time.time and WaitForSeconds stop advancing. Botones_level sets it
		// back to 1.
		Time.timeScale = 0;		// 0 Pausa el juego con la finalidad de que el usuario pueda pensar
		Camera.main.GetComponent<RandomGen>().pausa = true;	//Condición de pausa 
		print ("pausa");
		this.GetComponent<AudioSource>().Play();
		// Contador plays the pause sound. Encontrados 11 keeps the found-letter sound silent.
		PlayerPrefs.SetString("Ambiente", "pausa");
		PlayerPrefs.SetInt("Encontrados", 11);
		Menu_Pausa.SetActive(true);
	}
}
