namespace Alnolor.MGV7.Formularios.UserControlsMonitor
{
    partial class ucPedidoSincronizacaoStatus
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucPedidoSincronizacaoStatus));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnDetalhesLojasSinc = new System.Windows.Forms.Panel();
            this.pnlVersaoMGV7 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblVersaoMGV7 = new System.Windows.Forms.Label();
            this.lblVersaoMGV7Desc = new System.Windows.Forms.Label();
            this.pnlEstadoWS = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblEstadoWSDesc = new System.Windows.Forms.Label();
            this.lblEstadoWS = new System.Windows.Forms.Label();
            this.pnlEstadoRede = new System.Windows.Forms.Panel();
            this.lblEstadoRede = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblEstadoRedeDesc = new System.Windows.Forms.Label();
            this.pnTituloDetalhe = new System.Windows.Forms.Panel();
            this.lblDetalheLojaTitulo = new System.Windows.Forms.Label();
            this.listViewLojasSinc = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pnTitulo = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnDetalhesLojasSinc.SuspendLayout();
            this.pnlVersaoMGV7.SuspendLayout();
            this.pnlEstadoWS.SuspendLayout();
            this.pnlEstadoRede.SuspendLayout();
            this.pnTituloDetalhe.SuspendLayout();
            this.pnTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnDetalhesLojasSinc);
            this.panel1.Controls.Add(this.listViewLojasSinc);
            this.panel1.Controls.Add(this.pnTitulo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 730);
            this.panel1.TabIndex = 0;
            // 
            // pnDetalhesLojasSinc
            // 
            this.pnDetalhesLojasSinc.BackColor = System.Drawing.Color.White;
            this.pnDetalhesLojasSinc.Controls.Add(this.pnlVersaoMGV7);
            this.pnDetalhesLojasSinc.Controls.Add(this.pnlEstadoWS);
            this.pnDetalhesLojasSinc.Controls.Add(this.pnlEstadoRede);
            this.pnDetalhesLojasSinc.Controls.Add(this.pnTituloDetalhe);
            this.pnDetalhesLojasSinc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnDetalhesLojasSinc.ForeColor = System.Drawing.Color.Black;
            this.pnDetalhesLojasSinc.Location = new System.Drawing.Point(0, 624);
            this.pnDetalhesLojasSinc.Name = "pnDetalhesLojasSinc";
            this.pnDetalhesLojasSinc.Size = new System.Drawing.Size(526, 106);
            this.pnDetalhesLojasSinc.TabIndex = 13;
            // 
            // pnlVersaoMGV7
            // 
            this.pnlVersaoMGV7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVersaoMGV7.Controls.Add(this.panel7);
            this.pnlVersaoMGV7.Controls.Add(this.lblVersaoMGV7);
            this.pnlVersaoMGV7.Controls.Add(this.lblVersaoMGV7Desc);
            this.pnlVersaoMGV7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVersaoMGV7.Location = new System.Drawing.Point(0, 84);
            this.pnlVersaoMGV7.Name = "pnlVersaoMGV7";
            this.pnlVersaoMGV7.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlVersaoMGV7.Size = new System.Drawing.Size(526, 22);
            this.pnlVersaoMGV7.TabIndex = 6;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(170, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(2, 22);
            this.panel7.TabIndex = 0;
            // 
            // lblVersaoMGV7
            // 
            this.lblVersaoMGV7.AutoSize = true;
            this.lblVersaoMGV7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoMGV7.Location = new System.Drawing.Point(175, 2);
            this.lblVersaoMGV7.Name = "lblVersaoMGV7";
            this.lblVersaoMGV7.Size = new System.Drawing.Size(48, 13);
            this.lblVersaoMGV7.TabIndex = 28;
            this.lblVersaoMGV7.Tag = "";
            this.lblVersaoMGV7.Text = "Valor XX";
            this.lblVersaoMGV7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersaoMGV7Desc
            // 
            this.lblVersaoMGV7Desc.AutoSize = true;
            this.lblVersaoMGV7Desc.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVersaoMGV7Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoMGV7Desc.Location = new System.Drawing.Point(0, 2);
            this.lblVersaoMGV7Desc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblVersaoMGV7Desc.Name = "lblVersaoMGV7Desc";
            this.lblVersaoMGV7Desc.Size = new System.Drawing.Size(102, 13);
            this.lblVersaoMGV7Desc.TabIndex = 24;
            this.lblVersaoMGV7Desc.Tag = "120207";
            this.lblVersaoMGV7Desc.Text = "Versão do MGV7";
            this.lblVersaoMGV7Desc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEstadoWS
            // 
            this.pnlEstadoWS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEstadoWS.Controls.Add(this.panel5);
            this.pnlEstadoWS.Controls.Add(this.lblEstadoWSDesc);
            this.pnlEstadoWS.Controls.Add(this.lblEstadoWS);
            this.pnlEstadoWS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEstadoWS.Location = new System.Drawing.Point(0, 62);
            this.pnlEstadoWS.Name = "pnlEstadoWS";
            this.pnlEstadoWS.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlEstadoWS.Size = new System.Drawing.Size(526, 22);
            this.pnlEstadoWS.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(170, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(2, 22);
            this.panel5.TabIndex = 0;
            // 
            // lblEstadoWSDesc
            // 
            this.lblEstadoWSDesc.AutoSize = true;
            this.lblEstadoWSDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEstadoWSDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoWSDesc.Location = new System.Drawing.Point(0, 2);
            this.lblEstadoWSDesc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblEstadoWSDesc.Name = "lblEstadoWSDesc";
            this.lblEstadoWSDesc.Size = new System.Drawing.Size(94, 13);
            this.lblEstadoWSDesc.TabIndex = 26;
            this.lblEstadoWSDesc.Tag = "120206";
            this.lblEstadoWSDesc.Text = "Estado WS XX:";
            this.lblEstadoWSDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEstadoWS
            // 
            this.lblEstadoWS.AutoSize = true;
            this.lblEstadoWS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoWS.Location = new System.Drawing.Point(175, 2);
            this.lblEstadoWS.Name = "lblEstadoWS";
            this.lblEstadoWS.Size = new System.Drawing.Size(48, 13);
            this.lblEstadoWS.TabIndex = 25;
            this.lblEstadoWS.Tag = "";
            this.lblEstadoWS.Text = "Valor XX";
            this.lblEstadoWS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEstadoRede
            // 
            this.pnlEstadoRede.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEstadoRede.Controls.Add(this.lblEstadoRede);
            this.pnlEstadoRede.Controls.Add(this.panel9);
            this.pnlEstadoRede.Controls.Add(this.lblEstadoRedeDesc);
            this.pnlEstadoRede.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEstadoRede.Location = new System.Drawing.Point(0, 40);
            this.pnlEstadoRede.Name = "pnlEstadoRede";
            this.pnlEstadoRede.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlEstadoRede.Size = new System.Drawing.Size(526, 22);
            this.pnlEstadoRede.TabIndex = 7;
            // 
            // lblEstadoRede
            // 
            this.lblEstadoRede.AutoSize = true;
            this.lblEstadoRede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoRede.Location = new System.Drawing.Point(175, 2);
            this.lblEstadoRede.Name = "lblEstadoRede";
            this.lblEstadoRede.Size = new System.Drawing.Size(48, 13);
            this.lblEstadoRede.TabIndex = 29;
            this.lblEstadoRede.Tag = "";
            this.lblEstadoRede.Text = "Valor XX";
            this.lblEstadoRede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Location = new System.Drawing.Point(170, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(2, 22);
            this.panel9.TabIndex = 0;
            // 
            // lblEstadoRedeDesc
            // 
            this.lblEstadoRedeDesc.AutoSize = true;
            this.lblEstadoRedeDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEstadoRedeDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoRedeDesc.Location = new System.Drawing.Point(0, 2);
            this.lblEstadoRedeDesc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblEstadoRedeDesc.Name = "lblEstadoRedeDesc";
            this.lblEstadoRedeDesc.Size = new System.Drawing.Size(122, 13);
            this.lblEstadoRedeDesc.TabIndex = 27;
            this.lblEstadoRedeDesc.Tag = "120205";
            this.lblEstadoRedeDesc.Text = "Estado da Rede: XX";
            this.lblEstadoRedeDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTituloDetalhe
            // 
            this.pnTituloDetalhe.BackColor = System.Drawing.Color.Black;
            this.pnTituloDetalhe.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.titulo_monitor;
            this.pnTituloDetalhe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTituloDetalhe.Controls.Add(this.lblDetalheLojaTitulo);
            this.pnTituloDetalhe.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTituloDetalhe.Location = new System.Drawing.Point(0, 0);
            this.pnTituloDetalhe.Name = "pnTituloDetalhe";
            this.pnTituloDetalhe.Size = new System.Drawing.Size(526, 40);
            this.pnTituloDetalhe.TabIndex = 8;
            // 
            // lblDetalheLojaTitulo
            // 
            this.lblDetalheLojaTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblDetalheLojaTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetalheLojaTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetalheLojaTitulo.ForeColor = System.Drawing.Color.White;
            this.lblDetalheLojaTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblDetalheLojaTitulo.Name = "lblDetalheLojaTitulo";
            this.lblDetalheLojaTitulo.Size = new System.Drawing.Size(526, 40);
            this.lblDetalheLojaTitulo.TabIndex = 4;
            this.lblDetalheLojaTitulo.Tag = "120200";
            this.lblDetalheLojaTitulo.Text = "Detalhes Lojas SincXX";
            this.lblDetalheLojaTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewLojasSinc
            // 
            this.listViewLojasSinc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewLojasSinc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLojasSinc.LargeImageList = this.imageList;
            this.listViewLojasSinc.Location = new System.Drawing.Point(0, 40);
            this.listViewLojasSinc.MultiSelect = false;
            this.listViewLojasSinc.Name = "listViewLojasSinc";
            this.listViewLojasSinc.ShowGroups = false;
            this.listViewLojasSinc.Size = new System.Drawing.Size(526, 690);
            this.listViewLojasSinc.TabIndex = 11;
            this.listViewLojasSinc.UseCompatibleStateImageBehavior = false;
            this.listViewLojasSinc.SelectedIndexChanged += new System.EventHandler(this.listViewLojasSinc_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "pc_gray.png");
            this.imageList.Images.SetKeyName(1, "pc_green.png");
            this.imageList.Images.SetKeyName(2, "pc_red.png");
            // 
            // pnTitulo
            // 
            this.pnTitulo.BackColor = System.Drawing.Color.Black;
            this.pnTitulo.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.titulo_monitor;
            this.pnTitulo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTitulo.Controls.Add(this.lblTitulo);
            this.pnTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitulo.Location = new System.Drawing.Point(0, 0);
            this.pnTitulo.Name = "pnTitulo";
            this.pnTitulo.Size = new System.Drawing.Size(526, 40);
            this.pnTitulo.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(526, 40);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Tag = "120077";
            this.lblTitulo.Text = "Estado Lojas XX";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPedidoSincronizacaoStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucPedidoSincronizacaoStatus";
            this.Size = new System.Drawing.Size(526, 730);
            this.panel1.ResumeLayout(false);
            this.pnDetalhesLojasSinc.ResumeLayout(false);
            this.pnlVersaoMGV7.ResumeLayout(false);
            this.pnlVersaoMGV7.PerformLayout();
            this.pnlEstadoWS.ResumeLayout(false);
            this.pnlEstadoWS.PerformLayout();
            this.pnlEstadoRede.ResumeLayout(false);
            this.pnlEstadoRede.PerformLayout();
            this.pnTituloDetalhe.ResumeLayout(false);
            this.pnTitulo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnTitulo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.ListView listViewLojasSinc;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel pnDetalhesLojasSinc;
        private System.Windows.Forms.Panel pnTituloDetalhe;
        private System.Windows.Forms.Panel pnlVersaoMGV7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblVersaoMGV7;
        private System.Windows.Forms.Label lblVersaoMGV7Desc;
        private System.Windows.Forms.Panel pnlEstadoWS;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblEstadoWSDesc;
        private System.Windows.Forms.Label lblEstadoWS;
        private System.Windows.Forms.Panel pnlEstadoRede;
        private System.Windows.Forms.Label lblEstadoRede;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblEstadoRedeDesc;
        private System.Windows.Forms.Label lblDetalheLojaTitulo;
    }
}
