/*
 * Base DevExpress report that, just before printing, walks all its controls recursively. Any
 * control whose Tag parses as an integer gets its text replaced by a translation looked up by that
 * number. Each lookup is cached for the life of the report instance. A logo helper reads the
 * assigned ConfiguracaoAplicacao, writes the stored logo bytes to Logo.BMP in the common data area
 * and returns a file URL for it, so that property must be set before the helper is called.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Formularios.Comuns.Relatorios
{
    public class BaseCustomReport : XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        /// <summary>
        /// Cache from tag number to translated text, so a tag that appears on several controls is
        /// looked up only once per report.
        /// </summary>
        private Dictionary<int, string> _traducao = new Dictionary<int, string>();

        private ConfiguracaoAplicacaoNegocio _configuracaoAplicacao;

        private void InitializeComponent()
        {
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailBand1 = new DevExpress.XtraReports.UI.DetailBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // detailBand1
            // 
            this.detailBand1.Name = "detailBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // BaseCustomReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.topMarginBand1,
            this.detailBand1,
            this.bottomMarginBand1});
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
           

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            // Translation runs after the base step, so designer texts are overwritten just before
            // output.
            Traduz(this.fXRControls);
        }

        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get { return _configuracaoAplicacao; } 
            set { _configuracaoAplicacao = value; }
        }

        protected virtual void Traduz(XRControlCollection xRControlCollection)
        {
            foreach (XRControl control in xRControlCollection)
                Traduz(control);
        }

        private void Traduz(XRControl control)
        {
            // Children are translated before the control itself, so a container with a numeric Tag
            // also gets its own text replaced.
            if (control.Controls.Count > 0)
                foreach (XRControl control2 in control.Controls)
                    Traduz(control2);
            int iTag = 0;
            // A null Tag or a non-integer one such as "abc" leaves the text as is; a Tag of "42"
            // looks up entry 42.
            if (control.Tag != null && Int32.TryParse(control.Tag.ToString(), out iTag))
            {
                if (_traducao.ContainsKey(iTag))
                    control.Text = _traducao[iTag];
                else
                {
                    // On a cache miss, the text comes from TraducaoAlnolor with an empty second
                    // argument and is stored, so the same tag later reads from the dictionary.
                    control.Text = TraducaoAlnolor.TraduzTagCache(iTag, "");
                    _traducao.Add(iTag, control.Text);
                }
            }
        }

        protected bool VerificaRelatorioUtilizaLogo(out String caminho)
        {
            caminho = null;
            bool resultado = false;

            // Both UtilizaLogo and a non-null Logotipo are required; otherwise caminho stays null
            // and false is returned.
            if (this.ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaLogo)
            {
                if (this.ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo != null)
                {
                    // FileMode.Create overwrites any earlier Logo.BMP, so each call writes the
                    // current bytes.
                    System.IO.FileStream fs = new System.IO.FileStream(InfoProduto.AreaSalvacaoDadosComum() + @"\Logo.BMP", System.IO.FileMode.Create);
                    fs.Write(this.ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo, 0, this.ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo.Length);
                    fs.Close();
                    // The URL points to the same folder and file name that were just written.
                    caminho = "file:///" + InfoProduto.AreaSalvacaoDadosComum() + @"\Logo.BMP";
                    resultado = true;
                }
            }

            return resultado;
        }


        public BaseCustomReport()
        {

        }
    }
}
