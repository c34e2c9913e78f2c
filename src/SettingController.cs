/*
 * Runs the settings and about panels and a mute toggle. Start restores the saved volume and hides
 * both panels. The click handlers toggle the panels, or flip the volume between 0 and 1 and save
 * it. Update closes the about panel on any mouse press and keeps the music icon in step with the
 * volume every frame.
 */
using UnityEngine;

public class SettingController : MonoBehaviour
{

    public static int volume;
    public AudioSource audio;
    public AudioClip select;
    public GameObject panelSetting;
    public UISprite music;
    public GameObject panelAbout;
    public string nameSpriteSoud;
    public string nameSpriteMute;

    void Start()
    {
        // When no value is stored, the default of 1 applies, so the first launch has sound.
        audio.volume = PlayerPrefs.GetInt("volume", 1);
        panelSetting.SetActive(false);
        panelAbout.SetActive(false);
    }

    public void OnclickSeting()
    {
        audio.PlayOneShot(select);

        if (panelSetting.activeSelf)
        {
            panelSetting.SetActive(false);
        }
        else
        {
            panelSetting.SetActive(true);
        }
    }

    public void OnclickMusic()
    {
        audio.PlayOneShot(select);
        // An exact float comparison works here, because only 0 and 1 are ever assigned.
        if (audio.volume == 1)
        {
            audio.volume = 0;
            PlayerPrefs.SetInt("volume", 0);
        }
        else
        {
            audio.volume = 1;
            PlayerPrefs.SetInt("volume", 1);
        }
    }

    public void OnclickAbout()
    {
        audio.PlayOneShot(select);
        if (!panelAbout.activeSelf)
        {
            panelAbout.SetActive(true);
        }
    }

    void Update()
    {
        //click screen to back
        if (panelAbout.activeSelf && Input.GetMouseButtonDown(0))
        {
            audio.PlayOneShot(select);
            panelAbout.SetActive(false);
        }
        if (audio.volume == 1)
        {
            music.spriteName = nameSpriteSoud;
        }
        else
        {
            music.spriteName = nameSpriteMute;
        }
    }
}
