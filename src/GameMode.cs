using UnityEngine;

/// <summary>
/// Stores a global parameter indicating whether the game should start
/// in tutorial mode or not. This is used to pass information from the
/// Menu scene to the Fishes scene.
/// </summary>
public class GameMode : MonoBehaviour
{
    /// <summary>
    /// It is static, so the value survives loading the Fishes scene from Menu.
    /// </summary>
    public static bool m_Tutorial;
}
