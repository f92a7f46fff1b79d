using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine is static: these tests run one at a time, each from an empty scene.
public class JogoTests
{
    private readonly string pasta = Directory.CreateTempSubdirectory().FullName;

    public JogoTests()
    {
        SceneManager.objects.Clear();
        Input.axes.Clear();
        Input.mousePosition = Vector3.zero;
        Application.dataPath = pasta;
        Exemplo.Registrar();
    }

    private static T Achar<T>() where T : Object => Object.FindObjectOfType<T>();

    private static void Quadros(int quantos)
    {
        for (int i = 0; i < quantos; i++)
            SceneManager.Frame();
    }

    // From the main menu into the game with skin 2, clicking as a player does.
    private static ControlaJogador Jogar(string nome)
    {
        SceneManager.LoadScene(0);
        Quadros(1);
        Achar<MainMenu>().PlayGame();
        Quadros(1);
        Achar<InputField>().text = nome;
        Achar<MoveButtons>().MoveToRight();
        Achar<StartGame>().StartNewGame();
        Quadros(1);
        return Achar<ControlaJogador>();
    }

    private static int[] Skins(Transform personagem) =>
        Enumerable.Range(1, 22).Where(i => personagem.GetChild(i).gameObject.activeSelf).ToArray();

    private static void Perto(Vector3 esperado, Vector3 real) =>
        Assert.True((esperado - real).magnitude < 1e-3f, esperado + " != " + real);

    [Fact]
    public void MainMenuQuitsAndPlaysTheNextScene()
    {
        SceneManager.LoadScene(0);
        Quadros(1);
        Achar<MainMenu>().QuitGame();
        Assert.True(Application.quit);
        Achar<MainMenu>().PlayGame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Achar<StartGame>());
    }

    [Fact]
    public void SkinButtonsWrapAndShowOnlyTheCurrentSkin()
    {
        SceneManager.LoadScene(1);
        MoveButtons botoes = Achar<MoveButtons>();
        Transform personagem = botoes.Personagem.transform;
        botoes.MoveToLeft();
        Assert.Equal(new[] { 22 }, Skins(personagem));
        botoes.MoveToLeft();
        Assert.Equal(new[] { 21 }, Skins(personagem));
        botoes.MoveToRight();
        botoes.MoveToRight();
        Assert.Equal(new[] { 1 }, Skins(personagem));
    }

    [Fact]
    public void MenuShowcaseShowsOneRandomSkin()
    {
        SceneManager.LoadScene(0);
        Quadros(1);
        Assert.Single(Skins(Achar<SelectSkinOnMenu>().transform));
    }

    [Fact]
    public void DataFilesAreCreatedWhenMissingAndKeptOtherwise()
    {
        SceneManager.LoadScene(0);
        Assert.Equal(new[] { "10" }, File.ReadAllLines(pasta + "/config.txt"));
        Assert.Equal("", File.ReadAllText(pasta + "/score.txt"));
        File.WriteAllText(pasta + "/config.txt", "5");
        File.WriteAllText(pasta + "/score.txt", "Ana - 3\n");
        SceneManager.LoadScene(0);
        Assert.Equal("5", File.ReadAllText(pasta + "/config.txt"));
        Assert.Equal("Ana - 3\n", File.ReadAllText(pasta + "/score.txt"));
    }

    [Fact]
    public void NewGameCarriesTheNameAndSkinIntoTheGame()
    {
        ControlaJogador jogador = Jogar("Ana");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Null(GameObject.FindWithTag("Audio"));
        Assert.Equal(new[] { 2 }, Skins(jogador.transform));
        Assert.Equal("Ana", jogador.NomeJogador);
    }

    [Fact]
    public void AxesMoveThePlayerAtItsSpeedAndTheCameraFollows()
    {
        ControlaJogador jogador = Jogar("Ana");
        Transform camera = Camera.main.transform;
        Vector3 distancia = camera.position - jogador.transform.position;
        Input.axes["Horizontal"] = 1;
        Quadros(1);
        Perto(new Vector3(jogador.Velocidade * Time.deltaTime, 0, 0), jogador.transform.position);
        Vector3 antes = jogador.transform.position;
        Input.axes["Vertical"] = 1;
        Quadros(1);
        Assert.Equal(jogador.Velocidade * Time.deltaTime, (jogador.transform.position - antes).magnitude, 4);
        Perto(distancia, camera.position - jogador.transform.position);
    }

    [Fact]
    public void PlayerFacesTheGroundUnderTheMouseAndKeepsItOffTheGround()
    {
        ControlaJogador jogador = Jogar("Ana");
        Input.mousePosition = new Vector3(5, 0, 0);
        Quadros(1);
        Perto(new Vector3(1, 0, 0), jogador.transform.rotation * new Vector3(0, 0, 1));
        Input.mousePosition = new Vector3(500, 0, 0);
        Quadros(1);
        Perto(new Vector3(1, 0, 0), jogador.transform.rotation * new Vector3(0, 0, 1));
    }

    [Fact]
    public void GunFiresFromTheMuzzleReloadsAfterItsIntervalAndNotWhenDead()
    {
        ControlaJogador jogador = Jogar("Ana");
        ControlaArma arma = Achar<ControlaArma>();
        Text municao = arma.AmmoText.GetComponent<Text>();
        Input.pressed.Add("R");
        Quadros(1);
        Input.pressed.Add("Fire1");
        Quadros(1);
        GameObject projetil = SceneManager.objects.Last();
        Assert.Equal("Projetil", projetil.name);
        Perto(arma.CanoDaArma.transform.position, projetil.transform.position);
        Assert.Equal("9", municao.text);

        int objetos = SceneManager.objects.Count;
        arma.Municao = 12;
        Input.pressed.Add("R");
        Quadros(1);
        Input.pressed.Add("Fire1");
        Quadros(90);
        Assert.Equal("9", municao.text);
        Quadros(20);
        Assert.Equal("12", municao.text);

        jogador.TomaDano(100);
        Input.pressed.Add("Fire1");
        Quadros(1);
        Assert.Equal(objetos, SceneManager.objects.Count);
    }

    [Fact]
    public void HitsTakeTheHeartsFromTheLastAndDeathEndsTheGameOnce()
    {
        ControlaJogador jogador = Jogar(" Ana ");
        bool[] Coracoes() => new[] { jogador.Health1, jogador.Health2, jogador.Health3, jogador.Health4 }.Select(c => c.activeSelf).ToArray();
        Quadros(3025);
        jogador.Pontuacao = 7;
        jogador.TomaDano(30);
        Assert.Equal(new[] { true, true, true, false }, Coracoes());
        jogador.TomaDano(30);
        Assert.Equal(new[] { true, true, false, false }, Coracoes());
        jogador.TomaDano(30);
        Assert.Equal(new[] { true, false, false, false }, Coracoes());
        Assert.False(jogador.GameOver.activeSelf);
        jogador.TomaDano(10);
        jogador.TomaDano(10);
        Quadros(1);
        Assert.Equal(new[] { false, false, false, false }, Coracoes());
        Assert.True(jogador.GameOver.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Ana", jogador.NameTxt.text);
        Assert.Equal("7", jogador.ScoreTxt.text);
        Assert.Equal("1 Min 0 Sec", jogador.TimeTxt.text);
        Assert.Equal(new[] { "Ana - 7" }, File.ReadAllLines(pasta + "/score.txt"));
    }

    [Fact]
    public void GameOverListsTheTenHighestScoresFirst()
    {
        File.WriteAllLines(pasta + "/score.txt", Enumerable.Range(1, 11).Select(i => "P" + i + " - " + i));
        ControlaJogador jogador = Jogar("Ana-Bia");
        jogador.Pontuacao = 12;
        jogador.TomaDano(100);
        Quadros(1);
        string[] linhas = Achar<Pontuacao>().PontuacaoTxt.text.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal("Ana-Bia  - 12", linhas[0]);
        Assert.Equal(Enumerable.Range(3, 9).Reverse(), linhas.Skip(1).Select(l => int.Parse(l.Split('-')[1])));
    }

    [Fact]
    public void OutlineShowsWhileTheWallHidesThePlayer()
    {
        ControlaJogador jogador = Jogar("Ana");
        Outline contorno = jogador.GetComponent<Outline>();
        Input.axes["Horizontal"] = 1;
        Quadros(50);
        Assert.True(contorno.enabled);
        Input.axes["Horizontal"] = -1;
        Quadros(50);
        Assert.False(contorno.enabled);
    }

    [Fact]
    public void BackToTheMenuKeepsTheKeptObjects()
    {
        ControlaJogador jogador = Jogar("Ana");
        ScriptsImortais imortal = Achar<ScriptsImortais>();
        jogador.TomaDano(100);
        Quadros(1);
        Achar<VoltarMenuPrincipal>().VoltarMenu();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Achar<MainMenu>());
        Assert.Null(Achar<ControlaJogador>());
        Assert.Same(imortal, Achar<ScriptsImortais>());
    }

    [Fact]
    public void CharacterPartsAnimateAndFreeTheBodyOnDeath()
    {
        ControlaJogador jogador = Jogar("Ana");
        AnimacaoPersonagem animacao = jogador.GetComponent<AnimacaoPersonagem>();
        animacao.Atacar(true);
        animacao.Morrer();
        Animator animator = jogador.GetComponent<Animator>();
        Assert.Equal(true, animator.parameters["Atacando"]);
        Assert.Equal(true, animator.parameters["Morrer"]);
        Rigidbody corpo = jogador.GetComponent<Rigidbody>();
        corpo.isKinematic = true;
        corpo.velocity = new Vector3(1, 0, 0);
        jogador.GetComponent<MovimentoPersonagem>().Morrer();
        Assert.Equal(RigidbodyConstraints.None, corpo.constraints);
        Assert.False(corpo.isKinematic);
        Assert.Equal(Vector3.zero, corpo.velocity);
        Assert.False(jogador.GetComponent<Collider>().enabled);
    }
}
