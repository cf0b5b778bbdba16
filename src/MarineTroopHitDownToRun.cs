using UnityEngine;

/// <summary>
/// Carried by every man-tagged character. Triger and Triger2 turn it off when the character dies.
/// </summary>
public class MarineTroopHitDownToRun : MonoBehaviour {

}
