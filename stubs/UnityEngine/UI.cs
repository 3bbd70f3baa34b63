// A plain stand-in for the Unity engine's UI slider and for its ad service, which is not rebuilt:
// camevents names the ad namespace and uses nothing from it.
namespace UnityEngine.UI {
	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
	}
}
