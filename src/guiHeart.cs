/*
 * Loops a sprite animation on werrn forever. Update starts the PlayCycle coroutine whenever no
 * cycle is running. The coroutine sets cycleRunning on entry and clears it at its end, so only one
 * cycle runs at a time and the next Update after a cycle ends starts another.
 */
using UnityEngine;
using System.Collections;

public class guiHeart : MonoBehaviour {

    /// <summary>
    /// The UISprite whose spriteName PlayCycle rewrites on each step.
    /// </summary>
    public UISprite werrn;
    /// <summary>
    /// False until the first cycle starts, then true from PlayCycle's first line until its last.
    /// </summary>
    bool cycleRunning;
	
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (!cycleRunning)
        {

            // StartCoroutine runs PlayCycle up to its first yield at once, so cycleRunning is
            // already true when Update returns and the next frame does not start a second cycle.
            StartCoroutine(PlayCycle(0.1f));
         
           

        }

	


	}




   
    /// <summary>
    /// One cycle holds p1 for most steps with short p2 and p3 flashes and ends on p4; each step
    /// waits stepTime seconds, 0.1 here.
    /// </summary>
    IEnumerator PlayCycle(float stepTime)
    {
        cycleRunning = true;


        
            // First hold: twenty p1 steps, 2.0 seconds at 0.1 seconds each.
            werrn.spriteName = "p1";
            // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the cycle stops on
            // its current sprite.
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);






       
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

        
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            // Flash: p2 then p3, one step each, 0.2 seconds together.
            werrn.spriteName = "p2";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p3";
            yield return new WaitForSeconds(stepTime);



            // Second hold: eighteen p1 steps, 1.8 seconds.
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);
            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);






            werrn.spriteName = "p1";
            yield return new WaitForSeconds(stepTime);

            // The closing run of p2, p3 and p4 takes 0.3 seconds, for 43 steps or 4.3 seconds per
            // cycle; changing stepTime scales every part alike.
            werrn.spriteName = "p2";
            yield return new WaitForSeconds(stepTime);


            werrn.spriteName = "p3";
            yield return new WaitForSeconds(stepTime);

            // p4 stays on screen through its step until the next cycle's first assignment puts p1
            // back.
            werrn.spriteName = "p4";
            yield return new WaitForSeconds(stepTime);


        

        
        // Clearing the flag after the last wait lets the next Update start a new cycle; the
        // repeats come from Update, not from a loop here.
        cycleRunning = false;


    }

   



   


}
