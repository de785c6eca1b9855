// Stand-in for the Time of Day sky renderer: only the billboard transform, which the host sets.
using UnityEngine;

public class TOD_Sky : MonoBehaviour
{
    public TOD_Components Components = new TOD_Components();
}

public class TOD_Components
{
    public Transform BillboardTransform;
}
