namespace Alnolor.MGV6.Formularios.Comuns.Relatorios 
{
    using System;
    using System.Collections.Generic;
    using Alnolor.MGV7.Comuns.TOs;
    using System.Windows.Forms;
    using System.Drawing;
    using Alnolor.MGV7.Comuns;
    using Microsoft.Reporting.WinForms;
    using System.Data;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Utils;

    public class frRelatorioOperadores : frRelatorioAbstract
    {
        private VisualizacaoEnum FVizualizacao = VisualizacaoEnum.Detalhado;
       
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frRelatorioOperadores";
        }
        #endregion

        #region Construtores

        public frRelatorioOperadores()
        {
            InitializeComponent();
        }

        public frRelatorioOperadores(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO FFiltroRelatorioTO, DataTable FResultadoConsultaRelatorio,VisualizacaoEnum visualizacao)
            : base (tipoRelatorio,FFiltroRelatorioTO,FResultadoConsultaRelatorio)
        {
            InitializeComponent();
            FVizualizacao = visualizacao;

            if (FVizualizacao == VisualizacaoEnum.Detalhado)
            {
                NomeRelatorio = "RelatorioOperadoresDetalhadoTabular";
            }
            else
            {
                NomeRelatorio = "RelatorioOperadoresResumidoTabular";
            }
 
        }
        #endregion

        public override string NomeRelatorioTabular()
        {
            if (FVizualizacao == VisualizacaoEnum.Detalhado)
            {
                return "frRelatorioOperadoresDetalhadoTabular.rdlc";
            }
            else
            {
                return "frRelatorioOperadoresResumidoTabular.rdlc";
            }

            
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> lParametros = base.RecuperaParametros(filtro);
            

            string lStrPeriodo;
            if (filtro.TodosDias == true)
            {
                lStrPeriodo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("114128"));
                lParametros.Add("Periodo", lStrPeriodo);
            }
            else
            {
                lStrPeriodo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("114129"));
                lParametros.Add("Periodo", filtro.DataInicio.ToString("dd/MM/yyyy") + lStrPeriodo + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return lParametros;
        }

    }
}
