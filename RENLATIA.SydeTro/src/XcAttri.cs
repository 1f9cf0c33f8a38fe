/*
 * CategoryAt tags a class once with Category values, read back through Categories.
 * MaterialAttribute can be repeated on a field and stores a MaterialType with strings.
 */
using System;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Material;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
internal class CategoryAt : Attribute
{
    private Category[] arr;

    public CategoryAt(params Category[] arr)
    {
        this.arr = arr;
    }

    /// <summary>
    /// Returns the stored array itself, so callers can change its items.
    /// </summary>
    public Category[] Categories => arr;
}

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
internal class MaterialAttribute : Attribute
{
    private string[] arr;

    private MaterialType mType;

    public MaterialAttribute(MaterialType mType, params string[] arr)
    {
        this.mType = mType;
        this.arr = arr;
    }

    public void SetMType(MaterialType p_obj)
    {
        mType = p_obj;
    }
}
