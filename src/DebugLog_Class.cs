using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    public class DebugLog_Class
    {
        public LOG_LEVEL LogLevel;                  // level to log
        public ConcurrentQueue<string> DebugLogQueue = new ConcurrentQueue<string>();
        public bool WriteCOMMessages;               // log COM messages or not
        private BackgroundWorker DebugLogWriter;
        public bool closing = false;
        public bool DebugLogDebugging = false;

        public bool LimitDebugLogSize;
        public int MaxFileSize;
        public string FileName1 = "";
        string HeaderString = "";

        //----------------------- Constructor ----------------
        public DebugLog_Class(string LogName)
        {
            // The name combines the log name, machine name, product version and the start time.
            // The hours use a 12-hour clock with no AM/PM marker.
            FileName1 = LogName + "_" + Environment.MachineName + "_" + Application.ProductVersion + "_" + string.Format("{0:MM-dd_hh-mm-ss}.txt", DateTime.Now);
        }//end Constructor

        private void DebugLogWriter_Start(object sender, DoWorkEventArgs e)
        {
            // This loop is the only reader of DebugLogQueue. It ends only when closing is set, and
            // anything still queued at that point is not written.
            while (!closing)
            {
                string message;
                if (DebugLogQueue.TryDequeue(out message) == false) // Comments: https://docs.microsoft.com/en-us/dotnet/api/system.collections.concurrent.concurrentqueue-1.trydequeue?view=netcore-3.1
                {
                    // A 10 ms poll keeps an idle writer from spinning. It also means a stop
                    // request is noticed within about 10 ms.
                    Thread.Sleep(10);   // no messages so snooze
                    continue;
                }
                try
                {
                    StringBuilder buf = new StringBuilder();
                    // The time and thread id come from the writer thread. Entries already prefixed
                    // by WriteByteArrayToLog or WriteMessageToLog get a second prefix here.
                    AppendFront(ref buf);
                    buf.Append(message);
                    // The file is opened in append mode and closed after each message, so it is
                    // never held open between writes.
                    StreamWriter sw = new StreamWriter(FileName1, true);
                    sw.WriteLine(buf.ToString());
                    sw.Close();
                    // The size check runs after every write, so the file can pass MaxFileSize by
                    // at most one message before trimming.
                    if (LimitDebugLogSize == true)
                        ReduceLogFileSize(FileName1);
                }
                catch (Exception ex)    // couldn't create file....
                {
                    if (DebugLogDebugging)
                        MessageBox.Show(ex.Message);
                }
            }
        }//end Debug_start class

        private void ReduceLogFileSize(string FileName)
        {
            FileStream file;
            StreamReader reader;
            MemoryStream ms;

            FileInfo fi = new FileInfo(FileName);
            // MaxFileSize is compared with the file length in bytes.
            if (fi.Length <= MaxFileSize)
                return;     // it hasn't gotten big enough to warrant reduction

            //  now we read the lines from the file until we go 20 lines and then write to memory stream
            try
            {
                file = new FileStream(FileName, FileMode.Open); // open file for reading lines
                reader = new StreamReader(file);
                // This skips the first 20 lines. If the file ends within those lines, it is left
                // untouched.
                for (int i = 0; i < 20; i++)
                {
                    reader.ReadLine();
                    if (reader.EndOfStream == true)
                    {
                        reader.Close();
                        return;
                    }
                }
                    // now put the header in the new file
                int StreamLength = (int)(HeaderString.Length + fi.Length);
                // The capacity is an upper bound: the header plus the whole old file.
                ms = new MemoryStream(StreamLength);
                byte[] HeaderBytes = Encoding.ASCII.GetBytes(HeaderString);
                // ASCII gives one byte per character, so HeaderString.Length equals the byte
                // count.
                ms.Write(HeaderBytes, 0, HeaderString.Length);
                file.CopyTo(ms);
                reader.Close();

                // now write the new file
                file = new FileStream(FileName, FileMode.Create);
                ms.WriteTo(file);
                file.Close();
            }
            catch (Exception)
            {
                // If trimming fails, the file is left as it was and logging continues.
                return;
            }

        }

        //---------------------------------------------------------------------------------------
        // Turns on debug logging
        //---------------------------------------------------------------------------------------
        public void TurnOnDebugLog(LOG_LEVEL NewLogLevel, bool NewDebugLogDebugging, string GUIVersion, string GUIInformation)
        {
            StringBuilder buf = new StringBuilder();
            // At OFF, no writer is started and LogLevel keeps its previous value.
            if (NewLogLevel == LOG_LEVEL.OFF) // no logging
                return;

            try
            {
                // start the debug log thread
                DebugLogDebugging = NewDebugLogDebugging;
                DebugLogWriter = new BackgroundWorker();
                DebugLogWriter.DoWork += new DoWorkEventHandler(DebugLogWriter_Start);
                DebugLogWriter.WorkerReportsProgress = false;
                DebugLogWriter.WorkerSupportsCancellation = false;
                // The writer runs before LogLevel is set. Messages are filtered when queued, not
                // when written.
                DebugLogWriter.RunWorkerAsync();

                if (DebugLogDebugging)
                    buf.AppendLine("Debug Log On.  Level " + NewLogLevel.ToString());
                this.LogLevel = NewLogLevel;

                // now write the header to the log file
                CreateHeader(GUIVersion, GUIInformation);
                // The header goes through the queue like any message, so it gets a timestamp
                // prefix.
                WriteToDebugLog(LOG_LEVEL.LEVEL_1, HeaderString);
                if (DebugLogDebugging)
                    buf.AppendLine("Log file created\r\n" + Path.GetFullPath(FileName1));
            }
            catch (Exception ex)    // couldn't create file....
            {
                if (DebugLogDebugging)
                    buf.AppendLine("Error creating log\r\n" + ex.Message + "\r\n" + Path.GetFullPath(FileName1));
                this.LogLevel = LOG_LEVEL.OFF;
            }
            // The box shows both the success and the failure text when DebugLogDebugging is on.
            if (DebugLogDebugging)
                MessageBox.Show(buf.ToString());

        }//end TurnOnDebugLog

        // This creates the log file header showing information about the GUI version and GUI parameters
        public void CreateHeader(string GUIVersion, string GUIInformation)
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("GUI Version:       " + GUIVersion);
            buf.AppendLine("System Name:       " + Environment.MachineName);
            buf.AppendLine("User Name:         " + Environment.UserName);
            buf.AppendLine("OS Version:        " + Environment.OSVersion);
            buf.AppendLine("Current Directory: " + Environment.CurrentDirectory);
            buf.AppendLine("CLR Version:       " + Environment.Version);
            buf.AppendLine("Log Created:       " + DateTime.Now.ToString());
            buf.AppendLine("Application Name:  " + Application.ProductName);
            buf.AppendLine("Internal Version:  " + Application.ProductVersion);
            buf.AppendLine("Started From:      " + Application.ExecutablePath);
            buf.AppendLine("Build Date:        " + Utilities.RetrieveLinkerTimestamp().ToString());
            buf.AppendLine("Log File Path:     " + Path.GetFullPath(FileName1));
            buf.AppendLine("Write COM Messages            " + WriteCOMMessages.ToString());
            buf.AppendLine("Debug Log Level:   " + this.LogLevel.ToString());

            buf.AppendLine(GUIInformation);
            HeaderString = buf.ToString();
        }

        //---------------------------------------------------------------------------------------
        //  This stops the log writer thread
        //---------------------------------------------------------------------------------------
        public void StopDebugLog()
        {
            // This only sets the flag. The writer stops after its current message or poll.
            closing = true;
        }//end StopDebugLog



        // -----------------------------------------TestFilename-----------------
        // determines if we can write to the path
        //
        // opens the file with the FileStream and then closes if it is writeable
        // -----------------------------------------------------------------
        private bool TestFilename(String filename)
        {
            String directory;
            bool fails = false;

            try
            {
                directory = Path.GetDirectoryName(filename);  // returns directory without filename and without ending \

                // As a side effect, this appends a line to the file being tested.
                StreamWriter s = new StreamWriter(filename, true);
                s.WriteLine("Log File Created");
                s.Close();
            }
            catch
            {
                fails = true;
            }
            return !fails;
        }//end TestFilename()

        //-------------------------------AppendFront-----------------------------------
        //  Writes the frontpart of debug statement (time and thread id)
        //-----------------------------------------------------------------------------
        private void AppendFront(ref StringBuilder buf)
        {
            buf.Append(string.Format("{0:hh:mm:ss.fff}", DateTime.Now));
            buf.Append("  T 0x" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("x") + " ");
        }

        //-------------------------------WriteToDebugLog-----------------------------------
        // Writes a message to the debug log if the message level is appropriate
        //-----------------------------------------------------------------------------
        public void WriteToDebugLog(LOG_LEVEL MessageLevel, string str)
        {
            // A higher enum value means more detail. Anything above the current level is dropped
            // before it reaches the queue.
            if (MessageLevel > this.LogLevel) // message is more detailed than log level
                return;
            DebugLogQueue.Enqueue(str);
        }//end WriteToDebugLog


        //-------------------------------WriteByteArrayToLog-------------------------------
        // Writes a byte array to log with a herder
        //-----------------------------------------------------------------------------
        public void WriteByteArrayToLog(LOG_LEVEL MessageLevel, string header, ref byte[] bytes, int length)
        {
            if (MessageLevel > this.LogLevel) // message is more detailed than log level
                return;
            try
            {
                StringBuilder buf = new StringBuilder();
                AppendFront(ref buf);
                buf.Append(header + " ");
                // length must not exceed bytes.Length. If it does, the exception is swallowed and
                // nothing is queued. Bytes print as unpadded lowercase hex, so 0x0A becomes "a".
                for (int i = 0; i < length; i++)
                    buf.Append(bytes[i].ToString("x") + " ");
                DebugLogQueue.Enqueue(buf.ToString());
            }
            catch
            {
            }
        }//end WriteByteArrayToLog()


        //-------------------------------WriteMessageToLog-------------------------------
        // Writes a message to log with a herder
        //-----------------------------------------------------------------------------
        public void WriteMessageToLog(LOG_LEVEL MessageLevel, string Header, Message msg)
        {
            if (MessageLevel > this.LogLevel) // message is more detailed than log level
                return;
            try
            {
                StringBuilder buf = new StringBuilder();
                AppendFront(ref buf);
                buf.Append(Header + " ");
                buf.Append(GetLogStringFromMessage(msg, false));
                DebugLogQueue.Enqueue(buf.ToString());
            }
            catch
            {
            }
        }//end WriteMessageToLog

        // Returns a string with the message members
        public string GetLogStringFromMessage(Message msg, bool UseNewlines)
        {
            string endl;
            // Without newlines, the fields are separated only by two spaces.
            if (UseNewlines)
                endl = Environment.NewLine;
            else endl = "";
            StringBuilder buf = new StringBuilder();
            buf.Append("MessageSync: 0x" + msg.MessageSync.ToString("x") + "  " + endl);
            buf.Append("Packet Seq: 0x" + msg.PacketSequenceNumber.ToString("x") + "  " + endl);
            buf.Append("Command ID: 0x" + msg.PackedCommandID.ToString("x") + "  " + endl);
            buf.Append("Error: 0x" + msg.Error.ToString() + "  " + endl);
            buf.Append("CRC: 0x" + msg.CRC.ToString("x") + endl);
            return buf.ToString();
        }


        //-------------------------------QuickBestGuessAboutAccessibilityOfNetworkPath-------------
        // There is no way to be sure about finding a network path.  So, this method
        // is a best guess that you're going to be able to access a network path.
        //
        // You just gotta write code that validates your own accessing files from network paths,
        // and hope that it is synchronized with this method...
        //----------------------------------------------------------------------------------
        public static bool QuickBestGuessAboutAccessibilityOfNetworkPath(string path)
        {
            if (String.IsNullOrEmpty(path))
                return false;
            string root = Path.GetPathRoot(path);
            if (String.IsNullOrEmpty(root))
                return false;

            // Runs "net use" without a window and reads its listing of mapped drives.
            ProcessStartInfo pinfo = new ProcessStartInfo("net", "use");
            pinfo.CreateNoWindow = true;
            pinfo.RedirectStandardOutput = true;
            pinfo.UseShellExecute = false;

            string output;

            using (Process p = Process.Start(pinfo))
            {
                // ReadToEnd blocks until the process closes its output.
                output = p.StandardOutput.ReadToEnd();
            }

            // Splitting on '\n' leaves a trailing '\r' on each line. The Contains checks below are
            // not affected by it.
            foreach (string line in output.Split('\n'))
            {
                // Any line that holds both the root, for example "G:\", and "OK" counts as
                // reachable.
                if (line.Contains(root) && line.Contains("OK"))
                {
                    // A shared drive root (e.g. G:\) appears more than once in
                    // the output under the <Local> column.
                    // If Status (<Status> column) is "OK" then we can assume
                    // that path is accessible.
                    // [This is by no means a rock-solid check, but it's quick and easy.]
                    return true;
                }
            }//end foreach

            // configured drive root was not found or wasn't "OK"...
            return false;
        }//end QuickBestGuessAboutAccessibilityOfNetworkPath()

    }//end DebugLog_Class
}//end Namespace
