/*
 * Turret-style shooter: each frame it eases its rotation toward LookAtTarget and, during odd whole
 * seconds of game time, fires a projectile from its spawnPoint child. savedTime remembers the last
 * second fired, so each odd second gives one shot. On touching the player it sends ApplyDamage(1)
 * and destroys its own object 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Enemy_Bullet : MonoBehaviour {
	public Transform LookAtTarget;
	public float damp;

	public Transform bullitPrefab;
	public int savedTime;
	public Enemy_Bullet() {
		this.@damp = 6.0f;
	}


	
	public void  Update () {
		if(LookAtTarget )
		{
			//作出一個以敵人為中心追蹤的效果
			var look = Quaternion.LookRotation(this.LookAtTarget.position-transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, look, Time.deltaTime*damp);
			
		int seconds = (int)Time.time;
		// At Time.time 3.4, seconds is 3, so Shoot fires once and stores 3; later frames in that
		// second are skipped, and second 4 fires nothing.
		if(seconds % 2 != 0 )
		{
			this.@Shoot(seconds);	//射出子彈
		}
		}
		transform.LookAt(LookAtTarget);
	}

	public void  Shoot ( object seconds ) {
		//這裡製造出敵人的子彈
		if(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, this.@savedTime))
		{
		Transform instantiatedProjectile = (Transform)UnityEngine.Object.Instantiate(this.@bullitPrefab, transform.Find("spawnPoint").transform.position, Quaternion.identity );
		instantiatedProjectile.rigidbody.AddForce( transform.forward * 1000 );		//敵人子彈射出的力道，自己可以調整～
		this.@savedTime = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(seconds);
		}
		
	}

	public IEnumerator  OnCollisionEnter ( Collision other ) {
		var player = GameObject.FindWithTag("MainCamera");
		if(other.gameObject.tag=="MainCamera")
		{
			player.SendMessage("ApplyDamage", 1);		//主角收到攻擊～這的一要先設定完成玩家被攻擊的function喔～	上的ApplyDamage為tag為MainCamera的玩家被接觸的函式
			yield return new WaitForSeconds(0.3f);		//判定後，等個0.3秒再消失～因為在移除前需要運算 可自己調整等待時間
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

}
