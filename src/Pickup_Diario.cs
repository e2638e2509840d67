using UnityEngine;
using UnityEngine.UI; //Isso é pra usar os controles da UI

/// <summary>
/// Handles diaries and notes the player walks into. Entering a trigger shows its text and unlocks
/// its inventory button. Leaving it switches the trigger off and adds story points.
/// </summary>
public class Pickup_Diario : MonoBehaviour
{
    public Image CaixaTexto; //--a caixa que diz o que é o livro
    public Image CaixaNota; //--a caixa que diz o que é a nota
    public AudioSource CueMusical;
    public AudioClip CueBoss; //--som que toca depois do jogador ler o livro

    /// <summary>
    /// Only OnTriggerExit raises this. Each trigger is switched off once it is left, so it counts
    /// once: 9 books and 7 notes at 5 each give 80, and ConversaFilha adds 20, for 100 at most.
    /// </summary>
    public float PontosHistoria; // ---- usado para controlar o que a filha vai falar durante o boss fight
    public Button[] Diario; //--botões dos livros

    public Button[] NotasLog; //--botões das notas
    public GameObject[] NotasInteract; //--marcador acima das notas que indica que pode ser lidas
    public GameObject[] DiarioInteract; //--marcador acima do livro que indica que pode ser lido
    public Text[] Textos; //--texto dos livros, o que diz dentro da caixa de texto
    public Text[] Notas; //--texto das notas, o que diz dentro da caixa de texto


    /// <summary>
    /// Every time this component starts, for example after a scene reload, the points go back to 0.
    /// </summary>
    public void Start() //--reseta os pontos de roteiro para a filha
    {
        PontosHistoria = 0;

    }

    public void Update()
    {
        // Enter closes both boxes and every text, whichever one is showing, so the arrays need at
        // least 9 Textos and 7 Notas or this throws.
        if (Input.GetKeyDown(KeyCode.Return)) //- Se o jogador apertar enter
        {
            // This sets the time scale to 1 on every Enter press, even when nothing was paused.
            Time.timeScale = 1f; //---Despausa o jogo

            CaixaTexto.gameObject.SetActive(false);
            Textos[0].gameObject.SetActive(false);
            Textos[1].gameObject.SetActive(false);
            Textos[2].gameObject.SetActive(false);
            Textos[3].gameObject.SetActive(false);
            Textos[4].gameObject.SetActive(false);
            Textos[5].gameObject.SetActive(false);
            Textos[6].gameObject.SetActive(false);
            Textos[7].gameObject.SetActive(false);
            Textos[8].gameObject.SetActive(false);

            CaixaNota.gameObject.SetActive(false);
            Notas[0].gameObject.SetActive(false);
            Notas[1].gameObject.SetActive(false);
            Notas[2].gameObject.SetActive(false);
            Notas[3].gameObject.SetActive(false);
            Notas[4].gameObject.SetActive(false);
            Notas[5].gameObject.SetActive(false);
            Notas[6].gameObject.SetActive(false);


        }
    }

    /// <summary>
    /// Each tag maps to one fixed array slot. Livro0..Livro8 use indexes 0..8, and each array tied
    /// to books must have at least 9 entries.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //AS CAIXAS DE TEXTO SÃO CONTROLADAS PELA MESMA QUANDO O LIVRO É DIFERENTE

        if (other.CompareTag("Livro0"))
        {
            // All books share the one CaixaTexto. Each book only switches on its own Textos entry.
            CaixaTexto.gameObject.SetActive(true);
            Textos[0].gameObject.SetActive(true);
            // The marker and the inventory button stay on after the box is closed, so the unlock
            // is kept.
            DiarioInteract[0].SetActive(true);
            Diario[0].interactable = true;
        }

        if (other.CompareTag("Livro1"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[1].gameObject.SetActive(true);
            DiarioInteract[1].SetActive(true);
            Diario[1].interactable = true;
        }

        if (other.CompareTag("Livro2"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[2].gameObject.SetActive(true);
            DiarioInteract[2].SetActive(true);
            Diario[2].interactable = true;
        }


        if (other.CompareTag("Livro3"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[3].gameObject.SetActive(true);
            DiarioInteract[3].SetActive(true);
            Diario[3].interactable = true;
        }


        if (other.CompareTag("Livro4"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[4].gameObject.SetActive(true);
            DiarioInteract[4].SetActive(true);
            Diario[4].interactable = true;
        }

        if (other.CompareTag("Livro5"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[5].gameObject.SetActive(true);
            DiarioInteract[5].SetActive(true);
            Diario[5].interactable = true;
        }


        if (other.CompareTag("Livro6"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[6].gameObject.SetActive(true);
            DiarioInteract[6].SetActive(true);
            Diario[6].interactable = true;
        }


        if (other.CompareTag("Livro7"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[7].gameObject.SetActive(true);
            DiarioInteract[7].SetActive(true);
            Diario[7].interactable = true;
        }


        if (other.CompareTag("Livro8"))
        {
            CaixaTexto.gameObject.SetActive(true);
            Textos[8].gameObject.SetActive(true);
            DiarioInteract[8].SetActive(true);
            Diario[8].interactable = true;
        }


        // Note tags start at 1, so NotaN uses index N-1. Nota1..Nota7 use slots 0..6 of Notas,
        // NotasInteract and NotasLog.
        if (other.CompareTag("Nota1"))
        {
            // All notes share CaixaNota in the same way books share CaixaTexto.
            CaixaNota.gameObject.SetActive(true);
            Notas[0].gameObject.SetActive(true);
            NotasInteract[0].SetActive(true);
            NotasLog[0].interactable = true;
        }

        if (other.CompareTag("Nota2"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[1].gameObject.SetActive(true);
            NotasInteract[1].SetActive(true);
            NotasLog[1].interactable = true;
        }

        if (other.CompareTag("Nota3"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[2].gameObject.SetActive(true);
            NotasInteract[2].SetActive(true);
            NotasLog[2].interactable = true;
        }


        if (other.CompareTag("Nota4"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[3].gameObject.SetActive(true);
            NotasInteract[3].SetActive(true);
            NotasLog[3].interactable = true;
        }


        if (other.CompareTag("Nota5"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[4].gameObject.SetActive(true);
            NotasInteract[4].SetActive(true);
            NotasLog[4].interactable = true;
        }


        if (other.CompareTag("Nota6"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[5].gameObject.SetActive(true);
            NotasInteract[5].SetActive(true);
            NotasLog[5].interactable = true;
        }


        if (other.CompareTag("Nota7"))
        {
            CaixaNota.gameObject.SetActive(true);
            Notas[6].gameObject.SetActive(true);
            NotasInteract[6].SetActive(true);
            NotasLog[6].interactable = true;
        }


        //QUANDO O JOGADOR SAIR DA CAIXA, O COLIDER DELE DEVE SER REMOVIDO 
        //TODOS OS COLIDERS DOS LIVROS E NOTAS TEM A INFORMAÇÃO DELES NO TAG
    }

    /// <summary>
    /// Points are only given when the player leaves the trigger, not when the text opens. Switching
    /// the trigger object off stops it from firing again.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        // The final conversation trigger is worth 20 points. Every book and note is worth 5.
        if (other.CompareTag("ConversaFilha")) //---- ultima caixa de dialogo do jogo: O jogador fala com a filha
        {
            other.gameObject.SetActive(false);
            // The same CueBoss clip plays for every pickup and for the final conversation.
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 20;
        }

        if (other.CompareTag("Livro0"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro1"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro2"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro3"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro4"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro5"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro6"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro7"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Livro8"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota1"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota2"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota3"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota4"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota5"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota6"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

        if (other.CompareTag("Nota7"))
        {
            other.gameObject.SetActive(false);
            CueMusical.PlayOneShot(CueBoss, 1.0F); //--- o som que toca quando o jogador lê
            PontosHistoria += 5; //---aumenta a variavel que usamos para controlar o roteiro
        }

    }


}
