namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    partial class frNovoDiagnostico
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frNovoDiagnostico));
            this.ucMarcaDesmarcaTodos2 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ckLojas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbTestes = new System.Windows.Forms.GroupBox();
            this.ckTestesASerRealizados = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbTestes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(725, 444);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(639, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 444);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbTestes);
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Size = new System.Drawing.Size(633, 444);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 403);
            // 
            // ucMarcaDesmarcaTodos2
            // 
            this.ucMarcaDesmarcaTodos2.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos2.CheckedListBoxParam = this.ckLojas;
            this.ucMarcaDesmarcaTodos2.ListViewParam = null;
            this.ucMarcaDesmarcaTodos2.Location = new System.Drawing.Point(6, 179);
            this.ucMarcaDesmarcaTodos2.Name = "ucMarcaDesmarcaTodos2";
            this.ucMarcaDesmarcaTodos2.Size = new System.Drawing.Size(280, 22);
            this.ucMarcaDesmarcaTodos2.TabIndex = 7;
            // 
            // ckLojas
            // 
            this.ckLojas.CheckOnClick = true;
            this.ckLojas.FormattingEnabled = true;
            this.ckLojas.Location = new System.Drawing.Point(9, 19);
            this.ckLojas.Name = "ckLojas";
            this.ckLojas.Size = new System.Drawing.Size(604, 154);
            this.ckLojas.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckLojas);
            this.groupBox1.Controls.Add(this.ucMarcaDesmarcaTodos2);
            this.groupBox1.Location = new System.Drawing.Point(9, 227);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(622, 209);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "2002259";
            this.groupBox1.Text = "Seleção de LojasXX";
            // 
            // gbTestes
            // 
            this.gbTestes.Controls.Add(this.ckTestesASerRealizados);
            this.gbTestes.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.gbTestes.Location = new System.Drawing.Point(12, 12);
            this.gbTestes.Name = "gbTestes";
            this.gbTestes.Size = new System.Drawing.Size(619, 209);
            this.gbTestes.TabIndex = 52;
            this.gbTestes.TabStop = false;
            this.gbTestes.Tag = "2002260";
            this.gbTestes.Text = "Seleção de TestesXX";
            // 
            // ckTestesASerRealizados
            // 
            this.ckTestesASerRealizados.CheckOnClick = true;
            this.ckTestesASerRealizados.FormattingEnabled = true;
            this.ckTestesASerRealizados.Location = new System.Drawing.Point(6, 19);
            this.ckTestesASerRealizados.Name = "ckTestesASerRealizados";
            this.ckTestesASerRealizados.Size = new System.Drawing.Size(607, 154);
            this.ckTestesASerRealizados.TabIndex = 6;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckTestesASerRealizados;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(6, 179);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(280, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 7;
            // 
            // frNovoDiagnostico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 444);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frNovoDiagnostico";
            this.Tag = "2002258";
            this.Text = "Novo DiagnósticoXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbTestes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos2;
        private Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox ckLojas;
        private System.Windows.Forms.GroupBox gbTestes;
        private Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox ckTestesASerRealizados;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
