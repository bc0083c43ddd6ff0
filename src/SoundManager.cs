using UnityEngine;

/// <summary>
/// Meteor sound holder; the first instance to wake becomes the shared instance.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public AudioClip soundMeteor;
    private AudioSource audiosource;
    public static SoundManager instance;
    // Start is called before the first frame update

    void Awake()
    {
        if (instance == null) {
            instance = this;
        }
    }
    /// <summary>
    /// Relies on Start having set audiosource before any spawner calls this.
    /// </summary>
    public void PlaySound() {
        audiosource.volume = 1f;
        audiosource.PlayOneShot(soundMeteor);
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
