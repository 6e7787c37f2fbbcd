/*
 * Plays sounds by Game_music id. GetClip looks the id up in ReadXml's music table and loads the
 * named clip from Resources under "Sound/". Each effect id gets its own AudioSource, created on
 * first use on a child object and reused afterwards. Background music and the motorboat engine
 * each use one fixed source made in Awake. Effects and the engine follow the SetSystem Effect
 * switch, and background music follows the Music switch. Instance is set in Awake and the object
 * survives scene loads, so Instance is null until that object has awoken.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音管理: 按 Game_music 表的 musicId 播放
/// </summary>
public class AudioManager : MonoBehaviour
{
    private static AudioManager instance;

    public static AudioManager Instance
    {
        get { return instance; }
    }

    //战斗场景的背景音乐ID = 150 + 场景ID
    private const int FightSceneMusic = 150;

    private AudioSource m_bgSource;
    /// <summary>
    /// Id of the last background track set. It starts at -1 so the first PlayBG call is never
    /// treated as the same track.
    /// </summary>
    private int m_bgId = -1;
    private AudioSource m_motorSource;
    //每个音效一个声源, 挂在各自的子物体上
    private Dictionary<int, AudioSource> m_allSource = new Dictionary<int, AudioSource>();

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        m_bgSource = CreateSource("BG");
        m_motorSource = CreateSource("Motor");
    }

    private AudioSource CreateSource(string sourceName)
    {
        GameObject _obj = new GameObject(sourceName);
        _obj.transform.SetParent(transform, false);
        return _obj.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Returns null, with loop false, when the id is not in the table. loop is true only when the
    /// entry's musicLoop is 1.
    /// </summary>
    private AudioClip GetClip(int soundId, out bool loop)
    {
        Game_music _music;
        loop = false;
        if (!ReadXml.Instance.m_music.TryGetValue(soundId, out _music))
        {
            Debug.LogWarning("没有这个声音: " + soundId);
            return null;
        }
        loop = _music.musicLoop == 1;
        return Resources.Load<AudioClip>("Sound/" + _music.musicResName);
    }

    #region 音效
    public AudioSource Play(int soundId)
    {
        return PlaySound(soundId, 1f, false);
    }

    public AudioSource Play(int soundId, float volume)
    {
        return PlaySound(soundId, volume, false);
    }

    public AudioSource Play(int soundId, bool loop)
    {
        return PlaySound(soundId, 1f, loop);
    }

    public AudioSource Play(AudioType type)
    {
        return PlaySound((int)type, 1f, false);
    }

    public AudioSource Play(AudioType type, float volume)
    {
        return PlaySound((int)type, volume, false);
    }

    //音效关闭时不播放, 返回 null
    private AudioSource PlaySound(int soundId, float volume, bool loop)
    {
        if (!Singleton<SetSystem>.GetInstance().Effect)
        {
            return null;
        }
        bool _loop;
        AudioClip _clip = GetClip(soundId, out _loop);
        if (_clip == null)
        {
            return null;
        }
        AudioSource _source;
        // A cached source is rebuilt when it is missing or its Unity object has been destroyed
        // (the !_source check). Playing the same id again restarts that one source, so an effect
        // never overlaps with itself.
        if (!m_allSource.TryGetValue(soundId, out _source) || !_source)
        {
            _source = CreateSource("Sound_" + soundId);
            m_allSource[soundId] = _source;
        }
        _source.gameObject.SetActive(true);
        _source.clip = _clip;
        // Loops if either the caller or the table entry asks for it.
        _source.loop = loop || _loop;
        _source.volume = volume;
        _source.Play();
        return _source;
    }

    public void playButtonClick(float volume = 1f)
    {
        Play(AudioType.clickButton, volume);
    }

    public void playButtonClose()
    {
        Play((int)UISound.Close);
    }
    #endregion

    #region 背景音乐
    public void PlayBG(int musicId, float volume = 1f, bool loop = true)
    {
        bool _loop;
        AudioClip _clip = GetClip(musicId, out _loop);
        if (_clip == null)
        {
            return;
        }
        // Volume and loop are applied even when the same track is left playing.
        m_bgSource.volume = volume;
        m_bgSource.loop = loop;
        // The same id already playing is left running, so repeated calls with one track do not
        // restart it.
        if (m_bgId == musicId && m_bgSource.isPlaying)
        {
            return;
        }
        m_bgId = musicId;
        m_bgSource.clip = _clip;
        m_bgSource.pitch = 1f;
        // The new clip is stored and stopped even while music is off, so ContinueBG can start it
        // once music is turned back on.
        m_bgSource.Stop();
        if (Singleton<SetSystem>.GetInstance().Music)
        {
            m_bgSource.Play();
        }
    }

    public void PlayeFightSceneSound(int sceneId)
    {
        // For example, scene 3 plays background id 153.
        PlayBG(FightSceneMusic + sceneId);
    }

    public void StopBG()
    {
        m_bgSource.Pause();
    }

    public void ContinueBG()
    {
        if (Singleton<SetSystem>.GetInstance().Music && m_bgSource.clip != null && !m_bgSource.isPlaying)
        {
            m_bgSource.Play();
        }
    }

    //背景音乐音调: 0 还原, 正数加快, 不低于原调
    public void BGPichFunc(float delta = 0f)
    {
        // Example: at pitch 1.2, delta -0.5 gives max(1, 0.7) = 1, so negative steps never go
        // below normal pitch. Delta 0 always resets the pitch to 1.
        m_bgSource.pitch = delta == 0f ? 1f : Mathf.Max(1f, m_bgSource.pitch + delta);
    }
    #endregion

    #region 摩托艇引擎声
    public AudioSource PlayMotorSound()
    {
        // If the using motor has no motorboat entry, the source keeps whatever clip it had before.
        int _motorId = Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor();
        if (ReadXml.Instance.m_motorboat.ContainsKey(_motorId))
        {
            bool _loop;
            // The engine is always set to loop, whatever the table says. An unknown music id
            // leaves the clip null, and onSetMotorSound then just stops the source.
            m_motorSource.clip = GetClip(ReadXml.Instance.m_motorboat[_motorId].motor_sound, out _loop);
            m_motorSource.loop = true;
        }
        onSetMotorSound(Singleton<SetSystem>.GetInstance().Effect);
        return m_motorSource;
    }

    /// <summary>
    /// Plays only when isOpen is true and a clip is set. Every other case stops the engine sound.
    /// </summary>
    public void onSetMotorSound(bool isOpen)
    {
        if (isOpen && m_motorSource.clip != null)
        {
            m_motorSource.Play();
        }
        else
        {
            m_motorSource.Stop();
        }
    }
    #endregion
}
