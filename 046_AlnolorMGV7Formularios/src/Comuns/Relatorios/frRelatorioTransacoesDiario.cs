/*
 * Configures frRelatorioAbstract for the RelatorioTransacoesDiario reports, choosing the Tabular
 * or Grafico name from tipoRelatorio. It adds two parameters, Balanca and Data, that describe the
 * filter. The fixed words in both values come from TraducaoAlnolor tags instead of the literal
 * text used by the sibling hour and monthly forms. ImprimeTabularPaisagem returns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Data;
using Alnolor.MGV7.Comuns.Utils;
using System.Collections.Generic;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class frRelatorioTransacoesDiario : frRelatorioAbstract
    {
        public frRelatorioTransacoesDiario(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();

            // Any value other than Tabular selects the Grafico name.
            if (tipoRelatorio == TipoRelatorioEnum.Tabular)
            {
                this.NomeRelatorio = "RelatorioTransacoesDiarioTabular";
            }
            else
            {
                this.NomeRelatorio = "RelatorioTransacoesDiarioGrafico";
            }
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            TraducaoAlnolor traductorAlnolor = TraducaoAlnolor.ObtemInstancia();

            string traducao;
            Dictionary<string, string> dicParametros = base.RecuperaParametros(filtro);

            // Balanca is chosen in this order: all balanças first, then a non-zero department,
            // then the single CodBalanca. For example, TodasBalancas false and
            // CodDepartamentoBalanca 3 give the text of tag 114127 followed by "3".
            if (filtro.TodasBalancas)
            {
                traducao = traductorAlnolor.TraduzTag(Convert.ToInt32("114126"));
                dicParametros.Add("Balanca", traducao);
            }
            else
            {
                // A department code of 0 is treated the same as null.
                if ((filtro.CodDepartamentoBalanca.HasValue) && (filtro.CodDepartamentoBalanca != 0))
                {
                    traducao = traductorAlnolor.TraduzTag(Convert.ToInt32("114127"));
                    dicParametros.Add("Balanca", traducao + filtro.CodDepartamentoBalanca);
                }
                else
                {
                    // This branch is reached only when neither all balanças nor a non-zero
                    // department is set. .Value throws InvalidOperationException if CodBalanca is
                    // null here.
                    dicParametros.Add("Balanca", filtro.CodBalanca.Value.ToString());
                }

            }

            if (filtro.TodosDias)
            {
                traducao = traductorAlnolor.TraduzTag(Convert.ToInt32("114128"));
                dicParametros.Add("Data", traducao);
            }
            else
            {
                // The value is the start date, then the tag 114129 text, then the end date, with
                // no spaces added by this code. In the dd/MM/yyyy custom pattern the slash becomes
                // the current culture's date separator.
                traducao = traductorAlnolor.TraduzTag(Convert.ToInt32("114129"));
                dicParametros.Add("Data", filtro.DataInicio.ToString("dd/MM/yyyy") + traducao + filtro.DataFim.ToString("dd/MM/yyyy"));
            }

            return dicParametros;
        }

        public override bool ImprimeTabularPaisagem()
        {
            return false;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.Text = "frRelatorioTransacoes";
        }
        #endregion
    }
}
