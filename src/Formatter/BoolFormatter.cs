/*
 * Renders a value as a boolean, as localized yes/no or on/off text, as "1"/"0", or as True/False,
 * and acts as its own format provider by returning itself for ICustomFormatter requests.
 */
using System;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Formatter
{
    public class BoolFormatter : ICustomFormatter, IFormatProvider
    {
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
                return this;
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
                return string.Empty;

            // Only a string form of exactly "1" counts as true, so an argument of true (text
            // "True") or "yes" gives false.
            bool val = ((arg.ToString() == "1" ? true : false));

            switch (format ?? string.Empty)
            {
                case "YesNo":
                    return val ? Re6Cache.Current.GetTextElement("InfoMsgYes") : Re6Cache.Current.GetTextElement("InfoMsgNo");
                case "OnOff":
                    return val ? Re6Cache.Current.GetTextElement("InfoMsgOn") : Re6Cache.Current.GetTextElement("InfoMsgOff");
                case "10":
                    return val ? "1" : "0";
                default:
                    // A null or unknown format falls through to bool.ToString, giving "True" or
                    // "False".
                    return val.ToString();
            }
        }
    }
}
