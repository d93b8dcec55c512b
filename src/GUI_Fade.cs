using UnityEngine;

[System.Serializable]
public class GUI_Fade : MonoBehaviour {
	public Texture2D black;
	public float fadeTime;
	private float alpha;
	private bool fading;
	public GUI_Fade() {
		this.@fadeTime = 2.0f;
	}

	public void  fadeOut () {
		this.@fading = true;	//畫面開始漸暗
	}

	public void  Update () {
		// From clear to black over fadeTime seconds; later calls of fadeOut do not restart it.
		if(this.@fading)
		{
			this.@alpha = System.Math.Min(this.@alpha + Time.deltaTime / this.@fadeTime, 1f);
		}
	}

	public void  OnGUI () {
		if(this.@fading)
		{
			GUI.depth = -1;	//畫在其他GUI的上面
			GUI.color = new Color(1, 1, 1, this.@alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.@black);
		}
	}

}
