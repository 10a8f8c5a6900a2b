/*
 * Imports data files from a folder into the business tables of one business unit.
 * RealizaImportacaoDeArquivos finds the expected files, drops those the configuration switches
 * off, puts them in a fixed priority order and hands each to a preparing helper. The helper skips
 * a file that matches its backup when the target table already has records; otherwise it calls
 * RealizaImportacao and then turns the file into the new backup. RealizaImportacao checks name and
 * extension against the security policy, decrypts the file into a reader and dispatches it to the
 * business class for its entity. Configuration, security policy and the enabled-cadastro map are
 * loaded lazily for the unit and cached, and FErros collects per-entity failures for the caller.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
using System.IO;
using System.Reflection;
using Alnolor.MGV7.Negocio.Controller.Zalvenex;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Comuns.TOs;
using System.Linq;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Negocio.Controller;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class ImportarArquivo
    {
        #region Campos
        /// <summary>
        /// Unit number handed to every business object and lazy loader. Set it before the first
        /// lazy property is read: those properties cache their result and do not reload when the
        /// number changes later.
        /// </summary>
        int _NumeroUnidadeNegocio;
        /// <summary>
        /// Filled during RealizaImportacaoDeArquivos with, for each entity that failed, a log file
        /// name, a log path or an exception message. Each batch replaces it with a new dictionary,
        /// so callers read it after the call returns.
        /// </summary>
        public Dictionary<EntidadeImportacaoEnum, string> FErros;
        /// <summary>
        /// Two separate lazily loaded configuration copies. This one backs the public, settable
        /// ConfiguracaoAplicacao; FConfiguracaoApp backs the private ConfiguracaoApp, which only
        /// ValidaImportacao reads. Assigning the public one does not change the other.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        private PoliticaSegurancaNegocio FPoliticaSeguranca;
        /// <summary>
        /// Map of enabled cadastros, fetched once. The import dispatch and file discovery index it
        /// directly, so a cadastro missing from it makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<CadastrosSistemaEnum, bool> FListaCadastros;
        #endregion

        #region Propriedades
        public int NumeroUnidadeNegocio
        {
            get
            {
                return _NumeroUnidadeNegocio;
            }
            set
            {
                _NumeroUnidadeNegocio = value;
            }
        }
        /// <summary>
        /// Created and loaded on first read for the current unit. A value assigned through the
        /// setter replaces the cached one. RecuperaNomeArquivos, AjustaListaImportacao,
        /// OrdenaPrioridadeImportacao and the VendaSuspensa checks then use that value.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                if (FConfiguracaoAplicacaoNegocio == null)
                {
                    FConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoAplicacaoNegocio;
            }
            set
            {
                FConfiguracaoAplicacaoNegocio = value;
            }
        }
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }
        /// <summary>
        /// Loaded on first use and cached. ValidaImportacao and VerificaArquivo read its
        /// AlgoritimoCriptografia to choose extensions and name handling.
        /// </summary>
        private PoliticaSegurancaNegocio PoliticaSeguranca
        {
            get
            {
                if (FPoliticaSeguranca == null)
                {
                    FPoliticaSeguranca = new PoliticaSegurancaNegocio(this.NumeroUnidadeNegocio);
                    FPoliticaSeguranca.CarregaPoliticaSegurancaAtual();
                }
                return FPoliticaSeguranca;
            }
        }
        private Dictionary<CadastrosSistemaEnum, bool> ListaCadastros
        {
            get
            {
                if (FListaCadastros == null)
                {
                    // The functionality service is disposed as soon as it returns the dictionary;
                    // only the dictionary is kept.
                    using (FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(this.NumeroUnidadeNegocio))
                    {
                        FListaCadastros = funcionalidadesSistemaNegocio.DicionarioDeCadastrosDoSistema();
                    }
                }
                return FListaCadastros;
            }
        }
        #endregion

        #region Métodos
        #region Importações
        /// <summary>
        /// Checks a file path against the security policy and naming rules and returns the path to
        /// import. That path can differ from the input: under an encrypting policy with fixed names
        /// its extension is replaced. The checks run in this order: department code, extension,
        /// existence, name. The first failure throws its exception with a message tag, so the
        /// caller gets a path only when every check has passed.
        /// </summary>
        public string ValidaImportacao(EntidadeImportacaoEnum entidadeImportacao, string strCaminhoArquivo, int codigoDepartamento, bool verificaExistenciaArquivoTemp)
        {
            string nomeArquivo = Enumerador.RecuperaDescricao(entidadeImportacao);
            bool arquivoCriptografado = false;
            string extensaoFinal;

            if (PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Xml)
                extensaoFinal = ".txt"; // Se estiver setado como xml define a extensão como .txt, é o formato do legado que não tem extensão.
            else
                extensaoFinal = ".mim";

            //Se a entidade for item MGVIII e o codigo departamento for igual a 0 lança exceção
            if (entidadeImportacao == EntidadeImportacaoEnum.ItensPadraoMGVIII &&
                codigoDepartamento <= 0)
            {
                throw new CampoObrigatorioException("110502");
            }

            // Xml, XmlCriptografado and Binario count as encrypted formats here. For these, the
            // file must carry the policy extension: .txt for Xml and .mim for the other two.
            arquivoCriptografado = PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.XmlCriptografado ||
                                            PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Xml ||
                                            PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Binario;

            // With fixed names, both the path and the expected name get the policy extension.
            // Example under Binario: the path C:\dados\ARQ.DAT becomes C:\dados\ARQ.mim, and the
            // expected name is the entity description with .mim in place of its extension.
            if (arquivoCriptografado && !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
            {
                strCaminhoArquivo = System.IO.Path.GetDirectoryName(strCaminhoArquivo) + "\\" +
                                            System.IO.Path.GetFileNameWithoutExtension(strCaminhoArquivo) + extensaoFinal;
                nomeArquivo = Path.GetFileNameWithoutExtension(nomeArquivo) + extensaoFinal;
            }

            // With variable names the path was not rewritten, so a file sent with another
            // extension fails here. With fixed names the rewrite above already gave the path the
            // expected extension, so this check passes. The comparison ignores case.
            if (arquivoCriptografado && Path.GetExtension(strCaminhoArquivo).ToUpper() != extensaoFinal.ToUpper())
            {
                throw new NomeArquivoException("110529");
            }

            // Existence is checked on the possibly rewritten path. Under a fixed-name encrypted
            // policy, the .mim or .txt file must exist, not the file the caller named.
            if (!File.Exists(strCaminhoArquivo))
            {
                throw new ArquivoNaoEncontradoException("110522", strCaminhoArquivo);
            }

            // With fixed names, the file name must equal the entity description, with the policy
            // extension when encrypted. The comparison ignores case, so arq.MIM matches ARQ.mim.
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel && nomeArquivo.ToUpper() != Path.GetFileName(strCaminhoArquivo).ToUpper())
            {
                throw new NomeArquivoException("110521");
            }
            return strCaminhoArquivo;
        }
        /// <summary>
        /// Imports one file for one entity. It validates the file unless the entity is exempt,
        /// decrypts it into a reader that also yields the line count, and dispatches by entity. The
        /// reader is closed and the end event written in finally, so both happen whether the import
        /// returns or throws.
        /// </summary>
        public void RealizaImportacao(EntidadeImportacaoEnum entidadeImportacao, string strArquivo, int codigoDepartamento, EstadoImportacaoNegocio estadoImportacaoNegocio, bool modoCargaRemota)
        {
            // Set only by the four sale and weight branches, from their result, and by the catch
            // blocks. Every other branch leaves it false, so its end event reports success.
            bool existeErroConversao = false;

            // Only entities whose enum value carries an event-log attribute get start and end
            // events. For the others eventosLog stays null, and both events are skipped.
            EventosLogEnumP10? eventosLog = LeitorAtributoMGV.RecuperaEventoLogAttribute(entidadeImportacao);
            if (eventosLog != null)
                (LogAlnolorMessageNegocio.ObtemInstancia(NumeroUnidadeNegocio)).GeraLogProcesso10SemBalanca(eventosLog.Value, Comuns.Enums.RetornoMsgLogEnum.importando,
                                                       LogAlnolorMessageSituacaoEnum.sucesso);
            StreamReader streamReader = null;

            try
            {

                ZalvenexController zalvenexController = new ZalvenexController();
                zalvenexController.UnidadeNegocio = this.NumeroUnidadeNegocio;

                SegurancaArquivo segurancaArquivo = new SegurancaArquivo(this.NumeroUnidadeNegocio);
                // Entities marked exempt from encryption skip ValidaImportacao, so their path is
                // used exactly as given. The same flag tells DescriptografaArquivo how to read the
                // file.
                bool isento = LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(entidadeImportacao);

                if (!isento)
                    strArquivo = ValidaImportacao(entidadeImportacao, strArquivo, codigoDepartamento, false);

                // quantidadeLinhas comes out of the decryption step. It sets the progress bar
                // increment and is the count each importer receives.
                streamReader = segurancaArquivo.DescriptografaArquivo(strArquivo, out TipoCriptografiaEnum tipoCriptografia, out int quantidadeLinhas, isento);

                BarraProgresso.CalculaIncremento(quantidadeLinhas);

                // A cadastro entity guarded by ListaCadastros does nothing when that cadastro is
                // disabled: the file has already been decrypted, no rows are imported, and the end
                // event still reports success. An entity with no case here is handled the same
                // way.
                switch (entidadeImportacao)
                {
                    case EntidadeImportacaoEnum.ItemMgvTX:
                    case EntidadeImportacaoEnum.ItemMGV:
                    case EntidadeImportacaoEnum.ItemTX:
                    case EntidadeImportacaoEnum.ItemCadastro:

                        ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);

                        itemNegocio.ImportaItens(streamReader, quantidadeLinhas, entidadeImportacao, estadoImportacaoNegocio,
                                                 modoCargaRemota);
                        break;
                    case EntidadeImportacaoEnum.ParametroBalanca:

                        ParametroBalancaNegocio parametroBalancaNegocio = new ParametroBalancaNegocio(this.NumeroUnidadeNegocio);
                        parametroBalancaNegocio.ImportaParametrosBalanca(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    case EntidadeImportacaoEnum.CampoExtra1:
                        if (ListaCadastros[CadastrosSistemaEnum.CampoExtra1])
                        {
                            CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(this.NumeroUnidadeNegocio);
                            BarraProgresso.ExibeProgresso("46508");
                            campoExtra1Negocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.CampoExtra2:
                        if (ListaCadastros[CadastrosSistemaEnum.CampoExtra2])
                        {
                            CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(this.NumeroUnidadeNegocio);
                            BarraProgresso.ExibeProgresso("47508");
                            campoExtra2Negocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.CampoExtra3:
                        if (ListaCadastros[CadastrosSistemaEnum.CampoExtra3])
                        {
                            CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(this.NumeroUnidadeNegocio);
                            BarraProgresso.ExibeProgresso("14159");
                            campoExtra3Negocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.CampoExtra4:
                        if (ListaCadastros[CadastrosSistemaEnum.CampoExtra4])
                        {
                            CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(this.NumeroUnidadeNegocio);
                            BarraProgresso.ExibeProgresso("14259");
                            campoExtra4Negocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.Conservacao:
                        if (ListaCadastros[CadastrosSistemaEnum.Conservacao])
                        {
                            ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(this.NumeroUnidadeNegocio);
                            conservacaoNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.Fracionador:

                        if (ListaCadastros[CadastrosSistemaEnum.Fracionador])
                        {
                            FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(this.NumeroUnidadeNegocio);

                            fracionadorNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.Tara:

                        if (ListaCadastros[CadastrosSistemaEnum.Tara])
                        {
                            TaraNegocio taraNegocio = new TaraNegocio(this.NumeroUnidadeNegocio);

                            taraNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.FornecedorTX://Versão de arquivo MGV
                    case EntidadeImportacaoEnum.FornecedorREC://Versão de arquivo MGV+
                        if (ListaCadastros[CadastrosSistemaEnum.Fornecedor])
                        {
                            FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(this.NumeroUnidadeNegocio);

                            fornecedorNegocio.ImportaFornecedor(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.InformacaoNutricional:
                        if (ListaCadastros[CadastrosSistemaEnum.InformacaoNutricional])
                        {
                            InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(this.NumeroUnidadeNegocio);

                            informacaoNutricionalNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.InformacaoExtra:

                        if (ListaCadastros[CadastrosSistemaEnum.InformacaoExtra])
                        {
                            InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(this.NumeroUnidadeNegocio);

                            informacaoExtraNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.Mensagem:
                        if (ListaCadastros[CadastrosSistemaEnum.MensagemPublicitaria])
                        {
                            MensagemPublicitariaNegocio mensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(this.NumeroUnidadeNegocio);

                            mensagemPublicitariaNegocio.ImportaMensagemPublicitaria(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.Departamento:
                        DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(this.NumeroUnidadeNegocio);

                        departamentoNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    case EntidadeImportacaoEnum.Balanca:

                        BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);

                        balancaNegocio.ImportaBalanca(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    // ItensPadraoMGVIII needs a department code. ValidaImportacao refuses zero or
                    // negative codes, but it runs only when the entity is not exempt. Batch runs
                    // pass 0, so there this entity is refused unless it is exempt, and the
                    // preparing helper records the refusal in FErros.
                    case EntidadeImportacaoEnum.ItensPadraoMGVIII:
                        ItemNegocio itemNegocioMGVIII = new ItemNegocio(this.NumeroUnidadeNegocio);
                        DepartamentoTO departamentoTO = new DepartamentoTO();
                        departamentoTO.Codigo = codigoDepartamento.ToString();

                        itemNegocioMGVIII.ImportaItensMGVIII(streamReader, departamentoTO, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    case EntidadeImportacaoEnum.Teclas:
                        if (ListaCadastros[CadastrosSistemaEnum.Teclado])
                        {
                            TecladoNegocio tecladoNegocio = new TecladoNegocio(this.NumeroUnidadeNegocio);
                            // TecladoNegocio also receives the folder of the file, taken from the
                            // path after validation may have rewritten it.
                            tecladoNegocio.ImportaTeclado(streamReader, quantidadeLinhas, estadoImportacaoNegocio, Path.GetDirectoryName(strArquivo));
                        }
                        break;
                    case EntidadeImportacaoEnum.PrecoPromocional:

                        ItemNegocio itemNegocioItem = new ItemNegocio(this.NumeroUnidadeNegocio);

                        itemNegocioItem.ImportaPrecoPromocional(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    case EntidadeImportacaoEnum.PrecoAlterado:

                        ItemNegocio itemNegocioPrecoAlterado = new ItemNegocio(this.NumeroUnidadeNegocio);

                        itemNegocioPrecoAlterado.ImportaPrecoAlterado(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    case EntidadeImportacaoEnum.ConfiguracaoAplicacao:
                    case EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5:
                        ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                        configuracaoAplicacaoNegocio.ImportaConfiguracaoAplicacao(streamReader, quantidadeLinhas, estadoImportacaoNegocio, entidadeImportacao);
                        break;

                    case EntidadeImportacaoEnum.Operador:
                        OperadorNegocio oNegocio = new OperadorNegocio(this.NumeroUnidadeNegocio);
                        oNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    case EntidadeImportacaoEnum.Glaciamento:
                        PercentualGlaciamentoNegocio pgNegocio = new PercentualGlaciamentoNegocio(this.NumeroUnidadeNegocio);
                        pgNegocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    case EntidadeImportacaoEnum.DeptosBalanca:
                        DeptosBalancaNegocio deptosBalanca = new DeptosBalancaNegocio(this.NumeroUnidadeNegocio);
                        deptosBalanca.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    case EntidadeImportacaoEnum.TransacoesComercializadasPeloECF_PDV:
                        TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio);
                        // The transaction importer also receives the file path, which may have
                        // been rewritten by validation.
                        transacaoBalancaNegocio.ImportaComercializados(streamReader, quantidadeLinhas, estadoImportacaoNegocio, strArquivo);
                        break;

                    case EntidadeImportacaoEnum.CargaBalanca:
                        CargaBalancaNegocio cargaBal = new CargaBalancaNegocio(this.NumeroUnidadeNegocio);
                        cargaBal.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;

                    // ReqStatus and ReqAcumulados never read the stream. The file's presence only
                    // triggers the export methods.
                    case EntidadeImportacaoEnum.ReqStatus:
                        ReqStatusNegocio reqStatusNegocio = new ReqStatusNegocio(this.NumeroUnidadeNegocio);
                        reqStatusNegocio.ExportaStatus();
                        break;

                    case EntidadeImportacaoEnum.ReqAcumulados:
                        ReqAcumuladosNegocio reqAcumuladoNegocio = new ReqAcumuladosNegocio(this.NumeroUnidadeNegocio);
                        reqAcumuladoNegocio.Exporta();
                        break;
                    case EntidadeImportacaoEnum.Midias:
                        if (ListaCadastros[CadastrosSistemaEnum.Midias])
                        {
                            MidiaNegocio midiaNegocio = new MidiaNegocio(this.NumeroUnidadeNegocio);
                            BarraProgresso.ExibeProgresso("46508");
                            midiaNegocio.ImportaMidias(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        }
                        break;
                    case EntidadeImportacaoEnum.ExclusaoItens:
                        ItemNegocio itemExclusaoNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                        itemExclusaoNegocio.ImportaExclusaoItens(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    case EntidadeImportacaoEnum.ArquivoRegistros:
                        new OrgaoInspecaoEstadualNegocio(this.NumeroUnidadeNegocio).ImportarOrgaoInspecaoEstadual(streamReader, quantidadeLinhas);
                        break;
                    case EntidadeImportacaoEnum.TransacoesGW:
                        TransacoesBalRawNegocio negocio = new TransacoesBalRawNegocio(NumeroUnidadeNegocio);
                        negocio.Importa(streamReader, quantidadeLinhas, estadoImportacaoNegocio);
                        break;
                    // Sale files go through ZalvenexController, and the Sucesso of its result
                    // decides the end event. VendaCancelada and VendaEncerrada pass false as the
                    // last argument; VendaSuspensa passes true.
                    case EntidadeImportacaoEnum.VendaCancelada:
                    case EntidadeImportacaoEnum.VendaEncerrada:
                        existeErroConversao = !zalvenexController.RealizaImportacaoPcol(streamReader, quantidadeLinhas, estadoImportacaoNegocio, false).Sucesso;
                        break;
                    case EntidadeImportacaoEnum.VendaSuspensa:
                        // With HabilitaLeituraNovPlus off, a VendaSuspensa file is not read at
                        // all, and the import is logged as failed.
                        if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus)
                            existeErroConversao = !zalvenexController.RealizaImportacaoPcol(streamReader, quantidadeLinhas, estadoImportacaoNegocio, true).Sucesso;
                        else
                            existeErroConversao = true;
                        break;
                    case EntidadeImportacaoEnum.NovoPeso:
                        existeErroConversao = !zalvenexController.RealizaImportacaoPV(streamReader, quantidadeLinhas, estadoImportacaoNegocio).Sucesso;
                        break;
                }
            }
            catch (AcessoArquivoNegadoException aanex)
            {
                // Access-denied errors on a file or folder go to the entity's error log together
                // with the path. GravaLogErro then calls LancaErro when the log reports
                // ExisteErro.
                existeErroConversao = true;
                this.GravaLogErro(entidadeImportacao, aanex.Message, aanex.CaminhoArquivo, this.NumeroUnidadeNegocio);
            }
            catch (AcessoDiretorioNegadoException adnex)
            {
                existeErroConversao = true;
                this.GravaLogErro(entidadeImportacao, adnex.Message, adnex.CaminhoDiretorio, this.NumeroUnidadeNegocio);
            }
            catch (Exception ex)
            {
                // Any other exception marks the import as failed and is thrown again. Finally runs
                // first, closing the reader and writing the failure event.
                existeErroConversao = true;
                throw ex;
            }
            finally
            {
                // streamReader is still null if validation or decryption threw, so only a reader
                // that was actually opened is closed.
                if (streamReader != null)
                {
                    streamReader.Close();
                }

                if (eventosLog != null)
                {
                    if (existeErroConversao)
                        (LogAlnolorMessageNegocio.ObtemInstancia(NumeroUnidadeNegocio)).GeraLogProcesso10SemBalanca(eventosLog.Value, Comuns.Enums.RetornoMsgLogEnum.importado, LogAlnolorMessageSituacaoEnum.falha);
                    else
                        (LogAlnolorMessageNegocio.ObtemInstancia(NumeroUnidadeNegocio)).GeraLogProcesso10SemBalanca(eventosLog.Value, Comuns.Enums.RetornoMsgLogEnum.importado, LogAlnolorMessageSituacaoEnum.sucesso);
                }
            }
        }

        /// <summary>
        /// Maps an entity to its error log file name. Entities without a case here share
        /// ErroImportacao.log; these include CampoExtra3, CampoExtra4, PrecoAlterado and the sale
        /// files.
        /// </summary>
        private string SelecionaNomeArquivoLog(EntidadeImportacaoEnum entidadeImportacao)
        {
            string nomeArquivo = string.Empty;
            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.CampoExtra1:
                    nomeArquivo = "ErroImportacaoCampoExtra1.log";
                    break;
                case EntidadeImportacaoEnum.CampoExtra2:
                    nomeArquivo = "ErroImportacaoCampoExtra2.log";
                    break;
                case EntidadeImportacaoEnum.Conservacao:
                    nomeArquivo = "ErroImportacaoConservacao.log";
                    break;
                case EntidadeImportacaoEnum.Fracionador:
                    nomeArquivo = "ErroImportacaoFracionador.log";
                    break;
                case EntidadeImportacaoEnum.Tara:
                    nomeArquivo = "ErroImportacaoTara.log";
                    break;
                case EntidadeImportacaoEnum.FornecedorTX:
                case EntidadeImportacaoEnum.FornecedorREC:
                    nomeArquivo = "ErroImportacaoFornecedor.log";
                    break;
                case EntidadeImportacaoEnum.InformacaoNutricional:
                    nomeArquivo = "ErroImportacaoInformacaoNutricional.log";
                    break;
                case EntidadeImportacaoEnum.InformacaoExtra:
                    nomeArquivo = "ErroImportacaoInformacaoExtra.log";
                    break;
                case EntidadeImportacaoEnum.Mensagem:
                    nomeArquivo = "ErroImportacaoMensagens.log";
                    break;
                case EntidadeImportacaoEnum.Departamento:
                    nomeArquivo = "ErroImportacaoDepartamento.log";
                    break;
                case EntidadeImportacaoEnum.ParametroBalanca:
                    nomeArquivo = "ErroImportacaoParamentrosBalanca.log";
                    break;
                case EntidadeImportacaoEnum.Balanca:
                    nomeArquivo = "ErroImportacaoBalanca.log";
                    break;
                case EntidadeImportacaoEnum.ItensPadraoMGVIII:
                    nomeArquivo = "ErroImportacaoItensMGVIII.log";
                    break;
                case EntidadeImportacaoEnum.ItemMgvTX:
                case EntidadeImportacaoEnum.ItemMGV:
                case EntidadeImportacaoEnum.ItemTX:
                case EntidadeImportacaoEnum.ItemCadastro:
                    nomeArquivo = "ErroImportacaoItens.log";
                    break;
                case EntidadeImportacaoEnum.Teclas:
                    nomeArquivo = "ErroImportacaoTecla.log";
                    break;
                case EntidadeImportacaoEnum.PrecoPromocional:
                    nomeArquivo = "ErroImportacaoPrecoPromocao.log";
                    break;
                case EntidadeImportacaoEnum.ConfiguracaoAplicacao:
                    nomeArquivo = "ErroImportacaoConfiguracao.log";
                    break;
                case EntidadeImportacaoEnum.Glaciamento:
                    nomeArquivo = "ErroImportacaoGlaciamento.log";
                    break;
                case EntidadeImportacaoEnum.Operador:
                    nomeArquivo = "ErroImportacaoOperador.log";
                    break;
                case EntidadeImportacaoEnum.Midias:
                    nomeArquivo = "ErroImportacaoMidia.log";
                    break;
                case EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5:
                    nomeArquivo = "ErroImportacaoConfiguracaoMGV5.log";
                    break;
                case EntidadeImportacaoEnum.ExclusaoItens:
                    nomeArquivo = "ErroImportacaoExclusaoItems.log";
                    break;
                default:
                    nomeArquivo = "ErroImportacao.log";
                    break;
            }
            return nomeArquivo;
        }

        /// <summary>
        /// Writes tagMensagem to the entity's log for the given unit, adding infoAuxiliar when it
        /// is not null. It then calls LancaErro if the log reports an error.
        /// GravaLogErroSemLancarErro below makes the same writes but never calls LancaErro; the
        /// preparing helpers use it because they record the failure in FErros themselves and go on
        /// to the next file.
        /// </summary>
        private void GravaLogErro(EntidadeImportacaoEnum entidadeImportacao, string tagMensagem, string infoAuxiliar, int numeroUnidadeNegocio)
        {
            LogErroImportacao logErroImportacao = new LogErroImportacao();
            logErroImportacao.NomeArquivoLogImportacao = this.SelecionaNomeArquivoLog(entidadeImportacao);
            logErroImportacao.NumeroUnidadeNegocio = numeroUnidadeNegocio;
            if (infoAuxiliar == null)
            {
                logErroImportacao.GravaLogErro(tagMensagem);
            }
            else
            {
                logErroImportacao.GravaLogErro(tagMensagem, infoAuxiliar);
            }
            if (logErroImportacao.ExisteErro)
            {
                logErroImportacao.LancaErro();
            }
        }

        private void GravaLogErroSemLancarErro(EntidadeImportacaoEnum entidadeImportacao, string tagMensagem, string infoAuxiliar, int numeroUnidadeNegocio)
        {
            LogErroImportacao logErroImportacao = new LogErroImportacao();
            logErroImportacao.NomeArquivoLogImportacao = this.SelecionaNomeArquivoLog(entidadeImportacao);
            logErroImportacao.NumeroUnidadeNegocio = numeroUnidadeNegocio;
            if (infoAuxiliar == null)
                logErroImportacao.GravaLogErro(tagMensagem);
            else
                logErroImportacao.GravaLogErro(tagMensagem, infoAuxiliar);
        }

        /// <summary>
        /// Removes an entity's file from the list when the configuration's ListaCadArquivoTexto
        /// flag for its data type is false. A key that is absent from the list is ignored. It reads
        /// FConfiguracaoAplicacaoNegocio directly, so the configuration must already be loaded;
        /// RecuperaNomeArquivos does this by reading ConfiguracaoAplicacao before these calls.
        /// </summary>
        private void AjustaListaImportacao(Dictionary<EntidadeImportacaoEnum, string> listaArquivos, TipoDadoEnum tipoDado, EntidadeImportacaoEnum arquivo)
        {
            if (!FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado])
            {
                if (listaArquivos.ContainsKey(arquivo))
                {
                    listaArquivos.Remove(arquivo);
                }
            }
        }

        /// <summary>
        /// Reports whether the table behind T has no records. It creates T by reflection from its
        /// type name, so T needs a public parameterless constructor. It then sets the unit, calls
        /// ContaRegistros and disposes the object. If creation yields null the answer is false,
        /// meaning not empty, which lets the caller skip an unchanged file.
        /// </summary>
        private bool EntidadeVazia<T>() where T : AbstractNegocio
        {
            bool vazio = false;
            Type type = typeof(T);

            object classType = type.Assembly.CreateInstance(type.FullName);

            if (classType == null)
                return vazio;

            (classType as AbstractNegocio).NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            vazio = (classType as AbstractNegocio).ContaRegistros() == 0;

            (classType as AbstractNegocio).Dispose();

            return vazio;
        }

        /// <summary>
        /// Picks the business class for an entity and asks whether its table is empty. Entities
        /// without a case answer false, so for them the skip decision rests only on the backup
        /// comparison. These include ReqAcumulados, ExclusaoItens, PrecoAlterado, NovoPeso and the
        /// sale files. PrecoPromocional and ItensPadraoMGVIII check the item table.
        /// </summary>
        private bool EntidadeVazia(EntidadeImportacaoEnum entidadeImportacao)
        {
            bool vazio = false;

            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.ItemMgvTX:
                case EntidadeImportacaoEnum.ItemMGV:
                case EntidadeImportacaoEnum.ItemTX:
                case EntidadeImportacaoEnum.ItemCadastro:
                    vazio = EntidadeVazia<ItemNegocio>();
                    break;
                case EntidadeImportacaoEnum.ParametroBalanca:
                    vazio = EntidadeVazia<ParametroBalancaNegocio>();
                    break;
                case EntidadeImportacaoEnum.CampoExtra1:
                    vazio = EntidadeVazia<CampoExtra1Negocio>();
                    break;
                case EntidadeImportacaoEnum.CampoExtra2:
                    vazio = EntidadeVazia<CampoExtra2Negocio>();
                    break;
                case EntidadeImportacaoEnum.CampoExtra3:
                    vazio = EntidadeVazia<CampoExtra3Negocio>();
                    break;
                case EntidadeImportacaoEnum.CampoExtra4:
                    vazio = EntidadeVazia<CampoExtra4Negocio>();
                    break;
                case EntidadeImportacaoEnum.Conservacao:
                    vazio = EntidadeVazia<ConservacaoNegocio>();
                    break;
                case EntidadeImportacaoEnum.Fracionador:
                    vazio = EntidadeVazia<FracionadorNegocio>();
                    break;
                case EntidadeImportacaoEnum.Tara:
                    vazio = EntidadeVazia<TaraNegocio>();
                    break;
                case EntidadeImportacaoEnum.FornecedorTX:
                case EntidadeImportacaoEnum.FornecedorREC:
                    vazio = EntidadeVazia< FornecedorNegocio >();
                    break;
                case EntidadeImportacaoEnum.InformacaoNutricional:
                    vazio = EntidadeVazia<InformacaoNutricionalNegocio>();
                    break;
                case EntidadeImportacaoEnum.InformacaoExtra:
                    vazio = EntidadeVazia<InformacaoExtraNegocio>();
                    break;
                case EntidadeImportacaoEnum.Mensagem:
                    vazio = EntidadeVazia<MensagemPublicitariaNegocio>();
                    break;
                case EntidadeImportacaoEnum.Departamento:
                    vazio = EntidadeVazia<DepartamentoNegocio>();
                    break;
                case EntidadeImportacaoEnum.Balanca:
                    vazio = EntidadeVazia<BalancaNegocio>();
                    break;
                case EntidadeImportacaoEnum.ItensPadraoMGVIII:
                    vazio = EntidadeVazia<ItemNegocio>();
                    break;
                case EntidadeImportacaoEnum.Teclas:
                    vazio = EntidadeVazia<TecladoNegocio>();
                    break;
                case EntidadeImportacaoEnum.PrecoPromocional:
                    vazio = EntidadeVazia<ItemNegocio>();
                    break;
                case EntidadeImportacaoEnum.ConfiguracaoAplicacao:
                case EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5:
                    vazio = EntidadeVazia<ConfiguracaoAplicacaoNegocio>();
                    break;

                case EntidadeImportacaoEnum.Operador:
                    vazio = EntidadeVazia<OperadorNegocio>();
                    break;

                case EntidadeImportacaoEnum.Glaciamento:
                    vazio = EntidadeVazia<PercentualGlaciamentoNegocio>();
                    break;

                case EntidadeImportacaoEnum.DeptosBalanca:
                    vazio = EntidadeVazia<DeptosBalancaNegocio>();
                    break;

                case EntidadeImportacaoEnum.TransacoesComercializadasPeloECF_PDV:
                    vazio = EntidadeVazia<TransacaoBalancaNegocio>();
                    break;

                case EntidadeImportacaoEnum.CargaBalanca:
                    vazio = EntidadeVazia<CargaBalancaNegocio>();
                    break;

                case EntidadeImportacaoEnum.ReqStatus:
                    vazio = EntidadeVazia<ReqStatusNegocio>();
                    break;
            }
            return vazio;
        }

        /// <summary>
        /// Remote-load form: the import takes one of the MgvIni.CR_TotalImportacoesSimultaneas places shared by
        /// every store; with none free (or the service stopping) nothing is imported, and poolDeImportacoesEstavaCheio
        /// tells the caller to try again later.
        /// </summary>
        public bool RealizaImportacaoDeArquivos(string pasta, bool efetuaCopiaArqHist, LojaTO lojaTO, bool modoCargaRemota,
                                                bool macroMT1, out bool importouReqAcumulados, ref bool threadAtiva, out bool poolDeImportacoesEstavaCheio, TipoDadoEnum tipoPasta)
        {
            // The outputs are set first so every early return leaves them defined. A cleared
            // threadAtiva returns false without touching the shared counter.
            importouReqAcumulados = false;
            poolDeImportacoesEstavaCheio = false;
            if (!threadAtiva)
                return false;

            // The check and the increment happen under one lock, so two callers cannot both take
            // the last free place. Example: with a limit of 3 and 3 imports running, the pool is
            // full and the call returns false with poolDeImportacoesEstavaCheio true. With 2
            // running, the counter rises to 3 and the import proceeds.
            lock (InformacoesMGV.lockTotalImportacoesEmAndamento)
            {
                poolDeImportacoesEstavaCheio = InformacoesMGV.TotalImportacoesEmAndamento >= MgvIni.CR_TotalImportacoesSimultaneas;
                if (!poolDeImportacoesEstavaCheio)
                    InformacoesMGV.TotalImportacoesEmAndamento++;
            }
            if (poolDeImportacoesEstavaCheio)
                return false;

            try
            {
                return RealizaImportacaoDeArquivos(pasta, efetuaCopiaArqHist, lojaTO, modoCargaRemota, macroMT1, out importouReqAcumulados, tipoPasta);
            }
            finally
            {
                // The place is given back in finally, so an exception from the batch still lowers
                // the counter.
                lock (InformacoesMGV.lockTotalImportacoesEmAndamento)
                    InformacoesMGV.TotalImportacoesEmAndamento--;
            }
        }

        /// <summary>
        /// Runs one batch from a folder. It lists the files, applies the configuration filters and
        /// the priority order, optionally archives copies, imports each file through a preparing
        /// helper, and imports CargaBalanca last. It returns true when at least one file of any
        /// entity reached RealizaImportacao, because both helpers raise that flag. Per-file import
        /// failures go into FErros instead of being thrown.
        /// </summary>
        public bool RealizaImportacaoDeArquivos(string pasta, bool efetuaCopiaArqHist, LojaTO lojaTO, bool modoCargaRemota,
                                                bool macroMT1, out bool importouReqAcumulados, TipoDadoEnum tipoPasta = TipoDadoEnum.ListaCadProduto)
        {
            bool importouArqZalvenex = false;
            importouReqAcumulados = false;
            bool recebeuArqVenda = false;
            Dictionary<EntidadeImportacaoEnum, string> listaArquivos = this.RecuperaNomeArquivos(pasta,tipoPasta);

            // Each call drops an entity whose data type is switched off in ListaCadArquivoTexto.
            // Several entities share one data type: every item file kind and ExclusaoItens follow
            // AIC_ITEM, and Departamento and DeptosBalanca both follow AIC_DEPARTAMENTO.
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_CAMPO_EXTRA_1, EntidadeImportacaoEnum.CampoExtra1);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_CAMPO_EXTRA_2, EntidadeImportacaoEnum.CampoExtra2);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_CAMPO_EXTRA_3, EntidadeImportacaoEnum.CampoExtra3);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_CAMPO_EXTRA_4, EntidadeImportacaoEnum.CampoExtra4);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_CONSERVACAO, EntidadeImportacaoEnum.Conservacao);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_DEPARTAMENTO, EntidadeImportacaoEnum.Departamento);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_DEPARTAMENTO, EntidadeImportacaoEnum.DeptosBalanca);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_FORNECEDOR, EntidadeImportacaoEnum.FornecedorTX);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_FORNECEDOR, EntidadeImportacaoEnum.FornecedorREC);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_GLACIAMENTO, EntidadeImportacaoEnum.Glaciamento);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_INFO_EXTRA, EntidadeImportacaoEnum.InformacaoExtra);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_INFO_NUTRICIONAL, EntidadeImportacaoEnum.InformacaoNutricional);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ItemMGV);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ItemTX);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ItemCadastro);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ItemMgvTX);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ItensPadraoMGVIII);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_FRACIONADOR, EntidadeImportacaoEnum.Fracionador);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_GLACIAMENTO, EntidadeImportacaoEnum.Glaciamento);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_TARA, EntidadeImportacaoEnum.Tara);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_OPERADOR, EntidadeImportacaoEnum.Operador);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_MIDIAS, EntidadeImportacaoEnum.Midias);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ExclusaoItens);
            this.AjustaListaImportacao(listaArquivos, TipoDadoEnum.AIC_ITEM, EntidadeImportacaoEnum.ExclusaoItens);

            // From here on, the dictionary holds only entities named in the priority list, in that
            // list's order.
            listaArquivos = OrdenaPrioridadeImportacao(listaArquivos);

            FErros = new Dictionary<EntidadeImportacaoEnum, string>();

            // When no file is found, remote mode returns false quietly, while an interactive call
            // gets ImportarException with message tag 25504.
            if (listaArquivos.Keys.Count == 0)
            {
                if (modoCargaRemota)
                    return false;

                throw new ImportarException("25504", string.Empty);
            }

            // Waits two seconds before touching the files, and only when the configuration does
            // not use signal-file loading.
            if (!ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao)
                Thread.Sleep(2000);

            // Set from the presence of the request file alone, before any import runs, so it is
            // true even if that file later fails.
            importouReqAcumulados = listaArquivos.ContainsKey(EntidadeImportacaoEnum.ReqAcumulados);

            // Copies of all listed files, CargaBalanca included, are archived before any of them
            // is imported or moved to backup. lojaTO.CodigoInt must convert to an int, or Convert
            // throws before any import.
            if (efetuaCopiaArqHist)
            {
                SalvaArqHist(listaArquivos, Convert.ToInt32(lojaTO.CodigoInt));
            }

            EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(this.NumeroUnidadeNegocio);
            // The expected step count is one per file plus one for the closing FimArquivo after
            // the loop; each helper call ends its file with exactly one FimArquivo on every path.
            // Example: 4 files give 5 steps, and the CargaBalanca step comes after the closing
            // one.
            estadoImportacaoNegocio.MarcaInicioImportacao(listaArquivos.Count + 1);
            
            foreach (EntidadeImportacaoEnum entidadeImportacao in listaArquivos.Keys)
            {
                string strArquivo = string.Empty;
                // CargaBalanca is held back until after the loop. The sale and weight files use
                // the helper that keeps backups under a DESTINO path, and every other entity uses
                // the .BAK helper.
                switch (entidadeImportacao)
                {
                    case EntidadeImportacaoEnum.CargaBalanca:
                        recebeuArqVenda = true;
                        continue;
                    case EntidadeImportacaoEnum.VendaEncerrada:
                    case EntidadeImportacaoEnum.VendaCancelada:
                    case EntidadeImportacaoEnum.NovoPeso:
                        strArquivo = listaArquivos[entidadeImportacao];
                        PreparaArquivoERealizaImportacaoZalvenex(modoCargaRemota, strArquivo, estadoImportacaoNegocio, entidadeImportacao, ref importouArqZalvenex);
                        continue;
                    case EntidadeImportacaoEnum.VendaSuspensa:
                        if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus)
                        {
                            strArquivo = listaArquivos[entidadeImportacao];
                            PreparaArquivoERealizaImportacaoZalvenex(modoCargaRemota, strArquivo, estadoImportacaoNegocio, entidadeImportacao, ref importouArqZalvenex);
                        }
                        continue;
                    default:
                        strArquivo = listaArquivos[entidadeImportacao];
                        PreparaArquivoERealizaImportacao(modoCargaRemota, strArquivo, estadoImportacaoNegocio, entidadeImportacao, ref importouArqZalvenex);
                        continue;
                }
            }

            if (listaArquivos.Count > 0)
            {
                // AssociaDadosImportados runs only when at least one file reached import, and it
                // runs before the CargaBalanca file is processed.
                if (importouArqZalvenex)
                {
                    MetodosBD.AssociaDadosImportados(estadoImportacaoNegocio, this.NumeroUnidadeNegocio);
                }

                #region Transferencia Remota

                estadoImportacaoNegocio.FimArquivo(false);

                #endregion
            }
            // CargaBalanca is imported last, after the data association and the closing step.
            if (recebeuArqVenda)
            {
                string strArquivo = listaArquivos[EntidadeImportacaoEnum.CargaBalanca];
                PreparaArquivoERealizaImportacao(modoCargaRemota, strArquivo, estadoImportacaoNegocio, EntidadeImportacaoEnum.CargaBalanca, ref importouArqZalvenex);
            }
            // The temporary folder is cleared after every batch that gets this far. An exception
            // earlier, such as one from SalvaArqHist, skips this step.
            Funcoes.TentaApagarDiretorioTemporario(this.NumeroUnidadeNegocio);

            return importouArqZalvenex;
        }

        /// <summary>
        /// Same flow as PreparaArquivoERealizaImportacao, but the backup is the same file under a
        /// DESTINO path instead of a .BAK name, and no entity is exempt from the skip rule.
        /// Skipping needs an existing, byte-identical backup and a non-empty table. For the sale
        /// and weight entities EntidadeVazia answers false, so an identical backup alone causes the
        /// skip.
        /// </summary>
        private void PreparaArquivoERealizaImportacaoZalvenex(bool modoCargaRemota, string strArquivo, EstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidadeImportacao, ref bool importouAoMenos1)
        {
            FileInfo fileInfo = new FileInfo(strArquivo);
            string strArquivoBak = fileInfo.FullName.ToUpper().Replace("ORIGEN", "DESTINO");
            FileInfo fileInfoBak = new FileInfo(strArquivoBak);

            #region Verifica se existe backup
            try
            {
                // The comparison and the table check run only when the backup exists.
                if (fileInfoBak.Exists && VerificaArquivosIguais(strArquivo, strArquivoBak) && !EntidadeVazia(entidadeImportacao))
                {
                    //Se for o mesmo arquivo, exclui.
                    try
                    {
                        // An identical file is deleted instead of imported. If the delete throws,
                        // the rethrown exception reaches the matching outer catch below, which
                        // records it in FErros and ends the file.
                        File.Delete(strArquivo);
                        LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, string.Empty, string.Empty, String.Format(TraducaoAlnolor.TraduzTagCache(110034, ""), strArquivo), Alnolor.Componentes.Logger.CategoriaLogAplicacao.ClienteRemoto);
                    }
                    catch (Exception exception)
                    {
                        LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, "Erro ao apagar arquivo: " + strArquivo + Environment.NewLine + "Erro original: " + exception.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                        throw exception;
                    }

                    #region Transferencia Remota

                    estadoImportacaoNegocio.FimArquivo(false);

                    #endregion

                    return;
                }
                else
                {
                    // The flag is raised before the import runs, so a file whose import then fails
                    // still makes RealizaImportacaoDeArquivos return true.
                    importouAoMenos1 = true;
                    this.RealizaImportacao(entidadeImportacao, strArquivo, 0, estadoImportacaoNegocio, modoCargaRemota);
                }
            }
            catch (LogArquivoException logArquivoException)
            {
                // LogArquivoException records the log path in FErros and then falls through to the
                // backup steps. Unlike the other failures, the file is still moved to backup and
                // ended there.
                FErros.Add(entidadeImportacao, logArquivoException.CaminhoArquivoLog);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                // Access and decryption errors write a tagged line to the entity's error log
                // without calling LancaErro. They store the log file name in FErros and end the
                // file without backing it up.
                this.GravaLogErroSemLancarErro(entidadeImportacao, "901", strArquivo, this.NumeroUnidadeNegocio);
                FErros.Add(entidadeImportacao, this.SelecionaNomeArquivoLog(entidadeImportacao));
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            catch (ErroCriptografiaException erroCriptografiaException)
            {
                this.GravaLogErroSemLancarErro(entidadeImportacao, "53", strArquivo, this.NumeroUnidadeNegocio);
                FErros.Add(entidadeImportacao, this.SelecionaNomeArquivoLog(entidadeImportacao));
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            catch (Exception ex)
            {
                FErros.Add(entidadeImportacao, ex.Message);

                // The message, inner exception and stack trace go to the database log in remote
                // mode and to the application log otherwise.
                string error = ex.Message +
                                Environment.NewLine + "Detalhes: " +
                                Environment.NewLine + ex.InnerException.NullAsString() +
                                Environment.NewLine + ex.StackTrace.NullAsString() +
                                Environment.NewLine + ex.StackTrace.NullAsString();

                if (modoCargaRemota)
                    LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, MethodBase.GetCurrentMethod().Name, this.GetType().Name, error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All);
                else
                    LoggerApp.GeraLog(error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All, false, true);

                // A file that failed stays where it is and does not become the backup, so the
                // same file is imported when it is sent again.
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            #endregion

            // The old backup is deleted before the move because FileInfo.MoveTo fails when the
            // target exists. Errors in either step are only logged, so a file that could not be
            // moved stays where it is and is compared again in the next batch.
            ExcluiArquivoBackUp(modoCargaRemota, fileInfoBak);

            GeraArquivoBAK(modoCargaRemota, fileInfo, strArquivoBak);

            #region Transferencia Remota

            estadoImportacaoNegocio.FimArquivo(false);

            #endregion
        }

        /// <summary>
        /// Handles one non-sale file. It skips the file when unchanged, otherwise imports it, then
        /// renames it to its .BAK backup. Failures are caught and recorded in FErros, and among
        /// them only LogArquivoException still lets the file become the backup.
        /// </summary>
        private void PreparaArquivoERealizaImportacao(bool modoCargaRemota, string strArquivo, EstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidadeImportacao, ref bool importouAoMenos1)
        {
            FileInfo fileInfo = new FileInfo(strArquivo);
            // The backup name cuts the path at the last occurrence of its extension and appends
            // .BAK. For example, C:\in\ITENS.TXT gives C:\in\ITENS.BAK, so the backup sits beside
            // the file and the next batch compares against it.
            string strArquivoBak = fileInfo.FullName.Substring(0, fileInfo.FullName.LastIndexOf(fileInfo.Extension)) + ".BAK";
            FileInfo fileInfoBak = new FileInfo(strArquivoBak);

            #region Verifica se existe backup
            try
            {
                // A file is skipped only when a backup exists, it is byte-identical to the backup,
                // and the target table already holds records. If the table is empty the same file
                // is imported again, so a cleared database is refilled from an unchanged file. The
                // second and third checks are only evaluated when the backup exists. A request for
                // totals is never skipped, as each one asks for a new export.
                if (fileInfoBak.Exists && entidadeImportacao != EntidadeImportacaoEnum.ReqAcumulados && VerificaArquivosIguais(strArquivo, strArquivoBak) && !EntidadeVazia(entidadeImportacao))
                {
                    //Se for o mesmo arquivo, exclui.
                    try
                    {
                        File.Delete(strArquivo);
                        LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, string.Empty, string.Empty, String.Format(TraducaoAlnolor.TraduzTagCache(110034, ""), strArquivo), Alnolor.Componentes.Logger.CategoriaLogAplicacao.ClienteRemoto);
                    }
                    catch (Exception exception)
                    {
                        LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, "Erro ao apagar arquivo: " + strArquivo + Environment.NewLine + "Erro original: " + exception.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                        throw exception;
                    }

                    #region Transferencia Remota

                    estadoImportacaoNegocio.FimArquivo(false);

                    #endregion

                    return;
                }
                else
                {
                    // As in the sale helper, the flag is set before the call, so a failed import
                    // still counts toward the batch result.
                    importouAoMenos1 = true;
                    this.RealizaImportacao(entidadeImportacao, strArquivo, 0, estadoImportacaoNegocio, modoCargaRemota);
                }
            }
            catch (LogArquivoException logArquivoException)
            {
                FErros.Add(entidadeImportacao, logArquivoException.CaminhoArquivoLog);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                this.GravaLogErroSemLancarErro(entidadeImportacao, "901", strArquivo, this.NumeroUnidadeNegocio);
                FErros.Add(entidadeImportacao, this.SelecionaNomeArquivoLog(entidadeImportacao));
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            catch (ErroCriptografiaException erroCriptografiaException)
            {
                this.GravaLogErroSemLancarErro(entidadeImportacao, "53", strArquivo, this.NumeroUnidadeNegocio);
                FErros.Add(entidadeImportacao, this.SelecionaNomeArquivoLog(entidadeImportacao));
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            catch (Exception ex)
            {
                FErros.Add(entidadeImportacao, ex.Message);

                string error = ex.Message +
                                Environment.NewLine + "Detalhes: " +
                                Environment.NewLine + ex.InnerException.NullAsString() +
                                Environment.NewLine + ex.StackTrace.NullAsString() +
                                Environment.NewLine + ex.StackTrace.NullAsString();

                if (modoCargaRemota)
                    LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, MethodBase.GetCurrentMethod().Name, this.GetType().Name, error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All);
                else
                    LoggerApp.GeraLog(error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All, false, true);

                // A file that failed stays where it is and does not become the backup, so the
                // same file is imported when it is sent again.
                estadoImportacaoNegocio.FimArquivo(false);
                return;
            }
            #endregion

            ExcluiArquivoBackUp(modoCargaRemota, fileInfoBak);

            GeraArquivoBAK(modoCargaRemota, fileInfo, strArquivoBak);

            #region Transferencia Remota

            estadoImportacaoNegocio.FimArquivo(false);

            #endregion
        }

        /// <summary>
        /// Moves the imported file to the backup path. A failure, such as a missing target folder
        /// or a locked file, is logged with details rather than thrown, and the original file stays
        /// in place.
        /// </summary>
        private void GeraArquivoBAK(bool modoCargaRemota, FileInfo fileInfo, string strArquivoBak)
        {
            try
            {
                fileInfo.MoveTo(strArquivoBak);
            }
            catch (Exception exception)
            {
                string error = "Erro ao mover arquivo para .BAK: " + fileInfo.FullName +
                                Environment.NewLine + "Erro: " + exception.Message + 
                                Environment.NewLine + "Detalhes: " +
                                Environment.NewLine + exception.InnerException.NullAsString() +
                                Environment.NewLine + exception.StackTrace.NullAsString() +
                                Environment.NewLine + exception.StackTrace.NullAsString();

                if (modoCargaRemota)
                    LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, MethodBase.GetCurrentMethod().Name, this.GetType().Name, error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All);
                else
                    LoggerApp.GeraLog(error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All, false, true);
            }
        }

        /// <summary>
        /// Deletes an existing backup. A failure is only logged; in that case the following MoveTo
        /// finds the target still present and logs its own failure.
        /// </summary>
        private void ExcluiArquivoBackUp(bool modoCargaRemota, FileInfo arquivoBak)
        {
            if (arquivoBak.Exists)
            {
                try
                {
                    arquivoBak.Delete();
                }
                catch (Exception exception)
                {
                    string error = "Erro ao excluir arquivo " + arquivoBak.FullName +
                                    Environment.NewLine + "Erro: " + exception.Message +
                                    Environment.NewLine + "Detalhes: " +
                                    Environment.NewLine + exception.InnerException.NullAsString() +
                                    Environment.NewLine + exception.StackTrace.NullAsString() +
                                    Environment.NewLine + exception.StackTrace.NullAsString();

                    if (modoCargaRemota)
                        LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, MethodBase.GetCurrentMethod().Name, this.GetType().Name, error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All);
                    else
                        LoggerApp.GeraLog(error, Alnolor.Componentes.Logger.CategoriaLogAplicacao.All, false, true);
                }
            }
        }

        /// <summary>
        /// Wraps a batch import of product-list files with macro events. It writes an importando
        /// event before the batch, and a falha event when the batch returns false or throws; a true
        /// result writes no event here. The exception is rethrown after logging. Each event uses a
        /// new log object built from lojaTO.CodigoInt, not NumeroUnidadeNegocio, and disposed at
        /// once.
        /// </summary>
        public bool RealizaMacroMT1(string pasta, bool efetuaCopiaArqHist, LojaTO lojaTO, bool modoCargaRemota)
        {
            try
            {
                using (LogAlnolorMessageNegocio logAlnolorMessage = new LogAlnolorMessageNegocio(lojaTO.CodigoInt))
                {
                    logAlnolorMessage.GeraLogMacroMT1(LogAlnolorMessageSituacaoEnum.sucesso, RetornoMsgLogEnum.importando);
                }

                bool importouReqAcumulados;
                bool retorno = this.RealizaImportacaoDeArquivos(pasta, efetuaCopiaArqHist, lojaTO, modoCargaRemota, true, out importouReqAcumulados, TipoDadoEnum.ListaCadProduto);
                if (!retorno)
                {
                    using (LogAlnolorMessageNegocio logAlnolorMessage = new LogAlnolorMessageNegocio(lojaTO.CodigoInt))
                    {
                        logAlnolorMessage.GeraLogMacroMT1(LogAlnolorMessageSituacaoEnum.falha, RetornoMsgLogEnum.importado);
                    }
                }

                return retorno;
            }
            catch (Exception ex)
            {
                using (LogAlnolorMessageNegocio logAlnolorMessage = new LogAlnolorMessageNegocio(lojaTO.CodigoInt))
                {
                    logAlnolorMessage.GeraLogMacroMT1(LogAlnolorMessageSituacaoEnum.falha, RetornoMsgLogEnum.importado);
                }

                throw ex;
            }

        }

        /// <summary>
        /// Compares two files byte by byte. Equal path strings count as equal without opening
        /// anything, and different lengths answer false at once. Otherwise it reads until a byte
        /// differs or both reach end (-1). For 3-byte files 41 42 43 and 41 42 44, it stops at the
        /// third byte with a=0x43, b=0x44 and returns false. Identical files end with a=b=-1 and
        /// return true.
        /// </summary>
        private bool VerificaArquivosIguais(string strArquivo, string strArquivoBak)
        {
            if (strArquivo == strArquivoBak)
            {
                return true;
            }
            else
            {
                int a, b;

                // Both files must exist and be readable. Otherwise FileStream throws, and the
                // preparing helper's catch records the failure.
                using (System.IO.FileStream file = new System.IO.FileStream(strArquivo, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (System.IO.FileStream file2 = new System.IO.FileStream(strArquivoBak, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    if (file.Length != file2.Length)
                    {
                        // Return false to indicate files are different
                        return false;
                    }
                    else
                    {
                        // Else open the files and compare them.
                        do
                        {
                            // Read one byte from each file.
                            a = file.ReadByte();
                            b = file2.ReadByte();
                        }
                        while ((a == b) && (a != -1));
                    }
                }
                return ((a - b) == 0);
            }
        }

        /// <summary>
        /// Builds the map from entity to existing file path, checking each entity's expected name
        /// in the folder. PadraoItem and PadraoFornecedor decide which item and supplier files are
        /// looked for. The sale and weight files appear only under the StreamPadrao integration
        /// with the matching folder type.
        /// </summary>
        private Dictionary<EntidadeImportacaoEnum, string> RecuperaNomeArquivos(string pasta, TipoDadoEnum tipoPasta= TipoDadoEnum.ListaCadProduto)
        {
            // Reading ConfiguracaoAplicacao here also loads FConfiguracaoAplicacaoNegocio, which
            // AjustaListaImportacao reads directly afterwards.
            ConfiguracaoAplicacaoNegocio configuracaoApp = this.ConfiguracaoAplicacao;

            #region Definição de Arquivos

            Dictionary<EntidadeImportacaoEnum, string> nomeArquivos = new Dictionary<EntidadeImportacaoEnum, string>();
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CampoExtra1, CadastrosSistemaEnum.CampoExtra1, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CampoExtra2, CadastrosSistemaEnum.CampoExtra2, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CampoExtra3, CadastrosSistemaEnum.CampoExtra3, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CampoExtra4, CadastrosSistemaEnum.CampoExtra4, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Conservacao, CadastrosSistemaEnum.Conservacao, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Fracionador, CadastrosSistemaEnum.Fracionador, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Tara, CadastrosSistemaEnum.Tara, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.InformacaoNutricional, CadastrosSistemaEnum.InformacaoNutricional, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.InformacaoExtra, CadastrosSistemaEnum.InformacaoExtra, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Mensagem, CadastrosSistemaEnum.MensagemPublicitaria, pasta);
            // Departamento, CargaBalanca, the request files and ArquivoRegistros are added
            // whenever their file exists, regardless of the cadastro map.
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Departamento, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CargaBalanca, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ReqStatus, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ReqAcumulados, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ArquivoRegistros, pasta);

            //FORNECEDOR - Versão MGV
            if (configuracaoApp.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
            {
                if (configuracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.TXFORN)
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.FornecedorTX, CadastrosSistemaEnum.Fornecedor, pasta);
            }

            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Glaciamento, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ParametroBalanca, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Balanca, pasta);

            //PRODUTO-DEPATAMENTO
            switch (configuracaoApp.FConfiguracaoAplicacaoTO.PadraoItem)
            {
                case TipoArquivoItemEnum.CADASTRO:
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ItemCadastro, pasta);
                    break;
                case TipoArquivoItemEnum.TXITENS:
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ItemTX, pasta);
                    break;
                case TipoArquivoItemEnum.ITENSMGV:
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ItemMGV, pasta);
                    break;
                case TipoArquivoItemEnum.ITENSMGVTXITENS:
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ItemMGV, pasta);
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ItemTX, pasta);
                    break;
            }

            //FORNECEDOR - Versão MGV+
            if (configuracaoApp.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
            {
                if (configuracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.RECFOR)
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.FornecedorREC, CadastrosSistemaEnum.Fornecedor, pasta);
            }

            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.PrecoPromocional, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Teclas, CadastrosSistemaEnum.Teclado, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ConfiguracaoAplicacao, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Operador, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.DeptosBalanca, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.Midias, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.ExclusaoItens, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.PrecoAlterado, pasta);
            VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.TransacoesGW, pasta);
            // The integration type decides the remote and sale files. ArqRemotoMGV505 adds three
            // remote entities. StreamPadrao adds the cancelled and closed sale files for folder
            // types BalancaConfiguraArqE1 and E2, VendaSuspensa for E3 when its reading is on, and
            // NovoPeso for E4.
            switch (PoliticaSegurancaNegocio.ObtemTipoIntegracao())
            {
                case TipoCriptografiaEnum.ArqRemotoMGV505://Arquivos remotos
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.CargaBalancaRemota, pasta);
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.TransacaoBalancaRemota, pasta);//ComercializadosR
                    VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.DepartamentoComercializados, pasta);//ScaleVersionR
                    break;
                case TipoCriptografiaEnum.StreamPadrao://Arquivos zalvenex//ComercializadosE
                    if (tipoPasta == TipoDadoEnum.BalancaConfiguraArqE1 || tipoPasta == TipoDadoEnum.BalancaConfiguraArqE2)
                    {
                        VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.VendaCancelada, pasta); //Comercializados
                        VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.VendaEncerrada, pasta); //Comercializados
                    }
                    if (tipoPasta == TipoDadoEnum.BalancaConfiguraArqE3 && configuracaoApp.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus)
                        VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.VendaSuspensa, pasta);
                    if (tipoPasta == TipoDadoEnum.BalancaConfiguraArqE4)
                        VerificaArquivo(nomeArquivos, EntidadeImportacaoEnum.NovoPeso, pasta);
                    break;
            }

            #endregion
            return nomeArquivos;
        }

        private void VerificaArquivo(Dictionary<EntidadeImportacaoEnum, string> nomeArquivos, EntidadeImportacaoEnum entidadeImportacaoEnum, string pasta)
        {
            VerificaArquivo(nomeArquivos, entidadeImportacaoEnum, null, pasta);
        }

        /// <summary>
        /// Adds the entity to the map when its file exists. The entity description is appended
        /// straight to pasta, so pasta must end with a separator. Encrypting policies swap the
        /// extension, and StreamPadrao fills a {0} placeholder in the name with the unit number.
        /// Each entity is checked once per map, because Add rejects a key already present.
        /// </summary>
        private void VerificaArquivo(Dictionary<EntidadeImportacaoEnum, string> nomeArquivos, EntidadeImportacaoEnum entidadeImportacaoEnum, CadastrosSistemaEnum? tipoDadoEnum, string pasta)
        {
            string nomeArquivo = Enumerador.RecuperaDescricao(entidadeImportacaoEnum);
            string strCaminhoArquivo = pasta + nomeArquivo;
            bool _verificaCriptografia = false;

            switch (PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia)
            {
                case TipoCriptografiaEnum.NaoUtiliza:
                    _verificaCriptografia = false;
                    break;
                case TipoCriptografiaEnum.ArqRemotoMGV505:
                    _verificaCriptografia = false;
                    break;
                case TipoCriptografiaEnum.StreamPadrao: //hack para arquivos listacaddep do zalvenex com numero da unidade de negocio 
                    // For example, a description containing {0} gives, for unit 7, the name with 7
                    // in its place; a name without a placeholder is unchanged.
                    strCaminhoArquivo = string.Format(strCaminhoArquivo, this.NumeroUnidadeNegocio); ;
                    nomeArquivo = string.Format(nomeArquivo, this.NumeroUnidadeNegocio);
                    _verificaCriptografia = false;
                    break;
                default:
                    _verificaCriptografia = true;
                    break;
            }

            if (_verificaCriptografia)
            {
                string extensaoFinal;
                if (PoliticaSeguranca.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Xml)
                    extensaoFinal = ".txt"; // Se estiver setado como xml define a extensão como .txt, é o formato do legado que não tem extensão.
                else
                    extensaoFinal = ".mim";
                // Example: pasta C:\in\ with the description ITENS.TXT under Binario gives
                // C:\in\ITENS.mim, and under Xml gives C:\in\ITENS.txt.
                strCaminhoArquivo = Path.GetDirectoryName(strCaminhoArquivo) + "\\" + Path.GetFileNameWithoutExtension(strCaminhoArquivo) + extensaoFinal;
            }

            // A wildcard in the name switches to a directory search and takes the first match. The
            // search pattern is the description without the rewritten extension, and this branch
            // does not consult ListaCadastros.
            if (strCaminhoArquivo.Contains("*"))
            {
                string[] arquivos = Directory.GetFiles(pasta, nomeArquivo);

                if (arquivos.Length > 0)
                    nomeArquivos.Add(entidadeImportacaoEnum, arquivos[0]);
            }
            else
            {
                FileInfo fileInfo = new FileInfo(strCaminhoArquivo);

                // With a cadastro given, the file is added only if it exists and that cadastro is
                // enabled.
                if (tipoDadoEnum != null)
                {
                    if (fileInfo.Exists && ListaCadastros[tipoDadoEnum.Value])
                    {
                        nomeArquivos.Add(entidadeImportacaoEnum, strCaminhoArquivo);
                    }
                }
                else
                {
                    if (fileInfo.Exists)
                    {
                        nomeArquivos.Add(entidadeImportacaoEnum, strCaminhoArquivo);
                    }
                }
            }
        }

        /// <summary>
        /// Archives copies of the given files. They are copied, overwriting, into a history folder
        /// under the application path named by date and store; that folder is zipped beside itself
        /// and then deleted, and old history entries are pruned. Missing files are skipped, while
        /// other IO or zip errors propagate to the caller.
        /// </summary>
        public void SalvaArqHist(string[] arquivos, int codigoLoja)
        {
            string diretorioHistorico = Funcoes.GetArqHistDir(DateTime.Now, codigoLoja);
            string pasta = Funcoes.GetAppPath() + @"ARQHIST\" + diretorioHistorico;
            if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);

            // Copia todos os arquivos para o diretório de histórico atual
            foreach (string arq in arquivos)
                if (File.Exists(arq)) File.Copy(arq, pasta + Path.GetFileName(arq), true);

            // Comprimi e ZipFile o conteúdo da pasta
            string arqZip = pasta;
            // The trailing separator is trimmed so the archive becomes a sibling file:
            // ...\ARQHIST\X\ becomes ...\ARQHIST\X.zip.
            if (arqZip.EndsWith(@"\")) arqZip = arqZip.Remove(arqZip.Length - 1, 1);
            arqZip += ".zip";
            ZipUtil.ZipFiles(pasta, arqZip, string.Empty, true, Alnolor.Componentes.Enum.CompactacaoEnum.Nivel9, false);

            // Apaga a pasta com os arquivos utilizados.
            Directory.Delete(pasta, true);
            ApagaPastasAntigasArqHist();
        }

        /// <summary>
        /// Deletes folders and files directly under ARQHIST whose creation time is at least 15 days
        /// before now, as counted by ElapsedDays. Every exception is swallowed, so the first
        /// failure stops the pruning without any report.
        /// </summary>
        public void ApagaPastasAntigasArqHist()
        {
            try
            {
                string[] folders = Directory.GetDirectories(Funcoes.GetAppPath() + @"ARQHIST\");
                foreach (var folder in folders)
                {
                    DirectoryInfo info = new DirectoryInfo(folder);
                    if (info.CreationTime.ElapsedDays(DateTime.Now) >= 15) Directory.Delete(folder, true);
                }

                string[] files = Directory.GetFiles(Funcoes.GetAppPath() + @"ARQHIST\");
                foreach (var file in files)
                {
                    FileInfo info = new FileInfo(file);
                    if (info.CreationTime.ElapsedDays(DateTime.Now) >= 15) File.Delete(file);
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the map's file paths into an array in enumeration order and archives them with
        /// the array overload.
        /// </summary>
        public void SalvaArqHist(Dictionary<EntidadeImportacaoEnum, string> dcSelecionado, int codigoLoja)
        {
            string[] arquivos = new string[dcSelecionado.Count];
            int indice = 0;

            foreach (KeyValuePair<EntidadeImportacaoEnum, string> kvp in dcSelecionado)
            {
                arquivos[indice++] = kvp.Value;
            }

            SalvaArqHist(arquivos, codigoLoja);
        }

        /// <summary>
        /// Looks for the signal file, either ARQSOK.TXT or, in the Zalvenex format, the business unit
        /// number padded to four digits with .OK; for example, unit 7 gives "0007.OK". The date
        /// argument is not used by the format string.
        /// </summary>
        public bool VerificaArquivoSinalizacao(string path, bool padraoZalvenexArquivoSinalizacao = false)
        {
            bool existeArqSinalizacao = false;
            string caminhoArquivo = path.IncluiBarra() + "ARQSOK.TXT";
            if (padraoZalvenexArquivoSinalizacao)
                caminhoArquivo = string.Format("{0}{1:0000}.OK", path.IncluiBarra(), this.NumeroUnidadeNegocio, DateTime.Now);
            FileInfo FI = new FileInfo(caminhoArquivo);
            existeArqSinalizacao = FI.Exists;
            return existeArqSinalizacao;
        }

        /// <summary>
        /// Moves the signal file out of the way when it exists and returns whether it existed. The
        /// Zalvenex form moves it to the upper-cased path with ORIGEN replaced by DESTINO. The
        /// plain form renames ARQSOK.TXT to ARQSOK.BAK in the same folder. An existing target is
        /// deleted first, because the move fails when the target exists. Errors here are not
        /// caught.
        /// </summary>
        public bool RenomeiaArquivoSinalizacao(string path, bool padraoZalvenexArquivoSinalizacao = false)
        {
            string caminhoArquivo = path.IncluiBarra() + "ARQSOK.TXT";
            if (padraoZalvenexArquivoSinalizacao)
                caminhoArquivo = string.Format("{0}{1:0000}.OK", path.IncluiBarra(), this.NumeroUnidadeNegocio, DateTime.Now);
            FileInfo fileInfo = new FileInfo(caminhoArquivo);
            bool existeArqSinalizacao = fileInfo.Exists;
            if (existeArqSinalizacao)
            {
                if (padraoZalvenexArquivoSinalizacao)
                {
                    string strCaminhoArquivoBak = caminhoArquivo.ToUpper().Replace("ORIGEN", "DESTINO");
                    if (File.Exists(strCaminhoArquivoBak))
                        File.Delete(strCaminhoArquivoBak);
                    File.Move(caminhoArquivo, strCaminhoArquivoBak);
                }
                else
                {
                    string strCaminhoArquivoBak = fileInfo.FullName.Substring(0, fileInfo.FullName.LastIndexOf(fileInfo.Extension)) + ".BAK";
                    FileInfo fileInfoBak = new FileInfo(strCaminhoArquivoBak);

                    if (fileInfoBak.Exists)
                    {
                        fileInfoBak.Delete();
                    }
                    fileInfo.MoveTo(strCaminhoArquivoBak);
                }
            }
            return existeArqSinalizacao;
        }

        /// <summary>
        /// Returns a new map holding only the entities named in the list below, inserted in list
        /// order. Configuration, departments and the smaller registers come before items, followed
        /// by keys, scales, loads, requests and sale files. Entities absent from the list are
        /// dropped, and so is VendaSuspensa when its reading is off.
        /// </summary>
        public Dictionary<EntidadeImportacaoEnum, string> OrdenaPrioridadeImportacao(Dictionary<EntidadeImportacaoEnum, string> listaSelecionada)
        {
            Dictionary<EntidadeImportacaoEnum, string> importacoes = new Dictionary<EntidadeImportacaoEnum, string>();

            var ordem = new List<EntidadeImportacaoEnum>();

            ordem.Add(EntidadeImportacaoEnum.ConfiguracaoAplicacao);
            ordem.Add(EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5);
            ordem.Add(EntidadeImportacaoEnum.Departamento);
            ordem.Add(EntidadeImportacaoEnum.Mensagem);
            ordem.Add(EntidadeImportacaoEnum.ParametroBalanca);
            ordem.Add(EntidadeImportacaoEnum.Operador);
            ordem.Add(EntidadeImportacaoEnum.CampoExtra1);
            ordem.Add(EntidadeImportacaoEnum.CampoExtra2);
            ordem.Add(EntidadeImportacaoEnum.CampoExtra3);
            ordem.Add(EntidadeImportacaoEnum.CampoExtra4);
            ordem.Add(EntidadeImportacaoEnum.Conservacao);
            ordem.Add(EntidadeImportacaoEnum.Fracionador);
            ordem.Add(EntidadeImportacaoEnum.Tara);
            ordem.Add(EntidadeImportacaoEnum.FornecedorTX);
            ordem.Add(EntidadeImportacaoEnum.InformacaoNutricional);
            ordem.Add(EntidadeImportacaoEnum.InformacaoExtra);
            ordem.Add(EntidadeImportacaoEnum.Glaciamento);
            ordem.Add(EntidadeImportacaoEnum.Midias);
            ordem.Add(EntidadeImportacaoEnum.ItensPadraoMGVIII);
            ordem.Add(EntidadeImportacaoEnum.ItemMGV);
            ordem.Add(EntidadeImportacaoEnum.ItemTX);
            ordem.Add(EntidadeImportacaoEnum.ItemCadastro);
            ordem.Add(EntidadeImportacaoEnum.ItemMgvTX);
            ordem.Add(EntidadeImportacaoEnum.FornecedorREC);
            ordem.Add(EntidadeImportacaoEnum.PrecoPromocional);
            ordem.Add(EntidadeImportacaoEnum.Teclas);
            ordem.Add(EntidadeImportacaoEnum.Balanca);
            ordem.Add(EntidadeImportacaoEnum.DeptosBalanca);
            ordem.Add(EntidadeImportacaoEnum.CargaBalanca);
            ordem.Add(EntidadeImportacaoEnum.ReqStatus);
            ordem.Add(EntidadeImportacaoEnum.ReqAcumulados);
            ordem.Add(EntidadeImportacaoEnum.ExclusaoItens);
            ordem.Add(EntidadeImportacaoEnum.ArquivoRegistros);
            ordem.Add(EntidadeImportacaoEnum.PrecoAlterado);
            ordem.Add(EntidadeImportacaoEnum.TransacoesGW);
            ordem.Add(EntidadeImportacaoEnum.CargaBalancaRemota);
            ordem.Add(EntidadeImportacaoEnum.TransacaoBalancaRemota); //ComercializadosR
            ordem.Add(EntidadeImportacaoEnum.DepartamentoComercializados);
            ordem.Add(EntidadeImportacaoEnum.VendaCancelada); //ComercializadosE
            ordem.Add(EntidadeImportacaoEnum.VendaEncerrada); //ComercializadosE

            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus)
                ordem.Add(EntidadeImportacaoEnum.VendaSuspensa); //ComercializadosE

            ordem.Add(EntidadeImportacaoEnum.NovoPeso); //ComercializadosE

            foreach (EntidadeImportacaoEnum importacao in ordem)
            {
                if (listaSelecionada.ContainsKey(importacao))
                    importacoes.Add(importacao, listaSelecionada[importacao]);
            }

            return importacoes;
        }
        #endregion
        #endregion
    }
}
