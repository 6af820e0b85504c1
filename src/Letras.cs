using UnityEngine;

public class Letras : MonoBehaviour {
	public int rdm;
	public int level;
	private float rdmx;
	private float rdmy;
	float maxX;
	float minX;
	float maxY; 
	float minY;
	private Sprite randomSprite;
	private string ruta;
	
	// Use this for initialization
	void Start () {
		level=Camera.main.GetComponent<Repetidor>().repeticion;
		aleatorio();
		gameObject.transform.position = new Vector3(rdmx, rdmy, 0);
		skinchange();
		this.name = gameObject.GetComponent<SpriteRenderer>().sprite.name; // Se le cambia el nombre dependiendo
		
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	public float aleatorio(){                           //Busca valores aleatorios para ubicar la letra
		// Integer Random.Range excludes the upper bound, giving 0 to 34. Float ranges include both
		// ends.
		rdm=Random.Range(0,35);
		rdmx = Random.Range(-14.3f, 14.3f);
		rdmy = Random.Range(-26.7f, 10.5f);
		return rdm;
		
	}
	public Sprite skinchange(){
		// Picks sprite 10 to 34 from the alphabet folder. Start then renames the object after that
		// sprite.
		rdm=Random.Range(10,35);
		ruta="Sprites/assets_sopa/abecedario_cricri/"+rdm;
		gameObject.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>(ruta);
		randomSprite = gameObject.GetComponent<SpriteRenderer>().sprite;
		return randomSprite;
	}
}
