// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        PHY_MATERIAL_PARAM_CLASS = -1012301,
        WALL_BASE_CONSTRAINT = -1001107,
        WALL_BASE_OFFSET = -1001108,
        WALL_USER_HEIGHT_PARAM = -1001300,
        WALL_STRUCTURAL_USAGE_PARAM = -1001135,
        ELEVATION_AT_TOP = -1007112,
        STRUCT_USAGE_TEXT = -1001131,
        ALL_MODEL_INSTANCE_COMMENTS = -1010106,
        DOOR_NUMBER = -1001203,
        EDITED_BY = -1002067,
        ELEM_PARTITION_PARAM = -1002063,
        WALL_ATTR_WIDTH_PARAM = -1002080,
        FLOOR_ATTR_THICKNESS_PARAM = -1005203,
        FUNCTION_PARAM = -1001206,
        STRUCTURAL_MATERIAL_PARAM = -1001128,
        CLEAR_COVER_TOP = -1018301,
        CLEAR_COVER_BOTTOM = -1018302,
        CLEAR_COVER_EXTERIOR = -1018304,
        CLEAR_COVER_INTERIOR = -1018305,
        RELATIVE_PATH_PARAM = -1002410
    }
}
