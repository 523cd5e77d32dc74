/*
 * Implements the host side of a request/response packet protocol carried over the Bluetooth stream
 * owned by ParentControl.BC. Each public command method fills a Message, hands it to SendCommand,
 * then decodes MessageIn.Data field by field, often through Utilities helpers, with a running byte
 * offset p. SendCommand serializes exchanges with a semaphore, stamps addresses, a sequence number
 * and a CRC, optionally AES-encrypts, writes, reads, checks and retries, then maps the device's
 * error field onto ErrorCodes. Shared state across calls includes the packet counter, a running
 * CRC error count and cached first reply pages used to tell whether paged lists changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text;
using System.Diagnostics;

namespace Bluetooth_GUI
{
    class CommandProtocol
    {
        /// <summary>
        /// Supplies the Bluetooth connection (BC), the transfer label setters and GUIDisconnect.
        /// SendCommand dereferences it on every call, so it must be assigned right after
        /// construction and before any command is sent.
        /// </summary>
        public BluetoothMainForm ParentControl;
        /// <summary>
        /// Every method logs through this without a null check. Its WriteCOMMessages flag turns on
        /// the per-packet header and byte dumps inside SendCommand.
        /// </summary>
        public DebugLog_Class DebugLog;
        public const int APP_INSTANCE = 1;  // PC communication software is application instance 0 and display applicaton instance 1
        /// <summary>
        /// Advanced once per SendCommand call, not once per resend, so every resend of one command
        /// carries the same number. As a ushort it wraps from 65535 to 0 under C#'s default
        /// unchecked arithmetic.
        /// </summary>
        public ushort PacketCount = 0;		// used to generate sequential packet numbers
        /// <summary>
        /// When true, outgoing bytes are encrypted after the CRC is inserted, and incoming bytes
        /// are decrypted before their CRC is checked. The CRC therefore always covers the plain
        /// bytes.
        /// </summary>
        public bool UseAES = true;
        CRC16_Class CRC16 = new CRC16_Class();
        /// <summary>
        /// An initial count of 1 makes this act as a lock around each exchange. Every return in
        /// SendCommand after WaitOne calls Release. Any new early return must do the same, or all
        /// later commands will block forever.
        /// </summary>
        private Semaphore ClearToSendSemaphore = new Semaphore(1, 100);
        /// <summary>
        /// Shared by all commands. It rises on receive CRC mismatches and on device-reported
        /// CRC_ERROR, and drops by one, never below zero, on each clean reply, so it tracks net
        /// errors. An exchange ends with DEVICE_CRC_ERROR when the value before an increment
        /// exceeds 10.
        /// </summary>
        public int CRCErrorCount = 0;
        /// <summary>
        /// Holds the entry count from the last full running error log load. GetRunningErrorLogData
        /// compares the device's count against it to skip reloading. ClearSessionData does not
        /// reset it.
        /// </summary>
        public uint LastTotalErrors = 0;

        /// <summary>
        /// Leaves ParentControl and DebugLog unassigned. The owner must set both before calling any
        /// command method, because nothing here checks them.
        /// </summary>
        public CommandProtocol()
        {
		
        }
        /// <summary>
        /// Runs one request/response exchange. It returns NO_ERROR when a reply with matching
        /// sequence number and valid CRC carries NO_ERROR, and also when the link is dropped for
        /// front-panel-in-use or the error byte pattern. Device rejections are passed back
        /// unchanged. At most three write/read passes are made, 500 ms apart. After the third it
        /// gives up, disconnects the GUI and returns ERROR_READING_MESSAGE. MessageIn is only
        /// dependable when NO_ERROR comes from a clean reply.
        /// </summary>
        private ErrorCodes SendCommand(ref Message MessageOut, ref Message MessageIn)
        {
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            bool LoopExit = false;
            Stopwatch sw = new Stopwatch();


            // Counts passes of the write/read loop. The check at the loop end gives up once the
            // value before incrementing exceeds 1, which happens on the third pass.
            int Count = 0;
            // Fixed byte pattern searched for inside a received packet that failed the CRC check.
            // A match ends the exchange with a GUI disconnect instead of a retry.
            byte[] Error = new byte[7] { 191, 255, 0, 2, 65, 84, 0 };


            // These client checks run before the semaphore is taken, so their early returns need
            // no Release.
            if (ParentControl.BC.btClient != null)
            {
                if (!ParentControl.BC.btClient.Connected)
                {
                    ret = ErrorCodes.BT_CLIENT_DISCONNECTED;
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Client was disconnected before attempting Send Command " + ret.ToString());
                    return ret;
                }
            }
            else
            {
                ret = ErrorCodes.BT_CLIENT_IS_NULL;
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Client was null before attempting to Send Command " + ret.ToString());
                return ret;
            }

            // the transferring label indicates there is communication going on between host and device
            ParentControl.SetTransferringDataLabel("Active");

            // The semaphore makes sure only one thread at a time is using the stream
            ClearToSendSemaphore.WaitOne();

            if(DebugLog.WriteCOMMessages)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Utilities.GetCommandIDString(MessageOut.CommandID));
            }

            // make the message and initialize the CRC to 0
            MessageOut.DestinationAddress = 4242;
            MessageOut.SourceAddress = 9081;
            // The command ID goes in the low byte and the version in the high byte. For example,
            // CommandID 0x12 with CommandVersion 2 gives 0x0212.
            MessageOut.PackedCommandID = (UInt16)(MessageOut.CommandID + (MessageOut.CommandVersion << 8));
            // Incremented before the loop so that resends reuse one sequence number. The reply is
            // matched against this number further down.
            PacketCount++;
            MessageOut.PacketSequenceNumber = PacketCount;	// sequential packet numbers used by Actuator Comm Module to optimize command response
            // The CRC field is zeroed so the first serialization below does not carry a value left
            // from an earlier use of the same MessageOut.
            MessageOut.CRC = 0;

            byte[] MessageOutBytes = new byte[Message.PACKET_SIZE];
            byte[] ReturnMessage = new byte[Message.PACKET_SIZE];

            // Send out command - command out calculates the
            // proper CRC for the message and inserts it into
            // the Packet structure.
            MessageOutBytes = MessageOut.ToBytes();

            // The checksum is computed over the unencrypted bytes with CRC_OFFSET as its limit. It
            // is stored in MessageOut, and the packet is serialized a second time so the bytes
            // actually sent include it.
            UInt16 CRC = CRC16.ComputeChecksum(MessageOutBytes, Message.CRC_OFFSET);

            MessageOut.CRC = CRC;
            MessageOutBytes = MessageOut.ToBytes();

            // Encryption follows CRC insertion, so the CRC covers the plain bytes. The code
            // returned here is overwritten by the first read below and does not stop the send.
            if (UseAES)
            {
                ret = Utilities.EncryptByteArray(ref MessageOutBytes, DebugLog);
            }
            if (DebugLog.WriteCOMMessages && UseAES)
            {
                DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_1, "Command Out AES:    ", ref MessageOutBytes, Message.PACKET_SIZE);
            }

            sw.Reset();
            sw.Start();

            // Each pass writes the same prepared packet and reads one reply. LoopExit is set by
            // the reply handling, and the retry check at the bottom can also end the call.
            while (!LoopExit)
            {
                if (DebugLog.WriteCOMMessages)
                {
                    DebugLog.WriteMessageToLog(LOG_LEVEL.LEVEL_1, "Command Out", MessageOut);
                }
                if (DebugLog.WriteCOMMessages)
                {
                    DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_1, "Command Out:        ", ref MessageOutBytes, Message.PACKET_SIZE);
                }

                // CanWrite and CanRead are tested on every pass, because a previous pass's sleeps
                // give the stream time to close. Both paths release the lock before returning
                // SOCKET_CLOSED.
                if(!ParentControl.BC.peerStream.CanWrite)
                {
                    if(DebugLog.WriteCOMMessages)
                    {
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Stream could not write.  Exiting...");
                    }
                    ClearToSendSemaphore.Release();
                    return ErrorCodes.SOCKET_CLOSED;
                }

                // MessageOutBytes is not rebuilt inside the loop, so every resend is
                // byte-identical, including the sequence number and CRC.
                ParentControl.BC.peerStream.Write(MessageOutBytes, 0, Message.PACKET_SIZE);

                // insert received data into Packet structure
                if (!ParentControl.BC.peerStream.CanRead)
                {
                    ClearToSendSemaphore.Release();
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Socket was closed before reading");
                    return ErrorCodes.SOCKET_CLOSED;
                }

                // Asks for exactly PACKET_SIZE bytes, with 400 as the third argument. Only
                // BT_READ_OTHER_EXCEPTION triggers the extra reads with 200 ms pauses, so at most
                // three reads happen here before the result is judged. These re-reads do not
                // resend the packet.
                ret = ParentControl.BC.BTRead(ref ReturnMessage, Message.PACKET_SIZE, 400);
                if (ret == ErrorCodes.BT_READ_OTHER_EXCEPTION)
                {
                    Thread.Sleep(200);
                    ret = ParentControl.BC.BTRead(ref ReturnMessage, Message.PACKET_SIZE, 400);
                    if (ret == ErrorCodes.BT_READ_OTHER_EXCEPTION)
                    {
                        Thread.Sleep(200);
                        ret = ParentControl.BC.BTRead(ref ReturnMessage, Message.PACKET_SIZE, 400);
                    }
                }

                sw.Stop();


                // Only a null or disconnected client aborts at once, mapped to
                // ERROR_READING_MESSAGE. Any other read failure is logged and falls through to the
                // retry check, which resends after 500 ms.
                switch (ret)
                {
                    case ErrorCodes.NO_ERROR:
                        break;
                    case ErrorCodes.BT_CLIENT_IS_NULL:
                    case ErrorCodes.BT_CLIENT_DISCONNECTED:
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Client Disconnected.");
                        ClearToSendSemaphore.Release();
                        return ErrorCodes.ERROR_READING_MESSAGE;
                    default:
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Read Failed - Try " + Count.ToString() + " Error: " + ret.ToString());
                        break;
                }

                if (ret == ErrorCodes.NO_ERROR)
                {
                    if (DebugLog.WriteCOMMessages & UseAES)
                    {
                        DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_1, "Return Message AES: ", ref ReturnMessage, Message.PACKET_SIZE);
                    }

                    // Decryption runs before the header is parsed and before the CRC is computed,
                    // mirroring the send side where the CRC was computed before encryption.
                    if (UseAES)
                    {
                        Utilities.DecryptByteArray(ref ReturnMessage, DebugLog);
                    }

                    if (DebugLog.WriteCOMMessages)
                    {
                        DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_1, "Return Message:     ", ref ReturnMessage, Message.PACKET_SIZE);
                    }

                    // intialize the return message incase an error should happen
                    MessageIn = Utilities.GetMessageHeaderFromBytes(ReturnMessage);

                    if (DebugLog.WriteCOMMessages)
                    {
                        DebugLog.WriteMessageToLog(LOG_LEVEL.LEVEL_1, "Return Message", MessageIn);
                    }
                    // check CRC - use our crc computation here not the one in the actuator do this becaue if we send a message with a bad CRC the actuator wont respond at all
                    UInt16 tempCRC = CRC16.ComputeChecksum(ReturnMessage, Message.CRC_OFFSET);
                    if (DebugLog.WriteCOMMessages)
                    {
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Message In CRC: " + MessageIn.CRC.ToString() + "   Calculated CRC: " + tempCRC.ToString());
                    }
                    if (DebugLog.WriteCOMMessages)
                    {
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "--------------------------------------------------------");
                    }

                    // Runs for every decoded reply, whatever its content, before any error
                    // handling decides the outcome.
                    ParentControl.SetTransferingDataLabelTimer();

                    // Front-panel-in-use is checked before the sequence number and CRC. Such a
                    // reply ends the exchange with a GUI disconnect and a NO_ERROR return even if
                    // its CRC does not match.
                    if (Utilities.ToEnum<ErrorCodes>(MessageIn.Error) == ErrorCodes.FRONT_PANEL_IN_USE)
                    {
                        ClearToSendSemaphore.Release();
                        ParentControl.GUIDisconnect();
                        return ErrorCodes.NO_ERROR;
                    }
                    if (MessageIn.PacketSequenceNumber != MessageOut.PacketSequenceNumber)	// message sequence error - this message wasn't a response to our message.  Read again
                    {
                        if(DebugLog.WriteCOMMessages)
                        {
                            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Sequence numbers do not match");
                        }
                        // The bytes from this extra read are not decoded in this pass; only ret
                        // changes. The pass then goes on to the retry check, and the next pass
                        // resends and reads again.
                        ret = ParentControl.BC.BTRead(ref ReturnMessage, Message.PACKET_SIZE, 400);
                    }
                    else if (MessageIn.CRC != tempCRC) // crc is not valid.  Read the serial port again
                    {
                        LoopExit = false;
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.DEVICE_CRC_ERROR.ToString() + "  Recieve CRC Error - CRC Error Count " + CRCErrorCount.ToString());
                        // When a CRC failure's bytes contain the Error pattern, the exchange is
                        // treated as over: the lock is released, the GUI disconnects and NO_ERROR
                        // is returned.
                        if(Utilities.findMatch(ReturnMessage,Error))
                        {
                            ClearToSendSemaphore.Release();
                            ParentControl.GUIDisconnect();
                            return ErrorCodes.NO_ERROR;
                        }
                        // The post-increment compares the old value, so starting from 0 the
                        // twelfth net error (old value 11) ends the loop. Count is set to 1 so the
                        // retry check's Count++ > 1 test fails. The call then returns
                        // DEVICE_CRC_ERROR after one 500 ms sleep, rather than
                        // ERROR_READING_MESSAGE with a disconnect.
                        if ((CRCErrorCount++) > 10)
                        {
                            LoopExit = true;
                            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Max CRC Errors " + CRCErrorCount.ToString());
                            Count = 1;
                            ret = ErrorCodes.DEVICE_CRC_ERROR;
                        }
                    }
                    else
                    {
                        // Reached only when both the sequence number and the CRC match, so the
                        // device's Error field alone decides the outcome.
                        switch (Utilities.ToEnum<ErrorCodes>(MessageIn.Error))
                        {
                            case ErrorCodes.NO_ERROR:		// No Error
                                // Each clean reply pays back one counted CRC error. Scattered
                                // errors never reach the limit, while a burst of them can.
                                if ((--CRCErrorCount) < 0)
                                {
                                    CRCErrorCount = 0;
                                }
                                LoopExit = true;
                                ret = ErrorCodes.NO_ERROR;
                                ClearToSendSemaphore.Release();
                                return ret;
                            // The device reports that the packet it received failed its CRC. This
                            // counts toward the same shared limit as receive errors and otherwise
                            // leaves the loop running, so the identical packet is sent again.
                            case ErrorCodes.CRC_ERROR:		// CRC Error
                                {
                                    LoopExit = false;
                                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.DEVICE_CRC_ERROR.ToString() + "  Transmit CRC Error - Error Count " + CRCErrorCount.ToString());
                                    if ((CRCErrorCount++) > 10)
                                    {
                                        LoopExit = true;
                                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Max CRC Errors " + CRCErrorCount.ToString());
                                        Count = 1;
                                        ret = ErrorCodes.DEVICE_CRC_ERROR;
                                    }
                                }
                                break;
                            // These device rejections end the loop and are returned as they are,
                            // so callers can tell them apart. Many callers below turn UNKNOWN_CMD
                            // and UNSUPPORTED_CMD into success.
                            case ErrorCodes.UNKNOWN_CMD:
                            case ErrorCodes.NOT_IN_SETUP:
                            case ErrorCodes.INVALID_MODEL_NUMBER:
                            case ErrorCodes.RANGE_ERROR:
                            case ErrorCodes.UNSUPPORTED_CMD:
                            case ErrorCodes.RANGE_TOO_SMALL:
                            case ErrorCodes.SETTING_TOO_HI:
                            case ErrorCodes.SETTING_TOO_LOW:
                            case ErrorCodes.BAD_FEEDBACK:
                            case ErrorCodes.TREND_SETTINGS_OUT_OF_RANGE:
                                LoopExit = true;
                                if(DebugLog.WriteCOMMessages)
                                {
                                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Utilities.ToEnum<ErrorCodes>(MessageIn.Error).ToString());
                                }
                                ret = Utilities.ToEnum<ErrorCodes>(MessageIn.Error);
                                break;
                            // Every other device error, including any value without its own case,
                            // becomes UNKNOWN_MESSAGE_ERROR. FRONT_PANEL_IN_USE is listed here but
                            // has already been returned above.
                            case ErrorCodes.COMMAND_EXECUTION_ERROR:
                            case ErrorCodes.MESSAGE_SYNC_ERROR:
                            case ErrorCodes.FRONT_PANEL_IN_USE:
                            default:
                                LoopExit = true;
                                if(DebugLog.WriteCOMMessages)
                                {
                                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ErrorCodes.UNKNOWN_MESSAGE_ERROR.ToString() + "   " + MessageIn.Error.ToString());
                                }
                                ret = ErrorCodes.UNKNOWN_MESSAGE_ERROR;
                                break;
                        }
                    }
                }

                // look for max retries
                if ((Count++) > 1)
                {
                    // Reached when Count was already 2 before this pass's increment, that is, on
                    // the third pass. The check runs even when this pass set LoopExit, so an
                    // outcome decided on the third pass is replaced by ERROR_READING_MESSAGE and a
                    // GUI disconnect.
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Read Failed - Giving up.   Returning " + ret.ToString());
                    // Read failed
                    ClearToSendSemaphore.Release();
                    ParentControl.GUIDisconnect();
                    return ErrorCodes.ERROR_READING_MESSAGE;
                }
                else
                {
                	// This sleep also follows passes that set LoopExit, so device rejections
                	// decided on the first or second pass return 500 ms later.
                	Thread.Sleep(500);		// try read again
                }

            }	// while (!LoopExit)

            // Reached when LoopExit was set without an earlier return: device rejections,
            // UNKNOWN_MESSAGE_ERROR and the CRC error limit.
            ClearToSendSemaphore.Release();
            return ret;
        }

        /// <summary>
        /// ModelID keeps its previous value on failure, because RequestStringCommand writes it only
        /// when SendCommand succeeds.
        /// </summary>
        public ErrorCodes RequestModelID(ref String ModelID)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Request Model ID");
            ErrorCodes ret = RequestStringCommand(COMMAND_IDS.REQUEST_MODEL_ID, ref ModelID);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Model ID:".PadRight(30) + ModelID);
            return ret;
        }

        /// <summary>
        /// The device's reply text is only logged. The caller learns the outcome from the returned
        /// code alone.
        /// </summary>
        public ErrorCodes SetModelID(String ModelID)
        {
            String ResponseString = "";

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Set Model ID");
            
            ErrorCodes ret = SetStringCommand(COMMAND_IDS.SET_MODEL_ID, ModelID,ref ResponseString);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Set Model ID:".PadRight(30) + ModelID + "   Response: " + ResponseString);

            return ret;
        }

        /// <summary>
        /// Same string exchange as RequestModelID, using REQUEST_TAG_ID.
        /// </summary>
        public ErrorCodes RequestTag(ref String TagID)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Request Tag");
            ErrorCodes ret = RequestStringCommand(COMMAND_IDS.REQUEST_TAG_ID, ref TagID);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Tag ID:".PadRight(30) + TagID);
            return ret;
        }

        /// <summary>
        /// A device that rejects the command as unknown or unsupported is reported as NO_ERROR, and
        /// FriendlyName is left as the caller passed it.
        /// </summary>
        public ErrorCodes RequestFriendlyName(ref String FriendlyName)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Request Friendly Name");
            ErrorCodes ret = RequestStringCommand(COMMAND_IDS.REQUEST_FRIENDLY_NAME, ref FriendlyName);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "FriendlyName:".PadRight(30) + FriendlyName);
            if(ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                 return ErrorCodes.NO_ERROR;
            }
            return ret;
        }


        /// <summary>
        /// Same string exchange as SetModelID, using SET_TAG_ID. The reply text is only logged.
        /// </summary>
        public ErrorCodes SetTag(String TagID)
        {
            String ResponseString = "";
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Tag   ---------------");
            ErrorCodes ret = SetStringCommand(COMMAND_IDS.SET_TAG_ID, TagID, ref ResponseString);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Set Tag:".PadRight(30) + TagID + "   Response: " + ResponseString);

            return ret;

        }
        /// <summary>
        /// The name passes through Truncate(100) before encoding. As with the request, unknown or
        /// unsupported replies count as success, and ReturnedFriendlyName then keeps its previous
        /// value.
        /// </summary>
        public ErrorCodes SetFriendlyName(String FriendlyName, ref String ReturnedFriendlyName)
        {
            FriendlyName = FriendlyName.Truncate(100);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Friendly Name  " + FriendlyName + "   ---------------");
            ErrorCodes ret = SetStringCommand(COMMAND_IDS.SET_FRIENDLY_NAME, FriendlyName, ref ReturnedFriendlyName);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }
            return ret;
        }
        public ErrorCodes RequestSoftwareVersion(ref String SoftwareVersion)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Software Version   ---------------");
            ErrorCodes ret = RequestStringCommand(COMMAND_IDS.REQUEST_SOFTWARE_VER, ref SoftwareVersion);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Software Version:".PadRight(30) + SoftwareVersion);
            return ret;
        }
        public ErrorCodes RequestDisplaySoftwareVersion(ref String SoftwareVersion)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Display Software Version   ---------------");
            ErrorCodes ret = RequestStringCommand(COMMAND_IDS.GET_DISPLAY_SOFTWARE_VER, ref SoftwareVersion);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Display Software Version:".PadRight(30) + SoftwareVersion);
            return ret;
        }


        /// <summary>
        /// Sends the command with an empty data area. The whole reply data area is decoded as
        /// ASCII, and every NUL character is dropped, not only trailing padding. ResponseString is
        /// written only when SendCommand returns NO_ERROR.
        /// </summary>
        public ErrorCodes RequestStringCommand(COMMAND_IDS Command, ref String ResponseString)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            MessageOut.CommandID = ((UInt16)Command);
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Reading String:  " + ret.ToString());
                return ret;
            }
            ResponseString = Encoding.ASCII.GetString(MessageIn.Data).Replace("\0", String.Empty);
            return ret;
        }

        /// <summary>
        /// Data is replaced by a new array holding SetString's ASCII bytes. Characters outside
        /// ASCII therefore go out as '?', and the array's length follows the string rather than
        /// DATA_SIZE. The reply text is decoded the same way as in RequestStringCommand.
        /// </summary>
        public ErrorCodes SetStringCommand(COMMAND_IDS Command,String SetString, ref String ResponseString)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            MessageOut.CommandID = ((UInt16)Command);
            MessageOut.Data = Encoding.ASCII.GetBytes(SetString);

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting String:  " + ret.ToString());
                return ret;
            }
            ResponseString = Encoding.ASCII.GetString(MessageIn.Data).Replace("\0", String.Empty);
            return ret;
        }

        /// <summary>
        /// The device time is read as a 7-byte time-and-date starting at data offset 0. On error,
        /// Date is left as passed in.
        /// </summary>
        public ErrorCodes RequestRTC(ref DateTime Date)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request RTC   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_RTC;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Reading RTC:  " + ret.ToString());
                return ret;
            }
            Date = Utilities.Get7ByteTimeAndDateFromMessage(ref MessageIn,0,DebugLog);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "RTC:".PadRight(30) + Date.ToString());
            return ret;
        }

        /// <summary>
        /// The commissioned date is read as a 4-byte date at data offset 0. On error, Date is
        /// unchanged.
        /// </summary>
        public ErrorCodes RequestCommissionedDate(ref DateTime Date)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Commissioned Date   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_COMMISSION_INST_DATE;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Reading RequestCommissionedDate:  " + ret.ToString());
                return ret;
            }
            Date = Utilities.Get4ByteDateFromMessage(ref MessageIn, 0, DebugLog);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Commissioned Date:".PadRight(30) + Date.ToString());
            return ret;
        }

        /// <summary>
        /// p starts at 0 and is advanced by the helper as it writes the 4-byte date. Nothing is
        /// read from the reply.
        /// </summary>
        public ErrorCodes SetCommissionedDate(DateTime Date)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Commissioned Date   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_COMMISSION_INST_DATE;
            int p = 0;
            Utilities.Set4ByteDateIntoMessage(Date, ref MessageOut.Data, ref p);
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting  Commissioned Date:  " + ret.ToString());
                return ret;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "GUI Set Commissioned Date to:".PadRight(30) + Date.ToString());
            return ret;
        }

        /// <summary>
        /// The time goes in as a 7-byte time-and-date at offset 0. Only the returned status is
        /// checked.
        /// </summary>
        public ErrorCodes SetRTC(DateTime Date)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set RTC   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_RTC;
            int p = 0;
            Utilities.Set7ByteTimeAndDateIntoMessage(Date, ref MessageOut.Data, ref p);
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting  RTC:  " + ret.ToString());
                return ret;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "GUI Set RTC Date to:".PadRight(30) + Date.ToString());
            return ret;
        }
        /// <summary>
        /// Like most commands here, UNSUPPORTED_CMD and UNKNOWN_CMD from the device become NO_ERROR
        /// with TestCycle untouched. Callers therefore cannot tell a rejecting device from a
        /// successful read.
        /// </summary>
        public ErrorCodes GetTestCycleData(ref TestCycleClass TestCycle)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Operation Mode, Status, Warning, Alarm   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_TEST_CYCLE_DATA;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Test Cycle Data.  Ignoring:  " + ret.ToString());
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Test Cycle Data:  " + ret.ToString());
                return ret;
            }
            int p = 0;
            ReadTestCycleDataFromMessage(ref MessageIn, ref TestCycle,ref p);
            return ret;
        }
        /// <summary>
        /// Reads two UInt16 values in host byte order through BitConverter: the time at p and the
        /// mode type at p + 2, leaving p 4 bytes further on. When the client is disconnected it
        /// returns without touching TestCycle or p. btClient must not be null here.
        /// </summary>
        public void ReadTestCycleDataFromMessage(ref Message MessageIn, ref TestCycleClass TestCycle, ref int p)
        {
            if (!ParentControl.BC.btClient.Connected)
            {
                return;
            }
            TestCycle.TestCycle_Time = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            TestCycle.TestCycle_Type = Utilities.ToEnum<TEST_CYCLE_MODE_TYPE>(BitConverter.ToUInt16(MessageIn.Data, p));
            p += sizeof(UInt16);
        }
        /// <summary>
        /// The reply data area begins with the operational block that
        /// ReadOperationalDataFromMessage decodes from offset 0.
        /// </summary>
        public ErrorCodes GetOperationalData(ref DeviceStorage DeviceData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Operation Mode, Status, Warning, Alarm   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_OP_MODE_STATUS_WARNING_ALARM;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Operational Data.  Ignoring:  " + ret.ToString());
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Operational Data:  " + ret.ToString());
                return ret;
            }
            int p = 0;
            ReadOperationalDataFromMessage(ref MessageIn, ref DeviceData,ref p);
            Utilities.WriteOperationalDataToDebugLog(DeviceData, DebugLog);
            return ret;
        }
        /// <summary>
        /// Decodes the 34-byte operational block at p. It holds six UInt16 fields (mode, auto and
        /// manual submodes, warning, alarm, last PST status), four UInt32 status words, a UInt16
        /// last error, a UInt16 trend record state and a 2-byte spare. p ends 34 bytes further on,
        /// which lets panel requests read the next block from there. A disconnected client leaves
        /// both DeviceData and p unchanged.
        /// </summary>
        public void ReadOperationalDataFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData,ref int p)
        {
	        if(!ParentControl.BC.btClient.Connected)
	        {
		        return;
	        }
            // The four status words are handed to MessageDataToErrorList together with
            // DeviceData.DeviceErrors to rebuild the active error list.
            UInt32[] OperatingStatus = new UInt32[4];

            UInt16 TempOperationalMode = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            UInt16 TempOperationalSubmodeAuto = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            UInt16 TempOperationalSubmodeManual = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            UInt16 TempWarning = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            UInt16 TempAlarm = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            UInt16 TempLastPSTStatus = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            OperatingStatus[0] = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            OperatingStatus[1] = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            OperatingStatus[2] = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            OperatingStatus[3] = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            DEVICE_ERROR_CODES LastError = Utilities.ToEnum<DEVICE_ERROR_CODES>(BitConverter.ToUInt16(MessageIn.Data, p));
            p += sizeof(UInt16);
            UInt16 TempTrendRecordState = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            p += sizeof(UInt16);	// spare

            // Every field is parsed into locals first. A read past the end of Data therefore
            // throws before DeviceData is changed at all.
            DeviceData.OperationalMode = (OPERATIONAL_MODE)TempOperationalMode;
            DeviceData.OperationalSubmodeAuto = (OPERATIONAL_SUBMODE_AUTO)TempOperationalSubmodeAuto;
            DeviceData.OperationalSubmodeManual = (OPERATIONAL_SUBMODE_MANUAL)TempOperationalSubmodeManual;
            DeviceData.Warning = (WARNING_AND_ALARM_STATUS)TempWarning;
            DeviceData.Alarm = (WARNING_AND_ALARM_STATUS)TempAlarm;
            DeviceData.LastPSTStatus = (PST_STATUS)TempLastPSTStatus;
            DeviceData.ActiveErrors.ErrorList = Utilities.MessageDataToErrorList(OperatingStatus, DeviceData.DeviceErrors);
            DeviceData.LastError = LastError;
            DeviceData.TrendRecordState = (TREND_RECORD_STATE)TempTrendRecordState;
        }

        /// <summary>
        /// Decoding is done from offset 0 by Utilities.GetActuatorStatusFromMessage. The lines
        /// after it only log the decoded values at LEVEL_2.
        /// </summary>
        public ErrorCodes GetActuatorStatus(ref DeviceStorage DeviceData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Actuator Status   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_ACTUATOR_STATUS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Actuator Status.  Ignoring:  " + ret.ToString());
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Actuator Status:  " + ret.ToString());
                return ret;
            }
            int p = 0;
            Utilities.GetActuatorStatusFromMessage(ref MessageIn, ref DeviceData,ref p);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Lower Than Low:".PadRight(30) + DeviceData.ActuatorPosition.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Higher Than High:".PadRight(30) + DeviceData.ActuatorPosition.HigherThanHigh.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Deviation:".PadRight(30) + DeviceData.Deviation.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PositionTransmitter:".PadRight(30) + DeviceData.PositionTransmitter.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "DeltaPressure:".PadRight(30) + DeviceData.PressureImpOrMetric(DeviceData.DeltaPressure).ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "ActuatorOutput:".PadRight(30) + DeviceData.ActuatorOutput.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "AccumulatorPressure:".PadRight(30) + DeviceData.AccumulatorPressure.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "OdometerMotorStarts:".PadRight(30) + DeviceData.OdometerMotorStarts.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "OdometerActuatorStrokes:".PadRight(30) + DeviceData.OdometerActuatorStrokes.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "OdometerBoosterStarts:".PadRight(30) + DeviceData.OdometerBoosterStarts.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "OdometerAccumulatorStarts:".PadRight(30) + DeviceData.OdometerAccumulatorStarts.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "OdometerAutoTime:".PadRight(30) + DeviceData.OdometerAutoTime.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Odometer3MonthAvg:".PadRight(30) + DeviceData.Odometer3MonthAvg.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "FeedbackType:".PadRight(30) + DeviceData.FeedbackType.ToString());
                    
            return ret;
        }
        /// <summary>
        /// The reply carries no data that is read; only the status code matters, with unknown or
        /// unsupported treated as success.
        /// </summary>
        public ErrorCodes ResetOdometer()
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "------------- Reset Odometer --------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.RESET_ODOMETER;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Resetting Odometer.  Ignoring:  " + ret.ToString());
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Resetting Odometer:  " + ret.ToString());
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The reply begins with a 4-byte slot whose first byte gives OtherDataHasChanged (any
        /// nonzero byte is true), followed by the calibration block. The same flag slot comes first
        /// in the configuration, warning and alarm, PST and trend settings replies below.
        /// </summary>
        public ErrorCodes GetCalibrationData(ref DeviceStorage DeviceData, ref bool OtherDataHasChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "------------- Get Calibration Data --------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_CALIBRATION_DATA;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Calibration Data.  Ignoring:  " + ret.ToString());
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Calibration Data:  " + ret.ToString());
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadCalibrationDataFromMessage(ref MessageIn, ref DeviceData, ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
            
            Utilities.WriteCalibrationReadbackDataToDebugLog(DeviceData, DebugLog);
            
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Without the extra flag the reply is not decoded, so DeviceData and OtherDataHasChanged
        /// stay as the caller had them.
        /// </summary>
        public ErrorCodes SetCalibrationData(ref DeviceStorage DeviceData, int ChangedIndex,ref bool OtherDataHasChanged)
        {
            return SetCalibrationData(ref DeviceData, ChangedIndex, ref OtherDataHasChanged, false);
        }
        /// <summary>
        /// The payload is a UInt32 ChangedIndex followed by the calibration fields taken from
        /// DeviceData. If encoding them fails, nothing is sent. With ReadBackCalData true, the
        /// reply is decoded like GetCalibrationData's and overwrites DeviceData with the values the
        /// device sent back.
        /// </summary>
        public ErrorCodes SetCalibrationData(ref DeviceStorage DeviceData, int ChangedIndex,ref bool OtherDataHasChanged, bool ReadBackCalData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Calibration Data --------------");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Changed Index " + ChangedIndex.ToString());
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_CALIBRATION_DATA;
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetCalibrationDataIntoMessage(ref MessageOut, ref DeviceData, ref p,false,DebugLog);

            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
           
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "------------- Setting Calibration Data    Changed Index = " + ChangedIndex.ToString() + "--------------");
            Utilities.WriteCalibrationSettingDataToDebugLog(DeviceData, DebugLog);
            
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Set Calibration Data:  " + ret.ToString());
                return ret;
            }
            p = 0;
            if(ReadBackCalData)
            {
                OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
                p += sizeof(UInt32);
                ret = Utilities.ReadCalibrationDataFromMessage(ref MessageIn, ref DeviceData, ref p, DebugLog);
                Utilities.WriteCalibrationReadbackDataToDebugLog(DeviceData, DebugLog);
                if (ret != ErrorCodes.NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// The mode fills the first two data bytes. Convert.ToUInt16 throws for a mode value
        /// outside 0 to 65535; that is caught and reported as ERROR_SETTING_OPERATIONAL_MODE
        /// without sending. The reply carries the operational block, so DeviceData is refreshed
        /// from it.
        /// </summary>
        public ErrorCodes SetOperationalMode(OPERATIONAL_MODE OpMode, ref DeviceStorage DeviceData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set operational Mode: " + OpMode.ToString() + " --------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_OP_MODE;
            try
            {
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(OpMode)), 0, MessageOut.Data, 0, sizeof(UInt16));
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                return ErrorCodes.ERROR_SETTING_OPERATIONAL_MODE;
            }

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting Operational Mode:".PadRight(30) + ret.ToString());
                return ret;
            }
            int p = 0;
            ReadOperationalDataFromMessage(ref MessageIn, ref DeviceData,ref p);
            Utilities.WriteOperationalDataToDebugLog(DeviceData, DebugLog);
           
            return ret;
        }

        /// <summary>
        /// Errors are returned without logging unless decoding fails. Unknown or unsupported
        /// replies count as success and leave both outputs untouched.
        /// </summary>
        public ErrorCodes GetConfigurationParameters(ref DeviceStorage DeviceData, ref bool OtherDataHasChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Configuraton Parameters --------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_CONFIG_PARAMETERS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);


            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
                         
            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadConfigurationParametersFromMessage(ref MessageIn, ref DeviceData,ref p, DebugLog);

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Configuraton Parameters:  " + ret.ToString());
                return ret;
            }    
            Utilities.WriteConfigurationParametersToDebugLog(DeviceData, DebugLog);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The payload is the UInt32 ChangedIndex followed by the configuration parameters from
        /// DeviceData. The reply carries the flag slot and the full parameter block, which
        /// overwrites DeviceData with the values the device returned.
        /// </summary>
        public ErrorCodes SetConfigurationParameters(ref DeviceStorage DeviceData, int ChangedIndex,ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Setting Configuraton Parameters   Changed Index: " + ChangedIndex.ToString() + " -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_CONFIG_PARAMETERS;
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetConfigurationParametersIntoMessage(ref MessageOut, ref DeviceData, ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Set Configuration Parameters:  " + ret.ToString());
                return ret;
            }

            p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadConfigurationParametersFromMessage(ref MessageIn, ref DeviceData,ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
                                    
            Utilities.WriteConfigurationParametersToDebugLog(DeviceData, DebugLog);
            return ret;
        }

        /// <summary>
        /// Unlike most request methods here, UNKNOWN_CMD and UNSUPPORTED_CMD are not turned into
        /// success. They are logged and returned like any other error.
        /// </summary>
        public ErrorCodes GetConfigurationSpeedDrivesRelays(ref DeviceStorage DeviceData,ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Configuraton Speed, Drives, Relays --------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_CONFIG_SPD_DRV_RLY;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Configuraton Speed, Drives, Relays:  " + ret.ToString());
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadConfigurationSpeedDrivesRelays(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Configuraton Speed, Drives, Relays: " + ret.ToString());
                return ret;
            }
            Utilities.WriteConfigurationParametersToDebugLog(DeviceData, DebugLog);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The payload is built first and the command ID set afterwards. SendCommand only reads the
        /// ID when it sends, so this order has no effect. The reply's block is decoded back into
        /// DeviceData after the flag slot.
        /// </summary>
        public ErrorCodes SetConfigurationSpeedDrivesRelays(ref DeviceStorage DeviceData, int ChangedIndex, ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Setting Configuraton Configuration Speed, Drives, Relays   Changed Index: " + ChangedIndex.ToString() + " -------------");
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetConfigurationSpeedDrivesRelaysIntoMessage(ref MessageOut, ref DeviceData, ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_CONFIG_SPD_DRV_RLY;
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Settng Configuration Speed, Drives, Relays:  " + ret.ToString());
                return ret;
            }

            p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadConfigurationSpeedDrivesRelays(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            Utilities.WriteConfigurationSpeedDrivesRelaysToDebugLog(DeviceData, DebugLog);

            return ret;
        }
        /// <summary>
        /// The reply holds the flag slot followed by the warning and alarm parameter block. Unknown
        /// or unsupported replies count as success.
        /// </summary>
        public ErrorCodes GetAdjustableWarningAndAlarmParameters(ref DeviceStorage DeviceData, ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Adjustable Warning And Alarm Parameters  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_WARNING_ALARM_PARAMETERS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR; 
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            
            ret = Utilities.ReadWarningAndAlarmParametersFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Adjustable Warning And Alarm Parameters " + ret.ToString());
                return ret;
            }
            Utilities.WriteAdjustableWarningAndAlarmParametersToDebugLog(DeviceData, DebugLog);
            return ErrorCodes.NO_ERROR;
        }


        /// <summary>
        /// The payload is the UInt32 ChangedIndex followed by the warning and alarm parameters. The
        /// reply's parameter block is decoded back into DeviceData after the 4-byte flag slot.
        /// </summary>
        public ErrorCodes SetAdjustableWarningAndAlarmParameters(ref DeviceStorage DeviceData, int ChangedIndex,ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Adjustable Warning And Alarm Parameters   Changed Index: " + ChangedIndex.ToString() + " -------------");
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetWarningAndAlarmParametersIntoMessage(ref MessageOut, ref DeviceData, ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_WARNING_ALARM_PARAMETERS;
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            Utilities.ReadWarningAndAlarmParametersFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting Adjustable Warning And Alarm Parameters:  " + ret.ToString());
                return ret;
            }

            Utilities.WriteAdjustableWarningAndAlarmParametersToDebugLog(DeviceData, DebugLog);

            return ret;
        }
        /// <summary>
        /// Replaces the cached first pages with new zero-filled buffers. The next error totals, PST
        /// log or recorded trends read is then compared against zeros and is normally treated as
        /// changed. LastTotalErrors, which guards the running error log, is not reset here.
        /// </summary>
        public void ClearSessionData()
        {
            LastRunningErrorLogPacket0 = new byte[Message.DATA_SIZE];
            LastRecordedTrendListPacket0 = new byte[Message.DATA_SIZE];
            LastErrorTotalsPrimary = new byte[Message.DATA_SIZE];
            LastErrorTotalsDetail = new byte[Message.DATA_SIZE];
            LastPSTLogPacket0 = new byte[Message.DATA_SIZE];
        }
        /// <summary>
        /// Requests two pages, selector 0 and selector 2 in the first data byte, and compares each
        /// with its cached copy. DataChanged becomes true if either page differs, and only then are
        /// the totals decoded into DeviceData. MessageOut is reused, so the second send gets a
        /// fresh sequence number and CRC from SendCommand.
        /// </summary>
        public ErrorCodes GetErrorTotals( ref DeviceStorage DeviceData, ref bool DataChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Error Totals -------------");
            int p = 0;
            int ErrorCode = 0;
            byte Index = 0;
            int ArrayOffset = 0;
            DataChanged = false;

            for (Index = 0; Index < 3; Index += 2)
            {
                MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_ERROR_TOTALS;
                MessageOut.Data[0] = Index;

                ret = SendCommand(ref MessageOut, ref MessageIn);

                if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
                {
                    DataChanged = false;
                    return ErrorCodes.NO_ERROR;
                }
                if(Index == 0)
                {
                    if(!Utilities.ArraysEqual(LastErrorTotalsPrimary,MessageIn.Data))
                    {
                        DataChanged = true;
                        Array.Copy(MessageIn.Data, LastErrorTotalsPrimary, sizeof(byte) * Message.DATA_SIZE);
                    }
                }
                else
                {
                    if(!Utilities.ArraysEqual(LastErrorTotalsDetail,MessageIn.Data))
                    {
                        DataChanged = true;
                        Array.Copy(MessageIn.Data, LastErrorTotalsDetail, sizeof(byte) * Message.DATA_SIZE);
                    }
                }

            }
            // When neither page changed, DeviceData keeps the totals from an earlier call and
            // nothing is logged.
            if(!DataChanged)
            {
                return ErrorCodes.NO_ERROR;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2,   "Error".PadRight(30) + "Current".PadRight(30) + "Historic".PadRight(30));
            // Each page holds 58 codes. Selector 0 maps to codes 0 to 57 and selector 2 to codes
            // 87 to 144. Each code takes a UInt16 current total followed by a UInt16 historic
            // total, 4 bytes per code.
            for (Index = 0; Index < 3; Index += 2)
            {
                p = 0;

                if(Index == 0)
                {
                    // errors 0 - 57
                    ArrayOffset = 0;
                    LastErrorTotalsActive = LastErrorTotalsPrimary;
                }
                else
                {
                    // errors 87 - 144
                    ArrayOffset = 87;
                    LastErrorTotalsActive = LastErrorTotalsDetail;
                }

                // The bounds checks return as soon as p reaches DATA_SIZE. That return also skips
                // the rest of this page and all of the second page, so both pages are fully
                // decoded only when DATA_SIZE exceeds 232 (58 × 4).
                for (ErrorCode = 0; ErrorCode < 58; ErrorCode++)
                {
                    DeviceData.DeviceErrors.SetCurrentTotal(Utilities.ToEnum<DEVICE_ERROR_CODES>(ArrayOffset + ErrorCode), BitConverter.ToUInt16(LastErrorTotalsActive, p));
                    p += sizeof(UInt16);
                    if (p >= (sizeof(byte) * Message.DATA_SIZE))
                    {
                        return ret;
                    }
                    DeviceData.DeviceErrors.SetHistoricTotal(Utilities.ToEnum<DEVICE_ERROR_CODES>(ArrayOffset + ErrorCode), BitConverter.ToUInt16(LastErrorTotalsActive, p));
                    p += sizeof(UInt16);
                    if (p >= (sizeof(byte) * Message.DATA_SIZE))
                    {
                        return ret;
                    }

                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, DeviceData.DeviceErrors.GetErrorString((DEVICE_ERROR_CODES)(ArrayOffset + ErrorCode)).PadRight(30) + DeviceData.DeviceErrors.GetCurrentTotal((DEVICE_ERROR_CODES)(ArrayOffset + ErrorCode)).ToString().PadRight(30) + DeviceData.DeviceErrors.GetHistoricTotal((DEVICE_ERROR_CODES)(ArrayOffset + ErrorCode)).ToString().PadRight(30));
                }
            }
            return ret;
        }
        /// <summary>
        /// The clear options are sent as a UInt32 at data offset 0. Unknown or unsupported replies
        /// count as success.
        /// </summary>
        public ErrorCodes ClearErrorTotals(CLEAR_ERRORS_OPTIONS ClearOptions)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Clear Error Totals         Options: " + ClearOptions.ToString() + "   ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.CLEAR_ERRORS;
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ClearOptions, ref MessageOut.Data, ref p);

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }
            return ret;

        }

        /// <summary>
        /// Pages through the PST log. Each request carries the next start index. Each reply carries
        /// a header (start index, entries in this packet, total entries, a 2-byte dummy) followed
        /// by 16-byte entries. TotalNumberOfEntries starts at 1 so the loop runs at least once.
        /// Example: replies (0,10,25), (10,10,25) and (20,5,25) lead to requests at 0, 10 and 20,
        /// and the loop stops once 20 + 5 is no longer below 25.
        /// </summary>
        public ErrorCodes GetPSTLogData(ref PSTLogClass PSTLog, ref bool DataChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get PST Log Data -------------");
            int p = 0;

            int Index;
            UInt16 StartingIndexIn = 0;
            UInt16 StartingIndexOut = 0;
            UInt16 NumberOfEntriesThisPacket = 0;
            UInt16 TotalNumberOfEntries = 1;
            while ((StartingIndexOut + NumberOfEntriesThisPacket) < TotalNumberOfEntries)
            {
                p = 0;
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(StartingIndexIn)), 0, MessageOut.Data, p, sizeof(UInt16));
                p += sizeof(UInt16);

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Get Packet   StartingIndexOut: " + StartingIndexIn.ToString());
                MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_PST_LOG_DATA;
                ret = SendCommand(ref MessageOut, ref MessageIn);
                if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
                {
                    return ErrorCodes.NO_ERROR;
                }
                if (ret != ErrorCodes.NO_ERROR)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting PST Log:  " + ret.ToString());
                    return ret;
                }

                // Only the first page is compared with LastPSTLogPacket0. If it is identical, the
                // whole log is taken as unchanged and PSTLog is left alone. Otherwise the event
                // list is cleared before entries are appended. DataChanged is not written on the
                // error returns.
                if (StartingIndexIn == 0)
                {
                    if (Utilities.ArraysEqual(LastPSTLogPacket0, MessageIn.Data))
                    {
                        DataChanged = false;
                        return ErrorCodes.NO_ERROR;
                    }
                    PSTLog.PSTEventList.Clear();
                    Array.Copy(MessageIn.Data, LastPSTLogPacket0, sizeof(byte) * Message.DATA_SIZE);
                    DataChanged = true;
                }

                p = 0;
                StartingIndexOut = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                NumberOfEntriesThisPacket = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                TotalNumberOfEntries = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                
                p += sizeof(UInt16);	// dummy

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PST Packet    StartingIndexIn: " + StartingIndexOut.ToString() + "     NumberOfEntriesThisPacket: " + NumberOfEntriesThisPacket.ToString() + "   TotalNumberOfEntries: " + TotalNumberOfEntries.ToString() + "      TotalNumberOfEntries: " + TotalNumberOfEntries.ToString());
                // Each entry holds a UInt16 index, a status byte, a trigger byte, a UInt16 elapsed
                // time, a UInt16 target, and then a 7-byte time and date for which p is advanced
                // by 8.
                for (Index = 0; Index < NumberOfEntriesThisPacket; Index++)
                {
                    UInt16 Index2 = BitConverter.ToUInt16(MessageIn.Data, p);
                    p += sizeof(UInt16);
                    PST_STATUS TempStatus = (PST_STATUS)MessageIn.Data[p];
                    p++;
                    PST_TRIGGER TempTrigger = (PST_TRIGGER)MessageIn.Data[p];
                    p++;
                    UInt16 TempTimeElapsed = BitConverter.ToUInt16(MessageIn.Data, p);
                    p += sizeof(UInt16);
                    UInt16 TempTarget = BitConverter.ToUInt16(MessageIn.Data, p);
                    p += sizeof(UInt16);
                    DateTime Occurred = Utilities.Get7ByteTimeAndDateFromMessage(ref MessageIn,p,DebugLog);
                    p += (sizeof(UInt16) + sizeof(UInt16) + 4);
                    PSTEventClass PSTTempEntry = new PSTEventClass(TempStatus, TempTrigger, TempTimeElapsed, TempTarget,Occurred);
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Status".PadRight(20) + TempStatus.ToString() + "Trigger".PadRight(20) + TempTrigger.ToString() + "TimeElapsed".PadRight(20) + TempTimeElapsed.ToString() +  "Target".PadRight(20) + TempTarget.ToString() +  "Occurred".PadRight(20) + Occurred.ToString());
                    PSTLog.Add(PSTTempEntry);
                }
                // The next request starts just past this page, using the start index the device
                // reported rather than a locally kept count.
                StartingIndexIn = (UInt16)(StartingIndexOut + NumberOfEntriesThisPacket);
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Starting Index Out: " + StartingIndexIn.ToString());
            }
            return ret;
        }

        public ErrorCodes GetPSTSettings(ref DeviceStorage DeviceData, ref bool OtherDataHasChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get PST Settings -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_PST_SETTINGS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);

            ret = Utilities.ReadPSTSettingsFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get PST Settings:  " + ret.ToString());
                return ret;
            }

            Utilities.WritePSTSettingsToDebugLog(DeviceData, DebugLog);

            return ErrorCodes.NO_ERROR;
        }
        /// <summary>
        /// Unlike the other setters with a ChangedIndex, the reply is not decoded here.
        /// OtherDataHasChanged and DeviceData stay as they were, and the log shows the values that
        /// were sent.
        /// </summary>
        public ErrorCodes SetPSTSettings(ref DeviceStorage DeviceData, int ChangedIndex, ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Setting PST Settings    Changed Index: " + ChangedIndex.ToString() + "-------------");
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetPSTSettingsIntoMessage(ref MessageOut, ref DeviceData, ref p, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_PST_SETTINGS;
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Set PST Settings:  " + ret.ToString());
                return ret;
            }

            Utilities.WritePSTSettingsToDebugLog(DeviceData, DebugLog);
            return ret;
        }

        /// <summary>
        /// Unknown or unsupported replies return NO_ERROR before the result is logged. Any other
        /// outcome is logged and returned.
        /// </summary>
        public ErrorCodes ClearPSTLog()
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            MessageOut.CommandID = (UInt16)COMMAND_IDS.CLEAR_PST_LOG;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Clear PST log Result: " + ret.ToString() + "-------------");

            return ret;
        }

        public ErrorCodes StartManualPST()
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            MessageOut.CommandID = (UInt16)COMMAND_IDS.START_MANUAL_PST;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Start Manual PST Result: " + ret.ToString() + "-------------");

            return ret;
        }


        /// <summary>
        /// After the flag slot, the trend settings are decoded and logged even when decoding
        /// reported an error, since ret is only checked afterwards.
        /// </summary>
        public ErrorCodes GetTrendsSettings(ref DeviceStorage DeviceData, ref bool OtherDataHasChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Trend Settings -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_TREND_SETTINGS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Getting Trend Settings:  " + ret.ToString());
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadTrendSettingsFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "------------- Get Trend Settings -------------");
            Utilities.WriteTrendSettingsToDebugLog(DeviceData, DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;    
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The payload is the UInt32 ChangedIndex followed by the trend settings from DeviceData.
        /// The reply's settings block is decoded back into DeviceData after the flag slot and
        /// logged before its result is checked.
        /// </summary>
        public ErrorCodes SetTrendsSettings(ref DeviceStorage DeviceData, int ChangedIndex, ref bool OtherDataHasChanged)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Setting Trend Settings    Changed Index: " + ChangedIndex.ToString() + "-------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_TREND_SETTINGS;
            int p = 0;
            Utilities.U32IntoMessage((UInt32)ChangedIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = Utilities.SetTrendSettingsIntoMessage(ref MessageOut, ref DeviceData, ref p, DebugLog);
            Utilities.WriteTrendSettingsToDebugLog(DeviceData, DebugLog);
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Set Trends Settings:  " + ret.ToString());
                return ret;
            }


            p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadTrendSettingsFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Reading back Trend Settings:");
            Utilities.WriteTrendSettingsToDebugLog(DeviceData, DebugLog);

            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The reply's first two bytes, read as a signed Int16, become RecordingTrendIndex. This
        /// happens before the result is checked, so the value is overwritten on every return path.
        /// </summary>
        public ErrorCodes TrendRecord(ref Int16 RecordingTrendIndex)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Start Trend Record    Index: " + RecordingTrendIndex.ToString() + "  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.START_TREND_RECORD;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            int p = 0;
            RecordingTrendIndex = BitConverter.ToInt16(MessageIn.Data, p);
            p += sizeof(UInt16);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Start Trend Record:  " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Same exchange as TrendRecord, using START_SIGNATURE_RECORD, with the same early
        /// overwrite of RecordingTrendIndex.
        /// </summary>
        public ErrorCodes SignatureRecord(ref Int16 RecordingTrendIndex)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Start Signature Record    Index: " + RecordingTrendIndex.ToString() + "  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.START_SIGNATURE_RECORD;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            int p = 0;
            RecordingTrendIndex = BitConverter.ToInt16(MessageIn.Data, p);
            p += sizeof(UInt16);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Start Signature Record:  " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }
        /// <summary>
        /// The profile is encoded by SetProfileRecordCommandIntoMessage. Reply handling matches
        /// TrendRecord, and on success the profile name, data rate and point count are logged.
        /// </summary>
        public ErrorCodes ProfileRecord(TrendProfileClass TrendProfile, ref Int16 RecordingTrendIndex)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Start Profile Record    Index: " + RecordingTrendIndex.ToString() + "  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.START_PROFILE_RECORD;
            int p = 0;
            ErrorCodes ret = Utilities.SetProfileRecordCommandIntoMessage(ref MessageOut, ref TrendProfile, ref p, DebugLog);

            ret = SendCommand(ref MessageOut, ref MessageIn);
            p = 0;
            RecordingTrendIndex = BitConverter.ToInt16(MessageIn.Data, p);
            p += sizeof(UInt16);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Start Trend Record:  " + ret.ToString());
                return ret;
            }
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "------------- Start Profile Record -------------");
            Utilities.WriteStartProfileRecordToDebugLog(TrendProfile.ProfileName,TrendProfile.ProfileDataRateMS, TrendProfile.Data.Count,DebugLog);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The payload is the cycle count as a UInt16 followed by the mode type as a UInt16, 4
        /// bytes in all.
        /// </summary>
        public ErrorCodes TestCycleMode(UInt16 TestCycleCounts, TEST_CYCLE_MODE_TYPE TestCycleModeType)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Test Cycle Counts " + TestCycleCounts.ToString() + "  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.START_TEST_CYCLE;
            int p = 0;
            UInt16 TestCycleModeTypeInt = (UInt16)TestCycleModeType;
            Utilities.U16IntoMessage(TestCycleCounts, ref MessageOut.Data, ref p);
            Utilities.U16IntoMessage(TestCycleModeTypeInt, ref MessageOut.Data, ref p);

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Set Test Cycle Mode:  " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }
        public ErrorCodes ClearStatistics()
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Clear Statistics -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.CLEAR_STATISTICS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Clear Statistics:  " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The reply's first two bytes form an unsigned 16-bit value, so SignalStrength ranges from
        /// 0 to 65535. The log shows both bytes in hex next to it.
        /// </summary>
        public ErrorCodes RequestSignalStrength(ref int SignalStrength)
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Signal Strength  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_SIGNAL_STRENGTH;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Request Signal Strength  " + ret.ToString());
                return ret;
            }
            int p = 0;
            SignalStrength = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signal Strength: " + MessageIn.Data[0].ToString("x") + "  " + MessageIn.Data[1].ToString("x") + "  = " + SignalStrength.ToString());

            return ret;

        }
        /// <summary>
        /// The reply holds the 34-byte operational block, then a time and date that is decoded and
        /// discarded, with p moved 8 bytes past it. Only DeviceData's operational fields change.
        /// </summary>
        public ErrorCodes RequestConnectionPanelItems(ref DeviceStorage DeviceData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Connection Panel Items  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_CONNECTION_PANEL_ITEMS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Request Connection Panel Items  " + ret.ToString());
                return ret;
            }

            int p = 0;
            ReadOperationalDataFromMessage(ref MessageIn, ref DeviceData, ref p);

            // we are going to skip reading the commissioned date.  The commissioned date is requested when an operational date 
            // is requested so we will have the data already.
            Utilities.Get7ByteTimeAndDateFromMessage(ref MessageIn, p, DebugLog);
            p += sizeof(UInt32) + sizeof(Int16) + sizeof(Int16);
            Utilities.WriteOperationalDataToDebugLog(DeviceData, DebugLog);
            return ErrorCodes.NO_ERROR;

        }

        /// <summary>
        /// The reply holds the operational block, then the actuator status starting at offset 34.
        /// Both are decoded in that order using the shared p.
        /// </summary>
        public ErrorCodes RequestStatusPanelItems(ref DeviceStorage DeviceData)
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Status Panel Items  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_STATUS_PANEL_ITEMS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Request Status Panel Items  " + ret.ToString());
                return ret;
            }

            int p = 0;
            ReadOperationalDataFromMessage(ref MessageIn, ref DeviceData, ref p);
            Utilities.GetActuatorStatusFromMessage(ref MessageIn, ref DeviceData, ref p);


            return ErrorCodes.NO_ERROR;

        }

        /// <summary>
        /// The reply holds the flag slot, the calibration block, and then the operational block,
        /// which starts wherever the calibration decoder left p. A calibration decoding error
        /// returns before the operational data is read.
        /// </summary>
        public ErrorCodes RequestCalibrationPanelItems(ref DeviceStorage DeviceData,ref bool OtherDataHasChanged)
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Calibration Panel Items  -------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_CALIBRATION_PANEL_ITEMS;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Request Calibration Panel Items  " + ret.ToString());
                return ret;
            }

            int p = 0;
            OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);
            p += sizeof(UInt32);
            ret = Utilities.ReadCalibrationDataFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }
            ReadOperationalDataFromMessage(ref MessageIn, ref DeviceData, ref p);
            Utilities.WriteCalibrationReadbackDataToDebugLog(DeviceData, DebugLog);
            Utilities.WriteOperationalDataToDebugLog(DeviceData, DebugLog);

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Fetches one block of a stored trend. The request holds the trend index and first point
        /// as UInt16 values. The reply holds a 10-byte header (start index, points in this packet,
        /// total points, collected points, sample rate) followed by 6 bytes per point, which are
        /// written into TrendData's arrays at the block's start index.
        /// </summary>
        public ErrorCodes GetOneTrendDataBlock(int TrendIndex, TrendDataClass TrendData, int StartingPoint, ref int NumberOfPointsInThisPacket)
        {
            Message MessageOut = new Message(), MessageIn = new Message();

            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_ONE_TREND_DATA_BLOCK;
            int p = 0;
            Utilities.U16IntoMessage(TrendIndex, ref MessageOut.Data, ref p);
            Utilities.U16IntoMessage(StartingPoint, ref MessageOut.Data, ref p);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get One Trend Data Block   ---------------");


            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            p = 0;
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Request One Trend Data Block  " + ret.ToString());
                return ret;
            }

            UInt16 StartingIndex = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            NumberOfPointsInThisPacket = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            TrendData.NumPoints = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            TrendData.CollectedPoints = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            // The raw rate is divided by 1000, so a raw 250 becomes 0.25.
            TrendData.SampleRate = BitConverter.ToUInt16(MessageIn.Data, p) / 1000.0;
            p += sizeof(UInt16);

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "StartingIndexIn:".PadRight(30) + StartingIndex.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "NumberOfPointsInThisPacket:".PadRight(30) + NumberOfPointsInThisPacket.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "TrendData.NumPoints:".PadRight(30) + TrendData.NumPoints.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "TrendData.CollectedPoints:".PadRight(30) + TrendData.CollectedPoints.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "TrendData.SampleRate:".PadRight(30) + TrendData.SampleRate.ToString());

            // Point counts above 4096 are refused before any array is resized.
            if (TrendData.NumPoints > 4096)
            {
                return ErrorCodes.ERROR_READING_TREND_DATA;
            }

            // Rejects blocks that would overrun the trend arrays or the data area. Example: start
            // 100 with 40 points and NumPoints 120 fails because 140 exceeds 120. A block of n
            // points needs 10 + 6n bytes of Data.
            if (StartingIndex + NumberOfPointsInThisPacket > TrendData.NumPoints ||
                p + NumberOfPointsInThisPacket * 3 * sizeof(UInt16) > MessageIn.Data.Length)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Trend data block does not fit the trend or packet size");
                return ErrorCodes.ERROR_READING_TREND_DATA;
            }

            // Array.Resize keeps existing elements up to the new length, so blocks read in earlier
            // calls survive as later blocks arrive.
            Array.Resize(ref TrendData.FB, TrendData.NumPoints);
            Array.Resize(ref TrendData.CS, TrendData.NumPoints);
            Array.Resize(ref TrendData.AO, TrendData.NumPoints);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Control Signal".PadRight(20) + "Feedback Signal".PadRight(20) + "Actuator Output".PadRight(20));
            for (int Index = 0; Index < NumberOfPointsInThisPacket; Index++)
            {
                // Control and feedback are signed hundredths, so a raw 1234 gives 12.34. The
                // output is scaled so that a raw 2000 gives 100.0; for example, 1000 gives 50.0.
                TrendData.CS[Index + StartingIndex] = BitConverter.ToInt16(MessageIn.Data, p) / 100.0; p += sizeof(UInt16);
                TrendData.FB[Index + StartingIndex] = BitConverter.ToInt16(MessageIn.Data, p) / 100.0; p += sizeof(UInt16);
                TrendData.AO[Index + StartingIndex] = (BitConverter.ToInt16(MessageIn.Data, p) / 2000.0) * 100.0; p += sizeof(UInt16);
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, TrendData.CS[Index + StartingIndex].ToString().PadRight(20) + TrendData.FB[Index + StartingIndex].ToString().PadRight(20) + TrendData.AO[Index + StartingIndex].ToString().PadRight(20));
            }
            // PointsReadToHost accumulates across calls and is never reset here. RecordTime is
            // NumPoints times the rate; for example, 400 points at 0.25 gives 100.
            TrendData.PointsReadToHost += NumberOfPointsInThisPacket;

            TrendData.RecordTime = TrendData.NumPoints * TrendData.SampleRate;
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Pages through the list of stored trends. Each reply carries a header (start index,
        /// entries in this packet, total entries, the currently recording trend as a signed value)
        /// followed by 42-byte entries. The loop condition works as in GetPSTLogData.
        /// </summary>
        public ErrorCodes GetRecordedTrendsList(ref DeviceStorage DeviceData, ref bool DataChanged, ref int RecordingTrend)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Recorded Trends List   RecordingTrend: " + RecordingTrend.ToString() + "  ---------------");
            int p = 0;
            int Index;
            Int16 StartingIndexIn = -1;
            UInt16 StartingIndexOut = 0;
            UInt16 NumberOfEntriesThisPacket = 0;
            UInt16 TotalNumberOfEntries = 1;
	        Int16 TrendIndex = -1;
	        while( (StartingIndexOut + NumberOfEntriesThisPacket) < TotalNumberOfEntries)
	        {
                p = 0;
                // The first request sends -1 as a signed Int16. Later requests send the trend
                // index of the last entry received.
                Array.Copy(BitConverter.GetBytes(Convert.ToInt16(StartingIndexIn)), 0, MessageOut.Data, p, sizeof(UInt16));
                p += sizeof(UInt16);

                MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_RECORDED_TRENDS_LIST;

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "StartingIndexOut:".PadRight(30) +  StartingIndexIn.ToString());
                ret = SendCommand(ref MessageOut, ref MessageIn);
                // A device that rejects the command leaves an empty saved trend list and a
                // NO_ERROR result.
                if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
                {
                    DeviceData.SavedTrends.TrendList.Clear();
                    return ErrorCodes.NO_ERROR;
                }

                if (ret != ErrorCodes.NO_ERROR)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Get Recorded Trends List  " + ret.ToString());
                    return ret;
                }

                // Only the first page is compared with LastRecordedTrendListPacket0. An identical
                // page returns at once with DataChanged false and the list untouched. Otherwise
                // the list is cleared and rebuilt from all pages.
                if (StartingIndexIn == -1)
                {
                    if(Utilities.ArraysEqual(LastRecordedTrendListPacket0,MessageIn.Data))
                    {
                        DataChanged = false;
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "No Data was Changed");
                        return ErrorCodes.NO_ERROR;
                    }
                    DeviceData.SavedTrends.TrendList.Clear();
                    Array.Copy(MessageIn.Data, LastRecordedTrendListPacket0, sizeof(byte) * Message.DATA_SIZE);
                    DataChanged = true;
                }
    
                p = 0;
                // The start index and counts the device reports, not the values requested, drive
                // the loop condition.
                StartingIndexOut = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                NumberOfEntriesThisPacket = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                TotalNumberOfEntries = BitConverter.ToUInt16(MessageIn.Data, p);
                p += sizeof(UInt16);
                RecordingTrend = BitConverter.ToInt16(MessageIn.Data, p);
                p += sizeof(UInt16);

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "StartingIndexIn:".PadRight(30) + StartingIndexOut.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "NumberOfEntriesThisPacket:".PadRight(30) + NumberOfEntriesThisPacket.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "TotalNumberOfEntries:".PadRight(30) + TotalNumberOfEntries.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "RecordingTrend:".PadRight(30) + RecordingTrend.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "     " + "Index".PadRight(20) + "Name".PadRight(20) + "Date".PadRight(20));
                // Each entry is a signed 16-bit trend index, a time and date with p advanced by 8,
                // and a 32-byte ASCII name kept exactly as read, including any NUL padding.
                for (Index = 0; Index < NumberOfEntriesThisPacket; Index ++)
                {
                    TrendIndex = BitConverter.ToInt16(MessageIn.Data, p);
                    p += sizeof(UInt16);
                    DateTime Date = Utilities.Get7ByteTimeAndDateFromMessage(ref MessageIn,p,DebugLog);
                    p += sizeof(UInt16) + sizeof(UInt16) + 4;
                    String Name = Encoding.ASCII.GetString(MessageIn.Data, p, 32);
                    p += 32;

                    OneSavedTrendClass OneTrend = new OneSavedTrendClass(TrendIndex, Name, Date);
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "     " + TrendIndex.ToString().PadRight(20) + Name.ToString().PadRight(20) + Date.ToString().PadRight(20));
                    DeviceData.SavedTrends.TrendList.Add(OneTrend);
                }
                StartingIndexIn = TrendIndex;   // the starting index needs to be the last trend seen, the index of the list is not always the same as the index of the trend.
            }
            return ret;
        }

        /// <summary>
        /// The trend index is sent as a UInt16 at offset 0. Unknown or unsupported replies count as
        /// success.
        /// </summary>
        public ErrorCodes DeleteTrend(int TrendIndex)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Delete Trend     TrendIndex: " + TrendIndex.ToString() + "  ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.DELETE_TREND;
            int p = 0;
            Utilities.U16IntoMessage(TrendIndex, ref MessageOut.Data, ref p);
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Delete Trend  " + ret.ToString());
                return ret;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Sends action, direction and field as three UInt16 values. The reply holds the flag slot
        /// and a calibration block that refreshes DeviceData; the flag itself is not passed back to
        /// the caller.
        /// </summary>
        public ErrorCodes SetStrokeLimit(ref DeviceStorage DeviceData,STROKE_LIMIT_ACTION Action, STROKE_LIMIT_DIRECTION Direction, STROKE_LIMIT_FIELD Field)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Stroke Limit    ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_STROKE_LIMIT;
            int p = 0;
            Utilities.U16IntoMessage(Action, ref MessageOut.Data, ref p);
            Utilities.U16IntoMessage(Direction, ref MessageOut.Data, ref p);
            Utilities.U16IntoMessage(Field, ref MessageOut.Data, ref p);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Action:".PadRight(30) + Action.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Direction:".PadRight(30) + Direction.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Field:".PadRight(30)+ Field.ToString());
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Setting Stroke Limit  " + ret.ToString());  
                return ret;
            }

            p = 0;
            bool OtherDataHasChanged = BitConverter.ToBoolean(MessageIn.Data, p);	// other data will be set if command causes unit to leave setup mode
            p += sizeof(UInt32);
            ret = Utilities.ReadCalibrationDataFromMessage(ref MessageIn, ref DeviceData,ref p,DebugLog);
            if (ret != ErrorCodes.NO_ERROR)
            {
                return ret;
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Readback Calibration Panel Items");
            Utilities.WriteCalibrationReadbackDataToDebugLog(DeviceData, DebugLog);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Copies of the first reply page of each paged read, kept so a later call can tell whether
        /// the device data changed. ClearSessionData refills them with zeros.
        /// </summary>
        private byte[] LastRunningErrorLogPacket0 = new byte[Message.DATA_SIZE];
        private byte[] LastRecordedTrendListPacket0 = new byte[Message.DATA_SIZE];
        private byte[] LastErrorTotalsPrimary = new byte[Message.DATA_SIZE];
        private byte[] LastErrorTotalsDetail = new byte[Message.DATA_SIZE];
        /// <summary>
        /// Points at one of the two error totals caches while a page is decoded. It holds no copy
        /// of its own.
        /// </summary>
        private byte[] LastErrorTotalsActive;
        private byte[] LastPSTLogPacket0 = new byte[Message.DATA_SIZE];
        public int LastRecordedTrend = 0;

        /// <summary>
        /// Fetches one packet of the running error log. The request holds a signed Int32 start
        /// index and RelativeToFlash as a UInt16 1 or 0. The reply holds a UInt32 packet index, a
        /// UInt32 total entry count and a UInt16 entry count (10 bytes), followed by 8-byte
        /// entries. ErrorLogList is replaced by a new list on every call, even when the device
        /// rejects the command.
        /// </summary>
        public ErrorCodes ReadOneErrorLogPacket(int StartingIndexOut, bool RelativeToFlash, ref List<DeviceRunningErrorLogItemRawClass> ErrorLogList, ref uint Index, ref uint EntryCount, ref UInt16 EntriesInPacket)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Running Error Log Data   ---------------");
            int p = 0;
            ErrorLogList = new List<DeviceRunningErrorLogItemRawClass>();



            // send the command to the device.
            Array.Copy(BitConverter.GetBytes(Convert.ToInt32(StartingIndexOut)), 0, MessageOut.Data, p, sizeof(Int32));
            p += sizeof(Int32);
            Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(RelativeToFlash)), 0, MessageOut.Data, p, sizeof(Int16));
            p += sizeof(Int16);


            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_ERROR_LOG;

            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "ReadOneErrorLogPacket Error: " + ret.ToString());
                return ret;
            }


            p = 0;
            Index = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            EntryCount = BitConverter.ToUInt32(MessageIn.Data, p);
            p += sizeof(UInt32);
            EntriesInPacket = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);


            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Read One Error Log Packet:  Index " + Index.ToString() + "  EntryCount " + EntryCount.ToString() + "  EntriesInPacket " + EntriesInPacket.ToString());


            try
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "     " + "Occurred".PadRight(20) + "U16Event".PadRight(20) + "Event".PadRight(20) + "SetCleared".PadRight(20));
                for (int count = 0; count < EntriesInPacket; count++)
                {
                    // The 6-byte time helper takes p by reference and advances it itself, unlike
                    // the 7-byte reads elsewhere, which receive p by value.
                    DateTime Occurred = Utilities.Get6ByteTimeAndDateFromMessage(ref MessageIn, ref p, DebugLog);
                    UInt16 u16Event = BitConverter.ToUInt16(MessageIn.Data, p);
                    p += sizeof(UInt16);
                    // The low 12 bits hold the error code and bit 15 the cleared flag. For
                    // example, 0x8005 gives code 5 cleared and 0x0005 gives code 5 set; bits 12 to
                    // 14 are ignored.
                    DEVICE_ERROR_CODES Event = Utilities.ToEnum<DEVICE_ERROR_CODES>(u16Event & 0xfff);
                    SET_CLEARED SetCleared;

                    if ((u16Event & 0x8000) != 0)
                    {
                        SetCleared = SET_CLEARED.CLEARED;
                    }
                    else
                    {
                        SetCleared = SET_CLEARED.SET;
                    }

                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "     " + Occurred.ToString().PadRight(20) + u16Event.ToString().PadRight(20) + Event.ToString().PadRight(20) + SetCleared.ToString().PadRight(20));
                    // Item indexes are the packet index plus the position in the packet, truncated
                    // to 16 bits, so they wrap at 65536. GetRunningErrorLogData restores the upper
                    // part.
                    DeviceRunningErrorLogItemRawClass ItemRaw = new DeviceRunningErrorLogItemRawClass(Event, Occurred, (UInt16)(Index + count), SetCleared);
                    ErrorLogList.Add(ItemRaw);
                }

            }
            catch (Exception e)
            {
                // Any exception while decoding, such as a read past the end of Data, is reported
                // as ERROR_READING_ERROR_LOG. ErrorLogList then holds only the entries decoded
                // before it.
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "ReadOneErrorLogPacket Error: " + e.ToString());
                return ErrorCodes.ERROR_READING_ERROR_LOG;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Builds a one-line summary of a freshly read packet list for the debug log. First and
        /// last indexes are added only when the list is not empty.
        /// </summary>
        public string GetIncommingLogString(List<DeviceRunningErrorLogItemRawClass> NewErrorLogList)
        {
            StringBuilder Builder = new StringBuilder();
            Builder.Append("IncommingErrorLog  ");
            Builder.Append("Count " + NewErrorLogList.Count.ToString() + " ");

            if(NewErrorLogList.Count > 0)
            {
                Builder.Append("FirstIndex " + NewErrorLogList.First().Index.ToString() + " ");
                Builder.Append("LastIndex " + NewErrorLogList.Last().Index.ToString() + " ");
            }
            return Builder.ToString();
        }
        /// <summary>
        /// Builds a one-line summary of the stored log and its bookkeeping fields for the debug
        /// log. First and last indexes are included only when entries exist.
        /// </summary>
        public string GetDeviceErrorLogString(DeviceRunningErrorLogRawClass DeviceErrorLog)
        {
            StringBuilder Builder = new StringBuilder();
            Builder.Append("DeviceErrorLog  ");
            Builder.Append("Count " + DeviceErrorLog.ErrorLogList.Count.ToString() + " ");
            if(DeviceErrorLog.ErrorLogList.Count > 0)
            {
                Builder.Append("FirstIndex " + DeviceErrorLog.ErrorLogList.First().Index.ToString() + " ");
                Builder.Append("LastIndex " + DeviceErrorLog.ErrorLogList.Last().Index.ToString() + " ");
            }
            Builder.Append("CompletelyLoaded " + DeviceErrorLog.CompletelyLoaded.ToString() + " ");
            Builder.Append("EntriesLoaded " + DeviceErrorLog.EntriesLoaded.ToString() + " ");
            Builder.Append("LastStartingIndexRecieved " + DeviceErrorLog.LastStartingIndexRecieved.ToString() + " ");
            Builder.Append("MostRecentEntryIndex " + DeviceErrorLog.MostRecentEntryIndex.ToString() + " ");
            Builder.Append("MostRecentItemIndex " + DeviceErrorLog.MostRecentItemIndex.ToString() + " ");
            Builder.Append("OldestItemIndex " + DeviceErrorLog.OldestItemIndex.ToString() + " ");
            Builder.Append("TotalEntries " + DeviceErrorLog.TotalEntries.ToString() + " ");
            return Builder.ToString();
        }
        /// <summary>
        /// Loads up to the newest 2000 running error log entries. A probe packet gives the device's
        /// total count and, from its last item, the newest entry index. If the count equals
        /// LastTotalErrors, nothing is reloaded. Otherwise the stored list is cleared and refilled
        /// from the oldest wanted entry in packet-sized steps, followed by one read for the
        /// remainder.
        /// </summary>
        public ErrorCodes GetRunningErrorLogData(ref DeviceRunningErrorLogRawClass DeviceErrorLog, ref bool DataChanged)
        {
            List<DeviceRunningErrorLogItemRawClass> NewErrorLogList = new List<DeviceRunningErrorLogItemRawClass>();
            uint Index = 0;
            uint Count1 = 0;
            uint Count2 = 0;
            UInt16 EntriesInPacket = 0;
            uint TotalEntries = 0;
            uint StartingIndex = 0;
            uint MostRecentEntryIndex = 0;
            int StartingIndexOut = 0;
            // This local shadows the PacketCount field. Here it counts the full packets to read.
            int PacketCount = 0;
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            try
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Running Error Log ---------------");
                // Get one packet to see what the total is...
                int IndexOffset = (Message.DATA_SIZE - (sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt16))) / (6 + sizeof(UInt16));
                // IndexOffset is the number of 8-byte entries that fit after the 10-byte header,
                // (DATA_SIZE - 10) / 8. The probe asks for start index -IndexOffset.
                StartingIndexOut = -1 * IndexOffset;

                ret = ReadOneErrorLogPacket(StartingIndexOut, false, ref NewErrorLogList, ref Index, ref Count2, ref EntriesInPacket);
                if (ret != ErrorCodes.NO_ERROR)
                {
                    return ret;
                }

                Count1 = (Index / 65536) * 65536; // entry indexes are 16 bit, keep the upper part of the packet index

                TotalEntries = Count2;
                DeviceRunningErrorLogItemRawClass LastItem = NewErrorLogList.LastOrDefault();
                // Example: a header Index of 70000 gives Count1 65536. A last item index of 4470
                // then gives MostRecentEntryIndex 70006.
                if (LastItem != null)
                {
                    MostRecentEntryIndex = Count1 + LastItem.Index;
                }
                else if (TotalEntries != 0) // an empty log (no entries) is no failed read
                {
                    return ErrorCodes.ERROR_READING_ERROR_LOG;
                }
                // This compares the uncapped device count, while LastTotalErrors is stored after
                // the cap below. With more than 2000 entries this shortcut never matches, and the
                // log is reloaded on every call.
                if (TotalEntries == LastTotalErrors)
                {
                    DataChanged = false;
                    return ErrorCodes.NO_ERROR;
                }
                if (TotalEntries > 2000)
                {
                    TotalEntries = 2000;
                }
                // Example with IndexOffset 30: newest index 70006 and 100 entries give
                // StartingIndex 69907 and 3 full packets at 69907, 69937 and 69967. The remainder
                // read at 69997 then covers the last 10.
                StartingIndex = (uint)(MostRecentEntryIndex - (TotalEntries - 1));
                PacketCount = (int)TotalEntries / IndexOffset;
                DataChanged = true;
                // The list is cleared before any packet is read. A failure part way leaves it
                // partly filled while LastTotalErrors keeps its old value, so the next call
                // reloads.
                DeviceErrorLog.ErrorLogList.Clear();

                for (int y = 0; y < PacketCount; y++)
                {
                    StartingIndexOut = (int)StartingIndex + (y * IndexOffset);
                    ret = ReadOneErrorLogPacket(StartingIndexOut, false, ref NewErrorLogList, ref Index, ref Count2, ref EntriesInPacket);
                    if (ret != ErrorCodes.NO_ERROR)
                    {
                        return ret;
                    }
                    DeviceErrorLog.ErrorLogList.AddRange(NewErrorLogList);
                }
                // read the rest of the entries
                StartingIndexOut = (int)StartingIndex + (int)(PacketCount * IndexOffset);
                // This remainder read always happens, even when the total is an exact multiple of
                // IndexOffset.
                ret = ReadOneErrorLogPacket(StartingIndexOut, false, ref NewErrorLogList, ref Index, ref Count2, ref EntriesInPacket);
                if (ret != ErrorCodes.NO_ERROR)
                {
                    return ret;
                }
                DeviceErrorLog.ErrorLogList.AddRange(NewErrorLogList);
                LastTotalErrors = TotalEntries;

                // All four bookkeeping fields come from the probe and the computed start, not from
                // the last packet read.
                DeviceErrorLog.LastStartingIndexRecieved = StartingIndex;
                DeviceErrorLog.TotalEntries = TotalEntries;
                DeviceErrorLog.MostRecentEntryIndex = MostRecentEntryIndex;
                DeviceErrorLog.OldestItemIndex = StartingIndex;
                
            }
            catch
            {
                // Exceptions from the reads or the list updates are reported as
                // ERROR_READING_ERROR_LOG without being logged.
                return ErrorCodes.ERROR_READING_ERROR_LOG;
            }

            return ErrorCodes.NO_ERROR;

        }



        /// <summary>
        /// Prepends new items that are not newer than the first stored item. It walks the new list
        /// from its end so the items keep their order at the front, and inserts copies made with
        /// GetCopy. An empty stored list uses UInt32.MaxValue as the limit, so every item is taken.
        /// Example: a stored list starting at 50 with new items 40 to 55 skips 51 to 55 and inserts
        /// 40 to 50 in ascending order before the old 50.
        /// </summary>
        public void AddInDeviceErrors(ref DeviceRunningErrorLogRawClass DeviceErrorLog, List<DeviceRunningErrorLogItemRawClass> NewErrorLogList,uint StartingIndex)
        {
            uint CurrentTopIndex;

            if(DeviceErrorLog.ErrorLogList.Count == 0)
            {
                CurrentTopIndex = UInt32.MaxValue;
            }
            else
            {
                CurrentTopIndex = DeviceErrorLog.ErrorLogList.First().Index;
            }

            for(int y = NewErrorLogList.Count - 1; y >= 0; y --)
            {
                if (NewErrorLogList[y].Index > CurrentTopIndex)
                {
                    continue;
                }

                DeviceErrorLog.ErrorLogList.Insert(0,NewErrorLogList[y].GetCopy());
            }


        }
        /// <summary>
        /// The ID is the first two reply bytes as a UInt16. On unknown or unsupported replies,
        /// CompatabilityID keeps its previous value.
        /// </summary>
        public ErrorCodes RequestFirmwareGUICompatabilityID(ref int CompatabilityID)
        {
            Message MessageOut = new Message(), MessageIn = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            int p = 0;


            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Request Firmware GUI Compatability ID ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.REQUEST_FIRMWARE_GUI_COMPATABILITY_ID;
            ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }
            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Request Firmware GUI Compatability ID Error: " + ret.ToString());
                return ret;
            }
            CompatabilityID = BitConverter.ToUInt16(MessageIn.Data, p);
            p += sizeof(UInt16);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "CompatabilityID:".PadRight(30) + CompatabilityID.ToString());
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// No payload is sent and nothing is read back. Unknown or unsupported replies count as
        /// success.
        /// </summary>
        public ErrorCodes ResetToDefaultConfiguration()
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Reset to Default Configuration ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.RESET_TO_DEFAULT_CONFIGURATION;
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);

            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Reset to Default Configuration Error: " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }
        /// <summary>
        /// The CS type is sent as a UInt16 at offset 0. Only the status code is checked.
        /// </summary>
        public ErrorCodes SetCSToCurrent( CALIBRATE_CS_TYPE CSType)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set CS to Current ---------------");
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_CS_TO_CURRENT;
            int p = 0;
            Utilities.U16IntoMessage((UInt16)CSType, ref MessageOut.Data, ref p);
            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Set CS to Current Error: " + ret.ToString());
                return ret;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Reads a multi-packet text report. Packets are requested by number from 0, and their
        /// character data is appended into a 32767-byte buffer until a packet's Index + 1 reaches
        /// TotalPackets. Each packet's Initialized field must match one of two tags to mark it raw
        /// or compressed. Any other value ends the loop, and whatever was gathered is still decoded
        /// and returned with NO_ERROR.
        /// </summary>
        public ErrorCodes ReadServiceData(ref String ServiceData)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            int p = 0;
            ushort ThisPacketNumber = 0;
            ServiceReportTextPacket Report = new ServiceReportTextPacket();
            byte[] ServiceDataBytes = new byte[32767];
            int TotalBytes = 0;
            String StringData;
            Boolean Compressed = false;
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Read Service Data ---------------");

            Byte[] RawTag = Encoding.UTF8.GetBytes("EVRANIX");
            Byte[] CompressedTag = Encoding.UTF8.GetBytes("REXB");
            while (true)
            {
                p = 0;
                MessageOut.CommandID = (UInt16)COMMAND_IDS.READ_SERVICE_DATA;

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "ThisPacketNumber:".PadRight(30) + ThisPacketNumber.ToString());
                Utilities.U16IntoMessage(ThisPacketNumber, ref MessageOut.Data, ref p);
                ret = SendCommand(ref MessageOut, ref MessageIn);

                String PacketHeader = "";
                // Writes the first five UInt16 values of the reply to the console, before ret is
                // checked.
                for (int HeaderOffset = 0; HeaderOffset < 10; HeaderOffset += 2)
                {
                    PacketHeader += BitConverter.ToUInt16(MessageIn.Data, HeaderOffset).ToString();
                    PacketHeader += "\n";
                }
                Console.WriteLine(PacketHeader);

                p = 0;
                Utilities.ReadServiceDataFromMessage(ref MessageIn, ref Report, ref p, DebugLog);

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.Initialized:".PadRight(30) + Report.Initialized.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.Index:".PadRight(30) + Report.Index.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.TotalPackets:".PadRight(30) + Report.TotalPackets.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.BytesThisPacket:".PadRight(30) + Report.BytesThisPacket.ToString());
                DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_3, "Service Data", ref Report.CharacterData, Report.BytesThisPacket);



                if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
                {
                    return ErrorCodes.NO_ERROR;
                }

                if (ret != ErrorCodes.NO_ERROR)
                {
                    return ret;
                }

                // BitConverter.ToUInt32 reads only the first four bytes of each tag, so only those
                // four bytes take part in the match.
                if (Report.Initialized == BitConverter.ToUInt32(RawTag, 0))
                {
                    Compressed = false;
                }
                else if (Report.Initialized == BitConverter.ToUInt32(CompressedTag, 0))
                {
                    Compressed = true;
                }
                else
                {
                    // bad report
                    break;
                }

                // insert the bytes into a buffer
                Array.Copy(Report.CharacterData, 0, ServiceDataBytes, TotalBytes, Report.BytesThisPacket);
                // TotalBytes is the write offset for the next packet. Array.Copy throws if the
                // packets together exceed the 32767-byte buffer.
                TotalBytes += Report.BytesThisPacket;

                ThisPacketNumber++;
                // The loop ends on the device's own packet index. ThisPacketNumber is never
                // compared with Report.Index.
                if ((Report.Index + 1) >= Report.TotalPackets)
                {
                    break;
                }
            }
            // got the entire data

            byte[] Uncompressed;
            if (Compressed)
            {
                // The whole 32767-byte buffer, trailing zeros included, goes to Decompress. In
                // both branches every NUL is removed after ASCII decoding, so the trailing padding
                // disappears.
                Uncompressed = Utilities.Decompress(ServiceDataBytes);
                StringData = System.Text.Encoding.ASCII.GetString(Uncompressed).Replace("\0", String.Empty); 
            }
            else
            {
                StringData = Encoding.ASCII.GetString(ServiceDataBytes).Replace("\0", String.Empty);
            }
            ServiceData = StringData;
            return ErrorCodes.NO_ERROR;
        }


        /// <summary>
        /// Splits the text, compressed or raw, into 228-byte chunks and sends them in order with
        /// their index and the total count. For example, 500 bytes give (500 + 227) / 228 = 3
        /// packets of 228, 228 and 44 bytes. An empty uncompressed string gives zero packets and
        /// returns NO_ERROR without sending.
        /// </summary>
        public ErrorCodes WriteServiceData(String ServiceData,Boolean UseCompression)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            ErrorCodes ret = ErrorCodes.NO_ERROR;
            int p;
            ServiceReportTextPacket Report = new ServiceReportTextPacket();
            byte[] ServiceDataBytes = new byte[32767];
            Byte[] RawTag = Encoding.UTF8.GetBytes("EVRANIX");
            Byte[] CompressedTag = Encoding.UTF8.GetBytes("REXB");
            int Count = 0;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Write Service Data   UseCompression: " + UseCompression.ToString() + "  ---------------");
            if (UseCompression)
            {
                ServiceDataBytes = Utilities.Compress(Encoding.ASCII.GetBytes(ServiceData));
                Report.Initialized = BitConverter.ToUInt32(CompressedTag, 0);
            }
            else
            {
                ServiceDataBytes = Encoding.ASCII.GetBytes(ServiceData);
                Report.Initialized =  BitConverter.ToUInt32(RawTag, 0);
            }

            int NumberOfPackets = (ServiceDataBytes.Length + 228 - 1 )/ 228;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "NumberOfPackets:".PadRight(30)+ NumberOfPackets.ToString());
            for (int y = 0; y < NumberOfPackets; y++)
            {
                p = 0;
                MessageOut.CommandID = (UInt16)COMMAND_IDS.WRITE_SERVICE_DATA;
                Report.Index = y;
                Report.TotalPackets = NumberOfPackets;
                // Count is the offset of the next unsent byte, so the final chunk takes whatever
                // is left.
                if ((Count + 228) > ServiceDataBytes.Length) // the last packet might not be full
                {
                    Report.BytesThisPacket = ServiceDataBytes.Length - Count;
                }
                else
                {
                    Report.BytesThisPacket = 228;
                }

                Array.Copy(ServiceDataBytes, Count, Report.CharacterData, 0, Report.BytesThisPacket);

                // Report.CharacterData is reused across packets, and the Report carries
                // BytesThisPacket to say how many of its bytes belong to this chunk.
                Utilities.SetServiceDataIntoMessage(ref MessageOut, ref Report, ref p, DebugLog);



                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.Initialized:".PadRight(30) + Report.Initialized.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.Index:".PadRight(30) + Report.Index.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.TotalPackets:".PadRight(30) + Report.TotalPackets.ToString());
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PacketData.BytesThisPacket:".PadRight(30) + Report.BytesThisPacket.ToString());
                DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_3, "Service Data", ref Report.CharacterData, Report.BytesThisPacket);


                ret = SendCommand(ref MessageOut, ref MessageIn);
                if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
                {
                    return ErrorCodes.NO_ERROR;
                }

                if (ret != ErrorCodes.NO_ERROR)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Write Service Data: " + ret.ToString());
                    return ret;
                }
                p = 0;
                Count += Report.BytesThisPacket;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Copies the whole DATA_SIZE reply data area into ExtraConfigData. That array must already
        /// be at least DATA_SIZE long, or Array.Copy throws.
        /// </summary>
        public ErrorCodes GetExtraConfigurationData(ref byte[] ExtraConfigData)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Get Extra Config Data   ---------------");

            MessageOut.CommandID = (UInt16)COMMAND_IDS.GET_UI_STUFF;

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Get Extra Config Data Error: " + ret.ToString());
                return ret;
            }
            Array.Copy(MessageIn.Data, 0, ExtraConfigData, 0, sizeof(Byte) * Message.DATA_SIZE);
            DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_2, "Extra Config Data", ref ExtraConfigData,ExtraConfigData.Length);

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// ExtraConfigData is written into the message with DATA_SIZE as the length given to
        /// ByteArrayIntoMessage. Unknown or unsupported replies count as success.
        /// </summary>
        public ErrorCodes SetExtraConfigurationData(byte[] ExtraConfigData)
        {
            Message MessageIn = new Message(), MessageOut = new Message();
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "------------- Set Extra Config Data   ---------------");
            int p = 0;
            MessageOut.CommandID = (UInt16)COMMAND_IDS.SET_UI_STUFF;
            Utilities.ByteArrayIntoMessage(ExtraConfigData, Message.DATA_SIZE, ref MessageOut.Data, ref p);

            ErrorCodes ret = SendCommand(ref MessageOut, ref MessageIn);
            if (ret == ErrorCodes.UNSUPPORTED_CMD || ret == ErrorCodes.UNKNOWN_CMD)
            {
                return ErrorCodes.NO_ERROR;
            }

            if (ret != ErrorCodes.NO_ERROR)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Set Extra Config Data Error: " + ret.ToString());
                return ret;
            }
            DebugLog.WriteByteArrayToLog(LOG_LEVEL.LEVEL_2, "Extra Config Data", ref ExtraConfigData, ExtraConfigData.Length);
            return ErrorCodes.NO_ERROR;
        }
    }
}
