// Stand-in for Unity's billing (UnityEngine.Purchasing) and ads (UnityEngine.Advertisements)
// packages, not Unity itself: ControladorDoJogo imports both and calls nothing of them, so each is
// an empty namespace here.
namespace UnityEngine.Purchasing
{
}

namespace UnityEngine.Advertisements
{
}
