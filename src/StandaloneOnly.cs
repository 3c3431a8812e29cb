using UnityEngine;

public class StandaloneOnly : MonoBehaviour
{
	// Hide gameobject in script if the game is within the browser or the editor
	void Start()
	{
		if (Application.isWebPlayer || Application.isEditor)
		{
			// Deactivating also hides every child, and this runs once at start.
			gameObject.SetActive(false);
		}
	}
}
