/*
 * Scrolls the cloud coordinates with the wind each frame and turns the sky's billboard transform
 * to match. Start seeds a random CloudUV and caches TOD_Sky from the same GameObject, which Update
 * then relies on.
 */
using UnityEngine;
using System;

public class TOD_Animation : MonoBehaviour
{
    #region Properties
    public Vector3 CloudUV { get; set; }

    public Vector3 OffsetUV
    {
        get
        {
            var offset = transform.position * 0.0001f;
            var rotation = Quaternion.Euler(0, -transform.rotation.eulerAngles.y, 0);
            return rotation * offset;
        }
    }
    #endregion

    #region Fields
    private TOD_Sky sky;

    [Tooltip("Speed of the wind that is acting on the clouds.")]
    public float WindSpeed = 1f;

    [Tooltip("Wind direction in degrees.")]
    public float WindDegrees = 0f;
    #endregion

    #region Methods
    protected void Start()
    {
        sky = GetComponent<TOD_Sky>();
        CloudUV = new Vector3(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
    }

    protected void Update()
    {
        // Example: WindDegrees 90 gives x 1 and z 0, so the clouds move only along -x.
        float clouds_dir_x    = Mathf.Sin(Mathf.Deg2Rad * WindDegrees);
        float clouds_dir_z    = Mathf.Cos(Mathf.Deg2Rad * WindDegrees);
        float clouds_rotation = 0.001f * Time.deltaTime;
        float clouds_delta    = WindSpeed * clouds_rotation;

        Vector3 uv = CloudUV;
        // y grows by 0.0001 per second, so the billboards turn a full 360 degrees in 10000
        // seconds.
        uv.y += clouds_rotation * 0.1f;
        uv.x -= clouds_delta * clouds_dir_x;
        uv.z -= clouds_delta * clouds_dir_z;

        // Subtracting the floor wraps each component into [0,1), keeping the values bounded.
        uv.x -= Mathf.Floor(uv.x);
        uv.y -= Mathf.Floor(uv.y);
        uv.z -= Mathf.Floor(uv.z);

        CloudUV = uv;
        sky.Components.BillboardTransform.localRotation = Quaternion.Euler(0, uv.y * 360f, 0);
    }
    #endregion
}
