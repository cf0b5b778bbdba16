/*
 * Applies the same death sequence as Triger, but only to the tags man20 to man24 and with its own
 * clip, manDieSound2. Each hit disables the target's activator and MarineTroopHitDownToRun
 * scripts, plays a death clip and freezes the rigidbody. It then adds 50 to GamePlay.score with a
 * +50 ScoreFlash label and destroys the target after six seconds. It sets no static flags and
 * ignores all other tags.
 */
using UnityEngine;

public class Triger2 : MonoBehaviour {

	activator activatorScript;
	/// <summary>
	/// Played through this object's AudioSource at volume scale 2 for each tag handled here.
	/// </summary>
	public AudioClip manDieSound2;
	/// <summary>
	/// Overwritten on each hit, so it holds only the last target's component.
	/// </summary>
	MarineTroopHitDownToRun ai;
	MarineTroopHitDownToRun ai2;
	// Use this for initialization
	void Start () {
	
	}


	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this when a collider enters this object's trigger. A target must carry
	/// activator, MarineTroopHitDownToRun, a legacy Animation and a Rigidbody. If either script is
	/// missing, setting enabled on the null result throws, and the rest of that branch is skipped.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
	
		if (other.gameObject.tag == "man20") {
			
			// A solid collider makes other bodies collide with the dying man instead of passing
			// through it.
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
	
			other.gameObject.animation.Stop("bite");
			other.gameObject.animation.Play("death");
			// FreezeAll keeps the body fixed in place until the delayed Destroy removes it.
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound2, 2f);
			Destroy(other.gameObject,6f);
		}
		// man21 to man23 stop jumpAttack before playing death, while man20 and man24 stop bite.
		if (other.gameObject.tag == "man21") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;

			other.gameObject.animation.Stop("jumpAttack");
			other.gameObject.animation.Play("death");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound2, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man22") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
			
		
			other.gameObject.animation.Stop("jumpAttack");
			other.gameObject.animation.Play("death");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound2, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man23") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
			
		
			other.gameObject.animation.Stop("jumpAttack");
			other.gameObject.animation.Play("death");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound2, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man24") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
			
		
			other.gameObject.animation.Stop("bite");
			other.gameObject.animation.Play("death");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound2, 2f);
			Destroy(other.gameObject,6f);
		}
		
	}
}
