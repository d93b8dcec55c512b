/*
 * Blinks the GUITexture between textureUp and texture2 every 0.2 seconds while the static key is
 * true. AI_Enemy sets key by distance, and while key is false texture2 shows steadily.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Warning : MonoBehaviour {
	public Texture2D textureUp;
	public Texture2D texture2;
	[System.NonSerialized]
	public static bool key = false;
	[System.NonSerialized]
	public static int num = 0;
	private float interval;
	private float SumTime;
	private bool showGUI;
	public GUI_Warning() {
		this.@interval = 0.2f;
	}


	public void  Update () {
		this.@SumTime += Time.deltaTime;
		if(!(this.@SumTime <= this.@interval) && key)
		{
			this.@showGUI = !this.@showGUI;
			this.@SumTime=0;
		}
		if(!key) this.@showGUI=false;
		
		if(this.@showGUI) guiTexture.texture = textureUp;
		else if(!this.@showGUI) guiTexture.texture = texture2;
	}

}
