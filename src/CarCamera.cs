/*
 * Drives a chase camera behind a car and, per level, turns airborne moments into slow-motion jump
 * bonuses and a win screen. FixedUpdate reads the car's Rigidbody velocity and position and sets
 * several things: the target yaw in rotationVector, the height offset, Time.timeScale, the field
 * of view, and the PlayerPrefs score and level. LateUpdate then eases the camera toward that yaw
 * and height and points it at the car. The two methods share state only through rotationVector and
 * height. A jump bonus is held in int_add_score and added to "score_stored" once the car is back
 * in a grounded band.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CarCamera : MonoBehaviour
{
	public float distance = 3.4f;	
	/// <summary>
	/// Vertical offset above the car. FixedUpdate overwrites it with 1.4 on the ground and with 5,
	/// 8 or 12 during jumps, so in a listed level the inspector value lasts only until the first
	/// physics step.
	/// </summary>
	public float height = 1.4f;		
	/// <summary>
	/// Used as a per-second lerp factor: at 3 with a 0.02 second frame, each LateUpdate closes 6%
	/// of the remaining yaw gap.
	/// </summary>
	public float rotationDamping = 3.0f;	
	public float heightDamping = 2.0f;		
	/// <summary>
	/// Multiplies the speed-based widening of the field of view in FixedUpdate.
	/// </summary>
	public float zoomRacio = 6;	
	
	public GameObject images_controller;

	public GameObject image_you_won_object;

	public GameObject image_next_object;
	public GameObject image_replay_object;
	public GameObject image_exit_object;

	public GameObject text_add_score_jump_object;
	private Text text_add_score_jump ;
	/// <summary>
	/// Pending jump bonus, set while airborne, then banked into "score_stored" and cleared in the
	/// first grounded step.
	/// </summary>
	private int int_add_score;
	
	
	int int_score_old;
	int int_score_new;
	
	/// <summary>
	/// Saved level as read once at Start; unlocking a level later in the same scene does not update
	/// it.
	/// </summary>
	int int_level;
	
	public Transform car;			
	/// <summary>
	/// Recomputed every FixedUpdate, so an inspector value is overwritten.
	/// </summary>
	public float extraSpeed ;		//speed above 30, which widens the view further

	public float DefaultFOV = 60;
	/// <summary>
	/// Only y is used: FixedUpdate writes the yaw it wants and LateUpdate eases toward it.
	/// </summary>
	private Vector3 rotationVector;

	// Use this for initialization
	public void Start ()
	{
		// Caches the Text once; the bonus label is rewritten through it while airborne.
		text_add_score_jump = (Text) text_add_score_jump_object.GetComponent(typeof(Text));
		int_level = PlayerPrefs.GetInt("int_level");
		
	}
	
	// Update is called once per frame
	public void LateUpdate ()
	{
 		
 		float wantedRotationAngle = rotationVector.y;
		float wantedHeight = car.position.y + height;
		
		float currentRotationAngle = this.transform.eulerAngles.y;
		float currentHeight = this.transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the car
		this.transform.position = car.position;
		// Backs the camera off along the damped yaw rather than the car's own heading, so quick
		// turns swing the camera gradually.
		this.transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		this.transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the car
		this.transform.LookAt(car);
	}
	
	/// <summary>
	/// Runs in physics steps, which Unity processes before the frame's LateUpdate. It picks yaw,
	/// height and time scale from the car's motion and position, then resizes the field of view
	/// from its speed.
	/// </summary>
	public void FixedUpdate () 
	{

        // Converting velocity into the car's local frame makes z the forward speed whatever the
        // heading.
        Vector3 localVelocity = car.transform.InverseTransformDirection (car.GetComponent<Rigidbody>().velocity);
 
        // The -0.5 margin keeps tiny backward drift from flipping the camera. While reversing, all
        // level checks below are skipped for this step.
        if (localVelocity.z < -0.5f) {//has the car just switched direction so the camera is behind the car?

            this.rotationVector.y = car.eulerAngles.y + 180; //correct the camera so it's the correct way round but facing the cars direction.
        }
        else
        {

        	// The else below binds to the height test, so it runs only in level_01 while the car
        	// is at or below y 5.
        	if (Application.loadedLevelName == "level_01")
        		if (car.position.y > 5)
        		{
        			// Only the SetInt under the next if depends on int_level; the four image
        			// toggles run whenever the car is in this box and high enough.
        			if (car.position.z > -3 &&
        				car.position.z < 25 &&
        				car.position.x > -155 &&
        				car.position.x < -140)
        			{
        				// Raises the saved level, never lowers it.
        				if (int_level<2) 
						PlayerPrefs.SetInt("int_level", 2);
						
						images_controller.SetActive(false);
						image_you_won_object.SetActive(true);
						image_next_object.SetActive(true);
						image_replay_object.SetActive(true);
						image_exit_object.SetActive(true);
        			}
        			
        			// Each airborne step swings the camera 120 degrees off the heading, slows time
        			// to a quarter and lifts the camera to show the jump.
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 8;
					
					// Assigned rather than added each airborne step, so one jump counts once
					// however many steps it lasts.
					int_add_score = 1000;
					text_add_score_jump.text = "+" + int_add_score;
					text_add_score_jump_object.SetActive(true);
        		}
        	else
        	{
        		this.rotationVector.y = car.eulerAngles.y;
				height = 1.4f;
				Time.timeScale = 1;
				
				// Banking example: a stored 500 plus a pending 1000 gives 1500. int_add_score then
				// goes to 0, so later grounded steps add nothing.
				int_score_old = PlayerPrefs.GetInt("score_stored");
				
				int_score_new = int_score_old + int_add_score;
				
				PlayerPrefs.SetInt("score_stored", int_score_new);
				
				text_add_score_jump_object.SetActive(false);
				int_add_score =0 ;
				
				
        	}
        	
        	// Same pattern as level_01, with a threshold of y above 8, a different win box and a
        	// 2000 bonus.
        	if (Application.loadedLevelName == "level_02")
        		if (car.position.y > 8)
        		{
        			if (car.position.z > -165 &&
        				car.position.z < -140 &&
        				car.position.x > -165 &&
        				car.position.x < -135)
        			{
        				
        				if (int_level<3) 
						PlayerPrefs.SetInt("int_level", 3);
						
						images_controller.SetActive(false);
						image_you_won_object.SetActive(true);
						image_next_object.SetActive(true);
						image_replay_object.SetActive(true);
						image_exit_object.SetActive(true);
        			}
        			
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 8;
					
					int_add_score = 2000;
					text_add_score_jump.text = "+" + int_add_score;
					text_add_score_jump_object.SetActive(true);
        		}
        	else
        	{
        		this.rotationVector.y = car.eulerAngles.y;
				height = 1.4f;
				Time.timeScale = 1;
				
				int_score_old = PlayerPrefs.GetInt("score_stored");
				
				int_score_new = int_score_old + int_add_score;
				
				PlayerPrefs.SetInt("score_stored", int_score_new);
				
				text_add_score_jump_object.SetActive(false);
				int_add_score =0 ;
				
				
        	}
        	
        	if (Application.loadedLevelName == "level_03")
        	{
        		// This band slows time and raises the camera but neither sets nor banks a bonus.
        		// Heights from 15 to 25 fall through to the grounded branch.
        		if (car.position.y > 8 &&  car.position.y < 15)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		else
        		if (car.position.y > 25 )
        		{
	        		
	        		if (car.position.z > 165 &&
	        			car.position.z < 170 &&
	        			car.position.x > -10 &&
	        			car.position.x < 10)
	        			{
	        				if (int_level<4) 
							PlayerPrefs.SetInt("int_level", 4);
							
							images_controller.SetActive(false);
							image_you_won_object.SetActive(true);
							image_next_object.SetActive(true);
							image_replay_object.SetActive(true);
							image_exit_object.SetActive(true);
	        			}
	        		
	        		this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 5;
	
					int_add_score = 3000;
					text_add_score_jump.text = "+" + int_add_score;
					text_add_score_jump_object.SetActive(true);
        		}
        		
        		else
	        	{
	        		this.rotationVector.y = car.eulerAngles.y;
					height = 1.4f;
					Time.timeScale = 1;
					
					int_score_old = PlayerPrefs.GetInt("score_stored");
					
					int_score_new = int_score_old + int_add_score;
					
					PlayerPrefs.SetInt("score_stored", int_score_new);
					
					text_add_score_jump_object.SetActive(false);
					int_add_score =0 ;
					
					
	        	}
	        	
        		
        	}	
        	if (Application.loadedLevelName == "level_04")
        	{
        		// Same layered scheme as level_03: the band from 30 to 50 is a plain slow-motion
        		// jump, and above 55 is a bonus jump worth 4000.
        		if (car.position.y > 30 &&  car.position.y < 50)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		else
        		if (car.position.y > 55 )
        		{
	        		
	        		if (car.position.z > 145 &&
	        			car.position.z < 160 &&
	        			car.position.x > 130 &&
	        			car.position.x < 160)
	        			{
	        				
	        				if (int_level<5) 
							PlayerPrefs.SetInt("int_level", 5);
							
							images_controller.SetActive(false);
							image_you_won_object.SetActive(true);
							image_next_object.SetActive(true);
							image_replay_object.SetActive(true);
							image_exit_object.SetActive(true);
	        			}
	        		
	        		this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 8;
	
					int_add_score = 4000;
					text_add_score_jump.text = "+" + int_add_score;
					text_add_score_jump_object.SetActive(true);
        		}
        		
        		else
	        	{
	        		this.rotationVector.y = car.eulerAngles.y;
					height = 1.4f;
					Time.timeScale = 1;
					
					int_score_old = PlayerPrefs.GetInt("score_stored");
					
					int_score_new = int_score_old + int_add_score;
					
					PlayerPrefs.SetInt("score_stored", int_score_new);
					
					text_add_score_jump_object.SetActive(false);
					int_add_score =0 ;
					
					
	        	}
	        	
        		
        	}
			if (Application.loadedLevelName == "level_05")
        	{
        		// Four separate slow-motion bands. Heights in the gaps, such as 14.5 to 15.5, take
        		// the grounded branch and bank any pending bonus.
        		if (car.position.y > 5 &&  car.position.y < 14.5f)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		else if (car.position.y > 15.5f &&  car.position.y < 25)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		else if (car.position.y > 30.5f &&  car.position.y < 40)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		else if (car.position.y > 45.5f &&  car.position.y < 55)
        		{
        			this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 12;
        		}
        		
        		else
        		if (car.position.y > 60 )
        		{
	        		
	        		if (car.position.z > 125 &&
	        			car.position.z < 150 &&
	        			car.position.x > -155 &&
	        			car.position.x < -130)
	        			{
	        				
	        				if (int_level<6) 
							PlayerPrefs.SetInt("int_level", 6);
							
							images_controller.SetActive(false);
							image_you_won_object.SetActive(true);
							image_next_object.SetActive(true);
							image_replay_object.SetActive(true);
							image_exit_object.SetActive(true);
	        			}
	        		
	        		this.rotationVector.y = car.eulerAngles.y + 120;
					Time.timeScale = 0.25f;
					height = 8;
	
					int_add_score = 5000;
					text_add_score_jump.text = "+" + int_add_score;
					text_add_score_jump_object.SetActive(true);
        		}
        		
        		else
	        	{
	        		this.rotationVector.y = car.eulerAngles.y;
					height = 1.4f;
					Time.timeScale = 1;
					
					int_score_old = PlayerPrefs.GetInt("score_stored");
					
					int_score_new = int_score_old + int_add_score;
					
					PlayerPrefs.SetInt("score_stored", int_score_new);
					
					text_add_score_jump_object.SetActive(false);
					int_add_score =0 ;
					
					
	        	}
	        	
        		
        	}
        	
        	// Only resets yaw, height and time scale; there are no jumps, bonuses or win check
        	// here.
        	if (Application.loadedLevelName == "level_06")
        	{
				this.rotationVector.y = car.eulerAngles.y;
				height = 1.4f;
				Time.timeScale = 1;

        		
        	}
        
        	
        }

        // FOV is 0.6 times the speed, so the value 18 is reached at 30 units per second. extraSpeed
        // is the speed above 30.
        float FOV = 0.6f*(car.GetComponent<Rigidbody>().velocity.magnitude);
		// Negative below speed 30.
		extraSpeed = car.GetComponent<Rigidbody>().velocity.magnitude - 30;
		
		// Inside FixedUpdate, Time.deltaTime is the fixed step length. At speed 20, FOV is 12, and
		// with zoomRacio 6 and a 0.02 step, 144*6*0.02 = 17.28, so the view becomes 77.28.
		if (FOV < 18)
		{
			GetComponent<Camera>().fieldOfView = DefaultFOV + FOV*FOV*zoomRacio*Time.deltaTime ;
		}
		
		else if (FOV > 18)
		{
			
			// Above speed 30 the step term is constant: at speed 40, 10 + 60 + 325*6*0.02 = 109.
			// At exactly speed 30 neither branch runs, so the previous view is kept.
			GetComponent<Camera>().fieldOfView = extraSpeed + DefaultFOV + 325*zoomRacio*Time.deltaTime ;
		}

	}
	

}
