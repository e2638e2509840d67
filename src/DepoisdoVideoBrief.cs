/*
 * Loads the next scene in build order when the brief video ends; pressing Escape jumps playback to
 * frame 3900 and plays on from there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class DepoisdoVideoBrief : MonoBehaviour
{
    public VideoPlayer Brief_Movie;

    private void Start()
    {
        this.Brief_Movie.loopPointReached += this.EndReached;
        Debug.Log(this.Brief_Movie.frameCount);
    }

    private void EndReached(VideoPlayer vp)
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    private void Update()
    {
        if (!Input.GetKeyDown(KeyCode.Escape))
            return;
        // Escape does not load the scene itself; the load still comes from the end-of-video event.
        this.Brief_Movie.frame = 3900L;
        this.Brief_Movie.Play();
    }
}
