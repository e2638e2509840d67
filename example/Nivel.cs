using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Faz a parte da cena do nível: cria os objetos que a cena teria e os liga como o Inspector
/// ligaria, antes do primeiro frame.
/// </summary>
public class Nivel
{
    public PlayerMovement Jogador;
    public PoolingBalasJogador PoolBalas;
    public CameraScript Camera;
    public LifeUpdate Hud;
    public Inventory Inventario;
    public CheckDiario Loja;
    public Pickup_Diario Diarios;
    public Pausa Pausa;
    public IAPatrulhaControlador Inimigo;
    public Inimigo_Vida VidaInimigo;
    public Estado Patrulha, Cacar;

    static GameObject Objeto(string nome, Vector3 posicao, Transform pai = null, bool ativo = true, string tag = "Untagged")
    {
        GameObject objeto = new GameObject(nome) { tag = tag };
        objeto.transform.parent = pai;
        objeto.transform.position = posicao;
        objeto.SetActive(ativo);
        return objeto;
    }

    static T Componente<T>(string nome, Transform pai = null, bool ativo = true) where T : Component, new() =>
        Objeto(nome, pai == null ? Vector3.zero : pai.position, pai, ativo).AddComponent<T>();

    static T[] Varios<T>(string nome, int quantos, Transform pai, bool ativo) where T : Component, new() =>
        Enumerable.Range(0, quantos).Select(i => Componente<T>(nome + i, pai, ativo)).ToArray();

    static T Caixa<T>(GameObject objeto, Vector3 tamanho, bool gatilho = false) where T : Collider, new()
    {
        T colisor = objeto.AddComponent<T>();
        colisor.isTrigger = gatilho;
        if (colisor is BoxCollider caixa)
            caixa.size = tamanho;
        return colisor;
    }

    static GameObject Prefab<T>(string nome, string tag) where T : Component, new()
    {
        GameObject prefab = Objeto(nome, Vector3.zero, tag: tag);
        prefab.AddComponent<Rigidbody>();
        Caixa<BoxCollider>(prefab, new Vector3(0.2f, 0.2f, 0.2f));
        prefab.AddComponent<T>();
        return Engine.Prefab(prefab);
    }

    public static Nivel Construir()
    {
        SceneManager.SetBuildScenes("Jogo");
        Nivel nivel = new Nivel();

        GameObject chao = Objeto("Chao", new Vector3(0f, -0.9f, 0f), tag: "Parede");
        Caixa<BoxCollider>(chao, new Vector3(200f, 1f, 4f));

        // O jogador
        GameObject jogador = Objeto("Jogador", Vector3.zero, tag: "Player");
        jogador.AddComponent<Rigidbody>();
        CapsuleCollider corpo = Caixa<CapsuleCollider>(jogador, Vector3.zero);
        corpo.height = 0.8f;
        jogador.AddComponent<Animator>();
        jogador.AddComponent<SpriteRenderer>();
        PlayerMovement movimento = nivel.Jogador = jogador.AddComponent<PlayerMovement>();
        movimento.Audio = jogador.AddComponent<AudioSource>();
        movimento.ForcaPulo = 5f;
        movimento.CanoArma = Objeto("CanoArma", new Vector3(0.8f, 0f, 0f), jogador.transform).transform;
        movimento.CanoArmaEsq = Objeto("CanoArmaEsq", new Vector3(-0.8f, 0f, 0f), jogador.transform).transform;
        movimento.TiroDir = Componente<ParticleSystem>("TiroDir", jogador.transform);
        movimento.TiroEsq = Componente<ParticleSystem>("TiroEsq", jogador.transform);
        movimento.Curinha = Componente<ParticleSystem>("Curinha", jogador.transform);
        movimento.Stuner = Componente<ParticleSystem>("Stuner", jogador.transform);
        movimento.RaioDir = Componente<ParticleSystem>("RaioDir", jogador.transform);
        movimento.RaioEsq = Componente<ParticleSystem>("RaioEsq", jogador.transform);
        movimento.BarreiraStun = Objeto("BarreiraStun", Vector3.zero, jogador.transform, false, "Super_Stun");
        movimento.BarreiraStun.AddComponent<Rigidbody>();
        Caixa<BoxCollider>(movimento.BarreiraStun, new Vector3(6f, 2f, 2f), true);

        PoolingBalasJogador pool = nivel.PoolBalas = movimento.PoolBalas = Componente<PoolingBalasJogador>("PoolBalas");
        pool.PrefabBala = Prefab<ControladorTirosJogador>("Bala", "Bullet");
        pool.EspecialBala = Prefab<ControladorTirosJogadorEspDan>("Raio", "Super_Dano");
        pool.ContainerBala = Objeto("ContainerBala", Vector3.zero).transform;
        pool.ContainerBalaEspecial = Objeto("ContainerBalaEspecial", Vector3.zero).transform;

        // A câmera, com as paredes que param as balas nas bordas da tela
        GameObject camera = Objeto("Camera", new Vector3(0f, 2f, -10f));
        camera.AddComponent<Camera>();
        movimento.CameraAnimator = camera.AddComponent<Animator>();
        nivel.Camera = camera.AddComponent<CameraScript>();
        nivel.Camera.Jogador = jogador;
        foreach (float lado in new[] { -25f, 25f })
            Caixa<BoxCollider>(Objeto("ParedeCamera", new Vector3(lado, 0f, 0f), camera.transform, tag: "CameraWall"), new Vector3(1f, 100f, 4f), true);

        // O HUD, o mapa e o fim de jogo
        GameObject canvas = Objeto("Canvas", Vector3.zero);
        nivel.Hud = canvas.AddComponent<LifeUpdate>();
        nivel.Hud.Jogador = movimento;
        nivel.Hud.Barra = Componente<Slider>("BarraVida", canvas.transform);
        nivel.Hud.Barra.maxValue = 100f;
        nivel.Hud.Pontos = Componente<Text>("Pontos", canvas.transform);
        movimento.Mapa = Componente<Image>("Mapa", canvas.transform);
        movimento.Pings = Varios<Image>("Ping", 2, canvas.transform, true);
        foreach (Image imagem in movimento.Pings.Append(movimento.Mapa))
            imagem.color = movimento.MapaInvis;
        movimento.GameOverCard = Objeto("GameOver", Vector3.zero, canvas.transform, false);

        // O inventário, a loja e os diários
        GameObject menuInventario = Objeto("MenuInventario", Vector3.zero, canvas.transform, false);
        GameObject menuPausa = Objeto("MenuPausa", Vector3.zero, canvas.transform, false);
        Button[] botoesDiario = Varios<Button>("BotaoDiario", 9, menuInventario.transform, true);
        Button[] botoesNota = Varios<Button>("BotaoNota", 7, menuInventario.transform, true);
        foreach (Button botao in botoesDiario.Concat(botoesNota))
            botao.interactable = false;

        CheckDiario loja = nivel.Loja = movimento.DataPrompt = canvas.AddComponent<CheckDiario>();
        loja.Inventario = menuInventario;
        loja.UIBotoes = botoesDiario;
        loja.UIBotoesNotas = botoesNota;
        loja.PontosPowerUp = movimento;
        loja.Cura = Componente<Button>("Cura", menuInventario.transform);
        loja.Dano = Componente<Button>("Dano", menuInventario.transform);
        loja.Stun = Componente<Button>("Stun", menuInventario.transform);
        loja.PromptRegen = Objeto("PromptRegen", Vector3.zero, canvas.transform, false);
        loja.PromptDano = Objeto("PromptDano", Vector3.zero, canvas.transform, false);
        loja.PromptStun = Objeto("PromptStun", Vector3.zero, canvas.transform, false);
        loja.Papel = Componente<Image>("Papel", canvas.transform, false);
        loja.NotaPapel = Componente<Image>("NotaPapel", canvas.transform, false);
        loja.Texto = Varios<Text>("PaginaDiario", 9, canvas.transform, false);
        loja.TextoNota = Varios<Text>("PaginaNota", 7, canvas.transform, false);

        Pickup_Diario diarios = nivel.Diarios = jogador.AddComponent<Pickup_Diario>();
        diarios.CaixaTexto = Componente<Image>("CaixaTexto", canvas.transform, false);
        diarios.CaixaNota = Componente<Image>("CaixaNota", canvas.transform, false);
        diarios.CueMusical = jogador.AddComponent<AudioSource>();
        diarios.Diario = botoesDiario;
        diarios.NotasLog = botoesNota;
        diarios.DiarioInteract = Enumerable.Range(0, 9).Select(i => Objeto("MarcadorLivro" + i, Vector3.zero, ativo: false)).ToArray();
        diarios.NotasInteract = Enumerable.Range(1, 7).Select(i => Objeto("MarcadorNota" + i, Vector3.zero, ativo: false)).ToArray();
        diarios.Textos = Varios<Text>("TextoLivro", 9, canvas.transform, false);
        diarios.Notas = Varios<Text>("TextoNota", 7, canvas.transform, false);

        nivel.Inventario = canvas.AddComponent<Inventory>();
        nivel.Inventario.MenuInventario = menuInventario;
        nivel.Inventario.ConferirPontos = diarios;
        nivel.Inventario.MenuPause = menuPausa;
        nivel.Inventario.JogadorLife = movimento;
        nivel.Inventario.TextoUnlock = Componente<Text>("TextoUnlock", menuInventario.transform);

        nivel.Pausa = canvas.AddComponent<Pausa>();
        nivel.Pausa.MenuPause = menuPausa;
        nivel.Pausa.BotaoPause = Objeto("BotaoPausa", Vector3.zero, canvas.transform, false);
        nivel.Pausa.Jogador = jogador;
        nivel.Pausa.JogadorLife = movimento;

        // Um inimigo que patrulha entre dois pontos e caça o jogador quando o vê
        EnemyConstants constantes = ScriptableObject.CreateInstance<EnemyConstants>();
        constantes.AlcanceInimigo = 5f;
        Estado ficar = ScriptableObject.CreateInstance<Estado>();
        nivel.Patrulha = ScriptableObject.CreateInstance<Estado>();
        nivel.Cacar = ScriptableObject.CreateInstance<Estado>();
        ficar.Acoes = new Acao[0];
        ficar.Transicoes = nivel.Cacar.Transicoes = new Transicao[0];
        nivel.Cacar.Acoes = new Acao[] { ScriptableObject.CreateInstance<AcaoCacar>() };
        nivel.Patrulha.Acoes = new Acao[] { ScriptableObject.CreateInstance<AcaoPatrulha>() };
        nivel.Patrulha.Transicoes = new[] { new Transicao { Decisao = ScriptableObject.CreateInstance<DecisaoOlhar>(), EstadoReal = nivel.Cacar, EstadoFalso = ficar } };

        GameObject inimigo = Objeto("Inimigo", new Vector3(17f, 0f, 0f), tag: "Enemy");
        CapsuleCollider hitBox = Caixa<CapsuleCollider>(inimigo, Vector3.zero);
        hitBox.height = 0.8f;
        NavMeshAgent agente = inimigo.AddComponent<NavMeshAgent>();
        Animator animInimigo = inimigo.AddComponent<Animator>();
        IAPatrulhaControlador ia = nivel.Inimigo = inimigo.AddComponent<IAPatrulhaControlador>();
        ia.EnemyStats = constantes;
        ia.EstadoAtual = nivel.Patrulha;
        ia.FicarNoEstado = ficar;
        ia.OlhosIA = Objeto("OlhosIA", inimigo.transform.position, inimigo.transform).transform;
        ia.OlhosIA.rotation = Quaternion.FromToRotation(Vector3.forward, Vector3.left);
        ia.ListaDePontosPatrulha = new List<Transform> { Objeto("Ponto1", new Vector3(14f, 0f, 0f)).transform, Objeto("Ponto2", new Vector3(20f, 0f, 0f)).transform };

        GameObject vida = Objeto("Vida", Vector3.zero, tag: "Life");
        Caixa<BoxCollider>(vida, new Vector3(0.5f, 0.5f, 0.5f));
        DropVida drop = inimigo.AddComponent<DropVida>();
        drop.Vida = Engine.Prefab(vida);
        drop.PosicaoVida = inimigo.transform;

        Inimigo_Vida vidaInimigo = nivel.VidaInimigo = inimigo.AddComponent<Inimigo_Vida>();
        vidaInimigo.Anim = animInimigo;
        vidaInimigo.IAHitBox = hitBox;
        vidaInimigo.IACalculador = agente;
        vidaInimigo.IAtaque = Caixa<BoxCollider>(Objeto("AtaqueInimigo", inimigo.transform.position, inimigo.transform, tag: "EnemyAttack"), new Vector3(1.6f, 1f, 1f), true);
        vidaInimigo.Jogador = movimento;
        vidaInimigo.Collect = drop;
        vidaInimigo.Sanguinho = Componente<ParticleSystem>("Sanguinho", inimigo.transform);
        return nivel;
    }

    /// <summary>O que o HUD mostra: a barra de vida, os pontos e o nome da cena.</summary>
    public string TextoHud() =>
        $"vida {Hud.Barra.value} | pontos {Hud.Pontos.text} | cena {SceneManager.GetActiveScene().name}";
}
