/*
 * Plain data holder pairing a country name with a numeric code page.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class EJRomaniaHeaderCountry
    {
        public string CountryName { get; set; }
        public uint Codepage { get; set; }
    }
}
