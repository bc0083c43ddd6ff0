/*
 * Once Kkamang_Move.isDied is set, spawns one game-over object that drops from y 20 at 0.5 per
 * frame, then quits the application 5 seconds later.
 */
using UnityEngine;

public class GameOver_Spawner : MonoBehaviour
{
    public GameObject GameOver;
    private float startTime;
    private float nowTime;
    private bool isTriggered = false;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("GameOverSpawned");
    }

    // Update is called once per frame
    void Update()
    {
        if(Kkamang_Move.isDied & !isTriggered) { 
            isTriggered = true;
            startTime = Time.time;
            GameObject gameOver = Instantiate(GameOver, new Vector3(0, 20, 0), Quaternion.identity);
            gameOver.GetComponent<Game_Over>().SetPosition(0, 20, 0.5f);
        }
        if(Kkamang_Move.isDied & isTriggered) {
            nowTime = Time.time;
        }
        // Both times stay 0 until death, so this cannot fire earlier; after death nowTime follows
        // Time.time each frame.
        if ((nowTime - startTime) >= 5f) {
            Debug.Log("Game Terminate");
            Application.Quit();
        }
    }
}
