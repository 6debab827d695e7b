using UnityEngine;

/// <summary>
/// Plays music and sound effects by sound id; clips are Resources/Sound/&lt;id&gt;. The object is made
/// the first time it is asked for, and again after a scene load destroyed it.
/// </summary>
public class AudioManager : MonoBehaviour
{
    private static AudioManager m_instance;
    private AudioSource m_music;
    private AudioSource m_effect;

    public static AudioManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("AudioManager").AddComponent<AudioManager>();
            }
            return m_instance;
        }
    }

    void Awake()
    {
        m_music = gameObject.AddComponent<AudioSource>();
        m_effect = gameObject.AddComponent<AudioSource>();
    }

    public void Play(int id)
    {
        m_effect.PlayOneShot(LoadClip(id), 1f);
    }

    public void PlayBG(int id, float volume, bool loop)
    {
        m_music.clip = LoadClip(id);
        m_music.volume = volume;
        m_music.loop = loop;
        m_music.Play();
    }

    public void playButtonClick(float volume)
    {
        m_effect.PlayOneShot(LoadClip(137), volume);
    }

    public void playButtonClose()
    {
        Play(141);
    }

    private static AudioClip LoadClip(int id)
    {
        return Resources.Load<AudioClip>("Sound/" + id);
    }
}
