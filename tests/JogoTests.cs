/*
 * Checks the main level built by Nivel.Construir: HUD, walking, map, pause, inventory, shop,
 * powers, camera follow, small helper behaviours, scene buttons and MaterialFactory. xUnit creates
 * a new class instance for every test, so each test starts from a freshly built level with the
 * player at x = 0. Timing assertions assume 50 frames per second of game time, as the walking
 * test's 5 units after 50 frames shows.
 */
using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using Xunit;

public class JogoTests : Cena
{
    readonly Nivel nivel;

    /// <summary>
    /// The level is built per test instance, before any frame has run.
    /// </summary>
    public JogoTests() => nivel = Nivel.Construir();

    [Fact]
    public void Hud_MostraVidaEPontos()
    {
        Engine.Frame();
        nivel.Jogador.PontosPoder = 7;
        Engine.Frame();
        Assert.Equal(100f, nivel.Hud.Barra.value);
        Assert.Equal("7", nivel.Hud.Pontos.text);
        // TextoHud joins life, power points and the active scene name into one line.
        Assert.Equal("vida 100 | pontos 7 | cena Jogo", nivel.TextoHud());
    }

    [Fact]
    public void Andar_CincoPorSegundoEViraOSprite()
    {
        Input.Press(KeyCode.D);
        // At five units per second, 50 frames give x = 5.
        Frames(50);
        Assert.Equal(5f, nivel.Jogador.transform.position.x, 3);
        Assert.False(nivel.Jogador.Sprites.flipX);
        Input.Release(KeyCode.D);
        Input.Press(KeyCode.LeftArrow);
        // Ten frames to the left at the same speed take the player one unit back, to 4, and flip
        // the sprite.
        Frames(10);
        Assert.Equal(4f, nivel.Jogador.transform.position.x, 3);
        Assert.True(nivel.Jogador.Sprites.flipX);
    }

    [Theory]
    [InlineData(0.5f, false)]
    [InlineData(100f, true)]
    public void Andar_ParadoSemVidaOuEmCutscene(float vida, bool cutscene)
    {
        // A life of 0.5, or an active cutscene, must each keep the player at x = 0 while D is
        // held.
        Engine.Frame();
        nivel.Jogador.VidaBarra = vida;
        nivel.Jogador.Cutscene = cutscene;
        Input.Press(KeyCode.D);
        Frames(10);
        Assert.Equal(0f, nivel.Jogador.transform.position.x);
    }

    [Fact]
    public void Mapa_MostraEParaOTempoEnquantoMEstaSegurada()
    {
        // While M is held, the map and every ping turn white and time stops. One frame after
        // release they are clear again and time runs.
        Input.Press(KeyCode.M);
        Frames(3);
        Assert.Equal(Color.white, nivel.Jogador.Mapa.color);
        Assert.All(nivel.Jogador.Pings, ping => Assert.Equal(Color.white, ping.color));
        Assert.Equal(0f, Time.timeScale);
        Input.Release(KeyCode.M);
        Engine.Frame();
        Assert.Equal(Color.clear, nivel.Jogador.Mapa.color);
        Assert.All(nivel.Jogador.Pings, ping => Assert.Equal(Color.clear, ping.color));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Pausa_EscapePausaEDespausa()
    {
        // Escape shows both pause objects, hides the player object and stops time; a second Escape
        // undoes all four.
        Apertar(KeyCode.Escape);
        Assert.True(nivel.Pausa.MenuPause.activeSelf);
        Assert.True(nivel.Pausa.BotaoPause.activeSelf);
        Assert.False(nivel.Jogador.gameObject.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Apertar(KeyCode.Escape);
        Assert.False(nivel.Pausa.MenuPause.activeSelf);
        Assert.False(nivel.Pausa.BotaoPause.activeSelf);
        Assert.True(nivel.Jogador.gameObject.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Pausa_NaoPausaSemVida()
    {
        Engine.Frame();
        // With no life left, Escape must neither open the menu nor hide the player.
        nivel.Jogador.VidaBarra = 0;
        Apertar(KeyCode.Escape);
        Assert.False(nivel.Pausa.MenuPause.activeSelf);
        Assert.True(nivel.Jogador.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Inventario_TabAbreEFechaEVoltaAoJogoOuAPausa(bool pausado)
    {
        // Opening the inventory from the pause menu hides that menu. Closing it brings the pause
        // menu back and keeps time stopped; opened from play, closing restores timeScale to 1.
        if (pausado)
            Apertar(KeyCode.Escape);
        Apertar(KeyCode.Tab);
        Assert.True(nivel.Inventario.MenuInventario.activeSelf);
        Assert.False(nivel.Inventario.MenuPause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Apertar(KeyCode.Tab);
        Assert.False(nivel.Inventario.MenuInventario.activeSelf);
        Assert.Equal(pausado, nivel.Inventario.MenuPause.activeSelf);
        Assert.Equal(pausado ? 0f : 1f, Time.timeScale);
    }

    [Fact]
    public void Inventario_TextoMudaCom50ECom100PontosDeHistoria()
    {
        Engine.Frame();
        // Below 50 points the text is never set, so it stays null.
        Assert.Null(nivel.Inventario.TextoUnlock.text);
        nivel.Diarios.PontosHistoria = 50;
        Engine.Frame();
        Assert.Equal("Você já colecionou um tanto, você pode ir para a entrada.", nivel.Inventario.TextoUnlock.text);
        nivel.Diarios.PontosHistoria = 100;
        Engine.Frame();
        Assert.Equal("Você já colecionou tudo, você precisa ir para a entrada.", nivel.Inventario.TextoUnlock.text);
    }

    [Fact]
    public void Loja_CadaCompraCustaSeusPontosFechaOInventarioEMostraOPrompt()
    {
        CheckDiario loja = nivel.Loja;
        Engine.Frame();
        (UnityEngine.UI.Button botao, GameObject prompt, float custo)[] compras =
            { (loja.Cura, loja.PromptRegen, 3), (loja.Dano, loja.PromptDano, 5), (loja.Stun, loja.PromptStun, 3) };
        // Each item has its own cost: Cura 3, Dano 5 and Stun 3.
        foreach ((UnityEngine.UI.Button botao, GameObject prompt, float custo) in compras)
        {
            // With one point too few, the click changes nothing and the prompt stays hidden.
            nivel.Jogador.PontosPoder = custo - 1;
            loja.Inventario.SetActive(true);
            botao.onClick.Invoke();
            Assert.Equal(custo - 1, nivel.Jogador.PontosPoder);
            Assert.False(prompt.activeSelf);

            // With one point too many, the purchase leaves 1 point (for Dano, 6 - 5 = 1), shows
            // the prompt and closes the inventory.
            nivel.Jogador.PontosPoder = custo + 1;
            botao.onClick.Invoke();
            Assert.Equal(1f, nivel.Jogador.PontosPoder);
            Assert.True(prompt.activeSelf);
            Assert.False(loja.Inventario.activeSelf);
        }
    }

    [Fact]
    public void Loja_UmCliqueCompraUmaVezDepoisDeMuitosFrames()
    {
        // After 20 frames, a single click must charge exactly once: 10 - 3 = 7, so the purchase
        // does not repeat on later frames.
        Frames(20);
        nivel.Jogador.PontosPoder = 10;
        nivel.Loja.Cura.onClick.Invoke();
        Assert.Equal(7f, nivel.Jogador.PontosPoder);
    }

    [Fact]
    public void Loja_BotaoDesbloqueadoMostraAPaginaEReturnEscondeTodas()
    {
        CheckDiario loja = nivel.Loja;
        // Only book 4 and note 6 are unlocked; book 3 stays locked.
        loja.UIBotoes[4].interactable = true;
        loja.UIBotoesNotas[6].interactable = true;
        Engine.Frame();
        loja.UIBotoes[4].onClick.Invoke();
        loja.UIBotoesNotas[6].onClick.Invoke();
        Assert.True(loja.Papel.gameObject.activeSelf && loja.Texto[4].gameObject.activeSelf);
        Assert.True(loja.NotaPapel.gameObject.activeSelf && loja.TextoNota[6].gameObject.activeSelf);
        Assert.False(loja.Inventario.activeSelf);
        // Clicking the locked book 3 must not show its text.
        loja.UIBotoes[3].onClick.Invoke();
        Assert.False(loja.Texto[3].gameObject.activeSelf);

        // Return hides both papers and every text page.
        Apertar(KeyCode.Return);
        Assert.False(loja.Papel.gameObject.activeSelf || loja.NotaPapel.gameObject.activeSelf);
        Assert.All(loja.Texto, texto => Assert.False(texto.gameObject.activeSelf));
        Assert.All(loja.TextoNota, texto => Assert.False(texto.gameObject.activeSelf));
    }

    [Fact]
    public void Poderes_1CuraCemE3ErgueABarreiraPorUmSegundo()
    {
        Engine.Frame();
        nivel.Loja.PromptRegen.SetActive(true);
        nivel.Loja.PromptStun.SetActive(true);
        // Key 1 works only while PromptRegen is shown. It adds 100 life, taking it from 100 to
        // 200, and hides the prompt.
        Apertar(KeyCode.Alpha1);
        Assert.Equal(200f, nivel.Jogador.VidaBarra);
        Assert.False(nivel.Loja.PromptRegen.activeSelf);
        // Key 3 raises the barrier and hides PromptStun. The barrier is still up after 48 more
        // frames and down by 50, about one second.
        Apertar(KeyCode.Alpha3);
        Assert.True(nivel.Jogador.BarreiraStun.activeSelf);
        Assert.False(nivel.Loja.PromptStun.activeSelf);
        Frames(48);
        Assert.True(nivel.Jogador.BarreiraStun.activeSelf);
        Frames(2);
        Assert.False(nivel.Jogador.BarreiraStun.activeSelf);
    }

    [Fact]
    public void Poderes_SemPromptNadaAcontece()
    {
        Engine.Frame();
        // With neither prompt active, keys 1 and 3 leave life and the barrier unchanged.
        Apertar(KeyCode.Alpha1);
        Apertar(KeyCode.Alpha3);
        Assert.Equal(100f, nivel.Jogador.VidaBarra);
        Assert.False(nivel.Jogador.BarreiraStun.activeSelf);
    }

    [Fact]
    public void Camera_SegueOJogadorNoPrimeiroOffset()
    {
        Input.Press(KeyCode.D);
        // 25 frames at five units per second put the player at x = 2.5. The camera sits at that x,
        // with an offset of 2 up and 10 back.
        Frames(25);
        Assert.Equal(2.5f, nivel.Camera.transform.position.x, 3);
        Assert.Equal(2f, nivel.Camera.transform.position.y, 3);
        Assert.Equal(-10f, nivel.Camera.transform.position.z, 3);
    }

    [Fact]
    public void Ajudantes_RotacaoFixaMiraEResolucao()
    {
        ManterSprite manter = Objeto("Sprite").AddComponent<ManterSprite>();
        TravarRotacaoIA travar = Objeto("IA").AddComponent<TravarRotacaoIA>();
        GameObject jogador = Objeto("Jogador", new Vector3(3f, 1f, 0f));
        MoverPonto ponto = Objeto("Mira").AddComponent<MoverPonto>();
        ponto.transform.parent = jogador.transform;
        ponto.ResetPoint = jogador.transform;
        Objeto("Tela").AddComponent<Screen_SetResolution>();
        Engine.Frame();
        Quaternion virada = Quaternion.FromToRotation(Vector3.up, Vector3.left);
        // Both objects are rotated after their first frame, and one more frame must restore the
        // identity rotation.
        manter.transform.rotation = travar.transform.rotation = virada;
        Engine.Frame();
        Assert.Equal(Quaternion.identity, manter.transform.rotation);
        Assert.Equal(Quaternion.identity, travar.transform.rotation);
        // Screen_SetResolution sets a 1920 by 1080 fullscreen resolution.
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));

        // The aim point starts at the player's y = 1. W puts it 4 above, at 5, and S puts it 2
        // below, at -1.
        Assert.Equal(1f, ponto.transform.position.y);
        Input.Press(KeyCode.W);
        Engine.Frame();
        Assert.Equal(5f, ponto.transform.position.y);
        Input.Release(KeyCode.W);
        Input.Press(KeyCode.S);
        Engine.Frame();
        Assert.Equal(-1f, ponto.transform.position.y);
    }

    [Theory]
    [InlineData("LoadMenu", "Menu")]
    [InlineData("LoadStage", "Jogo")]
    [InlineData("LoadTutorial", "LevelTutorial")]
    [InlineData("LoadBoss", "BossFight")]
    [InlineData("LoadCreditos", "Cutscene_Creditos")]
    [InlineData("EndingPerdao", "Cutscene_Perdao")]
    [InlineData("EndingVingar", "Cutscene_Vingar")]
    [InlineData("LoadNext", "LevelTutorial")]
    public void Botoes_CarregamSuasCenas(string botao, string cena)
    {
        SceneManager.SetBuildScenes("Menu", "LevelTutorial", "Jogo", "BossFight", "Cutscene_Creditos", "Cutscene_Perdao", "Cutscene_Vingar");
        BotoesEspeciais botoes = Objeto("Botoes").AddComponent<BotoesEspeciais>();
        // Invokes the public button method by name through reflection.
        typeof(BotoesEspeciais).GetMethod(botao).Invoke(botoes, null);
        Engine.Frame();
        Assert.Equal(cena, SceneManager.GetActiveScene().name);
        // The component compares equal to null once it has been destroyed, which the scene change
        // is expected to cause.
        Assert.True(botoes == null);
    }

    [Fact]
    public void Botoes_SairDoJogoFecha()
    {
        bool saiu = false;
        // The quitting event is how the effect of SairDoJogo is observed.
        Application.quitting += () => saiu = true;
        Objeto("Botoes").AddComponent<BotoesEspeciais>().SairDoJogo();
        Assert.True(saiu);
    }

    [Fact]
    public void MaterialFactory_UmMaterialPorShaderAteODispose()
    {
        // Only declared shaders can be found, so Hidden/Nenhum is left undeclared to trigger the
        // ArgumentException.
        Shader.Declare("Hidden/Post FX/Bloom");
        Shader.Declare("Uber");
        MaterialFactory fabrica = new MaterialFactory();
        Material bloom = fabrica.Get("Hidden/Post FX/Bloom");
        // Each material is named "PostFX - " plus the last segment of the shader name, so
        // Hidden/Post FX/Bloom gives PostFX - Bloom and Uber gives PostFX - Uber.
        Assert.Equal("PostFX - Bloom", bloom.name);
        Assert.Equal(HideFlags.DontSave, bloom.hideFlags);
        // A second Get for the same shader returns the cached material.
        Assert.Same(bloom, fabrica.Get("Hidden/Post FX/Bloom"));
        Assert.Equal("PostFX - Uber", fabrica.Get("Uber").name);
        Assert.Throws<ArgumentException>(() => fabrica.Get("Hidden/Nenhum"));

        // Dispose destroys the cached materials and empties the cache, so the next Get builds a
        // new material.
        fabrica.Dispose();
        Assert.True(bloom == null);
        Material novo = fabrica.Get("Hidden/Post FX/Bloom");
        Assert.NotSame(bloom, novo);
        Assert.False(novo == null);
    }
}
