using UnityEngine;

/// <summary>
/// Background music holder; the first instance to wake becomes the shared instance.
/// </summary>
public class BGMManager : MonoBehaviour
{
    public AudioClip BackgroundMusic;
    private AudioSource audiosource;
    public static BGMManager instance;
    // Start is called before the first frame update

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    /// <summary>
    /// Relies on Start having set audiosource; the clip is played once, not looped.
    /// </summary>
    public void PlaySound()
    {
        audiosource.PlayOneShot(BackgroundMusic);
    }
    void Start()
    {
        audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
