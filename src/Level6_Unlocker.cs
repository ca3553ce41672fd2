/*
 * When a Player-tagged collider enters this trigger, it saves SavedLevel6 as 6, waits 1 second,
 * then loads Level7 rather than the menu.
 */
using System;

[Serializable]
public class Level6_Unlocker : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			UnityEngine.PlayerPrefs.SetInt("SavedLevel6", 6);
			UnityEngine.Debug.Log("SavedLevel = 6");
			yield return new UnityEngine.WaitForSeconds(1f);
			UnityEngine.Application.LoadLevel("Level7");
		}
	}

	public virtual void Main()
	{
	}
}
