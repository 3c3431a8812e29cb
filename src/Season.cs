/*
 * Cycles this sprite through spring, summer, autumn and winter textures with a timed fade.
 * ChangeSeason puts the next texture on blendRenderer and restarts the blend clock. Update then
 * fades this object's own sprite out over blendTime seconds. When the fade ends, it copies the new
 * sprite in and restores full opacity.
 */
using UnityEngine;

public class Season : MonoBehaviour
{
	public Sprite m_SpringTexture;
	public Sprite m_SummerTexture;
	public Sprite m_AutumnTexture;
	public Sprite m_WinterTexture;
	public string m_Season;

	private SpriteRenderer spriteRenderer;
	public SpriteRenderer blendRenderer;
	private bool blending;
	private float blendStart;
	public float blendTime = 1.0f;   // blend time in seconds
	private Color TRANSPARENT = new Color (1, 1, 1, 0);

	private void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer> ();
		m_Season = "Spring";
	}

	private void Update()
	{
		// Blend between the seasons
		if (blending)
		{
			// t runs from 0 at blendStart to 1 after blendTime seconds; for example, it is 0.5
			// halfway through a 1-second blend, and Color.Lerp clamps values past 1.
			float t = (Time.time - blendStart) / blendTime;

			spriteRenderer.color = Color.Lerp(Color.white, TRANSPARENT, t);

			if (t >= 1.0f)
			{
				blending = false;
				spriteRenderer.sprite = blendRenderer.sprite;
				spriteRenderer.color = Color.white;
			}
		}
	}

	// Change the sprite texture to the next season in the progression
	public void ChangeSeason()
	{
		if (m_Season == "Spring")
		{
			blendRenderer.sprite = m_SummerTexture;
			m_Season = "Summer";
		}
		else if (m_Season == "Summer")
		{
			blendRenderer.sprite = m_AutumnTexture;
			m_Season = "Autumn";
		}
		else if (m_Season == "Autumn")
		{
			blendRenderer.sprite = m_WinterTexture;
			m_Season = "Winter";
		}
		else if (m_Season == "Winter")
		{
			blendRenderer.sprite = m_SpringTexture;
			m_Season = "Spring";
		}
		blending = true;
		blendStart = Time.time;
	}
}
