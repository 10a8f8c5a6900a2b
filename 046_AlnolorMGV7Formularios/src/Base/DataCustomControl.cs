/*
 * Lets the user choose a start and an end date-time. Either picker's ValueChanged event runs
 * Data_Change, which checks the period through ValidaPeriodo. OnPesquisaData is raised with both
 * values only when the start is not after the end. An invalid period puts an error mark beside the
 * end picker and raises nothing. Exceptions, including those thrown by subscribers, are logged and
 * shown over the parent form instead of propagating.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// Custom control com campos de data inicial e data final.
    /// Quando o período é válido, dispara o evento de pesquisa por data.
    /// </summary>
    public class DataCustomControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;

        #region Delegates

        public delegate void OnPesquisaDataDelegate(DateTime dataInicial, DateTime dataFinal);
        #endregion

        #region Eventos

        /// <summary>
        /// Raised on each change that leaves a valid period, so subscribers may be called many
        /// times while the user edits either picker.
        /// </summary>
        public event OnPesquisaDataDelegate OnPesquisaData;
        #endregion

        #region Construtor
        /// <summary>
        /// O construtor da classe.
        /// </summary>
        public DataCustomControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Controles
        internal System.Windows.Forms.DateTimePicker dtpDataFinal;
        internal System.Windows.Forms.DateTimePicker dtpDataInicial;
        internal System.Windows.Forms.Label lbDataInicial;
        internal System.Windows.Forms.Label lbDataFinal;
        /// <summary>
        /// Created with the components container in InitializeComponent, so it is disposed when
        /// components is disposed.
        /// </summary>
        private ErrorProvider FProvedorErros;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Métodos de Inicialização
        
        /// <summary>
        /// Libera os recursos do componente.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (FComponents != null)
                    FComponents.Dispose();
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicilaiza as propriedades do componente.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDataInicial = new System.Windows.Forms.Label();
            this.lbDataFinal = new System.Windows.Forms.Label();
            this.dtpDataFinal = new System.Windows.Forms.DateTimePicker();
            this.dtpDataInicial = new System.Windows.Forms.DateTimePicker();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDataInicial
            // 
            this.lbDataInicial.AutoSize = true;
            this.lbDataInicial.Location = new System.Drawing.Point(3, 5);
            this.lbDataInicial.Name = "lbDataInicial";
            this.lbDataInicial.Size = new System.Drawing.Size(74, 13);
            this.lbDataInicial.TabIndex = 30;
            this.lbDataInicial.Tag = "40";
            this.lbDataInicial.Text = "Data InicialXX";
            this.lbDataInicial.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbDataFinal
            // 
            this.lbDataFinal.AutoSize = true;
            this.lbDataFinal.Location = new System.Drawing.Point(299, 5);
            this.lbDataFinal.Name = "lbDataFinal";
            this.lbDataFinal.Size = new System.Drawing.Size(63, 13);
            this.lbDataFinal.TabIndex = 31;
            this.lbDataFinal.Tag = "41";
            this.lbDataFinal.Text = "Data FimXX";
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataFinal.Location = new System.Drawing.Point(361, 2);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(142, 20);
            this.dtpDataFinal.TabIndex = 28;
            this.dtpDataFinal.ValueChanged += new System.EventHandler(this.Data_Change);
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataInicial.Location = new System.Drawing.Point(90, 2);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(142, 20);
            this.dtpDataInicial.TabIndex = 27;
            this.dtpDataInicial.ValueChanged += new System.EventHandler(this.Data_Change);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // DataCustomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtpDataFinal);
            this.Controls.Add(this.dtpDataInicial);
            this.Controls.Add(this.lbDataInicial);
            this.Controls.Add(this.lbDataFinal);
            this.Name = "DataCustomControl";
            this.Size = new System.Drawing.Size(528, 29);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The single ValueChanged handler for both pickers, so the period is checked again
        /// whichever side changes.
        /// </summary>
        private void Data_Change(object sender, EventArgs e)
        {
            try
            {
                // ValidaPeriodo runs first because of the short-circuit, so the error mark is
                // updated even when no one subscribes.
                if (ValidaPeriodo(dtpDataInicial, dtpDataFinal) &&
                     this.OnPesquisaData != null)
                {
                    this.OnPesquisaData(dtpDataInicial.Value, dtpDataFinal.Value);
                }
            }
            catch (Exception Ex)
            {
                // The log entry records the control's type name, the method name and the current
                // user's code.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, Ex, this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                // The translated error text is shown with the parent form cast to frBase, which
                // requires the control to sit on an frBase form.
                Mensagem.Erro((frBase)this.ParentForm, Funcoes.TrataErro(Ex));
            }
        }

        private bool ValidaPeriodo(DateTimePicker dataInicio, DateTimePicker dataFim)
        {
            // The comparison is strict, so equal values are valid. For example, a start of 10:00
            // and an end of 09:00 on the same day fails here and returns false.
            if (dataInicio.Value > dataFim.Value)
            {
                // The mark goes on the end picker, with translated message 20029.
                FProvedorErros.SetError(dataFim, TraducaoAlnolor.ObtemInstancia().PegaMensagem(20029));
                return false;
            }
            else
                FProvedorErros.SetError(dataFim, string.Empty);
            // Setting an empty string clears any earlier mark before the period is reported as
            // valid.
            return true;
        }
    }
}
