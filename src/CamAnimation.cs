/*
 * Moves the object along one of four fixed straight-line routes when keys A to D are released,
 * using DOTween's DOPath. Each route takes two seconds. The routes are chained: each ends where
 * the next one begins, and the last returns to the start of the first, so pressing A, B, C and D
 * in turn walks a closed loop.
 */
using UnityEngine;
using DG.Tweening;

public class CamAnimation : MonoBehaviour {
    private Vector3[] waypoints = new[] { new Vector3(217.9f,155.6531f,760f), new Vector3(198.5374f,155.6406f,753.8358f),
       	 new Vector3(189.5044f,155.6406f,754.9724f),  new Vector3(185.3311f,155.6406f,759.5681f),
		 new Vector3(181.9805f,153.3468f,761.4643f),  	new Vector3(181.9805f,153.3468f,761.4643f),
		 new Vector3(180.0403f,155.6523f,754.3685f),  new Vector3(187.0385f,153.6162f,747.9229f),
		 new Vector3(185.1386f,155.6523f,746.1803f),  new Vector3(196.2263f,155.6406f,740.4359f),
		 new Vector3(206.5776f,153.4912f,747.9791f),  new Vector3(217.9f,155.6531f,760f)};

    /// <summary>
    /// Route for A runs from (217.9, 155.65, 760) through three points to (181.98, 153.35, 761.46),
    /// which is the first point of toRikshaw2.
    /// </summary>
    private Vector3[] toRikshaw1 = new[] { new Vector3(217.9f,155.6531f,760f), new Vector3(198.5374f,155.6406f,753.8358f),
       	 new Vector3(189.5044f,155.6406f,754.9724f),  new Vector3(185.3311f,155.6406f,759.5681f),
		 new Vector3(181.9805f,153.3468f,761.4643f)};

    private Vector3[] toRikshaw2 = new[] { new Vector3(181.9805f,153.3468f,761.4643f),  	new Vector3(180.0403f,155.6523f,754.3685f),
		 new Vector3(187.0385f,153.6162f,747.9229f)};

    private Vector3[] toRikshaw3 = new[] {new Vector3(187.0385f,153.6162f,747.9229f), new Vector3(196.2263f,155.6406f,740.4359f),
		 new Vector3(206.5776f,153.4912f,747.9791f)};

    /// <summary>
    /// Closes the loop by ending at (217.9, 155.65, 760), the first point of toRikshaw1.
    /// </summary>
    private Vector3[] toRikshawBackto1 = new[] {new Vector3(206.5776f,153.4912f,747.9791f),new Vector3(217.9f,155.6531f,760f)};

    void Update()
    {

        // GetKeyUp is true only on the frame the key is released, so holding a key starts one
        // tween rather than one per frame.
        if (Input.GetKeyUp(KeyCode.A))
        {
            ToRikshowOne();
        }
        if (Input.GetKeyUp(KeyCode.B))
        {
            ToRikshowTwo();
        }
        if (Input.GetKeyUp(KeyCode.C))
        {
            ToRikshowThree();
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            ToRikshowBacktTo1();
        }

    }
    public void ToRikshowOne()
    {
        // The arguments give a two-second duration, straight segments between points (Linear), and
        // Full3D so every axis follows the path.
        this.transform.DOPath(toRikshaw1, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowTwo()
    {
        this.transform.DOPath(toRikshaw2, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowThree()
    {
        this.transform.DOPath(toRikshaw3, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
    public void ToRikshowBacktTo1()
    {
        this.transform.DOPath(toRikshawBackto1, 2, PathType.Linear, PathMode.Full3D, 10, null);
    }
}
