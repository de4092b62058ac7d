/*
 * Declares an empty component that adds no behavior when attached.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreMeter : MonoBehaviour
{

}
