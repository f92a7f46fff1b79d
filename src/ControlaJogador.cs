/*
 * Drives the player on each physics step from the input axes, passing the direction to the
 * movement and animation components, and tracks health and score. TomaDano lowers Vida, plays a
 * hit sound and hides heart icons. When Vida first reaches zero, it calls Morreu, which pauses
 * time, fills the game-over panel and appends the name and score to a text file. Start takes the
 * chosen skin and name from a ScriptsImortais object when one exists.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControlaJogador : MonoBehaviour
{
    public LayerMask MascaraDoChao;
    public GameObject ScoreText;
    private MovimentoJogador movimentoJogador;
    private AnimacaoPersonagem animacaoJogador;
    private Vector3 direcao;
    public GameObject Health1;
    public GameObject Health2;
    public GameObject Health3;
    public GameObject Health4;
    public GameObject GameOver;
    public Text NameTxt;
    public Text ScoreTxt;
    public Text TimeTxt; 
    private Text scoreText;
    private Image health1;
    private Image health2;
    private Image health3;
    private Image health4;

    public float Velocidade = 10f;
    public bool Vivo = true;

    public string NomeJogador = string.Empty;

    public int Vida = 100;
    public int Pontuacao = 0;
    public AudioClip SomDeDano;


    // Start is called before the first frame update
    void Start()
    { 
        movimentoJogador = GetComponent<MovimentoJogador>();
        animacaoJogador = GetComponent<AnimacaoPersonagem>();
        health1 = Health1.GetComponent<Image>();
        health2 = Health2.GetComponent<Image>();
        health3 = Health3.GetComponent<Image>();
        health4 = Health4.GetComponent<Image>();
        scoreText = ScoreText.GetComponent<Text>();
        Debug.Log(scoreText);
        scoreText.text = "" + Pontuacao;
        Debug.Log(scoreText.text);
        // Time scale is reset because Morreu sets it to zero, and that global value persists
        // across scene loads.
        Time.timeScale = 1.0f;

        try
        {
            transform.GetChild(FindObjectOfType<ScriptsImortais>().SkinEscolhida).gameObject.SetActive(true);
            NomeJogador = FindObjectOfType<ScriptsImortais>().NomeEscolhido;

        }
        catch { }

    }

    void FixedUpdate()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");
        scoreText.text = "" + Pontuacao;

         // Each axis ranges from -1 to 1, so a diagonal press gives a magnitude of about 1.41,
         // which the animator receives as its movement value.
         direcao = new Vector3(x, 0f, z);

         animacaoJogador.Movimentar(direcao.magnitude);

        movimentoJogador.Movimentar(direcao, Velocidade);

        movimentoJogador.Rotacaojogador(MascaraDoChao); 

    } 

    /// <summary>
    /// One heart goes per 25 health from the last: 75 hides health4, 50 health3, 25 health2, 0
    /// health1. For example, Vida 40 leaves health1 and health2.
    /// </summary>
    private void ControlaVidaInterface()
    {
        if (Vida <= 75)
        {
            health4.gameObject.SetActive(false);
        }

        if (Vida <= 50)
        {
            health3.gameObject.SetActive(false);
        }

        if (Vida <= 25)
        {
            health2.gameObject.SetActive(false);
        }

        if (Vida <= 0)
        {
            health1.gameObject.SetActive(false);
        } 
         
    }

    void Morreu()
    {
        GameOver.SetActive(true);
        Time.timeScale = 0.0f;       
        Vivo = false;

        // Example: 125.7 seconds since the level loaded gives 2 Min 5 Sec.
        int min = (int)(Time.timeSinceLevelLoad / 60);
        int sec = (int)(Time.timeSinceLevelLoad % 60);
        NameTxt.text = NomeJogador.Trim();
        ScoreTxt.text = "" + Pontuacao;
        TimeTxt.text = "" + min + " Min " + sec + " Sec";


        // Appends a "name - score" line to score.txt in the data folder, creating the file if it
        // is absent.
        StreamWriter arq = File.AppendText(Application.dataPath + "/score.txt");
        arq.WriteLine(NomeJogador.Trim() + " - " + Pontuacao);
        arq.Close();



    } 

    public void TomaDano(int dano)
    {
        Vida -= dano;
        ControlaAudio.Instance.PlayOneShot(SomDeDano);
        ControlaVidaInterface();
        // The Vivo check keeps Morreu from running again on hits taken after death.
        if (Vida <= 0 && Vivo)
        {
            Morreu();
        }

    }
}
