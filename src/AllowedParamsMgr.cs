using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;

namespace TalbeVex.SelvoMex
{
    /// <summary>
    /// The parameters and tables the program shows and writes, from the allowed-parameters file:
    /// each &lt;param&gt; or &lt;table&gt; pattern matches "FamilyCode/Id", with * and ? as
    /// wildcards, and the root's keyboard attribute allows the keyboard table. Until a file is
    /// read, or when it is missing, everything is allowed.
    /// </summary>
    public class AllowedParamsMgr
    {
        private List<Regex> paramPatterns;
        private List<Regex> tablePatterns;
        private bool keyboardAllowed = true;

        public void InitAllowedParamsList(string fileName)
        {
            if (!File.Exists(fileName))
            {
                AppLog.LogMessageOnFile("AllowedParamsMgr: {0} not found, everything is allowed", fileName);
                return;
            }

            XElement root = XDocument.Load(fileName).Root;
            paramPatterns = root.Elements("param").Select(e => ToRegex(e.Value)).ToList();
            tablePatterns = root.Elements("table").Select(e => ToRegex(e.Value)).ToList();
            keyboardAllowed = root.Attribute("keyboard") == null || bool.Parse(root.Attribute("keyboard").Value);
        }

        public List<PrinterParamBase> GetAllowedParametersFromGlob(List<PrinterParamBase> parameters)
        {
            return parameters.Where(p => IsAllowed(paramPatterns, p.FamilyCode, p.Id)).ToList();
        }

        public List<RxTable> GetAllowedTablesFromGlob(List<RxTable> tables)
        {
            return tables.Where(t => IsAllowed(tablePatterns, t.FamilyCode, t.Id)).ToList();
        }

        public bool KeyboardAllowed()
        {
            return keyboardAllowed;
        }

        private static bool IsAllowed(List<Regex> patterns, string familyCode, string id)
        {
            string key = familyCode + "/" + id;
            return patterns == null || patterns.Any(p => p.IsMatch(key));
        }

        private static Regex ToRegex(string glob)
        {
            string pattern = Regex.Escape(glob.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".");
            return new Regex("^" + pattern + "$", RegexOptions.IgnoreCase);
        }
    }
}
