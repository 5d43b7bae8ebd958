/*
 * Runs a background loop that periodically fetches the price data file and installs it when it is
 * complete and changed. Each pass downloads from URLDataFile into the temporary DataFileBis, or
 * straight into DataFile when that does not exist yet. If the web fails, it looks for the file on
 * a drive under a folder built from the client code and USBDirectory. A candidate must contain
 * END_OF_FILE and differ byte for byte from DataFile; the old file is then kept as .bak and
 * replaced, and the parent's TarifRefreshNeeded flag is set. FnStartThread must be called after
 * construction, and the parent's StopAllThread flag aborts the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace MultiScreenPlayer
{
    // Théad pour télécharger les tarifs
    class ThreadRefreshData
    {
        /// <summary>
        /// Worker thread created in the constructor on FnRefreshData. A Thread can be started only
        /// once, so a second FnStartThread call fails.
        /// </summary>
        private System.Threading.Thread thread;
        private string URLDataFile;
        /// <summary>
        /// DataFile is the file in use, and DataFileBis is the temporary copy checked against it.
        /// The FileInfo fields cache file state, which is why Refresh is called before their Exists
        /// or Length is read.
        /// </summary>
        private string DataFile;
        private FileInfo FIDataFile;
        private string DataFileBis;
        private FileInfo FIDataFileBis;
        private MainWindow frmparent;
        private string USBDirectory = string.Empty;
        private string IDClient = string.Empty;
        /// <summary>
        /// Pause between passes in milliseconds. 60000 is one minute; with MainWindow.DEBUGFAST,
        /// the 6 ms debug value makes the loop nearly continuous.
        /// </summary>
        private int sleepTime = 60000;
        private int defaultSleepTime = 60000;
        private int debugSleepTime = 6;

        public ThreadRefreshData(MainWindow frmparent, string URLDataFile, string DataFileBis, string DataFile, string USBDirectory, string IDClient)
        {
            // Turns off the WinForms cross-thread check for the whole process, since the worker
            // calls into the parent form from a non-UI thread.
            Control.CheckForIllegalCrossThreadCalls = false; // cross-thread
            this.frmparent = frmparent;
            this.URLDataFile = URLDataFile;
            this.DataFile = DataFile;
            this.DataFileBis = DataFileBis;
            this.USBDirectory = USBDirectory;
            this.IDClient = IDClient;

            if (MainWindow.DEBUGFAST)
                sleepTime = debugSleepTime;
            else
                sleepTime = defaultSleepTime;

            this.FIDataFile = new FileInfo(this.DataFile);
            this.FIDataFileBis = new FileInfo(this.DataFileBis);

            // The thread is only created here; nothing runs until FnStartThread.
            thread = new Thread(FnRefreshData);

        }

        public void FnStartThread()
        {
            try
            {
                MyLogger.FnLogConsole("FnStartThread:");
                thread.Start(); // stars RefreshData() from begining 
            }
            catch (Exception e)
            {
                if (MainWindow.DEBUG)
                    MyLogger.FnLogConsole("FnStartThread:" + e);

                // Start failures, such as a second call, are reported through the parent's error
                // log rather than thrown.
                frmparent.FnLogError(e.ToString());
            }
        }
        // FnValid data file
        public bool FnValidateContent(string FileName)
        {
            // Create instance of StreamReader object to load file
            FileStream fileReadStream = new FileStream(FileName, FileMode.Open);
            StreamReader reader = new StreamReader(fileReadStream);

            // Creating read buffer
            string szBuffer = reader.ReadToEnd();

            fileReadStream.Close();
            reader.Close();

            // The file counts as complete if END_OF_FILE appears anywhere in its text, so a
            // download cut short is rejected. Opening a missing file throws, so callers check
            // Exists first.
            if (szBuffer.Contains("END_OF_FILE"))
                return true;
            else return false;
        }

        public void FnRefreshData()
        {
            if (MainWindow.DEBUG)
                MyLogger.FnLogConsole("checking for new data - web or usb");

            // Runs until the parent sets StopAllThread. Each pass catches its own errors, so one
            // failed download does not end the loop.
            while (true)
            {
                // Stopping the thread when exiting the application
                if (frmparent.StopAllThread) thread.Abort();

                try
                {
                    if (MainWindow.DEBUG)
                        MyLogger.FnLogConsole("downloading file");

                    // Fills DataFileBis from the web or USB, or writes DataFile directly when it
                    // does not exist yet. Its failures are logged inside it and not rethrown.
                    FnDownloadData();

                    // Processing
                    // 0. check for file
                    FIDataFile.Refresh();
                    // Needed because the FileInfo objects still hold the state read before the
                    // download.
                    FIDataFileBis.Refresh();

                    // The new file replaces DataFile only if it exists, has the end marker, and
                    // DataFile is absent or its bytes differ. Otherwise DataFile is left untouched.
                    if (FIDataFileBis.Exists && FnValidateContent(FIDataFileBis.FullName) &&
                        (!FIDataFile.Exists || !FilesAreEqual_OneByte(FIDataFile, FIDataFileBis)))
                    {
                        // DataFile, when there is one, is copied to .bak before being overwritten,
                        // so one previous version remains. Each update replaces that backup.
                        if (MainWindow.DEBUG)
                            MyLogger.FnLogConsole("copying new file file");

                        // 1. backup old file
                        if (FIDataFile.Exists) FIDataFile.CopyTo(FIDataFile.FullName + ".bak", true);

                        // 2. over wrtite data file
                        FIDataFileBis.CopyTo(FIDataFile.FullName, true);

                        // 3. refresh now
                        if (MainWindow.DEBUG)
                            MyLogger.FnLogConsole("setting flag for refreshing screen");

                        // Set only after DataFile has been fully overwritten; this loop never
                        // clears the flag.
                        frmparent.TarifRefreshNeeded = true;

                        // 4. clean temp file
                        FIDataFileBis.Delete();
                    }
                    else
                    {
                        if (MainWindow.DEBUG)
                            MyLogger.FnLogConsole("deleting downloaded file");

                        // 4. clean temp file
                        FIDataFileBis.Delete();
                    }
                }
                catch (Exception e)
                {
                    if (MainWindow.DEBUG)
                        MyLogger.FnLogConsole("ThreadRefreshData::FnRefreshData:" + e);

                    frmparent.FnLogError("error while downloading file - 2");
                    frmparent.FnLogError(e.ToString());
                }
                // Also reached after an error, so a failing server is retried at the same
                // interval.
                Thread.Sleep(sleepTime); //sleeping the thread for N sec
            }
        }
        // FnFilesAreEqual
        private static bool FilesAreEqual_OneByte(FileInfo first, FileInfo second)
        {
            // Different lengths settle the answer without reading. Otherwise bytes are compared in
            // step, and the first mismatch returns false; two 3-byte files that differ only in the
            // last byte need all three reads.
            if (first.Length != second.Length)
                return false;

            using (FileStream fs1 = first.OpenRead())
            using (FileStream fs2 = second.OpenRead())
            {
                for (int i = 0; i < first.Length; i++)
                {
                    if (fs1.ReadByte() != fs2.ReadByte())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /*************** Downloading of data ************************/
        void FnDownloadData()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    FIDataFile.Refresh();
                    // DownloadFile overwrites an existing target. The first download goes straight
                    // to DataFile and skips the comparison in FnRefreshData.
                    if (FIDataFile.Exists) client.DownloadFile(URLDataFile, DataFileBis);
                    else client.DownloadFile(URLDataFile, DataFile);
                }
            }
            catch (Exception e)
            {
                frmparent.FnLogError(e.ToString());

                if (MainWindow.DEBUG)
                    MyLogger.FnLogConsole("ThreadRefreshData::FnDownloadData:" + e);

                if (MainWindow.DEBUG)
                    MyLogger.FnLogConsole("WARN: data.dat file not downloaded - checking USB");

                // Any web error leads to the USB attempt. The second pair of log entries is
                // written only if the USB attempt also fails.
                if (!FnCopyDataFromUSB())
                {
                    frmparent.FnLogError("error while downloading file - 1 ");
                    frmparent.FnLogError(e.ToString());
                }
            }
        }

        // Call USB
        bool FnCopyDataFromUSB()
        {
            string FileName = "";
            try
            {
                // try to use GSM flash drive
                FileName = findUSBFile(DataFile);

                if (MainWindow.DEBUG)
                {
                    if (FileName != "")
                        MyLogger.FnLogConsole("LOG: found data on USB: " + FileName);
                    else
                        MyLogger.FnLogConsole("LOG: data not found on USB");
                }

                if (FileName == "")
                { return false; }

                FileInfo f = new FileInfo(FileName);

                // The USB file goes to DataFileBis, so it passes the same marker and difference
                // checks as a download.
                f.CopyTo(this.DataFileBis, true);
                return true;
            }
            catch (Exception e)
            {

                if (MainWindow.DEBUG)
                    MyLogger.FnLogConsole("ThreadRefreshData::FnCopyDataFromUSB:" + e);

                // The message box appears only when MainWindow.DEBUGshowErrorToClient is set.
                if (MainWindow.DEBUGshowErrorToClient)
                    MessageBox.Show("Impossible de télécharger les tarifs depuis le port USB\r\nVeuillez vérifier:\r\n-Votre Code Client\r\n-Votre clé USB");

                frmparent.FnLogError(e.ToString());

                return false;
            }

        }

        // find USB file
        string findUSBFile(string fileName)
        {
            // Removes the start-up folder, so a full path becomes drive-relative. With DataFile
            // under the start-up folder as \data.dat and IDClient 000, drive e is probed as
            // e:\000_ plus USBDirectory plus \\data.dat.
            fileName = fileName.Replace(Application.StartupPath, "");
            // Probes 26 drive letters in getLetterForGivenNumber order and returns the first path
            // that exists, or an empty string if none does.
            for (int i = 0; i < 26; i++)
            {
                string fullPathName = this.getLetterForGivenNumber(i) + ":\\" + this.IDClient + "_" + USBDirectory + "\\" + fileName;
                if (MainWindow.DEBUG)
                    MyLogger.FnLogConsole("LOG: checking fullPathName:" + fullPathName);
                FileInfo fInfo = new FileInfo(fullPathName);
                if (fInfo.Exists)
                {
                    if (MainWindow.DEBUG)
                        MyLogger.FnLogConsole("LOG: DATA FOUND ON USB:" + fullPathName);
                    return fullPathName;
                }
                else
                {
                    if (MainWindow.DEBUG)
                        MyLogger.FnLogConsole("LOG: NOT FOUND ON:" + fullPathName);
                }
            }
            return "";
        }

        /// <summary>
        /// Maps 0 to 25 onto drive letters, with t placed after z, so the order is a to s, then u
        /// to z, then t. Any other number gives an empty string.
        /// </summary>
        private string getLetterForGivenNumber(int n)
        {
            switch (n)
            {
                case 0: return "a";
                case 1: return "b";
                case 2: return "c";
                case 3: return "d";
                case 4: return "e";
                case 5: return "f";
                case 6: return "g";
                case 7: return "h";
                case 8: return "i";
                case 9: return "j";
                case 10: return "k";
                case 11: return "l";
                case 12: return "m";
                case 13: return "n";
                case 14: return "o";
                case 15: return "p";
                case 16: return "q";
                case 17: return "r";
                case 18: return "s";
                case 19: return "u";
                case 20: return "v";
                case 21: return "w";
                case 22: return "x";
                case 23: return "y";
                case 24: return "z";
                case 25: return "t";
                default: return "";
            }
        }
    }
}
