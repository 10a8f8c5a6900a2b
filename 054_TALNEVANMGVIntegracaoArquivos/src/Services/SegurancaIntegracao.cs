/*
 * Encrypts files for export and decrypts files for import according to a store's security policy,
 * choosing among the Brarito, SYVITIX and Alnolor schemes. Export encryption and
 * DescriptografaArquivo call the wrapper classes in this process. RetornaStreamParaImportacao
 * instead hands decryption to the separate CpService32 process through files: it claims a numbered
 * slot folder under TEMP_ARQ, writes a JSON Pedido.start there and polls for a Pedido.finish
 * answer. Slot numbers and locks are static, so all instances share them, and each claimed slot is
 * released in a finally block. Keys come from files in a key folder or, for Alnolor, straight from
 * the policy.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Criptografia;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao;
using Newtonsoft.Json;
using cloud.zalvivik.MGV.Shared.Static;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public class SegurancaIntegracao
    {
        /// <summary>
        /// Held across the process check and the start, so that two threads cannot both see no
        /// CpService32 running and launch it twice.
        /// </summary>
        private static object LockerAbreEXE = new object();

        /// <summary>
        /// Slot numbers currently claimed by any instance; every add and remove happens while this
        /// list is locked.
        /// </summary>
        private static System.Collections.Generic.List<int> listaPastasImportando = new System.Collections.Generic.List<int>();

        public int NumeroUnidadeNegocio { get; private set; }

        public int Assinatura { get; private set; }

        /// <summary>
        /// The pair selects this store's entry in StaticData.InformacaoLoja and is also stamped on
        /// every log entry this class writes.
        /// </summary>
        public SegurancaIntegracao(int assinatura, int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
            Assinatura = assinatura;
        }

        /// <summary>
        /// Returns false only when no CpService32 process exists and the executable is missing from
        /// pasta. If the process is already running, it returns true without looking at pasta.
        /// </summary>
        public static bool AbreExe32(string pasta)
        {
            bool EXEOK = true;
            lock (LockerAbreEXE)
            {
                if (System.Diagnostics.Process.GetProcessesByName("CpService32").Length == 0)
                {
                    string exe32 = Path.Combine(pasta, "CpService32.exe");
                    if (System.IO.File.Exists(exe32))
                    {
                        System.Diagnostics.Process.Start(exe32);
                        // The fixed three-second pause runs inside the lock, so other callers wait
                        // as well and none posts a request before the new process has had time to
                        // start.
                        Thread.Sleep(3000);
                    }
                    else
                        EXEOK = false;
                }
            }
            return EXEOK;
        }

        /// <summary>
        /// Encrypts the temporary file next to itself, then places the result at the destination
        /// name with a new extension. Returns true for the three schemes, and false for NaoUtiliza
        /// or any other value, leaving the files untouched in that case. The cached store entry
        /// must already hold a PoliticaSeguranca, and wrapper failures surface as
        /// ErroCriptografiaException.
        /// </summary>
        public bool CriptografaArquivo(string strArquivoTemp, string strArquivoDestino)
        {
            bool resultado = false;

            // The wrappers write their output into this folder, and it is the path reported if
            // access is denied.
            string DiretorioCripto = Path.GetDirectoryName(strArquivoTemp);
            try
            {
                var InfoLoja = StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio);
                var PoliticaSeguranca = InfoLoja.PoliticaSeguranca;

                RetornaChaveCriptografia(PoliticaSeguranca.LocalChaveCriptografia, PoliticaSeguranca.ChaveCriptografia, PoliticaSeguranca.AlgoritimoCriptografia);

                switch (PoliticaSeguranca.AlgoritimoCriptografia)
                {
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.NaoUtiliza:
                        resultado = false;
                        break;
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito:
                        CriptografaBrarito(PoliticaSeguranca.LocalChaveCriptografia, strArquivoTemp, DiretorioCripto);
                        resultado = true;
                        break;
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX:
                        CriptografaSYVITIX(PoliticaSeguranca.LocalChaveCriptografia, strArquivoTemp, DiretorioCripto);
                        resultado = true;
                        break;
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Alnolor:
                        CriptografaAlnolor(PoliticaSeguranca.ChaveCriptografia, strArquivoTemp, DiretorioCripto);
                        resultado = true;
                        break;
                    default:
                        resultado = false;
                        break;
                }

                //Delete do arquivo passado e do txt gerado pela criptografia(mim)
                switch (PoliticaSeguranca.AlgoritimoCriptografia)
                {
                    // For Brarito and Alnolor the encrypted output is expected beside the input as
                    // a .mim file. The plain input is deleted first, the .mim is copied over any
                    // existing destination, and then the temporary .mim is deleted.
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito:
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Alnolor:
                        //exclui o arquivo do temporario
                        ExcluirArquivo(strArquivoTemp);

                        //copia o arquivo para o local solicitado
                        strArquivoDestino = Path.GetDirectoryName(strArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(strArquivoDestino) + ".mim";

                        // Example: temp C:\Tmp\a.txt and destination D:\Out\b.txt give a copy from
                        // C:\Tmp\a.mim to D:\Out\b.mim.
                        strArquivoTemp = Path.GetDirectoryName(strArquivoTemp) + "\\" + Path.GetFileNameWithoutExtension(strArquivoTemp) + ".mim";

                        CopiarArquivo(strArquivoTemp, strArquivoDestino);

                        //excluir o arquivo do temporario
                        ExcluirArquivo(strArquivoTemp);

                        break;

                    // SYVITIX leaves its output under the temporary name, so that file is moved to
                    // the destination with a .TXT extension. The existing target is deleted first
                    // because File.Move fails when the destination exists, and File.Delete is
                    // silent when it does not.
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX:
                        strArquivoDestino = Path.GetDirectoryName(strArquivoDestino) + "\\" + Path.GetFileNameWithoutExtension(strArquivoDestino) + ".TXT";
                        File.Delete(strArquivoDestino);
                        File.Move(strArquivoTemp, strArquivoDestino);
                        break;
                    case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.NaoUtiliza:
                    default:
                        break;
                }
                return resultado;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Only access denials are translated here; any other exception, including
                // ErroCriptografiaException from the wrappers, propagates unchanged.
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);

                throw new AcessoDiretorioNegadoException("901", DiretorioCripto);
            }
        }

        /// <summary>
        /// Logs an access denial and turns it into AcessoArquivoNegadoException carrying the path;
        /// a missing file is not an error for File.Delete.
        /// </summary>
        private void ExcluirArquivo(string caminhoArquivo)
        {
            try
            {
                File.Delete(caminhoArquivo);
            }
            catch (UnauthorizedAccessException ex)
            {
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
                throw new AcessoArquivoNegadoException("901", caminhoArquivo);
            }
        }

        /// <summary>
        /// Overwrites an existing destination. On an access denial, the destination path is the one
        /// reported, not the source.
        /// </summary>
        private void CopiarArquivo(string caminhoArquivoOriginal, string caminhoArquivoDestino)
        {
            try
            {
                File.Copy(caminhoArquivoOriginal, caminhoArquivoDestino, true);
            }
            catch (UnauthorizedAccessException ex)
            {
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionServico, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
                throw new AcessoArquivoNegadoException("901", caminhoArquivoDestino);
            }
        }

        /// <summary>
        /// Builds &lt;AreaSalvacaoDadosComum&gt;\Temp and creates it when needed, so callers can
        /// write into the returned folder at once.
        /// </summary>
        private string ObtemPathDiretorioTemporario()
        {
            var pasta = StaticData.AreaSalvacaoDadosComum;

            var pastaTemp = pasta + System.IO.Path.DirectorySeparatorChar.ToString() + "Temp";

            if (!System.IO.Directory.Exists(pastaTemp))
            {
                System.IO.Directory.CreateDirectory(pastaTemp);
            }
            return pastaTemp;
        }

        /// <summary>
        /// Decrypts in this process rather than through CpService32, and returns the path of the
        /// .TXT file the wrapper writes into pastaDestino. Every non-throwing path goes through one
        /// of the three cases, so the input path itself is never returned.
        /// </summary>
        public string DescriptografaArquivo(string strArquivo, EInfoPedidoStart info, string pastaDestino)
        {
            string strArquivoRetorno = strArquivo;
            // For Alnolor this is simply info.ChaveCriptografia; for the other two schemes it is
            // the content of the key file in the key folder.
            string strChaveCripto = RetornaChaveCriptografia(info.LocalChaveCriptografia, info.ChaveCriptografia, info.TipoCriptografia);

            // A missing key file for Brarito or SYVITIX yields null here. An unlisted scheme
            // also yields null, which lands here too.
            if (strChaveCripto == null)
                throw new ErroCriptografiaException("53");

            switch (info.TipoCriptografia)
            {
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito:
                    strArquivoRetorno = DescriptografaBrarito(strArquivoRetorno, pastaDestino, strChaveCripto);
                    break;
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX:
                    strArquivoRetorno = DescriptografaSYVITIX(strArquivoRetorno, pastaDestino, strChaveCripto);
                    break;
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Alnolor:
                    // Alnolor takes its key first and the file second, unlike the other two
                    // wrappers.
                    strArquivoRetorno = DescriptografaAlnolor(info.ChaveCriptografia, strArquivoRetorno, pastaDestino);
                    break;
            }
            return strArquivoRetorno;
        }


        /// <summary>
        /// Claims the lowest number from 1 up to MAX_PASTAS_PARA_DECRIPTO minus one that no one
        /// holds, or returns -1. Example: with {1, 2, 4} in use, it adds and returns 3. The count
        /// test before the lock only skips the scan when the list looks full; the claim itself is
        /// made under the lock, and the caller must remove the number when done.
        /// </summary>
        private int ObtemPastaDisponivel()
        {
            if (listaPastasImportando.Count < StaticData.MAX_PASTAS_PARA_DECRIPTO)
            {
                lock (listaPastasImportando)
                {
                    for (int i = 1; i < StaticData.MAX_PASTAS_PARA_DECRIPTO; i++)
                        if (!listaPastasImportando.Contains(i))
                        {
                            listaPastasImportando.Add(i);
                            return i;
                        }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns a reader over the import file, decrypted first when the scheme is Brarito,
        /// SYVITIX or Alnolor, using the encoding configured for the store. The caller owns the
        /// reader and must dispose it. On the decrypting path the result is null, with qtdeLinhas
        /// 0, when no slot is free, the request times out or the answer reports a failure.
        /// </summary>
        public StreamReader RetornaStreamParaImportacao(cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia algoritmoCriptografia, string chaveCripto, string strArquivo, out int qtdeLinhas)
        {
            StreamReader arquivo = null;
            var encoding = cloud.zalvivik.MGV.Shared.Enum.LeitorEnumTipoEncoding.ConvertEncodeAlnolorToEncodeCSharp(StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TipoEncoding);

            if (algoritmoCriptografia == cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito || algoritmoCriptografia == cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX || algoritmoCriptografia == cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Alnolor)
            {
                return ProcessaPedidoParaDescriptografar(algoritmoCriptografia, chaveCripto, strArquivo, out qtdeLinhas, encoding);
            }
            else
            {
                arquivo = new StreamReader(strArquivo, encoding);
                // Lines are counted by reading the whole file a second time, using
                // File.ReadAllLines' own encoding detection rather than the store encoding.
                qtdeLinhas = System.IO.File.ReadAllLines(strArquivo).Length;
                return arquivo;
            }
        }

        /// <summary>
        /// The method name logged is always Loga, because GetCurrentMethod is evaluated here and
        /// not in the caller.
        /// </summary>
        private void Loga(string msgLog)
        {
            LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExecucaoAplicacao, msgLog, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
        }

        /// <summary>
        /// Asks CpService32 to restart by dropping a request that carries only TipoPedido into a
        /// free slot under pastaApp. No answer is awaited, and every failure is logged rather than
        /// thrown.
        /// </summary>
        public void CriaPedidoRestartCPS(string pastaApp)
        {
            string pastaTempRaiz = ObtemPastaTempRaizDecripto(pastaApp);
            string pastaTempDaImportacao = null;
            string ret = null;

            AbreExe32(pastaApp);

            Stopwatch stopWatchTimeout = new Stopwatch();
            stopWatchTimeout.Start();

            // The loop below retries every 100 ms for about five seconds and gives up early once
            // StaticData.ThreadsRunning turns false; -1 afterwards means no slot was obtained.
            int numeroPasta = -1;
            //Para evitar timeout
            while (numeroPasta == -1 && stopWatchTimeout.ElapsedMilliseconds <= 5000 && StaticData.ThreadsRunning)
            {
                numeroPasta = ObtemPastaDisponivel();
                if (numeroPasta == -1) System.Threading.Thread.Sleep(100);
            }

            if (numeroPasta == -1)
            {
                ret = "Não havia pasta disponível para postar um pedido de restart";
            }
            else
            {
                try
                {
                    // Only TipoPedido is set; every other field keeps its default.
                    EInfoPedidoStart infoEnvio = new EInfoPedidoStart();

                    infoEnvio.TipoPedido = EnumTipoPedido.RestartCPService;

                    pastaTempDaImportacao = ObtemPastaTempParaDecripto(pastaTempRaiz, numeroPasta);

                    string pedidoStart = ObtemPedidoStart(pastaTempDaImportacao);

                    // This slot is not cleaned afterwards, so the helper can still read the
                    // restart request; the slot itself is released below.
                    File.WriteAllText(pedidoStart, JsonConvert.SerializeObject(infoEnvio), System.Text.Encoding.UTF8);
                    LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionGenerico, "Pedido para reiniciar o serviço efetuado!", this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
                }
                catch (Exception e)
                {
                    ret = "Pedido para reinício do serviço: Erro: " + e.ToString();
                }
                finally
                {
                    // Runs even when the write failed, so the slot number always goes back to the
                    // pool.
                    lock (listaPastasImportando)
                    {
                        listaPastasImportando.Remove(numeroPasta);
                    }
                }
            }

            if (ret != null)
            {
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionGenerico, ret, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
            }
        }


        /// <summary>
        /// Carries out one decryption request through CpService32: it claims a slot, writes
        /// Pedido.start with the key and file, waits for Pedido.finish, and on success loads the
        /// decrypted file into memory. It returns null, with qtdeLinhas 0, when no slot is free,
        /// the wait times out, the answer reports a failure or the keys do not match, logging the
        /// reason first. Exceptions from the file and JSON calls inside the try still propagate,
        /// but only after the slot is cleaned and released.
        /// </summary>
        private StreamReader ProcessaPedidoParaDescriptografar(cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia algoritmoCriptografia, string chaveCripto, string strArquivo, out int qtdeLinhas, System.Text.Encoding encoding)
        {
            qtdeLinhas = 0;
            StreamReader leitorArquivo = null;
            string ret = null;
            string pastaTempRaiz = ObtemPastaTempRaizDecripto(StaticData.AreaSalvacaoDadosComum);
            string pastaTempDaImportacao = null;
            //Antes de tudo, verifica se o serviço compartilhado está rodando:
            if (!AbreExe32(StaticData.AreaSalvacaoDadosComum))
            {
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionGenerico, "CPService32.EXE não encontrado! Verifique se seu antivirus está apagando o arquivo...", this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
            }

            Stopwatch stopWatchTimeout = new Stopwatch();
            stopWatchTimeout.Start();

            int numeroPasta = -1;
            //Para evitar timeout
            while (numeroPasta == -1 && stopWatchTimeout.ElapsedMilliseconds <= 5000 && StaticData.ThreadsRunning)
            {
                numeroPasta = ObtemPastaDisponivel();
                if (numeroPasta == -1) System.Threading.Thread.Sleep(100);
            }
            // With debug logging on, this also records -1 when no slot was found.
            if (StaticSettingsMGV.GeraLogDebug)
                Loga("Número da pasta: " + numeroPasta + " - Arquivo: " + strArquivo);

            if (numeroPasta == -1)
            {
                ret = "Não havia pasta disponível para postar um pedido de descriptografia do arquivo " + strArquivo;
            }
            else
            {
                try
                {
                    Stopwatch stopWatch = new Stopwatch();
                    EInfoPedidoStart infoEnvio = new EInfoPedidoStart();

                    infoEnvio.Arquivos = new System.Collections.Generic.List<string> { strArquivo };
                    infoEnvio.Assinatura = Assinatura;
                    infoEnvio.Loja = NumeroUnidadeNegocio;
                    infoEnvio.TipoCriptografia = algoritmoCriptografia;
                    // The key text itself travels in the request, so chaveCripto must already be
                    // the resolved key, and no key folder is sent.
                    infoEnvio.LocalChaveCriptografia = string.Empty;
                    infoEnvio.ChaveCriptografia = chaveCripto;
                    // The response is accepted only when it echoes this number. Random.Next
                    // excludes its upper bound, so the number lies between 1 and 9999998.
                    infoEnvio.PedidoKey = new Random().Next(1, 9999999);
                    infoEnvio.TipoPedido = EnumTipoPedido.Descriptografia;

                    pastaTempDaImportacao = ObtemPastaTempParaDecripto(pastaTempRaiz, numeroPasta);

                    string pedidoStart = ObtemPedidoStart(pastaTempDaImportacao);
                    string pedidoFinish = ObtemPedicoFinish(pastaTempDaImportacao);

                    File.WriteAllText(pedidoStart, JsonConvert.SerializeObject(infoEnvio), System.Text.Encoding.UTF8);

                    //Aguarda a resposta do CPService
                    stopWatch.Restart();
                    EInfoPedidoFinish respostaDecripto = null;
                    // Polls every 500 ms while Pedido.finish is absent; once it appears, a further
                    // 100 ms pause comes before the JSON is read. The loop ends after about 20
                    // seconds, when ThreadsRunning turns false, or once a response object is
                    // obtained.
                    do
                    {
                        if (!File.Exists(pedidoFinish))
                            System.Threading.Thread.Sleep(500);
                        else
                        {
                            System.Threading.Thread.Sleep(100);
                            respostaDecripto = JsonConvert.DeserializeObject<EInfoPedidoFinish>(File.ReadAllText(pedidoFinish));
                        }
                    } while (stopWatch.ElapsedMilliseconds <= 20000 && StaticData.ThreadsRunning && respostaDecripto == null);


                    if (respostaDecripto != null)
                    {
                        if (respostaDecripto.Sucesso)
                        {
                            if (respostaDecripto.PedidoKey == infoEnvio.PedidoKey)
                            {
                                // The returned reader works on an in-memory copy, so it holds no
                                // handle on the decrypted file. Its lines are counted by a
                                // separate full read.
                                byte[] arqByte = File.ReadAllBytes(respostaDecripto.Arquivos[0]);
                                qtdeLinhas = System.IO.File.ReadAllLines(respostaDecripto.Arquivos[0]).Length;
                                System.IO.MemoryStream ms = new MemoryStream(arqByte);
                                leitorArquivo = new System.IO.StreamReader(ms, encoding);
                            }
                            else
                                ret = "Número do pedido de descriptografia não era o mesmo. " + strArquivo;
                        }
                        else
                            ret = "Não foi possível descriptografar o arquivo: " + strArquivo + " Erro: " + respostaDecripto.Log;
                    }
                    else
                        ret = "Timeout na decriptografia do arquivo: " + strArquivo;
                }
                finally
                {
                    // Every file in the slot folder, request and answer included, is deleted
                    // before the number is freed, so the next user of the slot finds no answer
                    // left from this request.
                    if (numeroPasta != -1)
                    {
                        if (pastaTempDaImportacao != null)
                            LimpaPasta(pastaTempDaImportacao);
                        lock (listaPastasImportando)
                        {
                            listaPastasImportando.Remove(numeroPasta);
                        }
                    }
                }
            }

            if (ret != null)
            {
                LogIntegracao.GeraLog(EnumCategoriaLogAplicacao.ExceptionGenerico, ret, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, LogIntegracao.CodigoUsuarioCorrente, Assinatura, NumeroUnidadeNegocio);
            }
            return leitorArquivo;
        }

        /// <summary>
        /// Deletes the files directly in the folder but not in subfolders. A file that cannot be
        /// deleted is skipped silently, so the rest are still removed. Directory.GetFiles throws if
        /// the folder does not exist.
        /// </summary>
        public static void LimpaPasta(string pastaTempDaImportacao)
        {
            var files = System.IO.Directory.GetFiles(pastaTempDaImportacao);

            foreach (var fil in files)
            {
                try
                {
                    System.IO.File.Delete(fil);
                }
                catch { }
            }
        }

        #region Algoritmos de decriptografia
        static object lockDecriptografa = new object();
        /// <summary>
        /// Expects the wrapper to write &lt;input name&gt;.TXT into diretorio and returns that
        /// path; a false result from the wrapper becomes ErroCriptografiaException.
        /// </summary>
        private string DescriptografaAlnolor(string chave, string strArquivo, string diretorio)
        {

            // Alnolor decryption is serialised across all instances; the other wrappers are called
            // without a lock.
            lock (lockDecriptografa)
            {
                if (CriptografiaWrapper.DescriptografaArquivo(chave, strArquivo, diretorio))
                {
                    string retorno = Path.Combine(diretorio, Path.GetFileNameWithoutExtension(strArquivo) + ".TXT");
                    return retorno;
                }
                else
                    throw new ErroCriptografiaException("51");
            }
        }

        /// <summary>
        /// Same contract as the Alnolor variant but without the lock; the argument order here is
        /// file, folder, key.
        /// </summary>
        private string DescriptografaSYVITIX(string strArquivo, string diretorio, string chave)
        {
            if (CriptografiaSYVITIXWrapper.DescriptografaArquivo(chave, strArquivo, diretorio))
            {
                string retorno = Path.Combine(diretorio, Path.GetFileNameWithoutExtension(strArquivo) + ".TXT");
                return retorno;
            }
            else
                throw new ErroCriptografiaException("51");
        }

        /// <summary>
        /// Same pattern for Brarito: the .TXT path on success, ErroCriptografiaException on a false
        /// result.
        /// </summary>
        private string DescriptografaBrarito(string strArquivo, string diretorio, string chave)
        {
            if (CriptografiaBraritoWrapper.DescriptografaArquivo(chave, strArquivo, diretorio))
            {
                string retorno = Path.Combine(diretorio, Path.GetFileNameWithoutExtension(strArquivo) + ".TXT");
                return retorno;
            }
            else
                throw new ErroCriptografiaException("51");
        }
        #endregion

        #region Algoritmos de criptografia
        /// <summary>
        /// Returns true or throws, so callers never see false from it; the key is the policy value
        /// passed in directly.
        /// </summary>
        private bool CriptografaAlnolor(string chave, string strArquivo, string diretorio)
        {
            if (!CriptografiaWrapper.CriptografaArquivo(chave, strArquivo, diretorio))
            {
                throw new ErroCriptografiaException("50");
            }
            return true;
        }

        /// <summary>
        /// Resolves the key again from pacsox.ini in the given folder, or in the current directory
        /// when the folder is empty. A missing file raises ErroCriptografiaException before the
        /// wrapper is called.
        /// </summary>
        private bool CriptografaSYVITIX(string localChaveCriptografia, string strArquivo, string diretorio)
        {
            string chave = RetornaChaveCriptografia(localChaveCriptografia, null, cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX);
            if (chave == null)
                throw new ErroCriptografiaException("53");
            if (!CriptografiaSYVITIXWrapper.CriptografaArquivo(chave, strArquivo, diretorio))
            {
                throw new ErroCriptografiaException("50");
            }
            return true;
        }

        /// <summary>
        /// Same as the SYVITIX variant, but it reads brarito.key.
        /// </summary>
        private bool CriptografaBrarito(string localChaveCriptografia, string strArquivo, string diretorio)
        {
            string chave = RetornaChaveCriptografia(localChaveCriptografia, null, cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito);
            if (chave == null)
                throw new ErroCriptografiaException("53");

            if (!CriptografiaBraritoWrapper.CriptografaArquivo(chave, strArquivo, diretorio))
            {
                throw new ErroCriptografiaException("50");
            }
            return true;
        }
        #endregion

        #region Retorno de Chaves
        /// <summary>
        /// Reads the whole file as the key, including any trailing line break; callers check first
        /// that the file exists. Returns an empty string when the folder is absent.
        /// </summary>
        private string RetornaChaveBrarito(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                if (!path.EndsWith(@"\")) path += @"\";
                return File.ReadAllText(path + @"brarito.key");
            }
            else
            {
                return string.Empty;
            }
        }

        private string RetornaChaveSYVITIX(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                if (!path.EndsWith(@"\")) path += @"\";
                return File.ReadAllText(path + @"pacsox.ini");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The key folder is localChaveCriptografia, or Environment.CurrentDirectory when that is
        /// null or empty. Example: with an empty folder and current directory C:\App, Brarito reads
        /// C:\App\brarito.key if it exists and otherwise returns null. NaoUtiliza and any other
        /// value also return null.
        /// </summary>
        public string RetornaChaveCriptografia(string localChaveCriptografia, string chaveCriptografia, cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia tipoCriptografia)
        {
            string strChaveCripto = null;

            string strPath = System.Environment.CurrentDirectory;

            if (!string.IsNullOrEmpty(localChaveCriptografia))
                strPath = localChaveCriptografia;

            var strBraritoKey = Path.Combine(strPath, "brarito.key");
            var strSYVITIXKey = Path.Combine(strPath, "pacsox.ini");

            switch (tipoCriptografia)
            {
                // Returns null when the key file is absent. For Alnolor the key comes straight
                // from the policy, not from a file.
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Brarito:
                    if (File.Exists(strBraritoKey))
                        strChaveCripto = RetornaChaveBrarito(strPath);
                    break;
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX:
                    if (File.Exists(strSYVITIXKey))
                        strChaveCripto = RetornaChaveSYVITIX(strPath);
                    break;
                case cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.Alnolor:
                    strChaveCripto = chaveCriptografia;
                    break;
            }
            return strChaveCripto;
        }

        #endregion

        public string ObtemPathArquivoTemporario(string strArquivo)
        {
            return ObtemPathArquivoTemporario(strArquivo, ".txt");
        }

        public string ObtemPathArquivoTemporario(string strArquivo, string extencao)
        {
            // Example: strArquivo C:\In\itens.dat for store 7 gives <Temp folder>\itens, followed
            // by the 14-digit current time, 0007 and the extension. The store number is padded to
            // four digits but never cut, and two calls for the same file and store within the same
            // second produce the same name.
            return ObtemPathDiretorioTemporario() + "\\" + Path.GetFileNameWithoutExtension(strArquivo) + DateTime.Now.ToString("yyyyMMddHHmmss") + String.Format("{0:0000}", NumeroUnidadeNegocio) + extencao;
        }

        /// <summary>
        /// Root of the numbered slot folders, created when missing.
        /// </summary>
        public static string ObtemPastaTempRaizDecripto(string pastaApp)
        {
            string dir = Path.Combine(pastaApp, "TEMP_ARQ");
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);

            return dir;
        }

        /// <summary>
        /// Example: root C:\Data\TEMP_ARQ and number 3 give C:\Data\TEMP_ARQ\0003, which is created
        /// if it does not exist.
        /// </summary>
        public static string ObtemPastaTempParaDecripto(string pastaTempRaiz, int numero)
        {
            string strNumero = numero.ToString("0000");
            string dir = Path.Combine(pastaTempRaiz, strNumero);
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);
            
            return dir;
        }

        public static string ObtemPedidoStart(string pasta)
        {
            string ret = Path.Combine(pasta, @"Pedido.start");
            return ret;
        }

        /// <summary>
        /// Name of the answer file that is polled for in the same slot folder as Pedido.start.
        /// </summary>
        public static string ObtemPedicoFinish(string pasta)
        {
            string ret = Path.Combine(pasta, @"Pedido.finish");
            return ret;
        }
    }
}
