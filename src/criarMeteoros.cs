/*
 * Spawns meteors at this object's position on a timer that shortens as GameManager.estrelas rises.
 * It only spawns after 12 seconds and while the player is inside a bounding box.
 */
using UnityEngine;

public class CriarMeteoros : MonoBehaviour {

	private float tempoDecorrido;
	public float intervaloDeTempo;
	public GameObject meteoro;
	public GameObject player;
	public int contador;
	private float tempoTutorial;
	// Use this for initialization
	void Start () {
	
		// The integer overload gives a first interval of 4 to 9 seconds.
		intervaloDeTempo = Random.Range(4, 10);
		player  = GameObject.Find("personagem_costas");
	}
	
	// Update is called once per frame
	void Update () {
		
	    tempoTutorial = tempoTutorial + Time.deltaTime;
		tempoDecorrido += Time.deltaTime;
		GameManager gameManager  = player.GetComponent<GameManager>();
		
		// Outside x -50..70 or y -50..60 nothing spawns, but the timers keep running, so a meteor
		// may appear on the first frame back inside.
		if(player.transform.position.x > 70 || player.transform.position.x < -50 || player.transform.position.y > 60 || player.transform.position.y < -50){
	
		Debug.Log("Nao cria meteoro nessa posiçao");
		
		}else{
		
		if(tempoDecorrido > intervaloDeTempo && tempoTutorial > 12f){
		
		Instantiate(meteoro, this.transform.position, this.transform.rotation);
		tempoDecorrido = 0;
		
		   // Picks the next interval: 65 stars gives Random.Range(3, 5), which is 3 or 4 seconds.
		   if(gameManager.estrelas >= 90){
		    intervaloDeTempo = Random.Range(2, 4);
		      }else if(gameManager.estrelas >= 60){
			  intervaloDeTempo = Random.Range(3, 5);
			  }else if(gameManager.estrelas >= 20){
			  intervaloDeTempo = Random.Range(5, 7);
			  }else if(gameManager.estrelas >= 0){
			  intervaloDeTempo = Random.Range(7, 9);}
		}	
		
		
		// Once estrelas reaches 80, one extra meteor spawns per frame until contador reaches 3;
		// contador is never reset here.
		if(gameManager.estrelas >= 40 && gameManager.estrelas >= 80 && contador < 3){
		    
			Instantiate(meteoro, this.transform.position, this.transform.rotation);
		    contador++;
		
		
		
		
		
		}
		
		}
		
		
		}
}
