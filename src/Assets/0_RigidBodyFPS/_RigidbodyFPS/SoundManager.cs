/*
 * Plays the button or play clip once on audioSource, but only while StaticVariables.sound is true.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip button_Clip, playBtn_Clip;

    public void Button_Sound()
    {
        PlaySound(button_Clip);
    }

    public void PlayBtn_Sound()
    {
        PlaySound(playBtn_Clip);
    }

    void PlaySound(AudioClip clip)
    {
        if (StaticVariables.sound)
        {
            audioSource.PlayOneShot(clip);
        }
    }
}
