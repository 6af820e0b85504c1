using UnityEngine;

public class Color_Delta_T : MonoBehaviour {

	private float escala = 0; //Define la escala con la que se cuenta
	private float tiempo_nivel = 0; //Toma el valor del tiempo actual dependiendo del nivel
	private float escalaX;
	public GameObject gris;
	private float t0;


	// Use this for initialization
	void Start () {
		// The sprite name follows the level, e.g. Sprites/Nivel2 for medio.
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Nivel" + PlayerPrefs.GetInt("Sopa Nivel"));
		tiempo_nivel = PlayerPrefs.GetInt("Tiempo");
		// Taken before the 1.95 reset, so the shrink formula starts from the object's own width.
		escalaX = transform.localScale.x;
		gameObject.transform.localScale = new Vector3(1.95f, 1, 1); //La escala que se inicializa la barra de tiempo
		t0 = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.localScale.magnitude>0)
		{//Modifica la escala 
			// The width falls linearly to 0 after Tiempo / Sopa Nivel seconds, e.g. 45 / 2 = 22.5
			// s on medio.
			escala = -escalaX/tiempo_nivel * (Time.time - t0) * PlayerPrefs.GetInt("Sopa Nivel") + escalaX;
			transform.localScale = new Vector3(escala, transform.localScale.y, transform.localScale.z);
		}
		if (gameObject.transform.localScale.x <= 0)			// Si se ha terminado el tiempo
		{
			PlayerPrefs.SetInt("Fin del juego", 1);
			print("Fin del Juego");
			Camera.main.GetComponent<Findeljuego>().bandera_final = true;
		}
		// Once time runs out, the bar and its start time reset.
		if (PlayerPrefs.GetInt("Fin del juego") == 1)	// Reinicia el tiempo
		{
			t0 = Time.time;
			gameObject.transform.localScale = new Vector3(1.95f, 1, 1);
		}
	}
}
