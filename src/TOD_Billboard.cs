/*
 * Holds placement values for a sky billboard, plus a helper that looks for a component on this
 * object or its ancestors.
 */
using UnityEngine;

public class TOD_Billboard : MonoBehaviour
{
    #region Resources
    private T GetComponentInParents<T>() where T : Component
    {
        Transform current = transform;
        T result = current.GetComponent<T>();

        // Stops at the nearest match while walking up, and returns null if even the root has none.
        while (result == null && current.parent != null)
        {
            current = current.parent;
            result = current.GetComponent<T>();
        }

        return result;
    }
    #endregion

    #region Fields
    public float Distance = 1f;
    public float Size = 1f;

    public float Azimuth;
    public float Altitude;
    #endregion
}
