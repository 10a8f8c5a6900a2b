using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Controles.VOs;
using System.Drawing;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Formularios.Comuns.Midias;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadBalanca : frManutencao
    {
        
        private IList<EtiquetaTO> FEtiquetas;
        private byte[] FImagemBytes;
        private bool _Alteracao;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private int _MaxHeigth;
        private int portaTcpPadrao;
        /// <summary>
        /// While this is false, cbModeloBalanca_SelectedIndexChanged does nothing.
        /// </summary>
        private bool FFlagControleListaModeloBalanca;
        /// <summary>
        /// When true, edPorta is read on save and filled on load.
        /// </summary>
        private bool habilitaDigitacaoPortaTcp = false;
        private List<int> FListaDeptosAssociados = new List<int>();
        private TipoCriptografiaEnum TipoIntegracao { get; set; }

        public frCadBalanca()
        {
            InitializeComponent();
            // Failures while reading the defaults are logged and reported, but construction goes
            // on, so the event wiring below always runs.
            try
            {
                FuncionalidadesSistemaNegocio.CarregaListas();
                this.TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();

                ConfiguracaoSistemaNegocio configuracaoSistemaNegocio;
                // The default TCP port comes from the web manager port when control is
                // centralized, and from the store's control panel otherwise. It is used whenever a
                // scale has no port above 0.
                if (ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out configuracaoSistemaNegocio))
                {
                    this.portaTcpPadrao = configuracaoSistemaNegocio.PortaGerenciadorWeb;
                }
                else
                {
                    using (CfgPainelControleNegocio configPainelBD = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        CfgPainelControleNegocioTO configPainel = configPainelBD.CarregaConfiguracaoAtual();
                        this.portaTcpPadrao = configPainel.PortaComBalEth;
                    }
                }
                lblPorta.Visible = false;
                edPorta.Visible = false;
                this.lbEnderecoIP.Tag = 0;
                // In the cloud integration the address field holds a port, so the label changes
                // and the editable port field stays hidden.
                if (this.TipoIntegracao == TipoCriptografiaEnum.CHAVE_NUVEM_FENLELOR)
                {
                    this.lbEnderecoIP.Text = TraducaoAlnolor.TraduzTagCache(18138);
                }
                else
                {
                    this.lbEnderecoIP.Text = TraducaoAlnolor.TraduzTagCache(18008);
                    if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.FNC_BALANCA_CONFIGURA_PORTA_TCP))
                    {
                        lblPorta.Visible = true;
                        edPorta.Visible = true;
                        habilitaDigitacaoPortaTcp = true;
                    }
                }
                // Device ID and shared key are editable only when Funcoes.ExisteHardkeyED()
                // returns true.
                this.txtSharedKey.ReadOnly = this.txtDeviceID.ReadOnly = !Funcoes.ExisteHardkeyED();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }

            // Each handler is removed before it is added, so each one is attached at most once and
            // fires once per event.
            FBalancaNegocio.onAposAlterar -= FBalancaNegocio_onAposAlterar;
            FBalancaNegocio.onAposAlterar += FBalancaNegocio_onAposAlterar;
            FBalancaNegocio.OnCadastroVazio -= FBalancaNegocio_OnCadastroVazio;
            FBalancaNegocio.OnCadastroVazio += FBalancaNegocio_OnCadastroVazio;
            FBalancaNegocio.OnDadoAtualizado -= FBalancaNegocio_OnDadoAtualizado;
            FBalancaNegocio.OnDadoAtualizado += FBalancaNegocio_OnDadoAtualizado;
            FBalancaNegocio.OnErroCadastro -= FBalancaNegocio_OnErroCadastro;
            FBalancaNegocio.OnErroCadastro += FBalancaNegocio_OnErroCadastro;
            FBalancaNegocio.OnErroConexao -= FBalancaNegocio_OnErroConexao;
            FBalancaNegocio.OnErroConexao += FBalancaNegocio_OnErroConexao;
            FBalancaNegocio.onRegistroExcluido -= _onRegistroExcluido;
            FBalancaNegocio.onRegistroExcluido += _onRegistroExcluido;
        }

        /// <summary>
        /// Opens on a new scale when nova is true (main window and setup wizard).
        /// </summary>
        public frCadBalanca(bool nova) : this()
        {
            this.FNovaBalanca = nova;
        }

        /// <summary>
        /// Opens on the scale of the given code (main window's tree).
        /// </summary>
        public frCadBalanca(string codigoBalanca) : this()
        {
            this.CodigoPesquisaAberturaTela = codigoBalanca;
        }

        private bool FNovaBalanca;

        /// <summary>
        /// Raised after a scale is saved.
        /// </summary>
        public event EventHandler OnSalvar;

        /// <summary>
        /// Raised when a save or deletion may have changed the number of scales.
        /// </summary>
        public event EventHandler OnQuantidadeDeBalancaAtualizada;

        /// <summary>
        /// A deletion counts as a change, so AssociacaoManual runs when the form closes.
        /// </summary>
        private void _onRegistroExcluido(object sender, EventArgs e)
        {
            this._Alteracao = true;
        }

        /// <summary>
        /// A null list gives an empty list. Order and duplicates are kept.
        /// </summary>
        private static List<int> ConvertToParaListaInteiro(List<DeptosBalancaTO> lista)
        {
            List<int> retorno = new List<int>();
            if (lista != null)
            {
                foreach (DeptosBalancaTO item in lista) retorno.Add(item.CodigoDepto);
            }
            return retorno;
        }

        /// <summary>
        /// The flag stays on for the whole refresh and is reset in finally, so it is cleared even
        /// when a step throws.
        /// </summary>
        private void AtualizaDados()
        {
            try
            {
                IgnoraAlteracaoSituacaoCadastro = true;
                // The combos must be filled before the SelectedValue assignments below, or those
                // values have no item to match.
                PreencheCombos();
                this.FListaDeptosAssociados = ConvertToParaListaInteiro(FBalancaNegocio.ListaDeptosAssociados);
                PopulaComboDepartamento();
                txtEnderecoRedeMGV7.Text = FBalancaNegocio.Codigo;
                cbAtivo.Checked = FBalancaNegocio.Ativa;
                txtCampoObservacao.Text = FBalancaNegocio.Observacao;
                txtData.Text = FBalancaNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                PreencheEnderecoComunicacao();
                // Clearing the model with the flag off keeps the reset from running
                // cbModeloBalanca_SelectedIndexChanged. With the flag back on, setting the
                // record's model below runs that handler, which refills the label, sound-card and
                // communication combos for that model. It must therefore come before the
                // assignments to those combos that follow.
                this.FFlagControleListaModeloBalanca = false;
                cbModeloBalanca.SelectedIndex = -1;
                this.FFlagControleListaModeloBalanca = true;
                cbModeloBalanca.SelectedValue = FBalancaNegocio.CodTipoBalanca.ToString();
                cbCapacidadeCartaoSom.SelectedValue = FBalancaNegocio.CodCartaoSom.ToString();

                // This overrides the default communication value that the model handler selects,
                // so a loaded record shows its stored method.
                cbMeioComunicacao.SelectedValue = FBalancaNegocio.MeioComunicacao.ToString();

                if (FBalancaNegocio.CodEtiqueta != null)
                    cbEtiquetaSelecionada.SelectedValue = FBalancaNegocio.CodEtiqueta.ToString();
                else
                    cbEtiquetaSelecionada.SelectedValue = 0;

                cbConfiguracao.SelectedValue = FBalancaNegocio.CodParametro.ToString();


                cbTextoGenerico.SelectedValue = FBalancaNegocio.CodTexto.ToString();
                cbMsgPublicitaria.SelectedValue = FBalancaNegocio.CodMsgPublicitaria.ToString();
                cbTeclado.SelectedValue = FBalancaNegocio.CodTeclado.ToString();
                cbDepartamento.SelectedValue = FBalancaNegocio.CodDepartamento.ToString();
                txtLote.Text = FBalancaNegocio.LoteFabricacao.NullAsString();
                txtSharedKey.Text = FBalancaNegocio.SharedKey.NullAsString();
                txtSerial.Text = FBalancaNegocio.NumeroSerie.NullAsString();
                txtDeviceID.Text = FBalancaNegocio.DeviceId.NullAsString();

                // When the port field is enabled, a stored port above 0 is shown; otherwise the
                // default from the constructor is used. edPorta accepts only 1024 to 65535, and a
                // value outside that range throws ArgumentOutOfRangeException.
                if (habilitaDigitacaoPortaTcp)
                {
                    if (FBalancaNegocio.PortaComunicacao > 0)
                        edPorta.Value = FBalancaNegocio.PortaComunicacao;
                    else
                        edPorta.Value = portaTcpPadrao;
                }

                // With no records the picture is cleared. Otherwise it shows FImagemBytes, which
                // the model handler has just set.
                if (ObtemQuantidadeRegistros() == 0)
                {
                    MostraImagem(null);
                }
                else
                {
                    MostraImagem(FImagemBytes);
                }
            }
            finally
            {
                IgnoraAlteracaoSituacaoCadastro = false;
            }
        }

        /// <summary>
        /// Clearing the generic-text DataSource stops PopulaComboTextoGenerico from restoring the
        /// last record's text. Copying is disabled because there is nothing to copy.
        /// </summary>
        void FBalancaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                this.cbTextoGenerico.DataSource = null;
                FImagemBytes = null;
                AtualizaDados();
                if (portaTcpPadrao > 0)
                    edPorta.Value = portaTcpPadrao;
                btnCopiarBal.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Records the values just loaded as a baseline. TrataBalancaNaoNovoRegistro replaces them
        /// with the stored row's values before comparing.
        /// </summary>
        void FBalancaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                AtualizaDados();
                if (cbCapacidadeCartaoSom.SelectedValue != null && !string.IsNullOrEmpty(cbCapacidadeCartaoSom.SelectedValue.ToString()))
                    FBalancaNegocio.CodCartaoSomAnterior = Convert.ToInt32(cbCapacidadeCartaoSom.SelectedValue);

                if (cbEtiquetaSelecionada.SelectedValue != null && !string.IsNullOrEmpty(cbEtiquetaSelecionada.SelectedValue.ToString()))
                {
                    FBalancaNegocio.CodEtiquetaAnterior = Convert.ToInt32(cbEtiquetaSelecionada.SelectedValue);
                }

                if (cbConfiguracao.SelectedValue != null && !string.IsNullOrEmpty(cbConfiguracao.SelectedValue.ToString()))
                    FBalancaNegocio.CodParametroAnterior = Convert.ToInt32(cbConfiguracao.SelectedValue);

                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        void FBalancaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        void FBalancaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            this.ErroConexao();
        }

        /// <summary>
        /// Each failed check sets CancelaProximaAcao and returns, so nothing is saved. The order is
        /// connection, field validation, address format, then the capacity prompts.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                this.FProvedorErros.Clear();
                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }
                if (!ValidaDados())
                {
                    MostraMensagem(Int32.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // Communication method 1 is the one for which
                    // cbMeioComunicacao_SelectedIndexChanged disables and empties the address
                    // field, so it skips the address check.
                    int ipTerminal = Convert.ToInt32(this.cbMeioComunicacao.SelectedValue);

                    if (ipTerminal != 1)
                    {
                        if (this.TipoIntegracao != TipoCriptografiaEnum.CHAVE_NUVEM_FENLELOR)
                        {
                            // The whole text must be four dot-separated parts, each from 0 to 255,
                            // with up to one leading zero. A part of 256 fails, and so does text
                            // with only three parts or with spaces around it.
                            Match match = Regex.Match(txtEnderecoDeComunicacao.Text, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$");
                            if (!match.Success)
                            {
                                string texto = traducao.TraduzTag(115024);
                                this.FProvedorErros.SetError(txtEnderecoDeComunicacao, texto);
                                MostraMensagem(Int32.Parse("998"));
                                navGeral.CancelaProximaAcao = true;
                                return;
                            }
                        }
                    }
                    // The capacity checks run before any form value is copied into
                    // FBalancaNegocio. They compare the combos against the stored record, and a
                    // change copied first would hide itself. A Cancel in those dialogs sets
                    // CancelaProximaAcao but does not return, so the copy below still runs and
                    // only the save is stopped.
                    TrataBalancaNaoNovoRegistro();
                    FBalancaNegocio.Codigo = txtEnderecoRedeMGV7.Text;
                    FBalancaNegocio.Ativa = cbAtivo.Checked;
                    if (cbModeloBalanca.SelectedItem != null)
                    {
                        FBalancaNegocio.CodTipoBalanca = Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo);
                    }
                    FBalancaNegocio.CodParametro = Convert.ToInt32(cbConfiguracao.SelectedValue);

                    // The blank first entry gives an empty value, which clears the code and turns
                    // the matching Utiliza flag off. The same rule applies to messages and
                    // keyboard below.
                    if (cbTextoGenerico.SelectedValue != null && !string.IsNullOrEmpty(cbTextoGenerico.SelectedValue.ToString()))
                    {
                        FBalancaNegocio.CodTexto = Convert.ToInt32(cbTextoGenerico.SelectedValue);
                        FBalancaNegocio.UtilizaTexto = true;
                    }
                    else
                    {
                        FBalancaNegocio.CodTexto = null;
                        FBalancaNegocio.UtilizaTexto = false;
                    }

                    if (cbMsgPublicitaria.SelectedValue != null && !string.IsNullOrEmpty(cbMsgPublicitaria.SelectedValue.ToString()))
                    {
                        FBalancaNegocio.CodMsgPublicitaria = Convert.ToInt32(cbMsgPublicitaria.SelectedValue);
                        FBalancaNegocio.UtilizaMensagem = true;
                    }
                    else
                    {
                        FBalancaNegocio.CodMsgPublicitaria = null;
                        FBalancaNegocio.UtilizaMensagem = false;
                    }

                    FBalancaNegocio.MeioComunicacao = Convert.ToInt32(cbMeioComunicacao.SelectedValue);

                    if (cbTeclado.SelectedValue != null && !string.IsNullOrEmpty(cbTeclado.SelectedValue.ToString()))
                    {
                        FBalancaNegocio.CodTeclado = Convert.ToInt32(cbTeclado.SelectedValue);
                        FBalancaNegocio.UtilizaTeclado = true;
                    }
                    else
                    {
                        FBalancaNegocio.CodTeclado = null;
                        FBalancaNegocio.UtilizaTeclado = false;
                    }

                    // Outside the cloud integration the address field holds the IP, and the port
                    // is reset to 0. It is set again at the end only when the port field is
                    // enabled.
                    if (this.TipoIntegracao != TipoCriptografiaEnum.CHAVE_NUVEM_FENLELOR)
                    {
                        FBalancaNegocio.EnderecoIP = Convert.ToString(txtEnderecoDeComunicacao.Text);
                        FBalancaNegocio.PortaComunicacao = 0;
                    }
                    else
                    {
                        // Acertar o endereço de IP para sempre home MGV
                        if (InformacoesMGV.LojaLogada.EnderecoIP != null)
                            FBalancaNegocio.EnderecoIP = InformacoesMGV.LojaLogada.EnderecoIP;

                        try
                        {
                            // In the cloud integration the same field holds the port.
                            // Convert.ToInt32 throws FormatException for empty or non-numeric text
                            // and OverflowException beyond Int32. Both reach the catch, which
                            // marks the field and cancels the save.
                            int portaBalanca = Convert.ToInt32(txtEnderecoDeComunicacao.Text);
                            FBalancaNegocio.PortaComunicacao = portaBalanca;
                        }
                        catch (Exception)
                        {
                            string texto = traducao.TraduzTag(115683);
                            this.FProvedorErros.SetError(txtEnderecoDeComunicacao, texto);
                            MostraMensagem(Int32.Parse("998"));
                            navGeral.CancelaProximaAcao = true;
                            return;
                        }
                    }

                    FBalancaNegocio.CodDepartamento = Convert.ToInt32(cbDepartamento.SelectedValue);

                    if (cbCapacidadeCartaoSom.SelectedValue != null && !string.IsNullOrEmpty(cbCapacidadeCartaoSom.SelectedValue.ToString()))
                    {
                        FBalancaNegocio.CodCartaoSom = Convert.ToInt32(cbCapacidadeCartaoSom.SelectedValue);
                    }
                    else
                    {
                        FBalancaNegocio.CodCartaoSom = null;
                    }

                    // The change date is always the time of this save.
                    FBalancaNegocio.Data = DateTime.Now;
                    FBalancaNegocio.Observacao = txtCampoObservacao.Text.Trim();
                    FBalancaNegocio.LoteFabricacao = txtLote.Text.Trim();
                    FBalancaNegocio.SharedKey = txtSharedKey.Text.Trim();
                    // Spaces inside the serial become underscores, so "AB 12" is stored as
                    // "AB_12".
                    FBalancaNegocio.NumeroSerie = txtSerial.Text.Trim().Replace(' ', '_');
                    FBalancaNegocio.DeviceId = txtDeviceID.Text.Trim();



                    if (cbEtiquetaSelecionada.SelectedValue != null && !string.IsNullOrEmpty(cbEtiquetaSelecionada.SelectedValue.ToString()))
                    {
                        FBalancaNegocio.CodEtiqueta = Convert.ToInt32(cbEtiquetaSelecionada.SelectedValue);
                    }
                    else
                        FBalancaNegocio.CodEtiqueta = null;

                    if (pImagem.Image == null)
                    {
                        FImagemBytes = null;
                    }

                    List<DeptosBalancaTO> listaRetorno = new List<DeptosBalancaTO>();
                    List<int> idDeptosAssociados = new List<int>();
                    // Associated departments are copied only when there are two or more. The
                    // department in the combo is then added if it is missing. Example: associated
                    // {3, 5} with combo 7 gives {3, 5, 7}. Associated {3} with combo 7 gives {7},
                    // because a single association is replaced by the combo's department.
                    if (this.FListaDeptosAssociados.Count > 1)
                    {
                        foreach (int idDepto in this.FListaDeptosAssociados)
                        {
                            DeptosBalancaTO itemDepto = new DeptosBalancaTO();
                            itemDepto.CodigoDepto = idDepto;
                            // CodigoBalanca comes from Codigo, so Codigo must parse as an integer
                            // by this point. txtEnderecoRedeMGV7 accepts only digits.
                            itemDepto.CodigoBalanca = Convert.ToInt32(FBalancaNegocio.Codigo);
                            listaRetorno.Add(itemDepto);
                            idDeptosAssociados.Add(idDepto);
                        }
                    }
                    DepartamentoTO deptoAssociado = (DepartamentoTO)cbDepartamento.SelectedItem;
                    if (!idDeptosAssociados.Contains(Convert.ToInt32(deptoAssociado.Codigo)))
                    {
                        DeptosBalancaTO itemDepto = new DeptosBalancaTO();
                        itemDepto.CodigoDepto = Convert.ToInt32(deptoAssociado.Codigo);
                        itemDepto.CodigoBalanca = Convert.ToInt32(FBalancaNegocio.Codigo);
                        listaRetorno.Add(itemDepto);
                    }
                    FBalancaNegocio.ListaDeptosAssociados = listaRetorno;
                    // This must stay after the IP branch, which zeroes PortaComunicacao. Otherwise
                    // the port typed in edPorta would be lost.
                    if (habilitaDigitacaoPortaTcp)
                        FBalancaNegocio.PortaComunicacao = (int)edPorta.Value;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }

        /// <summary>
        /// This runs only for an existing record. The Anterior values are reloaded from the stored
        /// row, and the three locals take what is now selected on screen. An empty or missing
        /// selection becomes null. The comparisons below are int? comparisons: null against null is
        /// equal and raises no warning, while null against 4 is a change. Example: stored label 4
        /// with label 6 on screen runs the label check.
        /// </summary>
        private void TrataBalancaNaoNovoRegistro()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            if (!FBalancaNegocio.NovoRegistro)
            {
                BalancaNegocio negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                BalancaSomNegocio balancaSomNegocio = new BalancaSomNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                int? codigoEtiqAnterior = null;
                int? codigoCartaoSomAnterior = null;
                int? codigoConfigAnterior = null;

                BalancaTO balancaTO = negocio.SelecionaPorCodigo(Convert.ToInt32(txtEnderecoRedeMGV7.Text), true);
                FBalancaNegocio.Ativa = cbAtivo.Checked;
                FBalancaNegocio.CodEtiquetaAnterior = balancaTO.CodEtiquetLoja;
                FBalancaNegocio.CodCartaoSomAnterior = balancaTO.CodCartaoSom;
                FBalancaNegocio.CodParametroAnterior = balancaTO.CodParametro;
                negocio.Codigo = cbModeloBalanca.SelectedValue.ToString();


                if (cbCapacidadeCartaoSom.SelectedValue != null &&
                    !string.IsNullOrEmpty(cbCapacidadeCartaoSom.SelectedValue.ToString()))
                    codigoCartaoSomAnterior = Convert.ToInt32(cbCapacidadeCartaoSom.SelectedValue);
                else
                    codigoCartaoSomAnterior = null;


                if (cbEtiquetaSelecionada.SelectedValue != null &&
                    !string.IsNullOrEmpty(cbEtiquetaSelecionada.SelectedValue.ToString()))
                    codigoEtiqAnterior = Convert.ToInt32(cbEtiquetaSelecionada.SelectedValue);
                else
                    codigoEtiqAnterior = null;

                if (cbConfiguracao.SelectedValue != null &&
                    !string.IsNullOrEmpty(cbConfiguracao.SelectedValue.ToString()))
                    codigoConfigAnterior = Convert.ToInt32(cbConfiguracao.SelectedValue);
                else
                    codigoConfigAnterior = null;


                // Each check may open an OK/Cancel dialog. All three can run in one save, so the
                // user may see up to three prompts in a row.
                if (FBalancaNegocio.CodEtiquetaAnterior != codigoEtiqAnterior)
                {
                    TrataMudancaComboEtiquetas();
                }

                // Só avisa sobre a troca do cartão de som se existir associação de som
                if (balancaSomNegocio.SelecionaTOs().Count > 0 &&
                    FBalancaNegocio.CodCartaoSomAnterior != codigoCartaoSomAnterior)
                {
                    string balSomText = traducao.TraduzTag(Convert.ToInt32("18114"));
                    string texto = balSomText;
                    TrataMudancaComboEntidades(texto, null, null);
                }

                if (FBalancaNegocio.CodParametroAnterior != codigoConfigAnterior)
                {
                    TrataMudancaComboConfiguracao();
                }
            }
        }

        /// <summary>
        /// The message has one parameter, built from up to three pieces: image association [0], PLU
        /// capacity [1] and description capacity [2]. J is the joining text from tag 0052. With all
        /// three the result is "[0], [1] J [2]". With two of them it is "first J second". With one
        /// it is that piece alone. The dialog is shown whenever any piece is set.
        /// </summary>
        private void TrataMudancaComboEtiquetas()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            BalancaImagemNegocio negocioBalImg = new BalancaImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            BalancaNegocio negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            negocio.Codigo = FBalancaNegocio.Codigo;
            negocio.CodTipoBalanca = FBalancaNegocio.CodTipoBalanca;

            bool existeImagemAssociada = negocioBalImg.ExisteImagemAssociada(Convert.ToInt32(FBalancaNegocio.Codigo));
            bool afetaCapacidadeDescricao = negocio.VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.DESCRICAO, FBalancaNegocio.CodEtiqueta ?? 0);
            bool afetaCapacidadePlu = negocio.VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.PLU, FBalancaNegocio.CodEtiqueta ?? 0);

            string[] vetorParamConj = new string[3];

            string textoMensagem = string.Empty;

            bool mostraMensagem = false;
            string[] vetorParamMsg = new string[1];
            string msgExistsImgCabec = string.Empty;

            vetorParamConj[0] = string.Empty;
            vetorParamConj[1] = string.Empty;
            vetorParamConj[2] = string.Empty;
            //monta uma string de auxilio para posteriormente utilizar na composição da mensagem da tela
            msgExistsImgCabec = traducao.TraduzTag(Convert.ToInt32("0052"));
            if (existeImagemAssociada)
            {
                vetorParamConj[0] = traducao.TraduzTag(Convert.ToInt32("18121"));
                mostraMensagem = true;
                if (afetaCapacidadePlu)
                {
                    vetorParamConj[1] = traducao.TraduzTag(Convert.ToInt32("18123"));
                }

                if (afetaCapacidadeDescricao)
                {
                    vetorParamConj[2] = traducao.TraduzTag(Convert.ToInt32("18122"));
                }
            }
            else
            {
                if (afetaCapacidadePlu)
                {
                    mostraMensagem = true;
                    vetorParamConj[1] = traducao.TraduzTag(Convert.ToInt32("18123"));
                }

                if (afetaCapacidadeDescricao)
                {
                    mostraMensagem = true;
                    vetorParamConj[2] = traducao.TraduzTag(Convert.ToInt32("18122"));
                }
            }
            if (vetorParamConj[0].Length > 0)
            {
                vetorParamMsg[0] = vetorParamConj[0];
                if (vetorParamConj[1].Length > 0)
                {
                    vetorParamMsg[0] = vetorParamConj[0] + " " + msgExistsImgCabec + " " + vetorParamConj[1];
                    if (vetorParamConj[2].Length > 0)
                    {
                        vetorParamMsg[0] = vetorParamConj[0] + ", " + vetorParamConj[1] + " " + msgExistsImgCabec + " " + vetorParamConj[2];
                    }
                }
                else
                {
                    if (vetorParamConj[2].Length > 0)
                    {
                        vetorParamMsg[0] = vetorParamConj[0] + " " + msgExistsImgCabec + " " + vetorParamConj[2];
                    }
                }
            }
            else
            {
                if (vetorParamConj[1].Length > 0)
                {
                    vetorParamMsg[0] = vetorParamConj[1];
                    if (vetorParamConj[2].Length > 0)
                    {
                        vetorParamMsg[0] = vetorParamConj[1] + " " + msgExistsImgCabec + " " + vetorParamConj[2];
                    }
                }
                else
                {
                    if (vetorParamConj[2].Length > 0)
                    {
                        vetorParamMsg[0] = vetorParamConj[2];
                    }
                }
            }

            if (mostraMensagem)
            {
                // Verifica se existe associação de imagem e capacidade da balança é afetada
                textoMensagem = RecuperaMensagem("18029", vetorParamMsg);
                TrataMudancaComboEntidades(textoMensagem, null, null);
            }
        }

        /// <summary>
        /// OK lets the save go on. Cancel sets CancelaProximaAcao. Only cbConfiguracao is rolled
        /// back to the previous value, or cleared when that is null. Callers passing a null combo
        /// keep the new selection. Setting cbConfiguracao here also runs
        /// cbConfiguracao_SelectedIndexChanged, which rebuilds the generic-text combo.
        /// </summary>
        private void TrataMudancaComboEntidades(string texto, ValidacaoComboBox combo, int? codigoAnterior)
        {
            if (DialogResult.Cancel == CustomMessageBox.Alerta(this, texto, MessageBoxButtons.OKCancel))
            {
                //caso clique em cancelar seta o combo para o valor antigo antes de trocar para qualquer coisa
                if (combo == cbConfiguracao)
                {
                    if (codigoAnterior != null)
                    {
                        combo.SelectedValue = codigoAnterior.ToString();
                    }
                    else
                    {
                        combo.SelectedValue = null;
                    }
                }
                navGeral.CancelaProximaAcao = true;
            }
        }

        /// <summary>
        /// When both the descriptive capacity and the accumulated option are affected, one combined
        /// message is shown. Otherwise each gets its own dialog. Each dialog is independent, so the
        /// second still appears after the first was cancelled.
        /// </summary>
        private void TrataMudancaComboConfiguracao()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            balancaNegocio.Codigo = FBalancaNegocio.Codigo;
            balancaNegocio.CodTipoBalanca = FBalancaNegocio.CodTipoBalanca;
            // The new configuration is read from the combo, and the old one comes from
            // FBalancaNegocio.CodParametroAnterior, which TrataBalancaNaoNovoRegistro loaded from
            // the stored row.
            balancaNegocio.CodParametro = Convert.ToInt32(cbConfiguracao.SelectedValue);
            balancaNegocio.CodParametroAnterior = FBalancaNegocio.CodParametroAnterior;
            string textoMensagem = string.Empty;

            bool alterouCapacidadeDescr = balancaNegocio.VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.DESCRICAO);
            bool alterouCapacidadePlu = balancaNegocio.VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.PLU);
            bool alterouCapAcumulado = balancaNegocio.VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca();

            if ((alterouCapacidadeDescr || alterouCapacidadePlu) && alterouCapAcumulado)
            {
                textoMensagem = traducao.TraduzTag(Convert.ToInt32("18120"));
                TrataMudancaComboEntidades(textoMensagem, cbConfiguracao, FBalancaNegocio.CodParametroAnterior);
            }
            else
            {
                if (alterouCapacidadeDescr || alterouCapacidadePlu)
                {
                    textoMensagem = traducao.TraduzTag(Convert.ToInt32("18118"));
                    TrataMudancaComboEntidades(textoMensagem, cbConfiguracao, FBalancaNegocio.CodParametroAnterior);
                }

                if (alterouCapAcumulado)
                {
                    textoMensagem = traducao.TraduzTag(Convert.ToInt32("18119"));
                    TrataMudancaComboEntidades(textoMensagem, cbConfiguracao, FBalancaNegocio.CodParametroAnterior);
                }
            }
        }

        /// <summary>
        /// The parameters fill {0}, {1} and so on in the translated text. If the text refers to an
        /// index beyond the array, String.Format throws FormatException. With a null array the text
        /// is returned without formatting, so any braces stay as written.
        /// </summary>
        private string RecuperaMensagem(string CodMensagem, string[] parametros)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (parametros == null)
            {
                return traducao.TraduzTag(Convert.ToInt32(CodMensagem));
            }
            else
            {
                string mensagem = traducao.TraduzTag(Convert.ToInt32(CodMensagem));
                return String.Format(mensagem, parametros);
            }

        }

        public override int ObtemQuantidadeRegistros()
        {
            INegocio negocio = (INegocio)navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        /// <summary>
        /// After an edit is discarded, the label combo is rebuilt only if the label form left a
        /// list in FEtiquetas. Copying is possible only while records exist, and navigation drops
        /// to the empty state when none are left.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                EtiquetaLojaNegocio negocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                if (FEtiquetas != null)
                {
                    FEtiquetas.Clear();
                    FEtiquetas = null;
                    cbEtiquetaSelecionada.DataSource = null;
                    PopulaComboEtiqueta();
                    navGeral.EstadoNavegacao();
                }

                AtualizaQuantidadeRegistros();
                if (ObtemQuantidadeRegistros() <= 0)
                    btnCopiarBal.Enabled = false;
                else
                    btnCopiarBal.Enabled = true;

                if (ObtemQuantidadeRegistros() > 0)
                {
                    PopulaComboModeloBalanca(false);
                    navGeral.EstadoNavegacao();
                }
                else
                {
                    navGeral.EstadoVazio();
                }

                FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Disabling forces index 0, the blank entry PopulaCombo puts first. The combo must already
        /// be filled, or index 0 throws ArgumentOutOfRangeException.
        /// </summary>
        private void AtivaMensagemPublicitaria()
        {

            TipoBalancaNegocio negocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            TipoBalancaTO negocioTO = new TipoBalancaTO();

            if (cbModeloBalanca.SelectedItem != null)
            {
                negocioTO = negocio.SelecionaPorCodigo(Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo), true, true);
            }

            if (!negocioTO.PossuiMensagem)
            {
                cbMsgPublicitaria.Enabled = false;
                cbMsgPublicitaria.SelectedIndex = 0;
            }
            else
            {
                cbMsgPublicitaria.Enabled = true;
            }
        }

        /// <summary>
        /// The same rule as for advertising messages applies: a disabled keyboard combo is set to
        /// its blank first entry, which must exist.
        /// </summary>
        private void AtivaTeclado()
        {

            TipoBalancaNegocio negocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            TipoBalancaTO negocioTO = new TipoBalancaTO();

            if (cbModeloBalanca.SelectedItem != null)
            {
                negocioTO = negocio.SelecionaPorCodigo(Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo), true, true);
            }

            if (!negocioTO.PossuiTeclado)
            {
                cbTeclado.Enabled = false;
                cbTeclado.SelectedIndex = 0;
            }
            else
            {
                cbTeclado.Enabled = true;
            }
        }










        /// <summary>
        /// A blank entry always comes first, followed by the sound cards of the selected model.
        /// Without a model only the blank entry is listed.
        /// </summary>
        private void PopulaComboCartaoSom()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            CartaoSomNegocio negocio = new CartaoSomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            CartaoSomTO negocioTO = new CartaoSomTO();
            List<AbstractTO> lista = new List<AbstractTO>();
            VazioTO vazio = new VazioTO(traducao.TraduzTag(Convert.ToInt32("0046")));
            List<CartaoSomTO> listaCartoesSom = new List<CartaoSomTO>();

            if (cbModeloBalanca.SelectedItem != null)
            {
                // This cast requires SelecionaPorTipoBalanca to return a List<CartaoSomTO>. Any
                // other collection type throws InvalidCastException.
                listaCartoesSom = (List<CartaoSomTO>)negocio.SelecionaPorTipoBalanca(Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo));
            }

            lista.Add(vazio);

            foreach (var item in listaCartoesSom)
            {
                negocioTO = new CartaoSomTO();
                negocioTO = item;
                lista.Add(negocioTO);
            }
            cbCapacidadeCartaoSom.DataSource = lista;
            cbCapacidadeCartaoSom.DisplayMember = "DescricaoTO";
            cbCapacidadeCartaoSom.ValueMember = "Codigo";
            // Se atribuiu dado null anteriormente, na troca da balança ele da
            // zero fica estranho.
            if (listaCartoesSom.Count > 0 && FBalancaNegocio.CodCartaoSom != 0)
                cbCapacidadeCartaoSom.SelectedValue = FBalancaNegocio.CodCartaoSom.ToString();
        }


















        /// <summary>
        /// This does nothing while FFlagControleListaModeloBalanca is false, so programmatic
        /// rebinding does not trigger the refills below.
        /// </summary>
        private void cbModeloBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.FFlagControleListaModeloBalanca)
            {
                using (TipoBalancaNegocio negocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    TipoBalancaTO negocioTO = new TipoBalancaTO();
                    //Import das informações da selecionada
                    if (cbModeloBalanca.SelectedItem != null && !((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo.Equals(string.Empty)) negocioTO = negocio.SelecionaPorCodigo(Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo), true, true);

                    if (cbModeloBalanca.SelectedItem != null)
                    {
                        //Ativa ou não o campo de mensagem publicitaria
                        AtivaMensagemPublicitaria();
                        AtivaTeclado();

                        //Popula as etiquetas e cartaoSom
                        PopulaComboEtiqueta();
                        PopulaComboCartaoSom();

                        if (negocioTO != null)
                        {
                            PreencheObsTipoBal(negocioTO);
                            if (negocioTO.Fotobalanca == null)
                            {
                                FImagemBytes = null;
                            }
                            else
                            {
                                FImagemBytes = negocioTO.Fotobalanca;
                            }
                            MostraImagem(FImagemBytes);
                        }
                        else
                        {
                            MostraImagem(null);
                        }

                        FBalancaNegocio.CodTipoBalanca = Convert.ToInt32(((TipoBalancaTO)cbModeloBalanca.SelectedItem).Codigo);

                        // The communication combo is rebuilt from the newly selected model.
                        // AtualizaDados later replaces the default value chosen below with the
                        // stored one.
                        PopulaComboMeioComunicacao();
                        try
                        {
                            //Mesmo não tendo nenhuma quando seleciona trazer como default ethernet
                            cbMeioComunicacao.SelectedValue = 3 + "";
                        }
                        catch
                        { /*Nâo faz nada no catch, não precisa*/}
                    }
                }
            }
        }

        /// <summary>
        /// An integer observation is treated as a translation tag, so "123" is looked up. Any other
        /// text is shown as it is.
        /// </summary>
        private void PreencheObsTipoBal(TipoBalancaTO tipoBalanca)
        {
            if (!string.IsNullOrEmpty(tipoBalanca.Observacoes))
            {
                if (Funcoes.IsIntegerNumber(tipoBalanca.Observacoes))
                    this.lblObsTipoBal.Text = TraducaoAlnolor.TraduzTagCache(tipoBalanca.Observacoes);
                else
                    this.lblObsTipoBal.Text = tipoBalanca.Observacoes;

                this.lblObsTipoBal.Visible = true;
            }
            else
                this.lblObsTipoBal.Visible = false;
        }

        /// <summary>
        /// The lookup is skipped when SelectedValue is a ParametroBalancaTO, or a type it derives
        /// from, instead of a code. In that case generic text is treated as optional.
        /// </summary>
        private void cbConfiguracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParametroBalancaNegocio negocio = new ParametroBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ParametroBalancaTO retorno = new ParametroBalancaTO();

            if (cbConfiguracao.SelectedValue != null && !cbConfiguracao.SelectedValue.GetType().IsInstanceOfType(new ParametroBalancaTO()))
            {
                int codigoParametroSelecionado = Convert.ToInt32(cbConfiguracao.SelectedValue);
                retorno = negocio.SelecionaPorCodigo(codigoParametroSelecionado);

                // A configuration that prints generic text makes the text combo required and
                // rebuilds it without the blank entry.
                if (retorno.AtivaImprTextoGenerico)
                {
                    cbTextoGenerico.Obrigatorio = true;
                    PopulaComboTextoGenerico(false);
                }
                else
                {
                    cbTextoGenerico.Obrigatorio = false;
                    PopulaComboTextoGenerico(true);
                }
            }
            else
            {
                cbTextoGenerico.Obrigatorio = false;
                PopulaComboTextoGenerico(true);
            }
        }

        /// <summary>
        /// This returns null when the XML cannot be read, so callers must handle null. An invalid
        /// XML format gets its own message.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada leitorXml;
            PesquisaAvancadaVO pesquisaAvancada;
            BalancaNegocio negocio;
            frPesquisaAvancada fr = null;

            try
            {
                negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                leitorXml = new LeitorXmlPesquisaAvancada(negocio);
                pesquisaAvancada = leitorXml.ObtemPesquisaAvancada("XMLBalanca.xml");
                fr = new frPesquisaAvancada(pesquisaAvancada);
                fr.ObjetoNegocio = negocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is XmlFormatoInvalidoException)
                    MostraMensagem(Int32.Parse("993"));
                else
                    TrataException(ex);
            }
            return fr;
        }

        private void MostraImagem(byte[] bytesImagem)
        {
            try
            {
                if (bytesImagem != null)
                {
                    // Image.FromStream needs its stream to stay open for as long as the Image is
                    // used, so the MemoryStream is not disposed here. FImagemBytes changes only
                    // after a successful decode. Bytes that are not an image reach the catch, and
                    // the previous picture stays on screen.
                    MemoryStream stream = new MemoryStream(bytesImagem);
                    Image img = Image.FromStream(stream);
                    FImagemBytes = bytesImagem;
                    this.pImagem.Image = img;
                }
                else
                {
                    this.pImagem.Image = null;
                }
            }
            catch (Exception ex)
            {
                MostraMensagem("18502");
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Round-tripping the code through int normalizes it, so "07" becomes "7".
        /// ControleNavegacao is unhooked during the rewrite and hooked back afterwards, so the
        /// assignment does not reach navGeral through the control.
        /// </summary>
        private void NavGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtEnderecoRedeMGV7.Text))
                {
                    int balancaAux = Convert.ToInt32(txtEnderecoRedeMGV7.Text);
                    txtEnderecoRedeMGV7.ControleNavegacao = null;
                    txtEnderecoRedeMGV7.Text = balancaAux.ToString();
                    txtEnderecoRedeMGV7.ControleNavegacao = navGeral;
                }
                btnCopiarBal.Enabled = true;
                // Saving counts as a change, so closing the form runs AssociacaoManual.
                this._Alteracao = true;
                OnSalvar?.Invoke(this, e);
                OnQuantidadeDeBalancaAtualizada?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The model list here is filtered by veioDoIncluir. A combo with a single option is
        /// preselected, and associated departments start empty.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                //Faz a carga dos combos
                PopulaComboModeloBalanca(true);
                cbEtiquetaSelecionada.SelectedIndex = -1;
                cbMeioComunicacao.SelectedIndex = -1;
                cbModeloBalanca.SelectedIndex = -1;
                PopulaComboEtiqueta(); // fixo

                //Se tiver apenas um registro então carrega esse registro
                if (cbConfiguracao.Items.Count == 1) cbConfiguracao.SelectedIndex = 0;
                if (cbEtiquetaSelecionada.Items.Count == 1) cbEtiquetaSelecionada.SelectedIndex = 0;
                if (cbDepartamento.Items.Count == 1) cbDepartamento.SelectedIndex = 0;

                PopulaComboCartaoSom(); // fixo
                cbMsgPublicitaria.Enabled = true;
                PopulaComboTextoGenerico(true);// fixo

                cbEtiquetaSelecionada.Enabled = true;

                btnEtiqueta.Enabled = true;

                btnDetalhes.Enabled = true;

                this.FListaDeptosAssociados = new List<int>();


                txtEnderecoRedeMGV7.Focus();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// AssociacaoManual(false) runs only when something this form touched may have changed.
        /// That covers saves, deletions, sub-forms opened and tests.
        /// </summary>
        private void frCadBalanca_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._Alteracao)
            {
                AssociacaoManual(false);
            }
        }

        /// <summary>
        /// The associated-data panels sit in the "Dados Associados" tab, whose height is fixed, so a
        /// hidden panel frees no room on the form: the expanded height is the form's own, and the
        /// tab stays whole. The collapsed height is a fixed 424.
        /// </summary>
        private void frCadBalanca_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == true)
                return;

            try
            {
                this.pnlTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
                this.pnlTeclado.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);
                this.pnlSomAmbiente.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
                this.pnlMsgPublicitaria.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);
                this.pnlImagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
                this.pnlMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);

                this.btnAssociarImagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.FNC_BALANCA_2);
                this.btnAssociarSom.Visible = this.btnAssociarImagem.Visible;
                this.btnAssociarMidias.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.FNC_BALANCA_2);
                this.grpCloud.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.FNC_BALANCA_CONFIGURA_PORTA_TCP);
                this.btnMidias.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.TipoAcesso_ConfigBalancaMidias);

                this._MaxHeigth = this.Height;
                // The handler is called directly so the initial checkbox state is applied once the
                // heights are known.
                ckExibirOpcoesAvancadas_CheckedChanged(this.ckExibirOpcoesAvancadas, new EventArgs());

                AtualizaTituloLojaCentral();
                if (navGeral.StatusNavegacao != StatusNavegacao.snNavegacao)
                    navGeral.EstadoNavegacao();
                ConfiguraBotoes(TipoDadoEnum.CODIGO, true);
                if (this.FNovaBalanca)
                    navGeral.FazNovo();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        protected override void DesabilitaOutrosControles()
        {
            base.DesabilitaOutrosControles();
            btnCopiarBal.Enabled = false;
        }

        /// <summary>
        /// The scale code must be non-zero first. The label pads the code to two digits and appends
        /// the address when present, so code 5 gives "05" or "05 - " followed by the address.
        /// </summary>
        private void btnDeptosAssociados_Click(object sender, EventArgs e)
        {
            if (txtEnderecoRedeMGV7.Text.TryConvert(0) == 0)
            {
                Mensagem.Alerta(this, Convert.ToInt32(this.txtEnderecoRedeMGV7.TagErro));
                txtEnderecoRedeMGV7.Focus();
            }
            else
            {
                int idBalanca = Convert.ToInt32(txtEnderecoRedeMGV7.Text);
                string label = idBalanca.ToString("00");
                if (this.txtEnderecoDeComunicacao.Text.Length != 0)
                    label += " - " + txtEnderecoDeComunicacao.Text;
                int depPadrao = 0;
                if (this.cbDepartamento.SelectedValue != null)
                    depPadrao = Convert.ToInt32(this.cbDepartamento.SelectedValue);

                using (frDeptosAssociados frd = new frDeptosAssociados(this.FListaDeptosAssociados, CONSTANTES.TAG_TELA_DEPTOS_BAL, CONSTANTES.TAG_DESCRICAO_LABEL, label, depPadrao))
                {
                    if (frd.ShowDialog() == DialogResult.OK)
                    {
                        int idDeptoSelecionadorEntra = -1;

                        if (cbDepartamento.SelectedIndex != -1)
                            idDeptoSelecionadorEntra = Convert.ToInt32(this.cbDepartamento.SelectedValue);

                        this.FListaDeptosAssociados = frd.ListaDeptosAssociados;

                        navGeral.EstadoInsercaoEdicao();
                        // Caso exista somente um depto associado vai setar o combo para o determinado depto
                        if (this.FListaDeptosAssociados.Count == 1)
                        {
                            this.cbDepartamento.SelectedValue = this.FListaDeptosAssociados[0].ToString();
                        }
                        else
                        {
                            // Caso a lista de deptos associados tenha o depto que estava ativo entra, retorna o depto que estava selecionado
                            if (this.FListaDeptosAssociados.Contains(idDeptoSelecionadorEntra))
                                cbDepartamento.SelectedValue = idDeptoSelecionadorEntra.ToString();
                            else// caso a string de deptos associados não tenha nenhum depto que estava selecionado entra 
                                cbDepartamento.SelectedIndex = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Communication method 1 disables and empties the address field. Any other method enables
        /// it and fills it from the record only when it is blank, so typed text is kept.
        /// </summary>
        private void cbMeioComunicacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMeioComunicacao.SelectedIndex != -1)
            {
                int meioComunicacao = 0;
                if (cbMeioComunicacao.SelectedValue != null && int.TryParse(cbMeioComunicacao.SelectedValue.ToString(), out meioComunicacao))
                {
                    if (meioComunicacao != 1)
                    {
                        this.txtEnderecoDeComunicacao.Enabled = true;
                        if (txtEnderecoDeComunicacao.Text.Trim().Length == 0)
                            PreencheEnderecoComunicacao();
                    }
                    else
                    {
                        this.txtEnderecoDeComunicacao.Enabled = false;
                        this.txtEnderecoDeComunicacao.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// In the cloud integration the field holds a port, at most 5 characters, which fits 65535.
        /// Otherwise it holds an IP, at most 15 characters: four groups of three digits plus three
        /// dots.
        /// </summary>
        private void PreencheEnderecoComunicacao()
        {
            if (this.TipoIntegracao == TipoCriptografiaEnum.CHAVE_NUVEM_FENLELOR)
            {
                this.txtEnderecoDeComunicacao.Text = FBalancaNegocio.PortaComunicacao.ToString();
                this.txtEnderecoDeComunicacao.MaxLength = 5;
            }
            else
            {
                this.txtEnderecoDeComunicacao.Text = FBalancaNegocio.EnderecoIP;
                this.txtEnderecoDeComunicacao.MaxLength = 15;
            }
        }

        /// <summary>
        /// The cloud group is visible only when the advanced options are shown and the TCP-port
        /// feature is active.
        /// </summary>
        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender, EventArgs e)
        {
            this.flpAvancado.Visible = this.ckExibirOpcoesAvancadas.Checked;
            this.grpCloud.Visible = this.ckExibirOpcoesAvancadas.Checked && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.FNC_BALANCA_CONFIGURA_PORTA_TCP);
            if (this.ckExibirOpcoesAvancadas.Checked)
                this.Height = _MaxHeigth;
            else
                this.Height = 424;
        }

        /// <summary>
        /// Testing is possible only in Consulta state, meaning a saved record is on screen. The
        /// configuration and keyboard buttons follow user permissions.
        /// </summary>
        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            this.btnTestarBalanca.Enabled = this.navGeral.StatusNavegacao == StatusNavegacao.snNavegacao;
            this.btnConfiguracao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.TipoAcesso_BalancaConfigGlobaBalancadas);
            this.btnTeclado.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.TipoAcesso_CadastroBalancaTeclado);
        }

        /// <summary>
        /// An inactive scale is not tested. The test uses the stored record, not the values on
        /// screen, and Localiza reloads the record afterwards so that any change made by the test
        /// is shown.
        /// </summary>
        private void btnTestarBalanca_Click(object sender, EventArgs e)
        {
            if (!cbAtivo.Checked)
            {
                ExibeMensagemPersonalizada(10, 18524, 44, false);
            }
            else
            {
                _Alteracao = true;
                using (frTesteComunicacaoBalanca FrComunicacaoBalanca = new frTesteComunicacaoBalanca())
                {
                    FrComunicacaoBalanca.Balanca = this.FBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(txtEnderecoRedeMGV7.Text), false);
                    FrComunicacaoBalanca.ShowDialog();
                    this.FBalancaNegocio.Localiza(txtEnderecoRedeMGV7.Text);
                }
            }
        }

        private void FBalancaNegocio_onAposAlterar(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                .GeraLogProcesso10SemBalanca(EventosLogEnumP10.WS_ALTERACAO, RetornoMsgLogEnum.OK, LogAlnolorMessageSituacaoEnum.MsgEnviado);
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                .GeraLogProcesso10SemBalanca(EventosLogEnumP10.WS_EXCLUSAO, RetornoMsgLogEnum.OK, LogAlnolorMessageSituacaoEnum.MsgEnviado);
            OnQuantidadeDeBalancaAtualizada?.Invoke(this, e);
        }

        private void btnMidias_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadMidia frCadMidia = new frCadMidia())
                {
                    frCadMidia.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btnAssociarMidias_Click(object sender, EventArgs e)
        {
            try
            {
                using (frAssociarDesassociarDadosManualmente frAssoMidia = new frAssociarDesassociarDadosManualmente(TipoDadoEnum.Midia, false))
                {
                    frAssoMidia.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// This is shared by the sound-card, message, generic-text and keyboard combos. It expands
        /// the advanced section so the control with the error becomes visible.
        /// </summary>
        private void cbTextoGenerico_onErroValidacao(object sender, EventArgs e)
        {
            if (!this.ckExibirOpcoesAvancadas.Checked)
                this.ckExibirOpcoesAvancadas.Checked = true;
        }

        private void btnCompatibilidade_Click(object sender, EventArgs e)
        {
            string caminho = string.Format(@"{0}\{1}\{2}", InfoProduto.AreaSalvacaoDadosComum(), "Help/HTML_PAGES", @"images\TabelaCompatibilidade.jpg");
            FuncoesFormularios.AbreImageView(caminho);
        }

        /// <summary>
        /// History opens only when the scale code parses as an integer.
        /// </summary>
        private void btHistoricoDeComunicacoes_Click(object sender, EventArgs e)
        {
            try
            {
                int numeroBalanca;
                if(int.TryParse(FBalancaNegocio.Codigo, out numeroBalanca))
                {
                    using(frHistoricoComunicacao fr = new frHistoricoComunicacao(numeroBalanca))
                    {
                        fr.ShowDialog();
                    }
                }
            }
            catch(Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// This is shared by txtLote, txtSerial, txtSharedKey and txtDeviceID. Any key puts the
        /// navigator into edit mode, because these plain TextBoxes have no ControleNavegacao.
        /// </summary>
        private void txtDeviceID_KeyDown(object sender, KeyEventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void edPorta_KeyDown(object sender, KeyEventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Any change of port value, including one set in code, puts the navigator into edit mode.
        /// </summary>
        private void edPorta_ValueChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }
    }
}
