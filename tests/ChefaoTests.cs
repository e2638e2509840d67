using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Xunit;

public class ChefaoTests : Cena
{
    /// <summary>
    /// The base constructor runs first and resets the engine, so these eight scenes, Cena0 to
    /// Cena7, survive it; scene 0 is active until a LoadScene is applied.
    /// </summary>
    public ChefaoTests() => SceneManager.SetBuildScenes(Enumerable.Range(0, 8).Select(i => "Cena" + i).ToArray());

    static int CenaAtual => SceneManager.GetActiveScene().buildIndex;

    /// <summary>
    /// A clip ends on the tick that brings frame to frameCount - 1, so a clip of n frames ends on
    /// its (n - 1)th playing frame; with tocaAoAcordar false it waits for Play.
    /// </summary>
    static VideoPlayer Video(ulong quadros, bool tocaAoAcordar = true)
    {
        VideoPlayer video = Objeto("Video").AddComponent<VideoPlayer>();
        video.frameCount = quadros;
        video.playOnAwake = tocaAoAcordar;
        return video;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Intro_FimDoVideoOuEscapeCarregaACena1(bool escape)
    {
        // The extra frame lets Apply make scene 3 active, so the later move to scene 1 can be
        // seen.
        SceneManager.LoadScene(3);
        Engine.Frame();
        DepoisdoVideoIntro intro = Objeto("Intro").AddComponent<DepoisdoVideoIntro>();
        intro.Intro_Movie = Video(100);
        // 98 frames leave the 100-frame clip at frame 98; the next frame reaches 99 = frameCount -
        // 1 and ends it.
        Frames(escape ? 10 : 98);
        Assert.Equal(3, CenaAtual);
        if (escape)
            Apertar(KeyCode.Escape);
        else
            Engine.Frame();
        Assert.Equal(1, CenaAtual);
    }

    [Fact]
    public void Brief_FimDoVideoPassaAdianteEEscapePulaParaOQuadro3900()
    {
        DepoisdoVideoBrief brief = Objeto("Brief").AddComponent<DepoisdoVideoBrief>();
        brief.Brief_Movie = Video(3920);
        Frames(10);
        Apertar(KeyCode.Escape);
        // Escape moves the clip to 3900 and that frame's own tick adds one, hence 3901; the clip
        // keeps playing.
        Assert.Equal(3901L, brief.Brief_Movie.frame);
        Assert.True(brief.Brief_Movie.isPlaying);
        // The 3920-frame clip ends at 3919, 18 ticks after 3901: 17 frames keep scene 0 and the
        // 18th brings scene 1.
        Frames(17);
        Assert.Equal(0, CenaAtual);
        Engine.Frame();
        Assert.Equal(1, CenaAtual);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Decisao_EscolhaLigaUmChefaoETocaSeuVideoAteOFim(bool certo)
    {
        Script_Decisao decisao = Objeto("Decisao").AddComponent<Script_Decisao>();
        decisao.TelaDecisao = Objeto("Tela");
        decisao.VideoPerdao = Video(20, false);
        decisao.VideoVinganca = Video(20, false);
        decisao.MusicaBoss = Objeto("Musica").AddComponent<AudioSource>();
        decisao.MusicaBoss.Play();
        decisao.TrueBoss = Objeto("ChefaoVerdadeiro");
        decisao.FakeBoss = Objeto("ChefaoFalso");
        decisao.TrueBoss.SetActive(false);
        decisao.FakeBoss.SetActive(false);
        Frames(30);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(decisao.MusicaBoss.isPlaying);
        Assert.True(decisao.TelaDecisao.activeSelf);

        if (certo)
            decisao.PegouBossCerto();
        else
            decisao.PegouBossErrado();
        VideoPlayer video = certo ? decisao.VideoPerdao : decisao.VideoVinganca;
        Assert.True(video.isPlaying);
        Assert.False((certo ? decisao.VideoVinganca : decisao.VideoPerdao).isPlaying);
        Assert.True((certo ? decisao.TrueBoss : decisao.FakeBoss).activeSelf);
        Assert.False((certo ? decisao.FakeBoss : decisao.TrueBoss).activeSelf);
        // The chosen 20-frame clip ends at frame 19: 18 frames keep time stopped and the 19th ends
        // it. Video ticks ignore Time.timeScale, which is why the clip runs while time is 0.
        Frames(18);
        Assert.Equal(0f, Time.timeScale);
        Engine.Frame();
        Assert.False(decisao.VideoPerdao.gameObject.activeSelf || decisao.VideoVinganca.gameObject.activeSelf || decisao.TelaDecisao.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(decisao.MusicaBoss.isPlaying);
    }

    static Boss_Vida Chefao()
    {
        // Starting in scene 5 makes a later move to 6 or 7 visible.
        SceneManager.LoadScene(5);
        Engine.Frame();
        // The boss has no Rigidbody; the bullets from Acertar carry one, and the physics reports a
        // pair only if at least one side has a body.
        GameObject chefao = Corpo("Chefao", Vector3.zero, "Enemy", rigido: false);
        chefao.AddComponent<IAPatrulhaControlador>().EstadoAtual = EstadoCom();
        Boss_Vida vida = chefao.AddComponent<Boss_Vida>();
        vida.Anim = chefao.AddComponent<Animator>();
        vida.IACalculador = chefao.AddComponent<NavMeshAgent>();
        vida.IAtaque = Objeto("Ataque").AddComponent<BoxCollider>();
        vida.CameraAnimator = Objeto("Camera").AddComponent<Animator>();
        return vida;
    }

    [Fact]
    public void Chefao_TrintaBalasMatamEDoisSegundosDepoisVemAProximaCena()
    {
        Boss_Vida vida = Chefao();
        // 29 hits leave the boss alive; the 30th kills it in that hit's frame.
        for (int i = 0; i < 29; i++)
            Acertar(vida.gameObject, "Bullet");
        Assert.False(vida.Anim.GetBool("Morto"));
        Acertar(vida.gameObject, "Bullet");
        Assert.True(vida.Anim.GetBool("Morto"));
        Assert.False(vida.GetComponent<IAPatrulhaControlador>().enabled || vida.IAtaque.enabled || vida.IACalculador.enabled);
        Assert.True(vida.CameraAnimator.GetBool("Transicao"));
        // Scene 6 comes on the 100th frame after the killing hit; the 99 before it keep scene 5.
        Frames(99);
        Assert.Equal(5, CenaAtual);
        Engine.Frame();
        Assert.Equal(6, CenaAtual);
    }

    [Fact]
    public void ChefaoFalso_SemVidaCarregaACena7()
    {
        Boss_Vida vida = Chefao();
        Objeto("Falso").AddComponent<BossFakeDeath>().Boss = vida;
        vida.VidaInimigo = 1;
        // With one life left, two idle frames leave the scene alone; the next bullet then loads
        // scene 7 at the end of Acertar's frame.
        Frames(2);
        Assert.Equal(5, CenaAtual);
        Acertar(vida.gameObject, "Bullet");
        Assert.Equal(7, CenaAtual);
    }

    static PlayerMovementBoss1 JogadorChefao()
    {
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        jogador.AddComponent<Animator>();
        jogador.AddComponent<SpriteRenderer>();
        PlayerMovementBoss1 movimento = jogador.AddComponent<PlayerMovementBoss1>();
        movimento.Audio = jogador.AddComponent<AudioSource>();
        movimento.CameraAnimator = Objeto("Camera").AddComponent<Animator>();
        // The parent setter keeps the muzzles' world positions, 0.8 to each side, and afterwards
        // they follow the player, so at x = -1 they sit at -1.8 and -0.2.
        movimento.CanoArma = Objeto("CanoArma", new Vector3(0.8f, 0f, 0f)).transform;
        movimento.CanoArmaEsq = Objeto("CanoArmaEsq", new Vector3(-0.8f, 0f, 0f)).transform;
        movimento.CanoArma.parent = movimento.CanoArmaEsq.parent = jogador.transform;
        GameObject bala = Corpo("Bala", Vector3.zero, "Bullet");
        bala.AddComponent<ControladorTirosJogador>();
        PoolingBalasJogador pool = movimento.PoolBalas = Objeto("Pool").AddComponent<PoolingBalasJogador>();
        // One prefab serves as both the normal and the special bullet.
        pool.PrefabBala = pool.EspecialBala = Engine.Prefab(bala);
        return movimento;
    }

    [Fact]
    public void JogadorChefao_AndaEAtiraParaADireitaAoSoltarOBotao()
    {
        PlayerMovementBoss1 jogador = JogadorChefao();
        Engine.Frame();
        Assert.Equal(10f, jogador.VidaBarra);
        Input.Press(KeyCode.A);
        Frames(10);
        Assert.Equal(-1f, jogador.transform.position.x, 3);
        Assert.True(jogador.Sprites.flipX);
        Input.Release(KeyCode.A);
        Input.Press(KeyCode.Mouse0);
        Engine.Frame();
        // Holding Mouse0 fires nothing; the bullet appears in the frame the button is released.
        Assert.Null(Object.FindObjectOfType<ControladorTirosJogador>());
        Input.Release(KeyCode.Mouse0);
        Engine.Frame();
        ControladorTirosJogador bala = Object.FindObjectOfType<ControladorTirosJogador>();
        // Though the player faces left, the shot goes right at (10, 0, 0) from the right muzzle at
        // -1 + 0.8 = -0.2.
        Assert.Equal(new Vector3(10f, 0f, 0f), bala.GetComponent<Rigidbody>().velocity);
        Assert.Equal(-0.2f, bala.transform.position.x, 3);
    }

    [Fact]
    public void JogadorChefao_AtaqueDoChefaoMataEDoisSegundosDepoisVemACena6()
    {
        PlayerMovementBoss1 jogador = JogadorChefao();
        Engine.Frame();
        Acertar(jogador.gameObject, "BossAttack", gatilho: true);
        // One BossAttack hit takes 100 from a bar of 10.
        Assert.Equal(-90f, jogador.VidaBarra);
        Engine.Frame();
        Assert.True(jogador.GetComponent<Animator>().GetBool("SemVida"));
        // SemVida is set the frame after the hit; scene 0 holds for 98 more frames and scene 6
        // comes on the 99th.
        Frames(98);
        Assert.Equal(0, CenaAtual);
        Engine.Frame();
        Assert.Equal(6, CenaAtual);
    }
}
