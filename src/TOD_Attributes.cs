/*
 * Three inspector attributes that only store float bounds: a minimum, a maximum, or both. None of
 * them clamps a value itself; that is left to whatever code reads them.
 */
using UnityEngine;

public class TOD_MinAttribute : PropertyAttribute
{
    #region Fields
    public float min;
    #endregion

    #region Methods
    public TOD_MinAttribute(float min)
    {
        this.min = min;
    }
    #endregion
}

public class TOD_MaxAttribute : PropertyAttribute
{
    #region Fields
    public float max;
    #endregion

    #region Methods
    public TOD_MaxAttribute(float max)
    {
        this.max = max;
    }
    #endregion
}

public class TOD_RangeAttribute : PropertyAttribute
{
    #region Fields
    public float min;
    public float max;
    #endregion

    #region Methods
    public TOD_RangeAttribute(float min, float max)
    {
        this.min = min;
        this.max = max;
    }
    #endregion
}
