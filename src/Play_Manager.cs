/*
 * Steps the Player along the x axis through six fixed positions, two seconds apart, while keeping
 * y and z. Start launches the sequence, and each stage logs a message and then sets x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Play_Manager : MonoBehaviour
{
    public GameObject Player;
    public Transform[] targets;
    public int index;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine runs across frames; its five 2-second waits put the last move about 10
        // seconds after Start.
        StartCoroutine(Test_Gerak());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public IEnumerator Test_Gerak()
    {
        Debug.Log("Start!");
        // Only x is set; y and z are re-read from the current position, so any movement on those
        // axes by other code is kept.
        Player.transform.position = new Vector3(560.94f, Player.transform.position.y, Player.transform.position.z);

        // Pauses in scaled game time, so a timeScale of 0 stalls the sequence here.
        yield return new WaitForSeconds(2f);

        Debug.Log("Pass_1!");
        Player.transform.position = new Vector3(589.9f, Player.transform.position.y, Player.transform.position.z);

        yield return new WaitForSeconds(2f);

        Debug.Log("Pass_2!");
        Player.transform.position = new Vector3(619.8f, Player.transform.position.y, Player.transform.position.z);

        yield return new WaitForSeconds(2f);

        Debug.Log("Pass_3!");
        Player.transform.position = new Vector3(651.2f, Player.transform.position.y, Player.transform.position.z);

        yield return new WaitForSeconds(2f);

        Debug.Log("Pass_4!");
        Player.transform.position = new Vector3(721.01f, Player.transform.position.y, Player.transform.position.z);

        yield return new WaitForSeconds(2f);

        Debug.Log("End!");
        // Final stage: x becomes 743.5 and the coroutine ends without repeating.
        Player.transform.position = new Vector3(743.5f, Player.transform.position.y, Player.transform.position.z);
    }
}
