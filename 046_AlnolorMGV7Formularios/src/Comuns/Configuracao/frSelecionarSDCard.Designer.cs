namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frSelecionarSDCard : Alnolor.MGV7.Formularios.Base.frBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpSelecionarSDCard;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.ComboBox cmbDrives;
        private System.Windows.Forms.Label lblSelecioneDrive;

        /// <summary>
        /// Obtém o caminho do drive selecionado pelo usuário.
        /// </summary>
        public string SelectedDrivePath { get; private set; }

        public frSelecionarSDCard()
        {
            InitializeComponent();

            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor obj = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            obj.RealizaTraducao((System.Windows.Forms.Control)this);
        }

        private void frSelecionarSDCard_Load(object sender, System.EventArgs e)
        {
            try
            {
                var drives = Alnolor.MGV7.Comuns.Utils.DriveFinder.GetWritableUsbDrives();
                if (drives.Count > 0)
                {
                    // DataSource associa a lista de drives ao ComboBox.
                    // DisplayMember = propriedade exibida (a nossa "string pré-pronta").
                    // ValueMember   = propriedade de fato (o "Name").
                    cmbDrives.DataSource = drives;
                    cmbDrives.DisplayMember = "DisplayText";
                    cmbDrives.ValueMember = "Name";
                    cmbDrives.SelectedIndex = 0;
                    btnConfirmar.Enabled = true;
                }
                else
                {
                    cmbDrives.Items.Add("Nenhuma unidade USB/SD encontrada.");
                    cmbDrives.SelectedIndex = 0;
                    btnConfirmar.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critico, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }

        private void btnConfirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                var selected = cmbDrives.SelectedItem as Alnolor.MGV7.Comuns.Utils.SelectableDrive;
                if (selected != null)
                {
                    this.SelectedDrivePath = selected.Name;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Nenhuma unidade válida foi selecionada.", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critico, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }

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
            this.gpSelecionarSDCard = new System.Windows.Forms.GroupBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.cmbDrives = new System.Windows.Forms.ComboBox();
            this.lblSelecioneDrive = new System.Windows.Forms.Label();
            this.gpSelecionarSDCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSelecionarSDCard
            // 
            this.gpSelecionarSDCard.Controls.Add(this.btnConfirmar);
            this.gpSelecionarSDCard.Controls.Add(this.cmbDrives);
            this.gpSelecionarSDCard.Controls.Add(this.lblSelecioneDrive);
            this.gpSelecionarSDCard.Location = new System.Drawing.Point(12, 12);
            this.gpSelecionarSDCard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gpSelecionarSDCard.Name = "gpSelecionarSDCard";
            this.gpSelecionarSDCard.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gpSelecionarSDCard.Size = new System.Drawing.Size(411, 137);
            this.gpSelecionarSDCard.TabIndex = 0;
            this.gpSelecionarSDCard.TabStop = false;
            this.gpSelecionarSDCard.Tag = "17519";
            this.gpSelecionarSDCard.Text = "Selecione o SDCardXX";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(279, 94);
            this.btnConfirmar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(107, 30);
            this.btnConfirmar.TabIndex = 2;
            this.btnConfirmar.Tag = "17521";
            this.btnConfirmar.Text = "ConfirmarXX";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // cmbDrives
            // 
            this.cmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrives.FormattingEnabled = true;
            this.cmbDrives.Location = new System.Drawing.Point(21, 55);
            this.cmbDrives.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbDrives.Name = "cmbDrives";
            this.cmbDrives.Size = new System.Drawing.Size(364, 24);
            this.cmbDrives.TabIndex = 1;
            // 
            // lblSelecioneDrive
            // 
            this.lblSelecioneDrive.AutoSize = true;
            this.lblSelecioneDrive.Location = new System.Drawing.Point(19, 36);
            this.lblSelecioneDrive.Name = "lblSelecioneDrive";
            this.lblSelecioneDrive.Size = new System.Drawing.Size(131, 16);
            this.lblSelecioneDrive.TabIndex = 0;
            this.lblSelecioneDrive.Tag = "17520";
            this.lblSelecioneDrive.Text = "Selecione o drive:XX";
            // 
            // frSelecionarSDCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 161);
            this.Controls.Add(this.gpSelecionarSDCard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frSelecionarSDCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "17518";
            this.Text = "Seleção de Unidade RemovívelXX";
            this.Load += new System.EventHandler(this.frSelecionarSDCard_Load);
            this.gpSelecionarSDCard.ResumeLayout(false);
            this.gpSelecionarSDCard.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
