/*
 * Draws the title screen: the name, the stored high score, a Touch Screen prompt that blinks once
 * a second, and buttons for the high-score scene and a tutorial dialog. On first run, with no
 * highScore key saved, Awake seeds the keys and goes straight to the Tutorial scene. While the
 * dialog is closed, a full-screen invisible button starts the Main scene. While it is open, that
 * button is not drawn, so only Yes and No respond.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Title : MonoBehaviour {
	private float sw;
	private float sh;
	public GUIStyle labelstyle;
	public GUIStyle labelstyle2;
	public GUIStyle labelstyle3;
	public GUIStyle labelstyle4;
	public GUISkin skin;
	private bool tutorialPrompt = false;
	private int highScore;
	public AudioClip OkSound;
	private float SumTime;
	private float interval;
	private bool showGUI;
	public GUI_Title() {
		this.@interval = 1f;
		this.@showGUI = true;
	}

	public void  Awake () {
		// A missing highScore key marks a first launch; setting it here means later launches skip
		// the forced tutorial.
		if(!PlayerPrefs.@HasKey("highScore"))
		{
			PlayerPrefs.@SetInt("highScore", 0);
			PlayerPrefs.@SetInt("rankingFlag", 0);
			Application.LoadLevel("Tutorial");
		}
	}

	public void  Update () {
		this.@SumTime += Time.deltaTime;
		if(!(this.@SumTime <= this.@interval))
		{
			this.@showGUI = !this.@showGUI;
			this.@SumTime=0;
		}
		
		
	}

	public void  OnGUI () {
		this.@sw = Screen.width;
		this.@sh = Screen.height;
		// On 800x600 the title sits at (200, 75, 400, 300).
		var guiRect = new Rect(this.@sw / 4, this.@sh / 8, this.@sw / 2, this.@sh / 2);
		GUI.Label(guiRect, "F16 Shooting",labelstyle);
		GUI.Label(new Rect(this.@sw / 2, this.@sh / 10, this.@sw / 2, this.@sh / 2),"HighScore : " + PlayerPrefs.@GetInt("highScore"),labelstyle3);
		if(this.@showGUI)
		{
		GUI.Label(new Rect(this.@sw / 2, this.@sh / 2, this.@sw / 2, this.@sh / 2),"Touch Screen",labelstyle2);
		}
		// The Highscore button only acts while the tutorial prompt is closed (tutorialPrompt false).
		if(GUI.Button(new Rect(this.@sh / 8 + 40 , this.@sh - this.@sh / 6 * 2, this.@sh / 8, this.@sh / 8), "",labelstyle4))
		{	
			if(!this.@tutorialPrompt)
			{
				audio.clip = this.@OkSound;
				audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
				Application.LoadLevel("Highscore");
			}
			
		}
		
		// Buttons drawn from here on take the assigned skin's button, textfield, window and
		// textarea styles; the high-score button above used labelstyle4 instead.
		GUI.skin = this.@skin;
		if(GUI.Button(new Rect(20, this.@sh - this.@sh / 6 * 2, this.@sh / 8, this.@sh / 8), "", "button"))
			{	this.@tutorialPrompt = true;
				audio.clip = this.@OkSound;
				audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
				
			}	
			
			
			if(!(this.@tutorialPrompt))
			{
		 	// A transparent button the size of the screen; any click it receives loads Main.
		 	if(GUI.Button(new Rect(0, 0, this.sw, this.@sh),"","textfield"))
			{
				audio.clip = this.@OkSound;
				audio.Play();	//這行記得要加上去阿～不然會出現找不到聲音阿～XD
				Application.LoadLevel("Main");
				
			}
			
			}else
			{
				GUI.Label(new Rect(this.@sw / 4, this.@sh / 3, this.@sw / 2, this.@sh / 3), "Tutorial?", "window");
				// Yes goes to Tutorial. No clears tutorialPrompt and returns to the plain title.
				if (GUI.Button(new Rect(this.@sw / 4 + 20, this.@sh / 2, this.@sw / 10, this.sh / 10), "Yes","textarea"))
			{
				Application.LoadLevel("Tutorial");
			}
			if (GUI.Button(new Rect(this.@sw / 4 +this.@sw / 2-this.@sw / 10-20 , this.@sh / 2, this.@sw / 10, this.sh / 10), "No","textarea"))
			{	
				this.@tutorialPrompt = false;
			}	
			}
				
		
		
		
		
	}

}
