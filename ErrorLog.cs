/*
 * Appends an exception's message and stack trace to a daily log file in an ErrorLogs folder next
 * to the running assembly. When a database kind is given, the file name gets that kind's prefix
 * and a number. Any failure while logging is swallowed.
 */
#region using

using System;
using System.IO;
using System.Reflection;

#endregion

public static class ErrorLog
{
    public static void Kaydet(Exception ex, ErrorDbType et, int num = 0)
    {
        try
        {
            string dosyaadi = DateTime.Today.ToString("dd.MM.yyyy") + ".log";
            string dosyayolu = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\ErrorLogs";
            string ek = "";
            switch (et)
            {
                case ErrorDbType.None:
                    ek = @"\" + dosyaadi;
                    break;
                case ErrorDbType.OleDbDataBase:
                    // For example, num 3 gives "Odb_3_" in front of the day-stamped name, so each
                    // numbered database gets its own daily file.
                    ek = @"\" + "Odb_" + num.ToString() + "_" + dosyaadi;
                    break;
                case ErrorDbType.SQLiteDataBase:
                    ek = @"\" + "Sdb_" + num.ToString() + "_" + dosyaadi;
                    break;
                default:
                    break;
            }
            // The folder must exist before CreateText can make a file inside it.
            if (!Directory.Exists(dosyayolu))
            {
                Directory.CreateDirectory(dosyayolu);
            }
            dosyayolu += ek;
            // Entries from the same day accumulate in one file.
            using (StreamWriter w = File.Exists(dosyayolu) ? File.AppendText(dosyayolu) : File.CreateText(dosyayolu))
            {
                w.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " => Message : " + ex.Message + (ex.StackTrace != null ? Environment.NewLine + "StackTrace :" + ex.StackTrace : "") + Environment.NewLine + "----------------------------------------------" + Environment.NewLine);
            }
        }
        catch
        {
        }
    }
}

public enum ErrorDbType
{
    None,
    OleDbDataBase,
    SQLiteDataBase
}
