namespace ConexaoMCA
{
    partial class frPrincipal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frPrincipal));
            this.gbHardkey = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.btnEncerra = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSrvHardkey = new System.Windows.Forms.TextBox();
            this.btnInicializa = new System.Windows.Forms.Button();
            this.gbMCA = new System.Windows.Forms.GroupBox();
            this.txtEstadoBalanca = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btnTesteSaidas = new System.Windows.Forms.Button();
            this.btnAlterarDisplayB = new System.Windows.Forms.Button();
            this.btnAlterarDisplayA = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.txtDisplayB = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDisplayA = new System.Windows.Forms.TextBox();
            this.txtProntoParaPesar = new System.Windows.Forms.TextBox();
            this.txtTransversalDoMeioB = new System.Windows.Forms.TextBox();
            this.txtTransversalDoMeioA = new System.Windows.Forms.TextBox();
            this.txtTransversalB = new System.Windows.Forms.TextBox();
            this.txtTransversalA = new System.Windows.Forms.TextBox();
            this.txtLongitudinal = new System.Windows.Forms.TextBox();
            this.txtSemExternoB = new System.Windows.Forms.TextBox();
            this.txtSemExternoA = new System.Windows.Forms.TextBox();
            this.txtSemInternoB = new System.Windows.Forms.TextBox();
            this.txtSemInternoA = new System.Windows.Forms.TextBox();
            this.txtCancelaB = new System.Windows.Forms.TextBox();
            this.txtCancelaA = new System.Windows.Forms.TextBox();
            this.txtLiquido = new System.Windows.Forms.TextBox();
            this.txtTara = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtBruto = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDestivarSaida4 = new System.Windows.Forms.Button();
            this.btnAtivarSaida4 = new System.Windows.Forms.Button();
            this.btnDestivarSaida3 = new System.Windows.Forms.Button();
            this.btnAtivarSaida3 = new System.Windows.Forms.Button();
            this.btnDestivarSaida2 = new System.Windows.Forms.Button();
            this.btnAtivarSaida2 = new System.Windows.Forms.Button();
            this.btnDestivarSaida1 = new System.Windows.Forms.Button();
            this.btnAtivarSaida1 = new System.Windows.Forms.Button();
            this.btnDestivarSaida0 = new System.Windows.Forms.Button();
            this.btnAtivarSaida0 = new System.Windows.Forms.Button();
            this.btnAcenderVermelhoSemExtB = new System.Windows.Forms.Button();
            this.btnAcenderVerdeSemExtB = new System.Windows.Forms.Button();
            this.btnAcenderVermelhoSemExtA = new System.Windows.Forms.Button();
            this.btnAcenderVerdeSemExtA = new System.Windows.Forms.Button();
            this.btnAcenderVermelhoSemIntB = new System.Windows.Forms.Button();
            this.btnAcenderVerdeSemIntB = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtOUT4 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtOUT3 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtOUT2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtOUT1 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtOUT0 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtIN5 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtIN4 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtIN3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtIN2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtIN1 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtIN0 = new System.Windows.Forms.TextBox();
            this.btnAcenderVermelhoSemIntA = new System.Windows.Forms.Button();
            this.btnAcenderVerdeSemIntA = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnFecharCancelaB = new System.Windows.Forms.Button();
            this.btnAbrirCancelaB = new System.Windows.Forms.Button();
            this.btnFecharCancelaA = new System.Windows.Forms.Button();
            this.btnAbrirCancelaA = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDesconectaMCA = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnConectaMCA = new System.Windows.Forms.Button();
            this.timerLeitura = new System.Windows.Forms.Timer(this.components);
            this.txtDataUltimoPacote = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.gbHardkey.SuspendLayout();
            this.gbMCA.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHardkey
            // 
            this.gbHardkey.Controls.Add(this.label32);
            this.gbHardkey.Controls.Add(this.txtPorta);
            this.gbHardkey.Controls.Add(this.btnEncerra);
            this.gbHardkey.Controls.Add(this.label1);
            this.gbHardkey.Controls.Add(this.txtSrvHardkey);
            this.gbHardkey.Controls.Add(this.btnInicializa);
            this.gbHardkey.Location = new System.Drawing.Point(12, 12);
            this.gbHardkey.Name = "gbHardkey";
            this.gbHardkey.Size = new System.Drawing.Size(955, 74);
            this.gbHardkey.TabIndex = 0;
            this.gbHardkey.TabStop = false;
            this.gbHardkey.Text = "Hardkey:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(14, 48);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Porta de conexão com MCA's:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPorta
            // 
            this.txtPorta.Location = new System.Drawing.Point(181, 45);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(147, 20);
            this.txtPorta.TabIndex = 3;
            this.txtPorta.Text = "20000";
            // 
            // btnEncerra
            // 
            this.btnEncerra.Enabled = false;
            this.btnEncerra.Location = new System.Drawing.Point(414, 15);
            this.btnEncerra.Name = "btnEncerra";
            this.btnEncerra.Size = new System.Drawing.Size(75, 23);
            this.btnEncerra.TabIndex = 5;
            this.btnEncerra.Text = "Encerra";
            this.btnEncerra.UseVisualStyleBackColor = true;
            this.btnEncerra.Click += new System.EventHandler(this.btnEncerra_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP Servidor Hardkey:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSrvHardkey
            // 
            this.txtSrvHardkey.AcceptsReturn = true;
            this.txtSrvHardkey.Location = new System.Drawing.Point(182, 14);
            this.txtSrvHardkey.Name = "txtSrvHardkey";
            this.txtSrvHardkey.Size = new System.Drawing.Size(146, 20);
            this.txtSrvHardkey.TabIndex = 1;
            this.txtSrvHardkey.Text = "127.1.0.0";
            // 
            // btnInicializa
            // 
            this.btnInicializa.Location = new System.Drawing.Point(333, 15);
            this.btnInicializa.Name = "btnInicializa";
            this.btnInicializa.Size = new System.Drawing.Size(75, 23);
            this.btnInicializa.TabIndex = 4;
            this.btnInicializa.Text = "Inicializa";
            this.btnInicializa.UseVisualStyleBackColor = true;
            this.btnInicializa.Click += new System.EventHandler(this.btnInicializa_Click);
            // 
            // gbMCA
            // 
            this.gbMCA.Controls.Add(this.txtDataUltimoPacote);
            this.gbMCA.Controls.Add(this.label33);
            this.gbMCA.Controls.Add(this.txtEstadoBalanca);
            this.gbMCA.Controls.Add(this.label31);
            this.gbMCA.Controls.Add(this.btnTesteSaidas);
            this.gbMCA.Controls.Add(this.btnAlterarDisplayB);
            this.gbMCA.Controls.Add(this.btnAlterarDisplayA);
            this.gbMCA.Controls.Add(this.label30);
            this.gbMCA.Controls.Add(this.txtDisplayB);
            this.gbMCA.Controls.Add(this.label24);
            this.gbMCA.Controls.Add(this.txtDisplayA);
            this.gbMCA.Controls.Add(this.txtProntoParaPesar);
            this.gbMCA.Controls.Add(this.txtTransversalDoMeioB);
            this.gbMCA.Controls.Add(this.txtTransversalDoMeioA);
            this.gbMCA.Controls.Add(this.txtTransversalB);
            this.gbMCA.Controls.Add(this.txtTransversalA);
            this.gbMCA.Controls.Add(this.txtLongitudinal);
            this.gbMCA.Controls.Add(this.txtSemExternoB);
            this.gbMCA.Controls.Add(this.txtSemExternoA);
            this.gbMCA.Controls.Add(this.txtSemInternoB);
            this.gbMCA.Controls.Add(this.txtSemInternoA);
            this.gbMCA.Controls.Add(this.txtCancelaB);
            this.gbMCA.Controls.Add(this.txtCancelaA);
            this.gbMCA.Controls.Add(this.txtLiquido);
            this.gbMCA.Controls.Add(this.txtTara);
            this.gbMCA.Controls.Add(this.txtIP);
            this.gbMCA.Controls.Add(this.txtBruto);
            this.gbMCA.Controls.Add(this.label13);
            this.gbMCA.Controls.Add(this.label12);
            this.gbMCA.Controls.Add(this.label9);
            this.gbMCA.Controls.Add(this.label8);
            this.gbMCA.Controls.Add(this.label7);
            this.gbMCA.Controls.Add(this.label2);
            this.gbMCA.Controls.Add(this.btnDestivarSaida4);
            this.gbMCA.Controls.Add(this.btnAtivarSaida4);
            this.gbMCA.Controls.Add(this.btnDestivarSaida3);
            this.gbMCA.Controls.Add(this.btnAtivarSaida3);
            this.gbMCA.Controls.Add(this.btnDestivarSaida2);
            this.gbMCA.Controls.Add(this.btnAtivarSaida2);
            this.gbMCA.Controls.Add(this.btnDestivarSaida1);
            this.gbMCA.Controls.Add(this.btnAtivarSaida1);
            this.gbMCA.Controls.Add(this.btnDestivarSaida0);
            this.gbMCA.Controls.Add(this.btnAtivarSaida0);
            this.gbMCA.Controls.Add(this.btnAcenderVermelhoSemExtB);
            this.gbMCA.Controls.Add(this.btnAcenderVerdeSemExtB);
            this.gbMCA.Controls.Add(this.btnAcenderVermelhoSemExtA);
            this.gbMCA.Controls.Add(this.btnAcenderVerdeSemExtA);
            this.gbMCA.Controls.Add(this.btnAcenderVermelhoSemIntB);
            this.gbMCA.Controls.Add(this.btnAcenderVerdeSemIntB);
            this.gbMCA.Controls.Add(this.label25);
            this.gbMCA.Controls.Add(this.txtOUT4);
            this.gbMCA.Controls.Add(this.label26);
            this.gbMCA.Controls.Add(this.txtOUT3);
            this.gbMCA.Controls.Add(this.label27);
            this.gbMCA.Controls.Add(this.txtOUT2);
            this.gbMCA.Controls.Add(this.label28);
            this.gbMCA.Controls.Add(this.txtOUT1);
            this.gbMCA.Controls.Add(this.label29);
            this.gbMCA.Controls.Add(this.txtOUT0);
            this.gbMCA.Controls.Add(this.label23);
            this.gbMCA.Controls.Add(this.txtIN5);
            this.gbMCA.Controls.Add(this.label22);
            this.gbMCA.Controls.Add(this.txtIN4);
            this.gbMCA.Controls.Add(this.label21);
            this.gbMCA.Controls.Add(this.txtIN3);
            this.gbMCA.Controls.Add(this.label20);
            this.gbMCA.Controls.Add(this.txtIN2);
            this.gbMCA.Controls.Add(this.label19);
            this.gbMCA.Controls.Add(this.txtIN1);
            this.gbMCA.Controls.Add(this.label18);
            this.gbMCA.Controls.Add(this.txtIN0);
            this.gbMCA.Controls.Add(this.btnAcenderVermelhoSemIntA);
            this.gbMCA.Controls.Add(this.btnAcenderVerdeSemIntA);
            this.gbMCA.Controls.Add(this.label17);
            this.gbMCA.Controls.Add(this.label16);
            this.gbMCA.Controls.Add(this.label15);
            this.gbMCA.Controls.Add(this.label14);
            this.gbMCA.Controls.Add(this.btnFecharCancelaB);
            this.gbMCA.Controls.Add(this.btnAbrirCancelaB);
            this.gbMCA.Controls.Add(this.btnFecharCancelaA);
            this.gbMCA.Controls.Add(this.btnAbrirCancelaA);
            this.gbMCA.Controls.Add(this.label11);
            this.gbMCA.Controls.Add(this.label10);
            this.gbMCA.Controls.Add(this.label4);
            this.gbMCA.Controls.Add(this.btnDesconectaMCA);
            this.gbMCA.Controls.Add(this.label5);
            this.gbMCA.Controls.Add(this.label6);
            this.gbMCA.Controls.Add(this.label3);
            this.gbMCA.Controls.Add(this.btnConectaMCA);
            this.gbMCA.Enabled = false;
            this.gbMCA.Location = new System.Drawing.Point(12, 96);
            this.gbMCA.Name = "gbMCA";
            this.gbMCA.Size = new System.Drawing.Size(984, 568);
            this.gbMCA.TabIndex = 1;
            this.gbMCA.TabStop = false;
            this.gbMCA.Text = "MCA 1:";
            // 
            // txtEstadoBalanca
            // 
            this.txtEstadoBalanca.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEstadoBalanca.Location = new System.Drawing.Point(658, 45);
            this.txtEstadoBalanca.Name = "txtEstadoBalanca";
            this.txtEstadoBalanca.ReadOnly = true;
            this.txtEstadoBalanca.Size = new System.Drawing.Size(157, 26);
            this.txtEstadoBalanca.TabIndex = 86;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label31.Location = new System.Drawing.Point(509, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(144, 20);
            this.label31.TabIndex = 85;
            this.label31.Text = "Estado da Balança";
            // 
            // btnTesteSaidas
            // 
            this.btnTesteSaidas.Location = new System.Drawing.Point(823, 536);
            this.btnTesteSaidas.Name = "btnTesteSaidas";
            this.btnTesteSaidas.Size = new System.Drawing.Size(155, 23);
            this.btnTesteSaidas.TabIndex = 28;
            this.btnTesteSaidas.Text = "Testar saídas";
            this.btnTesteSaidas.UseVisualStyleBackColor = true;
            this.btnTesteSaidas.Click += new System.EventHandler(this.btnTesteSaidas_Click);
            // 
            // btnAlterarDisplayB
            // 
            this.btnAlterarDisplayB.Location = new System.Drawing.Point(823, 142);
            this.btnAlterarDisplayB.Name = "btnAlterarDisplayB";
            this.btnAlterarDisplayB.Size = new System.Drawing.Size(75, 23);
            this.btnAlterarDisplayB.TabIndex = 17;
            this.btnAlterarDisplayB.Text = "Alterar";
            this.btnAlterarDisplayB.UseVisualStyleBackColor = true;
            this.btnAlterarDisplayB.Click += new System.EventHandler(this.btnAlterarDisplayB_Click);
            // 
            // btnAlterarDisplayA
            // 
            this.btnAlterarDisplayA.Location = new System.Drawing.Point(823, 105);
            this.btnAlterarDisplayA.Name = "btnAlterarDisplayA";
            this.btnAlterarDisplayA.Size = new System.Drawing.Size(75, 23);
            this.btnAlterarDisplayA.TabIndex = 16;
            this.btnAlterarDisplayA.Text = "Alterar";
            this.btnAlterarDisplayA.UseVisualStyleBackColor = true;
            this.btnAlterarDisplayA.Click += new System.EventHandler(this.btnAlterarDisplayA_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(509, 141);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(75, 20);
            this.label30.TabIndex = 61;
            this.label30.Text = "Display B";
            // 
            // txtDisplayB
            // 
            this.txtDisplayB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplayB.Location = new System.Drawing.Point(658, 141);
            this.txtDisplayB.Name = "txtDisplayB";
            this.txtDisplayB.ReadOnly = true;
            this.txtDisplayB.Size = new System.Drawing.Size(157, 26);
            this.txtDisplayB.TabIndex = 62;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(509, 108);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(75, 20);
            this.label24.TabIndex = 59;
            this.label24.Text = "Display A";
            // 
            // txtDisplayA
            // 
            this.txtDisplayA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplayA.Location = new System.Drawing.Point(658, 108);
            this.txtDisplayA.Name = "txtDisplayA";
            this.txtDisplayA.ReadOnly = true;
            this.txtDisplayA.Size = new System.Drawing.Size(157, 26);
            this.txtDisplayA.TabIndex = 60;
            // 
            // txtProntoParaPesar
            // 
            this.txtProntoParaPesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProntoParaPesar.Location = new System.Drawing.Point(182, 141);
            this.txtProntoParaPesar.Name = "txtProntoParaPesar";
            this.txtProntoParaPesar.ReadOnly = true;
            this.txtProntoParaPesar.Size = new System.Drawing.Size(146, 26);
            this.txtProntoParaPesar.TabIndex = 36;
            // 
            // txtTransversalDoMeioB
            // 
            this.txtTransversalDoMeioB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransversalDoMeioB.Location = new System.Drawing.Point(182, 507);
            this.txtTransversalDoMeioB.Name = "txtTransversalDoMeioB";
            this.txtTransversalDoMeioB.ReadOnly = true;
            this.txtTransversalDoMeioB.Size = new System.Drawing.Size(147, 26);
            this.txtTransversalDoMeioB.TabIndex = 58;
            // 
            // txtTransversalDoMeioA
            // 
            this.txtTransversalDoMeioA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransversalDoMeioA.Location = new System.Drawing.Point(182, 475);
            this.txtTransversalDoMeioA.Name = "txtTransversalDoMeioA";
            this.txtTransversalDoMeioA.ReadOnly = true;
            this.txtTransversalDoMeioA.Size = new System.Drawing.Size(147, 26);
            this.txtTransversalDoMeioA.TabIndex = 56;
            // 
            // txtTransversalB
            // 
            this.txtTransversalB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransversalB.Location = new System.Drawing.Point(182, 443);
            this.txtTransversalB.Name = "txtTransversalB";
            this.txtTransversalB.ReadOnly = true;
            this.txtTransversalB.Size = new System.Drawing.Size(147, 26);
            this.txtTransversalB.TabIndex = 54;
            // 
            // txtTransversalA
            // 
            this.txtTransversalA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransversalA.Location = new System.Drawing.Point(182, 408);
            this.txtTransversalA.Name = "txtTransversalA";
            this.txtTransversalA.ReadOnly = true;
            this.txtTransversalA.Size = new System.Drawing.Size(147, 26);
            this.txtTransversalA.TabIndex = 52;
            // 
            // txtLongitudinal
            // 
            this.txtLongitudinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLongitudinal.Location = new System.Drawing.Point(182, 376);
            this.txtLongitudinal.Name = "txtLongitudinal";
            this.txtLongitudinal.ReadOnly = true;
            this.txtLongitudinal.Size = new System.Drawing.Size(147, 26);
            this.txtLongitudinal.TabIndex = 50;
            // 
            // txtSemExternoB
            // 
            this.txtSemExternoB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSemExternoB.Location = new System.Drawing.Point(182, 338);
            this.txtSemExternoB.Name = "txtSemExternoB";
            this.txtSemExternoB.ReadOnly = true;
            this.txtSemExternoB.Size = new System.Drawing.Size(147, 26);
            this.txtSemExternoB.TabIndex = 48;
            // 
            // txtSemExternoA
            // 
            this.txtSemExternoA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSemExternoA.Location = new System.Drawing.Point(182, 306);
            this.txtSemExternoA.Name = "txtSemExternoA";
            this.txtSemExternoA.ReadOnly = true;
            this.txtSemExternoA.Size = new System.Drawing.Size(147, 26);
            this.txtSemExternoA.TabIndex = 46;
            // 
            // txtSemInternoB
            // 
            this.txtSemInternoB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSemInternoB.Location = new System.Drawing.Point(182, 274);
            this.txtSemInternoB.Name = "txtSemInternoB";
            this.txtSemInternoB.ReadOnly = true;
            this.txtSemInternoB.Size = new System.Drawing.Size(147, 26);
            this.txtSemInternoB.TabIndex = 44;
            // 
            // txtSemInternoA
            // 
            this.txtSemInternoA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSemInternoA.Location = new System.Drawing.Point(182, 242);
            this.txtSemInternoA.Name = "txtSemInternoA";
            this.txtSemInternoA.ReadOnly = true;
            this.txtSemInternoA.Size = new System.Drawing.Size(147, 26);
            this.txtSemInternoA.TabIndex = 42;
            // 
            // txtCancelaB
            // 
            this.txtCancelaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCancelaB.Location = new System.Drawing.Point(182, 210);
            this.txtCancelaB.Name = "txtCancelaB";
            this.txtCancelaB.ReadOnly = true;
            this.txtCancelaB.Size = new System.Drawing.Size(147, 26);
            this.txtCancelaB.TabIndex = 40;
            // 
            // txtCancelaA
            // 
            this.txtCancelaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCancelaA.Location = new System.Drawing.Point(182, 178);
            this.txtCancelaA.Name = "txtCancelaA";
            this.txtCancelaA.ReadOnly = true;
            this.txtCancelaA.Size = new System.Drawing.Size(147, 26);
            this.txtCancelaA.TabIndex = 38;
            // 
            // txtLiquido
            // 
            this.txtLiquido.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLiquido.ForeColor = System.Drawing.Color.Navy;
            this.txtLiquido.Location = new System.Drawing.Point(182, 108);
            this.txtLiquido.Name = "txtLiquido";
            this.txtLiquido.ReadOnly = true;
            this.txtLiquido.Size = new System.Drawing.Size(147, 26);
            this.txtLiquido.TabIndex = 34;
            // 
            // txtTara
            // 
            this.txtTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtTara.Location = new System.Drawing.Point(182, 77);
            this.txtTara.Name = "txtTara";
            this.txtTara.ReadOnly = true;
            this.txtTara.Size = new System.Drawing.Size(147, 26);
            this.txtTara.TabIndex = 32;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(182, 19);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(147, 20);
            this.txtIP.TabIndex = 1;
            // 
            // txtBruto
            // 
            this.txtBruto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBruto.Location = new System.Drawing.Point(182, 45);
            this.txtBruto.Name = "txtBruto";
            this.txtBruto.ReadOnly = true;
            this.txtBruto.Size = new System.Drawing.Size(147, 26);
            this.txtBruto.TabIndex = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(5, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 20);
            this.label13.TabIndex = 35;
            this.label13.Text = "Pronto para pesar";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(6, 506);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(165, 20);
            this.label12.TabIndex = 57;
            this.label12.Text = "Transversal do Meio B";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(6, 474);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(165, 20);
            this.label9.TabIndex = 55;
            this.label9.Text = "Transversal do Meio A";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(6, 442);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 20);
            this.label8.TabIndex = 53;
            this.label8.Text = "Transversal B";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(6, 407);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 20);
            this.label7.TabIndex = 51;
            this.label7.Text = "Transversal A";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(6, 375);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.TabIndex = 49;
            this.label2.Text = "Longitudinal";
            // 
            // btnDestivarSaida4
            // 
            this.btnDestivarSaida4.Location = new System.Drawing.Point(903, 507);
            this.btnDestivarSaida4.Name = "btnDestivarSaida4";
            this.btnDestivarSaida4.Size = new System.Drawing.Size(75, 23);
            this.btnDestivarSaida4.TabIndex = 27;
            this.btnDestivarSaida4.Text = "Desacionar";
            this.btnDestivarSaida4.UseVisualStyleBackColor = true;
            this.btnDestivarSaida4.Click += new System.EventHandler(this.btnDestivarSaida4_Click);
            // 
            // btnAtivarSaida4
            // 
            this.btnAtivarSaida4.Location = new System.Drawing.Point(823, 507);
            this.btnAtivarSaida4.Name = "btnAtivarSaida4";
            this.btnAtivarSaida4.Size = new System.Drawing.Size(75, 23);
            this.btnAtivarSaida4.TabIndex = 26;
            this.btnAtivarSaida4.Text = "Acionar";
            this.btnAtivarSaida4.UseVisualStyleBackColor = true;
            this.btnAtivarSaida4.Click += new System.EventHandler(this.btnAtivarSaida4_Click);
            // 
            // btnDestivarSaida3
            // 
            this.btnDestivarSaida3.Location = new System.Drawing.Point(903, 475);
            this.btnDestivarSaida3.Name = "btnDestivarSaida3";
            this.btnDestivarSaida3.Size = new System.Drawing.Size(75, 23);
            this.btnDestivarSaida3.TabIndex = 25;
            this.btnDestivarSaida3.Text = "Desacionar";
            this.btnDestivarSaida3.UseVisualStyleBackColor = true;
            this.btnDestivarSaida3.Click += new System.EventHandler(this.btnDestivarSaida3_Click);
            // 
            // btnAtivarSaida3
            // 
            this.btnAtivarSaida3.Location = new System.Drawing.Point(823, 475);
            this.btnAtivarSaida3.Name = "btnAtivarSaida3";
            this.btnAtivarSaida3.Size = new System.Drawing.Size(75, 23);
            this.btnAtivarSaida3.TabIndex = 24;
            this.btnAtivarSaida3.Text = "Acionar";
            this.btnAtivarSaida3.UseVisualStyleBackColor = true;
            this.btnAtivarSaida3.Click += new System.EventHandler(this.btnAtivarSaida3_Click);
            // 
            // btnDestivarSaida2
            // 
            this.btnDestivarSaida2.Location = new System.Drawing.Point(903, 440);
            this.btnDestivarSaida2.Name = "btnDestivarSaida2";
            this.btnDestivarSaida2.Size = new System.Drawing.Size(75, 23);
            this.btnDestivarSaida2.TabIndex = 23;
            this.btnDestivarSaida2.Text = "Desacionar";
            this.btnDestivarSaida2.UseVisualStyleBackColor = true;
            this.btnDestivarSaida2.Click += new System.EventHandler(this.btnDestivarSaida2_Click);
            // 
            // btnAtivarSaida2
            // 
            this.btnAtivarSaida2.Location = new System.Drawing.Point(823, 440);
            this.btnAtivarSaida2.Name = "btnAtivarSaida2";
            this.btnAtivarSaida2.Size = new System.Drawing.Size(75, 23);
            this.btnAtivarSaida2.TabIndex = 22;
            this.btnAtivarSaida2.Text = "Acionar";
            this.btnAtivarSaida2.UseVisualStyleBackColor = true;
            this.btnAtivarSaida2.Click += new System.EventHandler(this.btnAtivarSaida2_Click);
            // 
            // btnDestivarSaida1
            // 
            this.btnDestivarSaida1.Location = new System.Drawing.Point(903, 408);
            this.btnDestivarSaida1.Name = "btnDestivarSaida1";
            this.btnDestivarSaida1.Size = new System.Drawing.Size(75, 23);
            this.btnDestivarSaida1.TabIndex = 21;
            this.btnDestivarSaida1.Text = "Desacionar";
            this.btnDestivarSaida1.UseVisualStyleBackColor = true;
            this.btnDestivarSaida1.Click += new System.EventHandler(this.btnDestivarSaida1_Click);
            // 
            // btnAtivarSaida1
            // 
            this.btnAtivarSaida1.Location = new System.Drawing.Point(823, 408);
            this.btnAtivarSaida1.Name = "btnAtivarSaida1";
            this.btnAtivarSaida1.Size = new System.Drawing.Size(75, 23);
            this.btnAtivarSaida1.TabIndex = 20;
            this.btnAtivarSaida1.Text = "Acionar";
            this.btnAtivarSaida1.UseVisualStyleBackColor = true;
            this.btnAtivarSaida1.Click += new System.EventHandler(this.btnAtivarSaida1_Click);
            // 
            // btnDestivarSaida0
            // 
            this.btnDestivarSaida0.Location = new System.Drawing.Point(903, 376);
            this.btnDestivarSaida0.Name = "btnDestivarSaida0";
            this.btnDestivarSaida0.Size = new System.Drawing.Size(75, 23);
            this.btnDestivarSaida0.TabIndex = 19;
            this.btnDestivarSaida0.Text = "Desacionar";
            this.btnDestivarSaida0.UseVisualStyleBackColor = true;
            this.btnDestivarSaida0.Click += new System.EventHandler(this.btnDestivarSaida0_Click);
            // 
            // btnAtivarSaida0
            // 
            this.btnAtivarSaida0.Location = new System.Drawing.Point(823, 376);
            this.btnAtivarSaida0.Name = "btnAtivarSaida0";
            this.btnAtivarSaida0.Size = new System.Drawing.Size(75, 23);
            this.btnAtivarSaida0.TabIndex = 18;
            this.btnAtivarSaida0.Text = "Acionar";
            this.btnAtivarSaida0.UseVisualStyleBackColor = true;
            this.btnAtivarSaida0.Click += new System.EventHandler(this.btnAtivarSaida0_Click);
            // 
            // btnAcenderVermelhoSemExtB
            // 
            this.btnAcenderVermelhoSemExtB.Location = new System.Drawing.Point(414, 341);
            this.btnAcenderVermelhoSemExtB.Name = "btnAcenderVermelhoSemExtB";
            this.btnAcenderVermelhoSemExtB.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVermelhoSemExtB.TabIndex = 15;
            this.btnAcenderVermelhoSemExtB.Text = "Vermelho";
            this.btnAcenderVermelhoSemExtB.UseVisualStyleBackColor = true;
            this.btnAcenderVermelhoSemExtB.Click += new System.EventHandler(this.btnAcenderVermelhoSemExtB_Click);
            // 
            // btnAcenderVerdeSemExtB
            // 
            this.btnAcenderVerdeSemExtB.Location = new System.Drawing.Point(334, 341);
            this.btnAcenderVerdeSemExtB.Name = "btnAcenderVerdeSemExtB";
            this.btnAcenderVerdeSemExtB.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVerdeSemExtB.TabIndex = 14;
            this.btnAcenderVerdeSemExtB.Text = "Verde";
            this.btnAcenderVerdeSemExtB.UseVisualStyleBackColor = true;
            this.btnAcenderVerdeSemExtB.Click += new System.EventHandler(this.btnAcenderVerdeSemExtB_Click);
            // 
            // btnAcenderVermelhoSemExtA
            // 
            this.btnAcenderVermelhoSemExtA.Location = new System.Drawing.Point(413, 309);
            this.btnAcenderVermelhoSemExtA.Name = "btnAcenderVermelhoSemExtA";
            this.btnAcenderVermelhoSemExtA.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVermelhoSemExtA.TabIndex = 13;
            this.btnAcenderVermelhoSemExtA.Text = "Vermelho";
            this.btnAcenderVermelhoSemExtA.UseVisualStyleBackColor = true;
            this.btnAcenderVermelhoSemExtA.Click += new System.EventHandler(this.btnAcenderVermelhoSemExtA_Click);
            // 
            // btnAcenderVerdeSemExtA
            // 
            this.btnAcenderVerdeSemExtA.Location = new System.Drawing.Point(333, 309);
            this.btnAcenderVerdeSemExtA.Name = "btnAcenderVerdeSemExtA";
            this.btnAcenderVerdeSemExtA.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVerdeSemExtA.TabIndex = 12;
            this.btnAcenderVerdeSemExtA.Text = "Verde";
            this.btnAcenderVerdeSemExtA.UseVisualStyleBackColor = true;
            this.btnAcenderVerdeSemExtA.Click += new System.EventHandler(this.btnAcenderVerdeSemExtA_Click);
            // 
            // btnAcenderVermelhoSemIntB
            // 
            this.btnAcenderVermelhoSemIntB.Location = new System.Drawing.Point(413, 277);
            this.btnAcenderVermelhoSemIntB.Name = "btnAcenderVermelhoSemIntB";
            this.btnAcenderVermelhoSemIntB.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVermelhoSemIntB.TabIndex = 11;
            this.btnAcenderVermelhoSemIntB.Text = "Vermelho";
            this.btnAcenderVermelhoSemIntB.UseVisualStyleBackColor = true;
            this.btnAcenderVermelhoSemIntB.Click += new System.EventHandler(this.btnAcenderVermelhoSemIntB_Click);
            // 
            // btnAcenderVerdeSemIntB
            // 
            this.btnAcenderVerdeSemIntB.Location = new System.Drawing.Point(333, 277);
            this.btnAcenderVerdeSemIntB.Name = "btnAcenderVerdeSemIntB";
            this.btnAcenderVerdeSemIntB.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVerdeSemIntB.TabIndex = 10;
            this.btnAcenderVerdeSemIntB.Text = "Verde";
            this.btnAcenderVerdeSemIntB.UseVisualStyleBackColor = true;
            this.btnAcenderVerdeSemIntB.Click += new System.EventHandler(this.btnAcenderVerdeSemIntB_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(509, 510);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 20);
            this.label25.TabIndex = 83;
            this.label25.Text = "OUT 4";
            // 
            // txtOUT4
            // 
            this.txtOUT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOUT4.Location = new System.Drawing.Point(658, 504);
            this.txtOUT4.Name = "txtOUT4";
            this.txtOUT4.ReadOnly = true;
            this.txtOUT4.Size = new System.Drawing.Size(157, 26);
            this.txtOUT4.TabIndex = 84;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(509, 478);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(55, 20);
            this.label26.TabIndex = 81;
            this.label26.Text = "OUT 3";
            // 
            // txtOUT3
            // 
            this.txtOUT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOUT3.Location = new System.Drawing.Point(658, 472);
            this.txtOUT3.Name = "txtOUT3";
            this.txtOUT3.ReadOnly = true;
            this.txtOUT3.Size = new System.Drawing.Size(157, 26);
            this.txtOUT3.TabIndex = 82;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(509, 446);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(55, 20);
            this.label27.TabIndex = 79;
            this.label27.Text = "OUT 2";
            // 
            // txtOUT2
            // 
            this.txtOUT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOUT2.Location = new System.Drawing.Point(658, 440);
            this.txtOUT2.Name = "txtOUT2";
            this.txtOUT2.ReadOnly = true;
            this.txtOUT2.Size = new System.Drawing.Size(157, 26);
            this.txtOUT2.TabIndex = 80;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(509, 414);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 20);
            this.label28.TabIndex = 77;
            this.label28.Text = "OUT 1";
            // 
            // txtOUT1
            // 
            this.txtOUT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOUT1.Location = new System.Drawing.Point(658, 408);
            this.txtOUT1.Name = "txtOUT1";
            this.txtOUT1.ReadOnly = true;
            this.txtOUT1.Size = new System.Drawing.Size(157, 26);
            this.txtOUT1.TabIndex = 78;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(509, 382);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 20);
            this.label29.TabIndex = 75;
            this.label29.Text = "OUT 0";
            // 
            // txtOUT0
            // 
            this.txtOUT0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOUT0.Location = new System.Drawing.Point(658, 376);
            this.txtOUT0.Name = "txtOUT0";
            this.txtOUT0.ReadOnly = true;
            this.txtOUT0.Size = new System.Drawing.Size(157, 26);
            this.txtOUT0.TabIndex = 76;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(509, 341);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(38, 20);
            this.label23.TabIndex = 73;
            this.label23.Text = "IN 5";
            // 
            // txtIN5
            // 
            this.txtIN5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN5.Location = new System.Drawing.Point(658, 335);
            this.txtIN5.Name = "txtIN5";
            this.txtIN5.ReadOnly = true;
            this.txtIN5.Size = new System.Drawing.Size(157, 26);
            this.txtIN5.TabIndex = 74;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(509, 309);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(38, 20);
            this.label22.TabIndex = 71;
            this.label22.Text = "IN 4";
            // 
            // txtIN4
            // 
            this.txtIN4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN4.Location = new System.Drawing.Point(658, 303);
            this.txtIN4.Name = "txtIN4";
            this.txtIN4.ReadOnly = true;
            this.txtIN4.Size = new System.Drawing.Size(157, 26);
            this.txtIN4.TabIndex = 72;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(509, 277);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 20);
            this.label21.TabIndex = 69;
            this.label21.Text = "IN 3";
            // 
            // txtIN3
            // 
            this.txtIN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN3.Location = new System.Drawing.Point(658, 271);
            this.txtIN3.Name = "txtIN3";
            this.txtIN3.ReadOnly = true;
            this.txtIN3.Size = new System.Drawing.Size(157, 26);
            this.txtIN3.TabIndex = 70;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(509, 245);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(38, 20);
            this.label20.TabIndex = 67;
            this.label20.Text = "IN 2";
            // 
            // txtIN2
            // 
            this.txtIN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN2.Location = new System.Drawing.Point(658, 239);
            this.txtIN2.Name = "txtIN2";
            this.txtIN2.ReadOnly = true;
            this.txtIN2.Size = new System.Drawing.Size(157, 26);
            this.txtIN2.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(509, 213);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 20);
            this.label19.TabIndex = 65;
            this.label19.Text = "IN 1";
            // 
            // txtIN1
            // 
            this.txtIN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN1.Location = new System.Drawing.Point(658, 207);
            this.txtIN1.Name = "txtIN1";
            this.txtIN1.ReadOnly = true;
            this.txtIN1.Size = new System.Drawing.Size(157, 26);
            this.txtIN1.TabIndex = 66;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(509, 181);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 20);
            this.label18.TabIndex = 63;
            this.label18.Text = "IN 0";
            // 
            // txtIN0
            // 
            this.txtIN0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIN0.Location = new System.Drawing.Point(658, 175);
            this.txtIN0.Name = "txtIN0";
            this.txtIN0.ReadOnly = true;
            this.txtIN0.Size = new System.Drawing.Size(157, 26);
            this.txtIN0.TabIndex = 64;
            // 
            // btnAcenderVermelhoSemIntA
            // 
            this.btnAcenderVermelhoSemIntA.Location = new System.Drawing.Point(413, 245);
            this.btnAcenderVermelhoSemIntA.Name = "btnAcenderVermelhoSemIntA";
            this.btnAcenderVermelhoSemIntA.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVermelhoSemIntA.TabIndex = 9;
            this.btnAcenderVermelhoSemIntA.Text = "Vermelho";
            this.btnAcenderVermelhoSemIntA.UseVisualStyleBackColor = true;
            this.btnAcenderVermelhoSemIntA.Click += new System.EventHandler(this.btnAcenderVermelhoSemIntA_Click);
            // 
            // btnAcenderVerdeSemIntA
            // 
            this.btnAcenderVerdeSemIntA.Location = new System.Drawing.Point(333, 245);
            this.btnAcenderVerdeSemIntA.Name = "btnAcenderVerdeSemIntA";
            this.btnAcenderVerdeSemIntA.Size = new System.Drawing.Size(75, 23);
            this.btnAcenderVerdeSemIntA.TabIndex = 8;
            this.btnAcenderVerdeSemIntA.Text = "Verde";
            this.btnAcenderVerdeSemIntA.UseVisualStyleBackColor = true;
            this.btnAcenderVerdeSemIntA.Click += new System.EventHandler(this.btnAcenderVerdeSemIntA_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(6, 338);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 20);
            this.label17.TabIndex = 47;
            this.label17.Text = "Sem. Ext. B";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 306);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(92, 20);
            this.label16.TabIndex = 45;
            this.label16.Text = "Sem. Ext. A";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 274);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 20);
            this.label15.TabIndex = 43;
            this.label15.Text = "Sem. Int. B";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 242);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 20);
            this.label14.TabIndex = 41;
            this.label14.Text = "Sem. Int. A";
            // 
            // btnFecharCancelaB
            // 
            this.btnFecharCancelaB.Location = new System.Drawing.Point(413, 210);
            this.btnFecharCancelaB.Name = "btnFecharCancelaB";
            this.btnFecharCancelaB.Size = new System.Drawing.Size(75, 23);
            this.btnFecharCancelaB.TabIndex = 7;
            this.btnFecharCancelaB.Text = "Fechar";
            this.btnFecharCancelaB.UseVisualStyleBackColor = true;
            this.btnFecharCancelaB.Click += new System.EventHandler(this.btnFecharCancelaB_Click);
            // 
            // btnAbrirCancelaB
            // 
            this.btnAbrirCancelaB.Location = new System.Drawing.Point(333, 210);
            this.btnAbrirCancelaB.Name = "btnAbrirCancelaB";
            this.btnAbrirCancelaB.Size = new System.Drawing.Size(75, 23);
            this.btnAbrirCancelaB.TabIndex = 6;
            this.btnAbrirCancelaB.Text = "Abrir";
            this.btnAbrirCancelaB.UseVisualStyleBackColor = true;
            this.btnAbrirCancelaB.Click += new System.EventHandler(this.btnAbrirCancelaB_Click);
            // 
            // btnFecharCancelaA
            // 
            this.btnFecharCancelaA.Location = new System.Drawing.Point(413, 178);
            this.btnFecharCancelaA.Name = "btnFecharCancelaA";
            this.btnFecharCancelaA.Size = new System.Drawing.Size(75, 23);
            this.btnFecharCancelaA.TabIndex = 5;
            this.btnFecharCancelaA.Text = "Fechar";
            this.btnFecharCancelaA.UseVisualStyleBackColor = true;
            this.btnFecharCancelaA.Click += new System.EventHandler(this.btnFecharCancelaA_Click);
            // 
            // btnAbrirCancelaA
            // 
            this.btnAbrirCancelaA.Location = new System.Drawing.Point(333, 178);
            this.btnAbrirCancelaA.Name = "btnAbrirCancelaA";
            this.btnAbrirCancelaA.Size = new System.Drawing.Size(75, 23);
            this.btnAbrirCancelaA.TabIndex = 4;
            this.btnAbrirCancelaA.Text = "Abrir";
            this.btnAbrirCancelaA.UseVisualStyleBackColor = true;
            this.btnAbrirCancelaA.Click += new System.EventHandler(this.btnAbrirCancelaA_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 210);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 20);
            this.label11.TabIndex = 39;
            this.label11.Text = "Cancela B";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 20);
            this.label10.TabIndex = 37;
            this.label10.Text = "Cancela A";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 33;
            this.label4.Text = "Líquido (kg)";
            // 
            // btnDesconectaMCA
            // 
            this.btnDesconectaMCA.Enabled = false;
            this.btnDesconectaMCA.Location = new System.Drawing.Point(413, 17);
            this.btnDesconectaMCA.Name = "btnDesconectaMCA";
            this.btnDesconectaMCA.Size = new System.Drawing.Size(75, 23);
            this.btnDesconectaMCA.TabIndex = 3;
            this.btnDesconectaMCA.Text = "Desconectar";
            this.btnDesconectaMCA.UseVisualStyleBackColor = true;
            this.btnDesconectaMCA.Click += new System.EventHandler(this.btnDesconectaMCA_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(6, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 29;
            this.label5.Text = "Bruto (kg)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(6, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 20);
            this.label6.TabIndex = 31;
            this.label6.Text = "Tara (kg)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(6, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "IP MCA:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConectaMCA
            // 
            this.btnConectaMCA.Location = new System.Drawing.Point(333, 17);
            this.btnConectaMCA.Name = "btnConectaMCA";
            this.btnConectaMCA.Size = new System.Drawing.Size(75, 23);
            this.btnConectaMCA.TabIndex = 2;
            this.btnConectaMCA.Text = "Conecta";
            this.btnConectaMCA.UseVisualStyleBackColor = true;
            this.btnConectaMCA.Click += new System.EventHandler(this.btnConectaMCA_Click);
            // 
            // timerLeitura
            // 
            this.timerLeitura.Interval = 250;
            this.timerLeitura.Tick += new System.EventHandler(this.timerLeitura_Tick);
            // 
            // txtDataUltimoPacote
            // 
            this.txtDataUltimoPacote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataUltimoPacote.Location = new System.Drawing.Point(658, 77);
            this.txtDataUltimoPacote.Name = "txtDataUltimoPacote";
            this.txtDataUltimoPacote.ReadOnly = true;
            this.txtDataUltimoPacote.Size = new System.Drawing.Size(157, 26);
            this.txtDataUltimoPacote.TabIndex = 88;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(509, 77);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(143, 20);
            this.label33.TabIndex = 87;
            this.label33.Text = "Data último pacote";
            // 
            // frPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 676);
            this.Controls.Add(this.gbMCA);
            this.Controls.Add(this.gbHardkey);
            // The form icon came from the designer .resx, which is not in the tree; the default icon is used.
            this.MaximizeBox = false;
            this.Name = "frPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conexão com MCA's";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frPrincipal_FormClosing);
            this.gbHardkey.ResumeLayout(false);
            this.gbHardkey.PerformLayout();
            this.gbMCA.ResumeLayout(false);
            this.gbMCA.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbHardkey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSrvHardkey;
        private System.Windows.Forms.Button btnInicializa;
        private System.Windows.Forms.Button btnEncerra;
        private System.Windows.Forms.GroupBox gbMCA;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnDesconectaMCA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLiquido;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTara;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Button btnConectaMCA;
        private System.Windows.Forms.TextBox txtBruto;
        private System.Windows.Forms.Timer timerLeitura;
        private System.Windows.Forms.Button btnFecharCancelaA;
        private System.Windows.Forms.Button btnAbrirCancelaA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCancelaB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCancelaA;
        private System.Windows.Forms.Button btnFecharCancelaB;
        private System.Windows.Forms.Button btnAbrirCancelaB;
        private System.Windows.Forms.Button btnAcenderVermelhoSemIntA;
        private System.Windows.Forms.Button btnAcenderVerdeSemIntA;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSemExternoB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtSemExternoA;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSemInternoB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSemInternoA;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtOUT4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtOUT3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtOUT2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtOUT1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtOUT0;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtIN5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtIN4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtIN3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtIN2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtIN1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtIN0;
        private System.Windows.Forms.Button btnDestivarSaida4;
        private System.Windows.Forms.Button btnAtivarSaida4;
        private System.Windows.Forms.Button btnDestivarSaida3;
        private System.Windows.Forms.Button btnAtivarSaida3;
        private System.Windows.Forms.Button btnDestivarSaida2;
        private System.Windows.Forms.Button btnAtivarSaida2;
        private System.Windows.Forms.Button btnDestivarSaida1;
        private System.Windows.Forms.Button btnAtivarSaida1;
        private System.Windows.Forms.Button btnDestivarSaida0;
        private System.Windows.Forms.Button btnAtivarSaida0;
        private System.Windows.Forms.Button btnAcenderVermelhoSemExtB;
        private System.Windows.Forms.Button btnAcenderVerdeSemExtB;
        private System.Windows.Forms.Button btnAcenderVermelhoSemExtA;
        private System.Windows.Forms.Button btnAcenderVerdeSemExtA;
        private System.Windows.Forms.Button btnAcenderVermelhoSemIntB;
        private System.Windows.Forms.Button btnAcenderVerdeSemIntB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtProntoParaPesar;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTransversalDoMeioB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTransversalDoMeioA;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTransversalB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTransversalA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLongitudinal;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtDisplayB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtDisplayA;
        private System.Windows.Forms.Button btnAlterarDisplayB;
        private System.Windows.Forms.Button btnAlterarDisplayA;
        private System.Windows.Forms.TextBox txtPorta;
        private System.Windows.Forms.Button btnTesteSaidas;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtEstadoBalanca;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtDataUltimoPacote;
        private System.Windows.Forms.Label label33;
    }
}
