/*
 * Turns the player to face the ground point under the mouse cursor, using the inherited rotation.
 */
using UnityEngine;

public class MovimentoJogador : MovimentoPersonagem
{
    public void Rotacaojogador(LayerMask mascaraChao)
    {
        Ray raioCamera = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(raioCamera.origin, raioCamera.direction * 1000f, Color.red);
        RaycastHit impacto;
        if (Physics.Raycast(raioCamera, out impacto, 1000f, mascaraChao))
        {
            Vector3 posicao = impacto.point - transform.position;
            // Zeroing y keeps the turn horizontal, whatever the hit point's height.
            posicao.y = 0;
            Rotacionar(posicao);
        }
    }

}
