/*
 * Wipes every saved PlayerPrefs key, including the level unlock flags, when the attached object
 * starts.
 */
using System;

[Serializable]
public class DeleteAllPrefs : UnityEngine.MonoBehaviour
{
	public string Attention;

	public DeleteAllPrefs()
	{
		Attention = string.Empty;
	}

	public virtual void Start()
	{
		UnityEngine.PlayerPrefs.DeleteAll();
	}

	public virtual void Main()
	{
	}
}
