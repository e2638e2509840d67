using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

/// <summary>
/// Intro video that leads to build scene 1, either when it ends or when Escape skips it.
/// </summary>
public class DepoisdoVideoIntro : MonoBehaviour
{
    public VideoPlayer Intro_Movie;


    //
    //  F U N C O E S
    //

    //Aqui nós pegamos a variavel "Intro_Movie" que é a variavel que faz rodar o video, e ligamos
    //o evento "loopPointReached" dela, que acontece quando o video chega no fim, com "+=" ao
    //metodo "EndReached". Assim quando o video chegar no fim passa para funcao "EndReached".

    private void Start()
    {
        // If the video never reaches its end, only Escape leaves this scene.
        this.Intro_Movie.loopPointReached += this.EndReached;
    }
    
    // O nome da função é EndReached, e ali dentro se tem uma variavel "VideoPlayer vp" que guarda informações
    // do video que chegou no fim.

    private void EndReached(VideoPlayer vp)
    {
        //isso aqui faz carregar a cena que eu quiser 
        //"SceneManager" define o que quer fazer, carregar, descarregar, criar
        //".LoadScene" ja ta declarado, ele é o verbo que defini o que queremos que 
        //aconteca, carregar.
        //eu passei o "1" que significa que eu quero carregar aquela Cena que esta no build.
        //O "1" é a maneira de escolher o numero da build de maneira estatica, ele assume sempre o mesmo valor.
        SceneManager.LoadScene(1);

    }


    //função do unity que fica olhando as informações de frame por frame.
    //aqui ela olha se a tecla Escape foi apertada para pular o video.
  
    public void Update()
    {
        if (!Input.GetKeyDown(KeyCode.Escape))
            return;
        // Skipping does not wait for the video. Both paths load the fixed index 1, so reordering
        // the build list changes the target.
        SceneManager.LoadScene(1);
    }
}
