/*
 * Plays a different clip from the object's AudioSource on colliding with a center, right or left
 * enemy, choosing it by the other object's tag; any other tag plays nothing.
 */
using UnityEngine;

[System.Serializable]
public class Audio : MonoBehaviour {
	public AudioClip deathSound1;
	public AudioClip deathSound2;
	public AudioClip deathSound3;

	public void  OnCollisionEnter ( Collision other ) {
			if(other.gameObject.tag=="Enemy_center")
		{
			 audio.clip = deathSound1;
             audio.Play();	
		}
		
		if(other.gameObject.tag=="Enemy_right")
		{
			 audio.clip = deathSound2;
             audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
		}
		
		if(other.gameObject.tag=="Enemy_left")
		{
			 audio.clip = deathSound3;
             audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
		}
	}

}
