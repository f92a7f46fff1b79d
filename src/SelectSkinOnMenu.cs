/*
 * Hides child 18, then shows a random child from 1 to 22, which may be 18 again.
 */
using UnityEngine;

public class SelectSkinOnMenu : MonoBehaviour
{
    void Start()
    {
        int escolhida;
        escolhida = Random.Range(1,23);//unity exclui o ultimo nº
        transform.GetChild(18).gameObject.SetActive(false);
        transform.GetChild(escolhida).gameObject.SetActive(true);
    }
}
