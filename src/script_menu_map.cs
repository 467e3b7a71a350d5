/*
 * Drives a level-select screen with six map tiles and a back button drawn as GUITextures. Start
 * reads the saved progress count from PlayerPrefs, caches each tile's GUITexture and gives tiles
 * up to that count their unlocked look. FixedUpdate spins one object and lays the tiles out in a
 * three-by-two grid sized to the screen. Update hands each frame's touches to DetectTouch, which
 * swaps textures to show presses and loads the chosen scene when a finger lifts over an unlocked
 * tile or the back button. Both later paths use the GUITextures cached in Start, which Unity runs
 * before the first Update or FixedUpdate.
 */
using System;
using UnityEngine;

[Serializable]
public class script_menu_map : MonoBehaviour
{
	/// <summary>
	/// Turned about its vertical axis in FixedUpdate; the class uses it for nothing else.
	/// </summary>
	public GameObject rotate_object_1;
	/// <summary>
	/// Each *_object field must carry a GUITexture component, because Start caches it and the
	/// layout and touch code read it on every step.
	/// </summary>
	public GameObject image_back_object;
	public GameObject image_map_01_object;
	public GameObject image_map_02_object;
	public GameObject image_map_03_object;
	public GameObject image_map_04_object;
	public GameObject image_map_05_object;
	public GameObject image_map_06_object;
	/// <summary>
	/// Idle and pressed looks of the back button, chosen in DetectTouch.
	/// </summary>
	public Texture2D image_back_1;
	public Texture2D image_back_2;
	/// <summary>
	/// Tile textures follow one suffix scheme in DetectTouch: _1 locked and idle, _2 locked and
	/// pressed, _3 unlocked and idle, _4 unlocked and pressed. Tile 01 has only _3 and _4, and the
	/// code never gives it a locked look.
	/// </summary>
	public Texture2D image_map_01_3;
	public Texture2D image_map_01_4;
	public Texture2D image_map_02_1;
	public Texture2D image_map_02_2;
	public Texture2D image_map_02_3;
	public Texture2D image_map_02_4;
	public Texture2D image_map_03_1;
	public Texture2D image_map_03_2;
	public Texture2D image_map_03_3;
	public Texture2D image_map_03_4;
	public Texture2D image_map_04_1;
	public Texture2D image_map_04_2;
	public Texture2D image_map_04_3;
	public Texture2D image_map_04_4;
	public Texture2D image_map_05_1;
	public Texture2D image_map_05_2;
	public Texture2D image_map_05_3;
	public Texture2D image_map_05_4;
	public Texture2D image_map_06_1;
	public Texture2D image_map_06_2;
	public Texture2D image_map_06_3;
	public Texture2D image_map_06_4;
	/// <summary>
	/// Cached in Start from the matching *_object fields, then read on every physics step and every
	/// frame with touches.
	/// </summary>
	private GUITexture image_back;
	private GUITexture image_map_01;
	private GUITexture image_map_02;
	private GUITexture image_map_03;
	private GUITexture image_map_04;
	private GUITexture image_map_05;
	private GUITexture image_map_06;
	/// <summary>
	/// Count of unlocked tiles: tile n can be entered only when int_level &gt;= n. It is read once
	/// in Start, so a value saved while this screen is open is not seen here.
	/// </summary>
	private int int_level;

	public virtual void Start()
	{
		// On first run, store 1 so tile 01 is playable and later reads find the key.
		if (!PlayerPrefs.HasKey("int_level"))
		{
			PlayerPrefs.SetInt("int_level", 1);
			int_level = 1;
		}
		else
			int_level = PlayerPrefs.GetInt("int_level");
		this.image_back = this.image_back_object.GetComponent<GUITexture>();
		this.image_map_01 = this.image_map_01_object.GetComponent<GUITexture>();
		this.image_map_02 = this.image_map_02_object.GetComponent<GUITexture>();
		this.image_map_03 = this.image_map_03_object.GetComponent<GUITexture>();
		this.image_map_04 = this.image_map_04_object.GetComponent<GUITexture>();
		this.image_map_05 = this.image_map_05_object.GetComponent<GUITexture>();
		this.image_map_06 = this.image_map_06_object.GetComponent<GUITexture>();
		// Gives every unlocked tile its unlocked idle texture. Locked tiles keep the texture set
		// in the scene until the first touch, when DetectTouch gives them _1. Example: int_level 3
		// sets tiles 01 to 03 and leaves 04 to 06 untouched. Values not matched by 2 to 6 reach
		// the last branch, which sets tile 01 only.
		if (int_level == 6)
		{
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
			this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
			this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_3;
			this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_3;
			this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_3;
			this.image_map_06.GetComponent<GUITexture>().texture = image_map_06_3;
		}
		else if (int_level == 5)
		{
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
			this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
			this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_3;
			this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_3;
			this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_3;
		}
		else if (int_level == 4)
		{
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
			this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
			this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_3;
			this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_3;
		}
		else if (int_level == 3)
		{
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
			this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
			this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_3;
		}
		else if (int_level == 2)
		{
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
			this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
		}
		else
			this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
	}

	/// <summary>
	/// Touches are read every frame, since a frame in which a finger lifts may have no physics step.
	/// </summary>
	public virtual void Update()
	{
		this.DetectTouch();
	}

	/// <summary>
	/// Runs at the physics rate and handles only the spin and the layout; touches are read in
	/// Update.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this turns 10 degrees per
		// second of game time whatever the physics rate.
		this.rotate_object_1.transform.Rotate(Vector3.up * Time.deltaTime * 10f);
		// Rect is a struct and pixelInset returns a copy, so every change is read into inset,
		// edited, then written back; assigning pixelInset.width directly would not compile. The
		// layout is redone on each physics step, so a change of resolution or orientation is
		// picked up while the screen is open.
		Rect inset;
		// Screens wider than 1000 px get fixed sizes, back button 500 by 100 and tiles 200 by 200;
		// narrower screens scale everything from Screen.width in the else branch.
		if (Screen.width > 1000)
		{
			inset = this.image_back.pixelInset;
			inset.width = 500;
			this.image_back.pixelInset = inset;
			inset = this.image_back.pixelInset;
			inset.height = 100;
			this.image_back.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			inset.width = 200;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			inset.height = 200;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.width = 200;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.height = 200;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.width = 200;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.height = 200;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.width = 200;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.height = 200;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.width = 200;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.height = 200;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.width = 200;
			this.image_map_06.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.height = 200;
			this.image_map_06.pixelInset = inset;
			inset = this.image_back.pixelInset;
			// Centers the back button horizontally: width 1200 gives x 350.
			inset.x = (Screen.width - 500) / 2;
			this.image_back.pixelInset = inset;
			inset = this.image_back.pixelInset;
			inset.y = 0;
			this.image_back.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			// The three columns share the leftover width W - 600 as four equal gaps. Width 1200
			// leaves 600 and a gap of 150, so x is 150, 500 and 850, and the right tile ends at
			// 1050, 150 from the edge. Screen sizes are ints, so the division truncates before the
			// result is stored as a float.
			inset.x = (Screen.width - 600) / 4;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			// The rows split the leftover height H - 400: the top row ends a quarter of it below
			// the top edge. Height 800 puts the top row at 500 to 700 and the bottom row at 200 to
			// 400, leaving 100 px between the rows and 100 px above.
			inset.y = (Screen.height - 400) * 3 / 4 + 200;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.x = (Screen.width - 600) / 2 + 200;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.y = (Screen.height - 400) * 3 / 4 + 200;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.x = (Screen.width - 600) * 3 / 4 + 400;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.y = (Screen.height - 400) * 3 / 4 + 200;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.x = (Screen.width - 600) / 4;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			// The bottom row starts half the leftover height up, so the gap under it is twice the
			// one between the rows.
			inset.y = (Screen.height - 400) / 2;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.x = (Screen.width - 600) / 2 + 200;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.y = (Screen.height - 400) / 2;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.x = (Screen.width - 600) * 3 / 4 + 400;
			this.image_map_06.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.y = (Screen.height - 400) / 2;
			this.image_map_06.pixelInset = inset;
		}
		else
		{
			inset = this.image_back.pixelInset;
			// Narrow branch: sizes follow the width only, with tiles W/5 square and the back
			// button W/2 by W/10, centered at x W/4.
			inset.width = Screen.width / 2;
			this.image_back.pixelInset = inset;
			inset = this.image_back.pixelInset;
			inset.height = Screen.width / 10;
			this.image_back.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.width = Screen.width / 5;
			this.image_map_06.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.height = Screen.width / 5;
			this.image_map_06.pixelInset = inset;
			inset = this.image_back.pixelInset;
			inset.x = Screen.width / 4;
			this.image_back.pixelInset = inset;
			inset = this.image_back.pixelInset;
			inset.y = 0;
			this.image_back.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			// Columns at W/10, 2W/5 and 7W/10 leave W/10 gaps at both edges and between tiles;
			// width 800 gives 160 px tiles at x 80, 320 and 560.
			inset.x = Screen.width * 1 / 10;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_01.pixelInset;
			// Same row rule as the wide branch, with 2W/5 as the combined height of both rows.
			// Width 800 and height 1280 leave 960, so the top row starts at 720 + 160 = 880 and
			// the bottom row at 480.
			inset.y = (Screen.height - Screen.width * 2 / 5) * 3 / 4 + Screen.width * 1 / 5;
			this.image_map_01.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.x = Screen.width * 2 / 5;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_02.pixelInset;
			inset.y = (Screen.height - Screen.width * 2 / 5) * 3 / 4 + Screen.width * 1 / 5;
			this.image_map_02.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.x = Screen.width * 7 / 10;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_03.pixelInset;
			inset.y = (Screen.height - Screen.width * 2 / 5) * 3 / 4 + Screen.width * 1 / 5;
			this.image_map_03.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.x = Screen.width * 1 / 10;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_04.pixelInset;
			inset.y = (Screen.height - Screen.width * 2 / 5) / 2;
			this.image_map_04.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.x = Screen.width * 2 / 5;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_05.pixelInset;
			inset.y = (Screen.height - Screen.width * 2 / 5) / 2;
			this.image_map_05.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.x = Screen.width * 7 / 10;
			this.image_map_06.pixelInset = inset;
			inset = this.image_map_06.pixelInset;
			inset.y = (Screen.height - Screen.width * 2 / 5) / 2;
			this.image_map_06.pixelInset = inset;
		}
	}

	public virtual void DetectTouch()
	{
		// With no touches nothing is repainted, so textures keep their last state; the frame in
		// which a finger lifts is the one that restores the idle looks.
		if (Input.touches.Length <= 0)
			return;
		if (Input.touches.Length >= 1)
		{
			// Every touch repaints every tile, so with several fingers the last touch in the list
			// decides each tile's look; a press shown for an earlier finger is overwritten unless
			// the later finger is on the same tile.
			for (int c = 0; c < Input.touchCount; c++)
			{
				// A touch in its Began phase counts as not pressing, so the pressed look first
				// appears on the frame after contact.
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_01.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 1)
					this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_4;
				else
					this.image_map_01.GetComponent<GUITexture>().texture = image_map_01_3;
				// A scene loads only on release, and only when the finger ends over the tile, so
				// sliding off a tile before lifting cancels the choice. The loop keeps running
				// after a load call.
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_01.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 1)
						Application.LoadLevel("level_01");
				// Four cases for each tile that can be locked: pressed and unlocked _4, pressed
				// and locked _2, idle and unlocked _3, idle and locked _1. With int_level 2, a
				// finger held on tile 03 shows _2, and lifting it loads nothing.
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_02.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 2)
					this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_4;
				else if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_02.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level < 2)
					this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_2;
				else if (int_level >= 2)
					this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_3;
				else
					this.image_map_02.GetComponent<GUITexture>().texture = image_map_02_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_02.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 2)
						Application.LoadLevel("level_02");
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_03.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 3)
					this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_4;
				else if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_03.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level < 3)
					this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_2;
				else if (int_level >= 3)
					this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_3;
				else
					this.image_map_03.GetComponent<GUITexture>().texture = image_map_03_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_03.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 3)
						Application.LoadLevel("level_03");
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_04.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 4)
					this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_4;
				else if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_04.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level < 4)
					this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_2;
				else if (int_level >= 4)
					this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_3;
				else
					this.image_map_04.GetComponent<GUITexture>().texture = image_map_04_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_04.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 4)
						Application.LoadLevel("level_04");
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_05.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 5)
					this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_4;
				else if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_05.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level < 5)
					this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_2;
				else if (int_level >= 5)
					this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_3;
				else
					this.image_map_05.GetComponent<GUITexture>().texture = image_map_05_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_05.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 5)
						Application.LoadLevel("level_05");
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_06.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 6)
					this.image_map_06.GetComponent<GUITexture>().texture = image_map_06_4;
				else if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_map_06.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level < 6)
					this.image_map_06.GetComponent<GUITexture>().texture = image_map_06_2;
				else if (int_level >= 6)
					this.image_map_06.GetComponent<GUITexture>().texture = image_map_06_3;
				else
					this.image_map_06.GetComponent<GUITexture>().texture = image_map_06_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_map_06.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position) && int_level >= 6)
						Application.LoadLevel("level_06");
				// The back button has no lock check: its pressed look follows any held touch over
				// it, and release over it loads menu_garage.
				if ((Input.GetTouch(c).phase == TouchPhase.Stationary || Input.GetTouch(c).phase == TouchPhase.Moved) && this.image_back.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position))
					this.image_back.GetComponent<GUITexture>().texture = image_back_2;
				else
					this.image_back.GetComponent<GUITexture>().texture = image_back_1;
				if (Input.GetTouch(c).phase == TouchPhase.Ended)
					if (this.image_back.GetComponent<GUITexture>().HitTest(Input.GetTouch(c).position))
						Application.LoadLevel("menu_garage");
			}
		}
	}
}
