/*
 * Drives a level's on-screen HUD and its pause and game-over screens through Unity's
 * immediate-mode GUI. Update turns the five static death flags on Triger into one-shot death
 * sounds. OnGUI uses the static isPause to choose between the gameplay HUD and the pause dialog,
 * and it draws the score, the best score and a health bar sized from playerHealth. Once
 * playerHealth falls to 0 or below, OnGUI shows an ad, saves a new best score, freezes time and
 * draws the game-over buttons. Much of the state is static (score, playerHealth, isPause and
 * several flags), so it outlives a scene reload and is reset in Start and in the button handlers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Screen size is read once when the component is created; rectangles built from SW and SH keep
    /// those values even if the resolution later changes.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;
    static public bool missionTex;
    public bool isDeathAds = true;
    static public int score;

    public bool checkAdd = true;
    public AudioClip dieSound;
    public Texture scoreText;
    public Texture BestscoreText;
    public Texture Kills;
    /// <summary>
    /// Spawns a separate object at the given position with its own AudioSource, so the clip plays
    /// apart from this object's AudioSource.
    /// </summary>
    private void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        GameObject go = new GameObject("One shot audio"); //create the gameobject
        go.transform.position = position; //set its position
        AudioSource source = go.AddComponent<AudioSource>();//add an audio source
        source.clip = clip; // define the clip
        source.volume = volume;
        source.minDistance = 20;
        source.Play(); // start the sound
        
    }
   /// <summary>
   /// Each Triger flag is consumed once: the sound plays and the flag goes back to false, so a
   /// raised flag sounds once rather than on every frame.
   /// </summary>
   void Update()
    {


        if(Triger.isMan2Die)
            {
            PlayAudioClip(dieSound ,transform.position , 1.0f); 

            Triger.isMan2Die = false;    
            }
        if (Triger.isMan1Die)
        {
            PlayAudioClip(dieSound, transform.position, 1.0f);
            Triger.isMan1Die = false;
        }


        if (Triger.isMan3Die)
        {
            PlayAudioClip(dieSound, transform.position, 1.0f);
            Triger.isMan3Die = false;
        }


        if (Triger.isMan4Die)
        {
            PlayAudioClip(dieSound, transform.position, 1.0f);
            Triger.isMan4Die = false;
        }

        if (Triger.isMan5Die)
        {
            PlayAudioClip(dieSound, transform.position, 1.0f);
            Triger.isMan5Die = false;
        }
    }
    // Use this for initialization
    void Start()
    {
        if(Advertisement.isSupported)
        {
            Advertisement.Initialize ("UNITY_ADS_GAME_ID");
        }
        // score is static and survives a scene reload, so it is zeroed here for each new run.
        score = 0;
        
        loadResources();
        // 1000 marks full health: OnGUI sizes the bar from currentHealth while playerHealth is
        // exactly 1000, and from playerHealth itself otherwise.
        playerHealth = 1000;
        loadResources();
        clockFGMaxWidth = clockFG.width;
        currentHealth = 100f;
        // Bar geometry scales with screen height only; at SH = 720 the width is 239.04, the height
        // 30.96 and the origin (86.4, 34.56).
        btnHealthWidth = SH * 0.332f;
        btnHealthHeight = SH * 0.043f;
        btnHealthX = SH * 0.12f;
        btnHealthY = SH * 0.048f;
        isPause = false;
    }
    private void loadResources()
    {
    }
    private void ShowAdds()
    {
    }

    /// <summary>
    /// Runs for every GUI event; the two radar flags are cleared first and raised again only by the
    /// pause or death branches, so they reflect the current event.
    /// </summary>
    void OnGUI()
    {
        isRedarShowing = false;
        isReadarShow = false;
        GUI.skin = guiSkin;
        // Game-over takes priority: neither the HUD nor the pause dialog is drawn once
        // playerHealth is 0 or less.
        if (isPause != true && playerHealth > 0)
        {
            GUI.depth = 0;
            DrawGamePlayGUI();
        }

        if (isPause == true && playerHealth > 0)
        {
            isRedarShowing = true;
            DrawPauseDialog();
        }

       // Custom style 1 is the style both score labels below use.
       guiSkin.customStyles[1].fontSize = 30;
	
	if(isPause == false)
{
        GUI.DrawTexture(new Rect(SW * .30f, SH * .01f, SW * .15f, SH * .1f), scoreText);
        GUI.DrawTexture(new Rect(SW * .49f, SH * .01f, SW * .2f, SH * .1f), BestscoreText);

        // PlayerPrefs returns 0 for the best score until one has been stored.
        GUI.Label(new Rect(SH * .710f, SH * .035f, SW * .01f, SH * .1f), "" + score, guiSkin.customStyles[1]);
        GUI.Label(new Rect(SH * 1.096f, SH * .035f, SW * .1f, SH * .1f), "" + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[1]);

}


        if (playerHealth > 0)
        {


            // Bar width is a health fraction times btnHealthWidth / 1.23. At 1000 it uses
            // currentHealth (100 from Start) over 100, which gives a full bar. At playerHealth 500
            // with SH = 720 it is 0.5 × 239.04 / 1.23 ≈ 97.2 pixels.
            if (playerHealth == 1000)
            {
                newBarWidth = (currentHealth / 100.0f) * (btnHealthWidth / 1.23f);
            }
            else
            {
                currentHealth = playerHealth;
                newBarWidth = (currentHealth / 1000.0f) * (btnHealthWidth / 1.23f);

            }
        }

        // This branch repeats on every GUI event while health is 0 or below, so checkAdd limits
        // the ad to one showing per scene load.
        if (playerHealth <= 0)
        {
            print("Death Add");
            if(checkAdd==true)
            {
                Advertisement.Show();
                checkAdd = false;
            }
            
            isHideCrossOver = false;	
            isRedarShowing = true;
            if(isDeathAds == true)
            {     
                Invoke("ShowAdds", 1f);
            }
            print("Player Health Down");

            // The best score is written only when beaten, and Save flushes PlayerPrefs to storage
            // at once.
            if (score > PlayerPrefs.GetInt("bestScore"))
            {
                bestScore = score;
                PlayerPrefs.SetInt("bestScore", bestScore);
                PlayerPrefs.Save();
            }

            GUI.DrawTexture(new Rect(SW * .13f, SH * .15f, SW * .7f, SH * .7f), gameOver);
            // Freezes time-based gameplay; the buttons below set timeScale back to 1 before
            // loading, since the value carries over into the next scene.
            Time.timeScale = 0;
            // Restart reloads the current scene; isPause and isHideCrossOver are static and would
            // otherwise keep their values through the reload.
            if (GUI.Button(new Rect(SW * .2f, SH * 0.5f, SW * .16f, SH * .1f), "", guiSkin.customStyles[5]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                Time.timeScale = 1;

                Application.LoadLevel(Application.loadedLevel);
                isPause = false;
                isHideCrossOver = false;


            }

            // The second button returns to build index 0.
            if (GUI.Button(new Rect(SW * .4f, SH * 0.5f, SW * .16f, SH * .1f), "", guiSkin.customStyles[6]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
        }    

    }
    /// <summary>
    /// The foreground height is btnHealthHeight × (1 − 1.6), that is −0.6 × height (−18.58 at SH =
    /// 720), measured from y = SH × 0.0845.
    /// </summary>
    void DrawHealthBar()
    {



        GUI.DrawTexture(new Rect(SH * 0.162f, SH * 0.065f + SH * 0.065f * 0.3f, newBarWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);

        // Drawn after the foreground, so in the GUI's paint order the background frame lies over
        // the bar.
        GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);


    }

    /// <summary>
    /// Redrawn on every GUI event while paused. It resizes the skin's horizontal slider to the
    /// health-bar size and offers resume (style 4), restart (style 5) and main menu (style 6).
    /// </summary>
    void DrawPauseDialog()
    {

        isPause = true;
        isHideCrossOver = false;
        isReadarShow = true;
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;

        GUI.DrawTexture(new Rect(SW * .13f, SH * .15f, SW * .7f, SH * .7f), gamePause);
        if (isPause == true)
        {
            Time.timeScale = 0;
        }
        if (GUI.Button(new Rect(SW * .2f, SH * 0.5f, SW * .16f, SH * .1f), "", guiSkin.customStyles[4]))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
            isPause = false;
            Time.timeScale = 1;
            isHideCrossOver = false;

        }
        if(GUI.Button (new Rect(SW*.4f,SH*0.5f,SW*.16f,SH*.1f) , "" , guiSkin.customStyles[5]))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
            Time.timeScale = 1;
            // Starts the activity-indicator coroutine; the reload is then requested in the same
            // call.
            StartCoroutine(Load());
            isPause = false;
            print("Restart");
            isHideCrossOver = false;

            Application.LoadLevel(Application.loadedLevel);


        }

        if(GUI.Button (new Rect(SW*.6f,SH*0.5f,SW*.16f,SH*.1f) , "" , guiSkin.customStyles[6]))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
            Time.timeScale = 1;
            StartCoroutine(Load());

            isHideCrossOver = false;
            Application.LoadLevel(0);
        }
    }
    void DrawGamePlayGUI()
    {

        GUI.DrawTexture(new Rect(SH * 0.162f, SH * 0.065f + SH * 0.065f * 0.3f, newBarWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);

        GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);

        GUI.DrawTexture(new Rect(Screen.width *0, Screen.height * 0.13f, Screen.width * 0.2f, Screen.height * 0.07f), texLevel1);

        // Pause comes from the top-left button or the Escape key, which is the Android back
        // button. An ad is shown, and the next GUI event draws the pause dialog instead of this
        // HUD.
        if (GUI.Button(new Rect(SW * .00f, SH * .00f, SW * .06f, SH * .11f), "", guiSkin.customStyles[2]) || Input.GetKeyDown(KeyCode.Escape))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
            Advertisement.Show();
            isPause = true;
            isHideCrossOver = true;
        }














    }
    /// <summary>
    /// Shows the large platform activity indicator, then yields for zero seconds before ending.
    /// </summary>
    IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);

    }
    public GUISkin guiSkin;

    public Texture texPause;

    public Texture clockBG, clockFG;
    public Texture gameOver;
    public Texture gamePause;
    public Texture texLevel1;
    public Texture levelCleared;




    /// <summary>
    /// Static, so any script can read or set the pause state; the resume and restart buttons clear
    /// it.
    /// </summary>
    static public bool isPause;
    static public bool isHideCrossOver;

    static public bool isSnipper;
    private int timeReload;
    static public bool isReadarShow;
    static public bool isTextureFireZoom;


    float clockFGMaxWidth;

    /// <summary>
    /// Static and shared; the game-over branch in OnGUI fires once this reaches 0 or below, and
    /// Start puts it back to 1000.
    /// </summary>
    static public float playerHealth = 1000.0f;

    float currentHealth;
    float btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight;
    float newBarWidth;
    private int bestScore;

    static public bool levelClearEscPressed;


    static public bool isGameOver = true;

    static public bool isRedarShowing;

    public AudioClip buttonClick;
}
