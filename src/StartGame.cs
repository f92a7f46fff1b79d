using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartGame : MonoBehaviour
{
    public InputField userName = null;

    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }
    public void StartNewGame()
    {
        FindObjectOfType<ScriptsImortais>().NomeEscolhido = userName.text;//pega o texto do input do menu e transforma em string 
        // Each FindObjectOfType call assumes exactly one such object is loaded, otherwise it is
        // null.
        FindObjectOfType<ScriptsImortais>().SkinEscolhida = FindObjectOfType<MoveButtons>().Contador;
        // Removes the menu audio before loading scene 2 so two audios are not playing.
        Destroy(GameObject.FindGameObjectWithTag("Audio"));//destroi o objeto da cena atual para não ter 2 audios
        SceneManager.LoadScene(2);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
