/*
 * Reads the template list from TemplateList.xml in the XML folder under the current working
 * directory and returns the templates sorted by their version text; a missing file gives an empty
 * list.
 */
using System.Collections.Generic;
using System.Resources;
using System.Linq;
using TalbeVex.SelvoMex.Model;
using System.Xml.Linq;
using System.IO;
using System;

namespace TalbeVex.SelvoMex.Parser
{
	public static class XMLToTemplateListParser
	{
        private const string TEMPLATE_PATH = ".\\XML\\TemplateList.xml";

        #region Public Methods
        public static List<TemplateDb> ReadTemplates()
        {
        	List<TemplateDb>
				templates = new List<TemplateDb>();

        	if(File.Exists(TEMPLATE_PATH))
        	{
				try
				{
					// Versions are sorted as strings, so "10" comes before "9".
					var xmlData = from template in XElement.Load(TEMPLATE_PATH).Elements("template").OrderBy(p => (string)p.Element("version"))
								  select new
								  {
									  Version = (string)template.Element("version"),
									  Printer = (string)template.Element("printer"),
									  FilePath = (string)template.Element("filename")
								  };

					foreach (var data in xmlData)
					{
						templates.Add(ParserUtility.TemplateDbFromData(data.Version, data.Printer, data.FilePath));
					}
				}
				catch(Exception ex)
				{
					// An error while loading or reading the file is thrown on to the caller.
					throw ex;
				}
        	}

        	return templates;
        }
        #endregion Public Methods
	}
}
