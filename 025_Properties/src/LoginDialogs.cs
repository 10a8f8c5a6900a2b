using System;
using System.Windows.Forms;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using talnevan.lmp.comuns.API;
using talnevan.lmp.comuns.TOs;

/// <summary>
/// Retornos do login no portal.
/// </summary>
internal static class LoginMfaTO
{
    /// <summary>
    /// O portal aceitou a senha e aguarda apenas o segundo fator (código MFA).
    /// </summary>
    public const string EsperandoApenasDuplo = nameof(EsperandoApenasDuplo);
}

/// <summary>
/// Par dispositivo/MAC enviado na verificação do crédito de ativação.
/// </summary>
internal sealed class DeviceMacPair<TDispositivo, TMac>
{
    public DeviceMacPair(TDispositivo dispositivo, TMac macAddress)
    {
        Dispositivo_ID = dispositivo;
        MacAddress = macAddress;
    }

    public TDispositivo Dispositivo_ID { get; }

    public TMac MacAddress { get; }
}

/// <summary>
/// Segundo fator do login: pede o código recebido pelo usuário e o valida no portal.
/// </summary>
internal sealed class MfaCodeForm : Form
{
    private readonly string email;
    private readonly string portal;
    private readonly TextBox txtCodigo = new TextBox();
    private bool verified;

    public MfaCodeForm(string email, string portal)
    {
        this.email = email;
        this.portal = portal;
        Text = "MFA";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(260, 75);
        txtCodigo.SetBounds(10, 10, 240, 20);
        Button btnConfirmar = new Button { Text = "OK" };
        btnConfirmar.SetBounds(175, 40, 75, 25);
        btnConfirmar.Click += BtnConfirmar_Click;
        Controls.AddRange(new Control[] { txtCodigo, btnConfirmar });
        AcceptButton = btnConfirmar;
    }

    public bool GetVerified()
    {
        return verified;
    }

    private async void BtnConfirmar_Click(object sender, EventArgs e)
    {
        string dados = MetodosShared.ZipObjToBase64(new LoginTO() { Email = email, Code = txtCodigo.Text, VersaoPossuiMfa = true });
        string resposta = await APICallLMP.ExecVerifyMfaCodeAsync(portal, dados).ConfigureAwait(true);
        verified = !string.IsNullOrEmpty(resposta) && MetodosShared.UnzipObjFromBase64<DadosRetornoAPI>(resposta).Sucesso;
        Close();
    }
}

/// <summary>
/// Ajuda do login: abre a página de ajuda do LMP.
/// </summary>
internal sealed class HelpDialog : Form
{
    public HelpDialog()
    {
        Text = "Ajuda";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(260, 45);
        LinkLabel link = new LinkLabel { Text = "https://ajuda.example/LMP/Html_Pages/Help.html", AutoSize = true, Location = new System.Drawing.Point(10, 15) };
        link.LinkClicked += (s, e) => System.Diagnostics.Process.Start(link.Text);
        Controls.Add(link);
    }
}

/// <summary>
/// Escolha da licença do portal a vincular à conexão: o usuário informa o ID da licença (DEVICE ID).
/// </summary>
internal sealed class View_INC_ADM_DiretorioConexao : Form
{
    private readonly TextBox txtId = new TextBox();

    public View_INC_ADM_DiretorioConexao()
    {
        Text = "ID";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(260, 75);
        txtId.SetBounds(10, 10, 240, 20);
        Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
        btnOk.SetBounds(175, 40, 75, 25);
        Controls.AddRange(new Control[] { txtId, btnOk });
        AcceptButton = btnOk;
    }

    public DadoLicencaLMP GetPortalFenleLorTo()
    {
        return new DadoLicencaLMP() { Id = txtId.Text };
    }
}
