using System;
// for inifile
using System.Runtime.InteropServices;
using System.Text;


public class inifile
{

    // class variable - will contain the path to the ini file
    // defaults to "V1200.ini" in the current directory
    // set via the FileName property
    public static string strFilename = Environment.CurrentDirectory + @"\V1200.ini";

    // external references to the ini file access functions
    // file stored in the kernel32.dll

    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA")]
    private static extern int GetPrivateProfileString(
        string lpApplicationName,
        string lpKeyName,
        string lpDefault,
        StringBuilder lpReturnedString,
        int nSize,
        string lpFileName);

    /// <summary>
    /// The ANSI ("A") entry points are used, so characters outside the system code page may not
    /// survive a write and read.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA")]
    private static extern int WritePrivateProfileString(
        string lpApplicationName,
        string lpKeyName,
        string lpString,
        string lpFileName);

    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileIntA")]
    private static extern int GetPrivateProfileInt(
        string lpApplicationName,
        string lpKeyName,
        int nDefault,
        string lpFileName);

    /// <summary>
    /// Maps to the same WritePrivateProfileStringA export, but with int parameters so that passing
    /// 0 sends null pointers; all-null arguments make Windows flush its cached copy of the file to
    /// disk.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA")]
    private static extern int FlushPrivateProfileString(
        int lpApplicationName,
        int lpKeyName,
        int lpString,
        string lpFileName);

    // accessor functions

    // set the path for the ini file
    public static string FileName
    {
        get
        {
            return strFilename;
        }
        set
        {
            strFilename = value;
        }
    }

    // retrieve a string from the ini file
    public static string Getir(string Section, string Key, string Default)
    {
        string sOut = "";
        StringBuilder Buffer;

        int strSize;

        Buffer = new StringBuilder(1024);
        // Returns the number of characters copied, not counting the terminator. A missing key
        // copies Default instead, and a value longer than 1023 characters comes back cut short.
        strSize = GetPrivateProfileString(Section, Key, Default, Buffer, Buffer.Capacity, strFilename);
        if (strSize > 0)
        {
            sOut = Buffer.ToString().Substring(0, strSize);
        }

        return sOut;
    }

    // Retrieve a Int from the ini file
    public static int GetirSayi(string Section, string Key, int Default)
    {
        // Gives Default only when the key is missing; a value that is present but not numeric is
        // read by Windows' own integer parsing.
        return GetPrivateProfileInt(Section, Key, Default, strFilename);
    }

    // store a string to the ini file
    public static void Yaz(string Section, string Key, string Value)
    {

        WritePrivateProfileString(Section, Key, Value, strFilename);
        Flush();
    }
    // Store an Int to the ini file
    // we actually convert to string before storing
    public static void YazSayi(string Section, string Key, int Value)
    {
        Yaz(Section, Key, Value.ToString());
        Flush();
    }

    public static bool GetirBool(string Section, string Key, bool Default)
    {
        bool blnOut = Default;

        try
        {
            int strSize;
            StringBuilder Buffer;

            Buffer = new StringBuilder(1024);
            // Default.ToString() gives "True" or "False", which Convert.ToBoolean accepts, so a
            // missing key yields Default.
            strSize = GetPrivateProfileString(Section, Key, Default.ToString(), Buffer, Buffer.Capacity, strFilename);
            if (strSize > 0)
            {
                // Text such as "1" or "yes" makes Convert.ToBoolean throw, and the catch below
                // then returns Default.
                blnOut = Convert.ToBoolean(Buffer.ToString().Substring(0, strSize));
            }
        }
        catch
        {
            blnOut = Default;
        }

        return blnOut;

    }

    public static void YazBool(string Section, string Key, bool Value)
    {
        // Writes "True" or "False", the only forms GetirBool reads back.
        WritePrivateProfileString(Section, Key, Value.ToString(), strFilename);
        Flush();
    }

    private static void Flush()
    {
        FlushPrivateProfileString(0, 0, 0, strFilename);
    }
}
