using RENLATIA.SydeTro.Material;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 混凝土轴心抗压强度设计值 fc (N/mm²), by grade, as the Chinese concrete design code
    /// (GB 50010) tabulates them.
    /// </summary>
    public static class ConcreteDesignStrength
    {
        /// <summary>
        /// fc of the grade; 0 for a grade the table does not hold.
        /// </summary>
        public static double Fc(ConcreteLevel level)
        {
            switch (level)
            {
                case ConcreteLevel.C15: return 7.2;
                case ConcreteLevel.C20: return 9.6;
                case ConcreteLevel.C25: return 11.9;
                case ConcreteLevel.C30: return 14.3;
                case ConcreteLevel.C35: return 16.7;
                case ConcreteLevel.C40: return 19.1;
                case ConcreteLevel.C45: return 21.1;
                case ConcreteLevel.C50: return 23.1;
                case ConcreteLevel.C55: return 25.3;
                case ConcreteLevel.C60: return 27.5;
                case ConcreteLevel.C65: return 29.7;
                case ConcreteLevel.C70: return 31.8;
                case ConcreteLevel.C75: return 33.8;
                case ConcreteLevel.C80: return 35.9;
                default: return 0;
            }
        }
    }
}
