/*
 * Puts the fixed credits text into the required TextMesh on start, with bold section headings and
 * blank lines separating the sections.
 */
using UnityEngine;

[RequireComponent (typeof (TextMesh))] // Make sure credits has text mesh
public class Credits : MonoBehaviour
{
    void Start()
    {
        TextMesh text = GetComponent<TextMesh> ();
        text.text = "<b>Game by</b>\n"
            + "Alex Example (Lead designer/Programmer)\n"
			+ "Sam Sample (Designer/Artist)\n"
            + "Robin Tester (Programmer)\n\n"
            + "<b>Sounds composed by</b>\n"
            + "The Placeholders\n\n"
            + "<b>Special thanks to</b>\n"
            + "Kim Doe\nLee Roe\nPat Moe";
    }
}
