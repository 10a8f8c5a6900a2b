/*
 * Shows a topmost warning dialog with a 30-second countdown running on a background thread. When
 * the countdown reaches zero, or when OK is pressed while the checkbox is hidden or unchecked, it
 * records cancellations for pending load histories and kills the MGV7Monitor and MGV7Central
 * processes. The UI thread and the counter thread share the isActive flag: the OK button,
 * FormClosing and FormClosed each clear it to stop the countdown. Load starts the thread, and
 * label updates from the thread are marshalled back to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.ContigenciaRede
{
    public class frAvisoContingencia : Alnolor.MGV7.Formularios.Base.frBase
    {
        /// <summary>
        /// The integer constants are translation tag codes passed to TraduzTag. The string
        /// constants are the process names that FechaProgramas looks up with
        /// Process.GetProcessesByName.
        /// </summary>
        public struct CONSTANTES
        {                      
            public const int CONST_MSG_TELA = 102;
            public const int CONST_MSG_TELA_RESTABELECEU_CONEXAO = 105;
            public const int CONST_TITULO_TELA = 103;
            public const int CONST_MSG_FECHAR_AUTOMATICAMENTE_EM = 104;
            public const int CONST_TEXTO_CKBOX_HABILITA_CONTINGENCIA = 119189;

            public const string CONST_APLICACAO_MONITOR = "MGV7Monitor";
            public const string CONST_APLICACAO_MGV = "MGV7Central";
        }

        #region [Variaveis]
        /// <summary>
        /// Holds the message tag the constructor chose: 102 when tentativa is 0, and 105 for any
        /// other value, negatives included.
        /// </summary>
        int MensagemAtual = 0;
        /// <summary>
        /// Filled by CancelaCargasPendentes with the history records whose cancellations are
        /// recorded.
        /// </summary>
        private System.Collections.Generic.List<HistoricoComunicacaoTO> listaHistoricoComunicacaoTO = null;
        /// <summary>
        /// Created and started by ContagemRegressiva on Load. FormClosing checks it and aborts it
        /// if it is still alive.
        /// </summary>
        Thread tContagemRegressiva = null;
        /// <summary>
        /// Seconds left before FechaProgramas runs. It starts at 30, Contagem lowers it by one each
        /// second, and its value is appended to the translated close message.
        /// </summary>
        private int tempoCongagemRegressiva = 30;
        /// <summary>
        /// Loop flag shared by the UI thread and the counter thread. Once it is false, Contagem
        /// stops and AtualizaContagem stops invoking onto the form.
        /// </summary>
        private bool isActive = true;
        #endregion

        #region [Controles]
        private IContainer components = null;
        private Label lblMsg;
        private PictureBox picBoxAviso;
        private Button btnOk;
        private Label lblMsgFechar;
        private CheckBox ckHabilitaContingecia;
        #endregion

        public frAvisoContingencia(int tentativa)
        {
            this.InitializeComponent();

            try
            {
                this.TopMost = true;

                // For example, tentativa 0 shows tag 102, while 1 or -1 shows tag 105.
                if (tentativa == 0)
                    MensagemAtual = CONSTANTES.CONST_MSG_TELA;
                else
                    MensagemAtual = CONSTANTES.CONST_MSG_TELA_RESTABELECEU_CONEXAO;

                // Hiding and unchecking the checkbox sends btnOk_Click to the FechaProgramas
                // branch.
                this.ckHabilitaContingecia.Visible = false;
                this.ckHabilitaContingecia.Checked = false;

                this.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_TITULO_TELA);

                this.lblMsg.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(MensagemAtual);
                // The countdown has not started yet, so the label first ends with 30.
                this.lblMsgFechar.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_MSG_FECHAR_AUTOMATICAMENTE_EM) + tempoCongagemRegressiva;

                this.picBoxAviso.Image = Alnolor.MGV7.Formularios.Properties.Resources.Sobre;
            }
            catch (Exception ex)
            {
                // A failure is logged and passed to TrataException, so the form is still built
                // with whatever was set before the error.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// IsBackground means this thread does not keep the process alive once the foreground
        /// threads end.
        /// </summary>
        private void ContagemRegressiva()
        {
            this.tContagemRegressiva = new Thread(Contagem);
            this.tContagemRegressiva.IsBackground = true;
            this.tContagemRegressiva.Start();
        }

        /// <summary>
        /// Trace from 30: each pass lowers the count, refreshes the label and sleeps one second.
        /// After the 30th pass the count is 0, so the next pass runs FechaProgramas and ends the
        /// loop. The form itself is not closed here.
        /// </summary>
        private void Contagem()
        {
            while (isActive)
            {
                try
                {
                    if (this.tempoCongagemRegressiva > 0)
                    {
                        this.tempoCongagemRegressiva = tempoCongagemRegressiva - 1;
                        this.AtualizaContagem();
                    }
                    else
                    {
                        FechaProgramas();
                        isActive = false;
                    }

                    // Sleeping only while still active lets the thread exit immediately after
                    // FechaProgramas.
                    if (isActive)
                        Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    // Any exception ends the loop, so a failing update stops the countdown without
                    // closing the programs.
                    isActive = false;
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        

        /// <summary>
        /// On the counter thread InvokeRequired is true, so the method re-invokes itself through
        /// the checkbox on the UI thread, where the else branch rewrites the label. Invoke blocks
        /// until the UI thread runs it. The isActive check skips marshalling once the form is
        /// shutting down.
        /// </summary>
        private void AtualizaContagem()
        {
            if (this.ckHabilitaContingecia.InvokeRequired)
            {
                if (isActive)
                {
                    AtualizaContagemHandler clickHandler = new AtualizaContagemHandler(AtualizaContagem);
                    this.ckHabilitaContingecia.Invoke(clickHandler);
                }
            }
            else
            {
                this.lblMsgFechar.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.CONST_MSG_FECHAR_AUTOMATICAMENTE_EM) + tempoCongagemRegressiva;
            }
        }

        private delegate void AtualizaContagemHandler();

        /// <summary>
        /// Clearing isActive first lets the countdown loop end at its next check. A visible,
        /// checked box disables network contingency for the logged store; otherwise the programs
        /// are closed. The form closes in both cases.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                isActive = false;
                if (ckHabilitaContingecia.Visible && ckHabilitaContingecia.Checked)
                {
                    using (ConfiguracaoSistemaNegocio negocioConfigSis = new ConfiguracaoSistemaNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        negocioConfigSis.DesabilitaContingenciaDeRede();
                    }
                }
                else
                    FechaProgramas();
                
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Cancellations are recorded before any process is killed. Only the first process found
        /// for each name is killed, and an empty array skips Kill.
        /// </summary>
        private void FechaProgramas()
        {
            try
            {
                //Verifica se existe algum acesso ao Alnolor Monitor e fecha o mesmo.
                System.Diagnostics.Process[] monitor = Process.GetProcessesByName(CONSTANTES.CONST_APLICACAO_MONITOR);
                System.Diagnostics.Process[] mgv = Process.GetProcessesByName(CONSTANTES.CONST_APLICACAO_MGV);

                CancelaCargasPendentes();

                if (monitor.Any())
                    monitor[0].Kill();

                if (mgv.Any())
                    mgv[0].Kill();

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        //Cancela Carga se estiver pendente
        private void CancelaCargasPendentes()
        {
            // The history query receives a null first argument, the status string "1" and the
            // number 10. An empty result skips the loop.
            try
            {
                using (new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    string statusMsgFalha = String.Format("{0}", 1);

                    using (var consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        //Chama o método que retorna os registros de histórico para o Status
                        listaHistoricoComunicacaoTO = consultaHistoricoBalancaNegocio.ConsultaHistorico(null, statusMsgFalha, 10);

                        //Se retornar Lista com dados válidos, entra no if
                        if (listaHistoricoComunicacaoTO.Any())
                        {
                            // A new CancelaCargaNegocio is created for each record. A row is saved
                            // only when none already exists for that CodigoSolicitacao, so
                            // repeated runs do not duplicate codes.
                            foreach (HistoricoComunicacaoTO historicoComunicacaoTO in listaHistoricoComunicacaoTO)
                            {
                                // Verificar se já existe o registro para não inserir dois no mesmo código de solicitação
                                using (var negocio = new CancelaCargaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                                {
                                    if (negocio.SelecionaPorCodigo(historicoComunicacaoTO.CodigoSolicitacao) == null)
                                    {
                                        // The request code is stored as a string with the local
                                        // time, and the object is marked as a new record before
                                        // Salva.
                                        negocio.FCancelaCargaTO.Codigo = historicoComunicacaoTO.CodigoSolicitacao.ToString();
                                        negocio.FCancelaCargaTO.DataCancelamento = DateTime.Now;
                                        negocio.NovoRegistro = true;
                                        negocio.Salva();
                                    }
                                }
                            }  // fim do foreach
                        }  // fim do if
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void frAvisoContingencia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the flag again for close paths where the counter loop may still be running.
            isActive = false;         
        }

        private void frAvisoContingencia_Load(object sender, EventArgs e)
        {
            // Starting the thread on Load ties the 30 seconds to the moment the form is shown
            // rather than to construction.
            this.ContagemRegressiva();
        }

        private void frAvisoContingencia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check covers a form closed before Load ran. Abort ends a thread that may
            // still be sleeping or invoking.
            if (tContagemRegressiva != null)
            {
                // Stops the counter thread before the form closes.
                isActive = false;
                if (tContagemRegressiva.IsAlive)
                    tContagemRegressiva.Abort();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, and the
            // base form disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer texts ending in XX are replaced in the constructor for the title and both
        /// labels. ControlBox is off and the minimum and maximum sizes match, so the dialog has a
        /// fixed size and closes through OK or the countdown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frAvisoContingencia));
            this.lblMsg = new Label();
            this.picBoxAviso = new PictureBox();
            this.btnOk = new Button();
            this.lblMsgFechar = new Label();
            this.ckHabilitaContingecia = new CheckBox();
            ((ISupportInitialize)(this.picBoxAviso)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(80, 34);
            this.lblMsg.MaximumSize = new Size(290, 0);
            this.lblMsg.MinimumSize = new Size(290, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(290, 26);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Tag = "119051";
            this.lblMsg.Text = "A matriz está operante, não é possível utilizar o MGV7 local.XX";
            // 
            // picBoxAviso
            // 
            this.picBoxAviso.InitialImage = Alnolor.MGV7.Formularios.Properties.Resources.Sobre;
            this.picBoxAviso.Location = new Point(12, 12);
            this.picBoxAviso.Name = "picBoxAviso";
            this.picBoxAviso.Size = new Size(59, 59);
            this.picBoxAviso.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBoxAviso.TabIndex = 1;
            this.picBoxAviso.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(152, 136);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // lblMsgFechar
            // 
            this.lblMsgFechar.AutoSize = true;
            this.lblMsgFechar.Location = new Point(80, 108);
            this.lblMsgFechar.Name = "lblMsgFechar";
            this.lblMsgFechar.Size = new Size(219, 13);
            this.lblMsgFechar.TabIndex = 3;
            this.lblMsgFechar.Tag = "119052";
            this.lblMsgFechar.Text = "Esta janela fechará automaticamente em: XX";
            // 
            // ckHabilitaContingecia
            // 
            this.ckHabilitaContingecia.AutoSize = true;
            this.ckHabilitaContingecia.Location = new Point(103, 88);
            this.ckHabilitaContingecia.Name = "ckHabilitaContingecia";
            this.ckHabilitaContingecia.Size = new Size(195, 17);
            this.ckHabilitaContingecia.TabIndex = 13;
            this.ckHabilitaContingecia.Text = "Desabilita Contingência de RedeXX";
            this.ckHabilitaContingecia.UseVisualStyleBackColor = true;
            // 
            // frAvisoContingencia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new Size(378, 171);
            this.ControlBox = false;
            this.Controls.Add(this.ckHabilitaContingecia);
            this.Controls.Add(this.lblMsgFechar);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.picBoxAviso);
            this.Controls.Add(this.lblMsg);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(394, 209);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(394, 209);
            this.Name = "frAvisoContingencia";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "103";
            this.Text = "Aviso!XX";
            this.FormClosing += new FormClosingEventHandler(this.frAvisoContingencia_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frAvisoContingencia_FormClosed);
            this.Load += new EventHandler(this.frAvisoContingencia_Load);
            ((ISupportInitialize)(this.picBoxAviso)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
