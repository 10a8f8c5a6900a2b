/*
 * Shows every user profile as a checkbox list, all checked when the form loads, and saves the
 * checked ones as the store's profile links. A caller opens it through the ShowDialog(LojaTO,
 * bool) overload, which stores the store and translates the form before showing it. On Save, one
 * transaction deletes every link of that store and then inserts one link per checked profile,
 * committing only if all steps succeed. Save errors roll back, are logged and shown in a message
 * box, and the dialog then closes either way.
 */
namespace Alnolor.MGV7.Formularios.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Alnolor.Componentes;
using Logger = Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Formularios.Properties;
    using Alnolor.MGV7.Negocio.Persistencia;

    /// <summary>
    /// Dialog that replaces the set of user profiles assigned to one store with the profiles
    /// checked in the list.
    /// </summary>
    public class frCfgLojasPerfis : frBase
    {
        /// <summary>
        /// Set only by CarregaPerfis, which uses it to load the full profile list.
        /// </summary>
        private PerfilUsuarioNegocio FPerfilUsuario;
        /// <summary>
        /// Reassigned during Salva: first to the delete object, then to a new factory-made object
        /// for each checked profile, each disposed after use.
        /// </summary>
        private AcessosPerfilLojaNegocio FAcessosPerfilLojaNegocio;
        /// <summary>
        /// Stays null unless the ShowDialog overload runs, and Salva reads its Codigo.
        /// </summary>
        private LojaTO FLoja;
        private IContainer components = null;
        /// <summary>
        /// Translated together with the form in both ShowDialog branches.
        /// </summary>
        private CheckBanco checkBD = new CheckBanco();
        private string FCaptionErro = "MGV 6";
        private string FErroSalvarDados = "Erro ao salvar os dados.";
        public Panel pBotoes;
        public Button btnSair;
        private ImageList imageList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private CustomCheckedListBox ckPerfisUsuarios;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        public Button btnSalvar;

        public frCfgLojasPerfis()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Call this overload rather than the base ShowDialog, since it sets FLoja, which Salva
        /// needs. Any translation error is swallowed, so the dialog still opens, possibly
        /// untranslated.
        /// </summary>
        public DialogResult ShowDialog(LojaTO loja, bool traduzViaBD)
        {
            try
            {
                this.FLoja = loja;
                if (traduzViaBD)
                {
                    TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                    Funcoes.TraduzCheckBanco(this.checkBD);
                }
                else
                {
                    // Only reached when traduzViaBD is false, so the call always receives false.
                    Traducao dataSetTraducao = Funcoes.GetDataSetTraducao(traduzViaBD);
                    // If Traducao.XML is not in the common data area, no translation is applied at
                    // all.
                    string path = InfoProduto.AreaSalvacaoDadosComum() + @"\Traducao.XML";
                    if (File.Exists(path))
                    {
                        dataSetTraducao.DataSetTextoIdioma = new DataSet();
                        dataSetTraducao.DataSetTextoIdioma.ReadXml(path);
                        dataSetTraducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                        dataSetTraducao.RealizaTraducao(this);
                        Funcoes.TraduzCheckBanco(this.checkBD, dataSetTraducao);
                    }
                }
            }
            catch
            {
            }
            return base.ShowDialog();
        }

        private void Salva()
        {
            // Kept in a local as well as the field, so the finally block can reset and close this
            // first object after the field has moved on to the per-profile objects.
            AcessosPerfilLojaNegocio acessosPerfilLojaNegocio = new AcessosPerfilLojaNegocio();
            TransactionFacade transFacade = null;
            try
            {
                this.FAcessosPerfilLojaNegocio = acessosPerfilLojaNegocio;
                transFacade = TransactionFacade.ObtemInstancia(acessosPerfilLojaNegocio);
                // Switched off before the transaction starts and set back to true in the finally
                // block on every path.
                acessosPerfilLojaNegocio.TrabalharDesconectado = false;
                transFacade.BeginTransaction();
                // All existing profile links of the store are deleted before any insert, so the
                // checked items fully replace them. With nothing checked, the store keeps no
                // profiles. FLoja.Codigo must parse as an int.
                this.FAcessosPerfilLojaNegocio.ExcluirTodosPerfisDaLoja(int.Parse(this.FLoja.Codigo));
                // The delete object is disposed before the inserts, but its connection is still
                // finished in the finally block.
                this.FAcessosPerfilLojaNegocio.Dispose();

                // Items are PerfilUsuarioTO because CarregaPerfis binds a List<PerfilUsuarioTO>.
                // For example, checked profiles with Codigo "3" and "7" give two inserts with
                // SequenciaPerfil 3 and 7.
                foreach (PerfilUsuarioTO perfilUsuarioTO in this.ckPerfisUsuarios.CheckedItems)
                {
                    // A new business object on the transaction is created for each profile, and
                    // NovoRegistro set to true makes each Salva an insert.
                    this.FAcessosPerfilLojaNegocio = transFacade.Fabrica<AcessosPerfilLojaNegocio>();
                    AcessosPerfilLojaTO acessosPerfilLojaTO = new AcessosPerfilLojaTO();
                    acessosPerfilLojaTO.Loja = this.FLoja;
                    // A Codigo that is not an int throws FormatException, which rolls back the
                    // delete as well.
                    acessosPerfilLojaTO.SequenciaPerfil = int.Parse(perfilUsuarioTO.Codigo);
                    // Each row gets its own timestamp, so rows saved in one pass can differ
                    // slightly.
                    acessosPerfilLojaTO.Data = DateTime.Now;

                    this.FAcessosPerfilLojaNegocio.NovoRegistro = true;
                    this.FAcessosPerfilLojaNegocio.AcessosPerfilLojaTO = acessosPerfilLojaTO;
                    // A false result becomes an exception carrying the business object's message,
                    // so it reaches the rollback in the catch.
                    if (!this.FAcessosPerfilLojaNegocio.Salva())
                        throw new Exception(this.FAcessosPerfilLojaNegocio.MensagemErroCadastro);
                    this.FAcessosPerfilLojaNegocio.Dispose();
                }
                // Reached only after the delete and every insert have succeeded.
                transFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                // A failed delete or insert rolls the whole save back, so the store keeps its
                // former profiles. Errors are logged and reported here, not rethrown, so the
                // caller cannot tell that a save failed.
                if (transFacade != null)
                    transFacade.RollBackTransaction();
                // The log entry records this class name, this method name and the current user
                // code.
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MessageBox.Show(this.FErroSalvarDados, this.FCaptionErro);
            }
            finally
            {
                // Runs after both commit and rollback, and acts on the first business object, not
                // on the field.
                acessosPerfilLojaNegocio.TrabalharDesconectado = true;
                acessosPerfilLojaNegocio.FinalizaConexao();
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Binds with DescricaoTO as the shown text and Codigo as the value. Salva relies on the
		/// items staying PerfilUsuarioTO instances.
		/// </summary>
		private void CarregaPerfis()
		{
			this.FPerfilUsuario = new PerfilUsuarioNegocio();
			List<PerfilUsuarioTO> dataSource = this.FPerfilUsuario.SelecionaTodosPerfis();
			this.ckPerfisUsuarios.DataSource = dataSource;
			this.ckPerfisUsuarios.DisplayMember = "DescricaoTO";
			this.ckPerfisUsuarios.ValueMember = "Codigo";
		}
		private void frCfgLojasPerfis_Load(object sender, EventArgs e)
		{
            // Profiles must be bound before they can be checked. Every profile starts checked, so
            // saving without changes assigns all of them to the store.
            this.CarregaPerfis();
            this.SelecionaTodosOsPerfils();
		}

        /// <summary>
        /// Checks items by index. With an empty list the loop does nothing.
        /// </summary>
        private void SelecionaTodosOsPerfils()
        {
            for (int i = 0; i < this.ckPerfisUsuarios.Items.Count; i++)
            {
                this.ckPerfisUsuarios.SetItemChecked(i, true);
            }
        }

		private void btnSalvar_Click(object sender, EventArgs e)
        {
            this.Salva();
            // Close runs even after a failed save, because Salva handles its own exceptions.
            this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Links ucMarcaDesmarcaTodos1 to ckPerfisUsuarios, so its check-all and uncheck-all
		/// controls act on the profile list. CheckOnClick lets one click toggle an item.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgLojasPerfis));
            this.pBotoes = new System.Windows.Forms.Panel();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckPerfisUsuarios = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.pBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnSalvar);
            this.pBotoes.Controls.Add(this.btnSair);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoes.Location = new System.Drawing.Point(349, 0);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(96, 285);
            this.pBotoes.TabIndex = 4;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSalvar.Image = Resources.save_16_h;
            this.btnSalvar.Location = new System.Drawing.Point(11, 9);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 25);
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Tag = "116005";
            this.btnSalvar.Text = "SalvarX";
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair.ImageIndex = 4;
            this.btnSair.ImageList = this.imageList;
            this.btnSair.Location = new System.Drawing.Point(13, 234);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 1;
            this.btnSair.Tag = "116006";
            this.btnSair.Text = "SairX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "NAV_SALVAR.bmp");
            this.imageList.Images.SetKeyName(1, "NAV_EXCLUIR.bmp");
            this.imageList.Images.SetKeyName(2, "NAV_INCLUIR.bmp");
            this.imageList.Images.SetKeyName(3, "NAV_IGNORAR.bmp");
            this.imageList.Images.SetKeyName(4, "NAV_SAIR.bmp");
            this.imageList.Images.SetKeyName(5, "NAV_ULTIMO.bmp");
            this.imageList.Images.SetKeyName(6, "NAV_ANTERIOR.bmp");
            this.imageList.Images.SetKeyName(7, "NAV_PRIMEIRO.bmp");
            this.imageList.Images.SetKeyName(8, "NAV_PROXIMO.bmp");
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Código";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Loja";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "StringConexao";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // ckPerfisUsuarios
            // 
            this.ckPerfisUsuarios.BackColor = System.Drawing.SystemColors.Window;
            this.ckPerfisUsuarios.CheckOnClick = true;
            this.ckPerfisUsuarios.FormattingEnabled = true;
            this.ckPerfisUsuarios.Location = new System.Drawing.Point(0, 0);
            this.ckPerfisUsuarios.Name = "ckPerfisUsuarios";
            this.ckPerfisUsuarios.Size = new System.Drawing.Size(343, 259);
            this.ckPerfisUsuarios.TabIndex = 6;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckPerfisUsuarios;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(0, 262);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 7;
            // 
            // frCfgLojasPerfis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 285);
            this.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.Controls.Add(this.ckPerfisUsuarios);
            this.Controls.Add(this.pBotoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frCfgLojasPerfis";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116016";
            this.Text = "Configuração de lojas do MGV6 X";
            this.Load += new System.EventHandler(this.frCfgLojasPerfis_Load);
            this.pBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
		}
    }
}
