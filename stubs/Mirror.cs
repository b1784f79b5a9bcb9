// Stand-in for Mirror, the engine's networking library: no network.
using UnityEngine;

namespace Mirror;

public class NetworkBehaviour : MonoBehaviour
{
    // Set by the host
    public bool isLocalPlayer;
}
