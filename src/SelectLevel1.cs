/*
 * Shows a seven-page mission picker (i from 0 to 6) over a shared background with Unity's
 * immediate-mode GUI. On pages 0 to 4 it switches eight animal GameObjects on or off so the scene
 * shows that mission's animals. Page 0 is always playable and loads build index 2. Page N from 1
 * to 6 loads index N + 2 only when PlayerPrefs holds "true" under "levelNcleared"; otherwise it
 * draws the lock icon. Ads are initialized in Start where supported and shown before loading pages
 * 0 to 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class SelectLevel1 : MonoBehaviour {
	
public bool isaddloaded;
    private float SW = Screen.width;
    private float SH = Screen.height;
    public GameObject Elephant;
    public GameObject lion;
    public GameObject hipotansious;
    public GameObject bear;
    public GameObject fox;
    public GameObject zebra;
    public GameObject phynsirios;
    public GameObject wolf;
    public AudioClip buttonClick;

	public Texture Background;
	public Texture mission1;
    public Texture mission2;	
	public Texture mission3;
	public Texture mission4;
	public Texture mission5;

 int i;

	public Texture lockLevel2;
	

public Texture PreText;
	public Texture nextText;
	public GUISkin gamelevelsSkins;
	
	
	// Use this for initialization
    void Start()
    {
        if(Advertisement.isSupported)
        {
            Advertisement.Initialize ("UNITY_ADS_GAME_ID");
        }
        
        // Applies the page-0 animal set, so the scene is already right before the first GUI event.
        Elephant.SetActive(true);
        phynsirios.SetActive(true);
        hipotansious.SetActive(true);
        fox.SetActive(false);
        bear.SetActive(false);
        lion.SetActive(false);
        wolf.SetActive(false);
        zebra.SetActive(false);
	}
    /// <summary>
    /// As in SelectLevel, the one-second coroutine does not delay the LoadLevel call that follows
    /// it.
    /// </summary>
    void  Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        StartCoroutine(DoSomething());
    }
    IEnumerator DoSomething()
    {
        yield return new WaitForSeconds(1f);
    }
	
void Starts()
{
	
}
	
	// Update is called once per frame
void Update () 
{
	print(i);
	// Clamps i to 0..6, the last page.
	if(i<0)
	{
		i = 0;
	}
	
	if(i>6)
	{
		i = 6;
	}

	
	
}
	
void OnGUI()
{
	
	
	GUI.skin = gamelevelsSkins;
	
	GUI.DrawTexture (new Rect(SW * .00f, SH * .00f, SW, SH), Background);
	
	// The SetActive calls repeat on every GUI event, not only when i changes, so on pages 0 to 4
	// the active animals follow the current page.
	if(i == 0)
	{
        Elephant.SetActive(true);
        phynsirios.SetActive(true);
        hipotansious.SetActive(true);
        fox.SetActive(false);
        bear.SetActive(false);
        lion.SetActive(false);
        wolf.SetActive(false);
        zebra.SetActive(false);
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission1);

		// The page-0 play button (top right, style 7) shows an ad and loads build index 2 with no
		// click sound.
		if(GUI.Button (new Rect(SW * .77f, SH * .00f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{

		    Advertisement.Show();
			Application.LoadLevel(2);
			
		}
	}
	// The next and previous arrows sit on the right and left edges; unlike SelectLevel, the click
	// sound here ignores the SoundOn setting.
	if(GUI.Button (new Rect(SW * .9f, SH * .4f, SW*.1f, SH* .23f) , "" , gamelevelsSkins.customStyles[1]))
	{
		GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
		i++;
	}
	
	if(GUI.Button (new Rect(SW * .00f, SH * .4f, SW*.1f, SH* .23f) , "" , gamelevelsSkins.customStyles[2]))
	{
		GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
		i--;
	}
	if(i == 1)
	{
        Elephant.SetActive(true);
        lion.SetActive(true);
        fox.SetActive(true);
        phynsirios.SetActive(false);
        hipotansious.SetActive(false);
        bear.SetActive(false);
        wolf.SetActive(false);
        zebra.SetActive(false);
		// Unlock example: page 1 checks "level1cleared" and loads build index 3; page 3 checks
		// "level3cleared" and loads 5.
		if(PlayerPrefs.GetString("level1cleared")=="true")
		{
			
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission2);
			 
		if(GUI.Button (new Rect(SW * .77f, SH * .00f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                        // The ad is requested, and the scene load follows in the same call.
                        Advertisement.Show();
			Load();
			Application.LoadLevel(3);
			
		}
		
		print("unlocked");
			
		}
		else
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission2);
			 // Locked pages keep the mission title and add the lock icon near the bottom centre.
			 GUI.DrawTexture (new Rect(SW * .40f, SH * .76f, SW*.15f, SH* .23f), lockLevel2);
			print("locked");
		}
	}
	
	if(i == 2)
	{
        Elephant.SetActive(true);
        lion.SetActive(false);
        fox.SetActive(true);
        phynsirios.SetActive(false);
        hipotansious.SetActive(false);
        bear.SetActive(true);
        wolf.SetActive(true);
        zebra.SetActive(false);
		if(PlayerPrefs.GetString("level2cleared")=="true")
		{
			
	
			GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission3);
			
			if(GUI.Button (new Rect(SW * .77f, SH * .00f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                        Advertisement.Show();
			Load();
			Application.LoadLevel(4);
			
		}
		
		print("unlocked");
			
		}
		else
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission3);
			
			GUI.DrawTexture (new Rect(SW * .40f, SH * .76f, SW*.15f, SH* .23f), lockLevel2);
			
			print("locked");
		}
	}
	
	// From page 3 on, no ad is shown before loading.
	if(i == 3)
	{
        Elephant.SetActive(true);
        lion.SetActive(false);
        fox.SetActive(true);
        phynsirios.SetActive(false);
        hipotansious.SetActive(true);
        bear.SetActive(true);
        wolf.SetActive(true);
        zebra.SetActive(true);
		if(PlayerPrefs.GetString("level3cleared")=="true")
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission4);
			
			if(GUI.Button (new Rect(SW * .77f, SH * .00f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			Load();
			Application.LoadLevel(5);
			
		}
		
		print("unlocked");
			
		}
		else
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission4);
			
			GUI.DrawTexture (new Rect(SW * .40f, SH * .76f, SW*.15f, SH* .23f), lockLevel2);
			
			print("locked");
		}
	}
	
	if(i == 4)
	{
        Elephant.SetActive(true);
        lion.SetActive(true);
        fox.SetActive(true);
        phynsirios.SetActive(true);
        hipotansious.SetActive(true);
        bear.SetActive(true);
        wolf.SetActive(true);
        zebra.SetActive(true);
		if(PlayerPrefs.GetString("level4cleared")=="true")
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission5);
			
			// From this page on, the play button sits in the lower middle of the screen instead of
			// the top right.
			if(GUI.Button (new Rect(SW * .32f, SH * .81f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			Load();
			Application.LoadLevel(6);
			
		}
		
		print("unlocked");
			
		}
		else
		{
			
		GUI.DrawTexture (new Rect(SW * .37f, SH * .01f, SW*.23f, SH* .1f), mission5);
			
			GUI.DrawTexture (new Rect(SW * .40f, SH * .76f, SW*.15f, SH* .23f), lockLevel2);
			
			print("locked");
		}
	}
	
	// Pages 5 and 6 make no SetActive calls and draw no title, so the animals stay as the last
	// visited page left them, and the lock icon is drawn larger on the left.
	if(i == 5)
	{
		if(PlayerPrefs.GetString("level5cleared")=="true")
		{
			if(GUI.Button (new Rect(SW * .32f, SH * .81f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		    {
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			    Load();
			    Application.LoadLevel(7);
			
		    }
		
		print("unlocked");
			
		}
		else
		{
			
			GUI.DrawTexture (new Rect(SW * .01f, SH * .08f, SW*.35f, SH* .65f), lockLevel2);
			
			print("locked");
		}
	}
	
	if(i == 6)
	{
		if(PlayerPrefs.GetString("level6cleared")=="true")
		{
			if(GUI.Button (new Rect(SW * .32f, SH * .81f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[7]))
		{
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			Load();
			Application.LoadLevel(8);
			
		}
		
		print("unlocked");
			
		}
		else
		{
			
			GUI.DrawTexture (new Rect(SW * .01f, SH * .08f, SW*.35f, SH* .65f), lockLevel2);
			
			print("locked");
		}
	}
	
	
	
	
	
	
	
	// The home button (top left, style 5) returns to build index 0 with no click sound or ad.
	if(GUI.Button (new Rect(SW * .00f, SH * .00f, SW*.23f, SH* .15f) , "" , gamelevelsSkins.customStyles[5]))
		{
            
			Application.LoadLevel(0);
		}

}

}
