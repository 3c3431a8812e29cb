using UnityEngine;

// The reed where the Otter is spawned
public class OtterHouse : MonoBehaviour
{
    private Animation anim;

    private void Awake()
    {
        anim = GetComponent<Animation>();
    }

    // Points out the reed
    public void Flash()
    {
        // Restarts the Flash state on every call.
        anim.Play("Flash");
    }
}
