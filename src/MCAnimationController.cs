/*
 * StartRunRight makes 'Run Right No Gun' the Animation's default clip and plays it; Start and
 * Update are empty.
 */
using UnityEngine;

public class MCAnimationController : MonoBehaviour
{
    public Animation AnimationMC;

    public void StartRunRight()
    {
        AnimationMC.clip = AnimationMC.GetClip("Run Right No Gun");
        Debug.Log("SelectedClip Succesfully");
        AnimationMC.Play("Run Right No Gun");
    }


    void Start()
    {
    }

    void Update()
    {
    }

}
