/*
 * Sends protocol commands to a device over a port and waits for a final reply. It also builds or
 * refills printer parameter objects from delimited text definitions and raw values.
 * WriteRequestAndReadResponse rebuilds and checksums the request, resends it on timeouts up to
 * three times, and keeps reading while the device answers with overlay or user-confirm codes,
 * showing the confirm prompt on the main form's UI thread. The PrinterParamFromData factory turns
 * a type code, a '|'-separated bound and a default into the matching concrete parameter class, and
 * the ref overload later overwrites both its UI and DB values from a value string. Smaller helpers
 * normalise fixed-decimal strings, resolve keyboard item texts, set AdminLevel by family code for
 * older database versions and format bytes as hex.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Parser
{
    public static class ParserUtility
    {
        private static char separatorChar = Convert.ToChar(30);

        /// <summary>
        /// Each attempt starts over: the request fields are refilled and the checksum recomputed
        /// before the write. A TimeoutException from writing or reading leads to a resend, up to
        /// three attempts, and the third one is rethrown. Overlay and user-confirm replies are
        /// treated as interim: reading continues until another code arrives or
        /// GlobalConst.UserConfirmTimeout elapses since the attempt started. On return
        /// responseMessage holds the last reply read, which after the time limit can still be an
        /// interim code.
        /// </summary>
        public static void WriteRequestAndReadResponse(ref PortInterface port, ref RequestBase requestMessage, string command, string data, ref ResponseBase responseMessage, ref BackgroundWorker bckWorker)
        {
            // The prompt is created at most once per attempt and closed in the finally block
            // below; it lives across reads so repeated confirm replies reuse it.
            FWConfirmForm userConfirmForm = null;
            FWWaitForm userWaitForm = null;
            // These flags add a pause before each following read. They are reset only after a
            // completed read loop, so after a timeout they carry into the next attempt and delay
            // its first read too.
            bool isUserConfirmReceive = false;
            bool isOverlayReceive = false;
            for (int loop = 1; loop <= 3; loop++)
            {
                // Taken per attempt, so the interim-reply time limit restarts with each resend.
                DateTime startTime = DateTime.Now;
                try
                {
                    // Order matters: the length and checksum are derived from the fields just set,
                    // so the checksum must be computed last. A null or empty data string gives
                    // DataLength 0.
                    requestMessage.ClearFields();
                    requestMessage.Command = command;
                    requestMessage.Data = data;
                    requestMessage.DataLength = string.IsNullOrEmpty(data) ? 0 : data.Length;
                    requestMessage.CheckSum = requestMessage.CalculateCheckSum();
                    port.WriteProtocolMessage(requestMessage);
                    do
                    {
                        // A confirm reply waits 2000 ms before the next read and an overlay reply
                        // 500 ms; once both have been seen in an attempt, each read waits 2500 ms.
                        if (isUserConfirmReceive)
                            System.Threading.Thread.Sleep(2000);
                        if (isOverlayReceive)
                            System.Threading.Thread.Sleep(500);

                        responseMessage = port.ReadProtocolMessage();

                        // The refusal exception is not caught by the TimeoutException handler, so
                        // it ends all attempts at once; the finally block still closes the confirm
                        // prompt.
                        if (responseMessage.ErrorCode == (int)enumAnswerCode.AnswerCodeEndTestUserRefused)
                        {
                            throw new UserRefusedException(requestMessage);
                        }
                        else
                        {
                            if (responseMessage.ErrorCode == (int)enumAnswerCode.ErrOverlay)
                            {
                                // Each repeated overlay reply reports progress through the
                                // caller's worker, then the loop keeps reading.
                                isOverlayReceive = true;
                                FwProtocolToRxDatabaseParser.ReportWorkerProgress(ref bckWorker);
                            }
                            else
                                if (responseMessage.ErrorCode == (int)enumAnswerCode.ErrUserConfirm)
                            {
                                isUserConfirmReceive = true;
                                // Only the first confirm reply of an attempt opens the prompt;
                                // later ones just keep the wait going.
                                if (userConfirmForm == null)
                                {
                                    userConfirmForm = new FWConfirmForm();
                                    // Showing goes through Invoke on the main form so it runs on
                                    // the UI thread; Invoke waits until the action has run.
                                    Program.MainFormInstance.Invoke(new Action(() =>
                                    {
                                        userConfirmForm.TopMost = true;
                                        userConfirmForm.Show();
                                    }));
                                }
                            }
                        }

                        // Any other code, including success and other errors, is the final reply
                        // for this attempt.
                        if (responseMessage.ErrorCode != (int)enumAnswerCode.ErrOverlay &&
                            responseMessage.ErrorCode != (int)enumAnswerCode.ErrUserConfirm)
                            break;

                        DateTime endTime = DateTime.Now;
                        TimeSpan delta = endTime.Subtract(startTime);
                        // After the limit the loop stops even though the device is still sending
                        // interim codes; the caller then sees that interim code in
                        // responseMessage.
                        if (delta.TotalMilliseconds >= GlobalConst.UserConfirmTimeout)
                            break;

                    } while (true);
                    #region "Cleanup"

                    // Reached only when the read loop ended without an exception.
                    isUserConfirmReceive = false;
                    isOverlayReceive = false;

                    if (userWaitForm != null)
                    {
                        Program.MainFormInstance.Invoke(new Action(() =>
                        {
                            userWaitForm.Close();
                        }));
                        userWaitForm = null;
                    }

                    #endregion
                    // Leaves the retry loop; only a TimeoutException leads to another attempt.
                    break;
                }
                catch (TimeoutException timeoutEx)
                {
                    AppLog.LogMessageOnFile("TimeoutException on Loop {0}", loop);
                    // Example: timeouts on attempts 1 and 2 are logged and the request is resent;
                    // a timeout on attempt 3 is logged and then propagates to the caller.
                    if (loop == 3)
                        throw timeoutEx;
                    else
                        continue;
                }
                finally
                {
                    // The prompt is closed on the UI thread and the reference is cleared, on every
                    // path out of an attempt, so a later confirm reply would create a new prompt.
                    if (userConfirmForm != null)
                    {
                        Program.MainFormInstance.Invoke(new Action(() =>
                        {
                            userConfirmForm.Close();
                        }));
                        userConfirmForm = null;
                    }
                }
            }
        }

        /// <summary>
        /// Lets callers without a worker use the main overload. A new BackgroundWorker is passed,
        /// so overlay progress reports go to a worker the caller never sees.
        /// </summary>
        public static void WriteRequestAndReadResponse(ref PortInterface port, ref RequestBase requestMessage, string command, string data, ref ResponseBase responseMessage)
        {
            BackgroundWorker bckWorker = new BackgroundWorker();
            ParserUtility.WriteRequestAndReadResponse(ref port,
                                                           ref requestMessage,
                                                           command,
                                                            data,
                                                            ref responseMessage,
                                                            ref bckWorker);
        }

        /// <summary>
        /// Copies a raw value into both the UI and DB values of an existing parameter, converting
        /// by param.Type. A null parameter or empty value leaves it untouched, and an unknown type
        /// only logs. The casts expect the concrete class that the factory below builds for that
        /// type. Parse errors from int.Parse, bool.Parse or DateTime.ParseExact propagate to the
        /// caller.
        /// </summary>
        public static void PrinterParamFromData(ref PrinterParamBase param, string blob)
        {
            if (param == null) return;
            if (string.IsNullOrEmpty(blob)) return;
            var data = blob;
            AppLog.LogMessageOnFile("ParserUtility.PrinterParamFromData Begin with param id = '{0}'; param description = '{1}'; blob = {2}", param.Id, param.Description, blob);
            switch (param.Type)
            {
                case (int)enumParamType.ParamInt:
                    {
                        ((PrinterParamInt)param).CurrentUIValue = int.Parse(data);
                        ((PrinterParamInt)param).CurrentDBValue = int.Parse(data);
                        break;
                    }
                case (int)enumParamType.ParamBool:
                    {
                        // Values "0" and "1" are mapped to strings bool.Parse accepts. Any other
                        // text must already be "True" or "False" in any letter case, otherwise
                        // bool.Parse throws.
                        if (data == "0")
                        {
                            data = bool.FalseString;
                        }
                        if (data == "1")
                        {
                            data = bool.TrueString;
                        }
                        ((PrinterParamBool)param).CurrentUIValue = bool.Parse(data);
                        ((PrinterParamBool)param).CurrentDBValue = bool.Parse(data);
                        break;
                    }
                case (int)enumParamType.ParamStringHex:
                case (int)enumParamType.ParamStringText:
                    {
                        ((PrinterParamString)param).CurrentUIValue = data;
                        ((PrinterParamString)param).CurrentDBValue = data;
                        break;
                    }
                case (int)enumParamType.ParamFloatDecPoint:
                case (int)enumParamType.ParamFloatDecPointPerc:
                    {
                        // Conversion is delegated to GlobalConst.GetDouble with the parameter's
                        // firmware config version and decimal count, both of which the factory
                        // set.
                        double valueOfData = GlobalConst.GetDouble(data, false, ((PrinterParamFloat)(param)).FirmwareConfigVersion, ((PrinterParamFloat)(param)).NumberOfDecimals);
                        ((PrinterParamFloat)param).CurrentUIValue = valueOfData;
                        ((PrinterParamFloat)param).CurrentDBValue = valueOfData;
                        break;
                    }
                case (int)enumParamType.ParamDate:
                case (int)enumParamType.ParamHour:
                    {
                        // ParseExact needs the whole string in this form: eight digits, year then
                        // month then day, for a date, and four digits, hour then minute, for a
                        // time, e.g. "0930" for 09:30. A time-only string takes the current date.
                        string dateTimeFormat = param.Type == (int)enumParamType.ParamDate ? "yyyyMMdd" : "HHmm";
                        ((PrinterParamDateTime)param).CurrentUIValue = DateTime.ParseExact(data, dateTimeFormat, CultureInfo.InvariantCulture);
                        ((PrinterParamDateTime)param).CurrentDBValue = DateTime.ParseExact(data, dateTimeFormat, CultureInfo.InvariantCulture);
                        break;
                    }
                case (int)enumParamType.ParamList:
                    {
                        // The UI value is the position of the item in Items, the DB value the raw
                        // item index. Example: items with indexes 0, 5 and 7 and data "5" give UI
                        // value 1 and DB value 5. The loop does not stop at a match, so with
                        // duplicate indexes the last one wins. With no match the UI value is left
                        // as it was.
                        PrinterParamList paramListConcrete = (PrinterParamList)param;
                        if (paramListConcrete.Items != null)
                        {
                            for (int i = 0; i < paramListConcrete.Items.Count; i++)
                            {
                                int itemIndex = paramListConcrete.Items[i].Index;
                                if (itemIndex.ToString() == data)
                                    paramListConcrete.CurrentUIValue = i;
                            }
                        }
                        // The DB value is parsed whether or not an item matched, so a non-numeric
                        // value throws here after the UI loop has run.
                        paramListConcrete.CurrentDBValue = int.Parse(data);
                        break;
                    }
                case (int)enumParamType.ParamIp:
                    {
                        ((PrinterParamIp)param).CurrentUIValue = data;
                        ((PrinterParamIp)param).CurrentDBValue = data;
                        break;
                    }
                case (int)enumParamType.ParamEnum:
                    {
                        // Same mapping as the list case, but the loop stops at the first matching
                        // index, so with duplicates the first position wins.
                        PrinterParamEnum paramEnum = (PrinterParamEnum)param;
                        if (paramEnum.Items != null)
                        {
                            for (int i = 0; i < paramEnum.Items.Count; i++)
                            {
                                int itemIndex = paramEnum.Items[i].Index;
                                if (itemIndex.ToString() == data)
                                {
                                    paramEnum.CurrentUIValue = i;
                                    break;
                                }
                            }
                        }
                        paramEnum.CurrentDBValue = int.Parse(data);
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds a parameter that is not a keyboard-table parameter, so list and enum texts are
        /// taken as given.
        /// </summary>
        public static PrinterParamBase PrinterParamFromData(string id, string applicability, string familyCode, string familyDescr,
                                 string description, int paramType, string bound, string defaultValue, string flags, string fwConfigVersion)
        {
            return PrinterParamFromData(id, applicability, familyCode, familyDescr, description, paramType, bound, defaultValue, flags, fwConfigVersion, false);
        }

        /// <summary>
        /// Creates the concrete parameter class for paramType, with default, UI and DB values all
        /// set from the same default string, and fills type-specific limits or items from the
        /// '|'-separated bound. Returns null for an unknown type. Parse failures in the default or
        /// bound propagate as exceptions.
        /// </summary>
        public static PrinterParamBase PrinterParamFromData(string id, string applicability, string familyCode, string familyDescr,
                                                            string description, int paramType, string bound, string defaultValue, string flags, string fwConfigVersion, bool paramOfKeyboardTable)
        {
            // An empty or non-numeric firmware config version becomes 0 in FirmwareConfigVersion.
            if (string.IsNullOrEmpty(fwConfigVersion))
            {
                fwConfigVersion = "0";
            }

            int fwVersion = 0;
            if (!int.TryParse(fwConfigVersion, out fwVersion))
            {
                fwVersion = 0;
            }

            // Empty defaults become "0" for boolean, float, list and enum types so the parsing
            // below has a value. Integer, string, IP, date and hour defaults stay as given and are
            // turned into null or passed through later.
            switch (paramType)
            {
                case (int)enumParamType.ParamBool:
                    if (string.IsNullOrEmpty(defaultValue))
                    {
                        defaultValue = "0";
                    }
                    break;
                case (int)enumParamType.ParamFloatDecPoint:
                case (int)enumParamType.ParamFloatDecPointPerc:
                    if (string.IsNullOrEmpty(defaultValue))
                    {
                        defaultValue = "0";
                    }
                    break;
                case (int)enumParamType.ParamList:
                case (int)enumParamType.ParamEnum:
                    if (string.IsNullOrEmpty(defaultValue))
                    {
                        defaultValue = "0";
                    }
                    break;
                case (int)enumParamType.ParamStringText:
                    break;
                case (int)enumParamType.ParamDate:
                    break;
                case (int)enumParamType.ParamHour:
                    break;
            }

            switch (paramType)
            {
                case (int)enumParamType.ParamInt:
                    // An empty default leaves the default, UI and DB values null rather than 0.
                    PrinterParamInt paramInt = new PrinterParamInt
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = (string.IsNullOrEmpty(defaultValue) ? (int?)null : int.Parse(defaultValue)),
                        CurrentUIValue = (string.IsNullOrEmpty(defaultValue) ? (int?)null : int.Parse(defaultValue)),
                        CurrentDBValue = (string.IsNullOrEmpty(defaultValue) ? (int?)null : int.Parse(defaultValue)),
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    // Bound form "min|max|step", with parts optional from the right: "1|10" sets
                    // only min and max. An empty part such as in "|10" makes int.Parse throw.
                    if (!string.IsNullOrEmpty(bound))
                    {
                        string[] boundParts = bound.Split('|');
                        if (boundParts.Length > 0)
                        {
                            paramInt.MinValue = int.Parse(boundParts[0]);
                        }
                        if (boundParts.Length > 1)
                        {
                            paramInt.MaxValue = int.Parse(boundParts[1]);
                        }
                        if (boundParts.Length > 2)
                        {
                            paramInt.StepValue = int.Parse(boundParts[2]);
                        }
                    }
                    return paramInt;
                case (int)enumParamType.ParamBool:
                    // Only "1" yields true. "0" becomes False, and because the else pairs with the
                    // "1" check, every other value, including "True", also becomes False.
                    if (defaultValue == "0")
                    {
                        defaultValue = bool.FalseString;
                    }
                    if (defaultValue == "1")
                    {
                        defaultValue = bool.TrueString;
                    }
                    else
                    {
                        defaultValue = bool.FalseString;
                    }
                    PrinterParamBool paramBool = new PrinterParamBool
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = bool.Parse(defaultValue),
                        CurrentUIValue = bool.Parse(defaultValue),
                        CurrentDBValue = bool.Parse(defaultValue),
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    return paramBool;
                case (int)enumParamType.ParamFloatDecPoint:
                case (int)enumParamType.ParamFloatDecPointPerc:
                    // The float's default, UI and DB values are not set in this initializer. They
                    // are assigned only inside the bound branch below, so with an empty bound this
                    // method leaves them unset.
                    PrinterParamFloat paramFloat = new PrinterParamFloat
                    {
                        Id = id,
                        Applicability = applicability,
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    if (!string.IsNullOrEmpty(bound))
                    {
                        // Bound form "decimals|min|max|step". The decimal count is read first
                        // because every later part, and the default, is normalised with it.
                        // Example: bound "2|0|1000|5" with default "150" gives min 0.00, max
                        // 10.00, step 0.05 and default 1.50.
                        string[] boundValues = bound.Split('|');
                        if (boundValues.Length > 0)
                        {
                            paramFloat.NumberOfDecimals = int.Parse(boundValues[0], CultureInfo.InvariantCulture);
                        }
                        if (boundValues.Length > 1)
                        {
                            paramFloat.MinValue = double.Parse(NormalizeDecimalString(boundValues[1], paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                        }
                        if (boundValues.Length > 2)
                        {
                            paramFloat.MaxValue = double.Parse(NormalizeDecimalString(boundValues[2], paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                        }
                        if (boundValues.Length > 3)
                        {
                            paramFloat.StepValue = double.Parse(NormalizeDecimalString(boundValues[3], paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                        }
                        paramFloat.DefaultValue = double.Parse(NormalizeDecimalString(defaultValue, paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                        paramFloat.CurrentUIValue = double.Parse(NormalizeDecimalString(defaultValue, paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                        paramFloat.CurrentDBValue = double.Parse(NormalizeDecimalString(defaultValue, paramFloat.NumberOfDecimals), CultureInfo.InvariantCulture);
                    }
                    // The percentage type differs from the plain decimal type only by this flag.
                    paramFloat.IsPercentage = (paramType == (int)enumParamType.ParamFloatDecPointPerc) ? true : false;
                    return paramFloat;
                case (int)enumParamType.ParamStringHex:
                case (int)enumParamType.ParamStringText:
                    PrinterParamString paramString = new PrinterParamString
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = defaultValue,
                        CurrentUIValue = defaultValue,
                        CurrentDBValue = defaultValue,
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    if (!string.IsNullOrEmpty(bound))
                    {
                        // Bound form "minLength|maxLength"; an empty part makes int.Parse throw.
                        string[] minMaxValue = bound.Split('|');
                        if (minMaxValue.Length > 0)
                        {
                            paramString.MinLength = int.Parse(minMaxValue[0]);
                        }
                        if (minMaxValue.Length > 1)
                        {
                            paramString.MaxLength = int.Parse(minMaxValue[1]);
                        }
                    }
                    // Only the text type is plain text; the hex type gets IsHexText true.
                    paramString.IsHexText = (paramType == (int)enumParamType.ParamStringText) ? false : true;
                    return paramString;
                case (int)enumParamType.ParamDate:
                case (int)enumParamType.ParamHour:
                    // Uses the same exact formats as the value parser above. An empty default
                    // leaves the default, UI and DB values null, and any other string must match
                    // the format exactly or ParseExact throws.
                    string dateTimeFormat = paramType == (int)enumParamType.ParamDate ? "yyyyMMdd" : "HHmm";

                    PrinterParamDateTime paramDateTime = new PrinterParamDateTime
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = (string.IsNullOrEmpty(defaultValue) ? (DateTime?)null : DateTime.ParseExact(defaultValue, dateTimeFormat, CultureInfo.InvariantCulture)),
                        CurrentUIValue = (string.IsNullOrEmpty(defaultValue) ? (DateTime?)null : DateTime.ParseExact(defaultValue, dateTimeFormat, CultureInfo.InvariantCulture)),
                        CurrentDBValue = (string.IsNullOrEmpty(defaultValue) ? (DateTime?)null : DateTime.ParseExact(defaultValue, dateTimeFormat, CultureInfo.InvariantCulture)),
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Format = paramType == (int)enumParamType.ParamDate ? DateTimeFormat.DATE : DateTimeFormat.TIME,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    return paramDateTime;
                case (int)enumParamType.ParamList:
                    // The default is never empty here, because the first switch turned an empty
                    // one into "0".
                    PrinterParamList paramList = new PrinterParamList
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = int.Parse(defaultValue),
                        CurrentUIValue = int.Parse(defaultValue),
                        CurrentDBValue = int.Parse(defaultValue),
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    if (!string.IsNullOrEmpty(bound))
                    {
                        // Each '|'-separated entry is "index~text", and empty entries, such as
                        // from a trailing '|', are skipped. Example: "0~Off|1~On|" gives two
                        // items, index 0 with text "Off" and index 1 with text "On". An entry
                        // without '~' gets an index but no text.
                        string[] boundEntries = bound.Split('|');

                        for (int k = 0; k < boundEntries.Length; k++)
                        {
                            if (!string.IsNullOrEmpty(boundEntries[k]))
                            {
                                ListItem item = new ListItem();
                                string[] detail = boundEntries[k].Split('~');

                                if (detail.Length > 0)
                                {
                                    item.Index = int.Parse(detail[0]);
                                }
                                if (detail.Length > 1)
                                {
                                    // fwConfigVersion was already defaulted to "0" when empty.
                                    // Unlike the TryParse above, this int.Parse throws on a
                                    // non-numeric version, and it runs only when an entry has a
                                    // text part.
                                    int parseFwConfigVersion = string.IsNullOrEmpty(fwConfigVersion) ? 0 : int.Parse(fwConfigVersion);
                                    // Keyboard-table parameters below firmware config version 2
                                    // take their item text from the text cache, falling back to
                                    // the text in the bound.
                                    if (paramOfKeyboardTable && parseFwConfigVersion < 2)
                                    {
                                        item.Text = GetKeyboardDescription(item.Index, detail[1]);
                                    }
                                    else
                                    {
                                        item.Text = detail[1];
                                    }
                                }
                                // Items are added in bound order, and that order is the position
                                // the value parser stores as the UI value.
                                paramList.Items.Add(item);
                            }
                        }
                    }
                    return paramList;
                case (int)enumParamType.ParamIp:
                    PrinterParamIp paramIp = new PrinterParamIp
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = defaultValue,
                        CurrentUIValue = defaultValue,
                        CurrentDBValue = defaultValue,
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    return paramIp;
                case (int)enumParamType.ParamEnum:
                    // Enum parameters use the same default rule and "index~text" bound format as
                    // the list type above.
                    PrinterParamEnum paramEnum = new PrinterParamEnum
                    {
                        Id = id,
                        Applicability = applicability,
                        DefaultValue = int.Parse(defaultValue),
                        CurrentUIValue = int.Parse(defaultValue),
                        CurrentDBValue = int.Parse(defaultValue),
                        Description = description,
                        FamilyCode = familyCode,
                        FamilyDescription = familyDescr,
                        Type = paramType,
                        Bound = bound,
                        Flags = flags,
                        FirmwareConfigVersion = fwVersion
                    };
                    if (!string.IsNullOrEmpty(bound))
                    {
                        string[] boundEntries = bound.Split('|');
                        for (int k = 0; k < boundEntries.Length; k++)
                        {
                            if (!string.IsNullOrEmpty(boundEntries[k]))
                            {
                                ListItem item = new ListItem();
                                string[] detail = boundEntries[k].Split('~');
                                if (detail.Length > 0)
                                {
                                    item.Index = int.Parse(detail[0]);
                                }
                                if (detail.Length > 1)
                                {
                                    int parseFwConfigVersion = string.IsNullOrEmpty(fwConfigVersion) ? 0 : int.Parse(fwConfigVersion);
                                    if (paramOfKeyboardTable && parseFwConfigVersion < 2)
                                    {
                                        item.Text = GetKeyboardDescription(item.Index, detail[1]);
                                    }
                                    else
                                    {
                                        item.Text = detail[1];
                                    }
                                }
                                paramEnum.Items.Add(item);
                            }
                        }
                    }
                    return paramEnum;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns a digit string into an invariant decimal string whose last numberOfDecimals digits
        /// are the fraction. Any '.' or ',' in the input is removed first, so its position is
        /// ignored. Examples with 2 decimals: "1234" gives "12.34", "5" is padded to "05" and gives
        /// ".05", "1.5" becomes "15" and gives ".15", and empty or null input is padded to "000"
        /// and gives "0.00". With 0 decimals the input is returned unchanged; a negative count
        /// returns an empty string.
        /// </summary>
        static string NormalizeDecimalString(string defaultValue, int numberOfDecimals)
        {
            string result = string.Empty;
            if (defaultValue == null)
            {
                defaultValue = string.Empty;
            }
            if (numberOfDecimals == 0)
            {
                result = defaultValue;
            }
            else
                if (numberOfDecimals > 0)
            {
                defaultValue = defaultValue.Replace(".", string.Empty);
                defaultValue = defaultValue.Replace(",", string.Empty);
                // Padding reaches at least the decimal count, so the Insert position below is
                // never negative. Only an empty input gets one extra zero before the separator.
                int numberOfChar = numberOfDecimals - defaultValue.Length;
                if (numberOfChar >= 0)
                {
                    defaultValue = defaultValue.PadLeft(Math.Max(numberOfDecimals, numberOfChar + 1), '0');
                }
                result = defaultValue.Insert(defaultValue.Length - numberOfDecimals, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
            }
            return result;
        }

        internal static TemplateDb TemplateDbFromData(string version, string printer, string fileName)
        {
            TemplateDb result = new TemplateDb();
            result.Version = version;
            result.Printer = printer;
            result.FileName = fileName;
            return result;
        }

        /// <summary>
        /// Looks up the text element "KeyboardElement" followed by the key id in the cache, e.g.
        /// key 12 looks up "KeyboardElement12". An empty or missing result falls back to the given
        /// description.
        /// </summary>
        private static string GetKeyboardDescription(int keyID, string defaultDescr)
        {
            string RE6TextElementId = string.Format("KeyboardElement{0}", keyID);
            string RE6Description = Re6Cache.Current.GetTextElement(RE6TextElementId);
            if (!string.IsNullOrEmpty(RE6Description))
            {
                return RE6Description;
            }
            else
            {
                return defaultDescr;
            }
        }

        /// <summary>
        /// The pair's key becomes the enum index and its value the bound string.
        /// </summary>
        public static EnumTable EnumTableFromData(KeyValuePair<int, string> data)
        {
            EnumTable enumTable = new EnumTable();
            enumTable.Bound = data.Value;
            enumTable.EnumIndex = data.Key;
            return enumTable;
        }

        /// <summary>
        /// Applies only to databases whose Version parses to 3 or less. Newer or versionless
        /// databases keep their flags, and a non-numeric version makes int.Parse throw. Each single
        /// parameter and table gets AdminLevel false when its family code contains one of the
        /// listed codes, and true otherwise.
        /// </summary>
        public static void ParseAdminLevel(ref RxDatabase database)
        {
            if (database != null && !string.IsNullOrEmpty(database.Version) && int.Parse(database.Version) <= 3)
            {
                foreach (var param in database.SingleParams)
                {
                    // Contains is a substring test, so a family code such as "1042" also matches
                    // "042".
                    if (param.FamilyCode.Contains("042") || param.FamilyCode.Contains("310") || param.FamilyCode.Contains("312") || param.FamilyCode.Contains("501") ||
                        param.FamilyCode.Contains("511") || param.FamilyCode.Contains("512") || param.FamilyCode.Contains("518"))
                        param.AdminLevel = false;
                    else
                        param.AdminLevel = true;
                }
                foreach (var table in database.Tables)
                {
                    if (table.FamilyCode.Contains("023") || table.FamilyCode.Contains("024") || table.FamilyCode.Contains("061") || table.FamilyCode.Contains("120") ||
                        table.FamilyCode.Contains("131") || table.FamilyCode.Contains("220") || table.FamilyCode.Contains("320") || table.FamilyCode.Contains("340") ||
                        table.FamilyCode.Contains("530"))
                        table.AdminLevel = false;
                    else
                        table.AdminLevel = true;
                }
            }
        }

        /// <summary>
        /// Each byte becomes a space followed by two uppercase hex digits, e.g. bytes 10 and 255
        /// give " 0A FF" with a leading space. Null or empty input gives an empty string.
        /// </summary>
        public static string ConvertByteArrayToString(byte[] value)
        {
            StringBuilder sb = new StringBuilder();
            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    sb.Append(string.Format(" {0}", value[i].ToString("X2")));
                }
            }
            return sb.ToString();
        }
    }
}
