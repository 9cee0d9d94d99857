using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Player controller: reads WASD and mouse input each frame and turns it into turning, running,
/// double jumps, drop-down and pulse firing, and also handles respawn and lives.
/// </summary>
public class MCMain : MonoBehaviour
{
    /// <summary>
    /// Kept in step with idleSprite by Turn; Update uses it to pick the Direction passed to Jump,
    /// DropDown and Fire.
    /// </summary>
    public bool isRight = true; //Is the Main_Character facing right?
    public bool isFiring;       //Is the MainCharater Currently in the act of firing?
    public bool isAlive = true; //Is the character alive?
    /// <summary>
    /// Set by Fire and never cleared in this class, so once one pulse exists Fire returns at once
    /// until something else resets it.
    /// </summary>
    public bool PulseRunning;   //Is the Pulse running?
    /// <summary>
    /// Starts true, so the first run right starts the run-right animation; Update sets it back to
    /// true on every D release.
    /// </summary>
    public bool FirstRunCycle = true;  //Is this the first loop of Run()?

    public int RightAngle = 3;  //Rotational value used to declare what angle the character's gun should be at based on direction.
    public int LeftAngle;       //Rotational value used to declare what angle the character's gun should be at based on direction.
    public int DefaultPlatforms = 5;    //How many platforms the character starts with.
    public List<Sprite> idleSprite = new List<Sprite>();    //List of idle animation sprites.
    public int JumpLimit;       //Variable used for Jump Limitation Resetting.
    /// <summary>
    /// Not a limit but a counter for the air jump: 1 means the second jump is still available, 0
    /// means it is spent. Jump sets it back to 1 whenever the character is grounded.
    /// </summary>
    public int maxAmountOfJumps = 1;    //Maximum amount of jumps MC can preform.
    public int lives = 3;       //How many times the character can die before becoming ineligible for progression.

    public float jumpForce = 3f;    //Force added in the Jump Method.
    public float runForce = 1f;     //Force added in the Run Method.
    public float resetX = -9.398f;  //Where the MC resets to when he dies.
    public float resetY = 1.81f;    //Where the MC also resets to when he dies.

    public string publicFireType;   //Public variable used to store the Fire type when needed.

    public GameObject MC;           //Defines the MC package.
    public GameObject GameManager;  //Defines the GameManager package.
    public GameObject PulseObj;     //Defines the Pulse package.

    Rigidbody2D rigidBody;          //Creating the variable used to assign the Rigidbody2D Component.
    Animator animator;              //Creating the variable used to assign the Animator Component.
    SpriteRenderer SpriteDisplay;   //Creating the variable used to assign the SpriteRenderer Component.
    BoxCollider2D CollisionBox;     //Creating the variable used to assign the BoxCollider2D Component.

    public Sprite PulseBlueImg;     //Declaring a variable to store the Blue Pulse Sprite.
    public Sprite PulseOrangeImg;   //Declare a variable to store the Orange Pulse Sprite

    /// <summary>
    /// Direction is matched by exact string; anything other than "Right" is treated as left.
    /// idleSprite needs at least two entries: index 0 faces right, index 1 faces left.
    /// </summary>
    private void Turn(string Direction) //Method used to turn the character left or right.
    {
        if (Direction == "Right")
        {
            GetComponent<SpriteRenderer>().sprite = idleSprite[0];
            isRight = true;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = idleSprite[1];
            isRight = false;
        }
    }

    /// <summary>
    /// Double jump: a grounded jump refills the air jump, and one more impulse is allowed while
    /// airborne. Example: ground jump leaves the counter at 1, air jump drops it to 0, further
    /// presses only log until the character lands.
    /// </summary>
    private void Jump(string Direction) //Method used to jump.
    {
        Debug.Log("Jump Method Triggered.");
        if (Direction == "Right" & isRight == false)
        {
            Turn("Right");
        }
        else if (Direction == "Left" & isRight == true)
        {
            Turn("Left");
        }

        // Grounded means vertical speed is exactly 0, which is also briefly true at the top of a
        // jump arc, so a jump there counts as a first jump and restores the air jump.
        if (testIsGrounded() == true)
        {
            Debug.Log("First Jump Triggered");
            maxAmountOfJumps = 1;
            rigidBody.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);   // Add an instantaneous upward force, as strong as jumpForce.
        }

        else if (maxAmountOfJumps == 1)
        {
            Debug.Log("Second Jump Triggered");
            maxAmountOfJumps --;
            rigidBody.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);               // Add an instantaneous upward force, as strong as jumpForce.
        }

        else
        {
            Debug.Log("Parameters failed.");
            return;
        }
    }

    /// <summary>
    /// Sets velocity directly instead of adding force, so speed never builds past runForce; the
    /// vertical component is kept so falling and jumping are not interrupted.
    /// </summary>
    private void Run(string Direction) //Method for running at continous horizonal velocity.
    {
        if (Direction == "Right")
        {
            if (isRight == false)
                {
                    Turn("Right");
                }
            if (FirstRunCycle == true)
            {
                // Needs an MCAnimationController on the same object.
                GetComponent<MCAnimationController>().StartRunRight();
                FirstRunCycle = false;
            }
            if (rigidBody.velocity.x < runForce) //If the character is not moving fast enough, set the value that it needs to reach to runForce.
                rigidBody.velocity = new Vector2(runForce, rigidBody.velocity.y); //Apply force towards given direction.
        }

        //Same code mirrored for the left-direction key 'a'.
        else if (Direction == "Left")
        {
            if (isRight == true)
            {
                Turn("Left");
            }
            // Compares the signed x velocity against runForce, so while moving left (negative x)
            // this is always true and the left velocity is re-set every frame.
            if (rigidBody.velocity.x < runForce)
            rigidBody.velocity = new Vector2(-runForce, rigidBody.velocity.y);
        }
    }

    /// <summary>
    /// Only turns the character when grounded; airborne calls do nothing.
    /// </summary>
    private void DropDown(string Direction) //Lateral Down-ward form of collision-jumping.
    {
        Debug.Log("Jump Method Triggered.");

        if (testIsGrounded() == true)
        {
            if (Direction == "Right" & isRight == false)
            {
                Turn("Right");
            }
            else if (Direction == "Left" & isRight == true)
            {
                Turn("Left");
            }

            Debug.Log("Stand-in for dropdown command");
        }

        else
        {
            return;
        }
    }

    /// <summary>
    /// Builds one pulse GameObject at runtime with sprite, trigger collider, gravity-free rigidbody
    /// and PulseCollide. Only one pulse may exist at a time, guarded by PulseRunning.
    /// </summary>
    private void Fire(string FireType, string Direction) //Method for fire pulse.
    {
        if (PulseRunning == true)
        {
            return;
        }

        if (FireType == "Blue")
        {
            // Recorded before the direction branch so publicFireType is set even on the left
            // branch.
            publicFireType = "Blue"; // Tell that global/public variable, that the current Fire is Blue.

            if (Direction == "Right")
            {
                PulseRunning = true; // As Pulse is running, set PulseRunning to true, so Pulses may not be spammed.

                Debug.Log("Script begun for Right Facing Blue Fire!");

                Debug.LogError("Stand-in For Animation Start");

                Debug.LogError("Stand-in For Wait");

                GameObject MCPulse = new GameObject("Pulse"); // Construction of Pulse Object
                Debug.Log("Pulse Created."); // Debug.Log debugging Text
                PulseObj = MCPulse; // Assignment of Pulse, so GameManager knows what Pulse is
                // Both PulseObj and the PlatformCreation reference point at the newest pulse, so
                // only the latest one is tracked.
                GameManager.GetComponent<PlatformCreation>().Pulse = PulseObj; // Setting the Public GameObject Pulse, for scripts that need to make sure Pulses do not collide with the MC

                // Aim angle in degrees from the character's screen position to the mouse. Example:
                // mouse straight above gives atan2(dy, 0) = 90, pointing the pulse up.
                Vector3 difference = Input.mousePosition - Camera.main.WorldToScreenPoint(transform.localPosition);
                Vector2 direction = new Vector2(difference.x, difference.y);
                float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
                MCPulse.transform.rotation = Quaternion.Euler(0.0f, 0.0f, angle);
                Debug.Log("Base Pulse Rotation and Position Set.");

                // Spawns the pulse 0.32 units right and 0.32 units up from MC, whatever the aim
                // angle.
                MCPulse.transform.position = new Vector3(MC.transform.position.x + 0.32f, MC.transform.position.y + 0.32f);
                Debug.Log("Position Adjusted"); 

                SpriteRenderer PulseRenderer = MCPulse.AddComponent<SpriteRenderer>();
                PulseRenderer.sprite = PulseBlueImg;
                PulseRenderer.sortingOrder = 1;
                Debug.Log("Pulse SpriteRenderer Set Up");

                BoxCollider2D PulseBoxCollider = MCPulse.AddComponent<BoxCollider2D>();
                // The collider is sized from the character's current sprite, not the pulse sprite.
                PulseBoxCollider.size = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size;
                PulseBoxCollider.isTrigger = true;
                Debug.Log("Pulse Box Collider Set Up.");

                Rigidbody2D PulseRigidbody = MCPulse.AddComponent<Rigidbody2D>();
                PulseRigidbody.gravityScale = 0;
                float PulseForce = 120f;
                Debug.Log("Pulse RigidBody Set Up");
                // Force is applied once, with the default force mode, along the pulse's aimed
                // rotation.
                PulseRigidbody.AddForce(MCPulse.transform.right * PulseForce); // Push the Pulse along its own 'right' direction, toward the mouse.
                Debug.Log("Force added to Pulse:" + PulseForce);

                // PulseCollide's fields are filled in right after AddComponent, so nothing in
                // PulseCollide that runs on add can rely on them.
                MCPulse.AddComponent<PulseCollide>(); // SMT style collision and communication
                Debug.Log("PulseCollide Added. Go To PulseCollide.cs for futher EG code.");

                MCPulse.GetComponent<PulseCollide>().GameManager = GameManager;
                MCPulse.GetComponent<PulseCollide>().Pulse = MCPulse;
                MCPulse.GetComponent<PulseCollide>().MC = MC;
            }

            else
            {
                PulseRunning = true; 

                Debug.Log("Script begun for Left Facing Blue Fire!");

                Debug.LogError("Stand-in For Animation Start");

                Debug.LogError("Stand-in For Wait");

                GameObject MCPulse = new GameObject("Pulse");

                Debug.Log("Pulse Created.");

                PulseObj = MCPulse;

                GameManager.GetComponent<PlatformCreation>().Pulse = PulseObj;

                MCPulse.transform.position = MC.transform.position;

                Debug.LogError("Standin For Pulse Rotation Setting (Quatorian)");

                Debug.Log("Base Pulse Rotation and Position Set.");

                MCPulse.transform.position = new Vector3(MC.transform.position.x + 0.32f, MC.transform.position.y + 0.32f);

                Debug.Log("Position Adjusted");

                SpriteRenderer PulseRenderer = MCPulse.AddComponent<SpriteRenderer>();

                PulseRenderer.sprite = PulseBlueImg;
                PulseRenderer.sortingOrder = 1;

                Debug.Log("Pulse SpriteRenderer Set Up");

                BoxCollider2D PulseBoxCollider = MCPulse.AddComponent<BoxCollider2D>();
                PulseBoxCollider.size = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size;
                PulseBoxCollider.isTrigger = true;

                Debug.Log("Pulse Box Collider Set Up.");

                Rigidbody2D PulseRigidbody = MCPulse.AddComponent<Rigidbody2D>();
                PulseRigidbody.gravityScale = 0;
                float PulseForce = 20f;
                Debug.Log("Pulse RigidBody Set Up");
                PulseRigidbody.AddForce(transform.up * PulseForce); 
                Debug.Log("Force added to Pulse:" + PulseForce);

                MCPulse.AddComponent<PulseCollide>(); // SMT style collision and communication
                Debug.Log("PulseCollide Added. Go To PulseCollide.cs for futher EG code.");

                MCPulse.GetComponent<PulseCollide>().GameManager = GameManager;
                MCPulse.GetComponent<PulseCollide>().Pulse = MCPulse;
                MCPulse.GetComponent<PulseCollide>().MC = MC;
            }
        }

        else if (FireType == "Orange")
        {
            publicFireType = "Orange";

            if (Direction == "Right")
            {
                PulseRunning = true;

                Debug.Log("Script begun for Right Facing Orange Fire!");

                Debug.LogError("Stand-in For Animation Start");

                Debug.LogError("Stand-in For Wait");

                GameObject MCPulse = new GameObject("Pulse");

                Debug.Log("Pulse Created.");

                PulseObj = MCPulse;

                GameManager.GetComponent<PlatformCreation>().Pulse = PulseObj;

                MCPulse.transform.position = MC.transform.position;

                Debug.LogError("Standin For Pulse Rotation Setting (Quatorian)");

                Debug.Log("Base Pulse Rotation and Position Set.");

                MCPulse.transform.position = new Vector3(MC.transform.position.x + 0.32f, MC.transform.position.y + 0.32f);

                Debug.Log("Position Adjusted");

                SpriteRenderer PulseRenderer = MCPulse.AddComponent<SpriteRenderer>();
                PulseRenderer.sprite = PulseOrangeImg;
                PulseRenderer.sortingOrder = 1;
                Debug.Log("Pulse SpriteRenderer Set Up");

                BoxCollider2D PulseBoxCollider = MCPulse.AddComponent<BoxCollider2D>();
                PulseBoxCollider.size = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size;
                PulseBoxCollider.isTrigger = true;
                Debug.Log("Pulse Box Collider Set Up.");

                Rigidbody2D PulseRigidbody = MCPulse.AddComponent<Rigidbody2D>();
                PulseRigidbody.gravityScale = 0;
                float PulseForce = 20f;
                Debug.Log("Pulse RigidBody Set Up");
                PulseRigidbody.AddForce(transform.right * PulseForce); 
                Debug.Log("Force added to Pulse:" + PulseForce);

                MCPulse.AddComponent<PulseCollide>(); // SMT style collision and communication
                Debug.Log("PulseCollide Added. Go To PulseCollide.cs for futher EG code.");

                MCPulse.GetComponent<PulseCollide>().GameManager = GameManager;
                MCPulse.GetComponent<PulseCollide>().Pulse = MCPulse;
                MCPulse.GetComponent<PulseCollide>().MC = MC;
            }

            else
            {
                PulseRunning = true; 

                Debug.Log("Script begun for Left Facing Orange Fire!");

                Debug.LogError("Stand-in For Animation Start");

                Debug.LogError("Stand-in For Wait");

                GameObject MCPulse = new GameObject("Pulse");

                Debug.Log("Pulse Created.");

                PulseObj = MCPulse;

                GameManager.GetComponent<PlatformCreation>().Pulse = PulseObj;

                MCPulse.transform.position = MC.transform.position;

                Debug.LogError("Standin For Pulse Rotation Setting (Quatorian)");

                Debug.Log("Base Pulse Rotation and Position Set.");

                MCPulse.transform.position = new Vector3(MC.transform.position.x + 0.32f, MC.transform.position.y + 0.32f);

                Debug.Log("Position Adjusted");

                SpriteRenderer PulseRenderer = MCPulse.AddComponent<SpriteRenderer>();
                PulseRenderer.sprite = PulseOrangeImg;
                PulseRenderer.sortingOrder = 1;

                Debug.Log("Pulse SpriteRenderer Set Up");

                BoxCollider2D PulseBoxCollider = MCPulse.AddComponent<BoxCollider2D>();
                PulseBoxCollider.size = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size;
                PulseBoxCollider.isTrigger = true;

                Debug.Log("Pulse Box Collider Set Up.");

                Rigidbody2D PulseRigidbody = MCPulse.AddComponent<Rigidbody2D>();
                PulseRigidbody.gravityScale = 0;
                float PulseForce = 20f;
                Debug.Log("Pulse RigidBody Set Up");
                PulseRigidbody.AddForce(transform.up * PulseForce); 
                Debug.Log("Force added to Pulse:" + PulseForce);

                MCPulse.AddComponent<PulseCollide>(); // SMT style collision and communication
                Debug.Log("PulseCollide Added. Go To PulseCollide.cs for futher EG code.");

                MCPulse.GetComponent<PulseCollide>().GameManager = GameManager;
                MCPulse.GetComponent<PulseCollide>().Pulse = MCPulse;
                MCPulse.GetComponent<PulseCollide>().MC = MC;
            }
        }

        else
        {
            Debug.LogError("Error! FireType Not Declared or Not Blue/Orange");
            return;
        }
    }

    /// <summary>
    /// True only when vertical velocity is exactly 0.
    /// </summary>
    private bool testIsGrounded() //Check for if the character is falling vertically.
    {
        if (rigidBody.velocity.y == 0f)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    // Two Re-Spawning Methods:
    // 1. FloorDeath subtracts a life and moves the character back to the reset point.
    // 2. CrystalDeath is for when the player touches a crystal and needs to be struck dead.

    public void FloorDeath() //Generic Re-spawn method that subtracts lives and moves the character to the location of the control of reset indicated by the Unity Editor.
    {
        if (CheatData.NoDeath)
        {
            return;
        }
        isAlive = false;
        lives--;
        // resetX and resetY are the respawn point; the z position becomes 0 through the Vector2
        // conversion.
        transform.position = new Vector2(resetX, resetY);
    }

    public void CrystalDeath() // ^
    {
        if (CheatData.NoDeath)
        {
            return;
        }
        isAlive = false;
        lives--;
        transform.position = new Vector2(resetX, resetY);
    }

    /// <summary>
    /// GameManager and MC must be assigned in the editor before Awake runs, otherwise the first
    /// line throws.
    /// </summary>
    private void Awake() //Called before the application starts, used to gather package communications.
    {
        GameManager.GetComponent<PlatformCreation>().MC = MC;

        rigidBody = GetComponent<Rigidbody2D>(); //Assigns the Rigidbody2D Component.
        animator = GetComponent<Animator>();     //Assigns the Animator Component.
        SpriteDisplay = GetComponent<SpriteRenderer>();
        CollisionBox = GetComponent<BoxCollider2D>();

        // Resources.Load returns null if no "BluePulse" asset exists under a Resources folder,
        // leaving pulses without a sprite.
        PulseBlueImg = Resources.Load<Sprite>("BluePulse"); //Assigns Sprite to Variable.
        PulseOrangeImg = Resources.Load<Sprite>("OrangePulse");

        Debug.Log("Resources Gathered Succesfully");
    }

    private void Start() //Used to catch / translate package communications into the engine.
    {
        if (CheatData.ZeroGMode)
        {
            MC.GetComponent<Rigidbody2D>().gravityScale = 0; 

        }

        // Lives are set high instead of making the counter stop, so deaths still subtract.
        if (CheatData.UnlimitedLives)
        {
            lives = 9999;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //The "read-in" control flow reader and time-frame assigner. (Detecting for Input)
        if (Input.GetKeyUp(KeyCode.W)) //For Jumping...
        {
            // Two separate ifs, but isRight cannot change between them, so exactly one branch
            // runs.
            if (isRight)
            {
                Jump("Right");
            }
            if (isRight == false)
            {
                Jump("Left");
            }
        }

        if (Input.GetKey(KeyCode.A)) //For running left...
        {
            Run("Left");
        }

        if (Input.GetKeyUp(KeyCode.S)) //For DropDown...
        {
            if (isRight == true)
            {
                DropDown("Right");
            }
            if (isRight == false)
            {
                DropDown("Left");
            }
        }

        if (Input.GetKey(KeyCode.D)) //For running right...
        {
            Run("Right");
        }

        if (Input.GetMouseButtonDown(0)) //Blue Fire
        {
            if (isRight)
            {
                Fire("Blue", "Right");
            }
            if (isRight == false)
            {
                Fire("Blue", "Left");
            }
        }

        if (Input.GetMouseButtonDown(1)) //Orange Fire
        {
            if (isRight)
            {
                Fire("Orange", "Right");
            }
            if (isRight == false)
            {
                Fire("Orange", "Left");
            }
        }

        if (Input.GetKeyUp(KeyCode.D))
        {
            FirstRunCycle = true;
        }
    }
}
