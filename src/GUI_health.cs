/*
 * Mirrors the static LIVES count, 6 at start, onto the GUITexture by picking health0 to health6.
 * Player_Status decrements it on each hit and resets it to 6 when dying; a value outside 0 to 6
 * leaves the last texture shown.
 */
using UnityEngine;

[System.Serializable]
public class GUI_health : MonoBehaviour {
	public Texture2D health0;
	public Texture2D health1;
	public Texture2D health2;
	public Texture2D health3;
	public Texture2D health4;
	public Texture2D health5;
	public Texture2D health6;
	[System.NonSerialized]
	public static int LIVES = 6;

	public void  Update () {
			if(LIVES == 0)
			{
				guiTexture.texture = health0;
			}
			else if(LIVES == 1)
			{
				guiTexture.texture = health1;
			}
			else if(LIVES == 2)
			{
				guiTexture.texture = health2;
			}else if(LIVES == 3)
			{
				guiTexture.texture = health3;
				
			}else if(LIVES == 4)
			{
				guiTexture.texture = health4;
			}
			else if(LIVES == 5)
			{
				guiTexture.texture = health5;
			}
			else if(LIVES == 6)
			{
				guiTexture.texture = health6;
			}
	}

}
