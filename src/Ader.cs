/*
 * An empty component; only its inherited enabled flag is used, set false by the scene and reported
 * in its status line.
 */
using UnityEngine;

public class Ader : MonoBehaviour
{
}
