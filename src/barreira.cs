/*
 * Moves this object each frame by keyboard axes at 10 units per second plus device tilt scaled by
 * acelspeed, and destroys it after 10 seconds.
 */
using UnityEngine;

public class Barreira : MonoBehaviour {

	public GameObject player;
	
	private Vector3 posicao;
	public float tempoPassaro;
	public float acelspeed = 18f;
	
	// Use this for initialization
	void Start () {
		
		player = GameObject.Find("personagem_costas");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		tempoPassaro += Time.deltaTime;
		
		transform.Translate (Input.GetAxis("Horizontal") * 10 * Time.deltaTime, Input.GetAxis("Vertical") * 10 * Time.deltaTime, 0);
		
	    Vector3 pos = transform.position;
	    pos.x = Mathf.Clamp(pos.x, transform.position.x - 13.5f, transform.position.x + 13.5f);
	    pos.y = Mathf.Clamp(pos.y, transform.position.y - 7.9f, transform.position.y + 7.9f);
	   
	    
	    transform.position = pos;
		
		
		
		        Vector3 movement = Vector3.zero;
 
        //Get the input accelerometer values:
        movement.x = Input.acceleration.x;
        movement.y = Input.acceleration.y;
        
        // Normalizing only above length 1 caps tilt speed at acelspeed, while small tilts pass
        // unchanged. For example, (1.2, 1.6) becomes (0.6, 0.8), and (0.3, 0.4) stays as it is.
        if (movement.sqrMagnitude > 1) {
            movement.Normalize();
        }
 
        movement *= Time.deltaTime;
 
		
		transform.Translate(movement * acelspeed);
		
		if(tempoPassaro > 10){
		
		Destroy(this.gameObject);
		
		}
		
		
		
	
	}
}
