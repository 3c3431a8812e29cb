using UnityEngine;

/// <summary>
/// Moves this sprite one level at a time toward the player's current impotency or fertilizer
/// amount.
/// </summary>
public class Potency : MonoBehaviour
{
	// Reference to the potency and impotency sprites
	public Sprite m_Potency;
	public Sprite m_Impotency;

	// Counter to regulate how fast the sprite changes elevation
	private int m_Tick;

	// Reference level for how much fertilizer or impotency is currently in the lake
	private int m_SubstanceLevel;

	// Reference level for which elevation the sprite is currently on
	private int m_HeightLevel;

	// Reference to the SpriteRenderer component
	private SpriteRenderer spriteRenderer;

	// Find the above component
	void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	void Start()
	{
		m_Tick = 0;
	}

	// Change elevation and sprite texture based on how much fertilizer or impotency is present
	void FixedUpdate()
	{
		// If impotency is present
		if (GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Impot > 0)
		{
			// Impotency takes precedence, so fertilizer shows only while impotency is zero or
			// below.
			spriteRenderer.sprite = m_Impotency;
			m_SubstanceLevel = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Impot;
		}
		// Otherwise, if fertilizer is present
		else if (GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Ferti > 0)
		{
			spriteRenderer.sprite = m_Potency;
			m_SubstanceLevel = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Ferti;
		}
		// Otherwise, hide the sprite
		else
		{
			// The sprite is hidden here but still steps back down to level zero.
			m_SubstanceLevel = 0;
			spriteRenderer.sprite = null;
		}

		m_Tick++;
		// If the counter reaches 15 frames
		if (m_Tick > 15)
		{
			// The tick resets on the 16th fixed step, so the level changes at most once every 16
			// steps.
			m_Tick = 0;
			// Change elevation, also depending on which level value we are trying to match
			if (m_HeightLevel < m_SubstanceLevel)
			{
				Vector3 temp = transform.position;
				// Each level is 1.5 units, so going from level 0 to 4 moves the sprite 6 units up
				// over 64 fixed steps.
				temp.y += 1.5f;
				transform.position = temp;
				m_HeightLevel += 1;
			}
			else if (m_HeightLevel > m_SubstanceLevel)
			{
				Vector3 temp = transform.position;
				temp.y -= 1.5f;
				transform.position = temp;
				m_HeightLevel -= 1;
			}
		}
	}
}
