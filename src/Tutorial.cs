/*
 * Shows eleven tutorial texts one character at a time while a "Touch Screen" prompt blinks. Each
 * mouse press plays OkSound, moves on to the next text and raises GUI_Tutorial.COUNT. After the
 * press that follows the last text, End fades out and loads the Title scene.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour 
{   public GUIStyle labelstyle;
	public GUIStyle labelstyle2;
	private float SumTime=0;
	private float interval=1.0f;
	private bool showGUI=true;
	private int count=0;
	private float typingTime=0;
	private float typingInterval=0.05f;
	string text0="ようこそ,チュートリアルの世界へ.";
	string text1="ここでは,このゲームの操作方法を説明します.";
	string text2="始めに,このゲームはシューティングゲームです.ハイスコアを目指します.";
	string text3="敵が自機に突っ込んでくるので迎撃して下さい.";
	string text4="迎撃に失敗すると,体力ゲージが減ります.";
	string text5="弾を撃つ方法は,画面の赤色のマーカーにタッチするだけです.";
	string text6="弾を撃つタイミングは,画面の上部,左右に現れる点滅した模様が出たときです.";
	string text7="タイミングや,タッチした位置がずれると,照準が合わず破壊できません.";
	string text8="また,一定時間ごとにレベルが上がり,敵のスピードが上がります.";
	string text9="タイミングよく画面をタッチしましょう.";
	string text10="以上で,チュートリアルを終了します.お疲れ様でした.";
	string display=string.Empty;
    int length=0;
	public AudioClip OkSound;
	
	public void Update()
	{
		SumTime+=Time.deltaTime;
		if(SumTime > interval)
        {
			// showGUI flips once SumTime passes one second, so the prompt shows for about a second
			// and then hides for about a second.
			showGUI=!showGUI;
			SumTime=0;
		}
		if(Input.GetMouseButtonDown(0)==true)
		{  
		   audio.clip=OkSound;
		   audio.Play();
		   count++;
		   GUI_Tutorial.COUNT++;
		   // Clearing length and display restarts typing at the first character of the newly
		   // selected text.
		   length=0;
		   display=string.Empty;
		   // count reaches 11 only on the press after text10 is shown.
		   if(count >= 11)
		      StartCoroutine(End());
		}
		typingTime+=Time.deltaTime;
		if(typingTime > typingInterval)
		{
			if(count==0 && text0.Length > length){display += text0.Substring(length,1);}
			if(count==1 && text1.Length > length){display += text1.Substring(length,1);}
			if(count==2 && text2.Length > length){display += text2.Substring(length,1);}
			if(count==3 && text3.Length > length){display += text3.Substring(length,1);}
			if(count==4 && text4.Length > length){display += text4.Substring(length,1);}
			if(count==5 && text5.Length > length){display += text5.Substring(length,1);}
			if(count==6 && text6.Length > length){display += text6.Substring(length,1);}
			if(count==7 && text7.Length > length){display += text7.Substring(length,1);}
			if(count==8 && text8.Length > length){display += text8.Substring(length,1);}
			if(count==9 && text9.Length > length){display += text9.Substring(length,1);}
			if(count==10 && text10.Length > length){display += text10.Substring(length,1);}
			// length grows on every tick even after the text is complete, and the Length > length
			// checks then stop adding characters.
			length++;
			typingTime=0;
		}
	}
	
	public IEnumerator End()
	{   
		// COUNT is reset before leaving so the next tutorial run starts from zero.
		GUI_Tutorial.COUNT=0;
		gameObject.SendMessage("fadeOut");
		// The two-second wait gives fadeOut time to play before Title loads.
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Title");
	}
	public void OnGUI()
	{
		float width=Screen.width;
		float height=Screen.height;
		if(showGUI)
		{   
		    Rect pos1=new Rect(width/2,height/2,width/2,height/2);
			GUI.Label(pos1,"Touch Screen",labelstyle);
		}	
		Rect pos2=new Rect(20,height/8,width/2,height/2);
		GUI.Label(pos2,display,labelstyle2);
	}
}
