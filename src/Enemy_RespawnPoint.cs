/*
 * Keeps one enemy at this point, instantiating a new one in the first Update after the last has
 * been destroyed.
 */
using UnityEngine;

[System.Serializable]
public class Enemy_RespawnPoint : MonoBehaviour {
	//用迴圈指令建立的方式來生成不會有事件發生的時間上問題！
	public GameObject enemyPrefab;
	private GameObject currentEnemy;


	public void  Update () {
		if(! this.@currentEnemy )
		{
			this.@currentEnemy = (GameObject)UnityEngine.Object.Instantiate(enemyPrefab, transform.position, transform.rotation);
		}
	}

}
