/*
 * Runs a shop and a reader for pages and notes inside an inventory panel. Every frame, Update
 * attaches a click handler to each interactable button. Shop handlers spend PontosPoder from
 * PlayerMovement and swap the inventory for a prompt. Page and note handlers hide the inventory
 * and show a paper backdrop with one text. Pressing Return hides every paper and text and sets the
 * time scale back to 1.
 */
using UnityEngine.UI;
using UnityEngine;

public class CheckDiario : MonoBehaviour
{
    /// <summary>
    /// Panel hidden by every successful purchase and by every page or note button.
    /// </summary>
    public GameObject Inventario;
    /// <summary>
    /// Entry i is wired to MostrarTexto(i+1), which shows Texto[i].
    /// </summary>
    public Button[] UIBotoes;
    /// <summary>
    /// Entry i is wired to MostrarNota(i+1), which shows TextoNota[i].
    /// </summary>
    public Button[] UIBotoesNotas;
    /// <summary>
    /// Holds the PontosPoder balance that each purchase checks and then reduces.
    /// </summary>
    public PlayerMovement PontosPowerUp;
    public Button Cura;
    public Button Dano;
    public Button Stun;
    /// <summary>
    /// Prompts made active after a purchase: PromptRegen for Cura, PromptDano for Dano, PromptStun
    /// for Stun.
    /// </summary>
    public GameObject PromptDano;
    public GameObject PromptRegen;
    public GameObject PromptStun;
    /// <summary>
    /// Papel is the backdrop for Texto entries and NotaPapel the backdrop for TextoNota entries.
    /// </summary>
    public Image Papel;
    public Image NotaPapel;
    /// <summary>
    /// The Return branch in Update turns off Texto[0..8] and TextoNota[0..6], so these arrays need
    /// at least 9 and 7 entries.
    /// </summary>
    public Text[] Texto;
    public Text[] TextoNota;
   
    public void Update()
    {
        // onClick.AddListener does not check for listeners that are already there, so each shop
        // listener is removed before it is added again: one click buys once.
        if (Cura.interactable == true)
        {
            Cura.onClick.RemoveListener(ComprouCura);
            Cura.onClick.AddListener(ComprouCura);
        }
        if (Dano.interactable == true)
        {
            Dano.onClick.RemoveListener(ComprouDano);
            Dano.onClick.AddListener(ComprouDano);
        }
        if (Stun.interactable == true)
        {
            Stun.onClick.RemoveListener(ComprouStun);
            Stun.onClick.AddListener(ComprouStun);
        }

        // UIBotoes must have at least 9 entries and UIBotoesNotas at least 7, since the indices
        // are fixed. Each page listener is removed before it is added again, as in the shop.
        if (UIBotoes[0].interactable == true)
        {
            UIBotoes[0].onClick.RemoveListener(MostrarTexto1);
            UIBotoes[0].onClick.AddListener(MostrarTexto1);
        }
        if (UIBotoes[1].interactable == true)
        {
            UIBotoes[1].onClick.RemoveListener(MostrarTexto2);
            UIBotoes[1].onClick.AddListener(MostrarTexto2);
        }
        if (UIBotoes[2].interactable == true)
        {
            UIBotoes[2].onClick.RemoveListener(MostrarTexto3);
            UIBotoes[2].onClick.AddListener(MostrarTexto3);
        }
        if (UIBotoes[3].interactable == true)
        {
            UIBotoes[3].onClick.RemoveListener(MostrarTexto4);
            UIBotoes[3].onClick.AddListener(MostrarTexto4);
        }
        if (UIBotoes[4].interactable == true)
        {
            UIBotoes[4].onClick.RemoveListener(MostrarTexto5);
            UIBotoes[4].onClick.AddListener(MostrarTexto5);
        }
        if (UIBotoes[5].interactable == true)
        {
            UIBotoes[5].onClick.RemoveListener(MostrarTexto6);
            UIBotoes[5].onClick.AddListener(MostrarTexto6);
        }
        if (UIBotoes[6].interactable == true)
        {
            UIBotoes[6].onClick.RemoveListener(MostrarTexto7);
            UIBotoes[6].onClick.AddListener(MostrarTexto7);
        }
        if (UIBotoes[7].interactable == true)
        {
            UIBotoes[7].onClick.RemoveListener(MostrarTexto8);
            UIBotoes[7].onClick.AddListener(MostrarTexto8);
        }
        if (UIBotoes[8].interactable == true)
        {
            UIBotoes[8].onClick.RemoveListener(MostrarTexto9);
            UIBotoes[8].onClick.AddListener(MostrarTexto9);
        }
        if (UIBotoesNotas[0].interactable == true)
        {
            UIBotoesNotas[0].onClick.RemoveListener(MostrarNota1);
            UIBotoesNotas[0].onClick.AddListener(MostrarNota1);
        }
        if (UIBotoesNotas[1].interactable == true)
        {
            UIBotoesNotas[1].onClick.RemoveListener(MostrarNota2);
            UIBotoesNotas[1].onClick.AddListener(MostrarNota2);
        }
        if (UIBotoesNotas[2].interactable == true)
        {
            UIBotoesNotas[2].onClick.RemoveListener(MostrarNota3);
            UIBotoesNotas[2].onClick.AddListener(MostrarNota3);
        }
        if (UIBotoesNotas[3].interactable == true)
        {
            UIBotoesNotas[3].onClick.RemoveListener(MostrarNota4);
            UIBotoesNotas[3].onClick.AddListener(MostrarNota4);
        }
        if (UIBotoesNotas[4].interactable == true)
        {
            UIBotoesNotas[4].onClick.RemoveListener(MostrarNota5);
            UIBotoesNotas[4].onClick.AddListener(MostrarNota5);
        }
        if (UIBotoesNotas[5].interactable == true)
        {
            UIBotoesNotas[5].onClick.RemoveListener(MostrarNota6);
            UIBotoesNotas[5].onClick.AddListener(MostrarNota6);
        }
        if (UIBotoesNotas[6].interactable == true)
        {
            UIBotoesNotas[6].onClick.RemoveListener(MostrarNota7);
            UIBotoesNotas[6].onClick.AddListener(MostrarNota7);
        }
        // Return is checked every frame, whatever is open. It is the only place here that hides
        // papers and texts. The page and note handlers never change Time.timeScale, but this
        // branch sets it to 1.
        if (Input.GetKeyDown(KeyCode.Return))
        {
         Time.timeScale = 1f; 
         Papel.gameObject.SetActive(false);
         Texto[0].gameObject.SetActive(false);
         Texto[1].gameObject.SetActive(false);
         Texto[2].gameObject.SetActive(false);
         Texto[3].gameObject.SetActive(false);
         Texto[4].gameObject.SetActive(false);
         Texto[5].gameObject.SetActive(false);
         Texto[6].gameObject.SetActive(false);
         Texto[7].gameObject.SetActive(false);
         Texto[8].gameObject.SetActive(false);
         NotaPapel.gameObject.SetActive(false);
        TextoNota[0].gameObject.SetActive(false);
        TextoNota[1].gameObject.SetActive(false);
        TextoNota[2].gameObject.SetActive(false);
        TextoNota[3].gameObject.SetActive(false);
        TextoNota[4].gameObject.SetActive(false);
        TextoNota[5].gameObject.SetActive(false);
        TextoNota[6].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Costs 3 points. With 4 points the purchase leaves 1. With 2 points nothing happens and the
    /// inventory stays open. On success, time scale goes back to 1, the inventory closes and the
    /// regen prompt appears before the points are deducted.
    /// </summary>
    public void ComprouCura()
    {
        if (PontosPowerUp.PontosPoder >= 3 && PontosPowerUp.PontosPoder > 0)
        {
            Time.timeScale = 1f;
            Inventario.gameObject.SetActive(false);
            PromptRegen.gameObject.SetActive(true);
            PontosPowerUp.PontosPoder -= 3;
        }
    }
    /// <summary>
    /// Costs 5 points. With exactly 5 the purchase goes through and leaves 0. With 4 nothing
    /// changes. Otherwise it follows the same steps as ComprouCura, with PromptDano.
    /// </summary>
    public void ComprouDano()
    {
        if (PontosPowerUp.PontosPoder >= 5 && PontosPowerUp.PontosPoder > 0)
        {
            Time.timeScale = 1f;
            Inventario.gameObject.SetActive(false);
            PromptDano.gameObject.SetActive(true);        
            PontosPowerUp.PontosPoder -= 5;
        }
    }
    /// <summary>
    /// Same cost and steps as ComprouCura (3 points), but it shows PromptStun instead.
    /// </summary>
    public void ComprouStun()
    {
        if (PontosPowerUp.PontosPoder >= 3 && PontosPowerUp.PontosPoder > 0)
        {
            Time.timeScale = 1f;
            Inventario.gameObject.SetActive(false);
            PromptStun.gameObject.SetActive(true);
            PontosPowerUp.PontosPoder -= 3;
        }
    }
    /// <summary>
    /// Hides the inventory, then shows Papel and Texto[0]. A text turned on here stays active until
    /// Return is pressed, so texts opened earlier are still on when another is opened.
    /// </summary>
    public void MostrarTexto1()
    { 
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[0].gameObject.SetActive(true);
    }
    /// <summary>
    /// Index 1, reached through UIBotoes[1].
    /// </summary>
    public void MostrarTexto2()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[1].gameObject.SetActive(true);
    }
    public void MostrarTexto3()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[2].gameObject.SetActive(true);
    }
    public void MostrarTexto4()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[3].gameObject.SetActive(true);
    }
    /// <summary>
    /// Index 4, reached through UIBotoes[4].
    /// </summary>
    public void MostrarTexto5()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[4].gameObject.SetActive(true);
    }
    public void MostrarTexto6()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[5].gameObject.SetActive(true);
    }
    public void MostrarTexto7()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[6].gameObject.SetActive(true);
    }
    public void MostrarTexto8()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[7].gameObject.SetActive(true);
    }
    /// <summary>
    /// Last page: Texto[8], reached through UIBotoes[8].
    /// </summary>
    public void MostrarTexto9()
    {
        Inventario.gameObject.SetActive(false);
        Papel.gameObject.SetActive(true);
        Texto[8].gameObject.SetActive(true);
    }
    /// <summary>
    /// Same pattern as the page handlers, but it uses NotaPapel and TextoNota[0]. These also stay
    /// visible until the Return branch in Update hides them.
    /// </summary>
    public void MostrarNota1()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[0].gameObject.SetActive(true);
    }
    public void MostrarNota2()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[1].gameObject.SetActive(true);
    }
    public void MostrarNota3()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[2].gameObject.SetActive(true);
    }
    /// <summary>
    /// Index 3, reached through UIBotoesNotas[3].
    /// </summary>
    public void MostrarNota4()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[3].gameObject.SetActive(true);
    }
    public void MostrarNota5()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[4].gameObject.SetActive(true);
    }
    public void MostrarNota6()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[5].gameObject.SetActive(true);
    }
    /// <summary>
    /// Last note: TextoNota[6], reached through UIBotoesNotas[6].
    /// </summary>
    public void MostrarNota7()
    {
        Inventario.gameObject.SetActive(false);
        NotaPapel.gameObject.SetActive(true);
        TextoNota[6].gameObject.SetActive(true);
    }
}
