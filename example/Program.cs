// The host's part, on the engine stand-in: lays out the objects that the game's scenes would hold,
// runs the frames and plays typed input, one command a line (see README.md).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Exemplo
{
    public static void Registrar() => SceneManager.scenes = new Action[] { MenuPrincipal, NovoJogo, Jogo };

    public static void MenuPrincipal()
    {
        new GameObject("Menu").AddComponent<MainMenu>();
        new GameObject("Musica") { tag = "Audio" }.AddComponent<ScriptAudio>();
        new GameObject("Scripts").AddComponent<ScriptsImortais>();
        Personagem("Vitrine", 18, new GameObject("sem skin")).AddComponent<SelectSkinOnMenu>();
    }

    public static void NovoJogo()
    {
        InputField nome = new GameObject("Nome").AddComponent<InputField>();
        new GameObject("NovoJogo").AddComponent<StartGame>().userName = nome;
        new GameObject("Botoes").AddComponent<MoveButtons>().Personagem = Personagem("Personagem", 1, new GameObject("sem skin"));
    }

    public static void Jogo()
    {
        GameObject chao = Caixa("Chao", new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100));
        chao.layer = 8;
        Caixa("Parede", new Vector3(10, 3, -5), new Vector3(4, 6, 1));
        new GameObject("Audio").AddComponent<AudioSource>().gameObject.AddComponent<ControlaAudio>();

        GameObject arma = new GameObject("Arma");
        GameObject jogador = Personagem("Jogador", 0, arma);
        jogador.tag = "Jogador";
        jogador.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        jogador.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        jogador.AddComponent<Animator>();
        jogador.AddComponent<Outline>().enabled = false;
        jogador.AddComponent<MovimentoJogador>();
        jogador.AddComponent<AnimacaoPersonagem>();
        jogador.AddComponent<Status>();
        ControlaJogador controle = jogador.AddComponent<ControlaJogador>();
        controle.MascaraDoChao = 1 << chao.layer;
        controle.SomDeDano = new AudioClip { name = "dano" };

        arma.transform.localPosition = new Vector3(0.5f, 1, 0);
        ControlaArma tiro = arma.AddComponent<ControlaArma>();
        tiro.CanoDaArma = Filho("Cano", arma);
        tiro.CanoDaArma.transform.localPosition = new Vector3(0, 0, 1);
        tiro.Projetil = new GameObject("Projetil");
        tiro.Projetil.SetActive(false);
        tiro.AmmoText = Texto("Municao", null).gameObject;
        tiro.SomDeTiro = new AudioClip { name = "tiro" };
        tiro.SomRecarregando = new AudioClip { name = "recarregando" };
        tiro.Municao = tiro.Pente = 10;
        tiro.IntervalToRemunation = 2;

        controle.ScoreText = Texto("Pontos", null).gameObject;
        GameObject Coracao(int i) => new GameObject("Health" + i).AddComponent<Image>().gameObject;
        controle.Health1 = Coracao(1);
        controle.Health2 = Coracao(2);
        controle.Health3 = Coracao(3);
        controle.Health4 = Coracao(4);

        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 10, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<ControlaCamera>().Jogador = jogador;
        camera.AddComponent<CameraOutlinePlayer>();

        GameObject fim = new GameObject("GameOver");
        controle.GameOver = fim;
        controle.NameTxt = Texto("Nome", fim);
        controle.ScoreTxt = Texto("Pontuacao", fim);
        controle.TimeTxt = Texto("Tempo", fim);
        Text dez = Texto("TopDez", fim);
        dez.gameObject.AddComponent<Pontuacao>().PontuacaoTxt = dez;
        fim.AddComponent<VoltarMenuPrincipal>();
        fim.SetActive(false);
    }

    // Child 0 is no skin, children 1 to 22 the skins: empty objects, as there is no art.
    private static GameObject Personagem(string nome, int skin, GameObject semSkin)
    {
        GameObject personagem = new GameObject(nome);
        semSkin.transform.parent = personagem.transform;
        for (int i = 1; i <= 22; i++)
            Filho("skin " + i, personagem).SetActive(i == skin);
        return personagem;
    }

    private static GameObject Filho(string nome, GameObject pai)
    {
        GameObject filho = new GameObject(nome);
        filho.transform.parent = pai.transform;
        return filho;
    }

    private static GameObject Caixa(string nome, Vector3 posicao, Vector3 tamanho)
    {
        GameObject caixa = new GameObject(nome);
        caixa.transform.position = posicao;
        caixa.AddComponent<BoxCollider>().size = tamanho;
        return caixa;
    }

    private static Text Texto(string nome, GameObject painel) =>
        (painel == null ? new GameObject(nome) : Filho(nome, painel)).AddComponent<Text>();

    public static void Main()
    {
        Registrar();
        SceneManager.LoadScene(0);
        string linha;
        while (!Application.quit && (linha = Console.ReadLine()) != null)
        {
            string[] partes = linha.Trim().Split(' ', 2);
            string[] valores = partes[partes.Length - 1].Split(' ');
            int quadros = 1;
            try
            {
                switch (partes[0])
                {
                    case "clique": Clique(partes[1]); break;
                    case "nome": Object.FindObjectOfType<InputField>().text = partes.Length > 1 ? partes[1] : ""; break;
                    case "eixos":
                        Input.axes["Horizontal"] = Numero(valores[0]);
                        Input.axes["Vertical"] = Numero(valores[1]);
                        break;
                    case "mouse": Input.mousePosition = new Vector3(Numero(valores[0]), Numero(valores[1]), 0); break;
                    case "aperta": Input.pressed.Add(partes[1]); break;
                    case "quadros": quadros = int.Parse(partes[1]); break;
                    case "dano": Object.FindObjectOfType<ControlaJogador>().TomaDano(int.Parse(partes[1])); break;
                    case "tela": Tela(); break;
                    default: throw new ArgumentException("comando desconhecido: " + linha);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine((e.InnerException ?? e).Message);
                quadros = 0;
            }
            for (int i = 0; i < quadros; i++)
                SceneManager.Frame();
        }
    }

    private static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    // A click on a button: calls the public method of the active component of that type.
    private static void Clique(string botao)
    {
        string[] nomes = botao.Split('.');
        Type tipo = typeof(MainMenu).Assembly.GetType(nomes[0]);
        MethodInfo metodo = tipo?.GetMethod(nomes[nomes.Length - 1]);
        object alvo = metodo == null ? null : typeof(Object).GetMethod("FindObjectOfType").MakeGenericMethod(tipo).Invoke(null, null);
        if (alvo == null)
            throw new ArgumentException("botão fora da tela: " + botao);
        metodo.Invoke(alvo, null);
    }

    // What the screen shows: each active object, its position and rotation, text and outline.
    private static void Tela()
    {
        foreach (GameObject g in SceneManager.objects)
            if (g.activeInHierarchy)
                Console.WriteLine(g.name + " " + g.transform.position + " " + g.transform.rotation
                    + (g.GetComponent<Text>() is Text t ? " texto \"" + t.text + "\"" : "")
                    + (g.GetComponent<Outline>() is Outline o ? " contorno " + (o.enabled ? "ligado" : "desligado") : ""));
    }
}
