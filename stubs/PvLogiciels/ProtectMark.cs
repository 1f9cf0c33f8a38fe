// Stand-in of the dotNetProtector protection kinds (library not served): the kind the project marks with.
namespace PvLogiciels.dotNetProtector.Runtime
{
    public enum ProtectMark
    {
        VMOpt
    }
}
