using UnityEngine;

// The reed where the Otter is spawned
public class OtterHouse : MonoBehaviour
{
    private AnimatorWrapper anim;

    private void Awake()
    {
        anim = GetComponent<AnimatorWrapper>();
    }

    // Points out the reed
    public void Flash()
    {
        anim.Play("Flash");
    }
}
