/*
 * Two file kinds numbered from 1, so the default value 0 matches neither.
 */
namespace TalbeVex.SelvoMex.EJ
{
    public enum RomaniaEJFileTypeEnum
    {
        LDB_File = 1,
        EJ_File = 2
    }
}
