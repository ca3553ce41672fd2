/*
 * When a Player-tagged collider enters this trigger, it saves SavedLevel3 as 3 for the menu, waits
 * 1 second, then loads LevelSelect1.
 */
using System;

[Serializable]
public class Level3_Unlocker : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel3", 3);
			UnityEngine.Debug.Log("SavedLevel = 3");
			yield return new UnityEngine.WaitForSeconds(1f);
			UnityEngine.Application.LoadLevel("LevelSelect1");
		}
	}

	public virtual void Main()
	{
	}
}
