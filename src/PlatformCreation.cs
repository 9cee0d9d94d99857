/*
 * Adds a row of blue platform pieces beside the platform a pulse struck. PulseCollide sets its
 * platformHit and then calls CreatePlatform with a fire type and a side; only Blue with Right
 * builds pieces, and unknown strings log errors.
 */
using UnityEngine;

public class PlatformCreation : MonoBehaviour
{

    public GameObject PlatformHit;
    public GameObject Pulse;
    public GameObject MC;
    public Sprite BluePlatImg;

    public bool PlatformSafe = true;
    /// <summary>
    /// Shared by every call and never refilled, so once it reaches zero, later calls place nothing.
    /// </summary>
    public int PlatformsLeft = 5;

    void Start()
    {
        // Loads a Sprite named BluePlatform from a Resources folder, replacing any value set in
        // the inspector.
        BluePlatImg = Resources.Load<Sprite>("BluePlatform");
    }

    public void CreatePlatform(string FireType, string SideHit)
    {
        // Read back from the pulse, so PulseCollide must set platformHit before it calls this.
        PlatformHit = Pulse.GetComponent<PulseCollide>().platformHit;
        if (FireType == "Blue")
        {
            if (SideHit == "Right")
            {
                Vector3 LastPiece = PlatformHit.transform.position;
                // The condition stores PlatformsLeft != 0 in PlatformSafe and loops while it
                // holds; with five pieces left and a struck x of 2.0, pieces land at 1.36, 0.72,
                // 0.08, -0.56 and -1.20.
                while ((PlatformSafe = PlatformsLeft != 0) == true)
                {

                    GameObject EGPlatform = new GameObject("EG Platform");
                    EGPlatform.transform.position = PlatformHit.transform.position;
                    EGPlatform.transform.position = new Vector3(LastPiece.x - 0.64f, LastPiece.y, LastPiece.z);
                    // The next piece chains further left from this one; the struck platform stays.
                    LastPiece = EGPlatform.transform.position;
                    EGPlatform.AddComponent<SpriteRenderer>();
                    EGPlatform.AddComponent<BoxCollider2D>();
                    EGPlatform.GetComponent<SpriteRenderer>().sprite = BluePlatImg;
                    EGPlatform.GetComponent<SpriteRenderer>().sortingOrder = 1;
                    Vector2 EGSize = EGPlatform.GetComponent<SpriteRenderer>().sprite.bounds.size;
                    EGPlatform.GetComponent<BoxCollider2D>().size = EGSize;

                    PlatformsLeft = PlatformsLeft - 1;
                    PlatformSafe = false;
                }
            }


            else if (SideHit == "Left")
            {

            }

            else if (SideHit == "Top")
            {

            }

            else if (SideHit == "Bottom")
            {

            }
            else
            {
                Debug.LogError("Error! Unhandled Exception in SideHit string, valid string not present. SideHit: " + SideHit);
            }

        }

        else if (FireType == "Orange")
        {

        }
        else
        {
            Debug.LogError("Error! Unhandled exception in FireType Declaration: FireType not 'Blue' or 'Orange'. FireType Is" + FireType);
        }
    }
}
