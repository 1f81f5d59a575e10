/*
 * Shows the "video" placement with no options, so its result is never reported back.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    public void IntersitialBanner()
    {
        Advertisement.Show("video", null);
    }
}
