/*
 * Tests the ini settings helper against a fresh temporary file for each test. It covers
 * round-tripping text with Turkish letters, numbers and booleans, defaults for missing keys and
 * sections, and the default for a boolean value that is neither true nor false.
 */
using System.IO;
using Xunit;

public class inifileTests
{
    public inifileTests()
    {
        // xUnit creates a new instance for every test, so each test gets its own path.
        // GetTempFileName creates the file, and deleting it makes each test start with no file.
        inifile.FileName = Path.GetTempFileName();
        File.Delete(inifile.FileName);
    }

    [Fact]
    public void Yazilan_GeriOkunur()
    {
        inifile.Yaz("Genel", "Ad", "Işık Çağrı");
        inifile.YazSayi("Genel", "Sayi", 42);
        inifile.YazBool("Genel", "Acik", true);

        Assert.Equal("Işık Çağrı", inifile.Getir("Genel", "Ad", ""));
        Assert.Equal(42, inifile.GetirSayi("Genel", "Sayi", 0));
        Assert.True(inifile.GetirBool("Genel", "Acik", false));
    }

    [Fact]
    public void EksikAnahtar_VarsayilaniVerir()
    {
        inifile.Yaz("Genel", "Ad", "x");

        Assert.Equal("yok", inifile.Getir("Genel", "Yok", "yok"));
        Assert.Equal(7, inifile.GetirSayi("Baska", "Sayi", 7));
        Assert.True(inifile.GetirBool("Genel", "Yok", true));
    }

    [Fact]
    public void GetirBool_TrueFalseDisi_VarsayilaniVerir()
    {
        inifile.Yaz("Genel", "Acik", "evet");

        // "evet" is not a boolean literal, so the result follows whichever default is passed.
        Assert.True(inifile.GetirBool("Genel", "Acik", true));
        Assert.False(inifile.GetirBool("Genel", "Acik", false));
    }
}
