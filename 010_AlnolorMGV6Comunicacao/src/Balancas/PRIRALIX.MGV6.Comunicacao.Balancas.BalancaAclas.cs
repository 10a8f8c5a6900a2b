/*
 * Drives an Aclas scale through an external executable rather than a direct protocol. Each
 * operation builds a ComandoAclasTO, passes its string form as arguments to the executable in the
 * common data area, and treats output that contains the error marker as a failure. A status read
 * has the executable write a JSON file, which is parsed into an EstadoBalanca and raised through
 * the detailed-state event. A transmission builds an ordered command list from the files found in
 * the transmission and media folders, then runs each command with up to three attempts, reporting
 * progress and checking for cancellation before every run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes;
using System.Diagnostics;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comunicacao.Config;
using System.IO;
using Newtonsoft.Json;

using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Reaching the scale here means only a ping test. The data itself is sent file by file by the
    /// external executable, so the base class's socket-style send steps are overridden with no-ops
    /// or fixed answers.
    /// </summary>
    public class BalancaAclas : BalancaPrixTransferenciaArquivo
    {
        #region Construtor

        public BalancaAclas() : base()
        {
            base.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.SocketClient2;

            this.DadosFast.RecebeSobrecarga = false;
        }

        #endregion

        #region Parametros Classe

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KeyValuePair<string, TipoBalancaEnum> _ModeloAclas;
        /// <summary>
        /// Pairs the model text with its TipoBalancaEnum. The status read copies Value into
        /// TipoBalanca only when the JSON "Model" field equals Key; otherwise TipoBalanca keeps the
        /// default of a new InformacoesDMPTO.
        /// </summary>
        public virtual KeyValuePair<string, TipoBalancaEnum> ModeloAclas
        {
            get { return _ModeloAclas; }
            set { _ModeloAclas = value; }
        }

        #endregion

        #region Eventos

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Handlers.EstadoBalancaHandler EstadoDetalhadoBalanca;
        /// <summary>
        /// The event has a private backing delegate so this class can invoke it. The status JSON is
        /// only parsed when at least one handler is subscribed.
        /// </summary>
        public override event Handlers.EstadoBalancaHandler OnEstadoDetalhadoBalanca
        {
            add { EstadoDetalhadoBalanca += value; }
            remove { EstadoDetalhadoBalanca -= value; }
        }


        #endregion

        #region Metodos Classe

        /// <summary>
        /// Runs TesteConexaoComPing(3) a second time only if the first call returns false. No
        /// connection is kept open, because every later command is a separate run of the
        /// executable.
        /// </summary>
        public override bool Abre()
        {
            bool abre = this.TesteConexaoComPing(3);

            if (!abre)
            {
                abre = this.TesteConexaoComPing(3);
            }

            return abre;
        }

        /// <summary>
        /// Any exception from the ping test is logged and turned into false, so callers only ever
        /// see a boolean. The initial true is overwritten on both paths.
        /// </summary>
        public override bool AbreComunicacao()
        {
            bool isConnected = true;

            try
            {
                isConnected = Abre();
            }
            catch (Exception Ex)
            {
                isConnected = false;
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, Ex, this.GetType().ToString(), CategoriaLogAplicacao.Serial);
            }
            return isConnected;
        }

        /// <summary>
        /// Returns chegouEstadoDetalhadoBalanca. When the ping test fails, the field is not touched
        /// here, so it still holds whatever an earlier call left in it.
        /// </summary>
        protected override bool VerificaEstadoDetalhadoBalanca(bool atualizaEstado, int tentativa)
        {
            bool conectado = AbreComunicacao();

            if (conectado)
            {

                // A missing executable is only logged here; the read command below is still run.
                if (!File.Exists(ObtemExeEnvio()))
                {
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "ARQUIVO NAO LOCALIZADO:" + ObtemExeEnvio(), CategoriaLogAplicacao.Serial);
                }
                string pasta = PastaSalvarInformacoesTransmissao();
                string arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoEstadoBalancaAclas);

                // An "R" command with data type "STR", whose Arquivo is the path the code then
                // reads the JSON state from.
                ComandoAclasTO to = new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "R",
                    TipoDado = "STR",
                    ArquivoEnconder = "UTF-8"
                };

                string ret = Metodos.ExecutaCmd(ObtemExeEnvio(), to.ToString());

                try
                {
                    // Both sides are upper-cased, so the error marker is matched whatever the case
                    // of the executable's output.
                    if (ret.ToUpper().Contains(ConstantesComuns.ClasisERRO.ToUpper()))
                    {
                        this.chegouEstadoDetalhadoBalanca = false;
                    }
                    else
                    {
                        this.chegouEstadoDetalhadoBalanca = true;

                        // The flag is already true at this point even if the file turns out to be
                        // missing. In that case only a log entry records the problem.
                        if (File.Exists(arquivo))
                        {
                            if (EstadoDetalhadoBalanca != null)
                            {
                                using (StreamReader sr = new StreamReader(arquivo))
                                {
                                    String json = sr.ReadToEnd();
                                    dynamic jsonObj = JsonConvert.DeserializeObject(json);

                                    InformacoesBalanca = new Handlers.EstadoBalanca();
                                    InformacoesBalanca.Balanca = this.Codigo;
                                    InformacoesBalanca.VersaoPrograma = (string)jsonObj.FirmwareVersion;
                                    InformacoesBalanca.Versao = (string)jsonObj.FirmwareVersion;
                                    InformacoesBalanca.ConteudoDMP = true;

                                    InformacoesBalanca.InformacoesDMP = new InformacoesDMPTO();
                                    if (jsonObj.Model == ModeloAclas.Key)
                                    {
                                        InformacoesBalanca.InformacoesDMP.TipoBalanca = ModeloAclas.Value;
                                    }

                                    InformacoesBalanca.InformacoesDMP.VersaoBalanca = (string)jsonObj.Version;
                                    InformacoesBalanca.InformacoesDMP.IP = (string)jsonObj.IP;
                                    InformacoesBalanca.InformacoesDMP.IPPorta = (Int32?)jsonObj.PortIP;

                                    EstadoDetalhadoBalanca(this, InformacoesBalanca);
                                }
                            }

                            // The file is deleted whether or not a handler parsed it. A later read
                            // therefore cannot pick up stale state, and a missing file points to
                            // the current run.
                            File.Delete(arquivo);
                        }
                        else
                        {
                            GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, $"ARQUIVO NAO LOCALIZADO:{arquivo} /STR", CategoriaLogAplicacao.Serial);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Returning false here skips the progress mark at 99, unlike the normal path.
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, Ex, this.GetType().ToString(), CategoriaLogAplicacao.Serial);

                    return false;
                }

                // Progress is set to 99 rather than 100. Only the transmission path below marks
                // 100.
                MarcaEstadoBalanca(tentativa, 99, EstadoBalanca);
            }

            return this.chegouEstadoDetalhadoBalanca;
        }

        /// <summary>
        /// Always grants permission, so no authorization step runs before communicating.
        /// </summary>
        protected override bool VerificaAutorizacaoParaComunicar(bool geraLogPedidoNegado = true)
        {
            return true;
        }

        /// <summary>
        /// Keeps every key of the configured options but sets each value to Sim. Building a new
        /// dictionary avoids changing the one being enumerated.
        /// </summary>
        protected override void AjustaOpcoesComunicacao()
        {
            // NÃO OPCOES PORQUE O ENVIO É FEITO VIA ARQUIVO

            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoes = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> opcao in this.ConfiguracaoComunicacao.ListaOpcoesComunicacao)
            {
                listaOpcoes.Add(opcao.Key, OpcoesComunicacaoEnum.Sim);
            }

            this.ConfiguracaoComunicacao.ListaOpcoesComunicacao = listaOpcoes;
        }

        /// <summary>
        /// Nothing is prepared here. Transmission reads whatever files already sit in the
        /// transmission and media folders.
        /// </summary>
        public override void SalvaDadosTransmitir()
        {
            // NÃO SE APLICA
        }

        /// <summary>
        /// The path is joined by plain concatenation, so the folder string must already end with a
        /// separator or the constant must start with one. The method is virtual so subclasses can
        /// point elsewhere.
        /// </summary>
        protected virtual string ObtemExeEnvio()
        {
            string pastaAplicacao = InfoProduto.AreaSalvacaoDadosComum();

            string exe = pastaAplicacao + ConstantesComuns.ArquivoEnvioDadosBalancasAclas;

            return exe;
        }

        /// <summary>
        /// The state starts as RelogarReativarBalanca, so an exception before any assignment
        /// reports that state. When the firmware-update flag is set, the method returns
        /// EnviandoDados without exporting anything.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum GetStateAfterTransmission(int tentativa)
        {
            EstadoComunicacaoBalancaEnum estado = EstadoComunicacaoBalancaEnum.RelogarReativarBalanca;

            ZeraVariaveisProcessoEnvio();

            Tentativa = tentativa;

            DateTime tempoTranmissao = DateTime.Now;

            try
            {
                if (ComunicacaoCancelada)
                {
                    return EstadoComunicacaoBalancaEnum.Cancelado;
                }


                estado = EstadoComunicacaoBalancaEnum.EnviandoDados;

                if (DadosFast.AtualizaFirmwareBalanca)
                {
                    return estado;
                }

                estado = this.ExportacaoDados();

                MarcaEstadoBalanca(Tentativa, 100, estado);

            }
            catch (Exception Ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, Ex, this.GetType().ToString(), CategoriaLogAplicacao.Serial);

                estado = EstadoComunicacaoBalancaEnum.RelogarReativarBalanca;
            }
            finally
            {
                // The finally block also runs on the early returns above. Elapsed milliseconds are
                // therefore added to TempoTranmissao on every path, cancellation included.
                TempoTranmissao += (long)DateTime.Now.Subtract(tempoTranmissao).TotalMilliseconds;
            }

            // verifica se cancelou a operação
            if (ComunicacaoCancelada)
            {
                return EstadoComunicacaoBalancaEnum.Cancelado;
            }
            else
            {
                return estado;
            }
        }

        internal override void OnTransmissionCompleted()
        {
        }

        /// <summary>
        /// Stops at the first command that fails all three attempts. Commands already sent are not
        /// undone, and the rest are never sent.
        /// </summary>
        private EstadoComunicacaoBalancaEnum ExportacaoDados()
        {
            if (!File.Exists(ObtemExeEnvio()))
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "ARQUIVO NAO LOCALIZADO:" + ObtemExeEnvio(), CategoriaLogAplicacao.Serial);

                return EstadoComunicacaoBalancaEnum.RelogarReativarBalanca;
            }

            var lista = ListaDeArquivosParaTransmitir();

            int cont = 0;

            foreach (ComandoAclasTO item  in lista)
            {
                int erros = 0;
                string ret;

                cont++;

                int cont2 = 1;

                // Up to three runs per command. For example, fail, fail, succeed leaves erros at 0
                // and moves on; three failures leave erros at 3 and end the export.
                while (cont2 <= 3)
                {
                    if (ComunicacaoCancelada)
                    {
                        return EstadoComunicacaoBalancaEnum.Cancelado;
                    }

                    ret = Metodos.ExecutaCmd(ObtemExeEnvio(), item.ToString());

                    if (ret.ToUpper().Contains(ConstantesComuns.ClasisERRO.ToUpper()))
                    {
                        erros += 1;

                        // Only commands with DelayEnvio set wait between failed attempts; in this
                        // file that is the .SR commands, at 12000 ms. The wait also happens after
                        // the third failure, just before returning.
                        if (item.DelayEnvio > 0)
                        {
                            Thread.Sleep(item.DelayEnvio);
                        }
                    }
                    else
                    {
                        erros = 0;
                        break;
                    }

                    cont2++;
                }

                if (erros > 0)
                {
                    return EstadoComunicacaoBalancaEnum.RelogarReativarBalanca;
                }
                else
                {
                    // The multiply happens before the integer division: with 3 items it is
                    // (100 * cont) / 3 = 33, 66, 100, so the last step reaches 100. Count is never
                    // 0 here, because the loop only runs when the list has items.
                    int porcento = (int)((100 * cont) / lista.Count);

                    // Progress is reported with the EnviandoDados state after each successful
                    // command. Failed commands never report progress.
                    MarcaEstadoBalanca(Tentativa, porcento, EstadoComunicacaoBalancaEnum.EnviandoDados);

                    // After a success, the command's own delay is used when it has one; otherwise
                    // the global Aclas send delay from MgvIni applies.
                    if (item.DelayEnvio > 0)
                    {
                        Thread.Sleep(item.DelayEnvio);
                    }
                    else
                    {
                        Thread.Sleep((int)Alnolor.MGV6.Comuns.MgvIni.Controle_Delay_Envio_Aclas);
                    }
                }               
            }

            // An empty list reaches this line without running the executable and still reports
            // Sucesso.
            return EstadoComunicacaoBalancaEnum.Sucesso;
        }

        /// <summary>
        /// The list order is units, departments, .SR files, items, media, IE and tare. Each group
        /// is added only when its file, or in the media case its folder contents, exists. The
        /// export sends the commands in exactly this order.
        /// </summary>
        private List<ComandoAclasTO> ListaDeArquivosParaTransmitir()
        {
            var arquivo = string.Empty;

            List<ComandoAclasTO> lista = new List<ComandoAclasTO>();

            var pasta = this.PastaSalvarInformacoesTransmissao();

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoUnidadeDeMedida);

            if (File.Exists(arquivo))
            {
                // Unit data is written with a single "W" command, with no "D" command queued
                // before it, unlike the groups that follow.
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "W",
                    TipoDado = "UNI",
                    ArquivoEnconder = "UTF-8"
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoDepartamento);

            if (File.Exists(arquivo))
            {
                // A "D" command with "DEL" in place of a path is queued just before the "W"
                // command of the same data type. The same pairing is used for FPL, INE and TAR.
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = "DEL",
                    TipoCommando = "D",
                    TipoDado = "MSG",
                    ArquivoEnconder = "UTF-8"
                });

                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "W",
                    TipoDado = "MSG",
                    ArquivoEnconder = "UTF-8"
                });
            }

            // The .SR files are sent as "PLU" with no preceding "D" command. Their order is
            // whatever Directory.GetFiles returns, which is not guaranteed to be sorted.
            string[] arquivosSR = Directory.GetFiles(pasta, "*.SR");

            if (arquivosSR.Length > 0)
            {
                foreach (var itemArq in arquivosSR)
                {
                    if (File.Exists(itemArq))
                    {
                        // Each command carries a 12000 ms DelayEnvio, which replaces the global
                        // delay after a success and is the wait between failed attempts.
                        lista.Add(new ComandoAclasTO()
                        {
                            IP = this.IP,
                            Arquivo = itemArq,
                            TipoCommando = "W",
                            TipoDado = "PLU",
                            ArquivoEnconder = "UTF-8",
                            DelayEnvio = 12000
                        });
                    }
                }
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoItens);

            if (File.Exists(arquivo))
            {
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = "DEL",
                    TipoCommando = "D",
                    TipoDado = "FPL",
                    ArquivoEnconder = "UTF-8"
                });

                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "W",
                    TipoDado = "FPL",
                    ArquivoEnconder = "UTF-8"
                });
            }

            var pastaMidias = ObtemPastaComMidias(true);

            var arquivos = Directory.GetFiles(pastaMidias);

            // A single "B" command with "DEL" is queued once, and only when the media folder holds
            // at least one file.
            if (arquivos.Length > 0)
            {
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = "DEL",
                    TipoCommando = "B",
                    TipoDado = "BMP",
                    ArquivoEnconder = "UTF-8"
                });
            }

            // Every file in the media folder is sent as "BMP", whatever its extension.
            foreach (var item in arquivos)
            {
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = item,
                    TipoCommando = "W",
                    TipoDado = "BMP",
                    ArquivoEnconder = "UTF-8"
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoIE);

            if (File.Exists(arquivo))
            {
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = "DEL",
                    TipoCommando = "D",
                    TipoDado = "INE",
                    ArquivoEnconder = "UTF-8"
                });

                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "W",
                    TipoDado = "INE",
                    ArquivoEnconder = "UTF-8"
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoTara);

            if (File.Exists(arquivo))
            {
                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = "DEL",
                    TipoCommando = "D",
                    TipoDado = "TAR",
                    ArquivoEnconder = "UTF-8"
                });

                lista.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = "W",
                    TipoDado = "TAR",
                    ArquivoEnconder = "UTF-8"
                });
            }

            // The list may be empty when no expected file exists, in which case the export reports
            // success without sending anything.
            return lista;
        }

        #endregion

    }
}
