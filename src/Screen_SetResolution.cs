using UnityEngine;

public class Screen_SetResolution : MonoBehaviour
{
    void Start()
    {
        // This forces 1920x1080 fullscreen on start, whatever the display's native resolution is.
        Screen.SetResolution(1920, 1080, true); //---Define a resolução do jogo para 1920x1080p em fullscreen
    }

    void Update()
    {
        
    }
}
