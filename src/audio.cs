/*
 * Keeps the music and sound settings as "ON" or "OFF" strings in PlayerPrefs and shows each state
 * on its button sprite. Awake writes "ON" for any missing key and then applies the saved state.
 * The two toggles flip the string and update the sprite and the mute flag together.
 * SoundsController reads the same SoundStatus key at its own Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class audio : MonoBehaviour {

   
    public Button soundButton;
    public Button musicButton;

    public Sprite SoundOn;
    public Sprite SoundOff;
    public Sprite MusicOn;
    public Sprite MusicOff;

    public AudioSource MusicAudio;
    public AudioSource SoundAudio;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("MusicStatus"))
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
        }
        if (!PlayerPrefs.HasKey("SoundStatus"))
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
        }
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            musicButton.image.sprite = MusicOn;
            MusicAudio.mute = false;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            musicButton.image.sprite = MusicOff;
            MusicAudio.mute = true;
        }
        // Unlike music, sound at Awake sets only the sprite and leaves SoundAudio's mute flag
        // untouched.
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            soundButton.image.sprite = SoundOn;
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            soundButton.image.sprite = SoundOff;
        }
    }
    public void MusicChange()
    {
        // A stored value other than "ON" or "OFF" matches neither branch, so the toggle does
        // nothing.
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            PlayerPrefs.SetString("MusicStatus","OFF");
            musicButton.image.sprite = MusicOff;
            MusicAudio.mute = true;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
            musicButton.image.sprite = MusicOn;
            MusicAudio.mute = false;
        }
    }
    public void SoundChange()
    {
        // Only SoundAudio is muted here; other sources pick up the new value when a
        // SoundsController next runs Awake.
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            PlayerPrefs.SetString("SoundStatus", "OFF");
            soundButton.image.sprite = SoundOff;
            SoundAudio.mute = true;
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
            soundButton.image.sprite = SoundOn;
            SoundAudio.mute = false;
        }
    }

  
}
