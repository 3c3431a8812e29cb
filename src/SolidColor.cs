/*
 * Builds a width-by-height texture filled with one color at startup and shows it as this object's
 * sprite, with a centered pivot and one pixel per world unit.
 */
using UnityEngine;

/// Set a texture automatically.
[RequireComponent(typeof(SpriteRenderer))]
public class SolidColor : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
	public Color color = Color.black;
	
	void Start()
	{
		Texture2D solidColorTexture = new Texture2D(width, height);
		
		Color[] colors = new Color[width * height];
		for (int i = 0; i < colors.Length; i++)
		{
			colors[i] = color;
		}
		
		solidColorTexture.SetPixels(colors);
		solidColorTexture.Apply();
		// Passing false requests faster, lower-quality compression.
		solidColorTexture.Compress(false);
		
		var newSprite = Sprite.Create(solidColorTexture, new Rect(0.0f, 0.0f, width, height), 0.5f*Vector2.one, 1f);
		GetComponent<SpriteRenderer>().sprite = newSprite;
	}
}
