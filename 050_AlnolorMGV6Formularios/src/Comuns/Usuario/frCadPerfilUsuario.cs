/*
 * A profile maintenance form on top of frManutencaoCad. When the base form raises
 * OnPreencheDadosFormulario, it copies FPerfilUsuarioNegocio's current PerfilUsuarioTO into the
 * text boxes and loads two checklists: access types, and stores when in central mode. It also sets
 * the navigation buttons, and locks the profile "ADM01" against deletion and most edits. Before a
 * save, navGeral_AntesDeSalvar checks the connection, the code's uniqueness for new records and
 * the required fields. It then writes the fields and checked items back into the same business
 * object; setting navGeral.CancelaProximaAcao is how every failed step stops the save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Constantes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Componentes;

namespace Alnolor.MGV6.Formularios.Comuns.Usuario
{
    public partial class frCadPerfilUsuario : frManutencaoCad
    {
        private Label lbData;
        private Label lbNome;
        private Label lbCodigo;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtCodigoPerfil;
        private ValidacaoTextBox txtNomePerfil;
        private ValidacaoTextBox txtDataAlteracao;
        /// <summary>
        /// Created in InitializeComponent and assigned to navGeral.Cadastro, so the navigation
        /// control and this form share one business object; its FPerfilUsuarioTO is the record both
        /// shown and saved.
        /// </summary>
        public PerfilUsuarioNegocio FPerfilUsuarioNegocio;
        private TabControl tcPerfil;
        private TabPage tpAcessos;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private CustomCheckedListBox ckAcessos;
        private TabPage tpAcessosLoja;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos2;
        private CustomCheckedListBox ckAcessosLojas;
        private System.Windows.Forms.Panel panelDadosCadastrais;
        private System.ComponentModel.IContainer components = null;

        public frCadPerfilUsuario()
        {
            // Must run first: it creates txtCodigoPerfil, which the following line disables.
            InitializeComponent();

            XmlPesquisaAvancada = "XmlPerfilUsuario.xml";
            txtCodigoPerfil.Enabled = false;
        }

        /// <summary>
        /// Evento chamado quando o cadastro é inicializado. A partir daqui vamos preencher os controles da tela.
        /// </summary>
        private void frCadPerfilUsuario_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            // Pegamos uma referência para o cadastro de perfil de usuario
            PerfilUsuarioTO cTO = FPerfilUsuarioNegocio.FPerfilUsuarioTO;

            // Preenche os campos de acordo com o registro que está sendo exibido
            txtNomePerfil.Text = cTO.Descricao;
            txtCodigoPerfil.Text = cTO.CodigoPerfil;
            // The format gives day/month/year, a dash, then 24-hour hours and minutes.
            txtDataAlteracao.Text = cTO.Data.ToString("dd/MM/yyyy - HH:mm");

            // Monta o checkList de acordo com os acessos do perfil
            AcessosPerfilNegocio apNegocio = new AcessosPerfilNegocio(InformacoesMGV.CodigoLojaOuMatriz());

            // Preenche o CekcList
            List<GenericTO> listaAcessosPerfil = apNegocio.SelecionaTipoAcessoPorPerfil(Metodos.TryConvert(FPerfilUsuarioNegocio.Codigo, 0));
            // The items are GenericTO objects: DescricaoTO is shown and Codigo is the value, which
            // the save later reads back from the checked items.
            ckAcessos.DataSource = listaAcessosPerfil;
            ckAcessos.DisplayMember = "DescricaoTO";
            ckAcessos.ValueMember = "Codigo";

            // Verifica quais acessos estão acessíveis
            for (int i = 0; i < ckAcessos.Items.Count; i++)
            {
                // The cast holds because the DataSource above is a list of GenericTO.
                GenericTO genericTO = (GenericTO)ckAcessos.Items[i];
                if (genericTO.Acesso)
                    ckAcessos.SetItemChecked(i, true);
                else
                    ckAcessos.SetItemChecked(i, false);
            }

            PreencheAcessosLojasCentral();

            // The loops above can raise ItemCheck, whose handlers call EstadoInsercaoEdicao; this
            // refresh comes after both lists are filled.
            navGeral.EstadoNavegacao();

            // ADM01 gets fresh button settings with delete turned off. ModoReadOnly is only set in
            // the other branch.
            if (txtCodigoPerfil.Text.Equals("ADM01"))
            {
                EstadoBotoesNavegacao estadoReins = new EstadoBotoesNavegacao();
                navGeral.ConfigBotoesNavegacao = estadoReins;

                navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
                navGeral.EstadoNavegacao();
            }
            else
            {
                EstadoBotoesNavegacao bt = new EstadoBotoesNavegacao();
                navGeral.ConfigBotoesNavegacao = bt;
                navGeral.ModoReadOnly = false;
                navGeral.EstadoNavegacao();
            }

            // The comparison is exact and case-sensitive. The store checklist is not disabled for
            // ADM01, only the access list, the name and its mark-all control.
            ckAcessos.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
            txtNomePerfil.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
            ucMarcaDesmarcaTodos1.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
        }

        /// <summary>
        /// Preenche o CheckList de Lojas que o perfil do usuário tem acesso
        /// </summary>
        private void PreencheAcessosLojasCentral()
        {
            // Outside central mode the store list is never filled, so its CheckedItems stay empty
            // and the save passes an empty store list.
            if (InformacoesMGV.ModoCentral)
            {
                AcessosPerfilLojaNegocio apNegocio = new AcessosPerfilLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                // Preenche o CehckList
                List<AcessosPerfilLojaTO> listaAcessosLojaPerfil = apNegocio.SelecionaAcessoLojaPorPerfil(Metodos.TryConvert(FPerfilUsuarioNegocio.Codigo, 0));
                ckAcessosLojas.DataSource = listaAcessosLojaPerfil;
                ckAcessosLojas.DisplayMember = "DescricaoTO";
                ckAcessosLojas.ValueMember = "Codigo";

                // Verifica quais acessos estão acessíveis
                for (int i = 0; i < listaAcessosLojaPerfil.Count; i++)
                {
                    // Indexing the list by position works because the list is the DataSource, so
                    // item i of the checklist is element i of the list.
                    ckAcessosLojas.SetItemChecked(i, listaAcessosLojaPerfil[i].Associado);
                }
            }
            else
            {
                tcPerfil.TabPages.Remove(tpAcessosLoja);  
            }
            
        }

        /// <summary>
        /// Verifica se o perfil já está cadastrado antes de salvar
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                ErrorProviderCad.Clear();

                // If the connection check fails, the save is cancelled before any lookup reaches
                // the database.
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // Se for um novo registro, verifica se o código do perfil já existe na base...
                if (navGeral.Cadastro.NovoRegistro)
                {
                    // A separate instance, disposed after the lookup, is used so the shared
                    // FPerfilUsuarioNegocio keeps its current record. A non-null result means the
                    // trimmed code is already taken.
                    using (PerfilUsuarioNegocio perfilUsuarioNegocio = new PerfilUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        if (perfilUsuarioNegocio.SelecionaPorCodigoPerfil(txtCodigoPerfil.Text.Trim()) != null)
                        {
                            // Exibe mensagem de código de perfil já utilizado
                            Mensagem.Erro(this, Convert.ToInt32("500"));
                            navGeral.CancelaProximaAcao = true;

                            return;
                        }
                    }
                }

                // ObrigatorioPreenchido is true when ValidaDados returns false, so it marks a
                // failed check, not a filled form.
                bool ObrigatorioPreenchido = !ValidaDados();

                if (ObrigatorioPreenchido)
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // This is the same TO object the form was filled from, so the edits go
                    // straight into the record navGeral will save.
                    PerfilUsuarioTO perfilTO = FPerfilUsuarioNegocio.FPerfilUsuarioTO;
                    perfilTO.CodigoPerfil = txtCodigoPerfil.Text.Trim();
                    perfilTO.Descricao = txtNomePerfil.Text.Trim();

                    // Passa por referencia a lista de acessos que devem apagados ou inseridos
                    List<AcessosPerfilTO> acessosTO = new List<AcessosPerfilTO>();
                    foreach (GenericTO genTO in ckAcessos.CheckedItems)
                    {
                        AcessosPerfilTO acessoTO = new AcessosPerfilTO();
                        // Every row gets the profile key from perfilTO.Codigo through TryConvert
                        // with fallback 0, and the access type from the checked item's Codigo.
                        acessoTO.SequenciaPerfil = Metodos.TryConvert(perfilTO.Codigo, 0);
                        acessoTO.SequenciaTipoAcesso = Convert.ToInt32(genTO.Codigo);
                        acessosTO.Add(acessoTO);
                    }

                    List<AcessosPerfilLojaTO> acessosLojaTO = new List<AcessosPerfilLojaTO>();
                    foreach (AcessosPerfilLojaTO genTO in ckAcessosLojas.CheckedItems)
                    {
                        // Store rows are passed as the same AcessosPerfilLojaTO objects bound to
                        // the checklist, not as copies.
                        acessosLojaTO.Add(genTO);
                    }

                    FPerfilUsuarioNegocio.FListaAcessosPerfilTO = acessosTO;
                    FPerfilUsuarioNegocio.FListaAcessosPerfilLojaTO = acessosLojaTO;
                }

            }
            catch (Exception exc)
            {
                // Loga o erro no banco.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_APLICACAO, exc,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);

                // Any exception in the checks or the collection is logged, then cancels the save
                // before it is shown to the user.
                navGeral.CancelaProximaAcao = true;
                TrataException(exc);
            }
        }

        private void ckAcessos_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // CheckOnClick is set, so a single click toggles an item and immediately puts
            // navigation into insert/edit state.
            navGeral.EstadoInsercaoEdicao();
        }

        private void ckAcessosLojas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Wires navGeral to FPerfilUsuarioNegocio, to the code box and to the save hook, and
        /// subscribes the fill handler. The business object works on tbPerfilUsuario keyed by
        /// PRF_SEQUENCIAL, while the search uses PRF_CODIGO with alphanumeric keys. The code box
        /// and the search box are both limited to 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            lbData = new Label();
            lbNome = new Label();
            lbCodigo = new Label();
            txtCodigoPerfil = new ValidacaoTextBox();
            txtDataAlteracao = new ValidacaoTextBox();
            txtNomePerfil = new ValidacaoTextBox();
            FPerfilUsuarioNegocio = new PerfilUsuarioNegocio();
            tpAcessosLoja = new TabPage();
            ucMarcaDesmarcaTodos2 = new ucMarcaDesmarcaTodos();
            ckAcessosLojas = new CustomCheckedListBox();
            tpAcessos = new TabPage();
            ucMarcaDesmarcaTodos1 = new ucMarcaDesmarcaTodos();
            ckAcessos = new CustomCheckedListBox();
            tcPerfil = new TabControl();
            panelDadosCadastrais = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(ErrorProviderCad)).BeginInit();
            pConsulta.SuspendLayout();
            pOrganizaBotoes.SuspendLayout();
            pTraducao.SuspendLayout();
            pPrincipal.SuspendLayout();
            tpAcessosLoja.SuspendLayout();
            tpAcessos.SuspendLayout();
            tcPerfil.SuspendLayout();
            panelDadosCadastrais.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            navGeral.Cadastro = FPerfilUsuarioNegocio;
            navGeral.EditControlado = this.txtCodigoPerfil;
            navGeral.Formulario = this;
            navGeral.Location = new System.Drawing.Point(637, 0);
            navGeral.Size = new System.Drawing.Size(90, 454);
            navGeral.AntesDeSalvar += new EventHandler(navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            pConsulta.Size = new System.Drawing.Size(727, 49);
            // 
            // pOrganizaBotoes
            // 
            pOrganizaBotoes.Location = new System.Drawing.Point(373, 0);
            // 
            // pTraducao
            // 
            pTraducao.Controls.Add(this.panelDadosCadastrais);
            pTraducao.Size = new System.Drawing.Size(637, 454);
            // 
            // pPrincipal
            // 
            pPrincipal.Size = new System.Drawing.Size(727, 484);
            // 
            // pContador
            // 
            pContador.Location = new System.Drawing.Point(0, 454);
            pContador.Size = new System.Drawing.Size(727, 30);
            // 
            // txtCmpPesquisa
            // 
            txtCmpPesquisa.MaxLength = 20;
            // 
            // lbData
            // 
            lbData.AutoSize = true;
            lbData.Location = new System.Drawing.Point(394, 6);
            lbData.Name = "lbData";
            lbData.Size = new System.Drawing.Size(79, 13);
            lbData.TabIndex = 51;
            lbData.Tag = "8005";
            lbData.Text = "Data/HoraXXX";
            // 
            // lbNome
            // 
            lbNome.AutoSize = true;
            lbNome.Location = new System.Drawing.Point(7, 48);
            lbNome.Name = "lbNome";
            lbNome.Size = new System.Drawing.Size(97, 13);
            lbNome.TabIndex = 50;
            lbNome.Tag = "115202";
            lbNome.Text = "Nome do PerfilXXX";
            // 
            // lbCodigo
            // 
            lbCodigo.AutoSize = true;
            lbCodigo.Location = new System.Drawing.Point(7, 6);
            lbCodigo.Name = "lbCodigo";
            lbCodigo.Size = new System.Drawing.Size(102, 13);
            lbCodigo.TabIndex = 49;
            lbCodigo.Tag = "115201";
            lbCodigo.Text = "Código do PerfilXXX";
            // 
            // txtCodigoPerfil
            // 
            txtCodigoPerfil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCodigoPerfil.ControleNavegacao = navGeral;
            txtCodigoPerfil.ExpressaoRegular = @"[^\s]+|^$";
            txtCodigoPerfil.Location = new System.Drawing.Point(10, 22);
            txtCodigoPerfil.MaxLength = 20;
            txtCodigoPerfil.Name = "txtCodigoPerfil";
            txtCodigoPerfil.Obrigatorio = true;
            txtCodigoPerfil.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtCodigoPerfil.ProvedorValidacao = null;
            txtCodigoPerfil.Size = new System.Drawing.Size(369, 20);
            txtCodigoPerfil.TabIndex = 0;
            txtCodigoPerfil.TagErro = 0;
            txtCodigoPerfil.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDataAlteracao
            // 
            txtDataAlteracao.CausesValidation = false;
            txtDataAlteracao.ControleNavegacao = navGeral;
            txtDataAlteracao.Enabled = false;
            txtDataAlteracao.ExpressaoRegular = @"^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDataAlteracao.Location = new System.Drawing.Point(397, 22);
            txtDataAlteracao.MaxLength = 0;
            txtDataAlteracao.Name = "txtDataAlteracao";
            txtDataAlteracao.Obrigatorio = false;
            txtDataAlteracao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            txtDataAlteracao.ProvedorValidacao = null;
            txtDataAlteracao.ReadOnly = true;
            txtDataAlteracao.Size = new System.Drawing.Size(223, 20);
            txtDataAlteracao.TabIndex = 10103;
            txtDataAlteracao.TabStop = false;
            txtDataAlteracao.TagErro = 0;
            txtDataAlteracao.Text = "27/03/2008 - 15:45";
            txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNomePerfil
            // 
            txtNomePerfil.ControleNavegacao = navGeral;
            txtNomePerfil.ExpressaoRegular = @"[^\s]+|^$";
            txtNomePerfil.Location = new System.Drawing.Point(10, 64);
            txtNomePerfil.MaxLength = 255;
            txtNomePerfil.Name = "txtNomePerfil";
            txtNomePerfil.Obrigatorio = true;
            txtNomePerfil.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtNomePerfil.ProvedorValidacao = null;
            txtNomePerfil.Size = new System.Drawing.Size(610, 20);
            txtNomePerfil.TabIndex = 1;
            txtNomePerfil.TagErro = 0;
            txtNomePerfil.ValidaEmTempoDeDigitacao = true;
            // 
            // FPerfilUsuarioNegocio
            // 
            FPerfilUsuarioNegocio.CamposCadastro = "*";
            FPerfilUsuarioNegocio.CamposListaRegistro = "*";
            FPerfilUsuarioNegocio.Chave = "PRF_SEQUENCIAL";
            FPerfilUsuarioNegocio.Codigo = "";
            FPerfilUsuarioNegocio.Conexao = null;
            FPerfilUsuarioNegocio.ControleTransacionalViaSQLTransaction = true;
            FPerfilUsuarioNegocio.Filtro = null;
            FPerfilUsuarioNegocio.IndiceAtual = "";
            FPerfilUsuarioNegocio.LogErro = null;
            FPerfilUsuarioNegocio.MensagemErroCadastro = null;
            FPerfilUsuarioNegocio.NomeCampoSequencial = null;
            FPerfilUsuarioNegocio.NovoRegistro = false;
            FPerfilUsuarioNegocio.Ordem = "PRF_SEQUENCIAL";
            FPerfilUsuarioNegocio.RealizaAuditoria = false;
            FPerfilUsuarioNegocio.SalvarEmLote = false;
            FPerfilUsuarioNegocio.StringConexao = null;
            FPerfilUsuarioNegocio.Tabela = "tbPerfilUsuario";
            FPerfilUsuarioNegocio.TabelaModoSupervisao = "";
            FPerfilUsuarioNegocio.TabelaRegistrosEmLote = null;
            FPerfilUsuarioNegocio.TrabalharDesconectado = true;
            FPerfilUsuarioNegocio.Transaction = null;
            FPerfilUsuarioNegocio.UltimaExcecao = null;
            FPerfilUsuarioNegocio.UtilizaSP = false;
            FPerfilUsuarioNegocio.ValorCampoSequencial = 0;
            // 
            // tpAcessosLoja
            // 
            tpAcessosLoja.Controls.Add(ucMarcaDesmarcaTodos2);
            tpAcessosLoja.Controls.Add(ckAcessosLojas);
            tpAcessosLoja.Location = new System.Drawing.Point(4, 22);
            tpAcessosLoja.Name = "tpAcessosLoja";
            tpAcessosLoja.Padding = new System.Windows.Forms.Padding(3);
            tpAcessosLoja.Size = new System.Drawing.Size(602, 320);
            tpAcessosLoja.TabIndex = 1;
            tpAcessosLoja.Tag = "118050";
            tpAcessosLoja.Text = "Acesso a LojasXX";
            tpAcessosLoja.UseVisualStyleBackColor = true;
            // 
            // ucMarcaDesmarcaTodos2
            // 
            ucMarcaDesmarcaTodos2.CheckedListBoxControl_Dev = null;
            ucMarcaDesmarcaTodos2.CheckedListBoxParam = this.ckAcessosLojas;
            ucMarcaDesmarcaTodos2.ListViewParam = null;
            ucMarcaDesmarcaTodos2.Location = new System.Drawing.Point(2, 296);
            ucMarcaDesmarcaTodos2.Name = "ucMarcaDesmarcaTodos2";
            ucMarcaDesmarcaTodos2.Size = new System.Drawing.Size(270, 22);
            ucMarcaDesmarcaTodos2.TabIndex = 5;
            // 
            // ckAcessosLojas
            // 
            ckAcessosLojas.CheckOnClick = true;
            ckAcessosLojas.FormattingEnabled = true;
            ckAcessosLojas.Location = new System.Drawing.Point(3, 5);
            ckAcessosLojas.Name = "ckAcessosLojas";
            ckAcessosLojas.Size = new System.Drawing.Size(596, 289);
            ckAcessosLojas.TabIndex = 4;
            ckAcessosLojas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(ckAcessosLojas_ItemCheck);
            // 
            // tpAcessos
            // 
            tpAcessos.Controls.Add(ucMarcaDesmarcaTodos1);
            tpAcessos.Controls.Add(ckAcessos);
            tpAcessos.Location = new System.Drawing.Point(4, 22);
            tpAcessos.Name = "tpAcessos";
            tpAcessos.Padding = new System.Windows.Forms.Padding(3);
            tpAcessos.Size = new System.Drawing.Size(602, 320);
            tpAcessos.TabIndex = 0;
            tpAcessos.Tag = "115203";
            tpAcessos.Text = "Acessos PermitidosXX";
            tpAcessos.UseVisualStyleBackColor = true;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckAcessos;
            ucMarcaDesmarcaTodos1.ListViewParam = null;
            ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(3, 296);
            ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            ucMarcaDesmarcaTodos1.TabIndex = 3;
            // 
            // ckAcessos
            // 
            ckAcessos.BackColor = System.Drawing.SystemColors.Window;
            ckAcessos.CheckOnClick = true;
            ckAcessos.FormattingEnabled = true;
            ckAcessos.Location = new System.Drawing.Point(3, 6);
            ckAcessos.Name = "ckAcessos";
            ckAcessos.Size = new System.Drawing.Size(596, 289);
            ckAcessos.TabIndex = 2;
            ckAcessos.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(ckAcessos_ItemCheck);
            // 
            // tcPerfil
            // 
            tcPerfil.Controls.Add(tpAcessos);
            tcPerfil.Controls.Add(tpAcessosLoja);
            tcPerfil.Location = new System.Drawing.Point(10, 90);
            tcPerfil.Name = "tcPerfil";
            tcPerfil.SelectedIndex = 0;
            tcPerfil.Size = new System.Drawing.Size(610, 346);
            tcPerfil.TabIndex = 10105;
            // 
            // panelDadosCadastrais
            // 
            panelDadosCadastrais.Controls.Add(txtDataAlteracao);
            panelDadosCadastrais.Controls.Add(tcPerfil);
            panelDadosCadastrais.Controls.Add(lbData);
            panelDadosCadastrais.Controls.Add(txtNomePerfil);
            panelDadosCadastrais.Controls.Add(txtCodigoPerfil);
            panelDadosCadastrais.Controls.Add(lbCodigo);
            panelDadosCadastrais.Controls.Add(lbNome);
            panelDadosCadastrais.Location = new System.Drawing.Point(6, 6);
            panelDadosCadastrais.Name = "panelDadosCadastrais";
            panelDadosCadastrais.Size = new System.Drawing.Size(627, 442);
            panelDadosCadastrais.TabIndex = 10106;
            // 
            // frCadPerfilUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ChaveParaPesquisa = "PRF_CODIGO";
            ChavePesquisaAceitaAlfaNumerico = true;
            ClientSize = new System.Drawing.Size(727, 533);
            ContaRegistros = true;
            Name = "frCadPerfilUsuario";
            Tag = "115200";
            Text = "Cadastro de Perfis de UsuárioXXX";
            OnPreencheDadosFormulario += new EventHandler(frCadPerfilUsuario_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(ErrorProviderCad)).EndInit();
            pConsulta.ResumeLayout(false);
            pConsulta.PerformLayout();
            pOrganizaBotoes.ResumeLayout(false);
            pTraducao.ResumeLayout(false);
            pPrincipal.ResumeLayout(false);
            tpAcessosLoja.ResumeLayout(false);
            tpAcessos.ResumeLayout(false);
            tcPerfil.ResumeLayout(false);
            panelDadosCadastrais.ResumeLayout(false);
            panelDadosCadastrais.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
