/*
 * Frames command requests for a device reached through PortInterface, sends them, and decodes the
 * reply into a CustomRUResponseMessage. A send builds the frame in ConvertRequestToByteArray,
 * writes it to the port, reads the answer with ReadCustomRUData, and has
 * ConvertByteArrayToResponse check and unpack it by command code. One SendProtocolMessage overload
 * uses a port the caller has already opened. The other overload and SendProtocolENQ share the
 * static _port, opening and closing it within each call. Failures and caught exceptions come back
 * as an OperationResult with success false and a message, not as thrown exceptions.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.PrinterCodePages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TalbeVex.SelvoMex.CustomRU
{
    /// <summary>
    /// Classe di gestione comunicazione RU via Custom
    /// </summary>
    public class CustomRUProtocolParser
    {
        /// <summary>
        /// Metodo di invio di messaggio RU via Custom
        /// Utilizzato durante le transazioni
        /// </summary>
        /// <param name="port">Porta gia aperta che verra utilizzata</param>
        /// <param name="request">Oggetto di richiesta</param>
        /// <param name="response">Oggetto di risposta</param>
        /// <returns>Result esecuzione</returns>
        public static OperationResult SendProtocolMessage(ref PortInterface port, CustomRURequestMessage request, out CustomRUResponseMessage response)
        {
            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage Begin");

            // response is cleared first, so an early return or an exception leaves the out
            // parameter null unless a reply was decoded.
            response = null;
            if (request == null)
            {
                return new OperationResult(false, "CustomRU Request Message null");
            }

            OperationResult result;
            try
            {
                //Invio del messaggio protocollo
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage start writing on port");
                // The caller owns the port: it must already be open, and this overload neither
                // opens nor closes it.
                port.Write(ConvertRequestToByteArray(request));

                //Attendo la risposta del registratore
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage start reading on port");
                // Reading follows the write directly. Any exception from either call, including
                // the one thrown just below for a null reply, goes to the catch and becomes a
                // failed result carrying the exception message.
                response = ConvertByteArrayToResponse(port.ReadCustomRUData());
                if (response == null)
                {
                    throw new NullReferenceException("CustomRU Response Message null");
                }

                result = new OperationResult(true);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage Exception");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }

            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage End with result: {0} - {1}", result.OperationIsOK, result.Message);
            return result;
        }

        /// <summary>
        /// This single shared port is used by the opening overload of SendProtocolMessage and by
        /// SendProtocolENQ. Each of them opens it at the start and closes it in finally, so the
        /// same instance serves every such call in turn.
        /// </summary>
        private static PortInterface _port = new PortInterface();
        /// <summary>
        /// Metodo di invio di un messaggio RU via Custom
        /// Vengono fatte tutte le operazioni: Apertura - Scrittura - Ritorno Risultato - Chiusura
        /// </summary>
        /// <param name="request">Oggetto di richiesta</param>
        /// <param name="response">Oggetto di risposta</param>
        /// <returns>Result esecuzione</returns>
        public static OperationResult SendProtocolMessage(CustomRURequestMessage request, out CustomRUResponseMessage response, ComunicationTypeEnum comunicationType, params object[] openParams)
        {
            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage Begin");
            
            response = null;
            if (request == null)
            {
                // A null request returns here, before the try block, so the port is neither opened
                // nor closed.
                return new OperationResult(false, "CustomRU Request Message null");
            }

            OperationResult result;
            try
            {
                //Apertura della porta
                bool openResult = _port.Open(comunicationType, openParams);
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage Open Port result: {0}", openResult);

                // When the open fails, nothing is written. The result message is the localized
                // text stored under key ErrorMsg12, and Close still runs in finally.
                if (openResult)
                {
                    //Invio del messaggio protocollo
                    AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage start writing on port");
                    _port.Write(ConvertRequestToByteArray(request));
                    
                    //Attendo la risposta del registratore
                    AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage start reading on port");
                    response = ConvertByteArrayToResponse(_port.ReadCustomRUData());
                    if (response == null)
                    {
                        throw new NullReferenceException("CustomRU Response Message null");
                    }

                    result = new OperationResult(true);
                }
                else
                {
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage Exception");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                // Close runs after a success, after a failed open and after a caught exception, so
                // every call that got past the null check releases the port.
                _port.Close();
            }

            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolMessage End with result: {0} - {1}", result.OperationIsOK, result.Message);
            return result;
        }

        /// <summary>
        /// Metodo di invio dell'ENQ ( usato da readend o connection test)
        /// </summary>
        /// <returns>Result esecuzione</returns>
        public static OperationResult SendProtocolENQ(ComunicationTypeEnum comunicationType, params object[] openParams)
        {
            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolENQ Begin");

            OperationResult result;
            try
            {
                //Apertura della porta
                bool openResult = _port.Open(comunicationType, openParams);
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolENQ Open Port result: {0}", openResult);

                if (openResult)
                {
                    //Write the enq
                    bool sendResult = _port.SendENQ();
                    AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolENQ send result: {0}", sendResult);

                    // Success needs both the open and SendENQ to return true. A false from SendENQ
                    // gives the fixed message "SendENQ failed".
                    if (sendResult)
                    {
                        result = new OperationResult(true);
                    }
                    else
                    {
                        result = new OperationResult(false, "SendENQ failed");
                    }
                }
                else
                {
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolENQ Exception");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                // As in SendProtocolMessage, the port is closed even when the open failed or an
                // exception was caught.
                _port.Close();
            }

            AppLog.LogMessageOnFile("CustomRUProtocolParser -> SendProtocolENQ End with result: {0} - {1}", result.OperationIsOK, result.Message);
            return result;
        }

        /// <summary>
        /// Maps true to 1 and false to 0 as a single byte.
        /// </summary>
        public static byte ConvertBoolToByte(bool value)
        {
            return (byte)(value ? 1 : 0);
        }

        /// <summary>
        /// Metodo di composizione del buffer da inviare a partire dalla richiesta
        /// </summary>
        /// <param name="request">Oggetto di richiesta</param>
        /// <returns>Buffer da inviare al registratore</returns>
        public static byte[] ConvertRequestToByteArray(CustomRURequestMessage request)
        {
            // The frame is a 0x01 start byte, a two-byte length, the command byte, the data bytes
            // and a checksum. A null request yields an empty array.
            List<byte> buffer = new List<byte>();
            if (request != null)
            {
                //Start
                buffer.Add(Convert.ToByte((byte)0x01));

                int dataLen = request.Data.Length;
                // The length counts the data bytes plus the checksum byte but not the command
                // byte, so three data bytes give a length of 4.
                dataLen += 1;//byte del checksum

                // Only the two low-order bytes of the length are kept, in BitConverter byte order
                // (low byte first on little-endian machines), so a length above 65535 loses its
                // high bits.
                buffer.AddRange(ConvertIntToByteArray(dataLen, 2));
                
                //Eco
                buffer.Add(Convert.ToByte(request.Command));

                //Data
                if (request.Data.Length != 0)
                {
                    // After the data, the checksum is computed over everything except the start
                    // byte, that is the length, command and data. Example: command 0x10 with no
                    // data gives 01 01 00 10. The sum of 01, 00 and 10 is 0x11, its four bytes XOR
                    // to 0x11, and the frame is 01 01 00 10 11.
                    buffer.AddRange(request.Data);
                }

                //Calcolo checksum
                buffer.Add(CustomRUProtocolParser.GetChecksum(buffer.ToArray(), 1, buffer.Count - 1));
            }

            AppLog.LogMessageOnFile("CustomRUProtocolParser -> ConvertRequestToByteArray result:", ParserUtility.ConvertByteArrayToString(buffer.ToArray()));
            return buffer.ToArray();
        }

        /// <summary>
        /// Metodo di estrazione dei dati in risposta dal buffer
        /// </summary>
        /// <param name="data">Buffer in risposta del registratore</param>
        /// <returns>Oggetto di risposta con tutti i campi</returns>
        public static CustomRUResponseMessage ConvertByteArrayToResponse(byte[] data)
        {
            // The returned object is never null. A null buffer, or one shorter than three bytes,
            // leaves ErrorCode and CommandEco at 0 and Data and PrinterData null.
            CustomRUResponseMessage result = new CustomRUResponseMessage();
            if (data != null && data.Length >= 3)
            {
                //[0]ACK [1]Resp [2÷3]N_Byte [4]CODECMD [5÷6]CODEERR [7]byte~byte [4+N_Byte]CHECKSUM
                bool respok_1 = data[0] == GlobalConst.ACK;
                bool respok_2 = data[1] == 0x01;
                // nbyte is the two-byte length field at index 2, minus 2. Each field below is read
                // only when nbyte reaches that field's last byte, counting data[7] as byte 1.
                int nbyte = BitConverter.ToInt16(data.Skip(2).Take(2).ToArray(), 0) - 2;
                byte codecmd = data[4];

                // The error code from bytes 5 and 6 is stored in the result only after the ACK,
                // response-byte and checksum checks pass.
                short codeerr = BitConverter.ToInt16(data.Skip(5).Take(2).ToArray(), 0);
                // The reply checksum covers data[2] up to the byte before the last. It leaves out
                // the ACK, the response byte and the final byte, which holds the checksum it is
                // compared with.
                byte checksum = GetChecksum(data, 2, data.Length - 3);

                int cassettoPartenza = 0;
                Int32 matricola = 0;
                int byteScritti = 0;
                int byteLetti = 0;
                string Descrizione = string.Empty;
                string ProgId = string.Empty;
                string FPtrProgId = string.Empty;
                string SpbProgId = string.Empty;
                int x = 0;
                int y = 0;
                int r = 0;

                result.PrinterData = data;
                result.CommandEco = codecmd;
                // The checks run in a fixed order and the first failure decides the code: a
                // missing ACK gives SERR_65533, a second byte other than 0x01 gives SERR_65534,
                // and a checksum mismatch gives SERR_65535. In each of these cases Data stays
                // null.
                if (!respok_1)
                    result.ErrorCode = CustomRUConst.SERR_65533;
                else if (!respok_2)
                    result.ErrorCode = CustomRUConst.SERR_65534;
                else if (checksum != data[data.Length - 1])
                    result.ErrorCode = CustomRUConst.SERR_65535;
                else
                {
                    result.ErrorCode = codeerr;
                    // Fields are decoded only when the device error code equals SERR_00000. Any
                    // other code leaves Data as an empty array.
                    if (codeerr == (short)CustomRUConst.SERR_00000)
                    {
                        // Every case below puts the byte at data[7] first in Data, or 0 when nbyte
                        // is below 1.
                        switch (codecmd)
                        {
                            case 0x10:
                            case 0x11:
                            case 0x13:
                            case 0x16:
                            case 0x1E:
                            case 0x1F:
                            case 0x21:
                            case 0x22:
                            case 0x23:
                            case 0x25:
                            case 0x28:
                            case 0x29:
                            case 0x40:
                            case 0x41:
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                result.Data = new object[]
                            {
                                cassettoPartenza
                            };
                                break;
                            // This group is decoded exactly like the group above and returns only
                            // the data[7] value.
                            case 0x80:
                            case 0x81:
                            case 0x82:
                            case 0x83:
                            case 0x84:
                            case 0x86:
                            case 0x87:
                            case 0x88:
                            case 0x8A:
                            case 0x8B:
                            case 0x8C:
                            case 0x8D:
                            case 0xD6:
                            case 0xD8:
                            case 0xD9:
                            case 0xFC:
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                result.Data = new object[]
                                {
                                cassettoPartenza
                                };
                                break;
                            // Adds a 16-bit count from data[8] and data[9]. It needs nbyte of at
                            // least 3, because data[7] to data[9] are three bytes.
                            case 0x50:
                            case 0x51:
                                //3 Byte Standard
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                if (nbyte >= 3)
                                    byteScritti = BitConverter.ToInt16(data.Skip(8).Take(2).ToArray(), 0);
                                result.Data = new object[]
                                {
                                cassettoPartenza,
                                byteScritti
                                };
                                break;
                            // Adds an Int32 built by BitConverter.ToInt32 from the first four of
                            // the five bytes taken, data[8] to data[11]. The read needs nbyte of
                            // at least 6, covering data[7] to data[12].
                            case 0x85:
                            case 0x89:
                                //6 Byte Standard
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                if (nbyte >= 6)
                                    matricola = BitConverter.ToInt32(data.Skip(8).Take(5).ToArray(), 0);
                                result.Data = new object[]
                                {
                                cassettoPartenza,
                                matricola
                                };
                                break;
                            // Adds a 16-bit count from data[8] and data[9] and a 40-byte text from
                            // data[10] to data[49], decoded by CustomEncoding. The threshold 43 is
                            // the byte count from data[7] to data[49].
                            case 0xD7:
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                if (nbyte >= 3)
                                    byteLetti = BitConverter.ToInt16(data.Skip(8).Take(2).ToArray(), 0);
                                if ((nbyte) >= 43)
                                    Descrizione = PrinterCodePages.CustomEncoding.GetUnicodeStringFromBytes(data.Skip(10).Take(40).ToArray());
                                result.Data = new object[]
                                {
                                cassettoPartenza,
                                byteLetti,
                                Descrizione
                                };
                                break;
                            // Three 16-byte text fields start at data[8], data[24] and data[40].
                            // The thresholds 17, 33 and 49 are the byte counts from data[7] to
                            // each field's last byte, so on a short reply the fields it does not
                            // reach stay empty strings.
                            case 0xFF:
                                //Versione Software
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                if (nbyte >= 17)
                                    ProgId = PrinterCodePages.CustomEncoding.GetUnicodeStringFromBytes(data.Skip(8).Take(0x10).ToArray());
                                if (nbyte >= 33)
                                    FPtrProgId = PrinterCodePages.CustomEncoding.GetUnicodeStringFromBytes(data.Skip(24).Take(0x10).ToArray());
                                if (nbyte >= 49)
                                    SpbProgId = PrinterCodePages.CustomEncoding.GetUnicodeStringFromBytes(data.Skip(40).Take(0x10).ToArray());
                                result.Data = new object[]
                                {
                                cassettoPartenza,
                                ProgId,
                                FPtrProgId,
                                SpbProgId
                                };
                                break;
                            // Three single bytes are read from data[8], data[9] and data[10], and
                            // each stays 0 when nbyte does not reach it.
                            case 0xF1:
                                //Tabella Stampa
                                //Risposta buona
                                if (nbyte >= 1)
                                    cassettoPartenza = Convert.ToInt16(data[7]);
                                if (nbyte >= 2)
                                    x = Convert.ToInt16(data[8]);
                                if (nbyte >= 3)
                                    y = Convert.ToInt16(data[9]);
                                if (nbyte >= 4)
                                    r = Convert.ToInt16(data[10]);
                                result.Data = new object[]
                            {
                                cassettoPartenza,
                                x,
                                y,
                                r
                            };
                                break;
                            // A command code not listed above leaves Data null, even with a zero
                            // error code.
                            default:
                                break;
                        }
                    }
                    else
                        result.Data = new object[0];
                }
            }
            AppLog.LogMessageOnFile("CustomRUProtocolParser -> ConvertByteArrayToResponse ErrorCode:{0} Data:{1} PrinterData:{2}", result.ErrorCode, result.Data, ParserUtility.ConvertByteArrayToString(result.PrinterData));

            return result;
        }

        /// <summary>
        /// Calcolo del checksum Exor byte a byte
        /// </summary>
        /// <param name="data">Buffer dati</param>
        /// <param name="index">Posizione di partenza</param>
        /// <param name="count">Numero byte</param>
        /// <returns>Checksum</returns>
        private static byte GetChecksum(byte[] data, int index, int count)
        {
            // Sums the selected bytes into an int, then XORs the four bytes of that sum together.
            // Example: a sum of 0x1234 splits into 00 00 12 34, giving 0x12 XOR 0x34 = 0x26.
            int i = index;
            byte checksum = 0;
            int sum = 0;

            if (data != null)
            {
                // A null buffer, or a range that runs past the buffer's end, yields checksum 0.
                if (data.Length >= index + count)
                {
                    for (i = index; i < index + count; i++)
                    {
                        sum += Convert.ToInt32(data[i]);
                    }

                    //Int32 to 4 bytes 
                    byte[] sumBytes = new byte[4];
                    // The shifts take the bytes of the sum from most to least significant. XOR
                    // does not depend on order, so only the four byte values matter.
                    sumBytes[0] = (byte)(sum >> 24);
                    sumBytes[1] = (byte)(sum >> 16);
                    sumBytes[2] = (byte)(sum >> 8);
                    sumBytes[3] = (byte)(sum);

                    for (i = 0; i < sumBytes.Length; i++)
                    {
                        checksum ^= sumBytes[i];
                    }
                }
            }

            return checksum;
        }

        /// <summary>
        /// Keeps the first outputLength bytes of the 8-byte BitConverter form of value, low byte
        /// first on little-endian machines, so 6 with length 2 gives 06 00. An outputLength above 8
        /// makes Array.Copy throw.
        /// </summary>
        public static byte[] ConvertIntToByteArray(long value, int outputLength)
        {
            byte[] result = new byte[outputLength];
            Array.Copy(BitConverter.GetBytes(value), 0, result, 0, outputLength);
            return result;
        }
    }
}
