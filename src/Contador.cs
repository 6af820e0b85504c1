/*
 * Shows the soup score every frame and plays sounds that other scripts request through the
 * PlayerPrefs keys "Encontrados" and "Ambiente". Each key is reset after its sound plays, so every
 * request plays once. While a sound plays, the main camera's audio drops to 0.2 volume.
 */
using UnityEngine;

public class Contador : MonoBehaviour {

	public GUIText monedas_sopa;
	public AudioSource num;


	// Use this for initialization
	void Start () {
		monedas_sopa.text = PlayerPrefs.GetInt("Marcador Sopa").ToString();
		PlayerPrefs.SetInt("Encontrados", 1);
		PlayerPrefs.SetString("Ambiente", "null");
	
	}
	
	// Update is called once per frame
	void Update () {
		monedas_sopa.text = "Score: "+PlayerPrefs.GetInt("Marcador Sopa").ToString();


		// Values 1 to 9 pick the clip "encontrar" plus that number. Writing 11 marks the request
		// as handled. Botones_level and Pausa also write 11 to block this sound, and Start's value
		// of 1 plays "encontrar1" on the first frame.
		if (PlayerPrefs.GetInt("Encontrados") <= 9)
		{
			num.clip = Resources.Load<AudioClip>("Audio/encontrar"+ PlayerPrefs.GetInt("Encontrados").ToString());
			num.Play();
			PlayerPrefs.SetInt("Encontrados", 11);
		}

		if (PlayerPrefs.GetString("Ambiente") == "boton")
		{
			num.clip = Resources.Load<AudioClip>("Audio/boton");
			num.Play();
			PlayerPrefs.SetString("Ambiente", "null");
		}
		else if (PlayerPrefs.GetString("Ambiente") == "pausa")
		{
			num.clip = Resources.Load<AudioClip>("Audio/pausa");
			num.Play();
			PlayerPrefs.SetString("Ambiente", "null");
		}

		if (num.isPlaying){
			Camera.main.GetComponent<AudioSource>().volume = 0.2f;
		}
		else
		{
			Camera.main.GetComponent<AudioSource>().volume = 1;
		}
	  }
	void OnMouseDown(){
	} 
}
