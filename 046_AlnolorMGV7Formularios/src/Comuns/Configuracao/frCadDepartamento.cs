/*
 * Edits department records (a code of at most two digits, a description and an audit-mode flag)
 * through the navigator control inherited from frManutencao. That navigator is bound to
 * FDepartamentoNegocio and drives the flow through events. The business object raises
 * OnCadastroVazio and OnDadoAtualizado to clear or fill the fields. The navigator raises
 * AntesDeSalvar to copy the fields back into the business object, and AposSalvar and AposExcluir
 * to write process logs. The audit checkbox is shown only when the current security policy turns
 * on audit mode per department.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;

using Alnolor.MGV7.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulário de cadastro de departamento
    /// </summary>
    public class frCadDepartamento : frManutencao
    {
        private ValidacaoTextBox txtDescricao;
        private Label lbDescricao;
        private Label lbCodigo;
        private ValidacaoTextBox txtDataAlteracao;
        private Label lbDataAlteracao;
        /// <summary>
        /// Business object behind the form. InitializeComponent makes it navGeral.Cadastro, so
        /// navigation, counting and saving all go through this one instance.
        /// </summary>
        private DepartamentoNegocio FDepartamentoNegocio;
        private ValidacaoTextBox txtCodigo;
        private CheckBox chkModoAuditoria;
        private IContainer FComponents = null;

        /// <summary>
        /// Construtor do formulário
        /// </summary>
        public frCadDepartamento()
        {
            try
            {
                // Runs first because every control field is null until it runs. The lines after it
                // replace the designer's Inteiros preset and empty pattern on txtCodigo.
                InitializeComponent();

                InteirosProvedorValidacao vp = new InteirosProvedorValidacao();
                txtCodigo.Preset = PresetProvedorValidacaoEnum.Customizado;
                txtCodigo.Obrigatorio = true;
                // Accepts an optional leading zero followed by a non-zero digit and more digits,
                // so "05" and "12" pass while "0" and "00" fail. The designer's MaxLength of 2
                // caps the length.
                txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
                txtCodigo.ProvedorValidacao = vp;

                txtDescricao.TagErro = Convert.ToInt32("20007");

                // The policy is read once, at construction, for the store or head-office code.
                // Later policy changes do not affect an open form.
                using (PoliticaSegurancaNegocio pn = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    PoliticaSegurancaTO politicaSegurancaTO = pn.CarregaPoliticaSegurancaAtual();
                    // This visibility is read again in NavGeral_AntesDeSalvar, so it also decides
                    // whether a checked box is saved as true.
                    chkModoAuditoria.Visible = politicaSegurancaTO.AtivaModoAuditoriaPorDepartamento;
                }
            }
            catch (Exception ex)
            {
                // Every handler in this form follows the same pattern: log with the class and
                // method name and the current user, then hand the exception to TrataException.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento que limpa os campos do cadastro
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void departamentoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // With no record loaded, the date field shows the current moment in the same
                // "dd/MM/yyyy - HH:mm" format that OnDadoAtualizado uses for stored dates.
                txtDataAlteracao.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
                txtCmpPesquisa.Text = string.Empty;
                txtCodigo.Text = string.Empty;
                txtDescricao.Text = string.Empty;
                chkModoAuditoria.Checked = false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento que carrega dados após uma atualização do registro
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void departamentoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Raised by the business object after it moves to or reloads a record. The form's
                // fields are overwritten from its current properties.
                txtCodigo.Text = FDepartamentoNegocio.Codigo;
                txtDescricao.Text = FDepartamentoNegocio.Descricao;
                txtDataAlteracao.Text = FDepartamentoNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                chkModoAuditoria.Checked = FDepartamentoNegocio.AtivaModoAuditoria;

                // The count is refreshed here because navigation and saving can change the number
                // of rows.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento que atualiza os dados do registro antes de salvar
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before validation. If it is lost, the save is
                // cancelled through CancelaProximaAcao and the connection error is shown, so no
                // field is copied.
                if (
                    !(navGeral.Cadastro as Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio).ValidaConexao(
                        true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // ValidaDados failing cancels the pending save after message 998 is shown. The
                // business object keeps its previous values.
                if (!ValidaDados())
                {
                    MostraMensagem(998);
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    FDepartamentoNegocio.Codigo = txtCodigo.Text;
                    FDepartamentoNegocio.Descricao = txtDescricao.Text;
                    // A checked box that is hidden because the policy disables audit mode is still
                    // saved as false.
                    FDepartamentoNegocio.AtivaModoAuditoria = chkModoAuditoria.Checked && chkModoAuditoria.Visible;
                }
            }
            catch (Exception ex)
            {
                // Cancels first, so a failure while copying fields never lets the save continue
                // with a half-updated object.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Efetua o log de operações no MG
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // An empty code skips both the normalization and the log entry.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // Round-trips through int to drop a leading zero, so "05" becomes 5 and is
                    // displayed as "5". Text that is not numeric throws and ends in the catch.
                    int codigo = Convert.ToInt32(txtCodigo.Text);
                    // ControleNavegacao is cleared around the write and restored to navGeral
                    // afterwards, so the rewrite happens while the box is not linked to the
                    // navigator.
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = codigo.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                    LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).
                        GeraLogProcesso10SemBalanca(EventosLogEnumP10.Atualizacao_de_Setor, RetornoMsgLogEnum.Nenhum,
                                                    LogAlnolorMessageSituacaoEnum.Nenhum);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento de erro de cadastro
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void departamentoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Evento de erro de conexão
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void departamentoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Quantidade de elementos na consulta do grid
        /// </summary>
        /// <returns>retorna a quantidade de registros do grid</returns>
        public override int ObtemQuantidadeRegistros()
        {
            // navGeral.Cadastro is FDepartamentoNegocio, so this count comes from the department
            // business object.
            Alnolor.MGV7.Comuns.InterfaceNegocio.INegocio negocio = (Alnolor.MGV7.Comuns.InterfaceNegocio.INegocio)navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        /// <summary>
        /// Cria a tela de pesquisa avançada
        /// </summary>
        /// <returns>formulário de pesquisa avançada</returns>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada form = null;
            try
            {
                // Search columns and filters come from the "XMLDepartamento.xml" description. A
                // separate DepartamentoNegocio for the logged store serves the search, so
                // searching does not move the form's own record.
                LeitorXmlPesquisaAvancada xmlPesqAvancada = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO pesquisaAvancadaVO = xmlPesqAvancada.ObtemPesquisaAvancada("XMLDepartamento.xml");
                DepartamentoNegocio negocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                form = new frPesquisaAvancada(pesquisaAvancadaVO);
                form.ObjetoNegocio = negocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            // Returns null when loading the description or building the form throws.
            return form;
        }

        /// <summary>
        /// Evento de load do formulário
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void frCadDepartamento_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no logged store or configuration to read.
            if (!DesignMode)
            {
                // Calls the overload that takes a data type and a flag, not the parameterless
                // method below.
                ConfiguraBotoes(TipoDadoEnum.AIC_DEPARTAMENTO, true);
            }
        }

        /// <summary>
        /// Configura Botoes
        /// </summary>
        private void ConfiguraBotoes()
        {
            try
            {
                ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                negocio.CarregaConfiguracaoAtual();
                // Only when the application configuration does not allow manual entry for
                // departments are the include, save and delete buttons turned off. A new
                // EstadoBotoesNavegacao is assigned and then EstadoNavegacao applies it.
                if (!negocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_DEPARTAMENTO])
                {
                    EstadoBotoesNavegacao estadoBotoes = new EstadoBotoesNavegacao();
                    navGeral.ConfigBotoesNavegacao = estadoBotoes;
                    navGeral.ConfigBotoesNavegacao.botaoInclusao = false;
                    navGeral.ConfigBotoesNavegacao.botaoSalvar = false;
                    navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
                    navGeral.EstadoNavegacao();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, GetType().ToString(),
                                  System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Efetua o log de operações no MG
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argumentos do evento</param>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Runs after every deletion the navigator reports, with no check on the code field.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).
                GeraLogProcesso10SemBalanca
                (EventosLogEnumP10.Exclusao_de_Setor, RetornoMsgLogEnum.Nenhum, LogAlnolorMessageSituacaoEnum.Nenhum);
        }

        /// <summary>
        /// Wired to Click in InitializeComponent. User clicks put the navigator into insert/edit
        /// state, while code that sets Checked does not.
        /// </summary>
        private void chkModoAuditoria_CheckedChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        /// <param name="disposing">indica se os recursos gerenciados devem ser liberados</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true and FComponents has been
            // assigned. The base class is always called.
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds FDepartamentoNegocio to navGeral with txtCodigo as the controlled edit, and sets
        /// the table, key, order and events of the business object. Some designer values are
        /// replaced later by the constructor: txtCodigo's preset, pattern and validator, and
        /// txtDescricao's TagErro.
        /// </summary>
        private void InitializeComponent()
        {
            txtDescricao = new ValidacaoTextBox();
            lbDescricao = new Label();
            lbCodigo = new Label();
            txtDataAlteracao = new ValidacaoTextBox();
            lbDataAlteracao = new Label();
            FDepartamentoNegocio = new DepartamentoNegocio();
            txtCodigo = new ValidacaoTextBox();
            chkModoAuditoria = new CheckBox();
            pConsulta.SuspendLayout();
            pOrganizaBotoes.SuspendLayout();
            pTraducao.SuspendLayout();
            pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            navGeral.Cadastro = FDepartamentoNegocio;
            navGeral.EditControlado = txtCodigo;
            navGeral.Formulario = this;
            navGeral.Location = new Point(438, 0);
            navGeral.Size = new Size(90, 221);
            navGeral.TabIndex = 4;
            navGeral.AntesDeSalvar += new EventHandler(NavGeral_AntesDeSalvar);
            navGeral.AposExcluir += new EventHandler(navGeral_AposExcluir);
            navGeral.AposSalvar += new EventHandler(navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            pConsulta.Size = new Size(528, 49);
            // 
            // pOrganizaBotoes
            // 
            pOrganizaBotoes.Location = new Point(174, 0);
            // 
            // pTraducao
            // 
            pTraducao.Controls.Add(chkModoAuditoria);
            pTraducao.Controls.Add(txtCodigo);
            pTraducao.Controls.Add(txtDescricao);
            pTraducao.Size = new Size(438, 221);
            // 
            // pPrincipal
            // 
            pPrincipal.Size = new Size(528, 251);
            // 
            // pContador
            // 
            pContador.Location = new Point(0, 221);
            pContador.Size = new Size(528, 30);
            // 
            // txtCmpPesquisa
            // 
            txtCmpPesquisa.MaxLength = 2;
            txtCmpPesquisa.Preset = PresetProvedorValidacaoEnum.Inteiros;
            txtCmpPesquisa.ShortcutsEnabled = false;
            txtCmpPesquisa.Size = new Size(140, 20);
            txtCmpPesquisa.TabIndex = 9999;
            // 
            // txtDescricao
            // 
            txtDescricao.ControleNavegacao = navGeral;
            txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            txtDescricao.Location = new Point(15, 92);
            txtDescricao.MaxLength = 50;
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Obrigatorio = true;
            txtDescricao.Preset = PresetProvedorValidacaoEnum.Customizado;
            txtDescricao.ProvedorValidacao = null;
            txtDescricao.Size = new Size(397, 20);
            txtDescricao.TabIndex = 3;
            txtDescricao.TagErro = 0;
            txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            lbDescricao.AutoSize = true;
            lbDescricao.Location = new Point(12, 125);
            lbDescricao.Name = "lbDescricao";
            lbDescricao.Size = new Size(69, 13);
            lbDescricao.TabIndex = 10023;
            lbDescricao.Tag = "2003";
            lbDescricao.Text = "DescriçãoXX";
            // 
            // lbCodigo
            // 
            lbCodigo.AutoSize = true;
            lbCodigo.Location = new Point(12, 72);
            lbCodigo.Name = "lbCodigo";
            lbCodigo.Size = new Size(54, 13);
            lbCodigo.TabIndex = 10021;
            lbCodigo.Tag = "2001";
            lbCodigo.Text = "CódigoXX";
            // 
            // txtDataAlteracao
            // 
            txtDataAlteracao.CausesValidation = false;
            txtDataAlteracao.ControleNavegacao = navGeral;
            txtDataAlteracao.Enabled = false;
            txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            txtDataAlteracao.ForeColor = SystemColors.WindowText;
            txtDataAlteracao.Location = new Point(146, 90);
            txtDataAlteracao.MaxLength = 0;
            txtDataAlteracao.Name = "txtDataAlteracao";
            txtDataAlteracao.Obrigatorio = false;
            txtDataAlteracao.Preset = PresetProvedorValidacaoEnum.Data;
            txtDataAlteracao.ProvedorValidacao = null;
            txtDataAlteracao.ReadOnly = true;
            txtDataAlteracao.Size = new Size(116, 20);
            txtDataAlteracao.TabIndex = 2;
            txtDataAlteracao.TabStop = false;
            txtDataAlteracao.TagErro = 0;
            txtDataAlteracao.Text = "27/03/2008 - 15:45";
            txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            lbDataAlteracao.AutoSize = true;
            lbDataAlteracao.Location = new Point(144, 72);
            lbDataAlteracao.Name = "lbDataAlteracao";
            lbDataAlteracao.Size = new Size(106, 13);
            lbDataAlteracao.TabIndex = 10026;
            lbDataAlteracao.Tag = "2002";
            lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // FDepartamentoNegocio
            // 
            FDepartamentoNegocio.AtivaModoAuditoria = false;
            FDepartamentoNegocio.CamposCadastro = "*";
            FDepartamentoNegocio.CamposListaRegistro = "*";
            FDepartamentoNegocio.Chave = "DPT_CODIGO";
            FDepartamentoNegocio.Codigo = "";
            FDepartamentoNegocio.Conexao = null;
            FDepartamentoNegocio.ControleTransacionalViaSQLTransaction = true;
            FDepartamentoNegocio.Data = new DateTime(2008, 4, 30, 11, 27, 27, 305);
            FDepartamentoNegocio.Descricao = "";
            FDepartamentoNegocio.Filtro = null;
            FDepartamentoNegocio.IndiceAtual = "";
            FDepartamentoNegocio.LogErro = null;
            FDepartamentoNegocio.MensagemErroCadastro = null;
            FDepartamentoNegocio.NomeCampoSequencial = null;
            FDepartamentoNegocio.NovoRegistro = false;
            FDepartamentoNegocio.Ordem = "DPT_CODIGO";
            FDepartamentoNegocio.RealizaAuditoria = false;
            FDepartamentoNegocio.SalvarEmLote = false;
            FDepartamentoNegocio.StringConexao = null;
            FDepartamentoNegocio.Tabela = "tbDepartamento";
            FDepartamentoNegocio.TabelaModoSupervisao = "";
            FDepartamentoNegocio.TabelaRegistrosEmLote = null;
            FDepartamentoNegocio.TrabalharDesconectado = true;
            FDepartamentoNegocio.Transaction = null;
            FDepartamentoNegocio.UltimaExcecao = null;
            FDepartamentoNegocio.UtilizaSP = false;
            FDepartamentoNegocio.ValorCampoSequencial = 0;
            FDepartamentoNegocio.OnCadastroVazio += new EventHandler(departamentoNegocio_OnCadastroVazio);
            FDepartamentoNegocio.OnDadoAtualizado += new EventHandler(departamentoNegocio_OnDadoAtualizado);
            FDepartamentoNegocio.OnErroCadastro += new EventHandler(departamentoNegocio_OnErroCadastro);
            FDepartamentoNegocio.OnErroConexao += new EventHandler(departamentoNegocio_OnErroConexao);
            // 
            // txtCodigo
            // 
            txtCodigo.ControleNavegacao = navGeral;
            txtCodigo.Enabled = false;
            txtCodigo.ExpressaoRegular = "";
            txtCodigo.Location = new Point(15, 41);
            txtCodigo.MaxLength = 2;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Obrigatorio = true;
            txtCodigo.Preset = PresetProvedorValidacaoEnum.Inteiros;
            txtCodigo.ProvedorValidacao = null;
            txtCodigo.ShortcutsEnabled = false;
            txtCodigo.Size = new Size(73, 20);
            txtCodigo.TabIndex = 1;
            txtCodigo.TagErro = 2500;
            txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // chkModoAuditoria
            // 
            chkModoAuditoria.AutoSize = true;
            chkModoAuditoria.Location = new Point(15, 129);
            chkModoAuditoria.Name = "chkModoAuditoria";
            chkModoAuditoria.Size = new Size(138, 17);
            chkModoAuditoria.TabIndex = 4;
            chkModoAuditoria.Tag = "116832";
            chkModoAuditoria.Text = "Ativa Modo AuditoriaXX";
            chkModoAuditoria.UseVisualStyleBackColor = true;
            chkModoAuditoria.Click += new EventHandler(chkModoAuditoria_CheckedChanged);
            // 
            // frCadDepartamento
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(528, 300);
            ContaRegistros = true;
            this.Controls.Add(txtDataAlteracao);
            this.Controls.Add(lbDataAlteracao);
            this.Controls.Add(lbDescricao);
            this.Controls.Add(lbCodigo);
            this.Name = "frCadDepartamento";
            this.Tag = "2000";
            this.Text = "Cadastro de DepartamentoXX";
            Load += new EventHandler(frCadDepartamento_Load);
            this.Controls.SetChildIndex(pConsulta, 0);
            this.Controls.SetChildIndex(pPrincipal, 0);
            this.Controls.SetChildIndex(lbCodigo, 0);
            this.Controls.SetChildIndex(lbDescricao, 0);
            this.Controls.SetChildIndex(lbDataAlteracao, 0);
            this.Controls.SetChildIndex(txtDataAlteracao, 0);
            pConsulta.ResumeLayout(false);
            pConsulta.PerformLayout();
            pOrganizaBotoes.ResumeLayout(false);
            pTraducao.ResumeLayout(false);
            pTraducao.PerformLayout();
            pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
