/*
 * When a Player-tagged collider enters this trigger, it saves SavedLevel2 as 2 for the menu, waits
 * 0.5 seconds, then loads LevelSelect1.
 */
using System;

[Serializable]
public class Level2_Unlocker : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel2", 2);
			UnityEngine.Debug.Log("SavedLevel = 2");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Application.LoadLevel("LevelSelect1");
		}
	}

	public virtual void Main()
	{
	}
}
