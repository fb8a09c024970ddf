/*
 * Every intervaloDeTempo seconds (60 by default), moves this spawner to a random point and spawns
 * a vida there.
 */
using UnityEngine;

public class CriarVidas : MonoBehaviour {

	private float tempoDecorrido;
	public float intervaloDeTempo = 60f;
	public GameObject vida;
	private Vector3 posicaoRandomica;
	public int posicaoRandomicaMin = -40;
	public int posicaoRandomicaMax = 40;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		tempoDecorrido += Time.deltaTime;
		// A point from -40 to 39 is rolled every frame, but only the roll on the spawn frame is
		// used.
		posicaoRandomica.Set(Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), 0f);
		if(tempoDecorrido > intervaloDeTempo){
		
		this.transform.position = posicaoRandomica;
		
		
		Instantiate(vida, this.transform.position, this.transform.rotation);
		tempoDecorrido = 0;
		}
	}
}
