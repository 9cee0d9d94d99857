/*
 * Switches the crystal's rigidbody from kinematic to physics-driven when the detection trigger
 * calls Detected.
 */
using UnityEngine;

public class HandShakeCrystal : MonoBehaviour
{

    public Rigidbody2D crystalRigidBody;

    public void Detected()
    {
        Debug.Log("Detection Handshake Succesful! Waking Up RigidBody2D...");
        crystalRigidBody.isKinematic = false;
        Debug.Log("RigidBody2D Woken (Crystal Object)");
    }

}
