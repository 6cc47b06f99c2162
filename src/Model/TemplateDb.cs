/*
 * Names a template file with its printer and version text, displayed as "Printer - Version: n".
 * For example, "P1" and "2" show as "P1 - Version: 2".
 */
namespace TalbeVex.SelvoMex.Model
{
    public class TemplateDb
    {
        public string Printer { get; set; }
        public string Version { get; set; }
        public string FileName { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - Version: {1}", Printer, Version);
        }
    }
}
