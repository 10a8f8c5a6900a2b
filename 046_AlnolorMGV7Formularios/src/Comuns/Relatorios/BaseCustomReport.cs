/*
 * Base report that, just before printing, replaces the text of each control whose Tag parses as an
 * integer with a translation looked up by that number, and can write a configured logo to disk.
 * The walk visits children before their parent, and each tag's translation is cached per report
 * instance.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using DevExpress.XtraReports.UserDesigner;

namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    public class BaseCustomReport : XtraReport
    {
        /// <summary>
        /// Tag number to translated text, filled the first time each tag is seen.
        /// </summary>
        private Dictionary<int, string> _traducao = new Dictionary<int, string>();
        private TopMarginBand topMarginBand1;
        private DetailBand detailBand1;
        private BottomMarginBand bottomMarginBand1;
        private ConfiguracaoAplicacaoNegocio _configuracaoAplicacao;

        private void InitializeComponent()
        {
            this.topMarginBand1 = new TopMarginBand();
            this.detailBand1 = new DetailBand();
            this.bottomMarginBand1 = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.topMarginBand1.Name = "topMarginBand1";
            this.detailBand1.Name = "detailBand1";
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.Bands.AddRange(new Band[] {
            this.topMarginBand1,
            this.detailBand1,
            this.bottomMarginBand1});
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();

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
            {
                Traduz(control);
            }
        }

        private void Traduz(XRControl control)
        {
            if (control.Controls.Count > 0)
            {
                foreach (XRControl controle in control.Controls)
                {
                    Traduz(controle);
                }
            }
            
            int tag = 0;
            // A null Tag or one like "abc" is skipped; a second control tagged 15 reuses the
            // cached text without a new lookup.
            if (control.Tag != null && int.TryParse(control.Tag.ToString(), out tag))
            {
                if (_traducao.ContainsKey(tag))
                {
                    control.Text = _traducao[tag];
                }
                else
                {
                    control.Text = TraducaoAlnolor.TraduzTagCache(tag, string.Empty);
                    _traducao.Add(tag, control.Text);
                }
            }
        }

        /// <summary>
        /// ConfiguracaoAplicacao must be set first, or reading its settings throws; returns false
        /// with a null path unless logo use is on and image bytes exist.
        /// </summary>
        protected bool VerificaRelatorioUtilizaLogo(out string caminho)
        {
            bool retornoLogotipo = false;
            caminho = null;

            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaLogo && ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo != null)
            {
                // FileMode.Create overwrites any earlier Logo.BMP with the current configured
                // bytes.
                System.IO.FileStream arquivo = new System.IO.FileStream(InfoProduto.AreaSalvacaoDadosComumInterop() + @"\Logo.BMP", System.IO.FileMode.Create);
                arquivo.Write(ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo, 0, ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo.Length);
                arquivo.Close();

                // The result is a file URI pointing at the file just written.
                caminho = "file:///" + InfoProduto.AreaSalvacaoDadosComumInterop() + @"\Logo.BMP"; // Utiliza imagem "salva"

                retornoLogotipo = true;
            }

            return retornoLogotipo;
        }
    }
}
