namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Negocio;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Formularios.Base;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Formularios.Controles.Utils;
    using Alnolor.MGV7.Formularios.Controles.VOs;

    /// <summary>
    /// Classe de formulario para Cadastro da Informaçăo Extra.
    /// </summary>
    public partial class frCadInformacaoExtra : frManutencao
    {
        /// <summary>
        /// Construtor do formulário Cadastro da Informaçăo Extra.
        /// </summary>
        public frCadInformacaoExtra()
        {
            try
            {
                this.InitializeComponent();
                // The error tag is set here, after InitializeComponent, because the designer sets
                // TagErro to 0 and would otherwise overwrite it.
                this.txtInformacaoExtra.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Preenche tela.
        /// </summary>
        private void PreencheTela()
        {
            this.txtCodigo.Text = this.FInformacaoExtraNegocio.Codigo;
            this.txtObservacao.Text = this.FInformacaoExtraNegocio.Observacao.ToString();
            // The stored text holds no line breaks, so it is cut back into lines of 56 characters,
            // NumeroLinhas of them, joined with "\r\n" so the multiline box shows them. For
            // example, 112 stored characters with NumeroLinhas 2 show as two lines of 56.
            this.txtInformacaoExtra.Text = Formatacao.InsereQuebraDeLinha(this.FInformacaoExtraNegocio.InformacaoExtra, 56, this.FInformacaoExtraNegocio.NumeroLinhas, "\r\n");
            this.txtNumeroLinhas.Text = this.FInformacaoExtraNegocio.NumeroLinhas.ToString();
            this.txtData.Text = this.FInformacaoExtraNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
        }

        /// <summary>
        /// Metodo invocado apos a consulta do registro apresentar nulo.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que executou esse evento.</param>
        /// <param name="e">Parametros do Evento.</param>
        private void informacaoExtraNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = string.Empty;
                txtObservacao.Text = string.Empty;
                txtInformacaoExtra.Text = string.Empty;
                txtNumeroLinhas.Text = string.Empty;
                // On an empty result the date shows the current time as a placeholder. The stored
                // value is set only at save time.
                txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
                // The alignment buttons stay off until a new record is started.
                // NavGeral_AposIncluir turns them on again.
                this.btnTextoCentralizado.Enabled = false;
                this.btnTextoEsquerda.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Metodo invocado após uma consulta bem sucedida.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que executou este evento.</param>
        /// <param name="e">Parametros do Evento.</param>
        private void informacaoExtraNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                this.PreencheTela();
                this.AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Metodo invocado quando ocorreu erro no Cadastro.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que executou este evento.</param>
        /// <param name="e">Parametros do Evento.</param>
        private void informacaoExtraNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            this.MostraErroCadastro();
        }

        /// <summary>
        /// Metodo invocado quando ocorreu erro na conexao com a base.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que executou este evento.</param>
        /// <param name="e">Parametros do Evento.</param>
        private void informacaoExtraNegocio_OnErroConexao(object sender, EventArgs e)
        {
            this.ErroConexao();
        }

        /// <summary>
        /// Método invocado pelo evento antes do salvar do objeto de navegação.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que executou este evento.</param>
        /// <param name="e">Parametros do Evento.</param>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before validation, so that with no database the save
                // is cancelled and only the connection error is shown.
                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    // Setting CancelaProximaAcao stops the navigator from going on with the save
                    // after this handler returns.
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }

                // Nenhum validador está atuando, então serăo feitas validações manuais (as que năo puderam ficar no provedor de validaçăo).
                if (!this.ValidaDados())
                {
                    // If validation fails, nothing is copied into the business object, so the
                    // record in memory keeps its earlier values.
                    this.MostraMensagem(Convert.ToInt32("998"));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    this.FInformacaoExtraNegocio.Codigo = this.txtCodigo.Text;
                    this.FInformacaoExtraNegocio.Observacao = Convert.ToString(this.txtObservacao.Text);
                    // Each line is padded with spaces on the right to 56 characters before it is
                    // stored, so the saved text has fixed-width lines that PreencheTela can later
                    // split again by length.
                    this.FInformacaoExtraNegocio.InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(this.txtInformacaoExtra.Text, 56, "\r\n");
                    this.FInformacaoExtraNegocio.NumeroLinhas = Convert.ToInt32(this.txtNumeroLinhas.Text);
                    // The change date is taken when the save is confirmed, not when the record is
                    // loaded, so the stored date marks the last save.
                    this.FInformacaoExtraNegocio.Data = DateTime.Now;
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation errors are passed to TrataException without being logged. Any other
                // exception is logged first. In both cases the save is cancelled.
                this.navGeral.CancelaProximaAcao = true;
                this.TrataException(ex);
            }
            catch (Exception ex)
            {
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Metodo que chama o método ContaRegistros do Cadastro para obter a quantidade de registros.
        /// </summary>
        /// <returns>Retorna a quantidade de registros.</returns>
        public override int ObtemQuantidadeRegistros()
        {
            // The navigator's Cadastro is FInformacaoExtraNegocio, which is set in the designer,
            // so the count is taken from the table tbInfExtra.
            INegocio negocio = (INegocio)this.navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        /// <summary>
        /// Método envocado ao acionar o botao apos ser ignorado o cadastro.
        /// </summary>
        /// <param name="sender">Instância do objeto que causou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                this.AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Delegate invocado quando btnTextoEsquerda click.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que lançou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void btnTextoEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // Aligning empty text has nothing to do, so the form is not put into edit state
                // and the field stays untouched.
                if (!string.IsNullOrEmpty(this.txtInformacaoExtra.Text))
                {
                    // The form is put into edit state first, so that the new alignment counts as a
                    // pending change that can be saved or ignored.
                    this.navGeral.EstadoInsercaoEdicao();

                    // Alinhar o texto.
                    this.FAlinhamentoTexto = TipoAlinhamentoEnum.ESQUERDA;
                    this.AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Delegate invocado quando btnTextoCentralizado click.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que lançou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void btnTextoCentralizado_Click(object sender, EventArgs e)
        {
            try
            {
                // The same rule applies to centring: with empty text the form does not enter edit
                // state.
                if (!string.IsNullOrEmpty(this.txtInformacaoExtra.Text))
                {
                    this.navGeral.EstadoInsercaoEdicao();

                    // Alinhar o texto.
                    this.FAlinhamentoTexto = TipoAlinhamentoEnum.CENTRO;
                    this.AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Delegate invocado quando o valor de informaçăo extra é alterado.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que lançou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void txtInformacaoExtra_TextChanged(object sender, EventArgs e)
        {
            if (this.txtInformacaoExtra.Lines.Length > 0)
            {
                // The line count follows the text box line by line, so NumeroLinhas always matches
                // what AlinhaTexto and PreencheEspacoBrancoDireitaLinha work on.
                this.txtNumeroLinhas.Text = this.txtInformacaoExtra.Lines.Length.ToString();
            }
            else
            {
                // An empty box still counts as one line, so txtNumeroLinhas is never left blank
                // and Convert.ToInt32 in navGeral_AntesDeSalvar has a number to read.
                this.txtNumeroLinhas.Text = 1.ToString();
            }
        }

        /// <summary>
        /// Metodo para alinhar o texto.
        /// </summary>
        private void AlinhaTexto()
        {
            // The line width comes from the validation provider, which is set to 56, the same
            // width used when loading and saving. If the provider width is changed, these widths
            // must be changed with it.
            this.txtInformacaoExtra.Text =
                Formatacao.AlinharTexto(txtInformacaoExtra.Text, this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha, this.FAlinhamentoTexto, "\r\n");
        }

        /// <summary>
        /// Evento de carga do formulario.
        /// </summary>
        /// <param name="sender">Referęncia do Objeto que lançou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void frCadInformacaoExtra_Load(object sender, EventArgs e)
        {
            // ConfiguraBotoes is skipped in the designer, where no logged-in store or database is
            // available.
            if (!this.DesignMode)
            {
                try
                {
                    this.ConfiguraBotoes(TipoDadoEnum.AIC_INFO_EXTRA, true);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    this.TrataException(ex);
                }
            }
        }

        /// <summary>
        /// Cria o formulário de pesquisa avançada. Deve ser implementado pois năo é genérico.
        /// </summary>
        /// <returns>Objeto de formulário de pesquisa avançada.</returns>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada frPesquisaAvancada = null;

            try
            {
                // The search fields are read from "XMLInformacaoExtra.xml". A new business object
                // for the logged-in store is used, so searching does not move the record the form
                // is showing.
                LeitorXmlPesquisaAvancada Xml = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO PAVO = Xml.ObtemPesquisaAvancada("XMLInformacaoExtra.xml");
                InformacaoExtraNegocio LRNegocio = new InformacaoExtraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                frPesquisaAvancada = new frPesquisaAvancada(PAVO);

                // Atribui negócio ŕ tela.
                frPesquisaAvancada.ObjetoNegocio = LRNegocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }

            // This returns null when building the search form fails. The exception has already
            // been logged and shown to the user.
            return frPesquisaAvancada;
        }

        /// <summary>
        /// Método invocado após incluir.
        /// </summary>
        /// <param name="sender">Instância do objeto que causou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                this.btnTextoCentralizado.Enabled = true;
                this.btnTextoEsquerda.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Método inovado após o Salvar.
        /// </summary>
        /// <param name="sender">Instância do objeto que causou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtCodigo.Text))
                {
                    // Parsing and printing the code again drops any leading zero allowed by the
                    // "0?[1-9][0-9]*" pattern, so "05" is shown as "5".
                    int Codigo = Convert.ToInt32(this.txtCodigo.Text);

                    // Retira o ControleDeNavegacao para năo causar efeito colateral no formato do campo Código.
                    this.txtCodigo.ControleNavegacao = null;
                    this.txtCodigo.Text = Codigo.ToString();

                    // Seta o ControleDeNavegacao para que o campo funcione normalmente.
                    this.txtCodigo.ControleNavegacao = this.navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.COMUNS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Evento invocado apos alterar.
        /// </summary>
        /// <param name="sender">Instância do objeto que causou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void FInformacaoExtraNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // This log entry is sent from the business object's onAposAlterar event, so it is
            // written only when a change is actually stored.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.OPERACAO_INFORMACOES_EXTRAS_ALTERADA, RetornoMsgLogEnum.SUCESSO, LogAlnolorMessageSituacaoEnum.ALTERADA);
        }

        /// <summary>
        /// Evento invocado apos excluir.
        /// </summary>
        /// <param name="sender">Instância do objeto que causou o evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // A deletion is logged with the EXCLUIDA event and the ALTERADA situation, the same
            // situation as an edit.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.OPERACAO_INFORMACOES_EXTRAS_EXCLUIDA, RetornoMsgLogEnum.SUCESSO, LogAlnolorMessageSituacaoEnum.ALTERADA);
        }
    }
}
