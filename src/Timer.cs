/*
 * Counts down gameTime seconds from Start, shows minutes, seconds and hundredths each frame, and
 * calls LevelFailed on gameManager's GamePlayManager on every LateUpdate once the time reaches
 * zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    float elapsed;
    float t;
    public float gameTime;
    public float RemainingTime;
    public Text mins; // Minutes
    public Text secs; // Seconds
    public Text MilliSecs; // MilliSeconds

    public GameObject gameManager;

    void Start()
    {
        t = Time.time;
    }

    void LateUpdate()
    {
        elapsed = Time.time - t;

        RemainingTime = gameTime - elapsed;
        if (RemainingTime < 0)
        {
            RemainingTime = 0;
        }
        //display
        int minutes = Mathf.FloorToInt(RemainingTime / 60);
        int seconds = Mathf.FloorToInt(RemainingTime - minutes * 60);
        // Example: 75.437 gives minutes 1, seconds 15 and fraction 7543 - 1500 = 6043, and the %
        // 100 below leaves 43.
        int fraction = Mathf.FloorToInt(RemainingTime * 100);
        fraction = fraction - seconds * 100;
        //update the label value
        mins.text = string.Format("{00:00}", minutes);
        secs.text = string.Format("{00:00}", seconds);
        MilliSecs.text = string.Format("{00:00}", fraction % 100);

        if (RemainingTime <= 0)
        {
            gameManager.GetComponent<GamePlayManager>().LevelFailed();
        }
    }
}
