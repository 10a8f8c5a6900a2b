/*
 * Edits nutrition records for the logged-in store through one
 * InformacaoNutricional_333_2011Negocio object, which the navGeral control drives as its Cadastro.
 * The business object reports back through four events: a loaded record is copied into the fields,
 * an empty result clears them, and cadastre or connection errors go to base-form helpers. Saving
 * goes through navGeral_AntesDeSalvar. It checks the connection, then the 0 to 100 fields, then
 * ValidaDados, and only then converts the field text into Entidade. On any failure it sets
 * navGeral.CancelaProximaAcao to true. On load the form sets the border style of its TextEdit
 * fields and asks the navigator for the first record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Form for one nutrition-facts record. Values move between Entidade and the controls only in
    /// NgcInfoNutri_OnDadoAtualizado and navGeral_AntesDeSalvar.
    /// </summary>
    public class frCadInformacaoNutricional_333_2011 : Base.frManutencaoCad
    {
        /// <summary>
        /// Created once in the constructor and shared with navGeral through Cadastro, so the form
        /// and the navigator read and write the same Entidade.
        /// </summary>
        InformacaoNutricional_333_2011Negocio ngcInfoNutri;
        /// <summary>
        /// Disabled in the designer and set as navGeral's EditControlado, so the user never types
        /// here; its text still goes back into Entidade.Codigo, trimmed, on each save.
        /// </summary>
        private Controles.ValidacaoTextBox txtCodigo;
        private Label lbCodigo;
        /// <summary>
        /// Read-only and disabled; it only ever shows Entidade.Data, which is stamped in
        /// navGeral_AntesDeSalvar and not read back from this box.
        /// </summary>
        private Controles.ValidacaoTextBox txtData;
        private Label lbData;
        private Controles.ValidacaoTextBox txtObservacao;
        private Label lbObservacao;
        private TableLayoutPanel pTituloInfoNutricional;
        private Label lbInformacaoNutricional;
        private TableLayoutPanel pInfoNutricional;
        private DevExpress.XtraEditors.TextEdit txtFibraAlimentar;
        private DevExpress.XtraEditors.TextEdit txtGorduraTrans;
        private DevExpress.XtraEditors.TextEdit txtGorduraSaturada;
        private DevExpress.XtraEditors.TextEdit txtGorduraTotal;
        private DevExpress.XtraEditors.TextEdit txtProteinas;
        private Label lbCarboidratos;
        private Label lbProteinas;
        private Label lbGordurasTotais;
        private Label lbGordurasSaturadas;
        private Label lbFibraAlimentar;
        private Label lbSodio;
        private Label lbValorEnergetico;
        private Label lbQtdPorcao;
        private Label lbValorDiario;
        private DevExpress.XtraEditors.TextEdit txtCarboidratos;
        private DevExpress.XtraEditors.TextEdit txtSodio;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private DevExpress.XtraEditors.TextEdit txtAzucares;
        private DevExpress.XtraEditors.TextEdit txtVitA;
        private DevExpress.XtraEditors.TextEdit txtVitC;
        private DevExpress.XtraEditors.TextEdit txtCalcio;
        private DevExpress.XtraEditors.TextEdit txtHierro;
        private Label label6;
        private Label label7;
        private Panel panel1;
        /// <summary>
        /// Required, with MaxLength 18; txtContiene is the same kind of box with MaxLength 20. Both
        /// are copied into Entidade as trimmed strings with no numeric conversion.
        /// </summary>
        private Controles.ValidacaoTextBox txtPorcion;
        private Label label8;
        private Panel panel2;
        private Controles.ValidacaoTextBox txtContiene;
        private Label label9;
        private DevExpress.XtraEditors.TextEdit txtCalorias;
        private DevExpress.XtraEditors.TextEdit txtCalGrasa;
        private DevExpress.XtraEditors.TextEdit txtCarboVD;
        private DevExpress.XtraEditors.TextEdit txtProtVD;
        private DevExpress.XtraEditors.TextEdit txtGordTotalVD;
        private DevExpress.XtraEditors.TextEdit txtGordSatVD;
        private DevExpress.XtraEditors.TextEdit txtFibraVD;
        private DevExpress.XtraEditors.TextEdit txtSodioVD;
        /// <summary>
        /// Holds the out-of-range marks set by ValidaZeroA100; they stay visible until the next
        /// save attempt clears them.
        /// </summary>
        private ErrorProvider errorProvider1;
        private Label label10;
        private DevExpress.XtraEditors.TextEdit txtColesterol;
        private DevExpress.XtraEditors.TextEdit txtColesterolVD;
        /// <summary>
        /// Owns errorProvider1, which is created with this container, so disposing it in Dispose
        /// also disposes the error provider.
        /// </summary>
        private IContainer components = null;

        public frCadInformacaoNutricional_333_2011()
        {
            // Must run before the business object is created, because its event handlers write to
            // the text fields that InitializeComponent creates.
            InitializeComponent();

            // The business object is bound to the logged-in store's code. Its handlers are
            // attached before the navigator receives it.
            ngcInfoNutri = new InformacaoNutricional_333_2011Negocio(InformacoesMGV.LojaLogada.CodigoInt);
            ngcInfoNutri.OnCadastroVazio += new EventHandler(NgcInfoNutri_OnCadastroVazio);
            ngcInfoNutri.OnErroCadastro += new EventHandler(NgcInfoNutri_OnErroCadastro);
            ngcInfoNutri.OnErroConexao += new EventHandler(NgcInfoNutri_OnErroConexao);
            ngcInfoNutri.OnDadoAtualizado += new EventHandler(NgcInfoNutri_OnDadoAtualizado);
            // From here on the navigator can load, move and save records through the same object
            // whose events fill this form.
            navGeral.Cadastro = ngcInfoNutri;
        }

        #region ngcInfoNutri

        /// <summary>
        /// Copies the current Entidade into the controls. The counter and navigation state are
        /// refreshed only after every field is filled.
        /// </summary>
        void NgcInfoNutri_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = ngcInfoNutri.Entidade.Codigo;

                txtObservacao.Text = ngcInfoNutri.Entidade.Observacao;

                txtPorcion.Text = ngcInfoNutri.Entidade.Porcion;

                txtContiene.Text = ngcInfoNutri.Entidade.Contiene;

                // Unlike the others, this field is filled through Text, so the double is formatted
                // with the current culture.
                txtAzucares.Text = ngcInfoNutri.Entidade.Azucares.ToString();

                // These fields take the entity value through EditValue rather than Text, so what
                // is shown follows each editor's numeric mask: one decimal for "f1" fields, none
                // for "f0".
                txtCalcio.EditValue = ngcInfoNutri.Entidade.Calcio;
                        
                txtCalGrasa.EditValue = ngcInfoNutri.Entidade.CalGrasa;
                        
                txtCalorias.EditValue = ngcInfoNutri.Entidade.Calorias;
                        
                txtCarboidratos.EditValue = ngcInfoNutri.Entidade.CarbTotal;

                txtCarboVD.EditValue = ngcInfoNutri.Entidade.CarbTotalVD;

                txtColesterol.EditValue = ngcInfoNutri.Entidade.Colest;

                txtColesterolVD.EditValue = ngcInfoNutri.Entidade.ColestVD;

                txtFibraAlimentar.EditValue = ngcInfoNutri.Entidade.Fibra;

                txtFibraVD.EditValue = ngcInfoNutri.Entidade.FibraVD;

                txtGorduraTotal.EditValue = ngcInfoNutri.Entidade.Grasa;

                txtGordTotalVD.EditValue = ngcInfoNutri.Entidade.GrasaVD;

                txtGorduraSaturada.EditValue = ngcInfoNutri.Entidade.GrasaSat;

                txtGordSatVD.EditValue = ngcInfoNutri.Entidade.GrasaSatVD;

                txtHierro.EditValue = ngcInfoNutri.Entidade.Hierro;

                txtProteinas.EditValue = ngcInfoNutri.Entidade.Proteina;

                txtProtVD.EditValue = ngcInfoNutri.Entidade.ProteinasVD;

                txtSodio.EditValue = ngcInfoNutri.Entidade.Sodio;

                txtSodioVD.EditValue = ngcInfoNutri.Entidade.SodioVD;

                txtGorduraTrans.EditValue = ngcInfoNutri.Entidade.Trans;

                txtVitA.EditValue = ngcInfoNutri.Entidade.VitA;

                txtVitC.EditValue = ngcInfoNutri.Entidade.VitC;

                // The format keeps day before month and drops seconds, so the shown value cannot
                // be parsed back to the exact stored time; it is never read back.
                txtData.Text = ngcInfoNutri.Entidade.Data.ToString("dd/MM/yyyy - HH:mm");

                AtualizaQuantidadeRegistros();

                navGeral.EstadoNavegacao();
            }
            catch (Exception enviado)
            {
                // The error is logged before it is shown, so the log is written even if
                // TrataException throws.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, enviado, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // The exception is not rethrown, so a failure partway through leaves the earlier
                // fields showing the new record and the later ones showing the old values.
                TrataException(enviado);
            }
        }

        void NgcInfoNutri_OnErroConexao(object sender, EventArgs e)
        {
            // The same base-form helper that navGeral_AntesDeSalvar calls when ValidaConexao
            // fails, so both paths show one message.
            ErroConexao();
        }

        void NgcInfoNutri_OnErroCadastro(object sender, EventArgs e)
        {
            // Any cadastre error raised by the business object is shown by the base-form routine,
            // with no extra handling here.
            MostraErroCadastro();
        }

        /// <summary>
        /// Leaves the numeric fields empty. A save without new input then fails in ValidaZeroA100
        /// or in the conversions.
        /// </summary>
        void NgcInfoNutri_OnCadastroVazio(object sender, EventArgs e)
        {
            // ValidacaoTextBox fields are emptied with Clear, and the DevExpress TextEdits by
            // assigning an empty Text.
            txtCodigo.Clear();
            txtData.Clear();
            txtObservacao.Clear();
            txtPorcion.Clear();
            txtContiene.Clear();
            txtAzucares.Text = "";
            txtCalcio.Text = "";
            txtCalGrasa.Text = "";
            txtCalorias.Text = "";
            txtCarboidratos.Text = "";
            txtCarboVD.Text = "";
            txtColesterol.Text = "";
            txtColesterolVD.Text = "";
            txtFibraAlimentar.Text = "";
            txtFibraVD.Text = "";
            txtGorduraTotal.Text = "";
            txtGordTotalVD.Text = "";
            txtGorduraSaturada.Text = "";
            txtGordSatVD.Text = "";
            txtHierro.Text = "";
            txtProteinas.Text = "";
            txtProtVD.Text = "";
            txtSodio.Text = "";
            txtSodioVD.Text = "";
            txtGorduraTrans.Text = "";
            txtVitA.Text = "";
            txtVitC.Text = "";
        }
        #endregion
        #region navegaçao
        private void frCadInformacaoNutricional_333_2011_Load(object sender, EventArgs e)
        {
            // Configures the base form's buttons before anything is shown; the arguments are
            // passed to the base helper unchanged.
            ConfiguraBotoes(TipoDadoEnum.Nenhum, true);

            // Starts at the form itself, so the walk reaches the TextEdits nested in pTraducao and
            // pInfoNutricional.
            ConfiguraBordas(this);

            // This runs after InitializeComponent, so this height replaces the designer's 457.
            pInfoNutricional.Height = 422;

            // The navigation state is set once before the first record is requested and again in
            // NgcInfoNutri_OnDadoAtualizado after each load.
            navGeral.EstadoNavegacao();

            navGeral.FazPrimeiro();
        }

        /// <summary>
        /// Sets EstiloBorda on every TextEdit at any depth, including those inside the table
        /// panels. A TextEdit's own children are not visited.
        /// </summary>
        private void ConfiguraBordas(Control c)
        {
            if (c is DevExpress.XtraEditors.TextEdit)
            {
                (c as DevExpress.XtraEditors.TextEdit).BorderStyle = this.EstiloBorda;
            }
            else
            {
                // Leaf controls such as labels stop here. For example, pTraducao leads to
                // pInfoNutricional, which leads to txtCalorias, which is styled at the third
                // level.
                if (c.Controls.Count > 0)
                {
                    foreach (Control item in c.Controls)
                    {
                        ConfiguraBordas(item);
                    }
                }
            }
        }

        private void txtCarboVD_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Shared by most numeric fields. It selects the whole text so typing replaces the value.
        /// </summary>
        private void txtCalorias_Click(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.TextEdit).SelectAll();
        }

        /// <summary>
        /// Shared by all numeric fields. Any key press puts the navigator into insert/edit mode
        /// before the value changes.
        /// </summary>
        private void txtCalorias_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown also fires for Tab and arrow keys, so moving through a field with the
            // keyboard already switches the navigator into edit mode.
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Raised by navGeral before it saves. Each failure path sets CancelaProximaAcao to true
        /// and stops, so Entidade is only written after every check has passed.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // Removes marks left by an earlier failed save before the checks run again.
                errorProvider1.Clear();

                // Checks the connection before any field is read, so a lost connection shows the
                // connection error, not field errors.
                if (!ngcInfoNutri.ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;

                    ErroConexao();

                    return;
                }
                
                // True means a field is out of range, because ValidaZeroA100 returns true on
                // error.
                bool vdErro;

                // || stops at the first field out of range, so only that field gets an error mark
                // and later fields are not checked. Each field passes for 0 to 100 inclusive: 100
                // passes and 101 fails.
                vdErro = ValidaZeroA100(txtCarboVD) || ValidaZeroA100(txtProtVD) || ValidaZeroA100(txtGordTotalVD) || ValidaZeroA100(txtGordSatVD) || ValidaZeroA100(txtFibraVD) || ValidaZeroA100(txtSodioVD) || ValidaZeroA100(txtVitA) || ValidaZeroA100(txtVitC) || ValidaZeroA100(txtHierro) || ValidaZeroA100(txtCalcio) || ValidaZeroA100(txtColesterolVD);

                if (vdErro)
                {
                    navGeral.CancelaProximaAcao = true;

                    return;
                }

                // Runs only after every range check has passed, so a range error shows the field
                // mark without message 998.
                if (!ValidaDados())
                {
                    // ValidaDados comes from the base form; this message number is parsed from a
                    // literal and passed to the message box as is.
                    Controles.CustomMessageBox.Erro(this, int.Parse("998"));

                    navGeral.CancelaProximaAcao = true;

                    return;
                }
                
                // Trim removes surrounding spaces, so " 12 " is stored as "12".
                ngcInfoNutri.Entidade.Codigo = txtCodigo.Text.Trim();

                ngcInfoNutri.Entidade.Observacao = txtObservacao.Text.Trim();
                
                ngcInfoNutri.Entidade.Porcion = txtPorcion.Text.Trim();
                 
                ngcInfoNutri.Entidade.Contiene = txtContiene.Text.Trim();
                
                // The change date is stamped with local time on every save.
                // NgcInfoNutri_OnDadoAtualizado shows it back as "dd/MM/yyyy - HH:mm".
                ngcInfoNutri.Entidade.Data = System.DateTime.Now;
                
                ngcInfoNutri.Entidade.Azucares = Convert.ToDouble(txtAzucares.Text);
                  
                // From here, a conversion that throws leaves the fields already assigned above in
                // Entidade, and the catch blocks below cancel the save.
                ngcInfoNutri.Entidade.Calcio = Convert.ToInt32(txtCalcio.Text);
                         
                ngcInfoNutri.Entidade.CalGrasa = Convert.ToInt32(txtCalGrasa.Text);
                         
                ngcInfoNutri.Entidade.Calorias = Convert.ToInt32(txtCalorias.Text);
                         
                ngcInfoNutri.Entidade.CarbTotal = Convert.ToDouble(txtCarboidratos.Text);
                 
                ngcInfoNutri.Entidade.CarbTotalVD = Convert.ToInt32(txtCarboVD.Text);
                
                ngcInfoNutri.Entidade.Colest = Convert.ToInt32(txtColesterol.Text);
                
                ngcInfoNutri.Entidade.ColestVD = Convert.ToInt32(txtColesterolVD.Text);
                
                ngcInfoNutri.Entidade.Fibra = Convert.ToDouble(txtFibraAlimentar.Text);
                   
                ngcInfoNutri.Entidade.FibraVD = Convert.ToInt32(txtFibraVD.Text);
                 
                ngcInfoNutri.Entidade.Grasa = Convert.ToDouble(txtGorduraTotal.Text);
                 
                ngcInfoNutri.Entidade.GrasaVD = Convert.ToInt32(txtGordTotalVD.Text);
                   
                ngcInfoNutri.Entidade.GrasaSat = Convert.ToDouble(txtGorduraSaturada.Text);
                   
                ngcInfoNutri.Entidade.GrasaSatVD = Convert.ToInt32(txtGordSatVD.Text);
                   
                ngcInfoNutri.Entidade.Hierro = Convert.ToInt32(txtHierro.Text);
                 
                ngcInfoNutri.Entidade.Proteina = Convert.ToDouble(txtProteinas.Text);
                
                ngcInfoNutri.Entidade.ProteinasVD = Convert.ToInt32(txtProtVD.Text);
                
                // Sodium is stored as an integer, and its editor allows up to five digits, so the
                // largest text "99999" still fits in Int32.
                ngcInfoNutri.Entidade.Sodio = Convert.ToInt32(txtSodio.Text);
              
                ngcInfoNutri.Entidade.SodioVD = Convert.ToInt32(txtSodioVD.Text);
                
                ngcInfoNutri.Entidade.Trans = Convert.ToDouble(txtGorduraTrans.Text);
                  
                ngcInfoNutri.Entidade.VitA = Convert.ToInt32(txtVitA.Text);
                
                ngcInfoNutri.Entidade.VitC = Convert.ToInt32(txtVitC.Text);
            }
            catch (DadosInvalidosException enviada)
            {
                // Invalid-data errors are shown without being logged. Every other exception is
                // also logged.
                navGeral.CancelaProximaAcao = true;

                // Shown through the base form's exception handler, as in the general catch below.
                TrataException(enviada);
            }
            catch (Exception enviada)
            {
                navGeral.CancelaProximaAcao = true;

                // GetCurrentMethod().Name gives "navGeral_AntesDeSalvar", and GetType() gives this
                // form's runtime type, so the log entry names this handler.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, enviada, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                TrataException(enviada);
            }
        }

        /// <summary>
        /// Returns true when the field is out of range and false when it passes. For example, "-1"
        /// returns true and "0" returns false.
        /// </summary>
        private bool ValidaZeroA100(DevExpress.XtraEditors.TextEdit sender)
        {
            // Convert.ToInt32 throws FormatException on empty or non-integer text, such as a field
            // cleared by NgcInfoNutri_OnCadastroVazio. The exception reaches the general catch in
            // navGeral_AntesDeSalvar, which logs it and cancels the save.
            if (Convert.ToInt32(sender.Text) < 0 || Convert.ToInt32(sender.Text) > 100)
            {
                // Marks only this control, with the text for tag 5011; the mark is removed by
                // errorProvider1.Clear at the start of the next save attempt.
                errorProvider1.SetError(sender, TraducaoAlnolor.TraduzTagCache(5011));

                return true;
            }

            return false;
        }

        private void navGeral_OnBotaoSairPressionado(object sender, Componentes.Eventos.EventoPadrao e)
        {
            // Closes this form when the navigator's exit button is pressed; no unsaved-data check
            // is made here.
            Close();
        }
        #endregion

        #region Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit dispose, and the base form then releases
            // its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.pTituloInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPorcion = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtContiene = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.lbValorEnergetico = new System.Windows.Forms.Label();
            this.lbQtdPorcao = new System.Windows.Forms.Label();
            this.lbValorDiario = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSodio = new System.Windows.Forms.Label();
            this.lbFibraAlimentar = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbGordurasSaturadas = new System.Windows.Forms.Label();
            this.lbGordurasTotais = new System.Windows.Forms.Label();
            this.lbProteinas = new System.Windows.Forms.Label();
            this.lbCarboidratos = new System.Windows.Forms.Label();
            this.txtAzucares = new DevExpress.XtraEditors.TextEdit();
            this.txtSodio = new DevExpress.XtraEditors.TextEdit();
            this.txtFibraAlimentar = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraTrans = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraSaturada = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtProteinas = new DevExpress.XtraEditors.TextEdit();
            this.txtCarboidratos = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCalorias = new DevExpress.XtraEditors.TextEdit();
            this.txtCalGrasa = new DevExpress.XtraEditors.TextEdit();
            this.txtCarboVD = new DevExpress.XtraEditors.TextEdit();
            this.txtProtVD = new DevExpress.XtraEditors.TextEdit();
            this.txtGordTotalVD = new DevExpress.XtraEditors.TextEdit();
            this.txtGordSatVD = new DevExpress.XtraEditors.TextEdit();
            this.txtFibraVD = new DevExpress.XtraEditors.TextEdit();
            this.txtSodioVD = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVitC = new DevExpress.XtraEditors.TextEdit();
            this.txtVitA = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtColesterol = new DevExpress.XtraEditors.TextEdit();
            this.txtColesterolVD = new DevExpress.XtraEditors.TextEdit();
            this.txtHierro = new DevExpress.XtraEditors.TextEdit();
            this.txtCalcio = new DevExpress.XtraEditors.TextEdit();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pTituloInfoNutricional.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pInfoNutricional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAzucares.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFibraAlimentar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalorias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalGrasa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarboVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordTotalVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordSatVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFibraVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodioVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVitC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVitA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterolVD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHierro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalcio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(510, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 639);
            this.navGeral.TabIndex = 0;
            this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(600, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(246, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.pInfoNutricional);
            this.pTraducao.Controls.Add(this.pTituloInfoNutricional);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Size = new System.Drawing.Size(510, 639);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(600, 669);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 639);
            this.pContador.Size = new System.Drawing.Size(600, 30);
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(16, 34);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(75, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 15500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(12, 16);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10043;
            this.lbCodigo.Tag = "15001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(112, 34);
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(100, 20);
            this.txtData.TabIndex = 1;
            this.txtData.TabStop = false;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(109, 16);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10046;
            this.lbData.Tag = "15002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(236, 32);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(255, 40);
            this.txtObservacao.TabIndex = 2;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(233, 14);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10047;
            this.lbObservacao.Tag = "15003";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // pTituloInfoNutricional
            // 
            this.pTituloInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTituloInfoNutricional.ColumnCount = 1;
            this.pTituloInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pTituloInfoNutricional.Controls.Add(this.lbInformacaoNutricional, 0, 0);
            this.pTituloInfoNutricional.Controls.Add(this.panel1, 0, 2);
            this.pTituloInfoNutricional.Controls.Add(this.panel2, 0, 3);
            this.pTituloInfoNutricional.Location = new System.Drawing.Point(16, 78);
            this.pTituloInfoNutricional.Name = "pTituloInfoNutricional";
            this.pTituloInfoNutricional.RowCount = 4;
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.Size = new System.Drawing.Size(475, 96);
            this.pTituloInfoNutricional.TabIndex = 4;
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(141, 1);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(192, 13);
            this.lbInformacaoNutricional.TabIndex = 10032;
            this.lbInformacaoNutricional.Tag = "15004";
            this.lbInformacaoNutricional.Text = "INFORMAÇÃO NUTRICIONALXX";
            this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtPorcion);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Location = new System.Drawing.Point(4, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 29);
            this.panel1.TabIndex = 10050;
            // 
            // txtPorcion
            // 
            this.txtPorcion.ControleNavegacao = this.navGeral;
            this.txtPorcion.ExpressaoRegular = "";
            this.txtPorcion.Location = new System.Drawing.Point(72, 5);
            this.txtPorcion.MaxLength = 18;
            this.txtPorcion.Name = "txtPorcion";
            this.txtPorcion.Obrigatorio = true;
            this.txtPorcion.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPorcion.ProvedorValidacao = null;
            this.txtPorcion.Size = new System.Drawing.Size(370, 20);
            this.txtPorcion.TabIndex = 3;
            this.txtPorcion.TagErro = 0;
            this.txtPorcion.ValidaEmTempoDeDigitacao = true;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 10032;
            this.label8.Tag = "5012";
            this.label8.Text = "Porcion: XX";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtContiene);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Location = new System.Drawing.Point(4, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(463, 29);
            this.panel2.TabIndex = 10051;
            // 
            // txtContiene
            // 
            this.txtContiene.ControleNavegacao = this.navGeral;
            this.txtContiene.ExpressaoRegular = "";
            this.txtContiene.Location = new System.Drawing.Point(72, 5);
            this.txtContiene.MaxLength = 20;
            this.txtContiene.Name = "txtContiene";
            this.txtContiene.Obrigatorio = true;
            this.txtContiene.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtContiene.ProvedorValidacao = null;
            this.txtContiene.Size = new System.Drawing.Size(370, 20);
            this.txtContiene.TabIndex = 4;
            this.txtContiene.TagErro = 0;
            this.txtContiene.ValidaEmTempoDeDigitacao = true;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 10032;
            this.label9.Tag = "5013";
            this.label9.Text = "Contiene XX";
            // 
            // pInfoNutricional
            // 
            this.pInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pInfoNutricional.ColumnCount = 3;
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.02603F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.88303F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.09094F));
            this.pInfoNutricional.Controls.Add(this.lbValorEnergetico, 0, 1);
            this.pInfoNutricional.Controls.Add(this.lbQtdPorcao, 1, 0);
            this.pInfoNutricional.Controls.Add(this.lbValorDiario, 2, 0);
            this.pInfoNutricional.Controls.Add(this.label1, 0, 10);
            this.pInfoNutricional.Controls.Add(this.lbSodio, 0, 9);
            this.pInfoNutricional.Controls.Add(this.lbFibraAlimentar, 0, 8);
            this.pInfoNutricional.Controls.Add(this.label6, 0, 7);
            this.pInfoNutricional.Controls.Add(this.lbGordurasSaturadas, 0, 6);
            this.pInfoNutricional.Controls.Add(this.lbGordurasTotais, 0, 5);
            this.pInfoNutricional.Controls.Add(this.lbProteinas, 0, 4);
            this.pInfoNutricional.Controls.Add(this.lbCarboidratos, 0, 3);
            this.pInfoNutricional.Controls.Add(this.txtAzucares, 1, 10);
            this.pInfoNutricional.Controls.Add(this.txtSodio, 1, 9);
            this.pInfoNutricional.Controls.Add(this.txtFibraAlimentar, 1, 8);
            this.pInfoNutricional.Controls.Add(this.txtGorduraTrans, 1, 7);
            this.pInfoNutricional.Controls.Add(this.txtGorduraSaturada, 1, 6);
            this.pInfoNutricional.Controls.Add(this.txtGorduraTotal, 1, 5);
            this.pInfoNutricional.Controls.Add(this.txtProteinas, 1, 4);
            this.pInfoNutricional.Controls.Add(this.txtCarboidratos, 1, 3);
            this.pInfoNutricional.Controls.Add(this.label7, 0, 2);
            this.pInfoNutricional.Controls.Add(this.txtCalorias, 1, 1);
            this.pInfoNutricional.Controls.Add(this.txtCalGrasa, 1, 2);
            this.pInfoNutricional.Controls.Add(this.txtCarboVD, 2, 3);
            this.pInfoNutricional.Controls.Add(this.txtProtVD, 2, 4);
            this.pInfoNutricional.Controls.Add(this.txtGordTotalVD, 2, 5);
            this.pInfoNutricional.Controls.Add(this.txtGordSatVD, 2, 6);
            this.pInfoNutricional.Controls.Add(this.txtFibraVD, 2, 8);
            this.pInfoNutricional.Controls.Add(this.txtSodioVD, 2, 9);
            this.pInfoNutricional.Controls.Add(this.label4, 0, 15);
            this.pInfoNutricional.Controls.Add(this.label5, 0, 14);
            this.pInfoNutricional.Controls.Add(this.label3, 0, 13);
            this.pInfoNutricional.Controls.Add(this.label2, 0, 12);
            this.pInfoNutricional.Controls.Add(this.txtVitC, 1, 13);
            this.pInfoNutricional.Controls.Add(this.txtVitA, 1, 12);
            this.pInfoNutricional.Controls.Add(this.label10, 0, 11);
            this.pInfoNutricional.Controls.Add(this.txtColesterol, 1, 11);
            this.pInfoNutricional.Controls.Add(this.txtColesterolVD, 2, 11);
            this.pInfoNutricional.Controls.Add(this.txtHierro, 1, 14);
            this.pInfoNutricional.Controls.Add(this.txtCalcio, 1, 15);
            this.pInfoNutricional.Location = new System.Drawing.Point(16, 180);
            this.pInfoNutricional.Name = "pInfoNutricional";
            this.pInfoNutricional.RowCount = 16;
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.Size = new System.Drawing.Size(475, 457);
            this.pInfoNutricional.TabIndex = 5;
            // 
            // lbValorEnergetico
            // 
            this.lbValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergetico.AutoSize = true;
            this.lbValorEnergetico.Location = new System.Drawing.Point(4, 22);
            this.lbValorEnergetico.Name = "lbValorEnergetico";
            this.lbValorEnergetico.Size = new System.Drawing.Size(58, 13);
            this.lbValorEnergetico.TabIndex = 0;
            this.lbValorEnergetico.Tag = "5015";
            this.lbValorEnergetico.Text = "CaloriasXX";
            // 
            // lbQtdPorcao
            // 
            this.lbQtdPorcao.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQtdPorcao.AutoSize = true;
            this.lbQtdPorcao.Location = new System.Drawing.Point(216, 1);
            this.lbQtdPorcao.Name = "lbQtdPorcao";
            this.lbQtdPorcao.Size = new System.Drawing.Size(130, 13);
            this.lbQtdPorcao.TabIndex = 10056;
            this.lbQtdPorcao.Tag = "15007";
            this.lbQtdPorcao.Text = "Quantidade por porçãoXX";
            // 
            // lbValorDiario
            // 
            this.lbValorDiario.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbValorDiario.AutoSize = true;
            this.lbValorDiario.Location = new System.Drawing.Point(376, 1);
            this.lbValorDiario.Name = "lbValorDiario";
            this.lbValorDiario.Size = new System.Drawing.Size(91, 13);
            this.lbValorDiario.TabIndex = 10057;
            this.lbValorDiario.Tag = "15008";
            this.lbValorDiario.Text = "% Valor diário *XX";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 283);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 9;
            this.label1.Tag = "5014";
            this.label1.Text = "AzucaresXX";
            // 
            // lbSodio
            // 
            this.lbSodio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodio.AutoSize = true;
            this.lbSodio.Location = new System.Drawing.Point(4, 254);
            this.lbSodio.Name = "lbSodio";
            this.lbSodio.Size = new System.Drawing.Size(77, 13);
            this.lbSodio.TabIndex = 8;
            this.lbSodio.Tag = "15016";
            this.lbSodio.Text = "Sódio ( mg )XX";
            // 
            // lbFibraAlimentar
            // 
            this.lbFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFibraAlimentar.AutoSize = true;
            this.lbFibraAlimentar.Location = new System.Drawing.Point(4, 225);
            this.lbFibraAlimentar.Name = "lbFibraAlimentar";
            this.lbFibraAlimentar.Size = new System.Drawing.Size(111, 13);
            this.lbFibraAlimentar.TabIndex = 7;
            this.lbFibraAlimentar.Tag = "15015";
            this.lbFibraAlimentar.Text = "Fibra Alimentar ( g )XX";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 6;
            this.label6.Tag = "5021";
            this.label6.Text = "Trans X";
            // 
            // lbGordurasSaturadas
            // 
            this.lbGordurasSaturadas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasSaturadas.AutoSize = true;
            this.lbGordurasSaturadas.Location = new System.Drawing.Point(4, 167);
            this.lbGordurasSaturadas.Name = "lbGordurasSaturadas";
            this.lbGordurasSaturadas.Size = new System.Drawing.Size(136, 13);
            this.lbGordurasSaturadas.TabIndex = 5;
            this.lbGordurasSaturadas.Tag = "15013";
            this.lbGordurasSaturadas.Text = "Gorduras Saturadas ( g )XX";
            // 
            // lbGordurasTotais
            // 
            this.lbGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasTotais.AutoSize = true;
            this.lbGordurasTotais.Location = new System.Drawing.Point(4, 138);
            this.lbGordurasTotais.Name = "lbGordurasTotais";
            this.lbGordurasTotais.Size = new System.Drawing.Size(117, 13);
            this.lbGordurasTotais.TabIndex = 4;
            this.lbGordurasTotais.Tag = "15012";
            this.lbGordurasTotais.Text = "Gorduras Totais ( g )XX";
            // 
            // lbProteinas
            // 
            this.lbProteinas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinas.AutoSize = true;
            this.lbProteinas.Location = new System.Drawing.Point(4, 109);
            this.lbProteinas.Name = "lbProteinas";
            this.lbProteinas.Size = new System.Drawing.Size(88, 13);
            this.lbProteinas.TabIndex = 3;
            this.lbProteinas.Tag = "15011";
            this.lbProteinas.Text = "Proteínas ( g )XX";
            // 
            // lbCarboidratos
            // 
            this.lbCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratos.AutoSize = true;
            this.lbCarboidratos.Location = new System.Drawing.Point(4, 80);
            this.lbCarboidratos.Name = "lbCarboidratos";
            this.lbCarboidratos.Size = new System.Drawing.Size(101, 13);
            this.lbCarboidratos.TabIndex = 2;
            this.lbCarboidratos.Tag = "15010";
            this.lbCarboidratos.Text = "Carboidratos ( g )XX";
            // 
            // txtAzucares
            // 
            this.txtAzucares.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAzucares.EditValue = "0,33";
            this.txtAzucares.Location = new System.Drawing.Point(252, 279);
            this.txtAzucares.Name = "txtAzucares";
            this.txtAzucares.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAzucares.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAzucares.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtAzucares.Properties.Mask.EditMask = "f1";
            this.txtAzucares.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAzucares.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAzucares.Properties.MaxLength = 4;
            this.txtAzucares.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAzucares.Size = new System.Drawing.Size(58, 22);
            this.txtAzucares.TabIndex = 24;
            this.txtAzucares.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtAzucares.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtSodio
            // 
            this.txtSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSodio.EditValue = "0,33";
            this.txtSodio.Location = new System.Drawing.Point(252, 250);
            this.txtSodio.Name = "txtSodio";
            this.txtSodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtSodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSodio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSodio.Properties.Mask.EditMask = "f0";
            this.txtSodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSodio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSodio.Properties.MaxLength = 5;
            this.txtSodio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSodio.Size = new System.Drawing.Size(58, 22);
            this.txtSodio.TabIndex = 23;
            this.txtSodio.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtSodio.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtFibraAlimentar
            // 
            this.txtFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtFibraAlimentar.EditValue = "0,33";
            this.txtFibraAlimentar.Location = new System.Drawing.Point(252, 221);
            this.txtFibraAlimentar.Name = "txtFibraAlimentar";
            this.txtFibraAlimentar.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtFibraAlimentar.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFibraAlimentar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtFibraAlimentar.Properties.Mask.EditMask = "f1";
            this.txtFibraAlimentar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFibraAlimentar.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFibraAlimentar.Properties.MaxLength = 4;
            this.txtFibraAlimentar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFibraAlimentar.Size = new System.Drawing.Size(58, 22);
            this.txtFibraAlimentar.TabIndex = 22;
            this.txtFibraAlimentar.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtFibraAlimentar.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtGorduraTrans
            // 
            this.txtGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraTrans.EditValue = "0,33";
            this.txtGorduraTrans.Location = new System.Drawing.Point(252, 192);
            this.txtGorduraTrans.Name = "txtGorduraTrans";
            this.txtGorduraTrans.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraTrans.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraTrans.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtGorduraTrans.Properties.Mask.EditMask = "f1";
            this.txtGorduraTrans.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraTrans.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraTrans.Properties.MaxLength = 4;
            this.txtGorduraTrans.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraTrans.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraTrans.TabIndex = 21;
            this.txtGorduraTrans.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtGorduraTrans.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtGorduraSaturada
            // 
            this.txtGorduraSaturada.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraSaturada.EditValue = "0,33";
            this.txtGorduraSaturada.Location = new System.Drawing.Point(252, 163);
            this.txtGorduraSaturada.Name = "txtGorduraSaturada";
            this.txtGorduraSaturada.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraSaturada.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraSaturada.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtGorduraSaturada.Properties.Mask.EditMask = "f1";
            this.txtGorduraSaturada.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraSaturada.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraSaturada.Properties.MaxLength = 4;
            this.txtGorduraSaturada.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraSaturada.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraSaturada.TabIndex = 20;
            this.txtGorduraSaturada.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtGorduraSaturada.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtGorduraTotal
            // 
            this.txtGorduraTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraTotal.EditValue = "0,33";
            this.txtGorduraTotal.Location = new System.Drawing.Point(252, 134);
            this.txtGorduraTotal.Name = "txtGorduraTotal";
            this.txtGorduraTotal.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraTotal.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraTotal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtGorduraTotal.Properties.Mask.EditMask = "f1";
            this.txtGorduraTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraTotal.Properties.MaxLength = 4;
            this.txtGorduraTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraTotal.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraTotal.TabIndex = 19;
            this.txtGorduraTotal.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtGorduraTotal.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtProteinas
            // 
            this.txtProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtProteinas.EditValue = "0,33";
            this.txtProteinas.Location = new System.Drawing.Point(252, 106);
            this.txtProteinas.Name = "txtProteinas";
            this.txtProteinas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtProteinas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtProteinas.Properties.Mask.EditMask = "f1";
            this.txtProteinas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtProteinas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtProteinas.Properties.MaxLength = 4;
            this.txtProteinas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtProteinas.Size = new System.Drawing.Size(58, 20);
            this.txtProteinas.TabIndex = 18;
            this.txtProteinas.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtProteinas.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtCarboidratos
            // 
            this.txtCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCarboidratos.EditValue = "0,33";
            this.txtCarboidratos.Location = new System.Drawing.Point(252, 77);
            this.txtCarboidratos.Name = "txtCarboidratos";
            this.txtCarboidratos.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCarboidratos.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCarboidratos.Properties.Mask.EditMask = "f1";
            this.txtCarboidratos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCarboidratos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCarboidratos.Properties.MaxLength = 4;
            this.txtCarboidratos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCarboidratos.Size = new System.Drawing.Size(58, 20);
            this.txtCarboidratos.TabIndex = 17;
            this.txtCarboidratos.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtCarboidratos.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 1;
            this.label7.Tag = "5016";
            this.label7.Text = "Cal Grasa XX";
            // 
            // txtCalorias
            // 
            this.txtCalorias.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCalorias.EditValue = "0,33";
            this.txtCalorias.Location = new System.Drawing.Point(252, 18);
            this.txtCalorias.Name = "txtCalorias";
            this.txtCalorias.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCalorias.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCalorias.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtCalorias.Properties.Mask.EditMask = "f0";
            this.txtCalorias.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCalorias.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCalorias.Properties.MaxLength = 4;
            this.txtCalorias.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCalorias.Size = new System.Drawing.Size(58, 22);
            this.txtCalorias.TabIndex = 15;
            this.txtCalorias.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtCalorias.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtCalGrasa
            // 
            this.txtCalGrasa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCalGrasa.EditValue = "0,33";
            this.txtCalGrasa.Location = new System.Drawing.Point(252, 47);
            this.txtCalGrasa.Name = "txtCalGrasa";
            this.txtCalGrasa.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCalGrasa.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCalGrasa.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtCalGrasa.Properties.Mask.EditMask = "f0";
            this.txtCalGrasa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCalGrasa.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCalGrasa.Properties.MaxLength = 4;
            this.txtCalGrasa.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCalGrasa.Size = new System.Drawing.Size(58, 22);
            this.txtCalGrasa.TabIndex = 16;
            this.txtCalGrasa.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtCalGrasa.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtCarboVD
            // 
            this.txtCarboVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCarboVD.EditValue = "0,33";
            this.txtCarboVD.Location = new System.Drawing.Point(392, 76);
            this.txtCarboVD.Name = "txtCarboVD";
            this.txtCarboVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCarboVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCarboVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtCarboVD.Properties.Mask.EditMask = "f0";
            this.txtCarboVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCarboVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCarboVD.Properties.MaxLength = 3;
            this.txtCarboVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCarboVD.Size = new System.Drawing.Size(58, 22);
            this.txtCarboVD.TabIndex = 30;
            this.txtCarboVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtCarboVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtCarboVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtProtVD
            // 
            this.txtProtVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtProtVD.EditValue = "0,33";
            this.txtProtVD.Location = new System.Drawing.Point(392, 105);
            this.txtProtVD.Name = "txtProtVD";
            this.txtProtVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtProtVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtProtVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtProtVD.Properties.Mask.EditMask = "f0";
            this.txtProtVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtProtVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtProtVD.Properties.MaxLength = 3;
            this.txtProtVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtProtVD.Size = new System.Drawing.Size(58, 22);
            this.txtProtVD.TabIndex = 31;
            this.txtProtVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtProtVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtProtVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtGordTotalVD
            // 
            this.txtGordTotalVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGordTotalVD.EditValue = "0,33";
            this.txtGordTotalVD.Location = new System.Drawing.Point(392, 134);
            this.txtGordTotalVD.Name = "txtGordTotalVD";
            this.txtGordTotalVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGordTotalVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGordTotalVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtGordTotalVD.Properties.Mask.EditMask = "f0";
            this.txtGordTotalVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGordTotalVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGordTotalVD.Properties.MaxLength = 3;
            this.txtGordTotalVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGordTotalVD.Size = new System.Drawing.Size(58, 22);
            this.txtGordTotalVD.TabIndex = 32;
            this.txtGordTotalVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtGordTotalVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtGordTotalVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtGordSatVD
            // 
            this.txtGordSatVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGordSatVD.EditValue = "0,33";
            this.txtGordSatVD.Location = new System.Drawing.Point(392, 163);
            this.txtGordSatVD.Name = "txtGordSatVD";
            this.txtGordSatVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGordSatVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGordSatVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtGordSatVD.Properties.Mask.EditMask = "f0";
            this.txtGordSatVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGordSatVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGordSatVD.Properties.MaxLength = 3;
            this.txtGordSatVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGordSatVD.Size = new System.Drawing.Size(58, 22);
            this.txtGordSatVD.TabIndex = 33;
            this.txtGordSatVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtGordSatVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtGordSatVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtFibraVD
            // 
            this.txtFibraVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtFibraVD.EditValue = "0,33";
            this.txtFibraVD.Location = new System.Drawing.Point(392, 221);
            this.txtFibraVD.Name = "txtFibraVD";
            this.txtFibraVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtFibraVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFibraVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtFibraVD.Properties.Mask.EditMask = "f0";
            this.txtFibraVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFibraVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFibraVD.Properties.MaxLength = 3;
            this.txtFibraVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFibraVD.Size = new System.Drawing.Size(58, 22);
            this.txtFibraVD.TabIndex = 34;
            this.txtFibraVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtFibraVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtFibraVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtSodioVD
            // 
            this.txtSodioVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSodioVD.EditValue = "0,33";
            this.txtSodioVD.Location = new System.Drawing.Point(392, 250);
            this.txtSodioVD.Name = "txtSodioVD";
            this.txtSodioVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtSodioVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSodioVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSodioVD.Properties.Mask.EditMask = "f0";
            this.txtSodioVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSodioVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSodioVD.Properties.MaxLength = 3;
            this.txtSodioVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSodioVD.Size = new System.Drawing.Size(58, 22);
            this.txtSodioVD.TabIndex = 35;
            this.txtSodioVD.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtSodioVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtSodioVD.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 14;
            this.label4.Tag = "5020";
            this.label4.Text = "CalcioXX";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 399);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 13;
            this.label5.Tag = "5019";
            this.label5.Text = "HierroXX";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 370);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 12;
            this.label3.Tag = "5018";
            this.label3.Text = "Vit.C XX";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 341);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 11;
            this.label2.Tag = "5017";
            this.label2.Text = "Vit. A XX";
            // 
            // txtVitC
            // 
            this.txtVitC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtVitC.EditValue = "0,33";
            this.txtVitC.Location = new System.Drawing.Point(252, 366);
            this.txtVitC.Name = "txtVitC";
            this.txtVitC.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtVitC.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVitC.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtVitC.Properties.Mask.EditMask = "f0";
            this.txtVitC.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtVitC.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVitC.Properties.MaxLength = 3;
            this.txtVitC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVitC.Size = new System.Drawing.Size(58, 22);
            this.txtVitC.TabIndex = 27;
            this.txtVitC.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtVitC.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtVitC.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtVitA
            // 
            this.txtVitA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtVitA.EditValue = "0,33";
            this.txtVitA.Location = new System.Drawing.Point(252, 337);
            this.txtVitA.Name = "txtVitA";
            this.txtVitA.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtVitA.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVitA.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtVitA.Properties.Mask.EditMask = "f0";
            this.txtVitA.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtVitA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVitA.Properties.MaxLength = 3;
            this.txtVitA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVitA.Size = new System.Drawing.Size(58, 22);
            this.txtVitA.TabIndex = 26;
            this.txtVitA.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtVitA.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtVitA.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 312);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 10;
            this.label10.Tag = "5022";
            this.label10.Text = "ColesterolXX";
            // 
            // txtColesterol
            // 
            this.txtColesterol.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtColesterol.EditValue = "0,33";
            this.txtColesterol.Location = new System.Drawing.Point(252, 308);
            this.txtColesterol.Name = "txtColesterol";
            this.txtColesterol.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtColesterol.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtColesterol.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtColesterol.Properties.Mask.EditMask = "f0";
            this.txtColesterol.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtColesterol.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtColesterol.Properties.MaxLength = 4;
            this.txtColesterol.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtColesterol.Size = new System.Drawing.Size(58, 22);
            this.txtColesterol.TabIndex = 25;
            this.txtColesterol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtColesterolVD
            // 
            this.txtColesterolVD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtColesterolVD.EditValue = "0,33";
            this.txtColesterolVD.Location = new System.Drawing.Point(392, 308);
            this.txtColesterolVD.Name = "txtColesterolVD";
            this.txtColesterolVD.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtColesterolVD.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtColesterolVD.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtColesterolVD.Properties.Mask.EditMask = "f0";
            this.txtColesterolVD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtColesterolVD.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtColesterolVD.Properties.MaxLength = 3;
            this.txtColesterolVD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtColesterolVD.Size = new System.Drawing.Size(58, 22);
            this.txtColesterolVD.TabIndex = 36;
            this.txtColesterolVD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            // 
            // txtHierro
            // 
            this.txtHierro.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtHierro.EditValue = "0,33";
            this.txtHierro.Location = new System.Drawing.Point(252, 395);
            this.txtHierro.Name = "txtHierro";
            this.txtHierro.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtHierro.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHierro.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtHierro.Properties.Mask.EditMask = "f0";
            this.txtHierro.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHierro.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHierro.Properties.MaxLength = 3;
            this.txtHierro.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHierro.Size = new System.Drawing.Size(58, 22);
            this.txtHierro.TabIndex = 29;
            this.txtHierro.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtHierro.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtHierro.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // txtCalcio
            // 
            this.txtCalcio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCalcio.EditValue = "0,33";
            this.txtCalcio.Location = new System.Drawing.Point(252, 427);
            this.txtCalcio.Name = "txtCalcio";
            this.txtCalcio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCalcio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCalcio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtCalcio.Properties.Mask.EditMask = "f0";
            this.txtCalcio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCalcio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCalcio.Properties.MaxLength = 3;
            this.txtCalcio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCalcio.Size = new System.Drawing.Size(58, 22);
            this.txtCalcio.TabIndex = 28;
            this.txtCalcio.Click += new System.EventHandler(this.txtCalorias_Click);
            this.txtCalcio.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCalorias_PreviewKeyDown);
            this.txtCalcio.Validating += new System.ComponentModel.CancelEventHandler(this.txtCarboVD_Validating);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frCadInformacaoNutricional_333_2011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 718);
            this.ContaRegistros = true;
            this.Name = "frCadInformacaoNutricional_333_2011";
            this.Tag = "5010";
            this.Text = "frCadInformacaoNutricional_333_2011";
            this.Load += new System.EventHandler(this.frCadInformacaoNutricional_333_2011_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.pTituloInfoNutricional.ResumeLayout(false);
            this.pTituloInfoNutricional.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pInfoNutricional.ResumeLayout(false);
            this.pInfoNutricional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAzucares.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFibraAlimentar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalorias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalGrasa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarboVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordTotalVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordSatVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFibraVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodioVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVitC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVitA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterolVD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHierro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalcio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
