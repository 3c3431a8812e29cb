/*
 * A serializable waypoint, where Arrive reports whether a 2D point lies inside m_Rect.
 */
using UnityEngine;

[System.Serializable]
public class Node
{
    public Vector3 m_Position;
    public Rect m_Rect;
    public int m_ID;

    public bool Arrive(Vector2 pos)
    {
        if(m_Rect.Contains(pos))
        {
	        return true;
        }
        return false;
    }
}
