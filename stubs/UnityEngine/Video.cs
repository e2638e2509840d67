// Part of the engine stand-in for Unity (see README): a video player with no picture. The host sets
// the clip's length in frameCount; a playing video moves one frame each engine frame, whatever the
// time scale.
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;
        public ulong frameCount;
        public long frame;
        public bool playOnAwake = true;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        internal override void Wake()
        {
            if (!awoken && playOnAwake)
                Play();
            base.Wake();
        }

        internal override void Tick()
        {
            if (!isPlaying)
                return;
            frame++;
            if (frame < (long)frameCount - 1)
                return;
            isPlaying = false;
            loopPointReached?.Invoke(this);
        }
    }
}
