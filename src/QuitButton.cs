using UnityEngine;

public class QuitButton : MonoBehaviour
{
	public string m_Status;
	public int m_Timer;

	private Vector3 m_Temp;

	void Start()
	{
		// Status is either Up, Down, GoingUp, or GoingDown
		m_Status = "Down";
		m_Timer = 0;
	}

	void FixedUpdate()
	{
		if (m_Status == "GoingDown")
		{
			// Move the button down until its down
			m_Temp = transform.position;
			m_Temp.y -= 1;
			transform.position = m_Temp;
			// The button moves 1 unit per fixed step between y 404 (down) and 517 (up).
			if (transform.position.y <= 404)
			{
				m_Status = "Down";
			}
		}
		else if (m_Status == "GoingUp")
		{
			// Move the button up until its up
			m_Temp = transform.position;
			m_Temp.y += 1;
			transform.position = m_Temp;
			if (transform.position.y >= 517)
			{
				m_Status = "Up";
			}
		}

		if (m_Status == "Down")
		{
			// Wait a while, then hide the quit button
			m_Timer += 1;
			// While the tutorial is on step 9 the timer is held at 250, so the button stays down
			// and starts rising on the first fixed step after.
			if (GameObject.FindGameObjectWithTag("Player").GetComponent<TutorialScript>().m_Step == 9)
			{
				m_Timer = 250;
			}
			else if (m_Timer >= 250)
			{
				m_Status = "GoingUp";
				m_Timer = 0;
			}
		}
	}

	public void Click()
	{
		// If button is up, start moving it down
		if (m_Status == "Up")
		{
			// These are separate ifs, and "GoingDown" fails the next check, so this click does not
			// also load the menu.
			m_Status = "GoingDown";
		}
		// Otherwise, if it is down, go to the main menu
		if (m_Status == "Down" || m_Status == "GoingUp")
		{
			Application.LoadLevel("Menu");
		}
	}
}
