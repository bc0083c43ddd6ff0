/*
 * Drops a spawned automobile one step per frame from where SetPosition puts it, removes it below y
 * -15, and when it overlaps the object found by name it adds one to the shared Kkamang_Move.onHit
 * counter and removes itself.
 */
using UnityEngine;

public class AutoMobile_Fall : MonoBehaviour
{
    private float xPos;
    private float yPos = 25f;
    private float speed;

    private GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("KKAMANG");
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(xPos, yPos, 0);
        // speed is subtracted once per frame, so it is a distance per frame, not per second.
        yPos -= speed;

        if (yPos < -15)
            Destroy(gameObject);

        Vector2 objectPos = transform.position;
        Vector2 playerPos = player.transform.position;
        float distance = (objectPos - playerPos).magnitude;

        float objectRadius = 1.7f;
        float playerRadius = 1.7f;

        // Radii sum to 3.4, so positions (0, 5) and (0, 2), which are 3 apart, count as a hit.
        if (distance < objectRadius + playerRadius) {
            Debug.Log("충돌");
            Kkamang_Move.onHit++;
            Debug.Log(Kkamang_Move.onHit);
            Destroy(gameObject);
        }
    }

    public void SetPosition(float xPos, float yPos, float speed) {
        this.xPos = xPos;
        this.yPos = yPos;
        this.speed = speed;
    }
}
