/*
 * Adds up the coin counts of three games read from PlayerPrefs and saves the sum as "Monedas
 * Total". Each count is shown with a font size scaled to the screen width. Update then fades the
 * total in over three seconds.
 */
using UnityEngine;

public class ScoreMonedas : MonoBehaviour {

	public GUIText memorama;
	public GUIText jumper;
	public GUIText sopa;
	public GUIText total;

	public GameObject animacion;

	private int mem;
	private int jum; 
	private int sop; 
	private int tot; 

	private float t;
	
	// Use this for initialization
	void Start () {
		mem = PlayerPrefs.GetInt("monedas");
		jum = PlayerPrefs.GetInt("Jumper");
		sop = PlayerPrefs.GetInt("Monedas Sopa");
		tot = mem + jum + sop;
		PlayerPrefs.SetInt("Monedas Total", tot);
		memorama.text = mem.ToString();
		jumper.text = jum.ToString();
		sopa.text = sop.ToString();
		// A total of exactly 15000 gets a larger font, width/5 instead of width/9. In Update it
		// also gets a different color.
		if(PlayerPrefs.GetInt("Monedas Total")==15000){
			total.text = tot.ToString();
			total.fontSize = Screen.width/5;
		}
		else{
			total.text = tot.ToString();
			total.fontSize = Screen.width/9;
		}


		memorama.fontSize = Screen.width/13;
		jumper.fontSize = Screen.width/13;
		sopa.fontSize = Screen.width/13;



		t =  Time.time;

	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Monedas Total")==15000){
			// After the first second, (elapsed - 1) / 2 raises the alpha to reach 1 at three
			// seconds. For example, at 2 seconds the alpha is 0.5, and after 3 seconds it stays at
			// 1.
			if(Time.time-t<=1)
				total.color = new Color(0.18039216f,0.8156863f,0.8156863f,0);
			if(Time.time-t<=3)
				total.color = new Color(0.18039216f,0.8156863f,0.8156863f,(Time.time-t-1)/2);
			else
			{
					total.color = new Color(0.18039216f,0.8156863f,0.8156863f,1);
					Debug.Log(total.color.a);
			}
		}
		else{
			if(Time.time-t<=1)
				total.color = new Color(0.45882353f,0.32941177f,0.61960787f,0);
			if(Time.time-t<=3)
				total.color = new Color(0.45882353f,0.32941177f,0.61960787f,(Time.time-t-1)/2);
			else
			{
					total.color = new Color(0.45882353f,0.32941177f,0.61960787f,1);
					Debug.Log(total.color.a);
			}
		}
	
	}
}
