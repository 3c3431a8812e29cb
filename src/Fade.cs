using UnityEngine;

/// <summary>
/// Handles fading of the game object, automatically or manually, delayed and in steps.
/// </summary>
public class Fade : MonoBehaviour 
{
	/// <summary>
	/// The curve for fading.
	/// </summary>
	public AnimationCurve curve;

	/// <summary>
	/// Fade automatically at start.
	/// </summary>
	public bool autoStart = true;

	/// <summary>
	/// The length of the fade in seconds.
	/// </summary>
	public float time = 0;

	/// <summary>
	/// The fade delay in seconds.
	/// </summary>
	public float delay = 0;

	/// <summary>
	/// The fully transparent color.
	/// </summary>
	private Color TRANSPARENT = new Color(1, 1, 1, 0);

	/// <summary>
	/// The fade start time in seconds.
	/// </summary>
	private float startTime = 0;

	/// <summary>
	/// Is the fading currently in progress?
	/// </summary>
	private bool started = false;

	/// <summary>
	/// The sprite renderer.
	/// </summary>
	private SpriteRenderer spriteRenderer;

  private void Awake()
  {
		spriteRenderer = GetComponent<SpriteRenderer>();
  }

	// Use this for initialization
	private void Start()
	{
		if (autoStart)
		{
			StartFade();
		}
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		if (started)
		{
			// The delay is subtracted, so t stays clamped at 0 until it has passed. With time 2
			// and delay 1, t is 0.5 two seconds after StartFade.
			var elapsedTime = Time.time - startTime - delay;
			var t = Mathf.Max(0, elapsedTime / time);

			// The frame that passes 1 stops without evaluating the curve, so the colour stays as
			// set on the previous frame.
			if (t > 1)
			{
				// Fading completed
				SendMessage("OnFadeComplete", SendMessageOptions.DontRequireReceiver);

				StopFade();
			}
			else
			{
				float value = curve.Evaluate(t);

				// Update the color
				spriteRenderer.color = Color.Lerp(TRANSPARENT, Color.white, value);
			}
		}
	}

	/// <summary>
	/// Starts to fade the game object.
	/// </summary>
	public void StartFade()
	{
		// Calling again restarts the fade, and the delay applies again.
		startTime = Time.time;
		started = true;
	}

	/// <summary>
	/// Stops the fading.
	/// </summary>
	public void StopFade()
	{
		started = false;
	}
}
