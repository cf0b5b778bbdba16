/*
 * Floats a TextMesh upward while fading it. Each frame the text rises at moveSpeed units per
 * second and loses one unit of alpha per second, so from alpha 1 at speed 100 it climbs about 100
 * units in one second and then stops.
 */
using UnityEngine;

public class scoreEffect : MonoBehaviour
{
    // Use this for initialization
    public TextMesh txt;

    public float moveSpeed = 100.0f;
    public float alphaValue = 1.0f;
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

        if (alphaValue <= 0)
        {
            txt.transform.Translate(new Vector2(0, 0));
        }
        else
        {


            txt.transform.Translate(new Vector2(0, moveSpeed) * Time.deltaTime);
            alphaValue -= Time.deltaTime;
			txt.color = new Color(1, 1, 1, alphaValue);
        }
    }
}
