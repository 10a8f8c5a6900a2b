/*
 * Lists the stores read from the database in a grid and lets the user edit one store's web service
 * settings: URL, port, keyword and protocol. Clicking a row copies that store's values into the
 * disabled group box and enables it. Saving validates the fields and finds the store again by its
 * code. It rejects a URL that another store already uses, persists the store and stamps the system
 * configuration with the save time. It then sends the configuration to that web service if it
 * answers. The test button only checks the connection, and cancel clears and locks the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.MGV7.WebService.Negocio;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frConfiguracaoServicoLoja : frManutencaoEspecifico
    {
        #region Propriedades

        /// <summary>
        /// Translation tags for the alerts shown while saving.
        /// </summary>
        private struct CONSTANTES
        {
            public const int TAG_OPERACAO_REALIZADA_COM_SUCESSO = 119038;
            public const int TAG_SELECIONE_UMA_LOJA_PARA_EDICAO = 119039;
            public const int TAG_ERRO_AO_TENTAR_SALVAR_VERIFIQUE_LOG = 119040;
            public const int TAG_DUPLICACAO_NOME_SERVIDOR = 119719;
        }
        #endregion Propriedades

        #region Construtor

        public frConfiguracaoServicoLoja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the protocol list before the grid. Any exception here is only logged, with no
        /// message, so the form can open with an empty grid or combo box.
        /// </summary>
        private void frConfiguracaoServicoLoja_Load(object sender, EventArgs e)
        {
            try
            {
                PreencheProtocolo();
                PreencherLojas();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, false, false);
            }
        }

        #region Preenche Campos

        private void PreencherLojas()
        {
            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                // Turning off column generation keeps only the two designer columns, bound through
                // CodigoFormatado and Nome. Later code reads DataSource back as List<LojaTO>, and
                // that cast gives null for any other type.
                dgLojas.AutoGenerateColumns = false;
                dgLojas.MultiSelect = false;
                dgLojas.DataSource = lojaNegocio.SelecionaLojasNoBD(false, false);
            }
        }

        private void PreencheProtocolo()
        {
            cbProtocolo.ValueMember = "Valor";
            cbProtocolo.DisplayMember = "Texto";
            cbProtocolo.DataSource = PopulaComboBox.MontaListaTraduzida(typeof(EnumProtocolo));
            // Index -1 leaves no protocol chosen until a store is selected.
            cbProtocolo.SelectedIndex = -1;
        }

        #endregion Preenche Campos
        #endregion Construtor

        #region Métodos

        private void dgLojas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click. The row index is used directly as the list index,
            // so grid rows must stay in list order.
            if (e.RowIndex > -1)
            {
                List<LojaTO> lojas = dgLojas.DataSource as List<LojaTO>;
                LojaTO loja = lojas[e.RowIndex];
                PreencherCampos(loja);
            }
        }

        private void PreencherCampos(LojaTO loja)
        {
            txtCodigo.Text = loja.Codigo;
            txtUrl.Text = loja.UrlDoWebService;

            // A null Porta or Protocolo compares false with > 0, so a null or zero value shows as
            // an empty box or no selection.
            if (loja.Porta > 0)
                txtPorta.Text = loja.Porta.ToString();
            else
                txtPorta.Text = string.Empty;

            txtPalavraChave.Text = loja.PalavraChave;

            if (loja.Protocolo > 0)
                cbProtocolo.SelectedValue = (EnumProtocolo) loja.Protocolo.Value;
            else
                cbProtocolo.SelectedIndex = -1;

            // The group starts disabled; selecting a row is what unlocks editing, and cancel locks
            // it again.
            gpLoja.Enabled = true;
        }

        private void frConfiguracaoServicoLoja_OnSalvar(object sender, EventArgs e)
        {
            if (!ValidaDados())
                return;

            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                lojaNegocio.NovoRegistro = false;

                List<LojaTO> lojas = dgLojas.DataSource as List<LojaTO>;

                if (lojas == null || !lojas.Any())
                {
                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_SELECIONE_UMA_LOJA_PARA_EDICAO);
                    return;
                }

                //Pega a loja corrente
                LojaTO lojaCorrente = lojas.Where(p => p.Codigo.Trim() == txtCodigo.Text.Trim()).FirstOrDefault();

                // The store is matched on trimmed code, so "0012 " matches "0012". No match means
                // no row was selected.
                if (lojaCorrente == null)
                {
                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_SELECIONE_UMA_LOJA_PARA_EDICAO);
                    return;
                }

                lojaCorrente.UrlDoWebService = txtUrl.Text;

                if (VerificaDuplicacaoServidor(lojas))
                {
                    string msg = string.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_DUPLICACAO_NOME_SERVIDOR, ""), txtUrl.Text);
                    CustomMessageBox.Alerta(this, msg);
                    return;
                }

                lojaNegocio.FLojaTO = lojaCorrente;
                lojaNegocio.FLojaTO.UrlDoWebService = txtUrl.Text;
                int porta = 0;
                // A port that does not parse as an integer leaves the store's previous Porta.
                if (int.TryParse(txtPorta.Text, out porta))
                    lojaNegocio.FLojaTO.Porta = porta;

                lojaNegocio.FLojaTO.PalavraChave = txtPalavraChave.Text;
                // The value starts as protocol 1. If nothing is selected or parsing fails, the
                // store keeps its old Protocolo, but 1 is still what gets sent to the web service
                // after saving.
                EnumProtocolo enumProtocolo = (EnumProtocolo) 1;
                if (cbProtocolo.SelectedValue != null && Enum.TryParse(cbProtocolo.SelectedValue.ToString(), out enumProtocolo))
                {
                    lojaNegocio.FLojaTO.Protocolo = (int) enumProtocolo;
                }

                if (lojaNegocio.Salva())
                {
                    //Atualiza a versao do arquivo
                    using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio())
                    {
                        configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
                        DateTime agora = DateTime.Now;
                        // Rebuilding the DateTime drops the fraction of a second, e.g.
                        // 14:05:07.853 is stored as 14:05:07.
                        configuracaoSistemaNegocio.DataAquivoLojas = new DateTime(agora.Year, agora.Month, agora.Day, agora.Hour, agora.Minute, agora.Second);
                        configuracaoSistemaNegocio.Salva();
                    }

                    EnviaConfiguracaoParaAsLojasDoGlobal(lojaNegocio.FLojaTO.UrlDoWebService, lojaNegocio.FLojaTO.Porta.Value, enumProtocolo, lojaNegocio.FLojaTO.PalavraChave);

                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_OPERACAO_REALIZADA_COM_SUCESSO);
                }
                else
                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_ERRO_AO_TENTAR_SALVAR_VERIFIQUE_LOG);
            }
        }

        private void EnviaConfiguracaoParaAsLojasDoGlobal(string host, int porta, EnumProtocolo protocolo, string palavraChave)
        {
            // The configuration is pushed only when the connection check passes. Otherwise nothing
            // is sent and the save still reports success. The call sends this machine's name and
            // the local configuration's web service port, protocol and keyword.
            if (WebServiceController.VerificaConexao(host, porta, protocolo, true))
            {
                using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    configuracaoSistemaNegocio.CarregaConfiguracaoAtual();

                    WebServiceController.ImportaConfiguracaoServico(host, porta, protocolo, palavraChave, Environment.MachineName,
                        configuracaoSistemaNegocio.PortaWS, configuracaoSistemaNegocio.TipoProtocoloWS, configuracaoSistemaNegocio.PalavraChaveWS);
                }
            }
        }
        
        private bool VerificaDuplicacaoServidor(List<LojaTO> lojas)
        {
            // Compares trimmed, upper-cased URLs and skips stores whose URL is null.
            return lojas.Where(p => p.UrlDoWebService != null && p.UrlDoWebService.Trim().ToUpper().Equals(txtUrl.Text.Trim().ToUpper())).Count() > 1;
        }

        /// <summary>
        /// Only the edit fields are reset; the grid and its list are left as they are.
        /// </summary>
        private void frConfiguracaoServicoLoja_OnCancelar(object sender, EventArgs e)
        {
            txtCodigo.Text = string.Empty;
            txtPalavraChave.Text = string.Empty;
            txtPorta.Text = string.Empty;
            txtUrl.Text = string.Empty;
            cbProtocolo.SelectedIndex = -1;
            gpLoja.Enabled = false;
        }

        #endregion Métodos

        private void btnTestarWebService_Click(object sender, EventArgs e)
        {
            // Tests the values on screen, not the saved ones. An empty URL becomes a null host and
            // an empty port becomes 0.
            if (!ValidaDados()) return;

            string host = null;

            if (!String.IsNullOrEmpty(txtUrl.Text))
            {
                host = txtUrl.Text;
            }

            int porta = 0;

            if (!string.IsNullOrEmpty(txtPorta.Text))
            {
                porta = Convert.ToInt32(txtPorta.Text);
            }

            EnumProtocolo protocolo;
            Enum.TryParse(this.cbProtocolo.SelectedValue.ToString(), out protocolo);

            // The wait cursor covers the blocking check and is restored in both branches before
            // the message appears.
            Cursor.Current = Cursors.WaitCursor;

            if (WebServiceController.VerificaConexao(host, porta, protocolo, true))
            {
                Cursor.Current = Cursors.Default;

                Mensagem.Alerta(this, 118072);
            }
            else
            {
                Cursor.Current = Cursors.Default;

                Mensagem.Erro(this, 118073);
            }
        }
    }
}
