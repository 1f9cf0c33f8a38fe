/*
 * Concrete grades whose value equals the number in the name, so C30 is 30; Unknow is 0 and
 * CustomizeConcrete is 1.
 */
namespace RENLATIA.SydeTro.Material
{
    public enum ConcreteLevel
    {
        Unknow = 0,
        /// <summary>
        /// 自定义混凝土
        /// </summary>
        CustomizeConcrete = 1,
        C15 = 15,
        C20=20,
        C25=25,
        C30 = 30,
        C35=35,
        C40=40,
        C45=45,
        C50 = 50,
        C55=55,
        C60=60,
        C65=65,
        C70 = 70,
        C75=75,	
        C80=80,


    }
}
