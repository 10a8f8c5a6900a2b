using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    /// <summary>
    /// Report screen for extra information with its items, opened by frEmitirRelatorios. It only sets the report name and
    /// keeps the base parameters.
    /// </summary>
    public class frRelatorioInformacaoExtraItem : frRelatorioAbstract
    {
        private System.ComponentModel.IContainer components = null;

        public frRelatorioInformacaoExtraItem(TipoRelatorioEnum tipoRelatorio, FiltroRelatorioTO filtroRelatorioTO, System.Data.DataTable resultadoConsultaRelatorio)
            : base(tipoRelatorio, filtroRelatorioTO, resultadoConsultaRelatorio)
        {
            InitializeComponent();
            NomeRelatorio = "RelatorioInformacoesExtrasItens";
        }

        public override Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            return base.RecuperaParametros(filtro);
        }

        public override bool ImprimeTabularPaisagem()
        {
            return false;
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "frRelatorioInformacaoExtraItem";
        }
    }
}
