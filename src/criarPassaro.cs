/*
 * Spawns one bird each time GameManager.estrelas enters 20–49 or 120–149.
 */
using UnityEngine;

public class CriarPassaro : MonoBehaviour {

public GameObject player;
	public GameObject passaro;
    public int contador = 1;

	// Use this for initialization
	void Start () {
		
		player = GameObject.Find("personagem_costas");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		GameManager gameManager  = player.GetComponent<GameManager>();
		
		if(gameManager.estrelas >= 20 && gameManager.estrelas < 50|| gameManager.estrelas >= 120 && gameManager.estrelas < 150){
		    
			// contador latches after the spawn and rearms only when the count leaves both windows.
			if(contador == 1){
			
			Instantiate(passaro, transform.position, transform.rotation);
			Debug.Log("disco voador");
			contador++;
			
			}	
		}else{contador = 1;}
	
	}
}
