/*
 * Swaps this guiTexture between textureRight and texture2 every 0.2 seconds while the static key
 * is true, and shows texture2 whenever key is false.
 */
using UnityEngine;

public class a_right : MonoBehaviour 
{	
	public Texture2D textureRight;
	public Texture2D texture2;
	private float interval=0.2f;
	private float SumTime=0;
	private bool showGUI=false;
	static public bool key=false;
	
	public void Update()
	{   
	    SumTime+=Time.deltaTime;
		if(SumTime > interval && key)
        {
			showGUI=!showGUI;
			SumTime=0;	
		}
		if(key == false)
		    showGUI=false;
		if(showGUI)
		   guiTexture.texture=textureRight;
		else if(showGUI == false)
		   guiTexture.texture=texture2;
	}
}
