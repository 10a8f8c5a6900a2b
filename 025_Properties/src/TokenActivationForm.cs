/*
 * Shows a dialog that asks for an activation token and checks it with
 * LMPService.ValidaTokenERetornaAssinatura against the optional validation list. A nonzero result
 * is stored as the signature and marks the form activated. The dialog then ends with
 * DialogResult.OK. Callers read IsActivated and GetSignature once the dialog returns. The visible
 * texts are translated at construction, using each control's numeric Tag as the translation key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Services;
using talnevan.lmp.comuns.Translate;

public sealed class TokenActivationForm : frTranslate
{
    public TokenActivationForm(string string_8, List<string> list_ = null)
    {
        this.InitializeComponent();
        // These translations must come after InitializeComponent, because that is where the Tag
        // keys are assigned. Convert.ToInt32 also accepts the form's string Tag "64".
        this.label2.Text = Translate.TraduzTag(Convert.ToInt32(this.label2.Tag), this.label2.Text);
        this.lblToken.Text = Translate.TraduzTag(Convert.ToInt32(this.lblToken.Tag), this.lblToken.Text);
        this.btnRegistrar.Text = Translate.TraduzTag(Convert.ToInt32(this.btnRegistrar.Tag), this.btnRegistrar.Text);
        base.Text = Translate.TraduzTag(Convert.ToInt32(base.Tag), base.Text);
        this.SetContext(string_8);
        // Passing null overwrites the field's empty-list initializer, so the validator receives
        // null rather than an empty list.
        this.validationList = list_;
    }

    private string GetContext() => this.context;

    private void SetContext(string string_8) => this.context = string_8;

    public bool IsActivated() => this.activated;

    internal void SetActivated(bool bool_54) => this.activated = bool_54;

    public int GetSignature() => this.signature;

    internal void SetSignature(int int_134) => this.signature = int_134;

    private void btnRegistrar_Click(object object_8, EventArgs eventArgs_18)
    {
        Cursor.Current = Cursors.WaitCursor;
        this.btnRegistrar.Enabled = false;
        try
        {
            string text = this.tbFriendlyName.Text;

            if (!String.IsNullOrEmpty(text))
            {
                // Zero means the token was rejected, and any other value becomes the signature.
                // For example, 0 shows message 174 and leaves the dialog open, while 17 stores
                // signature 17 and sets OK.
                int num2 = LMPService.ValidaTokenERetornaAssinatura(text, this.validationList);

                if (num2 == 0)
                {
                    this.SetActivated(false);
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(174, "Token verification failed!") ?? string.Empty, MessageBoxIcon.Hand);
                }
                else
                {
                    this.SetSignature(num2);
                    this.SetActivated(true);
                    base.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(175, "You must enter a TOKEN!") ?? string.Empty, MessageBoxIcon.Hand);
            }
        }
        catch (Exception ex)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Errors in Activation Process!") + "\n" + "Exception:" + ex.Message, MessageBoxIcon.Hand);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
            this.btnRegistrar.Enabled = true;

            if (this.IsActivated())
            {
                base.Close();
            }
        }
    }

    private void lblToken_Click(object object_8, EventArgs eventArgs_18)
    {
    }

    private void label2_Click(object object_8, EventArgs eventArgs_18)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TokenActivationForm));
        this.label2 = new Label();
        this.lblToken = new Label();
        this.btnRegistrar = new Button();
        this.tbFriendlyName = new TextBox();
        base.SuspendLayout();

        this.label2.AutoSize = true;
        this.label2.Font = new Font("Microsoft Sans Serif", 12f);
        this.label2.Location = new Point(77, 40);
        this.label2.Name = "label2";
        this.label2.Size = new Size(192, 20);
        this.label2.TabIndex = 6;
        this.label2.Tag = 222;
        this.label2.Text = "Activation Token";
        this.label2.Click += this.label2_Click;

        this.lblToken.AutoSize = true;
        this.lblToken.Font = new Font("Microsoft Sans Serif", 8.5f);
        this.lblToken.Location = new Point(102, 74);
        this.lblToken.Name = "lblToken";
        this.lblToken.Size = new Size(138, 15);
        this.lblToken.TabIndex = 7;
        this.lblToken.Tag = 223;
        this.lblToken.Text = "Token";
        this.lblToken.Click += this.lblToken_Click;

        this.btnRegistrar.Location = new Point(105, 150);
        this.btnRegistrar.Name = "btnRegistrar";
        this.btnRegistrar.Size = new Size(126, 27);
        this.btnRegistrar.TabIndex = 8;
        this.btnRegistrar.Tag = 207;
        this.btnRegistrar.Text = "Activate";
        this.btnRegistrar.UseVisualStyleBackColor = true;
        this.btnRegistrar.Click += this.btnRegistrar_Click;

        this.tbFriendlyName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.tbFriendlyName.Location = new Point(49, 92);
        this.tbFriendlyName.Name = "tbFriendlyName";
        this.tbFriendlyName.Size = new Size(234, 26);
        this.tbFriendlyName.TabIndex = 9;

        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(334, 204);
        base.Controls.Add(this.tbFriendlyName);
        base.Controls.Add(this.btnRegistrar);
        base.Controls.Add(this.lblToken);
        base.Controls.Add(this.label2);
        base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
        base.Margin = new Padding(4);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmActivation";
        base.StartPosition = FormStartPosition.CenterScreen;
        base.Tag = "64";
        this.Text = "Activation Token";
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private string context;

    private bool activated;

    private int signature;

    private IContainer components;

    private Label label2;

    private Label lblToken;

    private Button btnRegistrar;

    private TextBox tbFriendlyName;

    private List<string> validationList = new List<string>();
}
