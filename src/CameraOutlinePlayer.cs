using UnityEngine;

public class CameraOutlinePlayer : MonoBehaviour
{
    private GameObject player;
    private Outline playerOutline;

    // Start is called before the first frame update
    void Start()
    {
        // Throws if no ControlaJogador is in the scene when this starts.
        player = FindObjectOfType<ControlaJogador>().gameObject;
        playerOutline = player.GetComponent<Outline>();
    }

    // Update is called once per frame
    void Update()
    {
        // Stops checking once the player object has been destroyed.
        if (player == null)
        {
            return;
        }

        // Direcao = posicao destino - posicao origem / sempre para o caso o jogador mova a camera
        Vector3 direcao = (player.transform.position - transform.position).normalized;

        // Raycast(transform origem, direçao) / Hit Informaçoes de onde bate
        RaycastHit raycastHit;
        // The outline shows only when something not tagged Jogador blocks the ray. If the ray hits
        // nothing, the outline keeps its last state.
        if (Physics.Raycast(transform.position, direcao, out raycastHit))
        {
            // tem alguem na frente mas nao eh o jogador
            if (raycastHit.collider.gameObject.tag != "Jogador")
            {
                playerOutline.enabled = true;
            }
            // tem o jogador ou se olhar pra o chao
            else
            {
                playerOutline.enabled = false;
            }
        }
    }
}
