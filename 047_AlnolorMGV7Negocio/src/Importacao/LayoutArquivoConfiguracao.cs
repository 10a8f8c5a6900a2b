using System;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// ConexaoBD and LogErro must both be set before LeArquivo runs. The loaded configuration and
    /// the CE type list use the connection, and every validation path writes to LogErro.
    /// </summary>
    class LayoutArquivoConfiguracao : ILayoutArquivo
    {
        private SqlConnection conexaoBD;
        /// <summary>
        /// One-based number of the line being parsed. It is incremented before a line is handled,
        /// so the first line is 1, and nearly every log entry cites it as the position.
        /// </summary>
        private int FPosicaoArquivo = 0;
        /// <summary>
        /// Fallback source: built without a connection and filled by ValorPadrao() in the
        /// constructor. Its values are used whenever a field in the file is blank and, for most
        /// fields, when a value is invalid.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoPadrao;
        /// <summary>
        /// Counts the CH intervals in this file that passed validation; the tenth and later ones
        /// are logged and dropped.
        /// </summary>
        private int FQtdLinhasComHorarioCH = 0;

        protected int FNumeroUnidadeNegocio;
        private LogErroImportacao FLogErro;

        /// <summary>
        /// Accepts only one or more ASCII digits, so a sign, decimal point, space or letter makes a
        /// value invalid before Convert.ToInt32 is reached.
        /// </summary>
        private Regex FRegexInteiro = new Regex(@"^[0-9]+$");
        /// <summary>
        /// Tokens of single-occurrence records already read (CC, CA, CI, CS, CN, CL, CF).
        /// ValidaToken fills it only when it is given a duplicate error id.
        /// </summary>
        private List<string> FLinhasLidas = new List<string>();
        /// <summary>
        /// For each per-type token (CO, CM, CE, CZ), the data types already read, so a type may
        /// appear once per token. LeLinhaCO takes an entry out again when that line's flags are
        /// rejected.
        /// </summary>
        private Dictionary<string, List<TipoDadoEnum>> FLinhasComTipoDeDados = new Dictionary<string, List<TipoDadoEnum>>();

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Reading one line through the interface is not supported and always throws; a
        /// configuration file is read whole by LeArquivo.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new System.Exception("Este método não é implementado para esta classe.");
        }

        public LayoutArquivoConfiguracao(int numeroUnidadeNegocio)
        {
            FNumeroUnidadeNegocio = numeroUnidadeNegocio;
            FConfiguracaoPadrao = new ConfiguracaoAplicacaoNegocio(numeroUnidadeNegocio);
            FConfiguracaoPadrao.ValorPadrao();
        }

        internal AbstractTO LeArquivo(StreamReader stream)
        {
            string linha;
            // This instance is separate from the fallback: it is connected and loads the stored
            // configuration. Fields whose lines are absent from the file therefore keep their
            // stored values, while fields left blank in a line take the fallback.
            ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(FNumeroUnidadeNegocio);
            negocio.Conexao = ConexaoBD;
            try
            {
                negocio.CarregaConfiguracaoAtual();
                ConfiguracaoAplicacaoTO configuracaoTO = negocio.FConfiguracaoAplicacaoTO;

                if ((linha = stream.ReadLine()) != null)
                {
                    if (!RecuperaDadosPrimeiraLinha(configuracaoTO, linha))
                        return null;
                }
                else
                {
                    // FPosicaoArquivo is still 0 at this point, so the literal 1 is logged as the
                    // position of the missing line.
                    LogErro.GravaLogErro(MensagemID.MSG111502, new string[] { 1.ToString() });
                    return null;
                }

                // Errors inside a line are logged field by field and parsing goes on; only the end
                // of the stream or an ImportarException stops this loop.
                while ((linha = stream.ReadLine()) != null)
                    RecuperaDadosLinha(configuracaoTO, linha);

                return configuracaoTO;
            }
            catch (ImportarException ex)
            {
                // The exception's message is used as the log message id and InfoAuxiliar as its
                // only parameter. The partly filled TO is discarded.
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }
        }

        /// <summary>
        /// Each length limit is the token plus the widths its reader takes. For example CA is 2 +
        /// 1024 = 1026, CO is 2 + a two-digit type + two flags = 6, and CH is 2 + 4 + 4 = 10. A
        /// line that is too long is logged but still read, and characters past the fields are
        /// ignored.
        /// </summary>
        private void RecuperaDadosLinha(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            FPosicaoArquivo++;
            switch (RecuperaValor(linha, 1, 2))
            {
                case "CC": VerificaTamanhoLinha(linha, 38); LeLinhaCC(configuracaoTO, linha); break;
                case "CA": VerificaTamanhoLinha(linha, 1026); LeLinhaCA(configuracaoTO, linha); break;
                case "CI": VerificaTamanhoLinha(linha, 1026); LeLinhaCI(configuracaoTO, linha); break;
                case "CS": VerificaTamanhoLinha(linha, 1026); LeLinhaCS(configuracaoTO, linha); break;
                case "CN": VerificaTamanhoLinha(linha, 1026); LeLinhaCN(configuracaoTO, linha); break;
                case "CL": VerificaTamanhoLinha(linha, 1027); LeLinhaCL(configuracaoTO, linha); break;
                case "CF": VerificaTamanhoLinha(linha, 1028); LeLinhaCF(configuracaoTO, linha); break;
                case "CO": VerificaTamanhoLinha(linha, 6); LeLinhaCO(configuracaoTO, linha); break;
                case "CM": VerificaTamanhoLinha(linha, 5); LeLinhaCM(configuracaoTO, linha); break;
                case "CZ": VerificaTamanhoLinha(linha, 5); LeLinhaCZ(configuracaoTO, linha); break;
                case "CH": VerificaTamanhoLinha(linha, 10); LeLinhaCH(configuracaoTO, linha); break;
                case "CE": VerificaTamanhoLinha(linha, 5); LeLinhaCE(configuracaoTO, linha); break;
                // Unknown tokens are logged with the line number and otherwise ignored; a blank
                // line also lands here because its token reads as empty.
                default: LogErro.GravaLogErro(MensagemID.MSG111502, new string[] { FPosicaoArquivo.ToString() }); break;
            }
        }

        /// <summary>
        /// The counter is advanced before the length check so that the check reports position 1.
        /// Returning false makes LeArquivo give up with null, since no other line is read without a
        /// CC header.
        /// </summary>
        private bool RecuperaDadosPrimeiraLinha(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            string token = RecuperaValor(linha, 1, 2);
            FPosicaoArquivo++;
            VerificaTamanhoLinha(linha, 38);
            if (token != "CC")
            {
                LogErro.GravaLogErro(MensagemID.MSG111504, new string[] { string.Empty });
                return false;
            }

            // LeLinhaCC registers CC in FLinhasLidas, so any later CC line in the file is logged
            // as a duplicate with MSG111505.
            LeLinhaCC(configuracaoTO, linha);
            return true;
        }

        /// <summary>
        /// Reads the 38-column header. Most settings are one digit in their own column. Column 9
        /// holds three digits (0 to 600), 12 holds two digits (0 to 10), 16 holds one digit (4 to
        /// 6) and 38 one digit (0 to 9). Columns 20-23 and 30-35 are not read. A blank column keeps
        /// the fallback value; an invalid one logs MSG111520 and also keeps it.
        /// </summary>
        private void LeLinhaCC(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CC", MensagemID.MSG111505);

            // The overload is chosen by the type of the fallback argument: a bool fallback goes to
            // the 0/1 reader, other three-argument calls to the generic enum reader, and
            // five-argument calls to the ranged integer reader.
            configuracaoTO.PadraoItem = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PadraoItem, linha, 3);
            configuracaoTO.PadraoFornecedor = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PadraoFornecedor, linha, 4);
            configuracaoTO.ImportaArquivosNomeVariavel = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel, linha, 5);
            configuracaoTO.InibirLocalizacaoArquivos = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos, linha, 6);
            configuracaoTO.PermiteItensDuplicados = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PermiteItensDuplicados, linha, 7);
            configuracaoTO.TipoTxCargaAutomatica = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica, linha, 8);
            configuracaoTO.TempoVerificaCargaAutomatica = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica, linha, 9, 0, 600);
            configuracaoTO.NumTentativasSuperPc = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.NumTentativasSuperPc, linha, 12, 0, 10);
            configuracaoTO.ConfiguracaoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ConfiguracaoEan13, linha, 14);
            configuracaoTO.ApresentacaoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoEan13, linha, 15);
            configuracaoTO.DigitosCodigoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.DigitosCodigoEan13, linha, 16, 4, 6);
            configuracaoTO.ImprimeUltimoDigitoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13, linha, 17);
            configuracaoTO.UtilizaIndicadorUso = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso, linha, 18);
            configuracaoTO.TrabalharCentavos = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TrabalharCentavos, linha, 19);
            configuracaoTO.UtilizaDv = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaDv, linha, 24);
            configuracaoTO.CargaRemotaInibida = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaInibida, linha, 25);
            configuracaoTO.CargaRemotaReceberDados = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados, linha, 26);

            // Columns 27 and 28 are not stored directly but combined into CargaRemotaBalanca.
            // Their fallbacks are fixed here as false and true rather than taken from the fallback
            // configuration, so a line with both blank selects Generico.
            bool valorCargaRemotaEnviarDados = RecuperaValorLinhaCC(false, linha, 27);
            bool valorCargaRemotaEnviarDadosGenerica = RecuperaValorLinhaCC(true, linha, 28);
            // Both set is logged and then still resolved below, with the generic column winning.
            // With columns 27-28 as '10' the non-generic remote type is chosen, with '00'
            // SemBalanca, and with '01' or '11' Generico. '1' followed by a blank also logs
            // MSG111538, because the blank defaults to true.
            if (valorCargaRemotaEnviarDados & valorCargaRemotaEnviarDadosGenerica)
            {
                LogErro.GravaLogErro(MensagemID.MSG111538, new string[] { FPosicaoArquivo.ToString() });
            }
            if (valorCargaRemotaEnviarDadosGenerica)
            {
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Generico;
            }
            else if (valorCargaRemotaEnviarDados)
            {
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Alnolor;
            }
            else
            {
                configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.SemBalanca;
            }

            configuracaoTO.CargaRemotaArqSinalizacao = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao, linha, 29);
            configuracaoTO.SalvarAssociacaoRealizacaManualmente = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, linha, 36);
            configuracaoTO.UtilizaCadastroFornecedorLote = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote, linha, 37);

            configuracaoTO.Estado = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.Estado, linha, 38, 0, 9);
        }

        /// <summary>
        /// Reads one column as a flag: blank gives the fallback, '0' or '1' give false or true, and
        /// anything else logs MSG111520 with the line and column and gives the fallback.
        /// </summary>
        private bool RecuperaValorLinhaCC(bool valorPadrao, string linha, int posicaoColuna)
        {
            string valorRecuperado = RecuperaValor(linha, posicaoColuna, 1);
            if (valorRecuperado == string.Empty)
                return valorPadrao;
            else if ((valorRecuperado != "0") && (valorRecuperado != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111520, 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
                return valorPadrao;
            }
            else
                return valorRecuperado == "1";
        }

        private string RecuperaValorLinhaCC(string valorPadrao, string linha, int posicaoColuna, int tamanhoCampo)
        {
            string valorRecuperado = RecuperaValor(linha, posicaoColuna, tamanhoCampo);
            if (valorRecuperado == string.Empty)
                return valorPadrao;
            else
                return valorRecuperado;
        }

        /// <summary>
        /// Field width is the number of digits in the maximum: 600 gives 3 columns, 10 gives 2, and
        /// 6 or 9 give 1. Example: column 9 holding '045' yields 45, while '700' or '4a5' logs
        /// MSG111520 and keeps the fallback. Surrounding padding is trimmed first, so ' 45' also
        /// yields 45.
        /// </summary>
        private int RecuperaValorLinhaCC(int valorPadrao, string linha, int posicaoColuna, int valorMinimo, int valorMaximo)
        {
            string valorRecuperado = RecuperaValor(linha, posicaoColuna, valorMaximo.ToString().Length);
            if (valorRecuperado == string.Empty)
                return valorPadrao;
            else if (!FRegexInteiro.IsMatch(valorRecuperado) || (Convert.ToInt32(valorRecuperado) < valorMinimo) || (Convert.ToInt32(valorRecuperado) > valorMaximo))
            {
                LogErro.GravaLogErro(MensagemID.MSG111520, 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
                return valorPadrao;
            }
            else
                return Convert.ToInt32(valorRecuperado);
        }

        /// <summary>
        /// Reads one digit and accepts it only if it equals the integer value of some member of T,
        /// then converts the digit string with Enum.Parse. Example: if T defines 0, 1 and 2, '2'
        /// returns the member with value 2, while '5' logs MSG111520 and returns the fallback. Only
        /// one column is read, so a member above 9 can never be chosen.
        /// </summary>
        private T RecuperaValorLinhaCC<T>(T valorPadrao, string linha, int posicaoColuna)
        {
            string valorRecuperado = RecuperaValor(linha, posicaoColuna, 1);
            List<int> lista = new List<int>();

            if (valorRecuperado == string.Empty)
                return valorPadrao;

            Type enumerador = typeof(T);
            lista = ConverteEnumEmLista(enumerador);

            if (!FRegexInteiro.IsMatch(valorRecuperado) || !lista.Contains(Convert.ToInt32(valorRecuperado)))
            {
                LogErro.GravaLogErro(MensagemID.MSG111520, 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
                return valorPadrao;
            }
            return (T)Enum.Parse(enumerador, valorRecuperado, true);
        }

        /// <summary>
        /// Reads a folder from columns 3-1026. A given path is first passed through
        /// Metodos.GetUNCPath; the converted form is what Validador.ValidaPasta checks and what is
        /// stored. A failed check logs MSG111531 and leaves the stored folder unchanged.
        /// </summary>
        private void LeLinhaCA(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CA", MensagemID.MSG111521);
            string pastaImportacaoArquivos = RecuperaValor(linha, 3, 1024);
            if (pastaImportacaoArquivos == string.Empty)
                configuracaoTO.PastaImportacaoArquivos = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
            else
            {
                //trata path quando for não for no formato UNC
                if (!string.IsNullOrEmpty(pastaImportacaoArquivos))
                {
                    pastaImportacaoArquivos = Metodos.GetUNCPath(pastaImportacaoArquivos);
                }

                if (!Validador.ValidaPasta(pastaImportacaoArquivos))
                    LogErro.GravaLogErro(MensagemID.MSG111531, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.PastaImportacaoArquivos = pastaImportacaoArquivos;
            }
        }

        /// <summary>
        /// Same rules as LeLinhaCA, applied to the image folder; an invalid folder logs MSG111532.
        /// </summary>
        private void LeLinhaCI(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CI", MensagemID.MSG111522);
            string pastaImportacaoImagens = RecuperaValor(linha, 3, 1024);
            if (pastaImportacaoImagens == string.Empty)
                configuracaoTO.PastaImportacaoImagens = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoImagens;
            else
            {
                //trata path quando for não for no formato UNC
                if (!string.IsNullOrEmpty(pastaImportacaoImagens))
                {
                    pastaImportacaoImagens = Metodos.GetUNCPath(pastaImportacaoImagens);
                }

                if (!Validador.ValidaPasta(pastaImportacaoImagens))
                    LogErro.GravaLogErro(MensagemID.MSG111532, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.PastaImportacaoImagens = pastaImportacaoImagens;
            }
        }

        /// <summary>
        /// Same rules as LeLinhaCA, applied to the sound folder; an invalid folder logs MSG111533.
        /// </summary>
        private void LeLinhaCS(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CS", MensagemID.MSG111523);
            string pastaImportacaoSons = RecuperaValor(linha, 3, 1024);
            if (pastaImportacaoSons == string.Empty)
                configuracaoTO.PastaImportacaoSons = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoSons;
            else
            {
                //trata path quando for não for no formato UNC
                if (!string.IsNullOrEmpty(pastaImportacaoSons))
                {
                    pastaImportacaoSons = Metodos.GetUNCPath(pastaImportacaoSons);
                }

                if (!Validador.ValidaPasta(pastaImportacaoSons))
                    LogErro.GravaLogErro(MensagemID.MSG111533, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.PastaImportacaoSons = pastaImportacaoSons;
            }
        }

        /// <summary>
        /// The client name is stored as trimmed text with no further check; a blank name takes the
        /// fallback.
        /// </summary>
        private void LeLinhaCN(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CN", MensagemID.MSG111525);
            string nomeCliente = RecuperaValor(linha, 3, 1024);
            if (nomeCliente == string.Empty)
                configuracaoTO.NomeCliente = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.NomeCliente;
            else
                configuracaoTO.NomeCliente = nomeCliente;
        }

        /// <summary>
        /// Column 3 is the logo flag and columns 4-1027 the logo file path. The flag is resolved
        /// first because it decides how the path is treated.
        /// </summary>
        private void LeLinhaCL(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CL", MensagemID.MSG111526);

            string valor = RecuperaValor(linha, 3, 1);
            // An invalid flag is logged and then handled as if blank, so the fallback flag applies
            // rather than the stored one.
            if ((valor != string.Empty) && (valor != "0") && (valor != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111528, new string[] { FPosicaoArquivo.ToString() });
                valor = string.Empty;
            }
            if (valor != string.Empty)
                configuracaoTO.UtilizaLogo = valor == "1";
            else
                configuracaoTO.UtilizaLogo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaLogo;

            valor = RecuperaValor(linha, 4, 1024);
            // With the logo off, a path on the line is a conflict: MSG111536 is logged and the
            // stored path and image stay untouched. With no path, both are cleared so that no logo
            // remains.
            if (!configuracaoTO.UtilizaLogo)
            {
                if (valor != string.Empty)
                {
                    LogErro.GravaLogErro(MensagemID.MSG111536, new string[] { FPosicaoArquivo.ToString() });
                    return;
                }
                configuracaoTO.CaminhoLogotipo = string.Empty;
                configuracaoTO.Logotipo = new byte[] { };
                return;
            }
            // With the logo on, a blank path falls back to the fallback path, which must still
            // pass Validador.ValidaArquivo. On failure MSG111534 is logged and the stored path
            // stays.
            if (valor == string.Empty)
            {
                if (!Validador.ValidaArquivo(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoLogotipo))
                    LogErro.GravaLogErro(MensagemID.MSG111534, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.CaminhoLogotipo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoLogotipo;
            }
            else
            {
                if (!Validador.ValidaArquivo(valor))
                    LogErro.GravaLogErro(MensagemID.MSG111534, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.CaminhoLogotipo = valor;
            }
        }

        /// <summary>
        /// Column 3 is the background flag, column 4 the presentation mode (0 or 1, cast to
        /// ApresentacaoPlanoFundoEnum) and columns 5-1028 the image path. The flag and path follow
        /// the same rules as LeLinhaCL.
        /// </summary>
        private void LeLinhaCF(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            ValidaToken(linha, "CF", MensagemID.MSG111527);

            string valor = RecuperaValor(linha, 3, 1);
            if ((valor != string.Empty) && (valor != "0") && (valor != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111529, new string[] { FPosicaoArquivo.ToString() });
                valor = string.Empty;
            }
            if (valor != string.Empty)
                configuracaoTO.UtilizaPlanoFundo = valor == "1";
            else
                configuracaoTO.UtilizaPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo;

            valor = RecuperaValor(linha, 4, 1);
            if ((valor != string.Empty) && (valor != "0") && (valor != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111530, new string[] { FPosicaoArquivo.ToString() });
                valor = string.Empty;
            }
            if (valor != string.Empty)
                configuracaoTO.ApresentacaoPlanoFundo = (ApresentacaoPlanoFundoEnum)Convert.ToInt32(valor);
            else
                configuracaoTO.ApresentacaoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo;

            valor = RecuperaValor(linha, 5, 1024);
            // With the flag off and no path, the presentation read from column 4 is replaced by
            // the fallback value while path and image are cleared, so in that case column 4 has no
            // effect.
            if (!configuracaoTO.UtilizaPlanoFundo)
            {
                if (valor != string.Empty)
                {
                    LogErro.GravaLogErro(MensagemID.MSG111537, new string[] { FPosicaoArquivo.ToString() });
                    return;
                }
                configuracaoTO.CaminhoPlanoFundo = string.Empty;
                configuracaoTO.ApresentacaoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo;
                configuracaoTO.PlanoFundo = new byte[] { };
                return;
            }
            if (valor == string.Empty)
            {
                if (!Validador.ValidaArquivo(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo))
                    LogErro.GravaLogErro(MensagemID.MSG111535, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.CaminhoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo;
            }
            else
            {
                if (!Validador.ValidaArquivo(valor))
                    LogErro.GravaLogErro(MensagemID.MSG111535, new string[] { FPosicaoArquivo.ToString() });
                else
                    configuracaoTO.CaminhoPlanoFundo = valor;
            }
        }

        /// <summary>
        /// Columns 3-4 hold a two-digit data type, which must be a key of ListaCadManual. Column 5
        /// holds the ListaCadManual flag and column 6 the ListaCadArquivoTexto flag, each '1' when
        /// blank. Example: if 5 is a key, 'CO0510' sets type 5 to true in the first dictionary and
        /// false in the second.
        /// </summary>
        private void LeLinhaCO(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            bool ERRO = false;

            var listaCadManual = new List<TipoDadoEnum>(configuracaoTO.ListaCadManual.Keys);
            // No duplicate id is passed because many CO lines are expected; repeats of a data type
            // are caught by ValidaTipoDadoEnum instead.
            ValidaToken(linha, "CO", null);
            TipoDadoEnum tipoDado = ValidaTipoDadoEnum(listaCadManual, linha, MensagemID.MSG111506);
            string valor1 = RecuperaValor(linha, 5, 1);
            if (string.IsNullOrEmpty(valor1))
                valor1 = "1";

            string valor2 = RecuperaValor(linha, 6, 1);
            if (string.IsNullOrEmpty(valor2))
                valor2 = "1";

            // Both flags are checked before returning, so each bad column gets its own log entry.
            if ((valor1 != "0") && (valor1 != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111511, new string[] { FPosicaoArquivo.ToString() });
                ERRO = true;
            }

            if ((valor2 != "0") && (valor2 != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111512, new string[] { FPosicaoArquivo.ToString() });
                ERRO = true;
            }

            if (ERRO)
            {
                // The rejected line does not block a later corrected line of the same type.
                if (Convert.ToInt32(tipoDado) != 0)
                    FLinhasComTipoDeDados[RecuperaValor(linha, 1, 2)].Remove(tipoDado);
                return;
            }

            // A zero type value is never stored, but the flags above are still checked so that
            // their errors are reported.
            if (Convert.ToInt32(tipoDado) == 0)
                return;

            configuracaoTO.ListaCadManual[tipoDado] = valor1 == "1";
            configuracaoTO.ListaCadArquivoTexto[tipoDado] = valor2 == "1";
        }

        /// <summary>
        /// Columns 3-4 hold the type, which must be a key of ListaManutencaoArquivo; column 5 holds
        /// 0 or 1, where blank means 1. The digit is stored as the ManutencaoArquivoEnum with that
        /// integer value. Unlike LeLinhaCO, a rejected value leaves the type registered, so a later
        /// CM line for that type is reported as a duplicate.
        /// </summary>
        private void LeLinhaCM(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            var listaManutencao = new List<TipoDadoEnum>(configuracaoTO.ListaManutencaoArquivo.Keys);
            ValidaToken(linha, "CM", null);
            TipoDadoEnum tipoDado = ValidaTipoDadoEnum(listaManutencao, linha, MensagemID.MSG111507);

            string valor = RecuperaValor(linha, 5, 1);
            if (string.IsNullOrEmpty(valor))
                valor = "1";

            if ((valor != "0") && (valor != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111513, new string[] { FPosicaoArquivo.ToString() });
                return;
            }

            if (Convert.ToInt32(tipoDado) == 0)
                return;

            configuracaoTO.ListaManutencaoArquivo[tipoDado] = (ManutencaoArquivoEnum)Convert.ToInt32(valor);
        }

        private void LeLinhaCE(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            // Valid types come from RecuperaCargaAutomaticaManualPadrao on a new connected
            // ConfiguracaoAplicacaoNegocio created for each CE line, not from the loaded TO's own
            // dictionary.
            var listaCargaAutomatica = new List<TipoDadoEnum>(new ConfiguracaoAplicacaoNegocio(FNumeroUnidadeNegocio) { Conexao = ConexaoBD }.RecuperaCargaAutomaticaManualPadrao().Keys);
            ValidaToken(linha, "CE", null);
            if (configuracaoTO.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.Manual)
            {
                LogErro.GravaLogErro(MensagemID.MSG111519, new string[] { FPosicaoArquivo.ToString() });
            }

            TipoDadoEnum tipoDado = ValidaTipoDadoEnum(listaCargaAutomatica, linha, MensagemID.MSG111508);

            string valor = RecuperaValor(linha, 5, 1);
            if (string.IsNullOrEmpty(valor))
                valor = "1";

            // Caixa, Etiqueta and EtiquetaHorizontal accept only 0 or 1, while every other type
            // also accepts 2. A blank value means 1. A rejected value logs MSG111514 and stores
            // nothing.
            if ((tipoDado == TipoDadoEnum.Caixa) || (tipoDado == TipoDadoEnum.Etiqueta) || (tipoDado == TipoDadoEnum.EtiquetaHorizontal))
            {
                if ((valor != "0") && (valor != "1"))
                {
                    LogErro.GravaLogErro(MensagemID.MSG111514, new string[] { FPosicaoArquivo.ToString() });
                    return;
                }
            }
            else
            {
                if ((valor != "0") && (valor != "1") && (valor != "2"))
                {
                    LogErro.GravaLogErro(MensagemID.MSG111514, new string[] { FPosicaoArquivo.ToString() });
                    return;
                }
            }

            if (Convert.ToInt32(tipoDado) == 0)
                return;

            // The digit is stored as the OpcoesComunicacaoEnum member with that integer value.
            configuracaoTO.ListaCargaAutomaticaManual[tipoDado] = (OpcoesComunicacaoEnum)Convert.ToInt32(valor);
        }

        /// <summary>
        /// Columns 3-4 hold the type, which must be a key of ListaCentralizacao, and column 5 holds
        /// the flag. Unlike the other per-type records, a blank flag here means '0', that is false.
        /// </summary>
        private void LeLinhaCZ(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            var listaCentralizacao = new List<TipoDadoEnum>(configuracaoTO.ListaCentralizacao.Keys);
            ValidaToken(linha, "CZ", null);
            TipoDadoEnum tipoDado = ValidaTipoDadoEnum(listaCentralizacao, linha, MensagemID.MSG111509);

            string valor = RecuperaValor(linha, 5, 1);
            if (string.IsNullOrEmpty(valor))
                valor = "0";

            if ((valor != "0") && (valor != "1"))
            {
                LogErro.GravaLogErro(MensagemID.MSG111515, new string[] { FPosicaoArquivo.ToString() });
                return;
            }

            if (Convert.ToInt32(tipoDado) == 0)
                return;

            configuracaoTO.ListaCentralizacao[tipoDado] = (valor == "1");
        }

        /// <summary>
        /// Columns 3-6 hold the start and 7-10 the end, each as HHMM. Each time is parsed by
        /// joining today's date with 'HH:MM' through DateTime.TryParse, so only the time of day
        /// carries meaning. Example: 'CH08001730' adds 08:00 to 17:30, while a start of '2500'
        /// fails to parse and logs 111516.
        /// </summary>
        private void LeLinhaCH(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
        {
            string horaInicio;
            string horaFim;
            DateTime inicio = DateTime.Now;
            DateTime fim = DateTime.Now;
            bool ERRO = false;
            HorariosCargaRemotaTO horarioTO = new HorariosCargaRemotaTO();
            string formatoHorario = DateTime.Now.Date.ToString("yyyy-MM-dd") + " {0}:{1}";

            ValidaToken(linha, "CH", null);
            horaInicio = RecuperaValor(linha, 3, 4);
            horaFim = RecuperaValor(linha, 7, 4);

            // The length test comes first so Substring is never called on a field shorter than
            // four characters, such as a blank time.
            if ((horaInicio.Length < 4) || !DateTime.TryParse(string.Format(formatoHorario, horaInicio.Substring(0, 2), horaInicio.Substring(2, 2)), out inicio))
            {
                LogErro.GravaLogErro("111516", new string[] { FPosicaoArquivo.ToString() });
                ERRO = true;
            }

            if ((horaFim.Length < 4) || !DateTime.TryParse(string.Format(formatoHorario, horaFim.Substring(0, 2), horaFim.Substring(2, 2)), out fim))
            {
                LogErro.GravaLogErro("111517", new string[] { FPosicaoArquivo.ToString() });
                ERRO = true;
            }

            // Both times are checked before returning, so a line with two bad times logs both of
            // them.
            if (ERRO)
                return;

            // An end before the start logs 111518; equal start and end times are accepted.
            if (inicio > fim)
            {
                LogErro.GravaLogErro("111518", new string[] { FPosicaoArquivo.ToString() });
                return;
            }

            // Only intervals that reach this point are counted, so rejected lines do not use up
            // the limit of nine.
            FQtdLinhasComHorarioCH++;

            if (FQtdLinhasComHorarioCH > 9)
            {
                LogErro.GravaLogErro(MensagemID.MSG111510, new string[] { FPosicaoArquivo.ToString() });
                return;
            }
            // Accepted intervals are appended to whatever list CarregaConfiguracaoAtual left on
            // the TO; each is tied to the TO's Codigo and marked enabled.
            horarioTO.CodigoConfiguracaoAplicacao = configuracaoTO.Codigo;
            horarioTO.Habilitado = true;
            horarioTO.HoraInicio = inicio;
            horarioTO.HoraTermino = fim;
            configuracaoTO.ListaHorariosCargaRemota.Add(horarioTO);
        }

        /// <summary>
        /// Verifica se o tamanho da linha é maior que o máximo permitido e registra log de erro caso exceda. 
        /// </summary>
        /// <param name="linha">A string da linha no txt materializado</param>
        /// <param name="tamanhoMaximo">Int do tamanho peximitido para a linha</param>
        private void VerificaTamanhoLinha(string linha, int tamanhoMaximo)
        {
            // The line is still read after this; RecuperaValor simply ignores characters past the
            // fields it extracts.
            if (linha.Length > tamanhoMaximo)
                LogErro.GravaLogErro(MensagemID.MSG111524, new string[] { FPosicaoArquivo.ToString() });
        }

        /// <summary>
        /// Converte uma variavel enum no tipo List<int>
        /// </summary>
        /// <param name="enumerador">Typo de Enum</param>
        /// <returns>Lista do tipo int</returns>
        private List<int> ConverteEnumEmLista(Type enumerador)
        {
            List<int> lista = new List<int>();
            // The foreach cast unboxes each member as int, which fits enums whose underlying type
            // is int.
            foreach (int valor in Enum.GetValues(enumerador))
            {
                lista.Add(valor);
            }
            return lista;
        }

        /// <summary>
        /// Recupera do arquivo configuração o valor informado utilizando suas configurações para recuperar os caracteres corretos.
        /// </summary>
        /// <param name="linha">Linha do arquivo CFG.txt</param>
        /// <param name="posicao">Posição especifica do arquivo CFG.txt</param>
        /// <param name="tamanho">Tamanho do substring</param>
        /// <returns>com espaços à esquerda e à direita removidos</returns>
        private string RecuperaValor(string linha, int posicao, int tamanho)
        {
            // Positions are 1-based. The line is padded with Caracter_Especial.ESPACO so Substring
            // never runs past its end, which means a field lying past the end of a short line
            // consists only of padding. Example: RecuperaValor("CC1", 3, 1) returns "1", and
            // RecuperaValor("CC", 9, 3) pads to 11 characters and takes indexes 8-10.
            return linha.PadRight(posicao - 1 + tamanho, Caracter_Especial.ESPACO).Substring(posicao - 1, tamanho).Trim();
        }

        /// <summary>
        /// Faz a validação se a linha começa com a sintaxe esperada
        /// </summary>
        /// <param name="linha">Linha do arquivo CFG.txt</param>
        /// <param name="tokenEsperado">Token Esperado no inicio da linha</param>
        /// <param name="erroDuplicidade">Erro a ser registrado no log caso a linha ocorra em duplicidade; vazio para não verificar.</param>
        /// <returns>O Token identificado</returns>
        private string ValidaToken(string linha, string tokenEsperado, string erroDuplicidade)
        {
            // Callers ignore the returned token, so a wrong token or a duplicate is logged and the
            // caller still reads the rest of the line.
            string token = RecuperaValor(linha, 1, 2);
            if (token != tokenEsperado)
            {
                LogErro.GravaLogErro(MensagemID.MSG111502, new string[] { FPosicaoArquivo.ToString() });
                return tokenEsperado;
            }

            // A null or empty id skips the duplicate check; the per-type readers pass null because
            // their lines repeat once for each data type.
            if (!string.IsNullOrEmpty(erroDuplicidade))
            {
                if (FLinhasLidas.Contains(token))
                {
                    LogErro.GravaLogErro(erroDuplicidade, new string[] { FPosicaoArquivo.ToString() });
                    return tokenEsperado;
                }
                FLinhasLidas.Add(token);
            }

            return token;
        }

        /// <summary>
        /// Recupera de um arquivo cfg.txt o Tipo de dados e faz a conversão para a Enum dele na classe base.
        /// </summary>
        /// <param name="listaTiposValidos">Lista dos tipos válidos para essa linha.</param>
        /// <param name="linha">Linha do arquivo CFG.txt que queremos verificar do tipo de dado</param>
        /// <param name="erroDuplicidade">Erro a ser registrado no log caso o Tipo de dado cccorrer em duplicidade</param>
        /// <returns>O tipo de dado encontrado</returns>
        private TipoDadoEnum ValidaTipoDadoEnum(List<TipoDadoEnum> listaTiposValidos, string linha, string erroDuplicidade)
        {
            string codigoDado;
            TipoDadoEnum tipoDado;
            // The type code is in columns 3-4 and the record token in columns 1-2. Repeats are
            // tracked per token, so a type may appear once in CO, once in CM and so on. Each
            // rejection returns Indefinido; an unparsable code has already been logged by
            // ConverteTipoDadoEnum.
            codigoDado = RecuperaValor(linha, 1, 2);
            tipoDado = ConverteTipoDadoEnum(RecuperaValor(linha, 3, 2));
            if (tipoDado == TipoDadoEnum.Indefinido)
                return TipoDadoEnum.Indefinido;

            if (!listaTiposValidos.Contains(tipoDado))
            {
                LogErro.GravaLogErro(MensagemID.MSG111503, new string[] { FPosicaoArquivo.ToString() });
                return TipoDadoEnum.Indefinido;
            }

            if (FLinhasComTipoDeDados.ContainsKey(codigoDado))
            {
                if (FLinhasComTipoDeDados[codigoDado].Contains(tipoDado))
                {
                    // The duplicate message carries an extra code taken from the type's
                    // translation tag attribute, or 0 when the type has none.
                    int? codigoTag = (int?)tipoDado.RecuperaTraducaoTagAttribute();
                    string mensagemErro = codigoTag != null ? codigoTag.ToString() : "0";
                    LogErro.GravaLogErro(erroDuplicidade, Convert.ToInt32(mensagemErro), false, new string[] { FPosicaoArquivo.ToString() });
                    return TipoDadoEnum.Indefinido;
                }
            }
            else
                FLinhasComTipoDeDados.Add(codigoDado, new List<TipoDadoEnum>());

            FLinhasComTipoDeDados[codigoDado].Add(tipoDado);
            return tipoDado;
        }

        /// <summary>
        /// Converte uma variavel string no tipo TipoDadoENum
        /// </summary>
        /// <param name="valor">Nessa função corresponde ao Valor do TipoDado lido do Arquivo CFG.txt</param>
        /// <returns>Retorna o TipoDadoEnum em relacão ao valor lido do arquivo.</returns>
        private TipoDadoEnum ConverteTipoDadoEnum(string valor)
        {
            // Both characters must be digits and equal the value of a defined TipoDadoEnum member;
            // blank, '5a' or an undefined number logs MSG111503. Example: '07' becomes the member
            // with value 7 if one is defined.
            List<int> lista = ConverteEnumEmLista(typeof(TipoDadoEnum));
            if (!FRegexInteiro.IsMatch(valor) || !lista.Contains(Convert.ToInt32(valor)))
            {
                LogErro.GravaLogErro(MensagemID.MSG111503, new string[] { FPosicaoArquivo.ToString() });
                return TipoDadoEnum.Indefinido;
            }
            return (TipoDadoEnum)Convert.ToInt32(valor);
        }

        #region Escrita do arquivo

        void ILayoutArquivo.EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // The argument must be a ConfiguracaoAplicacaoTO, otherwise the cast throws.
            ConfiguracaoAplicacaoTO configuracao = (ConfiguracaoAplicacaoTO)TOParaTransformar;

            // CC is written first because the reader rejects a file whose first line is anything
            // else. The other records follow in a fixed order, although the reader accepts them in
            // any order.
            EscreveLinha1(configuracao, arquivoExportacao);
            EscreveLinhaCA(configuracao, arquivoExportacao);
            EscreveLinhaCI(configuracao, arquivoExportacao);
            EscreveLinhaCS(configuracao, arquivoExportacao);
            EscreveLinhaCN(configuracao, arquivoExportacao);
            EscreveLinhaCL(configuracao, arquivoExportacao);
            EscreveLinhaCF(configuracao, arquivoExportacao);
            EscreveLinhaCO(configuracao, arquivoExportacao);
            EscreveLinhaCM(configuracao, arquivoExportacao);
            EscreveLinhaCZ(configuracao, arquivoExportacao);
            EscreveLinhaCH(configuracao, arquivoExportacao);
            EscreveLinhaCE(configuracao, arquivoExportacao);
        }

        /// <summary>
        /// Writes one line per entry made of 'CE', a two-digit type and the value, and only when
        /// the mode is Manual. Example: type 3 with value 2 gives 'CE032'. Lines end with an
        /// explicit \r\n, and when nothing qualifies an empty string is written.
        /// </summary>
        private string EscreveLinhaCE(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CE";
            if ((configuracao.ListaCargaAutomaticaManual != null) && (configuracao.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual))
            {
                foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> parCarea in configuracao.ListaCargaAutomaticaManual)
                {
                    string tipoCarga = Convert.ToInt32(parCarea.Key).ToString("00");
                    string valor = Convert.ToInt32(parCarea.Value).ToString();
                    linha += token + tipoCarga + valor + "\r\n";
                }
            }
            arquivoExportacao.Write(linha);
            return linha;
        }

        /// <summary>
        /// Each interval becomes 'CH' followed by the start and end as HHMM, each part made two
        /// digits: zero becomes '00' and a single digit gets a leading zero. Example: 8:05 to 17:30
        /// gives 'CH08051730', the layout LeLinhaCH reads back.
        /// </summary>
        private string EscreveLinhaCH(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CH";
            if (configuracao.ListaHorariosCargaRemota != null)
            {
                foreach (HorariosCargaRemotaTO item in configuracao.ListaHorariosCargaRemota)
                {
                    string inicioHora = item.HoraInicio.Hour.ToString();
                    string terminoHora = item.HoraTermino.Hour.ToString();
                    string inicioMinuto = item.HoraInicio.Minute.ToString();
                    string terminoMinuto = item.HoraTermino.Minute.ToString();

                    if (item.HoraInicio.Hour == 0)
                    {
                        inicioHora += "0";
                    }
                    else if (item.HoraInicio.Hour.ToString().Length == 1)
                    {
                        inicioHora = "0" + inicioHora;
                    }
                    if (item.HoraInicio.Minute == 0)
                    {
                        inicioMinuto += "0";
                    }
                    else if (item.HoraInicio.Minute.ToString().Length == 1)
                    {
                        inicioMinuto = "0" + inicioMinuto;
                    }
                    if (item.HoraTermino.Hour == 0)
                    {
                        terminoHora += "0";
                    }
                    else if (item.HoraTermino.Hour.ToString().Length == 1)
                    {
                        terminoHora = "0" + terminoHora;
                    }
                    if (item.HoraTermino.Minute == 0)
                    {
                        terminoMinuto += "0";
                    }
                    else if (item.HoraTermino.Minute.ToString().Length == 1)
                    {
                        terminoMinuto = "0" + terminoMinuto;
                    }

                    linha += token + inicioHora + inicioMinuto + terminoHora + terminoMinuto + "\r\n";
                }
            }
            arquivoExportacao.Write(linha);
            return linha;
        }

        /// <summary>
        /// Writes one line per entry made of 'CZ', the two-digit type and the flag, where true
        /// converts to 1 and false to 0.
        /// </summary>
        private string EscreveLinhaCZ(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CZ";
            if (configuracao.ListaCentralizacao != null)
            {
                foreach (KeyValuePair<TipoDadoEnum, bool> parCentralizacao in configuracao.ListaCentralizacao)
                {
                    string tipoDado = Convert.ToInt32(parCentralizacao.Key).ToString("00");
                    string valor = Convert.ToInt32(parCentralizacao.Value).ToString();
                    linha += token + tipoDado + valor + "\r\n";
                }
            }
            arquivoExportacao.Write(linha);
            return linha;
        }

        /// <summary>
        /// Writes one line per entry made of 'CM', the two-digit type and the integer value of the
        /// ManutencaoArquivoEnum.
        /// </summary>
        private string EscreveLinhaCM(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CM";
            if (configuracao.ListaManutencaoArquivo != null)
            {
                foreach (KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum> parManutencao in configuracao.ListaManutencaoArquivo)
                {
                    string tipoDado = Convert.ToInt32(parManutencao.Key).ToString("00");
                    string valor = Convert.ToInt32(parManutencao.Value).ToString();
                    linha += token + tipoDado + valor + "\r\n";
                }
            }
            arquivoExportacao.Write(linha);
            return linha;
        }

        /// <summary>
        /// Writes one 'CO' line per ListaCadManual key, pairing its flag with the
        /// ListaCadArquivoTexto flag of the same key. That dictionary must hold every such key,
        /// because its indexer throws on a missing one. Example: true and false for type 5 give
        /// 'CO0510'.
        /// </summary>
        private string EscreveLinhaCO(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CO";
            if (configuracao.ListaCadManual != null)
            {
                foreach (KeyValuePair<TipoDadoEnum, bool> parCadManual in configuracao.ListaCadManual)
                {
                    string tipoDado = Convert.ToInt32(parCadManual.Key).ToString("00");
                    string valor1 = Convert.ToInt32(parCadManual.Value).ToString();
                    string valor2 = Convert.ToInt32(configuracao.ListaCadArquivoTexto[parCadManual.Key]).ToString();
                    linha += token + tipoDado + valor1 + valor2 + "\r\n";
                }
            }
            arquivoExportacao.Write(linha);
            return linha;
        }

        /// <summary>
        /// The line is written only when the folder is non-empty, that is when it is longer than
        /// the two-character token; a null folder joins as empty. On import, a missing CA line
        /// leaves the stored folder in place.
        /// </summary>
        private string EscreveLinhaCA(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CA";
            string valor = configuracao.PastaImportacaoArquivos;

            linha = token + valor;
            if (linha.Length > 2)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// Same rule as EscreveLinhaCA, applied to the image folder.
        /// </summary>
        private string EscreveLinhaCI(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CI";
            string valor = configuracao.PastaImportacaoImagens;

            linha = token + valor;
            if (linha.Length > 2)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// Same rule as EscreveLinhaCA, applied to the sound folder.
        /// </summary>
        private string EscreveLinhaCS(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CS";
            string valor = configuracao.PastaImportacaoSons;

            linha = token + valor;
            if (linha.Length > 2)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// Same rule as EscreveLinhaCA, applied to the client name.
        /// </summary>
        private string EscreveLinhaCN(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CN";
            string valor = configuracao.NomeCliente;

            linha = token + valor;
            if (linha.Length > 2)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// When the image holds more than one byte, it is saved in
        /// ExportacaoTemplateAbstract.FDiretorioDestino as Logotipo.jpg or Logotipo.bmp, replacing
        /// any existing file, and that path goes into the line instead of the stored one. Logotipo
        /// must be non-null, since its Length is read directly.
        /// </summary>
        private string EscreveLinhaCL(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CL";

            string utilizaLogo = Convert.ToInt32(configuracao.UtilizaLogo).ToString();
            string caminhoLogo = configuracao.CaminhoLogotipo;
            if (configuracao.Logotipo.Length > 1)
            {
                caminhoLogo = ExportacaoTemplateAbstract.FDiretorioDestino + @"Logotipo";
                // The bytes are decoded as text only to look, ignoring case, for a JFIF or Exif
                // marker after the first character within the first 20 characters; these markers
                // sit near the start of JPEG headers. Anything else, including data of 20
                // characters or fewer, is saved as .bmp.
                string teste = System.Text.Encoding.Default.GetString(configuracao.Logotipo);
                if ((teste.Length > 20)
                    && ((teste.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0) || (teste.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0)))
                    caminhoLogo += ".jpg";
                else
                    caminhoLogo += ".bmp";
                using (FileStream stream = new FileStream(caminhoLogo, FileMode.Create))
                {
                    stream.Write(configuracao.Logotipo, 0, configuracao.Logotipo.Length);
                }
            }

            // The line is 'CL' followed by the 0/1 flag and the path, and it is written only when
            // the logo is on, although the image file above is saved either way.
            linha = token + utilizaLogo + caminhoLogo;
            if (configuracao.UtilizaLogo)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// Uses the same image handling as EscreveLinhaCL under the name PlanodeFundo, with a null
        /// check on the bytes. The presentation digit sits between the flag and the path, and the
        /// line is written only when the background is on.
        /// </summary>
        private string EscreveLinhaCF(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CF";

            string utilizaPlanoFundo = Convert.ToInt32(configuracao.UtilizaPlanoFundo).ToString();
            string apresentacaoPlanoFundo = Convert.ToInt32(configuracao.ApresentacaoPlanoFundo).ToString();
            string caminhoPlanoFundo = configuracao.CaminhoPlanoFundo;
            if ((configuracao.PlanoFundo != null) && (configuracao.PlanoFundo.Length > 1))
            {
                caminhoPlanoFundo = ExportacaoTemplateAbstract.FDiretorioDestino + @"PlanodeFundo";
                string teste = System.Text.Encoding.Default.GetString(configuracao.PlanoFundo);
                if ((teste.Length > 20) && ((teste.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0) || (teste.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0)))
                    caminhoPlanoFundo += ".jpg";
                else
                    caminhoPlanoFundo += ".bmp";
                using (FileStream stream = new FileStream(caminhoPlanoFundo, FileMode.Create))
                {
                    stream.Write(configuracao.PlanoFundo, 0, configuracao.PlanoFundo.Length);
                }
            }

            linha = token + utilizaPlanoFundo + apresentacaoPlanoFundo + caminhoPlanoFundo;
            if (configuracao.UtilizaPlanoFundo)
                arquivoExportacao.WriteLine(linha);

            return linha;
        }

        /// <summary>
        /// Builds the 38-character CC header in the column order LeLinhaCC reads. The interval is
        /// written as three digits and the count as two, so they fill columns 9-11 and 12-13. Four
        /// reserved columns cover 20-23, the remote-load settings fill 25-29, five reserved columns
        /// cover 30-34, and a fixed '0' in column 35 is skipped by the reader. Columns 36-38 come
        /// last.
        /// </summary>
        private string EscreveLinha1(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            string token = "CC";

            string padraoItem = Convert.ToInt32(configuracao.PadraoItem).ToString();
            string padraoFornecedor = Convert.ToInt32(configuracao.PadraoFornecedor).ToString();
            string importarPastaPrincipal = Convert.ToInt32(configuracao.ImportaArquivosNomeVariavel).ToString();
            string inibirLocalizacaoItem = Convert.ToInt32(configuracao.InibirLocalizacaoArquivos).ToString();
            string permiteDuplicarItem = Convert.ToInt32(configuracao.PermiteItensDuplicados).ToString();
            string tipoTxCargaAutomatica = Convert.ToInt32(configuracao.TipoTxCargaAutomatica).ToString();
            string tempoVerifica = configuracao.TempoVerificaCargaAutomatica.ToString("000");
            string numTentativas = Convert.ToInt32(configuracao.NumTentativasSuperPc).ToString("00");

            string configEan13 = Convert.ToInt32(configuracao.ConfiguracaoEan13).ToString();
            string apresentacaoEan13 = Convert.ToInt32(configuracao.ApresentacaoEan13).ToString();
            string qtdDigitosEan13 = Convert.ToInt32(configuracao.DigitosCodigoEan13).ToString();
            string ultDigitoEan13 = Convert.ToInt32(configuracao.ImprimeUltimoDigitoEan13).ToString();
            string indicadorUso = Convert.ToInt32(configuracao.UtilizaIndicadorUso).ToString();
            string trabalharCentavos = Convert.ToInt32(configuracao.TrabalharCentavos).ToString();
            string reservado = string.Empty.PadRight(4, Caracter_Especial.ESPACO);
            string utilizaDv = Convert.ToInt32(configuracao.UtilizaDv).ToString();
            string modoCargaRemota = Convert.ToInt32(configuracao.CargaRemotaInibida).ToString();
            string modoRecebimentoDados = Convert.ToInt32(configuracao.CargaRemotaReceberDados).ToString();

            string modoEnviarDados;
            string modoEnviarDadosGenerica;
            // Reverses the reader's mapping of columns 27-28: Generico writes 0 then 1, the
            // non-generic remote type writes 1 then 0, and any other value writes 0 and 0.
            if (configuracao.CargaRemotaBalanca == TipoCargaRemotaEnum.Generico)
            {
                modoEnviarDados = "0";
                modoEnviarDadosGenerica = "1";
            }
            else
            {
                if (configuracao.CargaRemotaBalanca == TipoCargaRemotaEnum.Alnolor)
                {
                    modoEnviarDados = "1";
                    modoEnviarDadosGenerica = "0";
                }
                //sem balança
                else
                {
                    modoEnviarDados = "0";
                    modoEnviarDadosGenerica = "0";
                }
            }

            string modoStatus = Convert.ToInt32(configuracao.CargaRemotaArqSinalizacao).ToString();

            string reservado2 = string.Empty.PadRight(5, Caracter_Especial.ESPACO);

            string salvarAssociacaoRealizaManualmente = Convert.ToInt32(configuracao.SalvarAssociacaoRealizacaManualmente).ToString();
            string utilizaCadastroFornecedorLote = Convert.ToInt32(configuracao.UtilizaCadastroFornecedorLote).ToString();

            string estado = Convert.ToInt32(configuracao.Estado).ToString();

            linha = token + padraoItem + padraoFornecedor + importarPastaPrincipal + inibirLocalizacaoItem + permiteDuplicarItem
                + tipoTxCargaAutomatica + tempoVerifica + numTentativas + configEan13 + apresentacaoEan13 + qtdDigitosEan13
                + ultDigitoEan13 + indicadorUso + trabalharCentavos + reservado + utilizaDv + modoCargaRemota + modoRecebimentoDados
                + modoEnviarDados + modoEnviarDadosGenerica + modoStatus + reservado2 + "0" + salvarAssociacaoRealizaManualmente
                + utilizaCadastroFornecedorLote + estado;

            arquivoExportacao.WriteLine(linha);

            return linha;
        }

        #endregion
    }
}
