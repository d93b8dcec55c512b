/*
 * Flashes a WARNING label in the upper middle of the screen, toggling it every 0.4 seconds, once
 * the main camera comes within 30 units.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Enemy : MonoBehaviour {
	public GUIStyle labelstyle;
	private GameObject maincamera ;
	private bool under30;
	private float interval;
	private float SumTime;
	private bool showGUI;
	public GUI_Enemy() {
		this.@interval = 0.4f;
		this.@showGUI = true;
	}

	public void  Awake () {
		this.@maincamera = GameObject.FindWithTag("MainCamera");
	}

	public void  Update () {
		this.@SumTime += Time.deltaTime;
		if(!(this.@SumTime <= this.@interval))
		{
			this.@showGUI = !this.@showGUI;
			this.@SumTime=0;
		}
		var distance = (maincamera.transform.position - transform.position).magnitude;
		// under30 is only ever set to true here, so after the first close approach the warning
		// keeps flashing even if the camera moves away.
		if(!(distance >= 30))
		{
			this.@under30 =true;
		}
	}

	public void  OnGUI () {
		if(this.@under30 && this.@showGUI)
		{
			float w = Screen.width;
			float h = Screen.height;
			var guiRect = new Rect(w / 4, h / 8, w / 2, h / 2);
			GUI.Label(guiRect, "WARNING!!",labelstyle);
		}
		
	}

}
