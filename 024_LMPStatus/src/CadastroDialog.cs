/*
 * Provides a fixed-size dialog frame with a left content area and a right column of confirm, apply
 * and cancel buttons. Each button click runs a delegate list that callers fill through the Add and
 * Remove methods, so the dialog itself only forwards clicks. Any exception from those handlers is
 * logged with the runtime class name and the method name, then rethrown. The dialog also holds a
 * Cadastro object whose error message subclasses can display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alnolor.Componentes;
using talnevan.lmp.comuns.Log;
using System.Reflection;
using Alnolor.Componentes.Logger;
using talnevan.lmp.comuns;


public class CadastroDialog : aj
{
    /// <summary>
    /// Starts true and is read or changed only through GetKeepOpen and SetKeepOpen in this class.
    /// </summary>
    private bool keepOpen = true;
    private IContainer components;
    private Cadastro cadastro;
    /// <summary>
    /// Multicast delegate lists for the three buttons; null means no handler is subscribed.
    /// </summary>
    private EventHandler confirmed;
    private EventHandler applied;
    private EventHandler cancelled;
    public Panel MainPanel;
    public Panel ButtonPanel;
    public Button ConfirmButton;
    public Button ApplyButton;
    public Button CancelButton;
    public Panel ContentPanel;
    private IContainer components1;
    public Panel FooterPanel;

    public CadastroDialog()
    {
        InitializeComponent();
    }

    public Cadastro GetCadastro()
    {
        return this.cadastro;
    }

    public void SetCadastro(Cadastro value)
    {
        cadastro = value;
    }

    /// <summary>
    /// Lock-free subscribe: take a snapshot, build the combined delegate, and store it only if the
    /// field still equals the snapshot. If another thread changed the field in between,
    /// CompareExchange returns that newer value, the comparison fails and the loop retries on it,
    /// so no concurrent subscription is lost.
    /// </summary>
    public void AddConfirmed(EventHandler handler)
    {
        EventHandler eventHandler = confirmed;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Combine(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref confirmed, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }
    /// <summary>
    /// Same compare-and-retry loop as AddConfirmed, but it uses Delegate.Remove, which leaves the
    /// list unchanged if the handler was never added.
    /// </summary>
    public void RemoveConfirmed(EventHandler handler)
    {
        EventHandler eventHandler = confirmed;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Remove(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref confirmed, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }
    public void AddApplied(EventHandler handler)
    {
        EventHandler eventHandler = applied;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Combine(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref applied, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }
    public void RemoveApplied(EventHandler handler)
    {
        EventHandler eventHandler = applied;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Remove(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref applied, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }
    public void AddCancelled(EventHandler handler)
    {
        EventHandler eventHandler = cancelled;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Combine(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref cancelled, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveCancelled(EventHandler handler)
    {
        EventHandler eventHandler = cancelled;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)System.Delegate.Remove(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref cancelled, value, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public bool GetKeepOpen()
    {
        return this.keepOpen;
    }

    public void SetKeepOpen(bool value)
    {
        this.keepOpen = value;
    }

    /// <summary>
    /// Shows the cadastro's error text with the Hand icon, and shows nothing when no cadastro is
    /// set or its message is null or empty.
    /// </summary>
    protected void ShowCadastroError()
    {
        string text = string.Empty;
        if (GetCadastro() != null)
        {
            text = GetCadastro().MensagemErroCadastro;
        }
        if (!string.IsNullOrEmpty(text))
        {
            HelperLMP.MostrarMensagem(text, System.Windows.Forms.MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Expects a non-null string because it calls Trim, and it skips messages made only of
    /// whitespace.
    /// </summary>
    protected void ShowMessage(string mensagem)
    {
        if (mensagem.Trim().Length > 0)
        {
            HelperLMP.MostrarMensagem(mensagem, System.Windows.Forms.MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// With no subscribers the click does nothing. Because of the bare throw, the exception keeps
    /// its original stack trace and still reaches the caller after it is logged.
    /// </summary>
    private void ConfirmButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (confirmed != null)
            {
                confirmed.Invoke(sender, e);
            }
        }
        catch (System.Exception ex)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.ERRO, ex, base.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, null, null);
            throw;
        }
    }


    private void ApplyButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (applied != null)
            {
                applied.Invoke(sender, e);

            }
        }
        catch (System.Exception ex)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.ERRO, ex, base.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, 0, null);
            throw;
        }
    }


    /// <summary>
    /// The cancel button also has DialogResult.Cancel, so WinForms sets the form's DialogResult to
    /// Cancel on click whether or not any cancelled handlers are subscribed.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (cancelled != null)
            {
                cancelled.Invoke(sender, e);
            }
        }
        catch (System.Exception ex)
        {
            LoggerLMP.GeraLog(CategoriaLogAplicacao.ERRO, ex, base.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, 0, null);
            throw;
        }
    }

    private void Form_CadastroSimplesOpcoesExtras_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Disposes the components container only on an explicit Dispose, not during finalization, and
    /// then lets the base class release the form itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// MainPanel fills the 598x415 client area. Inside it, ContentPanel docks left at 484 wide and
    /// ButtonPanel docks right at 86 wide. FooterPanel docks to the bottom of ButtonPanel, which
    /// keeps Cancel at the lower edge while Confirm and Apply sit at the top. Layout is suspended
    /// until every control is configured.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CadastroDialog));
        this.MainPanel = new System.Windows.Forms.Panel();
        this.ContentPanel = new System.Windows.Forms.Panel();
        this.ButtonPanel = new System.Windows.Forms.Panel();
        this.ConfirmButton = new System.Windows.Forms.Button();
        this.ApplyButton = new System.Windows.Forms.Button();
        this.FooterPanel = new System.Windows.Forms.Panel();
        this.CancelButton = new System.Windows.Forms.Button();
        this.MainPanel.SuspendLayout();
        this.ButtonPanel.SuspendLayout();
        this.FooterPanel.SuspendLayout();
        base.SuspendLayout();
        this.MainPanel.Controls.Add(this.ContentPanel);
        this.MainPanel.Controls.Add(this.ButtonPanel);
        this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainPanel.Location = new System.Drawing.Point(0, 0);
        this.MainPanel.Name = StringTable.li(-1339078181);
        this.MainPanel.Size = new System.Drawing.Size(598, 415);
        this.MainPanel.TabIndex = 10001;
        this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.ContentPanel.Location = new System.Drawing.Point(0, 0);
        this.ContentPanel.Name = StringTable.li(-1339078198);
        this.ContentPanel.Size = new System.Drawing.Size(484, 415);
        this.ContentPanel.TabIndex = 1;
        this.ButtonPanel.Controls.Add(this.ConfirmButton);
        this.ButtonPanel.Controls.Add(this.ApplyButton);
        this.ButtonPanel.Controls.Add(this.FooterPanel);
        this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.ButtonPanel.Location = new System.Drawing.Point(512, 0);
        this.ButtonPanel.Name = StringTable.li(-1339078342);
        this.ButtonPanel.Size = new System.Drawing.Size(86, 415);
        this.ButtonPanel.TabIndex = 0;
        this.ConfirmButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ConfirmButton.Location = new System.Drawing.Point(7, 9);
        this.ConfirmButton.Name = StringTable.li(-1339078356);
        this.ConfirmButton.Size = new System.Drawing.Size(75, 25);
        this.ConfirmButton.TabIndex = 6;
        this.ConfirmButton.Tag = StringTable.li(-1339078372);
        this.ConfirmButton.Text = StringTable.li(-1339078397);
        this.ConfirmButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.ConfirmButton.UseVisualStyleBackColor = true;
        this.ConfirmButton.Click += new System.EventHandler(ConfirmButton_Click);
        this.ApplyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ApplyButton.Location = new System.Drawing.Point(7, 39);
        this.ApplyButton.Name = StringTable.li(-1339078282);
        this.ApplyButton.Size = new System.Drawing.Size(75, 25);
        this.ApplyButton.TabIndex = 7;
        this.ApplyButton.Tag = StringTable.li(-1339078300);
        this.ApplyButton.Text = StringTable.li(-1339078293);
        this.ApplyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.ApplyButton.UseVisualStyleBackColor = true;
        this.ApplyButton.Click += new System.EventHandler(ApplyButton_Click);
        this.FooterPanel.Controls.Add(this.CancelButton);
        this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.FooterPanel.Location = new System.Drawing.Point(0, 374);
        this.FooterPanel.Name = StringTable.li(-1339078305);
        this.FooterPanel.Size = new System.Drawing.Size(86, 41);
        this.FooterPanel.TabIndex = 9;
        this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CancelButton.Location = new System.Drawing.Point(7, 5);
        this.CancelButton.Name = StringTable.li(-1339078333);
        this.CancelButton.Size = new System.Drawing.Size(75, 25);
        this.CancelButton.TabIndex = 8;
        this.CancelButton.Tag = StringTable.li(-1339078477);
        this.CancelButton.Text = StringTable.li(-1339078470);
        this.CancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.CancelButton.UseVisualStyleBackColor = true;
        this.CancelButton.Click += new System.EventHandler(CancelButton_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.BackColor = System.Drawing.SystemColors.ButtonFace;
        base.ClientSize = new System.Drawing.Size(598, 415);
        base.ControlBox = false;
        base.Controls.Add(this.MainPanel);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = ((System.Drawing.Icon)resources.GetObject(StringTable.li(-1339078483)));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.li(-1339078500);
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.li(-1339078500);
        base.Load += new System.EventHandler(Form_CadastroSimplesOpcoesExtras_Load);
        this.MainPanel.ResumeLayout(false);
        this.ButtonPanel.ResumeLayout(false);
        this.FooterPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
