/*
 * An About dialog that shows the product version, release date, database server and catalog, and
 * label-database details. Load first translates the controls, then parses the active connection
 * string, sets the literal version and date, and calls ObtemInfoBancoEtiqueta last. That method
 * either fills in the logged-in store's current label-database version or turns lblInfoEtiquetas
 * into a link that opens a modal detail window. The site and email links start an external program
 * through ExecutaPrograma. OK closes the form, and errors in OK and Load are logged with the
 * current user code before TrataException handles them.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.Common;


namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// About window. Version and release date are literals; server and catalog come from the active
    /// connection string. Label-database details depend on store or central mode.
    /// </summary>
    public class frSobre : frBase
    {
        #region Constantes
        /// <summary>
        /// Translation tags for the label-database captions, which are set in code because those
        /// labels carry no Tag in the designer. The second argument of each PegaTexto call is the
        /// fallback text.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Tag do label da versão da etiqueta.
            /// </summary>
            public const string TAG_VERSAO_ETIQUETA = "10104";

            /// <summary>
            /// Tag do label de data de atualização.
            /// </summary>
            public const string TAG_DATA_ATUALIZACAO_ETIQUETA = "10105";

            /// <summary>
            /// Tag do label clique aqui.
            /// </summary>
            public const string TAG_CLIQUE_AQUI = "10107";

            /// <summary>
            /// Tag do label de Informações Etiquetas.
            /// </summary>
            public const string TAG_INFORMACOES_ETIQUETA = "10106";
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Only builds the controls; every runtime value is set in Load, so until the form is shown
        /// the labels hold their designer placeholder texts.
        /// </summary>
        public frSobre()
        {
            InitializeComponent();
        }
        #endregion

        #region Funções
        #region btnOK_Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                // Logs the runtime type name and the method name taken by reflection, tagged with
                // the current user's code, before the error goes to the base form's handler.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion
        private void frSobre_Load(object sender, EventArgs e)
        {
            try
            {
                // Translation runs before any label text is set below.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this as System.Windows.Forms.Control);
                // The base builder only splits the string into key/value pairs, and no
                // provider-specific keyword handling applies.
                DbConnectionStringBuilder FStringConexao = new DbConnectionStringBuilder();

                // Central mode shows the central store's connection, otherwise the logged-in
                // store's. Only the catalog and data source are read from it.
                if (InformacoesMGV.ModoCentral)
                {
                    FStringConexao.ConnectionString = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                }
                else
                {
                    FStringConexao.ConnectionString = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
                }

                // Fixed literals, not read from the assembly. Update both together on each
                // release.
                lbData.Text = "04/04/2022";
                lbVersao.Text = "1.6.223";
                // The base DbConnectionStringBuilder indexer throws for a missing key and does not
                // map synonyms such as "Server" or "Database". That exception is caught below, and
                // the label-database step is then skipped.
                lbBancoDados.Text = (FStringConexao["Initial Catalog"]) as string;
                // Values parsed by the builder are strings, so the as-casts normally succeed; a
                // null result would simply leave the label empty.
                lbServidor.Text = (FStringConexao["Data Source"]) as string;

                // Runs last, so any failure above leaves the label-database fields with their
                // designer text.
                ObtemInfoBancoEtiqueta();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Store mode shows the version and update date of the logged-in store's label database.
        /// Central mode turns the label into a link to the per-store detail window.
        /// </summary>
        private void ObtemInfoBancoEtiqueta()
        {
            //O ambiente pode ser Loja ou Central
            //Solucao:
            //Se for loja mostro a verisao do banco tipo de etiqueta logada e se for central mostro link para a tela onde sera
            //mostrado a versao e data de atualizacao de todos os bancos de etiqueta
            if (!InformacoesMGV.ModoCentral)
            {
                // The business object is built for the logged-in store's integer code, so the
                // version shown belongs to that store only.
                NumeroBcoEtqNegocio negocio = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // A null result is handled just below by leaving the store-mode fields untouched.
                NumeroBcoEtqTO numeroBcoTO = negocio.ObtemVersaoAtualBanco();

                // With no version record, these labels keep their designer placeholder texts.
                if (numeroBcoTO != null)
                {
                    lblInfoEtiquetasDesc.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(CONSTANTES.TAG_VERSAO_ETIQUETA, "Versão Etiquetas:");
                    lblDataAtualizacaoEtqDesc.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(CONSTANTES.TAG_DATA_ATUALIZACAO_ETIQUETA, "Data atualização Etiquetas:");
                    // Zero-padded to four digits: version 7 shows "0007", while 12345 stays
                    // "12345".
                    lblInfoEtiquetas.Text = numeroBcoTO.Versao.ToString().PadLeft(4, '0');
                    // Removing a handler that was never attached does nothing. This keeps the
                    // disabled label from opening the detail window.
                    lblInfoEtiquetas.Click -= new EventHandler(lnkInfoEtq_Click);  //retira o evento lnkInfoEtq_Click sem ele não precisa remover 
                    // A disabled LinkLabel is drawn greyed and does not take focus, so in store
                    // mode it reads as plain text.
                    lblInfoEtiquetas.Enabled = false;
                    // No format string is given, so the text follows the default ToString of the
                    // value's type, for example the current culture's date and time for a
                    // DateTime.
                    lblDataAtualizacaoEtq.Text = numeroBcoTO.DataAtualizacao.ToString();
                }
            }
            else
            {
                lblInfoEtiquetasDesc.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(CONSTANTES.TAG_INFORMACOES_ETIQUETA, "Informações Etiquetas:");
                // Attached once per form, since this method is only called from Load. Each extra
                // attachment would open the detail window again on one click.
                lblInfoEtiquetas.Click += new EventHandler(lnkInfoEtq_Click);
                // AutoSize lets the label grow to fit the translated link text instead of keeping
                // the 31x13 designer size.
                lblInfoEtiquetas.AutoSize = true;
                lblInfoEtiquetas.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(CONSTANTES.TAG_CLIQUE_AQUI, "Clique aqui");
                // Enabled is set explicitly so clicks reach lnkInfoEtq_Click and the text is drawn
                // as an active link.
                lblInfoEtiquetas.Enabled = true;
                // There is no single update date in central mode, so the date row is hidden.
                lblDataAtualizacaoEtqDesc.Visible = false;
                // Both the caption and the value are hidden, so the row shows neither a stale
                // caption nor the 01/01/2001 placeholder.
                lblDataAtualizacaoEtq.Visible = false;
            }
        }

        /// <summary>
        /// Opens the per-store detail window modally. The using block disposes it after ShowDialog
        /// returns, because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void lnkInfoEtq_Click(object sender, EventArgs e)
        {
            using (frLojasDetalheBcoEtiqueta f = new frLojasDetalheBcoEtiqueta())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Passes the site label's own text as the program to run. The boolean flags and the
        /// trailing empty string are passed unchanged, and they differ from the email handler's
        /// only in the fourth argument.
        /// </summary>
        private void lbSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Alnolor.Componentes.Metodos.ExecutaPrograma(
                        lbSite.Text,
                        string.Empty,
                        false,
                        true,
                        true,
                        System.Diagnostics.ProcessWindowStyle.Normal, "");
            // Marking the link visited switches it to the visited link colour for as long as the
            // form is open.
            e.Link.Visited = true;
        }

        private void lbEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mailto: prefix makes the address open in the mail client instead of being run as
            // a program.
            Alnolor.Componentes.Metodos.ExecutaPrograma(
                        string.Format("mailto:{0}", lbEmail.Text),
                        string.Empty,
                        false,
                        false,
                        true,
                        System.Diagnostics.ProcessWindowStyle.Normal, "");
            // Same visited marking as the site link, so the colour change shows which contact was
            // used.
            e.Link.Visited = true;
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer FComponents = null;

        /// <summary>
        /// Disposes the component container when it exists, then lets the base class dispose the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the OK, link and Load handlers. Each Tag holds
        /// a translation key that RealizaTraducao uses during Load. Labels without a Tag, such as
        /// the label-database captions, keep their Portuguese text unless code sets it. The
        /// resource manager is used here only to load the form icon.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frSobre));
            this.label1 = new System.Windows.Forms.Label();
            this.lblInfoEtiquetas = new System.Windows.Forms.LinkLabel();
            this.lblDataAtualizacaoEtq = new System.Windows.Forms.Label();
            this.lblDataAtualizacaoEtqDesc = new System.Windows.Forms.Label();
            this.lblInfoEtiquetasDesc = new System.Windows.Forms.Label();
            this.lblBancoDeDadosDesc = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbBancoDados = new System.Windows.Forms.Label();
            this.lblDataAtualizacaoDesc = new System.Windows.Forms.Label();
            this.lblServidorDesc = new System.Windows.Forms.Label();
            this.lbServidor = new System.Windows.Forms.Label();
            this.lbVersao = new System.Windows.Forms.Label();
            this.lblVersaoDesc = new System.Windows.Forms.Label();
            this.lblCentroTreinamentoTel = new System.Windows.Forms.Label();
            this.lblCentroTreinamentoEmail = new System.Windows.Forms.Label();
            this.lblVisiteSite = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbEmail = new System.Windows.Forms.LinkLabel();
            this.lbSite = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(325, 61);
            this.label1.TabIndex = 21;
            this.label1.Tag = "10113";
            this.label1.Text = "O MGV 6 é desenvolvido pela Fabricante Exemplo. Para suporte e assistência técnica entre em contato com o Centro de Treinamento.";
            // 
            // lblInfoEtiquetas
            // 
            this.lblInfoEtiquetas.AutoSize = true;
            this.lblInfoEtiquetas.Location = new System.Drawing.Point(166, 198);
            this.lblInfoEtiquetas.Name = "lblInfoEtiquetas";
            this.lblInfoEtiquetas.Size = new System.Drawing.Size(31, 13);
            this.lblInfoEtiquetas.TabIndex = 20;
            this.lblInfoEtiquetas.TabStop = true;
            this.lblInfoEtiquetas.Text = "1.0.0";
            // 
            // lblDataAtualizacaoEtq
            // 
            this.lblDataAtualizacaoEtq.AutoSize = true;
            this.lblDataAtualizacaoEtq.Location = new System.Drawing.Point(167, 211);
            this.lblDataAtualizacaoEtq.Name = "lblDataAtualizacaoEtq";
            this.lblDataAtualizacaoEtq.Size = new System.Drawing.Size(65, 13);
            this.lblDataAtualizacaoEtq.TabIndex = 19;
            this.lblDataAtualizacaoEtq.Text = "01/01/2001";
            // 
            // lblDataAtualizacaoEtqDesc
            // 
            this.lblDataAtualizacaoEtqDesc.AutoSize = true;
            this.lblDataAtualizacaoEtqDesc.Location = new System.Drawing.Point(12, 211);
            this.lblDataAtualizacaoEtqDesc.Name = "lblDataAtualizacaoEtqDesc";
            this.lblDataAtualizacaoEtqDesc.Size = new System.Drawing.Size(137, 13);
            this.lblDataAtualizacaoEtqDesc.TabIndex = 18;
            this.lblDataAtualizacaoEtqDesc.Text = "Data atualização Etiquetas:";
            // 
            // lblInfoEtiquetasDesc
            // 
            this.lblInfoEtiquetasDesc.AutoSize = true;
            this.lblInfoEtiquetasDesc.Location = new System.Drawing.Point(12, 198);
            this.lblInfoEtiquetasDesc.Name = "lblInfoEtiquetasDesc";
            this.lblInfoEtiquetasDesc.Size = new System.Drawing.Size(115, 13);
            this.lblInfoEtiquetasDesc.TabIndex = 16;
            this.lblInfoEtiquetasDesc.Text = "Informações Etiquetas:";
            // 
            // lblBancoDeDadosDesc
            // 
            this.lblBancoDeDadosDesc.AutoSize = true;
            this.lblBancoDeDadosDesc.Location = new System.Drawing.Point(12, 185);
            this.lblBancoDeDadosDesc.Name = "lblBancoDeDadosDesc";
            this.lblBancoDeDadosDesc.Size = new System.Drawing.Size(90, 13);
            this.lblBancoDeDadosDesc.TabIndex = 15;
            this.lblBancoDeDadosDesc.Text = "Banco de Dados:";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(165, 172);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(65, 13);
            this.lbData.TabIndex = 4;
            this.lbData.Text = "01/01/2001";
            // 
            // lbBancoDados
            // 
            this.lbBancoDados.AutoSize = true;
            this.lbBancoDados.Location = new System.Drawing.Point(165, 185);
            this.lbBancoDados.Name = "lbBancoDados";
            this.lbBancoDados.Size = new System.Drawing.Size(31, 13);
            this.lbBancoDados.TabIndex = 5;
            this.lbBancoDados.Text = "1.0.0";
            // 
            // lblDataAtualizacaoDesc
            // 
            this.lblDataAtualizacaoDesc.AutoSize = true;
            this.lblDataAtualizacaoDesc.Location = new System.Drawing.Point(12, 172);
            this.lblDataAtualizacaoDesc.Name = "lblDataAtualizacaoDesc";
            this.lblDataAtualizacaoDesc.Size = new System.Drawing.Size(135, 13);
            this.lblDataAtualizacaoDesc.TabIndex = 14;
            this.lblDataAtualizacaoDesc.Tag = "10103";
            this.lblDataAtualizacaoDesc.Text = "Data da última atualização:";
            // 
            // lblServidorDesc
            // 
            this.lblServidorDesc.AutoSize = true;
            this.lblServidorDesc.Location = new System.Drawing.Point(12, 159);
            this.lblServidorDesc.Name = "lblServidorDesc";
            this.lblServidorDesc.Size = new System.Drawing.Size(63, 13);
            this.lblServidorDesc.TabIndex = 13;
            this.lblServidorDesc.Tag = "10108";
            this.lblServidorDesc.Text = "ServidorXX:";
            // 
            // lbServidor
            // 
            this.lbServidor.AutoSize = true;
            this.lbServidor.Location = new System.Drawing.Point(165, 159);
            this.lbServidor.Name = "lbServidor";
            this.lbServidor.Size = new System.Drawing.Size(32, 13);
            this.lbServidor.TabIndex = 3;
            this.lbServidor.Text = "PRIX";
            // 
            // lbVersao
            // 
            this.lbVersao.AutoSize = true;
            this.lbVersao.Location = new System.Drawing.Point(165, 146);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new System.Drawing.Size(31, 13);
            this.lbVersao.TabIndex = 2;
            this.lbVersao.Text = "1.0.0";
            // 
            // lblVersaoDesc
            // 
            this.lblVersaoDesc.AutoSize = true;
            this.lblVersaoDesc.Location = new System.Drawing.Point(12, 146);
            this.lblVersaoDesc.Name = "lblVersaoDesc";
            this.lblVersaoDesc.Size = new System.Drawing.Size(57, 13);
            this.lblVersaoDesc.TabIndex = 12;
            this.lblVersaoDesc.Tag = "10102";
            this.lblVersaoDesc.Text = "VersãoXX:";
            // 
            // lblCentroTreinamentoTel
            // 
            this.lblCentroTreinamentoTel.AutoSize = true;
            this.lblCentroTreinamentoTel.Location = new System.Drawing.Point(12, 92);
            this.lblCentroTreinamentoTel.Name = "lblCentroTreinamentoTel";
            this.lblCentroTreinamentoTel.Size = new System.Drawing.Size(141, 13);
            this.lblCentroTreinamentoTel.TabIndex = 11;
            this.lblCentroTreinamentoTel.Tag = "10111";
            this.lblCentroTreinamentoTel.Text = "Telefone : 0800-00-0000 XX";
            // 
            // lblCentroTreinamentoEmail
            // 
            this.lblCentroTreinamentoEmail.AutoSize = true;
            this.lblCentroTreinamentoEmail.Location = new System.Drawing.Point(12, 105);
            this.lblCentroTreinamentoEmail.Name = "lblCentroTreinamentoEmail";
            this.lblCentroTreinamentoEmail.Size = new System.Drawing.Size(35, 13);
            this.lblCentroTreinamentoEmail.TabIndex = 10;
            this.lblCentroTreinamentoEmail.Tag = "10112";
            this.lblCentroTreinamentoEmail.Text = "Email:";
            // 
            // lblVisiteSite
            // 
            this.lblVisiteSite.AutoSize = true;
            this.lblVisiteSite.Location = new System.Drawing.Point(12, 118);
            this.lblVisiteSite.Name = "lblVisiteSite";
            this.lblVisiteSite.Size = new System.Drawing.Size(85, 13);
            this.lblVisiteSite.TabIndex = 8;
            this.lblVisiteSite.Tag = "10109";
            this.lblVisiteSite.Text = "Visite nosso site:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(137, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new System.Drawing.Point(53, 105);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(118, 13);
            this.lbEmail.TabIndex = 5;
            this.lbEmail.TabStop = true;
            this.lbEmail.Text = "suporte.tecnico@fabricante.example";
            this.lbEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbEmail_LinkClicked);
            // 
            // lbSite
            // 
            this.lbSite.AutoSize = true;
            this.lbSite.Location = new System.Drawing.Point(104, 118);
            this.lbSite.Name = "lbSite";
            this.lbSite.Size = new System.Drawing.Size(122, 13);
            this.lbSite.TabIndex = 4;
            this.lbSite.TabStop = true;
            this.lbSite.Text = "www.fabricante.example";
            this.lbSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbSite_LinkClicked);
            // 
            // frSobre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInfoEtiquetas);
            this.Controls.Add(this.lblDataAtualizacaoEtq);
            this.Controls.Add(this.lblDataAtualizacaoEtqDesc);
            this.Controls.Add(this.lblInfoEtiquetasDesc);
            this.Controls.Add(this.lblBancoDeDadosDesc);
            this.Controls.Add(this.lbData);
            this.Controls.Add(this.lbBancoDados);
            this.Controls.Add(this.lblDataAtualizacaoDesc);
            this.Controls.Add(this.lblServidorDesc);
            this.Controls.Add(this.lbServidor);
            this.Controls.Add(this.lbVersao);
            this.Controls.Add(this.lblVersaoDesc);
            this.Controls.Add(this.lblCentroTreinamentoTel);
            this.Controls.Add(this.lblCentroTreinamentoEmail);
            this.Controls.Add(this.lblVisiteSite);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.lbSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frSobre";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "10100";
            this.Text = "Sobre o MGV6";
            this.Load += new System.EventHandler(this.frSobre_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.LinkLabel lbSite;
        private System.Windows.Forms.LinkLabel lbEmail;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbBancoDados;
        private System.Windows.Forms.Label lbServidor;
        private System.Windows.Forms.Label lbVersao;
        private System.Windows.Forms.Label lblVisiteSite;
        private System.Windows.Forms.Label lblCentroTreinamentoEmail;
        private System.Windows.Forms.Label lblCentroTreinamentoTel;
        private System.Windows.Forms.Label lblVersaoDesc;
        private System.Windows.Forms.Label lblServidorDesc;
        private System.Windows.Forms.Label lblDataAtualizacaoDesc;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.Label lblBancoDeDadosDesc;
        private System.Windows.Forms.Label lblInfoEtiquetasDesc;
        private System.Windows.Forms.Label lblDataAtualizacaoEtqDesc;
        private System.Windows.Forms.Label lblDataAtualizacaoEtq;
        /// <summary>
        /// This is a LinkLabel, not a plain Label, so that central mode can turn it into the
        /// clickable entry to the detail window, while store mode disables it.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblInfoEtiquetas;
        /// <summary>
        /// Introductory text, translated through its Tag like the other tagged captions.
        /// </summary>
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
