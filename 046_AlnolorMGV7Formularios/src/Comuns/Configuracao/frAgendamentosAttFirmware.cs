/*
 * Maintenance screen for scheduled firmware updates of scales, built on frManutencao and driven by
 * navGeral, which InitializeComponent binds to FAgendamentoNegocio with a filter on
 * tbCfgComunicacao. When the business object reports changed or empty data, PreencheTela copies
 * its fields into mostly disabled controls, rebuilds FListaItensSelecionados from the scale or
 * department codes, and binds it to the list box. Before a save, navGeral_AntesDeSalvar checks the
 * connection and ValidaDados, then writes the form values and the dictionary keys back to
 * FAgendamentoNegocio, or sets CancelaProximaAcao to stop the save. FListaItensSelecionados is the
 * state shared by refresh, display and save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using CategoriaLogAplicacao = Alnolor.Componentes.Logger.CategoriaLogAplicacao;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAgendamentosAttFirmware : frManutencao
    {
        /// <summary>
        /// Maps item code to display label. At save time its keys, not the list box contents,
        /// become the Balancas or Departamentos list, and each refresh replaces the whole
        /// dictionary.
        /// </summary>
        private Dictionary<int, string> FListaItensSelecionados;
        private RadioButton FrbTipoEnvioAtual;
        /// <summary>
        /// CarregaTodasBalancas rebuilds the selection from every known scale only while this is
        /// false; with the initial true it just rebinds the current list.
        /// </summary>
        private bool FTipoEnvioTodasBalancas = true;
        /// <summary>
        /// Translated prefix that RetornaListaDepartamentos puts before each padded department
        /// code.
        /// </summary>
        private string FDescricaoDepartamento;
        /// <summary>
        /// Translated prefix for generated scale labels; for example, code 3 becomes this text, a
        /// space and "03".
        /// </summary>
        private string FDescricaoBalanca;
        private string FDescricaoSelecionarBalanca;
        private string FDescricaoBalancasSelecionadas;
        private string FDescricaoSelecionarDepartamento;
        private string FDescricaoDepartamentosSelecionadas;
        private string FDescricaoCampoRequerido;
        /// <summary>
        /// Codes of all scales in the logged-in store, read once in the constructor; it is the
        /// source list for CarregaTodasBalancas.
        /// </summary>
        private List<int> FListaCodigosTodasBalancas;


        /// <summary>
        /// Construtor do form.
        /// </summary>
        public frAgendamentosAttFirmware()
        {
            // The translation instance is fetched once and used for every caption read below.
            TraducaoAlnolor lTraducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // necessário p/ criação do form c/ opcão Ignorar
                this.InitializeComponent();

                // Instancia um estado dos botoes de navegacao
                EstadoBotoesNavegacao lEstado = new EstadoBotoesNavegacao();

                // Replaces the EstadoBotoesNavegacao assigned in InitializeComponent with a fresh
                // instance, so the flags set next apply only to this new state.
                this.navGeral.ConfigBotoesNavegacao = lEstado;

                // Inclusão false, ignorar true, salvar true, excluir true;
                this.navGeral.ConfigBotoesNavegacao.botaoInclusao = false;
                this.navGeral.ConfigBotoesNavegacao.botaoSalvar = true;
                this.navGeral.ConfigBotoesNavegacao.botaoExcluir = true;
                this.navGeral.ConfigBotoesNavegacao.botaoIgnorar = true;
              
                // Passa a config configurada para o navegador
                this.navGeral.ConfigBotoesNavegacao = lEstado;

                // Skipped at design time because this block reads translations, the logged-in
                // store and the database.
                if (!this.DesignMode)
                {
                    this.FrbTipoEnvioAtual = null;
                    // Sets Tipo again to the firmware update type, matching the value given in
                    // InitializeComponent.
                    this.FAgendamentoNegocio.Tipo = TipoConfiguracaoComunicacaoEnum.AtualizarFirmwareBalancas;
                    this.FListaItensSelecionados = new Dictionary<int, string>();
                    // Some tags go through the int overload of TraduzTag after Convert.ToInt32,
                    // others through the string overload; both forms are used here.
                    this.FDescricaoDepartamento = lTraducao.TraduzTag(Convert.ToInt32("107022"));
                    this.FDescricaoBalanca = lTraducao.TraduzTag(Convert.ToInt32("107021"));
                    this.FDescricaoSelecionarBalanca = lTraducao.TraduzTag("107018");
                    this.FDescricaoBalancasSelecionadas = lTraducao.TraduzTag("107003");
                    this.FDescricaoSelecionarDepartamento = lTraducao.TraduzTag("107020");
                    this.FDescricaoDepartamentosSelecionadas = lTraducao.TraduzTag("107019");
                    this.FDescricaoCampoRequerido = lTraducao.TraduzTag("20000");
                    
                    // Scale codes are loaded for the logged-in store only; the list is kept for
                    // CarregaTodasBalancas and is not reloaded later.
                    BalancaNegocio lBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    this.FListaCodigosTodasBalancas = lBalancaNegocio.ConsultaCodigosBalancas(true);

                    // Enables the advanced search button; its form comes from
                    // CriaFormularioPesquisaAvancada.
                    this.btnConsultaComplexa.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                // The error is logged with the class name, method name and current user, then
                // passed to TrataException for display. Every catch in this class follows this
                // pattern.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }

        /// <summary>
        /// Método que preenche a tela com os dados do negocio.
        /// </summary>
        private void PreencheTela()
        {
            // These controls are disabled on every refill, so description, simultaneity and the
            // list cannot be edited here. ckAtivado stays enabled and txtCodigo is read-only from
            // InitializeComponent.
            this.ckSimultaneidade.Enabled = false;
            this.txtDescricao.Enabled = false;
            this.lbxItensSelecionados.Enabled = false;
            this.txtCodigo.Text = this.FAgendamentoNegocio.Codigo;
            this.txtDescricao.Text = this.FAgendamentoNegocio.Descricao;
            this.ckAtivado.Checked = this.FAgendamentoNegocio.Ativado;
            this.ckSimultaneidade.Checked = this.FAgendamentoNegocio.Simultaneo;
            // The start time is formatted as HH:mm (for example 14:33) and inserted into a cached
            // translated caption with string.Format.
            this.lbHorario.Text = string.Format(TraducaoAlnolor.TraduzTagCache(2002253, string.Empty),
                                    this.FAgendamentoNegocio.HorarioInicialExecucao.ToString("HH:mm"));
            this.lbNumeroTentativas.Text = string.Format(TraducaoAlnolor.TraduzTagCache(2002252, string.Empty),
                                                    this.FAgendamentoNegocio.NumeroTentativas.ToString());
            // The date is formatted as two-digit day, two-digit month and four-digit year,
            // separated by slashes.
            this.lbData.Text = string.Format(TraducaoAlnolor.TraduzTagCache(2002250, string.Empty),
                                this.FAgendamentoNegocio.DataExecucao.ToString("dd/MM/yyyy"));
            // TipoEnvio picks the code source. PorDepartamento builds labels through
            // RetornaListaDepartamentos; any other value builds scale labels through Helper with
            // FDescricaoBalanca. Either way the previous dictionary is discarded.
            if (this.FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.PorDepartamento)
            {
                this.FListaItensSelecionados = RetornaListaDepartamentos(this.FAgendamentoNegocio.Departamentos);
            }

            else
            {
                this.FListaItensSelecionados = Alnolor.MGV7.Comuns.Utils.Helper.RetornaListaBalancas(this.FAgendamentoNegocio.Balancas, this.FDescricaoBalanca);
            }


            // Shows the version stored in the business object. navGeral_AntesDeSalvar clears that
            // value before each save.
            lbNovaVersao.Text =
                    string.Format(TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(2002249), string.Empty),
                                 this.FAgendamentoNegocio.VersaoAtualizacaoAutomatica);


            // Runs before the list is rebound, so its Items.Count check sees the items bound on
            // the previous refresh.
            this.PreencheListBoxItens();
            this.PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Builds labels as prefix, space and code padded to two digits, so 7 becomes "... 07" and
        /// 123 stays "123". A repeated code makes Dictionary.Add throw ArgumentException, and a
        /// null list throws NullReferenceException in the foreach.
        /// </summary>
        private Dictionary<int, string> RetornaListaDepartamentos(List<int> listaCodigosDepartamentos)
        {
            Dictionary<int, string> lDictionary = new Dictionary<int, string>();
            foreach (int lCodigo in listaCodigosDepartamentos)
            {
                lDictionary.Add(lCodigo, this.FDescricaoDepartamento + " " + lCodigo.ToString().PadLeft(2, '0'));
            }
            return lDictionary;
        }

        #region Trata eventos do negocio
        /// <summary>
        /// Evento disparado quando o cadastro do negócio está vazio.
        /// </summary>
        private void FAgendamentoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // When the business object has no record, it still holds default values, and the
                // screen is redrawn from them.
                this.PreencheTela();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }

        /// <summary>
        /// Evento disparado quando ocorre uma atualização no dados da negocio.
        /// </summary>
        private void FAgendamentoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Redraws the screen from the current record, then refreshes the record counter
                // shown by the base form.
                this.PreencheTela();
                this.AtualizaQuantidadeRegistros();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }

        /// <summary>
        /// Evento disparado quando ocorre um erro no cadastro do negocio.
        /// </summary>
        private void FAgendamentoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // Error display is delegated to the frManutencao base handler.
            this.MostraErroCadastro();
        }

        /// <summary>
        /// Evento disparado quando ocorre um erro de conexão ao trabalhar com o negocio.
        /// </summary>
        private void FAgendamentoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            this.ErroConexao();
        }
        #endregion

        #region Eventos do controle de navegacao
        /// <summary>
        /// Evento disparado antes de o controle de navegação salvar os dados do negocio.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // Cleared at the start of every save attempt, including attempts that validation
                // then cancels.
                FAgendamentoNegocio.VersaoAtualizacaoAutomatica = "";
                // Stays true in this method, so only ValidaDados decides whether the save goes on.
                bool lOkValidacaoPeriodo = true;
                // Removes error icons from a previous attempt before validating again.
                this.FProvedorErros.Clear();

                //Valida se existe conexão com a base de dados, caso não exista, exibe uma mensagem de erro
                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    // CancelaProximaAcao tells navGeral not to carry out the save; the return
                    // skips validation and copying entirely.
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }

                if (!this.ValidaDados() || !lOkValidacaoPeriodo)
                {
                    // Shows a generic message when validation fails, then cancels the pending
                    // navigator action.
                    MostraMensagem(int.Parse("998"));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // Form values are copied into the business object only after validation
                    // passes, so a cancelled save leaves those fields unchanged.
                    this.FAgendamentoNegocio.Codigo = this.txtCodigo.Text;
                    this.FAgendamentoNegocio.Descricao = Convert.ToString(this.txtDescricao.Text);
                    this.FAgendamentoNegocio.Ativado = this.ckAtivado.Checked;
                    this.FAgendamentoNegocio.Simultaneo = this.ckSimultaneidade.Checked;
                    if (this.FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.PorDepartamento)
                    {
                        // For department sends, both lists are stored. The department codes come
                        // from the dictionary keys, and the scale codes are re-queried from the
                        // database for those departments.
                        this.FAgendamentoNegocio.Departamentos = new List<int>(this.FListaItensSelecionados.Keys);
                        BalancaNegocio lBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        this.FAgendamentoNegocio.Balancas = lBalancaNegocio.ConsultaCodigosPorDepartamentos(this.FAgendamentoNegocio.Departamentos);
                    }

                    else
                    {
                        // For other send types, the dictionary keys are the scale codes
                        // themselves.
                        this.FAgendamentoNegocio.Balancas = new List<int>(this.FListaItensSelecionados.Keys);
                    }

                }
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }

        /// <summary>
        /// Método que retorna a quantidade de registros
        /// </summary>
        /// <returns></returns>
        public override int ObtemQuantidadeRegistros()
        {
            // navGeral.Cadastro is FAgendamentoNegocio as set in InitializeComponent. The cast
            // throws InvalidCastException if it does not implement INegocio.
            return ((Alnolor.MGV7.Comuns.InterfaceNegocio.INegocio)navGeral.Cadastro).ContaRegistros();
        }

        /// <summary>
        ///  Evento disparado apos o controle de navegação ignorar alterações feitas no negócio.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                // After discarding edits, the record counter is refreshed because the current
                // record may have changed.
                this.AtualizaQuantidadeRegistros();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }
        #endregion

        #region Sobrescritas do frManutenção
        /// <summary>
        /// Método que cria Formulario de pesquisa avançada e retorna o mesmo.
        /// É sobrescrito pelo formulario de manutenção.
        /// </summary>
        /// <returns></returns>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            // Declared outside the try block, so the method returns null when loading the XML or
            // building the form fails.
            AgendamentoNegocio lNegocioTemp;
            frPesquisaAvancada lFormularioRetorno = null;
            try
            {
                LeitorXmlPesquisaAvancada lLeitorXml = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO lPesquisaAvancadaVo;

                // The search layout is read from this XML file; a malformed file surfaces as
                // XmlFormatoInvalidoException below.
                lPesquisaAvancadaVo = lLeitorXml.ObtemPesquisaAvancada("XMLAgendamentoAttFirmware.xml");
 
                // The search uses its own AgendamentoNegocio for the logged-in store, separate
                // from FAgendamentoNegocio.
                lNegocioTemp = new AgendamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                lFormularioRetorno = new frPesquisaAvancada(lPesquisaAvancadaVo);
                lFormularioRetorno.ObjetoNegocio = lNegocioTemp;
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                // A malformed XML file gets a specific message; any other error goes through
                // TrataException.
                if (Ex is XmlFormatoInvalidoException)
                {
                    MostraMensagem(993);
                }
                else
                {
                    this.TrataException(Ex);
                }
            }
            return lFormularioRetorno;
        }
        #endregion

        #region Eventos de click e alteracao dos controles
       
        /// <summary>
        /// Evento disparado ao clicar no RadioButton rbPeriodoDataEspecifica.
        /// </summary>
        private void rbPeriodoDataEspecifica_CheckedChanged(object sender, EventArgs e)
        {
        }     
       
        /// <summary>
        /// Evento disparado ao alterar o valor selecionado no controle DatePiker.
        /// </summary>
        private void FHoraExecucao_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the time puts navGeral into insert/edit state, so save and ignore
            // apply to the change.
            navGeral.EstadoInsercaoEdicao();
        }

        private void FDataExecucao_ValueChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Carrega todas as balanças.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            // Labels are built from all store scales. Two model codes get fixed names, and the
            // rest use the prefix plus a two-digit code, so codes 1 and 2 give "... 01" and "...
            // 02".
            Dictionary<int, string> lCodigoBalancas = new Dictionary<int, string>();
            if (!FTipoEnvioTodasBalancas)
            {
                foreach (int lCodigo in this.FListaCodigosTodasBalancas)
                {
                    if (lCodigo == (int) ModelosBalancasEnum.PrixII_III)
                    {
                        lCodigoBalancas.Add(lCodigo, "PrixII/PrixIII");
                    }
                    else if (lCodigo == (int)ModelosBalancasEnum.TodosModelosPrixVarejo)
                    {
                        lCodigoBalancas.Add(lCodigo, "2090/2124/2180");
                    }
                    else
                    {
                        lCodigoBalancas.Add(lCodigo, this.FDescricaoBalanca + " " + lCodigo.ToString().PadLeft(2, '0'));
                    }
                }
                // The selection is replaced and the record marked as edited only when the key
                // sequence differs. Rebuilding the same set leaves the edit state alone.
                if (ListaDiferentes(lCodigoBalancas, this.FListaItensSelecionados))
                {
                    this.FListaItensSelecionados = lCodigoBalancas;
                    this.PopulaComboItensSelecionados();
                    this.navGeral.EstadoInsercaoEdicao();
                }
            }
            else
            {
                this.PopulaComboItensSelecionados();
            }
        }

        /// <summary>
        /// Verifica se a balança selecinada já foi adicionada. 
        /// </summary>
        /// <param name="lista01">Lista para comparação.</param>
        /// <param name="lista02">Lista para comparação.</param>
        /// <returns>Indica se as listas são diferentes ou não.</returns>
        private bool ListaDiferentes(Dictionary<int, string> lista01, Dictionary<int, string> lista02)
        {
            // Compares keys in enumeration order and ignores labels, so {1,2} against {2,1} counts
            // as different and returns true.
            List<int> lCodigos01 = new List<int>(lista01.Keys);
            List<int> lCodigos02 = new List<int>(lista02.Keys);

            // Different counts make the lists different without comparing any keys.
            if (lCodigos01.Count != lCodigos02.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < lCodigos01.Count; i++)
                {
                    if (lCodigos01[i] != lCodigos02[i])
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Método responsável por popular os itens selecionados na combo.
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            // The list box is bound while SelectionMode is One and is set back to None at the end,
            // leaving it display-only as InitializeComponent defines it.
            this.lbxItensSelecionados.SelectionMode = SelectionMode.One;
            if (this.FListaItensSelecionados.Count > 0)
            {
                // A BindingSource over the dictionary exposes KeyValuePair items, so "Value" shows
                // the label and "Key" carries the code.
                BindingSource lSource = new BindingSource(this.FListaItensSelecionados, null);
                this.lbxItensSelecionados.DataSource = lSource;

                this.lbxItensSelecionados.DisplayMember = "Value"; // Exibe a valor da key
                this.lbxItensSelecionados.ValueMember = "Key"; // Envia o valor a key

                this.HabilitaOpcoesTransmissao();
            }
            else
            {
                // An empty dictionary is shown by binding an empty BindingSource, which clears the
                // old items.
                this.lbxItensSelecionados.DataSource = new BindingSource();
            }
            this.lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Desabilita as opções de comunicação
        /// </summary>
        private void DesabilitaOpcoesTransmissao()
        {
        }

        /// <summary>
        /// Habilita as opções de comunicação
        /// </summary>
        private void HabilitaOpcoesTransmissao()
        {           
        }

        /// <summary>
        /// Evento disparado quando o lbxItensSelecionados tem os dados alterados.
        /// </summary>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            // Error icons are cleared once the list has no items.
            if (this.lbxItensSelecionados.Items.Count == 0)
            {
                this.FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Método responsável por popular o ListBox lbxItensSelecionados.
        /// </summary>
        private void PreencheListBoxItens()
        {
            this.HabilitaOpcoesTransmissao();

            // Error icons are cleared when the list already holds items.
            if (this.lbxItensSelecionados.Items.Count != 0)
            {
                this.FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Evento disparado quando um dos controles que identificam o tipo de envio "Todas as balanças" é alterado.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento disparado quando um dos controles que identificam o tipo de envio "Lista de departamentos" é alterado.
        /// </summary>
        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento disparado quando um dos controles que identificam o tipo de envio "Lista de balanças" é alterado.
        /// </summary>
        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento disparado ao clicar no botão btnSelecionar.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, string> lListaItens = new Dictionary<int, string>();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }
        }
        #endregion

        #region Override methods


        /// <summary>
        /// Evento do controle de navegacao disparado apos inclusão de um novo registro.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                this.txtDescricao.Focus();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(Ex);
            }

        }
        #endregion

        #region Metodos auxiliares

        /// <summary>
        /// Two-option form; it passes null for the third button.
        /// </summary>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            return this.RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null);
        }

        /// <summary>
        /// Radio buttons are checked in order. If neither the first nor the second is checked,
        /// EnviarAlterados is returned without reading rbAlterados, so the null from the shorter
        /// overload is never touched.
        /// </summary>
        private OpcoesComunicacaoEnum RetornaOpcaoSelecionada(RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            if (rbNaoEnviar.Checked)
                return OpcoesComunicacaoEnum.NaoEnviar;
            if (rbCompleta.Checked)
                return OpcoesComunicacaoEnum.EnviarCompleta;

            return OpcoesComunicacaoEnum.EnviarAlterados;
        }

        /// <summary>
        /// Two-option form; it passes null for the third button.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
        {
            this.PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
        }

        /// <summary>
        /// Checks the button matching the option; values outside the three cases change nothing.
        /// EnviarAlterados dereferences rbAlterados, so callers of the shorter overload must not
        /// pass that value.
        /// </summary>
        private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
        {
            switch (opcaoComunicacao)
            {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    rbNaoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.EnviarCompleta:
                    rbCompleta.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.EnviarAlterados:
                    rbAlterados.Checked = true;
                    break;
            }
        }
        #endregion

        #region Metodos inativos
        /// <summary>
        /// Evento controle navegacao, qdo teclar qq botão.
        /// </summary>
        private void navGeral_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void frCadAgendamentoCargas_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Walks the control tree recursively. A RadioButton loses its TabStop and its children are
        /// not visited; any other control is descended into.
        /// </summary>
        private void TiraTabStop(Control controle)
        {
            if (controle is RadioButton)
            {
                controle.TabStop = false;
            }
            else
            {
                for (int i = 0; i < controle.Controls.Count; i++)
                {
                    TiraTabStop(controle.Controls[i]);
                }
            }
        }

        private void lbData_Click(object sender, EventArgs e)
        {

        }
    }
}
