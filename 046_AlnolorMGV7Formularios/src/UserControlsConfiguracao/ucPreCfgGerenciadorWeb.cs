/*
 * Edits an IP address for the web manager inside a group box that a checkbox turns on and off.
 * Turning it on raises OnPreencheIG so the host can fill the field, and turning it off clears the
 * address. Addresses are checked against an IPv4 pattern unless HostnameIGBalanca allows free
 * text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
  public partial class ucPreCfgGerenciadorWeb : UserControl
  {
    public enum ControlesUserControlEnum
    {
      txtEnderecoIP = 1,
    }

    private struct CONSTANTES
    {
      public const int TAG_ERRO_ENDERECO_IP = 115024;
    }

    #region Construtores
    public ucPreCfgGerenciadorWeb()
    {
      InitializeComponent();
    }
    #endregion

    #region Propriedades

    public string EnderecoIP
    {
      get { return this.txtEnderecoIP.Text; }
      set
      {
        if (IPValido(value) || HostnameIGBalanca) {
          this.txtEnderecoIP.Text = value;
        }
      }
    }

    public bool HostnameIGBalanca { get; set; } = false;

    public bool AtualizaAutomaticamente
    {
      // Assigning true calls HabilitaConfiguracao directly. This also covers the case where the
      // box was already checked, when CheckedChanged does not fire.
      set
      {
        this.ckAtualizaAutomaticamenteIGePorta.Checked = value;
        if (value)
        {
          this.HabilitaConfiguracao();
        }
      }
      get { return this.ckAtualizaAutomaticamenteIGePorta.Checked; }
    }

    public event EventHandler OnPreencheIG;

    /// <summary>
    /// A disabled GroupBox disables its children, so the checkbox is moved up to the group's
    /// parent. Adding the group's offset to its position keeps it in the same place on screen.
    /// </summary>
    private void ColocaCheckBoxNoGroupBox(CheckBox ck, GroupBox gb)
    {
      if (ck.Parent == gb)
      {
        gb.Parent.Controls.Add(ck);
        ck.Location = new System.Drawing.Point(ck.Left + gb.Left, ck.Top + gb.Top);
        ck.BringToFront();
      }
    }
    #endregion

    private void ucPreCfgGerenciadorWeb_Load(object sender, EventArgs e)
    {
      ColocaCheckBoxNoGroupBox(ckAtualizaAutomaticamenteIGePorta, gbCfgGerenciadorWeb);
      this.HabilitaConfiguracao();
    }

    /// <summary>
    /// The picked address is written straight to the text box and skips the EnderecoIP filter.
    /// ucValido checks it later.
    /// </summary>
    private void btnSelecionaIP_Click(object sender, EventArgs e)
    {
      using (frConsultaIps tela = new frConsultaIps(true))
      {
        tela.ShowDialog();
        if (tela.SelectedIp.Length > 0)
          this.txtEnderecoIP.Text = tela.SelectedIp;
      }
    }

    private void ckAtualizaAutomaticamenteIGePorta_CheckedChanged(object sender, EventArgs e)
    {
      this.HabilitaConfiguracao();
    }

    /// <summary>
    /// When unchecked, the address is cleared through EnderecoIP, and the empty string passes
    /// IPValido.
    /// </summary>
    private void HabilitaConfiguracao()
    {
      if (this.ckAtualizaAutomaticamenteIGePorta.Checked)
      {
        this.gbCfgGerenciadorWeb.Enabled = true;
        if (OnPreencheIG != null)
        {
          OnPreencheIG(this, new EventArgs());
        }
      }
      else
      {
        this.gbCfgGerenciadorWeb.Enabled = false;
        this.EnderecoIP = string.Empty;
      }
    }

    public void LimpaCampos()
    {
      foreach (Control c in gbCfgGerenciadorWeb.Controls)
      {
        if (c is TextBox)
        {
          (c as TextBox).Clear();
        }
      }
    }

    /// <summary>
    /// An empty address counts as valid. Existing errors are cleared only when the check succeeds.
    /// </summary>
    public bool ucValido()
    {
      var traducao = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

      bool ret = true;
      if (!HostnameIGBalanca && !IPValido(txtEnderecoIP.Text)) {
        FProvedorErros.SetError(this.txtEnderecoIP, traducao.TraduzTag(CONSTANTES.TAG_ERRO_ENDERECO_IP));
        ret = false;
      }

      if (ret)
        FProvedorErros.Clear();

      return ret;
    }

    private bool IPValido(string ipValor)
    {
      Regex ip = new Regex(@"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$");
      Match m = ip.Match(ipValor);
      return m.Success;
    }
  }
}
