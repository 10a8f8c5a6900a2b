/*
 * Builds and sends a request to transmit firmware to scales. The user chooses the targets (all
 * scales, a chosen list of scales, or a list of departments), the retry count, simultaneity, and
 * whether to send scale or display firmware. The parameterless constructor restores the current
 * communication configuration and fills the target list. The store-list constructor disables the
 * target choice, so Send loops over those stores instead. FListaItensSelecionados is the shared
 * state: the loaders and selection dialogs fill it, PopulaComboItensSelecionados binds it and
 * locks or unlocks the firmware options, and SolicitaCarga turns it into scale codes. Other
 * buttons open the state, history and follow-up forms or a folder.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Form on which the transmission request is assembled; it inherits the base panels and buttons
    /// (pPrincipal, pBotoes, pTraducao, pSair) from frManutencaoEspecifico.
    /// </summary>
    public class frSolicitarAtualizacaoBalancas : frManutencaoEspecifico
    {
        #region Construtores

        public frSolicitarAtualizacaoBalancas()
        {
            try
            {
                //
                // Necessário para suporte ao Designer do Windows Forms
                //
                InitializeComponent();

                // The dictionary must exist before any radio button is checked below, because the
                // CheckedChanged handlers call Clear on it.
                FListaItensSelecionados = new Dictionary<int, string>();
                // Without the update hardkey only a hand-picked scale list is allowed; checking
                // rbListaBalancas fires its handler, which clears the list and enables the select
                // button.
                if (!Funcoes.ExisteHardkeyUpdate())
                {
                    rbListaBalancas.Checked = true;
                    
                    rbListaDepartamentos.Enabled = false;
                    rbTodasBalancas.Enabled = false;
                }
                else
                {
                    DateTime? vigencia;

                    // The send button follows the hardkey's validity, while the state query stays
                    // available even when the hardkey has expired.
                    bool VigenciaValida = Funcoes.HardkeyUpdateVigente(out vigencia);

                    btnSolicitaCarga.Enabled = VigenciaValida;
                    btnConsultaEstadoBalanca.Enabled = true;

                    // A null result means no current configuration exists, so the form falls back
                    // to listing every scale with the designer defaults.
                    int? itemChecado = CarregaConfComunicacao();

                    // CarregaConfComunicacao has already checked the saved send type, so the
                    // branch below loads the list that matches that radio button.
                    if (itemChecado != null)
                    {
                        CarregaOpcoesComunicacao(itemChecado.Value);

                        if (rbTodasBalancas.Checked)
                        {
                            CarregaTodasBalancas();
                        }
                        else if (rbListaDepartamentos.Checked)
                        {
                            CarregaListaDepartamentos(itemChecado.Value);
                        }
                        else
                        {
                            CarregaListaBalancas(itemChecado.Value);
                        }
                    }
                    else
                    {
                        CarregaTodasBalancas();
                    }
                }

                // Runs on both hardkey paths; any SqlException raised while loading ends in
                // ErroConexao instead of leaving the form half-built without notice.
                AtualizaTituloLojaCentral();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        /// <summary>
        /// Construtor para enviar atualização carga todas balanças para lojas selecionadas.
        /// </summary>
        /// <param name="listaLojaBalancas">Lista de lojas selecionadas para comunicar carga com todas as balanças</param>
        public frSolicitarAtualizacaoBalancas(Dictionary<string, LojaBalancasTO> listaLojaBalancas)
        {
            // Multi-store mode: the target list stays empty here and is rebuilt per store by
            // btnSolicitaCarga_Click, which calls CarregaTodasBalancas for each store.
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            
            try
            {
                //
                // Necessário para suporte ao Designer do Windows Forms
                //
                InitializeComponent();
                btnSolicitaCarga.Enabled = InformacoesMGV.ProgramaAtivo();
                btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();
                FListaItensSelecionados = new Dictionary<int, string>();

                // Storing a non-null dictionary here is one of the three conditions that
                // btnSolicitaCarga_Click checks before it loops over stores.
                FListaLojaBalancas = listaLojaBalancas;

                this.Text = this.Text + " - " + traducao.TraduzTag("118064");

                // The target type cannot be changed; the designer default keeps rbTodasBalancas
                // checked, which matches the all-scales list built for each store.
                gbTipoEnvio.Enabled = false;

                // Both query buttons end up disabled in this mode, whatever ProgramaAtivo returned
                // above.
                btnConsultaEstadoBalanca.Enabled = false;
                btnConsultaHistoricoBalanca.Enabled = false;
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Reads the logged store's current configuration and copies its send type, retry count and
        /// simultaneity into the controls, returning its code. Setting a radio button fires its
        /// CheckedChanged handler, which clears the selected items, so the caller must load the
        /// list after this call, not before.
        /// </summary>
        private int? CarregaConfComunicacao()
        {
            ConfiguracaoComunicacaoNegocio NegocioConfComunicacao = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfiguracaoComunicacaoTO TOConfComunicacao = new ConfiguracaoComunicacaoTO();
            
            TOConfComunicacao = NegocioConfComunicacao.CarregaConfComunicacaoAtual();

            if (TOConfComunicacao != null)
            {
                switch (TOConfComunicacao.TipoEnvio)
                {
                    case TipoEnvioEnum.TodasBalancas:
                        rbTodasBalancas.Checked = true;
                        break;
                    case TipoEnvioEnum.ListaDepartamentos:
                        rbListaDepartamentos.Checked = true;
                        break;
                    case TipoEnvioEnum.ListaBalancas:
                        rbListaBalancas.Checked = true;
                        break;
                }

                // The saved retry count is written as text into a box whose validation accepts
                // only 1 to 10 (with optional leading zero); SolicitaCarga refuses to send while
                // that box holds an error.
                txtNumeroTentativas.Text = TOConfComunicacao.NumeroTentativas.ToString();

                ckSimultaneidade.Checked = TOConfComunicacao.Simultaneidade;

                return Convert.ToInt32(TOConfComunicacao.Codigo);
            }
            return null;
        }

        /// <summary>
        /// Two-button form used for the firmware rows, which have only "do not send" and "send"
        /// options.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
        }

        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, rbAlterados, null, null);
        }

        /// <summary>
        /// Checks the radio button that matches the stored option. When Alterados is stored but no
        /// such button is given, it falls back to the "do not send" button.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados, RadioButton rbKitVoice, RadioButton rbOrdemReproducao)
        {
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    rbNaoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Completa:
                    rbCompleta.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Alterados:
                    if (rbAlterados != null)
                    {
                        rbAlterados.Checked = true;
                    }
                    else
                    {
                        rbNaoEnviar.Checked = true;
                    }
                    break;
                case OpcoesComunicacaoEnum.KitVoice:
                    rbKitVoice.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.OrdemReproducao:
                    rbOrdemReproducao.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Only the scale-firmware and display-firmware entries are applied; a type absent from the
        /// dictionary keeps the designer default, which is "do not send".
        /// </summary>
        private void CarregaOpcoesComunicacao(int codigoConfComunicacao)
        {
            OpcoesComunicacaoNegocio OpcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> DictOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            DictOpcoesComunicacao = OpcoesComunicacaoNegocio.CarregaOpcoesComunicacaoAtual(codigoConfComunicacao);

            if (DictOpcoesComunicacao.ContainsKey(TipoDadoEnum.FirmwareBalanca))
            {
                PopulaConfiguracao(DictOpcoesComunicacao[TipoDadoEnum.FirmwareBalanca], rbNaoEnviarFirmwareBalanca, rbEnviarFirmwareBalanca);
            }

            if (DictOpcoesComunicacao.ContainsKey(TipoDadoEnum.FirmwareDisplay))
            {
                PopulaConfiguracao(DictOpcoesComunicacao[TipoDadoEnum.FirmwareDisplay], rbNaoEnviarFirmwareDisplay, rbEnviarFirmwareDisplay);
            }
        }

        /// <summary>
        /// Fires both for the button being checked and for the one being unchecked; only the
        /// checked sender resets the list, but both paths clear error icons when the list still has
        /// items.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducao.TraduzTag("22008");
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                // The select button is disabled here because every scale is listed automatically.
                btnSelecionar.Enabled = false;
                btnSelecionar.Text = traducao.TraduzTag("22007");
                
                // Reloads the full scale list straight away, unlike the two list modes, which wait
                // for the user to pick items.
                CarregaTodasBalancas();
            }

            if (lbxItensSelecionados.Items.Count > 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Switching to department mode empties the list and waits for btnSelecionar to open the
        /// department picker.
        /// </summary>
        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducao.TraduzTag("22009");
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = true;
                btnSelecionar.Text = traducao.TraduzTag("22045");
            }

            if (lbxItensSelecionados.Items.Count > 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Switching to scale-list mode empties the list; items come back only through the scale
        /// picker.
        /// </summary>
        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducao.TraduzTag("22008");
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = true;
                btnSelecionar.Text = traducao.TraduzTag("22007");
            }

            if (lbxItensSelecionados.Items.Count > 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Opens the department or scale picker seeded with the current keys. On OK the picker's
        /// dictionary replaces FListaItensSelecionados and is rebound; on cancel the old selection
        /// stays.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos frmSeleDept = new frSelecionarDepartamentos(TipoDadoEnum.DepVenda);
                    frmSeleDept.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    //Exibe
                    if (frmSeleDept.ShowDialog() == DialogResult.OK)
                    {
                        //Atualiza Seleção
                        FListaItensSelecionados = frmSeleDept.DepartamentosSelecionados;
                        PopulaComboItensSelecionados();
                    }
                }
                else
                {
                    frSelecionarBalancas frmSeleBal = new frSelecionarBalancas();
                    frmSeleBal.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    // Without a hardkey the scale picker is told to limit what can be chosen.
                    frmSeleBal.SelecaoLimitaSemHardkey = !Funcoes.ExisteHardkeyUpdate();
                    //Exibe
                    if (frmSeleBal.ShowDialog() == DialogResult.OK)
                    {
                        //Atualiza Seleção
                        FListaItensSelecionados = frmSeleBal.BalancasSelecionadas;
                        PopulaComboItensSelecionados();
                    }
                }
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (SqlException)
            {
                ErroConexao();
            }

        }

        /// <summary>
        /// Fills the list with every scale code of the logged store. Codes -1 and -2 get fixed
        /// family labels; other codes get the translated prefix plus the code padded to two digits
        /// (3 becomes "03", 12 stays "12", 123 stays "123"). It clears first, so it can be called
        /// once per store in the multi-store loop.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            FListaItensSelecionados.Clear();

            List<int> ListaCodigos = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).ConsultaCodigosBalancas(true);

            string descPrix = traducao.TraduzTag(Convert.ToInt32("22048"));

            foreach (int itemCodigo in ListaCodigos)
            {
                if (itemCodigo == -1)
                {
                    FListaItensSelecionados.Add(itemCodigo, "PrixII/PrixIII");
                }
                else if (itemCodigo == -2)
                {
                    FListaItensSelecionados.Add(itemCodigo, "2090/2124/2180");
                }
                else
                {
                    FListaItensSelecionados.Add(itemCodigo, (descPrix + " " + itemCodigo.ToString().PadLeft(2,'0')));
                }
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Loads the scales saved in configuration codigoConfComunicacao. Family codes (the enum
        /// values cast to int) are added before ordinary scale codes, so family entries appear
        /// first. Keys are added with Add, so each code must be new to the dictionary.
        /// </summary>
        private void CarregaListaBalancas(int codigoConfComunicacao)
        {
            string descBalanca;

            List<int> listaCodigos = new List<int>();
            
            ConfComunicacaoBalancaMGVIIINegocio conCBMGVIII = new ConfComunicacaoBalancaMGVIIINegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfComunicacaoBalancaNegocio conCBalanca = new ConfComunicacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            List<FamiliaBalancaMGV3Enum> listaCodigoMGVIII = conCBMGVIII.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfComunicacao);

            foreach (FamiliaBalancaMGV3Enum ValorConsulta in listaCodigoMGVIII)
            {
                listaCodigos.Add((int)ValorConsulta);
            }

            listaCodigos.AddRange(conCBalanca.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfComunicacao));

            // Labels follow the same rules as CarregaTodasBalancas, so a given code is shown the
            // same way in both modes.
            descBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("22048"));

            foreach (int itemCodigo in listaCodigos)
            {
                if (itemCodigo == -1)
                {
                    FListaItensSelecionados.Add(itemCodigo, "PrixII/PrixIII");
                }
                else if (itemCodigo == -2)
                {
                    FListaItensSelecionados.Add(itemCodigo, "2090/2124/2180");
                }
                else
                {
                    FListaItensSelecionados.Add(itemCodigo, (descBalanca + " " + itemCodigo.ToString().PadLeft(2,'0')));
                }
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Loads the department codes saved in the configuration, each labelled with the translated
        /// prefix and the code padded to two digits (5 becomes "05").
        /// </summary>
        private void CarregaListaDepartamentos(int codigoConfComunicacao)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            List<int> listaCodigos = new List<int>();
            ConfiguracaoComunicacaoNegocio conComunicacao = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            listaCodigos.AddRange(conComunicacao.ConsultaCodigosDepartamentos(codigoConfComunicacao));

            string desc = traducao.TraduzTag(Convert.ToInt32("22049"));

            foreach (int itemCodigo in listaCodigos)
            {
                FListaItensSelecionados.Add(itemCodigo, (desc + " " + itemCodigo.ToString().PadLeft(2,'0')));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Binds FListaItensSelecionados to the list box and decides whether the firmware options
        /// may be used. The list is bound while single selection is allowed and is made
        /// unselectable only afterwards, so it serves as a read-only display.
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            lbxItensSelecionados.SelectionMode = SelectionMode.One;
            
            if (FListaItensSelecionados.Count > 0)
            {
                // Dictionary entries are KeyValuePair items, hence Value for the shown text and
                // Key for the code.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";

                bool balancaPrixIIIEncontrada = false;

                // In scale modes the options are locked only when there is at least one negative
                // family code and no positive scale code: {-1, -2} locks them, while {-1, 3}
                // leaves them enabled. Department lists never lock them.
                if (!rbListaDepartamentos.Checked)
                {
                    List<int> balancas = new List<int>(FListaItensSelecionados.Keys);

                    foreach (int codBalanca in balancas)
                    {
                        if (codBalanca < 0)
                        {
                            balancaPrixIIIEncontrada = true;
                            break;
                        }
                    }

                    foreach (int codBalanca in balancas)
                    {
                        if (codBalanca > 0)
                        {
                            balancaPrixIIIEncontrada = false;
                            break;
                        }
                    }
                }

                if (balancaPrixIIIEncontrada)
                {
                    DesabilitaOpcoesTransmissao();
                }
                else
                {
                    HabilitaOpcoesTransmissao();
                }

            }
            else
            {
                // An empty BindingSource still replaces the old source, which raises
                // DataSourceChanged and clears the error icons in
                // lbxItensSelecionados_DataSourceChanged.
                lbxItensSelecionados.DataSource = new BindingSource();
            }
            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Forces both firmware rows to "do not send" before disabling the group, so
        /// OpcoesComunicacoesSelecionados can only report NaoEnviar for them.
        /// </summary>
        private void DesabilitaOpcoesTransmissao()
        {
            rbNaoEnviarFirmwareBalanca.Checked = true;
            rbNaoEnviarFirmwareDisplay.Checked = true;
            gbOpcoesTrasmissaoFirmware.Enabled = false;
        }

        private void HabilitaOpcoesTransmissao()
        {
            gbOpcoesTrasmissaoFirmware.Enabled = true;
        }

        private void btnSolicitaCarga_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Multi-store mode needs three things: central mode, no store description on the
            // logged store, and the store list from the second constructor. In that mode each
            // store in turn becomes the logged store, its list is rebuilt with CarregaTodasBalancas
            // and its own request is sent; the logged store is restored afterwards. The store
            // name is shown in the title meanwhile.
            if (InformacoesMGV.ModoCentral && String.IsNullOrEmpty(InformacoesMGV.LojaLogada.DescricaoTO) && FListaLojaBalancas != null)
            {
                // The title and logged store are saved because the loop below overwrites both for
                // each store.
                string tituloOriginal = this.Text;
                LojaTO lojaOriginal = InformacoesMGV.LojaLogada;

                foreach (KeyValuePair<string, LojaBalancasTO> itemDicionario in FListaLojaBalancas)
                {
                    // A failure for one store shows a message and the loop carries on with the
                    // next store.
                    try
                    {
                        this.Text = tituloOriginal + " [" + itemDicionario.Value.Loja.DescricaoTO + "]";
                        InformacoesMGV.LojaLogada = itemDicionario.Value.Loja;
                        CarregaTodasBalancas();
                        SolicitaCarga();
                    }
                    catch (Exception)
                    {
                        ExibeMensagemPersonalizada(10, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                    }
                }
                // Restored after the loop so that later calls on the form use the original store
                // again.
                this.Text = tituloOriginal;
                InformacoesMGV.LojaLogada = lojaOriginal;
            }
            else
            {
                // Single-store path: sends whatever the list and options currently hold.
                SolicitaCarga();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Validates the form, builds a ServidorToAll configuration from the controls and asks the
        /// business layer to save it as a new record. On success the user may open the
        /// transmission-state form.
        /// </summary>
        private void SolicitaCarga()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            try
            {
                //Verifica se existem balanças selecionadas
                if (lbxItensSelecionados.Items.Count == 0)
                {
                    if (rbTodasBalancas.Checked)
                    {
                        MostraMensagem(Int32.Parse("22500")); // Não há balanças cadastradas!
                    }
                    else
                    {
                        // A seleção de balanças deve conter no mínimo uma balança
                        FProvedorErros.SetError(lbxItensSelecionados, traducao.TraduzTag("20000"));
                        CustomMessageBox.Erro(this, Convert.ToInt32("20000"));
                    }
                    return;
                }

                // Stops before Convert.ToInt32 below if the retry box has a validation error, so
                // only an accepted value (1 to 10, such as "07" becoming 7) reaches the
                // configuration.
                if (txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas) != String.Empty)
                {
                    CustomMessageBox.Erro(this,txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas));
                    return;
                }

                if (FFoiGeradoLog)
                {
                    string msg = traducao.TraduzTag(Convert.ToInt32("22046"));

                    if (DialogResult.No == CustomMessageBox.Alerta(this, msg, MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                }

                ConfiguracaoComunicacaoTO novaConfig = new ConfiguracaoComunicacaoTO();

                // Exactly one of the three radio buttons is checked, so TipoEnvio always receives
                // one of the three values.
                if (rbTodasBalancas.Checked)
                {
                    novaConfig.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                }
                else if (rbListaBalancas.Checked)
                {
                    novaConfig.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                }
                else if (rbListaDepartamentos.Checked)
                {
                    novaConfig.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;
                }

                LojaNegocio LojaNegocio = new LojaNegocio();

                LojaTO LojaTmp = new LojaTO();

                LojaTmp = (LojaTO)LojaNegocio.SelecionaTOs()[0];

                novaConfig.Programa = "MGV7";
                // In department mode these are the scale codes found for the departments, not the
                // department codes themselves.
                novaConfig.ListaCodigosBalancas = this.CodigosBalancasSelecionadas();
                novaConfig.ListaOpcoesComunicacao = this.OpcoesComunicacoesSelecionados();
                novaConfig.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);
                novaConfig.Simultaneidade = ckSimultaneidade.Checked;
                novaConfig.Tipo = TipoConfiguracaoComunicacaoEnum.ServidorToAll;

                ConfiguracaoComunicacaoNegocio ConfComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // Marks the save as an insert, so each request creates a new configuration rather
                // than changing the current one.
                ConfComunicacaoNegocio.NovoRegistro = true;

                
                if (ConfComunicacaoNegocio.SolicitarCargaBalancas(novaConfig))
                {
                    string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116707);
                    bool foiRespondido;

                    ExibeMensagemPersonalizada(Convert.ToInt32("10"), Convert.ToInt32("22047"), 55, false, true, msg, out foiRespondido);

                    // foiRespondido reflects the user's answer to the extra option in the success
                    // message; when it is true the transmission-state form opens modally.
                    if (foiRespondido)
                    {
                        frConsultarEstadoTransmissao frmConTransmissao = new frConsultarEstadoTransmissao(true, false);
                        frmConTransmissao.ShowDialog();
                    }
                }
                else
                {
                    MostraErroCadastro();
                }
            }
            catch (SqlException)
            {
                MostraMensagem("Não foi possível acessar o banco de dados.");
            }
        }

        /// <summary>
        /// Always returns exactly two entries, scale firmware and display firmware, each either
        /// NaoEnviar or Completa.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> dictOpcoes = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>
            {
                { TipoDadoEnum.FirmwareBalanca, RetornaOpcaoSelecionada(rbNaoEnviarFirmwareBalanca, rbEnviarFirmwareBalanca) },
                { TipoDadoEnum.FirmwareDisplay, RetornaOpcaoSelecionada(rbNaoEnviarFirmwareDisplay, rbEnviarFirmwareDisplay) }
            };
            return dictOpcoes;
        }

        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null);
        }

        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, rbAlterados, null, null);
        }

        /// <summary>
        /// Tests the buttons in a fixed order: do not send, full, changed, kit voice; if none of
        /// these is checked the result is OrdemReproducao.
        /// </summary>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados, RadioButton rbKitVoice, RadioButton rbOrdemReproducao)
        {
            if (rbNaoEnviar.Checked)
            {
                return OpcoesComunicacaoEnum.NaoEnviar;
            }
            else if (rbCompleta.Checked)
            {
                return OpcoesComunicacaoEnum.Completa;
            }
            else if (rbAlterados.Checked)
            {
                return OpcoesComunicacaoEnum.Alterados;
            }
            else if (rbKitVoice.Checked)
            {
                return OpcoesComunicacaoEnum.KitVoice;
            }
            else
            {
                return OpcoesComunicacaoEnum.OrdemReproducao;
            }
        }

        /// <summary>
        /// Turns the selected items into scale codes. Department codes are resolved to scale codes
        /// through BalancaNegocio; in scale modes the keys, negative family codes included, are
        /// returned as they stand.
        /// </summary>
        private List<int> CodigosBalancasSelecionadas()
        {
            List<int> codBalancas = new List<int>();

            if (rbListaDepartamentos.Checked)
            {
                List<int> listaCodigo = new List<int>();

                foreach (int codDepartamento in FListaItensSelecionados.Keys)
                {
                    listaCodigo.Add(codDepartamento);
                }

                codBalancas = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).ConsultaCodigosPorDepartamentos(listaCodigo);
            }
            else
            {
                foreach (int codigo in FListaItensSelecionados.Keys)
                {
                    codBalancas.Add(codigo);
                }
            }

            return codBalancas;
        }

        /// <summary>
        /// Raised whenever the list box gets a new source; an empty result removes any leftover
        /// selection error icon.
        /// </summary>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            if (lbxItensSelecionados.Items.Count == 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Starts a state query for the logged store, using the simultaneity box, and shows its
        /// progress form. An error stored by that form in FErro is rethrown, so database errors
        /// reach the handlers below. Abort means no query is pending; any other result opens the
        /// state form for the same query code.
        /// </summary>
        private void btnConsultaEstadoBalanca_Click(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                ConsultaEstadoBalancaNegocio conEstado = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                int codConsulta;

                conEstado.ConsultaEstadoBalanca(out codConsulta, ckSimultaneidade.Checked);

                frConsultarEstadosBalancas frmConEsBala = new frConsultarEstadosBalancas(codConsulta, false);
                DialogResult resultado = frmConEsBala.ShowDialog();
                if (frmConEsBala.FErro != null)
                {
                    throw frmConEsBala.FErro;
                }

                if (resultado == DialogResult.Abort)
                {
                    MessageBox.Show(traducao.TraduzTag("42516"));// Não existe nenhuma consulta de estado de balanças pendente.
                }
                else
                {
                    frEstadosBalancas frmEstado = new frEstadosBalancas(codConsulta);
                    frmEstado.ShowDialog();
                }
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        private void btnConsultaHistoricoBalanca_Click(object sender, EventArgs e)
        {
            try
            {
                frConsultarHistoricoBalancas frmConHisBalan = new frConsultarHistoricoBalancas();
                frmConHisBalan.ShowDialog();
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }


        #endregion

        #region Private

        /// <summary>
        /// Opens the same transmission-state form that a successful send offers.
        /// </summary>
        private void btnAcompanhar_Click(object sender, EventArgs e)
        {
            frConsultarEstadoTransmissao conTransmissao = new frConsultarEstadoTransmissao(true, false);
            conTransmissao.ShowDialog();
        }

        /// <summary>
        /// Choosing to send scale firmware switches display firmware to "do not send", so one
        /// request carries at most one firmware type.
        /// </summary>
        private void rbEnviarFirmwareBalanca_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEnviarFirmwareBalanca.Checked)
            {
                rbNaoEnviarFirmwareDisplay.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the handler above: sending display firmware switches scale firmware to "do not
        /// send".
        /// </summary>
        private void rbEnviarFirmwareDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEnviarFirmwareDisplay.Checked)
            {
                rbNaoEnviarFirmwareBalanca.Checked = true;
            }
        }

        /// <summary>
        /// Appends to the title either the expired-hardkey text or the validity date. Without a
        /// hardkey the whole title is replaced by a different translated text.
        /// </summary>
        private void frSolicitarAtualizacaoBalancas_Load(object sender, EventArgs e)
        {
            if (Funcoes.ExisteHardkeyUpdate())
            {
                DateTime? dateTime;
                if (Funcoes.HardkeyUpdateVigente(out dateTime) == false)
                {
                    this.Text = $"{this.Text} - {TraducaoAlnolor.TraduzTagCache(Mensagens.MSG_HARDKEY_EXPIRADA)}";
                }
                else if (dateTime.HasValue)
                {
                    this.Text = $"{this.Text} - {TraducaoAlnolor.TraduzTagCache(Mensagens.VIGENCIA_HK)} - {dateTime.Value.ToShortDateString()}";
                }
            }
            else
            {
                this.Text = TraducaoAlnolor.TraduzTagCache(121017, "");
            }

            toolTip1.SetToolTip(btnPasta, TraducaoAlnolor.TraduzTagCache(110050, ""));
        }

        private void btnPasta_Click(object sender, EventArgs e)
        {
            // The ARQBIN folder under the program-data path is created on demand; if creation
            // fails an error is shown and nothing is opened.
            string pasta = ProgramDataHelper.GetMGV7ProgramDataPath();
            string pathArqBin = $"{pasta}{Path.DirectorySeparatorChar}ARQBIN";
            
            if (!Directory.Exists(pathArqBin))
            {
                try
                {
                    ProgramDataHelper.CriaPasta("ARQBIN");
                }
                catch
                {
                    Mensagem.Erro(this, 110052);
                    return;
                }
            }
            
            // Starts a process with the folder path as its file name, so the folder is opened
            // rather than a program being run.
            Process prcArqBin = new Process
            {
                StartInfo =
                {
                    FileName = pathArqBin
                }
            };
            prcArqBin.Start();
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Translation tag codes used for the title in the Load handler.
        /// </summary>
        private struct Mensagens
        {
            public const string MSG_HARDKEY_EXPIRADA = "121004";
            public const string VIGENCIA_HK = "110053";
        }

        /// <summary>
        /// Currently shown items: key is a scale, family or department code, and value is the label
        /// shown in the list box.
        /// </summary>
        Dictionary<int, string> FListaItensSelecionados;
        bool FFoiGeradoLog;
        /// <summary>
        /// Null in the parameterless constructor, which leaves btnSolicitaCarga_Click in
        /// single-store mode.
        /// </summary>
        Dictionary<string, LojaBalancasTO> FListaLojaBalancas;// Guarda dados da edição para atualizar carga em várias lojas

        #endregion

        #region Componentes

        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Panel pBotoesDireita;
        private GroupBox gbTentativasComunicacao;
        private Label lbNumeroTentativas;
        private GroupBox gbSimultaneidade;
        private GroupBox gbTipoEnvio;
        private Button btnSelecionar;
        private GroupBox gbItensSelecionados;
        private ValidacaoRadioButton rbListaBalancas;
        private ValidacaoRadioButton rbListaDepartamentos;
        private ValidacaoRadioButton rbTodasBalancas;
        private ValidacaoCheckBox ckSimultaneidade;
        private Button btnConsultaHistoricoBalanca;
        private Button btnConsultaEstadoBalanca;
        private Button btnSolicitaCarga;
        private ListBox lbxItensSelecionados;
        private ValidacaoTextBox txtNumeroTentativas;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        #endregion
        /// <summary>
        /// Shows the "at least one scale" error beside lbxItensSelecionados; the radio handlers and
        /// DataSourceChanged clear it.
        /// </summary>
        private ErrorProvider FProvedorErros;
        private Button btnAcompanhar;
        private GroupBox gbOpcoesTrasmissaoFirmware;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel7;
        private ValidacaoRadioButton rbEnviarFirmwareBalanca;
        private ValidacaoRadioButton rbNaoEnviarFirmwareBalanca;
        private Label label9;
        private TableLayoutPanel tableLayoutPanel2;
        private ValidacaoRadioButton rbEnviarFirmwareDisplay;
        private ValidacaoRadioButton rbNaoEnviarFirmwareDisplay;
        private Label label1;
        private Button btnPasta;
        private ToolTip toolTip1;

        /// <summary>
        /// Disposes the designer container, which owns the error provider and the tooltip, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each radio button's initial Checked value is set before its
        /// CheckedChanged handler is attached, so these defaults fire no handlers. The retry box
        /// defaults to "5" and accepts only 1 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBotoesDireita = new System.Windows.Forms.Panel();
            this.btnPasta = new System.Windows.Forms.Button();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.btnConsultaEstadoBalanca = new System.Windows.Forms.Button();
            this.btnSolicitaCarga = new System.Windows.Forms.Button();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.gbSimultaneidade = new System.Windows.Forms.GroupBox();
            this.ckSimultaneidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.gbTipoEnvio = new System.Windows.Forms.GroupBox();
            this.rbListaBalancas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbListaDepartamentos = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodasBalancas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.gbOpcoesTrasmissaoFirmware = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbEnviarFirmwareDisplay = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbNaoEnviarFirmwareDisplay = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.rbEnviarFirmwareBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbNaoEnviarFirmwareBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.pBotoesDireita.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.gbSimultaneidade.SuspendLayout();
            this.gbTipoEnvio.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.gbOpcoesTrasmissaoFirmware.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(755, 241);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.pBotoesDireita);
            this.pBotoes.Location = new System.Drawing.Point(656, 0);
            this.pBotoes.Size = new System.Drawing.Size(99, 241);
            this.pBotoes.Controls.SetChildIndex(this.pBotoesDireita, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(107, 9);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(107, 39);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 5);
            this.btnFechar.Size = new System.Drawing.Size(90, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbSimultaneidade);
            this.pTraducao.Controls.Add(this.gbTentativasComunicacao);
            this.pTraducao.Controls.Add(this.gbOpcoesTrasmissaoFirmware);
            this.pTraducao.Controls.Add(this.gbTipoEnvio);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(656, 241);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 200);
            this.pSair.Size = new System.Drawing.Size(99, 41);
            // 
            // pBotoesDireita
            // 
            this.pBotoesDireita.Controls.Add(this.btnPasta);
            this.pBotoesDireita.Controls.Add(this.btnAcompanhar);
            this.pBotoesDireita.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnConsultaEstadoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnSolicitaCarga);
            this.pBotoesDireita.Location = new System.Drawing.Point(2, 2);
            this.pBotoesDireita.Name = "pBotoesDireita";
            this.pBotoesDireita.Size = new System.Drawing.Size(101, 200);
            this.pBotoesDireita.TabIndex = 3;
            // 
            // btnPasta
            // 
            this.btnPasta.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.folder;
            this.btnPasta.Location = new System.Drawing.Point(4, 131);
            this.btnPasta.Name = "btnPasta";
            this.btnPasta.Size = new System.Drawing.Size(90, 25);
            this.btnPasta.TabIndex = 9;
            this.btnPasta.Tag = "110051";
            this.btnPasta.Text = "PastaX";
            this.btnPasta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPasta.UseVisualStyleBackColor = true;
            this.btnPasta.Click += new System.EventHandler(this.btnPasta_Click);
            // 
            // btnAcompanhar
            // 
            this.btnAcompanhar.Location = new System.Drawing.Point(3, 101);
            this.btnAcompanhar.Name = "btnAcompanhar";
            this.btnAcompanhar.Size = new System.Drawing.Size(90, 25);
            this.btnAcompanhar.TabIndex = 8;
            this.btnAcompanhar.Tag = "116707";
            this.btnAcompanhar.Text = "AcompanharX";
            this.btnAcompanhar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanhar.UseVisualStyleBackColor = true;
            this.btnAcompanhar.Click += new System.EventHandler(this.btnAcompanhar_Click);
            // 
            // btnConsultaHistoricoBalanca
            // 
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_write_16;
            this.btnConsultaHistoricoBalanca.Location = new System.Drawing.Point(3, 70);
            this.btnConsultaHistoricoBalanca.Name = "btnConsultaHistoricoBalanca";
            this.btnConsultaHistoricoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaHistoricoBalanca.TabIndex = 4;
            this.btnConsultaHistoricoBalanca.Tag = "22042";
            this.btnConsultaHistoricoBalanca.Text = "HistóricoXX";
            this.btnConsultaHistoricoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaHistoricoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaHistoricoBalanca.Click += new System.EventHandler(this.btnConsultaHistoricoBalanca_Click);
            // 
            // btnConsultaEstadoBalanca
            // 
            this.btnConsultaEstadoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.list_16;
            this.btnConsultaEstadoBalanca.Location = new System.Drawing.Point(4, 41);
            this.btnConsultaEstadoBalanca.Name = "btnConsultaEstadoBalanca";
            this.btnConsultaEstadoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaEstadoBalanca.TabIndex = 3;
            this.btnConsultaEstadoBalanca.Tag = "22041";
            this.btnConsultaEstadoBalanca.Text = "StatusXX";
            this.btnConsultaEstadoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaEstadoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaEstadoBalanca.Click += new System.EventHandler(this.btnConsultaEstadoBalanca_Click);
            // 
            // btnSolicitaCarga
            // 
            this.btnSolicitaCarga.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.asymmetric_network_next_16;
            this.btnSolicitaCarga.Location = new System.Drawing.Point(4, 10);
            this.btnSolicitaCarga.Name = "btnSolicitaCarga";
            this.btnSolicitaCarga.Size = new System.Drawing.Size(90, 25);
            this.btnSolicitaCarga.TabIndex = 1;
            this.btnSolicitaCarga.Tag = "22039";
            this.btnSolicitaCarga.Text = "EnviarXX";
            this.btnSolicitaCarga.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSolicitaCarga.UseVisualStyleBackColor = true;
            this.btnSolicitaCarga.Click += new System.EventHandler(this.btnSolicitaCarga_Click);
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(199, 97);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(457, 50);
            this.gbTentativasComunicacao.TabIndex = 1;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = null;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(278, 15);
            this.txtNumeroTentativas.MaxLength = 2;
            this.txtNumeroTentativas.Name = "txtNumeroTentativas";
            this.txtNumeroTentativas.Obrigatorio = true;
            this.txtNumeroTentativas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNumeroTentativas.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumeroTentativas.Size = new System.Drawing.Size(28, 20);
            this.txtNumeroTentativas.TabIndex = 2;
            this.txtNumeroTentativas.TagErro = 0;
            this.txtNumeroTentativas.Text = "5";
            this.txtNumeroTentativas.ValidaEmTempoDeDigitacao = true;
            // 
            // lbNumeroTentativas
            // 
            this.lbNumeroTentativas.AutoSize = true;
            this.lbNumeroTentativas.Location = new System.Drawing.Point(7, 18);
            this.lbNumeroTentativas.Name = "lbNumeroTentativas";
            this.lbNumeroTentativas.Size = new System.Drawing.Size(275, 13);
            this.lbNumeroTentativas.TabIndex = 0;
            this.lbNumeroTentativas.Tag = "22036";
            this.lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // gbSimultaneidade
            // 
            this.gbSimultaneidade.Controls.Add(this.ckSimultaneidade);
            this.gbSimultaneidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSimultaneidade.Location = new System.Drawing.Point(199, 147);
            this.gbSimultaneidade.Name = "gbSimultaneidade";
            this.gbSimultaneidade.Size = new System.Drawing.Size(457, 50);
            this.gbSimultaneidade.TabIndex = 2;
            this.gbSimultaneidade.TabStop = false;
            this.gbSimultaneidade.Tag = "22037";
            this.gbSimultaneidade.Text = "SimultaneidadeXX";
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = null;
            this.ckSimultaneidade.Location = new System.Drawing.Point(10, 17);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 1;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTipoEnvio
            // 
            this.gbTipoEnvio.Controls.Add(this.gbItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.rbListaBalancas);
            this.gbTipoEnvio.Controls.Add(this.rbListaDepartamentos);
            this.gbTipoEnvio.Controls.Add(this.rbTodasBalancas);
            this.gbTipoEnvio.Controls.Add(this.btnSelecionar);
            this.gbTipoEnvio.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTipoEnvio.Location = new System.Drawing.Point(0, 0);
            this.gbTipoEnvio.Name = "gbTipoEnvio";
            this.gbTipoEnvio.Size = new System.Drawing.Size(199, 241);
            this.gbTipoEnvio.TabIndex = 4;
            this.gbTipoEnvio.TabStop = false;
            this.gbTipoEnvio.Tag = "22001";
            this.gbTipoEnvio.Text = "Tipo de EnvioXX";
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.ControleNavegacao = null;
            this.rbListaBalancas.Location = new System.Drawing.Point(11, 64);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 12;
            this.rbListaBalancas.Tag = "22004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.CheckedChanged += new System.EventHandler(this.rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.ControleNavegacao = null;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(11, 42);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 11;
            this.rbListaDepartamentos.Tag = "22003";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.CheckedChanged += new System.EventHandler(this.rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.ControleNavegacao = null;
            this.rbTodasBalancas.Location = new System.Drawing.Point(11, 20);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 10;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "22002";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.CheckedChanged += new System.EventHandler(this.rbTodasBalancas_CheckedChanged);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(6, 86);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 5;
            this.btnSelecionar.Tag = "22007";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(6, 112);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Padding = new System.Windows.Forms.Padding(8, 3, 15, 8);
            this.gbItensSelecionados.Size = new System.Drawing.Size(187, 126);
            this.gbItensSelecionados.TabIndex = 4;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "22008";
            this.gbItensSelecionados.Text = "Balanças SelecionadasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(8, 23);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.Size = new System.Drawing.Size(164, 95);
            this.lbxItensSelecionados.TabIndex = 0;
            this.lbxItensSelecionados.Tag = "";
            this.lbxItensSelecionados.DataSourceChanged += new System.EventHandler(this.lbxItensSelecionados_DataSourceChanged);
            // 
            // gbOpcoesTrasmissaoFirmware
            // 
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel2);
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel1);
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel7);
            this.gbOpcoesTrasmissaoFirmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOpcoesTrasmissaoFirmware.Location = new System.Drawing.Point(199, 0);
            this.gbOpcoesTrasmissaoFirmware.Name = "gbOpcoesTrasmissaoFirmware";
            this.gbOpcoesTrasmissaoFirmware.Size = new System.Drawing.Size(457, 97);
            this.gbOpcoesTrasmissaoFirmware.TabIndex = 5;
            this.gbOpcoesTrasmissaoFirmware.TabStop = false;
            this.gbOpcoesTrasmissaoFirmware.Tag = "22010";
            this.gbOpcoesTrasmissaoFirmware.Text = "Opções de TransmissãoXX";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.rbEnviarFirmwareDisplay, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.rbNaoEnviarFirmwareDisplay, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 62);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel2.TabIndex = 106;
            // 
            // rbEnviarFirmwareDisplay
            // 
            this.rbEnviarFirmwareDisplay.AutoSize = true;
            this.rbEnviarFirmwareDisplay.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareDisplay.ControleNavegacao = null;
            this.rbEnviarFirmwareDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbEnviarFirmwareDisplay.Location = new System.Drawing.Point(337, 4);
            this.rbEnviarFirmwareDisplay.Name = "rbEnviarFirmwareDisplay";
            this.rbEnviarFirmwareDisplay.Size = new System.Drawing.Size(105, 13);
            this.rbEnviarFirmwareDisplay.TabIndex = 8;
            this.rbEnviarFirmwareDisplay.Tag = "";
            this.rbEnviarFirmwareDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareDisplay.UseVisualStyleBackColor = true;
            this.rbEnviarFirmwareDisplay.CheckedChanged += new System.EventHandler(this.rbEnviarFirmwareDisplay_CheckedChanged);
            // 
            // rbNaoEnviarFirmwareDisplay
            // 
            this.rbNaoEnviarFirmwareDisplay.AutoSize = true;
            this.rbNaoEnviarFirmwareDisplay.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareDisplay.Checked = true;
            this.rbNaoEnviarFirmwareDisplay.ControleNavegacao = null;
            this.rbNaoEnviarFirmwareDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbNaoEnviarFirmwareDisplay.Location = new System.Drawing.Point(226, 4);
            this.rbNaoEnviarFirmwareDisplay.Name = "rbNaoEnviarFirmwareDisplay";
            this.rbNaoEnviarFirmwareDisplay.Size = new System.Drawing.Size(104, 13);
            this.rbNaoEnviarFirmwareDisplay.TabIndex = 4;
            this.rbNaoEnviarFirmwareDisplay.TabStop = true;
            this.rbNaoEnviarFirmwareDisplay.Tag = "";
            this.rbNaoEnviarFirmwareDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareDisplay.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(54, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 19);
            this.label1.TabIndex = 1;
            this.label1.Tag = "121002";
            this.label1.Text = "Firmware do DisplayXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel1.TabIndex = 105;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(360, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 19);
            this.label2.TabIndex = 3;
            this.label2.Tag = "121003";
            this.label2.Text = "EnviarXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(235, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 2;
            this.label3.Tag = "22011";
            this.label3.Text = "Não enviarXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.rbEnviarFirmwareBalanca, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.rbNaoEnviarFirmwareBalanca, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(6, 42);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel7.TabIndex = 99;
            // 
            // rbEnviarFirmwareBalanca
            // 
            this.rbEnviarFirmwareBalanca.AutoSize = true;
            this.rbEnviarFirmwareBalanca.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareBalanca.ControleNavegacao = null;
            this.rbEnviarFirmwareBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbEnviarFirmwareBalanca.Location = new System.Drawing.Point(337, 4);
            this.rbEnviarFirmwareBalanca.Name = "rbEnviarFirmwareBalanca";
            this.rbEnviarFirmwareBalanca.Size = new System.Drawing.Size(105, 13);
            this.rbEnviarFirmwareBalanca.TabIndex = 8;
            this.rbEnviarFirmwareBalanca.Tag = "";
            this.rbEnviarFirmwareBalanca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareBalanca.UseVisualStyleBackColor = true;
            this.rbEnviarFirmwareBalanca.CheckedChanged += new System.EventHandler(this.rbEnviarFirmwareBalanca_CheckedChanged);
            // 
            // rbNaoEnviarFirmwareBalanca
            // 
            this.rbNaoEnviarFirmwareBalanca.AutoSize = true;
            this.rbNaoEnviarFirmwareBalanca.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareBalanca.Checked = true;
            this.rbNaoEnviarFirmwareBalanca.ControleNavegacao = null;
            this.rbNaoEnviarFirmwareBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbNaoEnviarFirmwareBalanca.Location = new System.Drawing.Point(226, 4);
            this.rbNaoEnviarFirmwareBalanca.Name = "rbNaoEnviarFirmwareBalanca";
            this.rbNaoEnviarFirmwareBalanca.Size = new System.Drawing.Size(104, 13);
            this.rbNaoEnviarFirmwareBalanca.TabIndex = 4;
            this.rbNaoEnviarFirmwareBalanca.TabStop = true;
            this.rbNaoEnviarFirmwareBalanca.Tag = "";
            this.rbNaoEnviarFirmwareBalanca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareBalanca.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(51, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 19);
            this.label9.TabIndex = 1;
            this.label9.Tag = "121001";
            this.label9.Text = "Firmware da BalançaXX";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 10;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 10;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 2;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // frSolicitarAtualizacaoBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 241);
            this.Name = "frSolicitarAtualizacaoBalancas";
            this.Tag = "121000";
            this.Text = "Solicitar Atualização das BalançasXX";
            this.Load += new System.EventHandler(this.frSolicitarAtualizacaoBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.pBotoesDireita.ResumeLayout(false);
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.gbSimultaneidade.ResumeLayout(false);
            this.gbSimultaneidade.PerformLayout();
            this.gbTipoEnvio.ResumeLayout(false);
            this.gbTipoEnvio.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.gbOpcoesTrasmissaoFirmware.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
