/*
 * Fades the ice sprite over blendTime seconds, to opaque white when winter turns on and to
 * transparent when it turns off.
 */
using UnityEngine;

public class Ice : MonoBehaviour
{
    public float blendTime = 1;

    private Color TRANSPARENT = new Color(1, 1, 1, 0);

    private bool blending = false;
    private float blendStart = 0;

    private bool m_Winter;

	private SpriteRenderer spriteRenderer;

  private void Awake()
  {
		spriteRenderer = GetComponent<SpriteRenderer>();
  }

	private void Start()
	{
		m_Winter = false;
	}

	private void Update()
	{
	    if (blending)
	    {
	      // For example, with a blendTime of 1, half a second in gives 0.5, which is half alpha.
	      // Lerp clamps values above 1.
	      float value = (Time.time - blendStart) / blendTime;
				if(m_Winter) {
					spriteRenderer.color = Color.Lerp(TRANSPARENT, Color.white, value);
				} else {
					spriteRenderer.color = Color.Lerp(Color.white, TRANSPARENT, value);
				}

	      if (value >= 1)
          blending = false;
	    }
	}

	// Changes alpha value of ice depending on season
	public void WinterIsComing()
	{
		// Each call flips the season, and a call made during a blend starts again from the
		// opposite end.
		m_Winter = !m_Winter;
    blending = true;
    blendStart = Time.time;
	}
}
