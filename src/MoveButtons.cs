/*
 * Cycles which child of Personagem is shown by hiding the current one and showing its neighbour,
 * wrapping between indices 1 and 22, so child 0 is never reached.
 */
using UnityEngine;

public class MoveButtons : MonoBehaviour
{
    public GameObject Personagem;
    public int Contador = 1;

    public  void MoveToLeft()
    {
     
        Personagem.transform.GetChild(Contador).gameObject.SetActive(false);
        // Example: at 1, moving left wraps to 22, and at 22, moving right wraps back to 1.
        if (Contador == 1)
        {
            Contador = 22;
        }         
        else
        {
            Contador--;
        }
      

        Personagem.transform.GetChild(Contador).gameObject.SetActive(true);


        Debug.Log(Contador.ToString());
    }



    public void MoveToRight()
    {
         Personagem.transform.GetChild(Contador).gameObject.SetActive(false);
        if (Contador == 22)
        {
            Contador = 1;
        }
        else
            Contador ++;

        Personagem.transform.GetChild(Contador).gameObject.SetActive(true);
        Debug.Log(Contador.ToString());
    }
}
