/*
 * When a Player-tagged collider enters this trigger, it saves SavedLevel1 as 1 for the menu, waits
 * 0.5 seconds, then loads LevelSelect1.
 */
using System;

[Serializable]
public class Level1_Unlocker1 : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel1", 1);
			UnityEngine.Debug.Log("SavedLevel = 1");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Application.LoadLevel("LevelSelect1");
		}
	}

	public virtual void Main()
	{
	}
}
