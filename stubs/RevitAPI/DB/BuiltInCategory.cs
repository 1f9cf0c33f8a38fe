// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Columns = -2000100,
        OST_StructuralColumns = -2001330,
        OST_StructuralFraming = -2001320,
        OST_StructuralFoundation = -2001300,
        OST_Rebar = -2009000,
        OST_Stairs = -2000120,
        OST_Levels = -2000240,
        OST_GenericModel = -2000151,
        OST_MechanicalEquipment = -2001140,
        OST_GenericAnnotation = -2000150,
        OST_Lines = -2000051,
        OST_StairsStringers = -2000940
    }
}
