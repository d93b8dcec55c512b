/*
 * Removes the bullet once it is farther than 30 units from the world origin; on hitting any of the
 * three enemy tags it sends AddScore(10) to the player and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour {
	public void  Update () {
		if(transform.position.magnitude > 30)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void  OnCollisionEnter ( Collision other ) {
		var player = GameObject.FindWithTag("MainCamera");
		if(other.gameObject.tag=="Enemy_center" || other.gameObject.tag=="Enemy_right" || other.gameObject.tag=="Enemy_left")
		{
			player.SendMessage("AddScore", 10);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

}
