using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class PontuacaoJogador
{
    public string Name { get; set; }
    public int Score { get; set; }
}
public class Pontuacao : MonoBehaviour
{ 
    public Text PontuacaoTxt;
    private List<PontuacaoJogador> pontuacao;
    private string[] NomeEPontuacao;

    void Start()
    {
        pontuacao = new List<PontuacaoJogador>();
        // Reads the file ScriptsImortais creates at start; an empty file gives an empty table.
        string[] ArquivoTexto = File.ReadAllLines(Application.dataPath + "/score.txt");
        foreach (string texto in ArquivoTexto)
        {
            NomeEPontuacao = texto.Split('-');
            // Each line must be "name-score", the score after the last dash; a non-numeric score
            // throws here.
            pontuacao.Add(new PontuacaoJogador() { Name = string.Join("-", NomeEPontuacao[..^1]), Score = int.Parse(NomeEPontuacao[^1]) });//separa o documento em username e score
        }
        ///ordena o texto para mostrar os 10 maiores
        var TopTen = pontuacao.OrderByDescending(x => x.Score).ToList();
        string placar = string.Empty;
        int contador = 1;
        //lista os dez maiores scores
        foreach (var c in TopTen)
        {
            // Stops after ten entries, so at most the ten highest scores are shown.
            if (contador > 10)
                break;

            placar += string.Format("{0} - {1}\n",c.Name,c.Score);
            contador++;
        }
        PontuacaoTxt.text = placar;
    }
}
