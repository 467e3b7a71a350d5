/*
 * Drives the thank-you screen. On load it unlocks the next locked engine or wheel in PlayerPrefs.
 * Each physics step it then refreshes the stored score, the rotating object and the layout of the
 * message and back button. Touch polling in Update returns the player to the garage scene when the
 * back button is released.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class script_menu_video : MonoBehaviour
{
    public GameObject music_click_object;

    public GameObject rotate_object_1;

    public Texture2D image_back_1;

    public Texture2D image_back_2;

    public GameObject Text_All_Score_Object;

    public GameObject image_thank_you_object;

    public GameObject image_back_object;

    private int Int_All_Score;

    private GUITexture image_thank_you;

    private GUITexture image_back;

    private Text Text_All_Score;

    private AudioSource music_click;

    /// <summary>
    /// Because the unlock runs in Start, each load of this scene unlocks at most one new item.
    /// </summary>
    public virtual void Start()
    {
        Text_All_Score = (Text)Text_All_Score_Object.GetComponent(typeof(Text));
        image_thank_you = (GUITexture)image_thank_you_object.GetComponent(typeof(GUITexture));
        image_back = (GUITexture)image_back_object.GetComponent(typeof(GUITexture));
        music_click = (AudioSource)music_click_object.GetComponent(typeof(AudioSource));
        // Each visit to this screen unlocks one item, in the order engine 02, wheel 02, engine 03,
        // and so on up to wheel 05; once all are unlocked they stay so. A key that has never been
        // set reads as 0, so it counts as locked.
        if (PlayerPrefs.GetInt("int_available_engine_02") == 0)
            PlayerPrefs.SetInt("int_available_engine_02", 1);
        else if (PlayerPrefs.GetInt("int_available_wheel_02") == 0)
            PlayerPrefs.SetInt("int_available_wheel_02", 1);
        else if (PlayerPrefs.GetInt("int_available_engine_03") == 0)
            PlayerPrefs.SetInt("int_available_engine_03", 1);
        else if (PlayerPrefs.GetInt("int_available_wheel_03") == 0)
            PlayerPrefs.SetInt("int_available_wheel_03", 1);
        else if (PlayerPrefs.GetInt("int_available_engine_04") == 0)
            PlayerPrefs.SetInt("int_available_engine_04", 1);
        else if (PlayerPrefs.GetInt("int_available_wheel_04") == 0)
            PlayerPrefs.SetInt("int_available_wheel_04", 1);
        else if (PlayerPrefs.GetInt("int_available_engine_05") == 0)
            PlayerPrefs.SetInt("int_available_engine_05", 1);
        else if (PlayerPrefs.GetInt("int_available_wheel_05") == 0)
            PlayerPrefs.SetInt("int_available_wheel_05", 1);
        else
        {
            // This branch is reached only when all eight keys already read non-zero. Writing 1 to
            // each normalises them and unlocks nothing new.
            PlayerPrefs.SetInt("int_available_wheel_02", 1);
            PlayerPrefs.SetInt("int_available_wheel_03", 1);
            PlayerPrefs.SetInt("int_available_wheel_04", 1);
            PlayerPrefs.SetInt("int_available_wheel_05", 1);
            PlayerPrefs.SetInt("int_available_engine_02", 1);
            PlayerPrefs.SetInt("int_available_engine_03", 1);
            PlayerPrefs.SetInt("int_available_engine_04", 1);
            PlayerPrefs.SetInt("int_available_engine_05", 1);
        }
    }

    public virtual void Update()
    {
        DetectTouch();
    }

    public virtual void FixedUpdate()
    {
        Score();
        rotate_object_1.transform.Rotate(Vector3.up * Time.deltaTime * 10, Space.World);
        // The font size and score position work the same way as on the start menu: width / 20 in
        // integer pixels, centred horizontally, one font size below the top.
        Text_All_Score.fontSize = (int)Mathf.Abs(Mathf.Round(Screen.width / 20));
        Vector3 position = Text_All_Score.rectTransform.position;
        position.x = Screen.width / 2;
        Text_All_Score.rectTransform.position = position;
        position = Text_All_Score.rectTransform.position;
        position.y = Screen.height - Screen.width / 20;
        Text_All_Score.rectTransform.position = position;
        // Above 1000 pixels wide the message is a centred 500x250 box. Below that it is width/2 by
        // width/4, so at 800x1200 it becomes 400x200 at x 200, y 500.
        if (Screen.width > 1000)
        {
            image_thank_you.pixelInset = new Rect((Screen.width - 500) / 2, (Screen.height - 250) / 2, 500, 250);
            // The back button sits on the bottom edge (y 0) and is centred horizontally in both
            // layouts.
            image_back.pixelInset = new Rect((Screen.width - 500) / 2, 0, 500, 100);
        }
        else
        {
            image_thank_you.pixelInset = new Rect(Screen.width / 4, (Screen.height - Screen.width / 4) / 2, Screen.width / 2, Screen.width / 4);
            image_back.pixelInset = new Rect(Screen.width / 4, 0, Screen.width * 0.5f, Screen.width * 0.1f);
        }
    }

    /// <summary>
    /// This is the same per-touch pattern as the start menu, but with only the back button. A held
    /// or moving touch over it shows the pressed texture, and a touch released over it while it is
    /// active loads the garage scene.
    /// </summary>
    public virtual void DetectTouch()
    {
        if (Input.touches.Length <= 0)
            return;
        if (Input.touches.Length >= 1)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if ((Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_back.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    image_back.GetComponent<GUITexture>().texture = image_back_2;
                else
                    image_back.GetComponent<GUITexture>().texture = image_back_1;
                if (Input.GetTouch(i).phase == TouchPhase.Ended && image_back.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && image_back_object.activeInHierarchy)
                {
                    // The scene loads at once, and music_click, though cached in Start, is never
                    // played on this screen.
                    Application.LoadLevel("menu_garage");
                }
            }
        }
    }

    public virtual void Score()
    {
        Text_All_Score.text = "SCORE: " + PlayerPrefs.GetInt("score_stored").ToString();
    }
}
