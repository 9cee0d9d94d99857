/*
 * Crumbles a platform after the player enters its trigger: the sprite renderer is removed and the
 * animation plays, 0.66 s later the collider is removed, and 0.33 s after that Me is destroyed.
 * Two coroutines chain these steps through ClipDone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlatformCrumble : MonoBehaviour
{
    public SpriteRenderer SpriteRenderer;
    public Animation Clip;
    public BoxCollider2D Collider;
    /// <summary>
    /// Despawn destroys Me rather than gameObject, so the object removed is whatever is assigned
    /// here.
    /// </summary>
    public GameObject Me;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D (Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Debug.Log("Player Collided with Crumbling Platform");
            Destroy(SpriteRenderer);
            Debug.Log("Sprite Renderer Destroyed");
            Clip.Play();
            Debug.Log("Animation Clip Playing");
            StartCoroutine(WaitForEndOfClip());
        }

    }

    public void ClipDone() 
    {
        Destroy(Collider);
        Debug.Log("Collider Destroyed");
        // This wait counts from collider removal, so Me is destroyed about 0.99 s after contact.
        StartCoroutine(DespawnTime());

    }

    IEnumerator WaitForEndOfClip()
    {
        yield return new WaitForSeconds(0.66f);
        Debug.Log("0.66 Second Interval Elapsed");
        ClipDone();
    }

    IEnumerator DespawnTime()
    {
        yield return new WaitForSeconds(0.33f);
        Debug.Log("0.33 Second Interval Elapsed");
        Despawn();
    }

    public void Despawn()
    {
        Debug.Log("Destroying Myself");
        Destroy(Me);
    }


}
