/*
 * Flies an enemy at its target and flags the player's nearness on a_up, blowing itself up on
 * contact with the player or a bullet. Its speed is static, so Player_Status raises and resets it
 * for every instance at once.
 */
using UnityEngine;

[System.Serializable]
public class AI_Center_Enemy : MonoBehaviour {

	public Transform target;
	private float SumTime=0.0f;
	private float interval=10;
	public GameObject explosion;
	public GameObject player;
	[System.NonSerialized]
	public static float speed = 20;

	public AI_Center_Enemy() {
		this.@interval = 10f;
	}

	public void  Awake () {
		this.@player = GameObject.FindWithTag("MainCamera");
	}

	public void  Update () {
		var distance = (transform.position - player.transform.position).magnitude;
		// Under 50 units sets the flag and 50 or more clears it; every live instance writes the
		// same flag each frame, so the last one updated decides it.
		if(!(distance >= 50.0f))
		{
			a_up.@key = true;	
		}
		else
		{
			a_up.@key = false;
		}
		
		transform.LookAt(target);
		transform.Translate(new Vector3(0, 0, 1) * AI_Center_Enemy.@speed * Time.deltaTime);
	}

	public void  OnCollisionEnter ( Collision other ) {
		if(other.gameObject.tag=="MainCamera")
		{
			this.@PlayParticles();		//這裡要放你想要的動畫還有粒子的名稱
			UnityEngine.Object.Destroy(this.gameObject);
		}
		
		if(other.gameObject.tag=="bullet")
		{
			this.@PlayParticles();
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void  PlayParticles () {
		var explosionClone = Instantiate(explosion, transform.position, transform.rotation);	//製造出一個複製物件。
		Destroy(explosionClone,0.5f);	//幾秒後消滅該物件。
	}

}
