/*
 * Serializes an RxDatabase into an XML file. SaveRxDatabaseInFile builds the whole document as
 * text in one StringBuilder. The Write helpers append, in order, the editable single parameters,
 * the keyboard table, the other tables and the image limits, and each escapes its values through
 * WriteSingleNode or NormalizeXMLValue. The text is then parsed into an XDocument, database-level
 * values are added as attributes of the root element, and the document is saved.
 * XMLToRxDatabaseParser reads back these same element and attribute names, so a rename on one side
 * must be matched on the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Parser
{
    public static class RxDatabaseToXMLParser
    {
        /// <summary>
        /// Escapes the three characters that would break the hand-built markup, after turning null
        /// into an empty string. The ampersand is replaced before "&lt;" and "&gt;" so that the
        /// "&amp;" of a new "&amp;lt;" or "&amp;gt;" is not escaped a second time; for example
        /// "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c". Quotes are left alone, which is enough
        /// for element text.
        /// </summary>
        private static void NormalizeXMLValue(ref string nodeValue)
        {
            if (nodeValue == null)
                nodeValue = string.Empty;

            if (nodeValue.Contains("&"))
                nodeValue = nodeValue.Replace("&", "&amp;");

            if (nodeValue.Contains("<"))
                nodeValue = nodeValue.Replace("<", "&lt;");

            if (nodeValue.Contains(">"))
                nodeValue = nodeValue.Replace(">", "&gt;");
        }

        /// <summary>
        /// Appends one element such as "&lt;id&gt;7&lt;/id&gt;" with an escaped value. The element
        /// name is inserted as given, so it must already be a valid XML name. Nothing is written
        /// when the builder is null.
        /// </summary>
        private static void WriteSingleNode(ref StringBuilder xmlString, string nodeName, string nodeValue)
        {
            NormalizeXMLValue(ref nodeValue);

            if (xmlString != null)
                xmlString.Append(string.Format("<{0}>{1}</{0}>", nodeName, nodeValue));
        }

        /// <summary>
        /// Writes one imageData element holding the seven image limits as numbers. When ImagesData
        /// is null the element is left out, and the loader then sets ImagesData to null.
        /// </summary>
        private static void WriteImagesData(ref StringBuilder xmlString, RxDatabase db)
        {
            if (xmlString != null && db != null && db.ImagesData != null)
            {
                xmlString.Append("<imageData>");

                // Each limit is written with ToString, and the loader casts every one back to int,
                // so each value must fit in an int to reload.
                WriteSingleNode(ref xmlString, "imageDataBPP", db.ImagesData.BPP.ToString());
                WriteSingleNode(ref xmlString, "imageDataMaxNumber", db.ImagesData.ImagesNumber.ToString());
                WriteSingleNode(ref xmlString, "imageDataMinX", db.ImagesData.MinXSize.ToString());
                WriteSingleNode(ref xmlString, "imageDataMaxX", db.ImagesData.MaxXSize.ToString());
                WriteSingleNode(ref xmlString, "imageDataMinY", db.ImagesData.MinYSize.ToString());
                WriteSingleNode(ref xmlString, "imageDataMaxY", db.ImagesData.MaxYSize.ToString());
                WriteSingleNode(ref xmlString, "imageDataMaxTotalSize", db.ImagesData.MaxTotalSize.ToString());

                xmlString.Append("</imageData>");
            }
        }

        /// <summary>
        /// Appends one top-level parameter element for each single parameter that is not read-only,
        /// so read-only parameters are left out of the file. Nothing is written when the list is
        /// null or empty. The loader finds each child by name, so the order of the child elements
        /// does not matter.
        /// </summary>
        private static void WriteSingleParams(ref StringBuilder xmlString, RxDatabase db)
        {
            if (xmlString != null && db != null && db.SingleParams != null && db.SingleParams.Count > 0)
            {
                foreach (PrinterParamBase sp in db.SingleParams)
                {
                    if (!sp.IsReadOnly)
                    {
                        xmlString.Append("<parameter>");

                        WriteSingleNode(ref xmlString, "applicability", sp.Applicability);
                        WriteSingleNode(ref xmlString, "id", sp.Id);
                        WriteSingleNode(ref xmlString, "familyCode", sp.FamilyCode);
                        WriteSingleNode(ref xmlString, "familyDescr", sp.FamilyDescription);
                        WriteSingleNode(ref xmlString, "description", sp.Description);
                        WriteSingleNode(ref xmlString, "type", sp.Type.ToString());
                        WriteSingleNode(ref xmlString, "bound", sp.Bound);
                        WriteSingleNode(ref xmlString, "flags", sp.Flags);
                        WriteSingleNode(ref xmlString, "defaultValue", sp.UIValue()); // per il bound E o ES sarà già in formato XML

                        xmlString.Append("</parameter>");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the keyboard table as an ordinary table element, placed before the tables of
        /// WriteTables. The loader takes the first table whose familyCode is "014" as the keyboard
        /// table, so position alone does not mark it.
        /// </summary>
        private static void WriteKeyboardTable(ref StringBuilder xmlString, RxDatabase db)
        {
            if (xmlString != null && db != null && db.KeyboardTable != null)
            {
                xmlString.Append("<table>");

                // These are the same header values that WriteTables writes for any other table,
                // and the loader reads them the same way.
                WriteSingleNode(ref xmlString, "id", db.KeyboardTable.Id);
                WriteSingleNode(ref xmlString, "description", db.KeyboardTable.Description);
                WriteSingleNode(ref xmlString, "familyCode", db.KeyboardTable.FamilyCode);
                WriteSingleNode(ref xmlString, "familyDescr", db.KeyboardTable.FamilyDescription);
                WriteSingleNode(ref xmlString, "minrownum", db.KeyboardTable.MinRowsNumber.ToString());
                WriteSingleNode(ref xmlString, "maxrownum", db.KeyboardTable.MaxRowsNumber.ToString());
                WriteSingleNode(ref xmlString, "flags", db.KeyboardTable.Flags);
                WriteSingleNode(ref xmlString, "fwIndex", db.KeyboardTable.FWIndex.ToString());

                // Columns and rows are written only when column types exist, so a table saved
                // without columns is loaded with no columns and no rows.
                if (db.KeyboardTable.ColumnTypes != null && db.KeyboardTable.ColumnTypes.Count > 0)
                {
                    xmlString.Append("<columns>");

                    foreach (PrinterParamBase c in db.KeyboardTable.ColumnTypes)
                    {
                        xmlString.Append("<parameter>");

                        WriteSingleNode(ref xmlString, "applicability", c.Applicability);
                        WriteSingleNode(ref xmlString, "id", c.Id);
                        WriteSingleNode(ref xmlString, "description", c.Description);
                        WriteSingleNode(ref xmlString, "type", c.Type.ToString());
                        WriteSingleNode(ref xmlString, "bound", c.Bound);
                        WriteSingleNode(ref xmlString, "defaultValue", c.UIValue()); // per il bound E o ES sarà già in formato XML
                        WriteSingleNode(ref xmlString, "flags", c.Flags);

                        xmlString.Append("</parameter>");
                    }

                    xmlString.Append("</columns>");
                }

                // Write table rows  //
                if (db.KeyboardTable.ColumnTypes != null && db.KeyboardTable.ColumnTypes.Count > 0)
                {
                    // Get the table data //
                    string tableField = string.Empty;
                    xmlString.Append("<rows>");
                    foreach (DataRow tableRow in db.KeyboardTable.Rows)
                    {
                        // A row with no items is skipped entirely, so no empty row element is
                        // written for it.
                        if (tableRow.ItemArray != null && tableRow.ItemArray.Length > 0)
                        {
                            xmlString.Append("<row>");

                            for (int colIndex = 0; colIndex < tableRow.ItemArray.Length; colIndex++)
                            {
                                // A null item and a DBNull item both give an empty field, because
                                // DBNull prints as an empty string.
                                tableField = tableRow.ItemArray[colIndex] == null ? string.Empty : tableRow.ItemArray[colIndex].ToString();
                                NormalizeXMLValue(ref tableField);

                                // Each field is XML-escaped first. Then "\" is doubled before "|"
                                // is escaped, so the field "a|b\" is written as "a\|b\\|";
                                // doubling afterwards would also double the "\" just added in
                                // front of "|".
                                xmlString.Append(tableField.Replace("\\", "\\\\").Replace("|", "\\|") + "|");
                            }

                            // Drops the last "|" so three fields a, b, c are saved as "a|b|c". A "|"
                            // or "\" inside a field is saved as "\|" or "\\", so the loader gets
                            // back the same number of fields.
                            xmlString.Remove(xmlString.Length - 1, 1);
                            xmlString.Append("</row>");
                        }
                    }
                    xmlString.Append("</rows>");
                }

                xmlString.Append("</table>");
            }
        }

        /// <summary>
        /// Writes every entry of db.Tables in the same layout as WriteKeyboardTable: header values,
        /// then column definitions and rows only when the table has column types. Read-only tables
        /// are written too, and the loader drops them again unless it does a full load.
        /// </summary>
        private static void WriteTables(ref StringBuilder xmlString, RxDatabase db)
        {
            if (xmlString != null && db != null && db.Tables != null && db.Tables.Count > 0)
            {
                foreach (RxTable t in db.Tables)
                {
                    xmlString.Append("<table>");
                    WriteSingleNode(ref xmlString, "id", t.Id);
                    WriteSingleNode(ref xmlString, "description", t.Description);
                    WriteSingleNode(ref xmlString, "familyCode", t.FamilyCode);
                    WriteSingleNode(ref xmlString, "familyDescr", t.FamilyDescription);
                    WriteSingleNode(ref xmlString, "minrownum", t.MinRowsNumber.ToString());
                    WriteSingleNode(ref xmlString, "maxrownum", t.MaxRowsNumber.ToString());
                    WriteSingleNode(ref xmlString, "flags", t.Flags);
                    WriteSingleNode(ref xmlString, "fwIndex", t.FWIndex.ToString());

                    // A table without column types gets neither a columns nor a rows element, so
                    // its rows are not saved.
                    if (t.ColumnTypes != null && t.ColumnTypes.Count > 0)
                    {
                        xmlString.Append("<columns>");

                        foreach (PrinterParamBase c in t.ColumnTypes)
                        {
                            xmlString.Append("<parameter>");

                            WriteSingleNode(ref xmlString, "applicability", c.Applicability);
                            WriteSingleNode(ref xmlString, "id", c.Id);
                            WriteSingleNode(ref xmlString, "description", c.Description);
                            WriteSingleNode(ref xmlString, "type", c.Type.ToString());
                            WriteSingleNode(ref xmlString, "bound", c.Bound);
                            WriteSingleNode(ref xmlString, "defaultValue", c.UIValue()); // per il bound E o ES sarà già in formato XML
                            WriteSingleNode(ref xmlString, "flags", c.Flags);

                            xmlString.Append("</parameter>");
                        }

                        xmlString.Append("</columns>");
                    }

                    // Write table rows  //
                    if (t.ColumnTypes != null && t.ColumnTypes.Count > 0)
                    {
                        // Get the table data //
                        string tableField = string.Empty;
                        xmlString.Append("<rows>");
                        // Fields are written in ItemArray order; only their position ties them to
                        // the column definitions above.
                        foreach (DataRow tableRow in t.Rows)
                        {
                            if (tableRow.ItemArray != null && tableRow.ItemArray.Length > 0)
                            {
                                xmlString.Append("<row>");

                                for (int colIndex = 0; colIndex < tableRow.ItemArray.Length; colIndex++)
                                {
                                    tableField = tableRow.ItemArray[colIndex] == null ? string.Empty : tableRow.ItemArray[colIndex].ToString();
                                    NormalizeXMLValue(ref tableField);

                                    // This uses the same escaping as the keyboard rows: XML first,
                                    // then "\" is doubled, then "|" is escaped, then a "|"
                                    // separator follows every field.
                                    xmlString.Append(tableField.Replace("\\", "\\\\").Replace("|", "\\|") + "|");
                                }

                                // Removes the separator after the last field. The row was checked
                                // to have at least one item, so a separator is always there to
                                // remove.
                                xmlString.Remove(xmlString.Length - 1, 1);
                                xmlString.Append("</row>");
                            }
                        }
                        xmlString.Append("</rows>");
                    }

                    xmlString.Append("</table>");
                }
            }
        }

        /// <summary>
        /// Returns a success result once the file is saved, or a failed result that carries the
        /// exception message; nothing is thrown to the caller. The file is written only after the
        /// text has parsed and all attributes are added, so an error on the way leaves any existing
        /// file at savePath as it was.
        /// </summary>
        public static OperationResult SaveRxDatabaseInFile(string savePath, RxDatabase db)
        {
            StringBuilder xmlString = new StringBuilder();

            try
            {
                // The root element wraps all sections, and a section with nothing to write is
                // simply absent.
                xmlString.Append("<root>");

                WriteSingleParams(ref xmlString, db);
                WriteKeyboardTable(ref xmlString, db);
                WriteTables(ref xmlString, db);
                WriteImagesData(ref xmlString, db);

                xmlString.Append("</root>");

                // Parsing checks that the built text is well-formed and decodes the escapes made
                // earlier; Save writes them escaped again.
                XDocument xmlDoc = XDocument.Parse(xmlString.ToString());

                // Setting RxDatabase attributes //
                if (!string.IsNullOrEmpty(db.MachineMagicKey))
                {
                    XAttribute docAttr = new XAttribute("applicability", db.MachineMagicKey);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.Version))
                {
                    XAttribute docAttr = new XAttribute("version", db.Version);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.FWRelease))
                {
                    XAttribute docAttr = new XAttribute("fwRelease", db.FWRelease);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.FWReleaseDate))
                {
                    XAttribute docAttr = new XAttribute("fwReleaseDate", db.FWReleaseDate);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.PrinterModelName))
                {
                    XAttribute docAttr = new XAttribute("printerModelName", db.PrinterModelName);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.PrinterCountryCode))
                {
                    XAttribute docAttr = new XAttribute("printerCountryCode", db.PrinterCountryCode);
                    xmlDoc.Root.Add(docAttr);
                }

                if (!string.IsNullOrEmpty(db.CharCodePage))
                {
                    XAttribute docAttr = new XAttribute("codepage", db.CharCodePage);
                    xmlDoc.Root.Add(docAttr);
                }

                // Keyboard table and exception strings  //
                if (!string.IsNullOrEmpty(db.KeyboardTableID))
                {
                    XAttribute docAttr = new XAttribute("keybTableID", db.KeyboardTableID);
                    xmlDoc.Root.Add(docAttr);
                }

                // Only the absence of a keyboard is recorded. When this attribute is missing, the
                // loader assumes a keyboard is present.
                if(!db.IsKeyboardPresent)
                {
                    XAttribute docAttr = new XAttribute("keybNOTPresent", true);
                    xmlDoc.Root.Add(docAttr);
                }

                // A length of zero or less is not written, and a missing length is read back as 0.
                if (db.Keyboard_X > 0)
                {
                    XAttribute docAttr = new XAttribute("keybXLength", db.Keyboard_X);
                    xmlDoc.Root.Add(docAttr);
                }

                if (db.Keyboard_Y > 0)
                {
                    XAttribute docAttr = new XAttribute("keybYLength", db.Keyboard_Y);
                    xmlDoc.Root.Add(docAttr);
                }

                // Always written, as "true" or "false", which the loader reads with bool.Parse.
                XAttribute sizeAttr = new XAttribute("loadImageSupported", db.LoadImagesSupported);
                xmlDoc.Root.Add(sizeAttr);

                // Records the version of the running assembly that wrote the file; ReadAttributes
                // does not read it back.
                XAttribute rxConfiguratorBuildAttr = new XAttribute("rxConfiguratorBuild", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                xmlDoc.Root.Add(rxConfiguratorBuildAttr);

                // Save writes the document to savePath and replaces any file already there.
                xmlDoc.Save(savePath);

                return new OperationResult(true);
            }
            catch (Exception ex)
            {
                return new OperationResult(false, ex.Message);
            }
        }
    }
}
