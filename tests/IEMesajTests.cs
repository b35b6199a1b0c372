/*
 * Tests the message panel that IEMesaj adds to a form: where it is placed, how MesajGoster sets
 * text, colour, boldness and visibility, and that a call from a worker thread updates the label on
 * the form's own thread.
 */
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class IEMesajTests
{
    [Fact]
    public void OrtalananPanel_IstemciAlanininIcinde()
    {
        using (Form frm = new Form { ClientSize = new Size(200, 60) })
        {
            // A null position is expected to centre the panel named pnlMesaj inside the client
            // area.
            new IEMesaj(frm, null);

            Assert.True(frm.ClientRectangle.Contains(frm.Controls["pnlMesaj"].Bounds));
        }
    }

    [Fact]
    public void MesajGoster_GosterirRenklendirirGizler()
    {
        using (Form frm = new Form())
        {
            IEMesaj mesaj = new IEMesaj(frm, new Point(5, 5));
            Control pnl = frm.Controls["pnlMesaj"], lbl = pnl.Controls["lblMesaj"];
            frm.Show();

            mesaj.MesajGoster("Kaydedildi", true);
            Assert.True(pnl.Visible);
            Assert.Equal("Kaydedildi", lbl.Text);
            Assert.Equal(Color.Black, lbl.ForeColor);
            Assert.True(lbl.Font.Bold);
            // The bold font is kept so the next call can be checked to have disposed it.
            Font ilkFont = lbl.Font;

            mesaj.MesajGoster("Hata", Color.Red);
            Assert.Equal(Color.Red, lbl.ForeColor);
            Assert.False(lbl.Font.Bold);
            // The replaced font is freed; the form's font, which the label first inherited, is not.
            Assert.Throws<System.ArgumentException>(() => ilkFont.GetHeight());
            Assert.True(frm.Font.GetHeight() > 0);

            // Called with no arguments, MesajGoster is expected to hide the panel.
            mesaj.MesajGoster();
            Assert.False(pnl.Visible);
        }
    }

    [Fact]
    public void BaskaIsParcacigindan_FormunIsParcacigindaYazar()
    {
        using (Form frm = new Form())
        {
            IEMesaj mesaj = new IEMesaj(frm, null);
            Control lbl = frm.Controls["pnlMesaj"].Controls["lblMesaj"];
            int yazanThread = 0;
            lbl.TextChanged += (s, e) => yazanThread = Thread.CurrentThread.ManagedThreadId;
            frm.Show();

            Task t = Task.Run(() => mesaj.MesajGoster("Arka plan", Color.Blue));
            // Pumping messages while the task runs lets a call marshalled to this thread get
            // through; a bare Wait would block the thread that has to run it.
            while (!t.IsCompleted)
            {
                Application.DoEvents();
            }
            t.Wait();

            Assert.Equal("Arka plan", lbl.Text);
            // The TextChanged handler records which thread wrote the text, and it must be this
            // test thread, which created the form.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, yazanThread);
        }
    }
}
