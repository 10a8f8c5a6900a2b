/*
 * Builds and saves a manual request asking scales for management data, and opens the related
 * status, history, scheduling and alert forms. FListaItensSelecionados is the single selection
 * shared by the list box and the request. The constructor fills it with every scale, and each
 * radio switch empties it. For "all scales" a switch reloads it, while for the two list types
 * btnSelecionar replaces it from a picker dialog. Every change must be followed by
 * PopulaComboItensSelecionados so the list box shows it. On Confirmar, ValidaCampos runs first,
 * then the keys, options, retry count and simultaneous flag are copied into the form-wide
 * FAgendamentoNegocio, and SalvaPedidoRecepcao stores the request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Screen that asks scales for management data: accumulated totals and/or additional
    /// information. It targets all scales, a chosen list of scales or a chosen list of departments,
    /// with a retry count and a simultaneous mode.
    /// </summary>
    public class frSolicitarRecepcaoDadosGerenciais : frManutencaoEspecifico
    {
        #region Componentes

        /// <summary>
        /// Keys are scale codes or department codes, depending on the checked radio button. Values
        /// are the labels shown in lbxItensSelecionados.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, String> FListaItensSelecionados;
        private Panel pControles;
        private GroupBox gbTipoEnvio;
        private Button btnSelecionar;
        private GroupBox gbItensSelecionados;
        private ListBox lbxItensSelecionados;
        private RadioButton rbListaBalancas;
        private RadioButton rbListaDepartamentos;
        private RadioButton rbTodasBalancas;
        private GroupBox gbOpcoesRecepcao;
        private CheckBox ckOpcaoInfAdicionais;
        private CheckBox ckOpcaoAcumulados;
        /// <summary>
        /// Marks sit on lbxItensSelecionados and gbOpcoesRecepcao. They are all cleared at the
        /// start of each confirm, and a radio switch that leaves a non-empty list also clears them.
        /// </summary>
        private ErrorProvider FProvedorErros;
        /// <summary>
        /// Created once in InitializeComponent and reused for every confirm on this form. Its
        /// Balancas and Departamentos lists start empty there, and its Tipo is set in the
        /// constructor, so each request saved here carries the manual type.
        /// </summary>
        private AgendamentoNegocio FAgendamentoNegocio;
        private Button btnAcompanhar;
        private Button btnConsultaHistoricoBalanca;
        private Button btnConsultaEstadoBalanca;
        private GroupBox gbSimultaneidade;
        /// <summary>
        /// Its Checked value is used twice: it becomes the request's Simultaneo flag on confirm,
        /// and it is passed to ConsultaEstadoBalanca when status is queried.
        /// </summary>
        private ValidacaoCheckBox ckSimultaneidade;
        private GroupBox gbTentativasComunicacao;
        /// <summary>
        /// Starts as "5", is mandatory and is validated against a pattern while typing. Only
        /// BtnSalvar_Click reads it, converting the text to the request's retry count.
        /// </summary>
        private ValidacaoTextBox txtNumeroTentativas;
        private Label lbNumeroTentativas;
        private Button btnAgendamentoCargas;
        private Button btnConfiguraEmailAlerta;

        public Nullable<TipoBalancaEnum> TipoDeBalanca { get; set; }

        private System.ComponentModel.IContainer components = null;

        #endregion Componentes

        #region Construtores

        /// <summary>
        /// Lays out the controls, applies the program and feature switches, and loads the default
        /// "all scales" selection. The order matters: controls first, then the dictionary, then the
        /// load that fills and binds it.
        /// </summary>
        public frSolicitarRecepcaoDadosGerenciais()
        {
            // Any failure while building or loading is logged with this type's name, the method
            // name and the current user, then passed to TrataException.
            try
            {
                InitializeComponent();

                // Confirming and querying status are allowed only while
                // InformacoesMGV.ProgramaAtivo() returns true.
                btnSalvar.Enabled = InformacoesMGV.ProgramaAtivo();
                btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();
                FAgendamentoNegocio.Tipo = TipoConfiguracaoComunicacaoEnum.SolicitacaoManual;
                FListaItensSelecionados = new Dictionary<int, string>();

                // rbTodasBalancas is checked in InitializeComponent before its CheckedChanged
                // handler is attached, so the handler never runs at start-up and the scale list
                // has to be loaded here. The dictionary must exist first because
                // CarregaTodasBalancas adds to it.
                CarregaTodasBalancas();

                // With this setting on, acumulados cannot be requested from this screen. The box
                // is unchecked and locked, so saving never adds ClienteFinal.
                if (MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                {
                    ckOpcaoAcumulados.Checked = false;
                    ckOpcaoAcumulados.Enabled = false;
                }

                // Scheduling is offered only when that system feature is active. Otherwise the
                // button stays hidden for the life of the form.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AgendamentoCargas))
                {
                    this.btnAgendamentoCargas.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString()
                    , System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion Construtores

        #region M?todos

        /// <summary>
        /// Returns true only when the list box holds at least one entry and at least one reception
        /// option is checked. Each failed rule sets its own error mark. The list mark is cleared
        /// here when the list is filled, but the options mark is left to the caller, which clears
        /// all marks before calling.
        /// </summary>
        bool ValidaCampos()
        {
            bool campoValido = true;

            //Valida se o campo itens selecionados n?o est? vazio
            if (lbxItensSelecionados.Items.Count == 0)
            {
                // With "all scales" the user cannot pick anything, so an empty list means no
                // scales are registered. That gets a message rather than a mark on the list.
                if (rbTodasBalancas.Checked)
                    MostraMensagem(22500);

                else
                {
                    FProvedorErros.SetError(lbxItensSelecionados, TraducaoAlnolor.ObtemInstancia().TraduzTag("20000")); // CAMPO OBRIGAT?RIO             
                }
                campoValido = false;
            }
            else
            {
                FProvedorErros.SetError(lbxItensSelecionados, String.Empty);
            }

            // Both checks run before returning, so both errors are marked at once and message 998
            // is shown only once. When acumulados is disabled in the constructor, Informações
            // Adicionais must be checked for the request to pass.
            if (!ckOpcaoAcumulados.Checked && !ckOpcaoInfAdicionais.Checked)
            {
                FProvedorErros.SetError(gbOpcoesRecepcao, TraducaoAlnolor.ObtemInstancia().TraduzTag("20000")); // CAMPO OBRIGAT?RIO
                campoValido = false;
            }

            if (!campoValido)
            {
                CustomMessageBox.Erro(this, 998);
            }
            return campoValido;
        }



        #endregion M?todos

        #region Eventos

        /// <summary>
        /// Validates the screen and turns the current selection into a request on
        /// FAgendamentoNegocio. It then saves the request and, if saving succeeds, offers to open
        /// the transmission tracking form. Nothing is sent to the business object when validation
        /// fails.
        /// </summary>
        private void BtnSalvar_Click(System.Object sender, System.EventArgs e)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
            
                try
                {
                    // Marks left by an earlier failed attempt are removed before validating again.
                    LimpaErrosForm();
                    FProvedorErros.Clear();

                    if (ValidaCampos())
                    {
                        ConfiguracaoComunicacaoTO pedidoConfiguracaoComunicacao = new ConfiguracaoComunicacaoTO();

                        // FAgendamentoNegocio lives as long as the form. Without clearing, codes
                        // from an earlier confirm would be sent again with this one.
                        FAgendamentoNegocio.Departamentos.Clear();
                        FAgendamentoNegocio.Balancas.Clear();

                        // The three radio buttons share gbTipoEnvio, so exactly one of these
                        // branches runs and sets TipoEnvio. Scale codes and department codes are
                        // both plain ints from the dictionary keys, and only the list they are
                        // added to tells them apart.
                        if (rbTodasBalancas.Checked)
                        {
                            FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                            // "All scales" sends the codes that CarregaTodasBalancas loaded,
                            // including -1 and -2. It uses the same Balancas list as a chosen list
                            // of scales and differs only in TipoEnvio.
                            FAgendamentoNegocio.Balancas.AddRange(FListaItensSelecionados.Keys);
                        }

                        if (rbListaBalancas.Checked)
                        {
                            FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                            FAgendamentoNegocio.Balancas.AddRange(FListaItensSelecionados.Keys);
                        }

                        if (rbListaDepartamentos.Checked)
                        {
                            FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;
                            FAgendamentoNegocio.Departamentos.AddRange(FListaItensSelecionados.Keys);
                        }

                        //Montando as op??es de recupera??o
                        FAgendamentoNegocio.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

                        if (ckOpcaoAcumulados.Checked)
                        {
                            // Acumulados map to TipoDadoEnum.ClienteFinal and Informações
                            // Adicionais to TipoDadoEnum.ProdutosPesagem, both requested via
                            // communication. With both boxes checked the dictionary holds two
                            // entries.
                            FAgendamentoNegocio.ListaOpcoesComunicacao.Add(TipoDadoEnum.ClienteFinal, OpcoesComunicacaoEnum.ViaComunicacao);
                        }

                        if (ckOpcaoInfAdicionais.Checked)
                        {
                            FAgendamentoNegocio.ListaOpcoesComunicacao.Add(TipoDadoEnum.ProdutosPesagem, OpcoesComunicacaoEnum.ViaComunicacao);
                        }

                        // The field's pattern accepts 1 to 10 and two-digit values with a leading
                        // zero such as 07, which converts to 7. Text that is not a number makes
                        // Convert throw a FormatException, which the catch below passes to
                        // TrataException.
                        FAgendamentoNegocio.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);
                        FAgendamentoNegocio.Simultaneo = ckSimultaneidade.Checked;
                        
                        // The tracking question is asked only when the request was saved.
                        // exibeMensagem is true when the user answers Sim.
                        if (FAgendamentoNegocio.SalvaPedidoRecepcao())
                        {
                            String msgConfirmacao = trad.TraduzTag(116707); //Acompanhar
                            Boolean exibeMensagem;
                            ExibeMensagemPersonalizada(10, Convert.ToInt32("44502"), 55, false, true, msgConfirmacao, out exibeMensagem);

                            if (exibeMensagem)
                            {
                                //Pergunta se deseja acompanhar
                                frConsultarEstadoTransmissao form = new frConsultarEstadoTransmissao(false, false);
                                form.ShowDialog();
                                form.Dispose();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures from validation, conversion, saving or the tracking form all end
                    // here. They are logged and handed to TrataException, so the handler returns
                    // without saving whatever was left unfinished.
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString()
                        , System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }

        }

        #region CheckedChanged
        /// <summary>
        /// Switching to departments sets the list caption and the picker button for departments and
        /// enables the button. The list stays empty until the user picks, so an immediate confirm
        /// fails validation with a mark on the list.
        /// </summary>
        private void rbListaDepartamentos_CheckedChanged(object sender, System.EventArgs e)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked. Only the checked one resets the list, so switching type always discards the
            // previous selection.
            if (((RadioButton)sender).Checked)
            {
                gbItensSelecionados.Text = trad.TraduzTag("22009"); //Departamentos

                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();

                btnSelecionar.Enabled = true;
                btnSelecionar.Text = trad.TraduzTag("22045"); //Selecionar departamentos
            }

            // This runs for both buttons of a switch. Only a non-empty list, which after a switch
            // happens only for "all scales", clears the error marks.
            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Switching back to "all scales" disables the picker, because the list is filled from the
        /// database rather than chosen, and reloads every scale each time. The reload happens after
        /// the clear, which CarregaTodasBalancas needs because its Add throws on a key that is
        /// already present.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, System.EventArgs e)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            if (((RadioButton)sender).Checked)
            {
                gbItensSelecionados.Text = trad.TraduzTag("22008"); //Balan?as

                FListaItensSelecionados.Clear();
                // The DataSource is dropped before Items.Clear because a ListBox refuses changes
                // to Items while a DataSource is set.
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();

                btnSelecionar.Enabled = false;
                btnSelecionar.Text = trad.TraduzTag("22007"); //Selecionar Balan?as

                CarregaTodasBalancas();
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// Switching to a scale list enables the picker and starts from an empty list, even when
        /// the previous mode already showed scales. For example, going from "all scales" to "lista
        /// de balanças" drops the loaded scales, so the user must pick them again.
        /// </summary>
        private void rbListaBalancas_CheckedChanged(object sender, System.EventArgs e)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
            

            if (((RadioButton)sender).Checked)
            {
                gbItensSelecionados.Text = trad.TraduzTag("22008"); //Balan?as

                FListaItensSelecionados.Clear();
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();

                btnSelecionar.Enabled = true;
                btnSelecionar.Text = trad.TraduzTag("22007"); //Selecionar Balan?as
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Opens the picker that matches the checked type and, on OK, replaces the selection and
        /// rebinds the list box. Errors from the dialogs are logged and passed to TrataException.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                // btnSelecionar is disabled while "all scales" is checked, so the else branch is
                // reached only with rbListaBalancas checked.
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos frm = new frSelecionarDepartamentos(TipoDadoEnum.RecepcaoDadosGerenciais);
                    // The current keys are passed in so the dialog opens with them preselected.
                    // The dictionary is replaced only on OK, so Cancel keeps the old selection.
                    frm.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // From here the field holds the dictionary returned by
                        // DepartamentosSelecionados. Later radio switches call Clear on that same
                        // object.
                        FListaItensSelecionados = frm.DepartamentosSelecionados;
                        PopulaComboItensSelecionados();
                    }
                }
                else //Lista de Balan?as
                {
                    frSelecionarBalancas frm = new frSelecionarBalancas();
                    frm.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Same as the department branch: the field now holds the dictionary
                        // returned by BalancasSelecionadas, and the list box is rebound to it.
                        FListaItensSelecionados = frm.BalancasSelecionadas;
                        PopulaComboItensSelecionados();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString()
                    , System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Carrega na lista de itens selecionados todas as balan?as cadastradas.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            // Scale codes are read for the store that is currently logged in.
            BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<int> listaCodigosBalancas = balancaNegocio.ConsultaCodigosBalancas(true);

            string bal = trad.TraduzTag(22048); //Bal
            // Dictionary.Add throws on a repeated key, so the dictionary must be empty on entry.
            // The constructor creates it fresh, and rbTodasBalancas_CheckedChanged clears it
            // first. Codes -1 and -2 get fixed labels. Other codes are padded to two digits, so 7
            // becomes "Bal 07" and 123 stays "Bal 123".
            foreach (var item in listaCodigosBalancas)
            {
                if (item == -1) FListaItensSelecionados.Add(item, "PrixII/PrixIII");
                else if (item == -2) FListaItensSelecionados.Add(item, "2090/2124/2180");
                else FListaItensSelecionados.Add(item, bal + " " + item.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Monta o array que popular? a lista de itens selecionados (para consultar ou enviar)
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            // Binding a data source makes the list select an item, which a ListBox in
            // SelectionMode.None rejects with an exception. The mode is lifted to One while
            // binding and set back to None afterwards so the list stays display-only.
            lbxItensSelecionados.SelectionMode = SelectionMode.One;
            // Whatever the branch, the list ends in SelectionMode.None, matching the display-only
            // mode set in InitializeComponent.
            if (FListaItensSelecionados.Count > 0)
            {
                // Each dictionary entry binds as a key/value pair. DisplayMember "Value" shows the
                // label, such as "Bal 07", and ValueMember "Key" keeps the code.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";

                // A non-empty list satisfies the list rule in ValidaCampos, so any earlier mark on
                // it is removed now.
                FProvedorErros.SetError(lbxItensSelecionados, String.Empty);
            }
            else
            {
                // An empty selection still binds a fresh source so that entries shown earlier
                // disappear.
                lbxItensSelecionados.DataSource = new BindingSource();
            }
            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Carrega a lista de departamentos do pedido selecionado
        /// </summary>
        /// <param name="codigoConfComunicacao"></param>
        private void CarregaListaDepartamentos(Int32 codigoConfComunicacao)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            List<Int32> listaItensSelecionados = new List<int>();
            ConfiguracaoComunicacaoNegocio conNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            listaItensSelecionados.AddRange(conNegocio.ConsultaCodigosDepartamentos(codigoConfComunicacao));

            string dep = trad.TraduzTag(22049); //Dep
            foreach (var item in listaItensSelecionados)
            {
                // Keys are added to the current dictionary without clearing it, so a department
                // already present makes Add throw.
                FListaItensSelecionados.Add(item, dep + " " + item.ToString().PadLeft(2, '0'));
            }

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Carrega a lista de balan?as do pedido selecionado
        /// </summary>
        /// <param name="codigoConfComunicacao"></param>
        private void CarregaListaBalancas(Int32 codigoConfComunicacao)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            List<Int32> listaItensSelecionados = new List<int>();
            ConfComunicacaoBalancaMGVIIINegocio mgvIIINegocio = new ConfComunicacaoBalancaMGVIIINegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ConfComunicacaoBalancaNegocio confBalancaNegocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            // Carrega os c?digos de balan?a
            List<FamiliaBalancaMGV3Enum> listaCodBalancaFamiliaMGV3 = mgvIIINegocio.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfComunicacao);
            foreach (FamiliaBalancaMGV3Enum familiaBalanca in listaCodBalancaFamiliaMGV3)
            {
                // The enum value itself becomes the dictionary key, so the family and the ordinary
                // code lists end up in one List<int>.
                listaItensSelecionados.Add((int)familiaBalanca);
            }
            // Family codes and ordinary scale codes share one key set. The same value coming from
            // both queries would make the Add below throw.
            listaItensSelecionados.AddRange(confBalancaNegocio.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfComunicacao, null));

            string bal = trad.TraduzTag(22048); //Bal
            foreach (var item in listaItensSelecionados)
            {
                if (item == -1) FListaItensSelecionados.Add(item, "PrixII/PrixIII");
                else if (item == -2) FListaItensSelecionados.Add(item, "2090/2124/2180");
                else FListaItensSelecionados.Add(item, bal + " " + item.ToString().PadLeft(2, '0'));
            }            

            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Opens the same tracking form that the confirm offers, without saving anything first.
        /// </summary>
        private void btnAcompanhar_Click(object sender, EventArgs e)
        {
            frConsultarEstadoTransmissao form = new frConsultarEstadoTransmissao(false, false);
            form.ShowDialog();
            form.Dispose();
        }

        #endregion Eventos

        #region Botoes

        /// <summary>
        /// Only ImpossivelAcessarBancoDeDadosException and SqlException are caught here, and both
        /// go to ErroConexao. Any other exception leaves the handler.
        /// </summary>
        private void btnConsultaHistoricoBalanca_Click(object sender, EventArgs e)
        {
            try
            {
                frConsultarHistoricoBalancas frm = new frConsultarHistoricoBalancas();
                frm.ShowDialog();
                frm.Dispose();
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
        /// Builds a scale-status request, shows the progress dialog, then either reports that the
        /// connection must be configured or shows the per-scale status. Database errors go to
        /// ErroConexao, including one rethrown from the dialog.
        /// </summary>
        private void btnConsultaEstadoBalanca_Click(object sender, EventArgs e)
        {
            TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();

            try
            {

                int numeroTentativas;
                // Status is requested for the store that is currently logged in.
                ConsultaEstadoBalancaNegocio consultaEstadoBalancaNeg = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                //Trecho de c?digo que faz a gera??o do pedido de monitoria de balan?as
                { consultaEstadoBalancaNeg.ConsultaEstadoBalanca(out numeroTentativas, ckSimultaneidade.Checked, null); }

                // numeroTentativas comes from ConsultaEstadoBalanca, not from txtNumeroTentativas,
                // and both status forms receive that value.
                frConsultarEstadosBalancas frm = new frConsultarEstadosBalancas(numeroTentativas, false);
                DialogResult retorno = frm.ShowDialog();
                // FErro is read after Dispose, so the dialog hands its error back through that
                // member rather than through its result.
                frm.Dispose();

                //Lan?a a exce??o gerada no processamento da consulta de estado das balan?as...
                if (frm.FErro != null)
                    throw frm.FErro;

                // Abort means the connection has to be configured first. Any other result, Cancel
                // included, opens the per-scale status form.
                if (retorno == DialogResult.Abort)
                    MessageBox.Show(trad.TraduzTag("42516")); //Ser? necess?rio configurar a conex?o para concluir opera??o de monitoria. Contate o suporte t?cnico.

                else
                {
                    frEstadosBalancas frmEstadoBalancas = new frEstadosBalancas(numeroTentativas);
                    frmEstadoBalancas.ShowDialog();
                    frmEstadoBalancas.Dispose();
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
        #endregion Botoes

        /// <summary>
        /// Opens the load scheduling form. Errors are logged and passed to TrataException.
        /// </summary>
        private void btnAgendamentoCargas_Click(object sender, EventArgs e)
        {
            try
            {
                frCadAgendamentoRecepcaoDados _frAgendamentoRecepcaoDados = new frCadAgendamentoRecepcaoDados();

                // The scheduling form is shown only when it is not already disposed once its
                // constructor returns.
                if (!_frAgendamentoRecepcaoDados.IsDisposed)
                    _frAgendamentoRecepcaoDados.ShowDialog();
                // Dispose runs whether or not the form was shown, so a form that disposed itself
                // during construction is simply released again.
                _frAgendamentoRecepcaoDados.Dispose();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString()
                    , System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Opens the alert e-mail setup form modally and disposes it on close. Errors are logged
        /// and passed to TrataException.
        /// </summary>
        private void btnConfiguraEmailAlerta_Click(object sender, EventArgs e)
        {
            try
            {
                frConfEmailAlerta _frConfEmailAlerta = new frConfEmailAlerta();
                _frConfEmailAlerta.ShowDialog();
                _frConfEmailAlerta.Dispose();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString()
                    , System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #region Codigo gerado pelo designer

        /// <summary>
        /// components owns FProvedorErros, which is created with that container in
        /// InitializeComponent, so disposing the form releases the error provider as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls, subscribes every handler and presets
        /// FAgendamentoNegocio. That preset gives it empty Balancas and Departamentos lists, which
        /// BtnSalvar_Click clears and fills, and a null ListaOpcoesComunicacao, which
        /// BtnSalvar_Click replaces before saving. The initial states match the default "all
        /// scales" mode: btnSelecionar disabled, the list in SelectionMode.None and
        /// txtNumeroTentativas at "5". rbTodasBalancas is checked before its CheckedChanged handler
        /// is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frSolicitarRecepcaoDadosGerenciais));
            this.gbTipoEnvio = new System.Windows.Forms.GroupBox();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.rbListaBalancas = new System.Windows.Forms.RadioButton();
            this.rbListaDepartamentos = new System.Windows.Forms.RadioButton();
            this.rbTodasBalancas = new System.Windows.Forms.RadioButton();
            this.gbOpcoesRecepcao = new System.Windows.Forms.GroupBox();
            this.ckOpcaoAcumulados = new System.Windows.Forms.CheckBox();
            this.ckOpcaoInfAdicionais = new System.Windows.Forms.CheckBox();
            this.pControles = new System.Windows.Forms.Panel();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.FAgendamentoNegocio = new Alnolor.MGV7.Negocio.Persistencia.AgendamentoNegocio();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.btnConsultaEstadoBalanca = new System.Windows.Forms.Button();
            this.gbSimultaneidade = new System.Windows.Forms.GroupBox();
            this.ckSimultaneidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.btnAgendamentoCargas = new System.Windows.Forms.Button();
            this.btnConfiguraEmailAlerta = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbTipoEnvio.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.gbOpcoesRecepcao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.gbSimultaneidade.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(457, 461);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnConfiguraEmailAlerta);
            this.pBotoes.Controls.Add(this.btnAgendamentoCargas);
            this.pBotoes.Controls.Add(this.btnAcompanhar);
            this.pBotoes.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoes.Controls.Add(this.btnConsultaEstadoBalanca);
            this.pBotoes.Location = new System.Drawing.Point(348, 0);
            this.pBotoes.Size = new System.Drawing.Size(109, 461);
            this.pBotoes.TabIndex = 1;
            this.pBotoes.Controls.SetChildIndex(this.btnConsultaEstadoBalanca, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnConsultaHistoricoBalanca, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAcompanhar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAgendamentoCargas, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnConfiguraEmailAlerta, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Location = new System.Drawing.Point(9, 8);
            this.btnSalvar.Size = new System.Drawing.Size(90, 25);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "34";
            this.btnSalvar.Text = "Confirmar";
            this.btnSalvar.Click += new System.EventHandler(this.BtnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(9, 101);
            this.btnCancelar.Size = new System.Drawing.Size(90, 25);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(9, 12);
            this.btnFechar.Size = new System.Drawing.Size(90, 25);
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbSimultaneidade);
            this.pTraducao.Controls.Add(this.gbTentativasComunicacao);
            this.pTraducao.Controls.Add(this.gbOpcoesRecepcao);
            this.pTraducao.Controls.Add(this.gbTipoEnvio);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(348, 461);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 420);
            this.pSair.Size = new System.Drawing.Size(109, 41);
            this.pSair.TabIndex = 5;
            // 
            // gbTipoEnvio
            // 
            this.gbTipoEnvio.Controls.Add(this.btnSelecionar);
            this.gbTipoEnvio.Controls.Add(this.gbItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.rbListaBalancas);
            this.gbTipoEnvio.Controls.Add(this.rbListaDepartamentos);
            this.gbTipoEnvio.Controls.Add(this.rbTodasBalancas);
            this.gbTipoEnvio.Location = new System.Drawing.Point(5, 8);
            this.gbTipoEnvio.Name = "gbTipoEnvio";
            this.gbTipoEnvio.Size = new System.Drawing.Size(315, 303);
            this.gbTipoEnvio.TabIndex = 0;
            this.gbTipoEnvio.TabStop = false;
            this.gbTipoEnvio.Tag = "44001";
            this.gbTipoEnvio.Text = "Tipo de RecepçãoXX";
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(13, 87);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 3;
            this.btnSelecionar.Tag = "44005";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(7, 116);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Size = new System.Drawing.Size(302, 177);
            this.gbItensSelecionados.TabIndex = 4;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "44006";
            this.gbItensSelecionados.Text = "BalançasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(6, 19);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(288, 147);
            this.lbxItensSelecionados.TabIndex = 0;
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.Location = new System.Drawing.Point(13, 64);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 2;
            this.rbListaBalancas.Tag = "44004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.CheckedChanged += new System.EventHandler(this.rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(13, 41);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 1;
            this.rbListaDepartamentos.Tag = "44003";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.CheckedChanged += new System.EventHandler(this.rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.Location = new System.Drawing.Point(13, 18);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 0;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "44002";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.CheckedChanged += new System.EventHandler(this.rbTodasBalancas_CheckedChanged);
            // 
            // gbOpcoesRecepcao
            // 
            this.gbOpcoesRecepcao.Controls.Add(this.ckOpcaoAcumulados);
            this.gbOpcoesRecepcao.Controls.Add(this.ckOpcaoInfAdicionais);
            this.gbOpcoesRecepcao.Location = new System.Drawing.Point(7, 317);
            this.gbOpcoesRecepcao.Name = "gbOpcoesRecepcao";
            this.gbOpcoesRecepcao.Size = new System.Drawing.Size(313, 49);
            this.gbOpcoesRecepcao.TabIndex = 1;
            this.gbOpcoesRecepcao.TabStop = false;
            this.gbOpcoesRecepcao.Tag = "44007";
            this.gbOpcoesRecepcao.Text = "Opções de recepçãoXX";
            // 
            // ckOpcaoAcumulados
            // 
            this.ckOpcaoAcumulados.AutoSize = true;
            this.ckOpcaoAcumulados.Location = new System.Drawing.Point(9, 18);
            this.ckOpcaoAcumulados.Name = "ckOpcaoAcumulados";
            this.ckOpcaoAcumulados.Size = new System.Drawing.Size(98, 17);
            this.ckOpcaoAcumulados.TabIndex = 0;
            this.ckOpcaoAcumulados.Tag = "44008";
            this.ckOpcaoAcumulados.Text = "AcumuladosXX";
            this.ckOpcaoAcumulados.UseVisualStyleBackColor = true;
            // 
            // ckOpcaoInfAdicionais
            // 
            this.ckOpcaoInfAdicionais.AutoSize = true;
            this.ckOpcaoInfAdicionais.Location = new System.Drawing.Point(142, 18);
            this.ckOpcaoInfAdicionais.Name = "ckOpcaoInfAdicionais";
            this.ckOpcaoInfAdicionais.Size = new System.Drawing.Size(149, 17);
            this.ckOpcaoInfAdicionais.TabIndex = 1;
            this.ckOpcaoInfAdicionais.Tag = "44009";
            this.ckOpcaoInfAdicionais.Text = "Informações AdicionaisXX";
            this.ckOpcaoInfAdicionais.UseVisualStyleBackColor = true;
            // 
            // pControles
            // 
            this.pControles.Location = new System.Drawing.Point(0, 0);
            this.pControles.Name = "pControles";
            this.pControles.Size = new System.Drawing.Size(200, 100);
            this.pControles.TabIndex = 0;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // FAgendamentoNegocio
            // 
            this.FAgendamentoNegocio.Ativado = false;
            this.FAgendamentoNegocio.Balancas = new System.Collections.Generic.List<int>();
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).CamposCadastro = "*";
            ((Alnolor.Componentes.AcessoBanco)(this.FAgendamentoNegocio)).CamposListaRegistro = "*";
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).Chave = "AGN_CODIGO";
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).Codigo = "";
            this.FAgendamentoNegocio.DataExecucao = new System.DateTime(2009, 1, 9, 13, 40, 59, 15);
            this.FAgendamentoNegocio.Departamentos = new System.Collections.Generic.List<int>();
            this.FAgendamentoNegocio.Descricao = "";
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).Filtro = null;
            this.FAgendamentoNegocio.HorarioInicialExecucao = new System.DateTime(1900, 1, 1, 13, 40, 0, 0);
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).IndiceAtual = "";
            this.FAgendamentoNegocio.ListaOpcoesComunicacao = ((System.Collections.Generic.Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum>)(null));
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).MensagemErroCadastro = null;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).NomeCampoSequencial = null;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).NovoRegistro = false;
            this.FAgendamentoNegocio.NumeroTentativas = 0;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).Ordem = "AGN_CODIGO";
            this.FAgendamentoNegocio.PeriodoExecucao = false;
            ((Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio)(this.FAgendamentoNegocio)).SalvarEmLote = false;
            this.FAgendamentoNegocio.Simultaneo = false;
            ((Alnolor.Componentes.AcessoBanco)(this.FAgendamentoNegocio)).StringConexao = null;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).Tabela = "tbAgendamento";
            ((Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio)(this.FAgendamentoNegocio)).TabelaModoSupervisao = "";
            ((Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio)(this.FAgendamentoNegocio)).TabelaRegistrosEmLote = null;
            ((Alnolor.Componentes.AcessoBanco)(this.FAgendamentoNegocio)).TrabalharDesconectado = true;
            ((Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio)(this.FAgendamentoNegocio)).Transaction = null;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).UltimaExcecao = null;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).UtilizaSP = false;
            ((Alnolor.Componentes.Cadastro)(this.FAgendamentoNegocio)).ValorCampoSequencial = 0;
            // 
            // btnAcompanhar
            // 
            this.btnAcompanhar.Location = new System.Drawing.Point(9, 101);
            this.btnAcompanhar.Name = "btnAcompanhar";
            this.btnAcompanhar.Size = new System.Drawing.Size(90, 25);
            this.btnAcompanhar.TabIndex = 4;
            this.btnAcompanhar.Tag = "116707";
            this.btnAcompanhar.Text = "AcompanharX";
            this.btnAcompanhar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanhar.UseVisualStyleBackColor = true;
            this.btnAcompanhar.Click += new System.EventHandler(this.btnAcompanhar_Click);
            // 
            // btnConsultaHistoricoBalanca
            // 
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_write_16;
            this.btnConsultaHistoricoBalanca.Location = new System.Drawing.Point(9, 70);
            this.btnConsultaHistoricoBalanca.Name = "btnConsultaHistoricoBalanca";
            this.btnConsultaHistoricoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaHistoricoBalanca.TabIndex = 2;
            this.btnConsultaHistoricoBalanca.Tag = "22042";
            this.btnConsultaHistoricoBalanca.Text = "HistóricoXX";
            this.btnConsultaHistoricoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaHistoricoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaHistoricoBalanca.Click += new System.EventHandler(this.btnConsultaHistoricoBalanca_Click);
            // 
            // btnConsultaEstadoBalanca
            // 
            this.btnConsultaEstadoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.list_16;
            this.btnConsultaEstadoBalanca.Location = new System.Drawing.Point(9, 39);
            this.btnConsultaEstadoBalanca.Name = "btnConsultaEstadoBalanca";
            this.btnConsultaEstadoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaEstadoBalanca.TabIndex = 1;
            this.btnConsultaEstadoBalanca.Tag = "22041";
            this.btnConsultaEstadoBalanca.Text = "StatusXX";
            this.btnConsultaEstadoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaEstadoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaEstadoBalanca.Click += new System.EventHandler(this.btnConsultaEstadoBalanca_Click);
            // 
            // gbSimultaneidade
            // 
            this.gbSimultaneidade.Controls.Add(this.ckSimultaneidade);
            this.gbSimultaneidade.Location = new System.Drawing.Point(5, 413);
            this.gbSimultaneidade.Name = "gbSimultaneidade";
            this.gbSimultaneidade.Size = new System.Drawing.Size(315, 41);
            this.gbSimultaneidade.TabIndex = 0;
            this.gbSimultaneidade.TabStop = false;
            this.gbSimultaneidade.Tag = "22037";
            this.gbSimultaneidade.Text = "SimultaneidadeXX";
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = null;
            this.ckSimultaneidade.Location = new System.Drawing.Point(9, 20);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 0;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(5, 369);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(315, 41);
            this.gbTentativasComunicacao.TabIndex = 2;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = null;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(265, 17);
            this.txtNumeroTentativas.MaxLength = 2;
            this.txtNumeroTentativas.Name = "txtNumeroTentativas";
            this.txtNumeroTentativas.Obrigatorio = true;
            this.txtNumeroTentativas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNumeroTentativas.ProvedorValidacao = null;
            this.txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumeroTentativas.Size = new System.Drawing.Size(28, 20);
            this.txtNumeroTentativas.TabIndex = 1;
            this.txtNumeroTentativas.TagErro = 0;
            this.txtNumeroTentativas.Text = "5";
            this.txtNumeroTentativas.ValidaEmTempoDeDigitacao = true;
            // 
            // lbNumeroTentativas
            // 
            this.lbNumeroTentativas.AutoSize = true;
            this.lbNumeroTentativas.Location = new System.Drawing.Point(4, 20);
            this.lbNumeroTentativas.Name = "lbNumeroTentativas";
            this.lbNumeroTentativas.Size = new System.Drawing.Size(275, 13);
            this.lbNumeroTentativas.TabIndex = 0;
            this.lbNumeroTentativas.Tag = "22036";
            this.lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // btnAgendamentoCargas
            // 
            this.btnAgendamentoCargas.Location = new System.Drawing.Point(9, 163);
            this.btnAgendamentoCargas.Name = "btnAgendamentoCargas";
            this.btnAgendamentoCargas.Size = new System.Drawing.Size(90, 25);
            this.btnAgendamentoCargas.TabIndex = 7;
            this.btnAgendamentoCargas.Tag = "22044";
            this.btnAgendamentoCargas.Text = "AgendamentoXX";
            this.btnAgendamentoCargas.UseVisualStyleBackColor = true;
            this.btnAgendamentoCargas.Click += new System.EventHandler(this.btnAgendamentoCargas_Click);
            // 
            // btnConfiguraEmailAlerta
            // 
            this.btnConfiguraEmailAlerta.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.envelope_info_16_hot;
            this.btnConfiguraEmailAlerta.Location = new System.Drawing.Point(9, 132);
            this.btnConfiguraEmailAlerta.Name = "btnConfiguraEmailAlerta";
            this.btnConfiguraEmailAlerta.Size = new System.Drawing.Size(90, 25);
            this.btnConfiguraEmailAlerta.TabIndex = 8;
            this.btnConfiguraEmailAlerta.Tag = "22043";
            this.btnConfiguraEmailAlerta.Text = "AlertasXX";
            this.btnConfiguraEmailAlerta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfiguraEmailAlerta.UseVisualStyleBackColor = true;
            this.btnConfiguraEmailAlerta.Click += new System.EventHandler(this.btnConfiguraEmailAlerta_Click);
            // 
            // frSolicitarRecepcaoDadosGerenciais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 461);
            this.Name = "frSolicitarRecepcaoDadosGerenciais";
            this.Tag = "44000";
            this.Text = "Solicitar Recepção de Dados GerenciaisXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbTipoEnvio.ResumeLayout(false);
            this.gbTipoEnvio.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.gbOpcoesRecepcao.ResumeLayout(false);
            this.gbOpcoesRecepcao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.gbSimultaneidade.ResumeLayout(false);
            this.gbSimultaneidade.PerformLayout();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Codigo gerado pelo designer
    }
}
