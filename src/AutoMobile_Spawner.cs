/*
 * Spawns automobiles after 30 seconds of play, every 3 seconds until 50 seconds and every 1.5
 * seconds after that. Each spawn plays the automobile sound and gives the new object a random x in
 * [-7, 7], a height of 17 and a per-frame fall step of 0.05 to 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoMobile_Spawner : MonoBehaviour
{
    public GameObject AUTOMOBILE;

    private float spawnTime = 3f;
    private float spawnTime2 = 1.5f;

    private float nowTime;
    private float startTime;

    // Start is called before the first frame update
    void Start()
    {
        // nowTime holds the last spawn time; seeding it here lets the first spawn fire on the
        // first frame past 30 seconds.
        nowTime = Time.time;
        startTime = Time.time;

        Debug.Log("Game Start_automobile");
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - startTime) > 50) {
            if (Time.time - nowTime > spawnTime2) {
                AutoMobile_Sound.instance.PlaySound();
                GameObject automobile = Instantiate(AUTOMOBILE, new Vector3(0, 25, 0), Quaternion.identity);
                automobile.GetComponent<AutoMobile_Fall>().SetPosition(Random.Range(-7f, 7f), 17f, Random.Range(0.05f, 0.1f));
                nowTime = Time.time;
            }
        }
        else if ((Time.time - startTime) > 30) {
            if (Time.time - nowTime > spawnTime) {
                AutoMobile_Sound.instance.PlaySound();
                GameObject automobile = Instantiate(AUTOMOBILE, new Vector3(0, 25, 0), Quaternion.identity);
                automobile.GetComponent<AutoMobile_Fall>().SetPosition(Random.Range(-7f, 7f), 17f, Random.Range(0.05f, 0.1f));
                nowTime = Time.time;
            }
        }
    }
}
