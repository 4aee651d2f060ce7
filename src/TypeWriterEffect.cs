/*
 * Reveals a UI Text component's string one character per delay, after setting
 * Android_Unity_Ads.ChaPing_Id and calling ChaPingShow.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriterEffect : MonoBehaviour
{
    public string fullText;
    public float delay = 0.1f;

    private string currentText = string.Empty;
    // Use this for initialization
    void Start()
    {
        Android_Unity_Ads.ChaPing_Id = 1002;
        Android_Unity_Ads.ChaPingShow();
        StartCoroutine(ShowText());

    }

    IEnumerator ShowText()
    {
        // Four extra passes run past the full length, and Mathf.Min keeps Substring in range, so
        // the finished text holds longer; for length 10, i runs 0 to 13.
        for (int i = 0; i < fullText.Length + 4; i++)
        {
            currentText = fullText.Substring(0, Mathf.Min(i, fullText.Length));
            this.GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);
        }
    }
}
