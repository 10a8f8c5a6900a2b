/*
 * Shows log text in a read-only, scrollable dialog whose single OK button closes it. The first
 * constructor uses a flag to choose between reading a whole log file from disk and showing a given
 * error message. The second constructor shows text gathered in a StringBuilder. Both call
 * InitializeComponent first, because the text box and the Tag used for the translated title only
 * exist after it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Properties;
using tra = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulário para exibir o detalhes do arquivo de log.
    /// </summary>
    public class frDetalhesArquivoLog : frBase
    {
        private IContainer components;
        private TextBox txtDetalhes;
        private TableLayoutPanel pDetalhes;
        private Button btnOk;

        /// <summary>
        /// Construtor da tela de detalhes de log.
        /// </summary>
        /// <param name="arquivoLog">O arquivo de log.</param>
        /// <param name="mensagemErro">A mensagem de erro.</param>
        /// <param name="leDoArquivoTexto">if set to <c>true</c> quando o texto deve ser lido do arquivo de texto.</param>
        public frDetalhesArquivoLog(string arquivoLog, string mensagemErro, bool leDoArquivoTexto)
        {
            this.InitializeComponent();
            // InitializeComponent sets Tag to a numeric string, so this parses it into the id the
            // translator uses for the title.
            int idTag = Convert.ToInt32(this.Tag);

            this.Text = tra.ObtemInstancia().TraduzTag(idTag);

            if (leDoArquivoTexto)
            {
                // Encoding.Default reads the file with the system's default code page, and
                // mensagemErro is ignored on this path.
                StreamReader objReader = new StreamReader(arquivoLog, Encoding.Default);

                this.txtDetalhes.Text = objReader.ReadToEnd();

                // Only the file name, without its folder, is appended to the translated title, so
                // a path ending in app.log adds " - app.log".
                this.Text = this.Text + " - " + System.IO.Path.GetFileName(arquivoLog);

                objReader.Close();
            }
            else
            {
                // On this path arquivoLog is never opened, and the title stays the plain
                // translated text.
                this.txtDetalhes.Text = mensagemErro;
            }
        }
        /// <summary>
        /// Construtor da tela de detalhes de log
        /// </summary>
        /// <param name="textoLog">Texto do log</param>
        public frDetalhesArquivoLog(StringBuilder textoLog)
        {
            this.InitializeComponent();

            // This constructor passes a fixed tag id to the translator instead of the form's Tag.
            this.Text = tra.ObtemInstancia().TraduzTag(116526);

            this.txtDetalhes.Text = textoLog.ToString();
        }


        #region Eventos
        #region Botões

        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure while closing is logged with this class name, the method name and the
                // current user code, then passed to the inherited handler.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frDetalhesArquivoLog));
            this.txtDetalhes = new System.Windows.Forms.TextBox();
            this.pDetalhes = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.pDetalhes.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDetalhes
            // 
            this.txtDetalhes.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetalhes.Location = new System.Drawing.Point(3, 3);
            this.txtDetalhes.Multiline = true;
            this.txtDetalhes.Name = "txtDetalhes";
            this.txtDetalhes.ReadOnly = true;
            this.txtDetalhes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetalhes.Size = new System.Drawing.Size(652, 249);
            this.txtDetalhes.TabIndex = 0;
            // 
            // pDetalhes
            // 
            this.pDetalhes.ColumnCount = 1;
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.Controls.Add(this.txtDetalhes, 0, 0);
            this.pDetalhes.Controls.Add(this.btnOk, 0, 1);
            this.pDetalhes.Location = new System.Drawing.Point(12, 12);
            this.pDetalhes.Name = "pDetalhes";
            this.pDetalhes.RowCount = 2;
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.16084F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.83916F));
            this.pDetalhes.Size = new System.Drawing.Size(658, 286);
            this.pDetalhes.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOk.Location = new System.Drawing.Point(291, 259);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.button1_Click);
            // 
            // frDetalhesArquivoLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 298);
            this.Controls.Add(this.pDetalhes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frDetalhesArquivoLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "110021";
            this.Text = "Detalhe do Arquivo de LogXX";
            this.pDetalhes.ResumeLayout(false);
            this.pDetalhes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
