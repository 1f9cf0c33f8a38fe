// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>Converts between the internal units (feet, radians) and display units.</summary>
    public static class UnitUtils
    {
        private static double InternalUnitsPer(DisplayUnitType unit)
        {
            switch (unit)
            {
                case DisplayUnitType.DUT_METERS: return 1 / 0.3048;
                case DisplayUnitType.DUT_CENTIMETERS: return 1 / 30.48;
                case DisplayUnitType.DUT_MILLIMETERS: return 1 / 304.8;
                case DisplayUnitType.DUT_DECIMAL_INCHES: return 1 / 12.0;
                case DisplayUnitType.DUT_DECIMAL_DEGREES: return Math.PI / 180;
                default: return 1;
            }
        }

        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnit) => value / InternalUnitsPer(displayUnit);
        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnit) => value * InternalUnitsPer(displayUnit);
    }
}
