/*
 * Drives the level-select screen. Each frame it shows an unlocked or locked GUITexture for each
 * level and turns that level's clickable collider on or off, based on the levelReached values. It
 * then turns a left click on a collider into a scene load. Main copies the levelReached values
 * from the SavedLevel keys in PlayerPrefs, so Main must run before Update for saved progress to
 * show. Keys that were never set read as 0, which leaves only level 1 open.
 */
using System;

[Serializable]
public class MenuLevelLock : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Each level has an unlocked and a locked texture, and Update always sets the two to opposite
	/// states, so only one of them shows.
	/// </summary>
	public UnityEngine.GUITexture level1Unlocked;

	public UnityEngine.GUITexture level1Locked;

	public UnityEngine.GUITexture level2Unlocked;

	public UnityEngine.GUITexture level2Locked;

	public UnityEngine.GUITexture level3Unlocked;

	public UnityEngine.GUITexture level3Locked;

	public UnityEngine.GUITexture level4Unlocked;

	public UnityEngine.GUITexture level4Locked;

	public UnityEngine.GUITexture level5Unlocked;

	public UnityEngine.GUITexture level5Locked;

	public UnityEngine.GUITexture level6Unlocked;

	public UnityEngine.GUITexture level6Locked;

	/// <summary>
	/// These are the targets for the click raycast in Update, and deactivating one stops it being
	/// clicked. Clicks are matched by collider name, though, not by these references.
	/// </summary>
	public UnityEngine.GameObject level1Collider;

	public UnityEngine.GameObject level2Collider;

	public UnityEngine.GameObject level3Collider;

	public UnityEngine.GameObject level4Collider;

	public UnityEngine.GameObject level5Collider;

	public UnityEngine.GameObject level6Collider;

	/// <summary>
	/// Main copies these from PlayerPrefs. Each block in Update expects either its own level number
	/// or 0, and any other value leaves that block's textures as they were.
	/// </summary>
	public int levelReached1;

	public int levelReached2;

	public int levelReached3;

	public int levelReached4;

	public int levelReached5;

	public int levelReached6;

	public virtual void Update()
	{
		// Level 1 is open in both branches; the saved flag only decides whether level 2 is open
		// too.
		if (levelReached1 == 1)
		{
			((UnityEngine.Behaviour)level1Unlocked).enabled = true;
			((UnityEngine.Behaviour)level1Locked).enabled = false;
			level1Collider.active = true;
			((UnityEngine.Behaviour)level2Unlocked).enabled = true;
			((UnityEngine.Behaviour)level2Locked).enabled = false;
			level2Collider.active = true;
		}
		else if (levelReached1 == 0)
		{
			((UnityEngine.Behaviour)level1Unlocked).enabled = true;
			((UnityEngine.Behaviour)level1Locked).enabled = false;
			level1Collider.active = true;
			((UnityEngine.Behaviour)level2Unlocked).enabled = false;
			((UnityEngine.Behaviour)level2Locked).enabled = true;
			level2Collider.active = false;
		}
		// The blocks run in order and later writes win. For example, with levelReached2 = 0 and
		// levelReached3 = 3, this block locks level 3 and the next block unlocks it again.
		if (levelReached2 == 2)
		{
			((UnityEngine.Behaviour)level2Unlocked).enabled = true;
			((UnityEngine.Behaviour)level2Locked).enabled = false;
			level2Collider.active = true;
			((UnityEngine.Behaviour)level3Unlocked).enabled = true;
			((UnityEngine.Behaviour)level3Locked).enabled = false;
			level3Collider.active = true;
		}
		else if (levelReached2 == 0)
		{
			((UnityEngine.Behaviour)level3Unlocked).enabled = false;
			((UnityEngine.Behaviour)level3Locked).enabled = true;
			level3Collider.active = false;
		}
		if (levelReached3 == 3)
		{
			((UnityEngine.Behaviour)level2Unlocked).enabled = true;
			((UnityEngine.Behaviour)level2Locked).enabled = false;
			level2Collider.active = true;
			((UnityEngine.Behaviour)level3Unlocked).enabled = true;
			((UnityEngine.Behaviour)level3Locked).enabled = false;
			level3Collider.active = true;
			((UnityEngine.Behaviour)level4Unlocked).enabled = true;
			((UnityEngine.Behaviour)level4Locked).enabled = false;
			level4Collider.active = true;
		}
		else if (levelReached3 == 0)
		{
			((UnityEngine.Behaviour)level4Unlocked).enabled = false;
			((UnityEngine.Behaviour)level4Locked).enabled = true;
			level4Collider.active = false;
		}
		// A saved level 4 also reopens levels 2 through 4, so they show as unlocked even if their
		// own keys read 0.
		if (levelReached4 == 4)
		{
			((UnityEngine.Behaviour)level2Unlocked).enabled = true;
			((UnityEngine.Behaviour)level2Locked).enabled = false;
			level2Collider.active = true;
			((UnityEngine.Behaviour)level3Unlocked).enabled = true;
			((UnityEngine.Behaviour)level3Locked).enabled = false;
			level3Collider.active = true;
			((UnityEngine.Behaviour)level4Unlocked).enabled = true;
			((UnityEngine.Behaviour)level4Locked).enabled = false;
			level4Collider.active = true;
			((UnityEngine.Behaviour)level5Unlocked).enabled = true;
			((UnityEngine.Behaviour)level5Locked).enabled = false;
			level5Collider.active = true;
		}
		else if (levelReached4 == 0)
		{
			((UnityEngine.Behaviour)level5Unlocked).enabled = false;
			((UnityEngine.Behaviour)level5Locked).enabled = true;
			level5Collider.active = false;
		}
		if (levelReached5 == 5)
		{
			((UnityEngine.Behaviour)level5Unlocked).enabled = true;
			((UnityEngine.Behaviour)level5Locked).enabled = false;
			level5Collider.active = true;
			((UnityEngine.Behaviour)level6Unlocked).enabled = true;
			((UnityEngine.Behaviour)level6Locked).enabled = false;
			level6Collider.active = true;
		}
		else if (levelReached5 == 0)
		{
			((UnityEngine.Behaviour)level6Unlocked).enabled = false;
			((UnityEngine.Behaviour)level6Locked).enabled = true;
			level6Collider.active = false;
		}
		// Clicks can only reach colliders left active by the lock logic above.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.RaycastHit raycastHit;
			// The ray reaches only 20 units, so level colliders must sit within that distance of
			// the main camera.
			if (UnityEngine.Physics.Raycast(ray, out raycastHit, 20))
			{
				// The scene is chosen by the name of the hit collider's GameObject, so renaming
				// these objects in the scene breaks their buttons.
				if (raycastHit.collider.name == "Level1Collider")
				{
					UnityEngine.Application.LoadLevel("level1");
				}
				if (raycastHit.collider.name == "Level2Collider")
				{
					UnityEngine.Application.LoadLevel("level2");
				}
				if (raycastHit.collider.name == "Level3Collider")
				{
					UnityEngine.Application.LoadLevel("level3");
				}
				if (raycastHit.collider.name == "Level4Collider")
				{
					UnityEngine.Application.LoadLevel("level4");
				}
				if (raycastHit.collider.name == "Level5Collider")
				{
					UnityEngine.Application.LoadLevel("level5");
				}
				if (raycastHit.collider.name == "Level6Collider")
				{
					UnityEngine.Application.LoadLevel("level6");
				}
			}
		}
	}

	/// <summary>
	/// GetInt returns 0 for a missing key, so levels never reached, or wiped by DeleteAllPrefs,
	/// read as locked.
	/// </summary>
	public virtual void Main()
	{
		levelReached1 = UnityEngine.PlayerPrefs.GetInt("SavedLevel1");
		levelReached2 = UnityEngine.PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = UnityEngine.PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = UnityEngine.PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = UnityEngine.PlayerPrefs.GetInt("SavedLevel5");
		levelReached6 = UnityEngine.PlayerPrefs.GetInt("SavedLevel6");
	}
}
