/*
 * Offers a start and end date-time range picker. A change in either picker goes through
 * Data_Change to ValidaPeriodo, and subscribers to OnPesquisaData are notified only when the range
 * is valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Base
{
    public class DataCustomControl : UserControl
    {
        #region Delegates and Events 

        /// <summary>
        /// Raised with the start and end values after each change that leaves a valid range.
        /// </summary>
        public event OnPesquisaDataDelegate OnPesquisaData;

        #endregion

        #region Fields 

        internal DateTimePicker dtpDataFinal;
        internal DateTimePicker dtpDataInicial;
        private ErrorProvider FProvedorErros;
        private IContainer components;
        internal Label lbDataInicial;
        internal Label lbDataFinal;
        private IContainer FComponents = null;

        #endregion

        #region Constructors 

        public DataCustomControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods 

        /// <summary>
        /// Shared ValueChanged handler for both pickers. Any exception from validation or from a
        /// subscriber is logged and shown as an error on the parent form instead of propagating.
        /// </summary>
        private void Data_Change(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidaPeriodo(this.dtpDataInicial, this.dtpDataFinal))
                {
                    if (this.OnPesquisaData != null)
                    {
                        this.OnPesquisaData(this.dtpDataInicial.Value, this.dtpDataFinal.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro((frBase)this.ParentForm, Funcoes.TrataErro(ex));
            }
        }

        /// <summary>
        /// Equal values count as valid, so start 08:00 and end 08:00 passes and the search event
        /// fires.
        /// </summary>
        private bool ValidaPeriodo(DateTimePicker dataInicio, DateTimePicker dataFim)
        {
            if (dataInicio.Value > dataFim.Value)
            {
                // The error icon always goes on the end picker, even when the start picker was the
                // one changed.
                this.FProvedorErros.SetError(dataFim, TraducaoAlnolor.ObtemInstancia().PegaMensagem(20029));
                return false;
            }
            else
                this.FProvedorErros.SetError(dataFim, string.Empty);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, so disposing it also releases that provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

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
            this.FProvedorErros.ContainerControl = ((ContainerControl)(this));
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

        #region Nested Types 

        /// <summary>
        /// Signature subscribers must match; it receives the picker values exactly as selected,
        /// time included.
        /// </summary>
        public delegate void OnPesquisaDataDelegate(DateTime dataInicial, DateTime dataFinal);

        #endregion
    }
}
