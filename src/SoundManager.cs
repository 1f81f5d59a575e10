/*
 * Flips the mute state of the AudioSource on this object each time InsertStatusAudio is called.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    AudioSource _audio;

    void Awake()
    {
        _audio = GetComponent<AudioSource>();
    }

    public void InsertStatusAudio()
    {
        _audio.mute = !_audio.mute;
    }
    
}
