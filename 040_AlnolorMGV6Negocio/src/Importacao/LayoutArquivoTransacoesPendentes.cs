/*
 * Reads and writes pending scale transactions. LeLinha cuts a 26-character line into a scale code,
 * a sequence number, a product code, a ten-digit date and time, and a situation character. It
 * checks these against the digit pattern, the scales known to the database, the stored
 * transactions and the situation enum. It returns the filled ExportaTransacoesPendentesTO, or null
 * after logging the error. EscreveLinha writes the same five fields joined by the constructor's
 * separator. The business objects and the list of scale codes are created during the first LeLinha
 * call and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoTransacoesPendentes : ILayoutArquivo
    {
        /// <summary>
        /// Message tags passed to ImportarException, one for each field that can fail validation.
        /// </summary>
        public struct CONSTANTES
        {
            public const string TAG_COD_TRANS_INVALIDO = "46031";
            public const string TAG_CODIGO_BAL_INVALIDO = "46032";
            public const string TAG_CODIGO_ITEM_INVALIDO = "46033";
            public const string TAG_DATA_BAIXA_INVALIDA = "46034";
            public const string TAG_SITUACAO_INVALIDA = "46035";
        }

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        private string caractereSeparador;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                FLogErro = value;
            }
        }
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }
        public string CaractereSeparador
        {
            get
            {
                return caractereSeparador;
            }
        }

        /// <summary>
        /// Shared by all instances. The enum members' values are character codes, so each one
        /// converts directly to the situation character used in the files.
        /// </summary>
        private static HashSet<char> _situacaoTransacaoBalancaChar;
        private static HashSet<char> SituacaoTransacaoBalancaChar
        {
            get
            {
                // The set is rebuilt when it is missing or empty.
                if (_situacaoTransacaoBalancaChar == null || _situacaoTransacaoBalancaChar.Count == 0)
                {
                    _situacaoTransacaoBalancaChar = new HashSet<char>();
                    foreach (object o in Enum.GetValues(typeof(SituacaoTransacaoBalancaEnum)))
                        _situacaoTransacaoBalancaChar.Add(Convert.ToChar(o));
                }
                return _situacaoTransacaoBalancaChar;
            }
        }

        private BalancaNegocio balancaNegocio = null;
        private TransacaoBalancaNegocio transacaoBalNegocio = null;

        private HashSet<int> _listaBalancasExistentes = null;

        public LayoutArquivoTransacoesPendentes(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string stLinha = string.Empty;

            ExportaTransacoesPendentesTO exportaTrans = (ExportaTransacoesPendentesTO)TOParaTransformar;

            // Field widths are 2 digits for the scale, 7 for the sequence, 6 for the product,
            // ddMMyyHHmm for the date and one situation character, the same widths LeLinha reads.
            // The date written here is DataHoraTransacao.
            string codBal = exportaTrans.CodigoBalanca.ToString("00");
            string SeqTransBal = exportaTrans.SequencialTransacao.ToString("0000000");
            string CodProd = exportaTrans.CodigoProduto.ToString("000000");
            string dataBaixa = exportaTrans.DataHoraTransacao.ToString("ddMMyyHHmm");
            string situacao = ((char)exportaTrans.SituacaoTransacao).ToString();

            stLinha = codBal + caractereSeparador + SeqTransBal + caractereSeparador + CodProd + caractereSeparador + dataBaixa + caractereSeparador + situacao;
            // |cod_bal||seq_trans||cod_prod|||data_baixa||sit| 

            arquivoExportacao.WriteLine(stLinha);
        }

        /// <summary>
        /// Loaded once per instance from balancaNegocio, so it relies on LeLinha having created
        /// balancaNegocio first. Scales added after the first load are not seen.
        /// </summary>
        private HashSet<int> ListaBalancasExistentes
        {
            get
            {
                if (_listaBalancasExistentes == null)
                {
                    _listaBalancasExistentes = new HashSet<int>();

                    List<int> lstBalancas = balancaNegocio.ConsultaCodigosBalancas(false);
                    foreach (int cod in lstBalancas)
                    {
                        _listaBalancasExistentes.Add(cod);
                    }
                }
                return _listaBalancasExistentes;
            }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Created with the unit number of the first call; later calls with a different unit
            // reuse the same objects.
            if (balancaNegocio == null)
                balancaNegocio = new BalancaNegocio(unidadeNegocio);
            if (transacaoBalNegocio == null)
                transacaoBalNegocio = new TransacaoBalancaNegocio(unidadeNegocio);

            Regex numeros = new Regex("^[0-9]+$");
            ExportaTransacoesPendentesTO exportaTrans = null;
            

            try
            {
                // A blank or whitespace-only line returns null without logging anything.
                if (!String.IsNullOrEmpty(linha.Trim()))
                {
                    // Each cut pads the line before taking its slice, so a short line yields
                    // blanks that then fail the digit checks instead of throwing. The widths are
                    // 2, 7, 6, 10 and 1, with no separators between them.
                    string codBal = linha.PadRight(2, ' ').Substring(0, 2);
                    linha = linha.PadRight(2, ' ').Remove(0, 2);
                    string SeqTransBal = linha.PadRight(7, ' ').Substring(0, 7);
                    linha = linha.PadRight(7, ' ').Remove(0, 7);
                    string CodProd = linha.PadRight(6, ' ').Substring(0, 6);
                    linha = linha.PadRight(6, ' ').Remove(0, 6);
                    string dataBaixa = linha.PadRight(10, ' ').Substring(0, 10);
                    linha = linha.PadRight(10, ' ').Remove(0, 10);
                    string situacao = linha.PadRight(1, ' ').Substring(0, 1);

                    // Checks run in this order, and the first failure decides the logged tag:
                    // scale code, then sequence, which must not give -1 from
                    // ConsultaPorSequencialBalanca for that scale, then product, then situation.
                    if (!numeros.IsMatch(codBal) || !ListaBalancasExistentes.Contains(Convert.ToInt16(codBal)))
                        throw new ImportarException(CONSTANTES.TAG_CODIGO_BAL_INVALIDO, codBal);

                    if (!numeros.IsMatch(SeqTransBal) || transacaoBalNegocio.ConsultaPorSequencialBalanca(Convert.ToInt32(SeqTransBal), Convert.ToInt32(codBal)) == -1)
                        throw new ImportarException(CONSTANTES.TAG_COD_TRANS_INVALIDO, SeqTransBal);

                    if (!numeros.IsMatch(CodProd))
                        throw new ImportarException(CONSTANTES.TAG_CODIGO_ITEM_INVALIDO, CodProd);

                    // Because of the padding, situacao always holds exactly one character.
                    char charTransSit = situacao[0];
                    bool isValid = SituacaoTransacaoBalancaChar.Contains(charTransSit);
                    if (!isValid)
                        throw new ImportarException(CONSTANTES.TAG_SITUACAO_INVALIDA, situacao);

                    exportaTrans = new ExportaTransacoesPendentesTO();
                    exportaTrans.CodigoBalanca = Convert.ToInt32(codBal);
                    exportaTrans.CodigoProduto = Convert.ToInt32(CodProd);
                    exportaTrans.SequencialTransacao = Convert.ToInt32(SeqTransBal);
                    // The character's code is cast to the enum, the same mapping used to build the
                    // set of valid situations.
                    exportaTrans.SituacaoTransacao = (SituacaoTransacaoBalancaEnum)(int)charTransSit;

                    // The text is rebuilt as dd/MM/yy HH:mm for Funcoes.ConvertParaDateTimeBR. Any
                    // failure while cutting or converting it, such as a non-numeric part, is
                    // reported with TAG_DATA_BAIXA_INVALIDA.
                    try
                    {
                        string dia = dataBaixa.Substring(0, 2);
                        string mes = dataBaixa.Substring(2, 2);
                        string ano = dataBaixa.Substring(4, 2);
                        string hora = dataBaixa.Substring(6, 2);
                        string minuto = dataBaixa.Substring(8, 2);

                        string dataHoraBaixa = dia + "/" + mes + "/" + ano + " " + hora + ":" + minuto;

                        exportaTrans.DataHoraBaixa = Funcoes.ConvertParaDateTimeBR(dataHoraBaixa);
                    }
                    catch
                    {
                        throw new ImportarException(CONSTANTES.TAG_DATA_BAIXA_INVALIDA, dataBaixa);
                    }
                }
                    
            }
            catch (ImportarException iex)
            {
                // Only ImportarException is logged and turned into null; other exception types,
                // for example from the database calls, reach the caller.
                LogErro.GravaLogErro(iex.Message, iex.InfoAuxiliar);
                exportaTrans = null;
            }
            return exportaTrans; 
        }
    }
}
