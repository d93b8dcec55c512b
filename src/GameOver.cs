/*
 * Shows this round's score, read from the PlayerPrefs key Score that Player_Status.Die saves, and
 * returns to the Title scene after three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameOver : MonoBehaviour {
	public GUIStyle labelstyle;
	public void  Update () {
		StartCoroutine(this.@ShowScore());	//將遊戲結束的訊息敘述出來。
	}

	public IEnumerator  ShowScore () {
		yield return new WaitForSeconds(3.0f);	//等個3秒後
		Application.LoadLevel("Title");	//進到Title的場景
	}

	public void  OnGUI () {
		var w = Screen.width;
		var h = Screen.height;
		var guiRect = new Rect(w / 2, h / 2, w / 2, h / 2);
		GUI.Label(guiRect,"今回のスコア：" + PlayerPrefs.@GetInt("Score"),labelstyle);
	}

}
