using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Inventory : MonoBehaviour
{
    public GameObject MenuInventario;
    public Pickup_Diario ConferirPontos;
    public GameObject MenuPause;
    public PlayerMovement JogadorLife;

    private bool MenuUp;

    public Text TextoUnlock;
    private void Update()
    {
        // Tab toggles the inventory only while health is above 0. Opening it hides the pause menu;
        // closing it re-shows the pause menu if the game is paused.
        if (Input.GetKeyDown(KeyCode.Tab) && JogadorLife.VidaBarra > 0)
        {
            if (MenuUp)
            {
                MenuPause.gameObject.SetActive(Pausa.GamePausou);
                Desligar();
            }
            else
            {
                MenuPause.gameObject.SetActive(false);
                Ligar();
            }
        }

        // Checked in order, so at 100 points or more the second message replaces the first.
        if (ConferirPontos.PontosHistoria >= 50)
        {
            TextoUnlock.text = "Você já colecionou um tanto, você pode ir para a entrada.";
        }
        if (ConferirPontos.PontosHistoria >= 100)
        {
            TextoUnlock.text = "Você já colecionou tudo, você precisa ir para a entrada.";
        }
    }
    void Ligar()
    {
        MenuUp = true;
        // Opening freezes time; closing restores scale 1 unless the game is paused.
        Time.timeScale = 0f;
        MenuInventario.gameObject.SetActive(true);
    }
    void Desligar()
    {
        MenuUp = false;
        Time.timeScale = Pausa.GamePausou ? 0f : 1f;
        MenuInventario.gameObject.SetActive(false);
    }
}
