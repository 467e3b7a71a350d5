/*
 * Runs the touch-driven start menu: it shows the stored score, lays out the title and the play,
 * about and exit buttons for the current screen width, and switches between the button list and an
 * about panel. Start caches the components once. FixedUpdate then refreshes the score text and
 * recomputes every button rectangle on each physics step, so layout follows resolution changes.
 * Update polls touches and reacts to them. The about and close buttons toggle two disjoint sets of
 * objects, and that active state decides which buttons can fire.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class script_menu_start : MonoBehaviour
{
    public GameObject music_click_object;

    public GameObject rotate_object_1;

    public Texture2D image_play_1;

    public Texture2D image_play_2;

    public Texture2D image_about_1;

    public Texture2D image_about_2;

    public Texture2D image_exit_1;

    public Texture2D image_exit_2;

    public Texture2D image_close_1;

    public Texture2D image_close_2;

    public GameObject Text_All_Score_Object;

    public GameObject image_speed_jumper_object;

    public GameObject image_about_text_object;

    public GameObject image_play_object;

    public GameObject image_about_object;

    public GameObject image_exit_object;

    public GameObject image_close_object;

    private int Int_All_Score;

    private GUITexture image_speed_jumper;

    private GUITexture image_play;

    private GUITexture image_about;

    private GUITexture image_exit;

    private GUITexture image_close;

    private GUITexture image_about_text;

    private Text Text_All_Score;

    private AudioSource music_click;

    /// <summary>
    /// Unity calls Start before the first Update or FixedUpdate, so every cached component exists
    /// before the layout and touch code reads it.
    /// </summary>
    public virtual void Start()
    {
        Text_All_Score = (Text)Text_All_Score_Object.GetComponent(typeof(Text));
        image_speed_jumper = (GUITexture)image_speed_jumper_object.GetComponent(typeof(GUITexture));
        image_play = (GUITexture)image_play_object.GetComponent(typeof(GUITexture));
        image_about = (GUITexture)image_about_object.GetComponent(typeof(GUITexture));
        image_exit = (GUITexture)image_exit_object.GetComponent(typeof(GUITexture));
        image_close = (GUITexture)image_close_object.GetComponent(typeof(GUITexture));
        image_about_text = (GUITexture)image_about_text_object.GetComponent(typeof(GUITexture));
        music_click = (AudioSource)music_click_object.GetComponent(typeof(AudioSource));
    }

    public virtual void Update()
    {
        DetectTouch();
    }

    /// <summary>
    /// Rebuilds the layout on every physics step rather than once, so a rotation or resize is
    /// picked up within one step.
    /// </summary>
    public virtual void FixedUpdate()
    {
        Score();
        // In FixedUpdate, Time.deltaTime holds the fixed step, so the object turns about 10
        // degrees per second around world up.
        rotate_object_1.transform.Rotate(Vector3.up * Time.deltaTime * 10, Space.World);
        // Screen.width / 20 is integer division, so a 1080-wide screen gives a font size of 54 and
        // any fraction is dropped.
        Text_All_Score.fontSize = (int)Mathf.Abs(Mathf.Round(Screen.width / 20));
        Vector3 position = Text_All_Score.rectTransform.position;
        // For a 1080x1920 screen this places the score at x 540 and y 1920 - 54 = 1866, one font
        // size below the top edge, centred horizontally.
        position.x = Screen.width / 2;
        Text_All_Score.rectTransform.position = position;
        position = Text_All_Score.rectTransform.position;
        position.y = Screen.height - Screen.width / 20;
        Text_All_Score.rectTransform.position = position;
        // Keeps a 100-pixel close button with a 10-pixel margin from the top-right corner, on
        // every screen size.
        image_close.pixelInset = new Rect(Screen.width - 110, Screen.height - 110, 100, 100);
        // Wide screens get fixed pixel sizes centred by (width - size) / 2. For example, at 1200
        // wide the play button starts at x 350. Narrower screens scale everything to the width
        // instead.
        if (Screen.width > 1000)
        {
            image_speed_jumper.pixelInset = new Rect((Screen.width - 1000) / 2, Screen.height - 200, 1000, 200);
            image_play.pixelInset = new Rect((Screen.width - 500) / 2, Screen.height * 3 / 7, 500, 100);
            image_about.pixelInset = new Rect((Screen.width - 500) / 2, Screen.height * 2 / 7, 500, 100);
            image_exit.pixelInset = new Rect((Screen.width - 500) / 2, Screen.height * 1 / 7, 500, 100);
            image_about_text.pixelInset = new Rect((Screen.width - 900) / 2, (Screen.height - 300) / 2, 900, 300);
        }
        else
        {
            image_speed_jumper.pixelInset = new Rect(0, Screen.height - Screen.width * 0.2f, Screen.width, Screen.width * 0.2f);
            // The three buttons share one x and size and are stacked at 3/7, 2/7 and 1/7 of the
            // height using integer division. At 800x1400, play sits at x 200, y 600, size 400x80.
            image_play.pixelInset = new Rect(Screen.width / 4, Screen.height * 3 / 7, Screen.width * 0.5f, Screen.width * 0.1f);
            image_about.pixelInset = new Rect(Screen.width / 4, Screen.height * 2 / 7, Screen.width * 0.5f, Screen.width * 0.1f);
            image_exit.pixelInset = new Rect(Screen.width / 4, Screen.height * 1 / 7, Screen.width * 0.5f, Screen.width * 0.1f);
            image_about_text.pixelInset = new Rect(0, (Screen.height - Screen.width / 3) / 2, Screen.width, Screen.width / 3);
        }
    }

    /// <summary>
    /// Each button runs two checks per touch. A held or moving touch over the button shows the
    /// pressed texture, and any other touch restores the normal one, so with several touches the
    /// last touch in the list decides the texture. A touch that ends over an active button triggers
    /// its action.
    /// </summary>
    public virtual void DetectTouch()
    {
        if (Input.touches.Length <= 0)
            return;
        if (Input.touches.Length >= 1)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if ((Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_play.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    image_play.GetComponent<GUITexture>().texture = image_play_2;
                else
                    image_play.GetComponent<GUITexture>().texture = image_play_1;
                // The activeInHierarchy test stops hidden buttons from acting while the about
                // panel covers them, even though HitTest still reports a hit.
                if (Input.GetTouch(i).phase == TouchPhase.Ended && image_play.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && image_play_object.activeInHierarchy)
                {
                    // Play loads the garage scene straight away, without the click sound that the
                    // other buttons play.
                    Application.LoadLevel("menu_garage");
                }

                if ((Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_about.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    image_about.GetComponent<GUITexture>().texture = image_about_2;
                else
                    image_about.GetComponent<GUITexture>().texture = image_about_1;
                if (Input.GetTouch(i).phase == TouchPhase.Ended && image_about.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && image_about_object.activeInHierarchy)
                {
                    music_click.Play();
                    // Showing the about panel hides all four menu objects. The close branch below
                    // restores exactly this set, so the two lists must stay in step.
                    image_close_object.SetActive(true);
                    image_about_text_object.SetActive(true);
                    image_speed_jumper_object.SetActive(false);
                    image_play_object.SetActive(false);
                    image_about_object.SetActive(false);
                    image_exit_object.SetActive(false);
                }

                if ((Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    image_exit.GetComponent<GUITexture>().texture = image_exit_2;
                else
                    image_exit.GetComponent<GUITexture>().texture = image_exit_1;
                if (Input.GetTouch(i).phase == TouchPhase.Ended && image_exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && image_exit_object.activeInHierarchy)
                {
                    music_click.Play();
                    Application.Quit();
                }

                if ((Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_close.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    image_close.GetComponent<GUITexture>().texture = image_close_2;
                else
                    image_close.GetComponent<GUITexture>().texture = image_close_1;
                if (Input.GetTouch(i).phase == TouchPhase.Ended && image_close.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && image_close_object.activeInHierarchy)
                {
                    music_click.Play();
                    image_about_text_object.SetActive(false);
                    image_close_object.SetActive(false);
                    image_speed_jumper_object.SetActive(true);
                    image_play_object.SetActive(true);
                    image_about_object.SetActive(true);
                    image_exit_object.SetActive(true);
                }
            }
        }
    }

    public virtual void Score()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install shows
        // "SCORE: 0".
        Text_All_Score.text = "SCORE: " + PlayerPrefs.GetInt("score_stored").ToString();
    }
}
