/*
 * Overlays a bordered panel holding a centered label on a form, to show status messages over its
 * content. The constructor builds the panel hidden, fits it inside the form's client area and adds
 * it to the form. The MesajGoster overloads then set the text, color and boldness and show or hide
 * the panel. They route each control change through SynchronizedInvoke, so callers on worker
 * threads are marshalled to the form's thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;



public class IEMesaj
{
    public IEMesaj(Form frm, Point? location, int Width = 276, int Height = 52)
    {
        pnlMesaj = new Panel();
        lblMesaj = new Label();
        pnlMesaj.SuspendLayout();
        frm.SuspendLayout();
        // pnlMesaj
        pnlMesaj.BorderStyle = BorderStyle.FixedSingle;
        pnlMesaj.Controls.Add(lblMesaj);
        // Keeps a 5-pixel margin on each side: a 200-wide client area turns a requested 276 into
        // 190.
        Width = Width + 10 > frm.ClientSize.Width ? frm.ClientSize.Width - 10 : Width;
        Height = Height + 10 > frm.ClientSize.Height ? frm.ClientSize.Height - 10 : Height;
        // Without a location the panel is centered. An 800x600 client area and a 276x52 panel give
        // (262, 274).
        pnlMesaj.Location = location != null ? (Point)location : new Point(frm.ClientSize.Width / 2 - Width / 2, frm.ClientSize.Height / 2 - Height / 2);
        pnlMesaj.Name = "pnlMesaj";
        pnlMesaj.Size = new System.Drawing.Size(Width, Height);
        pnlMesaj.Visible = false;

        // lblMesaj
        lblMesaj.Dock = DockStyle.Fill;
        lblMesaj.Location = new Point(0, 0);
        lblMesaj.Name = "lblMesaj";
        // Two pixels less than the panel leaves room for its single-line border.
        lblMesaj.Size = new System.Drawing.Size(Width - 2, Height - 2);
        lblMesaj.Text = "";
        lblMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // The form's control collection is changed on the form's own thread.
        SynchronizedInvoke(frm, () => frm.Controls.Add(pnlMesaj));

        pnlMesaj.BringToFront();
        // Passing false ends the suspension without forcing an immediate layout pass.
        pnlMesaj.ResumeLayout(false);
        frm.ResumeLayout(false);
    }

    global::System.Windows.Forms.Label _lblMesaj;

    /// <summary>
    /// The setter is marked synchronized, so assignments lock the instance.
    /// </summary>
    internal virtual global::System.Windows.Forms.Label lblMesaj
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _lblMesaj;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblMesaj = value;
        }
    }

    global::System.Windows.Forms.Panel _pnlMesaj;

    internal virtual global::System.Windows.Forms.Panel pnlMesaj
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _pnlMesaj;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _pnlMesaj = value;
        }
    }

    /// <summary>
    /// Called with no argument, it hides the panel.
    /// </summary>
    public void MesajGoster(bool Goster = false)
    {
        SynchronizedInvoke(pnlMesaj, () => pnlMesaj.Visible = Goster);
    }

    public void MesajGoster(string Mesaj, bool Bold = false)
    {
        SynchronizedInvoke(lblMesaj, () => lblMesaj.Text = Mesaj);
        SynchronizedInvoke(lblMesaj, () => lblMesaj.ForeColor = System.Drawing.Color.Black);
        SynchronizedInvoke(lblMesaj, () =>
        {
            System.Drawing.Font eskiFont = lblMesaj.Font;
            // Keeps the old font's family and size and changes only the style.
            lblMesaj.Font = new System.Drawing.Font(eskiFont, Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            // Frees the replaced font once the label lets it go, unless it is the panel's, which the label only inherited.
            if (lblMesaj.Font != eskiFont && eskiFont != pnlMesaj.Font)
            {
                eskiFont.Dispose();
            }
        });
        SynchronizedInvoke(pnlMesaj, () => pnlMesaj.Visible = true);
        // Pumps pending messages so the panel paints before the caller goes on with blocking work.
        Application.DoEvents();
    }

    public void MesajGoster(string Mesaj, System.Drawing.Color Renk, bool Bold = false, int BeklemeSure = 0)
    {
        SynchronizedInvoke(lblMesaj, () => lblMesaj.Text = Mesaj);
        SynchronizedInvoke(lblMesaj, () => lblMesaj.ForeColor = Renk);
        SynchronizedInvoke(lblMesaj, () =>
        {
            System.Drawing.Font eskiFont = lblMesaj.Font;
            lblMesaj.Font = new System.Drawing.Font(eskiFont, Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            // Frees the replaced font once the label lets it go, unless it is the panel's, which the label only inherited.
            if (lblMesaj.Font != eskiFont && eskiFont != pnlMesaj.Font)
            {
                eskiFont.Dispose();
            }
        });
        SynchronizedInvoke(pnlMesaj, () => pnlMesaj.Visible = true);
        Application.DoEvents();
        // BeklemeSure counts tenths of a second, so 5 waits 500 ms. On the UI thread the form
        // stays frozen meanwhile.
        if (BeklemeSure > 0)
        {
            Thread.Sleep(BeklemeSure * 100);
        }
    }

    //Synchronize control
    private static void SynchronizedInvoke(System.ComponentModel.ISynchronizeInvoke sync, Action action)
    {
        // Mono answers InvokeRequired only for a control whose own handle exists, and the hidden
        // panel has none, so its form is asked.
        Control control = sync as Control;
        // Until the panel is added to a form, TopLevelControl is null and the control itself is
        // asked.
        if (control != null && control.TopLevelControl != null)
        {
            sync = control.TopLevelControl;
        }

        // If the invoke is not required, then invoke here and get out.
        if (!sync.InvokeRequired)
        {
            // Execute action.
            action();

            // Get out.
            return;
        }

        // Marshal to the required context.
        sync.Invoke(action, new object[] { });
    }
}
