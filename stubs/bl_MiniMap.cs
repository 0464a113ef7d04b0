// Stand-in for bl_MiniMap, the minimap package: it keeps the object it follows; nothing is drawn.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour {
	public GameObject m_Target;
}
