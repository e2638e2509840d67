/*
 * Exercises the enemy AI. IAPatrulhaControlador runs Estado assets whose actions and Transicao
 * decisions pick the next state, RodarSprite sets the sprite's facing, and IATorturadoControlador
 * fires from a bullet pool with left and right detection areas. Inimigo and Torturado assemble
 * bare enemies at the origin. The shared ficar state serves both as the controller's FicarNoEstado
 * and as every transition's false branch, so a false decision means staying put. Tests step frames
 * and check the current state, the state timer, nav destinations, bullets and death flags.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class IATests : Cena
{
    /// <summary>
    /// One empty state per test, since xUnit builds a new instance for each test. The tests below
    /// show that a transition to it keeps the current state and its elapsed time.
    /// </summary>
    readonly Estado ficar = EstadoCom();

    /// <summary>Um inimigo em x = 0 que olha para a direita, ligado como a cena o liga.</summary>
    IAPatrulhaControlador Inimigo(Estado estado)
    {
        GameObject inimigo = Objeto("Inimigo", Vector3.zero, "Enemy");
        inimigo.AddComponent<CapsuleCollider>();
        inimigo.AddComponent<NavMeshAgent>();
        IAPatrulhaControlador ia = inimigo.AddComponent<IAPatrulhaControlador>();
        ia.EnemyStats = ScriptableObject.CreateInstance<EnemyConstants>();
        ia.EstadoAtual = estado;
        ia.FicarNoEstado = ficar;
        ia.OlhosIA = inimigo.transform;
        // Turns the eyes from +z to +x, toward the players the tests place at positive x.
        ia.OlhosIA.rotation = Quaternion.FromToRotation(Vector3.forward, Vector3.right);
        return ia;
    }

    [Fact]
    public void Exemplo_PatrulhaVeOJogadorCacaEOAtaqueTiraDez()
    {
        Nivel nivel = Nivel.Construir();
        // For 150 frames the level's enemy must stay inside its patrol range, between x = 14 and
        // 20.
        for (int i = 0; i < 150; i++)
        {
            Engine.Frame();
            Assert.InRange(nivel.Inimigo.transform.position.x, 14f, 20f);
        }
        Assert.Same(nivel.Patrulha, nivel.Inimigo.EstadoAtual);
        Input.Press(KeyCode.D);
        // Walks right until the health bar first drops. The loop is capped at 200 frames so that a
        // miss fails instead of hanging.
        for (int i = 0; i < 200 && nivel.Hud.Barra.value == 100f; i++)
            Engine.Frame();
        Assert.Same(nivel.Cacar, nivel.Inimigo.EstadoAtual);
        // One attack removes 10 from the bar, taking it from 100 to 90, and the chase has pulled
        // the enemy left of its patrol range.
        Assert.Equal(90f, nivel.Hud.Barra.value);
        Assert.True(nivel.Inimigo.transform.position.x < 14f);
    }

    [Fact]
    public void Patrulha_VaiACadaPontoEmOrdemEVoltaAoPrimeiro()
    {
        IAPatrulhaControlador ia = Inimigo(EstadoCom(ScriptableObject.CreateInstance<AcaoPatrulha>()));
        // Points at x = 1, 3 and -1, so the route reverses direction between B and C.
        ia.ListaDePontosPatrulha = new List<Transform> { Objeto("A", new Vector3(1f, 0f, 0f)).transform, Objeto("B", new Vector3(3f, 0f, 0f)).transform, Objeto("C", new Vector3(-1f, 0f, 0f)).transform };
        List<string> visitados = new List<string>();
        for (int i = 0; i < 230; i++)
        {
            Engine.Frame();
            // Only an exact position match counts. A name is added only when it differs from the
            // last one, so several frames spent standing on a point are recorded once.
            Transform ponto = ia.ListaDePontosPatrulha.Find(p => Vector3.Distance(p.position, ia.transform.position) == 0f);
            if (ponto != null && (visitados.Count == 0 || visitados[visitados.Count - 1] != ponto.gameObject.name))
                visitados.Add(ponto.gameObject.name);
        }
        // 230 frames cover two full laps, wrapping from C back to A.
        Assert.Equal(new[] { "A", "B", "C", "A", "B", "C" }, visitados);
    }

    [Fact]
    public void Olhar_VeOJogadorECacaOndeEleEsta()
    {
        Estado cacar = EstadoCom(ScriptableObject.CreateInstance<AcaoCacar>());
        Estado vigiar = EstadoCom();
        vigiar.Transicoes = new[] { new Transicao { Decisao = ScriptableObject.CreateInstance<DecisaoOlhar>(), EstadoReal = cacar, EstadoFalso = ficar } };
        IAPatrulhaControlador ia = Inimigo(vigiar);
        // At x = 30 the test expects the sight decision to stay false, so the state remains
        // vigiar.
        GameObject jogador = Corpo("Jogador", new Vector3(30f, 0f, 0f), "Player");
        Frames(2);
        Assert.Same(vigiar, ia.EstadoAtual);

        // A wall at x = 3 sits between the eyes and the player moved to x = 10, so the player is
        // nearer but hidden.
        GameObject parede = Corpo("Parede", new Vector3(3f, 0f, 0f), "Wall", rigido: false);
        jogador.transform.position = new Vector3(10f, 0f, 0f);
        Frames(2);
        Assert.Same(vigiar, ia.EstadoAtual);

        // Once the wall is removed, the sight decision switches to cacar within one frame and
        // records the player as JogadorAlvo.
        parede.SetActive(false);
        Engine.Frame();
        Assert.Same(cacar, ia.EstadoAtual);
        Assert.Same(jogador.transform, ia.JogadorAlvo);
        // The chase copies the player's new position to the agent's destination on the next frame
        // and keeps the agent moving.
        jogador.transform.position = new Vector3(8f, 2f, 0f);
        Engine.Frame();
        Assert.Equal(jogador.transform.position, ia.NavMeshe.destination);
        Assert.False(ia.NavMeshe.isStopped);
    }

    [Fact]
    public void Deixar_ObstaculoVoltaAoEstadoRealEFicarMantemEstadoETempo()
    {
        Estado patrulha = EstadoCom();
        Estado cacar = EstadoCom();
        cacar.Transicoes = new[] { new Transicao { Decisao = ScriptableObject.CreateInstance<DecisaoDeixar>(), EstadoReal = patrulha, EstadoFalso = ficar } };
        IAPatrulhaControlador ia = Inimigo(cacar);
        GameObject jogador = Corpo("Jogador", new Vector3(5f, 0f, 0f), "Player");
        Engine.Frame();
        // The results fit each call adding one frame's 0.02 s to the state timer. Holding in ficar
        // on the next frame must keep that value.
        ia.ChecarSeTempoRodou(1f);
        Engine.Frame();
        Assert.Same(cacar, ia.EstadoAtual);
        Assert.Equal(0.02f, ia.TempoDeEstadoPassado, 5);

        // A non-player body at x = 2 blocks the line to the player at x = 5. DecisaoDeixar then
        // moves to patrulha, the box becomes JogadorAlvo and the timer resets to 0.
        GameObject caixa = Corpo("Caixa", new Vector3(2f, 0f, 0f), "Untagged", rigido: false);
        Engine.Frame();
        Assert.Same(patrulha, ia.EstadoAtual);
        Assert.Same(caixa.transform, ia.JogadorAlvo);
        Assert.Equal(0f, ia.TempoDeEstadoPassado);
    }

    [Fact]
    public void Tempo_ChegaADuracaoEZeraACadaTrocaDeEstado()
    {
        IAPatrulhaControlador ia = Inimigo(EstadoCom());
        Engine.Frame();
        // Each call appears to add 0.02 s: 0.02, 0.04, 0.06 and 0.08 stay below 0.09, and the
        // fifth call reaches 0.10.
        for (int i = 0; i < 4; i++)
            Assert.False(ia.ChecarSeTempoRodou(0.09f));
        Assert.True(ia.ChecarSeTempoRodou(0.09f));
        // Moving to ficar keeps the elapsed time, while moving to a real new state clears it, so
        // the next check is back at 0.02.
        ia.TransicaoProxEstado(ficar);
        Assert.True(ia.ChecarSeTempoRodou(0.09f));
        ia.TransicaoProxEstado(EstadoCom());
        Assert.False(ia.ChecarSeTempoRodou(0.09f));
    }

    [Fact]
    public void RodarSprite_OlhaParaOndeOAgenteAndaEMantemParado()
    {
        GameObject inimigo = Objeto("Inimigo");
        RodarSprite rodar = inimigo.AddComponent<RodarSprite>();
        rodar.NV = inimigo.AddComponent<NavMeshAgent>();
        rodar.Spriting = inimigo.AddComponent<SpriteRenderer>();
        // A destination to the left must flip the sprite within two frames. After arrival the
        // velocity is zero and the last facing is kept.
        rodar.NV.destination = new Vector3(-1f, 0f, 0f);
        Frames(2);
        Assert.True(rodar.Spriting.flipX);
        Frames(30);
        Assert.Equal(Vector3.zero, rodar.NV.velocity);
        Assert.True(rodar.Spriting.flipX);
        // Heading right clears flipX again.
        rodar.NV.destination = new Vector3(1f, 0f, 0f);
        Frames(2);
        Assert.False(rodar.Spriting.flipX);
    }

    /// <summary>O inimigo que atira, em x = 0, com uma área de cada lado e o Alvo acima dele.</summary>
    static IATorturadoControlador Torturado(out GameObject alvo)
    {
        // The bullet prefab has a small box collider and is cloned through the pool's InimigoBala.
        GameObject prefab = Corpo("BalaInimigo", Vector3.zero, "EnemyBullet");
        prefab.AddComponent<ControladorTirosInimigo>();
        prefab.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        PoolBalasInimigo pool = Objeto("Pool").AddComponent<PoolBalasInimigo>();
        pool.InimigoBala = Engine.Prefab(prefab);
        pool.InimigoContenedorBalas = Objeto("Balas").transform;

        GameObject inimigo = Corpo("Torturado", Vector3.zero, "Enemy", rigido: false);
        inimigo.AddComponent<Animator>();
        IATorturadoControlador ia = inimigo.AddComponent<IATorturadoControlador>();
        ia.Pool = pool;
        ia.Alvo = alvo = Objeto("Alvo", new Vector3(0f, 10f, 0f));
        // Builds the right side, then the left. Each side gets a barrel 0.8 from the centre and a
        // 4-wide trigger area centred 3 away, covering 1 to 5 units on that side.
        foreach (float lado in new[] { 1f, -1f })
        {
            Transform cano = Objeto("Cano", new Vector3(lado * 0.8f, 0f, 0f)).transform;
            cano.parent = inimigo.transform;
            GameObject area = Corpo("Area", new Vector3(lado * 3f, 0f, 0f), "Untagged", true, false);
            area.transform.parent = inimigo.transform;
            area.GetComponent<BoxCollider>().size = new Vector3(4f, 2f, 2f);
            if (lado > 0)
            {
                (ia.CanoArmaDir, ia.AreaDescobrirDir) = (cano, area.GetComponent<BoxCollider>());
                area.AddComponent<IATorturadoDetectDir>().Torturado = ia;
            }
            else
            {
                (ia.CanoArmaEsq, ia.AreaDescobrirEsq) = (cano, area.GetComponent<BoxCollider>());
                area.AddComponent<IATorturadoDetectEsq>().Torturado = ia;
            }
        }
        return ia;
    }

    [Theory]
    [InlineData(1f)]
    [InlineData(-1f)]
    public void Torturado_AtiraDoCanoDoLadoUmaVezPorIntervaloENaoQuebraComABalaNoAr(float lado)
    {
        IATorturadoControlador ia = Torturado(out GameObject alvo);
        // An intruder at 3 units on the tested side stands inside that side's area.
        Corpo("Intruso", new Vector3(lado * 3f, 0f, 0f), "Untagged");
        StringWriter erros = new StringWriter();
        // Console.Error is captured so the test can check that nothing is logged while a bullet is
        // in flight.
        System.Console.SetError(erros);
        // No bullet exists after 45 frames; one must appear by frame 55.
        Frames(45);
        Assert.Null(Object.FindObjectOfType<ControladorTirosInimigo>());
        Frames(10);
        ControladorTirosInimigo bala = Object.FindObjectOfType<ControladorTirosInimigo>();
        Assert.Equal(lado * 0.8f, bala.transform.position.x, 1);
        Vector3 velocidade = bala.GetComponent<Rigidbody>().velocity;
        // The shot aims at Alvo straight above: (0, 10, 0) normalized is (0, 1, 0), and times
        // speed 5 gives (0, 5, 0), whichever barrel fired.
        Assert.Equal((alvo.transform.position - ia.transform.position).normalized * 5f, velocidade);
        Frames(60);
        // Sixty frames later the same bullet is still the one found, and nothing has been written
        // to the error stream.
        Assert.Same(bala, Object.FindObjectOfType<ControladorTirosInimigo>());
        Assert.Equal("", erros.ToString());
        // Restores an auto-flushing standard error writer for later tests.
        System.Console.SetError(new StreamWriter(System.Console.OpenStandardError()) { AutoFlush = true });
    }

    [Theory]
    [InlineData("Wall", false)]
    [InlineData("Player", false)]
    [InlineData("CameraWall", true)]
    public void Torturado_BalaParaNoMuroNoJogadorENaParedeDaCameraEVoltaAAtirar(string tag, bool gatilho)
    {
        Torturado(out GameObject alvo);
        Corpo("Intruso", new Vector3(3f, 0f, 0f), "Untagged");
        // The obstacle sits at (0.8, 3), directly in the upward path from the right barrel.
        // CameraWall is tested as a trigger, the other tags as solid bodies.
        Corpo("Obstaculo", new Vector3(0.8f, 3f, 0f), tag, gatilho, rigido: false);
        // By frame 80 the bullet has stopped at the obstacle and is gone; thirty frames later a
        // new one has been fired.
        Frames(80);
        Assert.Null(Object.FindObjectOfType<ControladorTirosInimigo>());
        Frames(30);
        Assert.NotNull(Object.FindObjectOfType<ControladorTirosInimigo>());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Torturado_TresBalasMatamMesmoComDuasNoMesmoFrame(bool duasJuntas)
    {
        IATorturadoControlador ia = Torturado(out _);
        // The assertions show that life starts at 3 and each bullet removes 1, so two hits leave
        // the enemy alive.
        Acertar(ia.gameObject, "Bullet");
        Acertar(ia.gameObject, "Bullet");
        Assert.False(ia.Anim.GetBool("Dead"));
        if (duasJuntas)
            Corpo("Bala", ia.transform.position, "Bullet");
        Acertar(ia.gameObject, "Bullet");
        Assert.Equal(duasJuntas ? -1f : 0f, ia.EnemyLife);
        Assert.True(ia.Anim.GetBool("Dead"));
        // Death disables both barrels and both detection areas.
        Assert.False(ia.CanoArmaDir.gameObject.activeSelf || ia.CanoArmaEsq.gameObject.activeSelf);
        Assert.False(ia.AreaDescobrirDir.gameObject.activeSelf || ia.AreaDescobrirEsq.gameObject.activeSelf);
    }
}
