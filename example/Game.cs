// The engine's part, done here because the engine is not on this machine: it puts each scene
// together as the engine would from the scene file, runs the frame loop, and stands in for the
// touch screen and the physics engine. The program and the tests both drive the game through it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Each Game holds only the current scene's objects and materials. Time, Input, Screen,
    /// PlayerPrefs, Application and GUI are static, so a second Game shares them and its
    /// constructor resets them for both.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// The constructor copies this into Application.levels, so LoadLevel(int) picks a name from
        /// here. Load sets Application.loadedLevel to a scene's index here, or to -1 for a name not
        /// listed.
        /// </summary>
        public static readonly string[] BuildOrder =
        {
            "menu_start", "menu_garage", "menu_map", "menu_video",
            "level_01", "level_02", "level_03", "level_04", "level_05", "level_06"
        };

        /// <summary>
        /// Load hides these right after building any "level_" scene and before Start runs, so a
        /// script's Start can show them again. Names the scene never made are skipped, because Find
        /// gives null for them.
        /// </summary>
        private static readonly string[] HiddenInLevels =
        {
            "image_speed_jumper", "image_you_won", "image_resume", "image_next", "image_replay", "image_exit", "text_add_score_jump"
        };

        /// <summary>
        /// Load applies this to every scene that does not start with "level_", not only menu_start.
        /// </summary>
        private static readonly string[] HiddenInStart = { "image_about_text", "image_close" };

        private readonly TextWriter output;
        /// <summary>
        /// Keyed by Key(name), so the fields "Car", "car" and "car_object" all share one object.
        /// </summary>
        private readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        /// <summary>
        /// Keyed by the exact field name, without Key's lowercasing, unlike objects.
        /// </summary>
        private readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();
        /// <summary>
        /// Fingers that Press left down, or null when none are down; Lift ends them.
        /// </summary>
        private Vector2[] pressed;
        /// <summary>Steps a second; the engine's physics steps come 50 times a second whatever this is.</summary>
        private readonly int frameRate;
        /// <summary>
        /// Counts only the steps taken while timeScale is not 0. Step uses it to place FixedUpdate
        /// calls evenly over frames.
        /// </summary>
        private long frames;

        /// <summary>A fresh start of the game: nothing saved, time running, no finger down.</summary>
        public Game(int width, int height, TextWriter output, int frameRate = 50)
        {
            // This is process-wide and makes printing and parsing use '.' as the decimal sign on
            // any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            this.output = output;
            this.frameRate = frameRate;
            Screen.width = width;
            Screen.height = height;
            Time.timeScale = 1;
            Input.touches = new Touch[0];
            // PlayerPrefs is static, so without this a Game made after another would see the
            // earlier one's saves.
            PlayerPrefs.DeleteAll();
            Application.levels = BuildOrder;
            Application.levelToLoad = null;
            Application.quitting = false;
        }

        public string Scene => Application.loadedLevelName;

        /// <summary>
        /// Gives null rather than throwing for an unknown name. Because of Key, "Car_Object" finds
        /// the object made for "car".
        /// </summary>
        public GameObject Find(string name) => objects.GetValueOrDefault(Key(name));

        /// <summary>
        /// Throws KeyNotFoundException for a name no script field declared, and the match is
        /// case-sensitive.
        /// </summary>
        public Material FindMaterial(string name) => materials[name];

        /// <summary>
        /// For example, "Button_Play_Object" gives "button_play", and "car" stays "car".
        /// </summary>
        private static string Key(string field)
        {
            string name = field.ToLowerInvariant();
            return name.EndsWith("_object") ? name.Substring(0, name.Length - "_object".Length) : name;
        }

        /// <summary>Replaces the scene with a new one and starts its scripts.</summary>
        public void Load(string scene)
        {
            // Clearing both dictionaries means Scripts(), Show and Find see only the new scene
            // from here on.
            objects.Clear();
            materials.Clear();
            Application.loadedLevel = Array.IndexOf(BuildOrder, scene);
            Application.loadedLevelName = scene;
            // A non-level scene needs a type named "script_" plus the scene name in the scripts'
            // assembly. If there is none, GetType gives null and AddComponent throws.
            bool level = scene.StartsWith("level_");
            if (level)
            {
                // The car is made and placed before any Fill, because Fill places WheelCollider
                // fields relative to Find("car"). Filling first would throw.
                GameObject car = Named("car");
                car.transform.position = new Vector3(0, 0.5f, 0);
                car.AddComponent<Rigidbody>();
                car.AddComponent<AudioSource>();
                Fill(car.AddComponent<Script_Main>());
                GameObject camera = Named("camera");
                camera.transform.position = new Vector3(0, 1.9f, -3.4f);
                camera.AddComponent<Camera>();
                Fill(camera.AddComponent<CarCamera>());
                Fill(Named("destroy_timer").AddComponent<DestroyTimerScript>());
            }
            else
                Fill(Named(scene).AddComponent(typeof(Script_Main).Assembly.GetType("script_" + scene)));
            foreach (string name in level ? HiddenInLevels : HiddenInStart)
                Find(name)?.SetActive(false);
            // Printed before Start, so anything Start writes follows the scene line.
            output.WriteLine("scene " + scene);
            // Scripts() is a copied list, so a component added during some Start gets no Start
            // call in this loop.
            foreach (Component script in Scripts())
                Call(script, "Start");
        }

        /// <summary>The object of that name, made on first use with the component its scripts look up on it.</summary>
        private GameObject Named(string field)
        {
            string key = Key(field);
            if (objects.TryGetValue(key, out GameObject found))
                return found;
            // The key's length drops "_object" but keeps the field's case: "Car_Object" becomes an
            // object named "Car".
            GameObject made = new GameObject(field.Substring(0, key.Length));
            objects[key] = made;
            // Only these prefixes get an extra component; any other object has just its Transform.
            if (key.StartsWith("image_") || key.StartsWith("button_"))
                made.AddComponent<GUITexture>();
            else if (key.StartsWith("text_"))
                made.AddComponent<Text>();
            else if (key.StartsWith("music_"))
                made.AddComponent<AudioSource>();
            else if (key.StartsWith("back_spot_"))
                made.AddComponent<Light>();
            return made;
        }

        /// <summary>Fills the script's public fields as the engine fills them from the scene.</summary>
        private void Fill(Component script)
        {
            // Only public instance fields are set. Fields of other types keep their initialisers.
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, Named(field.Name));
                else if (field.FieldType == typeof(Transform))
                    field.SetValue(script, Named(field.Name).transform);
                else if (field.FieldType == typeof(Texture2D))
                    field.SetValue(script, new Texture2D { name = field.Name });
                else if (field.FieldType == typeof(Material))
                {
                    // Scripts share a material through equal field names, so a colour one script
                    // sets shows in Show and in FindMaterial.
                    if (!materials.ContainsKey(field.Name))
                        materials[field.Name] = new Material { name = field.Name };
                    field.SetValue(script, materials[field.Name]);
                }
                else if (field.FieldType == typeof(WheelCollider))
                {
                    // A wheel of the car, just above the ground: front wheels ahead, left ones to the left.
                    GameObject wheel = Named(field.Name);
                    // For example, with the car at (0, 0.5, 0), "WheelFL" lands at (-0.8, 0.6,
                    // 1.3) and "WheelRR" at (0.8, 0.6, -1.3). Any "F" anywhere in the name counts
                    // as front.
                    Vector3 place = new Vector3(field.Name.EndsWith("L") ? -0.8f : 0.8f, 0.1f, field.Name.Contains("F") ? 1.3f : -1.3f);
                    wheel.transform.position = Find("car").transform.position + place;
                    field.SetValue(script, wheel.AddComponent<WheelCollider>());
                }
            }
        }

        /// <summary>
        /// ToList takes a snapshot, so scripts may add or destroy objects while Send or Load walks
        /// it. MonoBehaviour subclasses all match.
        /// </summary>
        private IEnumerable<Component> Scripts() =>
            objects.Values.SelectMany(o => o.GetComponents(typeof(MonoBehaviour))).ToList();

        private static void Call(Component script, string message)
        {
            // Only a parameterless overload is found. Private methods declared on a base class are
            // not returned by reflection, and a missing method gives null, so the message is
            // skipped.
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            // With DoNotWrapExceptions, a script's exception reaches the caller as thrown, so
            // Program's FormatException and IndexOutOfRangeException handler also catches those
            // from scripts.
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private void Send(string message)
        {
            foreach (Component script in Scripts())
            {
                // Destroyed objects stay in the dictionary until the end of Step but get no more
                // messages in this step.
                if (!script.gameObject.activeInHierarchy || script.gameObject.destroyed)
                    continue;
                // Reset before each script, so one script's RotateAroundPivot does not turn what
                // the next script draws.
                if (message == "OnGUI")
                    GUI.angle = 0;
                Call(script, message);
            }
        }

        /// <summary>
        /// One frame with these fingers down: FixedUpdate for each 1/50 s that the frame brings the
        /// running time past, so none or several at other frame rates; then destroyed objects go and
        /// an asked-for scene loads.
        /// </summary>
        public void Step(params Touch[] touches)
        {
            Input.touches = touches;
            // FixedUpdate sees the fixed 0.02 s scaled by timeScale, which is 0 while paused.
            Time.deltaTime = 0.02f * Time.timeScale;
            if (Time.timeScale != 0)
            {
                // Integer division spreads the 50 calls a second: at 30 frames a second, frames 0,
                // 1 and 2 run 1, 2 and 2 calls (steps 0, 1–2 and 3–4). At 100, frame 0 runs none
                // and frame 1 runs one. Other timeScale values do not change the count.
                for (long step = frames * 50 / frameRate; step < (frames + 1) * 50 / frameRate; step++)
                    Send("FixedUpdate");
                frames++;
            }
            // Update sees the real frame length scaled: 0.02 s at 50 frames a second with
            // timeScale 1.
            Time.deltaTime = Time.timeScale / frameRate;
            Send("Update");
            Send("LateUpdate");
            // Cleared before OnGUI, so Show lists only this step's drawing.
            GUI.drawn.Clear();
            Send("OnGUI");
            // Copied first, because removing from a dictionary while enumerating it throws.
            foreach (var destroyed in objects.Where(pair => pair.Value.destroyed).ToList())
                objects.Remove(destroyed.Key);
            // The load waits for the end of the step, so this step ran entirely in the old scene.
            // The new scene's Start still runs inside this call.
            if (Application.levelToLoad != null)
            {
                string scene = Application.levelToLoad;
                Application.levelToLoad = null;
                Load(scene);
            }
        }

        /// <summary>
        /// Only the given phase is produced; a press begins with Stationary, never Began.
        /// </summary>
        private static Touch[] Fingers(TouchPhase phase, Vector2[] points) =>
            points.Select(point => new Touch { position = point, phase = phase }).ToArray();

        /// <summary>The fingers held still for that many steps, then lifted in one step.</summary>
        public void Hold(int steps, params Vector2[] points)
        {
            // Hold takes steps + 1 steps, the last one lifting. With 0 steps it is a single Ended
            // step at the points.
            Press(steps, points);
            Lift();
        }

        /// <summary>The fingers held still for that many steps, left down until the next command that steps.</summary>
        public void Press(int steps, params Vector2[] points)
        {
            // Any fingers still down from an earlier Press end first, in one extra step.
            Lift();
            for (int i = 0; i < steps; i++)
                Step(Fingers(TouchPhase.Stationary, points));
            // Recorded after stepping, so the Lift above ended only the earlier fingers.
            pressed = points;
        }

        /// <summary>The pressed fingers, if any, lifted where they are in one step.</summary>
        private void Lift()
        {
            // A step is taken only when fingers are down, so Lift with none down does nothing.
            if (pressed != null)
                Step(Fingers(TouchPhase.Ended, pressed));
            pressed = null;
        }

        /// <summary>
        /// Takes two steps: one Stationary and one Ended.
        /// </summary>
        public void Tap(float x, float y) => Hold(1, new Vector2(x, y));

        private IEnumerable<WheelCollider> Wheels() =>
            objects.Values.Select(o => o.GetComponent<WheelCollider>()).Where(wheel => wheel != null);

        /// <summary>Places the car, and its wheels with it.</summary>
        public void PlaceCar(Vector3 position)
        {
            Transform car = Find("car").transform;
            foreach (WheelCollider wheel in Wheels())
                wheel.transform.position = wheel.transform.position + (position - car.position);
            car.position = position;
        }

        /// <summary>Carries out one command line of the program.</summary>
        public void Command(string line)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            // Only these three commands are guarded. "rpm" in a menu just finds no wheels.
            if (Find("car") == null && (words[0] == "car" || words[0] == "velocity" || words[0] == "crash"))
            {
                output.WriteLine("no car in this scene");
                return;
            }
            // Every argument is parsed first, so one non-number throws FormatException before
            // anything happens. A missing argument throws IndexOutOfRangeException when read;
            // Program reports both.
            float[] n = words.Skip(1).Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
            switch (words[0])
            {
                case "tap":
                    Tap(n[0], n[1]);
                    break;
                case "hold":
                case "press":
                    // "hold 10 100 200 300 400" gives n = [10, 100, 200, 300, 400] and (5 - 1) / 2
                    // = 2 fingers, at (100, 200) and (300, 400). An odd trailing number is
                    // dropped, and "hold 5" steps with no fingers.
                    Vector2[] points = Enumerable.Range(0, (n.Length - 1) / 2).Select(i => new Vector2(n[1 + 2 * i], n[2 + 2 * i])).ToArray();
                    if (words[0] == "hold")
                        Hold((int)n[0], points);
                    else
                        Press((int)n[0], points);
                    break;
                case "step":
                    // Because i < n, "step 2.5" takes 3 steps, all with no fingers down.
                    Lift();
                    for (int i = 0; i < n[0]; i++)
                        Step();
                    break;
                case "car":
                    PlaceCar(new Vector3(n[0], n[1], n[2]));
                    break;
                case "velocity":
                    // Sets the car's Rigidbody velocity, which keeps that value until something
                    // changes it.
                    Find("car").GetComponent<Rigidbody>().velocity = new Vector3(n[0], n[1], n[2]);
                    break;
                case "rpm":
                    // Every wheel in the scene gets the same rpm.
                    foreach (WheelCollider wheel in Wheels())
                        wheel.rpm = n[0];
                    break;
                case "crash":
                    // Call finds only a parameterless OnCollisionEnter, so a script whose method
                    // takes an argument gets nothing.
                    foreach (Component script in Find("car").GetComponents(typeof(MonoBehaviour)))
                        Call(script, "OnCollisionEnter");
                    break;
                case "show":
                    Show();
                    break;
                default:
                    // Any unknown word prints this list and changes nothing.
                    output.WriteLine("commands: tap X Y | hold N X Y [X Y ...] | press N X Y [X Y ...] | step N | car X Y Z | velocity X Y Z | rpm R | crash | show");
                    break;
            }
        }

        /// <summary>
        /// At most two decimals, with trailing zeros dropped: 0.5 gives "0.5", 2 gives "2" and
        /// 1.234 gives "1.23".
        /// </summary>
        private static string F(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        private static string F(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";

        private static string F(Rect r) => $"({F(r.x)}, {F(r.y)}, {F(r.width)}, {F(r.height)})";

        /// <summary>
        /// Channels are printed on a 0–255 scale: white (1, 1, 1, 1) prints (255, 255, 255, 255).
        /// </summary>
        private static string F(Color c) => $"({F(c.r * 255)}, {F(c.g * 255)}, {F(c.b * 255)}, {F(c.a * 255)})";

        /// <summary>
        /// A missing texture prints as "none".
        /// </summary>
        private static string F(Texture texture) => texture?.name ?? "none";

        /// <summary>Prints what the scene shows.</summary>
        public void Show()
        {
            output.WriteLine($"scene {Scene}, time scale {F(Time.timeScale)}");
            output.WriteLine("saved: " + string.Join(", ", PlayerPrefs.all.Select(pair => pair.Key + "=" + pair.Value)));
            foreach (GameObject o in objects.Values)
            {
                List<string> parts = new List<string>();
                // Transform has no case below, so it adds nothing to the line.
                foreach (Component c in o.GetComponents(typeof(Component)))
                {
                    switch (c)
                    {
                        case MonoBehaviour script: parts.Add(script.GetType().Name); break;
                        case GUITexture g: parts.Add($"texture {F(g.texture)} inset {F(g.pixelInset)}"); break;
                        case Text t: parts.Add($"text \"{t.text}\""); break;
                        case Light l: parts.Add($"intensity {F(l.intensity)}"); break;
                        case AudioSource a: parts.Add($"{(a.isPlaying ? "played" : "not played")}, volume {F(a.volume)}, pitch {F(a.pitch)}"); break;
                        case WheelCollider w: parts.Add($"motor {F(w.motorTorque)}, brake {F(w.brakeTorque)}, steer {F(w.steerAngle)}, stiffness {F(w.forwardFriction.stiffness)}/{F(w.sidewaysFriction.stiffness)}"); break;
                        case Camera cam: parts.Add($"field of view {F(cam.fieldOfView)}"); break;
                        case Rigidbody r: parts.Add($"velocity {F(r.velocity)}"); break;
                    }
                }
                // Objects with nothing else to print, and those that move (camera, car and
                // wheels), also get their place and turn.
                if (parts.Count == 0 || o.GetComponent<Camera>() != null || o.GetComponent<Rigidbody>() != null || o.GetComponent<WheelCollider>() != null)
                    parts.Add($"at {F(o.transform.position)}, turned {F(o.transform.eulerAngles)}");
                // "hidden" is as wide as "shown ", so the names line up.
                output.WriteLine($"{(o.activeInHierarchy ? "shown " : "hidden")} {o.name}: {string.Join("; ", parts)}");
            }
            foreach (Material m in materials.Values)
                output.WriteLine($"material {m.name}: colour {F(m.color)}, texture {F(m.mainTexture)}");
            // Lists the textures drawn in the last step's OnGUI, in the order they were drawn.
            foreach (var drawing in GUI.drawn)
                output.WriteLine($"drawn {F(drawing.image)} at {F(drawing.position)}, turned {F(drawing.angle)}");
        }
    }
}
