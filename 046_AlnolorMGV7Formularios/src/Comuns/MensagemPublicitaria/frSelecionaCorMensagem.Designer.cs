namespace Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria
{
    partial class frSelecionaCorMensagem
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frSelecionaCorMensagem));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucModeloMsgPublicitaria1 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria2 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria3 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria4 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria5 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria6 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria7 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria8 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria9 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria10 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria11 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria12 = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucModeloMsgPublicitariaPersonalizado = new Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria();
            this.btnCorFundo = new System.Windows.Forms.Button();
            this.btnCorfonte = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria1);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria2);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria3);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria4);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria5);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria6);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria7);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria8);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria9);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria10);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria11);
            this.flowLayoutPanel1.Controls.Add(this.ucModeloMsgPublicitaria12);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(442, 293);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ucModeloMsgPublicitaria1
            // 
            this.ucModeloMsgPublicitaria1.Location = new System.Drawing.Point(6, 6);
            this.ucModeloMsgPublicitaria1.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria1.Name = "ucModeloMsgPublicitaria1";
            this.ucModeloMsgPublicitaria1.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria1.TabIndex = 0;
            this.ucModeloMsgPublicitaria1.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria1.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria1.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria1.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria1.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria1.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria1.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria2
            // 
            this.ucModeloMsgPublicitaria2.Location = new System.Drawing.Point(222, 6);
            this.ucModeloMsgPublicitaria2.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria2.Name = "ucModeloMsgPublicitaria2";
            this.ucModeloMsgPublicitaria2.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria2.TabIndex = 1;
            this.ucModeloMsgPublicitaria2.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria2.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria2.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria2.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria2.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria2.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria2.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria3
            // 
            this.ucModeloMsgPublicitaria3.Location = new System.Drawing.Point(6, 53);
            this.ucModeloMsgPublicitaria3.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria3.Name = "ucModeloMsgPublicitaria3";
            this.ucModeloMsgPublicitaria3.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria3.TabIndex = 2;
            this.ucModeloMsgPublicitaria3.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria3.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria3.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria3.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria3.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria3.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria3.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria4
            // 
            this.ucModeloMsgPublicitaria4.Location = new System.Drawing.Point(222, 53);
            this.ucModeloMsgPublicitaria4.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria4.Name = "ucModeloMsgPublicitaria4";
            this.ucModeloMsgPublicitaria4.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria4.TabIndex = 3;
            this.ucModeloMsgPublicitaria4.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria4.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria4.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria4.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria4.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria4.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria4.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria5
            // 
            this.ucModeloMsgPublicitaria5.Location = new System.Drawing.Point(6, 100);
            this.ucModeloMsgPublicitaria5.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria5.Name = "ucModeloMsgPublicitaria5";
            this.ucModeloMsgPublicitaria5.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria5.TabIndex = 4;
            this.ucModeloMsgPublicitaria5.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria5.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria5.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria5.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria5.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria5.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria5.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria6
            // 
            this.ucModeloMsgPublicitaria6.Location = new System.Drawing.Point(222, 100);
            this.ucModeloMsgPublicitaria6.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria6.Name = "ucModeloMsgPublicitaria6";
            this.ucModeloMsgPublicitaria6.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria6.TabIndex = 5;
            this.ucModeloMsgPublicitaria6.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria6.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria6.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria6.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria6.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria6.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria6.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria7
            // 
            this.ucModeloMsgPublicitaria7.Location = new System.Drawing.Point(6, 147);
            this.ucModeloMsgPublicitaria7.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria7.Name = "ucModeloMsgPublicitaria7";
            this.ucModeloMsgPublicitaria7.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria7.TabIndex = 6;
            this.ucModeloMsgPublicitaria7.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria7.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria7.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria7.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria7.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria7.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria7.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria8
            // 
            this.ucModeloMsgPublicitaria8.Location = new System.Drawing.Point(222, 147);
            this.ucModeloMsgPublicitaria8.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria8.Name = "ucModeloMsgPublicitaria8";
            this.ucModeloMsgPublicitaria8.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria8.TabIndex = 7;
            this.ucModeloMsgPublicitaria8.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria8.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria8.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria8.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria8.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria8.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria8.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria9
            // 
            this.ucModeloMsgPublicitaria9.Location = new System.Drawing.Point(6, 194);
            this.ucModeloMsgPublicitaria9.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria9.Name = "ucModeloMsgPublicitaria9";
            this.ucModeloMsgPublicitaria9.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria9.TabIndex = 8;
            this.ucModeloMsgPublicitaria9.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria9.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria9.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria9.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria9.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria9.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria9.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria10
            // 
            this.ucModeloMsgPublicitaria10.Location = new System.Drawing.Point(222, 194);
            this.ucModeloMsgPublicitaria10.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria10.Name = "ucModeloMsgPublicitaria10";
            this.ucModeloMsgPublicitaria10.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria10.TabIndex = 9;
            this.ucModeloMsgPublicitaria10.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria10.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria10.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria10.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria10.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria10.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria10.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria11
            // 
            this.ucModeloMsgPublicitaria11.Location = new System.Drawing.Point(6, 241);
            this.ucModeloMsgPublicitaria11.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria11.Name = "ucModeloMsgPublicitaria11";
            this.ucModeloMsgPublicitaria11.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria11.TabIndex = 10;
            this.ucModeloMsgPublicitaria11.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria11.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria11.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria11.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria11.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria11.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria11.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // ucModeloMsgPublicitaria12
            // 
            this.ucModeloMsgPublicitaria12.Location = new System.Drawing.Point(222, 241);
            this.ucModeloMsgPublicitaria12.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitaria12.Name = "ucModeloMsgPublicitaria12";
            this.ucModeloMsgPublicitaria12.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria12.TabIndex = 11;
            this.ucModeloMsgPublicitaria12.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria12.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria12.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria12.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria12.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitaria12.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitaria12.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucModeloMsgPublicitariaPersonalizado);
            this.groupBox1.Controls.Add(this.btnCorFundo);
            this.groupBox1.Controls.Add(this.btnCorfonte);
            this.groupBox1.Location = new System.Drawing.Point(14, 309);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 77);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "4012";
            this.groupBox1.Text = "Cor PersonalizadaXX";
            // 
            // ucModeloMsgPublicitariaPersonalizado
            // 
            this.ucModeloMsgPublicitariaPersonalizado.Location = new System.Drawing.Point(134, 19);
            this.ucModeloMsgPublicitariaPersonalizado.Modo = Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria.ucModeloMsgPublicitaria.ModoEnum.MarcacaoCheia;
            this.ucModeloMsgPublicitariaPersonalizado.Name = "ucModeloMsgPublicitariaPersonalizado";
            this.ucModeloMsgPublicitariaPersonalizado.Size = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitariaPersonalizado.TabIndex = 11;
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoModoMarcacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoModoMarcacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoModoVisualizacaoCheia = new System.Drawing.Size(210, 41);
            this.ucModeloMsgPublicitariaPersonalizado.TamanhoModoVisualizacaoSimples = new System.Drawing.Size(95, 26);
            this.ucModeloMsgPublicitariaPersonalizado.onMarcarDesmarcar += new System.EventHandler<Alnolor.Componentes.Eventos.EventoBoolean>(this.ucModeloMsgPublicitaria1_onMarcarDesmarcar);
            // 
            // btnCorFundo
            // 
            this.btnCorFundo.Image = ((System.Drawing.Image)(resources.GetObject("btnCorFundo.Image")));
            this.btnCorFundo.Location = new System.Drawing.Point(25, 48);
            this.btnCorFundo.Name = "btnCorFundo";
            this.btnCorFundo.Size = new System.Drawing.Size(95, 23);
            this.btnCorFundo.TabIndex = 1;
            this.btnCorFundo.Tag = "4014";
            this.btnCorFundo.Text = "FundoX";
            this.btnCorFundo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCorFundo.UseVisualStyleBackColor = true;
            this.btnCorFundo.Click += new System.EventHandler(this.btnCorFundo_Click);
            // 
            // btnCorfonte
            // 
            this.btnCorfonte.Image = ((System.Drawing.Image)(resources.GetObject("btnCorfonte.Image")));
            this.btnCorfonte.Location = new System.Drawing.Point(25, 19);
            this.btnCorfonte.Name = "btnCorfonte";
            this.btnCorfonte.Size = new System.Drawing.Size(95, 23);
            this.btnCorfonte.TabIndex = 0;
            this.btnCorfonte.Tag = "4013";
            this.btnCorfonte.Text = "FonteX";
            this.btnCorfonte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCorfonte.UseVisualStyleBackColor = true;
            this.btnCorfonte.Click += new System.EventHandler(this.btnCorfonte_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(232, 410);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 52;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(137, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 51;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frSelecionaCorMensagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 445);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frSelecionaCorMensagem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "4010";
            this.Text = "Seleção de cor de mensagemXX";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria2;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria1;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria3;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria4;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria5;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria6;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria7;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria8;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria9;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria10;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria11;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria12;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCorFundo;
        private System.Windows.Forms.Button btnCorfonte;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitariaPersonalizado;
    }
}
