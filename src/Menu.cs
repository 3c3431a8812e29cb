/*
 * When the left button is released, the mouse is converted to a world point and tested against the
 * buttons in order, so the first overlap wins. Play and Tutorial set GameMode.m_Tutorial before
 * loading Fishes.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public Collider2D playButton;
    public Collider2D tutorialButton;
	public Collider2D creditsButton;
	public Collider2D exitButton;
	public GameObject credits;

	private bool creditsShown = false;

    private void Start()
    {

    }

	private void Update ()
	{
		if(Input.GetMouseButtonUp(0))
		{
			// Converting to Vector2 drops z, so only x and y are tested.
			Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			if(playButton.OverlapPoint(point))
			{
                GameMode.m_Tutorial = false;
				Application.LoadLevel("Fishes");
			}
            else if(tutorialButton.OverlapPoint(point))
            {
                GameMode.m_Tutorial = true;
                Application.LoadLevel("Fishes");
            }
			else if(creditsButton.OverlapPoint(point))
			{
				// Each click on Credits toggles the credits object.
				ShowCredits(!creditsShown);
			}
			else if(exitButton.OverlapPoint(point))
			{
				Application.Quit();
			}
		}
	}

	private void ShowCredits(bool show)
	{
		credits.SetActive(show);
		creditsShown = show;
	}
}
