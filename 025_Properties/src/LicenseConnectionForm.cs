/*
 * Lets the user pick one subscription from APICallLMP.AssinaturasComPermissao and pair it with a
 * database connection string, returned through GetLicenseData. The constructor decrypts any
 * supplied connection string, translates captions by each control's numeric Tag, and fills the
 * list with the name in the first column and the id as a sub-item. The connection text box shows a
 * formatted server and database label, while its Tag holds the real connection string that Confirm
 * reads. Confirm asks the API whether the chosen id requires a database and closes with OK only
 * when it does not or a connection is set. Filtering rebuilds the list from the same dictionary by
 * case-insensitive substring match on the id.
 */
using cloud.zalvivik.comuns.Constantes;
using static cloud.zalvivik.comuns.portable.Constantes.Constantes;
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.Implementation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using priralix.iot.cloud.prix.core.Constantes;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.API;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Translate;

/// <summary>
/// Window for choosing the license subscription and its database connection
/// </summary>
public sealed class LicenseConnectionForm : frTranslate
{
    private String connectionString;
    private DadoLicencaLMP result;
    private IContainer components;
    private Button btTestarConexao;
    private TextBox txtConexao;
    private Label lblConexao;
    private Button btCancelar;
    private Button btConfirmar;
    private Button btIncluirLicenca;
    private ListView assinaturasComPermissao;
    private ColumnHeader colNome;
    private ColumnHeader colId;
    private TextBox txtFiltrarPorIdDesteDispositivo;
    private Button btnFiltrar;
    /// <summary>
    /// Holds the subset kept by the last filter; each RefreshSignatures call replaces it.
    /// </summary>
    private Dictionary<String, String> filteredSignatures = new Dictionary<String, String>();

    /// <summary>
    /// Creates the window
    /// </summary>
    /// <param name="showIncludeButton">Shows the button that adds a license from the portal</param>
    /// <param name="encryptedConnectionString">Encrypted connection string already configured</param>
    public LicenseConnectionForm(Boolean showIncludeButton = false, String encryptedConnectionString = null)
        : base()
    {
        // Must run first, because the following lines read the Tag and Text that it assigns to
        // each control.
        InitializeComponent();
        FormBorderStyle = FormBorderStyle.FixedSingle;
        btIncluirLicenca.Visible = showIncludeButton;

        this.connectionString = DecryptConnectionString(encryptedConnectionString);

        // Each caption is looked up by its control's Tag converted to int, with the designer text
        // passed along with it.
        btConfirmar.Text = Translate.TraduzTag(Convert.ToInt32(btConfirmar.Tag), btConfirmar.Text);
        btTestarConexao.Text = Translate.TraduzTag(Convert.ToInt32(btTestarConexao.Tag), btTestarConexao.Text);
        this.Text = Translate.TraduzTag(Convert.ToInt32(this.Tag), this.Text);
        btCancelar.Text = Translate.TraduzTag(Convert.ToInt32(btCancelar.Tag), btCancelar.Text);
        btIncluirLicenca.Text = Translate.TraduzTag(Convert.ToInt32(btIncluirLicenca.Tag), btIncluirLicenca.Text);
        colNome.Text = Translate.TraduzTag(Convert.ToInt32(colNome.Tag), colNome.Text);
        colId.Text = Translate.TraduzTag(Convert.ToInt32(colId.Tag), colId.Text);
        btnFiltrar.Text = Translate.TraduzTag(Convert.ToInt32(btnFiltrar.Tag), btnFiltrar.Text);

        // Building a SqlConnection here only parses the string to get DataSource and Database for
        // display; no connection is opened. The Tag keeps the decrypted string itself.
        if (!String.IsNullOrEmpty(this.connectionString))
        {
            btTestarConexao.Enabled = false;

            var conexao = new System.Data.SqlClient.SqlConnection(this.connectionString);
            txtConexao.Text = String.Format(StringResources.pg(1741917955), conexao.DataSource, conexao.Database);
            txtConexao.Tag = this.connectionString;
        }

        // Value becomes the visible first column and Key the sub-item at index 1, which Confirm
        // later reads as the license Id.
        foreach (var assinatura in APICallLMP.AssinaturasComPermissao)
        {
            assinaturasComPermissao.Items.Add(assinatura.Value);
            assinaturasComPermissao.Items[assinaturasComPermissao.Items.Count - 1].SubItems.Add(assinatura.Key);
        }
    }

    /// <summary>
    /// Returns the chosen license data
    /// </summary>
    /// <returns></returns>
    public DadoLicencaLMP GetLicenseData()
    {
        return this.result;
    }

    private void SetResult(DadoLicencaLMP licenca)
    {
        this.result = licenca;
    }

    private String DecryptConnectionString(String valor)
    {
        // A null or empty input yields null, so the constructor skips the connection display
        // block.
        if (String.IsNullOrEmpty(valor)) return null;

        return Alnolor.Componentes.Metodos.DescriptografaValor(valor);
    }

    private void MetodoOnchangeValorTesarConexao(Object sender, EventArgs e)
    {
        // If the configuration is missing or the connection is not valid, the text box and its Tag
        // keep their previous values.
        using (Alnolor.Componentes.CheckBanco checkBanco = new Alnolor.Componentes.CheckBanco())
        {
            if (checkBanco.ScriptCriacao == null) checkBanco.ScriptCriacao = String.Empty;

            checkBanco.Reconfigura(Alnolor.Componentes.CheckBanco.TipoConexaoEnum.ConexaoRodape);
            if (checkBanco.ExisteConfiguracao() && checkBanco.ConexaoValida())
            {
                txtConexao.Text = String.Format(StringResources.pg(1741917955),
                    checkBanco.ServidorConfigurado, checkBanco.BancoConfigurado);
                txtConexao.Tag = checkBanco.ConfiguracaoAtual();
            }
        }
    }

    private async void btConfirmar_Click(Object sender, EventArgs e)
    {
        // With nothing selected only a message is shown; the stored result is left unchanged.
        if (assinaturasComPermissao.SelectedItems.Count == 0)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(172, StringResources.pg(1741918084)), MessageBoxIcon.Exclamation);
        }
        else
        {
            var item = assinaturasComPermissao.SelectedItems[0];
            // The result is stored before the API check, so after a failed check GetLicenseData
            // still returns this selection even though DialogResult stays unset. A null Tag
            // becomes an empty connection string.
            this.SetResult(new DadoLicencaLMP { Id = item.SubItems[1].Text, StringConexao = txtConexao.Tag?.ToString() ?? String.Empty });
            var retorno = await APICallLMP.VerificaObrigatoriedadeBancoDados(this.GetLicenseData().Id, null);
            if (retorno.Sucesso)
            {
                // RetornoString is converted to a boolean; when it is true and no connection
                // string is set, the form stays open with a warning.
                if (Convert.ToBoolean(retorno.RetornoString) && String.IsNullOrEmpty(this.GetLicenseData().StringConexao))
                {
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(51, StringResources.pg(1741918113)), MessageBoxIcon.Warning);
                }
                else
                {
                    // Assigning DialogResult closes the modal form with OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(184, String.Concat(StringResources.pg(1741918060), retorno.MsgErro)), MessageBoxIcon.Error);
            }

        }
    }

    private void btCancelar_Click(Object sender, EventArgs e)
    {
        // Clearing the result makes GetLicenseData return null after cancelling.
        this.SetResult(null);
        this.DialogResult = DialogResult.Cancel;
    }

    private void IncluirLicencaPortal(Object sender, EventArgs e)
    {
        bool incluida = false;
        // Without a connection in the Tag, the same warning as Confirm's missing-connection case
        // is shown and no dialog opens.
        if (txtConexao.Tag != null)
        {
            using (var diretorio = new View_INC_ADM_DiretorioConexao())
            {
                // The portal channel is set on APICallLMP before the directory dialog is shown.
                APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());
                if (diretorio.ShowDialog() == DialogResult.OK)
                {
                    // On OK a row with a fixed name and the returned Id is appended and selected,
                    // so Confirm picks it as SelectedItems[0].
                    assinaturasComPermissao.Items.Add(StringResources.pg(1741917981));
                    assinaturasComPermissao.Items[assinaturasComPermissao.Items.Count - 1].SubItems.Add(diretorio.GetPortalFenleLorTo().Id);
                    assinaturasComPermissao.Items[assinaturasComPermissao.Items.Count - 1].Selected = true;
                    incluida = true;
                }
            }

            // PerformClick runs after the using block, so the directory dialog is already disposed
            // when the Confirm flow starts.
            if (incluida)
            {
                btConfirmar.PerformClick();
            }
        }
        else
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(51,
                    StringResources.pg(1741918113)) ?? String.Empty, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Refills the list with the subscriptions whose id contains the filter text
    /// </summary>
    public void RefreshSignatures()
    {
        // An empty filter text matches every key, because Contains with an empty string is true.
        assinaturasComPermissao.Items.Clear();
        filteredSignatures = APICallLMP.AssinaturasComPermissao.Where(FiltrarPorId).ToDictionary(to => to.Key, to => to.Value);
        foreach (var assinatura in filteredSignatures)
        {
            assinaturasComPermissao.Items.Add(assinatura.Value);
            assinaturasComPermissao.Items[assinaturasComPermissao.Items.Count - 1].SubItems.Add(assinatura.Key);
        }
    }

    private void btFiltrar_Click(Object sender, EventArgs e)
    {
        RefreshSignatures();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// AcceptButton maps Enter to Confirm and CancelButton maps Escape to Cancel; btCancelar also
    /// carries DialogResult.Cancel itself.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseConnectionForm));
        txtConexao = new TextBox();
        lblConexao = new Label();
        btConfirmar = new Button();
        btCancelar = new Button();
        btIncluirLicenca = new Button();
        btTestarConexao = new Button();
        assinaturasComPermissao = new ListView();
        colNome = new ColumnHeader();
        colId = new ColumnHeader();
        txtFiltrarPorIdDesteDispositivo = new TextBox();
        btnFiltrar = new Button();
        SuspendLayout();
        // txtConexao
        txtConexao.Enabled = false;
        txtConexao.Location = new Point(8, 25);
        txtConexao.Name = StringResources.pg(1741917993);
        txtConexao.Size = new Size(440, 20);
        txtConexao.TabIndex = 1;
        // lblConexao
        lblConexao.AutoSize = true;
        lblConexao.Location = new Point(12, 9);
        lblConexao.Name = StringResources.pg(1741918002);
        lblConexao.Size = new Size(153, 13);
        lblConexao.TabIndex = 0;
        lblConexao.Tag = StringResources.pg(1741917903);
        lblConexao.Text = StringResources.pg(1741917892);
        // btConfirmar
        btConfirmar.Image = ImageResources.GetBitmap16();
        btConfirmar.Location = new Point(373, 222);
        btConfirmar.Name = StringResources.pg(1741917946);
        btConfirmar.Size = new Size(75, 25);
        btConfirmar.TabIndex = 8;
        btConfirmar.Tag = StringResources.pg(1741917833);
        btConfirmar.Text = StringResources.pg(1741917830);
        btConfirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
        btConfirmar.UseVisualStyleBackColor = true;
        btConfirmar.Click += new EventHandler(btConfirmar_Click);
        // btCancelar
        btCancelar.DialogResult = DialogResult.Cancel;
        btCancelar.Image = ImageResources.GetBitmap09();
        btCancelar.Location = new Point(460, 222);
        btCancelar.Name = StringResources.pg(1741917845);
        btCancelar.Size = new Size(77, 25);
        btCancelar.TabIndex = 9;
        btCancelar.Tag = StringResources.pg(1741917883);
        btCancelar.Text = StringResources.pg(1741917872);
        btCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
        btCancelar.UseVisualStyleBackColor = true;
        btCancelar.Click += new EventHandler(btCancelar_Click);
        // btIncluirLicenca
        btIncluirLicenca.Image = ImageResources.GetBitmap11();
        btIncluirLicenca.Location = new Point(374, 192);
        btIncluirLicenca.Margin = new Padding(4, 4, 4, 4);
        btIncluirLicenca.Name = StringResources.pg(1741917766);
        btIncluirLicenca.Size = new Size(163, 25);
        btIncluirLicenca.TabIndex = 7;
        btIncluirLicenca.Tag = StringResources.pg(1741917796);
        btIncluirLicenca.Text = StringResources.pg(1741917821);
        btIncluirLicenca.TextImageRelation = TextImageRelation.ImageBeforeText;
        btIncluirLicenca.UseVisualStyleBackColor = true;
        btIncluirLicenca.Click += new EventHandler(IncluirLicencaPortal);
        // btTestarConexao
        btTestarConexao.Image = ImageResources.GetBitmap10();
        btTestarConexao.Location = new Point(455, 21);
        btTestarConexao.Name = StringResources.pg(1741917713);
        btTestarConexao.Size = new Size(79, 25);
        btTestarConexao.TabIndex = 2;
        btTestarConexao.Tag = StringResources.pg(1741917733);
        btTestarConexao.Text = StringResources.pg(1741917746);
        btTestarConexao.TextImageRelation = TextImageRelation.ImageBeforeText;
        btTestarConexao.UseVisualStyleBackColor = true;
        btTestarConexao.Click += new EventHandler(MetodoOnchangeValorTesarConexao);
        // assinaturasComPermissao
        assinaturasComPermissao.Columns.AddRange(new ColumnHeader[] { colNome, colId });
        assinaturasComPermissao.FullRowSelect = true;
        assinaturasComPermissao.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        assinaturasComPermissao.HideSelection = false;
        assinaturasComPermissao.Location = new Point(12, 80);
        assinaturasComPermissao.Margin = new Padding(2, 2, 2, 2);
        assinaturasComPermissao.MultiSelect = false;
        assinaturasComPermissao.Name = StringResources.pg(1741917638);
        assinaturasComPermissao.Size = new Size(527, 106);
        assinaturasComPermissao.TabIndex = 11;
        assinaturasComPermissao.UseCompatibleStateImageBehavior = false;
        assinaturasComPermissao.View = View.Details;
        // colNome
        colNome.Tag = StringResources.pg(1741917674);
        colNome.Text = StringResources.pg(1741917667);
        colNome.Width = 95;
        // colId
        colId.Tag = StringResources.pg(1741917680);
        colId.Text = StringResources.pg(1741917577);
        colId.Width = 378;
        // txtFiltrarPorIdDesteDispositivo
        txtFiltrarPorIdDesteDispositivo.Location = new Point(315, 55);
        txtFiltrarPorIdDesteDispositivo.Name = StringResources.pg(1741917584);
        txtFiltrarPorIdDesteDispositivo.Size = new Size(133, 20);
        txtFiltrarPorIdDesteDispositivo.TabIndex = 12;
        // btnFiltrar
        btnFiltrar.Location = new Point(455, 52);
        btnFiltrar.Name = StringResources.pg(1741917601);
        btnFiltrar.Size = new Size(79, 25);
        btnFiltrar.TabIndex = 14;
        btnFiltrar.Text = StringResources.pg(1741917619);
        btnFiltrar.Tag = StringResources.pg(1741917507);
        btnFiltrar.UseVisualStyleBackColor = true;
        btnFiltrar.Click += new EventHandler(btFiltrar_Click);
        // LicenseConnectionForm
        AcceptButton = btConfirmar;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btCancelar;
        ClientSize = new Size(544, 259);
        Controls.Add(btnFiltrar);
        Controls.Add(txtFiltrarPorIdDesteDispositivo);
        Controls.Add(assinaturasComPermissao);
        Controls.Add(btIncluirLicenca);
        Controls.Add(btCancelar);
        Controls.Add(btConfirmar);
        Controls.Add(btTestarConexao);
        Controls.Add(txtConexao);
        Controls.Add(lblConexao);
        Icon = (Icon)resources.GetObject(StringResources.pg(1741916914));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.pg(1741917528);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Tag = 19;
        Text = StringResources.pg(1741917561);
        ResumeLayout(false);
        PerformLayout();
    }

    private Boolean FiltrarPorId(KeyValuePair<String, String> x)
    {
        // Both sides are lowercased, so a filter of "ab" matches a key "XAB1".
        return x.Key.ToLower().Contains(txtFiltrarPorIdDesteDispositivo.Text.ToLower());
    }
}
