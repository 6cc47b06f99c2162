/*
 * Four values equal the number in their name; Standard and EstEurope are 1 and 2.
 */
namespace TalbeVex.SelvoMex.PrinterCodePages
{
    public enum EncodingTypeEnum
    {
        Standard = 1,
        EstEurope = 2,
        CP866 = 866,
        CP1250 = 1250,
        CP1252 = 1252,
        CP1253 = 1253,
        CP9999 = 9999
    }
}
