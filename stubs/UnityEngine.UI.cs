// Substituto (stand-in) da UI, dos eventos e do vídeo da Unity: só o que os scripts de src/ chamam,
// mais o clique (UnityEvent.Invoke) com que o player transforma um toque num clique.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) Engine.Guard(() => call());
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Video
{
    //Enquanto toca e está ligado, o tempo anda com cada quadro; no último quadro para e avisa loopPointReached
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;

        public string url;
        public ulong frameCount;
        public float frameRate;
        public double time;
        public long frame;
        public bool isPlaying { get; private set; }
        public bool isPrepared { get; private set; }
        int preparedFrame;

        //Um clipe da cena fica preparado ao tocar; um por url (streaming), só no quadro seguinte ao do Play
        public void Play()
        {
            isPlaying = true;
            isPrepared |= string.IsNullOrEmpty(url);
            preparedFrame = Time.frameCount + 2;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = isPrepared = false;
            time = frame = 0;
        }

        internal override void Tick()
        {
            if (!isPlaying) return;
            if (!isPrepared)
            {
                isPrepared = Time.frameCount >= preparedFrame;
                return;
            }
            time += Time.deltaTime;
            frame = (long)(time * frameRate);
            if (frame >= (long)frameCount)
            {
                Stop();
                loopPointReached?.Invoke(this);
            }
        }
    }
}
