/*
 * Holds the player's health, score and level and draws the score and level. Every 10 seconds it
 * raises the level and adds 10 to the shared speed of the center, left and right enemies.
 * Enemy_Bullet calls ApplyDamage and Bullet calls AddScore by message. Die saves the score,
 * updates the high score, resets the shared lives and speeds, and loads GameOver.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Status : MonoBehaviour {
	public GUIStyle HPStyle;
	public GUIStyle ScoreStyle;
	public GUIStyle LevelStyle;
	public float health;
	private float Score;
	private float level;
	private float SumTime;
	private float interval;
	private bool dying;
	
	public Player_Status() {
		this.@health = 6.0f;
		this.@interval = 10;
	}

	public void  Update () {
		// Health starts at 6, as many as the lives shown, and Die starts once, when it falls to 0.
		if(this.@health <= 0 && !this.@dying)
		{
			this.@dying = true;
			StartCoroutine(this.@Die());
		}
		
		this.@SumTime += Time.deltaTime;
		// With interval 10, after 30 seconds the level is 3 and each side's speed is 20 + 30 = 50.
		if(!(this.@SumTime <= this.@interval))
		{
			this.@level += 1;
			AI_Center_Enemy.@speed +=10;
			AI_Right_Enemy.@speed +=10;
			AI_Left_Enemy.@speed +=10;
			this.@SumTime=0;
		}
	}

	public virtual void  ApplyDamage ( float damage ) {
		this.@health -=damage;	//收到攻擊發生的時候，每次做出的反應動作
		GUI_health.@LIVES--;
	}

	public virtual void  AddScore ( float score ) {
		this.@Score += score;
	}

	public IEnumerator  Die () {
		
		PlayerPrefs.@SetInt("Score", (int)this.@Score);
		// Only a strictly higher score replaces highScore; a tie leaves rankingFlag untouched.
		if((this.@Score > PlayerPrefs.@GetInt("highScore")))
		{
			PlayerPrefs.@SetInt("highScore", (int)this.@Score);
			PlayerPrefs.@SetInt("rankingFlag", 0);
		}
		
		gameObject.SendMessage("fadeOut");	//遊戲結束演出一個漸暗的動畫
		yield return new WaitForSeconds(3);	//等個3秒後
		GUI_health.@LIVES = 6;	//將玩家生命重置
		AI_Center_Enemy.@speed=20;
		AI_Right_Enemy.@speed=20;
		AI_Left_Enemy.@speed=20;
		Application.LoadLevel("GameOver");	//進到GameOver的場景
	}

	public void  OnGUI () {
		var w = Screen.width;
		var h = Screen.height;
		GUI.Label(new Rect(0,10,w-10,h),"SCORE : " + this.@Score,ScoreStyle);	//GUI顯示
		GUI.Label(new Rect(0,0,w,h),"LEVEL : " + this.@level,LevelStyle);
	}

}
