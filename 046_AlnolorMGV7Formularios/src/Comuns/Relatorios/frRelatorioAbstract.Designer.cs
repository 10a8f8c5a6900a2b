namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Microsoft.Reporting.WinForms;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using System.Data;
    using Alnolor.Componentes;

    public class frRelatorioAbstract : Form
    {
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get { return FConfiguracaoAplicacao; }
            set { FConfiguracaoAplicacao = value; }
        }
        private LocalReport FLocalReport;
        private String FDiretorioRelatorios = "Relatorios\\";
        private String FStrRelatorioTabular = "Tabular.rdlc";
        private String FStrRelatorioGrafico = "Grafico.rdlc";
        private String FNomeRelatorio;
        private TipoRelatorioEnum FTipoRelatorioEnum;
        private DataTable FResultadoConsultaRelatorio;
        private FiltroRelatorioTO FFiltroRelatorioTO;
        private String FDataSource = "dataSource";
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ReportViewer rvRelatorios;

        protected String NomeRelatorio
        {
            get { return FNomeRelatorio; }
            set { FNomeRelatorio = value; }
        }

        public LocalReport Report
        {
            get { return FLocalReport; }
            set { FLocalReport = value; }
        }

        public frRelatorioAbstract(TipoRelatorioEnum tipoRelatorio,FiltroRelatorioTO filtroRelatorioTO,DataTable resultadoConsultaRelatorio)
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                FFiltroRelatorioTO = filtroRelatorioTO;
                FTipoRelatorioEnum = tipoRelatorio;
                FResultadoConsultaRelatorio = resultadoConsultaRelatorio;
                
            }

            this.FormClosed += new FormClosedEventHandler(FrRelatorioAbstract_FormClosed);
        }

        void FrRelatorioAbstract_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.rvRelatorios.Clear();
            this.rvRelatorios.Dispose();
            this.Report.Dispose();
        }

       

        public frRelatorioAbstract()
        {
            InitializeComponent();
            this.FormClosed += new FormClosedEventHandler(FrRelatorioAbstract_FormClosed);
        }

        public String RelatorioTabular()
        {
           return AppDomain.CurrentDomain.BaseDirectory + FDiretorioRelatorios + NomeRelatorioTabular();
        }

        public virtual String NomeRelatorioTabular()
        {
            return this.GetType().Name + FStrRelatorioTabular;
        }

        public String RelatorioGrafico()
        {
            return AppDomain.CurrentDomain.BaseDirectory + FDiretorioRelatorios + NomeRelatorioGrafico();
        }

        public virtual String NomeRelatorioGrafico()
        {
            return this.GetType().Name + FStrRelatorioGrafico;
        }

        private void frRelatorioAbstract_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                CarregaRelatorio();
                this.rvRelatorios.SetDisplayMode(DisplayMode.PrintLayout);
                this.rvRelatorios.LocalReport.Refresh();
                DesabilitaBotaoDisplayLayout();
            }
        }

        public void CarregaRelatorio()
        { 
             String lStrNomeArquivo = string.Empty;
             String lArquivoImpressao = string.Empty;

             if (FTipoRelatorioEnum == TipoRelatorioEnum.Grafico)
             {
                 lStrNomeArquivo = RelatorioGrafico();
                 lArquivoImpressao = this.NomeRelatorioGrafico();
             }
             else
             {
                 lStrNomeArquivo = RelatorioTabular();
                 lArquivoImpressao = this.NomeRelatorioTabular();
             }

             lStrNomeArquivo = TraduzirRelatorio(lStrNomeArquivo, lArquivoImpressao);

             ReportDataSource lReportDataSource = new ReportDataSource(FDataSource, FResultadoConsultaRelatorio);            
             FLocalReport = this.rvRelatorios.LocalReport;
             this.rvRelatorios.LocalReport.ReportPath = lStrNomeArquivo;
             if (string.IsNullOrEmpty(NomeRelatorio))
             {
                 this.rvRelatorios.LocalReport.DisplayName = "Rel" + lArquivoImpressao.Substring(11, lArquivoImpressao.Length - 16);
             }
             else
             {
                 this.rvRelatorios.LocalReport.DisplayName = NomeRelatorio;
             }

             this.rvRelatorios.LocalReport.DataSources.Clear();
             this.rvRelatorios.LocalReport.DataSources.Add(lReportDataSource);
            
             ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

             Dictionary<string, string> parameters = RecuperaParametros(FFiltroRelatorioTO);             
             ReportParameter[] lParameters = new ReportParameter[parameters.Count];

             int i = 0;
             foreach (KeyValuePair<string, string> lObj in parameters)
             {
                 lParameters[i++] = new ReportParameter(lObj.Key, lObj.Value);
             }

             this.rvRelatorios.LocalReport.EnableExternalImages = true;
             this.rvRelatorios.LocalReport.SetParameters(lParameters);
        }

        private void DesabilitaBotaoDisplayLayout()
        {
            foreach (Control lDados in this.rvRelatorios.Controls)
            {
                foreach (Control lDados1 in lDados.Controls)
                {
                    foreach (Control lDados2 in lDados1.Controls)
                    {
                        if (lDados2.Name == "reportToolBar")
                        {
                            DesabilitaBotaoDisplayLayout(lDados2);
                        }
                    }
                }
            }
        }

        private void DesabilitaBotaoDisplayLayout(Control reportToolBar)
        {
            foreach (Control lDados3 in reportToolBar.Controls)
            {
                if (lDados3.Name == "toolStrip1")
                {
                    ToolStrip ltool = (ToolStrip)lDados3;
                    foreach (ToolStripItem lItem in ltool.Items)
                    {
                        if (lItem.Name == "printPreview")
                        {
                            lItem.Enabled = false;
                            lItem.EnabledChanged+=new EventHandler(itm_EnabledChanged);
                        }

                    }
                }
            }
        }

    	private string TraduzirRelatorio(string caminho, string nomeRelatorio)
        {
            using (System.IO.StreamReader lStrReader = new System.IO.StreamReader(caminho))
            {
                TraducaoAlnolor lTraducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

                caminho = caminho.Replace(nomeRelatorio, "");
                nomeRelatorio = "CID" + lTraducaoAlnolor.IdiomaPadrao.ToString() + nomeRelatorio;

                caminho += nomeRelatorio;

                if (System.IO.File.Exists(caminho))
                    System.IO.File.Delete(caminho);
                
                using (System.IO.StreamWriter lStrWriter = new System.IO.StreamWriter(caminho))
                {
                    string lStrLinha = "";
                    string lStrTag = "";
                    int lintContador = 0;
                    string lStrTraducao = "";
                    int lIntCountDig = 0;

                    while (!lStrReader.EndOfStream)
                    {
                        lStrLinha = lStrReader.ReadLine();
                        lintContador = 0;

                        while (lStrLinha.IndexOf("@#", lintContador) > -1)
                        {
                            lStrTag = "";

                            int lIntInicio = lStrLinha.IndexOf("@#", lintContador);
                            lintContador = lIntInicio + 2;

                            lIntCountDig = 0;

                            while (true)
                            {
                                lIntCountDig++;

                                if (Char.IsDigit(lStrLinha, lintContador))
                                    lStrTag += lStrLinha[lintContador].ToString();
                                else
                                    break;
                                lintContador++;

                                if (lIntCountDig > 9)
                                    break;
                            }

                            if (lIntCountDig < 9)
                            {
                                lStrTraducao = lTraducaoAlnolor.TraduzTag(lStrTag);
                                lStrLinha = lStrLinha.Remove(lIntInicio, 2 + lStrTag.Length).Insert(lIntInicio, lStrTraducao);
                                lintContador = lIntInicio + lStrTraducao.Length;
                            }
                        }

                        lStrWriter.WriteLine(lStrLinha);

                    }

                    lStrReader.Close();
                    lStrWriter.Close();
                    return caminho;                   
                }
            }
            
        }

        void itm_EnabledChanged(object sender, EventArgs e)
        {
            if (((ToolStripItem)sender).Enabled)
                ((ToolStripItem)sender).Enabled = false;
        }

        public virtual Dictionary<string, string> RecuperaParametros(FiltroRelatorioTO filtro)
        {
            Dictionary<string, string> lParametros = new Dictionary<string, string>();           
            lParametros.Add("NomeCliente", ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente);

            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaLogo && ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo != null)
            {
                System.IO.FileStream lLogo = new System.IO.FileStream(InfoProduto.AreaSalvacaoDadosComum() + "\\Logo.BMP", System.IO.FileMode.Create);
                lLogo.Write(ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo, 0, ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.Logotipo.Length);
                lLogo.Close();

                lParametros.Add("LogoImagem", @"file:///" + InfoProduto.AreaSalvacaoDadosComum() + "\\Logo.BMP");
            }
            
            return lParametros;
        }

        public void Imprime()
        {
            CarregaRelatorio();
                        
            string mimeType;
            string encoding;
            string filenameExtension;
            string[] streams;
            Warning[] warnings;
                        
            byte[] imagem = rvRelatorios.LocalReport.Render(
                "Image",
                "<DeviceInfo>" +
                "     <OutputFormat>TIFF</OutputFormat>" +
                "     <DpiX>300</DpiX><DpiY>300</DpiY>" +
                "     <MarginTop>0.393700787in</MarginTop>" +
                "<MarginLeft>0.393700787in</MarginLeft>" +
                "<MarginRight>0in</MarginRight>" +
                "<MarginBottom>0.393700787in</MarginBottom>" +
                "</DeviceInfo>",
            out mimeType,
            out encoding,
            out filenameExtension,
            out streams,
            out warnings);


            ImprimirTiff lImprimirTiff = new ImprimirTiff(imagem);

            if (FTipoRelatorioEnum == TipoRelatorioEnum.Grafico)
                lImprimirTiff.ImprimePaisagem = ImprimeGraficoPaisagem();
            else
                lImprimirTiff.ImprimePaisagem = ImprimeTabularPaisagem();

            lImprimirTiff.Print();
        }

        public virtual Boolean ImprimeTabularPaisagem()
        {
            return true;
        }

        public virtual Boolean ImprimeGraficoPaisagem()
        {
            return true;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rvRelatorios = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rvRelatorios
            // 
            this.rvRelatorios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvRelatorios.Location = new System.Drawing.Point(0, -1);
            this.rvRelatorios.Name = "rvRelatorios";
            this.rvRelatorios.Size = new System.Drawing.Size(784, 566);
            this.rvRelatorios.TabIndex = 0;
            // 
            // frRelatorioAbstract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.rvRelatorios);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frRelatorioAbstract";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RelatorioXX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frRelatorioAbstract_Load);
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
