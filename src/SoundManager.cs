/*
 * Plays one-shot clips, but drops any request that arrives within 0.1 seconds of the last played
 * clip or of Awake.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{

    private float _startTime;

    // Use this for initialization

    void Awake()
    {
        _startTime = Time.time;
    }


    public void playSound( AudioSource audio, AudioClip sound )
    {
        float diff = Time.time - _startTime;
        // Dropped calls don't reset the timer: after a play at 5.0, a call at 5.05 is skipped and
        // one at 5.11 plays.
        if( diff > 0.1 )
        {
            audio.PlayOneShot( sound );
            _startTime = Time.time;
        }
    }

}
