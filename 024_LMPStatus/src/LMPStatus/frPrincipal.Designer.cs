namespace LMPStatus
{
    partial class frPrincipal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frPrincipal));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpLicencas = new System.Windows.Forms.TabPage();
            this.lvLicencas = new System.Windows.Forms.ListView();
            this.columnNS = new System.Windows.Forms.ColumnHeader();
            this.columnProduto = new System.Windows.Forms.ColumnHeader();
            this.columnLicencas = new System.Windows.Forms.ColumnHeader();
            this.columnFuncionalidades = new System.Windows.Forms.ColumnHeader();
            this.columnCodigoVersao = new System.Windows.Forms.ColumnHeader();
            this.columnLicencaCloud = new System.Windows.Forms.ColumnHeader();
            this.tpAplicativos = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLicencasConsumidas = new System.Windows.Forms.Label();
            this.lvSistemas = new System.Windows.Forms.ListView();
            this.columnTerminal = new System.Windows.Forms.ColumnHeader();
            this.columnIPTerminal = new System.Windows.Forms.ColumnHeader();
            this.columnLSProduto = new System.Windows.Forms.ColumnHeader();
            this.columnDataSolicitacao = new System.Windows.Forms.ColumnHeader();
            this.tpBalancas = new System.Windows.Forms.TabPage();
            this.lvBalancas = new System.Windows.Forms.ListView();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnIPCliente = new System.Windows.Forms.ColumnHeader();
            this.columnLBProduto = new System.Windows.Forms.ColumnHeader();
            this.lvBackup = new System.Windows.Forms.TabPage();
            this.btnLimpaLogs = new System.Windows.Forms.Button();
            this.listStatusExecBackup = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAtualizaCloud = new System.Windows.Forms.Button();
            this.btnMensagensCloud = new System.Windows.Forms.Button();
            this.btnConfiguracao = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.pServidor = new System.Windows.Forms.Panel();
            this.txtVigencia = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timerStatusExecBackup = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tpLicencas.SuspendLayout();
            this.tpAplicativos.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tpBalancas.SuspendLayout();
            this.lvBackup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pServidor.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Servidor:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Estado:";
            // 
            // txtServidor
            // 
            this.txtServidor.Location = new System.Drawing.Point(103, 11);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(640, 20);
            this.txtServidor.TabIndex = 1;
            this.txtServidor.Leave += new System.EventHandler(this.txtServidor_Leave);
            // 
            // txtEstado
            // 
            this.txtEstado.Enabled = false;
            this.txtEstado.Location = new System.Drawing.Point(103, 37);
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.Size = new System.Drawing.Size(640, 20);
            this.txtEstado.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpLicencas);
            this.tabControl.Controls.Add(this.tpAplicativos);
            this.tabControl.Controls.Add(this.tpBalancas);
            this.tabControl.Controls.Add(this.lvBackup);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(842, 415);
            this.tabControl.TabIndex = 0;
            // 
            // tpLicencas
            // 
            this.tpLicencas.Controls.Add(this.lvLicencas);
            this.tpLicencas.Location = new System.Drawing.Point(4, 22);
            this.tpLicencas.Name = "tpLicencas";
            this.tpLicencas.Padding = new System.Windows.Forms.Padding(3);
            this.tpLicencas.Size = new System.Drawing.Size(834, 389);
            this.tpLicencas.TabIndex = 0;
            this.tpLicencas.Text = "Licenças";
            this.tpLicencas.UseVisualStyleBackColor = true;
            // 
            // lvLicencas
            // 
            this.lvLicencas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNS,
            this.columnProduto,
            this.columnLicencas,
            this.columnFuncionalidades,
            this.columnCodigoVersao,
            this.columnLicencaCloud});
            this.lvLicencas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLicencas.FullRowSelect = true;
            this.lvLicencas.HideSelection = false;
            this.lvLicencas.Location = new System.Drawing.Point(3, 3);
            this.lvLicencas.Name = "lvLicencas";
            this.lvLicencas.Size = new System.Drawing.Size(828, 383);
            this.lvLicencas.TabIndex = 0;
            this.lvLicencas.UseCompatibleStateImageBehavior = false;
            this.lvLicencas.View = System.Windows.Forms.View.Details;
            // 
            // columnNS
            // 
            this.columnNS.Text = "Número de série";
            this.columnNS.Width = 120;
            // 
            // columnProduto
            // 
            this.columnProduto.Text = "Produto";
            this.columnProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnProduto.Width = 120;
            // 
            // columnLicencas
            // 
            this.columnLicencas.Text = "Licenças";
            this.columnLicencas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLicencas.Width = 120;
            // 
            // columnFuncionalidades
            // 
            this.columnFuncionalidades.Text = "Funcionalidades";
            this.columnFuncionalidades.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFuncionalidades.Width = 120;
            // 
            // columnCodigoVersao
            // 
            this.columnCodigoVersao.Text = "Código da versão";
            this.columnCodigoVersao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnCodigoVersao.Width = 120;
            // 
            // columnLicencaCloud
            // 
            this.columnLicencaCloud.Text = "Licença FenleLor";
            this.columnLicencaCloud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLicencaCloud.Width = 200;
            // 
            // tpAplicativos
            // 
            this.tpAplicativos.Controls.Add(this.panel3);
            this.tpAplicativos.Controls.Add(this.lvSistemas);
            this.tpAplicativos.Location = new System.Drawing.Point(4, 22);
            this.tpAplicativos.Name = "tpAplicativos";
            this.tpAplicativos.Padding = new System.Windows.Forms.Padding(3);
            this.tpAplicativos.Size = new System.Drawing.Size(834, 389);
            this.tpAplicativos.TabIndex = 2;
            this.tpAplicativos.Text = "Aplicativos";
            this.tpAplicativos.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.lblLicencasConsumidas);
            this.panel3.Location = new System.Drawing.Point(3, 341);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(828, 42);
            this.panel3.TabIndex = 3;
            // 
            // lblLicencasConsumidas
            // 
            this.lblLicencasConsumidas.AutoSize = true;
            this.lblLicencasConsumidas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicencasConsumidas.Location = new System.Drawing.Point(0, 0);
            this.lblLicencasConsumidas.Name = "lblLicencasConsumidas";
            this.lblLicencasConsumidas.Size = new System.Drawing.Size(112, 13);
            this.lblLicencasConsumidas.TabIndex = 0;
            this.lblLicencasConsumidas.Text = "Licenças consumidas:";
            // 
            // lvSistemas
            // 
            this.lvSistemas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSistemas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTerminal,
            this.columnIPTerminal,
            this.columnLSProduto,
            this.columnDataSolicitacao});
            this.lvSistemas.FullRowSelect = true;
            this.lvSistemas.HideSelection = false;
            this.lvSistemas.Location = new System.Drawing.Point(3, 3);
            this.lvSistemas.Name = "lvSistemas";
            this.lvSistemas.Size = new System.Drawing.Size(828, 332);
            this.lvSistemas.TabIndex = 2;
            this.lvSistemas.UseCompatibleStateImageBehavior = false;
            this.lvSistemas.View = System.Windows.Forms.View.Details;
            // 
            // columnTerminal
            // 
            this.columnTerminal.Text = "Identificação do Terminal";
            this.columnTerminal.Width = 132;
            // 
            // columnIPTerminal
            // 
            this.columnIPTerminal.Text = "Terminal";
            this.columnIPTerminal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIPTerminal.Width = 243;
            // 
            // columnLSProduto
            // 
            this.columnLSProduto.Text = "Produto";
            this.columnLSProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLSProduto.Width = 70;
            // 
            // columnDataSolicitacao
            // 
            this.columnDataSolicitacao.Text = "Última solicitação de licença";
            this.columnDataSolicitacao.Width = 150;
            // 
            // tpBalancas
            // 
            this.tpBalancas.Controls.Add(this.lvBalancas);
            this.tpBalancas.Location = new System.Drawing.Point(4, 22);
            this.tpBalancas.Name = "tpBalancas";
            this.tpBalancas.Padding = new System.Windows.Forms.Padding(3);
            this.tpBalancas.Size = new System.Drawing.Size(834, 389);
            this.tpBalancas.TabIndex = 1;
            this.tpBalancas.Text = "Balanças";
            this.tpBalancas.UseVisualStyleBackColor = true;
            // 
            // lvBalancas
            // 
            this.lvBalancas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIP,
            this.columnIPCliente,
            this.columnLBProduto});
            this.lvBalancas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBalancas.FullRowSelect = true;
            this.lvBalancas.HideSelection = false;
            this.lvBalancas.Location = new System.Drawing.Point(3, 3);
            this.lvBalancas.Name = "lvBalancas";
            this.lvBalancas.Size = new System.Drawing.Size(828, 383);
            this.lvBalancas.TabIndex = 1;
            this.lvBalancas.UseCompatibleStateImageBehavior = false;
            this.lvBalancas.View = System.Windows.Forms.View.Details;
            // 
            // columnIP
            // 
            this.columnIP.Text = "Endereço IP";
            this.columnIP.Width = 150;
            // 
            // columnIPCliente
            // 
            this.columnIPCliente.Text = "Endereço IP do Cliente";
            this.columnIPCliente.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIPCliente.Width = 150;
            // 
            // columnLBProduto
            // 
            this.columnLBProduto.Text = "Produto";
            this.columnLBProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLBProduto.Width = 100;
            // 
            // lvBackup
            // 
            this.lvBackup.Controls.Add(this.btnLimpaLogs);
            this.lvBackup.Controls.Add(this.listStatusExecBackup);
            this.lvBackup.Location = new System.Drawing.Point(4, 22);
            this.lvBackup.Margin = new System.Windows.Forms.Padding(2);
            this.lvBackup.Name = "lvBackup";
            this.lvBackup.Padding = new System.Windows.Forms.Padding(2);
            this.lvBackup.Size = new System.Drawing.Size(834, 389);
            this.lvBackup.TabIndex = 3;
            this.lvBackup.Text = "Backup";
            this.lvBackup.UseVisualStyleBackColor = true;
            // 
            // btnLimpaLogs
            // 
            this.btnLimpaLogs.Location = new System.Drawing.Point(4, 5);
            this.btnLimpaLogs.Margin = new System.Windows.Forms.Padding(2);
            this.btnLimpaLogs.Name = "btnLimpaLogs";
            this.btnLimpaLogs.Size = new System.Drawing.Size(99, 23);
            this.btnLimpaLogs.TabIndex = 1;
            this.btnLimpaLogs.Text = "Limpar Logs";
            this.btnLimpaLogs.UseVisualStyleBackColor = true;
            this.btnLimpaLogs.Click += new System.EventHandler(this.btnLimpaLogs_Click);
            // 
            // listStatusExecBackup
            // 
            this.listStatusExecBackup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listStatusExecBackup.FormattingEnabled = true;
            this.listStatusExecBackup.Location = new System.Drawing.Point(2, 32);
            this.listStatusExecBackup.Margin = new System.Windows.Forms.Padding(2);
            this.listStatusExecBackup.Name = "listStatusExecBackup";
            this.listStatusExecBackup.Size = new System.Drawing.Size(830, 355);
            this.listStatusExecBackup.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnAtualizaCloud);
            this.panel1.Controls.Add(this.btnMensagensCloud);
            this.panel1.Controls.Add(this.btnConfiguracao);
            this.panel1.Controls.Add(this.btnSair);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 538);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(844, 48);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(524, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Ajuda";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAtualizaCloud
            // 
            this.btnAtualizaCloud.Location = new System.Drawing.Point(353, 12);
            this.btnAtualizaCloud.Name = "btnAtualizaCloud";
            this.btnAtualizaCloud.Size = new System.Drawing.Size(135, 23);
            this.btnAtualizaCloud.TabIndex = 7;
            this.btnAtualizaCloud.Text = "Forçar Consulta Cloud";
            this.btnAtualizaCloud.UseVisualStyleBackColor = true;
            this.btnAtualizaCloud.Click += new System.EventHandler(this.btnAtualizaCloud_Click);
            // 
            // btnMensagensCloud
            // 
            this.btnMensagensCloud.Location = new System.Drawing.Point(11, 12);
            this.btnMensagensCloud.Name = "btnMensagensCloud";
            this.btnMensagensCloud.Size = new System.Drawing.Size(135, 23);
            this.btnMensagensCloud.TabIndex = 0;
            this.btnMensagensCloud.Text = "Mensagens FenleLor";
            this.btnMensagensCloud.UseVisualStyleBackColor = true;
            this.btnMensagensCloud.Click += new System.EventHandler(this.btnMensagensCloud_Click);
            // 
            // btnConfiguracao
            // 
            this.btnConfiguracao.Location = new System.Drawing.Point(182, 12);
            this.btnConfiguracao.Name = "btnConfiguracao";
            this.btnConfiguracao.Size = new System.Drawing.Size(135, 23);
            this.btnConfiguracao.TabIndex = 1;
            this.btnConfiguracao.Text = "Configurações e Proxy";
            this.btnConfiguracao.UseVisualStyleBackColor = true;
            this.btnConfiguracao.Click += new System.EventHandler(this.btnConfiguracao_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(695, 12);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(135, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new System.Drawing.Point(749, 10);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(81, 23);
            this.btnAtualizar.TabIndex = 4;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // pServidor
            // 
            this.pServidor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pServidor.Controls.Add(this.txtVigencia);
            this.pServidor.Controls.Add(this.label3);
            this.pServidor.Controls.Add(this.btnAtualizar);
            this.pServidor.Controls.Add(this.txtServidor);
            this.pServidor.Controls.Add(this.label1);
            this.pServidor.Controls.Add(this.label2);
            this.pServidor.Controls.Add(this.txtEstado);
            this.pServidor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pServidor.Location = new System.Drawing.Point(0, 0);
            this.pServidor.Name = "pServidor";
            this.pServidor.Size = new System.Drawing.Size(844, 121);
            this.pServidor.TabIndex = 0;
            // 
            // txtVigencia
            // 
            this.txtVigencia.AutoSize = true;
            this.txtVigencia.Location = new System.Drawing.Point(103, 63);
            this.txtVigencia.Name = "txtVigencia";
            this.txtVigencia.Size = new System.Drawing.Size(56, 13);
            this.txtVigencia.TabIndex = 6;
            this.txtVigencia.Text = "[Licenças]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Vigência licenças:";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 121);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(844, 417);
            this.panel2.TabIndex = 6;
            // 
            // timerStatusExecBackup
            // 
            this.timerStatusExecBackup.Interval = 1000;
            this.timerStatusExecBackup.Tick += new System.EventHandler(this.timerStatusExecBackup_Tick);
            // 
            // frPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 586);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pServidor);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informações do Licenciamento e Monitoramento Prix";
            this.Load += new System.EventHandler(this.frPrincipal_Load);
            this.tabControl.ResumeLayout(false);
            this.tpLicencas.ResumeLayout(false);
            this.tpAplicativos.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tpBalancas.ResumeLayout(false);
            this.lvBackup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pServidor.ResumeLayout(false);
            this.pServidor.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.TextBox txtEstado;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpLicencas;
        private System.Windows.Forms.TabPage tpBalancas;
        private System.Windows.Forms.TabPage tpAplicativos;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.Button btnConfiguracao;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Panel pServidor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvLicencas;
        private System.Windows.Forms.ColumnHeader columnNS;
        private System.Windows.Forms.ColumnHeader columnProduto;
        private System.Windows.Forms.ColumnHeader columnLicencas;
        private System.Windows.Forms.ColumnHeader columnFuncionalidades;
        private System.Windows.Forms.ColumnHeader columnCodigoVersao;
        private System.Windows.Forms.ListView lvBalancas;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnIPCliente;
        private System.Windows.Forms.ColumnHeader columnLBProduto;
        private System.Windows.Forms.ListView lvSistemas;
        private System.Windows.Forms.ColumnHeader columnTerminal;
        private System.Windows.Forms.ColumnHeader columnIPTerminal;
        private System.Windows.Forms.ColumnHeader columnLSProduto;
        private System.Windows.Forms.ColumnHeader columnDataSolicitacao;
        private System.Windows.Forms.Button btnMensagensCloud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtVigencia;
        private System.Windows.Forms.TabPage lvBackup;      
        private System.Windows.Forms.Button btnLimpaLogs;
        private System.Windows.Forms.ListBox listStatusExecBackup;
        private System.Windows.Forms.Timer timerStatusExecBackup;
        private System.Windows.Forms.Button btnAtualizaCloud;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLicencasConsumidas;
        private System.Windows.Forms.ColumnHeader columnLicencaCloud;
        private System.Windows.Forms.Button button1;
    }
}
