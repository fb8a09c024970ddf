/*
 * Scatters stars over a square by moving this spawner to a random point before each Instantiate:
 * 70 at Start, then one every intervaloDeTempo seconds.
 */
using UnityEngine;

public class CriarEstrela : MonoBehaviour {

	public GameObject estrela;
	private Vector3 posicaoRandomica;
	/// <summary>
	/// Starting at 2 with an interval of 2 means the first Update already exceeds it, so a star
	/// spawns on the first frame.
	/// </summary>
	private float tempoDecorrido = 2f;
	public float intervaloDeTempo = 2f;
	public int posicaoRandomicaMin = -55;
	public int posicaoRandomicaMax = 55;

	// Use this for initialization
	void Start () {

		for(int i = 0; i < 70; i++){
		
		// Integer Random.Range excludes the maximum, so coordinates run from -55 to 54.
		posicaoRandomica.Set(Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), 0f);
		this.transform.position = posicaoRandomica;
		
	  
    	Instantiate(estrela, this.transform.position, this.transform.rotation);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
		tempoDecorrido += Time.deltaTime;
		posicaoRandomica.Set(Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), 0f);
		
		if(tempoDecorrido > intervaloDeTempo){
		
		this.transform.position = posicaoRandomica;
		Instantiate(estrela, this.transform.position, this.transform.rotation);
		tempoDecorrido = 0;
		}
	}
}
