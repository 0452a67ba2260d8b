/*
 * Owns one AudioSource that it adds to its GameObject in Awake, and forwards play, stop, pause,
 * clip, loop, pitch, mute and volume calls to it, each guarded against a missing source.
 * SetFadeVolume arms a linear fade that Update advances every frame after an optional delay. The
 * fade ends at the target volume and stops playback when that target is zero or below.
 */
using UnityEngine;

namespace SydeRel
{

public class CSoundControl : MonoBehaviour
{
    private AudioSource     mAudioSource        = null;

    /// <summary>
    /// Fade state written by SetFadeVolume and consumed by Update; mFadeSec is the fade length in
    /// seconds, and mFadeDelay counts down before the fade begins.
    /// </summary>
    private bool            mIsFadeVolume       = false;
    private float           mFadeSec            = 0f;
    private float           mFadeDelay          = 0f;
    private float           mFadeFromVolume     = 0f;
    private float           mFadeToVolume       = 0f;

    private string          mFileName           = string.Empty;

    //-------------------------------------------------

    void Awake()
    {
        mAudioSource = this.gameObject.AddComponent<AudioSource>();

        mIsFadeVolume = false;
        mFadeSec = 0f;
        mFadeDelay = 0f;
        mFadeFromVolume = 0f;
        mFadeToVolume = 0f;

        mFileName = string.Empty;
    }

    void Update()
    {
        if( mAudioSource == null )
        {
            return;
        }

        if (mIsFadeVolume == true)
        {
            if (mFadeDelay > 0f)
            {
                mFadeDelay -= Time.deltaTime;
            }
            else
            {
                // Adds a fixed per-second rate scaled by frame time: fading 1 to 0 over 2 seconds
                // at 0.016 s per frame lowers the volume by 0.008 each frame. The step starts from
                // the clamped current volume, not from mFadeFromVolume.
                float fadeVolume = GetVolume() + (mFadeToVolume - mFadeFromVolume) * Time.deltaTime / mFadeSec;
                // The product is non-negative once the volume reaches or passes the target in the
                // fade's direction, so it snaps to the target. From 0 to 1, a value of 1.004 gives
                // 1 × 0.004. Equal from and to values snap at once.
                if ((mFadeToVolume - mFadeFromVolume) * (fadeVolume - mFadeToVolume) >= 0f)
                {
                    fadeVolume = mFadeToVolume;
                }
                SetVolume(fadeVolume);

                // Compared against the clamped target because SetVolume clamps, so a target of 1.5
                // ends the fade when the volume reads 1.
                if (Mathf.Clamp01(mFadeToVolume) == GetVolume())
                {
                    mIsFadeVolume = false;

                    if (mFadeToVolume <= 0f)
                    {
                        mAudioSource.Stop();
                    }
                }
            }
        }
    }

    void OnDestroy()
    {
        Destroy(this);
    }

    //-------------------------------------------------

    public void SetFadeVolume(float fromVolume, float toVolume, float sec, float delay = 0)
    {
        SetVolume(fromVolume);

        mIsFadeVolume = true;
        mFadeSec = sec;
        mFadeDelay = delay;
        mFadeFromVolume = fromVolume;
        mFadeToVolume = toVolume;
    }

    public void SetVolume(float num)
    {
        if (mAudioSource != null)
        {
            mAudioSource.volume = Mathf.Clamp01(num);
        }
    }

    public float GetVolume()
    {
        if (mAudioSource != null)
        {
            return mAudioSource.volume;
        }

        return 0f;
    }

    public void SetLoop(bool isLoop)
    {
        if (mAudioSource != null)
        {
            mAudioSource.loop = isLoop;
        }
    }

    public void SetPich(float num)
    {
        if (mAudioSource != null)
        {
            mAudioSource.pitch = Mathf.Clamp(num, -3f, 3f);
        }
    }

    public void SetMute(bool isMute)
    {
        if (mAudioSource != null)
        {
            mAudioSource.mute = isMute;
        }
    }

    public void SetClip(AudioClip clip, string fileName)
    {
        if (mAudioSource != null)
        {
            mFileName = fileName;
            mAudioSource.clip = clip;
        }
    }

    public AudioClip GetClip()
    {
        if (mAudioSource != null)
        {
            return mAudioSource.clip;
        }

        return null;
    }

    /// <summary>
    /// Returns the stored name only while a clip is assigned and a non-empty name was passed to
    /// SetClip; otherwise it returns an empty string.
    /// </summary>
    public string GetClipFileName()
    {
        if (mAudioSource != null && mAudioSource.clip != null && string.IsNullOrEmpty(mFileName) == false)
        {
            return mFileName;
        }

        return string.Empty;
    }

    public bool IsPlaying()
    {
        if (mAudioSource != null)
        {
            return mAudioSource.isPlaying;
        }

        return false;
    }

    public void Play()
    {
        if (mAudioSource != null)
        {
            mAudioSource.Play();
        }
    }

    public void PlayOneShot(AudioClip clip)
    {
        if (mAudioSource != null)
        {
            mAudioSource.PlayOneShot(clip);
        }
    }

    public void Stop()
    {
        if (mAudioSource != null)
        {
            mAudioSource.Stop();
        }
    }

    public void Pause()
    {
        if (mAudioSource != null)
        {
            mAudioSource.Pause();
        }
    }

}

}
