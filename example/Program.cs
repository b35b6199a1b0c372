/*
 * Runs a small Windows Forms demo. It reads a greeting and a launch count from the ini settings
 * and writes the count plus one back. It then shows a form: the button throws an exception, logs
 * it and reports it through the message panel, and the Shown event displays the greeting with the
 * count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        // inifile.FileName stays at its default: V1200.ini in the current directory.
        string mesaj = inifile.Getir("Ornek", "Mesaj", "Merhaba");
        // On a first run the key is missing, so the default 0 gives acilis 1, and 1 is written
        // back.
        int acilis = inifile.GetirSayi("Ornek", "Acilis", 0) + 1;
        inifile.YazSayi("Ornek", "Acilis", acilis);

        Form frm = new Form { Text = "Ornek", ClientSize = new Size(320, 160) };
        Button btnHata = new Button { Text = "Hata", Dock = DockStyle.Bottom };
        frm.Controls.Add(btnHata);
        IEMesaj ieMesaj = new IEMesaj(frm, null);
        btnHata.Click += (s, e) =>
        {
            try
            {
                throw new InvalidOperationException("Ornek hata");
            }
            catch (Exception ex)
            {
                ErrorLog.Kaydet(ex, ErrorDbType.None);
                ieMesaj.MesajGoster("Hata kaydedildi: " + ex.Message, Color.Red, true);
            }
        };
        frm.Shown += (s, e) => ieMesaj.MesajGoster(mesaj + " - " + acilis + ". acilis");
        Application.Run(frm);
    }
}
