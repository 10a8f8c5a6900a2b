/*
 * Converts pending scale transactions to and from text lines. EscreveLinha writes scale code,
 * sequential number, item code, timestamp and a one-character status, joined by the constructor's
 * separator. LeLinha reads the same five fields at fixed positions with nothing between them. It
 * checks them against digits, the database and the status enum, then builds an
 * ExportaTransacoesPendentesTO. An ImportarException is logged and yields null, while the business
 * objects and scale list made on the first read are reused for later lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoTransacoesPendentes : ILayoutArquivo
    {
        /// <summary>
        /// Created in LeLinha on the first call with that call's unit number. Later calls with
        /// another unit reuse them.
        /// </summary>
        private BalancaNegocio balancaNegocio;
        private TransacaoBalancaNegocio transacaoBalNegocio;

        #region Campos & Property

        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }


        private string caractereSeparador;
        public string CaractereSeparador
        {
            get { return caractereSeparador; }
        }

        #endregion

        /// <summary>
        /// Message tags passed to ImportarException, one for each field that can fail a check.
        /// </summary>
        public struct CONSTANTES
        {
            public const string TAG_COD_TRANS_INVALIDO = "46031";
            public const string TAG_CODIGO_BAL_INVALIDO = "46032";
            public const string TAG_CODIGO_ITEM_INVALIDO = "46033";
            public const string TAG_DATA_BAIXA_INVALIDA = "46034";
            public const string TAG_SITUACAO_INVALIDA = "46035";
        }

        /// <summary>
        /// Shared by all instances and built from the enum, and rebuilt only while null or empty.
        /// Each member's numeric value becomes the character with that code, which is how the
        /// status flag is both written and read.
        /// </summary>
        private static HashSet<char> _situacaoTransacaoBalancaChar;
        private static HashSet<char> SituacaoTransacaoBalancaChar
        {
            get
            {
                if (_situacaoTransacaoBalancaChar == null || _situacaoTransacaoBalancaChar.Count == 0)
                {
                    _situacaoTransacaoBalancaChar = new HashSet<char>();
                    foreach (var item in Enum.GetValues(typeof(SituacaoTransacaoBalancaEnum)))
                    {
                        _situacaoTransacaoBalancaChar.Add(Convert.ToChar(item));
                    }
                }
                return _situacaoTransacaoBalancaChar;
            }
        }

        private HashSet<int> _listaBalancasExistentes;
        /// <summary>
        /// Loaded from balancaNegocio on first access, so LeLinha must create balancaNegocio before
        /// this is used. Scales added afterwards are not seen by this instance.
        /// </summary>
        private HashSet<int> ListaBalancasExistentes
        {
            get
            {
                if (_listaBalancasExistentes == null)
                {
                    _listaBalancasExistentes = new HashSet<int>();
                    foreach (var item in balancaNegocio.ConsultaCodigosBalancas(false))
                    {
                        _listaBalancasExistentes.Add(item);
                    }
                }
                return _listaBalancasExistentes;
            }
        }

        public LayoutArquivoTransacoesPendentes(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaExportacao = string.Empty;
            ExportaTransacoesPendentesTO transPend = (ExportaTransacoesPendentesTO)TOParaTransformar;

            //DECLARAÇÃO DOS CAMPOS
            string codBal = transPend.CodigoBalanca.ToString("00");
            string seqTransacaoBalanca = transPend.SequencialTransacao.ToString("0000000");
            string codItem = transPend.CodigoProduto.ToString("000000");
            // The written timestamp is DataHoraTransacao, while reading fills DataHoraBaixa.
            string dataHoraBaixa = transPend.DataHoraTransacao.ToString("ddMMyyHHmm");
            // Writes the character whose code is the enum's numeric value, the inverse of the cast
            // used when reading.
            string flag = ((char)(int)transPend.SituacaoTransacao).ToString();

            // The separator goes between fields only. LeLinha reads the fields back to back, so a
            // line written with a non-empty separator does not match its positions.
            LinhaExportacao = codBal + caractereSeparador
                            + seqTransacaoBalanca + caractereSeparador
                            + codItem + caractereSeparador
                            + dataHoraBaixa + caractereSeparador
                            + flag;
            arquivoExportacao.WriteLine(LinhaExportacao);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            if (balancaNegocio == null)
            {
                balancaNegocio = new BalancaNegocio(unidadeNegocio);
            }

            if (transacaoBalNegocio == null)
            {
                transacaoBalNegocio = new TransacaoBalancaNegocio(unidadeNegocio);
            }

            Regex expNum = new Regex("^[0-9]+$");

            ExportaTransacoesPendentesTO transPendente = null;
            try
            {

                // A blank or whitespace-only line returns null without logging. A null line throws
                // from Trim, and that exception is not caught here.
                if (!string.IsNullOrEmpty(linha.Trim()))
                {

                    //DIVIDINDO A LINHA DE EXPORTAÇÃO
                    string codBanStr = linha.PadRight(2, ' ').Substring(0, 2);
                    // Each field is padded before it is cut, so a short line gives space-filled
                    // fields instead of an index error. Positions are 0-1 scale, 2-8 sequential,
                    // 9-14 item, 15-24 day, month, year, hour and minute, and 25 status: 26
                    // characters, with anything after ignored.
                    linha = linha.PadRight(2, ' ').Remove(0, 2); //Removendo o código da linha

                    string codTransacaoStr = linha.PadRight(7, ' ').Substring(0, 7);
                    linha = linha.PadRight(7, ' ').Remove(0, 7);//Removendo o código da linha

                    string codItemStr = linha.PadRight(6, ' ').Substring(0, 6);
                    linha = linha.PadRight(6, ' ').Remove(0, 6);

                    string dataHoraStr = linha.PadRight(10, ' ').Substring(0, 10);
                    linha = linha.PadRight(10, ' ').Remove(0, 10);

                    // PadRight(1) means this string always has one character, so indexing it below
                    // cannot fail. On a 25-character line that character is a space, which then
                    // fails the status check.
                    string situacaoTransacaoStr = linha.PadRight(1, ' ').Substring(0, 1);

                    //VALIDANDO OS CAMPOS
                    if (!expNum.IsMatch(codBanStr) || !ListaBalancasExistentes.Contains(Convert.ToInt16(codBanStr)))
                    {
                        throw new ImportarException(CONSTANTES.TAG_CODIGO_BAL_INVALIDO, codBanStr);
                    }

                    // In each condition the regex runs first, so Convert.ToInt16 and
                    // Convert.ToInt32 only see digit strings. A result of -1 from the sequential
                    // lookup for this scale is treated as invalid.
                    if (!expNum.IsMatch(codTransacaoStr) || transacaoBalNegocio.ConsultaPorSequencialBalanca(Convert.ToInt32(codTransacaoStr), Convert.ToInt32(codBanStr)) == -1)
                    {
                        throw new ImportarException(CONSTANTES.TAG_COD_TRANS_INVALIDO, codTransacaoStr);
                    }

                    if (!expNum.IsMatch(codItemStr))
                    {
                        throw new ImportarException(CONSTANTES.TAG_CODIGO_ITEM_INVALIDO, codItemStr);
                    }

                    if (!SituacaoTransacaoBalancaChar.Contains(situacaoTransacaoStr[0]))
                    {
                        throw new ImportarException(CONSTANTES.TAG_SITUACAO_INVALIDA, situacaoTransacaoStr);
                    }


                    //MONTANDO O TO
                    transPendente = new ExportaTransacoesPendentesTO();

                    // These conversions cannot fail, because each string was matched as digits and
                    // seven digits fit in Int32.
                    transPendente.CodigoBalanca = Convert.ToInt32(codBanStr);
                    transPendente.CodigoProduto = Convert.ToInt32(codItemStr);
                    transPendente.SequencialTransacao = Convert.ToInt32(codTransacaoStr);
                    // The cast takes the character's code as the enum value, the reverse of how
                    // SituacaoTransacaoBalancaChar is built.
                    transPendente.SituacaoTransacao = (SituacaoTransacaoBalancaEnum)situacaoTransacaoStr[0];

                    //Validacao da Data/Hora Baixa
                    try
                    {
                        // The ten characters are rebuilt as dd/MM/yy HH:mm for
                        // Funcoes.ConvertParaDateTimeBR. Any exception from that step is reported
                        // with the date tag.
                        string dia = dataHoraStr.Substring(0, 2);
                        string mes = dataHoraStr.Substring(2, 2);
                        string ano = dataHoraStr.Substring(4, 2);

                        string hora = dataHoraStr.Substring(6, 2);
                        string minuto = dataHoraStr.Substring(8, 2);

                        string dataHora = dia + "/" + mes + "/" + ano + " " + hora + ":" + minuto;
                        transPendente.DataHoraBaixa = Funcoes.ConvertParaDateTimeBR(dataHora);
                    }
                    catch
                    {
                        throw new ImportarException(CONSTANTES.TAG_DATA_BAIXA_INVALIDA, dataHoraStr);
                    }
                }
            }
            catch (ImportarException err)
            {
                // LogErro must be set. The TO built so far is dropped, so a line that fails any
                // check, including the date check after construction, yields null.
                LogErro.GravaLogErro(err.Message, err.InfoAuxiliar);
                transPendente = null;
            }

            return transPendente;
        }
    }
}
