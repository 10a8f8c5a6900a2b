using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfParametroBalanca : frManutencao
    {




        /// <summary>
        /// Preenche a tela com dados de negócio.
        /// </summary>
        private void PreencheTela()
        {
            this.txtCodigo.Text                                 = FParametrosBalancaNegocio.Codigo;
            this.txtDescricao.Text                              = FParametrosBalancaNegocio.Descricao;
            this.txtSenha.Text                                  = FParametrosBalancaNegocio.Senha;
            this.ckAtivaImprTara.Checked                        = FParametrosBalancaNegocio.AtivaImprTara;
            this.ckAtivaImprDataEmbalagem.Checked               = FParametrosBalancaNegocio.AtivaImprDataEmbalagem;
            this.ckAtivaImprDataValidade.Checked                = FParametrosBalancaNegocio.AtivaImprDataValidade;            
            this.ckAtivaImprInformacaoExtra.Checked             = FParametrosBalancaNegocio.AtivaImprInformacaoExtra;
            this.ckAtivaImprInformacaoNutricional.Checked       = FParametrosBalancaNegocio.AtivaImprInformacaoNutricional;
            this.ckAtivaImprTextoGenerico.Checked               = FParametrosBalancaNegocio.AtivaImprTextoGenerico;
            this.ckAvancaEtiqueta.Checked                       = FParametrosBalancaNegocio.AvancaEtiqueta;
            this.ckAtivaImprImagemCabecalho.Checked             = FParametrosBalancaNegocio.AtivaImprImagemCabecalho;
            this.ckAtivaImprImagemRodape.Checked                = FParametrosBalancaNegocio.AtivaImprImagemRodape;
            this.ckAtivaImprLote.Checked                        = FParametrosBalancaNegocio.AtivaImprLote;
            this.ckAtivaImprHora.Checked                        = FParametrosBalancaNegocio.AtivaImprHora;
            this.ckAtivaComandoImpr.Checked                     = FParametrosBalancaNegocio.AtivaComandoImpr;
            this.ckAtivaSupressao.Checked                       = FParametrosBalancaNegocio.AtivaSupressao;
            this.ckAtivaApresentacaoRelogio.Checked             = FParametrosBalancaNegocio.AtivaApresentacaoRelogio;
            this.ckAtivaBeeper.Checked                          = FParametrosBalancaNegocio.AtivaBeeper;
            this.ckAtivaAcumulados.Checked                      = FParametrosBalancaNegocio.AtivaAcumulados;
            this.ckDigitacaoLote.Checked                        = FParametrosBalancaNegocio.DigitacaoLote;
            this.ckAtivaModoCodigo.Checked                      = FParametrosBalancaNegocio.AtivaModoCodigo;
            this.ckAtivaImprPLU.Checked                         = FParametrosBalancaNegocio.AtivaImprPLU;
            this.ckAtivaTaraProgramada.Checked                  = FParametrosBalancaNegocio.AtivaTaraProgramada;
            this.ckAtivaDataRetroativa.Checked                  = FParametrosBalancaNegocio.AtivaDataRetroativa;
            this.ckModoComunicaOpera.Checked                    = FParametrosBalancaNegocio.AtivaModoComunicaOpera;
            this.ckAtivaReimpressao.Checked                     = FParametrosBalancaNegocio.AtivaReimpressao;
            this.rbTipoLoteFixo.Checked                         = FParametrosBalancaNegocio.TipoLote == TipoLoteEnum.Fixo;
            this.rbTipoLoteTemporario.Checked                   = FParametrosBalancaNegocio.TipoLote == TipoLoteEnum.Temporario;
            this.rbTipoLoteSolicitado.Checked                   = FParametrosBalancaNegocio.TipoLote == TipoLoteEnum.Solicitado;
            this.rbLoteEstendido.Checked                        = FParametrosBalancaNegocio.TipoLote == TipoLoteEnum.Estendido;

            this.rbTipoDescritivoUmaLinha.Checked               = FParametrosBalancaNegocio.TipoDescritivo       == TipoDescritivoItemEnum.UmaLinha;
            this.rbTipoDescritivoDuasLinhas.Checked             = FParametrosBalancaNegocio.TipoDescritivo       == TipoDescritivoItemEnum.DuasLinhas;
            this.rbControleSupervisaoGeral.Checked              = FParametrosBalancaNegocio.ControleSupervisao   == TipoControleSupervisaoEnum.LiberacaoGeral;
            this.rbControleSupervisaoSenha.Checked              = FParametrosBalancaNegocio.ControleSupervisao   == TipoControleSupervisaoEnum.LiberacaoPorSenha;
            this.cbTempoVisualizacaoPreco.SelectedValue         = FParametrosBalancaNegocio.TempoVisualizacaoPreco;
            this.cbTempoVisualizacaoDescritivo.SelectedValue    = FParametrosBalancaNegocio.TempoVisualizacaoDescritivo;
            this.ckContarDia.Checked                            = FParametrosBalancaNegocio.ContarDia;
            // Shown read-only, for example "12/06/2008 - 14:53".
            this.txtData.Text                                   = FParametrosBalancaNegocio.DataHora.ToString("dd/MM/yyyy - HH:mm");
            this.ckInverteImprEtiqueta.Checked                  = FParametrosBalancaNegocio.InverteImprEtiqueta;
            this.ckDataSacrificio.Checked                       = FParametrosBalancaNegocio.AtivaDataSacrificio;
            this.ckConsideraImgItemParte2aEtq.Checked           = FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq;
            this.rbMCDesligado.Checked                          = FParametrosBalancaNegocio.ModoComanda == TipoModoComandaEnum.Desligado;
            this.rbMCLigadoSemBarcode.Checked                   = FParametrosBalancaNegocio.ModoComanda == TipoModoComandaEnum.LigadoSemBarcode;
            this.rbMCLigadoComBarcode.Checked                   = FParametrosBalancaNegocio.ModoComanda == TipoModoComandaEnum.LigadoComBarcode;
            this.rbMCLigadoComQrcode.Checked                    = FParametrosBalancaNegocio.ModoComanda == TipoModoComandaEnum.LigadoComQrcode;
            // Reset first, so a record loaded while operators are unavailable never shows the
            // previous record's value.
            this.ckOperadores.Checked                           = false;

            // The saved operator flag is shown only when the panel is enabled. Otherwise the box
            // stays false, and that false value is what gets saved.
            if(pOperadores.Enabled)
                this.ckOperadores.Checked = FParametrosBalancaNegocio.AtivaGerenciamentoOperadores;
            
            this.ckSolicitaDataInvesDias.Checked                = FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias;
            this.ckBloqueiaAtivaTaraPredeterminada.Checked      = FParametrosBalancaNegocio.BloqueiaAtivaTaraPredeterminada;
            this.ckAtivaModoQuebra.Checked                      = FParametrosBalancaNegocio.AtivaModoQuebra;
            this.ckPapelContinuo.Checked                        = FParametrosBalancaNegocio.ImprimeEmPapelContinuo;
            this.ckImprimeDadosFlexiveis.Checked                = FParametrosBalancaNegocio.ImprimeDadosFlexiveis;
            this.ckConsideraImgItemParte2aEtq.Checked           = FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq;
            this.ckAutoServico.Checked                          = FParametrosBalancaNegocio.ModoAutoServico;
            this.ckExibrPrecoNoTeclado.Checked                  = FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido;
            // The saved seconds are looked up as text among the combo items ("5" to "60"). A value
            // outside the list, such as the designer default 0, gives index -1 and leaves nothing
            // selected. Saving is then blocked until the user picks a value.
            this.cbTempoRetorno.SelectedIndex                   = this.cbTempoRetorno.Items.IndexOf(FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal.ToString());
            this.ckExibrCodigoNoTeclado.Checked                 = FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido;
            this.ckBloqueiaImpressaoAteRetornoZero.Checked      = FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero;
            this.ckBloqueiaTecladoOperador.Checked              = FParametrosBalancaNegocio.BloqueiaTecladoParaLogin;
            this.ckDesativarImpressao.Checked                   = FParametrosBalancaNegocio.DesativarImpressao;
            this.cbTipoReconhecimento.SelectedValue             = FParametrosBalancaNegocio.TipoReconhecimentoItem;
            this.cbMetodoReconhecimento.SelectedValue           = FParametrosBalancaNegocio.MetodoReconhecimentoItem;
            this.ckFalaBalanca.Checked                          = FParametrosBalancaNegocio.HabilitaFalaBalanca;
            this.ckColetaAutomaticaFotosTreinamento.Checked     = FParametrosBalancaNegocio.ColetaAutomaticaFotosTreinamento;
            this.ckReconhecimentoOperador.Checked               = FParametrosBalancaNegocio.HabilitaReconhecimentoOperador;
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Checked    = FParametrosBalancaNegocio.BloqueioImpressaoAbaixoPesoMinimo;
            this.txtPesoMinimoParaImpressao.Text                = FParametrosBalancaNegocio.PesoMinimoParaImpressao.ToString();
            this.ckHabilitaFrisoLED.Checked                     = FParametrosBalancaNegocio.HabilitaFrisoLED;
            this.btnSelecaoCorLed.BackColor                     = Funcoes.ConvertHexToColor(FParametrosBalancaNegocio.CorFrisoLED ?? "000000");
            this.ckHabilitaAttFirmware.Checked                  = FParametrosBalancaNegocio.ConfiguracaoPermiteAttAutomaticaFirmware;
            this.ckHabilitaIntegracaoMIT.Checked                = FParametrosBalancaNegocio.HabilitaIntegracaoMIT;
            this.ckImprimeInfoNutriComoQRCode.Checked           = FParametrosBalancaNegocio.ImprimeInformacaoNutricionalComoQRCode;
            this.ckAtivaFaixaPrecos.Checked                     = FParametrosBalancaNegocio.HabilitaPrecoPorFaixa;
            this.txtFaixa1.Text                                 = FParametrosBalancaNegocio.Faixa1.ToString();
            this.txtFaixa2.Text                                 = FParametrosBalancaNegocio.Faixa2.ToString();
            this.cbFormatoDatasEmbalagem.SelectedIndex          = FParametrosBalancaNegocio.ConfiguracaoFormatoData;
            this.cbFormatoDatasValidade.SelectedIndex           = FParametrosBalancaNegocio.ConfiguracaoFormatoDataValidade;
            this.cbFormatoDatasSacrificio.SelectedIndex         = FParametrosBalancaNegocio.ConfiguracaoFormatoDataSacrificio;
            this.ckPermiteConfigCodBarras.Checked               = FParametrosBalancaNegocio.PermiteConfiguracaoCodigoBarras;
            this.cbTiposDeTaras.SelectedValue                   = FParametrosBalancaNegocio.TiposDeSolicitacaoTara;
            this.cbComportamentosArmazenamentoTransacaoCheio.SelectedValue = FParametrosBalancaNegocio.ComportamentoArmazenamentoTransacoesCheio;
        }

        /// <summary>
        /// Chamado no 'OnCadastroVazio' do objeto de negócio.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void parametrosBalancaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                this.btnPadrao.Enabled = false; //O status navegação Vazio não gera evento AposIncluir
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(_ex);
            }
        }

        /// <summary>
        /// Chamado no 'OnDadoAtualizado' do objeto de negócio.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void parametrosBalancaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(_ex);
            }
        }

        /// <summary>
        /// Chamado no 'OnErroCadastro' do objeto de negócio.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void parametrosBalancaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Chamado no 'OnErroConexao' do objeto de negócio.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void parametrosBalancaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Chamado antes do 'AntesDeSalvar' do Navegador.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // Errors from any earlier attempt are cleared, so only problems from this save are
            // shown.
            ErrorProviderCad.Clear();

            // The password is trimmed before validation, so surrounding spaces neither count
            // towards nor break the length rule.
            this.txtSenha.Text = txtSenha.Text.Trim();

            // Se o lote estiver marcado
            if (this.ckDigitacaoLote.Checked && !this.rbLoteEstendido.Visible && this.rbLoteEstendido.Checked)
            {
                navGeral.CancelaProximaAcao = true;
                this.ErrorProviderCad.SetError(this.ckDigitacaoLote, TraducaoAlnolor.TraduzTagCache(101.ToString()));
            }
            else if (this.cbTempoRetorno.SelectedIndex == -1)
            {
                this.navGeral.CancelaProximaAcao = true;
                this.ErrorProviderCad.SetError(this.cbTempoRetorno, TraducaoAlnolor.TraduzTagCache(101.ToString()));
            }
            else
            {
                try
                {
                    // The connection is checked again at save time, because it may have dropped
                    // since the form loaded.
                    if (!((AbstractNegocio)this.navGeral.Cadastro).ValidaConexao(true))
                    {
                        navGeral.CancelaProximaAcao = true;
                        ErroConexao();
                        return;
                    }

                    // Confirmation runs before validation, so a cancelled warning leaves the form
                    // without any error markers.
                    if (!ConfirmaDados())
                    {
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }

                    //Preenche o objeto de negócio.
                    if (!ValidaDados() || !SenhaValida())
                    {
                        MostraMensagem(998); //Verifique os dados
                        navGeral.CancelaProximaAcao = true;
                    }
                    else
                    {
                        // Fields are copied only after every check has passed. A cancelled save
                        // leaves the business object holding only what the radio handlers wrote.
                        FParametrosBalancaNegocio.Codigo                             = txtCodigo.Text;
                        FParametrosBalancaNegocio.Descricao                          = Convert.ToString(txtDescricao.Text);
                        FParametrosBalancaNegocio.Senha                              = Convert.ToString(this.txtSenha.Text);
                        FParametrosBalancaNegocio.AtivaImprTara                      = Convert.ToBoolean(ckAtivaImprTara.Checked);
                        FParametrosBalancaNegocio.AtivaImprDataEmbalagem             = Convert.ToBoolean(ckAtivaImprDataEmbalagem.Checked);
                        FParametrosBalancaNegocio.AtivaImprDataValidade              = Convert.ToBoolean(ckAtivaImprDataValidade.Checked);
                        FParametrosBalancaNegocio.AtivaImprInformacaoExtra           = Convert.ToBoolean(this.ckAtivaImprInformacaoExtra.Checked);
                        FParametrosBalancaNegocio.AtivaImprInformacaoNutricional     = Convert.ToBoolean(this.ckAtivaImprInformacaoNutricional.Checked);
                        // Generic text is stored as true only while the generic text register is
                        // active, as the box is shown. A box checked while hidden is saved as false.
                        FParametrosBalancaNegocio.AtivaImprTextoGenerico             = Convert.ToBoolean(this.ckAtivaImprTextoGenerico.Checked) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
                        FParametrosBalancaNegocio.AvancaEtiqueta                     = Convert.ToBoolean(this.ckAvancaEtiqueta.Checked);
                        FParametrosBalancaNegocio.AtivaImprImagemCabecalho           = Convert.ToBoolean(ckAtivaImprImagemCabecalho.Checked);
                        FParametrosBalancaNegocio.AtivaImprImagemRodape              = Convert.ToBoolean(ckAtivaImprImagemRodape.Checked);
                        FParametrosBalancaNegocio.AtivaImprLote                      = Convert.ToBoolean(ckAtivaImprLote.Checked);
                        FParametrosBalancaNegocio.AtivaImprHora                      = Convert.ToBoolean(ckAtivaImprHora.Checked);
                        FParametrosBalancaNegocio.AtivaComandoImpr                   = Convert.ToBoolean(ckAtivaComandoImpr.Checked);
                        FParametrosBalancaNegocio.AtivaSupressao                     = Convert.ToBoolean(ckAtivaSupressao.Checked);
                        FParametrosBalancaNegocio.AtivaApresentacaoRelogio           = Convert.ToBoolean(ckAtivaApresentacaoRelogio.Checked);
                        FParametrosBalancaNegocio.AtivaBeeper                        = Convert.ToBoolean(ckAtivaBeeper.Checked);
                        FParametrosBalancaNegocio.AtivaAcumulados                    = Convert.ToBoolean(ckAtivaAcumulados.Checked);
                        FParametrosBalancaNegocio.DigitacaoLote                      = Convert.ToBoolean(ckDigitacaoLote.Checked);
                        FParametrosBalancaNegocio.AtivaModoCodigo                    = Convert.ToBoolean(ckAtivaModoCodigo.Checked);
                        FParametrosBalancaNegocio.AtivaImprPLU                       = Convert.ToBoolean(ckAtivaImprPLU.Checked);
                        FParametrosBalancaNegocio.AtivaTaraProgramada                = Convert.ToBoolean(ckAtivaTaraProgramada.Checked);
                        FParametrosBalancaNegocio.AtivaDataRetroativa                = Convert.ToBoolean(ckAtivaDataRetroativa.Checked);
                        FParametrosBalancaNegocio.AtivaModoComunicaOpera             = Convert.ToBoolean(ckModoComunicaOpera.Checked);
                        FParametrosBalancaNegocio.AtivaReimpressao                   = ckAtivaReimpressao.Checked;
                        FParametrosBalancaNegocio.TempoVisualizacaoDescritivo        = (TempoVisualizacaoDisplayEnum)this.cbTempoVisualizacaoDescritivo.SelectedValue;
                        FParametrosBalancaNegocio.TempoVisualizacaoPreco             = (TempoVisualizacaoDisplayEnum)this.cbTempoVisualizacaoPreco.SelectedValue;
                        FParametrosBalancaNegocio.ContarDia                          = Convert.ToBoolean(ckContarDia.Checked);
                        // The change date is always the moment of saving. It is never taken from
                        // the screen.
                        FParametrosBalancaNegocio.DataHora                           = DateTime.Now;
                        FParametrosBalancaNegocio.AtivaTeclaFixaPreco                = false; //AKI " Para não forçar usuários a criarem o produto de acordo com estes parametros, (prix4 valor fixo e lote prix5) ataulmente esta opção está sendo desativada, pois a mesma interfere no modo de como o produto, deve ser preenchido na tela de
                        FParametrosBalancaNegocio.InverteImprEtiqueta                = Convert.ToBoolean(this.ckInverteImprEtiqueta.Checked);
                        FParametrosBalancaNegocio.AtivaGerenciamentoOperadores       = this.ckOperadores.Checked;
                        FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias      = this.ckSolicitaDataInvesDias.Checked;
                        FParametrosBalancaNegocio.BloqueiaAtivaTaraPredeterminada    = this.ckBloqueiaAtivaTaraPredeterminada.Checked;
                        FParametrosBalancaNegocio.AtivaModoQuebra                    = this.ckAtivaModoQuebra.Checked;
                        FParametrosBalancaNegocio.ImprimeEmPapelContinuo             = this.ckPapelContinuo.Checked;
                        FParametrosBalancaNegocio.ImprimeDadosFlexiveis              = this.ckImprimeDadosFlexiveis.Checked;
                        FParametrosBalancaNegocio.AtivaDataSacrificio                = this.ckDataSacrificio.Checked;
                        FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq         = this.ckConsideraImgItemParte2aEtq.Checked;
                        FParametrosBalancaNegocio.ModoAutoServico                    = this.ckAutoServico.Checked;
                        FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido      = this.ckExibrPrecoNoTeclado.Checked;
                        // Index -1 is rejected earlier in AntesDeSalvar, so the text here is
                        // always one of the numeric items. For example, "15" is saved as 15.
                        FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal = Convert.ToInt32(this.cbTempoRetorno.Text);
                        FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido = this.ckExibrCodigoNoTeclado.Checked;
                        FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero = this.ckBloqueiaImpressaoAteRetornoZero.Checked;
                        FParametrosBalancaNegocio.BloqueiaTecladoParaLogin = this.ckBloqueiaTecladoOperador.Checked;

                        FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero = this.ckBloqueiaImpressaoAteRetornoZero.Checked;
                        FParametrosBalancaNegocio.BloqueiaTecladoParaLogin = this.ckBloqueiaTecladoOperador.Checked;
                        FParametrosBalancaNegocio.PesoMinimoParaImpressao = Alnolor.Componentes.Metodos.TryConvert(this.txtPesoMinimoParaImpressao.Text, 0);
                        FParametrosBalancaNegocio.ConfiguracaoPermiteAttAutomaticaFirmware = this.ckHabilitaAttFirmware.Checked;
                        FParametrosBalancaNegocio.HabilitaIntegracaoMIT = this.ckHabilitaIntegracaoMIT.Checked;
                        FParametrosBalancaNegocio.ImprimeInformacaoNutricionalComoQRCode = this.ckImprimeInfoNutriComoQRCode.Checked;
                        FParametrosBalancaNegocio.Faixa1 = Alnolor.Componentes.Metodos.TryConvert(this.txtFaixa1.Text, 0d);
                        FParametrosBalancaNegocio.Faixa2 = Alnolor.Componentes.Metodos.TryConvert(this.txtFaixa2.Text, 0d);
                        if (this.cbTiposDeTaras.SelectedValue != null)
                            FParametrosBalancaNegocio.TiposDeSolicitacaoTara = (cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara)this.cbTiposDeTaras.SelectedValue;
                    }
                }
                catch (Exception _ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                    TrataException(_ex);
                    // Any exception while filling the object cancels the navigator action, so a
                    // partly filled record is never saved.
                    navGeral.CancelaProximaAcao = true;
                }
            }
        }

        private bool SenhaValida()
        {
            // Clearing here also removes any marker set earlier by AntesDeSalvar.
            ErrorProviderCad.Clear();

            // With MaxLength 4 on the field, passing this check means the password is exactly 4
            // characters long.
            if (this.txtSenha.Text.Trim().Length < 4)
            {
                ErrorProviderCad.SetError(this.txtSenha, TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_SENHA_TAMANHO_MIN));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Método que mostra a tela de alerta para o desenvolvedor ao alterar o campo
        /// AtivaAcumuladoresAtual e TipoDescritivoAtual e se o usuario desejar via ele é cancelado
        /// senão continua o fluxo e gera o log. 
        /// </summary>
        /// <returns>o metodo retorna a resposta do metodo alerta</returns>
        private bool ConfirmaDados()
        {
            // Only existing records are checked. A new record has no previous description type or
            // accumulator state to compare against.
            if (!this.FParametrosBalancaNegocio.NovoRegistro)
            {
                int _tag;

                if (FParametrosBalancaNegocio.TipoDescritivo != FParametrosBalancaNegocio.TipoDescritivoAtual)
                {
                    _tag = System.Convert.ToInt32("3066");
                    if (DialogResult.Cancel == CustomMessageBox.Alerta(this, _tag, MessageBoxButtons.OKCancel))
                    {
                        //Retorna o valor original
                        FParametrosBalancaNegocio.TipoDescritivo = FParametrosBalancaNegocio.TipoDescritivoAtual;
                        // Resetting the radios raises their CheckedChanged handlers, which write
                        // the same restored value back into TipoDescritivo.
                        rbTipoDescritivoUmaLinha.Checked             = FParametrosBalancaNegocio.TipoDescritivo == TipoDescritivoItemEnum.UmaLinha;
                        rbTipoDescritivoDuasLinhas.Checked           = FParametrosBalancaNegocio.TipoDescritivo == TipoDescritivoItemEnum.DuasLinhas;
                        // Returning false makes the caller cancel the save with nothing written to
                        // the business object.
                        return false;
                    }
                }

                if (this.ckAtivaAcumulados.Checked != FParametrosBalancaNegocio.AtivaAcumuladosAtual)
                {
                    _tag = System.Convert.ToInt32("3068");
                    if (DialogResult.Cancel == CustomMessageBox.Alerta(this, _tag, MessageBoxButtons.OKCancel))
                    {
                        //Retorna o valor original
                        this.ckAtivaAcumulados.Checked = FParametrosBalancaNegocio.AtivaAcumuladosAtual;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Chamado no 'CheckedChanged' do botão de seleção.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void rbControleSupervisaoGeral_CheckedChanged(object sender, EventArgs e)
        {
            // Radio handlers write to the business object only for the button being checked. The
            // button being unchecked raises the event too, but is ignored.
            if (rbControleSupervisaoGeral.Checked)
                FParametrosBalancaNegocio.ControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
        }

        /// <summary>
        /// Chamado no 'CheckedChanged' do botão de seleção.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void rbControleSupervisaoSenha_CheckedChanged(object sender, EventArgs e)
        {
            if (rbControleSupervisaoSenha.Checked)
                FParametrosBalancaNegocio.ControleSupervisao = TipoControleSupervisaoEnum.LiberacaoPorSenha;
        }

        private void rbTipoDescritivoUmaLinha_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTipoDescritivoUmaLinha.Checked)
                FParametrosBalancaNegocio.TipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
        }

        private void rbTipoDescritivoDuasLinhas_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTipoDescritivoDuasLinhas.Checked)
                FParametrosBalancaNegocio.TipoDescritivo = TipoDescritivoItemEnum.DuasLinhas;
        }

        private void rbTipoLoteFixo_CheckedChanged(object sender, EventArgs e)
        {
            // The chosen lot type goes straight into the business object, not at save time. It is
            // read back from there when saving.
            if (rbTipoLoteFixo.Checked)
                FParametrosBalancaNegocio.TipoLote = TipoLoteEnum.Fixo;
        }

        private void rbTipoLoteTemporario_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTipoLoteTemporario.Checked)
                FParametrosBalancaNegocio.TipoLote = TipoLoteEnum.Temporario;
        }

        private void rbTipoLoteSolicitado_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTipoLoteSolicitado.Checked)
                FParametrosBalancaNegocio.TipoLote = TipoLoteEnum.Solicitado;
        }

        /// <summary>
        /// Método que obtém a quantidade de registros. Este método é chamado 
        /// na navegação dos registros.
        /// </summary>
        /// <returns>Retorna a quantidade de registros</returns>
        public override int ObtemQuantidadeRegistros()
        {
            // The count comes from the business object bound to the navigator, which is the
            // parameter profile table.
            return ((INegocio)this.navGeral.Cadastro).ContaRegistros();
        }

        /// <summary>
        /// Chamado no 'AposIgnorar' do navegador.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(_ex);
            }
        }

        /// <summary>
        /// Responsável por criar o formulário de pesquisa avançada a ser exibido quando o usuário clicar
        /// em pesquisa avançada
        /// </summary>        
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada _gerenciadorPesquisa;
            PesquisaAvancadaVO        _paVO;
            ParametroBalancaNegocio   _ParametrosBalancaAvancada;
            frPesquisaAvancada        _pesquisaAvancada          = null;

            try
            {
                _gerenciadorPesquisa = new LeitorXmlPesquisaAvancada();
                _paVO = _gerenciadorPesquisa.ObtemPesquisaAvancada("XMLParametroBalanca.xml");
                _ParametrosBalancaAvancada = new ParametroBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                _pesquisaAvancada = new frPesquisaAvancada(_paVO);
                _pesquisaAvancada.ObjetoNegocio = _ParametrosBalancaAvancada;
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(_ex);
            }

            // Returns null when building the search form fails, after logging the error.
            return _pesquisaAvancada;
        }

        /// <summary>
        /// Chamado no 'Click' do botão padrão.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                int _tag = System.Convert.ToInt32("3064");
                // Defaults are applied only when the user confirms the warning with OK.
                if (DialogResult.OK == CustomMessageBox.Alerta(this, _tag, MessageBoxButtons.OKCancel))
                {
                    // Code and description are taken from the screen before the defaults are
                    // applied, so restoring defaults keeps them as typed.
                    FParametrosBalancaNegocio.Codigo = txtCodigo.Text;
                    FParametrosBalancaNegocio.Descricao = txtDescricao.Text;
                    FParametrosBalancaNegocio.ValorPadrao();
                    PreencheTela();
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(_ex);
            }
        }

        /// <summary>
        /// Chamado no 'CheckedChanged' do check box.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void ckAtivaImprTextoGenerico_CheckedChanged(object sender, EventArgs e)
        {
            AtivaImprTextoGenerico();
        }

        /// <summary>
        /// Chamado no 'CheckedChanged' do check box.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void ckAtivaImprImagemRodape_CheckedChanged(object sender, EventArgs e)
        {
            AtivaImprImagemRodape();
        }


        /// <summary>
        /// Chamado no 'CheckedChanged' do check box.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void ckAtivaAcumulados_CheckedChanged(object sender, EventArgs e)
        {
            AtivaAcumulados(false);
        }


        /// <summary>
        /// Chamado no 'CheckedChanged' do check box.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void ckDigitacaoLote_CheckedChanged(object sender, EventArgs e)
        {
            DigitacaoLote();
        }

        private void AtivaImprTextoGenerico()
        {
            ckAtivaImprImagemRodape.Enabled = true;
        }

        private void AtivaImprImagemRodape()
        {
            ckAtivaImprTextoGenerico.Enabled = true;
        }

        private void AtivaAcumulados(bool eventoLoad)
        {
            bool _statusEditar = false;
            // Only while editing is the navigator asked to re-evaluate its state after the
            // accumulator box changes.
            if (navGeral.StatusNavegacao == StatusNavegacao.snInsercaoEdicao)
            {
                _statusEditar = true;
            }

            if (_statusEditar)
            {
                navGeral.EstadoNavegacao();
            }
        }

        private void DigitacaoLote()
        {
            // Every lot type radio, extended included, is selectable only while lot typing on the
            // scale is active. The chosen type is kept, just disabled.
            this.rbTipoLoteFixo.Enabled = this.rbTipoLoteTemporario.Enabled = this.rbTipoLoteSolicitado.Enabled = this.rbLoteEstendido.Enabled = this.ckDigitacaoLote.Checked;
        }

        /// <summary>
        /// Chamado no 'AposImcluir' do navegador.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                this.btnPadrao.Enabled = true;

            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(_ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.txtCodigo.Text))
                {
                    // Removes leading zeros from the saved code, for example "07" becomes "7".
                    Int32 _codigoInt = Convert.ToInt32(this.txtCodigo.Text);

                    // The navigator link is detached while the text is rewritten, so the navigator
                    // does not react to this change.
                    this.txtCodigo.ControleNavegacao = null;
                    this.txtCodigo.Text = _codigoInt.ToString();
                    this.txtCodigo.ControleNavegacao = this.navGeral;
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, _ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(_ex);
            }
        }

        private void lbPrix5_Click(object sender, EventArgs e)
        {

        }

        private void pTraducao_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rbMCDesligado_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMCDesligado.Checked)
                FParametrosBalancaNegocio.ModoComanda = TipoModoComandaEnum.Desligado;
        }

        private void rbMCLigadoSemBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMCLigadoSemBarcode.Checked)
                FParametrosBalancaNegocio.ModoComanda = TipoModoComandaEnum.LigadoSemBarcode;
        }

        private void rbMCLigadoComBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMCLigadoComBarcode.Checked)
                FParametrosBalancaNegocio.ModoComanda = TipoModoComandaEnum.LigadoComBarcode;
        }

        private void rbMCLigadoComQrcode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMCLigadoComQrcode.Checked)
                FParametrosBalancaNegocio.ModoComanda = TipoModoComandaEnum.LigadoComQrcode;
        }

        private void FParametrosBalancaNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // Every successful change is recorded in the process log as an insert event.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.INSERIR, RetornoMsgLogEnum.RETORNO_SUCESSO, LogAlnolorMessageSituacaoEnum.CLASSIFICACAO_MARCA);
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // A successful deletion is recorded in the process log as a delete event.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.EXCLUIR, RetornoMsgLogEnum.RETORNO_SUCESSO, LogAlnolorMessageSituacaoEnum.CLASSIFICACAO_MARCA);
        }

        private void ckAtivaTaraProgramada_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the predetermined tare only makes sense with programmed tare active. Turning
            // that off also clears the lock.
            ckBloqueiaAtivaTaraPredeterminada.Enabled = ckAtivaTaraProgramada.Checked;

            if (!ckBloqueiaAtivaTaraPredeterminada.Enabled)
                ckBloqueiaAtivaTaraPredeterminada.Checked = false;
        }

        private void ckImprime13DigitosCode128_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbLoteEstendido_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLoteEstendido.Checked)
                FParametrosBalancaNegocio.TipoLote = TipoLoteEnum.Estendido;
        }

        private void ckConsideraImgItemParte_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void validacaoComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Price and code on the quick-access keyboard are mutually exclusive: checking this one
        /// unchecks the code option. The processandoChecked flag stops the handler of the box being
        /// unchecked from unchecking this one in turn.
        /// </summary>
        private void ckExibrPrecoNoTeclado_CheckedChanged(object sender, EventArgs e)
        {
            if (processandoChecked)
                return;

            if (this.ckExibrCodigoNoTeclado.Checked)
            {
                // Desativa
                processandoChecked = true;
                this.ckExibrCodigoNoTeclado.Checked = false;
                processandoChecked = false;
            }
        }

        /// <summary>
        /// Mirror of the price handler. Checking the code option unchecks the price option, with
        /// processandoChecked guarding against the handlers feeding back into each other.
        /// </summary>
        private void ckExibrCodigoNoTeclado_CheckedChanged(object sender, EventArgs e)
        {
            if (processandoChecked)
                return;

            if (this.ckExibrPrecoNoTeclado.Checked)
            {
                // Desativa
                processandoChecked = true;
                this.ckExibrPrecoNoTeclado.Checked = false;
                processandoChecked = false;
            }
        }

        /// <summary>
        /// Controls with no navigator of their own put the form into editing when the user changes them.
        /// </summary>
        private void MarcaEdicao(object sender)
        {
            if (((Control)sender).Focused)
                navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Shared by the voice, photo collection and operator recognition boxes.
        /// </summary>
        private void ckFalaBalanca_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.HabilitaFalaBalanca = ckFalaBalanca.Checked;
            FParametrosBalancaNegocio.ColetaAutomaticaFotosTreinamento = ckColetaAutomaticaFotosTreinamento.Checked;
            FParametrosBalancaNegocio.HabilitaReconhecimentoOperador = ckReconhecimentoOperador.Checked;
            MarcaEdicao(sender);
        }

        private void cbTipoReconhecimento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoReconhecimento.SelectedValue is ReconhecimentoItemEnum tipo)
            {
                FParametrosBalancaNegocio.TipoReconhecimentoItem = tipo;
                VerificaSePermiteColetaAutomaticaFotosItens();
            }
            MarcaEdicao(sender);
        }

        private void cbMetodoReconhecimento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMetodoReconhecimento.SelectedValue is MetodoReconhecimentoItemEnum metodo)
                FParametrosBalancaNegocio.MetodoReconhecimentoItem = metodo;
            MarcaEdicao(sender);
        }

        private void ckBloqueiaImpressaoAbaixoPesoMinimo_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.BloqueioImpressaoAbaixoPesoMinimo = ckBloqueiaImpressaoAbaixoPesoMinimo.Checked;
            AtivaCampoPesoMinimo();
        }

        /// <summary>
        /// The minimum weight is typed only while printing below it is blocked.
        /// </summary>
        private void AtivaCampoPesoMinimo()
        {
            txtPesoMinimoParaImpressao.Enabled = ckBloqueiaImpressaoAbaixoPesoMinimo.Checked;
        }

        private void ckHabilitaFrisoLED_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.HabilitaFrisoLED = ckHabilitaFrisoLED.Checked;
            btnSelecaoCorLed.Enabled = ckHabilitaFrisoLED.Checked;
            ResetaConfiguracaoSeLedEstaDesabilitado();
            MarcaEdicao(sender);
        }

        private void btnSelecaoCorLed_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialogo = new ColorDialog { Color = btnSelecaoCorLed.BackColor })
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    btnSelecaoCorLed.BackColor = dialogo.Color;
                    FParametrosBalancaNegocio.CorFrisoLED = Funcoes.GetValorHexa(dialogo.Color);
                    navGeral.EstadoInsercaoEdicao();
                }
            }
        }

        private void ckAtivaFaixaPrecos_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.HabilitaPrecoPorFaixa = ckAtivaFaixaPrecos.Checked;
            AtivaFaixaPreco();
        }

        /// <summary>
        /// The range limits are typed only while price ranges are on.
        /// </summary>
        private void AtivaFaixaPreco()
        {
            txtFaixa1.Enabled = txtFaixa2.Enabled = ckAtivaFaixaPrecos.Checked;
        }

        /// <summary>
        /// The nutrition QR code applies only when nutrition information is printed.
        /// </summary>
        private void AtivaInfoNutriQrCode()
        {
            ckImprimeInfoNutriComoQRCode.Enabled = ckAtivaImprInformacaoNutricional.Checked;
        }

        /// <summary>
        /// The three date formats start on the first one, DD/MM/AA (the default).
        /// </summary>
        private void setDefaultcbFormatoData()
        {
            cbFormatoDatasEmbalagem.SelectedIndex = 0;
            cbFormatoDatasValidade.SelectedIndex = 0;
            cbFormatoDatasSacrificio.SelectedIndex = 0;
        }

        private void cbFormatoDatas_SelectedIndexChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.ConfiguracaoFormatoData = Math.Max(cbFormatoDatasEmbalagem.SelectedIndex, 0);
        }

        private void cbFormatoDatasValidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.ConfiguracaoFormatoDataValidade = Math.Max(cbFormatoDatasValidade.SelectedIndex, 0);
        }

        private void cbFormatoDatasSacrificio_SelectedIndexChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.ConfiguracaoFormatoDataSacrificio = Math.Max(cbFormatoDatasSacrificio.SelectedIndex, 0);
        }

        private void CkPermiteConfigCodBarras_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.PermiteConfiguracaoCodigoBarras = ckPermiteConfigCodBarras.Checked;
            VerificaSeHabilitabtConfigBarras();
        }

        /// <summary>
        /// Barcode settings per configuration need the security policy to allow them and the box on.
        /// </summary>
        private void VerificaSeHabilitabtConfigBarras()
        {
            using (PoliticaSegurancaNegocio politica = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                bool permitida = politica.ConsultaPoliticaSeguranca().HabilitaConfiguracaoCodigoBarrasEmParamBal;
                ckPermiteConfigCodBarras.Enabled = permitida;
                btConfigBarras.Enabled = permitida && ckPermiteConfigCodBarras.Checked;
            }
        }

        private void btConfigBarras_Click(object sender, EventArgs e)
        {
            panelCfgCodigoBarras.Visible = !panelCfgCodigoBarras.Visible;
            panelCfgCodigoBarras.BringToFront();
        }

        /// <summary>
        /// The tare request type applies only with programmed tare active.
        /// </summary>
        private void VerificaSeHabilitaTiposDesolicitacaoDeTaraNaBalanca()
        {
            cbTiposDeTaras.Enabled = ckAtivaTaraProgramada.Checked;
        }

        private void cbComportamentosArmazenamentoTransacaoCheio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbComportamentosArmazenamentoTransacaoCheio.SelectedValue is ComportamentoArmazenamentoTransacoesCheioEnum comportamento)
                FParametrosBalancaNegocio.ComportamentoArmazenamentoTransacoesCheio = comportamento;
            MarcaEdicao(sender);
        }

        /// <summary>
        /// The tolerance for a lost connection to MGV applies to the automatic supervision.
        /// </summary>
        private void rbControleSupervisaoAutomatica_CheckedChanged(object sender, EventArgs e)
        {
            cbToleranciaMinutosFalhaConexao.Enabled = rbControleSupervisaoAutomatica.Checked;
        }

        private void ckPapelContinuo_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.ImprimeEmPapelContinuo = ckPapelContinuo.Checked;
        }

        private void ckDesativarImpressao_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.DesativarImpressao = ckDesativarImpressao.Checked;
        }

        private void ckImprimeDadosFlexiveis_CheckedChanged(object sender, EventArgs e)
        {
            FParametrosBalancaNegocio.ImprimeDadosFlexiveis = ckImprimeDadosFlexiveis.Checked;
        }

        /// <summary>
        /// The parameters in use by a scale are not deleted; the scales using them are listed.
        /// </summary>
        private void navGeral_OnBotaoExcluirPressionado(object sender, EventArgs e)
        {
            using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                var balancas = balancaNegocio.ConsultaPorCodParametro(FParametrosBalancaNegocio.Codigo);
                if (balancas != null && balancas.Count > 0)
                {
                    CustomMessageBox.Alerta(this, string.Join(Environment.NewLine, balancas.ConvertAll(b => b.DescricaoTO)));
                    return;
                }
            }
            if (MessageBox.Show(navGeral.MensagemExcluir, navGeral.CaptionExcluir, MessageBoxButtons.YesNo) == DialogResult.Yes)
                navGeral.FazExcluir();
        }

        /// <summary>
        /// Opens the special (AI) parameters of this configuration; they are kept on the business object.
        /// </summary>
        private void btnParamsEspeciais_Click(object sender, EventArgs e)
        {
            ParametroBalancaTO parametros = new ParametroBalancaTO
            {
                ParametrosEspeciaisIA = FParametrosBalancaNegocio.ParametrosEspeciaisIA,
                ParametrosEspeciaisIAData = FParametrosBalancaNegocio.ParametrosEspeciaisIAData
            };
            using (frConfParametrosEspeciaisIA frParametros = new frConfParametrosEspeciaisIA(parametros))
            {
                if (frParametros.ShowDialog(this) == DialogResult.OK)
                {
                    FParametrosBalancaNegocio.ParametrosEspeciaisIA = parametros.ParametrosEspeciaisIA;
                    FParametrosBalancaNegocio.ParametrosEspeciaisIAData = parametros.ParametrosEspeciaisIAData;
                    navGeral.EstadoInsercaoEdicao();
                }
            }
        }
    }
}
