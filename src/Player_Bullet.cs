/*
 * On each left click it fires a bullet prefab from this object toward the screen center, plays the
 * gun sound and shows a muzzle flash for 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Player_Bullet : MonoBehaviour {
	public GameObject bulletPrefab;
	public GameObject player;
	public AudioClip gunSound;
	public GameObject bulletEmitter;

	public void  Awake () {
		this.@player = GameObject.FindWithTag("MainCamera");
	}

	public void  Update () {
		if( Input.GetMouseButtonDown(0))
		{
		var bullet = (GameObject)UnityEngine.Object.Instantiate(bulletPrefab, transform.position, Quaternion.identity);
		// The z of 30 is the depth ScreenToWorldPoint uses, so the aim point lies 30 units ahead
		// along the camera's center ray.
		var screenCenter = new Vector3(Screen.@width / 2, Screen.@height / 2, 30);
		var aimPoint = camera.ScreenToWorldPoint(screenCenter);
		bullet.rigidbody.AddForce((aimPoint - transform.position).normalized * 1000, ForceMode.@Force);		//力道可自己調整修改
		audio.clip = this.@gunSound;
		audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
		this.@PlayParticles();
		}
	}

	public void  PlayParticles () {
		var flash = Instantiate(bulletEmitter, transform.position, transform.rotation);	//製造出一個複製物件。
		Destroy(flash,0.1f);	//幾秒後消滅該物件。
	}

}
