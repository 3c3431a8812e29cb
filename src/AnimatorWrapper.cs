using UnityEngine;

// Plays and checks the animation states of the object's Animator
[RequireComponent(typeof(Animator))]
public class AnimatorWrapper : MonoBehaviour
{
    public bool isPlaying
    {
        get { return GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1; }
    }

    public void Play(string state)
    {
        GetComponent<Animator>().Play(state);
    }

    public bool IsPlaying(string state)
    {
        return GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state) && isPlaying;
    }
}
