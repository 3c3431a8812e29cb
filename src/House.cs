/*
 * A species house grows by the Player's house scale at start and falls back to its idle animation
 * whenever nothing plays. Each frame it counts the creatures of its kind whose fatness is zero,
 * and it shows the shrivelled animation while there are five or more. Click and NoClick play their
 * one-shot animations on request.
 */
using UnityEngine;

public class House : MonoBehaviour
{
    public string m_Kind;
    private Animation anim;

    private void Awake()
    {
        anim = GetComponent<Animation>();
    }

    private void Start()
    {
        // The vector is added, not multiplied, so a scale of 1 with a house scale of 225 becomes
        // 226 on each axis.
        transform.localScale += GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_HouseScaleVector;
    }

    private void Update()
    {
        // This restarts Idle after a Click or NoClick animation ends.
        if(!anim.isPlaying) {
            anim.Play("Idle");
        }
        // The count runs every frame. m_Kind must exactly match one of the five species names; any
        // other value leaves the count at zero.
        CheckAvailability();
    }

    // Takes care of statechange and animations for mouse touch 
    public void Click()
    {
        anim.Play("Click");
    }

    public void NoClick()
    {
        anim.Play("NoClick");
    }
    public void CheckAvailability()
    {
        int count = 0;
        if(m_Kind == "Dace") {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Dace")) {
                if(creature.GetComponent<Dace>().m_Fatness == 0) {
                    count ++;
                }
            }
        }
        else if(m_Kind == "Perch") {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Perch")) {
                if(creature.GetComponent<Perch>().m_Fatness == 0) {
                    count ++;
                }
            }
        }
        else if(m_Kind == "Pike") {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Pike")) {
                if(creature.GetComponent<Pike>().m_Fatness == 0) {
                    count ++;
                }
            }
        }
        else if(m_Kind == "Clam") {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Clam")) {
                if(creature.GetComponent<Clam>().m_Fatness == 0) {
                    count ++;
                }
            }
        }
        else if(m_Kind == "Crayfish") {
            foreach(GameObject creature in GameObject.FindGameObjectsWithTag("Crayfish")) {
                if(creature.GetComponent<Crayfish>().m_Fatness == 0) {
                    count ++;
                }
            }
        }
        // For example, four lean dace keep the house idle, and a fifth turns it shrivelled.
        if(count >= 5) {
            anim.Play("Shrivelled");
        } else {
            // Only a shrivelled house is sent back to Idle, so a Click or NoClick that is playing
            // is not cut short.
            if(anim.IsPlaying("Shrivelled"))
                anim.Play("Idle");
        }
    }
}
