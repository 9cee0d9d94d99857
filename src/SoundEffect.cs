/*
 * Loads a Resources clip at Start; PlayCoin puts it on the assigned AudioSource and plays it.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour
{
    public AudioClip CoinSound;
    public AudioSource Sound;

    private void Start()
    {
        CoinSound = Resources.Load<AudioClip> ("TempSound");
    }

    public void PlayCoin()
    {
        Sound.clip = CoinSound;
        Sound.Play();
    }
}
