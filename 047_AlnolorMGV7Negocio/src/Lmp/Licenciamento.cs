using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.LMP.Shared.TO;
using Newtonsoft.Json;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Factories;
using talnevan.lmp.comuns.Interfaces;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.Messages;
using priralix.iot.cloud.prix.core.MessagesData;
using priralix.iot.cloud.prix.core.Registration;
using priralix.iot.cloud.prix.core.TOs;

namespace Alnolor.MGV7.Negocio.Lmp
{
    /// <summary>
    /// Responsável por ter acesso a ações do LMP, como Validação de licença, consultas e ajustes em dispositivos IoT, 
    /// em filas de mensagens que descem para a nuvem e em bases de controles de atualizações de firmwares.
    /// </summary>
    public class Licenciamento
    {
        private struct CONSTANTES
        {
            public  const int ESPERA_SUBIDA_SERVICO_SEG = 60;
            public  const int INTERVALO_MIN_CACHE_VALIDACAO_LICENCA = 5;
            public  const string APLICACAO_MGV7_CLOUD = "1024";
        }

        private static string _conexao;

        private        string software;
        private        string versao;
        private static int    idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());

        //Singleton
        private static Licenciamento  infoLMP;
        private static bool?          ultimaValidadeLicenca                  = null;
        private static DateTime       ultimaAtualizacaoValidadeCacheada      = DateTime.MinValue;

        public event EventHandler<AcaoLicenciamentoAttribute> OnSolicitaAcaoLicenciamento;

        #region Métodos
        /// <summary>
        /// Retorna a instância única de licenciamento.
        /// </summary>
        public static Licenciamento GetLicenciamento()
        {
            if (infoLMP == null)
            {
                infoLMP = new Licenciamento();
            }
            infoLMP.PreencheStringConexao();
            return infoLMP;
        }

        private Licenciamento()
        {
            software = InfoVersao.InformacoesLMP.Key;
            versao   = InfoVersao.InformacoesLMP.Value;
            PreencheStringConexao();
        }
         
        
        /// <summary>
        /// Descobre string de conexão do MGVMatriz
        /// </summary>
        private void PreencheStringConexao()
        {
            if (String.IsNullOrEmpty(_conexao))
            {
                _conexao = InformacoesMGV.LojaCentral == null
                    ? LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada
                    : InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
            }
        }


        /// <summary>
        /// Recupera os dados do dispositivo para assinatura.
        /// </summary>
        public DispositivoIoT ObtemDispositivoAssinatura()
        {
            DispositivoIoT dispositivo = null;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                dispositivo = lmpService.ConsultaDispositivoLicenciamentoAssinatura();
            }
            return dispositivo;
        }

        /// <summary>
        /// Valida licença com o sw assinatura do MGV 7
        /// </summary>
        public RetornoValidacaoLicenca ValidaLicenca()
        {
            var infoSoftware = InfoVersao.InformacoesLMP.Key;
            var infoVersao =  InfoVersao.InformacoesLMP.Value;            
            var validacaoLicenca = ValidaLicenca(infoSoftware, infoVersao);
            CarregaMaxLojasLicenciadas(validacaoLicenca);
            return validacaoLicenca;
        }


        /// <summary>
        /// Valida licença com qualquer sw registrado em uma assinatura.
        /// </summary>
        internal RetornoValidacaoLicenca ValidaLicenca(string software, string versao)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ValidaLicenca(software, versao);
            }
        }


        /// <summary>
        /// Retorna lista de funcionalidades para as quais a assinatura em questão (determinada pelo sw e versão) tem direito de acessar.
        /// </summary>
        public List<FuncionalidadeLicenciamento> ObtemFuncionalidades()
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ObtemFuncionalidades(software, versao);
            }
        }

        /// <summary>
        /// Recupera as configurações de proxy da assinatura
        /// </summary>
        public ProxySettingsTO GetConfiguracoesProxy()
        {
            ProxySettingsTO proxySettings = null;
            try
            {
                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao, false, false))
                {
                    proxySettings = lmpService.GetConfiguracoesProxy();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Não foi possível recuperar a versão de proxy do LMP",
                    CategoriaLogAplicacao.ERRO, true);
                LoggerApp.GeraLog(CategoriaLogAplicacao.GERAL, ex, GetType().ToString(),
                    MethodInfo.GetCurrentMethod().Name, true);
                return null;
            }
            return proxySettings;
        }

        /// <summary>
        /// Retorna lista de cadastros para os quais a assinatura em questão (determinada pelo sw e versão) tem direito de acessar.
        /// </summary>
        public List<CadastroLicenciamento> ObtemCadastros()
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ObtemCadastros(software, versao);
            }
        }

        /// <summary>
        /// Retorna lista de funcionalidades serializadas para as quais a assinatura em questão (determinada pelo sw e versão) tem direito de acessar.
        /// </summary>
		public string ObtemFuncionalidadesSerializadas()
		{
			return JsonConvert.SerializeObject(ObtemFuncionalidades());
		}

        /// <summary>
        /// Retorna lista de cadastros serializados para os quais a assinatura em questão (determinada pelo sw e versão) tem direito de acessar.
        /// </summary>
		public string ObtemCadastrosSerializados()
		{
			return JsonConvert.SerializeObject(ObtemCadastros());
		}

        /// <summary>
        /// Associa Loja do MGV 7 com a assinatura.
        /// </summary>
        public DispositivoIoT AssociaLoja(int loja)
        {
            DispositivoIoT dispositivoLoja = null;
            string idUnidadeMGV = string.Format("LOJA_{0:0000}", loja);
            DispositivoIoT dispositivoAssinatura = ObtemDispositivoAssinatura();
            if (dispositivoAssinatura != null)
            {
                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
                {
                    dispositivoLoja = lmpService.AssociaDispositivo(idUnidadeMGV, dispositivoAssinatura.Sequencial,
                        EnumProdutoTALNEVAN.MGV7);
                }
            }
            return dispositivoLoja;
        }

        /// <summary>
        /// Desassocia um dispositivo da nuvem
        /// </summary>
        public DispositivoIoT DesassociaDispositivo(int sequencial)
        {
            DispositivoIoT dispositivo = null;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                dispositivo = lmpService.DesassociaDispositivo(sequencial);
            }
            return dispositivo;
        }

        /// <summary>
        /// Recupera os dados do dispositivo previamente associado.
        /// </summary>
        public DispositivoIoT ConsultaDadosDispositivo(int sequencial)
        {
            DispositivoIoT dadosDispositivo = null;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                dadosDispositivo = lmpService.ConsultaDispositivo(sequencial);
            }
            return dadosDispositivo;
        }


        /// <summary>
        /// Associa balança à loja
        /// </summary>
        /// <param name="sequencialDispositivoLoja">
        /// Sequencial da loja na tabela DispositivosLicenciadosLoja
        /// </param>
        /// <param name="enderecoBalanca">Identificador e/ou endereço</param>
        /// <param name="tipoBalanca">Tipo da balança</param>
        public DispositivoIoT AssociaBalanca(int sequencialDispositivoLoja, int enderecoBalanca,
            EnumProdutoTALNEVAN tipoBalanca)
        {
            DispositivoIoT dispositivoBalanca = null;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                DispositivoIoT dispositivoLoja = lmpService.ConsultaDispositivo(sequencialDispositivoLoja);
                if (dispositivoLoja != null)
                {
                    string idDispositivoBalanca = string.Format("BAL_{0:00}_{1}", enderecoBalanca,
                        dispositivoLoja.Codigo);
                    dispositivoBalanca = lmpService.AssociaDispositivo(idDispositivoBalanca, sequencialDispositivoLoja, tipoBalanca);
                }
            }
            return dispositivoBalanca;
        }

        /// <summary>
        /// Desativa fila de feedback de mensagens do MGV 7
        /// </summary>
        public void DesativaFilaFeedback()
        {
            using (CfgLmpNegocio cfgLmpNegocio = new CfgLmpNegocio())
            {
                cfgLmpNegocio.StringConexao = ControleConexoesBancos.Objeto.StringConexaoMatriz;                
                if (!cfgLmpNegocio.TabelaExiste())
                {
                    cfgLmpNegocio.CriaTabela();
                    cfgLmpNegocio.CriaRegistroDefault();
                }
                else
                {
                    cfgLmpNegocio.AtualizarTabela();
                }
                cfgLmpNegocio.DesativaFilaFeedBack();
            }
        }

        /// <summary>
        /// Ativa fila de feedback de mensagens do MGV 7
        /// </summary>
        public void AtivaFilaFeedback()
        {
            using (CfgLmpNegocio cfgLmpNegocio = new CfgLmpNegocio(-1))
            {
                cfgLmpNegocio.StringConexao = ControleConexoesBancos.Objeto.StringConexaoMatriz;                
                if (!cfgLmpNegocio.TabelaExiste())
                {
                    cfgLmpNegocio.CriaTabela();
                    cfgLmpNegocio.CriaRegistroDefault();
                }
                else
                {
                    cfgLmpNegocio.AtualizarTabela();
                }
                cfgLmpNegocio.AtivaFilaFeedBack();
            }
        }

        /// <summary>
        /// coloca mensagem IoT na fila para descer para nuvem
        /// </summary>
        /// <returns></returns>
        public bool EnviaMsgCloud(IoTMsg ioTMsg, int codigoLojaMGV, int segundosValidade = 0)
        {
            bool resultado = false;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                resultado = lmpService.FazAdicaoNaFilaMensagens(ioTMsg, codigoLojaMGV, segundosValidade);
            }
            return resultado;
        }



        /// <summary>
        /// Coloca mensagem IoT na fila para enviar arquivo para nuvem
        /// </summary>
        public bool EnviaArquivoCloud(IoTMsg ioTMsg, int codigoLojaMGV, int segundosValidade = 0)
        {
            bool resultado = false;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                resultado = lmpService.FazAdicaoNaFilaArquivos(ioTMsg, codigoLojaMGV, segundosValidade);
            }
            return resultado;
        }

        /// <summary>
        /// Salva em disco a última versão dos softwares informados.
        /// </summary>
        /// <param name="versoes">Lista com os produtos e versões desejado a pesquisar no banco</param>
        /// <param name="pastaParaSalvar">Endereço onde os arquivos vão ser salvos</param>
        /// <param name="checaSeArquivoJaExiste">se true checa se o arquivo que estamos para baixar já existe na maquina</param>
        /// <returns>Retorna a lista de endereços dos arquivos salvos</returns>
        public List<string> SalvaEmDiscoUltimaVersaoSoftware(List<InfoDownloadFirmwareTO> versoes,
            string pastaParaSalvar, bool checaSeArquivoJaExiste)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.SalvaEmDiscoUltimaVersaoSoftware(versoes, pastaParaSalvar, checaSeArquivoJaExiste);
            }
        }


        /// <summary>
        /// Método que obtem a assinatura do MGV7 no LMP
        /// </summary>
        private bool ObtemAssinatura(out int? assinatura)
        {
            bool resultado = false;
            assinatura = null;

            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                resultado = lmpService.GetAssinatura(out assinatura);
            }

            return resultado;
        }

        /// <summary>
        /// Registra o pedido de verificação de atualização de firmware de uma balança no LMP
        /// </summary>
        /// <param name="requisicao">Dados da requisição de verificação</param>
        /// <param name="integridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        public bool RegistraPedidoSolicitacaoVerificacaoFirmware(RequisicaoVerificarAttFirmware requisicao, ref bool integridadeJaVerificada)
        {
            bool sucesso = false;
            int? assinatura = null;

            if(requisicao.TipoBalanca != null)
            {
                RequisicaoAttAutomaticaFirmwareTO requisicaoAttLmp = new RequisicaoAttAutomaticaFirmwareTO();
                requisicaoAttLmp.EnderecoBalanca = requisicao.CodigoBalanca;
                requisicaoAttLmp.NumeroLoja      = requisicao.CodigoLoja;

                if (ObtemAssinatura(out assinatura) && assinatura != null)
                {
                    requisicaoAttLmp.Assinatura  = assinatura.Value;
                }

                requisicaoAttLmp.DMP_Atual = JsonConvert.SerializeObject(requisicao.Dmp);

                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
                {
                    sucesso = lmpService.RegistraPedidoSolicitacaoVerificacaoFirmware(requisicaoAttLmp, (EnumProdutoTALNEVAN)requisicao.TipoBalanca.Value, !integridadeJaVerificada);
                }

                if (sucesso)
                {
                    LoggerApp.GeraLog($"Pedido realizado para verificar a versão do firmware, Balança: {requisicao.CodigoBalanca}, Loja: {requisicao.CodigoLoja}. Dados DMP: {requisicaoAttLmp.DMP_Atual} ");
                }
                else
                {
                    LoggerApp.GeraLog($"Falha ao realizar pedido para verificar a versão do firmware, Balança: {requisicao.CodigoBalanca}, Loja: {requisicao.CodigoLoja}. Dados DMP: {requisicaoAttLmp.DMP_Atual} ");
                }
            }

            if(!integridadeJaVerificada && sucesso)
            {
                integridadeJaVerificada = true;
            }

            return sucesso;
        }

        /// <summary>
        /// Faz o tratamento das requisições de verificar firmware agrupando por loja
        /// </summary>
        /// <param name="loja">a loja que armazena os dados onde vão ser pegos os registros a ser tratados</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        /// <returns></returns>
        public bool ExecutaPedidosSolicitacaoVerificacaoFirmware(int loja, ref bool IntegridadeJaVerificada)
        {
            bool sucesso = false;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                sucesso = lmpService.ExecutaPedidosSolicitacaoVerificacaoFirmware(loja, !IntegridadeJaVerificada);
            }
            if (!IntegridadeJaVerificada && sucesso)
            {
                IntegridadeJaVerificada = true;
            }
            return sucesso;
        }

        /// <summary>
        /// Consulta se tem pedidos de solicitação de atualização pendente para a loja
        /// </summary>
        /// <param name="loja">Código da loja</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        /// <returns></returns>
        public RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendenteLoja(int loja, ref bool IntegridadeJaVerificada)
        {
            RequisicaoVerificacaoSoftwareTO retorno = null;

            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                retorno = lmpService.ConsultaSolicitacaoPendenteLoja(loja, !IntegridadeJaVerificada);
            }
            IntegridadeJaVerificada = true;

            return retorno;
        }

        /// <summary>
        ///  chama o método que limpa as requisições antigas
        /// </summary>
        /// <param name="dataAtual">Data dia que esta executando o serviço</param>
        /// <param name="quantidadeDias">quanto tempo atras em dias deve limpar, dados mais antigos - essa data será deletado</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        public void DeletarRegistrosAntigosRequisicoesAtt(DateTime dataAtual, int quantidadeDias, ref bool IntegridadeJaVerificada)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                lmpService.DeletarRegistrosAntigosRequisicoesAtt(dataAtual, quantidadeDias, !IntegridadeJaVerificada);
            }
            IntegridadeJaVerificada = true;
        }

        /// <summary>
        /// Obtém as versões de software mais antigas que a quantidade de dias informada.
        /// </summary>
        /// <param name="dataAtual">Data do dia que está executando o serviço.</param>
        /// <param name="quantidadeDias">A quantidade de tempo em dias a recuar.</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        public List<VersaoSoftwareTO> ObtemVersoesSoftwareAntigas(DateTime dataAtual, int quantidadeDias, ref bool IntegridadeJaVerificada)
        {
            List<VersaoSoftwareTO> versoes = null;

            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                versoes = lmpService.ObtemVersoesSoftwareAntigas(dataAtual, quantidadeDias, !IntegridadeJaVerificada);
            }
            IntegridadeJaVerificada = true;

            return versoes;
        }


        /// <summary>
        /// Exclui as requisições globais de atualização antigas.
        /// </summary>
        /// <param name="dataAtual">data do dia que esta executando o serviço</param>
        /// <param name="quantidadeHoras">quanto tempo atras em horas deve limpar</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade.</param>
        public void DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime dataAtual, int quantidadeHoras, ref bool IntegridadeJaVerificada)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                lmpService.DeletarRegistrosAntigosRequisicoesGlobaisAtt(dataAtual, quantidadeHoras, !IntegridadeJaVerificada);
            }
            IntegridadeJaVerificada = true;
        }

        /// <summary>
        /// Exclui o registro da versão de software informada.
        /// </summary>
        /// <param name="software">Versão de software a excluir.</param>
        public void ExcluiVersaoSoftware(VersaoSoftwareTO software)
        {
            using (VersaoSoftwareNegocio negocioExclusao = new VersaoSoftwareNegocio())
            {
                negocioExclusao.StringConexao = _conexao;
                negocioExclusao.Entidade = software;
                negocioExclusao.Exclui();
            }
        }

        /// <summary>
        /// Retorna monitoramento a partir de um loja, balança e status
        /// </summary>
        public MonitoramentoDownloadTO GetMonitoramentoPorAssinaturaLojaEndereco(int loja, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status, ref bool integridadeJaVerificada)
        {
            int? assinatura = null;
            if (!ObtemAssinatura(out assinatura))
                return null;
            MonitoramentoDownloadTO retorno = null;

            using (var licenciamento = LMPFactory.FabricaLMPService(_conexao))
            {
                retorno = licenciamento.GetMonitoramentoPorAssinaturaLojaEndereco(loja, assinatura.Value, enderecoBalanca, status, !integridadeJaVerificada);
            }
            if (!integridadeJaVerificada)
            {
                integridadeJaVerificada = true;
            }
            return retorno;
        }


        /// <summary>
        /// Agenda a atualização de firmware conforme o horário definido na política de segurança.
        /// </summary>
        /// <param name="monitoramento">Monitoramento do download a agendar.</param>
        public void FazAgendamento(MonitoramentoDownloadTO monitoramento)
        {
            var dataHoraAgendamento = GetDateTimeAgendamento();
            if (dataHoraAgendamento == null)
                return;
            var negAgendamento = new AgendamentoNegocio(monitoramento.Loja.Value);
            try
            {
                negAgendamento.FazAgendamento(monitoramento, dataHoraAgendamento);
            }
            finally 
            {
                negAgendamento?.Dispose();
            }
         
        }
        
        private DateTime? GetDateTimeAgendamento()
        {
            if (Debugger.IsAttached)
                return DateTime.Now.AddMinutes(1);
            
            using (var politicaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                var politica = politicaNegocio.CarregaPoliticaSegurancaAtual();
                if (politica != null && politica.PermiteATTAutomaticaFirmware)
                {
                    var agora = DateTime.Now;
                    var horaAgendamento = new DateTime(agora.Year, agora.Month, agora.Day, politica.HoraInicialATTAutomaticaFirmware.Hour, politica.HoraInicialATTAutomaticaFirmware.Minute, politica.HoraInicialATTAutomaticaFirmware.Second);
                    if (agora > horaAgendamento)
                        return horaAgendamento.AddDays(1);
                    return horaAgendamento;
                }
            }

            return null;
        }

        /// <summary>
        /// Atualiza o status da solicitação de verificação de atualização de firmware.
        /// </summary>
        /// <param name="monitoramento">Objeto que vai ser atualizado no banco.</param>
        /// <param name="status">Status a ser atualizado no banco.</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        /// <returns>Bool indicando sucesso em alteração</returns>
        public bool AtualizaStatusSolicitacaoVerificacaoFirmware(MonitoramentoDownloadTO monitoramento, EnumStatusMonitoramentoDonwloadSoftware status, ref bool IntegridadeJaVerificada)
        {
            bool sucesso = false;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                sucesso = lmpService.AtualizaStatusSolicitacaoVerificacaoFirmware(monitoramento, status, !IntegridadeJaVerificada);
            }
            if (sucesso)
            {
                LoggerApp.GeraLog("Status da solicitação da verificação de atualização de firmware atualizado! loja: " + monitoramento.Loja + ", "
                + "balança: " + monitoramento.EnderecoBalancaLoja + ", novo status: " + status.ToString());
            }
            if (!IntegridadeJaVerificada && sucesso)
            {
                IntegridadeJaVerificada = true;
            }
            return sucesso;

        }

        /// <summary>
        /// Verifica se tem versões de software disponíveis para aquela balança de uma determinada loja
        /// </summary>
        /// <param name="loja">Código da loja.</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        /// <returns>Lista com as versões de software nas quais a balança em questão precisa ser atualizada. Se não tem null.</returns>
        public List<MonitoramentoDownloadTO> GetlAllVersaoSoftwareOK(int loja, ref bool IntegridadeJaVerificada)
        {
            List<MonitoramentoDownloadTO> retorno = null;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                retorno = lmpService.GetAllSoftwareBancoOK(loja, !IntegridadeJaVerificada);
            }
            return retorno;
        }

        /// <summary>
        /// Retorna monitoramentos por status.
        /// </summary>
        public List<MonitoramentoDownloadTO> GetAllMonitoramentoDownloadEspecifico(int loja, EnumStatusMonitoramentoDonwloadSoftware status, ref bool IntegridadeJaVerificada)
        {
            List<MonitoramentoDownloadTO> retorno = null;
            int? assinatura = null;
            if (!ObtemAssinatura(out assinatura))
                return null;

            using (var licenciamento = LMPFactory.FabricaLMPService(_conexao))
            {
                retorno = licenciamento.GetAllMonitoramentoDownloadEspecifico(assinatura.Value, loja, status, !IntegridadeJaVerificada) ;
            }
            IntegridadeJaVerificada = true;
            
            return retorno;
        }

        /// <summary>
        /// Verifica se a versão de software está no banco e a retorna.
        /// </summary>
        /// <param name="versaoSoftwareID">Código único.</param>
        /// <param name="obtemArquivo">Se True obtém também o arquivo.</param>
        /// <param name="IntegridadeJaVerificada">Indicador de já ter verificado a integridade</param>
        /// <returns>Registro da tabela de versões de software.</returns>
        public VersaoSoftwareTO VerificaSoftwareNoBanco(int versaoSoftwareID, bool obtemArquivo, ref bool IntegridadeJaVerificada)
        {
            VersaoSoftwareTO retorno = null;

            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                retorno = lmpService.VerificaSoftwareNoBanco(versaoSoftwareID, obtemArquivo, !IntegridadeJaVerificada);
            }
            IntegridadeJaVerificada = true;

            return retorno;
        }

        /// <summary>
        /// Descobre se tem alguma versão mais nova do que as informadas.
        /// </summary>
        /// <param name="versoesLocais">Lista com os produtos e versões desejado a pesquisar no banco</param>
        /// <returns>Lista com as versões mais altas encontradas</returns>
        public List<InfoDownloadFirmwareTO> DescobreSeHaVersaoSoftwareAtualizada(List<InfoDownloadFirmwareTO> versoesLocais)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                 return lmpService.DescobreSeHaVersaoSoftwareAtualizada(versoesLocais);
            }
        }

        /// <summary>
        /// Solicita monitoramento para as versões de software das balanças
        /// </summary>
        public void SolicitaMonitoramentoVersaoSoftware(IList<MonitoramentoVersaoSoftwareTO> produtos)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                lmpService.SolicitaMonitoramentoVersaoSoftware(produtos);
            }
        }

        /// <summary>
        /// Valida versões e retorna versões e crc da última versão possivel entre as que o usuário tem.
        /// </summary>
        public List<InfoDownloadFirmwareTO> ObtemUltimaVersaoVersao(List<InfoDownloadFirmwareTO> versoes)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ObtemUltimaVersaoVersao(versoes);
            }
        }

        /// <summary>
        /// Recupera a Url do site de Novidades.
        /// </summary>
        public string ConsultaUrlNovidades()
        {
            var infoSoftware = InfoVersao.InformacoesLMP.Key;
            var infoVersao = InfoVersao.InformacoesLMP.Value;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ConsultaUrlNovidades(infoSoftware, infoVersao);
            }
        }

        /// <summary>
        /// Recupera a Url do site que compara o tempo de carga
        /// </summary>
        public string ConsultaUrlComparaTempoCarga()
        {
            var infoSoftware = InfoVersao.InformacoesLMP.Key;
            var infoVersao = InfoVersao.InformacoesLMP.Value;
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.ConsultaUrlComparaTempoCarga(infoSoftware, infoVersao);
            }
        }

        #region Métodos auxiliares LMP

        
        #region Licenciamento

        private bool InstalacaoEStatusLMPOk(out bool resolucaoLMPCancelada)
        {
            resolucaoLMPCancelada = false;
            var validacaoLicenca = ValidaLicenca();
            var caminhoLMP = CaminhoExecutavelNoLMP("LMPWizard.exe");
            
            bool instalado = caminhoLMP != null;

            if (MgvIni.Controle_GeraLogDebug)
            {
                if (validacaoLicenca == null)
                {
                    LoggerApp.GeraLog("Dados da licença estão nulos", CategoriaLogAplicacao.ERRO, true, false);
                }
                else
                {
                    var log = JsonConvert.SerializeObject(validacaoLicenca);
                    LoggerApp.GeraLog("Dados da licença: \r\n" + log, CategoriaLogAplicacao.ERRO, true, false);
                }
                LoggerApp.GeraLog($"LMP instalado: {instalado} - Caminho do LMP: {caminhoLMP} ", CategoriaLogAplicacao.ERRO, true, false);
            }


            if (validacaoLicenca != null && validacaoLicenca.LicencaValida)
            {
                CarregaMaxLojasLicenciadas(validacaoLicenca);
                resolucaoLMPCancelada = false;

                if(VerificaAtualizacaoLMPDisponivel() && VerificaSeTemPermissaoParaAtualizarLMP())
                {
                    RealizaAtualizacaoLMP();
                }

                return true;
            }
            else
            {
                AcaoLicenciamentoAttribute attr = new AcaoLicenciamentoAttribute();
                if (validacaoLicenca != null && !validacaoLicenca.LicencaValida)
                {
                    attr.ExisteLicencaConfigurada = true;
                    if (!validacaoLicenca.ComunicaoAtivaComFenleLor)
                    {
                        attr.PossivelProblemaComFirewall = true;
                    }
                    else
                    {
                        attr.ExisteLicencaConfigurada = false;
                    }
                }


                if (OnSolicitaAcaoLicenciamento != null)
                {                    
                    attr.ExibeBotaoInstalaLmp = !instalado;
                    attr.ExibeBotaoConfiguraLMP = instalado;
                    attr.LMPEstaInstalado = instalado;
                    attr.ExisteLicencaConfigurada = validacaoLicenca == null;
                    OnSolicitaAcaoLicenciamento(this, attr);
                    if (attr.SelecionadoConfigurarLMP)
                    {
                        TentaChamarWizardLMP(true);
                    }
                    else if (attr.SelecionadoInstalarLMP)
                    {
                        TentaChamarInstaladorLMP();
                    }
                    else
                    {
                        resolucaoLMPCancelada = true;
                    }
                }
                else
                {
                    resolucaoLMPCancelada = true;
                }
               
            }

            #region Recheca validação após chamar o LMP
            validacaoLicenca = ValidaLicenca();
            if (validacaoLicenca != null && validacaoLicenca.LicencaValida)
            {
                CarregaMaxLojasLicenciadas(validacaoLicenca);
                resolucaoLMPCancelada = false;
                return true;
            }
            #endregion

            return false;
        }
        
        #region Atualização de LMP
        /// <summary>
        /// Chama os métodos responsáveis por verificar se há uma atualização disponivel do LMP.
        /// </summary>
        /// <returns> true se há uma atualização disponivel.</returns>
        private bool VerificaAtualizacaoLMPDisponivel()
        {
            try
            {
                // se o serviço do LMP não estiver instalado, não tem como fazer a atualização.
                if (!Funcoes.VerificaServicoInstalado("LMPService"))
                {
                    return false;
                }

                string comumPasta = InfoProduto.AreaSalvacaoDadosComumInterop();
                string pastaInstalador = comumPasta + $@"\InstaladorLMP\";
                string arquivoUpdt = pastaInstalador + @"updatelmp.zip";

                // se o arquivo de update não existir, não tem atualização
                if (!File.Exists(arquivoUpdt))
                {
                    return false;
                }

                // pega a versão de update presente no diretório
                string versaoUpdate = RecuperaVersaoLMPAPartirDoArquivoVersao(pastaInstalador);
                if (string.IsNullOrEmpty(versaoUpdate))
                {
                    Logger.GeraLog("Não foi possivel encontrar o arquivo .version com a versão do LMP ou o arquivo estava com o formato fora do padrão.",
                         CategoriaLogAplicacao.ERRO);
                    return false;
                }

                // verifica se a versão do LMP instalada é inferior a versão de update
                bool possuiAtualizacao = Metodos.ComparaVersoesApp(versaoUpdate, RecuperaVersaoLMPInstalada()) > 0;
                if (!possuiAtualizacao)
                {
                    Logger.GeraLog("A versão instalada do LMP era igual ou superior a versão de atualização.",
                        CategoriaLogAplicacao.ERRO);
                    File.Delete(arquivoUpdt);
                }

                return possuiAtualizacao;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Recupera a versão do LMP instalada na máquina
        /// </summary>
        /// <returns>A versão do LMP ou null, se der erro.</returns>
        private string RecuperaVersaoLMPInstalada()
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(CaminhoExecutavelNoLMP("LMPService.exe")).FileVersion;
            }
            catch
            {
                LoggerApp.GeraLog("Não foi possível recuperar a versão atual do LMP instalada", CategoriaLogAplicacao.ERRO, true, false);
                return null;
            }
        }

        /// <summary>
        /// Recupera as informações de versão do LMP através do arquivo .versao que os instaladores do LMP deixam no caminho
        /// </summary>
        /// <returns>A versão do LMP</returns>
        private string RecuperaVersaoLMPAPartirDoArquivoVersao(string caminho)
        {
            return Path.GetFileNameWithoutExtension(Directory.GetFiles(caminho, "*.versao").FirstOrDefault())?.TrimStart('v');
        }

        /// <summary>
        /// Efetua uma série de testes para verificar se há permissão para atualizar o LMP, caso tenha da permissão de
        /// apagar a pasta de instalação do LMP e parar o serviço.
        /// </summary>
        /// <returns>true se o programa tem permissão.</returns>
        private bool VerificaSeTemPermissaoParaAtualizarLMP()
        {
            string caminhoInstalacaoLMP = CaminhoInstalacaoLMP();
            string fileTest = Path.Combine(caminhoInstalacaoLMP, "teste.txt");
            try
            {
                // testa se o programa está sendo executado como administrador.
                bool isElevated = Funcoes.ProgramaExecutandoComoAdministrador();
                if (isElevated == false)
                {
                    Logger.GeraLog("O MGV não está sendo executado como administrador, não é possível realizar a atualização automática do LMP.",
                        CategoriaLogAplicacao.ERRO);
                    return false;
                }
            }
            catch
            {
                Logger.GeraLog("Não foi possível verificar se o programa estava sendo executado como administrador para realizar a atualização automática do LMP.",
                        CategoriaLogAplicacao.ERRO);
                return false;
            }

            // cria um arquivo para testar se consegue criar na pasta do LMP e deleta-lo
            try
            {
                File.WriteAllText(fileTest, "teste");
                File.Delete(fileTest);
            }
            catch
            {
                Logger.GeraLog("Não foi possível criar o arquivo de teste para verificar se o MGV tem permissão para atualizar o LMP.",
                        CategoriaLogAplicacao.ERRO);
                return false;
            }

            // testa se consegue parar o serviço do LMP
            try
            {
                Funcoes.ParaServico("LMPService");
            }
            catch
            {
                Logger.GeraLog("Não foi possivel parar o serviço do LMP durante o processo de atualização.",
                        CategoriaLogAplicacao.ERRO);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Este método carrega da pasta atualização o arquivo com a nova versão do LMP e executa a nova versão da aplicação UpdateLmpService que irá realizar o update do LMP.
        /// </summary>
        private void RealizaAtualizacaoLMP()
        {
            try
            {
                string comumPasta = InfoProduto.AreaSalvacaoDadosComumInterop();
                string pastaInstalador = comumPasta + $@"\InstaladorLMP\";
                string arquivoUpdt = pastaInstalador + @"updatelmp.zip";
                string caminhoInstalacaoLmp = Path.Combine(CaminhoInstalacaoLMP(), "UPDATELMP");
                string caminhoUpdate = Path.Combine(caminhoInstalacaoLmp, "temp");
                string arquivoUpdateZip = Path.Combine(caminhoUpdate, @"updatelmp.zip");
                string arquivoAtualizadorZip = Path.Combine(caminhoUpdate, @"atualizador.zip");
                string pathAtualizadorLmp = Path.Combine(caminhoInstalacaoLmp, "UpdateLmpService.exe");

                if (!Directory.Exists(caminhoInstalacaoLmp))
                {
                    Directory.CreateDirectory(caminhoInstalacaoLmp);
                }
                if (!Directory.Exists(caminhoUpdate))
                {
                    Directory.CreateDirectory(caminhoUpdate);
                }

                File.Copy(arquivoUpdt, arquivoUpdateZip, true);
                ZipUtil.UnZipFiles(arquivoUpdateZip, caminhoUpdate, null, true, true, false, null);
                ZipUtil.UnZipFiles(arquivoAtualizadorZip, caminhoInstalacaoLmp, null, true, true, false, null);

                ProcessStartInfo processInfo = new ProcessStartInfo();

                processInfo.FileName = pathAtualizadorLmp;
                processInfo.Arguments = "START " + $"{RecuperaVersaoLMPAPartirDoArquivoVersao(pastaInstalador)}";
                processInfo.UseShellExecute = false;
                processInfo.CreateNoWindow = true;

                bool parouServico = Funcoes.ParaServico("LMPService");
                if (!parouServico)
                {
                    Logger.GeraLog("Não foi possível parar o serviço do LMP para realizar a atualização automática",
                        CategoriaLogAplicacao.ERRO);
                    return;
                }

                // executa o atualizador passando a versão do LMP na linha de comando
                using (Process proc = Process.Start(processInfo))
                {
                    var sw = Stopwatch.StartNew();
                    while (sw.ElapsedMilliseconds < 90000 && proc.HasExited == false)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    
                    if(proc.ExitCode == 0)
                    {
                        File.Delete(arquivoUpdt);
                        Logger.GeraLog("Sucesso ao atualizar o LMP para a versão " + RecuperaVersaoLMPInstalada(), 
                            CategoriaLogAplicacao.GERAL);
                    }
                    else
                    {
                        Logger.GeraLog("Ocorreu um erro ao realizar a atualização do LMP. Consulte o log do update para mais informações.", 
                            CategoriaLogAplicacao.ERRO);
                    }
                }
            }
            catch
            {
                Logger.GeraLog("Ocorreu um erro ao realizar a atualização do LMP. Consulte o log do update para mais informações.",
                        CategoriaLogAplicacao.ERRO);
                TentaIniciarServico();
            }
        }
        #endregion

        /// <summary>
        /// Através do objeto retorno, carrega a propriedade máximo de lojas licenciadas
        /// </summary>
        /// <param name="validacaoLicenca"></param>
        private void CarregaMaxLojasLicenciadas(RetornoValidacaoLicenca validacaoLicenca)
        {
            if (validacaoLicenca?.UnidadesLicenciamento == null)
                return;
            if (validacaoLicenca.UnidadesLicenciamento.Where(u => u.TipoUnidade == cloud.zalvivik.comuns.Enums.EnumTiposHardware.Loja).Count() >= 1)
            {
                InformacoesMGV.MaxLojasLMP =
                    validacaoLicenca.UnidadesLicenciamento.Where(u => u.TipoUnidade == cloud.zalvivik.comuns.Enums.EnumTiposHardware.Loja).
                        FirstOrDefault().Quantidade;
            }
        }

        /// <summary>
        /// Método que trava o MGV até o usuário configurar o LMP.
        /// </summary>
        /// <returns>True se o LMP foi configurado com sucesso, false caso fique um problema sem resolução.</returns>
        public bool AguardaConfiguracaoLMP()
        {
            bool resolucaoLMPCancelada = false;
            bool resolvidoPorUsuario = false;
            int tentativasSubida = 0;
            int maxTentativasSubida = 3;
            bool verificarEntradaUsuario = false;
            while (!resolucaoLMPCancelada && !resolvidoPorUsuario)
            {
                if (verificarEntradaUsuario)
                {
                    var titulo = TraducaoAlnolor.TraduzTagCache(130555, "Licença ainda não detectadaXX");
                    var msgPergunta = TraducaoAlnolor.TraduzTagCache(130556, "Infelizmente o MGV 7 não está conseguindo detectar sua licença, deseja continuar tentando?XX");
                    if (!QuestionaUsuario(msgPergunta, titulo))
                    {
                        Environment.Exit(0);
                    }
                }

                resolvidoPorUsuario = InstalacaoEStatusLMPOk(out resolucaoLMPCancelada);
                if (resolucaoLMPCancelada && !resolvidoPorUsuario)
                {
                    ExibeErroLMP();
                    Environment.Exit(0);
                }
                else
                {
                    verificarEntradaUsuario = true;
                    if (!resolvidoPorUsuario)
                    {
                        if (TentaIniciarServico(true))
                        {
                            tentativasSubida++;
                            System.Threading.Thread.Sleep(1000);
                        }

                        if (tentativasSubida > maxTentativasSubida)
                        {
                            ExibeErroLMP();
                            Environment.Exit(0);
                        }
                    }
                }
            }

            return !resolucaoLMPCancelada && resolvidoPorUsuario;
        }

        /// <summary>
        /// Exibe a mensagem de licença inválida.
        /// </summary>
        private void ExibeErroLMP()
        {
            var tituloErro = TraducaoAlnolor.TraduzTagCache(130537, "Licença InválidaXX");
            var msgErro = TraducaoAlnolor.TraduzTagCache(130535, "Existe um problema com sua licença atual e o MGV não poderá continuar. Configure sua licença e inicie o MGV novamente.XX");

            ExibeMensagem(msgErro, tituloErro, false);
        }

        // Tenta iniciar o serviço se ele não estiver rodando
        private bool TentaIniciarServico(bool reiniciarSeNecessario = false)
        {
            bool necessitaConfigs = false;

            string nomeServicoLMP = "LMPService"; // corresponde ao ProcessName

            var serviceControllers = ServiceController.GetServices();
            var controller = serviceControllers.FirstOrDefault(s => s.ServiceName == nomeServicoLMP);
            TimeSpan tempoEspera = TimeSpan.FromSeconds(CONSTANTES.ESPERA_SUBIDA_SERVICO_SEG);
            var timerEspera = new Stopwatch();
            timerEspera.Start();
            if (controller != null)
            {
                try
                {
                    // não Running nem StartPending
                    if (controller.Status != ServiceControllerStatus.Running && controller.Status != ServiceControllerStatus.StartPending)
                    {
                        necessitaConfigs = true;
                        controller.Start();
                    }
                    else if (reiniciarSeNecessario)
                    {
                        necessitaConfigs = true;
                        controller.Stop();
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(CONSTANTES.ESPERA_SUBIDA_SERVICO_SEG));
                        timerEspera.Stop();
                        tempoEspera =new TimeSpan(tempoEspera.Ticks - timerEspera.Elapsed.Ticks);
                        controller.Start();
                    }
                    controller.WaitForStatus(ServiceControllerStatus.Running, tempoEspera);
                }
                catch (Exception ex)
                {
                    var titulo = TraducaoAlnolor.TraduzTagCache(2002083, "Erro no LMP (Serviço de Licenciamento)XX");
                    var descricao = string.Format(TraducaoAlnolor.TraduzTagCache(2002084, "O MGV 7 não pode iniciar o serviço de licenciamento(LMP).\n{0})XX"), ex.Message);
                    LoggerApp.GeraLog(
                        $"{titulo} - {descricao}", 
                        CategoriaLogAplicacao.ALERTA, 
                        null, 
                        MethodInfo.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
            return necessitaConfigs;
        }

        /// <summary>
        /// Método para retornar o caminho do instalador do LMP na pasta de dados comum.
        /// </summary>
        /// <returns>O caminho do instalador do LMP</returns>
        public static string ObtemCaminhoInstaladorLMP()
        {
            string caminho = InfoProduto.AreaSalvacaoDadosComumInterop() + $"\\InstaladorLMP\\InstalarLMPService.exe";

            if (!File.Exists(caminho))
            {

                var titulo = TraducaoAlnolor.TraduzTagCache(2002083, "Erro no LMP (Serviço de Licenciamento)XX");
                var descricao = string.Format(TraducaoAlnolor.TraduzTagCache(2002087, "O MGV 7 não encontrou o instalador do LMP em {0}, você precisa instalar o LMP para utilizar o MGV 7.XX"), caminho);
                ExibeMensagem(descricao, titulo, true);
                return null;
            }
            return caminho;
        }


        /// <summary>
        /// Tenta chamar o programa de instalação do LMP, se o programa de instalação não estiver na pasta não exibe a tela de instalação
        /// </summary>
        /// <returns>Indica se conseguiu ou não</returns>
        public static bool TentaChamarInstaladorLMP()
        {
            string programaInstalacaoLMP = ObtemCaminhoInstaladorLMP();
            if (programaInstalacaoLMP == null)
                return false;
            Metodos.ExecutaPrograma(programaInstalacaoLMP, GetParametrosLMP(true), true, true, true);
            
            return true;
        }

        /// <summary>
        /// Tenta chamar o assistente de configuração do LMP, se ele não estiver na pasta do LMP não exibe a tela
        /// </summary>
        /// <returns>Indica se conseguiu ou não</returns>
        public static bool TentaChamarWizardLMP(bool configuraPrimeiraLicenca)
        {
            string programaInstalacaoLMP = CaminhoExecutavelNoLMP("LMPWizard.exe");
            if (programaInstalacaoLMP == null)
                return false;

            Metodos.ExecutaPrograma(programaInstalacaoLMP, GetParametrosLMP(configuraPrimeiraLicenca), true, true, true);
            return true;
        }

        /// <summary>
        /// Recupera os parâmetros para iniciar o LMP com base no MGV 7
        /// </summary>
        /// <param name="configuraPrimeiraLicenca">Configura uma licença disponibilizada pelo MGV7</param>     
        private static string GetParametrosLMP(bool configuraPrimeiraLicenca)
        {
            return GetParametrosLMP(configuraPrimeiraLicenca, idioma, true);
        }

        /// <summary>
        /// Recupera os parâmetros para iniciar o LMP com base no MGV 7
        /// </summary>
        /// <param name="configuraPrimeiraLicenca">Configura uma licença disponibilizada pelo MGV7</param>
        /// <param name="idiomaConexao">Define o idioma que vai ser enviado ao instalador do LMP</param>
        /// <param name="adicionaStringConexado">Adiciona a stringConexão na instalação.</param>       
        public static string GetParametrosLMP(bool configuraPrimeiraLicenca, int idiomaConexao, bool adicionaStringConexado)
        {
            string parametros = $"/PRODUTO={EnumProdutoTALNEVAN.MGV7_CLOUD} /IDIOMA={idiomaConexao} /CLOUD_ONLY ";
            if (configuraPrimeiraLicenca)
            {
                parametros += " /LICENCA_GRATUITA ";
            }
            if (adicionaStringConexado)
            {
                var stringConexaoMatriz = Metodos.CriptografaValor(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada);
                parametros += " /CNX=" + stringConexaoMatriz;
            }
            return parametros;
        }

        /// <summary>
        /// Codigo padrão para chamar o tradutor, existe tratamento para se o tradutor for null, retorna o texto padrão
        /// </summary>
        /// <param name="tradutor">Objeto do XML principal</param>
        /// <param name="codigo">Código do texto.</param>
        /// <param name="texto">Tradução por default caso não chegue do tradutor.</param>
        /// <returns>Tradução do XML em questão.</returns>
        private static string TraduzPorXML(Alnolor.Componentes.Traducao tradutor, string codigo,
            string texto)
        {
            if (tradutor == null)
                return texto;
            return tradutor.PegaTexto(codigo, texto);
        }

        /// <summary>
        /// Exibição simples de mensagem
        /// </summary>
        private static void ExibeMensagem(string msg, string titulo, bool erro = false)
        {
            msg = msg.Replace("\\n", "\n");
            MessageBoxIcon tipoIcone = erro ? MessageBoxIcon.Error : MessageBoxIcon.Warning;
            MessageBox.Show(msg, titulo, MessageBoxButtons.OK, tipoIcone);
        }

        /// <summary>
        /// Exibição de pergunta sim ou não.
        /// </summary>
        private static bool QuestionaUsuario(string msg, string titulo)
        {
            msg = msg.Replace("\\n", "\n");
            return MessageBox.Show(msg, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion


        #region Inventariar

        public void InventariaLoja(int codigoLojaMGV, DispositivoIoT deviceLoja)
        {
            MessageInventarioIoT_V0 messageInventario = new MessageInventarioIoT_V0();
            DadosMessageInventarioIoT_V0 dadosMessageInventario = (DadosMessageInventarioIoT_V0)messageInventario.ConstroiObjetoDados();
            DispositivoIoT dispositivoAssinatura = ObtemDispositivoAssinatura();
            if(dispositivoAssinatura != null)
            {
                dadosMessageInventario.idPai = dispositivoAssinatura.DeviceId;
                dadosMessageInventario.empresa = "TBD";
                dadosMessageInventario.unidade = codigoLojaMGV.ToString();
                dadosMessageInventario.linha = "C";
                dadosMessageInventario.produto = ((int)deviceLoja.TipoDispositivo).ToString();
                dadosMessageInventario.versao = "7.5.21";
                dadosMessageInventario.ip = Metodos.RetornaIPv4().FirstOrDefault();
                messageInventario.DefineConteudo(deviceLoja.DeviceId, CONSTANTES.APLICACAO_MGV7_CLOUD, dadosMessageInventario);
                string jsonMessageInventario = JsonConvert.SerializeObject(messageInventario);

                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
                {
                    lmpService.FazAdicaoNaFilaMensagens(new IoTMsg { DeviceId = deviceLoja.DeviceId, SharedKey = deviceLoja.Chave, MensagemJson = jsonMessageInventario }, codigoLojaMGV, 60);
                }
            }
        }

        public void InventariaAssinatura()
        {
            DispositivoIoT dispositivoAssinatura = ObtemDispositivoAssinatura();
            if (dispositivoAssinatura != null)
            {
                MessageInventarioIoT_V0 messageInventario = new MessageInventarioIoT_V0();
                DadosMessageInventarioIoT_V0 dadosMessageInventario = (DadosMessageInventarioIoT_V0)messageInventario.ConstroiObjetoDados();
                dadosMessageInventario.idPai = string.Empty;
                dadosMessageInventario.empresa = "TBD";
                dadosMessageInventario.unidade = string.Empty;
                dadosMessageInventario.linha = "C";
                dadosMessageInventario.produto = ((int)dispositivoAssinatura.TipoDispositivo).ToString();
                dadosMessageInventario.versao = "7.5.21";
                dadosMessageInventario.ip = Metodos.RetornaIPv4().FirstOrDefault();
                messageInventario.DefineConteudo(dispositivoAssinatura.DeviceId, CONSTANTES.APLICACAO_MGV7_CLOUD, dadosMessageInventario);
                string jsonMessageInventario = JsonConvert.SerializeObject(messageInventario);

                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
                {
                    lmpService.FazAdicaoNaFilaMensagens(new IoTMsg { DeviceId = dispositivoAssinatura.DeviceId, SharedKey = dispositivoAssinatura.Chave, MensagemJson = jsonMessageInventario },
                        0, 60);
                }
            }
        }

        /// <summary>
        /// Força atualizar estado das balanças
        /// </summary>
        public void AtualizaMsgIoTEstadoComunicacaoBalancas(int codigoLojaMGV, List<EstadoBalancaTO> list)
        {
            DispositivoIoT dispositivoAssinatura = ObtemDispositivoAssinatura();
            if (dispositivoAssinatura != null)
            {
                MessageStatusLojaIoT_V0 messageLoja = new MessageStatusLojaIoT_V0();
                DadosMessageStatusLoja_V0 dadosMessage = new DadosMessageStatusLoja_V0();
                dadosMessage.EstadoBalancas = JsonConvert.SerializeObject(list);
                messageLoja.DefineConteudo(dispositivoAssinatura.DeviceId, CONSTANTES.APLICACAO_MGV7_CLOUD, dadosMessage);
                string jsonMsgLoja = JsonConvert.SerializeObject(messageLoja);

                using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
                {
                    lmpService.FazAdicaoNaFilaMensagens(new IoTMsg { DeviceId = dispositivoAssinatura.DeviceId, SharedKey = dispositivoAssinatura.Chave, MensagemJson = jsonMsgLoja },
                         codigoLojaMGV, 60);
                }
            }
        }
        #endregion

        #endregion
        #endregion

        #region Métodos estáticos e auxiliares

        /// <summary>
        /// Recupera o diretório de instalação do LMP
        /// </summary>
        /// <param name="arquivo">Nome do arquivo a verificar.</param>
        /// <returns>Retorna o caminho completo do arquivo se ele estiver no diretório do LMP.</returns>
        public static string CaminhoExecutavelNoLMP(string arquivo)
        {
            string caminho = CaminhoInstalacaoLMP();

            if (string.IsNullOrEmpty(caminho))
            {
                return null;
            }

            string caminhoArquivo = caminho + Path.DirectorySeparatorChar + arquivo;

            return File.Exists(caminhoArquivo)
                ? caminhoArquivo
                : null;
        }


        /// <summary>
        /// Percorrendo o registro do windows, acha o caminho de instalação do LMP
        /// </summary>
        /// <returns></returns>
        public static string CaminhoInstalacaoLMP()
        {
            var caminho = MGVInstallationData.GetLMPInstallationPath();
            if (!string.IsNullOrEmpty(caminho))
                return caminho;

            try
            {
                string tituloInstalador     = "Licenciamento e Monitoramento Prix";
                string caminhoNoRegistro    = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{tituloInstalador}";
                var registry                = new RegistryHelper(caminhoNoRegistro);
                object value                = registry.LeValorEmRegistro("InstallLocation");
                if (value != null && Directory.Exists(value.ToString()))
                {
                    return value.ToString();
                }
            }
            catch
            {

            }

            string pathProgramFiles = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
            string pathRunProgramFiles = $@"{pathProgramFiles}{Path.DirectorySeparatorChar}Alnolor do Brasil{Path.DirectorySeparatorChar}LMP";

            if (Directory.Exists(pathRunProgramFiles))
            {
                return pathRunProgramFiles;
            }

            string pathProgramX86 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86);
            pathRunProgramFiles = $@"{pathProgramX86}{Path.DirectorySeparatorChar}Alnolor do Brasil{Path.DirectorySeparatorChar}LMP";

            if (Directory.Exists(pathRunProgramFiles))
            {
                return pathRunProgramFiles;
            }

            return null;
        }

        /// <summary>
        /// Valida a licença sempre, ignorando o cache de validação.
        /// </summary>
        public static bool LicencaValida()
        {
            RetornoValidacaoLicenca validacao = Licenciamento.GetLicenciamento().ValidaLicenca();
            ultimaValidadeLicenca = validacao.LicencaValida;
            return ultimaValidadeLicenca.Value;
        }

        /// <summary>
        /// Informa com base no último valor armazenado, caso esteja em cachê, se a licença é válida, caso contrário faz a consulta 
        /// se a licença é valida.
        /// </summary>
        /// <returns></returns>
        public static bool LicencaValidaCacheada()
        {
            TimeSpan tempoDesdeUltimaValidacao = DateTime.Now.Subtract(ultimaAtualizacaoValidadeCacheada);
            if (tempoDesdeUltimaValidacao.TotalMinutes < CONSTANTES.INTERVALO_MIN_CACHE_VALIDACAO_LICENCA && ultimaValidadeLicenca != null)
            {
                return ultimaValidadeLicenca.Value;
            }
            else
            {
                ultimaAtualizacaoValidadeCacheada = DateTime.Now;
                return LicencaValida();
            }
        }


        /// <summary>
        /// Envia e-mail via LMP
        /// </summary>
        public bool EnviaMsgEmail(int codigoDaLoja, string deviceId, string sharedKey, cloud.zalvivik.comuns.Implementation.EmailData dadosEmail)
        {
            MensagemIoT mensagem = new MensagemIoT()
            {
                aplicacao = CONSTANTES.APLICACAO_MGV7_CLOUD,
                opcode    = "EE", // Evento de Email
                dados     = JsonConvert.SerializeObject(dadosEmail),
                tipo      = "O".First().ToString(),
                versao    = "0",
                deviceid  = deviceId
            };

            var msg = new IoTMsg()
            {
                MensagemJson = JsonConvert.SerializeObject(mensagem),
                DeviceId     = deviceId,
                SharedKey    = sharedKey
            };

            bool resultado = EnviaMsgCloud(msg, codigoDaLoja);
            return resultado;
        }


        /// <summary>
        /// Cria o pedido de download para as balanças
        /// </summary>
        public bool FazPedidoDownloadFirmware(int versaoSoftware, string cRC, int numeroLoja, EnumProdutoTALNEVAN produto, int assinatura, int enderecoBalanca)
        {
            using (ILMPService lmpService = LMPFactory.FabricaLMPService(_conexao))
            {
                return lmpService.InserirPedidoDownloadFirmwareCloud(versaoSoftware, cRC, numeroLoja, produto, assinatura, enderecoBalanca);
            }
        }

        #endregion

    }

}
