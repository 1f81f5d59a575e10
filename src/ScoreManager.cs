/*
 * An empty component; only its inherited enabled flag is used, starting false in the scene.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
}
