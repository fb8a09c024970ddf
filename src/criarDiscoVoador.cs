/*
 * Spawns one flying saucer each time GameManager.estrelas enters 91–119 or 191–219.
 */
using UnityEngine;

public class CriarDiscoVoador : MonoBehaviour {

	public GameObject player;
	public GameObject discoVoador;
    public int contador = 1;

	// Use this for initialization
	void Start () {
		
		player = GameObject.Find("personagem_costas");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		GameManager gameManager  = player.GetComponent<GameManager>();
		
		if(gameManager.estrelas > 90 && gameManager.estrelas < 120|| gameManager.estrelas > 190 && gameManager.estrelas < 220){
		    
			// contador is a latch: 95 spawns, 100 does not, and any value outside both windows,
			// such as 125, rearms it.
			if(contador == 1){
			
			Instantiate(discoVoador, transform.position, transform.rotation);
			Debug.Log("disco voador");
			contador++;
			
			}	
		}else{contador = 1;}
	
	}
}
