/*
 * Chases its target at a per-instance speed that starts at 1 and grows by 10 after each second. It
 * sets GUI_Warning.key while within 30 units of the player and explodes on touching the player or
 * a bullet.
 */
using UnityEngine;

[System.Serializable]
public class AI_Enemy : MonoBehaviour {
	public Transform target;
	public float speed;
	private float SumTime=0.0f;
	private float interval=1;
	public GameObject explosion;
	public GameObject player;


	public AI_Enemy() {
		this.@speed = 1;
		this.@interval = 1.0f;
	}

	public void  Awake () {
		this.@player = GameObject.FindWithTag("MainCamera");
	}

	public void  Update () {
		var distance = (transform.position - player.transform.position).magnitude;
		if(!(distance >= 30.0f))
		{
			GUI_Warning.@key = true;	
		}
		else
		{
			GUI_Warning.@key = false;
		}
		
		transform.LookAt(target);
		transform.Translate(new Vector3(0, 0, 1) * this.@speed * Time.deltaTime);
		
		
		this.@SumTime += Time.deltaTime;
		// The speed rises once SumTime exceeds interval, which is 1 second, so after about 3
		// seconds it is 1 + 10 + 10 + 10 = 31 units per second; resetting to 0 drops the leftover
		// fraction.
		if(!(this.@SumTime <= this.@interval))
		{
			this.@speed += 10;
			this.@SumTime=0;
		}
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
