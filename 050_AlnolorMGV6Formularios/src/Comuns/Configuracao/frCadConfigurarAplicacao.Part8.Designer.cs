using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Definicoes;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Cargas;
using Alnolor.MGV6.Formularios.Comuns._New.Base;
using Alnolor.MGV6.Negocio._New;
using Alnolor.MGV6.Negocio._New.Cadastros.Comunicacao;
using Alnolor.MGV6.Negocio._New.Comunicacao;
using Alnolor.MGV6.Negocio.Comuns.Definicoes;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Ends form setup by wiring the settings table and form events, then resuming layout;
        /// ResumeLayout(false) leaves layout pending until PerformLayout runs.
        /// </summary>
        private void InitializeComponentPart8()
        {
            groupBox1.Margin = new System.Windows.Forms.Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(4);
            groupBox1.Size = new System.Drawing.Size(725, 366);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Tag = "1249";
            groupBox1.Text = "Ordenação de Dados FlexíveisXX";
            btnPadraoOrdemCamposETQ.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.standard;
            btnPadraoOrdemCamposETQ.Location = new System.Drawing.Point(588, 231);
            btnPadraoOrdemCamposETQ.Margin = new System.Windows.Forms.Padding(4);
            btnPadraoOrdemCamposETQ.Name = "btnPadraoOrdemCamposETQ";
            btnPadraoOrdemCamposETQ.Size = new System.Drawing.Size(124, 48);
            btnPadraoOrdemCamposETQ.TabIndex = 39;
            btnPadraoOrdemCamposETQ.Tag = "1139";
            btnPadraoOrdemCamposETQ.Text = "PadrãoXX";
            btnPadraoOrdemCamposETQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPadraoOrdemCamposETQ.UseVisualStyleBackColor = true;
            btnPadraoOrdemCamposETQ.Click += new System.EventHandler(btnPadraoOrdemCamposETQ_Click);
            // 
            // btnMoverAbaixo
            // 
            btnMoverAbaixo.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.arrow_down_sharp_thick;
            btnMoverAbaixo.Location = new System.Drawing.Point(588, 165);
            btnMoverAbaixo.Margin = new System.Windows.Forms.Padding(4);
            btnMoverAbaixo.Name = "btnMoverAbaixo";
            btnMoverAbaixo.Size = new System.Drawing.Size(124, 48);
            btnMoverAbaixo.TabIndex = 38;
            btnMoverAbaixo.Tag = "19088";
            btnMoverAbaixo.Text = "Mover AbaixoX";
            btnMoverAbaixo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnMoverAbaixo.UseVisualStyleBackColor = true;
            btnMoverAbaixo.Click += new System.EventHandler(btnMoverAbaixo_Click);
            // 
            // btnMoverAcima
            // 
            btnMoverAcima.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.arrow_top_sharp_thick;
            btnMoverAcima.Location = new System.Drawing.Point(588, 100);
            btnMoverAcima.Margin = new System.Windows.Forms.Padding(4);
            btnMoverAcima.Name = "btnMoverAcima";
            btnMoverAcima.Size = new System.Drawing.Size(124, 48);
            btnMoverAcima.TabIndex = 37;
            btnMoverAcima.Tag = "19087";
            btnMoverAcima.Text = "Mover AcimaX";
            btnMoverAcima.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnMoverAcima.UseVisualStyleBackColor = true;
            btnMoverAcima.Click += new System.EventHandler(btnMoverAcimaVideo_Click);
            // 
            // lbOrdemCamposEtq
            // 
            lbOrdemCamposEtq.FormattingEnabled = true;
            lbOrdemCamposEtq.ItemHeight = 16;
            lbOrdemCamposEtq.Location = new System.Drawing.Point(8, 23);
            lbOrdemCamposEtq.Margin = new System.Windows.Forms.Padding(4);
            lbOrdemCamposEtq.Name = "lbOrdemCamposEtq";
            lbOrdemCamposEtq.Size = new System.Drawing.Size(572, 324);
            lbOrdemCamposEtq.TabIndex = 0;
            // 
            // btnPadrao
            // 
            btnPadrao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.standard;
            btnPadrao.Location = new System.Drawing.Point(9, 49);
            btnPadrao.Margin = new System.Windows.Forms.Padding(4);
            btnPadrao.Name = "btnPadrao";
            btnPadrao.Size = new System.Drawing.Size(100, 30);
            btnPadrao.TabIndex = 1;
            btnPadrao.Tag = "1139";
            btnPadrao.Text = "PadrãoXX";
            btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnPadrao.UseVisualStyleBackColor = true;
            btnPadrao.Click += new System.EventHandler(btnPadrao_Click);
            // 
            // FProvedorErros
            // 
            FProvedorErros.ContainerControl = this;
            // 
            // FConfiguracaoAplicacaoNegocio
            // 
            FConfiguracaoAplicacaoNegocio.CamposCadastro = "*";
            FConfiguracaoAplicacaoNegocio.CamposListaRegistro = "*";
            FConfiguracaoAplicacaoNegocio.Chave = "CFG_CODIGO";
            FConfiguracaoAplicacaoNegocio.Codigo = "";
            FConfiguracaoAplicacaoNegocio.Conexao = null;
            FConfiguracaoAplicacaoNegocio.ControleTransacionalViaSQLTransaction = true;
            FConfiguracaoAplicacaoNegocio.Filtro = null;
            FConfiguracaoAplicacaoNegocio.GroupBy = null;
            FConfiguracaoAplicacaoNegocio.IndiceAtual = "";
            FConfiguracaoAplicacaoNegocio.Join = null;
            FConfiguracaoAplicacaoNegocio.LogErro = null;
            FConfiguracaoAplicacaoNegocio.MensagemErroCadastro = null;
            FConfiguracaoAplicacaoNegocio.ModoWizard = false;
            FConfiguracaoAplicacaoNegocio.NomeCampoSequencial = null;
            FConfiguracaoAplicacaoNegocio.NovoRegistro = false;
            FConfiguracaoAplicacaoNegocio.Ordem = "CFG_CODIGO";
            FConfiguracaoAplicacaoNegocio.RealizaAuditoria = false;
            FConfiguracaoAplicacaoNegocio.SalvarEmLote = false;
            FConfiguracaoAplicacaoNegocio.StringConexao = null;
            FConfiguracaoAplicacaoNegocio.Tabela = "tbConfiguracao";
            FConfiguracaoAplicacaoNegocio.TabelaModoSupervisao = "";
            FConfiguracaoAplicacaoNegocio.TabelaRegistrosEmLote = null;
            FConfiguracaoAplicacaoNegocio.TrabalharDesconectado = true;
            FConfiguracaoAplicacaoNegocio.Transaction = null;
            FConfiguracaoAplicacaoNegocio.UltimaExcecao = null;
            FConfiguracaoAplicacaoNegocio.UtilizaSP = false;
            FConfiguracaoAplicacaoNegocio.ValorCampoSequencial = 0L;
            FConfiguracaoAplicacaoNegocio.onAposAlterar += FConfiguracaoAplicacaoNegocio_onAposAlterar;
            FConfiguracaoAplicacaoNegocio.OnCadastroVazio += configuracaoAplicacaoNegocio_OnCadastroVazio;
            FConfiguracaoAplicacaoNegocio.OnDadoAtualizado += configuracaoAplicacaoNegocio_OnDadoAtualizado;
            FConfiguracaoAplicacaoNegocio.OnErroCadastro += configuracaoAplicacaoNegocio_OnErroCadastro;
            FConfiguracaoAplicacaoNegocio.OnErroConexao += configuracaoAplicacaoNegocio_OnErroConexao;
            // 
            // frCadConfigurarAplicacao
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(892, 790);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "frCadConfigurarAplicacao";
            Tag = "1000";
            Text = "Configurar AplicaçãoXX";
            OnSalvar += frCadConfigurarAplicacao_OnSalvar;
            OnFechar += frCadConfigurarAplicacao_OnFechar;
            FormClosed += frCadConfigurarAplicacao_FormClosed;
            Load += frCadConfigurarAplicacao_Load;
            pPrincipal.ResumeLayout(false);
            pBotoes.ResumeLayout(false);
            pTraducao.ResumeLayout(false);
            pSair.ResumeLayout(false);
            tcCtrlConfigAplicacao.ResumeLayout(false);
            pArquivosTexto.ResumeLayout(false);
            gbManutencaoArquivoTexto.ResumeLayout(false);
            pnlHeaderMA1.ResumeLayout(false);
            pnlHeaderMA1.PerformLayout();
            flpMArquivos.ResumeLayout(false);
            pMADepto.ResumeLayout(false);
            pMADepto.PerformLayout();
            pMABalanca.ResumeLayout(false);
            pMABalanca.PerformLayout();
            pMAItem.ResumeLayout(false);
            pMAItem.PerformLayout();
            pMAInfExtra.ResumeLayout(false);
            pMAInfExtra.PerformLayout();
            pMAInfNutri.ResumeLayout(false);
            pMAInfNutri.PerformLayout();
            pMAFornecedor.ResumeLayout(false);
            pMAFornecedor.PerformLayout();
            pMATara.ResumeLayout(false);
            pMATara.PerformLayout();
            pMAGlaciamento.ResumeLayout(false);
            pMAGlaciamento.PerformLayout();
            pMAFracionador.ResumeLayout(false);
            pMAFracionador.PerformLayout();
            pMAConservacao.ResumeLayout(false);
            pMAConservacao.PerformLayout();
            pMACE1.ResumeLayout(false);
            pMACE1.PerformLayout();
            pMACE2.ResumeLayout(false);
            pMACE2.PerformLayout();
            pMATeclado.ResumeLayout(false);
            pMATeclado.PerformLayout();
            pMAMensagem.ResumeLayout(false);
            pMAMensagem.PerformLayout();
            pMATextoGenerico.ResumeLayout(false);
            pMATextoGenerico.PerformLayout();
            pMAOperadores.ResumeLayout(false);
            pMAOperadores.PerformLayout();
            pMACE3.ResumeLayout(false);
            pMACE3.PerformLayout();
            pMACE4.ResumeLayout(false);
            pMACE4.PerformLayout();
            pMAMidia.ResumeLayout(false);
            pMAMidia.PerformLayout();
            pnlHeaderMA2.ResumeLayout(false);
            pnlHeaderMA2.PerformLayout();
            gbPastasImportacao.ResumeLayout(false);
            gbPastasImportacao.PerformLayout();
            gbPadroesArquivo.ResumeLayout(false);
            gbPadroesArquivo.PerformLayout();
            gbCentralizaTexto.ResumeLayout(false);
            pCentraliza.ResumeLayout(false);
            pCentraliza.PerformLayout();
            pCargaAutomatica.ResumeLayout(false);
            pEscolhaManual.ResumeLayout(false);
            pCAMMidias.ResumeLayout(false);
            pCAMMidias.PerformLayout();
            pCAMImagem.ResumeLayout(false);
            pCAMImagem.PerformLayout();
            pCAMLimparImagem.ResumeLayout(false);
            pCAMLimparImagem.PerformLayout();
            pCAMCampoExtra4.ResumeLayout(false);
            pCAMCampoExtra4.PerformLayout();
            pCAMCampoExtra3.ResumeLayout(false);
            pCAMCampoExtra3.PerformLayout();
            pCAMCampoExtra2.ResumeLayout(false);
            pCAMCampoExtra2.PerformLayout();
            pCAMCampoExtra1.ResumeLayout(false);
            pCAMCampoExtra1.PerformLayout();
            pCAMConservacao.ResumeLayout(false);
            pCAMConservacao.PerformLayout();
            pCAMInfoNutricional.ResumeLayout(false);
            pCAMInfoNutricional.PerformLayout();
            pCAMInfoExtra.ResumeLayout(false);
            pCAMInfoExtra.PerformLayout();
            pCAMTeclado.ResumeLayout(false);
            pCAMTeclado.PerformLayout();
            pCAMMensagem.ResumeLayout(false);
            pCAMMensagem.PerformLayout();
            pCAMTextoGenerico.ResumeLayout(false);
            pCAMTextoGenerico.PerformLayout();
            pCAMFracionador.ResumeLayout(false);
            pCAMFracionador.PerformLayout();
            pCAMTara.ResumeLayout(false);
            pCAMTara.PerformLayout();
            pCAMFornecedor.ResumeLayout(false);
            pCAMFornecedor.PerformLayout();
            pCAMItem.ResumeLayout(false);
            pCAMItem.PerformLayout();
            pCAMConfiguracao.ResumeLayout(false);
            pCAMConfiguracao.PerformLayout();
            pCAManual.ResumeLayout(false);
            pCAManual.PerformLayout();
            gbTipoTransCargaAutomatica.ResumeLayout(false);
            gbTipoTransCargaAutomatica.PerformLayout();
            pLoja.ResumeLayout(false);
            grpPastaLogAlnolor.ResumeLayout(false);
            grpPastaLogAlnolor.PerformLayout();
            gbComposicaoCode128.ResumeLayout(false);
            gbComposicaoCode128.PerformLayout();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridEAN).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            gbLojaGeral.ResumeLayout(false);
            gbLojaGeral.PerformLayout();
            gbInformacaoCliente.ResumeLayout(false);
            gbInformacaoCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbLogotipo).EndInit();
            gbConfiguracaoEAN13.ResumeLayout(false);
            gbConfiguracaoEAN13.PerformLayout();
            pCargaRemota.ResumeLayout(false);
            pCargaRemota.PerformLayout();
            gbOpcoesComunicacao.ResumeLayout(false);
            gbOpcoesComunicacao.PerformLayout();
            gbOpcoesCargaRemota.ResumeLayout(false);
            gbOpcoesCargaRemota.PerformLayout();
            gbAgendamentoCR.ResumeLayout(false);
            gbAgendamentoCR.PerformLayout();
            pOpcoesCadastro.ResumeLayout(false);
            pOpcoesCadastro.PerformLayout();
            gbCamposIgnorarImp.ResumeLayout(false);
            gbAtualizacaoInformacaoCadastrtal.ResumeLayout(false);
            panel24.ResumeLayout(false);
            panel24.PerformLayout();
            panel23.ResumeLayout(false);
            panel23.PerformLayout();
            flpAtualizacaoInformacaoCadastral.ResumeLayout(false);
            pICItem.ResumeLayout(false);
            pICItem.PerformLayout();
            pICDescricao.ResumeLayout(false);
            pICDescricao.PerformLayout();
            pICPReco.ResumeLayout(false);
            pICPReco.PerformLayout();
            pICPrecoPromo.ResumeLayout(false);
            pICPrecoPromo.PerformLayout();
            pICDiasValidade.ResumeLayout(false);
            pICDiasValidade.PerformLayout();
            pICTipoVenda.ResumeLayout(false);
            pICTipoVenda.PerformLayout();
            pICImpDadas.ResumeLayout(false);
            pICImpDadas.PerformLayout();
            pICFornecedor.ResumeLayout(false);
            pICFornecedor.PerformLayout();
            pICImagem.ResumeLayout(false);
            pICImagem.PerformLayout();
            pICSom.ResumeLayout(false);
            pICSom.PerformLayout();
            pICFracionador.ResumeLayout(false);
            pICFracionador.PerformLayout();
            pICCE1.ResumeLayout(false);
            pICCE1.PerformLayout();
            pICConservacao.ResumeLayout(false);
            pICConservacao.PerformLayout();
            pICCE2.ResumeLayout(false);
            pICCE2.PerformLayout();
            pICTara.ResumeLayout(false);
            pICTara.PerformLayout();
            pICCE3.ResumeLayout(false);
            pICCE3.PerformLayout();
            pICDepto.ResumeLayout(false);
            pICDepto.PerformLayout();
            pICCE4.ResumeLayout(false);
            pICCE4.PerformLayout();
            pICInfoNutricional.ResumeLayout(false);
            pICInfoNutricional.PerformLayout();
            pICGlaciamento.ResumeLayout(false);
            pICGlaciamento.PerformLayout();
            pICOperador.ResumeLayout(false);
            pICOperador.PerformLayout();
            pICLote.ResumeLayout(false);
            pICLote.PerformLayout();
            pICCMidias.ResumeLayout(false);
            pICCMidias.PerformLayout();
            pICInfExtra.ResumeLayout(false);
            pICInfExtra.PerformLayout();
            pPlanoFundo.ResumeLayout(false);
            pPlanoFundo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbPlanoFundo).EndInit();
            gbApresentacaoPlanoFundo.ResumeLayout(false);
            gbApresentacaoPlanoFundo.PerformLayout();
            pControleOperadores.ResumeLayout(false);
            pControleOperadores.PerformLayout();
            grpOperadores.ResumeLayout(false);
            grpOperadores.PerformLayout();
            pControleValidade.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)FProvedorErros).EndInit();
            ResumeLayout(false);
        }
    }
}
