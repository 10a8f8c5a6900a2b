/*
 * Shows a topmost network-contingency warning with a 30-second countdown. On load, a background
 * thread lowers a shared counter once per second and marshals each label update to the UI thread.
 * When the count runs out, or OK is pressed with the checkbox unchecked, it records cancellations
 * for pending loads and then kills the other program processes by name. If OK is pressed with the
 * checkbox visible and checked, it only disables network contingency in the logged store's
 * configuration. The shared isActive flag stops the worker; the OK click, both closing handlers,
 * the end of the countdown and any worker error clear it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.ContigenciaRede
{
    public class frAvisoContingencia : frBase
    {
        /// <summary>
        /// The int constants are tag codes passed to TraduzTag. The strings are the process names
        /// FechaProgramas searches for.
        /// </summary>
        public struct CONSTANTES
        {

            public const int CONST_MSG_TELA = 102;
            public const int CONST_MSG_TELA_RESTABELECEU_CONEXAO = 105;
            public const int CONST_TITULO_TELA = 103;
            public const int CONST_MSG_FECHAR_AUTOMATICAMENTE_EM = 104;
            public const int CONST_TEXTO_CKBOX_HABILITA_CONTINGENCIA = 119189;
            public const string CONST_APLICACAO_MONITOR = "MGV6Monitor";
            public const string CONST_APLICACAO_MGV = "MGV6";
            public const string CONST_APLICACAO_PAINEL_DE_CONTROLE = "PainelControle";

        }

        /// <summary>
        /// Tag code of the main message, set once in the constructor from tentativa.
        /// </summary>
        private int MensagemAtual;
        private List<HistoricoComunicacaoTO> listaHistoricoComunicacaoTO;
        private Thread tContagemRegressiva;
        private Label lblMsg;
        private PictureBox picBoxAviso;
        private Button btnOk;
        private Label lblMsgFechar;
        private CheckBox ckHabilitaContingecia;
        /// <summary>
        /// Seconds left. The worker thread writes it and the UI thread reads it for the label. From
        /// 30, thirty one-second passes bring it to 0, and the next pass closes the programs.
        /// </summary>
        private int tempoCongagemRegressiva = 30;
        private bool isActive = true;
        private IContainer components = null;

        public frAvisoContingencia(int tentativa)
        {
            InitializeComponent();

            try
            {
                TopMost = true;

                // Only 0 picks the first warning; any other value, negative included, picks the
                // restored-connection message.
                if (tentativa == 0)
                    MensagemAtual = CONSTANTES.CONST_MSG_TELA;
                else
                    MensagemAtual = CONSTANTES.CONST_MSG_TELA_RESTABELECEU_CONEXAO;

                // Without the permission the checkbox is hidden and unchecked, so btnOk_Click
                // always takes the closing path.
                if(FuncoesAcesso.TemPermisao(TipoAcessoEnum.OpcaoHabilitaModoContingenciaDeRede))
                    ckHabilitaContingecia.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_TEXTO_CKBOX_HABILITA_CONTINGENCIA);
                else
                {
                    ckHabilitaContingecia.Visible = false;
                    ckHabilitaContingecia.Checked = false;
                }

                Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_TITULO_TELA);
                lblMsg.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(MensagemAtual);
                // The label first shows the full count, the translated text followed by 30.
                lblMsgFechar.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_MSG_FECHAR_AUTOMATICAMENTE_EM) + tempoCongagemRegressiva;
                picBoxAviso.Image = Resources.Sobre;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void ContagemRegressiva()
        {
             // A background thread does not keep the process alive once the forms are gone.
             tContagemRegressiva = new Thread(Contagem) {IsBackground = true} ;
             tContagemRegressiva.Start();
        }

        private void Contagem()
        {
            while (isActive)
            {
                try
                {
                    if (tempoCongagemRegressiva > 0)
                    {
                        tempoCongagemRegressiva--;
                        AtualizaContagem();
                    }
                    else
                    {
                        FechaProgramas();
                        isActive = false;
                    }
                    // Skipping the sleep once the flag clears lets the thread end at once.
                    if(isActive) Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    // An error stops the countdown without closing any program. It is only logged
                    // here; TrataException is not called.
                    isActive = false;
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        private delegate void AtualizaContagemHandler();

        /// <summary>
        /// On the worker thread InvokeRequired is true, so the method re-invokes itself through the
        /// checkbox on the UI thread, where the else branch writes the label. Invoke blocks the
        /// worker until the UI thread has run it.
        /// </summary>
        private void AtualizaContagem()
        {
            if (ckHabilitaContingecia.InvokeRequired)
            {
                var d = new AtualizaContagemHandler(AtualizaContagem);
                // No update is queued after the countdown has been stopped.
                if (isActive)
                    ckHabilitaContingecia.Invoke(d);
            }
            else
            {
                lblMsgFechar.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_MSG_FECHAR_AUTOMATICAMENTE_EM) + tempoCongagemRegressiva;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared first, so the worker cannot start its own FechaProgramas
                // while this handler runs.
                isActive = false;
                // Both tests are needed: a hidden checkbox never counts, even if Checked were set.
                if (ckHabilitaContingecia.Visible && ckHabilitaContingecia.Checked)
                {
                    // This branch leaves every process running and only changes the configuration
                    // before the form closes.
                    using (var cs = new ConfiguracaoSistemaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        cs.DesabilitaContingenciaDeRede();
                    }
                }
                else FechaProgramas();

                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void FechaProgramas()
        {
            try
            {
                // The process lists are read up front, and only the first process of each name is
                // killed.
                var appsMonitor = Process.GetProcessesByName(CONSTANTES.CONST_APLICACAO_MONITOR);
                var appMGV = Process.GetProcessesByName(CONSTANTES.CONST_APLICACAO_MGV);
                var appsPainel = Process.GetProcessesByName(CONSTANTES.CONST_APLICACAO_PAINEL_DE_CONTROLE);

                // Cancellations are saved before any kill, since the current process may be one of
                // those ended.
                CancelaCargasPendentes();
                
                if (appsMonitor.Any())
                    appsMonitor[0].Kill();

                // The other application is ended first, since ending this one stops the method.
                if (InformacoesMGV.AplicacaoEmExecucao != AppsMGV6Enum.PainelControle)
                {
                    if (appsPainel.Any())
                        appsPainel[0].Kill();
                    
                    if (appMGV.Any())
                        appMGV[0].Kill();
                }
                else
                {
                    if (appMGV.Any())
                        appMGV[0].Kill(); 
                    
                    if (appsPainel.Any())
                        appsPainel[0].Kill();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void CancelaCargasPendentes()
        {
            try
            {
                using(new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // The enum member's integer value is formatted as text, which is the form
                    // ConsultaHistorico receives here.
                    var tipoPesquisaHistorico = string.Format("{0}", (int)TipoHistoricoComunicacao.ConsultaPorID);

                    using (var chbn = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // The result is kept in the field, which is overwritten on every call.
                        listaHistoricoComunicacaoTO = chbn.ConsultaHistorico(null, tipoPesquisaHistorico, 10);

                        if (listaHistoricoComunicacaoTO.Any())
                        {
                            foreach (HistoricoComunicacaoTO htc in listaHistoricoComunicacaoTO)
                            {
                                // Each history entry gets its own CancelaCargaNegocio, so each
                                // lookup and save starts from a fresh TO.
                                using (var ccn = new CancelaCargaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                                {
                                    var solicitacao = ccn.SelecionaPorCodigo(htc.CodigoSolicitacao);

                                    // A cancellation is saved only when none exists for that
                                    // request code, so repeated runs add no duplicates.
                                    if (solicitacao == null)
                                    {
                                        // The numeric request code is stored as its string form,
                                        // and the cancellation is stamped with the current local
                                        // time.
                                        ccn.FCancelaCargaTO.Codigo = htc.CodigoSolicitacao.ToString();
                                        ccn.FCancelaCargaTO.DataCancelamento = DateTime.Now;
                                        ccn.NovoRegistro = true;
                                        ccn.Salva();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void frAvisoContingencia_FormClosed(object sender, FormClosedEventArgs e)
        {
            isActive = false;
        }

        private void frAvisoContingencia_Load(object sender, EventArgs e)
        {
            // The countdown starts on Load rather than in the constructor, because Invoke needs
            // the form's window handle to exist.
            ContagemRegressiva();
        }

        private void frAvisoContingencia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The thread is aborted if still alive, so a worker asleep mid-second does not run
            // another pass while the form closes.
            if (tContagemRegressiva != null)
            {
                isActive = false;
                if (tContagemRegressiva.IsAlive)
                    tContagemRegressiva.Abort();
            }
        }

        /// <summary>
        /// components is never assigned, so in practice only base.Dispose does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The size is fixed and the control box is hidden, so only OK or the countdown close the
        /// window. The designer texts ending in XX are replaced in the constructor; the checkbox
        /// text is replaced only when it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frAvisoContingencia));
            lblMsg = new Label();
            picBoxAviso = new PictureBox();
            btnOk = new Button();
            lblMsgFechar = new Label();
            ckHabilitaContingecia = new CheckBox();
            ((ISupportInitialize)picBoxAviso).BeginInit();
            SuspendLayout();

            lblMsg.AutoSize = true;
            lblMsg.Location = new Point(80, 34);
            lblMsg.MaximumSize = new Size(290, 0);
            lblMsg.MinimumSize = new Size(290, 0);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new Size(290, 26);
            lblMsg.TabIndex = 0;
            lblMsg.Tag = "119051";
            lblMsg.Text = "A matriz está operante, não é possível utilizar o MGV6 local.XX";

            picBoxAviso.InitialImage = Resources.Sobre;
            picBoxAviso.Location = new Point(12, 12);
            picBoxAviso.Name = "picBoxAviso";
            picBoxAviso.Size = new Size(59, 59);
            picBoxAviso.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxAviso.TabIndex = 1;
            picBoxAviso.TabStop = false;

            btnOk.Location = new Point(152, 136);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;

            lblMsgFechar.AutoSize = true;
            lblMsgFechar.Location = new Point(80, 108);
            lblMsgFechar.Name = "lblMsgFechar";
            lblMsgFechar.Size = new Size(219, 13);
            lblMsgFechar.TabIndex = 3;
            lblMsgFechar.Tag = "119052";
            lblMsgFechar.Text = "Esta janela fechará automaticamente em: XX";

            ckHabilitaContingecia.AutoSize = true;
            ckHabilitaContingecia.Location = new Point(103, 88);
            ckHabilitaContingecia.Name = "ckHabilitaContingecia";
            ckHabilitaContingecia.Size = new Size(195, 17);
            ckHabilitaContingecia.TabIndex = 13;
            ckHabilitaContingecia.Text = "Desabilita Contingência de RedeXX";
            ckHabilitaContingecia.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CausesValidation = false;
            ClientSize = new Size(378, 171);
            ControlBox = false;
            Controls.Add(ckHabilitaContingecia);
            Controls.Add(lblMsgFechar);
            Controls.Add(btnOk);
            Controls.Add(picBoxAviso);
            Controls.Add(lblMsg);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(394, 209);
            MinimizeBox = false;
            MinimumSize = new Size(394, 209);
            Name = "frAvisoContingencia";
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "103";
            Text = "Aviso!XX";
            FormClosing += frAvisoContingencia_FormClosing;
            FormClosed += frAvisoContingencia_FormClosed;
            Load += frAvisoContingencia_Load;
            ((ISupportInitialize)picBoxAviso).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
