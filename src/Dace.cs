using UnityEngine;

public class Dace : Creature
{	
	void FixedUpdate()
	{
		// Calculations and state checks used to determine actions
		TurnCheck ();
		SetSpeed ();
		UpdateNode();
		CheckStates ();
		
		// Don't do any action/movement if dying or spawning
		if(!m_Dying && m_Prey != "Spawning") {
			Movement();
		}
		
		// Resizing object every FixedUpdate if player props values is unmatched
		m_ResizeTimer++;
		m_ResizeFatnessTimer++;
		
		if(m_ResizeTimer >= 7 && m_EnergyRepresentation < m_Energy) {
			Resize ();
			m_ResizeTimer = 0;
		}
		// This is reached only if the 7-step resize stayed idle from step 7 on, because that
		// resize also resets this shared timer.
		if (m_ResizeTimer >= 15) {
			Resize();
			ResizeFatness();
			m_ResizeTimer = 0;
		}
		if(m_ResizeFatnessTimer >= 15) {
			ResizeFatness();
			m_ResizeFatnessTimer = 0;
		}
		
		m_Time++;
		
		// Every tickerinterval increments variables/values based on ticks
		if (m_Time >= m_Tick && !m_Untouchable) {
			m_Time = 0;
			m_Age ++;
			
			// Loss on energy/substance
			m_DrainTimer++;
			// This is an equality test, so draining fires once every m_DrainTicks ticks, for
			// example every third tick with 3.
			if(m_DrainTimer == m_DrainTicks) {
				Drain();
				m_DrainTimer = 0;
			}
			
			// Starvation kills the fish
			if(m_Energy == 0 && m_Fatness == 0) {
				Dying ("Energy");
			}
			else if(m_Energy == 0 && m_Fatness != 0) {
				Dying ("Fatness");
			}
			else if(m_EnergyConsumeLevel >= m_Energy) {
				Consume ();
			}
			// Substance causes death similar to starvation and old age
			if(m_SubstanceLevel >= 100) {
				Dying ("Substance");
			}
			CheckAge ();
		}
		// Updates sickness regardless of ticks because it is a state
		CheckSickness ();
	}
	
	// Can only consume algae, and only while the player has energy left
	public void Consume()
	{
		// The dace only heads for the algae while the player still has energy.
		if(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().m_Energy > 0) {
			m_NextNode = GameObject.FindGameObjectWithTag("Algae").GetComponent<Algae>().m_AlgaeNode;
			m_Prey = "Algae";
			m_Eating = true;
			// This stops the tick block above until the eating state is cleared.
			m_Untouchable = true;
		}
	}
	
	// Communicates with player and spawning-method activated
	// - Changes the next node to later move the Dace towards that position
	// - Sets untouchable so the Dace can't be eaten
	public void Spawning(int Amount, int Impot, int Ferti)
	{
		m_EggLoad = Amount;
		m_EggLoadImpot = Impot;
		m_EggLoadFerti = Ferti;
		m_NextNode = GameObject.FindGameObjectWithTag("Player").GetComponent<Player> ().m_DaceNode;
		m_Untouchable = true;
		m_Spawning = true;
	}
}
