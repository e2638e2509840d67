using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A level-exit trigger. It plays the camera transition, then loads the pre-boss cutscene.
/// </summary>
public class LoadNext : MonoBehaviour
{
    public Animator CameraAnimator;
    public PlayerMovement JogadorMovimento;
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider Colisor)
    {
        if (Colisor.gameObject.CompareTag("Player"))
        {
            CameraAnimator.SetBool("Transicao", true);
            // The coroutine is started by its string name, so renaming Transportar breaks this
            // call without a compile error.
            StartCoroutine("Transportar");
            // Player movement is turned off so the player can't act during the 2-second
            // transition.
            JogadorMovimento.enabled = false;
        }
    }
    public IEnumerator Transportar() //---Carrega a cutscene pré boss e proxima fase
    {
        // This gives the "Transicao" animation 2 seconds to play before the scene changes. It is
        // scaled time, so a time scale of 0 holds the wait.
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("Cutscene_Tutorial_AntesBoss", LoadSceneMode.Single); // ----------vai para a cena que mostra o corredor
    }
}
