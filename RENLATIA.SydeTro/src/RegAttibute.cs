/*
 * Attribute holding a string array plus either an index or a section-valid flag, depending on
 * which constructor is used. Index() and IsSectionValid() read the stored values back.
 */
using System;

internal class RegAttibute : Attribute
{
    private string[] arr;

    private bool _IsSectionValid;

    private int _index;

    public RegAttibute(int index, params string[] arr)
    {
        _index = index;
        this.arr = arr;
    }

    public RegAttibute(bool isSectionValid, params string[] arr)
    {
        _IsSectionValid = isSectionValid;
        this.arr = arr;
    }

    /// <summary>
    /// With only strings given, the index stays 0 and the flag stays false.
    /// </summary>
    public RegAttibute(params string[] arr)
    {
        this.arr = arr;
    }

    public bool IsSectionValid()
    {
        return _IsSectionValid;
    }

    private void IsSectionValid(bool p_obj)
    {
        _IsSectionValid = p_obj;
    }

    public int Index()
    {
        return _index;
    }

    private void SetValue(int value)
    {
        _index = value;
    }
}
