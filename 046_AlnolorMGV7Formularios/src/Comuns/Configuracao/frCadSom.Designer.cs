using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using System.ComponentModel;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frCadSom : Alnolor.MGV7.Formularios.Base.frManutencao
    {
		private Label lbCodigo;		
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtData;
		private Label lbData;
		private SomNegocio FSomNegocio;
		private InteirosProvedorValidacao FInteirosProvedorValidacao;
		private Label lbTipoSom;
		private Label lbObservacao;
		private Label lbArquivoSom;
		private Panel pTocador;
		private Panel pDivisor;
		private Button btnAdicionar;
		private Button btnRemover;
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtObservacao;
		private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTipoSom;
		private DataGridView gvArquivoSom;
		private DataGridViewTextBoxColumn FNome;
		private DataGridViewTextBoxColumn FSom;
        private System.ComponentModel.IContainer components;
        private Button btnAcima;
        private Button btnParar;
        private Button btnPausar;
        private Button btnTocar;
        private Button btnEditaNome;
        private Button btnAbaixo;
        private ErrorProvider FProvedorErros;
        private ToolTip FToolTip;

        #region Construtor
        public frCadSom()
        {
            TraducaoAlnolor lTraducao = TraducaoAlnolor.ObtemInstancia();

            try
            {
                InitializeComponent();
                FTraducaoFiltroSom = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("7022"));

                gvArquivoSom.AllowUserToOrderColumns = false;
                gvArquivoSom.AutoGenerateColumns = false;
                gvArquivoSom.MultiSelect = false;
                FNome.MaxInputLength = 50;
                FNome.HeaderText = lTraducao.TraduzTag(Convert.ToInt32("7013"));
                FSom.HeaderText = lTraducao.TraduzTag(Convert.ToInt32("7014"));
                gvArquivoSom.CellBeginEdit += new DataGridViewCellCancelEventHandler(gvArquivoSom_CellBeginEdit);
                gvArquivoSom.RowsAdded += new DataGridViewRowsAddedEventHandler(gvArquivoSom_RowsAdded);
                cbTipoSom.PreencheComEnum(typeof(TipoSomEnum));
                FNome.DataPropertyName = "Nome";
                FSom.DataPropertyName = "Arquivo";

                gvArquivoSom.DataSource = FListaOrigemSom;

                HabilitaControles(false);
                DesabilitaBotoesEdicao();
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(e);
            }
        }

        void gvArquivoSom_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            FProvedorErros.Clear();
        }

        void gvArquivoSom_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            FProvedorErros.Clear();
        }
        #endregion Construtor

        #region Eventos

        #region somNegocio_OnCadastroVazio
        /// <summary>
        /// Evento disparado pelo negócio quando:  
        /// -Ocorreu uma alteração no objeto cadastro ao "aceitar" as configurações realizadas em uma consulta avançada (através do objeto de negócio)  
        /// -Ocorreu um "ignorar" ao ingressar no formulário (através da NavegacaoBase)  
        /// -Ocorreu um erro ao realizar "ignorar" (através da NavegacaoBase)  
        /// Neste evento os dados de cadastro mostrados em tela são limpados, porém as classes controladoras da tela continuam com a referência para o cadastro original,  
        /// já que nesse evento apenas criamos um novo de storage dos atributos do cadastro.  
        /// </summary>
        private void somNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                HabilitaControles(true);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }

        private void PreencheTela()
        {
            txtCodigo.Text = FSomNegocio.Codigo;
            txtObservacao.Text = FSomNegocio.Observacao;
            txtData.Text = FSomNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
            cbTipoSom.SelectedValue = FSomNegocio.Tipo;
            FListaOrigemSom.Clear();

            foreach (OrigemSomTO lOrigemSom in FSomNegocio.ListaOrigemSom)
            {
                FListaOrigemSom.Add(lOrigemSom);
            }

            DestruirTocador();

            if (FListaOrigemSom.Count != 0)
            {
                HabilitaBotoesPlayer();
            }
            else
            {
                DesabilitaBotoesPlayer();
            }
        }
        #endregion

        #region somNegocio_OnDadoAtualizado
        private void somNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region somNegocio_OnErroCadastro
        private void somNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();

            if (FSomNegocio.NovoRegistro)
                HabilitaControles(true);
        }
        #endregion

        #region somNegocio_OnErroConexao
        private void somNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }
        #endregion

        #region navGeral_AntesDeSalvar
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                FProvedorErros.Clear();

                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                //Coloca o foco no primeiro label do painel de dados gerais. Elimina problema de campos de data incompletos na hora de salvar.
                lbCodigo.Focus();

                if (!CampoSomPreenchido() || !ValidaDados())
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    FSomNegocio.Codigo = txtCodigo.Text;
                    FSomNegocio.Observacao = Convert.ToString(txtObservacao.Text);
                    FSomNegocio.Data = DateTime.Now;
                    FSomNegocio.Tipo = (TipoSomEnum)cbTipoSom.SelectedValue;
                    FSomNegocio.ListaOrigemSom.Clear();
                    foreach (OrigemSomTO lOrigem in FListaOrigemSom)
                    {
                        FSomNegocio.ListaOrigemSom.Add(lOrigem);
                    }

                    HabilitaControles(false);
                    DesabilitaBotoesEdicao();
                }
            }
            catch (Exception erro)
            {
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }

        private bool CampoSomPreenchido()
        {
            TraducaoAlnolor lTraducao = TraducaoAlnolor.ObtemInstancia();

            if (FListaOrigemSom.Count <= 0)
            {
                string lErro = lTraducao.TraduzTag(Convert.ToInt32("7505"));
                FProvedorErros.SetError(gvArquivoSom, lErro);
                return false;
            }

            foreach (OrigemSomTO lOrigemSom in FListaOrigemSom)
            {
                if (lOrigemSom.Nome == null || lOrigemSom.Nome.Trim().Equals(string.Empty))
                {
                    string lErro = lTraducao.TraduzTag(Convert.ToInt32("7506"));
                    FProvedorErros.SetError(gvArquivoSom, lErro);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ObtemQuantidadeRegistros
        public override int ObtemQuantidadeRegistros()
        {
            Alnolor.MGV7.Comuns.InterfaceNegocio.INegocio lNegocio = (Alnolor.MGV7.Comuns.InterfaceNegocio.INegocio)navGeral.Cadastro;
            return lNegocio.ContaRegistros();
        }
        #endregion

        #region navGeral_AposIgnorar
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                FProvedorErros.Clear();
                AtualizaQuantidadeRegistros();
                HabilitaControles(false);
                DesabilitaBotoesEdicao();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region CriaFormularioPesquisaAvancada
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada lLeitorXmlPesquisaAvancada;
            Alnolor.MGV7.Formularios.Controles.VOs.PesquisaAvancadaVO lPesquisaAvancadaVO;
            SomNegocio lSomNegocio;
            frPesquisaAvancada lFrPesquisaAvancada = null;
            
            try
            {
                lLeitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
                lPesquisaAvancadaVO = lLeitorXmlPesquisaAvancada.ObtemPesquisaAvancada("XMLSom.xml");
                lSomNegocio = new SomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                lFrPesquisaAvancada = new frPesquisaAvancada(lPesquisaAvancadaVO);
                lFrPesquisaAvancada.ObjetoNegocio = lSomNegocio;
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }

            return lFrPesquisaAvancada;
        }
        #endregion

        #region HabilitaControles
        private void HabilitaControles(bool habilita)
        {
            cbTipoSom.Enabled = habilita;
            btnAdicionar.Enabled = habilita;
            btnRemover.Enabled = habilita;            
            FNome.ReadOnly = !habilita;
        }
        #endregion

        #region Player

        #region CriaSomConcatenado
        private void CriaSomConcatenado()
        {
            FSomNegocio.Dados = FormataMP3.ConcatenaSom(new List<OrigemSomTO>(FListaOrigemSom));
            CriaTocador();
        }
        #endregion

        #region CriaTocador
        private void CriaTocador()
        {
            DestruirTocador();

            try
            {
                if (FSomNegocio.Dados.Length != 0)
                {

                }
            }
            catch (ImpossivelInicializarDriverDeAudioException erro)
            {
                MostraMensagem("7504");
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            catch (InvalidOperationException erro)
            {
                MostraMensagem("7503");
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region DestruirTocador
        private void DestruirTocador()
        {
            if (FTocadorSom != null)
            {
                FTocadorSom.Parar();
                FTocadorSom = null;
                HabilitaBotoesPlayer();
            }
        }
        #endregion DestruirTocador

        #endregion Player

        #region btnAdicionar_Click
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog lDialogSom = new OpenFileDialog())
                {
                lDialogSom.Filter = FTraducaoFiltroSom;
                if (lDialogSom.ShowDialog() == DialogResult.OK)
                {
                    byte[] lDados;

                    string lCaminho = lDialogSom.FileName;
                    string lNomeArquivo = System.IO.Path.GetFileNameWithoutExtension(lCaminho);

                    //Formata nome do arquivo
                    lNomeArquivo = lNomeArquivo.PadRight(50, ' ');
                    lNomeArquivo = lNomeArquivo.Substring(0, 50).Trim();

                    lDados = Formatacao.ArquivoParaByte(lCaminho);

                    OrigemSomTO lOrigem = new OrigemSomTO(lNomeArquivo, lCaminho, lDados);

                    //Verifica se o arquivo de som e compativel com o player dos pdvs
                    if (!FormataMP3.ValidaSom(lOrigem))
                    {
                        MostraMensagem("7503");
                        return;
                    }

                    FListaOrigemSom.Add(lOrigem);

                    if (FormataMP3.VerificaCompatibilidade(new List<OrigemSomTO>(FListaOrigemSom)))
                    {
                        CriaSomConcatenado();
                        HabilitaBotoesPlayer();
                        HabilitaBotoesEdicao();
                    }
                    else
                    {
                        FListaOrigemSom.RemoveAt(FListaOrigemSom.Count - 1);
                        MostraMensagem("7501");
                    }

                    if (FListaOrigemSom.Count == 0)
                    {
                        DesabilitaBotoesPlayer();
                        DesabilitaBotoesEdicao();
                    }
                }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnEditaNome_Click
        private void btnEditaNome_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvArquivoSom.SelectedRows.Count > 0)
                {
                    gvArquivoSom.CurrentCell = gvArquivoSom.SelectedRows[0].Cells[0];
                    gvArquivoSom.BeginEdit(false);
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnRemover_Click
        private void btnRemover_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvArquivoSom.SelectedRows.Count > 0)
                {
                    FListaOrigemSom.RemoveAt(gvArquivoSom.SelectedRows[0].Index);
                    CriaSomConcatenado();
                    
                    if (gvArquivoSom.SelectedRows.Count == 0)
                    {
                        DesabilitaBotoesPlayer();
                    }
                }
                else
                {
                    DesabilitaBotoesPlayer();
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnAcima_Click
        private void btnAcima_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(true);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnAbaixo_Click
        private void btnAbaixo_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(false);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region MoveLinhaNoGrid
        private void MoveLinhaNoGrid(bool paraCima)
        {
            if (gvArquivoSom.SelectedRows.Count > 0)
            {
                int lIndiceAlvo = gvArquivoSom.SelectedRows[0].Index;
                int lDestinoAlvo = -1;

                if (paraCima && lIndiceAlvo > 0)
                {
                    lDestinoAlvo = lIndiceAlvo - 1;
                }
                else
                {
                    if (!paraCima && lIndiceAlvo < (FListaOrigemSom.Count - 1))
                        lDestinoAlvo = lIndiceAlvo + 1;
                }

                if (lDestinoAlvo != -1)
                {
                    OrigemSomTO lTempDados = FListaOrigemSom[lIndiceAlvo];
                    FListaOrigemSom[lIndiceAlvo] = FListaOrigemSom[lDestinoAlvo];
                    FListaOrigemSom[lDestinoAlvo] = lTempDados;
                    gvArquivoSom.Rows[lIndiceAlvo].Selected = false;
                    gvArquivoSom.Rows[lDestinoAlvo].Selected = true;
                    CriaSomConcatenado();
                }
            }
        }
        #endregion

        #region btnTocar_Click
        private void btnTocar_Click(object sender, EventArgs e)
        {
            try
            {
                if (FTocadorSom == null && !FSomNegocio.NovoRegistro)
                {
                    try
                    {
                        FSomNegocio.CarregaSomBinario();
                    }
                    catch (ValidacaoException erro)
                    {
                        MostraMensagem(Convert.ToInt32(erro.Message));
                    }
                    
                    CriaTocador();
                }

                if (FTocadorSom != null)
                    FTocadorSom.Tocar();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnPausar_Click
        private void btnPausar_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region btnParar_Click
        private void btnParar_Click(object sender, EventArgs e)
        {
            try
            {
                if (FTocadorSom != null)
                    FTocadorSom.Parar();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }

        #endregion

        #region frCadSom_FormClosed
        private void frCadSom_FormClosed(object sender, FormClosedEventArgs e)
        {
            DestruirTocador();
        }
        #endregion

        #region frCadSom_Load
        private void frCadSom_Load(object sender, EventArgs e)
        {
            //Nao transformei em override (OnLoad) por causa de problemas com o designer
            if (!this.DesignMode)
            {
                TraducaoAlnolor lTraducao = TraducaoAlnolor.ObtemInstancia();

                //Configura dados gerais dos botoes             
                ConfiguraBotoes(TipoDadoEnum.AIC_SOM, true);
                
                //Traduzir labels dos botoes
                FToolTip.SetToolTip(btnAcima, lTraducao.TraduzTag(Convert.ToInt32("7016")));
                FToolTip.SetToolTip(btnAbaixo, lTraducao.TraduzTag(Convert.ToInt32("7017")));
                FToolTip.SetToolTip(btnEditaNome, lTraducao.TraduzTag(Convert.ToInt32("7018")));
                FToolTip.SetToolTip(btnTocar, lTraducao.TraduzTag(Convert.ToInt32("7019")));
                FToolTip.SetToolTip(btnParar, lTraducao.TraduzTag(Convert.ToInt32("7020")));                
                FToolTip.SetToolTip(btnPausar, lTraducao.TraduzTag(Convert.ToInt32("7021")));

                if (FListaOrigemSom.Count != 0)
                {
                    HabilitaBotoesPlayer();
                }
                else
                {
                    DesabilitaBotoesPlayer();
                }
            }
        }
        #endregion

        #region navGeral_AposSalvar
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                //Corrige caso o codigo seja zerado no formulario (gerado automaticamente pelo banco)
                if (!String.IsNullOrEmpty(txtCodigo.Text))
                {
                    int lCodigo = Convert.ToInt32(txtCodigo.Text);

                    txtCodigo.ControleNavegacao = null;

                    txtCodigo.Text = lCodigo.ToString();

                    txtCodigo.ControleNavegacao = navGeral;
                }

                DesabilitaBotoesEdicao();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(erro);
            }
        }
        #endregion

        #region Play List - Eventos MouseDown, MouseUp

        #region btnAcima
        private void btnAcima_MouseDown(object sender, MouseEventArgs e)
        {
            btnAcima.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAcima_over;
        }

        private void btnAcima_MouseUp(object sender, MouseEventArgs e)
        {
            btnAcima.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAcima;
        }

        private void btnAcima_MouseHover(object sender, EventArgs e)
        {
            btnAcima.Cursor = Cursors.Hand;
        }
        #endregion

        #region btnAbaixo
        private void btnAbaixo_MouseDown(object sender, MouseEventArgs e)
        {
            btnAbaixo.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAbaixo_over;
        }

        private void btnAbaixo_MouseHover(object sender, EventArgs e)
        {
            btnAbaixo.Cursor = Cursors.Hand;
        }

        private void btnAbaixo_MouseUp(object sender, MouseEventArgs e)
        {
            btnAbaixo.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAbaixo;
        }
        #endregion

        #region btnEditaNome
        private void btnEditaNome_MouseDown(object sender, MouseEventArgs e)
        {
            btnEditaNome.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somControle_over;
        }

        private void btnEditaNome_MouseHover(object sender, EventArgs e)
        {
            btnEditaNome.Cursor = Cursors.Hand;
        }

        private void btnEditaNome_MouseUp(object sender, MouseEventArgs e)
        {
            btnEditaNome.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somControle;
        }
        #endregion

        #region btnTocar,Parar,Pausar

        #region EventoMouseDown
        private void btnTocar_MouseDown(object sender, MouseEventArgs e)
        {
            btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar_over;
            btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar;
            btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar;
        }

        private void btnPausar_MouseDown(object sender, MouseEventArgs e)
        {
            if (FTocadorSom != null && FTocadorSom.Estado != EstadoMp3Player.Pausado)
            {
                btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar;
                btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar;
            }
            btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar_over;
        }

        private void btnParar_MouseDown(object sender, MouseEventArgs e)
        {
            btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar;
            btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar_over;
            btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar;
        }
        #endregion

        #region EventoMouseUp
        private void btnTocar_MouseUp(object sender, MouseEventArgs e)
        {
            btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar_on;
        }

        private void btnPausar_MouseUp(object sender, MouseEventArgs e)
        {
            if (FTocadorSom != null && FTocadorSom.Estado != EstadoMp3Player.Pausado)
            {
                btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar_on;
            }
            else
            {
                btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar;
            }
        }

        private void btnParar_MouseUp(object sender, MouseEventArgs e)
        {
            btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar_on;
        }
        #endregion

        #endregion
        #endregion

        #region HabilitaBotoesPlayer
        private void HabilitaBotoesPlayer()
        {
            btnParar.Enabled = true;
            btnPausar.Enabled = true;
            btnTocar.Enabled = true;
            btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar;
            btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar;
            btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar;
        }
        #endregion HabilitaBotoesPlayerr

        #region DesabilitaBotoesPlayer
        private void DesabilitaBotoesPlayer()
        {
            btnParar.Enabled = false;
            btnPausar.Enabled = false;
            btnTocar.Enabled = false;
            btnTocar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somTocar_off;
            btnParar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somParar_off;
            btnPausar.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somPausar_off;
        }        
        #endregion DesabilitaBotoesPlayer

        #region HabilitaBotoesEdicao
        private void HabilitaBotoesEdicao()
        {
            btnAcima.Enabled = true;
            btnAbaixo.Enabled = true;
            btnEditaNome.Enabled = true;
            btnAcima.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAcima;
            btnAbaixo.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAbaixo;
            btnEditaNome.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somControle;
        }

        private void DesabilitaBotoesEdicao()
        {
            btnAcima.Enabled = false;
            btnAbaixo.Enabled = false;
            btnEditaNome.Enabled = false;
            btnAcima.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAcima_off;
            btnAbaixo.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somAbaixo_off;
            btnEditaNome.BackgroundImage = Alnolor.MGV7.Formularios.Properties.Resources.somControle_off;
        }
        #endregion HabilitaBotoesEdicao

        #region Play List - Eventos MouseHover

        private void btnTocar_MouseHover(object sender, EventArgs e)
        {
            btnTocar.Cursor = Cursors.Hand;
        }
        private void btnPausar_MouseHover(object sender, EventArgs e)
        {
            btnPausar.Cursor = Cursors.Hand;
        }
        private void btnParar_MouseHover(object sender, EventArgs e)
        {
            btnParar.Cursor = Cursors.Hand;
        }
        #endregion

        #region gvArquivoSom_RowEnter
        private void gvArquivoSom_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gvArquivoSom.Rows.Count > 0)
            {
                HabilitaBotoesPlayer();
            }
        }
        #endregion

        #endregion

        #region Propriedades

        private BindingList<OrigemSomTO> FListaOrigemSom = new BindingList<OrigemSomTO>();
        private MP3Player FTocadorSom = null;
        private string FTraducaoFiltroSom;
        private System.ComponentModel.IContainer FComponents = null;
        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.FSomNegocio = new Alnolor.MGV7.Negocio.Persistencia.SomNegocio();
            this.lbTipoSom = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.pTocador = new System.Windows.Forms.Panel();
            this.btnParar = new System.Windows.Forms.Button();
            this.btnPausar = new System.Windows.Forms.Button();
            this.btnTocar = new System.Windows.Forms.Button();
            this.btnEditaNome = new System.Windows.Forms.Button();
            this.btnAbaixo = new System.Windows.Forms.Button();
            this.btnAcima = new System.Windows.Forms.Button();
            this.pDivisor = new System.Windows.Forms.Panel();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.lbArquivoSom = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbTipoSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.gvArquivoSom = new System.Windows.Forms.DataGridView();
            this.FNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.FToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pTocador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvArquivoSom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FSomNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(534, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 385);
            this.navGeral.TabIndex = 16;
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(624, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(270, 0);
            this.btnConsultaComplexa.TabIndex = 3;
            this.btnConsultaSimples.TabIndex = 2;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gvArquivoSom);
            this.pTraducao.Controls.Add(this.cbTipoSom);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbTipoSom);
            this.pTraducao.Controls.Add(this.pTocador);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(534, 385);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(624, 385);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 317);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 7500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(10, 14);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "7001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(13, 32);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(75, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 7500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(109, 32);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 5;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(106, 14);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "7002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FSomNegocio
            // 
            this.FSomNegocio.CamposCadastro = "SOM_CODIGO, SOM_OBSERVACAO, SOM_TIPO, SOM_SLOTS, SOM_DATA";
            this.FSomNegocio.CamposListaRegistro = "*";
            this.FSomNegocio.Chave = "SOM_CODIGO";
            this.FSomNegocio.Codigo = "";
            this.FSomNegocio.Dados = new byte[] {
        0};
            this.FSomNegocio.Data = new System.DateTime(2008, 6, 18, 18, 28, 42, 4);
            this.FSomNegocio.Filtro = null;
            this.FSomNegocio.IndiceAtual = "";
            this.FSomNegocio.ListaOrigemSom = null;
            this.FSomNegocio.MensagemErroCadastro = null;
            this.FSomNegocio.NomeCampoSequencial = null;
            this.FSomNegocio.NovoRegistro = false;
            this.FSomNegocio.Observacao = "";
            this.FSomNegocio.Slots = 0;
            this.FSomNegocio.StringConexao = null;
            this.FSomNegocio.Tabela = "tbSom";
            this.FSomNegocio.TrabalharDesconectado = true;
            this.FSomNegocio.ValorCampoSequencial = 0;
            this.FSomNegocio.OnCadastroVazio += new System.EventHandler(this.somNegocio_OnCadastroVazio);
            this.FSomNegocio.OnErroCadastro += new System.EventHandler(this.somNegocio_OnErroCadastro);
            this.FSomNegocio.OnDadoAtualizado += new System.EventHandler(this.somNegocio_OnDadoAtualizado);
            this.FSomNegocio.OnErroConexao += new System.EventHandler(this.somNegocio_OnErroConexao);
            // 
            // lbTipoSom
            // 
            this.lbTipoSom.AutoSize = true;
            this.lbTipoSom.Location = new System.Drawing.Point(238, 14);
            this.lbTipoSom.Name = "lbTipoSom";
            this.lbTipoSom.Size = new System.Drawing.Size(79, 13);
            this.lbTipoSom.TabIndex = 10048;
            this.lbTipoSom.Tag = "7003";
            this.lbTipoSom.Text = "Tipo de somXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 112);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10052;
            this.lbObservacao.Tag = "7004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // pTocador
            // 
            this.pTocador.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pTocador.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somFundo;
            this.pTocador.Controls.Add(this.btnParar);
            this.pTocador.Controls.Add(this.btnPausar);
            this.pTocador.Controls.Add(this.btnTocar);
            this.pTocador.Controls.Add(this.btnEditaNome);
            this.pTocador.Controls.Add(this.btnAbaixo);
            this.pTocador.Controls.Add(this.btnAcima);
            this.pTocador.Controls.Add(this.pDivisor);
            this.pTocador.Controls.Add(this.btnAdicionar);
            this.pTocador.Controls.Add(this.btnRemover);
            this.pTocador.Location = new System.Drawing.Point(12, 273);
            this.pTocador.Name = "pTocador";
            this.pTocador.Size = new System.Drawing.Size(501, 64);
            this.pTocador.TabIndex = 10057;
            // 
            // btnParar
            // 
            this.btnParar.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somParar_off;
            this.btnParar.Enabled = false;
            this.btnParar.FlatAppearance.BorderSize = 0;
            this.btnParar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParar.Location = new System.Drawing.Point(448, 19);
            this.btnParar.Margin = new System.Windows.Forms.Padding(0);
            this.btnParar.Name = "btnParar";
            this.btnParar.Size = new System.Drawing.Size(30, 30);
            this.btnParar.TabIndex = 15;
            this.btnParar.UseVisualStyleBackColor = true;
            this.btnParar.Click += new System.EventHandler(this.btnParar_Click);
            this.btnParar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnParar_MouseDown);
            this.btnParar.MouseHover += new System.EventHandler(this.btnParar_MouseHover);
            this.btnParar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnParar_MouseUp);
            // 
            // btnPausar
            // 
            this.btnPausar.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somPausar_off;
            this.btnPausar.Enabled = false;
            this.btnPausar.FlatAppearance.BorderSize = 0;
            this.btnPausar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPausar.Location = new System.Drawing.Point(412, 19);
            this.btnPausar.Margin = new System.Windows.Forms.Padding(0);
            this.btnPausar.Name = "btnPausar";
            this.btnPausar.Size = new System.Drawing.Size(30, 30);
            this.btnPausar.TabIndex = 14;
            this.btnPausar.UseVisualStyleBackColor = true;
            this.btnPausar.Click += new System.EventHandler(this.btnPausar_Click);
            this.btnPausar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPausar_MouseDown);
            this.btnPausar.MouseHover += new System.EventHandler(this.btnPausar_MouseHover);
            this.btnPausar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPausar_MouseUp);
            // 
            // btnTocar
            // 
            this.btnTocar.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somTocar_off;
            this.btnTocar.Enabled = false;
            this.btnTocar.FlatAppearance.BorderSize = 0;
            this.btnTocar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTocar.Location = new System.Drawing.Point(376, 19);
            this.btnTocar.Margin = new System.Windows.Forms.Padding(0);
            this.btnTocar.Name = "btnTocar";
            this.btnTocar.Size = new System.Drawing.Size(30, 30);
            this.btnTocar.TabIndex = 13;
            this.btnTocar.UseVisualStyleBackColor = true;
            this.btnTocar.Click += new System.EventHandler(this.btnTocar_Click);
            this.btnTocar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTocar_MouseDown);
            this.btnTocar.MouseHover += new System.EventHandler(this.btnTocar_MouseHover);
            this.btnTocar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTocar_MouseUp);
            // 
            // btnEditaNome
            // 
            this.btnEditaNome.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somControle_off;
            this.btnEditaNome.FlatAppearance.BorderSize = 0;
            this.btnEditaNome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditaNome.Location = new System.Drawing.Point(272, 7);
            this.btnEditaNome.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditaNome.Name = "btnEditaNome";
            this.btnEditaNome.Size = new System.Drawing.Size(27, 22);
            this.btnEditaNome.TabIndex = 12;
            this.btnEditaNome.UseVisualStyleBackColor = true;
            this.btnEditaNome.Click += new System.EventHandler(this.btnEditaNome_Click);
            this.btnEditaNome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEditaNome_MouseDown);
            this.btnEditaNome.MouseHover += new System.EventHandler(this.btnEditaNome_MouseHover);
            this.btnEditaNome.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnEditaNome_MouseUp);
            // 
            // btnAbaixo
            // 
            this.btnAbaixo.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somAbaixo_off;
            this.btnAbaixo.FlatAppearance.BorderSize = 0;
            this.btnAbaixo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbaixo.Location = new System.Drawing.Point(229, 7);
            this.btnAbaixo.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbaixo.Name = "btnAbaixo";
            this.btnAbaixo.Size = new System.Drawing.Size(27, 22);
            this.btnAbaixo.TabIndex = 11;
            this.btnAbaixo.UseVisualStyleBackColor = true;
            this.btnAbaixo.Click += new System.EventHandler(this.btnAbaixo_Click);
            this.btnAbaixo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAbaixo_MouseDown);
            this.btnAbaixo.MouseHover += new System.EventHandler(this.btnAbaixo_MouseHover);
            this.btnAbaixo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAbaixo_MouseUp);
            // 
            // btnAcima
            // 
            this.btnAcima.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.somAcima_off;
            this.btnAcima.FlatAppearance.BorderSize = 0;
            this.btnAcima.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcima.Location = new System.Drawing.Point(187, 7);
            this.btnAcima.Margin = new System.Windows.Forms.Padding(0);
            this.btnAcima.Name = "btnAcima";
            this.btnAcima.Size = new System.Drawing.Size(27, 22);
            this.btnAcima.TabIndex = 10;
            this.FToolTip.SetToolTip(this.btnAcima, "Para Cima");
            this.btnAcima.UseVisualStyleBackColor = true;
            this.btnAcima.Click += new System.EventHandler(this.btnAcima_Click);
            this.btnAcima.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAcima_MouseDown);
            this.btnAcima.MouseHover += new System.EventHandler(this.btnAcima_MouseHover);
            this.btnAcima.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAcima_MouseUp);
            // 
            // pDivisor
            // 
            this.pDivisor.BackColor = System.Drawing.Color.Silver;
            this.pDivisor.Location = new System.Drawing.Point(173, 3);
            this.pDivisor.Name = "pDivisor";
            this.pDivisor.Size = new System.Drawing.Size(1, 30);
            this.pDivisor.TabIndex = 10054;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Location = new System.Drawing.Point(8, 7);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(75, 23);
            this.btnAdicionar.TabIndex = 8;
            this.btnAdicionar.Tag = "7006";
            this.btnAdicionar.Text = "AdicionarXX";
            this.btnAdicionar.UseVisualStyleBackColor = true;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.Location = new System.Drawing.Point(89, 7);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(75, 23);
            this.btnRemover.TabIndex = 9;
            this.btnRemover.Tag = "7007";
            this.btnRemover.Text = "RemoverXX";
            this.btnRemover.UseVisualStyleBackColor = true;
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // lbArquivoSom
            // 
            this.lbArquivoSom.AutoSize = true;
            this.lbArquivoSom.Location = new System.Drawing.Point(10, 176);
            this.lbArquivoSom.Name = "lbArquivoSom";
            this.lbArquivoSom.Size = new System.Drawing.Size(99, 13);
            this.lbArquivoSom.TabIndex = 10053;
            this.lbArquivoSom.Tag = "7005";
            this.lbArquivoSom.Text = "Arquivos de somXX";
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(12, 79);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(501, 40);
            this.txtObservacao.TabIndex = 7;
            this.txtObservacao.Tag = "";
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // cbTipoSom
            // 
            this.cbTipoSom.ControleNavegacao = this.navGeral;
            this.cbTipoSom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoSom.FormattingEnabled = true;
            this.cbTipoSom.Location = new System.Drawing.Point(241, 31);
            this.cbTipoSom.Name = "cbTipoSom";
            this.cbTipoSom.Obrigatorio = false;
            this.cbTipoSom.Size = new System.Drawing.Size(182, 21);
            this.cbTipoSom.TabIndex = 6;
            // 
            // gvArquivoSom
            // 
            this.gvArquivoSom.AllowUserToAddRows = false;
            this.gvArquivoSom.AllowUserToDeleteRows = false;
            this.gvArquivoSom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvArquivoSom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FNome,
            this.FSom});
            this.gvArquivoSom.Location = new System.Drawing.Point(12, 146);
            this.gvArquivoSom.MultiSelect = false;
            this.gvArquivoSom.Name = "gvArquivoSom";
            this.gvArquivoSom.RowHeadersVisible = false;
            this.gvArquivoSom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvArquivoSom.Size = new System.Drawing.Size(501, 128);
            this.gvArquivoSom.TabIndex = 10057;
            this.gvArquivoSom.TabStop = false;
            this.gvArquivoSom.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvArquivoSom_RowEnter);
            // 
            // FNome
            // 
            this.FNome.HeaderText = "NomeXX";
            this.FNome.Name = "FNome";
            this.FNome.Width = 305;
            // 
            // FSom
            // 
            this.FSom.HeaderText = "SomXX";
            this.FSom.Name = "FSom";
            this.FSom.ReadOnly = true;
            this.FSom.Width = 192;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // frCadSom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 434);
            this.ContaRegistros = true;
            this.Controls.Add(this.lbObservacao);
            this.Controls.Add(this.lbArquivoSom);
            this.Name = "frCadSom";
            this.Tag = "7000";
            this.Text = "Cadastro Som XX";
            this.Load += new System.EventHandler(this.frCadSom_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frCadSom_FormClosed);
            this.Controls.SetChildIndex(this.pConsulta, 0);
            this.Controls.SetChildIndex(this.pPrincipal, 0);
            this.Controls.SetChildIndex(this.lbArquivoSom, 0);
            this.Controls.SetChildIndex(this.lbObservacao, 0);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.pTocador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvArquivoSom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
