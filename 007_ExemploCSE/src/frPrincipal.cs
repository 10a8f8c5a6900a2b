using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using SRV_PCLINK7.Funcoes;

namespace ExemploCSE
{
    /// <summary>
    /// Classe principal do programa.
    /// </summary>
    public partial class frPrincipal : System.Windows.Forms.Form
    {
        #region Instâncias privadas//*****************************************

        /// <summary>
        /// This is set to true before the reading thread starts and cleared by
        /// EncerraThreadLeitura. The loop checks it once per pass.
        /// </summary>
        private bool threadLeituraAtiva;

        private Thread threadLeitura;

        private string ipFirex;

        #endregion//***************************************************

        #region Instâncias públicas//*****************************************

        /// <summary>
        /// Controle de número de placa do CSE
        /// </summary>
        public int NumPlacaFirex1;

        #endregion//***************************************************
        
        #region Propriedades públicas//**************************************

        /// <summary>
        /// This holds the handle returned by the model call. A value of 0 or more means success,
        /// and it is then used to select, update and read the channel.
        /// </summary>
        public int Canal { get; protected set; }

        /// <summary>
        /// Canal escolhido para leitura do CSE
        /// </summary>
        public string CanalEscolhido { get; protected set; }

        /// <summary>
        /// Evento que retorna o peso do canal 1 de quando é modificado em outro thread
        /// </summary>
        public event EventHandler OnLeituraPesoCanal1;
        
        /// <summary>
        /// Indica se o peso esta estável ou não
        /// </summary>
        public bool Estavel { get; protected set; }

        /// <summary>
        /// Guarda o retorno das instruções do CSE
        /// </summary>
        public int retorno { get; set; }

        /// <summary>
        /// This holds the index of the selected scale model, captured when the connection is made.
        /// </summary>
        public int Tipo { get; private set; }

        #endregion//**********************************************************

        private System.ComponentModel.IContainer components = null;

        #region Construtor//**************************************************

        public frPrincipal()
        {
            this.InitializeComponent();
        }

        #endregion//**********************************************************

        #region Eventos da form//*********************************************

        private void cbBalancaCanalA_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento do botão de inicializar as bibliotecas das placas CSE-488
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void btnInicializa_Click(object sender, EventArgs e)
        {
            // Desabilita o textbox de IP da licença da HardKey
            this.txtIpLMP.Enabled = false;

            // Método que inicializa Hardkey e a biblioteca e verifica o retorno
            retorno = FuncoesPCLink7.WInicializa(0, 9091, 4000, txtIpLMP.Text, "0000");
            // Only a return of 1 counts as success. The value stays in retorno, and the connect
            // button checks it again.
            if (retorno != 1)
            {
                this.txtIpLMP.Enabled = true;
                this.txtIPFirex.Enabled = false;
                this.cbBalancaCanalA.Enabled = false;
                this.rdCanalA.Enabled = false;
                this.rbCanalB.Enabled = false;
                this.rbCanalC.Enabled = false;
                this.rbCanalD.Enabled = false;
                // On failure the scale controls stay disabled and the IP box is enabled again, so
                // initialization can be retried.
                this.btnConectaBalancaUm.Enabled = false;
                return;
            }

            this.txtIpLMP.Enabled = false;
            this.txtIPFirex.Enabled = true;
            this.cbBalancaCanalA.Enabled = true;
            this.rdCanalA.Enabled = true;
            this.rbCanalB.Enabled = true;
            this.rbCanalC.Enabled = true;
            this.rbCanalD.Enabled = true;
            this.btnConectaBalancaUm.Enabled = true;
        }

        #endregion//**********************************************************

        #region Métodos//****************************************************

        /// <summary>
        /// Inicia thread de leitura para o CSE conectado a este programa
        /// </summary>
        private void IniciaThreadLeitura()
        {
            // já sinaliza que o thread pode ser criado antes de fazê-lo.
            this.threadLeituraAtiva = true;

            // Tipo is read from the model list here, on the form thread, before the reading thread
            // starts. Its index picks the case in CarregaModelo, so the list items and the cases
            // must stay in the same order. With no model selected the index is -1.
            this.Tipo = this.cbBalancaCanalA.SelectedIndex;
            this.ipFirex = this.txtIPFirex.Text;

            // Cria o thread e já o inicializa
            this.threadLeitura = new Thread(new System.Threading.ThreadStart(ExecutaLeitura));
            // The IP in the name tells reading threads apart in the debugger.
            this.threadLeitura.Name = "Thread de Leitura: Firex " + this.txtIPFirex.Text;
            // As a background thread, it does not keep the process alive after the form closes.
            this.threadLeitura.IsBackground = true;
            this.threadLeitura.Start();
        }

        /// <summary>
        /// Método que efetua leituras no CSE
        /// </summary>
        private void ExecutaLeitura()
        {
            bool carregou = false;
            // Loop principal
            while (this.threadLeituraAtiva)
            {
                // The board number is taken again from the IP captured at connect on every pass,
                // and the model call below uses it.
                NumPlacaFirex1 = FuncoesPCLink7.Seta_Ip(this.ipFirex);

                // CanalEscolhido stays null until one of the channel radio buttons is checked,
                // because none is checked at startup.
                carregou = CarregaModelo(this.CanalEscolhido);
                if (carregou)
                {
                    // Seleciona e atualiza o canal escolhido
                    if (FuncoesPCLink7.Select_Canal(Canal) != 0)
                    {
                        // Select_Canal is treated as successful on a nonzero result, while
                        // Update_Canal is treated as successful only on 0. Weights are written
                        // only when both checks pass. Otherwise the loop starts its next pass at
                        // once.
                        if (FuncoesPCLink7.Update_Canal(Canal) == 0)
                        {
                            // Leitura do canal
                            string bruto = FuncoesPCLink7.Gross_Canal_Float(Canal).ToString();
                            string liquido = FuncoesPCLink7.Net_Canal_Float(Canal).ToString();
                            string tara = FuncoesPCLink7.Tare_Canal_Float(Canal).ToString();
                            Action mostraPesos = () =>
                            {
                                if (!this.threadLeituraAtiva)
                                    return;
                                this.txtBruto.Text = bruto;
                                this.txtLiquido.Text = liquido;
                                this.txtTara.Text = tara;
                                System.Windows.Forms.Application.DoEvents();
                            };
                            // Before the window exists there is no form thread to marshal to.
                            if (this.InvokeRequired)
                                this.Invoke(mostraPesos);
                            else
                                mostraPesos();

                            // This is set to true after every successful read. No stability value
                            // is read from the board.
                            this.Estavel = true;
                            // The event is raised on the reading thread, so handlers run there and
                            // not on the form thread.
                            this.OnLeituraPesoCanal1?.Invoke(this, new EventArgs());
                        }
                    }
                }
            }
            // The board hands back the same channel on every pass; it is closed once reading stops.
            if (carregou)
                this.EncerraCanalFirex(this.Canal);
        }

        /// <summary>
        /// Método para selecionar o modelo e aplicar os parâmetros para criar a associação entre o modelo escolhido e a placa
        /// </summary>
        /// <param name="CanalFirex">Canal da Firex</param>
        /// <returns>Retorna valor bool de sucesso ou não</returns>
        private bool CarregaModelo(string CanalFirex)
        {
            // Canal is reset to 0 on each pass. If Tipo matches no case, nothing is loaded and
            // false is returned; otherwise any value of 0 or more is taken as success.
            this.Canal = 0;

            // Verifica qual o tipo de balança escolhida
            switch (Tipo)
            {
                case 0:
                    this.Canal = FuncoesPCLink7.W9091(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 1:
                    this.Canal = FuncoesPCLink7.WOhaus(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 2:
                    this.Canal = FuncoesPCLink7.WMSI3360(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 3:
                    this.Canal = FuncoesPCLink7.WMSI6260(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 4:
                    this.Canal = FuncoesPCLink7.WIND(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 5:
                    this.Canal = FuncoesPCLink7.WBCS21(this.NumPlacaFirex1, CanalFirex);
                    break;

                case 6:
                    this.Canal = FuncoesPCLink7.WPRIX_LAB(this.NumPlacaFirex1, CanalFirex);
                    break;

                default:
                    return false;
            }


            // Verifica o retorno associativo
            if (this.Canal >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Método para encerrar o canal de comunicação com o CSE
        /// </summary>
        /// <param name="canal">Número do canal</param>
        public void EncerraCanalFirex(int canal)
        {
            // Only a non-negative handle is closed, and it is closed before it is deleted.
            if (canal >= 0)
            {
                FuncoesPCLink7.Close_Canal(canal);
                FuncoesPCLink7.Deleta_Canal(canal);
            }
        }

        #endregion//**************************************************

        #region Eventos dos CANAIS//******************************************

        private void rdCanalA_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked. Only the checked one
            // writes, so the other event cannot overwrite the choice.
            if (this.rdCanalA.Checked == true)
            {
                this.CanalEscolhido = "A";
            }
        }

        private void rbCanalB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCanalB.Checked == true)
            {
                this.CanalEscolhido = "B";
            }
        }

        private void rbCanalC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCanalC.Checked == true)
            {
                this.CanalEscolhido = "C";
            }
        }

        private void rbCanalD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCanalD.Checked == true)
            {
                this.CanalEscolhido = "D";
            }
        }

        #endregion//**********************************************************

        #region Eventos de Conecta e Desconecta da Balança//******************

        /// <summary>
        /// Evento que dispara a thread de leitura para a balança 1
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void btnConectaBalancaUm_Click(object sender, EventArgs e)
        {
            // Reading starts only if the last initialization returned 1.
            if (this.retorno == 1)
            {
                IniciaThreadLeitura();

                this.btnConectaBalancaUm.Enabled = false;
                this.txtIPFirex.Enabled = false;
                this.cbBalancaCanalA.Enabled = false;
                this.rdCanalA.Enabled = false;
                this.rbCanalB.Enabled = false;
                this.rbCanalC.Enabled = false;
                this.rbCanalD.Enabled = false;
                // The channel group is locked as well, so the channel cannot change while reading.
                this.groupBox1.Enabled = false;
                this.btnDesconectaBalancaUm.Enabled = true;
            }
        }

        /// <summary>
        /// Evento que desconecta a conexão e finaliza a thread de leitura para a balança 1
        /// </summary>
        /// <param name="sender">Quem disparou o evento</param>
        /// <param name="e">Dados do evento</param>
        private void btnDesconectaBalancaUm_Click(object sender, EventArgs e)
        {
            // Encerra o thread de leitura do CSE
            this.EncerraThreadLeitura();

            // This restores the controls that connect locked, so a new model, channel or IP can be
            // chosen.
            this.btnConectaBalancaUm.Enabled = true;
            this.btnDesconectaBalancaUm.Enabled = false;
            this.txtIPFirex.Enabled = true;
            this.cbBalancaCanalA.Enabled = true;
            this.rdCanalA.Enabled = true;
            this.rbCanalB.Enabled = true;
            this.rbCanalC.Enabled = true;
            this.rbCanalD.Enabled = true;
            this.groupBox1.Enabled = true;
        }

        #endregion//**********************************************************

        #region Encerramente de Conexão/Thread/Configurações//****************

        /// <summary>
        /// Método que encerra thread de leitura do CSE
        /// </summary>
        private void EncerraThreadLeitura()
        {
            // Sinaliza que o thread de leitura deve ser finalizado
            this.threadLeituraAtiva = false;

            // Aguarda alguns instantes para a thread de leitura encerrar
            // O.B.: Pode ser colocado um Join, mas isso bloqueará a thread de Form
            // para o usuário.
            Thread.Sleep(500);

            // Limpa o peso que foi carregado pelo cliente anteriormente
            this.txtBruto.Text = "";
            // The weights are cleared only after the wait, to give the loop time to stop writing
            // them.
            this.txtLiquido.Text = "";
            this.txtTara.Text = "";
        }

        /// <summary>
        /// Método que trata de liberar os recursos quando o formulário de desejar encerrar o programa
        /// </summary>
        /// <param name="disposing"> Booleando que indica se é possível dispor</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when called from Dispose(), not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion//**********************************************************
    }

}
