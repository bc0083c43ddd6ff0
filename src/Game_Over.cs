using UnityEngine;

/// <summary>
/// Game-over banner that drops by speed each frame and stops once yPos reaches exactly 0.
/// </summary>
public class Game_Over : MonoBehaviour
{
    private float xPos;
    private float yPos = 25f;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(xPos, yPos, 0);
        yPos -= speed;

        // An exact float comparison: with a start of 20 and a step of 0.5 it reaches 0 after 40
        // frames.
        if (yPos == 0) {
            speed = 0;
        }

        else if (xPos == 30) {
            Destroy(gameObject);
        }
    }

    public void SetPosition(float xPos, float yPos, float speed) {
        this.xPos = xPos;
        this.yPos = yPos;
        this.speed = speed;
    }
}
