using System;
using System.Collections.Generic;
using System.Linq;

using System.Diagnostics;

namespace Alnolor.Componentes.Network
{
    /// <summary>
    /// Classe para obter as informações da tabela ARP, onde ITEM 1 indica o MAC e o ITEM 2 indica IP
    /// </summary>
    public class DetalheIP
    {
        static List<DetalheIP> mListaInformacaoIP;
        private static DateTime mUltimaConsultaInfoIP = DateTime.MinValue;

        string mMacAddress;
        string mIp;

        /// <summary>
        /// Construtor do objeto
        /// </summary>
        /// <param name="enderecoMAC"></param>
        /// <param name="enderecoIP"></param>
        public DetalheIP(string enderecoMAC, string enderecoIP)
        {
            EnderecoMAC = enderecoMAC;
            EnderecoIP = enderecoIP;
        }

        /// <summary>
        /// Endereço MAC da placa localizada
        /// </summary>
        public string EnderecoMAC
        {
            get
            {
                return mMacAddress;
            }
            private set
            {
                mMacAddress = value;
            }
        }

        /// <summary>
        /// Endereço IP da placa localizada
        /// </summary>
        public string EnderecoIP
        {
            get
            {
                return mIp;
            }
            private set
            {
                mIp = value;
            }
        }

        /// <summary>
        /// Metodo estático para converter o Endereço MAC em Endereço IP
        /// </summary>
        /// <param name="enderecoMAC">(formato físico)</param>
        /// <returns></returns>
        public static DetalheIP ObtemIPPeloMAC(string enderecoMAC)
        {
            // This is an exact, case-sensitive match on the text as arp prints it, such as
            // "00-11-22-33-44-55". It returns null when there is no match, and the data can be up
            // to 60 seconds old.
            return ObtemInformacaoIP().Find(d => d.EnderecoMAC.Equals(enderecoMAC));
        }

        /// <summary>
        /// Metodo estático para converter o Endereço IP em Endereço MAC
        /// </summary>
        /// <param name="enderecoIP"></param>
        /// <returns></returns>
        public static DetalheIP ObtemMACPeloIP(string enderecoIP)
        {
            return ObtemInformacaoIP().Find((d) => d.EnderecoIP.Equals(enderecoIP));
        }

        /// <summary>
        /// Metodo que recupera a lista das informações locais (IPs e MACs)
        /// </summary>
        /// <returns></returns>
        public static List<DetalheIP> ObtemInformacaoIP()
        {            
            try
            {
                //Se a ultima consulta foi a menos de 60 segundos retorna a lista já recuperada.
                double segundosDecorridos = DateTime.Now.Subtract(mUltimaConsultaInfoIP).TotalSeconds;
                // The static cache is shared by all callers and stays valid for 60 seconds after
                // the last successful read. A failed read leaves both the old list and the old
                // timestamp in place.
                if (mListaInformacaoIP != null && segundosDecorridos <= 60)
                {
                    return mListaInformacaoIP;
                }
                else
                {                    
                    List<DetalheIP> l = new List<DetalheIP>();
                    // Splitting on both '\r' and '\n' leaves empty strings between the pairs, and
                    // these are skipped below.
                    string[] strs = ExecutaArp().Split(new char[] { '\n', '\r' });

                    for (int i = 0; i < strs.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strs[i]))
                        {
                            string[] itens = strs[i].Split(new char[] { ' ', '\t' }).Where(t => !string.IsNullOrEmpty(t)).ToArray();
                            if (itens.Length == 3)
                            {
                                l.Add(new DetalheIP(itens[1], itens[0]));
                            }
                        }
                    }

                    mListaInformacaoIP = l;
                    mUltimaConsultaInfoIP = DateTime.Now;
                    return l;
                }
            }
            catch (Exception exc)
            {
                // Parsing failures are wrapped with the same message as a failure to start arp.
                throw new Exception("Erro ao executar 'Arp.Exe'", exc);
            }
        }

        /// <summary>
        /// Executa o arp -A recuperando a lista dos Ips baseado nos MAC Lócais
        /// </summary>
        /// <returns></returns>
        static string ExecutaArp()
        {
            Process process = null;
            string output = string.Empty;
            try
            {
                process = Process.Start(new ProcessStartInfo("arp.exe", "-A") { CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true} );
                // ReadToEnd returns only when arp closes its output, so the full table is read
                // before parsing.
                output = process.StandardOutput.ReadToEnd();
                process.Close();
            }
            catch (Exception exc)
            {
                throw new Exception("Erro ao executar 'Arp.Exe'",exc);
            }
            finally
            {
                if (process != null)
                    process.Close();
            }
            return output;
        }
    }
}
