// Substituto (stand-in) do Vuforia, que não se obtém aqui: só o rastreador de objetos da câmera AR,
// que os scripts param durante um vídeo e ligam de novo no fim. Não é o código do Vuforia.
namespace Vuforia
{
    public class ObjectTracker
    {
        public bool IsActive { get; private set; } = true;

        /// <summary>
        /// Always succeeds and returns nothing in this stub; Vuforia's Start returns a bool telling
        /// whether the tracker started.
        /// </summary>
        public void Start()
        {
            IsActive = true;
        }

        public void Stop()
        {
            IsActive = false;
        }
    }

    public class TrackerManager
    {
        public static readonly TrackerManager Instance = new TrackerManager();
        readonly ObjectTracker objectTracker = new ObjectTracker();

        public T GetTracker<T>() where T : ObjectTracker
        {
            return (T)objectTracker;
        }
    }
}
