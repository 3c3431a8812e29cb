/*
 * Loads the Menu scene when Return, Escape, Space or the left mouse button is released, or when
 * Fade on the same object sends OnFadeComplete.
 */
using UnityEngine;

public class JumpToMenu : MonoBehaviour
{
    public void Activate()
    {
        Application.LoadLevel("Menu");
    }

    private void Update()
    {
        if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Space) || Input.GetMouseButtonUp(0))
            Activate();
    }

    private void OnFadeComplete() 
    {
        Activate(); 
    }
}
