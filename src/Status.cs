/*
 * Holds a character's speed and health, which Awake resets to VidaInicial.
 */
using UnityEngine;

public class Status : MonoBehaviour //vida default do player
{

    [HideInInspector]
    public int Vida;
    public int VidaInicial = 100;

    public float Velocidade = 5f;

    private void Awake()
    {
        Vida = VidaInicial;
    }
}
