/*
 * Toggles pause on Escape while the player has health. Pausing shows the menu and pause button,
 * hides the player object and stops time, and resuming undoes each of these steps. The state lives
 * in the static GamePausou, which Inventory reads to decide what to restore when its own menu
 * closes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pausa : MonoBehaviour
{
    public static bool GamePausou;
    public GameObject MenuPause;
    public GameObject BotaoPause;
    public GameObject Jogador;
    public PlayerMovement JogadorLife;

    private void Start()
    {
        // Static fields and time scale outlive a scene load, so both are reset here.
        Time.timeScale = 1f;
        GamePausou = false;
    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape) && JogadorLife.VidaBarra > 0)
        {
            if (GamePausou)
            {
                Jogador.gameObject.SetActive(true);
                Voltar();
            }
            else
            {
                Jogador.gameObject.SetActive(false);
                Pausar();
            }
        }
    }
    void Pausar()
    {
        MenuPause.gameObject.SetActive(true);
        BotaoPause.gameObject.SetActive(true);
        Time.timeScale = 0f;
        GamePausou = true;
    }

    void Voltar()
    {
        MenuPause.gameObject.SetActive(false);
        BotaoPause.gameObject.SetActive(false);
        Time.timeScale = 1f;
        GamePausou = false;
    }
}
