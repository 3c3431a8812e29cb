using UnityEngine;

/// <summary>
/// Runs the tutorial as numbered steps 0 to 10, where step -1 means finished or off, and QuitButton
/// checks for step 9.
/// </summary>
public class TutorialScript : MonoBehaviour
{
	public TextMesh text;
	public int m_Step;

	private int m_Timer;
	private int m_TimerStop;
	private int m_TimerStart;
	private int m_StepTimer;
	private int m_StepTimerStop;
	private bool m_OxygenTest;
	private bool m_Click;

	private string m_Message;

	private string m_Press;
	private string m_press;
	private string m_Pressing;
	private string m_Swipe;

	void Start()
	{
		// Wording used in the messages
		m_Press = "Click";
		m_press = "click";
		m_Pressing = "clicking";
		m_Swipe = "clicking and dragging";

		// Start the tutorial as soon as the game loads
		if (GameMode.m_Tutorial)
		{
			m_Step = 0;
			m_TimerStop = 50;
			m_TimerStart = -50;
			// Hints appear after 101 fixed steps, from -50 until past 50, and then repeat every 51
			// steps.
			m_Timer = m_TimerStart;
			m_StepTimer = 0;
			m_StepTimerStop = 250;
			m_OxygenTest = false;
		}
		// Otherwise, hide the tutorial
		else
		{
			m_Step = -1;
			text.gameObject.SetActive(false);
			// Disabling the component stops both Update and FixedUpdate.
			this.enabled = false;
		}
	}

	void Update()
	{
		// Keep a click until the next fixed step sees it
		if (Input.GetMouseButtonDown(0))
		{
			// Clicks are caught in Update because FixedUpdate may run zero or several times per
			// frame, and the flag holds until FixedUpdate clears it.
			m_Click = true;
		}
	}

	void FixedUpdate()
	{
		if (m_Step == 0)
		{
			// Start the tutorial
			m_Message = "This lake and its inhabitants used to take care of themselves.\n Things change. It is now up to you.\n\n " + m_Press + " anywhere to continue";
			if (m_Click)
			{
				m_Step = 1;
				m_StepTimer = 0;
				m_Timer = m_TimerStart;
			}
		}
		else if (m_Step == 1)
		{
			// Spawn the Dace fish by clicking on its spawning grounds
			m_Message = "Start off by spawning a couple Dace fish.\n " + m_Press + " the Dace spawning grounds in the middle of the lake bed.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Dace"))
			{
				// FindGameObjectWithTag returns null when none exist, so the hints repeat until a
				// Dace is present.
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("DaceHouse").GetComponent<House>().Click();
					m_Timer = 0;
				}
			}
			else
			{
				// This counts only while a Dace exists, and if they all vanish it pauses where it
				// was while the hints resume.
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 2;
					m_StepTimer = -150;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 2)
		{
			m_Message = "There is a limit to how many creatures you can spawn right away.\n If you reach the limit you need to wait for them\n to either grow or die to spawn more.\n\n " + m_Press + " anywhere to continue";
			m_StepTimer += 1;
			if (m_Click)
			{
				m_Step = 3;
				m_StepTimer = 0;
				m_Timer = m_TimerStart;
			}
		}
		else if (m_Step == 3)
		{
			// Spawn the Perch fish by clicking on its spawning grounds
			m_Message = "Now let's spawn a few Perch fish.\n " + m_Press + " their spawning grounds on the left side of the lake.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Perch"))
			{
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("PerchHouse").GetComponent<House>().Click();
					m_Timer = 0;
				}
			}
			else
			{
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 4;
					m_StepTimer = 0;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 4)
		{
			// Change the oxygen level by dragging to the left or right
			m_Message = "You can adjust the level of oxygen in the water by\n" + m_Swipe + " to the left or right.\n Oxygen affects algae growth and the creatures differently.\n Try this out.";
			// Wait until the level is changed
			if (gameObject.GetComponent<Player>().m_Oxygen != 3)
			{
				// The flag latches, so oxygen returning to 3 does not undo it.
				m_OxygenTest = true;
			}

			// Once the oxygen level is changed, add impotency to raise the substance level
			if (m_OxygenTest)
			{
				if (m_StepTimer == 0 || m_StepTimer == 100 || m_StepTimer == 200 || m_StepTimer == 300 || m_StepTimer == 400 || m_StepTimer == 500)
				{
					// With the step stop at 250, this fires at 0, 100 and 200, adding 12 impotency
					// in all.
					gameObject.GetComponent<Player>().m_Impot += 4;
				}
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 5;
					// m_Timer is left as step 3 set it, at m_TimerStart.
					m_StepTimer = 0;
				}
			}
		}
		else if (m_Step == 5)
		{
			// Spawn the Clam creature by clicking on its spawning grounds
			m_Message = "There are toxic substances contaminating the lake.\n Try spawning some Clams by " + m_Pressing + " their\n spawning grounds at the bottom right of the lake.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Clam"))
			{
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("ClamHouse").GetComponent<House>().Click();
					m_Timer = 0;
				}
			}
			else
			{
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 6;
					m_StepTimer = 0;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 6)
		{
			// Spawn the Crayfish creature by clicking on its spawning grounds
			m_Message = "Now let's add some Crayfish.\n Spawn these by " + m_Pressing + " the log at the bottom left of the lake.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Crayfish"))
			{
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("CrayfishHouse").GetComponent<House>().Click();
					m_Timer = 0;
				}
			}
			else
			{
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 7;
					m_StepTimer = 0;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 7)
		{
			// Spawn the Pike creature by clicking on its spawning grounds
			m_Message = "You may also add Pike fish.\n Their spawning ground is located on the right side of the lake.\n " + m_Press + " it to spawn a Pike.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Pike"))
			{
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("PikeHouse").GetComponent<House>().Click();
					m_Timer = 0;
				}
			}
			else
			{
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 8;
					m_StepTimer = 0;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 8)
		{
			// Spawn the Otter creature by clicking on its spawning grounds
			m_Message = "Finally we have the Otter.\n The Otter can be spawned by " + m_Pressing + " the reed\n in the upper left corner of the screen. Do this now.";
			// Wait until clicked
			if (!GameObject.FindGameObjectWithTag("Otter"))
			{
				m_Timer += 1;
				// If sufficient time has passed
				if (m_Timer > m_TimerStop)
				{
					// Point out the spawning grounds
					GameObject.FindGameObjectWithTag("OtterHouse").GetComponent<OtterHouse>().Flash();
					m_Timer = 0;
				}
			}
			else
			{
				m_StepTimer += 1;
				// If the timer runs out, go to the next step
				if (m_StepTimer > m_StepTimerStop)
				{
					m_Step = 9;
					m_StepTimer = 0;
					m_Timer = m_TimerStart;
				}
			}
		}
		else if (m_Step == 9)
		{
			// Explain how to quit the game
			m_Message = "If you wish to quit the game " + m_press + " the upper right corner\n and wait for the menu button to appear.\n Then " + m_press + " it again to return to the menu.\n\n " + m_Press + " anywhere to continue";
			m_StepTimer += 1;
			// Display the quit button
			if (m_StepTimer == 50)
			{
				// Click lowers the button only if it is fully up, and it stays down for the rest
				// of step 9 because QuitButton holds its timer.
				GameObject.FindGameObjectWithTag("Quit").GetComponent<QuitButton>().Click();
			}
			if (m_Click)
			{
				m_Step = 10;
				m_StepTimer = 0;
				m_Timer = m_TimerStart;
			}
		}
		else if (m_Step == 10)
		{
			// Display final words about the game
			m_Message = "You have now completed the tutorial.\n You are now free to shape the lake\n to whatever form you deem neccesary.";
			m_StepTimer += 1;
			// If the timer runs out, get rid of the messages
			if (m_StepTimer > m_StepTimerStop)
			{
				m_Step = -1;
				m_StepTimer = 0;
				m_Timer = m_TimerStart;
				// The flag is cleared so Start skips the tutorial when this script runs again.
				GameMode.m_Tutorial = false;
				m_Message = string.Empty;
				text.gameObject.SetActive(false);
				this.enabled = false;
			}
		}

		// Display message
		text.text = m_Message;
		// Clearing the click here means one click advances at most one step, and a click during a
		// step that ignores clicks is dropped.
		m_Click = false;
	}
}
