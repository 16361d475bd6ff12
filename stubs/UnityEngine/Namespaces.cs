// Stand-in of the Unity engine: namespaces that scripts name in a using line without using anything from
// them (UnityEngine.EventSystems, UnityEngine.Playables, UnityEngine.Audio); each holds one of its real types.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour { }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
