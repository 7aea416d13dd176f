// Stand-in for UNet's UnityEngine.Networking.NetworkManager: a plain holder of the address; the one in the scene is
// the singleton. Also the one UNet message type, so that `using UnityEngine.Networking.NetworkSystem` compiles.
namespace UnityEngine.Networking
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton;
        public string networkAddress = "localhost";

        void Awake()
        {
            if (singleton == null) singleton = this;
        }
    }
}

namespace UnityEngine.Networking.NetworkSystem
{
    public class StringMessage
    {
        public string value;
        public StringMessage() { }
        public StringMessage(string v) { value = v; }
    }
}

// Stand-in for the namespace UnityEngine.Rendering, which src only imports: one enum of it.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}
