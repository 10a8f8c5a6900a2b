using System;
using System.Text.RegularExpressions;
using System.Globalization;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using System.Resources;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using System.IO;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Maps one media record to and from a fixed-width text line: code 6, type 2, description 100,
    /// then dates, weekdays, play flag, optional CRC and file name.
    /// </summary>
    public class LayoutArquivoMidia : Interfaces.ILayoutArquivo
    {
        public LogErroImportacao LogErro{ get; set; }
        /// <summary>
        /// When true, export adds the play flag and a 20-character CRC (all zeros if the media file
        /// is missing) for files sent to the scale.
        /// </summary>
        public Boolean ExportandoParaBalancaFTP { get; set; } = false;
        public Boolean ConvertImagemConsumidorParaBmp { get; set; } = true;
        /// <summary>
        /// Defaults to true, so EscreveLinha delegates to EscreveLinhaComIntervalo unless a caller
        /// turns this off.
        /// </summary>
        public Boolean EnviaMidiaComIntervalo { get; set; } = true;
        public Int32 NumeroUnidaNegocio = 0;
        /// <summary>
        /// Raised only by EscreveLinhaComIntervalo when exporting to the scale; the handler
        /// receives the file bytes in Arg1 and must put the CRC in Arg2, otherwise ToString on Arg2
        /// fails.
        /// </summary>
        public event EventHandler<GenericEventArgs> OnCalculaCRC;

        /// <summary>
        /// Returns null when any field fails validation; the error code and media code are written
        /// to LogErro, so LogErro must be set before reading.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");
            MidiaTO loMidiaTO = new MidiaTO();
            try
            {

                //Verifica se a linha nao esta em branco
                if (String.IsNullOrEmpty(linha.Trim()))
                {
                    // Thrown before Codigo is read, so the log gets the default code of a fresh
                    // MidiaTO.
                    throw new ImportarException("117204", loMidiaTO.Codigo);
                }

                //Verifica se a linha tem um tamanho minimo
                if (linha.Length < 6)
                {
                    throw new ImportarException("117205", loMidiaTO.Codigo);
                }

                //Lê os 6 primeiros bytes como codigo da surpermidia
                loMidiaTO.Codigo = linha.Substring(0, 6).Trim();

                //Verifica se o codigo da supermidia nao contem um caracter.
                if (!regex.IsMatch(loMidiaTO.Codigo))
                {
                    throw new ImportarException("117206", loMidiaTO.Codigo);
                }

                //Verifica se o codigo da supermidia nao contem um numero menor que 1
                if (Convert.ToInt32(loMidiaTO.Codigo) < 1)
                {
                    // A code of all zeros passes the digit check but is rejected here; for example
                    // "000000" converts to 0.
                    throw new ImportarException("117206", loMidiaTO.Codigo);
                }

                //Verifica se o codigo da supermidia nao contem um numero maior que 500
                if (Convert.ToInt32(loMidiaTO.Codigo) < 1 ||
                      Convert.ToInt32(loMidiaTO.Codigo) > 500)
                {
                    // Codes above 500 get their own error; the repeated lower-bound test can never
                    // match here because the previous check already threw.
                    throw new ImportarException("117212", loMidiaTO.Codigo);
                }

                //Retira os zeros a esquerda do codigo da midia
                loMidiaTO.Codigo = loMidiaTO.Codigo.TrimStart('0');

                // Errors from here on are logged with the code after its leading zeros are
                // stripped, for example "000042" is logged as "42".
                if (linha.Length < 8)
                {
                    throw new ImportarException("117207", loMidiaTO.Codigo);
                }

                string lsValidaMidia = linha.Substring(6, 2).Trim();
                //Verifica se o tipo da midia nao contem uma letra.
                if (!regex.IsMatch(lsValidaMidia))
                {
                    throw new ImportarException("117215", loMidiaTO.Codigo);
                }
                //Lê os proximos 2 bytes para saber o tipo da supermidia
                if (!Enum.IsDefined(typeof(EnumTipoMidia), Convert.ToInt32(lsValidaMidia)))
                {
                    throw new ImportarException("117216", loMidiaTO.Codigo);
                }
                // The type must be two digits and a defined EnumTipoMidia value; for example "08"
                // passes only if 8 is a member.
                loMidiaTO.Tipo = (EnumTipoMidia)Convert.ToInt16(lsValidaMidia);

                //Verifica o tamanho da linha para saber se os proximos campos existem
                if (linha.Length < 108 + 8 + 8 + 7 + 1)
                {
                    // The description, dates, weekdays and play flag are read with fixed lengths
                    // up to position 132, so a shorter line is refused here.
                    throw new ImportarException("117208", loMidiaTO.Codigo);
                }

                //Lê os proximos 100 bytes como descricao
                loMidiaTO.Descricao = linha.Substring(8, 100).Trim();

                // Faz a leitura das datas no arquivo para formar o DateTime correto.

                // Inicializa pois nao sei se o payload esta vindo das novas datas.
                int posicaoInicialData = 108;
                
                // O ponteiro esta posicionando para a data inicial na versao anterior a 5.7.3(inclusive)
                string lsValidaDataInicial = linha.Substring(posicaoInicialData, 8);

                // Blank or malformed dates leave DataInicial unset; the out variable is then
                // DateTime.MinValue, which ValidaIntervaloDeData treats as no date.
                if (DateTime.TryParseExact(lsValidaDataInicial, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ldValidaDataInicial) &&
                    ldValidaDataInicial != DateTime.MinValue)
                    loMidiaTO.DataInicial = ldValidaDataInicial;
                
                posicaoInicialData += 8;

                string lsValidaDataFinal = linha.Substring(posicaoInicialData, 8);

                if (DateTime.TryParseExact(lsValidaDataFinal, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ldValidaDataFinal) &&
                    ldValidaDataFinal != DateTime.MinValue)
                    loMidiaTO.DataFinal = ldValidaDataFinal;
                
                // A missing final date counts as the start plus one day, so only an explicit end
                // on or before the start is rejected, and only for image, video and consumer
                // types.
                if (!ValidaIntervaloDeData(loMidiaTO.Tipo, ldValidaDataInicial, ldValidaDataFinal))
                    throw new ImportarException((116782).ToString(), loMidiaTO.Codigo);

                posicaoInicialData += 8;

                // Lê os proximos 7 bytes, para saber aonde está a distribuição dos dias
                loMidiaTO.DiasString = linha.Substring(posicaoInicialData, 7);
                posicaoInicialData += 7;
                // Lê o próximo byte para saber se a mídia está num local de reprodução automática, ou seja, 
                // pode fazer o merge sozinha com uma mídia que tem a mesma hora
                string lsReproBalancaAutomatica = linha.Substring(posicaoInicialData, 1);
                // Only the character "1" means play; any other character, including a space,
                // imports as false.
                loMidiaTO.Reproduzir = lsReproBalancaAutomatica.Equals("1");
                posicaoInicialData += 1;

                //Ponteiro está posicionado no campo midiaarquivo
                //Lê o restante do layout como arquivo da midia
                loMidiaTO.MidiaArquivo = linha.Substring(posicaoInicialData).Trim();

                // Retirada a verificação para impedir a mídia com pipe no nome 
                // Substitui os caracteres inválidos como |
                // (Por causa das extensões criadas para exportação, os carcteres inválidos para os arquivos passaram a ser
                // permitidos na criação dos arquivos. Logo, para manter a integridade do arquivo do Backoffice com o da 
                // Balança, optou retirar o "PIPE" e colocar um Espaço )
                loMidiaTO.MidiaArquivo = loMidiaTO.MidiaArquivo.Replace('|', ' ').Trim();
                // Seta o diretório das mídias nativas
                loMidiaTO.MidiaDiretorio = @"C:\Program Files (x86)\Alnolor do Brasil\FenleLor Service\midias_nativas";
                
                // Marks the record as imported from a text file.
                loMidiaTO.ImportacaoArquivoTexto = true;
            }
            catch (ImportarException loException)
            {
                LogErro.GravaLogErro(loException.Message, new string[] { loException.InfoAuxiliar });
                return null;
            }

            return loMidiaTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Caso seja necessário exportar a mídia com o loop principal contemplando horário e intervalo,
            // a forma que o arquivo é gerado muda totalmente.
            // Isso porque não teremos mais blocos de mídias por horário e sim a perda da necessidade do bloco por conta do
            // próprio tempo de exibição (parâmetro tempo mídia) englobar o tempo de intervalo que a inseriu nesse ciclo
            // normal.
            if (EnviaMidiaComIntervalo)
            {
                EscreveLinhaComIntervalo(TOParaTransformar, arquivoExportacao);
                return;
            }
            try
            {
                String lsLinha = String.Empty;

                MidiaTO loMidiaExportar = (MidiaTO)TOParaTransformar;

                // Codigo must parse as an integer; a failure here, or a null Descricao, falls into
                // the catch and only error 900 is logged, with no record written.
                string lsCodigo = Convert.ToInt32(loMidiaExportar.Codigo).ToString("000000");
                string lsTipo = ((Int32)loMidiaExportar.Tipo).ToString("00");
                string lsDescricao = loMidiaExportar.Descricao.PadRight(100, ' ');
                string lsOrdem = loMidiaExportar.Ordem.ToString("00000");

                // O arquivo será nomeado com o código e o tipo da mídia, mantendo a extensão original.
                string lsMidiaArquivo = lsCodigo + "_" + String.Format("{0:00}",((int)loMidiaExportar.Tipo)) + Path.GetExtension(loMidiaExportar.MidiaPath);

                String lsReproduzir = String.Empty;
                String lsArquivoCRC = String.Empty;
                
                if(ExportandoParaBalancaFTP)
                {
                    lsReproduzir = Convert.ToInt16(loMidiaExportar.Reproduzir).ToString();

                    if(File.Exists(loMidiaExportar.MidiaPath))
                                lsArquivoCRC = MetodosShared.CalculaCRCArquivo(loMidiaExportar.MidiaPath);
                    else
                        lsArquivoCRC = "".PadLeft(20, '0');
                }

                // Without FTP export the play flag and CRC are empty, so the file name follows the
                // order field directly.
                lsLinha = lsCodigo + lsTipo + lsDescricao + lsOrdem + lsReproduzir + lsArquivoCRC + lsMidiaArquivo;
                // Trimming removes the trailing padding of the description only when the later
                // fields are empty.
                lsLinha = lsLinha.Trim();

                arquivoExportacao.WriteLine(lsLinha);
            }
            catch (Exception x)
            {
                LogErro.GravaLogErro("900");
            }
        }

        /// <summary>
        /// Writes the interval layout: code 6, type 2, description 100, start 8, end 8, weekdays 7,
        /// play flag 1, CRC (only for FTP), file name padded to 100, then "|", order 5 and
        /// cross-selling code 6.
        /// </summary>
        public void EscreveLinhaComIntervalo(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                String lsLinha = String.Empty;

                MidiaTO loMidiaExportar = (MidiaTO)TOParaTransformar;

                string lsCodigo = Convert.ToInt32(loMidiaExportar.Codigo).ToString("000000");
                string lsTipo = ((Int32)loMidiaExportar.Tipo).ToString("00");
                string lsDescricao = loMidiaExportar.Descricao.PadRight(100, ' ');

                #region Data < inicio e fim > 8

                // Data inicial será <spaces> quando for primeiro registro (MGV-2135)
                // Ao exportar para a balança, não será mais enviada com zeros.
                String lsDataInicial = String.Empty;
                // A missing date is written as eight spaces so the columns after it stay aligned.
                lsDataInicial = lsDataInicial.PadRight(8, ' ');
                if (loMidiaExportar.DataInicial.HasValue)
                    lsDataInicial = loMidiaExportar.DataInicial.Value.ToString("ddMMyyyy");

                // Data final será <spaces> quando for último registro (MGV-2135)
                // Ao exportar para a balança, não será mais enviada com zeros.
                String lsDataFinal = String.Empty;
                lsDataFinal = lsDataFinal.PadRight(8, ' ');
                if (loMidiaExportar.DataFinal.HasValue)
                    lsDataFinal = loMidiaExportar.DataFinal.Value.ToString("ddMMyyyy");

                #endregion

                #region Período de vigencia da MIDIA

                // dias da semana, separados por vírgula, podendo ser em qualquer ordem,
                // sem espaços e sem a necessidade de completar o campo,
                // exceto para domingo que deve sempre ser o primeiro dia.
                String lsDiasVigente = loMidiaExportar.DiasString;

                // Ao exportar para a balança, os demais, desde que um único caracter, serão preenchidos com zeros à esquerda
                lsDiasVigente = lsDiasVigente.PadLeft(7,'0');

                // No arquivo texto de mídia, "Reproduzir" no backoffice equivale a posição 1; preenchido com 0 (não) ou 1 (sim)
                // No arquivo texto de mídia, default = 1 (sim) para a balança

                String lsReproduzir = "0";

                #endregion

                String lsArquivoCRC = String.Empty;
                // The play flag is always written here, unlike EscreveLinha, which writes it only
                // for FTP export.
                lsReproduzir = Convert.ToInt16(loMidiaExportar.Reproduzir).ToString();

                if (ExportandoParaBalancaFTP)
                {
                    if (File.Exists(loMidiaExportar.MidiaPath))
                    {
                        Byte[] doByteBuffer = File.ReadAllBytes(loMidiaExportar.MidiaPath);

                        // With no subscriber the CRC stays empty even though the file exists,
                        // which makes the line shorter.
                        if (OnCalculaCRC != null)
                        {
                            GenericEventArgs e = new GenericEventArgs();
                            e.Arg1 = doByteBuffer;

                            OnCalculaCRC(this, e);

                            lsArquivoCRC = e.Arg2.ToString();
                        }
                    }
                    else
                        lsArquivoCRC = "".PadLeft(20, '0');
                }

                // Constrói a linha que será escrita no arquivo texto
                // A linha a ser exportada no arquivo texto termina no formato <nomeMidia>|<valor da ordemMidia com 5 digitos><código cross selling com 6 digitos>
                String lsCodigoOrdem = loMidiaExportar.Ordem.ToString("00000");

                String lsCaminhoArquivoMidia = loMidiaExportar.ObtemNomeAtualDoArquivo(NumeroUnidaNegocio);

                // O arquivo será criado com o nome da midia logica, por tanto NOVA EXTENSÂO será necessário o uso desse método em alguns tipos de extensão da midia.
                // Se for do tipo consumidor, e o parametro de exportar consumidor esteja(converter imagens consumidor para bmp), converte para bmp.
                if (ConvertImagemConsumidorParaBmp && loMidiaExportar.Tipo == EnumTipoMidia.imagemConsumidor)
                    lsCaminhoArquivoMidia = MetodosShared.NovaExtensaoArquivo(lsCaminhoArquivoMidia, ".bmp");

                var lsCodeCrossSelling = "000000";
                // MGV-14014
                if (loMidiaExportar.CodigoMidiaCrossSelling.HasValue)
                    lsCodeCrossSelling = Convert.ToInt32(loMidiaExportar.CodigoMidiaCrossSelling).ToString("000000");

                lsLinha = lsCodigo + lsTipo +
                          lsDescricao + lsDataInicial + lsDataFinal + lsDiasVigente +
                          lsReproduzir + lsArquivoCRC +
                          lsCaminhoArquivoMidia.PadRight(100) +
                          "|" + lsCodigoOrdem + lsCodeCrossSelling;

                arquivoExportacao.WriteLine(lsLinha);
            }
            catch (Exception x)
            {
                LogErro.GravaLogErro("900");
            }
        }

        /// <summary>
        /// Função que verifica se as datas iniciais e finais obdecem o seguinte critério:
        /// <ol>
        /// <li> <b>Data final</b> só deve ser preenchida com os tipo de mídia,
        /// <b>1-imagem, 8-vídeo e 9-Consumidor</b> (cujo tempo de exibição também é controlado pela balança); </li>
        /// <li> <b>Data inicial</b> tem que ser menor que <b>Data final</b>.</li>
        /// <list>Os demais tipos de mídia devem ser considerados sempre válidos.</list></ol>
        /// </summary>
        /// <returns><b>TRUE</b> se as datas obdecerem os critérios, caso contrário, <b>FALSE</b>.</returns>
        public static Boolean ValidaIntervaloDeData(EnumTipoMidia tipoDeMidia, DateTime? dataInicial, DateTime? dataFinal)
        {
            // Types without a display period are always valid, whatever dates they have.
            Boolean lbResult = true;

            // A data inicial e final só pode ser preenchida com os tipo de mídia, 1-imagem, 8-vídeo e 9-Consumidor (cujo tempo de exibição também é controlado pela balança)
            Boolean lbTipoExibicaoPorIntervaloDePeriodo = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);

            if (dataInicial == null || dataInicial == DateTime.MinValue)
                dataInicial = DateTime.MinValue;

            // No caso da mídia para balança (exportação sem intervalo), o banco sempre salvará no mínimo 1 dia de diferença para cada mídia.
            if (dataFinal == null || dataFinal == DateTime.MinValue)
            {
                // A missing or MinValue end becomes the start plus one day; for example a start of
                // 10/03 gives 11/03, so a missing end always passes the check.
                dataFinal = dataInicial.Value.AddDays(1);
            }

            // Numa mídia principal só pode ter intervalo de período quando Data Inicial for MENOR que a Data Final
            if (lbTipoExibicaoPorIntervaloDePeriodo)
                lbResult = dataFinal > dataInicial;

            return lbResult;
        }

        /// <summary>
        /// Função que verifica se o tipo de mídia é passível de exibição por intervalo de tempo (Data Inicial e Data Final não nulas)
        /// </summary>
        /// <returns> TRUE caso seja do tipo Imagem(1), Vídeo(8) ou Consumidor(9) ou FALSE caso contrário</returns>
        public static Boolean ValidaTipoDeMidiaPorPeriodoDeExibicao(EnumTipoMidia tipoDeMidia)
        {
            Boolean lbResult = tipoDeMidia == EnumTipoMidia.imagemItemColorida ||
                               tipoDeMidia == EnumTipoMidia.videoConsumidor ||
                               tipoDeMidia == EnumTipoMidia.imagemConsumidor;

            return lbResult;
        }
    }
}
