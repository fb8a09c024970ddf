/*
 * On a click or tap on this object's collider, plays the clip, waits 0.8 seconds, then quits the
 * application.
 */
using UnityEngine;
using System.Collections;

public class BotaoSair : MonoBehaviour {

	public AudioClip clip;
	
	void OnMouseDown(){
	
	AudioSource.PlayClipAtPoint(clip, transform.position);
	StartCoroutine (Tocar ()); 	
		
		
		}
	
	public IEnumerator Tocar(){
        yield return new WaitForSeconds(0.8f);        
		Application.Quit();
        yield break;
	}
	
}
