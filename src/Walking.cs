using UnityEngine;

/// <summary>
/// Moves a "Pick" character forward while GameManager keeps it enabled.
/// </summary>
public class Walking : MonoBehaviour {

	public float speed = 1f;

	void Update () {
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
