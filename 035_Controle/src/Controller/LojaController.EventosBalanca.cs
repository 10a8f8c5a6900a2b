

/*
 * Holds the store controller's handlers for scale events and for the network data objects of the
 * scales, plus helpers for training-model versions, version monitoring and FTP export files.
 * Handlers usually open a Negocio object for the store code, use it, and dispose it within the
 * same call. Results go back into the event args (Arg4, Arg5), into the sender, or into the
 * scale's DadosFast object. Most handlers log exceptions and do not rethrow them. The export
 * handlers turn on the progress-bar bypass while exporting and turn it off again in a finally
 * block.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.ServiceProcess;
using System.Text;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using static Alnolor.MGV7.Comunicacao.Balancas.BalancaPrixRedeFast;


using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using ParametrosEspeciaisIATO = cloud.zalvivik.MGV.Shared.TO.ParametrosEspeciaisIATO;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        /// <summary>
        /// Decides whether a scale should receive a training model. The only output is the model
        /// folder written to DadosFast.PastaComDadosDoMoleloDeTreinamento, plus a log line. The
        /// scale is used as a BalancaPrixRedeFast.
        /// </summary>
        private void LojaController_OnSolicitaModeloTreinamento(object sender, PedidoMessage e)
        {
            BalancaPrix balanca = e.ObjBalanca;
            string caminhoModeloTreinamento = String.Empty;
            string local = String.Empty;

            #region [PREPARA A BALANCA PARA RECEBER O MODELO PERSONALIZADO]

            using (BalancaNegocio negocio = new BalancaNegocio(CodigoLojaInt))
            {
                // If the scale has no stored record, caminhoModeloTreinamento stays empty, so the
                // non-custom branch below is taken.
                BalancaTO to = negocio.SelecionaPorCodigo(balanca.Codigo, true);
                if (to != null)
                {
                    caminhoModeloTreinamento = to.LocalModeloPersonalizado;
                    local = to.PastaComVersaoModeloTreinamento;
                }
            }
            #endregion

            // The attribute on the scale type lists the model products for that type. A null
            // result means the type uses no training model, and the handler then does nothing.
            EnumProdutoTALNEVAN[] tiposModelo = ModeloTreinamentoAttribute.RecuperaAttribute((TipoBalancaEnum)balanca.CodigoTipoBalanca);
            if (tiposModelo != null)
            {
                EnumProdutoTALNEVAN tipoModeloParaEnviar = SelecionaTipoModeloParaEnviar(balanca, tiposModelo);

                string versaoModeloParaAtualizar;

                bool usaVersaoDoAppEnviar;

                string pastaModeloTreinamentoComAAprendizagem;

                // With no custom model, the folder comes from the highest-version subfolder under
                // the software version path, inside a folder named by the numeric product code.
                // That folder's name is used as the version.
                if (string.IsNullOrEmpty(caminhoModeloTreinamento))
                {
                    // Here the model is sent whatever its version when the scale reports no
                    // trained version, or a version starting with 'P' in any case. The custom
                    // branch below reverses the 'P' test. For example, "p1.2" forces sending here
                    // but not there.
                    usaVersaoDoAppEnviar = string.IsNullOrEmpty(balanca.InformacoesBalanca.InformacoesDMP.VersaoModeloTreinado) || balanca.InformacoesBalanca.InformacoesDMP.VersaoModeloTreinado.ToUpper().FirstOrDefault() == 'P';
                    string path = HelperLMP.EncontraPastaMaiorVersao(System.IO.Path.Combine(Funcoes.GetVersaoSoftwarePath(), ((int)tipoModeloParaEnviar).ToString()));
                    versaoModeloParaAtualizar = HelperLMP.ObtemNomePasta(path);
                    pastaModeloTreinamentoComAAprendizagem = path;
                }
                else
                {
                    usaVersaoDoAppEnviar = string.IsNullOrEmpty(balanca.InformacoesBalanca.InformacoesDMP.VersaoModeloTreinado) || !balanca.InformacoesBalanca.InformacoesDMP.VersaoModeloTreinado.ToUpper().FirstOrDefault().Equals('P');
                    // The custom path points to a file. Its directory is the model folder, and the
                    // directory's name is taken as the version.
                    pastaModeloTreinamentoComAAprendizagem = Path.GetDirectoryName(caminhoModeloTreinamento);
                    versaoModeloParaAtualizar = HelperLMP.ObtemNomePasta(pastaModeloTreinamentoComAAprendizagem);
                }

                // When not forced, the model is sent only if ComparaVersoesApp puts the candidate
                // version above the scale's version. NullAsString stands in for a missing scale
                // version.
                if (usaVersaoDoAppEnviar || Metodos.ComparaVersoesApp(versaoModeloParaAtualizar, Metodos.NullAsString(balanca.InformacoesBalanca.InformacoesDMP.VersaoModeloTreinado)) > 0)
                {
                    (balanca as BalancaPrixRedeFast).DadosFast.PastaComDadosDoMoleloDeTreinamento = pastaModeloTreinamentoComAAprendizagem;
                    // Used only in the log message, to show whether the custom model was chosen.
                    bool personalizado = !string.IsNullOrEmpty(caminhoModeloTreinamento);
                    LoggerApp.GeraLog($"Detectada nova versão do modelo de treinamento. Loja: {CodigoLoja}  Balanca: {balanca.Codigo} - " +
                    $"Modelo: {(balanca as BalancaPrixRedeFast).DadosFast.PastaComDadosDoMoleloDeTreinamento}  - Personalizado: {personalizado}",
                    CategoriaLogAplicacao.INFORMACAO, true, true);
                }
            }
        }

        /// <summary>
        /// A null or empty list gives MODELO_SACHE. Otherwise the first entry is used, or the
        /// second when the scale supports the new item model and the list has at least two entries.
        /// For example, [A, B] with a compatible scale gives B, and [A] with a compatible scale
        /// gives A.
        /// </summary>
        private static EnumProdutoTALNEVAN SelecionaTipoModeloParaEnviar(BalancaPrix balanca, EnumProdutoTALNEVAN[] tiposModelo)
        {
            EnumProdutoTALNEVAN tipoModeloParaEnviar;
            if (tiposModelo == null || tiposModelo.Length == 0)
            {
                tipoModeloParaEnviar = EnumProdutoTALNEVAN.MODELO_SACHE;
            }
            else
            {
                tipoModeloParaEnviar = tiposModelo[0];
                if (BalancaCompativelComNovoTipoModeloItens(balanca) && tiposModelo.Length > 1)
                {
                    tipoModeloParaEnviar = tiposModelo[1];
                }
            }

            return tipoModeloParaEnviar;
        }

        /// <summary>
        /// True only when DadosFast enables the new item model and the scale's firmware version
        /// does not compare below the threshold version in DadosFast. A comparison result of zero
        /// therefore counts as compatible.
        /// </summary>
        private static bool BalancaCompativelComNovoTipoModeloItens(BalancaPrix balanca)
        {
            return (balanca as BalancaPrixRedeFast).DadosFast.TrabalhaComNovaVersaoModeloTreinamentoItens &&
                !(Metodos.ComparaVersoesApp(balanca.InformacoesBalanca.InformacoesDMP.VersaoBalanca, (balanca as BalancaPrixRedeFast).DadosFast.VersaoTrabalhaComNovaVersaoModeloTreinamentoItens) < 0);
        }

        /// <summary>
        /// Only logs the request. Arg1 is the scale code and Arg2 is the JSON message.
        /// </summary>
        private void Balanca_onNecessarioAtualizarFirmwware(object sender, EventoPadrao e)
        {
            string codigoBalanca = e.Arg1;
            string jsonMessageTO = e.Arg2;
            LoggerApp.GeraLog($"Loja: {CodigoLoja} - Balança: {codigoBalanca} - Necessário atualizar firmware. Log: {jsonMessageTO}", CategoriaLogAplicacao.INFORMACAO, true, true);
        }



        /// <summary>
        /// Fills an additional-configuration object from the two JSON text fields of the parameter.
        /// The parsed objects are also written back onto parametro itself.
        /// </summary>
        private CfgAdicionalBalancaTO MontaCfgAdicional(ParametroBalancaTO parametro)
        {
            // Each filled JSON field is parsed when either one is filled. A parse error of either
            // discards both and yields an empty configuration.
            if (!String.IsNullOrEmpty(parametro.ParametrosEspeciaisIAData) || !String.IsNullOrEmpty(parametro.ParametrosFitaLedData))
            {
                try
                {
                    // An empty text field keeps the object already on parametro instead of
                    // clearing it.
                    parametro.ParametrosEspeciaisIA = String.IsNullOrEmpty(parametro.ParametrosEspeciaisIAData) ? parametro.ParametrosEspeciaisIA : JsonConvert.DeserializeObject<ParametrosEspeciaisIATO>(parametro.ParametrosEspeciaisIAData);
                    parametro.ParametrosFitaLed = String.IsNullOrEmpty(parametro.ParametrosFitaLedData) ? parametro.ParametrosFitaLed : JsonConvert.DeserializeObject<ParametrosFitaLedTO>(parametro.ParametrosFitaLedData);
                    return new CfgAdicionalBalancaTO() { ParametrosEspeciaisIA = parametro.ParametrosEspeciaisIA, ParametrosFitaLed = parametro.ParametrosFitaLed };
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
                    return new CfgAdicionalBalancaTO();
                }
            }
            return new CfgAdicionalBalancaTO();
        }

        /// <summary>
        /// Builds the list of distinct model products used by the given scales, each flagged to
        /// create a version TXT file. The attribute result is not null-checked, so every scale's
        /// type must have it. DetectaBalancasQueUsamModeloTreinamento yields such a list.
        /// </summary>
        private List<InfoDownloadFirmwareTO> ObtemModelosTreinamentoParaAtualizar(List<BalancaTO> balancasParaPesquisaModelo)
        {
            // carrega dados para verificação
            List<InfoDownloadFirmwareTO> toArray = new List<InfoDownloadFirmwareTO>();
            foreach (BalancaTO balanca in balancasParaPesquisaModelo)
            {
                EnumProdutoTALNEVAN[] tiposModelo = ModeloTreinamentoAttribute.RecuperaAttribute((TipoBalancaEnum)balanca.CodTipoBalanca);
                for (int x = 0; x < tiposModelo.Length; x++)
                {
                    EnumProdutoTALNEVAN modelo = tiposModelo[x];
                    // Skips products already added. For example, two scales whose types both map
                    // to [MODELO_SACHE, X] give exactly two entries.
                    if (toArray.Find(m => m.Produto == modelo) == null)
                    {
                        toArray.Add(new InfoDownloadFirmwareTO() { Produto = modelo, CriaArquivoVersaoTXT = true });
                    }
                }
            }

            return toArray;
        }

        /// <summary>
        /// Turns the model list into monitoring requests. MODELO_SACHE is always requested for
        /// removal and every other model for addition. For example, [MODELO_SACHE, X] gives Remover
        /// MODELO_SACHE and Adicionar X.
        /// </summary>
        private void RegistraMonitoramentoDeModelosTreinamento(List<InfoDownloadFirmwareTO> modelosParaVerificarNovaVersao)
        {
            List<MonitoramentoVersaoSoftwareTO> listaMonitoraModelos = new List<MonitoramentoVersaoSoftwareTO>();
            bool possuiModeloSache = false;
            foreach (InfoDownloadFirmwareTO aVerificarVersaoNova in modelosParaVerificarNovaVersao)
            {
                if (aVerificarVersaoNova.Produto == EnumProdutoTALNEVAN.MODELO_SACHE)
                {
                    possuiModeloSache = true;
                    listaMonitoraModelos.Add(new MonitoramentoVersaoSoftwareTO() { Acao = EnumAcao.Remover, Produto = aVerificarVersaoNova.Produto });
                }
                else
                {
                    listaMonitoraModelos.Add(new MonitoramentoVersaoSoftwareTO() { Acao = EnumAcao.Adicionar, Produto = aVerificarVersaoNova.Produto });
                }
            }

            // When models exist but none is MODELO_SACHE, a removal for MODELO_SACHE is still
            // added. So with any model present, sachet monitoring is always requested off. An
            // empty list sends an empty request.
            if (modelosParaVerificarNovaVersao != null && modelosParaVerificarNovaVersao.Count > 0 && !possuiModeloSache)
            {
                listaMonitoraModelos.Add(new MonitoramentoVersaoSoftwareTO() { Acao = EnumAcao.Remover, Produto = EnumProdutoTALNEVAN.MODELO_SACHE });
            }

            Licenciamento.GetLicenciamento().SolicitaMonitoramentoVersaoSoftware(listaMonitoraModelos);
        }

        /// <summary>
        /// Requests addition for each scale, using its type code cast directly to a product value.
        /// Duplicates are not filtered, so two scales of one type give two identical entries.
        /// </summary>
        private void RegistraDownloadAutomaticoFirmware(List<BalancaTO> balancas)
        {
            List<MonitoramentoVersaoSoftwareTO> listaMonitoraModelos = new List<MonitoramentoVersaoSoftwareTO>();
            foreach (BalancaTO aVerificarVersaoNova in balancas)
            {
                TipoBalancaEnum produto = (TipoBalancaEnum)aVerificarVersaoNova.CodTipoBalanca;
                listaMonitoraModelos.Add(new MonitoramentoVersaoSoftwareTO() { Acao = EnumAcao.Adicionar, Produto = (EnumProdutoTALNEVAN)produto });
            }
            Licenciamento.GetLicenciamento().SolicitaMonitoramentoVersaoSoftware(listaMonitoraModelos);
        }

        /// <summary>
        /// Pairs each communication configuration with its registered scale by comparing codes as
        /// strings. It keeps those whose type has a training-model attribute. Configurations with
        /// no registered scale are skipped.
        /// </summary>
        private List<BalancaTO> DetectaBalancasQueUsamModeloTreinamento(List<ConfComunicacaoBalancaNegocio> balancas, List<BalancaTO> balancasCadastradas)
        {
            List<BalancaTO> resultado = new List<BalancaTO>();
            foreach (ConfComunicacaoBalancaNegocio cfgBalanca in balancas)
            {
                //Recupera balanca cadastrada pode ser um pcumod 3000
                BalancaTO balanca = balancasCadastradas.Find(b => b.Codigo == cfgBalanca.CodigoBalanca.ToString());
                if ((balanca != null) &&
                    (Alnolor.MGV7.Comuns.Atributos.ModeloTreinamentoAttribute.RecuperaAttribute((TipoBalancaEnum)balanca.CodTipoBalanca) != null))
                {
                    resultado.Add(balanca);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Works like DetectaBalancasQueUsamModeloTreinamento, but keeps scales whose type is
        /// marked for automatic firmware updates.
        /// </summary>
        private List<BalancaTO> DetectaBalancasQueAceitamUpdateAutomatico(List<ConfComunicacaoBalancaNegocio> balancas, List<BalancaTO> balancasCadastradas)
        {
            List<BalancaTO> resultado = new List<BalancaTO>();
            foreach (ConfComunicacaoBalancaNegocio cfgBalanca in balancas)
            {
                //Recupera balanca cadastrada pode ser um pcumod 3000
                BalancaTO balanca = balancasCadastradas.Find(b => b.Codigo == cfgBalanca.CodigoBalanca.ToString());
                if ((balanca != null) &&
                    (Alnolor.MGV7.Comuns.Atributos.AtualizacaoAutomaticaFirmwareAttribute.RecuperaAttribute((TipoBalancaEnum)balanca.CodTipoBalanca)))
                {
                    resultado.Add(balanca);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Sets the sender's cancel flag from the current database state each time the scale asks.
        /// </summary>
        private void Balanca_OnVerificaComunicacaoCancelada(object sender, EventArgs e)
        {
            (sender as BalancaPrix).ComunicacaoCancelada = TestaComunicacaoCancelada();
        }

        /// <summary>
        /// Returns true when a cancellation record exists for the code of the communication queue
        /// item currently held in itemFilaComunicacao. Convert.ToInt32 throws if that code is not
        /// numeric.
        /// </summary>
        private bool TestaComunicacaoCancelada()
        {
            using (CancelaCargaNegocio negocio = new CancelaCargaNegocio(CodigoLojaInt))
            {
                CancelaCargaTO to = negocio.SelecionaPorCodigo(Convert.ToInt32(itemFilaComunicacao.Codigo));
                if (to != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the DMP data stored for the scale code in Arg1. It marks PossuiDadosDMP false and
        /// replaces the DMP information with an empty object. AtualizaDados must come before Salva
        /// so that the change is included in the save. An unknown code changes nothing, and errors
        /// are only logged.
        /// </summary>
        private void balanca_onLimpaDadosDMP(object sender, EventoPadrao e)
        {
            try
            {
                using (BalancaNegocio negocio = new BalancaNegocio(CodigoLojaInt))
                {
                    int codigoBalanca = Convert.ToInt32(e.Arg1);
                    BalancaTO to = negocio.SelecionaPorCodigo(codigoBalanca, true);
                    if (to != null)
                    {
                        to.PossuiDadosDMP = false;
                        to.InformacoesDMP = new InformacoesDMPTO();
                        negocio.AtualizaDados(to);
                        negocio.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
        }


        private void balanca_onAutorizaComunicacao(object sender, EventoPadrao e)
        {
            try
            {
                // Verifica se a balança esta associada a loja
                // Utilizado para tratar o pedido da balanca onde o codigo da loja é invalido nos arquivos DMP
                // Informa que a balanca esta autorizada a comunicar no primeiro pedido
                EstadoBalanca estado = (sender as BalancaPrix).InformacoesBalanca;
                // The answer goes back to the scale through Arg5. It is built from the DMP content
                // and information the sender has already gathered, with the store code converted
                // to Int16. On an exception Arg5 is left unchanged.
                e.Arg5 = BalancaNegocio.VerificaSeBalancaEstaAutorizadaParaComunicar(estado.ConteudoDMP, estado.InformacoesDMP, Convert.ToInt16(_CodigoLoja));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Arg1 carries a label code. Arg4 receives the primary label and its derived labels for
        /// the FTP transfer, and is left unchanged on error.
        /// </summary>
        private void DadosFast_onSelecionaEtiquetaParaBalancaFTP(object sender, EventoPadrao e)
        {
            try
            {
                List<AbstractTO> toArray = new List<AbstractTO>();
                toArray = SelecionaEtiquetasPrimairaEDerivadas(Convert.ToInt32(e.Arg1), true);
                e.Arg4 = toArray;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Passes the scale code, the folder where the FTP files were saved and the zip flag to the
        /// business layer, which processes the received data.
        /// </summary>
        private void LojaController_OnTrataRecepcaoBalancaTransferencia(object sender, EventArgs e)
        {
            try
            {
                using (TransacaoBalancaNegocio negocio = new TransacaoBalancaNegocio(Convert.ToInt16(_CodigoLoja)))
                {
                    // tratar dmp importacao capturados na balanca
                    BalancaPrixTransferenciaArquivo balancaTransferencia = sender as BalancaPrixTransferenciaArquivo;
                    string pasta = balancaTransferencia.DadosFast.PastaParaSalvarArquivosFTP;
                    negocio.TrataRecepcaoDadosBalancasFTP(balancaTransferencia.Codigo, pasta, balancaTransferencia.AcumuladosFormatoZip);
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Writes the load-number file into the requested folder. The finally block turns off the
        /// progress-bar bypass even when writing fails.
        /// </summary>
        private void DadosFast_OnPedidoExportacaoNCarga(object sender, DadosExportacao e)
        {
            try
            {
                ExportaNumeroCarga(e.PastaParaExportar, e.NumeroCarga);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
            finally
            {
                BarraProgresso.SetByPassBarraProgresso(false);
            }
        }

        /// <summary>
        /// Reports a final communication state for a scale, fixed at 100 percent and attempt 1. A
        /// temporary BalancaPrix is created only to make the call and is disposed right after.
        /// </summary>
        private void InformaEstadoBalanca(int balanca, string configuracaoBalanca, EstadoComunicacaoBalancaEnum estado)
        {
            AtualizacaoComunicacao estadoComunicacao = new AtualizacaoComunicacao();
            estadoComunicacao.Balanca = balanca;
            estadoComunicacao.ConfiguracaoBalanca = configuracaoBalanca;
            estadoComunicacao.Estado = estado;
            estadoComunicacao.Porcentagem = 100;
            estadoComunicacao.Tentativa = 1;
            using (BalancaPrix dados = new BalancaPrix())
            {
                this.AtualizaEstadoComunicacao(dados, estadoComunicacao);
            }
        }

        /// <summary>
        /// Records scale overloads. The date filter is set first, then the scale's record is looked
        /// up by BAL_CODIGO. A zero value is ignored. A missing record is created, and an existing
        /// one is overwritten only by a larger value. For example, with 12.0 stored, 10.0 is
        /// ignored and 15.0 replaces it. Each save is followed by the e-mail check.
        /// </summary>
        private void LojaController_OnSobrecargaBalanca(object sender, SobrecargaBalanca e)
        {
            try
            {
                bool cadastrado = false;
                using (SobrecargaNegocio negocio = new SobrecargaNegocio(CodigoLojaInt))
                {
                    negocio.DefineFiltroDataBalanca(e.Data);
                    if (e.ValorSobrecarga != 0)
                    {
                        if (!negocio.Localiza("BAL_CODIGO", e.Balanca.ToString()))
                        {
                            negocio.Novo();
                            cadastrado = true;
                        }
                        else
                        {
                            // At this point negocio.Peso holds the stored value of the located
                            // record.
                            cadastrado = e.ValorSobrecarga > negocio.Peso;
                        }
                        if (cadastrado)
                        {
                            negocio.CodBalanca = e.Balanca;
                            negocio.Data = e.Data;
                            negocio.Peso = e.ValorSobrecarga;
                            negocio.Salva();
                            this.VerificaSeEnviaEMailSobrecarga(negocio.CodBalanca, negocio.Peso);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Writes one FTP export file for a scale. An empty list ends the call, except for MIDIA.
        /// APAGA_ITENS writes only codes, to a path joined with the export folder. The other
        /// entities go through ExportaNegocioParaFTP, with encryption skipped and CaminhoArquivo
        /// set to the name returned by RecuperaArquivoExportarFTP as it is. Entities not listed in
        /// the switch write nothing.
        /// </summary>
        private void DadosFast_onPedidoExportacao(object sender, DadosExportacao e)
        {
            try
            {
                if (e.ListaVO.Count == 0 && e.EntidadeExportacao != EntidadeExportacaoEnum.MIDIA)
                {
                    return;
                }
                string nomeArquivoExportar = RecuperaArquivoExportarFTP(e.PastaParaExportar, e.TipoExportacao, e.EntidadeExportacao);
                if (e.TipoExportacao == DadosExportacao.TipoExportacaoEnum.APAGA_ITENS)
                {
                    this.ExportaCodigoListaTOs(e.ListaVO, Metodos.CompositeFullPath(e.PastaParaExportar, nomeArquivoExportar));
                }
                else
                {
                    ExportaArquivoTO exportacao = new ExportaArquivoTO();
                    exportacao.IgnorarCriprografia = true;
                    exportacao.CaminhoArquivo = nomeArquivoExportar;
                    exportacao.Balanca = (sender as DadosRedeFast).ObjetoBalanca;
                    BarraProgresso.SetByPassBarraProgresso(true);

                    switch (e.EntidadeExportacao)
                    {
                        case EntidadeExportacaoEnum.ITEM:
                            exportacao.ParametrosBalanca = this.ObtemParametrosBalanca(Convert.ToInt32((sender as DadosRedeFast).Balanca));
                            // ObtemParametrosBalanca turns the bypass off in its finally block, so
                            // it is switched on again here before the item export.
                            BarraProgresso.SetByPassBarraProgresso(true);
                            this.ExportaNegocioParaFTP<ItemNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.INFORMACAO_EXTRA:
                            this.ExportaNegocioParaFTP<InformacaoExtraNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.CAMPO_EXTRA_1:
                            this.ExportaNegocioParaFTP<CampoExtra1Negocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.CAMPO_EXTRA_2:
                            this.ExportaNegocioParaFTP<CampoExtra2Negocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.CAMPO_EXTRA_3:
                            this.ExportaNegocioParaFTP<CampoExtra3Negocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.CAMPO_EXTRA_4:
                            this.ExportaNegocioParaFTP<CampoExtra4Negocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.FORNECEDOR:
                            this.ExportaNegocioParaFTP<FornecedorNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.FRACIONADOR:
                            this.ExportaNegocioParaFTP<FracionadorNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.INFORMACAO_NUTRICIONAL:
                            this.ExportaNegocioParaFTP<InformacaoNutricionalNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.CONSERVACAO:
                            this.ExportaNegocioParaFTP<ConservacaoNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.TARA:
                            this.ExportaNegocioParaFTP<TaraNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.TECLADO:
                            this.ExportaNegocioParaFTP<TecladoNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.MIDIA:
                            if (e.ListaVO.Count == 0)
                            {
                                // An empty media list still writes an empty file at the export
                                // path, instead of calling the exporter.
                                File.WriteAllText(exportacao.CaminhoArquivo, "");
                            }
                            else
                            {
                                this.ExportaNegocioParaFTP<MidiaNegocio>(exportacao, e.ListaVO);
                            }
                            break;

                        case EntidadeExportacaoEnum.IMAGENS:
                            this.ExportaNegocioParaFTP<ImagemNegocio>(exportacao, e.ListaVO);
                            break;

                        case EntidadeExportacaoEnum.INFORMACAO_NUTRICIONAL_CHILE:
                            this.ExportaNegocioParaFTP<InformacaoNutricionalChileNegocio>(exportacao, e.ListaVO);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
            }
            finally
            {
                BarraProgresso.SetByPassBarraProgresso(false);
            }
        }

        /// <summary>
        /// Finds the parameter set in two steps: the scale record gives the parameter code, and
        /// that code selects the parameter record. Any exception, including a missing scale record,
        /// is logged and gives null. The finally block also turns off the progress-bar bypass.
        /// </summary>
        private ParametroBalancaTO ObtemParametrosBalanca(int codigoBalanca)
        {
            try
            {
                int codigoParametro = 0;
                ParametroBalancaTO parametro = new ParametroBalancaTO();

                using (BalancaNegocio negocioBalanca = new BalancaNegocio(CodigoLojaInt))
                {
                    codigoParametro = negocioBalanca.SelecionaPorCodigo(codigoBalanca, true).CodParametro;
                }

                using (ParametroBalancaNegocio negocioParam = new ParametroBalancaNegocio(CodigoLojaInt))
                {
                    parametro = negocioParam.SelecionaPorCodigo(codigoParametro);
                }

                return parametro;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROSQL, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
                return null;
            }
            finally
            {
                BarraProgresso.SetByPassBarraProgresso(false);
            }
        }

        private void ExportaNumeroCarga(string caminhoParaExportar, int numeroCarga)
        {
            StringBuilder arquivo = new StringBuilder();
            // Pads to at least four digits, so 7 becomes "0007" and 12345 stays "12345".
            // AppendLine adds a line break, and WriteAllText overwrites any existing file.
            arquivo.AppendLine(String.Format("{0:0000}", numeroCarga));
            File.WriteAllText(Metodos.CompositeFullPath(caminhoParaExportar, ConstantesComuns.ArquivoImportacaoNCARGA), arquivo.ToString());
        }

        /// <summary>
        /// Writes one code per line and overwrites the target. An empty list produces an empty
        /// file.
        /// </summary>
        private void ExportaCodigoListaTOs(List<AbstractTO> lista, string nomeArquivo)
        {
            StringBuilder arquivo = new StringBuilder();
            foreach (AbstractTO to in lista)
            {
                arquivo.AppendLine(to.Codigo.ToString());
            }
            File.WriteAllText(nomeArquivo, arquivo.ToString());
        }
    }
}
