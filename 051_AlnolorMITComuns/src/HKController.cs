/*
 * Keeps one process-wide picture of the licensing hardkey state for the MIT applications.
 * Inicializa starts a background loop. The loop repeatedly calls VerificaHardKey into the scratch
 * object DadosLeituraHK and, on success, TrataLeituraHKSucesso copies the result into DadosHK,
 * which ObtemDadosHK and SerializaDadosHK expose. A reading is made by this station through the
 * LMP server over TCP (ValidaClientHK) when it is the configured responsible computer; otherwise
 * it comes from the responsible computer's WCF service, whose pipe-separated answer
 * AtualizaDadosHardkey parses. Encerra stops the loop, and Refresh runs a check straight into
 * DadosHK.
 */
namespace Alnolor.MIT.Comuns
{
	using System;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using System.Threading;
	using talnevan.lmp.comuns.Factories;
	using Alnolor.Componentes;
	using Alnolor.Componentes.Logger;
	using Alnolor.MIT.Comuns.Enumerates;
	using talnevan.lmp.comuns.TOs;

	public class HKController
    {

        #region Constantes da HK de Produção MITU
        /// <summary>
        /// Identification values for the updater hardkey, read only by ValidaHardKeyAtualizadora
        /// and passed unchanged to LocalHardKey.ValidaSistema.
        /// </summary>
        private struct CONSTANTES
        {
            public const uint HARD_KEY_LIC_ID = 930121277;

            public const string HARD_KEY_LIC_CODIGO = "16";

            public const int HARD_KEY_LIC_SISTEMA = 1;

            public const string HARD_KEY_LIC_SOFTWARE = "MITU";
        }

        #endregion



        /// <summary>
        /// One hardkey reading. The controller holds two of them: DadosLeituraHK is overwritten by
        /// every check, and DadosHK holds the last successful result that callers see. The defaults
        /// describe "no key": empty serial, zero licences, NaoDetectada, not validated by the web
        /// service and TipoFuncionamento Nenhum.
        /// </summary>
        public class InformacoesHK
        {
            public string VersaoProgramaHK { get; set; }

            public uint uID { get; set; }

            public string SeriaHardKey { get; set; } = string.Empty;

            public int NumeroLicencasMITPlayerLight { get; set; } = 0;

            public bool HKValidadoPeloWS { get; set; } = false;

            public string ServidorValidadorHK { get; set; } = string.Empty;

            public EnumHardkey HardkeyInserida { get; set; } = EnumHardkey.NaoDetectada;

            public int AssinaturaLMP { get; set; }

            public EnumTipoUrlCloud AmbienteCloud { get; set; }

            /// <summary>
            /// Tipo de funcionamento da validação da hardkey
            /// </summary>
            public EnumTipoFuncionamentoHK TipoFuncionamento { get; set; } = EnumTipoFuncionamentoHK.Nenhum;
        }


        /// <summary>
        /// Trata evento desencadeado quando a hardkey não estiver inserida ou sem licenças válidas
        /// </summary>
        public event EventHandler OnHKNaoDetectada;


        /// <summary>
        /// threadAtiva
        /// </summary>
        private bool threadAtiva;

        /// <summary>
        /// threadControle
        /// </summary>
        private Thread threadControle;

        /// <summary>
        /// Instancia desta classe
        /// </summary>
        private static HKController instancia = null;


        /// <summary>
        /// Indica se a informação de hk esta sendo solicitada por um serviço, ou seja, concorre com a verificação da HK no thread do aplicativo visual
        /// </summary>
        private bool InformacoesSolicitadasPorServico;

        /// <summary>
        /// Singleton da Classe
        /// </summary>
        public static HKController Instancia
        {
            // Created on first access; the private constructor leaves this property as the only
            // way to get an instance.
            get
            {
                if (instancia == null)
                    instancia = new HKController();

                return instancia;
            }
        }

        /// <summary>
        /// Time of the last successful check. Because it starts at construction time, the 24-hour
        /// grace period in ControleThread also covers startup before any key has been read.
        /// </summary>
        private DateTime UltimaLeituraValida = DateTime.Now;
        /// <summary>
        /// Scratch reading filled by each VerificaHardKey call in the loop; its HardkeyInserida
        /// value also chooses between 2-second and 30-minute polling.
        /// </summary>
        private InformacoesHK DadosLeituraHK = new InformacoesHK();
        /// <summary>
        /// Published state. It is updated field by field, so references returned by ObtemDadosHK
        /// stay current, except when the 24-hour expiry replaces it with a new instance.
        /// </summary>
        private InformacoesHK DadosHK = new InformacoesHK();


        /// <summary>
        /// Consulta os dados carregados pelo HW 
        /// </summary>
        /// <returns></returns>
        public InformacoesHK ObtemDadosHK()
        {
            // Returns the live shared object, not a copy; later checks and Refresh change it in
            // place.
            return DadosHK;
        }

        private HKController() { }


        /// <summary>
        /// Iniciaiza o thread de controle da Hk que consulta ela de tempo em tempo 
        /// </summary>
        public void Inicializa(bool infoSolicitadasPorServico)
        {

            // Stored before the thread starts, so VerificaHardKey sees it on its first pass. When
            // true, a station that is not the responsible computer skips the WCF query and its
            // check returns false.
            this.InformacoesSolicitadasPorServico = infoSolicitadasPorServico;

            this.threadAtiva = true;

            this.threadControle = new Thread(ControleThread);

            this.threadControle.Name = "HKController - threadControle";

            // Background thread, so it does not keep the process alive; Encerra is the orderly way
            // to stop it.
            this.threadControle.IsBackground = true;

            this.threadControle.Start();
        }


        /// <summary>
        /// Consula hardkey e verifica se esta inserida corretamente de tempo em tempo
        /// </summary>
        private void ControleThread()
        {
            // The stopwatch measures time since the last check started. The loop wakes every 200
            // ms and calls VerificaHardKey only when the relevant interval has passed.
            Stopwatch sw = new Stopwatch();

            sw.Start();

            // Runs until Encerra clears threadAtiva. A fresh DadosLeituraHK is NaoDetectada, so
            // the first check happens about 2 seconds after start. While the reading stays
            // NaoDetectada, checks repeat every 2 seconds; otherwise they repeat every 30 minutes
            // (1000 * 60 * 30 = 1,800,000 ms).
            while (this.threadAtiva)
            {
                //verificação com menor tempo de espera se não detectada
                if (DadosLeituraHK.HardkeyInserida == EnumHardkey.NaoDetectada
                    && sw.ElapsedMilliseconds >= 2000)
                {
                    // Restarting before the check measures the interval from the start of the
                    // check, so time spent inside VerificaHardKey counts toward the next wait.
                    sw.Restart();

                    if (VerificaHardKey(ref DadosLeituraHK))
                    {
                        TrataLeituraHKSucesso();
                    }
                    else
                    {
                        //mantem informações atuais da HK por no máximo 24 horas, depois nao mantém
                        if ((DateTime.Now - this.UltimaLeituraValida).TotalHours >= 24)
                        {
                            // A failed check keeps the published data for up to 24 hours after the
                            // last success. After that, DadosHK is reset to the "no key" defaults
                            // and OnHKNaoDetectada is raised. The event fires again on every
                            // failed 2-second check until a read succeeds. References obtained
                            // earlier from ObtemDadosHK keep the old values, because a new
                            // instance replaces the field.
                            DadosHK = new InformacoesHK();
                            OnHKNaoDetectada?.Invoke(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    //Com a HK detectada o programa fica verificando de 30 em 30 minutos
                    if (sw.ElapsedMilliseconds >= (1000 * 60) * 30)
                    {
                        // In the 30-minute branch a failed check leaves DadosHK untouched. If the
                        // failure left DadosLeituraHK at NaoDetectada, the next pass switches back
                        // to 2-second polling, where the 24-hour rule applies.
                        sw.Restart();

                        if (VerificaHardKey(ref DadosLeituraHK))
                            TrataLeituraHKSucesso();
                    }
                }

                // Polling granularity; it also bounds how long Encerra's Join waits when no check
                // is running.
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Copies a successful reading into DadosHK one field at a time instead of swapping
        /// objects, and restarts the 24-hour expiry clock. uID and VersaoProgramaHK are not copied.
        /// </summary>
        private void TrataLeituraHKSucesso()
        {
            UltimaLeituraValida = DateTime.Now;
            DadosHK.ServidorValidadorHK = DadosLeituraHK.ServidorValidadorHK;
            DadosHK.HKValidadoPeloWS = DadosLeituraHK.HKValidadoPeloWS;
            DadosHK.TipoFuncionamento = DadosLeituraHK.TipoFuncionamento;
            DadosHK.HardkeyInserida = DadosLeituraHK.HardkeyInserida;
            DadosHK.SeriaHardKey = DadosLeituraHK.SeriaHardKey;
            DadosHK.NumeroLicencasMITPlayerLight = DadosLeituraHK.NumeroLicencasMITPlayerLight;
            DadosHK.AssinaturaLMP = DadosLeituraHK.AssinaturaLMP;
            DadosHK.AmbienteCloud = DadosLeituraHK.AmbienteCloud;
        }

        /// <summary>
        /// Encerra a thread de controle
        /// </summary>
        public void Encerra()
        {
            // Clearing the flag ends the loop after its current 200 ms sleep or running check.
            this.threadAtiva = false;

            try
            {
                // Waits up to 500 ms for the loop to finish, then aborts it; any exception from
                // Join or Abort is swallowed so shutdown continues.
                if (this.threadControle != null && !this.threadControle.Join(500))
                    this.threadControle.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Serializa os dados da Hk para transferencia de informações entre serviço e app visual
        /// </summary>
        /// <returns></returns>
        public static string SerializaDadosHK()
        {
            // Produces "licences|kind|serial" from DadosHK, with the enum written as its integer.
            // For example, 10 licences, kind value 2 and serial X1 give "10|2|X1".
            // AtualizaDadosHardkey reads this same layout.
            return Instancia.ObtemDadosHK().NumeroLicencasMITPlayerLight.ToString() + "|" +
                (int)Instancia.ObtemDadosHK().HardkeyInserida + "|" +
                Instancia.ObtemDadosHK().SeriaHardKey;
        }

        /// <summary>
        /// Desserliza os dados recebidos pelo computador serialziado
        /// </summary>
        /// <param name="DadosLeituraHK"></param>
        /// <param name="dadosRecebidosWS"></param>
        public static bool AtualizaDadosHardkey(ref InformacoesHK DadosLeituraHK, string dadosRecebidosWS)
        {
            bool retorno = false;

            try
            {
                // Parts beyond the third are ignored, so a serial containing "|" is cut at that
                // character.
                string[] spt = dadosRecebidosWS.Split('|');
                if (spt.Length >= 3)
                {
                    // Fields are assigned in order, so if the second part is not numeric, the
                    // licence count has already been overwritten when the FormatException is
                    // caught. A null input also ends in the catch and returns false.
                    DadosLeituraHK.NumeroLicencasMITPlayerLight = Convert.ToInt32(spt[0]);
                    DadosLeituraHK.HardkeyInserida = (EnumHardkey)Convert.ToInt32(spt[1]);
                    DadosLeituraHK.SeriaHardKey = spt[2].Trim();
                    retorno = true;
                }
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.Message, CategoriaLogAplicacao.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Valida os dados da licença para validar hk diretamento nas informações de assinatura da cloud
        /// </summary>
        /// <param name="DadosLeituraHK"></param>
        /// <returns></returns>
        private static bool ValidadDadosHKLMP(ref InformacoesHK DadosLeituraHK)
        {
            // Starts from NaoDetectada, so any path that fails, including having no stores
            // configured, leaves the reading marked as not detected; only ValidaClientHK raises it
            // to Loja or Global.
            DadosLeituraHK.HardkeyInserida = EnumHardkey.NaoDetectada;

            bool retorno = false;

            Lojas lojas = new Lojas();

            lojas.CarregaArquivoCFGLojas();

            if (lojas.LojasCadastradas.Count > 0)
            {
                using (CheckBanco check = new CheckBanco()) //cria banco para ser usado com dispose
                {
                    Configuracao configAtual = new Configuracao();

                    // The connection string comes from the entry chosen by
                    // Lojas.EncontraIndiceLojaAtual, while the other lookups in this class use
                    // entry 0.
                    configAtual.StringConexao = check.CarregaStringViaConfiguracaoViaStream(lojas.LojasCadastradas[Lojas.EncontraIndiceLojaAtual()].Configuracao);

                    configAtual.Primeiro();

                    // With LMP enabled in the configuration, the configured server is asked;
                    // otherwise this machine is tried as a local LMP server on port 4000.
                    if (configAtual.Entidade.HabilitaLMP)
                        retorno = VerificaLMP(ref DadosLeituraHK, configAtual);
                    else
                        retorno = VerificaLMPLocal(ref DadosLeituraHK, configAtual);
                }

                // Subscription and cloud environment are filled whenever a store exists, even if
                // the hardkey check failed.
                DadosLeituraHK.AssinaturaLMP = Dispositivo.Instancia.GetAssinaturaEAmbienteAssinaturaPrincipal(out EnumTipoUrlCloud ambiente);
                DadosLeituraHK.AmbienteCloud = ambiente;
            }

            return retorno;
        }

        private static bool VerificaLMP(ref InformacoesHK DadosLeituraHK,
            Configuracao configuracao)
        {
            bool sucesso = false;
            // The server is contacted only when LMPHelper.VerificaEAtualiza returns true;
            // otherwise the result is false. The stored port is text converted here, so a
            // non-numeric value throws to the caller.
            if (LMPHelper.VerificaEAtualiza())
                sucesso = ValidaClientHK(ref DadosLeituraHK, configuracao.Entidade.IP_Servidor_LMP, Convert.ToInt32(configuracao.Entidade.Porta_Servidor_LMP));
            return sucesso;
        }


        private static bool VerificaLMPLocal(ref InformacoesHK DadosLeituraHK,
            Configuracao configuracao)
        {
            bool sucesso = false;

            int Porta = Convert.ToInt32("4000");

            // Uses the first address returned for this computer as the server address.
            sucesso = ValidaClientHK(ref DadosLeituraHK, FuncoesGerais.RetornaEnderecosComputador()[0], Porta);

            if (sucesso)
            {
                // On success, this local server is written into the configuration and saved, so
                // later checks take the VerificaLMP path with that address and port.
                configuracao.Entidade.HabilitaLMP = true;
                configuracao.Entidade.IP_Servidor_LMP = FuncoesGerais.RetornaEnderecosComputador()[0];
                configuracao.Entidade.Porta_Servidor_LMP = "4000";
                configuracao.Salva();
            }
            return sucesso;
        }


        /// <summary>
		/// Carrega o números de licenças disponível no servidor HK
		/// </summary>
		/// <returns></returns>
		public static bool ValidaClientHK(ref InformacoesHK DadosLeituraHK, string ip, int porta)
        {
            // Returns true when the server accepts program code MITL (kind Loja) or, failing that,
            // MITG (kind Global). Up to three attempts are made, and an attempt whose connection
            // cannot be opened still counts.
            int RetornoHK = 0, tentativa = 0;
            bool sucesso = false;
            string Retorno = string.Empty;

            byte[] DadosConsulta = new byte[16];

            using (ClientHardKey ClienteTCP = new ClientHardKey())
            {
                try
                {
                    ClienteTCP.client.IP = ip;

                    ClienteTCP.client.Porta = porta;

                    // The loop stops as soon as a code is accepted, whether or not PedeLicencas
                    // then succeeds, so the return value reflects the code match. Licence count
                    // and serial are filled only when PedeLicencas returns true.
                    while (!sucesso && tentativa < 3)
                    {
                        if (ClienteTCP.client.Abre() && ClienteTCP.client.ClienteTCP.Connected)
                        {
                            // DadosConsulta is the 16-byte buffer handed to the key query; it is
                            // later converted to the text whose first three characters hold the
                            // licence count.
                            RetornoHK = ClienteTCP.ObtemFuncionalidades("MITL", "16", DadosConsulta);

                            if (RetornoHK == 1)
                            {
                                DadosLeituraHK.HardkeyInserida = EnumHardkey.Loja;
                                //valida leitura da HK para recuperar numero de licensas
                                sucesso = true;
                            }
                            else
                            {
                                if (InformacoesMIT.LogDebug)
                                    Logger.GeraLog(string.Format("retorno: {0} no ConstantesMIT.ProgramaHardkeyLoja", RetornoHK), CategoriaLogAplicacao.Mensagem);

                                //Tenta converter para hK Global
                                RetornoHK = ClienteTCP.ObtemFuncionalidades("MITG", "16", DadosConsulta);

                                if (RetornoHK == 1)
                                {
                                    DadosLeituraHK.HardkeyInserida = EnumHardkey.Global;
                                    //valida leitura da HK para recuperar numero de licensas
                                    sucesso = true;
                                }
                                else
                                {
                                    if (InformacoesMIT.LogDebug)
                                        Logger.GeraLog(string.Format("retorno: {0} no ConstantesMIT.ProgramaHardkeyGlobal", RetornoHK), CategoriaLogAplicacao.Mensagem);

                                }
                            }
                        }

                        bool ret_lic = false;
                        if (sucesso)
                        {
                            ret_lic = ClienteTCP.PedeLicencas();
                        }


                        if (ret_lic)
                        {
                            Retorno = Metodos.ConvertByteListToString(DadosConsulta);

                            // The first three characters are parsed as the count; for example,
                            // text starting "025" gives 25. A shorter or non-numeric text throws,
                            // and the catch turns that into false even though HardkeyInserida was
                            // already set.
                            DadosLeituraHK.NumeroLicencasMITPlayerLight = Convert.ToInt32(Retorno.Substring(0, 3));

                            // The serial is taken from the first licence entry returned by the
                            // server.
                            DadosLeituraHK.SeriaHardKey = Metodos.ConvertByteListToString(ClienteTCP.RetornoLicencasServerHK.Licencas[0].NumeroSerie);
                        }
                        else
                        {
                            if (InformacoesMIT.LogDebug)
                                Logger.GeraLog(string.Format("retorno: {0} - licenças: {1} ", sucesso, ret_lic), CategoriaLogAplicacao.Mensagem);
                        }

                        tentativa++;
                    }

                }
                catch (Exception ex)
                {
                    // Any failure in connecting, querying or parsing is logged and reported as
                    // false; the finally block closes the connection in every case.
                    Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.Mensagem);

                    sucesso = false;
                }
                finally
                {
                    ClienteTCP.client.Fecha();
                }
            }

            return sucesso;
        }

        /// <summary>
        /// Verific funcionalidades da chave para validar a inserção da mesma
        /// </summary>
        /// <returns></returns>
        private static bool VerificaHardKey(ref InformacoesHK DadosLeituraHK)
        {
            // There are three outcomes. If this station is the responsible computer, it checks the
            // LMP server itself (TipoFuncionamento LMP). If it is not, then unless running for a
            // service, it asks the responsible computer over WCF and then also checks LMP
            // (ComputadorResponsavel). A service on another station returns false without any
            // check.
            bool HardkeyInserida = false;

            // The source fields are cleared first, so a failed check never keeps the source of an
            // earlier success.
            DadosLeituraHK.ServidorValidadorHK = string.Empty;

            DadosLeituraHK.HKValidadoPeloWS = false;

            DadosLeituraHK.TipoFuncionamento = EnumTipoFuncionamentoHK.Nenhum;

            if (EstacaoAtualEhComputadorResponsavel())
            {
                if (ValidadDadosHKLMP(ref DadosLeituraHK))
                {
                    DadosLeituraHK.ServidorValidadorHK = string.Empty;

                    DadosLeituraHK.HKValidadoPeloWS = false;

                    DadosLeituraHK.TipoFuncionamento = EnumTipoFuncionamentoHK.LMP;

                    HardkeyInserida = true;
                }
            }
            else if (!Instancia.InformacoesSolicitadasPorServico)
            {
                Lojas lojas = new Lojas();

                lojas.CarregaArquivoCFGLojas();

                if (lojas.LojasCadastradas.Count > 0)
                {
                    using (CheckBanco check = new CheckBanco()) //cria banco para ser usado com dispose
                    {
                        Configuracao configAtual = new Configuracao();

                        // Reads the responsible computer's address and WCF port from the first
                        // configured store.
                        configAtual.StringConexao = check.CarregaStringViaConfiguracaoViaStream(lojas.LojasCadastradas[0].Configuracao);

                        configAtual.Primeiro();

                        if (!string.IsNullOrEmpty(configAtual.Entidade.ComputadorResponsavelComunicacao))
                        {
                            try
                            {
                                ClienteWCFMit.MitWcfClient ws = WSMitClientHelper.InicializaServicoTCP(configAtual.Entidade.ComputadorResponsavelComunicacao,
                                    configAtual.Entidade.PortaTCPWcfTCP);

                                string RetornoWS = ws.InformacoesHardKey();

                                if (RetornoWS.Trim() != string.Empty)
                                {
                                    // ValidadDadosHKLMP runs only when the WCF text parsed, and it
                                    // resets HardkeyInserida before its own check. The kind kept
                                    // is therefore the one from the LMP server, while the licence
                                    // count and serial from the text stay unless ValidaClientHK
                                    // replaces them.
                                    if (AtualizaDadosHardkey(ref DadosLeituraHK,
                                        RetornoWS) && ValidadDadosHKLMP(ref DadosLeituraHK))
                                    {
                                        DadosLeituraHK.ServidorValidadorHK = configAtual.Entidade.ComputadorResponsavelComunicacao;
                                        DadosLeituraHK.HKValidadoPeloWS = true;
                                        DadosLeituraHK.TipoFuncionamento = EnumTipoFuncionamentoHK.ComputadorResponsavel;

                                        HardkeyInserida = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // WCF or parsing errors are logged and leave the result false.
                                Logger.GeraLog(ex.Message, CategoriaLogAplicacao.Erro);
                            }
                        }
                    }
                }
            }
            return HardkeyInserida;
        }

        /// <summary>
        /// Método acionado pela interface para resolver validação hK
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            bool Retorno = false;

            // Checks directly into DadosHK, bypassing DadosLeituraHK and TrataLeituraHKSucesso.
            // UltimaLeituraValida is not updated, and the fields a failed check clears appear in
            // the published data at once.
            Retorno = VerificaHardKey(ref DadosHK);

            return Retorno;
        }

        /// <summary>
        /// Verifica se estação atual é computador responsável pela comunicação
        /// </summary>
        /// <returns></returns>
        private static bool EstacaoAtualEhComputadorResponsavel()
        {

            // True only when the first store's ComputadorResponsavelComunicacao equals, as exact
            // text, one of the addresses returned for this computer; no stores or an empty setting
            // give false.
            bool IehComputadorResponsavel = false;

            Lojas lojas = new Lojas();

            lojas.CarregaArquivoCFGLojas();

            if (lojas.LojasCadastradas.Count > 0)
            {
                using (CheckBanco check = new CheckBanco()) //cria banco para ser usado com dispose
                {
                    Configuracao configAtual = new Configuracao();

                    configAtual.StringConexao = check.CarregaStringViaConfiguracaoViaStream(lojas.LojasCadastradas[0].Configuracao);

                    configAtual.Primeiro();

                    if (!string.IsNullOrEmpty(configAtual.Entidade.ComputadorResponsavelComunicacao))
                    {
                        //obtem todos endereços ip local
                        var ips = FuncoesGerais.RetornaEnderecosComputador();

                        foreach (string ip in ips)
                        {
                            if (ip == configAtual.Entidade.ComputadorResponsavelComunicacao)
                                IehComputadorResponsavel = true;
                        }
                    }
                }
            }
            return IehComputadorResponsavel;
        }

        /// <summary>
        /// Valida a hardkey de atualização.
        /// Qualquer posto de trabalho podera conter 
        /// ela, não limitado às primeiras x licenças.
        /// </summary>
        /// <returns></returns>
        public static bool ValidaHardKeyAtualizadora()
        {
            // Checks a locally attached updater key using CONSTANTES. On success it marks DadosHK
            // as Atualizadora directly, a value the background loop overwrites on its next
            // successful check.
            bool ehAtualizadora = false;

            //configura HK atualizadora
            LocalHardKey lhkc = new LocalHardKey();
            lhkc.uID = CONSTANTES.HARD_KEY_LIC_ID;
            int ret = lhkc.ValidaSistema(CONSTANTES.HARD_KEY_LIC_SISTEMA, CONSTANTES.HARD_KEY_LIC_SOFTWARE, CONSTANTES.HARD_KEY_LIC_CODIGO);
            if (ret == 1)
            {
                Instancia.ObtemDadosHK().HardkeyInserida = EnumHardkey.Atualizadora;
                ehAtualizadora = true;
            }

            return ehAtualizadora;
        }

        /// <summary>
        /// Valida a hardkey global
        /// </summary>
        /// <param name="lhk"></param>
        /// <returns></returns>
        private static bool ValidaHKGlobal(ref InformacoesHK DadosLeituraHK,
            LocalHardKey lhk)
        {

            // Sets the key identifier before ValidaSistema, whose result counts as a match only
            // when it is 1. On a match, the licences and serial are read from the LocalHardKey and
            // version "16" is recorded.
            bool HardkeyInserida = false;
            //tenta global
            lhk.uID = 3296155125;
            HardkeyInserida = lhk.ValidaSistema(2009, "MITG", "16") == 1;

            if (HardkeyInserida)
            {
                DadosLeituraHK.uID = 3296155125;
                DadosLeituraHK.NumeroLicencasMITPlayerLight = lhk.NumeroLicensasAtual;
                DadosLeituraHK.SeriaHardKey = lhk.SerialHK;
                DadosLeituraHK.VersaoProgramaHK = "16";
            }

            return HardkeyInserida;
        }

        /// <summary>
        /// Valida hardkey de loja
        /// </summary>
        /// <param name="lhk"></param>
        /// <returns></returns>
        private static bool ValidaHKLoja(ref InformacoesHK DadosLeituraHK,
            LocalHardKey lhk)
        {
            // Same steps as ValidaHKGlobal, with program code MITL.
            bool HardkeyInserida = false;
            lhk.uID = 3296155125;
            HardkeyInserida = lhk.ValidaSistema(2009, "MITL", "16") == 1;

            if (HardkeyInserida)
            {
                DadosLeituraHK.uID = 3296155125;
                DadosLeituraHK.NumeroLicencasMITPlayerLight = lhk.NumeroLicensasAtual;
                DadosLeituraHK.SeriaHardKey = lhk.SerialHK;
                DadosLeituraHK.VersaoProgramaHK = "16";
            }

            return HardkeyInserida;
        }

        /// <summary>
        /// Valida a hardkey global com codigo antigo
        /// </summary>
        /// <param name="lhk"></param>
        /// <returns></returns>
        private static bool ValidaHKGlobalComCodigoHKAntigo(ref InformacoesHK DadosLeituraHK,
            LocalHardKey lhk)
        {
            // Same steps as ValidaHKGlobal, with the other key identifier.
            bool HardkeyInserida = false;
            //tenta global
            lhk.uID = 1460687892;
            HardkeyInserida = lhk.ValidaSistema(2009, "MITG", "16") == 1;

            if (HardkeyInserida)
            {
                DadosLeituraHK.uID = 1460687892;
                DadosLeituraHK.NumeroLicencasMITPlayerLight = lhk.NumeroLicensasAtual;
                DadosLeituraHK.SeriaHardKey = lhk.SerialHK;
                DadosLeituraHK.VersaoProgramaHK = "16";
            }

            return HardkeyInserida;
        }

        /// <summary>
        /// Valida Hardkey Local antiga
        /// </summary>
        /// <param name="lhk"></param>
        /// <returns></returns>
        private static bool ValidaHKLojaComCodigoHKAntigo(ref InformacoesHK DadosLeituraHK,
            LocalHardKey lhk)
        {
            // Same steps as ValidaHKLoja, with the other key identifier.
            bool HardkeyInserida = false;
            lhk.uID = 1460687892;
            HardkeyInserida = lhk.ValidaSistema(2009, "MITL", "16") == 1;

            if (HardkeyInserida)
            {
                DadosLeituraHK.uID = 1460687892;
                DadosLeituraHK.NumeroLicencasMITPlayerLight = lhk.NumeroLicensasAtual;
                DadosLeituraHK.SeriaHardKey = lhk.SerialHK;
                DadosLeituraHK.VersaoProgramaHK = "16";
            }

            return HardkeyInserida;
        }

        /// <summary>
        /// Valida Hk de versão 1.3
        /// </summary>
        /// <param name="lhk"></param>
        /// <returns></returns>
        private static bool ValidaHKAnterior1_3(ref InformacoesHK DadosLeituraHK,
            LocalHardKey lhk)
        {
            // Uses program MITM with code "01"; a match records zero licences and version "01".
            bool HardkeyInserida = false;
            lhk.uID = 1460687892;
            HardkeyInserida = lhk.ValidaSistema(2009, "MITM", "01") == 1;

            if (HardkeyInserida)
            {
                DadosLeituraHK.uID = 1460687892;
                DadosLeituraHK.NumeroLicencasMITPlayerLight = 0;
                DadosLeituraHK.SeriaHardKey = lhk.SerialHK;
                DadosLeituraHK.VersaoProgramaHK = "01";
            }

            return HardkeyInserida;
        }


        /// <summary>
        /// Consulta o dispositivo atual
        /// </summary>
        public DispositivoIoT ObtemDispositivoAssinatura()
        {
            talnevan.lmp.comuns.TOs.DispositivoIoT dispositivo = null;

            Lojas lojas = new Lojas();

            lojas.CarregaArquivoCFGLojas();

            string connStringLoja = string.Empty;

            //sempre faz a consulta na configuração principal que hoje eh a mesma da hk... é assim por enquanto!
            using (CheckBanco check = new CheckBanco())
            {

                // The connection string always comes from the global store's configuration, and
                // CheckBanco is disposed before the service is created.
                connStringLoja = check.CarregaStringViaConfiguracaoViaStream(lojas.LojaGlobal.Configuracao);

            }

            // The LMP service is built from that connection string and disposed after the single
            // device query.
            using (var lmpService = LMPFactory.FabricaLMPService(connStringLoja, false, false))
            {
                dispositivo = lmpService.ConsultaDispositivoLicenciamentoAssinatura();
            }

            return dispositivo;
        }
    }
}
