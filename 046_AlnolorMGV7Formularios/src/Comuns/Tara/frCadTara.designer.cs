using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Tara
{
    public partial class frCadTara : frManutencaoCad
    {
        #region Atributos

        private Controles.ValidacaoTextBox txtCodigo;
        private Controles.ValidacaoTextBox txtDescricao;
        private Controles.ValidacaoTextBox txtData;
        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.Label lbData;
        private TaraNegocio FtaraNegocio;
        private Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtTara;
        private System.Windows.Forms.Label lbTara;
        private System.Windows.Forms.Panel pnTaraMaxima;
        private DevExpress.XtraEditors.TextEdit txtTaraMaxima;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnArredondamento;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbTipoDeTara;
        private System.ComponentModel.IContainer components = null;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCodigo = new Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtDescricao = new Controles.ValidacaoTextBox();
            this.txtData = new Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.FtaraNegocio = new TaraNegocio();
            this.label1 = new System.Windows.Forms.Label();
            this.btnArredondamento = new System.Windows.Forms.Button();
            this.lbTara = new System.Windows.Forms.Label();
            this.txtTara = new DevExpress.XtraEditors.TextEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnTaraMaxima = new System.Windows.Forms.Panel();
            this.txtTaraMaxima = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTipoDeTara = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTara.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnTaraMaxima.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaraMaxima.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FtaraNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(425, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 268);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(515, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(161, 0);
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.Location = new System.Drawing.Point(188, 13);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.label3);
            this.pTraducao.Controls.Add(this.cbTipoDeTara);
            this.pTraducao.Controls.Add(this.flowLayoutPanel1);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Size = new System.Drawing.Size(425, 268);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(515, 298);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 268);
            this.pContador.Size = new System.Drawing.Size(515, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 3;
            this.txtCmpPesquisa.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(210, 20);
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(18, 33);
            this.txtCodigo.MaxLength = 3;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(102, 20);
            this.txtCodigo.TabIndex = 10054;
            this.txtCodigo.TagErro = 16500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "";
            this.txtDescricao.Location = new System.Drawing.Point(18, 167);
            this.txtDescricao.MaxLength = 20;
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = false;
            this.txtDescricao.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(385, 90);
            this.txtDescricao.TabIndex = 10057;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(274, 33);
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(129, 20);
            this.txtData.TabIndex = 10055;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(15, 15);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10058;
            this.lbCodigo.Tag = "16001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(15, 151);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbDescricao.TabIndex = 10061;
            this.lbDescricao.Tag = "16005";
            this.lbDescricao.Text = "DescriçãoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(271, 14);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10059;
            this.lbData.Tag = "16002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FtaraNegocio
            // 
            this.FtaraNegocio.CamposCadastro = "*";
            this.FtaraNegocio.CamposListaRegistro = "*";
            this.FtaraNegocio.Chave = "TAR_CODIGO";
            this.FtaraNegocio.Codigo = "";
            this.FtaraNegocio.Conexao = null;
            this.FtaraNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FtaraNegocio.Filtro = null;
            this.FtaraNegocio.GroupBy = null;
            this.FtaraNegocio.IndiceAtual = "";
            this.FtaraNegocio.Join = null;
            this.FtaraNegocio.LogErro = null;
            this.FtaraNegocio.MensagemErroCadastro = null;
            this.FtaraNegocio.NomeCampoSequencial = null;
            this.FtaraNegocio.NovoRegistro = false;
            this.FtaraNegocio.Ordem = "TAR_CODIGO";
            this.FtaraNegocio.RealizaAuditoria = false;
            this.FtaraNegocio.SalvarEmLote = false;
            this.FtaraNegocio.StringConexao = null;
            this.FtaraNegocio.Tabela = "tbTara";
            this.FtaraNegocio.TabelaModoSupervisao = "";
            this.FtaraNegocio.TabelaRegistrosEmLote = null;
            this.FtaraNegocio.TrabalharDesconectado = true;
            this.FtaraNegocio.Transaction = null;
            this.FtaraNegocio.UltimaExcecao = null;
            this.FtaraNegocio.UtilizaSP = false;
            this.FtaraNegocio.ValorCampoSequencial = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(331, 32);
            this.label1.TabIndex = 10063;
            this.label1.Tag = "16030";
            this.label1.Text = "As balanças da série W trabalham com 2 casas decimais, aceitando até 99,95 kg de tara.XX";
            // 
            // btnArredondamento
            // 
            this.btnArredondamento.Location = new System.Drawing.Point(233, 15);
            this.btnArredondamento.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.btnArredondamento.Name = "btnArredondamento";
            this.btnArredondamento.Size = new System.Drawing.Size(102, 23);
            this.btnArredondamento.TabIndex = 10062;
            this.btnArredondamento.Tag = "16004";
            this.btnArredondamento.Text = "Arredondamento...XX";
            this.btnArredondamento.UseVisualStyleBackColor = true;
            this.btnArredondamento.Click += new System.EventHandler(this.btnArredondamento_Click);
            // 
            // lbTara
            // 
            this.lbTara.AutoSize = true;
            this.lbTara.Location = new System.Drawing.Point(0, 0);
            this.lbTara.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(43, 13);
            this.lbTara.TabIndex = 10060;
            this.lbTara.Tag = "16003";
            this.lbTara.Text = "TaraXX";
            // 
            // txtTara
            // 
            this.txtTara.EditValue = "9,000";
            this.txtTara.Location = new System.Drawing.Point(0, 18);
            this.txtTara.Name = "txtTara";
            this.txtTara.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtTara.Properties.Mask.EditMask = "f3";
            this.txtTara.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTara.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTara.Properties.MaxLength = 6;
            this.txtTara.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTara.Size = new System.Drawing.Size(102, 20);
            this.txtTara.TabIndex = 10056;
            this.txtTara.TextChanged += new System.EventHandler(this.txtTara_TextChanged);
            this.txtTara.Click += new System.EventHandler(this.txtTara_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.pnTaraMaxima);
            this.flowLayoutPanel1.Controls.Add(this.btnArredondamento);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(18, 61);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(385, 50);
            this.flowLayoutPanel1.TabIndex = 10065;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTara);
            this.panel1.Controls.Add(this.lbTara);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 39);
            this.panel1.TabIndex = 10066;
            // 
            // pnTaraMaxima
            // 
            this.pnTaraMaxima.Controls.Add(this.txtTaraMaxima);
            this.pnTaraMaxima.Controls.Add(this.label2);
            this.pnTaraMaxima.Location = new System.Drawing.Point(115, 0);
            this.pnTaraMaxima.Margin = new System.Windows.Forms.Padding(0);
            this.pnTaraMaxima.Name = "pnTaraMaxima";
            this.pnTaraMaxima.Size = new System.Drawing.Size(115, 39);
            this.pnTaraMaxima.TabIndex = 10067;
            this.pnTaraMaxima.Visible = false;
            // 
            // txtTaraMaxima
            // 
            this.txtTaraMaxima.EditValue = "9,000";
            this.txtTaraMaxima.Location = new System.Drawing.Point(0, 19);
            this.txtTaraMaxima.Name = "txtTaraMaxima";
            this.txtTaraMaxima.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtTaraMaxima.Properties.Mask.EditMask = "f3";
            this.txtTaraMaxima.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTaraMaxima.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTaraMaxima.Properties.MaxLength = 6;
            this.txtTaraMaxima.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTaraMaxima.Size = new System.Drawing.Size(102, 20);
            this.txtTaraMaxima.TabIndex = 10056;
            this.txtTaraMaxima.TextChanged += new System.EventHandler(this.txtTaraMaxima_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 10060;
            this.label2.Tag = "116754";
            this.label2.Text = "TaraXX";
            // 
            // cbTipoDeTara
            // 
            this.cbTipoDeTara.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoDeTara.FormattingEnabled = true;
            this.cbTipoDeTara.Location = new System.Drawing.Point(139, 32);
            this.cbTipoDeTara.Name = "cbTipoDeTara";
            this.cbTipoDeTara.Size = new System.Drawing.Size(102, 21);
            this.cbTipoDeTara.TabIndex = 10066;
            this.cbTipoDeTara.SelectedIndexChanged += new System.EventHandler(this.cbTipoDeTara_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 10067;
            this.label3.Tag = "116758";
            this.label3.Text = "Tipo de TaraXX";
            // 
            // frCadTara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 347);
            this.ContaRegistros = true;
            this.Name = "frCadTara";
            this.Tag = "16000";
            this.Text = "frCadTara";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frCadTara_OnPreencheDadosFormulario);
            this.Load += new System.EventHandler(this.frCadTara_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTara.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnTaraMaxima.ResumeLayout(false);
            this.pnTaraMaxima.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaraMaxima.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
