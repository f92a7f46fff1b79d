/*
 * Loads the scene at build index 0 when VoltarMenu is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class VoltarMenuPrincipal : MonoBehaviour
{
    public void VoltarMenu()
    {
        SceneManager.LoadScene(0);
    }
}
