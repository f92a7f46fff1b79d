/*
 * Keeps this object alive across scene loads instead of destroying it.
 */
using UnityEngine;

public class ScriptAudio : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(this);
    }
}
