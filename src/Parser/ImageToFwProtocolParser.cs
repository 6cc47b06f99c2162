/*
 * Uploads a bitmap to a printer through a numbered request/response protocol over one static port
 * that each call opens and closes. The port is opened first, then the steps run in a fixed order.
 * Command 001 reads printer info, which must match the database. Command 013 reads the accepted
 * bitmap size and bit depth. The image is dithered to 1 bit and packed as BMP bytes. Command 014
 * announces the upload, each 015 sends one base64 chunk, and 016 commits it, with every reply
 * checked before the next step.
 */
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace TalbeVex.SelvoMex.Parser
{
    public static class ImageToFwProtocolParser
    {
        /// <summary>
        /// One port instance shared by every call of this class; each call opens it inside the try
        /// and the finally closes it again.
        /// </summary>
        private static Comunication.PortInterface _port = new Comunication.PortInterface();
        /// <summary>
        /// Returns failure without touching the port when the image, its bitmap, the database or
        /// its params or tables are null. Otherwise all exceptions are caught and turned into a
        /// failed result. bckWorker may be null; when present it receives progress from 10 up to
        /// 99.
        /// </summary>
        public static OperationResult SaveImageOnPrinter(LocalBitmap image, int imageIndex, RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            //Controllo parametri
            if (image == null || image.Bitmap == null)
            {
                return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg39"));
            }
            if (database == null)
            {
                return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg9"));
            }
            if (database.SingleParams == null)
            {
                return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }
            if (database.Tables == null)
            {
                return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg11"));
            }
            
            try
            {
                // If the port cannot be opened the else branch returns ErrorMsg12, and the finally
                // still calls Close.
                if (_port.Open(comunicationType, openParams))
                {
                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(10);
                    }

                    //Get printer info
                    RequestBase request = new RequestBase()
                    {
                        Command = "001",
                        Data = string.Empty,
                        DataLength = 0,
                        CheckSum = 0
                    };

                    // The checksum is filled in last, once Command, Data and DataLength hold their
                    // final values.
                    request.CheckSum = request.CalculateCheckSum();

                    _port.WriteProtocolMessage(request);

                    ResponseBase response = _port.ReadProtocolMessage();

                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(20);
                    }

                    if (response == null)
                    {
                        throw new NullReferenceException(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }
                    // A non-null reply with any error code other than NoError is thrown as an
                    // exception, so the catch below converts it into a failed result carrying the
                    // decoded error text.
                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }
                    PrinterInfoData infoModel = new PrinterInfoData(response.Data);

                    // The printer must report the same protocol version, model name and magic key
                    // stored in the database. Any mismatch returns MachineDifferent without an
                    // exception, and nothing is uploaded.
                    if ((database.Version != infoModel.ProtocolVersion)
                        || (database.PrinterModelName != infoModel.ModelName)
                        || (infoModel.MachineMagicKey != database.MachineMagicKey))
                    {
                        return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("MachineDifferent"));
                    }

                    // Assigned only in the 1-bit branch below; any other bit depth throws before
                    // the bitmap is used.
                    Bitmap resizedBitmap = null;

                    //Get  printer BMP info
                    request = new RequestBase()
                    {
                        Command = "013",
                        Data = string.Empty,
                        DataLength = 0,
                        CheckSum = 0
                    };

                    request.CheckSum = request.CalculateCheckSum();

                    _port.WriteProtocolMessage(request);

                    response = _port.ReadProtocolMessage();

                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(30);
                    }

                    if (response == null)
                    {
                        throw new NullReferenceException(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg40"));
                    }
                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg41"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }
                    BmpInfoData infoBmp = new BmpInfoData(response.Data);
                    // Height and width bounds are inclusive: a size equal to MinYSize or MaxYSize,
                    // or MinXSize or MaxXSize, is accepted.
                    if ((image.Bitmap.Height < infoBmp.MinYSize) || (image.Bitmap.Height > infoBmp.MaxYSize))
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ImageSizeError"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }
                    if ((image.Bitmap.Width < infoBmp.MinXSize) || (image.Bitmap.Width > infoBmp.MaxXSize))
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ImageSizeError"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    // Only a printer bit depth of 1 is handled; any other value throws
                    // ImageFormatError, which the catch returns as the failure message.
                    if (infoBmp.BPP == 1)
                    {
                        // The clone is the one dithered in place through the ref parameter, so the
                        // caller's image.Bitmap is left as it was.
                        resizedBitmap = (Bitmap)image.Bitmap.Clone();
                        GenericGraphicTools.ToBlackWhiteWithFloydSteimbergUnsafe(ref resizedBitmap);
                        resizedBitmap.SetResolution(200, 200);

                        if (bckWorker != null)
                        {
                            bckWorker.ReportProgress(40);
                        }
                    }
                    else
                    {
                        throw new ArgumentException(Multilang.Re6Cache.Current.GetTextElement("ImageFormatError"));
                    }

                    // Produces the complete BMP file bytes at the printer's bit depth; its length
                    // is announced in the 014 request and it is split into chunks below.
                    byte[] bmpToSave = GenericGraphicTools.GetBitmapBMPFile(resizedBitmap, infoBmp.BPP);


                    //Procedura di scrittura

                    //Inizalizzo Upload
                    request = new RequestBase()
                    {
                        Command = "014",
                        Data = string.Empty
                    };
                    // The 014 payload is four fields joined by byte 30: 0, the slot index, the
                    // file name and the byte count. For example, index 3, logo.bmp and 1300 bytes
                    // give 0, 3, logo.bmp, 1300.
                    request.Data += (0).ToString();
                    request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                    request.Data += imageIndex.ToString();
                    request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                    request.Data += Path.GetFileName(Path.GetFileName(image.Path));
                    request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                    request.Data += bmpToSave.Length.ToString();

                    // DataLength is the character count of the Data string.
                    request.DataLength = request.Data.Count();
                    request.CheckSum = request.CalculateCheckSum();

                    _port.WriteProtocolMessage(request);

                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(50);
                    }

                    response = _port.ReadProtocolMessage();
                    if (response == null)
                    {
                        throw new NullReferenceException(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg42"));
                    }
                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg43"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    // The reply to 014 supplies DataRecordSize, the chunk size used for every 015
                    // request.
                    SaveFileInfoData sendDataInfoModel = new SaveFileInfoData(response.Data);

                    // Integer division counts whole chunks only. For example, 1300 bytes with
                    // DataRecordSize 512 gives record = 2, and the loop below runs for i = 0, 1
                    // and 2.
                    int record = bmpToSave.Length / sendDataInfoModel.DataRecordSize;
                    // The upload phase spans 40 progress points, from 50 to 90. With record = 9
                    // the step is about 4.44, so the final pass reports 50 + 40 = 90. An image smaller
                    // than one chunk (record 0) takes a single step.
                    float progressStep = 40 / (float)Math.Max(record, 1);

                    // The bound is inclusive so the trailing partial chunk is also sent. With 1300
                    // bytes and 512 per chunk, the offsets are 0, 512 and 1024, and the last chunk
                    // holds 276 bytes.
                    for (int i = 0; i <= record; i++)
                    {
                        if (bckWorker != null)
                        {
                            bckWorker.ReportProgress(50 + (int)Math.Ceiling(i * progressStep));
                        }
                        string base64;
                        // Take returns fewer bytes when the end of the array is reached, so the
                        // final chunk may be shorter than DataRecordSize.
                        base64 = Convert.ToBase64String(bmpToSave.Skip(sendDataInfoModel.DataRecordSize * i).Take(sendDataInfoModel.DataRecordSize).ToArray());

                        request = new RequestBase()
                        {
                            Command = "015",
                            Data = string.Empty
                        };
                        // Each chunk request carries the slot index, the byte offset of the chunk
                        // within the BMP file and the base64 text, joined by byte 30.
                        request.Data += imageIndex.ToString();
                        request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                        request.Data += ((sendDataInfoModel.DataRecordSize * i)).ToString();
                        request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                        request.Data += base64;

                        request.DataLength = request.Data.Count();
                        request.CheckSum = request.CalculateCheckSum();
                        _port.WriteProtocolMessage(request);

                        // Each chunk's reply is checked before the next chunk is sent, so a
                        // rejected chunk stops the upload at that point.
                        response = _port.ReadProtocolMessage();
                        if (response == null)
                        {
                            throw new NullReferenceException(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg44"));
                        }
                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg45"), response.Error, GlobalConst.DecodeCodeError(response)));
                        }
                    }

                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(90);
                    }

                    //Commit File
                    request = new RequestBase()
                    {
                        Command = "016",
                        Data = string.Empty
                    };
                    // The commit payload is the slot index and 0 joined by byte 30. A success
                    // reply here is the only path that returns a successful result.
                    request.Data += imageIndex.ToString();
                    request.Data += Encoding.UTF8.GetString(new byte[] { 30 });
                    request.Data += (0).ToString();

                    request.DataLength = request.Data.Count();
                    request.CheckSum = request.CalculateCheckSum();

                    _port.WriteProtocolMessage(request);

                    response = _port.ReadProtocolMessage();

                    if (bckWorker != null)
                    {
                        bckWorker.ReportProgress(99);
                    }

                    if (response == null)
                    {
                        throw new NullReferenceException(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg46"));
                    }
                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Multilang.Re6Cache.Current.GetTextElement("ErrorMsg47"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    return new OperationResult(true);
                }
                else
                {
                    return new OperationResult(false, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                // Reached by both the exceptions thrown above for null or error replies and any
                // other failure. Each is logged and reported only through the returned message.
                Log.AppLog.LogMessageOnFile("Image NULL / Error Loading RxDatabase from Printer");
                Log.AppLog.LogMessageOnFile(ex);
                return new OperationResult(false, ex.Message);
            }
            finally
            {
                // Runs on every path after the parameter checks, including the MachineDifferent
                // return and the failed-open branch.
                _port.Close();
            }
        }
    }
}
