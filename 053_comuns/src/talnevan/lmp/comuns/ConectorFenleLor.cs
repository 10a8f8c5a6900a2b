using System;
using System.Collections.Generic;
using Alnolor.Componentes.Logger;
using priralix.iot.cloud.prix.core;
using priralix.iot.cloud.prix.core.Messages;
using talnevan.lmp.comuns.IoT.Threads;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns
{
    /// <summary>
    /// Link of the LMP with the cloud: queues IoT messages and files in the database of each
    /// licence, reads the integration options and, in the process that sends them, runs the
    /// software-version monitoring threads.
    /// </summary>
    public class ConectorFenleLor
    {
        private static readonly ConectorFenleLor mObjeto = new ConectorFenleLor();
        public static ConectorFenleLor Objeto
        {
            get { return mObjeto; }
        }

        private readonly ThreadMonitoraDownloadVersaoSoftware mThreadUltimaVersao = new ThreadMonitoraDownloadVersaoSoftware();
        private readonly ThreadsMonitoraDownloadEspecificoVersaoSoftware mThreadsVersaoEspecifica = new ThreadsMonitoraDownloadEspecificoVersaoSoftware();
        private List<DadoLicencaLMP> mDadosLicencaLMP = new List<DadoLicencaLMP>();

        /// <summary>
        /// Licences the threads work on; a new list reaches them on their next pass.
        /// </summary>
        public List<DadoLicencaLMP> DadosLicencaLMP
        {
            get { return mDadosLicencaLMP; }
            set
            {
                mDadosLicencaLMP = value ?? new List<DadoLicencaLMP>();
                mThreadUltimaVersao.DadosLicencaLMP = mDadosLicencaLMP;
                mThreadsVersaoEspecifica.DadosLicencaLMP = mDadosLicencaLMP;
            }
        }

        public bool ResponsavelPorEnviarMensagensIoT { get; set; }

        public void Inicializa(bool podeRodarSemHardkey)
        {
            DadosLicencaLMP = mDadosLicencaLMP;
            if (ResponsavelPorEnviarMensagensIoT)
            {
                mThreadUltimaVersao.DisparaThread();
                mThreadsVersaoEspecifica.DisparaThreads();
            }
        }

        /// <summary>
        /// The threads keep running with no licence to work on.
        /// </summary>
        public void Encerra()
        {
            DadosLicencaLMP = new List<DadoLicencaLMP>();
        }

        public string ObtemOpcoesIntegracao(string id, string chave)
        {
            ConfiguracaoLMP configuracao = new ConfiguracaoLMP();
            configuracao.Le();
            InfoCfgIntegracaoParam parametros = new InfoCfgIntegracaoParam() { DeviceId = id, Chave = chave, proxySettings = HelperLMP.MontaProxySettingsLMP() };
            return IoTDevicesController.Objeto.ObtemOpcoesIntegracao(parametros, configuracao.AmbienteIoT);
        }

        public bool FazAdicaoNaFilaMensagens(IoTMsg mensagem, int unidade, string stringConexao, int segundosValidade)
        {
            using (FilaMsgIoTNegocio negocio = new FilaMsgIoTNegocio())
            {
                negocio.StringConexao = stringConexao;
                negocio.Novo();
                negocio.Entidade.Msg = mensagem;
                negocio.Entidade.Unidade = unidade;
                negocio.Entidade.SegundosValidade = segundosValidade;
                negocio.Entidade.DataAdd = DateTime.Now;
                negocio.Entidade.DataUltimaTentativa = DateTime.Now;
                negocio.Entidade.Enviada = false;
                return Salva(negocio);
            }
        }

        public bool FazAdicaoNaFilaArquivos(IoTMsg mensagem, int unidade, string stringConexao, int segundosValidade)
        {
            using (FilaArquivoNegocio negocio = new FilaArquivoNegocio())
            {
                negocio.StringConexao = stringConexao;
                negocio.Novo();
                negocio.Entidade.Msg = mensagem;
                negocio.Entidade.Unidade = unidade;
                negocio.Entidade.SegundosValidade = segundosValidade;
                negocio.Entidade.DataAdd = DateTime.Now;
                negocio.Entidade.DataUltimaTentativa = DateTime.Now;
                negocio.Entidade.Enviada = false;
                return Salva(negocio);
            }
        }

        private static bool Salva(Alnolor.Componentes.CadastroBase negocio)
        {
            bool ok = negocio.Salva();
            if (!ok)
                LoggerLMP.GeraLog("Falha ao adicionar na fila: " + negocio.MensagemErroCadastro + " " + negocio.UltimaExcecao, CategoriaLogAplicacao.Erro);
            return ok;
        }
    }
}
