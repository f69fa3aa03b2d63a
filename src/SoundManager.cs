using UnityEngine;

/// <summary>
/// Plays the game's sounds; Instance is the one in the current scene.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource levelUnlockSound;
    public AudioSource clickPlaySound;

    private void Awake()
    {
        Instance = this;
    }

    public void SoundLevelUnlock()
    {
        levelUnlockSound.Play();
    }

    public void SoundClickPlay()
    {
        clickPlaySound.Play();
    }
}
