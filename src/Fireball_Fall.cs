/*
 * Drops a spawned meteor one step per frame from where SetPosition puts it, removes it below y
 * -15, and when it overlaps the object found by name it adds one to the shared Kkamang_Move.onHit
 * counter and removes itself.
 */
using UnityEngine;

public class Fireball_Fall : MonoBehaviour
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
        yPos -= speed;

        if (yPos < -15)
            Destroy(gameObject);

        Vector2 objectPos = transform.position;
        Vector2 playerPos = player.transform.position;
        float distance = (objectPos - playerPos).magnitude;

        // Radii sum to 2.5, smaller than the automobile's 3.4, so positions 3 apart miss and
        // positions 2 apart hit.
        float objectRadius = 0.8f;
        float playerRadius = 1.7f;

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
