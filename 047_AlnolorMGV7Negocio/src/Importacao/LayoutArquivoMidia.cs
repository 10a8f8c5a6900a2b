using System;

namespace Alnolor.MGV7.Negocio.Importacao
{
	using System.Data.SqlClient;
	using System.Globalization;
	using System.IO;
	using System.Text.RegularExpressions;
	using Alnolor.Componentes;
	using Alnolor.MGV7.Comuns.Enums;
	using Alnolor.MGV7.Comuns.Exceptions;
	using Alnolor.MGV7.Comuns.TOs;
	using Alnolor.MGV7.Comuns.Utils;
	using Alnolor.MGV7.Negocio.Persistencia;

	/// <summary>
	/// Reads and writes one media record per line as fixed-width text. Columns are code(6),
	/// type(2), description(MAX_DESCRICAO), start date(8), end date(8), days(7), play flag(1), then
	/// the file name ended by '|', order(5) and cross-selling code. A record that fails validation
	/// is logged and returned as null.
	/// </summary>
	class LayoutArquivoMidia : ILayoutArquivo
	{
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

		protected int FNumeroUnidaNegocio;
		private bool FExportandoParaBalancaFTP;

		public LayoutArquivoMidia(int numeroUnidadeNegocio)
		{
			FNumeroUnidaNegocio = numeroUnidadeNegocio;
		}

		public bool ExportandoParaBalancaFTP
		{
			set { FExportandoParaBalancaFTP = value; }
			get { return FExportandoParaBalancaFTP; }
		}
		
		public bool ConvertImagemConsumidorParaBmp
		{ get; set;	}

		public bool ConverteImgMidiaItemParaJpeg
		{ get; set; }

		/// <summary>
		/// Defaults to true, so EscreveLinha writes the layout with dates, days and cross-selling
		/// unless a caller turns it off.
		/// </summary>
		bool _EnviaMidiaComIntervalo = true;
		public bool EnviaMidiaComIntervalo
		{
			get { return _EnviaMidiaComIntervalo; }
			set { _EnviaMidiaComIntervalo = value; }
		}

		public AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
			Regex isNumeric = new Regex(@"^[0-9]+$");
            MidiaTO TOParaTransf = new MidiaTO();

			try
			{
				// A null line throws NullReferenceException here. Only ImportarException is caught
				// below, so that one escapes the method instead of being logged.
				if (String.IsNullOrEmpty(linha.Trim()))
					throw new ImportarException(CodMensagem.ARQUIVO_LINHA_VAZIA, ((AbstractTO)TOParaTransf).Codigo);

				if (linha.Length < 6)
					throw new ImportarException(CodMensagem.MIDIA_TAMANHO_COD_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);

                ((AbstractTO)TOParaTransf).Codigo = linha.Substring(0, 6).Trim();
				// Runs before the range checks below, so Convert.ToInt32 only ever sees digits. A
				// 6-digit value always fits in an int.
				if (!isNumeric.IsMatch(((AbstractTO)TOParaTransf).Codigo))
					throw new ImportarException(CodMensagem.MIDIA_CODIGO_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);

				//Valida se o codigo está no intervalo
                if (Convert.ToInt32(((AbstractTO)TOParaTransf).Codigo) < 1)
                    throw new ImportarException(CodMensagem.MIDIA_CODIGO_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);
                //Regra implementada na v7.5.16. 500 para 999 é internamente usado os códigos de mídia para identificar os produtos de mídia no MGV
                if (Convert.ToInt32(((AbstractTO)TOParaTransf).Codigo) >= 500 && Convert.ToInt32(((AbstractTO)TOParaTransf).Codigo) <= 999)
                    throw new ImportarException(CodMensagem.MIDIA_GRUPO_CODIGO_RESERVADO, ((AbstractTO)TOParaTransf).Codigo);

				((AbstractTO)TOParaTransf).Codigo = ((AbstractTO)TOParaTransf).Codigo.TrimStart('0');

				if (linha.Length < 8)
					throw new ImportarException(CodMensagem.MIDIA_TAMANHO_TIPO_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);

				string tipoMidia = linha.Substring(6, 2).Trim();
				if (!isNumeric.IsMatch(tipoMidia))
					throw new ImportarException(CodMensagem.MIDIA_TIPO_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);

				// The two digits must be a defined TipoMidiaEnum value as well as numeric. For
				// example, "99" passes the regex but is rejected here when the enum has no 99.
				if (!Enum.IsDefined(typeof(TipoMidiaEnum), Convert.ToInt32(tipoMidia)))
					throw new ImportarException(CodMensagem.MIDIA_TIPO_INVALIDO_LISTA, ((AbstractTO)TOParaTransf).Codigo);

				TOParaTransf.Tipo = (TipoMidiaEnum)Convert.ToInt16(tipoMidia);

				// The description, dates, days and play flag are the last fields this method checks
				// the length of. From the file name on, Substring calls on a short line throw
				// ArgumentOutOfRangeException, which the ImportarException handler does not catch.
				if (linha.Length < MidiaNegocio.CONSTANTES.MAX_DESCRICAO + 8 + 8 + 8 + 7 + 1)
					throw new ImportarException(CodMensagem.MIDIA_TAMANHO_DESCRICAO_INVALIDO, ((AbstractTO)TOParaTransf).Codigo);

				TOParaTransf.Descricao = linha.Substring(8, MidiaNegocio.CONSTANTES.MAX_DESCRICAO).Trim();
				int PosInicialCampos = MidiaNegocio.CONSTANTES.MAX_DESCRICAO + 8;

				DateTime result;

				// A blank or unparseable date leaves DataInicial unset rather than failing.
				// ValidaIntervaloDeData below decides whether the missing date is allowed for this
				// media type.
				if (DateTime.TryParseExact(linha.Substring(PosInicialCampos, 8), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					if (result != DateTime.MinValue)
						TOParaTransf.DataInicial = result;

				PosInicialCampos += 8;

				if (DateTime.TryParseExact(linha.Substring(PosInicialCampos, 8), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					if (result != DateTime.MinValue)
						TOParaTransf.DataFinal = result;

				if (!MidiaNegocio.ValidaIntervaloDeData(TOParaTransf.Tipo, TOParaTransf.DataInicial, TOParaTransf.DataFinal))
					throw new ImportarException(CodMensagem.MIDIA_DATA_SELLIN_NULO, ((AbstractTO)TOParaTransf).Codigo);

				PosInicialCampos += 8;
				TOParaTransf.DiasString = linha.Substring(PosInicialCampos, 7);

				PosInicialCampos += 7;
				string strReproduzir = linha.Substring(PosInicialCampos, 1);
				TOParaTransf.Reproduzir = strReproduzir.Equals("1");

                PosInicialCampos += 1;
                TOParaTransf.MidiaArquivo = linha.Substring(PosInicialCampos).Trim();
                // The file name must be followed by '|'. Without it, IndexOf returns -1 and
                // Substring throws.
                TOParaTransf.MidiaArquivo = TOParaTransf.MidiaArquivo.Substring(0, TOParaTransf.MidiaArquivo.IndexOf('|')).Trim();

                // Moves past the fixed MAX_NOME_ARQUIVO name column plus its '|', whatever the
                // actual name length. This matches the PadRight(MAX_NOME_ARQUIVO) + "|" written by
                // EscreveLinhaComIntervalo.
                PosInicialCampos += MidiaNegocio.CONSTANTES.MAX_NOME_ARQUIVO + 1;
                // Order and cross-selling are optional trailing fields, so shorter lines stay
                // accepted. Each field is read only if the line extends past its start.
                if (linha.Length > PosInicialCampos)
                {
                    string strCodigoOrdemExibicao = linha.Substring(PosInicialCampos, 5);
                    TOParaTransf.Ordem = Convert.ToInt32(strCodigoOrdemExibicao);
                    PosInicialCampos += 5;
                    if (linha.Length > PosInicialCampos)
                    {
                        string strMidiaCrossSelling = linha.Substring(PosInicialCampos, Math.Min(6, linha.Length - PosInicialCampos));
                        TOParaTransf.CodigoMidiaCrossSelling = Convert.ToInt32(strMidiaCrossSelling);
                        PosInicialCampos += 5;
                    }
                }                
                
                TOParaTransf.MidiaDiretorio = string.Format(@"{0}\{1}", InfoProduto.AreaSalvacaoDadosComumInterop(), MidiaNegocio.CONSTANTES.PATH_MIDIAS);
                TOParaTransf.ImportacaoArquivoTexto = true;

			}
			catch (ImportarException importarException)
			{
				LogErro.GravaLogErro(importarException.Message, importarException.InfoAuxiliar);
				return null;
			}

			return TOParaTransf;
		}

		public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			// Chooses between the two export layouts. The reader above parses only the "com
			// intervalo" layout.
			if (EnviaMidiaComIntervalo)
				EscreveLinhaComIntervalo(TOParaTransformar, arquivoExportacao);
			else
				EscreveLinhaSemIntervalo(TOParaTransformar, arquivoExportacao);
		}

		/// <summary>
		/// This layout has no dates, days or cross-selling. The play flag and the CRC appear only
		/// when exporting to the scale over FTP.
		/// </summary>
		private void EscreveLinhaSemIntervalo(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			try
			{
				string strLinhaArquivo = string.Empty;
				MidiaTO TOParaExportar = (MidiaTO)TOParaTransformar;

				//Código
				string strCodigo = (Convert.ToInt32(((AbstractTO)TOParaExportar).Codigo)).ToString("000000");

				//Tipo
				string strTipo = ((int)TOParaExportar.Tipo).ToString("00");

				//Descrição
				string strDescricao = TOParaExportar.Descricao.PadRight(MidiaNegocio.CONSTANTES.MAX_DESCRICAO, ' ');

                //Código de Ordem de Exibição
                string strCodigoOrdemExibicao = TOParaExportar.Ordem.ToString("00000");

                //Nome do Arquivo
                string strNomeArquivo = strCodigo + "_" + string.Format("{0:00}", (int)TOParaExportar.Tipo) + Path.GetExtension(TOParaExportar.MidiaPath);
				

				string strReproduzir = string.Empty;
				//Campo RECORDSALE, Nome do Campo, Forma gravação, linha do arquivo
				string strCRC = string.Empty;
				if (ExportandoParaBalancaFTP)
				{
					strReproduzir = Convert.ToInt16(TOParaExportar.Reproduzir).ToString();
					//O CRC deve ser calculado até mesmo antes da antiga carga Batch, inclusive em mídias e demais produtos inclusos em pesagens não realizadas, como C-SELL e a própria mídia.
                    if (File.Exists(TOParaExportar.MidiaPath))
					{
                        byte[] arquivo = File.ReadAllBytes(TOParaExportar.MidiaPath);
						CRCAlnolor crcAlnolor = new CRCAlnolor();
						// The CRC is written as a fixed 20-digit zero-padded number. A missing
						// media file writes 20 zeros instead of failing the line.
						strCRC = crcAlnolor.CalculaCRC(arquivo, arquivo.Length).ToString(Metodos.CompletaStr("0", '0', 20));
					}
					else
					{
						strCRC = string.Empty.PadLeft(20, '0');
					}
				}


				//Formando uma única linha contendo todos os campos formatados
				strLinhaArquivo = strCodigo + strTipo + strDescricao + strCodigoOrdemExibicao + strReproduzir + strCRC + strNomeArquivo;

				//Fazendo um trim geral na linha para garantir que não fiquem espaços adicionados nos valores que não foram modificados.
				strLinhaArquivo = strLinhaArquivo.Trim();

				//Salvando a linha no arquivo de Exportação.
				arquivoExportacao.WriteLine(strLinhaArquivo);
			}
			catch (Exception)
			{
				// Any failure only logs code 900 and skips this record. The rest of the export
				// continues.
				LogErro.GravaLogErro("900");
			}
		}

        public void EscreveLinhaComIntervalo(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
				string strLinhaArquivo = string.Empty;
				MidiaTO TOParaExportar = (MidiaTO)TOParaTransformar;

				//Código
				string strCodigo = (Convert.ToInt32(((AbstractTO)TOParaExportar).Codigo)).ToString("000000");

				//Tipo
				string strTipo = ((int)TOParaExportar.Tipo).ToString("00");

				//Descrição
				string strDescricao = TOParaExportar.Descricao.PadRight(MidiaNegocio.CONSTANTES.MAX_DESCRICAO, ' ');

                //Data Inicial
                string strDataInicial = string.Empty.PadRight(8, ' ');
				if (TOParaExportar.DataInicial.HasValue)
					strDataInicial = TOParaExportar.DataInicial.Value.ToString(@"ddMMyyyy");

				//Data Final
				string strDataFinal = string.Empty.PadRight(8, ' ');
				if (TOParaExportar.DataFinal.HasValue)
					strDataFinal = TOParaExportar.DataFinal.Value.ToString(@"ddMMyyyy");
				
				//Dia da Semana
				string strDias = TOParaExportar.DiasString;
                // Pads on the left with '0' to the 7-character days field. For example, "101"
                // becomes "0000101".
                strDias = strDias.PadLeft(7, '0');

                string stConfirmaLeituraDate = "0";
                //Campo RECORDSALE, Nome do Campo, Forma gravação, linha do arquivo
                string strCRC = string.Empty;
                // In this layout the play flag is always written, unlike the CRC, which depends on
                // ExportandoParaBalancaFTP.
                stConfirmaLeituraDate = Convert.ToInt16(TOParaExportar.Reproduzir).ToString();
                if (ExportandoParaBalancaFTP)
                {                    
                    //O CRC deve ser calculado até mesmo antes da antiga carga Batch, inclusive em mídias e demais produtos inclusos em pesagens não realizadas,
                    //como C-SELL e a própria mídia.
                    if (File.Exists(TOParaExportar.MidiaPath))
                    {
                        byte[] arquivo = File.ReadAllBytes(TOParaExportar.MidiaPath);
                        CRCAlnolor crcAlnolor = new CRCAlnolor();
                        strCRC = crcAlnolor.CalculaCRC(arquivo, arquivo.Length).ToString(Metodos.CompletaStr("0", '0', 20));
                    }
                    else
                    {
                        strCRC = string.Empty.PadLeft(20, '0');
                    }
                }

                //Código de Ordem de Exibição
                string strCodigoOrdemExibicao = TOParaExportar.Ordem.ToString("00000");

                //Nome do Arquivo
                // O atributo nome sempre deve estar atualizado, pois foi validado redundâncias no procedimento de exportar antes de exportar.
                string strNomeArquivo = TOParaExportar.ObtemNomeAtualDoArquivo(FNumeroUnidaNegocio);

                if (ConvertImagemConsumidorParaBmp && TOParaExportar.Tipo == TipoMidiaEnum.Cross)
                {
                    strNomeArquivo = Funcoes.NovaExtensaoArquivo(strNomeArquivo, ".bmp");
                }
                if (ConverteImgMidiaItemParaJpeg && TOParaExportar.Tipo == TipoMidiaEnum.Item)
                {
                    strNomeArquivo = Funcoes.NovaExtensaoArquivo(strNomeArquivo, ".jpg");
                }

                // The code is written as 6 digits here, and LeLinha reads up to 6 digits for
                // cross-selling. An unset value is written as "000000".
                string strMidiaCrossSelling = "000000";
                if (TOParaExportar.CodigoMidiaCrossSelling.HasValue)
                    strMidiaCrossSelling = Convert.ToInt32(TOParaExportar.CodigoMidiaCrossSelling).ToString("000000");

                //Formando uma única linha contendo todos os campos formatados
                strLinhaArquivo = strCodigo + strTipo + strDescricao + strDataInicial + strDataFinal + strDias + stConfirmaLeituraDate + strCRC + strNomeArquivo.PadRight(MidiaNegocio.CONSTANTES.MAX_NOME_ARQUIVO) + "|" + strCodigoOrdemExibicao + strMidiaCrossSelling;

                //Salvando a linha no arquivo de Exportação.
                arquivoExportacao.WriteLine(strLinhaArquivo);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("900") + " " + ex.Message);
            }
        }
    }
}
