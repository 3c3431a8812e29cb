using UnityEngine;

// The spot in the lake where the Dace eat
public class Algae : MonoBehaviour
{
    public Node m_AlgaeNode;
}
