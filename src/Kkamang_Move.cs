/*
 * Moves the player 0.15 per frame from keyboard or tilt input within x of about ±6.95 and starts
 * the background music on the first frame. Once the shared onHit counter reaches 4, it saves the
 * elapsed time as "score" and sets isDied for other scripts.
 */
using UnityEngine;

public class Kkamang_Move : MonoBehaviour
{
    private GameObject meteor;
    /// <summary>
    /// The falling-object scripts raise this value and the heart display reads it; 4 or more ends
    /// the game.
    /// </summary>
    public static int onHit;
    public static bool isDied;
    public float startTime;
    public float nowTime;
    public float overTime;
    public float totalTime;
    private bool start = false;
    

    // Start is called before the first frame update
    void Start()
    {
        meteor = GameObject.Find("METEOR");
        startTime = Time.time;

    }

    // Update is called once per frame
    void Update()
    {
       
        if (!start)
        {
            BGMManager.instance.PlaySound();
            start = true;
        }

        // Runs on every frame while onHit stays at 4 or more, rewriting the saved score with the
        // growing elapsed time each time.
        if (onHit >= 4) {
            Debug.Log("뒤짐");
            nowTime = Time.time;
            totalTime = nowTime - startTime;
            Debug.Log(totalTime);
            PlayerPrefs.SetFloat("score",totalTime);
            PlayerPrefs.Save();
            isDied = true;
        }

        // Past 6.95 the player snaps back to 6.85.
        if (transform.position.x > 6.95f) {
            transform.position = new Vector3(6.85f, transform.position.y, transform.position.z);
        }
        if (transform.position.x < -6.95f) {
            transform.position = new Vector3(-6.85f, transform.position.y, transform.position.z);
        }

        if (InputRight() && transform.position.x < 7.0f && transform.position.x < 6.95f) {
            transform.Translate(new Vector3(-0.15f, 0, 0));
        }
        if (InputLeft() && transform.position.x > -7.0f && transform.position.x > -6.95f) {
            transform.Translate(new Vector3(0.15f, 0, 0));
        }
        if (InputRight() && transform.position.x >= 7.0f) {
            transform.position = new Vector3(6.85f, transform.position.y, transform.position.z);
        }
        if (InputLeft() && transform.position.x <= -7.0f) {
            transform.position = new Vector3(-6.85f, transform.position.y, transform.position.z);
        }
    }

    /// <summary>
    /// Reports right input from the D key or from a device tilt with acceleration x below -0.5.
    /// </summary>
    bool InputRight() {
        if (Input.GetKey(KeyCode.D) == true) {
            return true;
        }
        else if (Input.acceleration.x < -0.5) {
            return true;
        }
        else {
            return false;
        }
    }
    bool InputLeft()
    {
        if (Input.GetKey(KeyCode.A) == true) {
            return true;
        }

        else if (Input.acceleration.x > 0.5) {
            return true;
        }
        else {
            return false;
        }
    }
   
}
