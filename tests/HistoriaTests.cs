/*
 * Drives the story-side components through scripted frames: the player starts at the origin and is
 * moved into a volume at x = 3 and back, so trigger enter and exit run inside Engine.Frame. Each
 * test builds only the objects it needs through the Cena helpers, or a whole level with
 * Nivel.Construir. It then asserts on object activity, Time.timeScale, story points or the active
 * scene name. Entrar and Sair both end after exactly one frame, and the assertions written right
 * after them rely on that.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class HistoriaTests : Cena
{
    /// <summary>Um volume de gatilho com a tag, em x = 3, onde o jogador entra.</summary>
    static GameObject Volume(string tag) => Corpo(tag, new Vector3(3f, 0f, 0f), tag, gatilho: true, rigido: false);

    /// <summary>
    /// Exactly one frame after the move is what lets the overlap with a volume at x = 3 register
    /// before the caller asserts.
    /// </summary>
    static void Entrar(GameObject jogador)
    {
        jogador.transform.position = new Vector3(3f, 0f, 0f);
        Engine.Frame();
    }

    /// <summary>
    /// Returning to the origin takes the player out of every volume built by Volume, so the exit
    /// callbacks run during this frame.
    /// </summary>
    static void Sair(GameObject jogador)
    {
        jogador.transform.position = Vector3.zero;
        Engine.Frame();
    }

    [Fact]
    public void Diarios_LerMostraDesbloqueiaEContaUmaVez()
    {
        Nivel nivel = Nivel.Construir();
        Pickup_Diario diarios = nivel.Diarios;
        GameObject jogador = nivel.Jogador.gameObject;
        // Sixteen tags in pickup order: Livro0 to Livro8, then Nota1 to Nota7. Note numbering
        // starts at one while the note arrays start at zero.
        string[] tags = Enumerable.Range(0, 9).Select(i => "Livro" + i).Concat(Enumerable.Range(1, 7).Select(i => "Nota" + i)).ToArray();
        for (int i = 0; i < tags.Length; i++)
        {
            bool livro = i < 9;
            // Notes map back to zero-based slots, so i = 9 gives tag Nota1 and indice 0, which is
            // checked against CaixaNota, Notas[0], NotasInteract[0] and NotasLog[0].
            int indice = livro ? i : i - 9;
            GameObject volume = Volume(tags[i]);
            Entrar(jogador);
            Assert.True((livro ? diarios.CaixaTexto : diarios.CaixaNota).gameObject.activeSelf);
            Assert.True((livro ? diarios.Textos : diarios.Notas)[indice].gameObject.activeSelf);
            Assert.True((livro ? diarios.DiarioInteract : diarios.NotasInteract)[indice].activeSelf);
            Assert.True((livro ? diarios.Diario : diarios.NotasLog)[indice].interactable);
            // Forcing timeScale to zero before Return lets the next assertion prove that closing
            // the text restores normal time.
            Time.timeScale = 0f;
            Apertar(KeyCode.Return);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(diarios.CaixaTexto.gameObject.activeSelf || diarios.CaixaNota.gameObject.activeSelf);
            Assert.DoesNotContain(diarios.Textos.Concat(diarios.Notas), texto => texto.gameObject.activeSelf);
            Sair(jogador);
            // Leaving deactivates the volume, which is why re-entering the same spot just below
            // adds nothing.
            Assert.False(volume.activeSelf);
            // Each read adds 5 story points, so after the last note (i = 15) the total is 80.
            Assert.Equal(5f * (i + 1), diarios.PontosHistoria);
            Entrar(jogador);
            Sair(jogador);
            Assert.Equal(5f * (i + 1), diarios.PontosHistoria);
        }
        // The music cue is expected to be playing once all sixteen pickups have been read.
        Assert.True(diarios.CueMusical.isPlaying);
        // The ConversaFilha volume supplies the remaining 20 points, taking the total from 80 to
        // 100.
        Volume("ConversaFilha");
        Entrar(jogador);
        Sair(jogador);
        Assert.Equal(100f, diarios.PontosHistoria);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Chefao_LiberaCom50PontosOuKeypad9ECutsceneFinalCarregaAProxima(bool tecla)
    {
        // Registers two scenes; the final cutscene volume must switch the active scene to the
        // second one.
        SceneManager.SetBuildScenes("Jogo", "Cutscene_Tutorial_AntesBoss");
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        Pickup_Diario diarios = jogador.AddComponent<Pickup_Diario>();
        // The pickup behaviour is switched off, and the test writes PontosHistoria directly.
        diarios.enabled = false;
        Script_LigarChefao chefao = jogador.AddComponent<Script_LigarChefao>();
        chefao.ConferirDados = diarios;
        chefao.AreasFinais = new[] { Objeto("AreaFinal1"), Objeto("AreaFinal2") };
        foreach (GameObject area in chefao.AreasFinais)
            area.SetActive(false);
        // 45 is below the 50 threshold, so two frames later both final areas must still be off.
        diarios.PontosHistoria = 45;
        Frames(2);
        Assert.False(chefao.AreasFinais[0].activeSelf || chefao.AreasFinais[1].activeSelf);
        // Either path must unlock the areas: the Keypad9 shortcut, or the score reaching exactly
        // 50.
        if (tecla)
            Apertar(KeyCode.Keypad9);
        else
            diarios.PontosHistoria = 50;
        Engine.Frame();
        // Dropping the score back to 0 and still finding both areas active shows that the unlock
        // is kept once granted, not recomputed from the current score.
        diarios.PontosHistoria = 0;
        Frames(2);
        Assert.True(chefao.AreasFinais[0].activeSelf && chefao.AreasFinais[1].activeSelf);
        // Entering the CutsceneFinal volume must load the cutscene within the single frame that
        // Entrar runs.
        Volume("CutsceneFinal");
        Entrar(jogador);
        Assert.Equal("Cutscene_Tutorial_AntesBoss", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Dialogo_EntrarAbreReturnAvancaEDepoisDaUltimaFecha()
    {
        LigarChat chat = Objeto("Chat").AddComponent<LigarChat>();
        chat.LinhasDialogo = new[] { "" };
        chat.Texto = Objeto("Texto").AddComponent<Text>();
        chat.Caixa = Objeto("Caixa");
        chat.Caixa.SetActive(false);
        // The volume keeps the Untagged tag, so only its Dialogo component gives it behaviour.
        GameObject volume = Volume("Untagged");
        volume.AddComponent<Dialogo>().LinhasDialogo = new[] { "Oi.", "Tchau." };
        // A second dialog trigger five units above the first, used to check that an open
        // conversation is not replaced.
        GameObject outro = Corpo("Outro", new Vector3(3f, 5f, 0f), "Untagged", true, false);
        outro.AddComponent<Dialogo>().LinhasDialogo = new[] { "Outra conversa." };
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        Engine.Frame();
        Entrar(jogador);
        Assert.True(chat.Caixa.activeSelf);
        Assert.Equal("Oi.", chat.Texto.text);
        // The player walks into the second trigger while the first conversation is open. The first
        // volume has gone inactive, and the text still shows its first line.
        jogador.transform.position = new Vector3(3f, 5f, 0f);
        Engine.Frame();
        Assert.False(volume.activeSelf);
        Assert.Equal("Oi.", chat.Texto.text);
        // Return advances one line at a time. After the last line it closes the box and clears
        // dialogoAtivo.
        Apertar(KeyCode.Return);
        Assert.Equal("Tchau.", chat.Texto.text);
        Apertar(KeyCode.Return);
        Assert.False(chat.Caixa.activeSelf || chat.dialogoAtivo);
    }

    [Fact]
    public void Interacao_FDentroMostraOTextoEFForaNao()
    {
        Interacao interacao = Volume("Untagged").AddComponent<Interacao>();
        interacao.TextoInterativo = Objeto("Prompt").AddComponent<Button>();
        interacao.TextoInterativo.gameObject.SetActive(false);
        interacao.TextoInterno = Objeto("TextoInterno").AddComponent<Text>();
        interacao.TextodaInteração = Objeto("Texto").AddComponent<Text>();
        interacao.TextodaInteração.text = "Uma porta trancada.";
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        // Pressing F outside the volume must leave the prompt hidden.
        Apertar(KeyCode.F);
        Assert.False(interacao.TextoInterativo.gameObject.activeSelf);
        Entrar(jogador);
        // Inside the volume, F shows the prompt and copies the text of TextodaInteração into
        // TextoInterno.
        Apertar(KeyCode.F);
        Assert.True(interacao.TextoInterativo.gameObject.activeSelf);
        Assert.Equal("Uma porta trancada.", interacao.TextoInterno.text);
        // Leaving hides the prompt again without any further key press.
        Sair(jogador);
        Assert.False(interacao.TextoInterativo.gameObject.activeSelf);
    }

    /// <summary>
    /// Each area tag pairs with one marker field and at most one enemy field. A null enemy means
    /// the area lights only its marker.
    /// </summary>
    [Theory]
    [InlineData("Cenario_Intro", "PingIntro", null)]
    [InlineData("Cenario_EscadaIntro", "PingEscadao_Intro", "IAEscadao_Intro")]
    [InlineData("Cenario_Jantar", "PingSalaJantar", "IASalaJantar")]
    [InlineData("Cenario_Escadao", "PingEscadao_Garagem", "IAEscadao_Garagem")]
    [InlineData("Cenario_Trofeu", "PingSalaTrofeu", "IASalaTrofeu")]
    [InlineData("Cenario_EscadaLuau", "PingEscadasLuau", null)]
    [InlineData("Cenario_Luau", "PingLuau", "IALuau")]
    [InlineData("Cenario_Caixas", "PingCaixas", "IACaixas")]
    [InlineData("Cenario_Cozinha", "PingCozinha", "IACozinha")]
    [InlineData("Cenario_EscadaCozinha", "PingEscadas_Cozinha", "IAEscadas_Cozinha")]
    [InlineData("Cenario_Saguap", "PingSaguao", null)]
    [InlineData("Cenario_Quartos", "PingQuartoGael", "IAQuarto")]
    [InlineData("Cenario_Armazem", "PingArmazem", "IAArmazem")]
    [InlineData("Cenario_Aulas", "PingSalaEscola", "IASalaEscola")]
    [InlineData("Cenario_Musica", "PingPiano", "IAPiano")]
    [InlineData("Cenario_EscadasMusica", "PingEscadasPiano", "IAEscadasPiano")]
    [InlineData("Cenario_Garagem", "PingGaragem", "IAGaragem")]
    [InlineData("Cenario_Biblioteca", "PingBiblioteca", "IABiblioteca")]
    [InlineData("Cenario_Julia", "PingJulia", null)]
    [InlineData("Cenario_Tunel", "PingTunel", null)]
    [InlineData("Cenario_Altar", "PingAltar", "IAAltar")]
    [InlineData("Cenario_Mina1", "PingMina1", "IAMina1")]
    [InlineData("Cenario_Mina2", "PingMina2", "IAMina2")]
    public void Pingues_AreaAcendeSoSeuMarcadorESoSeuInimigo(string tag, string marcador, string inimigo)
    {
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        Pingues pingues = jogador.AddComponent<Pingues>();
        // Every public GameObject field of Pingues gets a fresh object named after the field, so
        // the active ones can be reported by field name.
        FieldInfo[] campos = typeof(Pingues).GetFields().Where(c => c.FieldType == typeof(GameObject)).ToArray();
        foreach (FieldInfo campo in campos)
            campo.SetValue(pingues, Objeto(campo.Name));
        Volume(tag);
        Entrar(jogador);
        // Only the names of active objects are collected, so every other field's object must end
        // up inactive.
        string[] ligados = campos.Where(c => ((GameObject)c.GetValue(pingues)).activeSelf).Select(c => c.Name).ToArray();
        // The names are compared as ordered sequences, so the marker's field must come before the
        // enemy's in the order GetFields returns them.
        Assert.Equal(new[] { marcador, inimigo }.Where(n => n != null), ligados);
    }

    [Fact]
    public void Teleporte_ParaOJogadorEDoisSegundosDepoisOLevaAoDestino()
    {
        Nivel nivel = Nivel.Construir();
        Teleporte teleporte = Volume("Untagged").AddComponent<Teleporte>();
        teleporte.Teleportes = Objeto("Destino", new Vector3(50f, 0f, 0f)).transform;
        teleporte.Jogador = nivel.Jogador.gameObject;
        teleporte.JogadorMovimento = nivel.Jogador;
        teleporte.CameraAnimator = nivel.Jogador.CameraAnimator;
        // Holding D walks the player from the origin into the teleport volume at x = 3. The key
        // stays pressed throughout, so an unchanged x later shows that movement is blocked rather
        // than idle.
        Input.Press(KeyCode.D);
        Frames(30);
        // The x at which the player was stopped; ninety more frames with D held must not change
        // it.
        float parado = nivel.Jogador.transform.position.x;
        Assert.False(nivel.Jogador.enabled);
        Assert.True(teleporte.CameraAnimator.GetBool("Transicao"));
        Frames(90);
        Assert.Equal(parado, nivel.Jogador.transform.position.x);
        Input.Release(KeyCode.D);
        // After the wait the player is enabled again, the camera's Transicao flag is cleared, and
        // the position jumps to the Destino object at x = 50.
        Frames(10);
        Assert.True(nivel.Jogador.enabled);
        Assert.False(teleporte.CameraAnimator.GetBool("Transicao"));
        Assert.Equal(50f, nivel.Jogador.transform.position.x);
    }

    [Fact]
    public void TransicaoCamera_FDentroTrocaACameraEMoveOJogador()
    {
        TransicaoCamera transicao = Volume("Untagged").AddComponent<TransicaoCamera>();
        transicao.CameraAtual = Objeto("Camera1").AddComponent<Camera>();
        transicao.ProximaCamera = Objeto("Camera2").AddComponent<Camera>();
        transicao.ProximaCamera.gameObject.SetActive(false);
        transicao.CanvasAtual = Objeto("Canvas").AddComponent<Canvas>();
        transicao.PontoTeleporte = Objeto("Ponto", new Vector3(0f, 20f, 0f));
        GameObject jogador = transicao.Jogador = Corpo("Jogador", Vector3.zero, "Player");
        // Pressing F outside the volume must change neither the camera nor the player's position.
        Apertar(KeyCode.F);
        Assert.True(transicao.CameraAtual.gameObject.activeSelf);
        Assert.Equal(Vector3.zero, jogador.transform.position);
        Entrar(jogador);
        // Inside the volume, F swaps the active camera, points the canvas at the new camera and
        // moves the player to PontoTeleporte at y = 20.
        Apertar(KeyCode.F);
        Assert.False(transicao.CameraAtual.gameObject.activeSelf);
        Assert.True(transicao.ProximaCamera.gameObject.activeSelf);
        Assert.Same(transicao.ProximaCamera, transicao.CanvasAtual.worldCamera);
        Assert.Equal(new Vector3(0f, 20f, 0f), jogador.transform.position);
    }

    [Fact]
    public void LoadNext_ParaOJogadorECarregaACutsceneDoisSegundosDepois()
    {
        Nivel nivel = Nivel.Construir();
        SceneManager.SetBuildScenes("Jogo", "Cutscene_Tutorial_AntesBoss");
        LoadNext saida = Volume("Untagged").AddComponent<LoadNext>();
        saida.CameraAnimator = nivel.Jogador.CameraAnimator;
        saida.JogadorMovimento = nivel.Jogador;
        // Walking right reaches the exit volume. Like the teleport, it stops the player and sets
        // the camera's Transicao flag.
        Input.Press(KeyCode.D);
        Frames(30);
        Assert.False(nivel.Jogador.enabled);
        Assert.True(saida.CameraAnimator.GetBool("Transicao"));
        // After 120 frames the scene is still Jogo; ten frames later the cutscene has loaded.
        Frames(90);
        Assert.Equal("Jogo", SceneManager.GetActiveScene().name);
        Frames(10);
        Assert.Equal("Cutscene_Tutorial_AntesBoss", SceneManager.GetActiveScene().name);
    }
}
