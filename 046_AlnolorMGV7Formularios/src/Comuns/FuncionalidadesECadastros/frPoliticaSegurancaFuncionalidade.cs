/*
 * Shows a security policy document for one functionality in an embedded web view and collects the
 * user's accept or reject decision. Rejecting raises OnRejeitar and closes the form at once.
 * Accepting swaps the dialog to a progress view, sends a message through a cloud feedback helper,
 * and waits for a reply. A reply raises OnAceitar, and a failure shows an error and raises
 * OnRejeitar. The flags _termoAceito and _rejeicaoInformada are shared by the handlers so that
 * closing the form reports at most one rejection and never reports a rejection after acceptance.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using priralix.iot.cloud.prix.core.Registration;
using talnevan.lmp.comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;

namespace Alnolor.MGV7.Formularios.Comuns.FuncionalidadesECadastros
{
    public class frPoliticaSegurancaFuncionalidade : Form
    {
        /// <summary>
        /// Both events pass the functionality's CodigoFenleLor, not the index given to the
        /// constructor.
        /// </summary>
        public event Action<int> OnRejeitar;
        public event Action<int> OnAceitar;

        private FuncionalidadesMGVTO _funcionalidade;
        private int _indexFuncionalidade;
        private bool _termoAceito;
        private bool _rejeicaoInformada;

        public frPoliticaSegurancaFuncionalidade(string url, FuncionalidadesMGVTO funcionalidade, int indexFuncionalidade)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            _funcionalidade = funcionalidade;
            _indexFuncionalidade = indexFuncionalidade;

            // Tag holds a numeric string set in the designer, so Convert.ToInt32 turns it into a
            // translation tag; a non-numeric Tag would throw here.
            this.Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(Tag));
            lbSincronizando.Text = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(lbSincronizando.Tag));

            // The "#toolbar=0" fragment is sent to the viewer along with the address.
            webViewPolitica.Source = new Uri(url + "#toolbar=0");

            prgSolicitando.Visible = false;

            CenterToScreen();
        }

        private void ckCiente_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the accept button disabled, so the user must tick this box
            // before accepting.
            if (ckCiente.Checked)
                btnAceitar.Enabled = true;
            else
                btnAceitar.Enabled = false;
        }

        private void btnRejeitar_Click(object sender, EventArgs e)
        {
            // The flag is set before Close so OnFormClosing does not raise a second rejection.
            _rejeicaoInformada = true;
            OnRejeitar?.Invoke(_funcionalidade.CodigoFenleLor);
            this.Close();
        }

        private void btnAceitar_Click(object sender, EventArgs e)
        {
            // The form switches to the progress view first, which hides both buttons so the user
            // cannot click again while the request runs.
            IniciaTentativaFeedback();
            EnviaTermoFilaFeedBack(_funcionalidade.CodigoFenleLor, _funcionalidade.PoliticaSeguranca);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Rejection is reported only while _termoAceito is false and no rejection was reported yet. The success path sets it
            // before calling Close(), so an accepted term is not also reported as rejected.
            if (e.CloseReason == CloseReason.UserClosing && !_termoAceito && !_rejeicaoInformada)
            {
                _rejeicaoInformada = true;
                OnRejeitar?.Invoke(_funcionalidade.CodigoFenleLor);
            }
        }

        private void EnviaTermoFilaFeedBack(int funcionalidade, string politica)
        {
            // Gives 0 when the link has no PS_<digits>.pdf part.
            var codigoPolitica = ObtemCodigoPoliticaPeloLink(politica);
            var dispositivo = Licenciamento.GetLicenciamento().ObtemDispositivoAssinatura();

            // This object is serialized on its own and nested as a string field, so the final
            // payload is JSON that contains a JSON-encoded string.
            var usuarioIdentificado = new
            {
                NomeEstacao = Environment.MachineName,
                UsuarioLogado = InformacoesMGV.UsuarioLogado,
                CodigoUsuarioLogado = InformacoesMGV.CodigoUsuarioCorrente,
                VerisaoLocal = InformacoesMGV.VersaoMGVGlobalClient,
            };

            var mensagemIoTJSON = new
            {
                CodigoFuncionalidade = funcionalidade,
                CodigoPolitica = codigoPolitica,
                NomeEQuantidadeFuncionalidadesAssinadas = JsonConvert.SerializeObject(usuarioIdentificado),
                DataTransacao = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss ")
            };

            var mensagemEnvioIoT = new MensagemIoT()
            {
                deviceid = dispositivo.DeviceId,
                aplicacao = 1024.ToString(),
                opcode = "TU",
                dados = JsonConvert.SerializeObject(mensagemIoTJSON),
                tipo = "O",
                versao = "0"
            };

            // The three handlers are attached before the send so each outcome already has a
            // handler when the helper reports it.
            var helperFeedback = new FeedbackCloudHelper<cloud.zalvivik.MGV.Shared.TO.FeedbackTermoUsoAceitoTO>(-1, 0, 10, 1000 * 7);
            helperFeedback.PreencheEventoOnFalha(SinalizaFalhaRecuperacaoFeedback);
            helperFeedback.PreencheEventoOnTentativa(AlteraProgressoDeSolicitacaoFeedback);
            helperFeedback.PreencheEventoOnSucesso(RealizaTratamentoChegadaFeedback);
            helperFeedback.EnviaMensagemEAguardaFeedback(mensagemEnvioIoT, "TU");
        }

        private void AlteraProgressoDeSolicitacaoFeedback(int tentativaAtual)
        {
            // Attempt 0 shows 1 on a bar whose designer Maximum is 10; ProgressBar throws
            // ArgumentOutOfRangeException for values above Maximum.
            prgSolicitando.Value = tentativaAtual + 1;
        }

        private void RealizaTratamentoChegadaFeedback(cloud.zalvivik.MGV.Shared.TO.FeedbackTermoUsoAceitoTO feedback)
        {
            prgSolicitando.Visible = false;
            this._termoAceito = true;
            prgSolicitando.Value = 10;
            // OnAceitar runs before Close, so subscribers see the form still open.
            OnAceitar?.Invoke(_funcionalidade.CodigoFenleLor);
            Close();
        }

        private void SinalizaFalhaRecuperacaoFeedback(MotivoFalhaFeedback motivoFalha)
        {
            // Only the exception reason is logged, but every failure reason shows the same message
            // and ends as a rejection.
            if (motivoFalha.Motivo == MotivoFalhaFeedbackEnum.ExcecaoAoTratarFeedback)
            {
                LoggerApp.GeraLog($"Ocorreu uma exceção ao tratar o feedback. Exceção: {motivoFalha.Excecao?.ToString()}", Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
            }
            
            MessageBox.Show(TraducaoAlnolor.TraduzTagCache(2002498), TraducaoAlnolor.TraduzTagCache(27517), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Set before Close so OnFormClosing does not raise OnRejeitar again.
            _rejeicaoInformada = true;
            OnRejeitar?.Invoke(_funcionalidade.CodigoFenleLor);

            prgSolicitando.Value = 0;
            prgSolicitando.Visible = false;
            Close();
        }

        public static int ObtemCodigoPoliticaPeloLink(string url)
        {
            // For example, ".../PS_12.pdf" gives 12, and "ps_12.PDF" also matches. Only the first
            // match is used. Digits too large for an int make TryParse fail, which gives 0.
            var match = Regex.Match(url, @"PS_(\d+)\.pdf", RegexOptions.IgnoreCase);
            if (match.Success && int.TryParse(match.Groups[1].Value, out int codigo))
            {
                return codigo;
            }

            return 0;
        }

        public void IniciaTentativaFeedback()
        {
            ckCiente.Visible = false;
            btnRejeitar.Visible = false;
            btnAceitar.Visible = false;
            webViewPolitica.Visible = false;

            prgSolicitando.Visible = true;
            lbSincronizando.Visible = true;

            int widthMargin = 36;
            int heightMargin = 50;

            // With the designer bar of 316x23 and label height 13, the client area becomes 352x73.
            // The bar moves to Left (352-316)/2 = 18 and Top (73-23)/2+13 = 38, and the label goes
            // 20 pixels above it at 18.
            this.ClientSize = new Size(prgSolicitando.Width + widthMargin, prgSolicitando.Height + heightMargin);
            prgSolicitando.Left = (ClientSize.Width - prgSolicitando.Width) / 2;
            prgSolicitando.Top = (ClientSize.Height - prgSolicitando.Height) / 2 + lbSincronizando.Height;

            lbSincronizando.Left = prgSolicitando.Left;
            lbSincronizando.Top = prgSolicitando.Top - 20;
            // The client size has just shrunk, so the window is recentred.
            this.CenterToScreen();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees only the designer container; the base call disposes the controls added to the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckCiente = new System.Windows.Forms.CheckBox();
            this.btnRejeitar = new System.Windows.Forms.Button();
            this.btnAceitar = new System.Windows.Forms.Button();
            this.webViewPolitica = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.prgSolicitando = new System.Windows.Forms.ProgressBar();
            this.lbSincronizando = new System.Windows.Forms.Label();
            this.entityCommand1 = new System.Data.Entity.Core.EntityClient.EntityCommand();
            ((System.ComponentModel.ISupportInitialize)(this.webViewPolitica)).BeginInit();
            this.SuspendLayout();
            // 
            // ckCiente
            // 
            this.ckCiente.AutoSize = true;
            this.ckCiente.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckCiente.Location = new System.Drawing.Point(10, 380);
            this.ckCiente.Name = "ckCiente";
            this.ckCiente.Size = new System.Drawing.Size(117, 17);
            this.ckCiente.TabIndex = 0;
            this.ckCiente.Text = "Ciente e de Acordo";
            this.ckCiente.UseVisualStyleBackColor = false;
            this.ckCiente.CheckedChanged += new System.EventHandler(this.ckCiente_CheckedChanged);
            // 
            // btnRejeitar
            // 
            this.btnRejeitar.Location = new System.Drawing.Point(453, 379);
            this.btnRejeitar.Name = "btnRejeitar";
            this.btnRejeitar.Size = new System.Drawing.Size(75, 23);
            this.btnRejeitar.TabIndex = 1;
            this.btnRejeitar.Text = "Rejeitar";
            this.btnRejeitar.UseVisualStyleBackColor = true;
            this.btnRejeitar.Click += new System.EventHandler(this.btnRejeitar_Click);
            // 
            // btnAceitar
            // 
            this.btnAceitar.Enabled = false;
            this.btnAceitar.Location = new System.Drawing.Point(534, 379);
            this.btnAceitar.Name = "btnAceitar";
            this.btnAceitar.Size = new System.Drawing.Size(75, 23);
            this.btnAceitar.TabIndex = 2;
            this.btnAceitar.Text = "Aceitar";
            this.btnAceitar.UseVisualStyleBackColor = true;
            this.btnAceitar.Click += new System.EventHandler(this.btnAceitar_Click);
            // 
            // webViewPolitica
            // 
            this.webViewPolitica.AllowExternalDrop = true;
            this.webViewPolitica.CreationProperties = null;
            this.webViewPolitica.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webViewPolitica.Location = new System.Drawing.Point(12, 12);
            this.webViewPolitica.Name = "webViewPolitica";
            this.webViewPolitica.Size = new System.Drawing.Size(597, 346);
            this.webViewPolitica.TabIndex = 3;
            this.webViewPolitica.ZoomFactor = 1D;
            // 
            // prgSolicitando
            // 
            this.prgSolicitando.Location = new System.Drawing.Point(131, 379);
            this.prgSolicitando.Maximum = 10;
            this.prgSolicitando.Name = "prgSolicitando";
            this.prgSolicitando.Size = new System.Drawing.Size(316, 23);
            this.prgSolicitando.Step = 1;
            this.prgSolicitando.TabIndex = 10;
            this.prgSolicitando.Visible = false;
            // 
            // lbSincronizando
            // 
            this.lbSincronizando.AutoSize = true;
            this.lbSincronizando.Location = new System.Drawing.Point(129, 362);
            this.lbSincronizando.Name = "lbSincronizando";
            this.lbSincronizando.Size = new System.Drawing.Size(88, 13);
            this.lbSincronizando.TabIndex = 11;
            this.lbSincronizando.Tag = "2002500";
            this.lbSincronizando.Text = "SincronizandoXX";
            this.lbSincronizando.Visible = false;
            // 
            // entityCommand1
            // 
            this.entityCommand1.CommandTimeout = 0;
            this.entityCommand1.CommandTree = null;
            this.entityCommand1.Connection = null;
            this.entityCommand1.EnablePlanCaching = true;
            this.entityCommand1.Transaction = null;
            // 
            // frPoliticaSegurancaFuncionalidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 414);
            this.ControlBox = false;
            this.Controls.Add(this.lbSincronizando);
            this.Controls.Add(this.prgSolicitando);
            this.Controls.Add(this.webViewPolitica);
            this.Controls.Add(this.btnAceitar);
            this.Controls.Add(this.btnRejeitar);
            this.Controls.Add(this.ckCiente);
            this.Name = "frPoliticaSegurancaFuncionalidade";
            this.Tag = "2002499";
            this.Text = "Termo de usoXX";
            ((System.ComponentModel.ISupportInitialize)(this.webViewPolitica)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ckCiente;
        private System.Windows.Forms.Button btnRejeitar;
        private System.Windows.Forms.Button btnAceitar;
        private Microsoft.Web.WebView2.WinForms.WebView2 webViewPolitica;
        private System.Windows.Forms.ProgressBar prgSolicitando;
        private System.Windows.Forms.Label lbSincronizando;
        private System.Data.Entity.Core.EntityClient.EntityCommand entityCommand1;
    }
}
