using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MIT.Comuns.Interfaces;
using System.ServiceModel;
using Alnolor.MIT.Comuns.Enumerates;
using System.Diagnostics;
using System.Threading;

namespace Alnolor.MIT.Comuns.Implementation
{
    /// <summary>
    /// Classe para verificação de problemas na estação de pre-embarque.
    /// </summary>
    public class VerificadorVeiculosEmAreaDePreEmbarque
    {
        #region [ PropertiesAndAttributes ]

        /// <summary>
        /// O MitPlayer a qual o Warn de estação de pré-embarque deve ser enviado.
        /// </summary>
        private PainelComunicacao clientAppCorrente;
        /// <summary>
        /// A referência ao Callback para  comunicação WCF duplex com a aplicação Mit player instalada na PRIRALIX
        /// </summary>
        private IServidorDeArquivosAppPlayer _callback;
        /// <summary>
        /// As Senhas da Qmatic para envio de warn para o Mit Player
        /// </summary>
        private volatile IList<Senha> senhasIncompletas;
        #endregion

        /// <summary>
        /// Construtor 
        /// </summary>
        /// <param name="clientApp"></param>
        /// <param name="callBack"></param>
        /// <param name="senhas"></param>
        public VerificadorVeiculosEmAreaDePreEmbarque(PainelComunicacao clientApp, IServidorDeArquivosAppPlayer callBack, IList<Senha> senhas)
        {
            // The senhas argument is not stored. The list of incomplete tickets always starts
            // empty.
            _callback = callBack;
            clientAppCorrente = clientApp;
            senhasIncompletas = new List<Senha>();

            // The constructor starts the background thread itself, so every new instance adds
            // another polling loop.
            this.VerificaAtendimentoFila();
        }

        #region Metodos da classe

        /// <summary>
        /// Metodo Assincrono que esta sempre verificando em que ponto do preembarque se esta.
        /// </summary>
        private void VerificaAtendimentoFila()
        {
            // The queue is chosen by the last character of the AppType name. For example, a name
            // ending in "1" polls queue 1, and names ending in other characters start no thread.
            string tipoFila = clientAppCorrente.AppType.ToString().Substring(clientAppCorrente.AppType.ToString().Length - 1);

            switch (tipoFila)
            {
                case "1":
                    // A foreground thread, so it keeps the process alive until ServidorHabilitado
                    // turns false.
                    Thread c1thread = new Thread(new ThreadStart(VerificadorVeiculosEmFila1));
                    c1thread.Start();
                    break;
                case "2":
                    Thread c2thread = new Thread(new ThreadStart(VerificadorVeiculosEmFila2));
                    c2thread.Start();
                    break;
            }
        }

        #endregion

        #region Metodos de Ajuda

        public void VerificadorVeiculosEmFila1()
        {
            // This loop has no delay, so the database is queried again as soon as each pass ends.
            while (ServidorDeComunicacao.ServidorHabilitado)
            {
                SenhaDao senhaDao = new SenhaDao();
                IList<Senha> vetorVeiculosFila1;
                try
                {
                    // Queries AppID 1 whatever AppID the current client has.
                    vetorVeiculosFila1 = senhaDao.RetornaSenhasPorAppID(1);
                }
                catch (Exception e)
                {
                    Log.ErrorFormat(Contexts.FarejadorDeVeiculosDePreEmbarque, Constants.ExceptionRemota, e.Message);
                    // A failed query skips this pass. Polling tries again a second later.
                    Thread.Sleep(1000);
                    continue;
                }
                finally
                {
                    senhaDao.Dispose();
                }

                // A ticket counts as incomplete while its status is FIL and PrmReadTS is 0. It is
                // removed only when its status leaves FIL, so a FIL ticket that later gets a
                // reading stays listed.
                foreach (Senha veiculoFila1 in vetorVeiculosFila1.OrderBy(x => x.Numero))
                {
                    if ((veiculoFila1.StatusSenha).Equals((int)EnumCST.FIL) && (veiculoFila1.PrmReadTS == 0))
                    {
                        // Contains and Remove use Senha equality. If Senha does not override
                        // Equals, new objects from each query never match the ones already in the
                        // list.
                        if (!this.senhasIncompletas.Contains(veiculoFila1))
                        {
                            this.senhasIncompletas.Add(veiculoFila1);
                            Debugger.Log(0, "Central", "VerificadorVeiculos - Fila 1 - Adicionando Senha Incompleta " + veiculoFila1.Numero);
                        }
                    }
                    else if (!(veiculoFila1.StatusSenha).Equals((int)EnumCST.FIL) )
                    {
                        // Status diferente de FIL: a senha deve ser removida da lista caso exista
                        if (this.senhasIncompletas.Contains(veiculoFila1))
                        {
                            this.senhasIncompletas.Remove(veiculoFila1);
                            Debugger.Log(0, "Central", "VerificadorVeiculos - Fila 1 - Removendo Senha Incompleta " + veiculoFila1.Numero);
                        }
                    }
                }

                //envia warn
                VerificaSenhasIncompletas();
            }
        }

        /// <summary>
        /// Same loop as queue 1, but for AppID 2. It shares the list of incomplete tickets of this
        /// instance.
        /// </summary>
        public void VerificadorVeiculosEmFila2()
        {
            while (ServidorDeComunicacao.ServidorHabilitado)
            {
                SenhaDao senhaDao = new SenhaDao();
                IList<Senha> vetorVeiculosFila2;
                try
                {
                    vetorVeiculosFila2 = senhaDao.RetornaSenhasPorAppID(2);
                }
                catch (Exception e)
                {
                    Log.ErrorFormat(Contexts.FarejadorDeVeiculosDePreEmbarque, Constants.ExceptionRemota, e.Message);
                    Thread.Sleep(1000);
                    continue;
                }
                finally
                {
                    senhaDao.Dispose();
                }

                foreach (Senha veiculoFila2 in vetorVeiculosFila2.OrderBy(x => x.Numero))
                {
                    if ((veiculoFila2.StatusSenha).Equals((int)EnumCST.FIL) && ((veiculoFila2.PrmReadTS) == 0))
                    {
                        if (!this.senhasIncompletas.Contains(veiculoFila2))
                        {
                            this.senhasIncompletas.Add(veiculoFila2);
                            Debugger.Log(0, "Central", "VerificadorVeiculos - Fila 2 - Adicionando Senha Incompleta " + veiculoFila2.Numero);
                        }
                    }
                    else if (!(veiculoFila2.StatusSenha).Equals((int)EnumCST.FIL))
                    {
                        // Status diferente de FIL: a senha deve ser removida da lista caso exista
                        if (this.senhasIncompletas.Contains(veiculoFila2))
                        {
                            this.senhasIncompletas.Remove(veiculoFila2);
                            Debugger.Log(0, "Central", "VerificadorVeiculos - Fila 2 - Removendo Senha Incompleta " + veiculoFila2.Numero);
                        }
                    
                    }  
                }

                //envia warn
                VerificaSenhasIncompletas();
            }
        }

        /// <summary>
        /// Sends one alert listing every incomplete ticket. It is sent again on every pass while
        /// the list is not empty.
        /// </summary>
        public void VerificaSenhasIncompletas()
        {
            if (this.senhasIncompletas.Count > 0)
            {
                // Example with two tickets: "Existe(m) (2) veículo(s) sem leitura de
                // senha:SENHA_5;SENHA_9;".
                string warn = "Existe(m) (" + Convert.ToString(this.senhasIncompletas.Count) + ") ve\u00edculo(s) sem leitura de senha:";
                foreach (Senha senha in this.senhasIncompletas)
                {
                    warn += "SENHA_" + senha.PrmCodigo.ToString() + ";";
                }
                this._callback.RetornoStatusAlerta(warn);
            }
        }
        #endregion
    }
}
