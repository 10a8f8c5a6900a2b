/*
 * Shows a log's text in a read-only, multiline, scrollable dialog, loaded either from a file path
 * or from a StringBuilder, with an OK button that closes it. Both constructors must call
 * InitializeComponent first, because the text box and the form's Tag they use right after are
 * created there. The window title is a translated tag, with the file name appended for files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Conexoes;
using Alnolor.MGV6.Formularios.Base;
using System.IO;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public class frDetalhesArquivoLog : frBase
    {
        private System.Windows.Forms.TextBox txtDetalhes;
        private System.Windows.Forms.TableLayoutPanel pDetalhes;
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <param name="arquivoLog">Deve conter o CAMINHO COMPLETO.</param>
        public frDetalhesArquivoLog(string arquivoLog)
        {
            InitializeComponent();

            //Apresenta o detalhe como ANSI, caso contrário os acentos estamparão errado.
            StreamReader sr = new StreamReader(arquivoLog, Encoding.Default);
            this.txtDetalhes.Text = sr.ReadToEnd();
            sr.Close();

            // Traduzz
            int tag = Convert.ToInt32( this.Tag );
            // For "C:\logs\app.log" the title becomes the translated text, then " - app.log".
            this.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag( tag ) + " - " + Path.GetFileName(arquivoLog);
        }

        public frDetalhesArquivoLog(StringBuilder textoLog)
        {
            InitializeComponent();

            this.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(116526);
            this.txtDetalhes.Text = textoLog.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                // A failure while closing is logged as Fatal, with the form's type name, this
                // method's name and the current user code, then handed to the base form's
                // TrataException.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Fatal, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frDetalhesArquivoLog));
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
            this.btnOk.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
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
    }
}
