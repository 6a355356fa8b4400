/*
 * Counts time up or down each frame and shows it in a TextMeshPro text. When a limit is set and
 * reached, it clamps the time, turns the text red, stops itself and shows the game-over object.
 * Each coin touched adds a second, and ResetScene loads the scene named in cena.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    private Dictionary<TimerFormats, string> timeFormats = new Dictionary<TimerFormats, string>();
    public TextMeshProUGUI timerText;
    public string cena;
    public GameObject gameOver;
    public GameObject[] findCoins;

    public float currentTime;
    public bool countDown;
    public bool hasLimit;
    public float timerLimit;
    public bool hasFormat;
    public TimerFormats format;

    void Start()
    {
        timeFormats.Add(TimerFormats.Whole, "0");
        // For example, 3.456 is shown as 3.5 with "0.0" and as 3 with "0".
        timeFormats.Add(TimerFormats.TenthDecimal, "0.0");
        timeFormats.Add(TimerFormats.HundrethsDecimal, "0.00");
        findCoins = GameObject.FindGameObjectsWithTag("Coin");
    }

    // Update is called once per frame
    void Update()
    {
        // The conditional already changes currentTime through -= or +=, and the result is then
        // stored again.
        currentTime = countDown ? currentTime -= Time.deltaTime : currentTime += Time.deltaTime;
        if (hasLimit && ((countDown && currentTime <= timerLimit) || (!countDown && currentTime >= timerLimit)))
        {
            // Clamping makes a countdown from 5 with a limit of 0 show exactly 0 rather than a
            // small negative value.
            currentTime = timerLimit;
            SetTimeText();
            timerText.color = Color.red;
            // Turning off the component stops Update, which freezes the timer at the limit.
            enabled = false;
            gameOver.SetActive(true);
        }
        SetTimeText();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Coin")
        {
            Destroy(collision.gameObject);
            // Always adds one second, which lengthens a countdown but moves an upward count closer
            // to its limit.
            currentTime++;
        }
    }

    void SetTimeText()
    {
        timerText.text = hasFormat ? currentTime.ToString(timeFormats[format]) : currentTime.ToString();
    }

    public void ResetScene()
    {
        SceneManager.LoadScene(cena);
    }


}

public enum TimerFormats
{
    Whole,
    TenthDecimal,
    HundrethsDecimal
}
