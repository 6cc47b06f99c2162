using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Linq;
using System.Text;

namespace TalbeVex.SelvoMex.Parser
{
    /// <summary>
    /// Defines parser helper methods for generated report from firmware.
    /// </summary>
    public static class ReportFwProtocolParser
    {
        /// <summary>
        /// Global port protocol read for this session.
        /// </summary>
        private static PortInterface _port = new PortInterface();

        /// <summary>
        /// Generates a fiscal memory report for user-defined start and end dates.
        /// </summary>
        /// <param name="outputType">Defines output type, standard (0) or json (1).</param>
        /// <param name="reportType">Defines report type.</param>
        /// <param name="mode">Defines report mode, total (1) for only totals, detailed (2) for totals plus daily readings.</param>
        /// <param name="dataStart">Defines range start date.</param>
        /// <param name="dataEnd">Defines range end date.</param>
        /// <param name="fmReportString">Returns the fiscal memory report string (only applicable for output type 0).</param>
        /// <param name="comunicationType">Defines comunication type.</param>
        /// <param name="openParams">Optional array of parameters for comunication port open method.</param>
        /// <returns>Returns an operation result determining whether the generation operation was successful.</returns>
        public static OperationResult GenerateFiscalMemoryReport(int outputType, int reportType, int mode,
            string dataStart, string dataEnd, out string fmReportString, ComunicationTypeEnum comunicationType, params
            object[] openParams)
        {
            // The out parameter must be assigned on every path, including the early returns for
            // missing dates.
            fmReportString = string.Empty;

            // Both dates are checked before the port is opened, so a missing date never touches
            // the device and the out string stays empty.
            if (string.IsNullOrEmpty(dataStart))
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement(
                    "ErrorMsg55"));//Range start date not inserted and it's needed!";
            }

            if (string.IsNullOrEmpty(dataEnd))
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement(
                    "ErrorMsg56"));//Range end date not inserted and it's needed!";
            }

            try
            {

                // The port is a single static instance shared by every call, so two reports must
                // not run at once; the finally block closes it on every path, including a failed
                // open or an early return.
                if (_port.Open(comunicationType, openParams))
                {
                    //'REQUEST
                    //'COMMAND
                    RequestBase request = new RequestBase() { Command = "018", Data = string.Empty };

                    //'OUTPUT
                    request.Data += outputType.ToString();
                    //<30>
                    request.Data += Encoding.UTF8.GetString(new byte[] { 0x1E });
                    //'REPORT TYPE
                    request.Data += reportType.ToString();
                    //<30>
                    request.Data += Encoding.UTF8.GetString(new byte[] { 0x1E });
                    //'MODE
                    request.Data += mode.ToString();
                    //<30>
                    request.Data += Encoding.UTF8.GetString(new byte[] { 0x1E });
                    //'DATASTART
                    request.Data += dataStart;
                    //<30>
                    request.Data += Encoding.UTF8.GetString(new byte[] { 0x1E });
                    //'DATAEND
                    request.Data += dataEnd;

                    //Count usefull char on request.Data set DataLength value     
                    request.DataLength = request.Data.Count();

                    //CHECKSUM
                    request.CheckSum = request.CalculateCheckSum();

                    //'WRITE REQUEST
                    _port.WriteProtocolMessage(request);

                    //'RESPONSE
                    ResponseBase response = _port.ReadProtocolMessage();

                    //'TEST RESPONSE
                    if (response == null)
                    {
                        // A missing response is thrown so it goes through the same logging and
                        // failure path as any other error.
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement(
                            "ErrorMsg57"));//An error occurred while reading response packet command! Value is null!");
                    }

                    //'TEST OPERATION
                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        // Device-side failures are thrown rather than returned so they reach the
                        // catch below, which logs them and turns the message into the failed
                        // result; the port is still closed by the finally block.
                        throw new ArgumentException(
                            string.Format(Re6Cache.Current.GetTextElement("ErrorMsg58"), response.Error,
                            GlobalConst.DecodeCodeError(response)));
                        //The device registered this error: A[{0}] - '{1}'. Verify the cause for the error and solve it before retry aggain!"
                    }

                    // Only standard output (0) is followed by a separate report read; for JSON (1)
                    // nothing more is read here and fmReportString stays empty even on success.
                    if (outputType == 0)
                    {
                        fmReportString = _port.ReadProtocolReport();
                    }

                    return new OperationResult(true);
                }
                else
                {
                    // A port that does not open gives a failed result without throwing, so nothing
                    // is logged for it.
                    return new OperationResult(false, Re6Cache.Current.GetTextElement(
                        "ErrorMsg12"));//Error on open port!";
                }
            }
            catch (Exception ex)
            {
                // Every caught failure is logged twice: first a fixed line, then the exception
                // itself, before its message is handed back to the caller.
                AppLog.LogMessageOnFile("FM Report NULL / Error Loading FM Report from Printer");
                AppLog.LogMessageOnFile(ex);
                return new OperationResult(false, ex.Message);
            }
            finally
            {
                _port.Close();
            }
        }
    }
}
