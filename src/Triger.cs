/*
 * Reacts when other colliders enter this object's trigger collider and picks an outcome from the
 * other object's tag. Props spawn an effect prefab at the prop and play a sound, and every prop
 * except the tree adds 10 to GamePlay.score. Men have their scripts disabled, play a death clip,
 * freeze in place, add 50 and are destroyed six seconds later. Animals add 50, leave a blood
 * prefab and are destroyed at once. Some branches also raise static death flags that other classes
 * can read.
 */
using UnityEngine;
using System.Collections;

public class Triger : MonoBehaviour {

	public GameObject pos;
	/// <summary>
	/// Prefab spawned at the position and rotation of a hit animal. All five animal tags use it.
	/// </summary>
	public GameObject Bloood;
	/// <summary>
	/// Overwritten by every man branch with the hit object's component, so it only refers to the
	/// most recent hit.
	/// </summary>
	MarineTroopHitDownToRun ai;
	MarineTroopHitDownToRun ai2;
	/// <summary>
	/// Overwritten in each man branch like ai. It keeps the activator of the last man hit.
	/// </summary>
	activator activatorScript;
	activator act;
	public static bool isManDie = false;
	/// <summary>
	/// Effect prefabs, one per prop tag: sparking for hydrent, barriereff for barrier, drumeff for
	/// drum, lighteff for roadlight, careff for car and treeeff for tree.
	/// </summary>
	public GameObject sparking;
	public GameObject barriereff;
	public GameObject drumeff;
	public GameObject lighteff;
	public GameObject careff;
	public GameObject treeeff;
Collider  boxcol;
	public AnimationClip AttackAnim;
	/// <summary>
	/// Played through this object's AudioSource at volume scale 2. manDieSound serves every man
	/// tag, and animalDieSound serves every animal tag.
	/// </summary>
	public AudioClip manDieSound;
	public AudioClip girlDieSound;
	public AudioClip animalDieSound;

	/// <summary>
	/// Prop sounds, each paired with the effect prefab of the same prop tag.
	/// </summary>
	public AudioClip hydrenSound;
	public AudioClip barrierSound;
	public AudioClip drumSound;
	public AudioClip roadlightSound;
	public AudioClip carSound;
	public AudioClip treeSound;

	// Use this for initialization
	void Start () {


		
	}
	
	// Update is called once per frame

	void Update () {
		
	}
	/// <summary>
	/// Waits one second, then deactivates the GameObject that owns boxcol. Because it is an
	/// IEnumerator, the wait only happens when it runs through StartCoroutine.
	/// </summary>
	IEnumerator DeathAnimation()
	{

		yield return new WaitForSeconds(1);
		boxcol.gameObject.SetActive(false);

		

	}

			/// <summary>
			/// Static flags shared by every Triger instance and readable from other classes. The man1
			/// to man5 branches set the man flags and the animal branches set the animal flags.
			/// </summary>
			public static bool isMan1Die = false;
			public static bool isMan2Die = false;
			public static bool isMan3Die = false;
			public static bool isMan4Die = false;
			public static bool isMan5Die = false;
			public static bool iszaberaDie = false;
			public static bool issheepDie = false;
			public static bool isgoatDie = false;
			public static bool ispigDie = false;
			public static bool isboarDie = false;
	/// <summary>
	/// Unity calls this when another collider enters this object's trigger, and one of the two
	/// objects must carry a Rigidbody for the call to happen. The checks are separate ifs rather
	/// than else-ifs, but a GameObject has a single tag, so at most one branch runs per call.
	/// Example: entering a car and then a man1 raises GamePlay.score by 10 and then 50, 60 in
	/// total.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "hydrent") {
			// The effect is spawned at the prop's position and rotation. The prop itself stays in
			// the scene, so entering it again runs this branch and scores again.
			Instantiate(sparking, other.transform.position, other.transform.rotation);
			
		
			GamePlay.score+=10;
			// GetComponent looks up the AudioSource on this same GameObject on every hit. Volume
			// scale 2 doubles the clip's loudness relative to the source volume.
			GetComponent<AudioSource>().PlayOneShot(hydrenSound, 2f);
		}
		
		// The tree branch spawns its effect and plays its sound but adds nothing to the score.
		if (other.gameObject.tag == "tree") {
			Instantiate(treeeff, other.transform.position, other.transform.rotation);
		
			GetComponent<AudioSource>().PlayOneShot(treeSound, 2f);

		}
		
		if (other.gameObject.tag == "car") {
			Instantiate(careff, other.transform.position, other.transform.rotation);
			
		
			GamePlay.score+=10;
			GetComponent<AudioSource>().PlayOneShot(carSound, 2f);
		}
		if (other.gameObject.tag == "roadlight") {
			Instantiate(lighteff, other.transform.position, other.transform.rotation);
			
		
			GamePlay.score+=10;
			GetComponent<AudioSource>().PlayOneShot(roadlightSound, 2f);
		}
		if (other.gameObject.tag == "drum") {
			Instantiate(drumeff, other.transform.position, other.transform.rotation);
			
		
			GamePlay.score+=10;
			GetComponent<AudioSource>().PlayOneShot(drumSound, 2f);
		}
		if (other.gameObject.tag == "barrier") {
			Instantiate(barriereff, other.transform.position, other.transform.rotation);
			
		
			GamePlay.score+=10;
			GetComponent<AudioSource>().PlayOneShot(barrierSound, 2f);
		}
		
		
		
		// Every man tag repeats this sequence. It makes the collider solid, switches off the
		// activator and MarineTroopHitDownToRun scripts, swaps the attack clip for a death clip
		// and freezes the rigidbody. It then awards 50 and schedules removal. The hit object must
		// carry both scripts, a legacy Animation and a Rigidbody. If a script is missing,
		// GetComponent returns null, setting enabled on it throws, and the rest of the branch does
		// not run.
		if (other.gameObject.tag == "man1") {
			
			// With isTrigger off, the man's collider becomes solid, so other physics bodies
			// collide with it instead of passing through.
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			// A disabled MonoBehaviour stops receiving Update calls, so these scripts no longer
			// run on the dying man.
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
			
		
			// The stopped clip varies by tag: punchL here, jumpAttack for man21 to man23, and bite
			// for the other man tags.
			other.gameObject.animation.Stop("punchL");
			other.gameObject.animation.Play("death");
			// FreezeAll locks position and rotation on every axis, so the body stays where it was
			// hit until it is destroyed.
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			// ScoreFlash only shows the label, and the next line changes the score, so the two
			// values must be changed together.
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			// Only this branch sets this flag, and nothing in this class clears it again.
			isMan1Die = true;
			// The six-second delay keeps the object in the scene while the death clip plays.
			Destroy(other.gameObject,6f);
		}
		
		if (other.gameObject.tag == "man2") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			isMan2Die = true;
			Destroy(other.gameObject,6f);
		}
		
		if (other.gameObject.tag == "man3") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			isMan3Die = true;
			Destroy(other.gameObject,6f);
		}
		
		if (other.gameObject.tag == "man4") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			isMan4Die = true;
			Destroy(other.gameObject,6f);
		}
		
		if (other.gameObject.tag == "man5") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			isMan5Die = true;
			Destroy(other.gameObject,6f);

					
		}
		// From man6 on, the branches repeat the same sequence but set no static flag.
		if (other.gameObject.tag == "man6") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man7") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man8") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
			
		
			other.gameObject.animation.Stop("bite");
			// man8 to man10 play 4LegsDeath instead of death.
			other.gameObject.animation.Play("4LegsDeath");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}
		if (other.gameObject.tag == "man9") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;
	
			other.gameObject.animation.Stop("bite");
			other.gameObject.animation.Play("4LegsDeath");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		
		}
		if (other.gameObject.tag == "man10") {
			
			other.gameObject.transform.collider.isTrigger = false;
			activatorScript=other.gameObject.GetComponent<activator>();
			activatorScript.enabled=false;
			ai=other.gameObject.GetComponent<MarineTroopHitDownToRun>();
			ai.enabled=false;

			other.gameObject.animation.Stop("bite");
			other.gameObject.animation.Play("4LegsDeath");
			other.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			ScoreFlash.Push("+50");
			GamePlay.score+=50;
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}

		// Tags that have no branch here, such as man11, fail every check, and the call then
		// changes nothing.
		if (other.gameObject.tag == "man17") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
			}
		
		// Triger2 also handles man20 to man24, with the same award and its own sound.
		if (other.gameObject.tag == "man20") {
			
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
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
			GetComponent<AudioSource>().PlayOneShot(manDieSound, 2f);
			Destroy(other.gameObject,6f);
		}
		
		
		
		
		
		
		// Animals skip the death animation. They score 50 without a ScoreFlash label, spawn Bloood
		// where they stood, raise their flag and are destroyed.
		if (other.gameObject.tag == "zabera") {
			GamePlay.score+=50;
			Instantiate(Bloood, other.transform.position, other.transform.rotation);
			iszaberaDie=true;
			GetComponent<AudioSource>().PlayOneShot(animalDieSound, 2f);
			// Destroy without a delay removes the animal at the end of the current frame.
			Destroy(other.gameObject);	
		}
		if (other.gameObject.tag == "pig") {
			GamePlay.score+=50;
			Instantiate(Bloood, other.transform.position, other.transform.rotation);
			ispigDie=true;
			GetComponent<AudioSource>().PlayOneShot(animalDieSound, 2f);
			Destroy(other.gameObject);	
		}
		if (other.gameObject.tag == "sheep") {
			GamePlay.score+=50;
			Instantiate(Bloood, other.transform.position, other.transform.rotation);
			issheepDie=true;
			GetComponent<AudioSource>().PlayOneShot(animalDieSound, 2f);
			Destroy(other.gameObject);	
		}
		if (other.gameObject.tag == "goat") {
			GamePlay.score+=50;
			Instantiate(Bloood, other.transform.position, other.transform.rotation);
			isgoatDie=true;
			GetComponent<AudioSource>().PlayOneShot(animalDieSound, 2f);
			Destroy(other.gameObject);	
		}
		if (other.gameObject.tag == "boar") {
			GamePlay.score+=50;
			Instantiate(Bloood, other.transform.position, other.transform.rotation);
			isboarDie=true;
			GetComponent<AudioSource>().PlayOneShot(animalDieSound, 2f);
			Destroy(other.gameObject);	
		}
	}
}
