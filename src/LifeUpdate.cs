/*
 * Copies the player's health into the slider and their power points into the text every frame, so
 * the UI keeps no state of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LifeUpdate : MonoBehaviour
{
    public PlayerMovement Jogador;
    public Slider Barra;
    public Text Pontos;

    void Update()
    {
        Barra.value = Jogador.VidaBarra;
        Pontos.text = Jogador.PontosPoder.ToString();
    }
}
