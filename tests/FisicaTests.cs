/*
 * Checks the level's combat under the stub physics: where shots go and stop, the jump, damage and
 * healing, the death card, the enemy life scripts, the tutorial enemy, knockback and the enemy
 * attack animation. Most tests start from Nivel.Construir, and the enemy tests build one enemy
 * with Inimigo. Acertar's bullet lives for a single frame, so each call gives one Enter contact.
 * Bullets and pickups are counted through FindObjectsOfType, which skips inactive objects, so a
 * bullet back in its pool no longer counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

public class FisicaTests : Cena
{
    static ControladorTirosJogador[] BalasVoando() => Object.FindObjectsOfType<ControladorTirosJogador>();

    static GameObject[] Vidas() => Object.FindObjectsOfType<BoxCollider>().Where(c => c.CompareTag("Life")).Select(c => c.gameObject).ToArray();

    /// <summary>Um inimigo ligado como a cena o liga, com o script de vida T.</summary>
    static dynamic Inimigo<T>(out PlayerMovement jogador) where T : MonoBehaviour, new()
    {
        GameObject inimigo = Objeto("Inimigo", new Vector3(5f, 0f, 0f), "Enemy");
        inimigo.AddComponent<IAPatrulhaControlador>().EstadoAtual = EstadoCom();
        dynamic vida = inimigo.AddComponent<T>();
        vida.Anim = inimigo.AddComponent<Animator>();
        vida.IAHitBox = inimigo.AddComponent<CapsuleCollider>();
        vida.IACalculador = inimigo.AddComponent<NavMeshAgent>();
        vida.IAtaque = Objeto("Ataque").AddComponent<BoxCollider>();
        jogador = Objeto("Jogador").AddComponent<PlayerMovement>();
        jogador.enabled = false;
        if (typeof(T) == typeof(Tutorial_Inimigo_Vida))
            return vida;
        vida.Jogador = jogador;
        vida.Sanguinho = inimigo.AddComponent<ParticleSystem>();
        DropVida drop = vida.Collect = inimigo.AddComponent<DropVida>();
        // The dropped life is a Life-tagged box with no Rigidbody, kept as a prefab; drops appear
        // at PosicaoVida, (5, 1, 0).
        drop.Vida = Engine.Prefab(Corpo("Vida", Vector3.zero, "Life", rigido: false));
        drop.PosicaoVida = Objeto("PosicaoVida", new Vector3(5f, 1f, 0f)).transform;
        return vida;
    }

    [Fact]
    public void Exemplo_TirosMatamOInimigoEOHudMostraOPonto()
    {
        Nivel nivel = Nivel.Construir();
        // Each K press plus 150 frames takes one life, counting 3, 2, 1, 0.
        for (int vida = 3; vida >= 0; vida--)
        {
            Apertar(KeyCode.K);
            Frames(150);
            Assert.Equal(vida, nivel.VidaInimigo.VidaInimigo);
        }
        // After the kill the HUD shows one point and one life lies at the enemy's x.
        Assert.Contains("pontos 1 |", nivel.TextoHud());
        GameObject caiu = Assert.Single(Vidas());
        Assert.Equal(nivel.VidaInimigo.transform.position.x, caiu.transform.position.x);
    }

    [Fact]
    public void Tiro_SaiDoCanoDoLadoParaOQualOJogadorOlhaEParaNaParedeDaCamera()
    {
        Nivel nivel = Nivel.Construir();
        Apertar(KeyCode.K);
        ControladorTirosJogador bala = Assert.Single(BalasVoando());
        // Not flipped, the shot flies right at 10 and plays the shot sound.
        Assert.Equal(new Vector3(10f, 0f, 0f), bala.GetComponent<Rigidbody>().velocity);
        Assert.True(nivel.Jogador.TiroDir.isPlaying);

        nivel.Jogador.Sprites.flipX = true;
        Input.Press(KeyCode.W);
        // Facing left with W held, the shot goes up and left at (-15, 13) and leaves from the left
        // muzzle near x = -0.8.
        Apertar(KeyCode.K);
        ControladorTirosJogador outra = BalasVoando().Single(b => b != bala);
        Assert.Equal(new Vector3(-15f, 13f, 0f), outra.GetComponent<Rigidbody>().velocity);
        Assert.Equal(-0.8f, outra.transform.position.x, 1);

        Apertar(KeyCode.K);
        // A third press right after adds no bullet; the 100 frames that follow let both shots
        // reach the camera wall and leave the list.
        Assert.Equal(2, BalasVoando().Length);
        Frames(100);
        Assert.Empty(BalasVoando());
    }

    [Fact]
    public void Tiro_ParaBaixoComSParaNoChaoEVoltaAoPool()
    {
        Nivel.Construir();
        Input.Press(KeyCode.S);
        Apertar(KeyCode.K);
        // With S held the shot goes down and right at (15, -13).
        Assert.Equal(new Vector3(15f, -13f, 0f), Assert.Single(BalasVoando()).GetComponent<Rigidbody>().velocity);
        Input.Release(KeyCode.S);
        Frames(5);
        // Within five frames it has hit the floor and gone inactive; the next two shots show the
        // pool still hands out bullets.
        Assert.Empty(BalasVoando());
        Apertar(KeyCode.K);
        Apertar(KeyCode.K);
        Assert.Equal(2, BalasVoando().Length);
    }

    [Theory]
    [InlineData("Parede", false, false)]
    [InlineData("Enemy", false, false)]
    [InlineData("CameraWall", true, false)]
    [InlineData("Untagged", false, true)]
    public void Balas_ParamEmParedeInimigoEParedeDaCamera(string tag, bool gatilho, bool continua)
    {
        Nivel nivel = Nivel.Construir();
        // The obstacle at x = 3 has no Rigidbody, so contact is reported only because the bullets
        // carry one; Untagged is the case where both shots fly on.
        Corpo("Obstaculo", new Vector3(3f, 0f, 0f), tag, gatilho, rigido: false);
        nivel.Loja.PromptDano.SetActive(true);
        Apertar(KeyCode.K);
        // Alpha2 fires the damage special while its prompt is shown, and the prompt then hides.
        Apertar(KeyCode.Alpha2);
        ControladorTirosJogadorEspDan raio = Assert.Single(Object.FindObjectsOfType<ControladorTirosJogadorEspDan>());
        Assert.Equal(new Vector3(10f, 0f, 0f), raio.GetComponent<Rigidbody>().velocity);
        Assert.False(nivel.Loja.PromptDano.activeSelf);
        Frames(20);
        Assert.Equal(continua, BalasVoando().Length == 1);
        Assert.Equal(continua, raio.gameObject.activeSelf);
        // A stopped special is switched off with zero velocity, and a stopped normal shot leaves
        // the list.
        if (!continua)
            Assert.Equal(Vector3.zero, raio.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void Pulo_SoComChaoAMeiaUnidade()
    {
        Nivel nivel = Nivel.Construir();
        Apertar(KeyCode.Space);
        // The stub has no gravity, so the upward 5 is unchanged by the five frames between the
        // presses.
        Assert.Equal(new Vector3(0f, 5f, 0f), nivel.Jogador.RB.velocity);
        Frames(5);
        Apertar(KeyCode.Space);
        Assert.Equal(new Vector3(0f, 5f, 0f), nivel.Jogador.RB.velocity);
    }

    [Fact]
    public void Dano_AtaquesTiramVidaEVidaCura()
    {
        Nivel nivel = Nivel.Construir();
        GameObject jogador = nivel.Jogador.gameObject;
        Engine.Frame();
        Acertar(jogador, "EnemyAttack", gatilho: true);
        // A trigger EnemyAttack takes 10 from 100, and a solid one takes another 10.
        Assert.Equal(90f, nivel.Jogador.VidaBarra);
        Acertar(jogador, "EnemyAttack");
        Assert.Equal(80f, nivel.Jogador.VidaBarra);
        GameObject vida = Corpo("Vida", jogador.transform.position, "Life", rigido: false);
        Engine.Frame();
        // The pickup heals 10 and is switched off.
        Assert.Equal(90f, nivel.Jogador.VidaBarra);
        Assert.False(vida.activeSelf);
        Acertar(jogador, "BossAttack", gatilho: true);
        // BossAttack takes 100, from 90 down to -10.
        Assert.Equal(-10f, nivel.Jogador.VidaBarra);
    }

    [Fact]
    public void Dano_MorreEOCartaoApareceUmSegundoEMeioDepois()
    {
        Nivel nivel = Nivel.Construir();
        Engine.Frame();
        nivel.Jogador.VidaBarra = 1f;
        // With the bar set to 1, the card stays hidden for 75 frames and shows on the 76th, with
        // time stopped and the camera's transition on.
        Frames(75);
        Assert.False(nivel.Jogador.GameOverCard.activeSelf);
        Engine.Frame();
        Assert.True(nivel.Jogador.GameOverCard.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(nivel.Jogador.CameraAnimator.GetBool("Transicao"));
    }

    [Theory]
    [InlineData(typeof(Inimigo_Vida), 4, 1f)]
    [InlineData(typeof(Bruto_Vida), 6, 3f)]
    public void VidaInimigo_BalasMatamDeixamVidaEDaoPontos(System.Type tipo, int balas, float pontos)
    {
        PlayerMovement jogador;
        dynamic vida = tipo == typeof(Inimigo_Vida) ? Inimigo<Inimigo_Vida>(out jogador) : Inimigo<Bruto_Vida>(out jogador);
        GameObject inimigo = vida.gameObject;
        // balas - 1 hits leave one life, so the plain enemy takes 4 bullets and the brute 6; the
        // last hit kills.
        for (int i = 1; i < balas; i++)
            Acertar(inimigo, "Bullet");
        Assert.Equal(1, vida.VidaInimigo);
        Assert.True(vida.IAHitBox.enabled);
        Assert.Empty(Vidas());
        Acertar(inimigo, "Bullet");
        // The kill gives 1 point for the plain enemy and 3 for the brute, and drops a life at
        // PosicaoVida.
        Assert.Equal(pontos, jogador.PontosPoder);
        Assert.Equal(new Vector3(5f, 1f, 0f), Assert.Single(Vidas()).transform.position);
        Assert.False(inimigo.GetComponent<IAPatrulhaControlador>().enabled);
        Assert.False(vida.IACalculador.enabled || vida.IAtaque.enabled || vida.IAHitBox.enabled);
        Assert.True(vida.Anim.GetBool("Morto"));
    }

    [Theory]
    [InlineData(typeof(Inimigo_Vida))]
    [InlineData(typeof(Bruto_Vida))]
    public void VidaInimigo_SuperDanoMataDeUmaVezEStunDesligaPorTresSegundos(System.Type tipo)
    {
        PlayerMovement jogador;
        dynamic vida = tipo == typeof(Inimigo_Vida) ? Inimigo<Inimigo_Vida>(out jogador) : Inimigo<Bruto_Vida>(out jogador);
        GameObject inimigo = vida.gameObject;
        IAPatrulhaControlador ia = inimigo.GetComponent<IAPatrulhaControlador>();
        // A Super_Stun trigger switches off the AI, agent and attack: still off after 149 frames,
        // back on by 151 with Estunado cleared.
        Acertar(inimigo, "Super_Stun", gatilho: true);
        Assert.False(ia.enabled || vida.IACalculador.enabled || vida.IAtaque.enabled);
        Assert.True(vida.Anim.GetBool("Estunado"));
        Frames(149);
        Assert.False(ia.enabled);
        Frames(2);
        Assert.True(ia.enabled && vida.IACalculador.enabled && vida.IAtaque.enabled);
        Assert.False(vida.Anim.GetBool("Estunado"));

        // Super_Dano kills at once, with the usual drop.
        Acertar(inimigo, "Super_Dano");
        Assert.True(vida.VidaInimigo <= 0);
        Assert.Single(Vidas());
        Assert.True(vida.Anim.GetBool("Morto"));
    }

    [Fact]
    public void Tutorial_QuartaBalaCarregaAProximaCena()
    {
        SceneManager.SetBuildScenes("LevelTutorial", "Jogo");
        Tutorial_Inimigo_Vida vida = Inimigo<Tutorial_Inimigo_Vida>(out _);
        IAPatrulhaControlador ia = vida.GetComponent<IAPatrulhaControlador>();
        for (int i = 0; i < 3; i++)
            Acertar(vida.gameObject, "Bullet");
        Assert.True(ia.enabled);
        Assert.Equal("LevelTutorial", SceneManager.GetActiveScene().name);
        // Life at 0 with no hit switches the AI off but loads nothing; a hit from 1 loads Jogo in
        // that hit's frame.
        vida.VidaInimigo = 0;
        Engine.Frame();
        Assert.False(ia.enabled || vida.IACalculador.enabled || vida.IAtaque.enabled);
        vida.VidaInimigo = 1;
        Acertar(vida.gameObject, "Bullet");
        Assert.Equal("Jogo", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void KnockBack_EmpurraOInimigoParaLonge()
    {
        Corpo("Empurrao", Vector3.zero, "Untagged", gatilho: true).AddComponent<KnockBackScript>();
        // The enemy's box at (0.5, 0.5) overlaps the trigger at the origin: on x it spans 0 to 1
        // against -0.5 to 0.5.
        GameObject inimigo = Corpo("Inimigo", new Vector3(0.5f, 0.5f, 0f), "Enemy");
        Engine.Frame();
        Vector3 empurrao = inimigo.GetComponent<Rigidbody>().velocity;
        Assert.True(empurrao.x > 0f && empurrao.y > 0f);
        // One frame pushes it up and away at a speed of 0.1.
        Assert.Equal(0.1f, empurrao.magnitude, 4);
    }

    [Fact]
    public void AnimAtaque_EmContatoEnquantoOJogadorEstaDentro()
    {
        GameObject area = Corpo("AreaAtaque", Vector3.zero, "EnemyAttack", gatilho: true, rigido: false);
        Inimigo_AnimAtaque ataque = area.AddComponent<Inimigo_AnimAtaque>();
        ataque.Anim = area.AddComponent<Animator>();
        // Outro is an Enemy body that also sits inside the area.
        Corpo("Outro", Vector3.zero, "Enemy");
        GameObject jogador = Corpo("Jogador", Vector3.zero, "Player");
        Engine.Frame();
        Assert.True(ataque.Anim.GetBool("EmContato"));
        // At x = 3 the player's box spans 2.5 to 3.5, clear of the area's -0.5 to 0.5, so the
        // trigger sends Exit and EmContato clears while Outro is still inside.
        jogador.transform.position = new Vector3(3f, 0f, 0f);
        Engine.Frame();
        Assert.False(ataque.Anim.GetBool("EmContato"));
    }
}
