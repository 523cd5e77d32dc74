using System;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Static helpers that write device diagnostics to CSV files or ClosedXML workbooks. Cells are
    /// addressed by 1-based row and column. Methods that take "ref int row" treat it as a cursor
    /// pointing at the next free row, and leave it past whatever they wrote.
    /// </summary>
    public static class ExcelExport
    {
        /// <summary>
        /// This is an Excel number format for date cells only: month/day/year on a 12-hour clock
        /// with an AM/PM marker. The CSV exports format their dates in code instead.
        /// </summary>
        private const string DateFormatString = "MM/dd/yyyy hh:mm:ss AM/PM";

        /// <summary>
        /// Writes error totals, then the running log, to a CSV file. ErrorString is cleared on
        /// entry, so it is empty after success. On failure it holds the exception message, and the
        /// full exception goes to the debug log.
        /// </summary>
        public static ErrorCodes ExportErrorLogToCSV(DeviceErrorsClass DeviceErrors, DeviceRunningErrorLogFinalClass RunningErrorLog, DebugLog_Class DebugLog, DeviceStorage DeviceData, string Filename, ref string ErrorString)
        {
            ErrorString = "";
            try
            {
                // The StreamWriter constructor creates or overwrites the file, using UTF-8 without
                // a byte order mark. The using block flushes and closes it even on an exception,
                // so a failure part way leaves a partly written file behind.
                using (StreamWriter sw = new StreamWriter(Filename))
                {
                    sw.WriteLine("Error Totals:");
                    sw.WriteLine("Error Type,Current Total,Historic Total");

                    // The loop below still runs after this line is written. The message only adds
                    // a row; it does not stop the listing.
                    if (!DeviceErrors.AreErrorsPresent())
                    {
                        sw.WriteLine("No Errors Present");
                    }

                    foreach (DeviceErrorClass DErrorClass in DeviceErrors.ErrorList)
                    {
                        // Codes are compared by enum order, so the NO_ERROR entry and anything
                        // ordered before it are never listed.
                        if (DErrorClass.DeviceErrorCode > DEVICE_ERROR_CODES.NO_ERROR)
                        {
                            sw.WriteLine(DErrorClass.ErrorString + "," + DErrorClass.CurrentTotal.ToString() + "," + DErrorClass.HistoricTotal);
                        }
                    }

                    sw.WriteLine("");
                    sw.WriteLine("Running Error Log:");
                    sw.WriteLine("#,Event,Occurred,Cleared");

                    int Cnt = 1;
                    foreach (DeviceRunningErrorLogItemFinalClass Item in RunningErrorLog.ErrorLogList)
                    {
                        // A cleared entry gets four fields. An uncleared one gets three, so its
                        // Cleared column stays empty.
                        if (Item.IsCleared)
                        {
                            sw.WriteLine(Cnt.ToString() + "," + DeviceData.DeviceErrors.GetErrorString(Item.ErrorType) + "," + Item.Occurred.ToString(@"M/d/yyy HH:mm:ss") + "," + Item.Cleared.ToString(@"M/d/yyy HH:mm:ss"));
                        }
                        else
                        {
                            sw.WriteLine(Cnt.ToString() + "," + DeviceData.DeviceErrors.GetErrorString(Item.ErrorType) + "," + Item.Occurred.ToString(@"M/d/yyy HH:mm:ss"));
                        }
                        Cnt += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // The debug log gets the full exception with its stack trace. The caller only sees
                // the message.
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Error Log To CSV File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Writes one CSV row per PST event, numbered from 1 in list order. Like the other CSV
        /// exports, it overwrites the file and leaves it partly written if it fails.
        /// </summary>
        public static ErrorCodes ExportPSTToCSV(PSTLogClass PSTLog, DebugLog_Class DebugLog, DeviceStorage DeviceData, string Filename, ref string ErrorString)
        {
            ErrorString = "";
            try
            {
                using (StreamWriter sw = new StreamWriter(Filename))
                {
                    sw.WriteLine("PST Log");
                    sw.WriteLine("Event,Status,Trigger,Max Output,Travel,Occurred");

                    int Cnt = 1;
                    foreach (PSTEventClass PSTEvent in PSTLog.PSTEventList)
                    {
                        sw.WriteLine(Cnt.ToString() + "," + PSTEvent.GetStatusString()+ "," + PSTEvent.GetTriggerString() + "," + PSTEvent.TimeElapsed.Value.ToString()+ "," + PSTEvent.Target.Value.GetDouble()+ "," + PSTEvent.Occurred.ToString(@"M/d/yyy HH:mm:ss"));
                        Cnt += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing PST To CSV File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }


        /// <summary>
        /// Appends the error totals and the running log to a sheet owned by the caller, starting at
        /// row. On return, row points at the first free row after the last log entry. If this fails
        /// part way, row stays wherever writing stopped, and the caller only gets the error code.
        /// </summary>
        public static ErrorCodes ExportErrorLogToExcel(IXLWorksheet ErrorLogSheet, ref int row, DeviceErrorsClass DeviceErrors, DeviceRunningErrorLogFinalClass RunningErrorLog, DebugLog_Class DebugLog, DeviceStorage DeviceData)
        {
            try
            {
                // Headers.
                ErrorLogSheet.Cell(row, 1).Value = "Error Type"; ;
                ErrorLogSheet.Cell(row, 2).Value = "Current Total";
                ErrorLogSheet.Cell(row, 3).Value = "Historic Total";

                // Bold text and a thick bottom border mark the three totals headers.
                IXLRange headerRange = ErrorLogSheet.Range(row, 1, row, 3);
                headerRange.Style.Font.Bold = true;
                headerRange.Style.Border.BottomBorder = XLBorderStyleValues.Thick;

                // The data starts on the row right after the header.
                row += 1;
                foreach (DeviceErrorClass DErrorClass in DeviceErrors.ErrorList)
                {
                    if (DErrorClass.DeviceErrorCode > DEVICE_ERROR_CODES.NO_ERROR)
                    {
                        // The Excel totals leave out entries whose text is "Reserved" or
                        // "Bumpless". The CSV export lists every code above NO_ERROR.
                        if (DErrorClass.ErrorString != "Reserved")
                        {
                            if (DErrorClass.ErrorString != "Bumpless")
                            {
                                ErrorLogSheet.Cell(row, 1).Value = DErrorClass.ErrorString;
                                ErrorLogSheet.Cell(row, 2).Value = DErrorClass.CurrentTotal;
                                ErrorLogSheet.Cell(row, 3).Value = DErrorClass.HistoricTotal;
                                row += 1;
                            }
                        }
                    }
                }

                row += 1;
                ErrorLogSheet.Cell(row, 1).Value = "Number of Events";

                ErrorLogSheet.Cell(row, 2).Value = DeviceData.RunningErrorLogRaw.ErrorLogList.Count;

                // Three steps leave two blank rows between the event count and the log header.
                row += 1;
                row += 1;
                row += 1;


                ErrorLogSheet.Cell(row, 1).Value = "#";
                ErrorLogSheet.Cell(row, 2).Value = "Event";
                ErrorLogSheet.Cell(row, 3).Value = "Occurred";
                ErrorLogSheet.Cell(row, 4).Value = "Cleared";
                // The log header spans four columns, one more than the totals table above it.
                IXLRange LogHeaderRange = ErrorLogSheet.Range(row, 1, row, 4);
                LogHeaderRange.Style.Font.Bold = true;
                LogHeaderRange.Style.Border.BottomBorder = XLBorderStyleValues.Thick;

                // Log entries start on the row directly under the header.
                row += 1;

                int Cnt = 0;
                foreach (DeviceRunningErrorLogItemFinalClass LogItem in RunningErrorLog.ErrorLogList)
                {
                    ErrorLogSheet.Cell(row, 1).Value = Cnt;
                    ErrorLogSheet.Cell(row, 2).Value = DeviceData.DeviceErrors.GetErrorString(LogItem.ErrorType);
                    ErrorLogSheet.Cell(row, 3).Value = LogItem.Occurred;
                    ErrorLogSheet.Cell(row, 3).Style.DateFormat.SetFormat(DateFormatString);

                    // Only cleared entries get a value in column 4. The date format below is still
                    // applied, so uncleared rows keep an empty, date-formatted cell.
                    if (LogItem.IsCleared)
                    {
                        ErrorLogSheet.Cell(row, 4).Value = LogItem.Cleared;
                    }
                    ErrorLogSheet.Cell(row, 4).Style.DateFormat.SetFormat(DateFormatString);
                    Cnt += 1;
                    row += 1;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Error Log To File" + "\r\n" + ex.ToString());
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Builds a new single-sheet workbook in memory. Nothing reaches disk until SaveAs, so a
        /// failure before that leaves no file.
        /// </summary>
        public static ErrorCodes ExportPSTToExcel(PSTLogClass PSTLog, DebugLog_Class DebugLog, DeviceStorage DeviceData, string Filename, ref string ErrorString)
        {
            ErrorString = "";
            try
            {
                // Source: https://github.com/ClosedXML/ClosedXML/wiki/Basic-Table
                var workbook = new XLWorkbook();
                var worksheet = workbook.Worksheets.Add("PST Log");

                worksheet.Cell(1, 1).Value = "PST Event";
                worksheet.Cell(1, 2).Value = "Status";
                worksheet.Cell(1, 3).Value = "Trigger";
                worksheet.Cell(1, 4).Value = "Time Elapsed";
                worksheet.Cell(1, 5).Value = "Target";
                worksheet.Cell(1, 6).Value = "Occurred";


                // This range covers exactly the six headers written in row 1.
                IXLRange headerRange = worksheet.Range("A1:F1");
                headerRange.Style.Font.Bold = true;
                headerRange.Style.Border.BottomBorder = XLBorderStyleValues.Thick;


                int row = 2;
                int Counter = 0;
                // The count is taken once before the loop, because the descending numbers are
                // derived from it.
                int NumEvents = PSTLog.PSTEventList.Count;
                foreach (PSTEventClass PSTEvent in PSTLog.PSTEventList)
                {
                    // Events are numbered downward, so the first one listed gets the total count.
                    // With three events the column reads 3, 2, 1. The CSV export numbers the same
                    // list upward from 1. An empty list leaves just the header row.
                    worksheet.Cell(GetExcelA1Reference(row, 1)).Value = NumEvents - Counter;
                    worksheet.Cell(GetExcelA1Reference(row, 2)).Value = PSTEvent.GetStatusString();
                    worksheet.Cell(GetExcelA1Reference(row, 3)).Value = PSTEvent.GetTriggerString();
                    worksheet.Cell(GetExcelA1Reference(row, 4)).Value = PSTEvent.TimeElapsed.Value.GetDouble();
                    worksheet.Cell(GetExcelA1Reference(row, 5)).Value = PSTEvent.Target.Value.GetDouble();
                    worksheet.Cell(GetExcelA1Reference(row, 6)).Value = PSTEvent.Occurred;
                    row += 1;
                    Counter += 1;
                }

                // Column sizing must follow the data writes, or widths would fit only the headers.
                worksheet.Columns().AdjustToContents();

                workbook.SaveAs(Filename);
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing PST To File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Appends the PST table to a shared sheet after two blank rows and advances row past it.
        /// Any exception is discarded, so the caller gets no signal, and row holds however far the
        /// writing got.
        /// </summary>
        public static void ExportPSTToExistingExcelSheet(IXLWorksheet PSTLogSheet,ref int row, PSTLogClass PSTLog, DeviceStorage DeviceData)
        {
            
            // Two steps leave one blank row between the previous section and this table's header.
            row += 1;
            row += 1;

            try
            {
                // Source: https://github.com/ClosedXML/ClosedXML/wiki/Basic-Table
                PSTLogSheet.Cell(row, 1).Value = "PST Event";
                PSTLogSheet.Cell(row, 2).Value = "Status";
                PSTLogSheet.Cell(row, 3).Value = "Trigger";
                PSTLogSheet.Cell(row, 4).Value = "Time Elapsed";
                PSTLogSheet.Cell(row, 5).Value = "Target";
                PSTLogSheet.Cell(row, 6).Value = "Occurred";


                IXLRange headerRange = PSTLogSheet.Range(row, 1, row, 6);
                headerRange.Style.Font.Bold = true;
                headerRange.Style.Border.BottomBorder = XLBorderStyleValues.Thick;


                // The events start on the row directly below the header.
                row += 1;
                int Counter = 0;
                int NumEvents = PSTLog.PSTEventList.Count;
                foreach (PSTEventClass PSTEvent in PSTLog.PSTEventList)
                {
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 1)).Value = NumEvents - Counter;
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 2)).Value = PSTEvent.GetStatusString();
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 3)).Value = PSTEvent.GetTriggerString();
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 4)).Value = PSTEvent.TimeElapsed.Value.GetDouble();
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 5)).Value = PSTEvent.Target.Value.GetDouble();
                    PSTLogSheet.Cell(GetExcelA1Reference(row, 6)).Value = PSTEvent.Occurred;
                    row += 1;
                    Counter += 1;
                }

                // These widths and alignments apply to whole columns. They also restyle cells that
                // earlier sections wrote in columns 5 and 6 of the same sheet.
                PSTLogSheet.Columns(5, 5).Width = 30;
                PSTLogSheet.Columns(5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                PSTLogSheet.Columns(5, 5).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                PSTLogSheet.Columns(5, 5).Style.Alignment.Indent = 1;

                PSTLogSheet.Columns(6, 6).Width = 30;
                PSTLogSheet.Columns(6, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                PSTLogSheet.Columns(6, 6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                PSTLogSheet.Columns(6, 6).Style.Alignment.Indent = 1;

            }
            catch
            {
                // eat it
            }
        }

        /// <summary>
        /// Writes a metadata block and then the sampled curves. Only NumPoints or AO's length,
        /// whichever is smaller, bounds the samples.
        /// </summary>
        public static ErrorCodes ExportTrendToCSV(TrendDataClass Trend, DebugLog_Class DebugLog, string Filename, ref string ErrorString)
        {
            ErrorString = "";
            try
            {
                using (StreamWriter sw = new StreamWriter(Filename))
                {
                    sw.WriteLine("Trend Data");
                    sw.WriteLine("Event,Status,Trigger,Max Output,Travel,Occurred");
                    sw.WriteLine("Name," + Trend.TrendName);
                    sw.WriteLine("Record Date," + Trend.RecordDate.ToString());
                    // RecordTime and SampleRate are written with two decimals. For example, a rate
                    // of 2.5 shows as "2.50".
                    sw.WriteLine("Length," + Trend.RecordTime.ToString("0.00") + ",seconds");
                    sw.WriteLine("Sample Rate," + (Trend.SampleRate * 1000.0).ToString("0.00") + ",ms");
                    // The declared point count is written as is, even when the arrays hold fewer
                    // samples.
                    sw.WriteLine("Number of Points," + Trend.NumPoints.ToString());
                    sw.WriteLine("");
                    sw.WriteLine("Time (ms),Control Signal,Feedback,Actuator Output");

                    // Only every second sample is written, so the CSV has about half the rows of
                    // the Excel export. The time column still uses the true index, so with a 10 ms
                    // rate the rows read 0, 20, 40 ms. The bound uses AO's length only, so CS and
                    // FB must hold at least as many entries. If they don't, the
                    // IndexOutOfRangeException is caught and reported as a write error.
                    for (int i = 0; i < Math.Min(Trend.NumPoints, Trend.AO.Length ); i += 2)
                    {
                        sw.WriteLine((i * Trend.SampleRate * 1000.0).ToString("0.00") + "," + Trend.CS[i].ToString("0.00") + "," + Trend.FB[i].ToString("0.00") + "," + Trend.AO[i].ToString("0.00"));
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Trend To CSV File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Every WriteOneParameter overload puts the name in column A and the value in column B,
        /// and some put units in column C. Each one then moves row down by exactly one. The
        /// overload is picked at compile time from the argument's declared type, so a value already
        /// turned into a string lands as text.
        /// </summary>
        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, string Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            
            row += 1;
        }

        /// <summary>
        /// The stored number goes in column B and the units text in column C.
        /// </summary>
        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, LimitedDoubleClass Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            const int UnitCellNum = 3;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data.Value.GetDouble();
            Sheet.Cell(row, UnitCellNum).Value = Data.Units;
            
            row += 1;
        }

        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, LimitedIntegerClass Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            const int UnitCellNum = 3;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data.Value;
            Sheet.Cell(row, UnitCellNum).Value = Data.Units;
            row += 1;
        }

        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, ScaledIntClass Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data.GetDouble();
            row += 1;
        }
        
        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, int Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            row += 1;
        }

        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, uint Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            row += 1;
        }

        /// <summary>
        /// The value goes in as a real date cell, then gets the shared display format.
        /// </summary>
        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, DateTime Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            Sheet.Cell(row, DataCellNum).Style.DateFormat.SetFormat(DateFormatString);
            row += 1;
        }

        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, bool Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            row += 1;
        }

        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, double Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data;
            row += 1;
        }

        /// <summary>
        /// The enum is written as its name. A value with no matching named member comes out as its
        /// number.
        /// </summary>
        public static void WriteOneParameter(IXLWorksheet Sheet, ref int row, string ParameterName, Enum Data)
        {
            const int ObjectCellNum = 1;
            const int DataCellNum = 2;
            Sheet.Cell(row, ObjectCellNum).Value = ParameterName;
            Sheet.Cell(row, DataCellNum).Value = Data.ToString();
            row += 1;
        }

        /// <summary>
        /// Each WriteHeader overload writes plain, unstyled text into consecutive columns from A,
        /// then advances row by one.
        /// </summary>
        public static void WriteHeader(IXLWorksheet Sheet, ref int row,  string H1)
        {
            const int Col1Num = 1;
            Sheet.Cell(row, Col1Num).Value = H1; row +=1;
        }

        public static void WriteHeader(IXLWorksheet Sheet,  ref int row, string H1, string H2)
        {
            const int Col1Num = 1;
            const int Col2Num = 2;
            Sheet.Cell(row, Col1Num).Value = H1;
            Sheet.Cell(row, Col2Num).Value = H2; row += 1;
        }

        public static void WriteHeader( IXLWorksheet Sheet, ref int row, string H1, string H2, string H3)
        {
            const int Col1Num = 1;
            const int Col2Num = 2;
            const int Col3Num = 3;
            Sheet.Cell(row, Col1Num).Value = H1;
            Sheet.Cell(row, Col2Num).Value = H2;
            Sheet.Cell(row, Col3Num).Value = H3; row += 1;
        }

        public static void WriteHeader(IXLWorksheet Sheet,  ref int row,string H1, string H2, string H3, string H4)
        {
            const int Col1Num = 1;
            const int Col2Num = 2;
            const int Col3Num = 3;
            const int Col4Num = 4;
            Sheet.Cell(row, Col1Num).Value = H1;
            Sheet.Cell(row, Col2Num).Value = H2;
            Sheet.Cell(row, Col3Num).Value = H3;
            Sheet.Cell(row, Col4Num).Value = H4; row += 1;
        }

        public static void WriteHeader(IXLWorksheet Sheet,  ref int row, string H1, string H2, string H3, string H4, string H5)
        {
            const int Col1Num = 1;
            const int Col2Num = 2;
            const int Col3Num = 3;
            const int Col4Num = 4;
            const int Col5Num = 5;
            Sheet.Cell(row, Col1Num).Value = H1;
            Sheet.Cell(row, Col2Num).Value = H2;
            Sheet.Cell(row, Col3Num).Value = H3;
            Sheet.Cell(row, Col4Num).Value = H4;
            Sheet.Cell(row, Col5Num).Value = H5; row += 1;
        }

        /// <summary>
        /// Writes calibration and configuration values to a new "Device Data" sheet. Row 1 is left
        /// blank, and the row += 1 steps leave a blank line between groups. There is no ErrorString
        /// parameter, so a failure is reported only through the return code and the debug log.
        /// </summary>
        public static ErrorCodes ExportCalAndConfigDataToExcel(DeviceStorage DeviceData, DebugLog_Class DebugLog, string Filename, string GUIVersion)
        {
            int row = 0;
            try
            {
                // Source: https://github.com/ClosedXML/ClosedXML/wiki/Basic-Table
                var workbook = new XLWorkbook();
                var DeviceDataSheet = workbook.Worksheets.Add("Device Data");

                // Starting at row 2 leaves the first row of the sheet blank.
                row = 2;
                // The timestamp is formatted with the current culture and stored as text. It is
                // not a date cell like the ones the DateTime overload writes.
                WriteOneParameter(DeviceDataSheet, ref row, "Calibration And Configuration Report Recorded", System.DateTime.Now.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "X3 GUI", GUIVersion);
                WriteOneParameter(DeviceDataSheet, ref row, "X3 Version", DeviceData.X3_Software_Version);
                WriteOneParameter(DeviceDataSheet, ref row, "X3 Display Version", DeviceData.Display_Software_Version);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Primary Position Low", DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Primary Position High", DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Primary Cylinder End Low", DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Primary Cylinder End High", DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Redundant Position Low", DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Redundant Position High", DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Redundant Cylinder End Low", DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Stroke Limit Redundant Cylinder End High", DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Analog Input Signal Low", DeviceData.CalAndConfig.AnalogInput.SignalLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Analog Input Signal High", DeviceData.CalAndConfig.AnalogInput.SignalHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Analog Input Current Input", DeviceData.CalAndConfig.AnalogInput.CurrentCSInput);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Factory Cal Transmitter Low", DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Factory Cal Transmitter High", DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh);

                WriteOneParameter(DeviceDataSheet, ref row, "Control Signal", DeviceData.CalAndConfig.ControlSignal);
                WriteOneParameter(DeviceDataSheet, ref row, "Power Up Mode", DeviceData.CalAndConfig.PowerUpMode);
                WriteOneParameter(DeviceDataSheet, ref row, "ESD Trip Signal", DeviceData.CalAndConfig.ESDTripSignal);

                WriteOneParameter(DeviceDataSheet, ref row, "Loss Of Control Signal", DeviceData.CalAndConfig.Failsafe);
                WriteOneParameter(DeviceDataSheet, ref row, "Loss Of Control Value", DeviceData.CalAndConfig.LossOfControlValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Bumpless Transfer", DeviceData.CalAndConfig.BumplessTransfer);
                WriteOneParameter(DeviceDataSheet, ref row, "Bumpless Transfer Value", DeviceData.CalAndConfig.BumplessTransferValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Minimum Modulating", DeviceData.CalAndConfig.MinimumModulating);
                WriteOneParameter(DeviceDataSheet, ref row, "Minimum Modulating Value", DeviceData.CalAndConfig.MinimumModulatingValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Solinoid Seat", DeviceData.CalAndConfig.SolinoidSeat);
                WriteOneParameter(DeviceDataSheet, ref row, "Cal Stroke", DeviceData.CalAndConfig.CalStroke);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "ContactBoard", DeviceData.CalAndConfig.ContactBoard);
                WriteOneParameter(DeviceDataSheet, ref row, "FieldBUSCard", DeviceData.CalAndConfig.FieldBUSCard);
                WriteOneParameter(DeviceDataSheet, ref row, "BoosterPump", DeviceData.CalAndConfig.BoosterPump);
                WriteOneParameter(DeviceDataSheet, ref row, "PST Available", DeviceData.CalAndConfig.PSTAvailable);
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator", DeviceData.CalAndConfig.Accumulator);
                WriteOneParameter(DeviceDataSheet, ref row, "Position Transmitter Endpoint Limit Low", DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low);
                WriteOneParameter(DeviceDataSheet, ref row, "Position Transmitter Endpoint Limit High", DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High);
                WriteOneParameter(DeviceDataSheet, ref row, "Gain", DeviceData.CalAndConfig.Gain);
                WriteOneParameter(DeviceDataSheet, ref row, "ControlDeadband", DeviceData.CalAndConfig.ControlDeadband);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Max Down Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Max Up Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Max Manual Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Speed Break Point", DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Two Speed", DeviceData.CalAndConfig.TwoSpeed);

                // Drives
                WriteOneParameter(DeviceDataSheet, ref row, "Booster Pump Turn Off Point", DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Booster Pump Turn On Point", DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Recharge Pressure", DeviceData.CalAndConfig.ConfigDrives.RechargePressure);
                WriteOneParameter(DeviceDataSheet, ref row, "Fail Direction", DeviceData.CalAndConfig.ConfigDrives.FailDirection);
                WriteOneParameter(DeviceDataSheet, ref row, "Stall Time For 0.1 Percent of Stroke", DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke);
                WriteOneParameter(DeviceDataSheet, ref row, "Surge Breakpoint", DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Surge Off Point", DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint);


                WriteOneParameter(DeviceDataSheet, ref row, "Fail Direction", DeviceData.CalAndConfig.ConfigDrives.FailDirection);
                WriteOneParameter(DeviceDataSheet, ref row, "Power Fail", DeviceData.CalAndConfig.ConfigDrives.PowerFail);



                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Relay1Value", DeviceData.CalAndConfig.RelayControl.Relay1Value);
                WriteOneParameter(DeviceDataSheet, ref row, "Relay2Value", DeviceData.CalAndConfig.RelayControl.Relay2Value);
                WriteOneParameter(DeviceDataSheet, ref row, "Relay3Value", DeviceData.CalAndConfig.RelayControl.Relay3Value);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator Recharge Time Out", DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut);
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator Warning Pressure", DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure);
                WriteOneParameter(DeviceDataSheet, ref row, "Delta Pressure Output Alarm", DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm);
                WriteOneParameter(DeviceDataSheet, ref row, "Delta Pressure Output Warning", DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning);
                WriteOneParameter(DeviceDataSheet, ref row, "Stall Time For 1 Percent Calibrated Travel", DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Feedback Deviation", DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation);



                row += 1;


                // Auto-fit runs last, so the widths cover every parameter written above.
                DeviceDataSheet.Columns().AdjustToContents();

                workbook.SaveAs(Filename);
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Cal and Config To File" + "\r\n" + ex.ToString());
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Builds the full service report on one sheet in a fixed order. The device parameters come
        /// first, then column styles, then the appended error log and PST sections, all sharing one
        /// row cursor. The file is written only by the final SaveAs.
        /// </summary>
        public static ErrorCodes ExportServiceDataToExcel(DeviceStorage DeviceData, string ServiceDataText, DebugLog_Class DebugLog, string Filename, ref string ErrorString, string GUIVersion)
        {
            int row = 0;
            try
            {
                // Source: https://github.com/ClosedXML/ClosedXML/wiki/Basic-Table
                var workbook = new XLWorkbook();
                var DeviceDataSheet = workbook.Worksheets.Add("Device Data");

                // Col 1 is Object
                // Col 2 is Data

                row = 2;
                WriteOneParameter(DeviceDataSheet, ref row, "Tag", DeviceData.Tag_ID);
                WriteOneParameter(DeviceDataSheet, ref row, "Model ID", DeviceData.Model_ID);
                WriteOneParameter(DeviceDataSheet, ref row, "Serial Number", DeviceData.Friendly_Name);

                row += 1;
                // Stored as text in current-culture format, the same way as the calibration report
                // timestamp.
                WriteOneParameter(DeviceDataSheet, ref row, "Report Recorded", System.DateTime.Now.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "X3 GUI", GUIVersion);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "CPU Software Version", DeviceData.X3_Software_Version);
                WriteOneParameter(DeviceDataSheet, ref row, "Display Software Version", DeviceData.Display_Software_Version);
                WriteOneParameter(DeviceDataSheet, ref row, "Commission Date", DeviceData.Commission_Date);
                WriteOneParameter(DeviceDataSheet, ref row, "X3 Clock", DeviceData.RTC);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Control Signal", DeviceData.ControlCommand);

                // If both flags are set, "HIGH" wins because it is checked last. Otherwise the
                // value is formatted with two decimals and group separators from the current
                // culture, for example 1234.5 becomes "1,234.50" under en-US. Either way the cell
                // holds text, not a number.
                string TempDataString = DeviceData.ActuatorPosition.ScaledVal.ToString("N2");
                if (DeviceData.ActuatorPosition.LowerThanLow)
                {
                    TempDataString = "LOW";
                }
                if (DeviceData.ActuatorPosition.HigherThanHigh)
                {
                    TempDataString = "HIGH";
                }
                WriteOneParameter(DeviceDataSheet, ref row, "ActuatorPosition", TempDataString);


                WriteOneParameter(DeviceDataSheet, ref row, "Deviation", DeviceData.Deviation);
                // The fraction is scaled to a percentage and written as text. For example, 0.4567
                // becomes "45.67".
                WriteOneParameter(DeviceDataSheet, ref row, "Position Transmitter", (DeviceData.PositionTransmitterWithReverse*100).ToString("F2"));
                WriteOneParameter(DeviceDataSheet, ref row, "Delta Pressure", DeviceData.PressureImpOrMetric(DeviceData.DeltaPressure));
                WriteOneParameter(DeviceDataSheet, ref row, "Actuator Output", DeviceData.ActuatorOutput);
                
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator Pressure", DeviceData.AccumulatorPressure);

                WriteOneParameter(DeviceDataSheet, ref row, "Warning", DeviceData.Warning.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "Alarm", DeviceData.Alarm.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "Last PST Status", DeviceData.LastPSTStatus.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "Last Error", DeviceData.LastError.ToString());
                WriteOneParameter(DeviceDataSheet, ref row, "Feedback Type", DeviceData.FeedbackType.ToString());

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Odometer Motor Starts", DeviceData.OdometerMotorStarts);
                WriteOneParameter(DeviceDataSheet, ref row, "Odometer Actuator Strokes", DeviceData.OdometerActuatorStrokes);
                WriteOneParameter(DeviceDataSheet, ref row, "Odometer Booster Starts", DeviceData.OdometerBoosterStarts);
                WriteOneParameter(DeviceDataSheet, ref row, "Odometer Accumulator Starts", DeviceData.OdometerAccumulatorStarts);
                WriteOneParameter(DeviceDataSheet, ref row, "Odometer Auto Time", DeviceData.OdometerAutoTime);

                WriteOneParameter(DeviceDataSheet, ref row, "Historic Motor Starts", DeviceData.OdometerMotorStartsHistoric);
                WriteOneParameter(DeviceDataSheet, ref row, "Historic Actuator Strokes", DeviceData.OdometerActuatorStrokesHistoric);
                WriteOneParameter(DeviceDataSheet, ref row, "Historic Booster Starts", DeviceData.OdometerBoosterStartsHistoric);
                WriteOneParameter(DeviceDataSheet, ref row, "Historic Accumulator Starts", DeviceData.OdometerAccumulatorStartsHistoric);
                WriteOneParameter(DeviceDataSheet, ref row, "Historic AutoTime", DeviceData.OdometerAutoTimeHistoric);

                WriteOneParameter(DeviceDataSheet, ref row, "Current Odometer 3 Month Avg", DeviceData.Odometer3MonthAvg);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Primary Position Low", DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Primary Position High", DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Primary Cylinder End Low", DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Primary Cylinder End High", DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Position Low", DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Position High", DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Cylinder End Low", DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Cylinder End High", DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Signal Low", DeviceData.CalAndConfig.AnalogInput.SignalLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Signal High", DeviceData.CalAndConfig.AnalogInput.SignalHigh);
                WriteOneParameter(DeviceDataSheet, ref row, "Current Signal", DeviceData.CalAndConfig.AnalogInput.CurrentCSInput);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Transmitter Low", DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow);
                WriteOneParameter(DeviceDataSheet, ref row, "Transmitter High", DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh);

                WriteOneParameter(DeviceDataSheet, ref row, "Control Signal", DeviceData.CalAndConfig.ControlSignal);
                WriteOneParameter(DeviceDataSheet, ref row, "Power Up Mode", DeviceData.CalAndConfig.PowerUpMode);

                WriteOneParameter(DeviceDataSheet, ref row, "Loss Of Control Signal", DeviceData.CalAndConfig.LossOfControlValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Bumpless Transfer", DeviceData.CalAndConfig.BumplessTransfer);
                WriteOneParameter(DeviceDataSheet, ref row, "Minimum Modulating", DeviceData.CalAndConfig.MinimumModulating);
                WriteOneParameter(DeviceDataSheet, ref row, "Minimum Modulating Value", DeviceData.CalAndConfig.MinimumModulatingValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Solinoid Seat", DeviceData.CalAndConfig.SolinoidSeat);
                WriteOneParameter(DeviceDataSheet, ref row, "Cal Stroke", DeviceData.CalAndConfig.CalStroke);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "ContactBoard", DeviceData.CalAndConfig.ContactBoard);
                WriteOneParameter(DeviceDataSheet, ref row, "FieldBUSCard", DeviceData.CalAndConfig.FieldBUSCard);
                WriteOneParameter(DeviceDataSheet, ref row, "BoosterPump", DeviceData.CalAndConfig.BoosterPump);
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator", DeviceData.CalAndConfig.Accumulator);
                WriteOneParameter(DeviceDataSheet, ref row, "Gain", DeviceData.CalAndConfig.Gain);
                WriteOneParameter(DeviceDataSheet, ref row, "Deadband", DeviceData.CalAndConfig.ControlDeadband);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Max Down Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Max Up Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Max Manual Speed", DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed);
                WriteOneParameter(DeviceDataSheet, ref row, "Speed Break Point", DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint);


                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Two Speed", DeviceData.CalAndConfig.TwoSpeed);

                // Drives
                WriteOneParameter(DeviceDataSheet, ref row, "Booster Pump Turn Off Point", DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Booster Pump Turn On Point", DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Recharge Pressure", DeviceData.CalAndConfig.ConfigDrives.RechargePressure);
                WriteOneParameter(DeviceDataSheet, ref row, "Fail Direction", DeviceData.CalAndConfig.ConfigDrives.FailDirection);
                WriteOneParameter(DeviceDataSheet, ref row, "Stall Time", DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke);
                WriteOneParameter(DeviceDataSheet, ref row, "Surge Breakpoint", DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Surge Off Point", DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint);


                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Relay1Value", DeviceData.CalAndConfig.RelayControl.Relay1Value);
                WriteOneParameter(DeviceDataSheet, ref row, "Relay2Value", DeviceData.CalAndConfig.RelayControl.Relay2Value);
                WriteOneParameter(DeviceDataSheet, ref row, "Relay3Value", DeviceData.CalAndConfig.RelayControl.Relay3Value);

                row += 1;
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator Recharge Time Out", DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut);
                WriteOneParameter(DeviceDataSheet, ref row, "Accumulator Warning Pressure", DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure);
                WriteOneParameter(DeviceDataSheet, ref row, "Delta Pressure Output Alarm", DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm);
                WriteOneParameter(DeviceDataSheet, ref row, "Delta Pressure Output Warning", DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning);
                WriteOneParameter(DeviceDataSheet, ref row, "Redundant Feedback Deviation", DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation);


                row += 1;

                WriteOneParameter(DeviceDataSheet, ref row, "Trigger - PST", DeviceData.PSTSettings.PstTrigger);
                WriteOneParameter(DeviceDataSheet, ref row, "Auto Schedule Value - PST", DeviceData.PSTSettings.AutoScheduleValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Increment - PST", DeviceData.PSTSettings.IncrementYesNo);
                WriteOneParameter(DeviceDataSheet, ref row, "Increment Value - PST", DeviceData.PSTSettings.IncrementValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Signal Deviation Value - PST", DeviceData.PSTSettings.SignalDeviationValue);
                WriteOneParameter(DeviceDataSheet, ref row, "Time - PST", DeviceData.PSTSettings.Time);
                WriteOneParameter(DeviceDataSheet, ref row, "Off Point - PST", DeviceData.PSTSettings.OffPoint);
                WriteOneParameter(DeviceDataSheet, ref row, "Target - PST", DeviceData.PSTSettings.Target);
                WriteOneParameter(DeviceDataSheet, ref row, "Max Target - PST", DeviceData.PSTSettings.MaxTarget);

                row += 1;
                // All of the service text goes into a single cell in column B.
                WriteOneParameter(DeviceDataSheet, ref row, "Service Log Data", ServiceDataText); 
                row += 1;
                row += 1;

                // Column styles apply to the whole column, including the rows that the error log
                // and PST sections add below. The PST section then sets columns 5 and 6 again.
                DeviceDataSheet.Columns(1, 1).Width = 30;
                DeviceDataSheet.Columns(1, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                DeviceDataSheet.Columns(1, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;

                DeviceDataSheet.Columns(2, 2).Width = 30;
                DeviceDataSheet.Columns(2, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                DeviceDataSheet.Columns(2, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                DeviceDataSheet.Columns(2, 2).Style.Alignment.Indent = 1;

                DeviceDataSheet.Columns(3, 3).Width = 30;
                DeviceDataSheet.Columns(3, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                DeviceDataSheet.Columns(3, 3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                DeviceDataSheet.Columns(3, 3).Style.Alignment.Indent = 1;

                DeviceDataSheet.Columns(4, 4).Width = 30;
                DeviceDataSheet.Columns(4, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                DeviceDataSheet.Columns(4, 4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                DeviceDataSheet.Columns(4, 4).Style.Alignment.Indent = 1;


                // The error log must come before the PST table because both advance the same row
                // cursor. The error log's return code is not checked, so the workbook is still
                // saved if that section fails.
                ExportErrorLogToExcel(DeviceDataSheet, ref row, DeviceData.DeviceErrors, DeviceData.RunningErrorLogFinal, DebugLog, DeviceData);
                ExportPSTToExistingExcelSheet(DeviceDataSheet, ref row,DeviceData.PSTLog, DeviceData);

                workbook.SaveAs(Filename);
                
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Trend To File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Looks up the first entry with the given code. It writes the current total at Col and the
        /// historic total two columns to the right, skipping one column between them. If the code
        /// is not in the list, nothing is written.
        /// </summary>
        private static void PlaceOneError(IXLWorksheet Sheet, DeviceStorage DeviceData,DEVICE_ERROR_CODES EC, int Row, int Col)
        {
            DeviceErrorClass DDevice = DeviceData.DeviceErrors.ErrorList.Find(c => c.DeviceErrorCode == EC);
            if (DDevice != null)
            {
                Sheet.Cell(GetExcelA1Reference(Row, Col)).Value = DDevice.CurrentTotal;
                Sheet.Cell(GetExcelA1Reference(Row, Col+2)).Value = DDevice.HistoricTotal;
            }
        }

        /// <summary>
        /// Writes trend metadata at the top, starting from row 1, then a header row and one row per
        /// sample.
        /// </summary>
        public static ErrorCodes ExportTrendToExcel(TrendDataClass Trend, DebugLog_Class DebugLog, string Filename, ref string ErrorString)
        {
            int i;
            int row = 1;
            ErrorString = "";
            try
            {
                // Source: https://github.com/ClosedXML/ClosedXML/wiki/Basic-Table
                var workbook = new XLWorkbook();
                var worksheet = workbook.Worksheets.Add("Trend Data");


                // NUL characters are stripped because they cannot be stored in the workbook's XML.
                // The CSV trend export writes the name as it is.
                WriteOneParameter(worksheet, ref row, "Name", Trend.TrendName.Replace("\0", string.Empty));
                WriteOneParameter(worksheet, ref row, "Record Date", Trend.RecordDate);
                // Written as numbers, so the units live in the label text rather than in column C.
                WriteOneParameter(worksheet, ref row, "Length (seconds)", Trend.RecordTime);
                WriteOneParameter(worksheet, ref row, "Sample Rate (ms)", Trend.SampleRate * 1000.0);
                WriteOneParameter(worksheet, ref row, "Number of Points", Trend.NumPoints);

                // One blank row separates the metadata from the sample table.
                row += 1;
                worksheet.Cell(GetExcelA1Reference(row, 1)).Value = "Time (ms)";
                // The embedded line break splits the header over two lines inside the cell.
                worksheet.Cell(GetExcelA1Reference(row, 2)).Value = "Control\r\nSignal";
                worksheet.Cell(GetExcelA1Reference(row, 3)).Value = "Feedback";
                worksheet.Cell(GetExcelA1Reference(row, 4)).Value = "Hydraulic\r\nOutput";

                IXLRange headerRange = worksheet.Range("A" + row.ToString() + ":F"  + row.ToString());
                headerRange.Style.Font.Bold = true;
                headerRange.Style.Border.BottomBorder = XLBorderStyleValues.Thick;


                // Unlike the CSV trend export, every sample is written here. Data starts on the
                // row after the header, hence the i + row + 1.
                for (i = 0; i < Math.Min(Trend.NumPoints,Trend.AO.Length); i++)
                {
                    // Time is the sample index times the rate. For example, sample 4 at 2.5 ms is
                    // 10.
                    worksheet.Cell(GetExcelA1Reference(i + row + 1, 1)).Value = (i * Trend.SampleRate * 1000.0);
                    worksheet.Cell(GetExcelA1Reference(i + row + 1, 2)).Value = Trend.CS[i];
                    worksheet.Cell(GetExcelA1Reference(i + row + 1, 3)).Value = Trend.FB[i];
                    worksheet.Cell(GetExcelA1Reference(i + row + 1, 4)).Value = Trend.AO[i];
                }

                worksheet.Columns().AdjustToContents();

                workbook.SaveAs(Filename);
            }
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Writing Trend To File" + "\r\n" + ex.ToString());
                ErrorString = ex.Message;
                return ErrorCodes.ERROR_WRITING_TO_FILE;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Turns a 1-based row and column into an A1-style reference. Column letters form a base-26
        /// sequence with no zero digit, so A..Z stand for 1..26. For example, column 28 gives "AB",
        /// and with row 5 the result is "AB5". A column of 0 or less skips the loop and returns
        /// only the row digits.
        /// </summary>
        private static string GetExcelA1Reference(int rownumber, int columnNumber)
        {
            int dividend = columnNumber;
            string ColumnName = string.Empty;
            int modulo;

            while (dividend > 0)
            {
                // Subtracting 1 first maps 26 to 'Z' (modulo 25) instead of wrapping to a zero
                // digit. Without it, column 26 would come out as "AZ" style garbage rather than
                // "Z".
                modulo = (dividend - 1) % 26;
                ColumnName = Convert.ToChar(65 + modulo).ToString() + ColumnName;
                // Removing the digit just emitted before dividing keeps the carry right. For 52:
                // modulo 25 gives 'Z', then (52-25)/26 = 1 gives 'A', so the result is "AZ".
                dividend = (dividend - modulo) / 26;
            }

            return ColumnName + rownumber.ToString();
        }
    }
}
