/*
 * Loads an RxDatabase back from the XML that RxDatabaseToXMLParser writes. LoadRxDatabaseFromFile
 * calls the Read helpers in order, and each one loads the file again on its own. The root
 * attributes come first because the version they set is passed to the parameter and table readers;
 * then come the single parameters, the image limits and the tables. The keyboard table is split
 * off from the other tables by its family code "014", and ParserUtility.ParseAdminLevel then
 * adjusts the result. The helpers rethrow any error, and LoadRxDatabaseFromFile turns it into a
 * failed OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Parser
{
    public static class XMLToRxDatabaseParser
    {
        

        /// <summary>
        /// Abstract the Image data from XML file
        /// </summary>
        /// <param name="xmlFilePath"></param>
        /// <returns></returns>
        private static BmpInfoData ReadImageData(string xmlFilePath)
        {
            BmpInfoData bmpData = null;
            try
            {
                var xmlData = from param in XElement.Load(xmlFilePath).Elements("imageData")
                              select new
                              {
                                  BPP = (int)param.Element("imageDataBPP"),
                                  MinX = (int)param.Element("imageDataMinX"),
                                  MaxX = (int)param.Element("imageDataMaxX"),
                                  MinY = (int)param.Element("imageDataMinY"),
                                  MaxY = (int)param.Element("imageDataMaxY"),
                                  MaxSize = (int)param.Element("imageDataMaxTotalSize"),
                                  MaxImageNumber = (int)param.Element("imageDataMaxNumber")
                              };


                if (xmlData != null && xmlData.FirstOrDefault() != null)
                {
                    bmpData = new BmpInfoData()
                              {
                                  BPP = xmlData.FirstOrDefault().BPP,
                                  MinXSize = xmlData.FirstOrDefault().MinX,
                                  MaxXSize = xmlData.FirstOrDefault().MaxX,
                                  MinYSize = xmlData.FirstOrDefault().MinY,
                                  MaxYSize = xmlData.FirstOrDefault().MaxY,
                                  MaxTotalSize = xmlData.FirstOrDefault().MaxSize,
                                  ImagesNumber = xmlData.FirstOrDefault().MaxImageNumber
                              };                              
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bmpData;
        }

        /// <summary>
        /// Abstract the single Params from XML file
        /// </summary>
        /// <param name="xmlFilePath"></param>
        /// <returns></returns>
        private static List<PrinterParamBase> ReadSingleParams(string xmlFilePath, string fwRelease, bool fullLoad)
        {
            List<PrinterParamBase> paramList = new List<PrinterParamBase>();
            try
            {
                var xmlData = from param in XElement.Load(xmlFilePath).Elements("parameter")
                              select new
                              {
                                  Id = (string)param.Element("id"),
                                  Applicability = (string)param.Element("applicability"),
                                  FamilyCode = (string)param.Element("familyCode"),
                                  FamilyDescr = (string)param.Element("familyDescr"),
                                  Description = (string)param.Element("description"),
                                  TypeValue = (int)param.Element("type"),
                                  Bound = (string)param.Element("bound"),
                                  DefaultValue = (string)param.Element("defaultValue"),
                                  Flags = (string)param.Element("flags")
                              };

                foreach (var data in xmlData)
                {
                    PrinterParamBase p = ParserUtility.PrinterParamFromData(data.Id, data.Applicability, data.FamilyCode, data.FamilyDescr, data.Description, data.TypeValue, data.Bound, string.Empty, data.Flags, fwRelease);
                    ParserUtility.PrinterParamFromData(ref p, data.DefaultValue);
                    if (fullLoad || !p.IsReadOnly)
                        paramList.Add(p);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return paramList;
        }

        /// <summary>
        /// Reads every top-level table element, the keyboard table included, into RxTable objects.
        /// A missing minrownum, maxrownum or fwIndex defaults to 0, int.MaxValue or -1. Column
        /// definitions become parameters, and rows are read only when a columns element exists;
        /// SplitRow splits each row into its fields.
        /// </summary>
        private static List<RxTable> ReadTables(string xmlFilePath, string fwRelease, bool fullLoad)
        {
            List<RxTable> tables = new List<RxTable>();

            try
            {
                var xmlData = from table in XElement.Load(xmlFilePath).Elements("table")
                              select new
                              {
                                  Id = (string)table.Element("id"),
                                  Description = (string)table.Element("description"),
                                  FamilyCode = (string)table.Element("familyCode"),
                                  FamilyDescr = (string)table.Element("familyDescr"),
                                  MinRowNum = (int?)table.Element("minrownum"),
                                  MaxRowNum = (int?)table.Element("maxrownum"),
                                  Columns = table.Element("columns"),
                                  Rows = table.Element("rows"),
                                  RowNum = (int?)table.Element("rownum"),
                                  Flags = (string)table.Element("flags"),
                                  FwIndex = (int?)table.Element("fwIndex")
                              };

                if (xmlData != null && xmlData.Count() > 0)
                {
                    foreach (var data in xmlData)
                    {
                        RxTable t = new RxTable();
                        t.Id = data.Id;
                        t.Description = data.Description;
                        t.FamilyCode = data.FamilyCode;
                        t.FamilyDescription = data.FamilyDescr;
                        t.MinRowsNumber = data.MinRowNum.HasValue ? data.MinRowNum.Value : 0;
                        t.MaxRowsNumber = data.MaxRowNum.HasValue ? data.MaxRowNum.Value : int.MaxValue;
                        // The writer never writes rownum, so a file it saved leaves
                        // TemplateRowsNumber null.
                        t.TemplateRowsNumber = data.RowNum;
                        t.Flags = data.Flags;
                        t.FWIndex = data.FwIndex.HasValue ? data.FwIndex.Value : -1;

                        if (data.Columns != null)
                        {
                            var xmlColumns = from col in data.Columns.Elements("parameter")
                                             select new
                                             {
                                                 Id = (string)col.Element("id"),
                                                 Applicability = (string)col.Element("applicability"),
                                                 Description = (string)col.Element("description"),
                                                 TypeValue = (int)col.Element("type"),
                                                 Bound = (string)col.Element("bound"),
                                                 DefaultValue = (string)col.Element("defaultValue"),
                                                 Flags = (string)col.Element("flags")
                                             };

                            // ColumnCount is the number of parameter elements under columns, and
                            // it is set before the columns are added.
                            t.ColumnCount = xmlColumns == null ? 0 : xmlColumns.Count();

                            foreach (var c in xmlColumns)
                            {
                                // Gestione di backward compatibility IVA //
                                int type = c.TypeValue;
                                // int.Parse runs only for tables of family "340", because && stops
                                // early. For those tables, a Version that is not a whole number
                                // throws and the load fails. Example: with Version "2", column "2"
                                // saved as ParamBool is built as ParamInt.
                                if ((data.FamilyCode == "340") &&
                                    (int.Parse(fwRelease) < 3) &&
                                    (c.Id == "2") && (c.TypeValue == (int)enumParamType.ParamBool))    // 3 (bool) sui vecchi prodotti era 1 (int) ma il product type era maggiore di 44.. (default)
                                    type = (int)enumParamType.ParamInt;

                                // Columns get an empty family code and family description, and the
                                // last argument is true only for a table of family "014".
                                PrinterParamBase p = ParserUtility.PrinterParamFromData(c.Id, c.Applicability, string.Empty, string.Empty, c.Description, type, c.Bound, string.Empty, c.Flags, fwRelease, (data.FamilyCode == "014"));
                                ParserUtility.PrinterParamFromData(ref p, c.DefaultValue);
                                t.AddColumn(p);
                            }

                            if (data.Rows != null)
                            {
                                // r.Value gives the row text with the XML escapes already decoded,
                                // so SplitRow only has to undo the "\" escapes.
                                var xmlRows = from r in data.Rows.Elements("row")
                                              select new
                                              {
                                                  Blob = r.Value
                                              };

                                foreach (var r in xmlRows)
                                    t.AddRow(SplitRow(r.Blob));

                                // RowCount is the number of row elements, counted after the rows
                                // have been added.
                                t.RowCount = xmlRows == null ? 0 : xmlRows.Count();
                            }
                        }

                        // Read-only tables are kept only on a full load.
                        if (fullLoad || !t.ReadOnly)
                            tables.Add(t);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return tables;
        }

        /// <summary>
        /// Splits a saved row on the "|" between its fields. Inside a field "\|" stands for "|" and
        /// "\\" for "\", as RxDatabaseToXMLParser saves them; any other "\" is kept as it is.
        /// </summary>
        private static string[] SplitRow(string blob)
        {
            var fields = new List<string>();
            var field = new System.Text.StringBuilder();
            // Example: "a\|b|c" gives the fields "a|b" and "c". A "\" at the very end, or before
            // any other character, is copied unchanged.
            for (int i = 0; i < blob.Length; i++)
            {
                if (blob[i] == '\\' && i + 1 < blob.Length && (blob[i + 1] == '|' || blob[i + 1] == '\\'))
                {
                    // Skips the backslash and keeps the character it escapes.
                    field.Append(blob[++i]);
                }
                else if (blob[i] == '|')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(blob[i]);
                }
            }

            // The last field has no separator after it, so it is added here; an empty blob
            // therefore gives one empty field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// Copies the root attributes into db. A missing text attribute becomes an empty string,
        /// except codepage, which defaults to GlobalConst.DefaultEncodingType, and keybTableID,
        /// which defaults to "014"; loadImageSupported defaults to false and the keyboard lengths
        /// to 0. An attribute that is present but malformed makes bool.Parse or int.Parse throw.
        /// </summary>
        private static void ReadAttributes(ref RxDatabase db, string xmlFilePath)
        {
            try
            {
                XElement xmlRoot = XElement.Load(xmlFilePath);
                db.MachineMagicKey = xmlRoot.Attribute("applicability") == null ? string.Empty : xmlRoot.Attribute("applicability").Value;
                db.Version = xmlRoot.Attribute("version") == null ? string.Empty : xmlRoot.Attribute("version").Value;
                db.FWRelease = xmlRoot.Attribute("fwRelease") == null ? string.Empty : xmlRoot.Attribute("fwRelease").Value;
                db.PrinterModelName = xmlRoot.Attribute("printerModelName") == null ? string.Empty : xmlRoot.Attribute("printerModelName").Value;
                db.FWReleaseDate = xmlRoot.Attribute("fwReleaseDate") == null ? string.Empty : xmlRoot.Attribute("fwReleaseDate").Value;
                db.LoadImagesSupported = xmlRoot.Attribute("loadImageSupported") == null ? false : bool.Parse(xmlRoot.Attribute("loadImageSupported").Value);
                db.PrinterCountryCode = xmlRoot.Attribute("printerCountryCode") == null ? string.Empty : xmlRoot.Attribute("printerCountryCode").Value;
                db.CharCodePage = xmlRoot.Attribute("codepage") == null ? GlobalConst.DefaultEncodingType.ToString() : xmlRoot.Attribute("codepage").Value;
                db.KeyboardTableID = xmlRoot.Attribute("keybTableID") == null ? "014" : xmlRoot.Attribute("keybTableID").Value;
                // IsKeyboardPresent is true unless keybNOTPresent is present and parses as true,
                // matching the writer, which writes that attribute only when there is no keyboard.
                db.IsKeyboardPresent = (xmlRoot.Attribute("keybNOTPresent") == null) || !bool.Parse(xmlRoot.Attribute("keybNOTPresent").Value);
                db.Keyboard_X = xmlRoot.Attribute("keybXLength") == null ? 0 : int.Parse(xmlRoot.Attribute("keybXLength").Value);
                db.Keyboard_Y = xmlRoot.Attribute("keybYLength") == null ? 0 : int.Parse(xmlRoot.Attribute("keybYLength").Value);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the file does not exist, returns a failed result with the message "Not Initialized"
        /// and a null database. Otherwise database is always a new object, even on failure, and may
        /// be only partly filled when an error stops the reads. When fullLoad is false, read-only
        /// parameters and tables are dropped.
        /// </summary>
        public static OperationResult LoadRxDatabaseFromFile(out RxDatabase database, string xmlFilePath, bool fullLoad = false)
        {
            OperationResult res = new OperationResult(false, "Not Initialized");

            database = File.Exists(xmlFilePath) ? new RxDatabase() : null;

            if (database != null)
            {
                try
                {
                    ReadAttributes(ref database, xmlFilePath);
                    
                    // The parameter and table readers receive database.Version as their fwRelease,
                    // so ReadAttributes must run first.
                    database.SingleParams = ReadSingleParams(xmlFilePath, database.Version, fullLoad);

                    database.ImagesData = ReadImageData(xmlFilePath);

                    // Read the table and add keyboard table to database param
                    List<RxTable> tables = ReadTables(xmlFilePath, database.Version, fullLoad);
                    // Only the first "014" table becomes the keyboard table; any later "014"
                    // tables stay in Tables.
                    database.KeyboardTable = tables.FirstOrDefault(t => t.FamilyCode == "014");
                    if (database.KeyboardTable != null)
                    {
                        // Removing it keeps the keyboard table out of Tables, matching the writer,
                        // which saves KeyboardTable apart from db.Tables.
                        if (tables.Remove(tables.FirstOrDefault(t => t.FamilyCode == "014")))
                            database.Tables = tables;
                        else
                            throw new FormatException(Re6Cache.Current.GetTextElement("ErrorMsg13"));
                    }
                    else
                        database.Tables = tables;

                    //Readjusting the fields of the Single params with tables fields
                    Parser.ParserUtility.ParseAdminLevel(ref database);

                    res = new OperationResult(true);
                }
                catch (Exception ex)
                {
                    res = new OperationResult(false, ex.Message);
                }
            }

            return res;
        }
    }
}
