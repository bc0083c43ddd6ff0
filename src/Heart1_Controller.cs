using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps the heart image according to the hit count; after 3 hits the image stays the same.
/// </summary>
public class Heart1_Controller : MonoBehaviour
{
    public Image Home1;
    public Sprite Home2;
    public Sprite Home3;
    public Sprite Home4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // When onHit is 0 the starting sprite is left unchanged.
        if (Kkamang_Move.onHit != 0) {
            if (Kkamang_Move.onHit == 1) {
                Home1.sprite = Home2;
            }
            else if (Kkamang_Move.onHit == 2) {
                Home1.sprite = Home3;
            }
            else if (Kkamang_Move.onHit == 3) {
                Home1.sprite = Home4;
            }
        }
    }
}
