using UnityEngine;

public class MusicManager : MonoBehaviour
{
    // Season switching start on +/- 10000
    public bool m_Switch;
    
    private void Start()
    {
        m_Switch = true;
        audio.Play();
    }
    
    // Switches music track and signals the player to check for changes in ice/temperature
    private void Update()
    {
        // Falling below sample 10000 means the track looped, and m_Switch makes UpdateSeason fire
        // once per loop.
        if(audio.timeSamples < 10000) {
            if(!m_Switch) {
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().UpdateSeason();    
            }
            m_Switch = true;           
        }
        else {
            m_Switch = false;
        }
    }
}
