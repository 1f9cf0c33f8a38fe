/*
 * Attribute that can be repeated on fields. Its MaterialType is set and read through
 * SetMaterialType and GetMaterialType, and holds the type's default until set.
 */
using System;
using RENLATIA.SydeTro.Material;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
internal class XcMaterialType : Attribute
{
    private string[] AliasNames;

    private MaterialType _materialType;

    public MaterialType GetMaterialType()
    {
        return _materialType;
    }

    public void SetMaterialType(MaterialType p_obj)
    {
        _materialType = p_obj;
    }
}
