using UnityEngine;
using System.IO;

public class ScriptsImortais : MonoBehaviour
{
    public string NomeEscolhido;
    public int SkinEscolhida;

    string path;
    private void Awake()
    {
        // Keeps the chosen name and skin available after the menu scene is unloaded.
        DontDestroyOnLoad(this); //o objeto pai de todos os scripts não é destruido entre as trocas

        path = Application.dataPath;

        if (!File.Exists(path+ "/config.txt")) //verifica se existe o documento, caso nao exista, cria
        {
            Debug.LogWarning("Não contem o arquivo config");
            // Disposing the handle first lets CreateText open the same file next.
            File.Create(path + "/config.txt").Dispose();//cria o arquivo
            StreamWriter sw = File.CreateText(path + "/config.txt");
            sw.WriteLine("10");//escreve o default do inimigo
            sw.Close();
        }

        if (!File.Exists(path + "/score.txt"))
        {
            Debug.LogWarning("Não contem o arquivo config");
            // Score starts empty; Pontuacao reads it as zero lines.
            File.Create(path + "/score.txt").Dispose(); //cria o arquivo
        }
    }
}
