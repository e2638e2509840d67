/*
 * Choice screen before the boss fight: on start it stops game time and the boss music.
 * PegouBossCerto or PegouBossErrado turns on one boss object and plays its video. When either
 * video ends, both videos and the choice screen are hidden, time runs again and the music plays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Script_Decisao : MonoBehaviour
{
    public GameObject TelaDecisao;
    public VideoPlayer VideoVinganca;
    public VideoPlayer VideoPerdao;
    public AudioSource MusicaBoss;
    public GameObject TrueBoss;
    public GameObject FakeBoss;

    private void Start()
    {
        // A timeScale of zero stops time-scaled movement and timers while the choice is on screen.
        Time.timeScale = 0.0f;
        this.MusicaBoss.Stop();
    }

    private void Update()
    {
        // Removed before it is added again, so EndReached runs once when a video ends.
        this.VideoVinganca.loopPointReached -= this.EndReached;
        this.VideoVinganca.loopPointReached += this.EndReached;
        Debug.Log(this.VideoVinganca.frameCount);
        this.VideoPerdao.loopPointReached -= this.EndReached;
        this.VideoPerdao.loopPointReached += this.EndReached;
        Debug.Log(this.VideoPerdao.frameCount);
    }

    private void EndReached(VideoPlayer vp)
    {
        this.VideoVinganca.gameObject.SetActive(false);
        this.VideoPerdao.gameObject.SetActive(false);
        Time.timeScale = 1f;
        this.MusicaBoss.Play();
        this.TelaDecisao.gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns on the true boss and plays the forgiveness video; the end-of-video handler then
    /// resumes the game.
    /// </summary>
    public void PegouBossCerto()
    {
        this.TrueBoss.gameObject.SetActive(true);
        this.VideoPerdao.Play();
    }

    public void PegouBossErrado()
    {
        this.FakeBoss.gameObject.SetActive(true);
        this.VideoVinganca.Play();
    }
}
