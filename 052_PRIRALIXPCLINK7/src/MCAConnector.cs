/*
 * Gives COM clients an int-coded front end for several devices, each held as a ConexaoMCA under
 * its IP string. Inicializa must succeed first: it stores the ports and the hard-key server
 * address, then validates through a hard-key client. The validation result sets Inicializado.
 * Every command and reading goes through ValidaPedido, which revalidates once 10 minutes have
 * passed and checks that the IP was added. AdicionaMCA and RemoveMCA manage the dictionary, and
 * Encerra releases the hard-key validation.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using PRIRALIX.PCLINK7.Enums;
using PRIRALIX.PCLINK7.Interfaces;
using Alnolor.Componentes;

namespace PRIRALIX.PCLINK7
{
    [Guid("F46E3E09-AB2D-4C16-9646-F8ECC20751E9")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MCAConnector : IMCAConnector
    {
        /// <summary>
        /// TIMEOUT_HARDKEY is 10 * 60 * 1000 = 600000 ms, or 10 minutes, compared with the
        /// milliseconds since the last validation in ValidaPedido.
        /// </summary>
        struct CONSTANTES
        {
            public const int SISTEMA = 731;
            public const int TIMEOUT_HARDKEY = 10 * 60 * 1000;
        }

        /// <summary>
        /// Codes returned by the int methods. ValidaPedido gives DLL_NAO_AUTENTICADA when not
        /// initialized and MCA_NAO_ADICIONADO when the IP has no connection; FALHA marks an
        /// exception during the device call.
        /// </summary>
        public struct RETORNO
        {
            public const int FALHA = 0;
            public const int SUCESSO = 1; 
            public const int DLL_NAO_AUTENTICADA = 2; 
            public const int MCA_NAO_ADICIONADO = 3; 
        }

        ConcurrentDictionary<string, ConexaoMCA> conexoesMCA = new ConcurrentDictionary<string,ConexaoMCA>();        
        /// <summary>
        /// Starting at MinValue means any ValidaPedido before Inicializa finds the elapsed time far
        /// beyond the timeout and runs a validation.
        /// </summary>
        DateTime ultimaValidacaoLMP = DateTime.MinValue;

        public int PortaMCA { get; private set; }
        public string ChaveCriptografia { get; private set; }
        public bool Inicializado { get; private set; }

        string IPLMP;
        int PortaLMP;

        /// <summary>
        /// Only acts while not initialized. A second call on an initialized connector returns 0
        /// without revalidating; after a failure, a new call may try again with new parameters.
        /// </summary>
        public int Inicializa(int portaMCA, string ipLMP, int portaLMP, string chave)
        {
            int retorno = 0;
            if (!Inicializado)
            {
                PortaMCA = portaMCA;
                ChaveCriptografia = chave;
                IPLMP = ipLMP;
                PortaLMP = portaLMP;

               retorno = FazValidacaoLMP();
            }

            return retorno;
        }

        /// <summary>
        /// The timestamp is updated even when validation fails, so with Inicializado false
        /// ValidaPedido waits another 10 minutes before retrying on its own.
        /// </summary>
        private int FazValidacaoLMP()
        {
           int retorno = ValidaLMP();
           Inicializado = retorno == RETORNO.SUCESSO;
           ultimaValidacaoLMP = DateTime.Now;
           return retorno;
        }

        /// <summary>
        /// Returns 0 when the hard-key client cannot open; otherwise it returns ValidaSistema's
        /// result, and only RETORNO.SUCESSO (1) marks the connector initialized. The using block
        /// disposes the client on every path.
        /// </summary>
        private int ValidaLMP()
        {
            int retorno = 0;
            using (ClientHardKey hardKey = new ClientHardKey())
            {
                hardKey.client.IP = IPLMP;
                hardKey.client.Porta = PortaLMP;
                if (hardKey.client.Abre())
                {
                    retorno = hardKey.ValidaSistema(CONSTANTES.SISTEMA, "MCAP", "07");
                    hardKey.client.Fecha();
                }
            }
            return retorno;
        }

        /// <summary>
        /// Opens its own hard-key client, as ValidaLMP does, and returns LiberaSistema's result, or
        /// 0 when the client cannot open.
        /// </summary>
        private int EncerraLMP()
        {
            int retorno = 0;

            using (ClientHardKey hardKey = new ClientHardKey())
            {
                hardKey.client.IP = IPLMP;
                hardKey.client.Porta = PortaLMP;
                if (hardKey.client.Abre())
                {
                    retorno = hardKey.LiberaSistema(CONSTANTES.SISTEMA);
                    hardKey.client.Fecha();
                }
            }
            return retorno;
        }

        /// <summary>
        /// Leaves conexoesMCA untouched. ultimaValidacaoLMP is not reset, so once 10 minutes have
        /// passed, a command through ValidaPedido runs a new validation that can set Inicializado
        /// again.
        /// </summary>
        public int Encerra()
        {
            int retorno = 0;
            if (Inicializado)
            {
                retorno = EncerraLMP();
                Inicializado = false;
            }
            return retorno;
        }

        /// <summary>
        /// Returns a bool rather than a RETORNO code, and skips ValidaPedido, so it does not
        /// trigger the 10-minute revalidation. A known IP gets its existing ConexaoMCA
        /// reinitialized. TryAdd fails when another thread added the same IP first, and this call
        /// then returns false.
        /// </summary>
        public bool AdicionaMCA(string IP)
        {
            bool retorno = false;
            if (Inicializado)
            {
                //se já tiver um mca atribuído a esse IP, reinicializa
                if (conexoesMCA.ContainsKey(IP))
                    retorno = conexoesMCA[IP].Inicializa(PortaMCA, IP);
                else
                {
                    if (conexoesMCA.TryAdd(IP, new ConexaoMCA()))
                    {
                        retorno = conexoesMCA[IP].Inicializa(PortaMCA, IP);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// The code is reset to FALHA after validation passes, and becomes SUCESSO only when the
        /// entry was removed and its Encerra ran; the bool that Encerra returns does not affect the
        /// code.
        /// </summary>
        public int RemoveMCA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    retorno = RETORNO.FALHA;
                    ConexaoMCA conexao;
                    if(conexoesMCA.TryRemove(IP, out conexao))
                    {
                        if (conexao != null)
                        {
                            conexao.Encerra();
                            retorno = RETORNO.SUCESSO;
                        }
                    }
                }
                catch( Exception )
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Returns null when validation fails, when the IP is unknown, or when the connection has
        /// not yet received an event.
        /// </summary>
        public IDadosMCA RealizaLeitura(string IP)
        {
            IDadosMCA retorno = null;
            try
            {
                if (ValidaPedido(IP) == RETORNO.SUCESSO)
                {
                    //Verifica se existe o MCA com o IP desejado, caso exista, retorna a leitura.
                    if (conexoesMCA.ContainsKey(IP))
                        retorno = conexoesMCA[IP].RealizaLeitura();
                }
            }
            catch( Exception e)
            {
                Console.WriteLine(e.ToString());
                retorno = null;
            }
            return retorno;
        }

        //Verifica se é possivel executar comandos.
        private int ValidaPedido(string IP)
        {
            int retorno = RETORNO.DLL_NAO_AUTENTICADA;
            //se faz mais de 10 minutos da última validação, faz a validação novamente
            if (DateTime.Now.Subtract(ultimaValidacaoLMP).TotalMilliseconds > CONSTANTES.TIMEOUT_HARDKEY)
                FazValidacaoLMP();

            if (Inicializado)
            {
                retorno = RETORNO.MCA_NAO_ADICIONADO;
                //verifica se o IP do MCA do parâmetro existe na nossa lista de MCAs conectados.
                if (conexoesMCA.ContainsKey(IP))
                    retorno = RETORNO.SUCESSO;
            }

            return retorno;
        }

        /// <summary>
        /// ValidaPedido's code is returned unchanged when it is not SUCESSO. An exception from the
        /// device call, including a missing key when the IP is removed between the check and the
        /// lookup, becomes FALHA. Every command method below follows this same pattern.
        /// </summary>
        public int AbrirCancelaA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AbrirCancelaA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int FecharCancelaA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].FecharCancelaA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AbrirCancelaB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AbrirCancelaB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int FecharCancelaB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].FecharCancelaB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVerdeSemaforoInternoA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVerdeSemaforoInternoA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVermelhoSemaforoInternoA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVermelhoSemaforoInternoA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVerdeSemaforoInternoB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVerdeSemaforoInternoB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVermelhoSemaforoInternoB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVermelhoSemaforoInternoB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVerdeSemaforoExternoA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVerdeSemaforoExternoA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVermelhoSemaforoExternoA(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVermelhoSemaforoExternoA();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVerdeSemaforoExternoB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVerdeSemaforoExternoB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int AcenderVermelhoSemaforoExternoB(string IP)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcenderVermelhoSemaforoExternoB();
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Needs neither Inicializa nor an added device, since it reads the version directly.
        /// </summary>
        public string ObtemVersao()
        {
            return InfoVersao.VERSAO_ATUAL;
        }

        /// <summary>
        /// The display time is capped at 999 inside ConexaoMCA, and the action goes to the device
        /// as its enum number.
        /// </summary>
        public int EscreveNoDisplayA(string IP, string mensagem, int tempoApresentacao, AcaoMensagem acao)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].EscreveDisplayA(mensagem, tempoApresentacao, acao);
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        public int EscreveNoDisplayB(string IP, string mensagem, int tempoApresentacao, AcaoMensagem acao)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].EscreveDisplayB(mensagem, tempoApresentacao, acao);
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        /// <summary>
        /// tempoAcionamento defaults to 0; ligado reaches the device as 1 or 0.
        /// </summary>
        public int AcionaSaidaIO(string IP, int saida, bool ligado, int tempoAcionamento = 0)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcionaSaidaIO(saida, ligado, tempoAcionamento);
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        /// <summary>
        /// The saidas text reaches the device unchanged.
        /// </summary>
        public int AcionaSaidasIO(string IP, string saidas, int tempoAcionamento = 0)
        {
            int retorno = ValidaPedido(IP);
            if (retorno == RETORNO.SUCESSO)
            {
                try
                {
                    conexoesMCA[IP].AcionaSaidasIO(saidas, tempoAcionamento);
                }
                catch (Exception)
                {
                    retorno = RETORNO.FALHA;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Method form of the Inicializado property, which reflects the most recent validation.
        /// </summary>
        public bool GetInicializado()
        {
            return Inicializado;
        }
    }
}
