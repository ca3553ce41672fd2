/*
 * When a Player-tagged collider enters this trigger, it saves SavedLevel5 as 5 for the menu, waits
 * 0.1 seconds, then loads LevelSelect1.
 */
using System;

[Serializable]
public class Level5_Unlocker : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel5", 5);
			UnityEngine.Debug.Log("SavedLevel = 5");
			yield return new UnityEngine.WaitForSeconds(0.1f);
			UnityEngine.Application.LoadLevel("LevelSelect1");
		}
	}

	public virtual void Main()
	{
	}
}
