/*
 * Plays sound effects and background music through AudioSource components added to this
 * GameObject. Awake builds one source per clip under the Resources folder Audio/Sound, keyed by
 * clip name, while music clips are loaded from Audio/Music the first time PlayMusic asks for them
 * and are then cached. Music changes go through a fade: PlayMusic or StopMusic set bFadeMusic, and
 * Update lowers the current track's volume each frame, stops it, then starts the queued track if
 * there is one. The static mute flags are read from PlayerPrefs in Awake, written by SaveData, and
 * checked on every play and volume path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * 	사운드 매니져
 */
public class SoundMng : MonoBehaviour {

    static private SoundMng _sharedManager = null;
    static public SoundMng sharedManager
    {
        get { return MonoBehaviourUtility.GetManager<SoundMng>(ref _sharedManager); }
    }

    /**
     * 	일반 소리 리스트
     */
    Dictionary<string, AudioSource> m_AudioSources;

    /**
     * 	오래 실행되는 배경 음악들
     */
    Dictionary<string, AudioSource> m_AudioMusicSources;

    /**
     * 	현제 배경음악
     */
    AudioSource m_currentMusicAudioSource;
    /// <summary>
    /// Track waiting for the current one to fade out; Update starts it and makes it current, and it
    /// is null while nothing is queued.
    /// </summary>
    AudioSource m_nextMusicAudioSource;

    /**
     * 	음악을 점차 줄어들게 하는가? (ex, bgm fade out)
     */
    bool bFadeMusic;

    string m_OldBackgroundMusicName;

    /// <summary>
    /// Music volume used whenever BGM is not muted; ApplyMute puts music back to this value,
    /// replacing any level passed to SetMusicVolume.
    /// </summary>
    float defultMusicVolume = 0.6f;
    float defultSoundVolume = 1.0f;

    /**
     * 	배경 음악 로딩
     */
    void LoadMusic()
    {
        m_AudioMusicSources = new Dictionary<string, AudioSource>();
    }	/**	/LoadMusic	*/

    /**
     * 	일반 소리 로딩
     */
    void LoadSound()
    {
        m_AudioSources = new Dictionary<string, AudioSource>();

        // Each effect gets its own source, so different effects can overlap, while playing the
        // same name again restarts it; two clips with the same name make Dictionary.Add throw.
        Object[] audioClip = Resources.LoadAll("Audio/Sound", typeof(AudioClip));

        for (int i = 0; i < audioClip.Length; i++)
        {
            AudioSource audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.Stop();

            audioSource.clip = (AudioClip)audioClip[i];
            audioSource.loop = false;
            audioSource.playOnAwake = false;

            m_AudioSources.Add(audioSource.clip.name, audioSource);
        }
    }	//LoadSound

    /// <summary>
    /// Runs the same loading as Awake, which adds a further set of AudioSource components each time
    /// it runs.
    /// </summary>
    void Reset()
    {
        Awake();
    }

    /// <summary>
    /// Effect volumes are only changed here when sound is muted; otherwise they are left as they
    /// are.
    /// </summary>
    public void ApplyMute()
    {
        if (m_MuteSound)
        {
            SetSoundVolume(0);
        }


        if (m_MuteBGM)
        {
            SetMusicVolume(0);
        }
        else
        {
            SetMusicVolume(defultMusicVolume);
        }
    }

    public static void SaveData()
    {
        if (m_MuteSound)
        {
            PlayerPrefs.SetString("MUTE_SOUND", "TRUE");
        }
        else
        {
            PlayerPrefs.SetString("MUTE_SOUND", "FALSE");
        }


        if (m_MuteBGM)
        {
            PlayerPrefs.SetString("MUTE_BGM", "TRUE");
        }
        else
        {
            PlayerPrefs.SetString("MUTE_BGM", "FALSE");
        }
    }

    /// <summary>
    /// Static, so the flags are shared by all instances and SaveData can read them without an
    /// instance.
    /// </summary>
    public static bool m_MuteSound = false;
    public static bool m_MuteBGM = false;

    void Awake()
    {
        // Only the exact string TRUE sets a flag, so a missing key counts as not muted; a stored
        // FALSE leaves the static value as it already was.
        string v_MS = PlayerPrefs.GetString("MUTE_SOUND");
        if (v_MS.Equals("TRUE"))
        {
            m_MuteSound = true;
        }


        v_MS = PlayerPrefs.GetString("MUTE_BGM");
        if (v_MS.Equals("TRUE"))
        {
            m_MuteBGM = true;
        }


        // Both dictionaries must exist before any play or stop call looks them up.
        LoadMusic();

        LoadSound();
    }	//Awake

    /**
     * 	음악 재생
     * 	@strName 재생할 음악
     * 	@bLoop 루핑 이펙트
     */
    public void PlayMusic(string strName, bool bLoop = true)
    {
        // Asking for the track already playing does not restart it; a pending fade of it is
        // cancelled so it keeps playing.
        if (m_currentMusicAudioSource != null && m_currentMusicAudioSource.clip.name.CompareTo(strName) == 0 && m_currentMusicAudioSource.isPlaying)
        {
            // The fade lowers volume in place, so it has to be restored when the fade is
            // cancelled.
            if (bFadeMusic)
            {
                bFadeMusic = false;
                m_nextMusicAudioSource = null;
                m_currentMusicAudioSource.volume = m_MuteBGM ? 0f : defultMusicVolume;
            }
            return;
        }

        AudioSource audioSource;
        if (false == m_AudioMusicSources.TryGetValue(strName, out audioSource))
        {
            // The cache is read with strName but filled under the loaded clip's name, so a hit
            // needs the two to match. If nothing is found at this path the clip stays null and
            // reading its name at the Add throws.
            Object musicClip = Resources.Load("Audio/Music/" + strName, typeof(AudioClip));

            audioSource = gameObject.AddComponent<AudioSource>();

            audioSource.volume = defultMusicVolume;

            audioSource.Stop();

            audioSource.clip = (AudioClip)musicClip;
            // Loop is only set on first load; later calls reuse the cached source with its
            // original loop setting.
            audioSource.loop = bLoop;
            audioSource.playOnAwake = false;

            m_AudioMusicSources.Add(audioSource.clip.name, audioSource);
        }

        // While another track is current, the new one is only queued and the fade in Update swaps them;
        // calling again before the fade ends replaces the queued track.
        if (m_currentMusicAudioSource && m_currentMusicAudioSource != audioSource)
        {
            m_nextMusicAudioSource = audioSource;
            // The volume is set now so the queued track starts at the right level when Update
            // plays it.
            if (m_MuteBGM)
            {
                m_nextMusicAudioSource.volume = 0f;
            }
            else
            {
                m_nextMusicAudioSource.volume = defultMusicVolume;
            }

            bFadeMusic = true;
        }
        else
        {
            // With no current track, or the same source that has stopped, the track plays at once
            // with no fade.
            m_currentMusicAudioSource = audioSource;
            if (m_MuteBGM)
            {
                m_currentMusicAudioSource.volume = 0f;
            }
            else
            {
                m_currentMusicAudioSource.volume = defultMusicVolume;
            }

            m_currentMusicAudioSource.Play();
        }


    }	//PlayMusic


    /**
     * 	배경 음악 재생 여부
     */
    public bool IsMusicPlay()
    {
        return m_currentMusicAudioSource != null && m_currentMusicAudioSource.isPlaying;
    }

    public string GetNowMusicName()
    {
        if (m_currentMusicAudioSource != null)
        {
            return m_currentMusicAudioSource.clip.name;
        }
        else
        {
            return string.Empty;
        }
    }

    /**
     * 	음악 중지
     */
    public void StopMusic()
    {

        // Only starts the fade; if a track is already queued, the fade still ends by starting it.
        if (m_currentMusicAudioSource && m_currentMusicAudioSource.isPlaying)
        {
            bFadeMusic = true;
        }
    }
    /// <summary>
    /// The name only has to be in the cache; the fade applies to whichever track is current.
    /// </summary>
    public void StopMusic(string strName)
    {
        AudioSource audioSource;
        if (m_AudioMusicSources.TryGetValue(strName, out audioSource))
        {
            bFadeMusic = true;
        }
    }



    /// <summary>
    /// 딜레이후 사운드 플레이
    /// </summary>

    public void PlaySoundDelay(string strName, float fDelay)
    {
        // The coroutine runs on this MonoBehaviour, and the mute check happens when the delay
        // ends, not when this is called.
        StartCoroutine(PlayDelay(strName, fDelay));
    }

    IEnumerator PlayDelay(string strName, float fDelay)
    {


        yield return new WaitForSeconds(fDelay);

        _PlaySound(strName, defultSoundVolume);
    }

    /// <summary>
    /// Unknown names are ignored. Volume and loop are written onto the shared source, so a later
    /// plain PlaySound turns looping off again.
    /// </summary>
    void _PlaySound(string strName, float fVolume, bool bLoop = false)
    {
        if (m_MuteSound)
        {
            return;
        }

        AudioSource audioSource;
        if (m_AudioSources.TryGetValue(strName, out audioSource))
        {
            audioSource.volume = fVolume;
            audioSource.loop = bLoop;
            audioSource.Play();
        }
    }

    public void PlaySound(string strName)
    {
        _PlaySound(strName, defultSoundVolume);
    }

    public void PlaySound(string strName, float fVolume)
    {
        _PlaySound(strName, fVolume);
    }

    /**
     * 	루프 효과음 (주의 : 게임 종료시 반드시 꺼줘야한다.)
     * 	@strName		효과음 이름
     */
    public void PlaySoundLoop(string strName)
    {
        _PlaySound(strName, defultSoundVolume, true);
    }


    public void StopSound(string strName)
    {
        AudioSource audioSource;
        if (m_AudioSources.TryGetValue(strName, out audioSource))
        {
            audioSource.loop = false;
            audioSource.Stop();
        }
    }



    /**
     * 	효과음 재생 - 항상 재생
     * 	@strName		재생할 효과음
     * 	@point 		재생 위치
     */
    public void AllwaysPlaySound(string strName, Vector3 point)
    {
        // A source's transform is the GameObject's, so this moves the manager and every source on
        // it.
        if (m_MuteSound)
        {
            return;
        }

        AudioSource audioSource;
        if (m_AudioSources.TryGetValue(strName, out audioSource))
        {
            audioSource.volume = defultSoundVolume;
            audioSource.transform.position = point;
            audioSource.Play();
        }
    }

    void Update()
    {
        if (bFadeMusic && m_currentMusicAudioSource)
        {
            // Scaled deltaTime at 1.5 per second takes the default 0.6 down to zero in 0.4 s; with
            // timeScale at 0 the fade stops.
            m_currentMusicAudioSource.volume -= Time.deltaTime * 1.5f;

            if (m_currentMusicAudioSource.volume <= 0f)
            {

                bFadeMusic = false;

                m_currentMusicAudioSource.Stop();

                if (m_nextMusicAudioSource)
                {
                    m_nextMusicAudioSource.Play();

                    m_currentMusicAudioSource = m_nextMusicAudioSource;

                    m_nextMusicAudioSource = null;
                }
                else
                {
                    m_currentMusicAudioSource = null;
                }

            }
        }
    }

    /// <summary>
    /// Clears both references, so the next PlayMusic plays immediately instead of queuing.
    /// </summary>
    public void ForceStop()
    {
        foreach (KeyValuePair<string, AudioSource> pair in m_AudioMusicSources)
        {
            AudioSource audioSource = pair.Value;

            audioSource.Stop();
        }

        foreach (KeyValuePair<string, AudioSource> pair in m_AudioSources)
        {
            AudioSource audioSource = pair.Value;

            audioSource.Stop();
        }


        m_currentMusicAudioSource = null;
        m_nextMusicAudioSource = null;
    }

    /// <summary>
    /// Muting takes priority, and the level is applied to every cached track, including the queued
    /// one.
    /// </summary>
    public void SetMusicVolume(float fVolume)
    {
        if (m_currentMusicAudioSource)
        {
            if (m_MuteBGM)
            {
                m_currentMusicAudioSource.volume = 0f;
            }
            else
            {
                m_currentMusicAudioSource.volume = fVolume;
            }

        }

        foreach (KeyValuePair<string, AudioSource> pair in m_AudioMusicSources)
        {
            AudioSource audioSource = pair.Value;

            if (m_MuteBGM)
            {
                audioSource.volume = 0f;
            }
            else
            {
                audioSource.volume = fVolume;
            }

        }
    }


    /// <summary>
    /// Does nothing while sound is muted, so the zero set by ApplyMute stays in place.
    /// </summary>
    public void SetSoundVolume(float fVolume)
    {
        if (m_MuteSound)
        {
            return;
        }


        foreach (KeyValuePair<string, AudioSource> pair in m_AudioSources)
        {
            AudioSource audioSource = pair.Value;
            audioSource.volume = fVolume;

        }
    }


}	//SoundMng
