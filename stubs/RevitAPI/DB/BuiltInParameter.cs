// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        PHY_MATERIAL_PARAM_CLASS = -1012301,
        ALL_MODEL_INSTANCE_COMMENTS = -1010106,
        DOOR_NUMBER = -1001203,
        EDITED_BY = -1002067,
        ELEM_PARTITION_PARAM = -1002063
    }
}
