/*
 * Applies the player's saved body colour, body design, engine and wheel choices when the scene
 * starts, then runs a car driven by on-screen touch buttons. Each physics step first resets the
 * button textures, sizes and positions, the tail lights, the brakes and the rear friction to their
 * idle values. DetectTouch then reapplies whatever is held: steering, motor torque chosen by gear,
 * braking, pressed-button visuals and the gear text. Update keeps the visible wheels on the ground
 * and spinning, and holds time frozen while paused. OnGUI draws the speedometer and shows the
 * pause overlay. The touchesRead flag makes sure each frame's touches are read at least once,
 * whether or not a physics step ran.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Script_Main : MonoBehaviour
{
	public Material material_body_object; 						//material of body - for painting
	public Material material_wheel_object; 						//material of wheel - for painting
	public GameObject music_click_object; 						//sound of button click
	public GameObject music_car_crash_object; 					// sound of car crash
	/// <summary>
	/// Set by a release on the menu button in DetectTouch. While true, Update sets Time.timeScale
	/// to 0 every frame and OnGUI shows the pause images. Only the resume, replay and exit buttons
	/// clear it.
	/// </summary>
	public bool paused; 										//if paused - true
	int maxTorque;												//max engine power  
	/// <summary>
	/// Written by DetectTouch for the current gear and read by EngineSound, which adds it to a base
	/// pitch of 1.
	/// </summary>
	public float enginePitch; 									//when driving faster - the sound of the motor more dynamic 
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelBL;								//4 wheel_colliders - FL = forward left, BR = back right, etc
	public WheelCollider wheelBR;
	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelBLTrans;								//4 transforms of visual wheels
	public Transform wheelBRTrans;
	/// <summary>
	/// Recomputed every physics step in UpdateValues as a rounded, non-negative whole number. The
	/// gear, steering, speedometer and crash-sound thresholds all compare against it.
	/// </summary>
	public float currentSpeed; 									//current speed
	public Texture2D sppedOMeterDial;							// speedOMeter - dial
	public Texture2D sppedOMeterPointer;						// speedOMeter - pointer
	/// <summary>
	/// Saved customisation choices read in Start. Each selects one of five options, and any value
	/// other than 2 to 5 falls through to the first option.
	/// </summary>
	int int_color;
	int int_design;
	int int_engine;
	int int_wheel;
	public Texture2D image_design_01_texture;
	public Texture2D image_design_02_texture;
	public Texture2D image_design_03_texture;
	public Texture2D image_design_04_texture;
	public Texture2D image_design_05_texture;
	public Texture2D image_forward_texture_01;
	public Texture2D image_forward_texture_02;
	public Texture2D image_backward_texture_01;
	public Texture2D image_backward_texture_02;
	public Texture2D image_brake_texture_01;
	public Texture2D image_brake_texture_02;
	public Texture2D image_left_texture_01;
	public Texture2D image_left_texture_02;							//  all these textures are for UI-textures
	public Texture2D image_right_texture_01;
	public Texture2D image_right_texture_02;
	public Texture2D image_menu_1;
	public Texture2D image_menu_2;
	public Texture2D image_resume_1;
	public Texture2D image_resume_2;
	public Texture2D image_next_1;
	public Texture2D image_next_2;
	public Texture2D image_replay_1;
	public Texture2D image_replay_2;
	public Texture2D image_exit_1;
	public Texture2D image_exit_2;
	public GameObject Text_Add_Score_Object; 						//text for each arrived checkpoint
	public GameObject Text_Add_Score_Jump_Object; 					//text for jumping in air
	public GameObject Text_All_Score_Object; 						//all score of player
	public GameObject Button_Menu_Object; 							//click - to stop game
	public GameObject Button_Forward_Object; 						//forward
	public GameObject Button_Backward_Object; 						//backward
	public GameObject Button_Brake_Object; 							//brake
	public GameObject Button_Left_Object; 							//turn wheels left
	public GameObject Button_Right_Object; 							//turn wheels right
	public GameObject image_speed_jumper_object; 					//UI-image - speed_jumper		*
	public GameObject image_you_won_object; 						//UI-image - you_won			* 
	public GameObject image_next_object; 							//UI-image - next				* these are UI-images on the end of the game (for button)
	public GameObject image_resume_object; 							//UI-image - resume				*
	public GameObject image_replay_object; 							//UI-image - replay				*
	public GameObject image_exit_object; 							//UI-image - exit				*
	public GameObject image_map_border_object; 						//UI-image - map_border			* <= object for scaling of the map border
	public GameObject images_controller_object; 					//object of UI-images (not to get DetectTouch, if they are not visible)
	public GameObject text_Car_Speed_Object; 						//speed value
	public GameObject text_Car_Gear_Object; 						//gear number
	public GameObject back_Spot_1_Red; 								// object of a back light 	*
	public GameObject back_Spot_2_Red;								// object of a back light	* to get them, if need to get darker/lighter 
	public GameObject back_Spot_3_Red;								// object of a back light	*
	public GameObject back_Spot_4_Red; 								// object of a back light 	*

	UnityEngine.GUITexture Button_Menu;							//   	*
	UnityEngine.GUITexture Button_Forward;						//	* 	*
	UnityEngine.GUITexture Button_Backward;						//	*	* GUITextures of UI-images which are triggers
	UnityEngine.GUITexture Button_Brake;						//    *	*
	UnityEngine.GUITexture Button_Left;							//   	*
	UnityEngine.GUITexture Button_Right;						//   	*
	UnityEngine.GUITexture image_speed_jumper;					//   	*
	UnityEngine.GUITexture image_you_won;						//   	*
	UnityEngine.GUITexture image_resume;						//   	*
	UnityEngine.GUITexture image_next;							//   	*
	UnityEngine.GUITexture image_replay;						//   	*
	UnityEngine.GUITexture image_exit;							//   	*

	UnityEngine.GUITexture image_map_border;					//   	* this is UI-image for the map border
	UnityEngine.UI.Text Text_Add_Score;							// 		* text components
	UnityEngine.UI.Text Text_Add_Score_Jump;					//      *
	UnityEngine.UI.Text Text_All_Score;							// 		*
	UnityEngine.UI.Text text_Car_Speed;							// 		*
	UnityEngine.UI.Text text_Car_Gear;							// 		*
	
	UnityEngine.Light back_Spot_1_Red_Light;					//  	* light components
	UnityEngine.Light back_Spot_2_Red_Light;					//  	*
	UnityEngine.Light back_Spot_3_Red_Light;					//  	*
	UnityEngine.Light back_Spot_4_Red_Light;					//  	*
	/// <summary>
	/// The normal pair is copied from the back-right wheel in Start, and Brake reapplies it to both
	/// rear wheels every physics step. The slip pair replaces it only while the brake button is
	/// held.
	/// </summary>
	float mySidewayFriction;									//friction of wheels to ground (used in normal-mode)
	float myForwardFriction;									//friction of wheels to ground (used in normal-mode)
	float slipSidewayFriction;									//friction of wheels to ground (used in brake-mode)
	float slipForwardFriction;									//friction of wheels to ground (used in brake-mode)
	int Int_Add_Score; // 										* score counters
	int Int_All_Score; // 										*
	/// <summary>
	/// Looked up from the two sound objects in Start. The click sound plays on every menu or
	/// pause-button release, and the crash sound plays on a collision above speed 35.
	/// </summary>
	AudioSource music_click;
	AudioSource music_car_crash;
	/// <summary>
	/// Set at the end of each FixedUpdate and cleared at the end of each Update.
	/// </summary>
	bool touchesRead;											//a physics step has read this frame's touches
/// <summary>
/// Runs once before the first physics step, so the friction values captured here exist before Brake
/// first reapplies them. Every component reference used later is resolved here, and the pause and
/// result images are sized for the screen.
/// </summary>
public virtual void Start() {
	// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install lands in the final else
	// of each chain below. That gives the last listed body colour, design 01, a maxTorque of 250
	// and the last wheel colour. A saved int_engine of 3, for example, gives a maxTorque of 300.
	int_color = UnityEngine.PlayerPrefs.GetInt("int_color");
	int_design = UnityEngine.PlayerPrefs.GetInt("int_design");
	int_engine = UnityEngine.PlayerPrefs.GetInt("int_engine");
	int_wheel = UnityEngine.PlayerPrefs.GetInt("int_wheel");
	//-- visual changing objects in scene according to the saved choices --
	if (int_color == 5)
		material_body_object.color = new Color32(100, 100, 100, 0);
	else if (int_color == 4)
		material_body_object.color = new Color32(220, 30, 30, 0);
	else if (int_color == 3)
		material_body_object.color = new Color32(220, 220, 130, 0);
	else if (int_color == 2)
		material_body_object.color = new Color32(130, 80, 240, 0);
	else
		material_body_object.color = new Color32(240, 160, 0, 0);
	//--
	if (int_design == 5)
		material_body_object.mainTexture = image_design_05_texture;
	else if (int_design == 4)
		material_body_object.mainTexture = image_design_04_texture;
	else if (int_design == 3)
		material_body_object.mainTexture = image_design_03_texture;
	else if (int_design == 2)
		material_body_object.mainTexture = image_design_02_texture;
	else
		material_body_object.mainTexture = image_design_01_texture;
	//--
	if (int_engine == 5)
		maxTorque = 400;
	else if (int_engine == 4)
		maxTorque = 350;
	else if (int_engine == 3)
		maxTorque = 300;
	else if (int_engine == 2)
		maxTorque = 275;
	else
		maxTorque = 250;
	//--
	if (int_wheel == 5)
		material_wheel_object.color = new Color32(0, 150, 255, 255);
	else if (int_wheel == 4)
		material_wheel_object.color = new Color32(255, 200, 0, 255);
	else if (int_wheel == 3)
		material_wheel_object.color = new Color32(0, 255, 0, 255);
	else if (int_wheel == 2)
		material_wheel_object.color = new Color32(0, 0, 255, 255);
	else
		material_wheel_object.color = new Color32(255, 0, 0, 255);
	//-----------------------------------------------------------
	myForwardFriction = wheelBR.forwardFriction.stiffness;
	// Captured before anything changes the friction curves, so these hold the wheel's configured
	// stiffness. Brake restores them every step after a braking step has lowered them.
	mySidewayFriction = wheelBR.sidewaysFriction.stiffness;
	// Low stiffness values that SetSlip applies to the rear wheels while the brake button is held,
	// letting the rear wheels slide.
	slipForwardFriction = 0.1f;
	slipSidewayFriction = 0.05f;
	//lights - back
	back_Spot_1_Red_Light = back_Spot_1_Red.GetComponent("Light") as Light;
	back_Spot_2_Red_Light = back_Spot_2_Red.GetComponent("Light") as Light;
	back_Spot_3_Red_Light = back_Spot_3_Red.GetComponent("Light") as Light;
	back_Spot_4_Red_Light = back_Spot_4_Red.GetComponent("Light") as Light;
	//-----
	Text_Add_Score = Text_Add_Score_Object.GetComponent("Text") as Text;
	Text_Add_Score_Jump = Text_Add_Score_Jump_Object.GetComponent("Text") as Text;
	Text_All_Score = Text_All_Score_Object.GetComponent("Text") as Text;
	text_Car_Speed = text_Car_Speed_Object.GetComponent("Text") as Text;
	text_Car_Gear = text_Car_Gear_Object.GetComponent("Text") as Text;
	//-----
	Button_Menu = Button_Menu_Object.GetComponent("GUITexture") as GUITexture;
	Button_Forward = Button_Forward_Object.GetComponent("GUITexture") as GUITexture;
	Button_Backward = Button_Backward_Object.GetComponent("GUITexture") as GUITexture;
	Button_Brake = Button_Brake_Object.GetComponent("GUITexture") as GUITexture;
	Button_Left = Button_Left_Object.GetComponent("GUITexture") as GUITexture;
	Button_Right = Button_Right_Object.GetComponent("GUITexture") as GUITexture;
	image_speed_jumper = image_speed_jumper_object.GetComponent("GUITexture") as GUITexture;
	image_you_won = image_you_won_object.GetComponent("GUITexture") as GUITexture;
	image_resume = image_resume_object.GetComponent("GUITexture") as GUITexture;
	image_next = image_next_object.GetComponent("GUITexture") as GUITexture;
	image_replay = image_replay_object.GetComponent("GUITexture") as GUITexture;
	image_exit = image_exit_object.GetComponent("GUITexture") as GUITexture;
	image_map_border = image_map_border_object.GetComponent("GUITexture") as GUITexture;
	//-----
	music_click = music_click_object.GetComponent("AudioSource") as AudioSource;
	music_car_crash = music_car_crash_object.GetComponent("AudioSource") as AudioSource;
	// Rect is a struct, so each change copies pixelInset out, edits one field and assigns the copy
	// back. Editing the property's result in place would not compile.
	Rect inset;
	//if screen isn't adroid_standard, that these changes will be made:
	if(UnityEngine.Screen.width > 1000) {
		//fix width of images!
		inset = image_speed_jumper.pixelInset;
		// On screens wider than 1000 pixels, the two banner images get a fixed 1000x200 size and
		// the four buttons get a fixed 500x100 size, whatever the exact width.
		inset.width = 1000;
		image_speed_jumper.pixelInset = inset;
		inset = image_speed_jumper.pixelInset;
		inset.height = 200;
		image_speed_jumper.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.width = 1000;
		image_you_won.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.height = 200;
		image_you_won.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.width = 500;
		image_resume.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.height = 100;
		image_resume.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.width = 500;
		image_next.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.height = 100;
		image_next.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.width = 500;
		image_replay.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.height = 100;
		image_replay.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.width = 500;
		image_exit.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.height = 100;
		image_exit.pixelInset = inset;
		//----
		//centering
		inset = image_speed_jumper.pixelInset;
		// Centres the fixed-size images horizontally. At a width of 1280 the banner's x is
		// (1280-1000)/2 = 140 and each button's x is (1280-500)/2 = 390.
		inset.x = (UnityEngine.Screen.width - 1000) / 2;
		image_speed_jumper.pixelInset = inset;
		inset = image_speed_jumper.pixelInset;
		inset.y = UnityEngine.Screen.height - 200;
		image_speed_jumper.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.x = (UnityEngine.Screen.width - 1000) / 2;
		image_you_won.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.y = UnityEngine.Screen.height - 200;
		image_you_won.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.x = (UnityEngine.Screen.width - 500) / 2;
		image_resume.pixelInset = inset;
		inset = image_resume.pixelInset;
		// Button rows sit at 3/7, 2/7 and 1/7 of the height, using integer division. A 720-pixel
		// height gives 308, 205 and 102. Resume and next share the same row.
		inset.y = UnityEngine.Screen.height * 3 / 7;
		image_resume.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.x = (UnityEngine.Screen.width - 500) / 2;
		image_next.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.y = UnityEngine.Screen.height * 3 / 7;
		image_next.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.x = (UnityEngine.Screen.width - 500) / 2;
		image_replay.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.y = UnityEngine.Screen.height * 2 / 7;
		image_replay.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.x = (UnityEngine.Screen.width - 500) / 2;
		image_exit.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.y = UnityEngine.Screen.height * 1 / 7;
		image_exit.pixelInset = inset;
	}
	//for android and IOS
	else {
		//fix width of images!
		inset = image_speed_jumper.pixelInset;
		// On screens 1000 pixels wide or narrower, sizes scale with the width. At 800 the banners
		// are 800x160 and the buttons 400x80.
		inset.width = UnityEngine.Screen.width;
		image_speed_jumper.pixelInset = inset;
		inset = image_speed_jumper.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.2f;
		image_speed_jumper.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.width = UnityEngine.Screen.width;
		image_you_won.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.2f;
		image_you_won.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.width = UnityEngine.Screen.width * 0.5f;
		image_resume.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.1f;
		image_resume.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.width = UnityEngine.Screen.width * 0.5f;
		image_next.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.1f;
		image_next.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.width = UnityEngine.Screen.width * 0.5f;
		image_replay.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.1f;
		image_replay.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.width = UnityEngine.Screen.width * 0.5f;
		image_exit.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.height = UnityEngine.Screen.width * 0.1f;
		image_exit.pixelInset = inset;
		//----
		//centering
		inset = image_speed_jumper.pixelInset;
		inset.x = 0;
		image_speed_jumper.pixelInset = inset;
		inset = image_speed_jumper.pixelInset;
		// Pins the banner to the top: with a height of 480 and a width of 800, y is 480 - 160 =
		// 320.
		inset.y = UnityEngine.Screen.height - UnityEngine.Screen.width * 0.2f;
		image_speed_jumper.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.x = 0;
		image_you_won.pixelInset = inset;
		inset = image_you_won.pixelInset;
		inset.y = UnityEngine.Screen.height - UnityEngine.Screen.width * 0.2f;
		image_you_won.pixelInset = inset;
		inset = image_resume.pixelInset;
		// Integer width/4 plus the half-width button leaves equal margins. At 800 the x is 200, so
		// the button spans 200 to 600.
		inset.x = UnityEngine.Screen.width / 4;
		image_resume.pixelInset = inset;
		inset = image_resume.pixelInset;
		inset.y = UnityEngine.Screen.height * 3 / 7;
		image_resume.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.x = UnityEngine.Screen.width / 4;
		image_next.pixelInset = inset;
		inset = image_next.pixelInset;
		inset.y = UnityEngine.Screen.height * 3 / 7;
		image_next.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.x = UnityEngine.Screen.width / 4;
		image_replay.pixelInset = inset;
		inset = image_replay.pixelInset;
		inset.y = UnityEngine.Screen.height * 2 / 7;
		image_replay.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.x = UnityEngine.Screen.width / 4;
		image_exit.pixelInset = inset;
		inset = image_exit.pixelInset;
		inset.y = UnityEngine.Screen.height * 1 / 7;
		image_exit.pixelInset = inset;
	}
}

/// <summary>
/// The order of these calls matters. UpdateValues and Brake reset visuals, lights, brakes and
/// friction to idle, then DetectTouch reapplies only what is still held. A released button
/// therefore returns to normal on the next step.
/// </summary>
public virtual void FixedUpdate() {
	//-----
	UpdateValues();
	Brake();
	// Runs before DetectTouch, so the pitch set here uses the enginePitch from the previous
	// physics step.
	EngineSound();
	DetectTouch();
	Score();
	touchesRead = true;
}

/// <summary>
/// Called at the start of every physics step. Besides computing speed, it restores every driving
/// button's idle texture, size and position, along with the tail-light intensities, undoing the
/// pressed state DetectTouch may have set on the previous step.
/// </summary>
public virtual void UpdateValues() {
	// Averages the front wheels' rpm and scales it by the rear-left radius. With a radius of 0.5
	// and both front wheels at 500 rpm: 7.542857 × 0.5 × 500 × 60 / 1000 ≈ 113.14, which rounds to
	// 113. Abs removes the sign, so reversing reads as positive.
	currentSpeed = UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(7.542857f * wheelBL.radius * ((wheelFL.rpm + wheelFR.rpm) / 2) * 60 / 1000));
	// Quietens this object's engine AudioSource to 0.2 whenever time runs at any rate other than
	// normal, which includes a pause. It uses 0.5 otherwise.
	if(UnityEngine.Time.timeScale != 1)
		GetComponent<AudioSource>().volume = 0.2f;
	else
		GetComponent<AudioSource>().volume = 0.5f;
			
	//-------
	Button_Right.GetComponent<GUITexture>().texture = image_right_texture_01;
	Button_Left.GetComponent<GUITexture>().texture = image_left_texture_01;
	//-------------------
	Button_Brake.GetComponent<GUITexture>().texture = image_brake_texture_01;
	Button_Forward.GetComponent<GUITexture>().texture = image_forward_texture_01;
	Button_Backward.GetComponent<GUITexture>().texture = image_backward_texture_01;
	//-------------------
	back_Spot_1_Red_Light.intensity = 4;
	back_Spot_2_Red_Light.intensity = 2;
	back_Spot_3_Red_Light.intensity = 2;
	back_Spot_4_Red_Light.intensity = 4;
		
	//-------
	text_Car_Speed.text = UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(1.5f * currentSpeed)).ToString();
	//-------
	Text_Add_Score.fontSize = (int)(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(UnityEngine.Screen.width/8)));
	Text_Add_Score_Jump.fontSize = (int)(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(UnityEngine.Screen.width/8)));
	Text_All_Score.fontSize = (int)(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(UnityEngine.Screen.width/20)));
	text_Car_Speed.fontSize = (int)(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(UnityEngine.Screen.width/25)));
	text_Car_Gear.fontSize = (int)(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Round(UnityEngine.Screen.width/25)));
	//----------------------------------------------------
	Vector3 position;
	// Text positions are recomputed from the screen size every step. At 800x480 the checkpoint
	// popup sits at about (615, 282).
	position = Text_Add_Score.rectTransform.position;
	position.x = UnityEngine.Screen.width / 1.3f;
	Text_Add_Score.rectTransform.position = position;
	position = Text_Add_Score.rectTransform.position;
	position.y = UnityEngine.Screen.height / 1.7f;
	Text_Add_Score.rectTransform.position = position;
	//--
	position = Text_Add_Score_Jump.rectTransform.position;
	position.x = UnityEngine.Screen.width / 1.3f;
	Text_Add_Score_Jump.rectTransform.position = position;
	position = Text_Add_Score_Jump.rectTransform.position;
	position.y = UnityEngine.Screen.height / 2.3f;
	Text_Add_Score_Jump.rectTransform.position = position;
	//--
	position = Text_All_Score.rectTransform.position;
	position.x = UnityEngine.Screen.width / 3;
	Text_All_Score.rectTransform.position = position;
	position = Text_All_Score.rectTransform.position;
	position.y = UnityEngine.Screen.height - UnityEngine.Screen.width / 20;
	Text_All_Score.rectTransform.position = position;
	//--
	position = text_Car_Gear.rectTransform.position;
	// At a width of 800 the gear text sits at y = 100 - 22 = 78 and x = 400 + 32 = 432, just right
	// of the speed text at (400, 32).
	position.y = UnityEngine.Screen.width/8 - UnityEngine.Screen.width/35;
	text_Car_Gear.rectTransform.position = position;
	position = text_Car_Gear.rectTransform.position;
	position.x = UnityEngine.Screen.width / 2 + UnityEngine.Screen.width / 25;
	text_Car_Gear.rectTransform.position = position;
	//--
	position = text_Car_Speed.rectTransform.position;
	position.y = UnityEngine.Screen.width/25;
	text_Car_Speed.rectTransform.position = position;
	position = text_Car_Speed.rectTransform.position;
	position.x = UnityEngine.Screen.width/2;
	text_Car_Speed.rectTransform.position = position;
	//----------------------------------------------------
	Rect inset;
	//Button_Menu
	inset = Button_Menu.pixelInset;
	inset.width = UnityEngine.Screen.width / 12;
	Button_Menu.pixelInset = inset;
	inset = Button_Menu.pixelInset;
	inset.height = UnityEngine.Screen.width / 12;
	Button_Menu.pixelInset = inset;
	//Button_Forward
	inset = Button_Forward.pixelInset;
	inset.width = UnityEngine.Screen.width / 6;
	Button_Forward.pixelInset = inset;
	inset = Button_Forward.pixelInset;
	inset.height = UnityEngine.Screen.width / 6;
	Button_Forward.pixelInset = inset;
	//Button_Backward
	inset = Button_Backward.pixelInset;
	inset.width = UnityEngine.Screen.width / 6;
	Button_Backward.pixelInset = inset;
	inset = Button_Backward.pixelInset;
	inset.height = UnityEngine.Screen.width / 6;
	Button_Backward.pixelInset = inset;
	//Button_Brake
	inset = Button_Brake.pixelInset;
	inset.width = UnityEngine.Screen.width / 6;
	Button_Brake.pixelInset = inset;
	inset = Button_Brake.pixelInset;
	inset.height = UnityEngine.Screen.width / 6;
	Button_Brake.pixelInset = inset;
	//Button_Right
	inset = Button_Right.pixelInset;
	inset.width = UnityEngine.Screen.width / 6;
	Button_Right.pixelInset = inset;
	inset = Button_Right.pixelInset;
	inset.height = UnityEngine.Screen.width / 6;
	Button_Right.pixelInset = inset;
	//Button_Left
	inset = Button_Left.pixelInset;
	inset.width = UnityEngine.Screen.width / 6;
	Button_Left.pixelInset = inset;
	inset = Button_Left.pixelInset;
	inset.height = UnityEngine.Screen.width / 6;
	Button_Left.pixelInset = inset;
	//----------------------------------------------------
	//Button_Menu
	inset = Button_Menu.pixelInset;
	// At 800x480, menu sits at (10, 404), forward at (10, 153) above backward at (10, 10), brake
	// at (153, 10), and right at (657, 10).
	inset.x = UnityEngine.Screen.width / 80;
	Button_Menu.pixelInset = inset;
	inset = Button_Menu.pixelInset;
	inset.y = UnityEngine.Screen.height - UnityEngine.Screen.width / 12 - UnityEngine.Screen.width / 80;
	Button_Menu.pixelInset = inset;
	//Button_Forward
	inset = Button_Forward.pixelInset;
	inset.x = UnityEngine.Screen.width / 80;
	Button_Forward.pixelInset = inset;
	inset = Button_Forward.pixelInset;
	inset.y = UnityEngine.Screen.width / 6 + UnityEngine.Screen.width / 40;
	Button_Forward.pixelInset = inset;
	//Button_Backward
	inset = Button_Backward.pixelInset;
	inset.x = UnityEngine.Screen.width / 80;
	Button_Backward.pixelInset = inset;
	inset = Button_Backward.pixelInset;
	inset.y = UnityEngine.Screen.width / 80;
	Button_Backward.pixelInset = inset;
	//Button_Brake
	inset = Button_Brake.pixelInset;
	inset.x = UnityEngine.Screen.width / 40 + UnityEngine.Screen.width / 6;
	Button_Brake.pixelInset = inset;
	inset = Button_Brake.pixelInset;
	inset.y = UnityEngine.Screen.width / 80;
	Button_Brake.pixelInset = inset;
	//Button_Right
	inset = Button_Right.pixelInset;
	inset.x = UnityEngine.Screen.width - UnityEngine.Screen.width / 6 - UnityEngine.Screen.width / 80;
	Button_Right.pixelInset = inset;
	inset = Button_Right.pixelInset;
	inset.y = UnityEngine.Screen.width / 80;
	Button_Right.pixelInset = inset;
	//Button_Left
	inset = Button_Left.pixelInset;
	// Left sits one button width plus one gap left of right: at a width of 800, 800 - 133 - 10 -
	// 133 - 10 = 514.
	inset.x = UnityEngine.Screen.width - UnityEngine.Screen.width / 6 - UnityEngine.Screen.width / 80 - UnityEngine.Screen.width / 6 - UnityEngine.Screen.width / 80;
	Button_Left.pixelInset = inset;
	inset = Button_Left.pixelInset;
	inset.y = UnityEngine.Screen.width / 80;
	Button_Left.pixelInset = inset;
	//image_map_border
	//----------------------------------------------------
	inset = image_map_border.pixelInset;
	inset.width = UnityEngine.Screen.width / 5 - UnityEngine.Screen.width * 0.01f;
	image_map_border.pixelInset = inset;
	inset = image_map_border.pixelInset;
	inset.height = UnityEngine.Screen.height / 4;
	image_map_border.pixelInset = inset;
	inset = image_map_border.pixelInset;
	inset.x = UnityEngine.Screen.width * 0.79225f;
	image_map_border.pixelInset = inset;
	inset = image_map_border.pixelInset;
	inset.y = UnityEngine.Screen.height * 0.739f;
	image_map_border.pixelInset = inset;
	//----------------------------------------------------
}

/// <summary>
/// Runs once per rendered frame. It catches touches that fell between physics steps, enforces the
/// pause, and moves the visual wheels to match the colliders.
/// </summary>
public virtual void Update() {
	
	// A frame may have no physics step, as always while timeScale is 0: its touches are read here
	// then, so a finger that lifts in it still presses its button. OnGUI reads them too in a pause.
	if(!touchesRead) {
		DetectTouch();
	}
	touchesRead = false;
	// Reapplied every frame while paused. Resume, replay and exit therefore clear paused in the
	// same step that sets timeScale back to 1; otherwise the next Update would freeze time again.
	if(paused) {
		UnityEngine.Time.timeScale = 0;
	}
	// Position is set before spin and steer so the rotation below acts on a wheel already placed
	// on the ground.
	WheelPosition();
	// Converts rpm into degrees for this frame. At 600 rpm and a 0.02 s frame: 600 / 60 × 360 ×
	// 0.02 = 72 degrees about the local x axis.
	wheelFLTrans.Rotate(wheelFL.rpm / 60 * 360 * UnityEngine.Time.deltaTime, 0, 0);
	wheelFRTrans.Rotate(wheelFR.rpm / 60 * 360 * UnityEngine.Time.deltaTime, 0, 0);
	wheelBLTrans.Rotate(wheelBL.rpm / 60 * 360 * UnityEngine.Time.deltaTime, 0, 0);
	wheelBRTrans.Rotate(wheelBR.rpm / 60 * 360 * UnityEngine.Time.deltaTime, 0, 0);
	//steering of front wheels
	float steerFL = wheelFL.steerAngle - wheelFLTrans.localEulerAngles.z;
	Vector3 anglesFL = wheelFLTrans.localEulerAngles;
	anglesFL.y = steerFL;
	wheelFLTrans.localEulerAngles = anglesFL;
	float steerFR = wheelFR.steerAngle - wheelFRTrans.localEulerAngles.z;
	Vector3 anglesFR = wheelFRTrans.localEulerAngles;
	anglesFR.y = steerFR;
	wheelFRTrans.localEulerAngles = anglesFR;
	
}

/// <summary>
/// For each wheel, casts down from the collider centre over radius plus suspension travel. With
/// radius 0.4 and travel 0.2 the ray is 0.6 long. On a hit the visual wheel's centre is placed one
/// radius above the contact point. On a miss it hangs at the full travel below the collider.
/// </summary>
public virtual void WheelPosition() {
	RaycastHit hit = new RaycastHit();
	Vector3 wheelFLPos = new Vector3();
	if(UnityEngine.Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance)) {
		wheelFLPos = hit.point + wheelFL.transform.up * wheelFL.radius;
	}
	else {
		wheelFLPos = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;
	}
	wheelFLTrans.position = wheelFLPos;
	//
	Vector3 wheelFRPos = new Vector3();
	if(UnityEngine.Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance)) {
		wheelFRPos = hit.point + wheelFR.transform.up * wheelFR.radius;
	}
	else {
		wheelFRPos = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;
	}
	wheelFRTrans.position = wheelFRPos;
	//
	Vector3 wheelBRPos = new Vector3();
	if(UnityEngine.Physics.Raycast(wheelBR.transform.position, -wheelBR.transform.up, out hit, wheelBR.radius + wheelBR.suspensionDistance)) {
		wheelBRPos = hit.point + wheelBR.transform.up * wheelBR.radius;
	}
	else {
		wheelBRPos = wheelBR.transform.position - wheelBR.transform.up * wheelBR.suspensionDistance;
	}
	wheelBRTrans.position = wheelBRPos;
	//
	Vector3 wheelBLPos = new Vector3();
	if(UnityEngine.Physics.Raycast(wheelBL.transform.position, -wheelBL.transform.up, out hit, wheelBL.radius + wheelBL.suspensionDistance)) {
		wheelBLPos = hit.point + wheelBL.transform.up * wheelBL.radius;
	}
	else {
		wheelBLPos = wheelBL.transform.position - wheelBL.transform.up * wheelBL.suspensionDistance;
	}
	wheelBLTrans.position = wheelBLPos;
}

/// <summary>
/// Clears the brake torque on all four wheels and restores the normal rear friction at the start of
/// each step. Braking therefore lasts only as long as DetectTouch reapplies it.
/// </summary>
public virtual void Brake() {
	wheelFR.brakeTorque = 0;
	wheelFL.brakeTorque = 0;
	wheelBR.brakeTorque = 0;
	wheelBL.brakeTorque = 0;
	SetSlip(myForwardFriction, mySidewayFriction);
}

/// <summary>
/// Changes only the stiffness, and only on the rear wheels. The front wheels keep their configured
/// curves. WheelFrictionCurve is a struct, so each curve is copied, edited and assigned back.
/// </summary>
public virtual void SetSlip(float currentForwardFriction, float currentSidewayFriction) {
	WheelFrictionCurve curve;
	curve = wheelBR.forwardFriction;
	curve.stiffness = currentForwardFriction;
	wheelBR.forwardFriction = curve;
	curve = wheelBL.forwardFriction;
	curve.stiffness = currentForwardFriction;
	wheelBL.forwardFriction = curve;
	//---
	curve = wheelBR.sidewaysFriction;
	curve.stiffness = currentSidewayFriction;
	wheelBR.sidewaysFriction = curve;
	curve = wheelBL.sidewaysFriction;
	curve.stiffness = currentSidewayFriction;
	wheelBL.sidewaysFriction = curve;
	//---
}

/// <summary>
/// With neutral's enginePitch of 1 the pitch is 2. In third gear at speed 100, 100 / 189 ≈ 0.53
/// gives about 1.53.
/// </summary>
public virtual void EngineSound() {
	GetComponent<AudioSource>().pitch = 1 + enginePitch;
}

/// <summary>
/// The speedometer is drawn only while the driving controls are active, so it disappears under the
/// pause overlay.
/// </summary>
public virtual void OnGUI() {
	if(images_controller_object.activeInHierarchy) {
		// The dial is a square a quarter of the screen width, centred horizontally. At 800x480 it
		// is drawn at (300, 300), 200 pixels square.
		UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height - UnityEngine.Screen.width/4 + UnityEngine.Screen.width/40, UnityEngine.Screen.width/4, UnityEngine.Screen.width/4), sppedOMeterDial);
		// Speed maps onto a 250-degree sweep that stops at speed 215, because Lerp clamps its
		// factor to the range 0 to 1. Speed 86 gives 86 / 215 = 0.4, or 100 degrees.
		float speedRatio = this.currentSpeed / 215;
		float rotation;
		if(!(this.currentSpeed < 0)) {
			rotation = UnityEngine.Mathf.Lerp(0, 250, speedRatio);
		}
		else {
			rotation = UnityEngine.Mathf.Lerp(0, 250, -speedRatio);
		}
		// The pivot works out to the dial's centre. At 800x480, x = 800 - (400 + 100 - 200 + 100)
		// = 400 and y = 480 - 100 + 20 = 400. RotateAroundPivot turns only the pointer drawn after
		// it.
		UnityEngine.GUIUtility.RotateAroundPivot(rotation, new Vector2(UnityEngine.Screen.width - (UnityEngine.Screen.width / 2 + UnityEngine.Screen.width / 8 - UnityEngine.Screen.width/4 + UnityEngine.Screen.width / 8), UnityEngine.Screen.height - UnityEngine.Screen.width / 8 + UnityEngine.Screen.width / 40));
		UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height - UnityEngine.Screen.width / 4 + UnityEngine.Screen.width / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.width / 4), sppedOMeterPointer);
	}
	// Hides the driving controls and shows the resume, replay and exit buttons with the
	// speed_jumper image on every GUI event while paused.
	if(paused) {
		images_controller_object.SetActive(false);
		image_speed_jumper_object.SetActive(true);
		image_resume_object.SetActive(true);
		image_replay_object.SetActive(true);
		image_exit_object.SetActive(true);
		// With timeScale at 0 no FixedUpdate runs, so touches are also read here so the pause
		// buttons respond.
		DetectTouch();
	}
}

/// <summary>
/// With no touches, the car coasts and the gear is chosen from speed. Otherwise each touch is
/// checked against every button. A button only responds when its own image object (or, for driving
/// buttons, images_controller_object) is active in the hierarchy.
/// </summary>
public virtual void DetectTouch() {
	// No finger is down: the rear wheels lose drive and get a light brake of 50. Steering is not
	// touched here; it was centred when the last finger lifted.
	if(Input.touches.Length <= 0) {
		//-------------------------------------
		wheelBR.motorTorque = 0;
		wheelBL.motorTorque = 0;
		wheelBR.brakeTorque = 50;
		wheelBL.brakeTorque = 50;
		//-------------------------------------
		if(!(this.currentSpeed <= 176)) {
			//5
			text_Car_Gear.text = "5";
			enginePitch = this.currentSpeed / 220;
		}
		else if(!(this.currentSpeed <= 132)) {
			//4
			text_Car_Gear.text = "4";
			enginePitch = this.currentSpeed / 207;
		}
		else if(!(this.currentSpeed <= 88)) {
			//3
			text_Car_Gear.text = "3";
			enginePitch = this.currentSpeed / 189;
		}
		else if(!(this.currentSpeed <= 44)) {
			//2
			text_Car_Gear.text = "2";
			enginePitch = this.currentSpeed / 159;
		}
		else if(!(this.currentSpeed >= 45) && (this.currentSpeed != 0)) {
			//1
			text_Car_Gear.text = "1";
			enginePitch = this.currentSpeed / 110;
		}
		else if(this.currentSpeed == 0) {
			//neutral
			text_Car_Gear.text = "N";
			enginePitch = 1;
		}
	}
	else if(Input.touches.Length >= 1) {
		// For each on-screen button, a finger moving or resting on it shows the pressed texture.
		// Its action runs only on the Ended phase, when the finger lifts over the button.
		for(int i = 0; i < Input.touchCount; i++) {
			//------------------
			//MENU
			if(((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
				&&
				Button_Menu.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
				&&
				images_controller_object.activeInHierarchy) {
				Button_Menu.GetComponent<GUITexture>().texture = image_menu_2;
			}
			else {
				Button_Menu.GetComponent<GUITexture>().texture = image_menu_1;
			}
			//---
			if(Input.GetTouch(i).phase == TouchPhase.Ended) {
				if
				(
					Button_Menu.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					// Only the driving-controls state can pause. Setting the flag is enough,
					// because Update freezes time and OnGUI swaps the images.
					music_click.Play();
					paused = true;
				}
			}
			//-------------------
			//RESUME
			//-------------------
			if(((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
				&&
				image_resume.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
				&&
				image_resume_object.activeInHierarchy) {
				image_resume.GetComponent<GUITexture>().texture = image_resume_2;
			}
			else {
				image_resume.GetComponent<GUITexture>().texture = image_resume_1;
			}
			//---
			if(Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				if
				(
					image_resume.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					image_resume_object.activeInHierarchy) {
					// Restores the driving controls, hides the pause images, and clears both
					// timeScale and paused together so Update does not freeze time again.
					music_click.Play();
					
					images_controller_object.SetActive(true);
					image_speed_jumper_object.SetActive(false);
					image_resume_object.SetActive(false);
					image_replay_object.SetActive(false);
					image_exit_object.SetActive(false);
					UnityEngine.Time.timeScale = 1;
					paused = false;
					
				}
			}
			//NEXT
			//-------------------
			if(((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
				&&
				image_next.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
				&&
				image_next_object.activeInHierarchy) {
				image_next.GetComponent<GUITexture>().texture = image_next_2;
			}
			else {
				image_next.GetComponent<GUITexture>().texture = image_next_1;
			}
			//---
			if(Input.GetTouch(i).phase == TouchPhase.Ended) {
				if
				(
					image_next.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					image_next_object.activeInHierarchy) {
					music_click.Play();
					
					// Loads the scene whose build index follows the current one.
					Application.LoadLevel(Application.loadedLevel+1);
					
				}
			}
			//----------
			//REPLAY
			//---------
			if(((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
				&&
				image_replay.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
				&&
				image_replay_object.activeInHierarchy) {
				image_replay.GetComponent<GUITexture>().texture = image_replay_2;
			}
			else {
				image_replay.GetComponent<GUITexture>().texture = image_replay_1;
			}
			//---
			if(Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				if
				(
					image_replay.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					image_replay_object.activeInHierarchy) {
					
					music_click.Play();
					// Time.timeScale is global and is not reset by loading a scene, so it is set
					// back to 1 before reloading; otherwise the reloaded level would start frozen.
					UnityEngine.Time.timeScale = 1;
					paused = false;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			//------------
			
			//EXIT
			//------------
			if(((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
				&&
				image_exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
				&&
				image_exit_object.activeInHierarchy) {
				image_exit.GetComponent<GUITexture>().texture = image_exit_2;
			}
			else {
				image_exit.GetComponent<GUITexture>().texture = image_exit_1;
			}
			//---
			if(Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				if
				(
					image_exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					image_exit_object.activeInHierarchy) {
					
					music_click.Play();
					paused = false;
					UnityEngine.Time.timeScale = 1;
					// Leaves for the scene named "menu_start", restoring normal time first for the
					// same reason as replay.
					Application.LoadLevel("menu_start");
				}
			}
			//-----------------------------------
			if((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary)) {
				// Driving buttons respond only while a finger is held. A touch in any other phase
				// falls to the else below and centres the front wheels.
				Rect inset;
				//LEFT
				float steer = UnityEngine.Mathf.Lerp(7, 12, 1 - this.currentSpeed / 220);
				if
				(
					Button_Left.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					Button_Left.GetComponent<GUITexture>().texture = image_left_texture_02;
					inset = Button_Left.pixelInset;
					inset.width = UnityEngine.Screen.width / 6.5f;
					Button_Left.pixelInset = inset;
					inset = Button_Left.pixelInset;
					inset.height = UnityEngine.Screen.width / 6.5f;
					Button_Left.pixelInset = inset;
					inset = Button_Left.pixelInset;
					// A pressed button shrinks to width/6.5 and shifts by 4.5% of its normal size
					// so it stays roughly centred. At a width of 800 it goes from 133 to about 123
					// pixels, moved about 6 pixels right and up.
					inset.x = UnityEngine.Screen.width - UnityEngine.Screen.width/6 - UnityEngine.Screen.width/80 - UnityEngine.Screen.width/6 - UnityEngine.Screen.width/80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Left.pixelInset = inset;
					inset = Button_Left.pixelInset;
					inset.y = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Left.pixelInset = inset;
					//-
					wheelFL.steerAngle = -steer;
					wheelFR.steerAngle = -steer;
				}
				//RIGHT
				else if
				(
					Button_Right.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					Button_Right.GetComponent<GUITexture>().texture = image_right_texture_02;
					inset = Button_Right.pixelInset;
					inset.width = UnityEngine.Screen.width / 6.5f;
					Button_Right.pixelInset = inset;
					inset = Button_Right.pixelInset;
					inset.height = UnityEngine.Screen.width / 6.5f;
					Button_Right.pixelInset = inset;
					inset = Button_Right.pixelInset;
					inset.x = UnityEngine.Screen.width - UnityEngine.Screen.width/6 - UnityEngine.Screen.width/80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Right.pixelInset = inset;
					inset = Button_Right.pixelInset;
					inset.y = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Right.pixelInset = inset;
					//-
					wheelFL.steerAngle = steer;
					wheelFR.steerAngle = steer;
				}
				//FORWARD
				if
				(
					Button_Forward.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					// The forward lights dim the outer lights to 1 and keep the inner lights at 2.
					Button_Forward.GetComponent<GUITexture>().texture = image_forward_texture_02;
					back_Spot_1_Red_Light.intensity = 1;
					back_Spot_2_Red_Light.intensity = 2;
					back_Spot_3_Red_Light.intensity = 2;
					back_Spot_4_Red_Light.intensity = 1;
					inset = Button_Forward.pixelInset;
					inset.width = UnityEngine.Screen.width / 6.6f;
					Button_Forward.pixelInset = inset;
					inset = Button_Forward.pixelInset;
					inset.height = UnityEngine.Screen.width / 6.6f;
					Button_Forward.pixelInset = inset;
					inset = Button_Forward.pixelInset;
					inset.x = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Forward.pixelInset = inset;
					inset = Button_Forward.pixelInset;
					inset.y = UnityEngine.Screen.width / 6 * 1.045f + UnityEngine.Screen.width / 40;
					Button_Forward.pixelInset = inset;
					//-
					if(!(this.currentSpeed <= 176)) {
						//5
						wheelBR.motorTorque = 0.71f * maxTorque;
						wheelBL.motorTorque = 0.71f * maxTorque;
						text_Car_Gear.text = "5";
						enginePitch = this.currentSpeed / 220;
					}
					else if(!(this.currentSpeed <= 132)) {
						//4
						wheelBR.motorTorque = 1 * maxTorque;
						wheelBL.motorTorque = 1 * maxTorque;
						text_Car_Gear.text = "4";
						enginePitch = this.currentSpeed / 207;
					}
					else if(!(this.currentSpeed <= 88)) {
						//3
						wheelBR.motorTorque = 1.55f * maxTorque;
						wheelBL.motorTorque = 1.55f * maxTorque;
						text_Car_Gear.text = "3";
						enginePitch = this.currentSpeed / 189;
					}
					else if(!(this.currentSpeed <= 44)) {
						//2
						wheelBR.motorTorque = 2.22f * maxTorque;
						wheelBL.motorTorque = 2.22f * maxTorque;
						text_Car_Gear.text = "2";
						enginePitch = this.currentSpeed / 159;
					}
					else {
						//1
						text_Car_Gear.text = "1";
						// Gear 1 covers every speed up to 44, including standstill, so pulling
						// away always uses the largest multiplier, 3.11.
						wheelBR.motorTorque = 3.11f * maxTorque;
						wheelBL.motorTorque = 3.11f * maxTorque;
						enginePitch = this.currentSpeed / 110;
					}
				}
				//BACKWARD
				if
				(
					Button_Backward.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					Button_Backward.GetComponent<GUITexture>().texture = image_backward_texture_02;
					// All four tail lights go to full intensity 5 while backward is held.
					back_Spot_1_Red_Light.intensity = 5;
					back_Spot_2_Red_Light.intensity = 5;
					back_Spot_3_Red_Light.intensity = 5;
					back_Spot_4_Red_Light.intensity = 5;
					inset = Button_Backward.pixelInset;
					inset.width = UnityEngine.Screen.width / 6.5f;
					Button_Backward.pixelInset = inset;
					inset = Button_Backward.pixelInset;
					inset.height = UnityEngine.Screen.width / 6.5f;
					Button_Backward.pixelInset = inset;
					inset = Button_Backward.pixelInset;
					inset.x = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Backward.pixelInset = inset;
					inset = Button_Backward.pixelInset;
					inset.y = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Backward.pixelInset = inset;
					//---
					if(!(this.currentSpeed <= 35)) {
						wheelBR.motorTorque = 0;
						wheelBL.motorTorque = 0;
						wheelBR.brakeTorque = 5000;
						wheelBL.brakeTorque = 5000;
					}
					else if(!(this.currentSpeed <= 30)) {
						wheelBR.brakeTorque = 0;
						wheelBL.brakeTorque = 0;
						text_Car_Gear.text = "R";
						wheelBR.motorTorque = -0.25f * maxTorque;
						wheelBL.motorTorque = -0.25f * maxTorque;
						enginePitch = this.currentSpeed / 110;
					}
					else {
						wheelBR.brakeTorque = 0;
						wheelBL.brakeTorque = 0;
						text_Car_Gear.text = "R";
						// With the base maxTorque of 250, this is -1250 per rear wheel.
						wheelBR.motorTorque = -5 * maxTorque;
						wheelBL.motorTorque = -5 * maxTorque;
						enginePitch = this.currentSpeed / 110;
					}
				}
				//BRAKE_BOTH
				if
				(
					Button_Brake.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)
					&&
					images_controller_object.activeInHierarchy) {
					Button_Brake.GetComponent<GUITexture>().texture = image_brake_texture_02;
					inset = Button_Brake.pixelInset;
					inset.width = UnityEngine.Screen.width / 6.5f;
					Button_Brake.pixelInset = inset;
					inset = Button_Brake.pixelInset;
					inset.height = UnityEngine.Screen.width / 6.5f;
					Button_Brake.pixelInset = inset;
					inset = Button_Brake.pixelInset;
					inset.x = UnityEngine.Screen.width / 40 + UnityEngine.Screen.width / 6 * 1.045f;
					Button_Brake.pixelInset = inset;
					inset = Button_Brake.pixelInset;
					inset.y = UnityEngine.Screen.width / 80 + UnityEngine.Screen.width / 6 * 0.045f;
					Button_Brake.pixelInset = inset;
					//-
					wheelFR.brakeTorque = 1000;
					wheelFL.brakeTorque = 1000;
					wheelBR.brakeTorque = 1000;
					wheelBL.brakeTorque = 1000;
					// Lowers the rear grip to 0.1 forward and 0.05 sideways. Brake puts the normal
					// values back on the next step once the button is released.
					SetSlip(slipForwardFriction, slipSidewayFriction);
					wheelBR.motorTorque = 0;
					wheelBL.motorTorque = 0;
					back_Spot_1_Red_Light.intensity = 5;
					back_Spot_2_Red_Light.intensity = 5;
					back_Spot_3_Red_Light.intensity = 5;
					back_Spot_4_Red_Light.intensity = 5;
				}
			}
			else {
				// A finger that lifts or has just landed centres the front wheels.
				wheelFL.steerAngle = 0;
				wheelFR.steerAngle = 0;
			}
		}
	}
}

/// <summary>
/// Refreshes the on-screen total every physics step from the stored value under "score_stored". A
/// missing key shows 0.
/// </summary>
public virtual void Score() {
	Int_Add_Score += 1;
	//--------------------------------
	Text_All_Score.text = "SCORE: " + UnityEngine.PlayerPrefs.GetInt("score_stored").ToString();
}

/// <summary>
/// Plays the crash sound only for collisions while speed is above 35, so slow bumps stay silent.
/// </summary>
public virtual void OnCollisionEnter() {
	if(!(this.currentSpeed <= 35)) {
		music_car_crash.Play();
	}
}
}
