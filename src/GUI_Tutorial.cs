/*
 * Shows one of the count textures on the attached GUITexture according to the static COUNT, which
 * other code sets. Values 2 to 8 pick the matching texture, and any other value, including 0 and
 * 1, shows count0.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Tutorial : MonoBehaviour {
	public Texture2D count0;
	public Texture2D count2;
	public Texture2D count3;
	public Texture2D count4;
	public Texture2D count5;
	public Texture2D count6;
	public Texture2D count7;
	public Texture2D count8;
	[System.NonSerialized]
	public static int COUNT = 0;

	public void  Update () {
			if(COUNT ==8)
			{
				guiTexture.texture = count8;
			}else if(COUNT ==7)
			{
				guiTexture.texture = count7;
			}else if(COUNT ==6)
			{
				guiTexture.texture = count6;
			}
			else if(COUNT == 5)
			{
				guiTexture.texture = count5;
			}else if(COUNT == 4)
			{
				guiTexture.texture = count4;
			}
			else if(COUNT == 3)
			{
				guiTexture.texture = count3;
			}
			else if(COUNT == 2)
			{
				guiTexture.texture = count2;
			}
			else
			{
				guiTexture.texture = count0;
			}
	}

}
