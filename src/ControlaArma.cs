/*
 * Fires projectiles from the barrel on Fire1 while the magazine has rounds and the player is
 * alive, and refills the magazine after a timed reload. An empty magazine sends every Update into
 * Reload. Reload adds up frame time until IntervalToRemunation seconds pass, then restores Pente
 * to Municao. Pressing R forces this path by zeroing Pente.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlaArma : MonoBehaviour
{
    public GameObject Projetil;
    public GameObject CanoDaArma;
    public GameObject AmmoText;
    public AudioClip SomDeTiro;
    public AudioClip SomRecarregando;
    public int Municao;
    public int Pente;
    public int IntervalToRemunation;
    Text ammoText;
    private float contadorTempo;
    private bool recarregandoSom;
    private bool recarregando;
    private ControlaJogador jogador;


    // Start is called before the first frame update
    void Start()
    {
        ammoText = AmmoText.GetComponent<Text>();
        ammoText.text = Pente.ToString();
        jogador = GameObject.FindWithTag("Jogador").GetComponent<ControlaJogador>();
    }

    // Update is called once per frame
    void Update()
    {

        // Returning here blocks firing for the whole reload, because Reload keeps running each
        // frame until the magazine is refilled.
        if (Pente == 0)
        {
            Reload();
            return;
        }

        if (Input.GetButtonDown("Fire1") && Pente != 0 && !recarregando && jogador.Vivo)
        {
            Instantiate(Projetil, CanoDaArma.transform.position, CanoDaArma.transform.rotation); //Instancia na posição da arma o projetil com a posição do Cano
            ControlaAudio.Instance.PlayOneShot(SomDeTiro);
            Pente--;
            ammoText.text = Pente.ToString();

        } else if (Pente != 10 && Input.GetKeyDown(KeyCode.R))
        {
           // Zeroing the magazine is how a manual reload starts, since the next frame enters
           // Reload.
           Pente = 0;
        }


    }

    void Reload()
    {

          recarregando = true;
          contadorTempo += Time.deltaTime;
          if (!recarregandoSom)
          {
              ControlaAudio.Instance.PlayOneShot(SomRecarregando);
              recarregandoSom = true;
          }

          if (contadorTempo >= IntervalToRemunation)
          {
              contadorTempo = 0;
              Pente = Municao;
              ammoText.text = Pente.ToString();
              recarregandoSom = false;
              recarregando = false;
          }
    }
}
