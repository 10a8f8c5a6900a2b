using System;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using Comuns = Alnolor.MGV7.Comuns;

    public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
    {
        private Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum RetornaOpcaoSelecionada(System.Windows.Forms.RadioButton rbNaoEnviar, System.Windows.Forms.RadioButton rbCompleta)
        {
            return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, null);
        }

        private Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum RetornaOpcaoSelecionada(System.Windows.Forms.RadioButton rbNaoEnviar, System.Windows.Forms.RadioButton rbCompleta, System.Windows.Forms.RadioButton rbAlterados)
        {
            if (rbNaoEnviar.Checked)
                return Comuns.Enums.OpcoesComunicacaoEnum.NaoEnviar;
            else
            {
                if (rbCompleta.Checked)
                    return Comuns.Enums.OpcoesComunicacaoEnum.Completo;
                else
                    return Comuns.Enums.OpcoesComunicacaoEnum.Alterados;
            }
        }

        private Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum RetornaOpcaoSelecionada(Comuns.Enums.CadastrosSistemaEnum TipoDado, System.Windows.Forms.RadioButton rbNaoEnviar, System.Windows.Forms.RadioButton rbCompleta)
        {
            return RetornaOpcaoSelecionada(TipoDado, rbNaoEnviar, rbCompleta, null);
        }

        private Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum RetornaOpcaoSelecionada(Comuns.Enums.CadastrosSistemaEnum TipoDado, System.Windows.Forms.RadioButton rbNaoEnviar, System.Windows.Forms.RadioButton rbCompleta, System.Windows.Forms.RadioButton rbAlterados)
        {
            if (!Negocio.Persistencia.FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(TipoDado))
                return Comuns.Enums.OpcoesComunicacaoEnum.NaoEnviar;
            else
                return RetornaOpcaoSelecionada(rbNaoEnviar, rbCompleta, rbAlterados);
        }
        
        private global::System.Collections.Generic.List<int> CodigosBalancasSelecionadas()
        {
            global::System.Collections.Generic.List<int> lstBalancas = new System.Collections.Generic.List<int>();
            
            if (rbListaDepartamentos.Checked)
            {
                global::System.Collections.Generic.List<int> lstCodigosDepartamentos = new System.Collections.Generic.List<int>();
                foreach (Int32
                    vCodigoDepartamento in FListaItensSelecionados.Keys)
                    lstCodigosDepartamentos.Add(vCodigoDepartamento);

                Negocio.Persistencia.BalancaNegocio balancaNegocio = new Negocio.Persistencia.BalancaNegocio(Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt);
                lstBalancas = balancaNegocio.ConsultaCodigosPorDepartamentos(lstCodigosDepartamentos);
            }
            else
            {
                foreach (Int32
                    vCodigoBalanca in FListaItensSelecionados.Keys)
                {
                    lstBalancas.Add(vCodigoBalanca);
                }
            }
            return lstBalancas;
        }

        private void btnVerificaDadosAssociados_Click(object sender, EventArgs e)
        {
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor traducaoAlnolor = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            Alnolor.MGV7.Comuns.TOs.ResultadoVerificacaoTO ResultadoVerificacao = new Comuns.TOs.ResultadoVerificacaoTO();
            try
            {
                Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoComunicacaoNegocio objConfiguracaoComunicacaoNegocio =
                    new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoComunicacaoNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt);

                ResultadoVerificacao = objConfiguracaoComunicacaoNegocio.VerificaDadosAssociados();

                if (ResultadoVerificacao.EntidadesNenhumaBalancaAssociada.Count > 0 || ResultadoVerificacao.EntidadesAAssociar.Count > 0)
                {
                    this.FFoiGeradoLog = true;
                    String vMensagem = traducaoAlnolor.TraduzTag(Convert.ToInt32("23003"));
                    vMensagem = vMensagem + " " + ResultadoVerificacao.CaminhoArquivoLog + "?";
                    if (DialogResult.Yes == Controles.CustomMessageBox.Alerta(this, vMensagem, MessageBoxButtons.YesNo))
                    {
                        using (frDadosAssociadosBalanca vFrDadosAssociadosBalanca = new frDadosAssociadosBalanca(ResultadoVerificacao.EntidadesNenhumaBalancaAssociada, ResultadoVerificacao.EntidadesAAssociar))
                            vFrDadosAssociadosBalanca.ShowDialog();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    String vMensagem = traducaoAlnolor.TraduzTag(Convert.ToInt32("23001"));
                    Controles.CustomMessageBox.Alerta(this, vMensagem, MessageBoxButtons.OK);
                }
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.NenhumaBalancaCadastradaException)
            {
                String vMensagem = traducaoAlnolor.TraduzTag(Convert.ToInt32("23002"));
                Controles.CustomMessageBox.Alerta(this, vMensagem, MessageBoxButtons.OK);
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
            {
                this.ErroConexao();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                this.ErroConexao();
            }
            catch (InvalidOperationException)
            {
                this.ErroConexao();
            }
            catch (System.IO.IOException ex)
            {
                this.MostraMensagem(ex.Message);
            }
            catch (Exception ex)
            {
                this.MostraMensagem(ex.Message);
            }
        }

        private void btnConfiguraEmailAlerta_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadConfigurarEmailAlerta frConfigEmailAlerta = new frCadConfigurarEmailAlerta())
                    frConfigEmailAlerta.ShowDialog();
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
            {
                this.ErroConexao();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                this.ErroConexao();
            }
        }

        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void btnConsultaEstadoBalanca_Click(object sender, EventArgs e)
        {
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor objTraducaoAlnolor = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            try
            {
                int vCodigoLancamento;
                using (Alnolor.MGV7.Negocio.Persistencia.ConsultaEstadoBalancaNegocio objConsultaEstado = new Alnolor.MGV7.Negocio.Persistencia.ConsultaEstadoBalancaNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
                {
                    objConsultaEstado.ConsultaEstadoBalanca(out vCodigoLancamento, this.ckSimultaneidade.Checked, null);
                    using (var frMostrarTransacao = new frConsultarEstadosBalancas(vCodigoLancamento, true))
                    {
                        DialogResult vResultado = frMostrarTransacao.ShowDialog();
                        if (frMostrarTransacao.FErro != null)
                            throw frMostrarTransacao.FErro; // gera a exception na Form this;
                        if (vResultado == DialogResult.Abort)
                            MessageBox.Show(objTraducaoAlnolor.TraduzTag("42516"));
                        else
                        {
                            using (frEstadosBalancas objFrEstadosBalancas = new frEstadosBalancas(vCodigoLancamento))
                            {
                                objFrEstadosBalancas.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
            {
                this.ErroConexao();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                this.ErroConexao();
            }
        }

        private void btnAgendamentoCargas_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadAgendamentoCargas vFrCadAgendamentoCargas = new frCadAgendamentoCargas())
                {
                    if (!vFrCadAgendamentoCargas.IsDisposed)
                        vFrCadAgendamentoCargas.ShowDialog();
                }

            }
            catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
            {
                this.ErroConexao();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                this.ErroConexao();
            }
        }

        private void btnConsultaHistoricoBalanca_Click(object sender, EventArgs e)
        {
            try
            {
                using (frConsultarHistoricoBalancas vFrmHistoricoBalancas = new frConsultarHistoricoBalancas())
                    vFrmHistoricoBalancas.ShowDialog();
            }
            catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
            {
                this.ErroConexao();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                this.ErroConexao();
            }
        }

        private void btnAcompanhar_Click(object sender, EventArgs e)
        {

            using (frConsultarEstadoTransmissao vFrmEstadoTransmissao = new frConsultarEstadoTransmissao(true, FListaLojaBalancas != null))
            {
                vFrmEstadoTransmissao.ShowDialog();
            }
        }

        private void frSolicitarCargaBalancas_Load(object sender, EventArgs e)
        {
            Negocio.Persistencia.FuncionalidadesSistemaNegocio.CarregaListas();
            pCampoExtra1.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.CampoExtra1);
            pCampoExtra2.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.CampoExtra2);
            pCampoExtra3.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.CampoExtra3);
            pCampoExtra4.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.CampoExtra4);            
            pFornecedor.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Fornecedor);
            pFracionador.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Fracionador);
            pConservacao.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Conservacao);
            pImagem.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Imagem);
            pLimparImagem.Visible = pImagem.Visible;
            pTextoGenerico.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.TextoGenerico);
            pTara.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Tara);
            pSom.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Som);
            pInformacaoExtra.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.InformacaoExtra);
            pInformacaoNutricional.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.InformacaoNutricional);
            pTeclado.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Teclado);
            pMensagem.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.MensagemPublicitaria);
            pMidia.Visible = Negocio.Persistencia.FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(Comuns.Enums.CadastrosSistemaEnum.Midias);

            if (this.FListaLojaBalancas == null)
            {
                using (Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio cfgPainelControleNegocio = new Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio(Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
                {
                    string vLblComputadorResponsavel = "Computador responsável pela comunicação: {0}";

                    Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio confsist = null;
                    Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out confsist);

                    string ipServidorBalancas;

                    if (confsist != null && confsist.UtilizaCfgServidoresCentralizada)
                        ipServidorBalancas = confsist.IPControle.ToUpper();
                    else
                        ipServidorBalancas = cfgPainelControleNegocio.CarregaConfiguracaoAtual().EndIpControle;

                    if (confsist != null)
                        ((Alnolor.Componentes.AcessoBanco)confsist).Dispose();
                    lblCompRespCarga.Text = String.Format(
                        Comuns.Utils.TraducaoAlnolor.TraduzTagCache(22058, vLblComputadorResponsavel),
                        ipServidorBalancas);
                    lblCompRespCarga.Visible = true;
                }
            }
        }

        private void SelecionaTodosNAO()
        {
            this.rbOTConfiguracaoNaoEnviar.Checked = true;
            this.rbOTItemNaoEnviar.Checked = true;
            this.rbOTTextoGenericoNaoEnviar.Checked = true;
            this.rbOTMensagemNaoEnviar.Checked = true;
            this.rbOTTecladoNaoEnviar.Checked = true;
            this.rbOTInfoExtraNaoEnviar.Checked = true;
            this.rbOTInfoNutricionalNaoEnviar.Checked = true;
            this.rbOTFornecedorNaoEnviar.Checked = true;
            this.rbOTTaraNaoEnviar.Checked = true;
            this.rbOTFracionadorNaoEnviar.Checked = true;
            this.rbOTConservacaoNaoEnviar.Checked = true;
            this.rbOTCampoExtra1NaoEnviar.Checked = true;
            this.rbOTCampoExtra2NaoEnviar.Checked = true;
            this.rbOTCampoExtra3NaoEnviar.Checked = true;
            this.rbOTCampoExtra4NaoEnviar.Checked = true;
            this.rbOTImagemNaoEnviar.Checked = true;
            this.rbOTLimparImagemNaoEnviar.Checked = true;
            this.rbOTSomNaoEnviar.Checked = true;
            this.rbOTMidiaNaoEnviar.Checked = true;
        }

        private void SelecionaTodosCompleto()
        {
            this.rbOTConfiguracaoCompleta.Checked = true;
            this.rbOTItemCompleta.Checked = true;
            this.rbOTTextoGenericoCompleta.Checked = true;
            this.rbOTMensagemCompleta.Checked = true;
            this.rbOTTecladoCompleta.Checked = true;
            this.rbOTInfoExtraCompleta.Checked = true;
            this.rbOTInfoNutricionalCompleta.Checked = true;
            this.rbOTFornecedorCompleta.Checked = true;
            this.rbOTTaraCompleta.Checked = true;
            this.rbOTFracionadorCompleta.Checked = true;
            this.rbOTConservacaoCompleta.Checked = true;
            this.rbOTCampoExtra1Completa.Checked = true;
            this.rbOTCampoExtra2Completa.Checked = true;
            this.rbOTCampoExtra3Completa.Checked = true;
            this.rbOTCampoExtra4Completa.Checked = true;
            this.rbOTImagemCompleta.Checked = true;
            this.rbOTLimparImagemCompleta.Checked = true;
            this.rbOTSomCompleta.Checked = true;
            this.rbOTMidiaCompleta.Checked = true;
        }

        private void SelecionaTodosAlterados()
        {
            SelecionaTodosNAO();
            this.rbOTItemAlterados.Checked = true;
            this.rbOTInfoExtraAlterados.Checked = true;
            this.rbOTInfoNutricionalAlterados.Checked = true;
            this.rbOTFornecedorAlterados.Checked = true;
            this.rbOTFracionadorAlterados.Checked = true;
            this.rbOTConservacaoAlterados.Checked = true;
            this.rbOTCampoExtra1Alterados.Checked = true;
            this.rbOTCampoExtra2Alterados.Checked = true;
            this.rbOTCampoExtra3Alterados.Checked = true;
            this.rbOTCampoExtra4Alterados.Checked = true;
            this.rbOTSomAlterado.Checked = true;
            if (rbOMidiaAlterados.Visible)
                rbOMidiaAlterados.Checked = true;
        }

        private void cbSelecionaTodosNao_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosNao.Checked)
            {
                SelecionaTodosNAO();
                this.cbSelecionaTodosNao.Checked = false;
            }
        }

        private void cbSelecionaTodosCompleto_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosCompleto.Checked)
            {
                SelecionaTodosCompleto();
                this.cbSelecionaTodosCompleto.Checked = false;
            }
        }

        private void cbSelecionaTodosAlterados_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelecionaTodosAlterados.Checked)
            {
                SelecionaTodosAlterados();
                this.cbSelecionaTodosAlterados.Checked = false;
            }
        }

        private void rbListaDepartamentos_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                int? idUltimaConfiguracao = CarregaIdUltimaConfComunicacao(Comuns.Enums.TipoEnvioEnum.ListaDepartamentos);
                if (idUltimaConfiguracao != null)
                {
                    CarregaListaDepartamentos((int)idUltimaConfiguracao);
                }
                else
                {
                    FListaItensSelecionados.Clear();
                    this.lbxItensSelecionados.Items.Clear();
                }
                HabilitaOpcoesTransmissao();
                lbItensSelecionados.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22009");
                btnSelecionar.Enabled = true;
                btnSelecionar.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22045");
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                this.FProvedorErros.Clear();
            }
        }

        private void rbListaBalancas_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                int? idUltimaConfiguracao = CarregaIdUltimaConfComunicacao(Comuns.Enums.TipoEnvioEnum.ListaBalancas);
                if (idUltimaConfiguracao != null)
                {
                    CarregaListaBalancas((int)idUltimaConfiguracao);
                }
                else
                {
                    FListaItensSelecionados.Clear();
                    this.lbxItensSelecionados.Items.Clear();
                }
                HabilitaOpcoesTransmissao();
                lbItensSelecionados.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22008");
                btnSelecionar.Enabled = true;
                this.btnSelecionar.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22007");
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                this.FProvedorErros.Clear();
            }
        }

        private void rbTodasBalancas_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                HabilitaOpcoesTransmissao();
                lbItensSelecionados.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22008");
                FListaItensSelecionados.Clear();
                this.lbxItensSelecionados.Items.Clear();
                btnSelecionar.Enabled = false;
                this.btnSelecionar.Text = Comuns.Utils.TraducaoAlnolor.TraduzTagCache("22007");
                CarregaTodasBalancas();
            }

            if (lbxItensSelecionados.Items.Count != 0)
            {
                this.FProvedorErros.Clear();
            }
        }

        private void btnDefinirComoPadrão_Click(object sender, EventArgs e)
        {
            DialogResult vResult = MessageBox.Show(Comuns.Utils.TraducaoAlnolor.TraduzTagCache(116770, ""), Comuns.Utils.TraducaoAlnolor.TraduzTagCache("55"), MessageBoxButtons.YesNo);
            if (vResult == DialogResult.Yes)
            {
                System.Collections.Generic.Dictionary<Comuns.Enums.TipoDadoEnum, Comuns.Enums.OpcoesComunicacaoEnum> dicOpcoesComunicacao = OpcoesComunicacoesSelecionados();

                if (FListaLojaBalancas != null)
                {
                    foreach (System.Collections.Generic.KeyValuePair<String, Comuns.TOs.LojaBalancasTO> varLojaBalanca in FListaLojaBalancas)
                    {
                        using (Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio objConfSistNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio(Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            objConfSistNegocio.SalvaOpcoesComunicacao(dicOpcoesComunicacao);
                        }
                    }
                    MessageBox.Show(Comuns.Utils.TraducaoAlnolor.TraduzTagCache(114407, ""), Comuns.Utils.TraducaoAlnolor.TraduzTagCache("55"));
                }
                else
                {
                    using (Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio cfgPainelControleNegocio = new Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio(Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        cfgPainelControleNegocio.SalvaOpcoesComunicacao(dicOpcoesComunicacao);
                        MessageBox.Show(Comuns.Utils.TraducaoAlnolor.TraduzTagCache(114407, ""), Comuns.Utils.TraducaoAlnolor.TraduzTagCache("55"));
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
