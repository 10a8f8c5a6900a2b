/*
 * Drives a network scale through an external command-line program instead of a socket protocol.
 * Each operation is a ComandoAclasTO turned into arguments and run with Metodos.ExecutaCmd, and
 * the program's text output is searched for a marker to judge the outcome.
 * BalancaPrix_RtornaVerificaValidadeHeaderESendFin is the transmission entry point: it calls
 * TransmitirArquivo, which runs the ordered list from GeraComandoTransferencia, reports percentage
 * progress through MarcaEstadoBalanca and pauses between commands. VerificaEstadoDetalhadoBalanca
 * runs a query command that writes a JSON file, maps its fields into InformacoesBalanca, raises
 * OnEstadoDetalhadoBalanca and deletes the file. ComunicacaoCancelada is polled between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Handlers;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using Metodos = Alnolor.Componentes.Metodos;
using Newtonsoft.Json;
using Alnolor.MGV7.Comuns.TOs;
using static Alnolor.MGV7.Comunicacao.Balancas.BalancaPrixTransferenciaArquivo;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Reuses the file-transfer scale base but replaces its send and status steps with runs of the
    /// program returned by ObtemExeEnvio.
    /// </summary>
    public class BalancaAclas : BalancaPrixTransferenciaArquivo
    {
        /// <summary>
        /// Key is the model text compared with the JSON status field; Value is the TipoBalancaEnum
        /// reported when they match. Subclasses set it in their constructor.
        /// </summary>
        private KeyValuePair<string, TipoBalancaEnum> _modeloAclas;
        public virtual KeyValuePair<string, TipoBalancaEnum> ModeloAclas { get { return _modeloAclas; } set { _modeloAclas = value; } }

        public override event EstadoBalancaHandler OnEstadoDetalhadoBalanca;

        /// <summary>
        /// Returns whether the status query reached the scale, and raises OnEstadoDetalhadoBalanca
        /// when a status file was produced and someone is subscribed.
        /// </summary>
        protected override bool VerificaEstadoDetalhadoBalanca(bool atualizaEstado, int tentativa)
        {
            // When the connection test fails, the value already held in
            // chegouEstadoDetalhadoBalanca is returned unchanged, so a previous success can still
            // be reported.
            if (AbreComunicacao() == false)   
                return chegouEstadoDetalhadoBalanca;

            ComandoAclasTO tto = null;

            // A missing program is only logged here; execution continues and the run below decides
            // the result.
            if (File.Exists(ObtemExeEnvio()) == false)
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, Metodos.Texto(1150039725) + ObtemExeEnvio(), CategoriaLogAplicacao.Comunicacao);

            // The program writes its JSON answer to this file in the transmission folder, read
            // back after the run.
            string arquivo = Metodos.CompositeFullPath(PastaSalvarInformacoesTransmissao(), Metodos.Texto(1150039690));

            tto = new ComandoAclasTO() { IP = IP, Arquivo = arquivo, TipoCommando = Metodos.Texto(1150039649), TipoDado = Metodos.Texto(1150039656), ArquivoEnconder = Metodos.Texto(1150039675) };

            // Output is uppercased before the search so the marker is matched regardless of case;
            // finding it means the query failed.
            string resultado = Metodos.ExecutaCmd(ObtemExeEnvio(), tto.ToString(), false, string.Empty);
            try
            {
                if (resultado.ToUpper().Contains(Metodos.Texto(1150039620)))
                    chegouEstadoDetalhadoBalanca = false;  
                else
                {
                    chegouEstadoDetalhadoBalanca = true;

                    // A reported success with no output file is only logged, and the method still
                    // returns true.
                    if (File.Exists(arquivo))
                    {
                        if (OnEstadoDetalhadoBalanca != null)
                        {
                            using (StreamReader sr = new StreamReader(arquivo))
                            {
                                // Parsed as dynamic so fields are read by name; a missing field
                                // gives null rather than an exception at this point.
                                dynamic json = JsonConvert.DeserializeObject(sr.ReadToEnd());
                                InformacoesBalanca = new EstadoBalanca();
                                InformacoesBalanca.Balanca = Codigo;
                                // The same JSON field fills both VersaoPrograma and Versao.
                                InformacoesBalanca.VersaoPrograma = json[Metodos.Texto(1150039632)];
                                InformacoesBalanca.Versao = json[Metodos.Texto(1150039632)];
                                InformacoesBalanca.ConteudoDMP = true;
                                InformacoesBalanca.InformacoesDMP = new InformacoesDMPTO();
                                // If the model text differs from ModeloAclas.Key, TipoBalanca
                                // keeps its default value.
                                if(json[Metodos.Texto(1150039591)] == ModeloAclas.Key)
                                    InformacoesBalanca.InformacoesDMP.TipoBalanca = ModeloAclas.Value;
                                InformacoesBalanca.InformacoesDMP.VersaoBalanca = json[Metodos.Texto(1150039609)];
                                InformacoesBalanca.InformacoesDMP.IP = json[Metodos.Texto(1150039565)];
                                InformacoesBalanca.InformacoesDMP.IPPorta = json[Metodos.Texto(1150039572)];
                                OnEstadoDetalhadoBalanca(this, InformacoesBalanca);
                            }
                        }

                        // Deleted even when nobody is subscribed, so a later query never reads an
                        // old answer.
                        File.Delete(arquivo);
                    }
                    else
                        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, string.Format(Metodos.Texto(1150040034), arquivo), CategoriaLogAplicacao.Comunicacao);
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
                // Returning here skips the 99% progress mark below.
                return false;
            }

            MarcaEstadoBalanca(tentativa, 99, EstadoBalanca);

            return chegouEstadoDetalhadoBalanca;
        }

        /// <summary>
        /// Always allows communication; no authorization check is made for this scale type.
        /// </summary>
        protected override bool VerificaAutorizacaoParaComunicar(bool geraLogPedidoNegado = true) { return true; }

        public BalancaAclas()
        {
            // ThirdParty marks that an external program, not the built-in protocol, carries the
            // data.
            MeioComunicacao = Alnolor.Componentes.MeioComunicacao.ThirdParty;
            DadosFast.RecebeSobrecarga = false;
        }

        /// <summary>
        /// Turns every communication option off: each key already configured is copied with
        /// OpcoesComunicacaoEnum.Nenhum. A new dictionary is built because changing values of the
        /// one being enumerated would throw.
        /// </summary>
        protected override void AjustaOpcoesComunicacao()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcaoComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> kvpDadoOpcao in ConfiguracaoComunicacao.ListaOpcoesComunicacao)
                listaOpcaoComunicacao.Add(kvpDadoOpcao.Key, OpcoesComunicacaoEnum.Nenhum);
            ConfiguracaoComunicacao.ListaOpcoesComunicacao = listaOpcaoComunicacao;
        }

        public override bool Abre()
        {
            // The ping test is run a second time when the first one fails, giving two attempts
            // before reporting no connection.
            bool abriuConexao = TesteConexaoComPing(3);
            if (!abriuConexao)  
                abriuConexao = TesteConexaoComPing(3); 
            return abriuConexao;
        }

        public override bool AbreComunicacao()
        {
            bool retorno = true;
            // Any exception from the ping test becomes false plus a log entry, so callers only see
            // a bool.
            try { retorno = Abre(); }
            catch (Exception ex) { retorno = false; GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.Comunicacao); }
            return retorno;
        }

        /// <summary>
        /// No-op: data files are expected to already be in the transmission folder when
        /// GeraComandoTransferencia looks for them.
        /// </summary>
        public override void SalvaDadosTransmitir() { return ; }

        protected virtual string ObtemExeEnvio()
        {
            // Joined by plain concatenation, so the folder value must end with a separator.
            return InfoProduto.AreaSalvacaoDadosComumInterop() +  Metodos.Texto(1150040005);
        }

        /// <summary>
        /// Resets the send state, runs the transfer unless a firmware update is flagged and maps
        /// the outcome to a state. Cancellation is checked before and after, so a cancel during
        /// transfer wins over the result.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_RtornaVerificaValidadeHeaderESendFin(int tentativa)
        {
            ZeraVariaveisProcessoEnvio();
            Tentativa = tentativa;
            DateTime DataTempoTrasmitirArquivo = DateTime.Now;
            EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.Erro;
            try
            {
                if (ComunicacaoCancelada)
                    return EstadoComunicacaoBalancaEnum.Cancelado;

                retorno = EstadoComunicacaoBalancaEnum.Enviando;

                // With a firmware update flagged, nothing is sent, the result stays Enviando and
                // no progress is marked.
                if (DadosFast.AtualizaFirmwareBalanca == false)
                {
                    retorno = TransmitirArquivo();
                    MarcaEstadoBalanca(Tentativa, 100, retorno);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while building the list, such as a missing folder in
                // Directory.GetFiles, end up here as Erro.
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
                retorno = EstadoComunicacaoBalancaEnum.Erro;
            }
            finally
            {
                // Runs even on the early cancel return, so TempoTranmissao always accumulates the
                // elapsed milliseconds.
                TempoTranmissao += (long)DateTime.Now.Subtract(DataTempoTrasmitirArquivo).TotalMilliseconds;
            }
            if (ComunicacaoCancelada)
                return EstadoComunicacaoBalancaEnum.Cancelado;
            else
                return retorno;
        }

        /// <summary>
        /// Sends each command in list order and returns Cancelado, Erro or Sucesso.
        /// </summary>
        private EstadoComunicacaoBalancaEnum TransmitirArquivo()
        {
            if (File.Exists(ObtemExeEnvio()) == false)
            { 
                GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, Metodos.Texto(1150039725) + ObtemExeEnvio(), CategoriaLogAplicacao.Comunicacao);
                return EstadoComunicacaoBalancaEnum.Erro;
            }

            // The order of this list is the order the scale receives the data.
            List<ComandoAclasTO> listaComando = GeraComandoTransferencia();

            int countSucesso = 0;

            int linhaAtual = 0;

            foreach (var item in listaComando)
            {
                countSucesso = 0;
                linhaAtual = linhaAtual + 1;

                for (int i = 1; i <= 3; i++)
                {
                    // Polled before every run of the program, so a cancel stops within one
                    // command.
                    if (ComunicacaoCancelada)
                        return EstadoComunicacaoBalancaEnum.Cancelado; 
                    
                    string resultado = Metodos.ExecutaCmd(ObtemExeEnvio(), item.ToString(), false, string.Empty);

                    if (resultado.ToUpper().Contains(Metodos.Texto(1150039620)))
                    {
                        countSucesso = countSucesso + 1;
                        // Commands with a DelayEnvio also wait after each successful run, not just
                        // between commands.
                        if (item.DelayEnvio > 0)
                            Thread.Sleep(item.DelayEnvio);
                    }
                    else
                    {
                        countSucesso = 0;
                        break;
                    }

                }

                if (countSucesso > 0)
                    return EstadoComunicacaoBalancaEnum.Erro;

                // Multiplying before dividing keeps progress rising even with more than 100
                // commands; with 3 commands this gives 33, 66, 100.
                var porcentagem = (100 * linhaAtual) / listaComando.Count;
                // Reports progress while Enviando after each command;
                // BalancaPrix_RtornaVerificaValidadeHeaderESendFin later marks 100 with the final
                // state.
                MarcaEstadoBalanca(Tentativa, porcentagem, EstadoComunicacaoBalancaEnum.Enviando);

                // Pause before the next command: the command's DelayEnvio if set, otherwise 2000
                // ms.
                if (item.DelayEnvio > 0)
                    Thread.Sleep(item.DelayEnvio);
                else
                    Thread.Sleep(2000);
            }
            return EstadoComunicacaoBalancaEnum.Sucesso;

        }
        
        /// <summary>
        /// Builds commands only for data whose files exist, in a fixed order: unit of measure,
        /// departments, scale files, items, media, IE and tara.
        /// </summary>
        private List<ComandoAclasTO> GeraComandoTransferencia()
        {
            string arquivo;

            List<ComandoAclasTO> listaCommando = new List<ComandoAclasTO>();

            // Every data file is looked up in this folder under its constant name.
            string pasta = PastaSalvarInformacoesTransmissao();

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoUnidadeDeMedida);
            if (File.Exists(arquivo))
            {
                // Unit of measure is the only data type sent without a preceding command.
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039983),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoDepartamento);
            if (File.Exists(arquivo))
            {
                // For departments, items, IE and tara, a command of another TipoCommando with a
                // fixed Arquivo precedes the upload of the file for the same TipoDado.
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = Metodos.Texto(1150039992),
                    TipoCommando = Metodos.Texto(1150039936),
                    TipoDado = Metodos.Texto(1150039946),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039946),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            // Selects files by the pattern from Metodos.Texto; each matching file becomes its own
            // upload command.
            string[] arquivosBalanca = Directory.GetFiles(pasta, Metodos.Texto(1150039965));
            if (arquivosBalanca.Length > 0)
            {
                foreach (string arquivoBalanca in arquivosBalanca)
                {
                    // Rechecks each listed file in case it is removed between listing and this
                    // check.
                    if (File.Exists(arquivoBalanca))
                    {
                        // DelayEnvio 12000 makes TransmitirArquivo wait 12 s after each success
                        // and again before the next command.
                        listaCommando.Add(new ComandoAclasTO()
                        {
                            IP = this.IP,
                            Arquivo = arquivoBalanca,
                            TipoCommando = Metodos.Texto(1150039970),
                            TipoDado = Metodos.Texto(1150039913),
                            ArquivoEnconder = Metodos.Texto(1150039675),
                            DelayEnvio = 12000
                        });
                    }
                }
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoItens);
            if (File.Exists(arquivo))
            {
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = Metodos.Texto(1150039992),
                    TipoCommando = Metodos.Texto(1150039936),
                    TipoDado = Metodos.Texto(1150039925),
                    ArquivoEnconder = Metodos.Texto(1150039675),
                });
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039925),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            // Directory.GetFiles throws when the media folder does not exist, which aborts the
            // whole list.
            string[] arquivosMidia = Directory.GetFiles(ObtemPastaComMidias(true));
            if (arquivosMidia.Length > 0)
            {
                // Added only once, whatever the number of media files, and it uses a TipoCommando
                // different from the other preceding commands.
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = Metodos.Texto(1150039992),
                    TipoCommando = Metodos.Texto(1150039935),
                    TipoDado = Metodos.Texto(1150039884),
                    ArquivoEnconder = Metodos.Texto(1150039675),
                });
            }
            foreach (string arquivoMidia in arquivosMidia)
            {
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivoMidia,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039884),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoIE);
            if (File.Exists(arquivo))
            {
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = Metodos.Texto(1150039992),
                    TipoCommando = Metodos.Texto(1150039936),
                    TipoDado = Metodos.Texto(1150039901),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039901),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            arquivo = Metodos.CompositeFullPath(pasta, ConstantesComuns.ArquivoImportacaoTara);
            if (File.Exists(arquivo))
            {
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = Metodos.Texto(1150039992),
                    TipoCommando = Metodos.Texto(1150039936),
                    TipoDado = Metodos.Texto(1150039849),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
                listaCommando.Add(new ComandoAclasTO()
                {
                    IP = this.IP,
                    Arquivo = arquivo,
                    TipoCommando = Metodos.Texto(1150039970),
                    TipoDado = Metodos.Texto(1150039849),
                    ArquivoEnconder = Metodos.Texto(1150039675)
                });
            }

            return listaCommando;
        }

        /// <summary>
        /// Empty: no tables are prepared, since the data files are read straight from the folder.
        /// </summary>
        internal override void BalancaPrix_PreparaTabelasParaTransmitir() { }
    }
}
