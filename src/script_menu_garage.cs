/*
 * Runs a garage screen where the player picks a body colour, a body pattern, an engine and a
 * wheel, each from five touch buttons, and the choice is stored in PlayerPrefs. Start reads the
 * saved choices and unlock flags, caches the GUITexture of every button, then calls availability
 * and car_design. Each physics step spins two display objects and rebuilds every button rectangle
 * from the screen size. Each frame DetectTouch swaps button images while a finger is held, saves a
 * choice or loads another scene when a finger lifts, and finally calls car_design. car_design
 * rereads the saved choices, recolours and retextures the shared body and wheel materials, and
 * marks the chosen buttons.
 */
using UnityEngine;

[System.Serializable]
public class script_menu_garage : MonoBehaviour
{
    /// <summary>
    /// Scene object whose AudioSource Start caches in music_click; that sound plays on every
    /// accepted colour, pattern, engine or wheel tap, so the object must carry an AudioSource or
    /// the first such tap throws at Play.
    /// </summary>
    public GameObject music_click_object;
    /// <summary>
    /// Body material asset: car_design overwrites both its color and its mainTexture on every call,
    /// and because the asset is changed directly, every renderer sharing this material shows the
    /// change.
    /// </summary>
    public Material material_body_object;
    /// <summary>
    /// Wheel material asset; car_design changes only its color, one Color32 value per wheel choice,
    /// and never its texture.
    /// </summary>
    public Material material_wheel_object;
    /// <summary>
    /// Both rotate objects are turned about the world up axis in FixedUpdate; nothing else in this
    /// class touches them.
    /// </summary>
    public GameObject rotate_object_1;
    public GameObject rotate_object_2;
    /// <summary>
    /// Scene objects carrying the buttons. Start fetches one GUITexture from each, and FixedUpdate
    /// and DetectTouch work on those cached components. The four group headers (image_color,
    /// image_design, image_engine, image_wheel) are only sized and placed; they never change image
    /// and never react to touch.
    /// </summary>
    public GameObject image_watch_video_object;
    public GameObject image_play_object;
    public GameObject image_back_object;
    public GameObject image_color_object;
    public GameObject image_color_01_object;
    public GameObject image_color_02_object;
    public GameObject image_color_03_object;
    public GameObject image_color_04_object;
    public GameObject image_color_05_object;
    public GameObject image_design_object;
    public GameObject image_design_01_object;
    public GameObject image_design_02_object;
    public GameObject image_design_03_object;
    public GameObject image_design_04_object;
    public GameObject image_design_05_object;
    public GameObject image_engine_object;
    public GameObject image_engine_01_object;
    public GameObject image_engine_02_object;
    public GameObject image_engine_03_object;
    public GameObject image_engine_04_object;
    public GameObject image_engine_05_object;
    public GameObject image_wheel_object;
    public GameObject image_wheel_01_object;
    public GameObject image_wheel_02_object;
    public GameObject image_wheel_03_object;
    public GameObject image_wheel_04_object;
    public GameObject image_wheel_05_object;
    /// <summary>
    /// Button images in pairs: DetectTouch shows the _2 image while a finger rests on the button
    /// and the _1 image otherwise, and car_design also puts _2 on the button of the current choice
    /// so the selection stays marked.
    /// </summary>
    public Texture2D image_watch_video_1;
    public Texture2D image_watch_video_2;
    public Texture2D image_play_1;
    public Texture2D image_play_2;
    public Texture2D image_back_1;
    public Texture2D image_back_2;
    /// <summary>
    /// Body textures that car_design assigns to the body material's mainTexture for pattern choices
    /// 1 to 5; they are separate from the pattern button images _1 and _2 below.
    /// </summary>
    public Texture2D image_design_01_texture;
    public Texture2D image_design_02_texture;
    public Texture2D image_design_03_texture;
    public Texture2D image_design_04_texture;
    public Texture2D image_design_05_texture;
    public Texture2D image_color_01_1;
    public Texture2D image_color_01_2;
    public Texture2D image_color_02_1;
    public Texture2D image_color_02_2;
    public Texture2D image_color_03_1;
    public Texture2D image_color_03_2;
    public Texture2D image_color_04_1;
    public Texture2D image_color_04_2;
    public Texture2D image_color_05_1;
    public Texture2D image_color_05_2;
    public Texture2D image_design_01_1;
    public Texture2D image_design_01_2;
    public Texture2D image_design_02_1;
    public Texture2D image_design_02_2;
    public Texture2D image_design_03_1;
    public Texture2D image_design_03_2;
    public Texture2D image_design_04_1;
    public Texture2D image_design_04_2;
    public Texture2D image_design_05_1;
    public Texture2D image_design_05_2;
    /// <summary>
    /// Engine 01 has only the two-state pair because it can never be locked. Engines 02 to 05 use
    /// four images: _1 unlocked and idle, _2 unlocked and held or chosen, _3 locked and idle, _4
    /// locked and held.
    /// </summary>
    public Texture2D image_engine_01_1;
    public Texture2D image_engine_01_2;
    public Texture2D image_engine_02_1;
    public Texture2D image_engine_02_2;
    public Texture2D image_engine_02_3;
    public Texture2D image_engine_02_4;
    public Texture2D image_engine_03_1;
    public Texture2D image_engine_03_2;
    public Texture2D image_engine_03_3;
    public Texture2D image_engine_03_4;
    public Texture2D image_engine_04_1;
    public Texture2D image_engine_04_2;
    public Texture2D image_engine_04_3;
    public Texture2D image_engine_04_4;
    public Texture2D image_engine_05_1;
    public Texture2D image_engine_05_2;
    public Texture2D image_engine_05_3;
    public Texture2D image_engine_05_4;
    /// <summary>
    /// Wheel images follow the same scheme as the engines: wheel 01 has two states, and wheels 02
    /// to 05 add _3 and _4 for their locked idle and locked held looks.
    /// </summary>
    public Texture2D image_wheel_01_1;
    public Texture2D image_wheel_01_2;
    public Texture2D image_wheel_02_1;
    public Texture2D image_wheel_02_2;
    public Texture2D image_wheel_02_3;
    public Texture2D image_wheel_02_4;
    public Texture2D image_wheel_03_1;
    public Texture2D image_wheel_03_2;
    public Texture2D image_wheel_03_3;
    public Texture2D image_wheel_03_4;
    public Texture2D image_wheel_04_1;
    public Texture2D image_wheel_04_2;
    public Texture2D image_wheel_04_3;
    public Texture2D image_wheel_04_4;
    public Texture2D image_wheel_05_1;
    public Texture2D image_wheel_05_2;
    public Texture2D image_wheel_05_3;
    public Texture2D image_wheel_05_4;
    /// <summary>
    /// Cached components filled once in Start from the matching *_object fields; FixedUpdate writes
    /// their pixelInset every physics step, so each one must exist before the first physics step.
    /// </summary>
    private GUITexture image_watch_video;
    private GUITexture image_play;
    private GUITexture image_back;
    private GUITexture image_color;
    private GUITexture image_color_01;
    private GUITexture image_color_02;
    private GUITexture image_color_03;
    private GUITexture image_color_04;
    private GUITexture image_color_05;
    private GUITexture image_design;
    private GUITexture image_design_01;
    private GUITexture image_design_02;
    private GUITexture image_design_03;
    private GUITexture image_design_04;
    private GUITexture image_design_05;
    private GUITexture image_engine;
    private GUITexture image_engine_01;
    private GUITexture image_engine_02;
    private GUITexture image_engine_03;
    private GUITexture image_engine_04;
    private GUITexture image_engine_05;
    private GUITexture image_wheel;
    private GUITexture image_wheel_01;
    private GUITexture image_wheel_02;
    private GUITexture image_wheel_03;
    private GUITexture image_wheel_04;
    private GUITexture image_wheel_05;
    /// <summary>
    /// Working copies of the four saved choices, each expected to be 1 to 5. car_design reloads
    /// them from PlayerPrefs on every call, so the saved keys are the real state and these fields
    /// only hold the values between the read and the branches that use them.
    /// </summary>
    private int int_color;
    private int int_design;
    private int int_engine;
    private int int_wheel;
    /// <summary>
    /// Unlock flags for engines and wheels 02 to 05. Only the value 1 lets a button be chosen; 0
    /// shows the locked images. They are read from PlayerPrefs once, in Start, and this class never
    /// writes 1 to them, so an unlock saved while the screen is open shows only after Start runs
    /// again. A stray value such as 2 shows the unlocked idle image but still cannot be chosen.
    /// </summary>
    private int int_available_engine_02;
    private int int_available_engine_03;
    private int int_available_engine_04;
    private int int_available_engine_05;
    private int int_available_wheel_02;
    private int int_available_wheel_03;
    private int int_available_wheel_04;
    private int int_available_wheel_05;
    /// <summary>
    /// Click sound cached from music_click_object in Start; played after each accepted selection,
    /// never for scene-changing buttons or taps on locked items.
    /// </summary>
    private AudioSource music_click;

    /// <summary>
    /// Order matters here: the saved values are loaded first, then every GUITexture is cached, and
    /// only then do availability and car_design run, since both write textures onto the cached
    /// components and would throw on a null field.
    /// </summary>
    public virtual void  Start (){
        music_click = (AudioSource)(music_click_object.GetComponent(typeof(AudioSource)));
        // On a first run the key is created with choice 1 while the field keeps its default 0.
        // That is harmless because car_design, called at the end of Start, rereads all four choice
        // keys, so the field ends up 1 either way.
        if(!PlayerPrefs.HasKey("int_color")) PlayerPrefs.SetInt("int_color", 1); else int_color = PlayerPrefs.GetInt("int_color");
        if(!PlayerPrefs.HasKey("int_design")) PlayerPrefs.SetInt("int_design", 1); else int_design = PlayerPrefs.GetInt("int_design");
        if(!PlayerPrefs.HasKey("int_engine")) PlayerPrefs.SetInt("int_engine", 1); else int_engine = PlayerPrefs.GetInt("int_engine");
        if(!PlayerPrefs.HasKey("int_wheel")) PlayerPrefs.SetInt("int_wheel", 1); else int_wheel = PlayerPrefs.GetInt("int_wheel");
        // Missing unlock keys are created as 0 (locked), which matches the field's default 0, so
        // both branches leave the field and the saved value in agreement.
        if(!PlayerPrefs.HasKey("int_available_engine_02")) PlayerPrefs.SetInt("int_available_engine_02", 0); else int_available_engine_02 = PlayerPrefs.GetInt("int_available_engine_02");
        if(!PlayerPrefs.HasKey("int_available_engine_03")) PlayerPrefs.SetInt("int_available_engine_03", 0); else int_available_engine_03 = PlayerPrefs.GetInt("int_available_engine_03");
        if(!PlayerPrefs.HasKey("int_available_engine_04")) PlayerPrefs.SetInt("int_available_engine_04", 0); else int_available_engine_04 = PlayerPrefs.GetInt("int_available_engine_04");
        if(!PlayerPrefs.HasKey("int_available_engine_05")) PlayerPrefs.SetInt("int_available_engine_05", 0); else int_available_engine_05 = PlayerPrefs.GetInt("int_available_engine_05");
        if(!PlayerPrefs.HasKey("int_available_wheel_02")) PlayerPrefs.SetInt("int_available_wheel_02", 0); else int_available_wheel_02 = PlayerPrefs.GetInt("int_available_wheel_02");
        if(!PlayerPrefs.HasKey("int_available_wheel_03")) PlayerPrefs.SetInt("int_available_wheel_03", 0); else int_available_wheel_03 = PlayerPrefs.GetInt("int_available_wheel_03");
        if(!PlayerPrefs.HasKey("int_available_wheel_04")) PlayerPrefs.SetInt("int_available_wheel_04", 0); else int_available_wheel_04 = PlayerPrefs.GetInt("int_available_wheel_04");
        if(!PlayerPrefs.HasKey("int_available_wheel_05")) PlayerPrefs.SetInt("int_available_wheel_05", 0); else int_available_wheel_05 = PlayerPrefs.GetInt("int_available_wheel_05");
        // The cast yields null when the object carries no GUITexture, and the first layout pass in
        // FixedUpdate would then throw on that button; each *_object field has to point at an
        // object that has one.
        image_watch_video = (GUITexture)(image_watch_video_object.GetComponent(typeof(GUITexture)));
        image_play = (GUITexture)(image_play_object.GetComponent(typeof(GUITexture)));
        image_back = (GUITexture)(image_back_object.GetComponent(typeof(GUITexture)));
        image_color = (GUITexture)(image_color_object.GetComponent(typeof(GUITexture)));
        image_color_01 = (GUITexture)(image_color_01_object.GetComponent(typeof(GUITexture)));
        image_color_02 = (GUITexture)(image_color_02_object.GetComponent(typeof(GUITexture)));
        image_color_03 = (GUITexture)(image_color_03_object.GetComponent(typeof(GUITexture)));
        image_color_04 = (GUITexture)(image_color_04_object.GetComponent(typeof(GUITexture)));
        image_color_05 = (GUITexture)(image_color_05_object.GetComponent(typeof(GUITexture)));
        image_design = (GUITexture)(image_design_object.GetComponent(typeof(GUITexture)));
        image_design_01 = (GUITexture)(image_design_01_object.GetComponent(typeof(GUITexture)));
        image_design_02 = (GUITexture)(image_design_02_object.GetComponent(typeof(GUITexture)));
        image_design_03 = (GUITexture)(image_design_03_object.GetComponent(typeof(GUITexture)));
        image_design_04 = (GUITexture)(image_design_04_object.GetComponent(typeof(GUITexture)));
        image_design_05 = (GUITexture)(image_design_05_object.GetComponent(typeof(GUITexture)));
        image_engine = (GUITexture)(image_engine_object.GetComponent(typeof(GUITexture)));
        image_engine_01 = (GUITexture)(image_engine_01_object.GetComponent(typeof(GUITexture)));
        image_engine_02 = (GUITexture)(image_engine_02_object.GetComponent(typeof(GUITexture)));
        image_engine_03 = (GUITexture)(image_engine_03_object.GetComponent(typeof(GUITexture)));
        image_engine_04 = (GUITexture)(image_engine_04_object.GetComponent(typeof(GUITexture)));
        image_engine_05 = (GUITexture)(image_engine_05_object.GetComponent(typeof(GUITexture)));
        image_wheel = (GUITexture)(image_wheel_object.GetComponent(typeof(GUITexture)));
        image_wheel_01 = (GUITexture)(image_wheel_01_object.GetComponent(typeof(GUITexture)));
        image_wheel_02 = (GUITexture)(image_wheel_02_object.GetComponent(typeof(GUITexture)));
        image_wheel_03 = (GUITexture)(image_wheel_03_object.GetComponent(typeof(GUITexture)));
        image_wheel_04 = (GUITexture)(image_wheel_04_object.GetComponent(typeof(GUITexture)));
        image_wheel_05 = (GUITexture)(image_wheel_05_object.GetComponent(typeof(GUITexture)));
        // availability must come before car_design: availability puts the unlocked idle image on
        // engines and wheels 02 to 05, and car_design then lays the chosen image over the one
        // selected button. In the other order an unlocked, chosen engine or wheel would end up
        // showing its idle image.
        availability();
        car_design();
    }

    /// <summary>
    /// Touches are read every frame, since a frame in which a finger lifts may have no physics
    /// step. A tap is tested against the rectangles from the last physics step.
    /// </summary>
    public virtual void  Update (){
        DetectTouch();
    }

    /// <summary>
    /// Lays out every button again on each physics step, so a change in resolution or orientation
    /// takes effect within one step. Screens wider than 1000 pixels get fixed pixel sizes; narrower
    /// ones get sizes scaled from Screen.width.
    /// </summary>
    public virtual void  FixedUpdate (){
// rotation
        rotate_object_1.transform.Rotate(Vector3.up * Time.deltaTime * 10, Space.World);
        rotate_object_2.transform.Rotate(Vector3.up * Time.deltaTime * 10, Space.World);
        // The two branches meet exactly at 1000: with Screen.width 1000 the scaled branch gives
        // 500 by 250 for the video button, 500 by 100 for play and back, 100 by 100 icons, 100 by
        // 33 headers, and the same positions as below. So wider screens simply keep the 1000-pixel
        // layout instead of growing.
        if(Screen.width > 1000){
// SIZE
// image_watch_video
            int width_1 = 500;
            var width_2 = width_1;
            var pixelinset_1 = image_watch_video.pixelInset;
            pixelinset_1.width = width_2;
            image_watch_video.pixelInset = pixelinset_1;
            // Video button box is 500 by 250, a 2:1 shape; the scaled branch keeps the same ratio
            // with Screen.width/2 by Screen.width/4.
            int height_1 = 250;
            var height_2 = height_1;
            var pixelinset_2 = image_watch_video.pixelInset;
            pixelinset_2.height = height_2;
            image_watch_video.pixelInset = pixelinset_2;
// image_play
            int width_3 = 500;
            var width_4 = width_3;
            var pixelinset_3 = image_play.pixelInset;
            pixelinset_3.width = width_4;
            image_play.pixelInset = pixelinset_3;
            int height_3 = 100;
            var height_4 = height_3;
            var pixelinset_4 = image_play.pixelInset;
            pixelinset_4.height = height_4;
            image_play.pixelInset = pixelinset_4;
// image_back
            int width_5 = 500;
            var width_6 = width_5;
            var pixelinset_5 = image_back.pixelInset;
            pixelinset_5.width = width_6;
            image_back.pixelInset = pixelinset_5;
            int height_5 = 100;
            var height_6 = height_5;
            var pixelinset_6 = image_back.pixelInset;
            pixelinset_6.height = height_6;
            image_back.pixelInset = pixelinset_6;
// image_color
            int width_7 = 100;
            var width_8 = width_7;
            var pixelinset_7 = image_color.pixelInset;
            pixelinset_7.width = width_8;
            image_color.pixelInset = pixelinset_7;
            int height_7 = 33;
            var height_8 = height_7;
            var pixelinset_8 = image_color.pixelInset;
            pixelinset_8.height = height_8;
            image_color.pixelInset = pixelinset_8;
// image_color_01
            int width_9 = 100;
            var width_10 = width_9;
            var pixelinset_9 = image_color_01.pixelInset;
            pixelinset_9.width = width_10;
            image_color_01.pixelInset = pixelinset_9;
            int height_9 = 100;
            var height_10 = height_9;
            var pixelinset_10 = image_color_01.pixelInset;
            pixelinset_10.height = height_10;
            image_color_01.pixelInset = pixelinset_10;
// image_color_02
            int width_11 = 100;
            var width_12 = width_11;
            var pixelinset_11 = image_color_02.pixelInset;
            pixelinset_11.width = width_12;
            image_color_02.pixelInset = pixelinset_11;
            int height_11 = 100;
            var height_12 = height_11;
            var pixelinset_12 = image_color_02.pixelInset;
            pixelinset_12.height = height_12;
            image_color_02.pixelInset = pixelinset_12;
// image_color_03
            int width_13 = 100;
            var width_14 = width_13;
            var pixelinset_13 = image_color_03.pixelInset;
            pixelinset_13.width = width_14;
            image_color_03.pixelInset = pixelinset_13;
            int height_13 = 100;
            var height_14 = height_13;
            var pixelinset_14 = image_color_03.pixelInset;
            pixelinset_14.height = height_14;
            image_color_03.pixelInset = pixelinset_14;
// image_color_04
            int width_15 = 100;
            var width_16 = width_15;
            var pixelinset_15 = image_color_04.pixelInset;
            pixelinset_15.width = width_16;
            image_color_04.pixelInset = pixelinset_15;
            int height_15 = 100;
            var height_16 = height_15;
            var pixelinset_16 = image_color_04.pixelInset;
            pixelinset_16.height = height_16;
            image_color_04.pixelInset = pixelinset_16;
// image_color_05
            int width_17 = 100;
            var width_18 = width_17;
            var pixelinset_17 = image_color_05.pixelInset;
            pixelinset_17.width = width_18;
            image_color_05.pixelInset = pixelinset_17;
            int height_17 = 100;
            var height_18 = height_17;
            var pixelinset_18 = image_color_05.pixelInset;
            pixelinset_18.height = height_18;
            image_color_05.pixelInset = pixelinset_18;
// image_design
            int width_19 = 100;
            var width_20 = width_19;
            var pixelinset_19 = image_design.pixelInset;
            pixelinset_19.width = width_20;
            image_design.pixelInset = pixelinset_19;
            int height_19 = 33;
            var height_20 = height_19;
            var pixelinset_20 = image_design.pixelInset;
            pixelinset_20.height = height_20;
            image_design.pixelInset = pixelinset_20;
// image_design_01
            int width_21 = 100;
            var width_22 = width_21;
            var pixelinset_21 = image_design_01.pixelInset;
            pixelinset_21.width = width_22;
            image_design_01.pixelInset = pixelinset_21;
            int height_21 = 100;
            var height_22 = height_21;
            var pixelinset_22 = image_design_01.pixelInset;
            pixelinset_22.height = height_22;
            image_design_01.pixelInset = pixelinset_22;
// image_design_02
            int width_23 = 100;
            var width_24 = width_23;
            var pixelinset_23 = image_design_02.pixelInset;
            pixelinset_23.width = width_24;
            image_design_02.pixelInset = pixelinset_23;
            int height_23 = 100;
            var height_24 = height_23;
            var pixelinset_24 = image_design_02.pixelInset;
            pixelinset_24.height = height_24;
            image_design_02.pixelInset = pixelinset_24;
// image_design_03
            int width_25 = 100;
            var width_26 = width_25;
            var pixelinset_25 = image_design_03.pixelInset;
            pixelinset_25.width = width_26;
            image_design_03.pixelInset = pixelinset_25;
            int height_25 = 100;
            var height_26 = height_25;
            var pixelinset_26 = image_design_03.pixelInset;
            pixelinset_26.height = height_26;
            image_design_03.pixelInset = pixelinset_26;
// image_design_04
            int width_27 = 100;
            var width_28 = width_27;
            var pixelinset_27 = image_design_04.pixelInset;
            pixelinset_27.width = width_28;
            image_design_04.pixelInset = pixelinset_27;
            int height_27 = 100;
            var height_28 = height_27;
            var pixelinset_28 = image_design_04.pixelInset;
            pixelinset_28.height = height_28;
            image_design_04.pixelInset = pixelinset_28;
// image_design_05
            int width_29 = 100;
            var width_30 = width_29;
            var pixelinset_29 = image_design_05.pixelInset;
            pixelinset_29.width = width_30;
            image_design_05.pixelInset = pixelinset_29;
            int height_29 = 100;
            var height_30 = height_29;
            var pixelinset_30 = image_design_05.pixelInset;
            pixelinset_30.height = height_30;
            image_design_05.pixelInset = pixelinset_30;
// image_engine
            int width_31 = 100;
            var width_32 = width_31;
            var pixelinset_31 = image_engine.pixelInset;
            pixelinset_31.width = width_32;
            image_engine.pixelInset = pixelinset_31;
            int height_31 = 33;
            var height_32 = height_31;
            var pixelinset_32 = image_engine.pixelInset;
            pixelinset_32.height = height_32;
            image_engine.pixelInset = pixelinset_32;
// image_engine_01
            int width_33 = 100;
            var width_34 = width_33;
            var pixelinset_33 = image_engine_01.pixelInset;
            pixelinset_33.width = width_34;
            image_engine_01.pixelInset = pixelinset_33;
            int height_33 = 100;
            var height_34 = height_33;
            var pixelinset_34 = image_engine_01.pixelInset;
            pixelinset_34.height = height_34;
            image_engine_01.pixelInset = pixelinset_34;
// image_engine_02
            int width_35 = 100;
            var width_36 = width_35;
            var pixelinset_35 = image_engine_02.pixelInset;
            pixelinset_35.width = width_36;
            image_engine_02.pixelInset = pixelinset_35;
            int height_35 = 100;
            var height_36 = height_35;
            var pixelinset_36 = image_engine_02.pixelInset;
            pixelinset_36.height = height_36;
            image_engine_02.pixelInset = pixelinset_36;
// image_engine_03
            int width_37 = 100;
            var width_38 = width_37;
            var pixelinset_37 = image_engine_03.pixelInset;
            pixelinset_37.width = width_38;
            image_engine_03.pixelInset = pixelinset_37;
            int height_37 = 100;
            var height_38 = height_37;
            var pixelinset_38 = image_engine_03.pixelInset;
            pixelinset_38.height = height_38;
            image_engine_03.pixelInset = pixelinset_38;
// image_engine_04
            int width_39 = 100;
            var width_40 = width_39;
            var pixelinset_39 = image_engine_04.pixelInset;
            pixelinset_39.width = width_40;
            image_engine_04.pixelInset = pixelinset_39;
            int height_39 = 100;
            var height_40 = height_39;
            var pixelinset_40 = image_engine_04.pixelInset;
            pixelinset_40.height = height_40;
            image_engine_04.pixelInset = pixelinset_40;
// image_engine_05
            int width_41 = 100;
            var width_42 = width_41;
            var pixelinset_41 = image_engine_05.pixelInset;
            pixelinset_41.width = width_42;
            image_engine_05.pixelInset = pixelinset_41;
            int height_41 = 100;
            var height_42 = height_41;
            var pixelinset_42 = image_engine_05.pixelInset;
            pixelinset_42.height = height_42;
            image_engine_05.pixelInset = pixelinset_42;
// image_wheel
            int width_43 = 100;
            var width_44 = width_43;
            var pixelinset_43 = image_wheel.pixelInset;
            pixelinset_43.width = width_44;
            image_wheel.pixelInset = pixelinset_43;
            int height_43 = 33;
            var height_44 = height_43;
            var pixelinset_44 = image_wheel.pixelInset;
            pixelinset_44.height = height_44;
            image_wheel.pixelInset = pixelinset_44;
// image_wheel_01
            int width_45 = 100;
            var width_46 = width_45;
            var pixelinset_45 = image_wheel_01.pixelInset;
            pixelinset_45.width = width_46;
            image_wheel_01.pixelInset = pixelinset_45;
            int height_45 = 100;
            var height_46 = height_45;
            var pixelinset_46 = image_wheel_01.pixelInset;
            pixelinset_46.height = height_46;
            image_wheel_01.pixelInset = pixelinset_46;
// image_wheel_02
            int width_47 = 100;
            var width_48 = width_47;
            var pixelinset_47 = image_wheel_02.pixelInset;
            pixelinset_47.width = width_48;
            image_wheel_02.pixelInset = pixelinset_47;
            int height_47 = 100;
            var height_48 = height_47;
            var pixelinset_48 = image_wheel_02.pixelInset;
            pixelinset_48.height = height_48;
            image_wheel_02.pixelInset = pixelinset_48;
// image_wheel_03
            int width_49 = 100;
            var width_50 = width_49;
            var pixelinset_49 = image_wheel_03.pixelInset;
            pixelinset_49.width = width_50;
            image_wheel_03.pixelInset = pixelinset_49;
            int height_49 = 100;
            var height_50 = height_49;
            var pixelinset_50 = image_wheel_03.pixelInset;
            pixelinset_50.height = height_50;
            image_wheel_03.pixelInset = pixelinset_50;
// image_wheel_04
            int width_51 = 100;
            var width_52 = width_51;
            var pixelinset_51 = image_wheel_04.pixelInset;
            pixelinset_51.width = width_52;
            image_wheel_04.pixelInset = pixelinset_51;
            int height_51 = 100;
            var height_52 = height_51;
            var pixelinset_52 = image_wheel_04.pixelInset;
            pixelinset_52.height = height_52;
            image_wheel_04.pixelInset = pixelinset_52;
// image_wheel_05
            int width_53 = 100;
            var width_54 = width_53;
            var pixelinset_53 = image_wheel_05.pixelInset;
            pixelinset_53.width = width_54;
            image_wheel_05.pixelInset = pixelinset_53;
            int height_53 = 100;
            var height_54 = height_53;
            var pixelinset_54 = image_wheel_05.pixelInset;
            pixelinset_54.height = height_54;
            image_wheel_05.pixelInset = pixelinset_54;
// POSITION
// image_watch_video
            int x_1 = Screen.width / 2 - 250;
            var x_2 = x_1;
            var pixelinset_55 = image_watch_video.pixelInset;
            pixelinset_55.x = x_2;
            image_watch_video.pixelInset = pixelinset_55;
            int y_1 = Screen.height - 250;
            var y_2 = y_1;
            var pixelinset_56 = image_watch_video.pixelInset;
            pixelinset_56.y = y_2;
            image_watch_video.pixelInset = pixelinset_56;
// image_play
            int x_3 = (Screen.width - 500) / 2;
            var x_4 = x_3;
            var pixelinset_57 = image_play.pixelInset;
            pixelinset_57.x = x_4;
            image_play.pixelInset = pixelinset_57;
            // Play starts at y 100, exactly the height of back, so the two buttons are stacked
            // with no gap.
            int y_3 = 100;
            var y_4 = y_3;
            var pixelinset_58 = image_play.pixelInset;
            pixelinset_58.y = y_4;
            image_play.pixelInset = pixelinset_58;
// image_back
            int x_5 = (Screen.width - 500) / 2;
            var x_6 = x_5;
            var pixelinset_59 = image_back.pixelInset;
            pixelinset_59.x = x_6;
            image_back.pixelInset = pixelinset_59;
            int y_5 = 0;
            var y_6 = y_5;
            var pixelinset_60 = image_back.pixelInset;
            pixelinset_60.y = y_6;
            image_back.pixelInset = pixelinset_60;
// image_color
            int x_7 = 5;
            var x_8 = x_7;
            var pixelinset_61 = image_color.pixelInset;
            pixelinset_61.x = x_8;
            image_color.pixelInset = pixelinset_61;
            // Header y = Screen.height - 38 leaves a 5-pixel top margin, since 38 is the header
            // height 33 plus 5.
            int y_7 = Screen.height - 38;
            var y_8 = y_7;
            var pixelinset_62 = image_color.pixelInset;
            pixelinset_62.y = y_8;
            image_color.pixelInset = pixelinset_62;
// image_color_01
            int x_9 = 5;
            var x_10 = x_9;
            var pixelinset_63 = image_color_01.pixelInset;
            pixelinset_63.x = x_10;
            image_color_01.pixelInset = pixelinset_63;
            int y_9 = Screen.height - 143;
            var y_10 = y_9;
            var pixelinset_64 = image_color_01.pixelInset;
            pixelinset_64.y = y_10;
            image_color_01.pixelInset = pixelinset_64;
// image_color_02
            int x_11 = 5;
            var x_12 = x_11;
            var pixelinset_65 = image_color_02.pixelInset;
            pixelinset_65.x = x_12;
            image_color_02.pixelInset = pixelinset_65;
            int y_11 = Screen.height - 248;
            var y_12 = y_11;
            var pixelinset_66 = image_color_02.pixelInset;
            pixelinset_66.y = y_12;
            image_color_02.pixelInset = pixelinset_66;
// image_color_03
            int x_13 = 5;
            var x_14 = x_13;
            var pixelinset_67 = image_color_03.pixelInset;
            pixelinset_67.x = x_14;
            image_color_03.pixelInset = pixelinset_67;
            int y_13 = Screen.height - 353;
            var y_14 = y_13;
            var pixelinset_68 = image_color_03.pixelInset;
            pixelinset_68.y = y_14;
            image_color_03.pixelInset = pixelinset_68;
// image_color_04
            int x_15 = 5;
            var x_16 = x_15;
            var pixelinset_69 = image_color_04.pixelInset;
            pixelinset_69.x = x_16;
            image_color_04.pixelInset = pixelinset_69;
            int y_15 = Screen.height - 458;
            var y_16 = y_15;
            var pixelinset_70 = image_color_04.pixelInset;
            pixelinset_70.y = y_16;
            image_color_04.pixelInset = pixelinset_70;
// image_color_05
            int x_17 = 5;
            var x_18 = x_17;
            var pixelinset_71 = image_color_05.pixelInset;
            pixelinset_71.x = x_18;
            image_color_05.pixelInset = pixelinset_71;
            // Fifth icon's bottom edge is at Screen.height - 563, so a screen shorter than 563
            // pixels places part of this row below y 0.
            int y_17 = Screen.height - 563;
            var y_18 = y_17;
            var pixelinset_72 = image_color_05.pixelInset;
            pixelinset_72.y = y_18;
            image_color_05.pixelInset = pixelinset_72;
// image_design
            int x_19 = 110;
            var x_20 = x_19;
            var pixelinset_73 = image_design.pixelInset;
            pixelinset_73.x = x_20;
            image_design.pixelInset = pixelinset_73;
            int y_19 = Screen.height - 38;
            var y_20 = y_19;
            var pixelinset_74 = image_design.pixelInset;
            pixelinset_74.y = y_20;
            image_design.pixelInset = pixelinset_74;
// image_design_01
            int x_21 = 110;
            var x_22 = x_21;
            var pixelinset_75 = image_design_01.pixelInset;
            pixelinset_75.x = x_22;
            image_design_01.pixelInset = pixelinset_75;
            int y_21 = Screen.height - 143;
            var y_22 = y_21;
            var pixelinset_76 = image_design_01.pixelInset;
            pixelinset_76.y = y_22;
            image_design_01.pixelInset = pixelinset_76;
// image_design_02
            int x_23 = 110;
            var x_24 = x_23;
            var pixelinset_77 = image_design_02.pixelInset;
            pixelinset_77.x = x_24;
            image_design_02.pixelInset = pixelinset_77;
            int y_23 = Screen.height - 248;
            var y_24 = y_23;
            var pixelinset_78 = image_design_02.pixelInset;
            pixelinset_78.y = y_24;
            image_design_02.pixelInset = pixelinset_78;
// image_design_03
            int x_25 = 110;
            var x_26 = x_25;
            var pixelinset_79 = image_design_03.pixelInset;
            pixelinset_79.x = x_26;
            image_design_03.pixelInset = pixelinset_79;
            int y_25 = Screen.height - 353;
            var y_26 = y_25;
            var pixelinset_80 = image_design_03.pixelInset;
            pixelinset_80.y = y_26;
            image_design_03.pixelInset = pixelinset_80;
// image_design_04
            int x_27 = 110;
            var x_28 = x_27;
            var pixelinset_81 = image_design_04.pixelInset;
            pixelinset_81.x = x_28;
            image_design_04.pixelInset = pixelinset_81;
            int y_27 = Screen.height - 458;
            var y_28 = y_27;
            var pixelinset_82 = image_design_04.pixelInset;
            pixelinset_82.y = y_28;
            image_design_04.pixelInset = pixelinset_82;
// image_design_05
            int x_29 = 110;
            var x_30 = x_29;
            var pixelinset_83 = image_design_05.pixelInset;
            pixelinset_83.x = x_30;
            image_design_05.pixelInset = pixelinset_83;
            int y_29 = Screen.height - 563;
            var y_30 = y_29;
            var pixelinset_84 = image_design_05.pixelInset;
            pixelinset_84.y = y_30;
            image_design_05.pixelInset = pixelinset_84;
// image_engine
            int x_31 = Screen.width - 210;
            var x_32 = x_31;
            var pixelinset_85 = image_engine.pixelInset;
            pixelinset_85.x = x_32;
            image_engine.pixelInset = pixelinset_85;
            int y_31 = Screen.height - 38;
            var y_32 = y_31;
            var pixelinset_86 = image_engine.pixelInset;
            pixelinset_86.y = y_32;
            image_engine.pixelInset = pixelinset_86;
// image_engine_01
            int x_33 = Screen.width - 210;
            var x_34 = x_33;
            var pixelinset_87 = image_engine_01.pixelInset;
            pixelinset_87.x = x_34;
            image_engine_01.pixelInset = pixelinset_87;
            int y_33 = Screen.height - 143;
            var y_34 = y_33;
            var pixelinset_88 = image_engine_01.pixelInset;
            pixelinset_88.y = y_34;
            image_engine_01.pixelInset = pixelinset_88;
// image_engine_02
            int x_35 = Screen.width - 210;
            var x_36 = x_35;
            var pixelinset_89 = image_engine_02.pixelInset;
            pixelinset_89.x = x_36;
            image_engine_02.pixelInset = pixelinset_89;
            int y_35 = Screen.height - 248;
            var y_36 = y_35;
            var pixelinset_90 = image_engine_02.pixelInset;
            pixelinset_90.y = y_36;
            image_engine_02.pixelInset = pixelinset_90;
// image_engine_03
            int x_37 = Screen.width - 210;
            var x_38 = x_37;
            var pixelinset_91 = image_engine_03.pixelInset;
            pixelinset_91.x = x_38;
            image_engine_03.pixelInset = pixelinset_91;
            int y_37 = Screen.height - 353;
            var y_38 = y_37;
            var pixelinset_92 = image_engine_03.pixelInset;
            pixelinset_92.y = y_38;
            image_engine_03.pixelInset = pixelinset_92;
// image_engine_04
            int x_39 = Screen.width - 210;
            var x_40 = x_39;
            var pixelinset_93 = image_engine_04.pixelInset;
            pixelinset_93.x = x_40;
            image_engine_04.pixelInset = pixelinset_93;
            int y_39 = Screen.height - 458;
            var y_40 = y_39;
            var pixelinset_94 = image_engine_04.pixelInset;
            pixelinset_94.y = y_40;
            image_engine_04.pixelInset = pixelinset_94;
// image_engine_05
            int x_41 = Screen.width - 210;
            var x_42 = x_41;
            var pixelinset_95 = image_engine_05.pixelInset;
            pixelinset_95.x = x_42;
            image_engine_05.pixelInset = pixelinset_95;
            int y_41 = Screen.height - 563;
            var y_42 = y_41;
            var pixelinset_96 = image_engine_05.pixelInset;
            pixelinset_96.y = y_42;
            image_engine_05.pixelInset = pixelinset_96;
// image_wheel
            int x_43 = Screen.width - 105;
            var x_44 = x_43;
            var pixelinset_97 = image_wheel.pixelInset;
            pixelinset_97.x = x_44;
            image_wheel.pixelInset = pixelinset_97;
            int y_43 = Screen.height - 38;
            var y_44 = y_43;
            var pixelinset_98 = image_wheel.pixelInset;
            pixelinset_98.y = y_44;
            image_wheel.pixelInset = pixelinset_98;
// image_wheel_01
            int x_45 = Screen.width - 105;
            var x_46 = x_45;
            var pixelinset_99 = image_wheel_01.pixelInset;
            pixelinset_99.x = x_46;
            image_wheel_01.pixelInset = pixelinset_99;
            int y_45 = Screen.height - 143;
            var y_46 = y_45;
            var pixelinset_100 = image_wheel_01.pixelInset;
            pixelinset_100.y = y_46;
            image_wheel_01.pixelInset = pixelinset_100;
// image_wheel_02
            int x_47 = Screen.width - 105;
            var x_48 = x_47;
            var pixelinset_101 = image_wheel_02.pixelInset;
            pixelinset_101.x = x_48;
            image_wheel_02.pixelInset = pixelinset_101;
            int y_47 = Screen.height - 248;
            var y_48 = y_47;
            var pixelinset_102 = image_wheel_02.pixelInset;
            pixelinset_102.y = y_48;
            image_wheel_02.pixelInset = pixelinset_102;
// image_wheel_03
            int x_49 = Screen.width - 105;
            var x_50 = x_49;
            var pixelinset_103 = image_wheel_03.pixelInset;
            pixelinset_103.x = x_50;
            image_wheel_03.pixelInset = pixelinset_103;
            int y_49 = Screen.height - 353;
            var y_50 = y_49;
            var pixelinset_104 = image_wheel_03.pixelInset;
            pixelinset_104.y = y_50;
            image_wheel_03.pixelInset = pixelinset_104;
// image_wheel_04
            int x_51 = Screen.width - 105;
            var x_52 = x_51;
            var pixelinset_105 = image_wheel_04.pixelInset;
            pixelinset_105.x = x_52;
            image_wheel_04.pixelInset = pixelinset_105;
            int y_51 = Screen.height - 458;
            var y_52 = y_51;
            var pixelinset_106 = image_wheel_04.pixelInset;
            pixelinset_106.y = y_52;
            image_wheel_04.pixelInset = pixelinset_106;
// image_wheel_05
            int x_53 = Screen.width - 105;
            var x_54 = x_53;
            var pixelinset_107 = image_wheel_05.pixelInset;
            pixelinset_107.x = x_54;
            image_wheel_05.pixelInset = pixelinset_107;
            int y_53 = Screen.height - 563;
            var y_54 = y_53;
            var pixelinset_108 = image_wheel_05.pixelInset;
            pixelinset_108.y = y_54;
            image_wheel_05.pixelInset = pixelinset_108;
        }
        else{
// SIZE
// image_watch_video
            int width_55 = Screen.width / 2;
            var width_56 = width_55;
            var pixelinset_109 = image_watch_video.pixelInset;
            pixelinset_109.width = width_56;
            image_watch_video.pixelInset = pixelinset_109;
            // Height is a quarter of the screen width, keeping the 2:1 video box; at Screen.width
            // 800 this is 200.
            int height_55 = Screen.width / 4;
            var height_56 = height_55;
            var pixelinset_110 = image_watch_video.pixelInset;
            pixelinset_110.height = height_56;
            image_watch_video.pixelInset = pixelinset_110;
// image_play
            int width_57 = Screen.width / 2;
            var width_58 = width_57;
            var pixelinset_111 = image_play.pixelInset;
            pixelinset_111.width = width_58;
            image_play.pixelInset = pixelinset_111;
            int height_57 = Screen.width / 10;
            var height_58 = height_57;
            var pixelinset_112 = image_play.pixelInset;
            pixelinset_112.height = height_58;
            image_play.pixelInset = pixelinset_112;
// image_back
            int width_59 = Screen.width / 2;
            var width_60 = width_59;
            var pixelinset_113 = image_back.pixelInset;
            pixelinset_113.width = width_60;
            image_back.pixelInset = pixelinset_113;
            int height_59 = Screen.width / 10;
            var height_60 = height_59;
            var pixelinset_114 = image_back.pixelInset;
            pixelinset_114.height = height_60;
            image_back.pixelInset = pixelinset_114;
// image_color
            int width_61 = Screen.width / 10;
            var width_62 = width_61;
            var pixelinset_115 = image_color.pixelInset;
            pixelinset_115.width = width_62;
            image_color.pixelInset = pixelinset_115;
            int height_61 = Screen.width / 30;
            var height_62 = height_61;
            var pixelinset_116 = image_color.pixelInset;
            pixelinset_116.height = height_62;
            image_color.pixelInset = pixelinset_116;
// image_color_01
            int width_63 = Screen.width / 10;
            var width_64 = width_63;
            var pixelinset_117 = image_color_01.pixelInset;
            pixelinset_117.width = width_64;
            image_color_01.pixelInset = pixelinset_117;
            int height_63 = Screen.width / 10;
            var height_64 = height_63;
            var pixelinset_118 = image_color_01.pixelInset;
            pixelinset_118.height = height_64;
            image_color_01.pixelInset = pixelinset_118;
// image_color_02
            int width_65 = Screen.width / 10;
            var width_66 = width_65;
            var pixelinset_119 = image_color_02.pixelInset;
            pixelinset_119.width = width_66;
            image_color_02.pixelInset = pixelinset_119;
            int height_65 = Screen.width / 10;
            var height_66 = height_65;
            var pixelinset_120 = image_color_02.pixelInset;
            pixelinset_120.height = height_66;
            image_color_02.pixelInset = pixelinset_120;
// image_color_03
            int width_67 = Screen.width / 10;
            var width_68 = width_67;
            var pixelinset_121 = image_color_03.pixelInset;
            pixelinset_121.width = width_68;
            image_color_03.pixelInset = pixelinset_121;
            int height_67 = Screen.width / 10;
            var height_68 = height_67;
            var pixelinset_122 = image_color_03.pixelInset;
            pixelinset_122.height = height_68;
            image_color_03.pixelInset = pixelinset_122;
// image_color_04
            int width_69 = Screen.width / 10;
            var width_70 = width_69;
            var pixelinset_123 = image_color_04.pixelInset;
            pixelinset_123.width = width_70;
            image_color_04.pixelInset = pixelinset_123;
            int height_69 = Screen.width / 10;
            var height_70 = height_69;
            var pixelinset_124 = image_color_04.pixelInset;
            pixelinset_124.height = height_70;
            image_color_04.pixelInset = pixelinset_124;
// image_color_05
            int width_71 = Screen.width / 10;
            var width_72 = width_71;
            var pixelinset_125 = image_color_05.pixelInset;
            pixelinset_125.width = width_72;
            image_color_05.pixelInset = pixelinset_125;
            int height_71 = Screen.width / 10;
            var height_72 = height_71;
            var pixelinset_126 = image_color_05.pixelInset;
            pixelinset_126.height = height_72;
            image_color_05.pixelInset = pixelinset_126;
// image_design
            int width_73 = Screen.width / 10;
            var width_74 = width_73;
            var pixelinset_127 = image_design.pixelInset;
            pixelinset_127.width = width_74;
            image_design.pixelInset = pixelinset_127;
            int height_73 = Screen.width / 30;
            var height_74 = height_73;
            var pixelinset_128 = image_design.pixelInset;
            pixelinset_128.height = height_74;
            image_design.pixelInset = pixelinset_128;
// image_design_01
            int width_75 = Screen.width / 10;
            var width_76 = width_75;
            var pixelinset_129 = image_design_01.pixelInset;
            pixelinset_129.width = width_76;
            image_design_01.pixelInset = pixelinset_129;
            int height_75 = Screen.width / 10;
            var height_76 = height_75;
            var pixelinset_130 = image_design_01.pixelInset;
            pixelinset_130.height = height_76;
            image_design_01.pixelInset = pixelinset_130;
// image_design_02
            int width_77 = Screen.width / 10;
            var width_78 = width_77;
            var pixelinset_131 = image_design_02.pixelInset;
            pixelinset_131.width = width_78;
            image_design_02.pixelInset = pixelinset_131;
            int height_77 = Screen.width / 10;
            var height_78 = height_77;
            var pixelinset_132 = image_design_02.pixelInset;
            pixelinset_132.height = height_78;
            image_design_02.pixelInset = pixelinset_132;
// image_design_03
            int width_79 = Screen.width / 10;
            var width_80 = width_79;
            var pixelinset_133 = image_design_03.pixelInset;
            pixelinset_133.width = width_80;
            image_design_03.pixelInset = pixelinset_133;
            int height_79 = Screen.width / 10;
            var height_80 = height_79;
            var pixelinset_134 = image_design_03.pixelInset;
            pixelinset_134.height = height_80;
            image_design_03.pixelInset = pixelinset_134;
// image_design_04
            int width_81 = Screen.width / 10;
            var width_82 = width_81;
            var pixelinset_135 = image_design_04.pixelInset;
            pixelinset_135.width = width_82;
            image_design_04.pixelInset = pixelinset_135;
            int height_81 = Screen.width / 10;
            var height_82 = height_81;
            var pixelinset_136 = image_design_04.pixelInset;
            pixelinset_136.height = height_82;
            image_design_04.pixelInset = pixelinset_136;
// image_design_05
            int width_83 = Screen.width / 10;
            var width_84 = width_83;
            var pixelinset_137 = image_design_05.pixelInset;
            pixelinset_137.width = width_84;
            image_design_05.pixelInset = pixelinset_137;
            int height_83 = Screen.width / 10;
            var height_84 = height_83;
            var pixelinset_138 = image_design_05.pixelInset;
            pixelinset_138.height = height_84;
            image_design_05.pixelInset = pixelinset_138;
// image_engine
            int width_85 = Screen.width / 10;
            var width_86 = width_85;
            var pixelinset_139 = image_engine.pixelInset;
            pixelinset_139.width = width_86;
            image_engine.pixelInset = pixelinset_139;
            int height_85 = Screen.width / 30;
            var height_86 = height_85;
            var pixelinset_140 = image_engine.pixelInset;
            pixelinset_140.height = height_86;
            image_engine.pixelInset = pixelinset_140;
// image_engine_01
            int width_87 = Screen.width / 10;
            var width_88 = width_87;
            var pixelinset_141 = image_engine_01.pixelInset;
            pixelinset_141.width = width_88;
            image_engine_01.pixelInset = pixelinset_141;
            int height_87 = Screen.width / 10;
            var height_88 = height_87;
            var pixelinset_142 = image_engine_01.pixelInset;
            pixelinset_142.height = height_88;
            image_engine_01.pixelInset = pixelinset_142;
// image_engine_02
            int width_89 = Screen.width / 10;
            var width_90 = width_89;
            var pixelinset_143 = image_engine_02.pixelInset;
            pixelinset_143.width = width_90;
            image_engine_02.pixelInset = pixelinset_143;
            int height_89 = Screen.width / 10;
            var height_90 = height_89;
            var pixelinset_144 = image_engine_02.pixelInset;
            pixelinset_144.height = height_90;
            image_engine_02.pixelInset = pixelinset_144;
// image_engine_03
            int width_91 = Screen.width / 10;
            var width_92 = width_91;
            var pixelinset_145 = image_engine_03.pixelInset;
            pixelinset_145.width = width_92;
            image_engine_03.pixelInset = pixelinset_145;
            int height_91 = Screen.width / 10;
            var height_92 = height_91;
            var pixelinset_146 = image_engine_03.pixelInset;
            pixelinset_146.height = height_92;
            image_engine_03.pixelInset = pixelinset_146;
// image_engine_04
            int width_93 = Screen.width / 10;
            var width_94 = width_93;
            var pixelinset_147 = image_engine_04.pixelInset;
            pixelinset_147.width = width_94;
            image_engine_04.pixelInset = pixelinset_147;
            int height_93 = Screen.width / 10;
            var height_94 = height_93;
            var pixelinset_148 = image_engine_04.pixelInset;
            pixelinset_148.height = height_94;
            image_engine_04.pixelInset = pixelinset_148;
// image_engine_05
            int width_95 = Screen.width / 10;
            var width_96 = width_95;
            var pixelinset_149 = image_engine_05.pixelInset;
            pixelinset_149.width = width_96;
            image_engine_05.pixelInset = pixelinset_149;
            int height_95 = Screen.width / 10;
            var height_96 = height_95;
            var pixelinset_150 = image_engine_05.pixelInset;
            pixelinset_150.height = height_96;
            image_engine_05.pixelInset = pixelinset_150;
// image_wheel
            int width_97 = Screen.width / 10;
            var width_98 = width_97;
            var pixelinset_151 = image_wheel.pixelInset;
            pixelinset_151.width = width_98;
            image_wheel.pixelInset = pixelinset_151;
            int height_97 = Screen.width / 30;
            var height_98 = height_97;
            var pixelinset_152 = image_wheel.pixelInset;
            pixelinset_152.height = height_98;
            image_wheel.pixelInset = pixelinset_152;
// image_wheel_01
            int width_99 = Screen.width / 10;
            var width_100 = width_99;
            var pixelinset_153 = image_wheel_01.pixelInset;
            pixelinset_153.width = width_100;
            image_wheel_01.pixelInset = pixelinset_153;
            int height_99 = Screen.width / 10;
            var height_100 = height_99;
            var pixelinset_154 = image_wheel_01.pixelInset;
            pixelinset_154.height = height_100;
            image_wheel_01.pixelInset = pixelinset_154;
// image_wheel_02
            int width_101 = Screen.width / 10;
            var width_102 = width_101;
            var pixelinset_155 = image_wheel_02.pixelInset;
            pixelinset_155.width = width_102;
            image_wheel_02.pixelInset = pixelinset_155;
            int height_101 = Screen.width / 10;
            var height_102 = height_101;
            var pixelinset_156 = image_wheel_02.pixelInset;
            pixelinset_156.height = height_102;
            image_wheel_02.pixelInset = pixelinset_156;
// image_wheel_03
            int width_103 = Screen.width / 10;
            var width_104 = width_103;
            var pixelinset_157 = image_wheel_03.pixelInset;
            pixelinset_157.width = width_104;
            image_wheel_03.pixelInset = pixelinset_157;
            int height_103 = Screen.width / 10;
            var height_104 = height_103;
            var pixelinset_158 = image_wheel_03.pixelInset;
            pixelinset_158.height = height_104;
            image_wheel_03.pixelInset = pixelinset_158;
// image_wheel_04
            int width_105 = Screen.width / 10;
            var width_106 = width_105;
            var pixelinset_159 = image_wheel_04.pixelInset;
            pixelinset_159.width = width_106;
            image_wheel_04.pixelInset = pixelinset_159;
            int height_105 = Screen.width / 10;
            var height_106 = height_105;
            var pixelinset_160 = image_wheel_04.pixelInset;
            pixelinset_160.height = height_106;
            image_wheel_04.pixelInset = pixelinset_160;
// image_wheel_05
            int width_107 = Screen.width / 10;
            var width_108 = width_107;
            var pixelinset_161 = image_wheel_05.pixelInset;
            pixelinset_161.width = width_108;
            image_wheel_05.pixelInset = pixelinset_161;
            int height_107 = Screen.width / 10;
            var height_108 = height_107;
            var pixelinset_162 = image_wheel_05.pixelInset;
            pixelinset_162.height = height_108;
            image_wheel_05.pixelInset = pixelinset_162;
// POSITION
// image_watch_video
            int x_55 = Screen.width / 2 - Screen.width / 4;
            var x_56 = x_55;
            var pixelinset_163 = image_watch_video.pixelInset;
            pixelinset_163.x = x_56;
            image_watch_video.pixelInset = pixelinset_163;
            int y_55 = Screen.height - Screen.width / 4;
            var y_56 = y_55;
            var pixelinset_164 = image_watch_video.pixelInset;
            pixelinset_164.y = y_56;
            image_watch_video.pixelInset = pixelinset_164;
// image_play
            int x_57 = Screen.width / 4;
            var x_58 = x_57;
            var pixelinset_165 = image_play.pixelInset;
            pixelinset_165.x = x_58;
            image_play.pixelInset = pixelinset_165;
            int y_57 = Screen.width / 10;
            var y_58 = y_57;
            var pixelinset_166 = image_play.pixelInset;
            pixelinset_166.y = y_58;
            image_play.pixelInset = pixelinset_166;
// image_back
            int x_59 = Screen.width / 4;
            var x_60 = x_59;
            var pixelinset_167 = image_back.pixelInset;
            pixelinset_167.x = x_60;
            image_back.pixelInset = pixelinset_167;
            int y_59 = 0;
            var y_60 = y_59;
            var pixelinset_168 = image_back.pixelInset;
            pixelinset_168.y = y_60;
            image_back.pixelInset = pixelinset_168;
// image_color
            int x_61 = 5;
            var x_62 = x_61;
            var pixelinset_169 = image_color.pixelInset;
            pixelinset_169.x = x_62;
            image_color.pixelInset = pixelinset_169;
            // Header y = height - width/30 - 5 keeps the 5-pixel top margin: at 800 by 480 this is
            // 480 - 26 - 5 = 449, and the top edge reaches 475.
            int y_61 = Screen.height - Screen.width / 30 - 5;
            var y_62 = y_61;
            var pixelinset_170 = image_color.pixelInset;
            pixelinset_170.y = y_62;
            image_color.pixelInset = pixelinset_170;
// image_color_01
            int x_63 = 5;
            var x_64 = x_63;
            var pixelinset_171 = image_color_01.pixelInset;
            pixelinset_171.x = x_64;
            image_color_01.pixelInset = pixelinset_171;
            // Icon k sits at height - width/30 - (k tenths of width) - 5(k+1), one icon height
            // plus a 5-pixel gap per row. At 800 by 480 the five y values are 364, 279, 194, 109
            // and 24.
            int y_63 = Screen.height - Screen.width / 30 - Screen.width / 10 - 10;
            var y_64 = y_63;
            var pixelinset_172 = image_color_01.pixelInset;
            pixelinset_172.y = y_64;
            image_color_01.pixelInset = pixelinset_172;
// image_color_02
            int x_65 = 5;
            var x_66 = x_65;
            var pixelinset_173 = image_color_02.pixelInset;
            pixelinset_173.x = x_66;
            image_color_02.pixelInset = pixelinset_173;
            // width/5 is truncated on its own rather than computed as twice width/10, so gaps can
            // differ by a pixel: at width 795, width/10 is 79 but width/5 is 159.
            int y_65 = Screen.height - Screen.width / 30 - Screen.width / 5 - 15;
            var y_66 = y_65;
            var pixelinset_174 = image_color_02.pixelInset;
            pixelinset_174.y = y_66;
            image_color_02.pixelInset = pixelinset_174;
// image_color_03
            int x_67 = 5;
            var x_68 = x_67;
            var pixelinset_175 = image_color_03.pixelInset;
            pixelinset_175.x = x_68;
            image_color_03.pixelInset = pixelinset_175;
            // Multiplication runs before division here, so 800*3/10 = 2400/10 = 240 with only one
            // truncation.
            int y_67 = Screen.height - Screen.width / 30 - Screen.width * 3 / 10 - 20;
            var y_68 = y_67;
            var pixelinset_176 = image_color_03.pixelInset;
            pixelinset_176.y = y_68;
            image_color_03.pixelInset = pixelinset_176;
// image_color_04
            int x_69 = 5;
            var x_70 = x_69;
            var pixelinset_177 = image_color_04.pixelInset;
            pixelinset_177.x = x_70;
            image_color_04.pixelInset = pixelinset_177;
            // Written as width*2/5 rather than width*4/10; with integer division both give the
            // same value, for example 320 at width 800.
            int y_69 = Screen.height - Screen.width / 30 - Screen.width * 2 / 5 - 25;
            var y_70 = y_69;
            var pixelinset_178 = image_color_04.pixelInset;
            pixelinset_178.y = y_70;
            image_color_04.pixelInset = pixelinset_178;
// image_color_05
            int x_71 = 5;
            var x_72 = x_71;
            var pixelinset_179 = image_color_05.pixelInset;
            pixelinset_179.x = x_72;
            image_color_05.pixelInset = pixelinset_179;
            // Fifth row bottom = height - width/30 - width/2 - 30. Keeping it at or above y 0
            // needs height of at least width/30 + width/2 + 30, which is 456 at width 800.
            int y_71 = Screen.height - Screen.width / 30 - Screen.width * 5 / 10 - 30;
            var y_72 = y_71;
            var pixelinset_180 = image_color_05.pixelInset;
            pixelinset_180.y = y_72;
            image_color_05.pixelInset = pixelinset_180;
// image_design
            int x_73 = Screen.width / 10 + 10;
            var x_74 = x_73;
            var pixelinset_181 = image_design.pixelInset;
            pixelinset_181.x = x_74;
            image_design.pixelInset = pixelinset_181;
            int y_73 = Screen.height - Screen.width / 30 - 5;
            var y_74 = y_73;
            var pixelinset_182 = image_design.pixelInset;
            pixelinset_182.y = y_74;
            image_design.pixelInset = pixelinset_182;
// image_design_01
            int x_75 = Screen.width / 10 + 10;
            var x_76 = x_75;
            var pixelinset_183 = image_design_01.pixelInset;
            pixelinset_183.x = x_76;
            image_design_01.pixelInset = pixelinset_183;
            int y_75 = Screen.height - Screen.width / 30 - Screen.width / 10 - 10;
            var y_76 = y_75;
            var pixelinset_184 = image_design_01.pixelInset;
            pixelinset_184.y = y_76;
            image_design_01.pixelInset = pixelinset_184;
// image_design_02
            int x_77 = Screen.width / 10 + 10;
            var x_78 = x_77;
            var pixelinset_185 = image_design_02.pixelInset;
            pixelinset_185.x = x_78;
            image_design_02.pixelInset = pixelinset_185;
            int y_77 = Screen.height - Screen.width / 30 - Screen.width / 5 - 15;
            var y_78 = y_77;
            var pixelinset_186 = image_design_02.pixelInset;
            pixelinset_186.y = y_78;
            image_design_02.pixelInset = pixelinset_186;
// image_design_03
            int x_79 = Screen.width / 10 + 10;
            var x_80 = x_79;
            var pixelinset_187 = image_design_03.pixelInset;
            pixelinset_187.x = x_80;
            image_design_03.pixelInset = pixelinset_187;
            int y_79 = Screen.height - Screen.width / 30 - Screen.width * 3 / 10 - 20;
            var y_80 = y_79;
            var pixelinset_188 = image_design_03.pixelInset;
            pixelinset_188.y = y_80;
            image_design_03.pixelInset = pixelinset_188;
// image_design_04
            int x_81 = Screen.width / 10 + 10;
            var x_82 = x_81;
            var pixelinset_189 = image_design_04.pixelInset;
            pixelinset_189.x = x_82;
            image_design_04.pixelInset = pixelinset_189;
            int y_81 = Screen.height - Screen.width / 30 - Screen.width * 2 / 5 - 25;
            var y_82 = y_81;
            var pixelinset_190 = image_design_04.pixelInset;
            pixelinset_190.y = y_82;
            image_design_04.pixelInset = pixelinset_190;
// image_design_05
            int x_83 = Screen.width / 10 + 10;
            var x_84 = x_83;
            var pixelinset_191 = image_design_05.pixelInset;
            pixelinset_191.x = x_84;
            image_design_05.pixelInset = pixelinset_191;
            int y_83 = Screen.height - Screen.width / 30 - Screen.width * 5 / 10 - 30;
            var y_84 = y_83;
            var pixelinset_192 = image_design_05.pixelInset;
            pixelinset_192.y = y_84;
            image_design_05.pixelInset = pixelinset_192;
// image_engine
            int x_85 = Screen.width - Screen.width / 5 - 10;
            var x_86 = x_85;
            var pixelinset_193 = image_engine.pixelInset;
            pixelinset_193.x = x_86;
            image_engine.pixelInset = pixelinset_193;
            int y_85 = Screen.height - Screen.width / 30 - 5;
            var y_86 = y_85;
            var pixelinset_194 = image_engine.pixelInset;
            pixelinset_194.y = y_86;
            image_engine.pixelInset = pixelinset_194;
// image_engine_01
            int x_87 = Screen.width - Screen.width / 5 - 10;
            var x_88 = x_87;
            var pixelinset_195 = image_engine_01.pixelInset;
            pixelinset_195.x = x_88;
            image_engine_01.pixelInset = pixelinset_195;
            int y_87 = Screen.height - Screen.width / 30 - Screen.width / 10 - 10;
            var y_88 = y_87;
            var pixelinset_196 = image_engine_01.pixelInset;
            pixelinset_196.y = y_88;
            image_engine_01.pixelInset = pixelinset_196;
// image_engine_02
            int x_89 = Screen.width - Screen.width / 5 - 10;
            var x_90 = x_89;
            var pixelinset_197 = image_engine_02.pixelInset;
            pixelinset_197.x = x_90;
            image_engine_02.pixelInset = pixelinset_197;
            int y_89 = Screen.height - Screen.width / 30 - Screen.width / 5 - 15;
            var y_90 = y_89;
            var pixelinset_198 = image_engine_02.pixelInset;
            pixelinset_198.y = y_90;
            image_engine_02.pixelInset = pixelinset_198;
// image_engine_03
            int x_91 = Screen.width - Screen.width / 5 - 10;
            var x_92 = x_91;
            var pixelinset_199 = image_engine_03.pixelInset;
            pixelinset_199.x = x_92;
            image_engine_03.pixelInset = pixelinset_199;
            int y_91 = Screen.height - Screen.width / 30 - Screen.width * 3 / 10 - 20;
            var y_92 = y_91;
            var pixelinset_200 = image_engine_03.pixelInset;
            pixelinset_200.y = y_92;
            image_engine_03.pixelInset = pixelinset_200;
// image_engine_04
            int x_93 = Screen.width - Screen.width / 5 - 10;
            var x_94 = x_93;
            var pixelinset_201 = image_engine_04.pixelInset;
            pixelinset_201.x = x_94;
            image_engine_04.pixelInset = pixelinset_201;
            int y_93 = Screen.height - Screen.width / 30 - Screen.width * 2 / 5 - 25;
            var y_94 = y_93;
            var pixelinset_202 = image_engine_04.pixelInset;
            pixelinset_202.y = y_94;
            image_engine_04.pixelInset = pixelinset_202;
// image_engine_05
            int x_95 = Screen.width - Screen.width / 5 - 10;
            var x_96 = x_95;
            var pixelinset_203 = image_engine_05.pixelInset;
            pixelinset_203.x = x_96;
            image_engine_05.pixelInset = pixelinset_203;
            int y_95 = Screen.height - Screen.width / 30 - Screen.width * 5 / 10 - 30;
            var y_96 = y_95;
            var pixelinset_204 = image_engine_05.pixelInset;
            pixelinset_204.y = y_96;
            image_engine_05.pixelInset = pixelinset_204;
// image_wheel
            int x_97 = Screen.width - Screen.width / 10 - 5;
            var x_98 = x_97;
            var pixelinset_205 = image_wheel.pixelInset;
            pixelinset_205.x = x_98;
            image_wheel.pixelInset = pixelinset_205;
            int y_97 = Screen.height - Screen.width / 30 - 5;
            var y_98 = y_97;
            var pixelinset_206 = image_wheel.pixelInset;
            pixelinset_206.y = y_98;
            image_wheel.pixelInset = pixelinset_206;
// image_wheel_01
            int x_99 = Screen.width - Screen.width / 10 - 5;
            var x_100 = x_99;
            var pixelinset_207 = image_wheel_01.pixelInset;
            pixelinset_207.x = x_100;
            image_wheel_01.pixelInset = pixelinset_207;
            int y_99 = Screen.height - Screen.width / 30 - Screen.width / 10 - 10;
            var y_100 = y_99;
            var pixelinset_208 = image_wheel_01.pixelInset;
            pixelinset_208.y = y_100;
            image_wheel_01.pixelInset = pixelinset_208;
// image_wheel_02
            int x_101 = Screen.width - Screen.width / 10 - 5;
            var x_102 = x_101;
            var pixelinset_209 = image_wheel_02.pixelInset;
            pixelinset_209.x = x_102;
            image_wheel_02.pixelInset = pixelinset_209;
            int y_101 = Screen.height - Screen.width / 30 - Screen.width / 5 - 15;
            var y_102 = y_101;
            var pixelinset_210 = image_wheel_02.pixelInset;
            pixelinset_210.y = y_102;
            image_wheel_02.pixelInset = pixelinset_210;
// image_wheel_03
            int x_103 = Screen.width - Screen.width / 10 - 5;
            var x_104 = x_103;
            var pixelinset_211 = image_wheel_03.pixelInset;
            pixelinset_211.x = x_104;
            image_wheel_03.pixelInset = pixelinset_211;
            int y_103 = Screen.height - Screen.width / 30 - Screen.width * 3 / 10 - 20;
            var y_104 = y_103;
            var pixelinset_212 = image_wheel_03.pixelInset;
            pixelinset_212.y = y_104;
            image_wheel_03.pixelInset = pixelinset_212;
// image_wheel_04
            int x_105 = Screen.width - Screen.width / 10 - 5;
            var x_106 = x_105;
            var pixelinset_213 = image_wheel_04.pixelInset;
            pixelinset_213.x = x_106;
            image_wheel_04.pixelInset = pixelinset_213;
            int y_105 = Screen.height - Screen.width / 30 - Screen.width * 2 / 5 - 25;
            var y_106 = y_105;
            var pixelinset_214 = image_wheel_04.pixelInset;
            pixelinset_214.y = y_106;
            image_wheel_04.pixelInset = pixelinset_214;
// image_wheel_05
            int x_107 = Screen.width - Screen.width / 10 - 5;
            var x_108 = x_107;
            var pixelinset_215 = image_wheel_05.pixelInset;
            pixelinset_215.x = x_108;
            image_wheel_05.pixelInset = pixelinset_215;
            int y_107 = Screen.height - Screen.width / 30 - Screen.width * 5 / 10 - 30;
            var y_108 = y_107;
            var pixelinset_216 = image_wheel_05.pixelInset;
            pixelinset_216.y = y_108;
            image_wheel_05.pixelInset = pixelinset_216;
        }
    }

    /// <summary>
    /// Runs every button through two checks for each touch: first the held image (held or idle),
    /// then the action on lift. While no finger is down nothing runs, so buttons keep whatever
    /// image the last pass gave them.
    /// </summary>
    public virtual void  DetectTouch (){
        // Both guards only let the loop run when at least one finger is down; the loop itself
        // counts through Input.touchCount.
        if(Input.touches.Length > 0){
            if(Input.touches.Length >= 1)
            {
                // Each touch rewrites the held or idle image of every button, so with several
                // fingers down the last touch in the list decides which buttons look pressed. A
                // lift from any finger still triggers its button.
                for(int i = 0; i < Input.touchCount; ++i) {
                    // Only Stationary and Moved count as holding. A touch in its Began, Ended or
                    // Canceled frame falls to the else branch, so the idle image comes back in the
                    // same frame the finger lifts.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_watch_video.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_watch_video.GetComponent<GUITexture>().texture = image_watch_video_2;
                    else image_watch_video.GetComponent<GUITexture>().texture = image_watch_video_1;
				    // A tap is an Ended touch whose lift position lies inside the button; where
				    // the finger first landed does not matter, so a drag that ends on a button
				    // counts.
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_watch_video.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
						    // Loads the scene named menu_video; the rest of this pass still runs
						    // for the remaining buttons in the same frame.
						    Application.LoadLevel("menu_video");
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_play.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_play.GetComponent<GUITexture>().texture = image_play_2;
                    else image_play.GetComponent<GUITexture>().texture = image_play_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_play.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
						    // Play lift loads the scene named menu_map; no choice is saved here,
						    // because every choice is already saved when it is tapped.
						    Application.LoadLevel("menu_map");
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_back.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_back.GetComponent<GUITexture>().texture = image_back_2;
                    else image_back.GetComponent<GUITexture>().texture = image_back_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_back.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
						    // Back lift loads the scene named menu_start, without the click sound
						    // that selection taps play.
						    Application.LoadLevel("menu_start");
                }
                    // Colour buttons have no lock: any lift inside one saves its number at once.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_color_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_color_01.GetComponent<GUITexture>().texture = image_color_01_2;
                    else image_color_01.GetComponent<GUITexture>().texture = image_color_01_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_color_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            // The choice is written to PlayerPrefs before car_design runs, because
                            // car_design reads the choice from PlayerPrefs and not from the tapped
                            // button; called first, it would show the previous colour.
                            PlayerPrefs.SetInt("int_color", 1);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_color_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_color_02.GetComponent<GUITexture>().texture = image_color_02_2;
                    else image_color_02.GetComponent<GUITexture>().texture = image_color_02_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_color_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_color", 2);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_color_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_color_03.GetComponent<GUITexture>().texture = image_color_03_2;
                    else image_color_03.GetComponent<GUITexture>().texture = image_color_03_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_color_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_color", 3);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_color_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_color_04.GetComponent<GUITexture>().texture = image_color_04_2;
                    else image_color_04.GetComponent<GUITexture>().texture = image_color_04_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_color_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_color", 4);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_color_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_color_05.GetComponent<GUITexture>().texture = image_color_05_2;
                    else image_color_05.GetComponent<GUITexture>().texture = image_color_05_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_color_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_color", 5);
                            music_click.Play();
                            car_design();
                }
                    // Pattern buttons follow the colour pattern: no lock, save to int_design, play
                    // the click, then refresh through car_design.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_design_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_design_01.GetComponent<GUITexture>().texture = image_design_01_2;
                    else image_design_01.GetComponent<GUITexture>().texture = image_design_01_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_design_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_design", 1);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_design_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_design_02.GetComponent<GUITexture>().texture = image_design_02_2;
                    else image_design_02.GetComponent<GUITexture>().texture = image_design_02_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_design_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_design", 2);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_design_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_design_03.GetComponent<GUITexture>().texture = image_design_03_2;
                    else image_design_03.GetComponent<GUITexture>().texture = image_design_03_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_design_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_design", 3);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_design_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_design_04.GetComponent<GUITexture>().texture = image_design_04_2;
                    else image_design_04.GetComponent<GUITexture>().texture = image_design_04_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_design_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_design", 4);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_design_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_design_05.GetComponent<GUITexture>().texture = image_design_05_2;
                    else image_design_05.GetComponent<GUITexture>().texture = image_design_05_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_design_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_design", 5);
                            music_click.Play();
                            car_design();
                }
                    // Engine 01 is never locked, so it needs only the two-image test and is the
                    // fallback choice in car_design.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_engine_01.GetComponent<GUITexture>().texture = image_engine_01_2;
                    else image_engine_01.GetComponent<GUITexture>().texture = image_engine_01_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_engine_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_engine", 1);
                            music_click.Play();
                            car_design();
                }
                    // Four-way image choice: held and unlocked shows _2, held and locked shows _4,
                    // idle and locked shows _3, otherwise _1. For example, with
                    // int_available_engine_02 at 0 and the finger elsewhere, the third branch
                    // shows _3.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_02 == 1) // finger is touching
                        image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_02 == 0)
                        image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_4;
                    else if(int_available_engine_02 == 0) image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_3; else image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_1;
				    // Lifting on a locked engine does nothing: no save, no sound, no refresh. Only
				    // a flag of exactly 1 lets the choice through.
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_engine_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_02 == 1){
                            PlayerPrefs.SetInt("int_engine", 2);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_03 == 1) // finger is touching
                        image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_03 == 0)
                        image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_4;
                    else if(int_available_engine_03 == 0) image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_3; else image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_1;
				    // Same guard as engine 02: a locked engine 03 cannot be saved even though its
				    // button still shows the locked held image while touched.
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_engine_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_engine_03 == 1){
                            PlayerPrefs.SetInt("int_engine", 3);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_04 == 1) // finger is touching
                        image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_04 == 0)
                        image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_4;
                    else if(int_available_engine_04 == 0) image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_3; else image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_engine_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_engine_04 == 1){
                            PlayerPrefs.SetInt("int_engine", 4);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_05 == 1) // finger is touching
                        image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_engine_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_engine_05 == 0)
                        image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_4;
                    else if(int_available_engine_05 == 0) image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_3; else image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_1;
				    // Last engine; all four lockable engines share this check-on-lift pattern,
				    // each reading its own flag.
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_engine_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_engine_05 == 1){
                            PlayerPrefs.SetInt("int_engine", 5);
                            music_click.Play();
                            car_design();
                }
                    // Wheel 01, like engine 01, has no lock flag and is always selectable.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )) // finger is touching
                        image_wheel_01.GetComponent<GUITexture>().texture = image_wheel_01_2;
                    else image_wheel_01.GetComponent<GUITexture>().texture = image_wheel_01_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_wheel_01.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )){
                            PlayerPrefs.SetInt("int_wheel", 1);
                            music_click.Play();
                            car_design();
                }
                    // Wheels 02 to 05 use the same four-image lock scheme as the engines, keyed on
                    // their own int_available_wheel flags.
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_02 == 1) // finger is touching
                        image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_02 == 0)
                        image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_4;
                    else if(int_available_wheel_02 == 0) image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_3; else image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_1;
				    // A lift on a locked wheel is ignored in the same way as on a locked engine.
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_wheel_02.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_wheel_02 == 1){
                            PlayerPrefs.SetInt("int_wheel", 2);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_03 == 1) // finger is touching
                        image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_03 == 0)
                        image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_4;
                    else if(int_available_wheel_03 == 0) image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_3; else image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_wheel_03.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_wheel_03 == 1){
                            PlayerPrefs.SetInt("int_wheel", 3);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_04 == 1) // finger is touching
                        image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_04 == 0)
                        image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_4;
                    else if(int_available_wheel_04 == 0) image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_3; else image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_wheel_04.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_wheel_04 == 1){
                            PlayerPrefs.SetInt("int_wheel", 4);
                            music_click.Play();
                            car_design();
                }
                    if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_05 == 1) // finger is touching
                        image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_2;
                    else if( (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved) && image_wheel_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position ) && int_available_wheel_05 == 0)
                        image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_4;
                    else if(int_available_wheel_05 == 0) image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_3; else image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_1;
				    if( Input.GetTouch(i).phase == TouchPhase.Ended )	// finger is lifted off
					    if( image_wheel_05.GetComponent<GUITexture>().HitTest( Input.GetTouch(i).position )&& int_available_wheel_05 == 1){
                            PlayerPrefs.SetInt("int_wheel", 5);
                            music_click.Play();
                            car_design();
                }
                    // Runs after the idle reset above, so the current colour, pattern, engine and
                    // wheel get their chosen image back while other buttons go idle. Without it
                    // the chosen buttons would lose their mark on any touch. It runs once per
                    // touch per frame, rereading PlayerPrefs each time.
                    car_design();
                }
            }
        }
    }

    /// <summary>
    /// Rereads the four saved choices, applies colour and pattern to the body material and the
    /// wheel colour to the wheel material, and puts the _2 image on one button per group. It never
    /// resets the other buttons; that is left to the idle images written in DetectTouch.
    /// </summary>
    public virtual void  car_design (){
        // A missing key reads as 0 and falls through to the else branches below, which act as
        // choice 1; Start creates all four keys before the first call.
        int_color = PlayerPrefs.GetInt("int_color");
        int_design = PlayerPrefs.GetInt("int_design");
        int_engine = PlayerPrefs.GetInt("int_engine");
        int_wheel = PlayerPrefs.GetInt("int_wheel");
// COLOR
        if(int_color == 5){
            // Color32 components run 0 to 255. Every body colour here uses alpha 0, while every
            // wheel colour further down uses 255.
            material_body_object.color = new Color32(100,100,100,0);
            image_color_05.GetComponent<GUITexture>().texture = image_color_05_2;
        }
        else if(int_color == 4){
            material_body_object.color = new Color32(220,30,30,0);
            image_color_04.GetComponent<GUITexture>().texture = image_color_04_2;
        }
        else if(int_color == 3){
            material_body_object.color = new Color32(220,220,130,0);
            image_color_03.GetComponent<GUITexture>().texture = image_color_03_2;
        }
        else if(int_color == 2){
            material_body_object.color = new Color32(130,80,240,0);            image_color_02.GetComponent<GUITexture>().texture = image_color_02_2;
        }
        else{
            material_body_object.color = new Color32(240,160,0,0);            image_color_01.GetComponent<GUITexture>().texture = image_color_01_2;
        }
// DESIGN
        if(int_design == 5){
            material_body_object.mainTexture = image_design_05_texture;
            image_design_05.GetComponent<GUITexture>().texture = image_design_05_2;
        }else if(int_design == 4){
            material_body_object.mainTexture = image_design_04_texture;
            image_design_04.GetComponent<GUITexture>().texture = image_design_04_2;
        }else if(int_design == 3){
            material_body_object.mainTexture = image_design_03_texture;
            image_design_03.GetComponent<GUITexture>().texture = image_design_03_2;
        }else if(int_design == 2){
            material_body_object.mainTexture = image_design_02_texture;
            image_design_02.GetComponent<GUITexture>().texture = image_design_02_2;
        }else{
            material_body_object.mainTexture = image_design_01_texture;
            image_design_01.GetComponent<GUITexture>().texture = image_design_01_2;
        }
// ENGINE
        if(int_engine == 5 && int_available_engine_05 == 1) image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_2; else if(int_engine == 4 && int_available_engine_04 == 1) image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_2; else if(int_engine == 3 && int_available_engine_03 == 1) image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_2; else if(int_engine == 2 && int_available_engine_02 == 1) image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_2; else image_engine_01.GetComponent<GUITexture>().texture = image_engine_01_2;
// WHEEL
        if(int_wheel == 5&& int_available_wheel_05 == 1){
            material_wheel_object.color = new Color32(0,150,255,255);
            image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_2;
        }else if(int_wheel == 4 && int_available_wheel_04 == 1){
            material_wheel_object.color = new Color32(255,200,0,255);
            image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_2;
        }else if(int_wheel == 3 && int_available_wheel_03 == 1){
            material_wheel_object.color = new Color32(0,255,0,255);
            image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_2;
        }else if(int_wheel == 2 && int_available_wheel_02 == 1){
            material_wheel_object.color = new Color32(0,0,255,255);
            image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_2;
        }else{
            material_wheel_object.color = new Color32(255,0,0,255);
            image_wheel_01.GetComponent<GUITexture>().texture = image_wheel_01_2;
        }
    }

    /// <summary>
    /// Called once from Start. It gives each unlocked engine and wheel its idle image; locked ones
    /// keep their current image until the first DetectTouch pass sets _3.
    /// </summary>
    public virtual void  availability (){
        if(int_available_engine_02 == 1) image_engine_02.GetComponent<GUITexture>().texture = image_engine_02_1;
        if(int_available_engine_03 == 1) image_engine_03.GetComponent<GUITexture>().texture = image_engine_03_1;
        if(int_available_engine_04 == 1) image_engine_04.GetComponent<GUITexture>().texture = image_engine_04_1;
        if(int_available_engine_05 == 1) image_engine_05.GetComponent<GUITexture>().texture = image_engine_05_1;
        if(int_available_wheel_02 == 1) image_wheel_02.GetComponent<GUITexture>().texture = image_wheel_02_1;
        if(int_available_wheel_03 == 1) image_wheel_03.GetComponent<GUITexture>().texture = image_wheel_03_1;
        if(int_available_wheel_04 == 1) image_wheel_04.GetComponent<GUITexture>().texture = image_wheel_04_1;
        if(int_available_wheel_05 == 1) image_wheel_05.GetComponent<GUITexture>().texture = image_wheel_05_1;
    }
}
