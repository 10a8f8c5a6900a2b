/*
 * Builds a request asking the store's scales to update, and opens the status, history and
 * transmission follow-up screens. The default constructor reads the update hardkey: without it
 * only the scale-list mode is offered; with it the saved communication configuration restores the
 * send mode, retry count, simultaneity, firmware options and item list. FListaItensSelecionados is
 * the shared state. The radio handlers, the selection dialogs and the loaders fill it, and
 * PopulaComboItensSelecionados binds it to the list box and decides whether the firmware options
 * stay enabled. btnSolicitaCarga_Click calls SolicitaCarga once, or once per store in the
 * multi-store case, and SolicitaCarga turns the form state into a ConfiguracaoComunicacaoTO for
 * the business layer.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Cadastros.Outros;
using Alnolor.MGV6.Formularios.Comuns.Cadastrar;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Diagnostics;
using Alnolor.Componentes;
using System.IO;
namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frSolicitarAtualizacaoBalancas : frManutencaoEspecifico
    {
        /// <summary>
        /// Selected items keyed by code, with their display text as the value. Keys are scale codes
        /// (negative for family codes) or department codes, depending on the checked send mode. It
        /// is both what the list box shows and what CodigosBalancasSelecionadas sends. The
        /// selection dialogs replace the whole instance rather than adding to it.
        /// </summary>
        Dictionary<int, string> FListaItensSelecionados;
        /// <summary>
        /// Stores and their scales, set only by the multi-store constructor. While it stays null,
        /// btnSolicitaCarga_Click always takes the single-store path.
        /// </summary>
        Dictionary<string, LojaBalancasTO> FListaLojaBalancas;
        /// <summary>
        /// When true, SolicitaCarga shows a yes/no alert before building the request, and a No
        /// answer abandons it.
        /// </summary>
        private bool FFoiGeradoLog = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public frSolicitarAtualizacaoBalancas()
        {
            // A SqlException raised by any load below goes to ErroConexao. The form keeps whatever
            // state was set before the failure.
            try
            {
                InitializeComponent();
                // This must exist before any Checked change below, because setting a radio fires
                // its CheckedChanged handler, which clears this dictionary.
                FListaItensSelecionados = new Dictionary<int, string>();

                bool existeHardkeyUpdate = Funcoes.ExisteHardkeyUpdate();

                // Without the update hardkey, only the scale-list mode is available. Checking it
                // runs rbListaBalancas_CheckedChanged, which empties the list and enables the
                // select button. The other two modes are then disabled.
                if(!existeHardkeyUpdate)
                {
                    rbListaBalancas.Checked = true;
                    rbListaDepartamentos.Enabled = false;
                    rbTodasBalancas.Enabled = false;
                }
                else
                {
                    DateTime? validadeHK;
                    // Only the flag is used here. The Load handler queries the validity date again
                    // to build the title.
                    bool hardkeyVigente = Funcoes.HardkeyUpdateVigente(out validadeHK);

                    // Sending stays possible only while the hardkey is in force. Status queries
                    // are allowed either way.
                    btnSolicitaCarga.Enabled = hardkeyVigente;
                    btnConsultaEstadoBalanca.Enabled = true;

                    // Loading the saved configuration checks the matching send-mode radio, which
                    // fires its handler and clears the list before the load below fills it.
                    int? codigoConfComunicacao = CarregaConfComunicacao();

                    if (codigoConfComunicacao != null)
                    {
                        CarregaOpcoesComunicacao((int)codigoConfComunicacao);

                        // Refills the list for the restored mode. Department and scale lists come
                        // from the saved configuration's code, while all-scales mode reads every
                        // scale of the logged store.
                        if (rbTodasBalancas.Checked) CarregaTodasBalancas();
                        else if (rbListaDepartamentos.Checked) CarregaListaDepartamentos((int)codigoConfComunicacao);
                        else CarregaListaBalancas((int)codigoConfComunicacao);
                    }
                    else
                    {
                        // With no saved configuration, the designer default (all scales) stays
                        // checked, so every scale is listed.
                        CarregaTodasBalancas();
                    }
                }
                AtualizaTituloLojaCentral();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        /// <summary>
        /// Construtor usado para enviar as configuracoes para varias lojas 
        /// </summary>
        /// <param name="listaLojaBalancas">balancas a serem enviadas para cada loja</param>
        public frSolicitarAtualizacaoBalancas(Dictionary<string, LojaBalancasTO> listaLojaBalancas)
        {
            // Multi-store variant. No item list is loaded here, because each store's scales are
            // loaded at send time in btnSolicitaCarga_Click.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            
            try
            {
                InitializeComponent();
                btnSolicitaCarga.Enabled = InformacoesMGV.ProgramaAtivo();
                btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();
                FListaItensSelecionados = new Dictionary<int, string>();

                // A non-null dictionary here is what lets btnSolicitaCarga_Click loop over stores
                // when running in central mode.
                FListaLojaBalancas = listaLojaBalancas;
                Text += " - " + traducaoAlnolor.TraduzTag("118064");
                // The send mode cannot be changed in this variant: the all-scales default stays
                // checked, and status and history queries are switched off. Only the send button
                // keeps the ProgramaAtivo result.
                gbTipoEnvio.Enabled = false;
                btnConsultaEstadoBalanca.Enabled = false;
                btnConsultaHistoricoBalanca.Enabled = false;
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }

        /// <summary>
        /// Metodo responisavel por carregar as opções de comunicação
        /// que estivem setadas na base
        /// </summary>
        private int? CarregaConfComunicacao()
        {
            // Returns the saved configuration's code, or null when the logged store has none. In
            // the null case the controls keep their designer defaults and the caller falls back to
            // listing all scales.
            ConfiguracaoComunicacaoNegocio balAssistNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            ConfiguracaoComunicacaoTO confComunicacaoTO = new ConfiguracaoComunicacaoTO();

            confComunicacaoTO = balAssistNegocio.CarregaConfComunicacaoAtual();

            if (confComunicacaoTO != null)
            {
                // A TipoEnvio outside these three cases leaves the currently checked radio
                // untouched.
                switch (confComunicacaoTO.TipoEnvio)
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

                // The text box only accepts 1 to 10 (for example "5", "05" or "10"), so a stored
                // value outside that range shows up as a validation error.
                txtNumeroTentativas.Text = confComunicacaoTO.NumeroTentativas.ToString();
                ckSimultaneidade.Checked = confComunicacaoTO.Simultaneidade;

                // The code is passed on to CarregaOpcoesComunicacao and to the list loaders of the
                // restored mode.
                return Convert.ToInt32(confComunicacaoTO.Codigo);
            }
            else return null;
        }

        //Método responsável pelo carregamento centralizado de configuração de cada comunicação
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            // Overload for a two-choice option. The missing radios are passed as null, which is
            // safe because Alterados falls back to rbNaoEnviar.
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null, null, null);
        }

        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            // Overload for a three-choice option. The voice and playback-order radios are passed
            // as null.
            PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, rbAlterados, null, null);
        }

        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados, RadioButton rbKitVoice, RadioButton rbOrdemReproducao)
        {
            // Checks the radio that matches a stored option, and the radio group unchecks the
            // others. The KitVoice and OrdemReproducao cases need non-null radios, so overloads
            // that pass null there must not receive those options.
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    rbNaoEnviar.Checked = true;
                    break;

                case OpcoesComunicacaoEnum.Completa:
                    rbCompleta.Checked = true;
                    break;

                case OpcoesComunicacaoEnum.Alterados:
                    // When the form has no "changed only" radio for this data type, the option is
                    // shown as not sending.
                    if(rbAlterados != null)
                        rbAlterados.Checked = true;
                    else
                        rbNaoEnviar.Checked = true;
                    break;
                    
                case OpcoesComunicacaoEnum.KitVoice:
                    rbKitVoice.Checked = true;
                    break;

                case OpcoesComunicacaoEnum.OrdemReproducao:
                    rbOrdemReproducao.Checked = true;
                    break;
                    
                // Unrecognised options leave the radios as the designer set them.
                default:
                    break;
           }
        }

        /// <summary>
        /// Loads the per-data-type options of a configuration but applies only the two firmware
        /// types. A missing key keeps the designer default, which is not sending.
        /// </summary>
        private void CarregaOpcoesComunicacao(int codigoConfComunicacao)
        {
            OpcoesComunicacaoNegocio opcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            opcoesComunicacao = opcoesComunicacaoNegocio.CarregaOpcoesComunicacaoAtual(codigoConfComunicacao, null);

            //Configurar controles referentes aos firmwares
            if(opcoesComunicacao.ContainsKey(TipoDadoEnum.FirmwareBalanca))
                PopulaConfiguracao(opcoesComunicacao[TipoDadoEnum.FirmwareBalanca], rbNaoEnviarFirmwareBalanca, rbEnviarFirmwareBalanca);
            if(opcoesComunicacao.ContainsKey(TipoDadoEnum.FirmwareDisplay))
                PopulaConfiguracao(opcoesComunicacao[TipoDadoEnum.FirmwareDisplay], rbNaoEnviarFirmwareDisplay, rbEnviarFirmwareDisplay);
        }

        /// <summary>
        /// Evento de mudança para o modo ALL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            // Handlers also fire when a radio is unchecked, so the reset runs only for the newly
            // checked mode. All-scales mode re-enables the firmware group, disables selection and
            // reloads every scale.
            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducaoAlnolor.TraduzTag("22008");
                FListaItensSelecionados.Clear();
                // The data source is cleared before Items.Clear, because a bound ListBox does not
                // allow its items to be changed directly.
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = false;
                btnSelecionar.Text = traducaoAlnolor.TraduzTag("22007");

                // Reloading rebinds the list, which can disable the firmware group again if only
                // family codes come back.
                CarregaTodasBalancas();
            }

            // Runs whether the radio was checked or unchecked. The error icon is removed only once
            // the list has items.
            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Evento de mudança para o modo Departamento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            // Department mode switches the group caption and the button text to their department
            // variants. The list stays empty until the user picks departments.
            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducaoAlnolor.TraduzTag("22009");
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = true;
                btnSelecionar.Text = traducaoAlnolor.TraduzTag("22045");
                
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Evento de mudança para o modo BALANCAS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            // Scale-list mode leaves the list empty until the user picks scales in the dialog.
            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                gbItensSelecionados.Text = traducaoAlnolor.TraduzTag("22008");
                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = true;
                btnSelecionar.Text = traducaoAlnolor.TraduzTag("22007");   
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Evento do botão selecionar: Chama a tela para seleção das balanças quando estiver em modo BALANCAS e
        /// chama a tela para seleção dos departamentos quando estiver em modo DEPARTAMENTO.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                // The current keys are passed as the dialog's preselection. On OK the dictionary
                // is replaced by the dialog's result and rebound, and any other result keeps the
                // current list.
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos selecionarDepartamentos = new frSelecionarDepartamentos(TipoDadoEnum.Departamento);

                    selecionarDepartamentos.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (selecionarDepartamentos.ShowDialog() == DialogResult.OK)
                    {
                        FListaItensSelecionados = selecionarDepartamentos.DepartamentosSelecionados;
                        PopulaComboItensSelecionados();
                    }
                }
                else
                {
                    frSelecionarBalancas selecionarBalancas = new frSelecionarBalancas();

                    selecionarBalancas.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    // Without the update hardkey, the scale dialog is told to limit what may be
                    // selected.
                    selecionarBalancas.SelecaoLimitaSemHardkey = !Funcoes.ExisteHardkeyUpdate();

                    if (selecionarBalancas.ShowDialog() == DialogResult.OK)
                    {
                        FListaItensSelecionados = selecionarBalancas.BalancasSelecionadas;
                        PopulaComboItensSelecionados();
                    }
                }
            }
            catch(ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (SqlException)
            {
                ErroConexao();
            }
        }



        /// <summary>
        /// Método responsável por selecionar todas as balanças presentes na base de dados,
        /// incluindo o modos PrixIII/PrixII (Modo padrão de fabrica) e o Modo 2090/2124/2180
        /// (Utilizados para solicitar CARGA CONSOLIDADA id=253)
        /// </summary>
        private void CarregaTodasBalancas()
        {
            // Lists every scale of the logged store. Code -1 and code -2 each get a fixed family
            // label, and other codes get the translated word plus the code padded to two digits (7
            // becomes "… 07", 123 stays "… 123"). The codes must be distinct, since Dictionary.Add
            // throws on a repeated key.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            FListaItensSelecionados.Clear();

            BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            List<int> codigosBalancas = balancaNegocio.ConsultaCodigosBalancas(true);
            string dsBalanca = traducaoAlnolor.TraduzTag(Convert.ToInt32("22048"));

            foreach (int codigo in codigosBalancas)
            {
                if (codigo == -1) FListaItensSelecionados.Add(codigo, "PrixII/PrixIII");
                else if (codigo == -2) FListaItensSelecionados.Add(codigo, "2090/2124/2180");
                else FListaItensSelecionados.Add(codigo, dsBalanca + " " + codigo.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Método responsavel por selecionar Todas as balanças passaveis de configuração de comunicação incluindo
        /// o modo 2090/2124/2180 (Utilizado para solicitar CARGA CONSOLIDADA id=253)
        /// </summary>
        private void CarregaListaBalancas(int codigoConfComunicacao)
        {
            // Does not clear the dictionary itself. In the constructor path it is already empty,
            // because checking rbListaBalancas ran the handler that clears it. Family codes come
            // first, then the plain scale codes.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            List<int> codigosBalancas = new List<int>();
            ConfComunicacaoBalancaMGVIIINegocio confComBalMGVIIINegocio = new ConfComunicacaoBalancaMGVIIINegocio(InformacoesMGV.LojaLogada.CodigoInt);

            ConfComunicacaoBalancaNegocio confComBalancaMGVINegocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            //Tratar codigos MGVIII
            List<FamiliaBalancaMGV3Enum> codigosMGVIII = confComBalMGVIIINegocio.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfComunicacao);

            foreach (FamiliaBalancaMGV3Enum codigo in codigosMGVIII)
            {
                // Family enum values are stored as their integer values, so -1 and -2 map to the
                // same labels used by CarregaTodasBalancas.
                codigosBalancas.Add((int) codigo);
            }

           codigosBalancas.AddRange(confComBalancaMGVINegocio.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfComunicacao, null));

            string dsBalanca = traducaoAlnolor.TraduzTag(Convert.ToInt32("22048"));

            foreach (int codigo in codigosBalancas)
            {
                if (codigo == -1) FListaItensSelecionados.Add(codigo, "PrixII/PrixIII");
                else if (codigo == -2) FListaItensSelecionados.Add(codigo, "2090/2124/2180");
                else FListaItensSelecionados.Add(codigo, dsBalanca + " " + codigo.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Same pattern for departments, which have no family codes. It relies on the mode handler
        /// having already emptied the dictionary.
        /// </summary>
        private void CarregaListaDepartamentos(int codigoConfComunicacao)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            List<int> codigosDepartamentos = new List<int>();
            
            ConfiguracaoComunicacaoNegocio confComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            
            codigosDepartamentos.AddRange(confComunicacaoNegocio.ConsultaCodigosDepartamentos(codigoConfComunicacao));

            string dsDepartamento = traducaoAlnolor.TraduzTag(Convert.ToInt32("22049"));
            foreach (int codigo in codigosDepartamentos)
            {
                FListaItensSelecionados.Add(codigo, dsDepartamento + " " + codigo.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Binding sets a selected index, which a ListBox rejects in SelectionMode.None. So the
        /// mode is One while binding and None afterwards, which leaves the list display-only.
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            lbxItensSelecionados.SelectionMode = SelectionMode.One;
            if (FListaItensSelecionados.Count > 0)
            {
                // The BindingSource exposes the dictionary's KeyValuePair entries, so Value is
                // shown and Key is the item value.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";

                //Quando houver apenas códigos de família (menores que 0) e nenhum código de balança (maior que 0),
                //fora do modo departamento, as opções de transmissão são desabilitadas, forçando para não enviar.

                bool desabilitaOpcoes = false;
                // Outside department mode, firmware options are locked only when no positive code
                // exists. Keys {-1, -2} disable them, {-1, 3} keeps them enabled, and {3} keeps
                // them enabled.
                if (!rbListaDepartamentos.Checked)
                {
                    List<int> chaves = new List<int>(FListaItensSelecionados.Keys);

                    foreach (int chave in chaves)
                    {
                        if (chave < 0)
                        {
                            desabilitaOpcoes = true;
                            break;
                        }
                    }
                    foreach (int chave in chaves)
                    {
                        if (chave > 0)
                        {
                            desabilitaOpcoes = false;
                            break;
                        }
                    }
                }


                if (desabilitaOpcoes)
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
                // An empty list gets an empty BindingSource so the box shows nothing. The firmware
                // group's enabled state is left unchanged.
                lbxItensSelecionados.DataSource = new BindingSource();
            }
            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        private void DesabilitaOpcoesTransmissao()
        {
            // Both options are forced to not-send before the group is locked, so choices that can
            // no longer be seen cannot reach OpcoesComunicacoesSelecionados.
            rbNaoEnviarFirmwareBalanca.Checked = true;
            rbNaoEnviarFirmwareDisplay.Checked = true;

            gbOpcoesTrasmissaoFirmware.Enabled = false;
        }

        private void HabilitaOpcoesTransmissao()
        {
            gbOpcoesTrasmissaoFirmware.Enabled = true;
        }

        /// <summary>
        /// Evento do botão solicitar carga
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSolicitaCarga_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown for the whole request, including every store in the
            // multi-store loop.
            Cursor = Cursors.WaitCursor;
            // The multi-store path runs only in central mode, when the logged store has no
            // description and a store list was given. Each store in turn becomes the logged store
            // (the one of its code) and gets its own request, with all its scales reloaded first;
            // the logged store is restored afterwards.
            if (InformacoesMGV.ModoCentral && string.IsNullOrEmpty(InformacoesMGV.LojaLogada.DescricaoTO) && FListaLojaBalancas != null)
            {
                // The title and logged store are saved so they can be restored after the loop
                // changes them for each store.
                string textoFormulario = this.Text;
                var lojaOriginal = InformacoesMGV.LojaLogada;
                foreach (var item in FListaLojaBalancas)
                {
                    try
                    {
                        Text = textoFormulario + " [" + item.Value.Loja.DescricaoTO + "]";
                        // The loaders and business objects read InformacoesMGV.LojaLogada, so
                        // swapping it makes CarregaTodasBalancas and SolicitaCarga work on this
                        // store.
                        InformacoesMGV.LojaLogada = LojaNegocio.RetornaLoja(item.Value.Loja.CodigoInt);
                        CarregaTodasBalancas();
                        SolicitaCarga();
                    }
                    catch (Exception)
                    {
                        // A failure for one store shows a message and the loop moves on to the
                        // next store.
                        ExibeMensagemPersonalizada(10, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                    }
                }
                Text = textoFormulario;
                InformacoesMGV.LojaLogada = lojaOriginal;
            }
            else
            {
                SolicitaCarga();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Solicita Carga
        /// </summary>
        private void SolicitaCarga()
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            try
            {
                
                // An empty list stops the request. In all-scales mode it only shows a message; in
                // the other modes the list gets an error icon and an error box appears.
                if (lbxItensSelecionados.Items.Count == 0)
                {
                    if (rbTodasBalancas.Checked)
                        MostraMensagem(int.Parse("22500"));
                    else
                    {
                        FProvedorErros.SetError(lbxItensSelecionados, traducaoAlnolor.TraduzTag("20000"));
                        CustomMessageBox.Erro(this, int.Parse("20000"));
                    }
                    return;
                }

                // A pending validation error on the retry count (outside 1 to 10) blocks the
                // request and shows that error text.
                if (txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas) != string.Empty)
                {
                    CustomMessageBox.Erro(this, txtNumeroTentativas.ProvedorErros.GetError(txtNumeroTentativas));
                    return;
                }

                if (FFoiGeradoLog) //se passou por esse for, significa que já foi gerado um log e a sinalização está para avisar o usuario, por exemple, que a
                    //simultaneidade foi desligada durante o processo
                {
                    string mensagemLogGerado = traducaoAlnolor.TraduzTag(Convert.ToInt32("22046"));

                    if (DialogResult.No == CustomMessageBox.Alerta(this, mensagemLogGerado, MessageBoxButtons.YesNo)) //se respondeu que não pode continuar
                    {   
                        return; //sai do método e não salva nada
                    }
                }
                

                ConfiguracaoComunicacaoTO confComunicacaoTO = new ConfiguracaoComunicacaoTO();  

                // The send mode saved with the request mirrors the checked radio.
                if (rbTodasBalancas.Checked) confComunicacaoTO.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                else if (rbListaBalancas.Checked) confComunicacaoTO.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                else if (rbListaDepartamentos.Checked) confComunicacaoTO.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;

                LojaNegocio lojaNegocio = new LojaNegocio();
                LojaTO lojaTO = new LojaTO();

                lojaTO = (LojaTO)lojaNegocio.SelecionaTOs()[0];

                confComunicacaoTO.Programa = "MGV6";
                // In department mode the selected departments are turned into scale codes here;
                // otherwise the keys, including family codes, are sent as they are.
                confComunicacaoTO.ListaCodigosBalancas = CodigosBalancasSelecionadas();
                confComunicacaoTO.ListaOpcoesComunicacao = OpcoesComunicacoesSelecionados();
                // This conversion works only because the validation check above has already
                // passed; "05" becomes 5.
                confComunicacaoTO.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);
                confComunicacaoTO.Simultaneidade = ckSimultaneidade.Checked;
                confComunicacaoTO.Tipo = TipoConfiguracaoComunicacaoEnum.SolicitarAtualizacao;

                ConfiguracaoComunicacaoNegocio confComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                confComunicacaoNegocio.NovoRegistro = true;

                // Solicita a carga das balanças
                if (confComunicacaoNegocio.SolicitarCargaBalancas(confComunicacaoTO))
                {
                    //Oferece o acompanhamento da transmissão para todas as balanças
                    string parametros = TraducaoAlnolor.ObtemInstancia().TraduzTag(116707);

                    bool tela76solicitouAcompanhamento;

                    ExibeMensagemPersonalizada(10, Convert.ToInt32("22047"), 55, false, true, parametros, out tela76solicitouAcompanhamento);

                    if(tela76solicitouAcompanhamento)
                    {
                        frConsultarEstadoTransmissao TelaAcompanhamentoConfiguracoes = new frConsultarEstadoTransmissao(true);
                        TelaAcompanhamentoConfiguracoes.ShowDialog();
                    }
                }
                else
                {
                    //Seta o focus no campo de erro
                    MostraErroCadastro();
                }
            }
            catch (SqlException)
            {
                // Only SQL errors are caught here, and each one is shown as a message.
                MostraMensagem("Não foi possível acessar o banco de dados.");
            }
        }

        /// <summary>
        /// Always returns exactly two entries, one per firmware type, read from their radio pairs.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> OpcoesComunicacoesSelecionados()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoes = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            listaOpcoes.Add(TipoDadoEnum.FirmwareBalanca, RetornaOpcaoSelecionada(rbNaoEnviarFirmwareBalanca, rbEnviarFirmwareBalanca));
            listaOpcoes.Add(TipoDadoEnum.FirmwareDisplay, RetornaOpcaoSelecionada(rbNaoEnviarFirmwareDisplay, rbEnviarFirmwareDisplay));

            return listaOpcoes;
        }

        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            // Two-choice overload. Because the later radios are null, one of the first two radios
            // must be checked.
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null, null, null);
        }

        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, rbAlterados, null, null);
        }

        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados, RadioButton rbKitVoice, RadioButton rbOrdemReproducao)
        {
            // Checks the radios in order, and the first checked one decides the result. The
            // firmware pairs always have one radio checked, since not-send is the default and
            // DesabilitaOpcoesTransmissao forces it, so the null radios are never reached.
            if (rbNaoEnviar.Checked) return OpcoesComunicacaoEnum.NaoEnviar;
            else if (rbCompleta.Checked) return OpcoesComunicacaoEnum.Completa;
            else if (rbAlterados.Checked) return OpcoesComunicacaoEnum.Alterados;
            else if (rbKitVoice.Checked) return OpcoesComunicacaoEnum.KitVoice;
            else return OpcoesComunicacaoEnum.OrdemReproducao;
        }

        /// <summary>
        /// Retorna os códigos das balanças dependendo do modo
        /// </summary>
        private List<int> CodigosBalancasSelecionadas()
        {
            // Returns scale codes to send. Department mode asks the business layer for the scales
            // of the selected departments (for example {1, 4} might become {2, 3, 9}). The other
            // modes return the keys directly, including negative family codes.
            List<int> listaCodigos = new List<int>();
            BalancaNegocio balancaNegocio;

            if (rbListaDepartamentos.Checked) // Usuário utiliza departamento
            {
                List<int> departamentos = new List<int>();

                foreach (int item in FListaItensSelecionados.Keys)
                    departamentos.Add(item);

                balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                listaCodigos = balancaNegocio.ConsultaCodigosPorDepartamentos(departamentos);
            }
            else // Usuário utiliza balança
            {
                foreach (int item in FListaItensSelecionados.Keys)
                {
                    listaCodigos.Add(item);
                }
            }

            return listaCodigos;
        }
        
        /// <summary>
        /// Evento Data source changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            // Fires whenever a data source is assigned. An empty list clears every error the
            // provider shows, including the one SolicitaCarga set on the list.
            if (lbxItensSelecionados.Items.Count == 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Translation tags used by the Load handler to build the title.
        /// </summary>
        struct Mensagens
        {
            public const string MSG_HARDKEY_EXPIRADA = "121004";
            public const string VIGENCIA_HK = "110053";
        }

        private void btnConsultaEstadoBalanca_Click(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            try
            {
                ConsultaEstadoBalancaNegocio configuracaoEstadoBalancaNegocio = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // Starts a status query that returns a transmission id, and the progress dialog
                // and result screen then both read that id.
                configuracaoEstadoBalancaNegocio.ConsultaEstadoBalanca(out int idTransmissao, ckSimultaneidade.Checked, null);

                frConsultarEstadosBalancas estadoBalancas = new frConsultarEstadosBalancas(idTransmissao);
                var result = estadoBalancas.ShowDialog();

                // An error recorded by the progress dialog is rethrown, so database errors reach
                // the catch blocks below. Other exception types escape this handler.
                if (estadoBalancas.FErro != null)
                {
                    throw estadoBalancas.FErro;
                }
                else if (result == DialogResult.Abort)
                {
                    MessageBox.Show(traducaoAlnolor.TraduzTag("42516")); 
                }
                else
                {
                    frEstadosBalancas estadoBalanca = new frEstadosBalancas(idTransmissao);
                    estadoBalanca.ShowDialog();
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
                frConsultarHistoricoBalancas historicoBalancas = new frConsultarHistoricoBalancas();
                historicoBalancas.ShowDialog();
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

        private void btnAcompanhar_Click(object sender, EventArgs e)
        {
            // Opens the same follow-up screen, with the same argument, that SolicitaCarga offers
            // after a successful request.
            frConsultarEstadoTransmissao TelaAcompanhamentoConfiguracoes = new frConsultarEstadoTransmissao(true);
            TelaAcompanhamentoConfiguracoes.ShowDialog();
        }

        private void rbEnviarFirmwareBalanca_CheckedChanged(object sender, EventArgs e)
        {
            // Scale and display firmware cannot both be sent: choosing to send one switches the
            // other to not-send. That unchecks the other "send" radio, whose handler then does
            // nothing, so no loop occurs.
            if (rbEnviarFirmwareBalanca.Checked) rbNaoEnviarFirmwareDisplay.Checked = true;
        }

        private void rbEnviarFirmwareDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEnviarFirmwareDisplay.Checked) rbNaoEnviarFirmwareBalanca.Checked = true;
        }

        private void frSolicitarAtualizacaoBalancas_Load(object sender, EventArgs e)
        {
            // Runs after the constructor and adjusts the title. An expired hardkey adds a warning
            // tag, and a valid one with a date adds the validity date. Without a hardkey, the
            // whole title is replaced, including the suffix the multi-store constructor added.
            if (Funcoes.ExisteHardkeyUpdate())
            {
                DateTime? validadeHK;
                bool hardkeyVigente = Funcoes.HardkeyUpdateVigente(out validadeHK);

                if (!hardkeyVigente)
                {
                    Text = string.Format("{0} - {1}", Text, TraducaoAlnolor.TraduzTagCache(Mensagens.MSG_HARDKEY_EXPIRADA));
                }
                else if (validadeHK.HasValue)
                {
                    Text = string.Format("{0} - {1} - {2}", Text, TraducaoAlnolor.TraduzTagCache(Mensagens.VIGENCIA_HK), validadeHK.Value.ToShortDateString());
                }
            }
            else
            {
                Text = TraducaoAlnolor.TraduzTagCache(121017);
            }
            // The folder button's tooltip is set here, not in the designer.
            this.toolTip1.SetToolTip(this.btnPasta, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("110050")));
        }

        //Evento do click do botão
        private void btnPasta_Click(object sender, EventArgs e)
        {
            //Abre a pasta ARQBIN da área de dados comum, criando-a se necessário
            string areaSalvacaoHkComum = InfoProduto.AreaSalvacaoDadosComum();

            // The folder lives inside the common data area returned by InfoProduto.
            string todasBalancasPosto = areaSalvacaoHkComum + Path.DirectorySeparatorChar + "ARQBIN";

            // The folder is created on first use. If that fails, an error is shown and nothing is
            // opened.
            if (!Directory.Exists(todasBalancasPosto))
            {
                try {
                    Directory.CreateDirectory(todasBalancasPosto);
                }
                catch
                {
                    Mensagem.Erro(this, 110052);
                    return;
                }
            }
            // The process is given the folder path itself as its file name.
            Process todasBalancasArquivosPasta = new Process();

            todasBalancasArquivosPasta.StartInfo.FileName = todasBalancasPosto;

            todasBalancasArquivosPasta.Start();
        }
    }
}
