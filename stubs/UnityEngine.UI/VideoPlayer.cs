// Stand-in for Unity's UnityEngine.Video.VideoPlayer (a blank player that keeps its values), not the library itself.
using System.IO;

namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;

        public string url { get; set; }
        public long frame { get; set; }
        public bool isPrepared { get; private set; }

        // No decoder: a prepared clip has no known length.
        public double length => 0;

        // Preparing succeeds when the url names a file that exists; a blank player can't read it further.
        public void Prepare()
        {
            var path = url != null && url.StartsWith("file://") ? url.Substring(7) : url;
            isPrepared = !string.IsNullOrEmpty(path) && File.Exists(path);
            if (isPrepared)
            {
                prepareCompleted?.Invoke(this);
            }
        }

        // Nothing is drawn, so playing and stopping change nothing that can be seen.
        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
