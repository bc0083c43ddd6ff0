/*
 * Spawns meteors from game start and plays the meteor sound for each one. For the first 20 seconds
 * it spawns every 2 seconds with a per-frame fall step of 0.05 to 0.1, then every second with a
 * step of 0.075 to 0.2, each at a random x in [-7, 7] and a height of 17.
 */
using UnityEngine;
using UnityEngine.UI;

public class Meteor_Spawner : MonoBehaviour
{
    public GameObject METEOR;

    private float spawnTime = 2f;
    private float spawnTime2 = 1f;

    private float nowTime;
    private float startTime;

    // Start is called before the first frame update
    void Start()
    {
        // Seeding nowTime here delays the first meteor until just over 2 seconds in.
        nowTime = Time.time;
        startTime = Time.time;

        Debug.Log("Game Start_meteor");
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - startTime) <= 20) {
            if (Time.time - nowTime > spawnTime) {
                SoundManager.instance.PlaySound();
                GameObject meteor = Instantiate(METEOR, new Vector3(0, 20, 0), Quaternion.identity);
                meteor.GetComponent<Fireball_Fall>().SetPosition(Random.Range(-7f, 7f), 17f, Random.Range(0.05f, 0.1f));
                nowTime = Time.time;
            }
        }
        else if ((Time.time - startTime) > 20) {
            if (Time.time - nowTime > spawnTime2) {
                SoundManager.instance.PlaySound();
                GameObject meteor = Instantiate(METEOR, new Vector3(0, 20, 0), Quaternion.identity);
                meteor.GetComponent<Fireball_Fall>().SetPosition(Random.Range(-7f, 7f), 17f, Random.Range(0.075f, 0.2f));
                nowTime = Time.time;
            }
        }
    }
}
