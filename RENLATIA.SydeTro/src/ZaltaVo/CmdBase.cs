using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ZaltaVo
{
    /// <summary>
    /// Base of the commands on the ribbon: Revit calls Execute, which runs the command's own work
    /// (MyExecute) in one transaction on the active document. The work is committed when it
    /// succeeds and rolled back otherwise; an exception is reported through message as a failure.
    /// </summary>
    public abstract class CmdBase : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            using (Transaction trans = new Transaction(doc, GetType().Name))
            {
                trans.Start();
                try
                {
                    Result result = MyExecute(commandData, ref message, elements);
                    if (result == Result.Succeeded) trans.Commit();
                    else trans.RollBack();
                    return result;
                }
                catch (Exception ex)
                {
                    if (trans.HasStarted()) trans.RollBack();
                    message = ex.Message;
                    return Result.Failed;
                }
            }
        }

        public abstract Result MyExecute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
