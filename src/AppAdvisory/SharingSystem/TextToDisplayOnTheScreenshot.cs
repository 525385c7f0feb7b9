/*
 * Replaces the string shown by the Text component on this same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppAdvisory.SharingSystem
{
    public class TextToDisplayOnTheScreenshot : MonoBehaviour
    {
        public void SetTextToDisplayOnTheScreenshot(string text)
        {
            GetComponent<Text>().text = text;
        }
    }
}
