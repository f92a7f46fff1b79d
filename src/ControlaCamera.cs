using UnityEngine;

public class ControlaCamera : MonoBehaviour
{
    public GameObject Jogador;
    private Vector3 calcDistancia;

    // Start is called before the first frame update
    void Start()
    {
        // The starting offset stays fixed, so the camera follows without ever rotating.
        calcDistancia = transform.position - Jogador.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Jogador.transform.position + calcDistancia;
    }
}
