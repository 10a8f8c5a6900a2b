namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    using System;
    using System.Collections.Generic;
    using Alnolor.MGV7.Comuns.TOs;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Utils;
    using System.Data;

    public class frRelatorioCapturaZeroInicial : frRelatorioAbstract
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frRelatorioCapturaZeroInicial";
        }
        #endregion

        #region Construtores
        public frRelatorioCapturaZeroInicial(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio)
            : base(tipoRelatorio, FFiltroRelatorioTO, FResultadoConsultaRelatorio)
        {
            InitializeComponent();
        } 
        #endregion

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> lParametros = base.RecuperaParametros(filtro);

            TraducaoAlnolor lTraducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            if (filtro.CodBalanca != null && filtro.CodBalanca != 0)
                lParametros.Add("Balanca", filtro.CodBalanca.Value.ToString());

            string lStrPeriodo;
            if (filtro.TodosDias == true)
            {
                lStrPeriodo = lTraducaoAlnolor.TraduzTag(Convert.ToInt32("114128"));
                lParametros.Add("Data", lStrPeriodo);
            }
            else
            {
                lStrPeriodo = lTraducaoAlnolor.TraduzTag(Convert.ToInt32("114129"));
                lParametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + lStrPeriodo + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return lParametros;
        }

        public override Boolean ImprimeTabularPaisagem()
        {
            return false;
        }
    }
}
