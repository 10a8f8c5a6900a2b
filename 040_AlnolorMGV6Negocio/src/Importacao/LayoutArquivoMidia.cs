using System.IO;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Data.SqlClient;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Fixed-width media layout. Reading parses the import line. Writing has two formats, chosen by
    /// EnviaMidiaComIntervalo.
    /// </summary>
    class LayoutArquivoMidia : ILayoutArquivo
    {
        #region Declaração de variáveis
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        #endregion

        #region Propriedades
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }
        protected int FNumeroUnidaNegocio = 0;

        private bool FExportandoParaBalancaFTP = false;

        private bool _EnviaMidiaComIntervalo = true;

        #endregion

        #region Construtores
        public LayoutArquivoMidia(int numeroUnidadeNegocio)
        {
            FNumeroUnidaNegocio = numeroUnidadeNegocio;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Indica que e para exportar o nome do arquivo para ser usado pela balança ftp
        /// </summary>
        public bool ExportandoParaBalancaFTP
        {
            get
            {
                return FExportandoParaBalancaFTP;
            }
            set
            {
                FExportandoParaBalancaFTP = value;
            }
        }

        /// <summary>
        /// Indica se a imagem cujo tipo para midia é "Consumidor" (9) será convertida para .bmp ou não.
        /// </summary>
        public bool ConvertImagemConsumidorParaBmp { get; set; }
        /// <summary>
        /// Indica se as imagens devem ser atualizadas e enviadas com o intervalo de 30s ou se devem ser enviadas apenas se alguma imagem mudar.
        /// </summary>
        public bool EnviaMidiaComIntervalo
        {
            get
            {
                return _EnviaMidiaComIntervalo;
            }
            set
            {
                _EnviaMidiaComIntervalo = value;
            }
        }
        #endregion

        #region ILayoutArquivo<MidiaTO> Members

        /// <summary>
        /// Lê uma linha do arquivo texto de mídias e transforma na respectiva MidiaTO.
        /// </summary>
        /// <param name="linha">Linha a ser transformada</param>
        /// <returns>MidiaTO respectiva a linha passada</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");
            MidiaTO midiaTO = new MidiaTO();
            try
            {
                // Null linha throws a NullReferenceException here, outside the ImportarException
                // catch.
                if (String.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("117204", midiaTO.Codigo);
                }

                #region Código

                if (linha.Length < 6)
                {
                    throw new ImportarException("117205", midiaTO.Codigo);
                }

                midiaTO.Codigo = linha.Substring(0, 6).Trim();
                if (!regex.IsMatch(midiaTO.Codigo))
                {
                    throw new ImportarException("117206", midiaTO.Codigo);
                }

                // The code must be in 1..500. Zero and values above 500 get different messages.
                if (Convert.ToInt32(midiaTO.Codigo) < 1)
                {
                    throw new ImportarException("117206", midiaTO.Codigo);
                }
                else
                    if (Convert.ToInt32(midiaTO.Codigo) > 500)
                    {
                        throw new ImportarException("117212", midiaTO.Codigo);
                    }

                // Os zeros do código são removidos para comparações entre a
                //lista de midias e a imagem do arquivo no model
                midiaTO.Codigo = midiaTO.Codigo.TrimStart(new Char[] { '0' });

                #endregion

                #region Tipo da mídia
                if (linha.Length < 8)
                {
                    throw new ImportarException("117207", midiaTO.Codigo);
                }

                String tipoMidiaString = linha.Substring(6, 2).Trim();
                if (!regex.IsMatch(tipoMidiaString))
                {
                    throw new ImportarException("117215", midiaTO.Codigo);
                }

                // The type is validated as an Int32 and then stored through Int16; any defined
                // enum value fits in both.
                if (!Enum.IsDefined(typeof(Comuns.Enums.TipoMidiaEnum), Convert.ToInt32(tipoMidiaString)))
                {
                    throw new ImportarException("117216", midiaTO.Codigo);
                }
                midiaTO.Tipo = (Comuns.Enums.TipoMidiaEnum)Convert.ToInt16(tipoMidiaString);
                #endregion

                #region Descrição
                if (linha.Length < MidiaNegocio.CONSTANTES.MAX_DESCRICAO + 8 + 8 + 8 + 7 + 1)
                {
                    throw new ImportarException("117208", midiaTO.Codigo);
                }
                midiaTO.Descricao = linha.Substring(8, MidiaNegocio.CONSTANTES.MAX_DESCRICAO).Trim();
                #endregion

                // Fixed offsets from here: start date (8), end date (8), weekdays (7), play flag
                // (1), then the file name up to a pipe inside a 101-wide slot.
                int pos = MidiaNegocio.CONSTANTES.MAX_DESCRICAO + 8;

                #region Data inicial
                String dataIni = linha.Substring(pos, 8);
                DateTime temp;
                // Blank or invalid dates leave the date null, so the field is optional.
                if (DateTime.TryParseExact(dataIni, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out temp))
                    if (temp != DateTime.MinValue)
                        midiaTO.DataInicial = new DateTime?(temp);
                #endregion

                pos += 8;

                #region Data final
                String dataFin = linha.Substring(pos, 8);
                DateTime temp2;
                if (DateTime.TryParseExact(dataFin, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out temp2))
                    if (temp2 != DateTime.MinValue)
                        midiaTO.DataFinal = new DateTime?(temp2);

                // temp and temp2 are DateTime.MinValue when parsing failed, so the range check
                // receives MinValue rather than null for missing dates.
                if (!Persistencia.MidiaNegocio.ValidaIntervaloDeData(midiaTO.Tipo, new DateTime?(temp), new DateTime?(temp2)))
                    throw new ImportarException("116782", midiaTO.Codigo);
                #endregion

                pos += 8;

                #region Dias
                midiaTO.DiasString = linha.Substring(pos, 7);
                #endregion

                pos += 7;

                #region Reproduzir
                String reproduzir = linha.Substring(pos, 1);
                midiaTO.Reproduzir = reproduzir.Equals("1");
                #endregion
                pos++;

                #region Path
                //Pega tudo a direita do reproduzir
                midiaTO.MidiaArquivo = linha.Substring(pos).Trim();
                //pega agora apenas o que possui na esquerda do "|"
                midiaTO.MidiaArquivo = midiaTO.MidiaArquivo.Substring(0, midiaTO.MidiaArquivo.IndexOf('|')).Trim();
                //faz o pos iincrementar
                pos += 101;
                #endregion

                #region Ordem
                // Ordem and cross-selling are optional trailing fields. Ordem assumes 5 digits once
                // present; cross-selling takes up to 6 digits.
                if ((pos >= 0) && (linha.Length > pos))
                {
                    midiaTO.Ordem = Convert.ToInt32(linha.Substring(pos, 5));
                    pos += 5;
                    #region CodigoMidiaCrossSelling
                    if ((pos >= 0) && (linha.Length > pos))
                    {
                        midiaTO.CodigoMidiaCrossSelling = Convert.ToInt32(linha.Substring(pos, Math.Min(6, linha.Length - pos)));
                        pos += 5;
                    }
                    #endregion

                }
                #endregion

                midiaTO.MidiaDiretorio = String.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum(), "MIDIAS\\");

                midiaTO.ImportacaoArquivoTexto = true;

            }
            catch (ImportarException ex)
            {
                this.LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
            return midiaTO;
        }

        /// <summary>
        /// Escreve uma linha do Arquivo
        /// </summary>
        /// <param name="TOParaTransformar">TO que deseja exportar</param>
        /// <param name="arquivoExportacao">Stream do arquivo de exportação</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // With the interval flag on (the default), the wider format with dates, weekdays and
            // cross-selling is used.
            if (EnviaMidiaComIntervalo)
            {
                EscreveLinhaComIntervalo(TOParaTransformar, arquivoExportacao);
            }
            else
            {
                try
                {
                    String linha = string.Empty;
                    MidiaTO midiaTO = (MidiaTO)TOParaTransformar;

                    /*Codigo*/
                    string codigo = Convert.ToInt32(midiaTO.Codigo).ToString("000000");

                    /*Tipo*/
                    string tipo = Convert.ToInt16(midiaTO.Tipo).ToString("00");

                    /*Description*/
                    string description = midiaTO.Descricao.PadRight(MidiaNegocio.CONSTANTES.MAX_DESCRICAO, ' ');

                    /*Ordem*/
                    string ordem = midiaTO.Ordem.ToString("00000");

                    // In this format the file name is rebuilt as code_type plus the original
                    // extension, e.g. "000042_03.jpg".
                    string nomeArquivoMidia = codigo + "_" + String.Format("{0:00}", Convert.ToInt32(midiaTO.Tipo)) + Path.GetExtension(midiaTO.MidiaPath);

                    string reproduzir = string.Empty;

                    string crcArquivoMidia = string.Empty;

                    #region Exportação balança ftp
                    // Outside FTP export, the play flag and the CRC stay empty, so those fields
                    // are absent from the line.
                    if (ExportandoParaBalancaFTP)
                    {
                        #region - Campo novo para balança FTP -

                        //Campo de reprodução de video
                        reproduzir = Convert.ToInt16(midiaTO.Reproduzir).ToString();

                        #region Validação da imagem da midia e do CRC

                        /*Para balanças FTP. Retorna o CRC do arquivo se ele existir no diretório. Caso contrário o CRC
                         * será zerado. */
                        //Valida presença de arquivo midia no diretório
                        if (File.Exists(midiaTO.MidiaPath))
                        {
                            byte[] arquivoTemp = File.ReadAllBytes(midiaTO.MidiaPath);
                            CRCAlnolor CRC = new CRCAlnolor();
                            // The CRC is written as 20 zero-padded digits; a missing file gives 20
                            // zeros, so the field width is the same in both cases.
                            crcArquivoMidia = CRC.CalculaCRC(arquivoTemp, arquivoTemp.Length).ToString(Metodos.CompletaStr("0", '0', 20));
                        }
                        //o diretório não possui o arquivo - preencher campo com "0"
                        else
                            crcArquivoMidia = String.Empty.PadLeft(20, '0');
                        #endregion
                    }
                        #endregion
                    #endregion

                    //CAMPO DESCRIÇÃO COM TAMANHO FIXO E 50 CARACTERES
                    linha = codigo + tipo + description + ordem + reproduzir + crcArquivoMidia + nomeArquivoMidia;

                    /*Escreve linha no Stream*/
                    arquivoExportacao.WriteLine(linha.Trim());
                }
                catch (Exception)
                {
                    // Any failure only logs code 900 and skips this media, so the export
                    // continues.
                    this.LogErro.GravaLogErro("900");
                }
            }
        }

        /// <summary>
        /// Escreve uma linha do Arquivo
        /// </summary>
        /// <param name="TOParaTransformar">TO que deseja exportar</param>
        /// <param name="arquivoExportacao">Stream do arquivo de exportação</param>
        public void EscreveLinhaComIntervalo(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                String linha = string.Empty;
                MidiaTO midiaTO = (MidiaTO)TOParaTransformar;

                /*Codigo*/
                string codigo = Convert.ToInt32(midiaTO.Codigo).ToString("000000");

                /*Tipo*/
                string tipo = Convert.ToInt16(midiaTO.Tipo).ToString("00");

                /*Description*/
                string description = midiaTO.Descricao.PadRight(MidiaNegocio.CONSTANTES.MAX_DESCRICAO, ' ');

                //Validades
                string dataInicial = string.Empty;
                dataInicial = dataInicial.PadRight(8, ' ');
                if (midiaTO.DataInicial.HasValue)
                    dataInicial = midiaTO.DataInicial.Value.ToString("ddMMyyyy");

                string dataFinal = string.Empty;
                dataFinal = dataFinal.PadRight(8, ' ');
                if (midiaTO.DataFinal.HasValue)
                    dataFinal = midiaTO.DataFinal.Value.ToString("ddMMyyyy");

                //Dias
                string dias = midiaTO.DiasString;
                // The weekday field is padded on the left to 7 with '0'. A null DiasString throws
                // and the line is logged with 900.
                dias = dias.PadLeft(7, '0');

                //Reproduzir (padrão NÃO)
                string reproduzir = "0";

                // In this format the play flag is always written from Reproduzir; only the CRC
                // depends on FTP export.
                string reproduzirüp = reproduzir;
                string crcArquivoMidia = string.Empty;



                #region Exportação balança ftp

                #region Campo novo para balança FTP

                //Campo de reprodução de video
                reproduzirüp = Convert.ToInt16(midiaTO.Reproduzir).ToString();

                /*Para balanças FTP. Retorna o CRC do arquivo se ele existir no diretório. Caso contrário o CRC
                 * será zerado. */
                //Valida presença de arquivo midia no diretório
                if (ExportandoParaBalancaFTP)
                {
                    if (File.Exists(midiaTO.MidiaPath))
                    {
                        byte[] arquivoTemp = File.ReadAllBytes(midiaTO.MidiaPath);
                        CRCAlnolor CRC = new CRCAlnolor();
                        crcArquivoMidia = CRC.CalculaCRC(arquivoTemp, arquivoTemp.Length).ToString(Metodos.CompletaStr("0", '0', 20));
                    }
                    //o diretório não possui o arquivo - preencher campo com "0"
                    else
                        crcArquivoMidia = String.Empty.PadLeft(20, '0');
                }

                #endregion
                #endregion

                /*Ordem*/
                string ordem = midiaTO.Ordem.ToString("00000");

                /*nome da midia*/
                string nomeArquivoMidia = midiaTO.ObtemNomeAtualDoArquivo(FNumeroUnidaNegocio);
                // Only the announced name changes to .bmp; this method does not convert the file.
                if (ConvertImagemConsumidorParaBmp && midiaTO.Tipo == Comuns.Enums.TipoMidiaEnum.Consumidor)
                    nomeArquivoMidia = Funcoes.NovaExtensaoArquivo(nomeArquivoMidia, ".bmp");
                //Cross Selling
                string codigoMidiaCrossSelling = "000000";
                // Cross-selling is written with 6 digits here and is read back with up to 6 digits
                // by LeLinha.
                if (midiaTO.CodigoMidiaCrossSelling != null)
                    codigoMidiaCrossSelling = Convert.ToInt32(midiaTO.CodigoMidiaCrossSelling).ToString("000000");




                //CAMPO DESCRIÇÃO COM TAMANHO FIXO E 50 CARACTERES
                linha = codigo + tipo + description + dataInicial + dataFinal + dias + reproduzirüp + crcArquivoMidia + nomeArquivoMidia.PadRight(Persistencia.MidiaNegocio.CONSTANTES.MAX_NOME_ARQUIVO) + "|" + ordem + codigoMidiaCrossSelling;

                /*Escreve linha no Stream*/
                arquivoExportacao.WriteLine(linha);
            }
            catch (Exception)
            {
                this.LogErro.GravaLogErro("900");
            }
        }
        #endregion
    }
}
