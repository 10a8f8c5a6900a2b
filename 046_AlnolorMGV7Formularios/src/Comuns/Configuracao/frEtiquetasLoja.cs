using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles;
using LoggerComum = Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulário para exibição e gerenciamento das etiquetas disponíveis para a loja.
    /// </summary>
    public partial class frEtiquetasLoja : frBase
    {
        /// <summary>
        /// Constantes internas que serão utilizadas na classe
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Título da tela a frImagemEtiqueta.
            /// </summary>
            public const int tag_textoTelaImagem = 115266;
            /// <summary>
            /// Tag que identifica a "unidade" MM ("milimitros").
            /// </summary>
            public const string milimitros = "mm";
            /// <summary>
            /// "Todos" BT_TOD
            /// </summary>
            public const int tag_Todos = 114030;

            public const string CONTEUDO_LOG = "Sincronia de etiquetas com solicitação pela loja";
        }

        /// <summary>
        /// Snapshot of the store's links taken on load. Both diffs in btnOK_Click compare against
        /// it, not against the database.
        /// </summary>
        private List<EtiquetaLojaTO> FEtiquetasAssociadasALoja;
        /// <summary>
        /// Bound as the list box DataSource, so item positions equal list box indexes.
        /// </summary>
        private List<EtiquetaTO> FEtiquetasDoModeloBalanca;
        private int FQuantidadeEtiquetaAssociadaModeloBalanca;
        private object FModeloBalanca;
        private bool FmodoSelecao;
        private bool ModoExportacao;
        /// <summary>
        /// Filled only in selection mode when OK is pressed, and null otherwise.
        /// </summary>
        public List<EtiquetaTO> EtiquetasSelecionadas;
        private string textoTraduzidoCaptionTelaVerImg;
        /// <summary>
        /// Label shown in the preview. imgEtq_Click opens its picture.
        /// </summary>
        private EtiquetaTO etiquetaTO;
        /// <summary>
        /// While true, the combo, number and selection handlers return without doing anything.
        /// </summary>
        private bool loadingScreen;
        public IList<EtiquetaTO> FListaEtiqueta;

        private bool MostraApenasEtiquetasImpressor { get; set; }

        /// <summary>
        /// Kept between reloads and replaced by the advanced filter dialog. Each reload overwrites
        /// its model, number, language and promotional-price fields.
        /// </summary>
        private CamposPesquisaAvancada FFiltro = new CamposPesquisaAvancada();

        /// <summary>
        /// Cria uma instância do formulário de Etiquetas da Loja.
        /// </summary>
        /// <param name="modeloBalanca">Código do Modelo da Balança, para que caso não esteja marcado como OMA
        /// o formulário filtra as etiquetas apenas do modelo passado.</param>
        public frEtiquetasLoja(object modeloBalanca, bool mostraApenasEtiquetasImpressor = false)
        {
            InitializeComponent();
            FModeloBalanca = modeloBalanca;
            MostraApenasEtiquetasImpressor = mostraApenasEtiquetasImpressor;
            // In this mode the list ignores model, number and advanced filter, so those controls
            // are disabled.
            if (MostraApenasEtiquetasImpressor)
            {
                cbModeloBalanca.Enabled = false;
                txtNumero.Enabled = false;
                btnExibirFiltroAvancado.Enabled = false;
            }
        }

        /// <summary>
        /// Cria uma instância do formulário de Etiquetas da Loja.
        /// </summary>
        /// <param name="modoSelecao">Modo Seleção</param>
        public frEtiquetasLoja(Boolean modoSelecao)
        {
            FmodoSelecao = modoSelecao;
            // Export mode also switches off the price-validity restriction in
            // ApresentaEtiquetasPossiveis.
            ModoExportacao = true;   //Para obter TOs de etiquetas mas ignorar buscar no banco de preco promocional
            InitializeComponent();
        }

        /// <summary>
        /// FModeloBalanca stays null, so the first model in the combo is selected on load.
        /// </summary>
        public frEtiquetasLoja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Coordena os eventos para associação dos controles na tela.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frEtiquetasLoja_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the combo fill and selection below from each reloading the list and
                // fetching label details. The list is loaded once, explicitly, after the flag is
                // cleared.
                loadingScreen = true;
                //realiza tradução dos controles.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                ucvisualizaEtiquetas.Inicializa(null);
                textoTraduzidoCaptionTelaVerImg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.tag_textoTelaImagem);


                LojaNegocio lojaNegocio = new LojaNegocio();
                int codigoLoja;

                if (InformacoesMGV.ModoCentral)
                    codigoLoja = Convert.ToInt32(lojaNegocio.SelecionaTOs()[0].Codigo);
                else
                    codigoLoja = InformacoesMGV.LojaLogada.CodigoInt;

                //Carregando etiquetas associadas a loja logada.
                using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // The cast requires the call to return a List. Any other IList implementation
                    // throws here.
                    FEtiquetasAssociadasALoja = (List<EtiquetaLojaTO>)etiquetaLojaNegocio.SelecionaEtiquetaLojaPorLoja();
                }

                PopulaComboModeloBalanca();

                //Quando for passado o modelo da balança, item da combo do modelo da balança ficará selecionado e as etiquetas para esse modelo de balança serão exibidas
                if (this.FModeloBalanca != null)
                    this.cbModeloBalanca.SelectedValue = this.FModeloBalanca.ToString();
                else
                    cbModeloBalanca.SelectedIndex = 0;

                loadingScreen = false;

                //Chamado para carregar as etiquetas.
                ApresentaEtiquetasPossiveis();

                //Chamado para carregar o número de etiquetas relacionadas.
                ContaEtiquetasUtilizadas();

                if (ControlaVisibilidadeCamposSincronizacao())
                {
                    AtualizaDataUltimaSincronia();

                    // Must run before PreencheVersaoBancoEtiquetas, which uses the returned flag
                    // to pick the text and colour. It also lays out the labels for the current
                    // sync state.
                    bool atualizado = DefineCorLabelVersaoBancoEtiquetas();
                    AtualizaBarraProgresso();
                    PreencheVersaoBancoEtiquetas(atualizado);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                // Cleared again here so an exception during load does not leave the change
                // handlers muted.
                loadingScreen = false;
            }
        }

        /// <summary>
        /// Controla a visibilidade dos controles referentes a sincronia de etiquetas caso a loja logada tenha permissão para atualizar o banco de etiquetas.
        /// </summary>
        private bool ControlaVisibilidadeCamposSincronizacao()
        {
            bool temPermissao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.permiteAtualizarBancoEtiqueta);

            if (temPermissao == false)
            {
                tmAtualizacaoLabelSincronizacao.Enabled = false;
                btn_SincronizarEtiquetas.Visible = false;
                lbVersaoBancoEtiqueta.Visible = false;
                lbDataUltimaSincronia.Visible = false;
                lbAlertaSincronia.Visible = false;
                pgbContadorEtiquetas.Visible = false;
                lbUltimaVerificacao.Visible = false;
                lbEtqsAtualizadas.Visible = false;
                // The list takes the room of the hidden sync controls. It moves up from y=102 to
                // y=57 (45 px) and grows from 544 to 589 px (544 + 45), so its bottom edge stays
                // at 646.
                ckListaEtiquetas.Location = new System.Drawing.Point(7, 57);
                ckListaEtiquetas.Size = new System.Drawing.Size(580, 589);
            }
            return temPermissao;
        }

        /// <summary>
        /// Atualiza a data da ultima sincronia feita pela loja logada, buscando na tabela ConfiguracaoSistema.
        /// </summary>
        private void AtualizaDataUltimaSincronia()
        {
            DateTime? dtUltimaSincronia = CarregaDataUltimaSincroniaEtiquetas();
            if (dtUltimaSincronia.HasValue)
            {
                // The date uses the current culture's DateTime format.
                lbDataUltimaSincronia.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28121, "Ultima solicitação de sincronia: {0}XX"), dtUltimaSincronia.ToString());
            }
            else
            {
                lbDataUltimaSincronia.Text = String.Empty;
            }
        }

        /// <summary>
        /// Busca na tabela os dados de configuração do sistema e verifica se tem uma data de ultima sincronia, e a retorna.
        /// </summary>
        /// <returns>DateTime da última sincronia feita pela loja.</returns>
        private DateTime? CarregaDataUltimaSincroniaEtiquetas()
        {
            try
            {
                using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio())
                {
                    configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
                    return configuracaoSistemaNegocio.DataHoraPedidoSincronizacaoEtiqueta;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and reported as null, so the date label is cleared instead
                // of the form failing.
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
                return null;
            }
        }

        /// <summary>
        /// Efetua gravação das etiquetas escolhidas no banco.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;

                //Realiza a alteração na listagem das etiquetas vinculadas a loja.
                if (FmodoSelecao)
                {
                    EtiquetasSelecionadas = new List<EtiquetaTO>();
                    //Realizar a marcação dos itens no grid que foram selecionados pelo cliente
                    foreach (EtiquetaTO checkBoxEtqClicado in ckListaEtiquetas.CheckedItems)
                    {
                        EtiquetasSelecionadas.Add(checkBoxEtqClicado);
                    }
                }
                else
                {
                    //Variáveis para as novas associacoesEtiquetaLoja
                    List<EtiquetaLojaTO> etiquetasNaoDesassociadas;
                    List<EtiquetaTO> etiquetasParaAssociar = new List<EtiquetaTO>();
                    List<EtiquetaLojaTO> etiquetasParaDesassociar = new List<EtiquetaLojaTO>();


                    //Selecionando etiquetas para associoar e persistindo.
                    etiquetasParaAssociar = AssociaEtiquetasMarcadas(FEtiquetasAssociadasALoja, etiquetasParaAssociar);
                    etiquetasParaDesassociar = DesassociaEtiquetasDesMarcadas(FEtiquetasAssociadasALoja, etiquetasParaDesassociar);

                    //Realiza o gerenciamento das etiquetas Loja.
                    using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // Labels used by printers go to ManipulaEtiquetaLoja so they stay linked. The
                        // ones it refuses to unlink come back and are listed to the user.
                        List<EtiquetaLojaTO> etqQueNaoPodemSerDesassociadas = RetornaEtiquetasLojasUsadasImpressor();

                        etiquetasNaoDesassociadas = etiquetaLojaNegocio.ManipulaEtiquetaLoja(etiquetasParaAssociar, etiquetasParaDesassociar
                            , etqQueNaoPodemSerDesassociadas);
                    }

                    using (EtiquetaLojaNegocio etiquetaLojaNegocioRetornaTOPorEtiq = new EtiquetaLojaNegocio(InformacoesMGV.CodigoLojaLogada))
                    {
                        foreach (EtiquetaLojaTO etiquetaParaDesassociar in etiquetasParaDesassociar)
                            etiquetaLojaNegocioRetornaTOPorEtiq.SelecionaEtiquetaLojaPorEtiqueta(etiquetaParaDesassociar.CodigoEtiqueta);
                    }

                    MensagemEtiquetasNaoDesassociadas(etiquetasNaoDesassociadas);
                }

                // Setting DialogResult closes the modal form. After an exception it is not set, so
                // the form stays open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Verifica se a etiqueta está sendo usada por algum programa impressor
        /// </summary>
        /// <returns>Lista de etiquetas usadas por impressores</returns>
        private List<EtiquetaLojaTO> RetornaEtiquetasLojasUsadasImpressor()
        {
            var etiquetasLojaRetorno = new List<EtiquetaLojaTO>();
            var listaImpressores = new List<ImpressorTO>();

            using (var impressorNegocio = new ImpressorNegocio(InformacoesMGV.CodigoLojaLogada))
            {

                foreach (AbstractTO impressorEtiqueta in impressorNegocio.SelecionaTOs())
                {
                    // Every item must be an ImpressorTO. Any other type becomes null here, and the
                    // filter below would then throw.
                    listaImpressores.Add(impressorEtiqueta as ImpressorTO);
                }

                // UsaModoComanda != true also keeps printers whose flag is null. Only printers
                // explicitly in command mode are ignored.
                foreach (ImpressorTO impressorEtiqueta in listaImpressores.Where(x => x.UsaModoComanda != true).ToList())
                {
                    EtiquetaLojaTO etiquetaLojaPorImpressor = new EtiquetaLojaTO();

                    using (var etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.CodigoLojaLogada))
                    {
                        if (impressorEtiqueta.CodEtiqueta != null)
                            etiquetaLojaPorImpressor = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorEtiqueta(impressorEtiqueta.CodEtiqueta.GetValueOrDefault());
                    }
                    // A null lookup result is skipped, so a printer label with no store link adds
                    // nothing.
                    if (etiquetaLojaPorImpressor != null)
                        etiquetasLojaRetorno.Add(etiquetaLojaPorImpressor);
                }
            }
            return etiquetasLojaRetorno;
        }

        /// <summary>
        /// Cancela a tela do formulário.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Itera sobre o Drop Down e trata o evento de mudança de seleção no cboModeloBalanca.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbModeloBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadingScreen)
                return;

            ApresentaEtiquetasPossiveis();
        }

        /// <summary>
        /// Realiza a exibição dos detalhes da etiqueta no lado direito (esquerdo fica o modelo de balança).
        /// </summary>
        private void MostraDetalheEtiqueta()
        {
            // While loading, binding the list would otherwise fetch label details for every
            // selection change.
            if (loadingScreen)
                return;

            try
            {
                int codEtq = 0;
                etiquetaTO = null;
                // A missing or non-numeric value leaves etiquetaTO null, which clears the preview
                // and image below.
                if (ckListaEtiquetas.SelectedValue != null && (int.TryParse(ckListaEtiquetas.SelectedValue.ToString(), out codEtq)))
                {
                    if ((etiquetaTO == null || etiquetaTO.Codigo != codEtq.ToString()))
                    {
                        EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(codEtq, true);
                    }
                }

                ucvisualizaEtiquetas.Inicializa(etiquetaTO);

                if (etiquetaTO == null)
                    Funcoes.MostraImagem(new Byte[] { }, imgEtq);
                else
                    Funcoes.MostraImagem(etiquetaTO.FotoEtiqueta, imgEtq);

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Monta e apresenta a mensagem caso tenha alguma etiqueta que não pode ser desassociada
        /// </summary>
        /// <param name="etiquetasNaoDesassociadas">etiquetas que não podem ser desassociadas</param>
        private void MensagemEtiquetasNaoDesassociadas(List<EtiquetaLojaTO> etiquetasNaoDesassociadas)
        {
            TraducaoAlnolor traduzTag = TraducaoAlnolor.ObtemInstancia();
            StringBuilder mensagem = new StringBuilder();
            string caption = traduzTag.TraduzTag(Convert.ToInt32("18081"));
            if (etiquetasNaoDesassociadas.Count != 0)
            {
                mensagem.Append(traduzTag.TraduzTag(Convert.ToInt32("18074")));
                foreach (EtiquetaLojaTO item in etiquetasNaoDesassociadas)
                {
                    mensagem.Append(item.CodigoEtiqueta);
                    mensagem.Append(",");
                    mensagem.Append(" ");
                }
                // Removes the trailing ", " after the last code. The Count check above guarantees
                // at least one separator exists. Example: codes 4 and 9 give "…4, 9".
                mensagem.Remove(mensagem.Length - 2, 2);
                CustomMessageBox.Alerta(this, mensagem.ToString(), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Realiza o preenchimento da combo do modelo da balança, buscando os registros da tabela modelo balança 
        /// e populando o dropdownlist.
        /// </summary>
        private void PopulaComboModeloBalanca()
        {
            try
            {
                //Realiza a busca e preenche a combo modelo da balança
                PopulaComboBox.PopulaComboModeloBalanca(cbModeloBalanca, true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }


        /// <summary>
        /// Realiza a apresentação das etiquetas possíveis no Check List, limpa as marcações de etiquetas vinculadas e mostra apenas 
        /// se a funcionalidade QTDE_POSICOES_ATUAIS_ETIQ_CODIGO_BARRAS está ativa.
        /// </summary>
        private void ApresentaEtiquetasPossiveis()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                etiquetaTO = null;
                EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                //Tela do GMP está solicitando somente a lista do que a impressora pode
                if (MostraApenasEtiquetasImpressor)
                {
                    // Printer mode lists only labels numbered 50 or less, whatever the model combo
                    // holds.
                    var etiquetaDesvinculadas = etiquetaNegocio.SelecionaEtiquetaTOs(false, true, true);
                    etiquetaDesvinculadas = etiquetaDesvinculadas.Where(e => e.Numero <= 50).ToList();
                    this.FEtiquetasDoModeloBalanca = etiquetaDesvinculadas;
                    // Assigning DataSource rebuilds the items, so check marks do not survive a
                    // reload. They are re-applied from the load-time snapshot, so ticks not yet
                    // saved are dropped when the model, number or filter changes.
                    ckListaEtiquetas.DataSource = this.FEtiquetasDoModeloBalanca;
                    ckListaEtiquetas.DisplayMember = "DescricaoTO";
                    // MostraDetalheEtiqueta parses SelectedValue, which is Codigo, as an int.
                    ckListaEtiquetas.ValueMember = "Codigo";
                    if (FmodoSelecao == false)
                    {
                        //Realizando marcação das etiquetas que foram adicionadas a loja logada, para quando surgir para o cliente já estiverem marcadas como associadas a loja.
                        MarcaEtiquetasAssociadasALoja(this.FEtiquetasDoModeloBalanca, this.FEtiquetasAssociadasALoja);
                    }

                    if (this.FEtiquetasDoModeloBalanca.Count == 0)
                    {
                        ucvisualizaEtiquetas.Inicializa(null);
                        Funcoes.MostraImagem(new Byte[] { }, imgEtq);
                    }
                    ContaEtiquetasDisponíveis();
                    return;
                }
                // If the selected item is not a TipoBalancaTO, the list keeps its previous
                // contents.
                if (cbModeloBalanca.SelectedItem != null && cbModeloBalanca.SelectedItem is TipoBalancaTO)
                {
                    TipoBalancaTO TOmodBalanca = (TipoBalancaTO)cbModeloBalanca.SelectedItem;
                    FFiltro.CodigoTipoBalanca = Convert.ToInt32(TOmodBalanca.Codigo);

                    // Empty or non-numeric text becomes -1.
                    FFiltro.NumeroEtiqueta = Alnolor.Componentes.Metodos.TryConvert(txtNumero.Text, -1);

                    FFiltro.CodigoIdioma = TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;

                    List<EtiquetaTO> etiquetasFiltradas = new List<EtiquetaTO>();

                    using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                        var exibirPrecosSomenteAtivos = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECOS_VENCIDOS_ETIQ) &&
                              configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta != OpcaoSelecaoEtiquetaEnum.Todos && !ModoExportacao;

                        bool funcionalidadePromocao1Preco = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECO_PROMOCIONAL)
                            && (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.ListaPrecoPromocional
                            || configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.Mensagem);

                        bool funcionalidadePromocaoTodosPrecos = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECO_PROMOCIONAL)
                            && configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.ListasPromocionais;

                        // In export mode both promotional-price filters are always Desativo.
                        if (!ModoExportacao && funcionalidadePromocao1Preco)
                            FFiltro.TipoPrecoTresPrecosUmPreco = CamposBoolPesqAvancadaEnum.Ativo;
                        else
                            FFiltro.TipoPrecoTresPrecosUmPreco = CamposBoolPesqAvancadaEnum.Desativo;

                        if (!ModoExportacao && funcionalidadePromocaoTodosPrecos)
                            FFiltro.TipoPrecoTresPrecosTodosPreco = CamposBoolPesqAvancadaEnum.Ativo;
                        else
                            FFiltro.TipoPrecoTresPrecosTodosPreco = CamposBoolPesqAvancadaEnum.Desativo;
                        etiquetasFiltradas = etiquetaNegocio.SelecionaEtiquetasPorFiltroAvancado(FFiltro, exibirPrecosSomenteAtivos);
                    }
                    this.FEtiquetasDoModeloBalanca = etiquetasFiltradas;
                    ckListaEtiquetas.DataSource = this.FEtiquetasDoModeloBalanca;
                    ckListaEtiquetas.DisplayMember = "DescricaoTO";
                    ckListaEtiquetas.ValueMember = "Codigo";

                    if (FmodoSelecao == false)
                    {
                        //Realizando marcação das etiquetas que foram adicionadas a loja logada, para quando surgir para o cliente já estiverem marcadas como associadas a loja.
                        MarcaEtiquetasAssociadasALoja(this.FEtiquetasDoModeloBalanca, this.FEtiquetasAssociadasALoja);
                    }

                    if (this.FEtiquetasDoModeloBalanca.Count == 0)
                    {
                        ucvisualizaEtiquetas.Inicializa(null);
                        Funcoes.MostraImagem(new Byte[] { }, imgEtq);
                    }
                }
                ContaEtiquetasDisponíveis();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LoggerComum.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marca as etiquetas associadas a loja logada na lista de etiquetas passada por parâmetro.
        /// </summary>
        /// <param name="listaEtiquetas">Lista de etiquetas onde será realizado a marcação, ou seja, a lista pré carregada pelo processo.</param>
        /// <param name="listaEtiquetaLoja">Lista de etiquetas que estão associadas a loja.</param>
        private void MarcaEtiquetasAssociadasALoja(List<EtiquetaTO> listaEtiquetas, List<EtiquetaLojaTO> listaEtiquetaLoja)
        {
            foreach (EtiquetaTO TOetiqueta in listaEtiquetas)
            {
                // Each item is unchecked first, then checked if its code is in the store links.
                // IndexOf gives the list box index only because this list is the DataSource.
                // Codigo must be numeric or Convert.ToInt32 throws.
                ckListaEtiquetas.SetItemChecked(listaEtiquetas.IndexOf(TOetiqueta), false);
                foreach (EtiquetaLojaTO etiquetaLoja in listaEtiquetaLoja)
                {
                    if (Convert.ToInt32(TOetiqueta.Codigo) == etiquetaLoja.CodigoEtiqueta)
                    {
                        ckListaEtiquetas.SetItemChecked(listaEtiquetas.IndexOf(TOetiqueta), true);
                        break;
                    }
                }
            }
            ContaEtiquetasUtilizadas();
        }

        /// <summary>
        /// Busca as etiquetas que estão marcadas e ainda não estão associadas a uma loja da tabela EtiquetaLoja, com o objetivo de associar.
        /// </summary>
        /// <param name="etiquetasAssociadasALoja">Etiquetas já associadas a loja, estas são resultantes do select no formulário de entrada, pelo método: SelecionaEtiquetaLojaPorLoja.</param>
        /// <param name="etiquetasParaAssociar">Etiquetas indicadas pelo cliente para serem associadas a loja.</param>
        /// <returns>Retorna a lista das etiquetas que serão associadas.</returns>
        private List<EtiquetaTO> AssociaEtiquetasMarcadas(List<EtiquetaLojaTO> etiquetasAssociadasALoja, List<EtiquetaTO> etiquetasParaAssociar)
        {
            foreach (EtiquetaTO etiquetaMarcada in ckListaEtiquetas.CheckedItems)
            {
                bool ehAssociada = false;
                foreach (EtiquetaLojaTO etqLoja in etiquetasAssociadasALoja)
                {
                    // Codes are matched by their string form. An int code 7 matches "7" but not
                    // "07".
                    if (etqLoja.CodigoEtiqueta.ToString().Equals(etiquetaMarcada.Codigo))
                    {
                        ehAssociada = true;
                        break;
                    }
                }
                if (!ehAssociada)
                    etiquetasParaAssociar.Add(etiquetaMarcada);
            }
            return etiquetasParaAssociar;
        }

        /// <summary>
        /// Busca as etiquetas que estão desmarcadas e já estão associadas a uma loja da tabela EtiquetaLoja, com o objetivo de desassociar.
        /// </summary>
        /// <param name="etiquetasAssociadasALoja">Etiquetas já associadas a loja, estas são resultantes do select no formulário de entrada,
        /// </param>
        /// <param name="etiquetasParaDesassociar">Etiquetas que não foram marcadas pelo cliente, logo não pertencem a lista de checkbox do 
        /// grid e por consequecia marcadas, como realizar uma remoção de uma etiqueta por loja, ela será excluída permanentente da loja.</param>
        /// <returns>Lista das etiquetas que devem ser removidas da loja.</returns>
        private List<EtiquetaLojaTO> DesassociaEtiquetasDesMarcadas(List<EtiquetaLojaTO> etiquetasAssociadasALoja, List<EtiquetaLojaTO> etiquetasParaDesassociar)
        {
            foreach (EtiquetaLojaTO etqLojaPesquisada in FEtiquetasAssociadasALoja)
            {
                bool ehDesassociada = false;

                //Verifica se está no tipo de balança do check
                if (FEtiquetasDoModeloBalanca != null)
                {
                    foreach (EtiquetaTO etiquetaDoTipoBalanca in FEtiquetasDoModeloBalanca)
                    {
                        if (etiquetaDoTipoBalanca.Codigo.Equals(etqLojaPesquisada.CodigoEtiqueta.ToString()))
                        {
                            ehDesassociada = true;
                            break;
                        }
                    }
                }


                //Desmarque
                foreach (EtiquetaTO etiquetaMarcada in ckListaEtiquetas.CheckedItems)
                {
                    if (etiquetaMarcada.Codigo.Equals(etqLojaPesquisada.CodigoEtiqueta.ToString()))
                    {
                        ehDesassociada = false;
                        break;
                    }
                }

                if (ehDesassociada)
                {
                    etiquetasParaDesassociar.Add(etqLojaPesquisada);
                }
            }
            return etiquetasParaDesassociar;
        }

        /// <summary>
        /// Conta etiquetas possíveis de associar da loja.  
        /// </summary>
        private void ContaEtiquetasDisponíveis()
        {
            int qtdeEtiquetas = 0;
            if (FEtiquetasDoModeloBalanca != null)
                qtdeEtiquetas = FEtiquetasDoModeloBalanca.Count;

            lbValorEtiqDisponiveis.Text = qtdeEtiquetas.ToString();
        }

        /// <summary>
        /// Conta a quantidade de etiquetas marcadas pelo cliente no grid de etiquetas.
        /// </summary>
        private void ContaEtiquetasUtilizadas()
        {
            // Also stores the count in FQuantidadeEtiquetaAssociadaModeloBalanca.
            int qtdeEtiquetas = ckListaEtiquetas.CheckedItems.Count;
            lbValorEtiqUtilizadas.Text = qtdeEtiquetas.ToString();
            FQuantidadeEtiquetaAssociadaModeloBalanca = qtdeEtiquetas;
        }

        /// <summary>
        /// Quando ocorre alteração da marcação dos Itens no evento Item Check, realiza a contagem das etiquetas.
        /// Informando quantas que estão "marcadas" as etiquetas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckListaEtiquetas_ItemCheck_1(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so CheckedItems.Count still holds
            // the old count. The label is moved by one in the direction the item is about to go.
            int qtdeMarcadas = ckListaEtiquetas.CheckedItems.Count;

            if (!((CheckedListBox)sender).CheckedIndices.Contains(((CheckedListBox)sender).SelectedIndex))
            {
                qtdeMarcadas++;
                lbValorEtiqUtilizadas.Text = qtdeMarcadas.ToString();
            }
            else
            {
                qtdeMarcadas--;
                lbValorEtiqUtilizadas.Text = qtdeMarcadas.ToString();
            }
        }

        /// <summary>
        /// Realiza abertura do form de preview de imagem da etiqueta, no form VizualidadorDeImagemcs.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgEtq_Click(object sender, EventArgs e)
        {
            if (etiquetaTO != null && etiquetaTO.FotoEtiqueta != null
                && etiquetaTO.FotoEtiqueta.Length > 0)
            {
                // The viewer height is the primary screen's working area minus 80 px. For example,
                // 1040 gives 960.
                frVizualidadorDeImagemcs vizualizadorImagem = new frVizualidadorDeImagemcs(string.Format(textoTraduzidoCaptionTelaVerImg, etiquetaTO.Numero), Screen.PrimaryScreen.WorkingArea.Height - 80, etiquetaTO.FotoEtiqueta);
                vizualizadorImagem.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                vizualizadorImagem.Dispose();
            }
        }

        /// <summary>
        /// Evento de mudança de valor no grid de listagem de etiquetas, exibe a foto, descrições e principais campos de preço.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckListaEtiquetas_SelectedValueChanged(object sender, EventArgs e)
        {
            MostraDetalheEtiqueta();
        }

        /// <summary>
        /// Realiza a busca do código digitado no filtro de código de etiqueta.
        /// Em caso de digitação do código, realiza a requisição dos dados que serão exibidos no Check List das etiquetas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            if (loadingScreen)
                return;

            ApresentaEtiquetasPossiveis();
        }

        /// <summary>
        /// Evento para o clique no botão para chamar o formulário de filtros avançados de etiqueta.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExibirFiltroAvancado_Click(object sender, EventArgs e)
        {
            using (Comuns.Etiqueta.frFiltroEtqAvancado frFiltroEtqAvancado = new Comuns.Etiqueta.frFiltroEtqAvancado(FFiltro))
            {
                // On cancel the existing filter is kept and the list is not reloaded.
                if (frFiltroEtqAvancado.ShowDialog() == DialogResult.OK)
                {
                    FFiltro = frFiltroEtqAvancado.DadosFiltroAvancado;
                    ApresentaEtiquetasPossiveis();
                }
            }
        }

        #region "frmEtiquetasLojaAtualizarBcoEtiq"

        private void btn_SincronizarEtiquetas_Click(object sender, EventArgs e)
        {
            using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                configuracaoSistemaNegocio.RealizaSolicitacaoSincronizacaoBancoEtiquetas();
            }

            // The labels switch to Solicitado straight away instead of waiting for the next timer
            // tick.
            FormataLabels(EnumPedidoAtualizarBcoEtq.Solicitado);
        }

        private void FormataLabels(EnumPedidoAtualizarBcoEtq estadoSincronia, DateTime? dataUltimaVerificacao = null)
        {
            string mensagemFalha = TraducaoAlnolor.ObtemInstancia().PegaTexto("28023", "Sincronia em andamentoXX");
            // Each of the four states sets visibility, position and text for every sync control.
            // Any other state leaves them as they were. Only Solicitado disables the sync button.
            if (estadoSincronia == EnumPedidoAtualizarBcoEtq.Solicitado)
            {
                lbAlertaSincronia.Visible = true;
                lbDataUltimaSincronia.Visible = false;
                pgbContadorEtiquetas.Visible = true;
                lbVersaoBancoEtiqueta.Visible = false;
                lbUltimaVerificacao.Visible = false;
                lbEtqsAtualizadas.Visible = true;

                //Ajuste do locail dos labels 
                lbDataUltimaSincronia.Location = new System.Drawing.Point(140, 86);
                lbUltimaVerificacao.Location = new System.Drawing.Point(410, 52);
                lbAlertaSincronia.Location = new System.Drawing.Point(140, 60);
                pgbContadorEtiquetas.Location = new System.Drawing.Point(140, 76);
                lbEtqsAtualizadas.Location = new System.Drawing.Point(538, 77);

                lbUltimaVerificacao.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28120, "Ultima Verificação: {0}XX"), dataUltimaVerificacao.ToString());
                lbAlertaSincronia.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto("28022", "Pode haver diferenças nas etiquetas escolhidasXX");
                btn_SincronizarEtiquetas.Enabled = false;
                // The error icon sits beside the alert label while a request is pending. The other
                // states clear it.
                FerrorProvider.SetError(lbAlertaSincronia, mensagemFalha);
                lbEtqsAtualizadas.Text = "0/0";
                AtualizaBarraProgresso();
            }
            if (estadoSincronia == EnumPedidoAtualizarBcoEtq.Em_andamento)
            {
                FerrorProvider.Clear();
                lbAlertaSincronia.Visible = true;
                lbDataUltimaSincronia.Visible = true;
                pgbContadorEtiquetas.Visible = false;
                lbVersaoBancoEtiqueta.Visible = true;
                lbUltimaVerificacao.Visible = true;
                lbEtqsAtualizadas.Visible = false;

                //Ajuste do locail dos labels 
                lbDataUltimaSincronia.Location = new System.Drawing.Point(140, 86);
                lbVersaoBancoEtiqueta.Location = new System.Drawing.Point(140, 52);
                lbUltimaVerificacao.Location = new System.Drawing.Point(410, 52);
                lbAlertaSincronia.Location = new System.Drawing.Point(140, 70);
                pgbContadorEtiquetas.Location = new System.Drawing.Point(140, 84);
                lbEtqsAtualizadas.Location = new System.Drawing.Point(558, 85);

                lbUltimaVerificacao.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28120, "Ultima Verificação: {0}XX"), dataUltimaVerificacao.ToString());
                lbAlertaSincronia.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto("28018", "A última solicitação de sincronização não foi concluída, solicite uma nova.XX");
                btn_SincronizarEtiquetas.Enabled = true;
            }
            if (estadoSincronia == EnumPedidoAtualizarBcoEtq.Nenhum)
            {
                FerrorProvider.Clear();
                lbAlertaSincronia.Visible = false;
                lbDataUltimaSincronia.Visible = true;
                pgbContadorEtiquetas.Visible = false;
                lbVersaoBancoEtiqueta.Visible = true;
                lbUltimaVerificacao.Visible = true;
                lbEtqsAtualizadas.Visible = false;

                //Ajuste do locail dos labels 
                lbDataUltimaSincronia.Location = new System.Drawing.Point(140, 80);
                lbVersaoBancoEtiqueta.Location = new System.Drawing.Point(140, 60);
                lbUltimaVerificacao.Location = new System.Drawing.Point(410, 60);
                lbAlertaSincronia.Location = new System.Drawing.Point(140, 70);
                pgbContadorEtiquetas.Location = new System.Drawing.Point(140, 84);
                lbEtqsAtualizadas.Location = new System.Drawing.Point(558, 85);

                lbUltimaVerificacao.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28120, "Ultima Verificação: {0}XX"), dataUltimaVerificacao.ToString());
                // Only this state restores the button caption.
                btn_SincronizarEtiquetas.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto("28016", "Sincronizar EtiquetasXX");
                btn_SincronizarEtiquetas.Enabled = true;
            }
            if (estadoSincronia == EnumPedidoAtualizarBcoEtq.Falhou)
            {
                FerrorProvider.Clear();
                lbAlertaSincronia.Visible = true;
                lbDataUltimaSincronia.Visible = true;
                pgbContadorEtiquetas.Visible = false;
                lbVersaoBancoEtiqueta.Visible = true;
                lbUltimaVerificacao.Visible = true;
                lbEtqsAtualizadas.Visible = false;

                //Ajuste do locail dos labels 
                lbDataUltimaSincronia.Location = new System.Drawing.Point(140, 86);
                lbVersaoBancoEtiqueta.Location = new System.Drawing.Point(140, 52);
                lbUltimaVerificacao.Location = new System.Drawing.Point(410, 52);
                lbAlertaSincronia.Location = new System.Drawing.Point(140, 70);
                pgbContadorEtiquetas.Location = new System.Drawing.Point(140, 84);
                lbEtqsAtualizadas.Location = new System.Drawing.Point(558, 85);

                lbUltimaVerificacao.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28120, "Ultima Verificação: {0}XX"), dataUltimaVerificacao.ToString());
                lbAlertaSincronia.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto("2002751", "A última solicitação de sincronização de etiquetas foi concluída com falha. Solicite uma nova sincronização!XX");
                btn_SincronizarEtiquetas.Enabled = true;
            }
        }

        /// <summary>
        /// Starts at the enum's default value. The first tick compares against that, not against a
        /// state read from the database.
        /// </summary>
        EnumPedidoAtualizarBcoEtq _ultimaAtualizacaoEstadoSincronizacao;
        private void tmAtualizacaoLabelSincronizacao_Tick(object sender, EventArgs e)
        {
            // The designer enables this Windows Forms timer at 3000 ms, so it runs on the UI
            // thread and reads the configuration every 3 seconds while the form is open.
            using (ConfiguracaoSistemaNegocio configuracao = new ConfiguracaoSistemaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                configuracao.CarregaConfiguracaoAtual();
                AtualizaDataUltimaSincronia();
                // Nullable ToString yields an empty string when there is no date, so the "last
                // verification" text then shows no date.
                FormataLabels(configuracao.EstadoSincronizacaoBancoEtiqueta, configuracao.DataUltimoPedidoVerificacaoEtiquetasCloud);

                // The list is reloaded only on the tick where the state first becomes Nenhum, not
                // on every tick in that state. The version is then shown as up to date without
                // re-checking dates.
                if (_ultimaAtualizacaoEstadoSincronizacao != configuracao.EstadoSincronizacaoBancoEtiqueta && configuracao.EstadoSincronizacaoBancoEtiqueta == EnumPedidoAtualizarBcoEtq.Nenhum)
                {
                    ApresentaEtiquetasPossiveis();
                    PreencheVersaoBancoEtiquetas(true);
                }

                _ultimaAtualizacaoEstadoSincronizacao = configuracao.EstadoSincronizacaoBancoEtiqueta;

            }


        }

        private bool DefineCorLabelVersaoBancoEtiquetas()
        {
            bool atualizado = true;
            using (var confSistemaNeg = new ConfiguracaoSistemaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                confSistemaNeg.CarregaConfiguracaoAtual();

                // With no cloud modification date the colour is left unchanged and the method
                // still returns true.
                if (confSistemaNeg.DataUltimaModificacaoEtiquetasCloud.HasValue)
                {
                    // A lifted > on nullable DateTime is false when either side is null, so a
                    // missing request date needs its own check. Red means the cloud labels changed
                    // after the last sync request, or a request was never made.
                    if (confSistemaNeg.DataUltimaModificacaoEtiquetasCloud > confSistemaNeg.DataHoraPedidoSincronizacaoEtiqueta
                        || confSistemaNeg.DataHoraPedidoSincronizacaoEtiqueta == null)
                    {
                        lbVersaoBancoEtiqueta.ForeColor = System.Drawing.Color.Red;
                        atualizado = false;
                    }
                    else
                    {
                        lbVersaoBancoEtiqueta.ForeColor = System.Drawing.Color.Green;
                    }
                }

                FormataLabels(confSistemaNeg.EstadoSincronizacaoBancoEtiqueta, confSistemaNeg.DataUltimoPedidoVerificacaoEtiquetasCloud);
            }
            return atualizado;
        }

        private void PreencheVersaoBancoEtiquetas(bool atualizado)
        {
            using (var numBcoEtqNeg = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                var numBcoEtq = numBcoEtqNeg.ObtemVersaoAtualBanco();
                // The flag comes from DefineCorLabelVersaoBancoEtiquetas, or is true after a sync
                // finishes.
                if (atualizado)
                {
                    lbVersaoBancoEtiqueta.ForeColor = System.Drawing.Color.Green;
                    lbVersaoBancoEtiqueta.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28118, "Versão atual banco de etiquetas: {0} (atualizado)XX"), numBcoEtq.Versao);
                }
                else
                {
                    lbVersaoBancoEtiqueta.ForeColor = System.Drawing.Color.Red;
                    lbVersaoBancoEtiqueta.Text = string.Format(TraducaoAlnolor.TraduzTagCache(28119, "Versão atual banco de etiquetas: {0} (desatualizado)XX"), numBcoEtq.Versao);
                }
            }
        }

        private void lbDataUltimaSincronia_Click(object sender, EventArgs e)
        {
            using (frConsultaHistoricoSincronia frConHistórico = new frConsultaHistoricoSincronia())
                frConHistórico.ShowDialog();
        }

        //Labels avisando quantas etiquetas pedidas para atualizar foram atualizadas.
        private void AtualizaBarraProgresso()
        {
            using (var confSistemaNeg = new ConfiguracaoSistemaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                confSistemaNeg.CarregaConfiguracaoAtual();

                // Only the counts read from the configuration drive the bar. No other state is
                // kept between calls.
                if (confSistemaNeg.QntdeEtiquetasParaAtualizar != 0)
                {
                    // With nothing updated yet the bar runs as a marquee, since there is no
                    // progress to show.
                    if (confSistemaNeg.QntdeEtiquetasAtualizadas == 0)
                    {
                        pgbContadorEtiquetas.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        pgbContadorEtiquetas.Style = ProgressBarStyle.Blocks;
                    }
                    // Maximum is set before Value, because Value must lie between Minimum and
                    // Maximum or the setter throws. Example: 40 to update with 10 done gives
                    // Blocks style, a quarter-filled bar and "10/40".
                    pgbContadorEtiquetas.Maximum = confSistemaNeg.QntdeEtiquetasParaAtualizar;
                    pgbContadorEtiquetas.Value = confSistemaNeg.QntdeEtiquetasAtualizadas;
                    lbEtqsAtualizadas.Text = confSistemaNeg.QntdeEtiquetasAtualizadas.ToString() + "/" + confSistemaNeg.QntdeEtiquetasParaAtualizar.ToString();
                }
                else
                {
                    if (confSistemaNeg.QntdeEtiquetasAtualizadas == 0)
                    {
                        pgbContadorEtiquetas.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        pgbContadorEtiquetas.Style = ProgressBarStyle.Blocks;
                    }
                }
            }
        }
        #endregion
    }
}
