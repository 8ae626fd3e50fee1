/*
 * Mutes or unmutes every AudioSource on this object at Awake from the saved SoundStatus
 * preference; any value other than "ON" or "OFF" leaves them unchanged.
 */
using UnityEngine;

public class SoundsController : MonoBehaviour
{
    AudioSource Audio1;
    public AudioSource[] ad1;
	// Use this for initialization
	void Awake () {
        // Collected once, so sources added later are not affected.
        ad1 = gameObject.GetComponents<AudioSource>();
        for(int temp =0; temp< ad1.Length; temp++)
        {
            if(PlayerPrefs.GetString("SoundStatus") == "ON")
            {
                ad1[temp].mute=false;
            }
            else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
            {
                ad1[temp].mute = true;
            }
        }
    }
	
	void Start()
    {
       
	}
}
