/*
 * Tests that ErrorLog.Kaydet appends records to a daily file in an ErrorLogs folder beside the
 * assembly, with a file name prefix chosen by the database type. A second test checks that Kaydet
 * still works when the assembly is loaded from raw bytes.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ErrorLogTests
{
    [Theory]
    [InlineData(ErrorDbType.None, "")]
    [InlineData(ErrorDbType.OleDbDataBase, "Odb_2_")]
    [InlineData(ErrorDbType.SQLiteDataBase, "Sdb_2_")]
    public void Kaydet_GunlukDosyayaEkler(ErrorDbType et, string onek)
    {
        string dosya = Path.Combine(Path.GetDirectoryName(typeof(ErrorLog).Assembly.Location), "ErrorLogs", onek + DateTime.Today.ToString("dd.MM.yyyy") + ".log");
        // Deleting first makes the record count depend only on this run, and File.Delete does
        // nothing when the file is absent.
        File.Delete(dosya);
        try
        {
            throw new InvalidOperationException("firlatilan");
        }
        catch (Exception ex)
        {
            ErrorLog.Kaydet(ex, et, 2);
        }
        ErrorLog.Kaydet(new Exception("firlatilmayan"), et, 2);

        // The test expects two logged exceptions to give three non-empty parts between the dashed
        // separator lines.
        string[] kayitlar = File.ReadAllText(dosya).Split(new[] { "----------------------------------------------" }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(3, kayitlar.Length);
        Assert.Contains("Message : firlatilan" + Environment.NewLine + "StackTrace :", kayitlar[0]);
        Assert.Contains("Message : firlatilmayan", kayitlar[1]);
        // An exception that was never thrown has no stack trace, and the log is expected to leave
        // that field out.
        Assert.DoesNotContain("StackTrace", kayitlar[1]);
    }

    [Fact]
    public void Kaydet_BaytlardanYuklenince_Firlatmaz()
    {
        // An assembly loaded from a byte array has an empty Location, so this checks that Kaydet
        // does not throw then.
        Assembly asm = Assembly.Load(File.ReadAllBytes(typeof(ErrorLog).Assembly.Location));
        Type et = asm.GetType("ErrorDbType");
        asm.GetType("ErrorLog").GetMethod("Kaydet").Invoke(null, new object[] { new Exception("x"), Enum.ToObject(et, 0), 0 });
    }
}
