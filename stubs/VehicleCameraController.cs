// Stand-in for EVP.VehicleCameraController, the vehicle physics package's camera: it keeps its
// targets and which view it is in; nothing is rendered here.
using UnityEngine;

namespace EVP {

	public class VehicleCameraController : MonoBehaviour {
		public Transform target;
		public Transform targetFixedPosition;
		public string view = "smooth";

		public void FixedCam () {
			view = "fixed";
		}

		public void SmoothCam (int mode) {
			view = "smooth";
		}
	}
}
