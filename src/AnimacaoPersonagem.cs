/*
 * Forwards character actions to Animator parameters: a bool for attacking, a float for movement
 * speed and a trigger for death.
 */
using UnityEngine;

public class AnimacaoPersonagem : MonoBehaviour
{
    private Animator meuAnimator;

    void Awake()
    {
        // Cached in Awake so other scripts' Start and Update can already call these methods.
        meuAnimator = GetComponent<Animator>();
    }

    public void Atacar(bool estado)
    {
        meuAnimator.SetBool("Atacando", estado);
    }

    public void Movimentar(float valorDeMovimento)
    {
        meuAnimator.SetFloat("Movendo", valorDeMovimento);
    }

    public void Morrer()
    {
        meuAnimator.SetTrigger("Morrer");
    }
}
