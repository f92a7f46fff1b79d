/*
 * Exposes this object's AudioSource statically so other scripts can play one-shot sounds through
 * it.
 */
using UnityEngine;

public class ControlaAudio : MonoBehaviour
{
    public static AudioSource Instance;

    private AudioSource meuAudioSource;

    void Awake()
    {
        meuAudioSource = GetComponent<AudioSource>();
        Instance = meuAudioSource;
    }


}
