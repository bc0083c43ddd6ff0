using UnityEngine;

/// <summary>
/// Sound holder for the automobile; the first instance to wake becomes the shared instance.
/// </summary>
public class AutoMobile_Sound : MonoBehaviour
{
    public AudioClip soundAutomobile;
    private AudioSource audiosource;
    public static AutoMobile_Sound instance;

    void Awake()
    {
        if (instance == null) {
            instance = this;
        }
    }
    /// <summary>
    /// Relies on Start having set audiosource, so calling this before Start would fail.
    /// </summary>
    public void PlaySound() {
        audiosource.volume = 1f;
        audiosource.PlayOneShot(soundAutomobile);
    }
    // Start is called before the first frame update
    void Start()
    {
        audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
