/*
 * Plain data holder for machine name, firmware string, customer code and model number.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class EJRomaniaHeaderMachineInfo
    {
        public string MachineName { get; set; }
        public string FwRel { get; set; }
        public uint CustomerCode { get; set; }
        public uint MachineModel { get; set; }
    }
}
