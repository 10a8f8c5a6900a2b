/*
 * Exports a list of transfer objects to a file, in one of two forms. Exporta writes a text file
 * line by line through the injected layout, or hands off to XML or JSON hooks in subclasses. It
 * can probe write access, write to a temporary path and encrypt the result into the final name,
 * depending on the security policy. ExportaExcel flattens the objects into a DataTable and writes
 * an .xlsx sheet with OpenXML, spreading complex properties over merged header columns. Both
 * methods collect failures in LogErro, end the progress bar and then raise the gathered error from
 * their finally blocks.
 */
using System;
using DocumentFormat.OpenXml;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Text;
using System.Reflection;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Classe Template para exportação txt.
    /// </summary>
    internal abstract class ExportacaoTemplateAbstract
    {

        private bool FExportaViaXML;
        /// <summary>
        /// Exporta tests ExportaViaXML before ExportaViaJson, so when both are true only the XML
        /// hook runs.
        /// </summary>
        public bool ExportaViaXML { get => FExportaViaXML; set => FExportaViaXML = value; }
        public bool ExportaViaJson { get; set; }

        protected ExportaArquivoTO ExportaArquivo { get => FExportaArquivo; set => FExportaArquivo = value; }
        private ExportaArquivoTO FExportaArquivo;
        protected ILayoutArquivo LayoutArquivo { get => FLayoutArquivo; set => FLayoutArquivo = value; }
        private ILayoutArquivo FLayoutArquivo;
        protected LogErroExportacao LogErro { get => FLogErro; set => FLogErro = value; }
        private LogErroExportacao FLogErro;
        /// <summary>
        /// Static, so every instance shares it; each Exporta call overwrites it with that call's
        /// directory, including its trailing separator.
        /// </summary>
        internal static string FDiretorioDestino;
        public int NumeroUnidadeNegocio { get; set; }
        /// <summary>
        /// Defaults to true. CriarStreamEscrita passes its negation as StreamWriter's append flag:
        /// true truncates an existing file, false appends to it.
        /// </summary>
        private bool _SobreescreveArquivo = true;
        public bool SobreescreveArquivo
        {
            get { return _SobreescreveArquivo; }
            set { _SobreescreveArquivo = value; }
        }

        /// <summary>
        /// Being private and parameterless, this cannot be chained from subclasses, so they must go
        /// through the public constructor that sets the layout, export settings and log.
        /// </summary>
        private ExportacaoTemplateAbstract() { }

        /// <summary>
        /// Método virtual para ser sobreescrito.
        /// </summary>
        protected virtual bool RealizaExportacaoViaXML(string nomeArquivoSaida)
        {
            // The default does nothing and creates no file. An override must write to the path it
            // receives, which is the temporary path when encryption applies.
            return true;
        }
        protected virtual bool RealizaExportacaoViaJSON(string caminhoCompletoArquivo, List<AbstractTO> listaTOs, Encoding encoding)
        {
            return true;
        }

        public ExportacaoTemplateAbstract(ExportaArquivoTO exportaoArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
        {
            // LogErro is created once per instance, and both export methods append to it before
            // raising it in their finally blocks.
            NumeroUnidadeNegocio = unidadeNegocio;
            LayoutArquivo = layout;
            ExportaArquivo = exportaoArquivoTO;
            LogErro = new LogErroExportacao();
        }

        /// <summary>
        /// Template de exportação
        /// </summary>
        public void Exporta(List<AbstractTO> listaTOs)
        {
            bool arquivoEhFinalizado = false;
            // Splits CaminhoArquivo into the directory (with its trailing separator) and the bare
            // file name. The directory is reused for the destination and the probe paths.
            string [] pathNomeArquivo = recuperaPathENomeArquivo(FExportaArquivo.CaminhoArquivo);
            string pathArquivo = pathNomeArquivo[0];

            FDiretorioDestino = pathArquivo;

            string nomeArquivo = pathNomeArquivo[1];      

            string arquivoTempDestino = string.Empty, arquivoDestino = string.Empty;
            PoliticaSegurancaNegocio oPolitica = new PoliticaSegurancaNegocio(NumeroUnidadeNegocio);
            // Used unless the configured encoding is loaded below. It also reaches the JSON hook,
            // so the flag that skips policies changes both text and JSON output.
            Encoding encoding = Encoding.Default;
            if (!ExportaArquivo.IgnoraCarregamentoEncodingEPoliticasSeguranca)
            {
                using (ConfiguracaoAplicacaoNegocio oComunicaConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    encoding = oComunicaConfiguracaoAplicacao.CarregaDadosEncoding().EncodingAlnolor;
                }
            }
           


            SegurancaArquivo oSegurancaArquivo = new SegurancaArquivo(NumeroUnidadeNegocio);

            StreamWriter ArquivoAberto = null;

            try
            {
                if (!ExportaViaXML)
                {
                    // Only non-XML exports reject an empty list. The exception is caught below and
                    // turned into a logged error, so no file is created.
                    if (listaTOs.Count == 0)
                    {
                        throw new NenhumDadoExportadoException("78502");
                    }
                    // Sized from the list so the per-item IncrementaProgresso calls in the write
                    // loop add up to the full bar.
                    BarraProgresso.CalculaIncremento(listaTOs.Count);
                }

                //Criação do diretório de destino, caso ele não exista.
                CriaDiretorioDestino(pathArquivo);

                // Both names start as the final path. When encryption applies, arquivoTempDestino
                // is redirected to a temporary file and the text is written there first.
                arquivoTempDestino = pathArquivo + nomeArquivo;
                arquivoDestino = arquivoTempDestino;

                if (!ExportaArquivo.IgnoraCarregamentoEncodingEPoliticasSeguranca)
                {
                    oPolitica.CarregaPoliticaSegurancaAtual();

                    // The license feature flag decides which encryption algorithm the policy
                    // reports. A type marked as exempt by attribute turns encryption off.
                    bool funcionalidadeLicensaMGVV7Ativa = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.LicencaV7);
                    TipoCriptografiaEnum tipoCriptografiaDaLicenca = oPolitica.FPoliticaSegurancaTO.GetAlgoritimoCriptografiaLicenca(funcionalidadeLicensaMGVV7Ativa);
                    bool criptografaArquivo = !LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(tipoCriptografiaDaLicenca);

                    // An entity type exempt from encryption overrides the license decision and
                    // also sets IgnorarCriprografia on the shared ExportaArquivo, so the
                    // CriptografaArquivo step after writing is skipped too.
                    if (LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(ExportaArquivo.EntidadeExportacao))
                    {
                        criptografaArquivo = false;
                        ExportaArquivo.IgnorarCriprografia = true;
                    }

                    if (!ExportaArquivo.IgnorarCriprografia && criptografaArquivo)
                    {
                        string extensaoCriptografia;
                        // Mim2004 gives ".txt" and every other algorithm gives ".mim". The
                        // extension is used only by the probe in TestaCriacaoArquivo to test the
                        // encrypted file name.
                        if (tipoCriptografiaDaLicenca == TipoCriptografiaEnum.Mim2004)
                        {
                            extensaoCriptografia = ".txt";
                        }
                        else
                        {
                            extensaoCriptografia = ".mim";
                        }

                        // The plain text goes to a temporary file first. The probe then checks
                        // that both that file and the encrypted destination can be created before
                        // any data is written.
                        arquivoTempDestino = oSegurancaArquivo.ObtemPathArquivoTemporario(arquivoTempDestino, ".txt", NumeroUnidadeNegocio);
                        TestaCriacaoArquivo(arquivoTempDestino, arquivoDestino, extensaoCriptografia);
                    }
                }

                // Exactly one of the three writers runs, chosen in the order XML, JSON, text.
                if (ExportaViaXML)
                {
                    this.RealizaExportacaoViaXML(arquivoTempDestino);
                }
                else if (ExportaViaJson)
                {
                    RealizaExportacaoViaJSON(arquivoTempDestino, listaTOs, encoding);
                }
                else
                {
                    // Opened with the chosen encoding and the overwrite rule. An
                    // UnauthorizedAccessException here comes out as AcessoArquivoNegadoException
                    // and is logged with the path.
                    ArquivoAberto = CriarStreamEscrita(arquivoTempDestino, encoding);

                    EscreveCabecalho(ArquivoAberto);

                    // Each item moves the progress bar before the layout writes its line. If the
                    // layout throws partway, the partial stream is flushed and closed in finally.
                    foreach (AbstractTO dadosTOMDF in listaTOs)
                    {
                        BarraProgresso.IncrementaProgresso();

                        this.FLayoutArquivo.EscreveLinha(dadosTOMDF, ArquivoAberto);

                    }
                    // Setting arquivoEhFinalizado after closing stops the finally block from
                    // touching the stream again.
                    ArquivoAberto.Flush();
                    ArquivoAberto.Close();
                    arquivoEhFinalizado = true;
                }

                // Runs for all three writers, reading the temporary file and writing the encrypted
                // destination.
                if (!ExportaArquivo.IgnorarCriprografia)
                {
                    oSegurancaArquivo.CriptografaArquivo(arquivoTempDestino, arquivoDestino);
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Each catch turns a specific failure into a LogErro entry instead of letting it
                // escape. The collected entry is raised through LancaErro in finally, so callers
                // still see an exception.
                LogErro.GravaLogErro("Não foi possível acessar o banco de dados.");
            }
            catch (AcessoArquivoNegadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.CaminhoArquivo);
            }
            catch (AcessoDiretorioNegadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.CaminhoDiretorio);
            }
            catch (NenhumDadoExportadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[2]);
            }
            catch (IOException)
            {
                LogErro.GravaLogErro("991", new string[2]);
            }
            catch (ErroCriptografiaException ex)
            {
                LogErro.GravaLogErro(ex.Message);
            }
            catch (UnauthorizedAccessException)
            {
                LogErro.GravaLogErro("900", new string[2]);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(ex.Message);
            }
            finally
            {
                // Called once here and once more after LancaErro. The second call runs only when
                // no error is thrown.
                BarraProgresso.FinalizaProgresso();

                /// Nunca fecha o ArquivoAberto caso eh finalizado. Isto ocorre pq a gravacao 
                /// eh diferida e o dispose elimina o que estah no stream escrita antes da gravacao ser efetuada.
                /// No caso de arquivos com menos de 2kb eh quase certo que o arquivo sera perdido 
                if (!arquivoEhFinalizado)
                {
                    if (ArquivoAberto != null)
                    {
                        ArquivoAberto.Flush();
                        ArquivoAberto.Close();
                    }                   
                }

                // The policy object is disposed before LancaErro runs.
                oPolitica.Dispose();

                // Raising from finally means the error reaches the caller only after the stream is
                // closed and the policy is disposed.
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }

                BarraProgresso.FinalizaProgresso();
            }
        }


        /// <summary>
        /// exportação em Excel
        /// </summary>
        public void ExportaExcel(List<AbstractTO> listaTOs, Dictionary<string, Type> colunas, string nomeArquivoParametro = "")
        {
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();

                // An empty list skips all work, with no exception and no file, unlike the text
                // export.
                if (listaTOs.Count > 0)
                {
                    ds.Tables.Add(ListToDataTable(listaTOs, colunas));

                    string[] pathNomeArquivo = this.recuperaPathENomeArquivo(FExportaArquivo.CaminhoArquivo);
                    string pathArquivo = pathNomeArquivo[0];
                    string nomeArquivo = string.Empty;

                    if (string.IsNullOrEmpty(nomeArquivoParametro))
                    {
                        // Keeps the part before the first dot. For example, "rel.v2.txt" becomes
                        // "rel.xlsx".
                        nomeArquivo = pathNomeArquivo[1].Split('.')[0] + ".xlsx";
                    }
                    else
                    {
                        nomeArquivo = nomeArquivoParametro + ".xlsx";
                    }

                    string arquivoTempDestino = string.Empty, arquivoDestino = string.Empty;

                    //Criação do diretório de destino, caso ele não exista.
                    CriaDiretorioDestino(pathArquivo);

                    arquivoTempDestino = pathArquivo + nomeArquivo;

                    // File.Exists runs first because VerificaSeArquivoEstaAberto also returns true
                    // for a missing file, since FileNotFoundException is an IOException.
                    if (System.IO.File.Exists(arquivoTempDestino) && VerificaSeArquivoEstaAberto(arquivoTempDestino))
                        throw new AcessoArquivoNegadoException("122127", arquivoTempDestino);

                    // SpreadsheetDocument.Create replaces any existing file at this path, and the
                    // using block saves and closes the package when it ends.
                    using (SpreadsheetDocument document = SpreadsheetDocument.Create(arquivoTempDestino, SpreadsheetDocumentType.Workbook))
                    {
                        BarraProgresso.CalculaIncremento(listaTOs.Count);
                        document.AddWorkbookPart();
                        document.WorkbookPart.Workbook = new Workbook();
                        document.WorkbookPart.Workbook.Sheets = new Sheets();

                        foreach (DataTable table in ds.Tables)
                        {
                            WorksheetPart sheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                            SheetData sheetData = new SheetData();
                            sheetPart.Worksheet = new Worksheet(sheetData);

                            Sheets sheets = document.WorkbookPart.Workbook.GetFirstChild<Sheets>();
                            string relationshipId = document.WorkbookPart.GetIdOfPart(sheetPart);

                            // Sheet ids must be unique within the workbook, so each new sheet
                            // takes the current maximum plus one, starting at 1.
                            uint sheetId = 1;
                            if (sheets.Elements<Sheet>().Count() > 0)
                            {
                                sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
                            }

                            Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = table.TableName };
                            sheets.Append(sheet);

                            // Writes one or two header rows and returns the column names in table
                            // order, which the row loop uses to read values and look up types in
                            // colunas.
                            List<String> columns = MontaCabecalhoPlanilha(table, sheetPart, sheetData);

                            foreach (DataRow drow in table.Rows)
                            {
                                Row newRow = new Row();
                                Row newRow1 = new Row();
                                int count = 0;

                                foreach (String col in columns)
                                {
                                    Cell cell = new Cell();
                                    // Safe lookup, because the table columns were built from the
                                    // keys of colunas.
                                    var type = colunas[col];

                                    if (VerificaSeEhTipoComplexo(type))
                                    {
                                        Dictionary<string, Type> colunasPropriedadeNaoPrimitiva = MontaColunaPropriedades(type);
                                        // A populated complex value is flattened into one cell per
                                        // sub-property through a single-item table.
                                        if (drow[col] is object obj && obj != null && obj != DBNull.Value)
                                        {
                                            List<AbstractTO> listTO = new List<AbstractTO>();
                                            listTO.Add((AbstractTO)obj);
                                            cell = PreencheLinhaNaoPrimitivo(newRow, colunasPropriedadeNaoPrimitiva, listTO);
                                        }
                                        else
                                        {
                                            // A null complex value still appends one empty cell
                                            // per sub-property. This keeps later cells under the
                                            // columns that the header laid out for them.
                                            foreach (KeyValuePair<string, System.Type> item in colunasPropriedadeNaoPrimitiva)
                                            {
                                                cell = new Cell();
                                                cell.DataType = CellValues.InlineString;
                                                newRow.AppendChild(cell);
                                            }
                                        }
                                        count = count + colunasPropriedadeNaoPrimitiva.Count;
                                    }
                                    else
                                    {
                                        // Every simple value is written as text after invalid XML
                                        // characters are removed. A DBNull value becomes an empty
                                        // string.
                                        cell.DataType = CellValues.InlineString;
                                        cell.CellValue = new CellValue(RemoverCaracteresInvalidosXml(drow[col].ToString()));
                                        newRow.AppendChild(cell);
                                    }
                                    count++;
                                }
                                sheetData.AppendChild(newRow);
                            }
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                LogErro.GravaLogErro("Não foi possível acessar o banco de dados.");
            }
            catch (AcessoArquivoNegadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.CaminhoArquivo);
            }
            catch (AcessoDiretorioNegadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.CaminhoDiretorio);
            }
            catch (NenhumDadoExportadoException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[2]);
            }
            catch (IOException)
            {
                LogErro.GravaLogErro("991", new string[2]);
            }
            catch (UnauthorizedAccessException)
            {
                LogErro.GravaLogErro("900", new string[2]);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(ex.Message);
            }
            finally
            {
                Alnolor.MGV7.Comuns.Utils.BarraProgresso.FinalizaProgresso();

                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }

                Alnolor.MGV7.Comuns.Utils.BarraProgresso.FinalizaProgresso();
            }
        }

        public static bool VerificaSeArquivoEstaAberto(string path)
        {
            try
            {
                FileInfo f = new FileInfo(path);
                // FileShare.None fails with an IOException while another process holds the file
                // open. The stream is only opened and closed, never read.
                using (FileStream stream = f.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                // Any IOException counts as "open", including a file that does not exist, so
                // callers check existence first.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Preenche a linha quando existe propriedade complexa
        /// </summary> 
        /// <param name="newRow">nova linha</param>
        /// <param name="colunasPropriedadeNaoPrimitiva">propriedade</param>
        /// <param name="listTO">Valor</param>
        private static Cell PreencheLinhaNaoPrimitivo(Row newRow, Dictionary<string, System.Type> colunasPropriedadeNaoPrimitiva, List<AbstractTO> listTO)
        {
            // Builds a table whose columns follow colunasPropriedadeNaoPrimitiva, so cell order
            // matches the sub-headers from MontaCabecalhoPlanilha.
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(ListToDataTable(listTO, colunasPropriedadeNaoPrimitiva));
            Cell cell = new Cell();
            int count = 0;

            foreach (DataRow drow in ds.Tables[0].Rows)
            {
                // count is declared outside the row loop and never reset, so only the first row
                // yields cells. Callers pass a one-item list.
                for (; count < ds.Tables[0].Columns.Count; count++)
                {
                    cell = new Cell();
                    cell.DataType = CellValues.InlineString;
                    cell.CellValue = new CellValue(RemoverCaracteresInvalidosXml(drow[count].ToString()));
                    newRow.AppendChild(cell);
                }
            }
            return cell;
        }

        private static string RemoverCaracteresInvalidosXml(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // Remove caracteres ASCII de controle inválidos (< 0x20),
            // exceto \t \n \r que são permitidos no XML
            var resultado = new System.Text.StringBuilder(input.Length);
            foreach (char c in input)
            {
                // Keeps tab, newline, carriage return and the XML 1.0 character ranges. Each
                // UTF-16 unit is checked alone, so surrogate units, and with them characters
                // beyond the Basic Multilingual Plane, are dropped along with U+FFFE and U+FFFF.
                if (c == '\t' || c == '\n' || c == '\r' ||
                    (c >= 0x20 && c <= 0xD7FF) ||
                    (c >= 0xE000 && c <= 0xFFFD))
                {
                    resultado.Append(c);
                }
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Preenche a linha quando existe propriedade complexa desconsiderando algumas propriedades
        /// </summary> 
        /// <param name="type">propriedade complexa</param>
        private static Dictionary<string, Type> MontaColunaPropriedades(Type type)
        {
            // Public properties of the complex type, leaving out those marked IgnoreDataMember or
            // IgnoraAtributoExportacao.
            List<PropertyInfo> properties = type.GetProperties()
                .Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute)) && !Attribute.IsDefined(pi, typeof(IgnoraAtributoExportacaoAttribute))).ToList();
            // Removes whichever property comes last in the filtered list. With no remaining
            // properties, RemoveAt(-1) throws ArgumentOutOfRangeException.
            properties.RemoveAt(properties.Count() - 1);
            // AbstractTO's non-ignored properties come first, followed by the type's own
            // properties. Union drops PropertyInfo entries already present.
            PropertyInfo[] fields = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(properties).ToArray();
            Dictionary<string, System.Type> myColumns = new Dictionary<string, Type>();
            foreach (PropertyInfo a in fields)
            {
                // Collections other than string are left out, because they cannot fit in one cell.
                // ListToDataTable skips the same properties when filling rows.
                if (a.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(a.PropertyType))
                {
                    continue;
                }
                // Dictionary.Add throws ArgumentException if two properties share a name.
                myColumns.Add(a.Name, a.PropertyType);
            }
            return myColumns;
        }

        /// <summary>
        /// Preenche o cabeçalho da planilha do excel
        /// </summary> 
        /// <param name="table">tabela</param>
        /// <param name="sheetPart">planilha</param>
        /// <param name="sheetData">dados da planilha</param>
        /// <returns>retorna a lista de cabeçalhos</returns>
        private static List<String> MontaCabecalhoPlanilha(DataTable table, WorksheetPart sheetPart, SheetData sheetData)
        {
            // newRow holds the top-level names. newRowCabecalhoComplexo holds the sub-property
            // names under complex columns and is written as a second row only if one exists.
            Row newRow = new Row();
            Row newRowCabecalhoComplexo = new Row();
            List<string> columns = new List<string>();
            int count = 0;
            MergeCells mergeCells = new MergeCells();
            bool isComplexo = false;

            foreach (DataColumn col in table.Columns)
            {
                columns.Add(col.ColumnName);
                Cell cell = new Cell();
                cell.DataType = CellValues.InlineString;
                cell.CellValue = new CellValue(col.ColumnName);

                // For a complex column, the name cell is merged across its sub-columns. For
                // example, with a simple column followed by a complex column of three properties,
                // count is 1, the merge is "B1:D1", two blank cells pad newRow, and count becomes
                // 4.
                if (VerificaSeEhTipoComplexo(col.DataType))
                {
                    isComplexo = true;
                    Dictionary<string, Type> colunasPropriedadeNaoPrimitiva = MontaColunaPropriedades(col.DataType);

                    int totalCount = colunasPropriedadeNaoPrimitiva.Count();
                    string newReference;

                    // Pads the sub-header row with blanks under the earlier simple columns, so
                    // sub-headers line up with their merged parent.
                    for (int i = newRowCabecalhoComplexo.Count(); i < count; i++)
                    {
                        var newCell = new Cell();

                        newCell.DataType = CellValues.InlineString;
                        newCell.CellValue = new CellValue(string.Empty);
                        newRowCabecalhoComplexo.AppendChild(newCell);
                    }

                    foreach (KeyValuePair<string, System.Type> item in colunasPropriedadeNaoPrimitiva)
                    {
                        Cell subCell = new Cell();
                        subCell.DataType = CellValues.InlineString;
                        subCell.CellValue = new CellValue(item.Key);
                        newRowCabecalhoComplexo.AppendChild(subCell);
                    }

                    // References use header row 1. The columns are zero-based positions turned
                    // into letters by GetColumnName.
                    newReference = string.Concat(GetColumnName(count), "1:", GetColumnName((count + totalCount) - 1), "1");
                    mergeCells.Append(new MergeCell() { Reference = new StringValue(newReference) });

                    newRow.AppendChild(cell);

                    // Fills the rest of the merged span with blank cells, so later top-level names
                    // land in the right columns.
                    for (int i = newRow.Count(); i < count + totalCount; i++)
                    {
                        var newCell = new Cell();

                        newCell.DataType = CellValues.InlineString;
                        newCell.CellValue = new CellValue(string.Empty);

                        newRow.AppendChild(newCell);
                    }

                    count = count + totalCount;
                }
                else
                {
                    newRow.AppendChild(cell);
                    count = count + 1;
                }
            }

            // A worksheet must place mergeCells after sheetData, so the element is inserted right
            // after it.
            if (mergeCells.Count() > 0)
            {
                sheetPart.Worksheet.InsertAfter(mergeCells, sheetPart.Worksheet.Elements<SheetData>().First());
            }

            sheetData.AppendChild(newRow);

            // The second header row is added only when a complex column exists. Data rows then
            // start on row 2 or row 3.
            if (isComplexo)
            {
                sheetData.AppendChild(newRowCabecalhoComplexo);
            }

            return columns;
        }

        /// <summary>
        /// Verifica caso a propriedade seja complexa 
        /// </summary> 
        /// <param name="type">propriedade</param>
        /// <returns>Retorna se e um tipo complexo</returns>
        private static bool VerificaSeEhTipoComplexo(Type type)
        {
            // Nullable types are unwrapped first, so int? is judged as int and is not complex.
            if (Nullable.GetUnderlyingType(type) != null)
            {
                return VerificaSeEhTipoComplexo(Nullable.GetUnderlyingType(type));
            }
            // Primitives, string, enums, decimal, the date and time types, Guid and DBNull count
            // as simple. Other types, such as class-based transfer objects, are treated as complex
            // and expanded into sub-columns.
            return !type.IsPrimitive
                && type != typeof(String)
                && !type.IsEnum
                && type != typeof(decimal)
                && type != typeof(DateTime)
                && type != typeof(DateTimeOffset)
                && type != typeof(TimeSpan)
                && type != typeof(Guid)
                && type != typeof(DBNull)
                && type != typeof(Enumerable);
        }

        /// <summary>
        /// Corrige o nome da coluna pois se for maior que 26 e necessario acrescentar a coluna inicial da letra
        /// </summary> 
        /// <param name="index">index</param>
        /// <returns>retorna o nome da coluna</returns>
        private static string GetColumnName(int index)
        {
            const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            var value = "";

            // A second letter is put in front from index 26 on. For example, 0 gives "A", 25 gives
            // "Z", 26 gives "AA" and 52 gives "BA". Two letters cover indices up to 701 ("ZZ").
            if (index >= letters.Length)
                value += letters[index / letters.Length - 1];

            value += letters[index % letters.Length];

            return value;
        }

        /// <summary>
        /// Cria a instancia da tabela da classe
        /// </summary>
        public static DataTable ListToDataTable<dynamic>(List<dynamic> list, Dictionary<string, System.Type> columns)
        {
            // Columns come from the dictionary in its order, not from the item's properties, so
            // the dictionary decides the layout.
            DataTable dataTable = new DataTable();

            foreach (KeyValuePair<string, System.Type> column in columns)
            {
                var isNullableColumn = true;
                var oType = column.Value;
                Type isNullable = Nullable.GetUnderlyingType(column.Value);

                // DataColumn does not accept Nullable<T>, so the underlying type is used and nulls
                // are stored as DBNull.
                if (isNullable != null)
                {
                    isNullableColumn = true;
                    oType = Nullable.GetUnderlyingType(column.Value);

                }
                DataColumn dataColumn = new DataColumn(column.Key, oType);
                dataColumn.AllowDBNull = isNullableColumn;
                dataTable.Columns.Add(dataColumn);
            }

            foreach (var item in list)
            {
                DataRow row = dataTable.NewRow();
                bool pulaCampo = false;

                // Properties are read from each item's runtime type, so a subclass's extra
                // properties must also have columns, or row[p.Name] throws ArgumentException.
                item.GetType().GetProperties().ToList().ForEach(p =>
                {
                    // The ignore rules match MontaColunaPropriedades, so the same properties are
                    // left out of both the columns and the values.
                    if (!System.Attribute.IsDefined(p, typeof(IgnoreDataMemberAttribute)) && !Attribute.IsDefined(p, typeof(IgnoraAtributoExportacaoAttribute)) && p.PropertyType != typeof(Enum))
                    {
                        if (p.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                        {
                            pulaCampo = true;
                            // return only leaves the lambda for this property, and ForEach moves
                            // on to the next one.
                            return;
                        }

                        var isNullableColumn = Nullable.GetUnderlyingType(p.PropertyType) != null;

                        if (!isNullableColumn)
                        {
                            row[p.Name] = p.GetValue(item, null);
                        }
                        else
                        {
                            // A null Nullable value is stored as DBNull, because the column was
                            // typed with the underlying type.
                            row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                        }
                    }
                });

                // Columns with no matching property keep their default value.
                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        protected virtual void EscreveCabecalho(StreamWriter stream) { }

        private StreamWriter CriarStreamEscrita(string caminhoArquivo, Encoding encoding)
        {
            try
            {
                // The StreamWriter is created at this path, and the caller closes it.
                return new StreamWriter(caminhoArquivo, !SobreescreveArquivo, encoding);
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw new AcessoArquivoNegadoException("901", caminhoArquivo);
            }
        }

        /// <summary>
        /// Verifica se o arquivo pode ser criado
        /// </summary>
        /// <param name="caminhoArquivoTemp">Caminho arquivo temporário</param>
        /// <param name="caminhoArquivoDestino">Caminho arquivo destino</param>
        /// <param name="extensaoCriptografia">Extensão após a criptografia</param>
        private void TestaCriacaoArquivo(string caminhoArquivoTemp, string caminhoArquivoDestino, string extensaoCriptografia)
        {
            try
            {
                TestaCriacaoArquivoTemporario(caminhoArquivoTemp);

                // Swaps the extension for the encrypted one. For example, "C:\\out\\dados.txt"
                // with ".mim" becomes "C:\\out\\dados.mim".
                caminhoArquivoDestino = Path.GetDirectoryName(caminhoArquivoDestino) + "\\"
                    + Path.GetFileNameWithoutExtension(caminhoArquivoDestino) + extensaoCriptografia;

                // The probe creates or truncates and then deletes the file. Any existing file at
                // this path is removed, and other IO errors go up to the caller.
                StreamWriter SwTeste = new StreamWriter(caminhoArquivoDestino, false, Encoding.Default);
                SwTeste.Close();
                SwTeste.Dispose();
                File.Delete(caminhoArquivoDestino);
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw new AcessoArquivoNegadoException("901", caminhoArquivoDestino);
            }
        }

        /// <summary>
        /// Verifica se o arquivo temporário pode ser criado
        /// </summary>
        /// <param name="caminhoArquivoTemp">Caminho arquivo temporário</param>
        private void TestaCriacaoArquivoTemporario(string caminhoArquivoTemp)
        {
            try
            {
                // Same create-and-delete probe for the temporary path. The real write later
                // creates the file again.
                StreamWriter SwTeste = new StreamWriter(caminhoArquivoTemp, false, Encoding.Default);
                SwTeste.Close();
                SwTeste.Dispose();
                File.Delete(caminhoArquivoTemp);
            }
            catch (UnauthorizedAccessException)
            {
                throw new AcessoArquivoNegadoException("901", caminhoArquivoTemp);
            }
        }

        /// <summary>
        /// Verifica se o diretório pode ser criado
        /// </summary>
        /// <param name="caminhoDiretorio">Caminho do diretório</param>
        private void CriaDiretorioDestino(string caminhoDiretorio)
        {
            try
            {
                // An empty path, from a CaminhoArquivo with no separator, makes CreateDirectory
                // throw ArgumentException. The caller logs it through its general catch.
                if (!Directory.Exists(caminhoDiretorio))
                {
                    Directory.CreateDirectory(caminhoDiretorio);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw new AcessoDiretorioNegadoException("901", caminhoDiretorio);
            }
        }

        /// <summary>
        /// Método para recuperar o caminho e o nome do arquivo.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        /// <returns>String[0] = caminho do diretório.
        /// String[1] = Nome do arquivo.</returns>
        private string[] recuperaPathENomeArquivo(string caminhoArquivo)
        {
            string[] pathNomeArquivo = new string[2];
            // With no separator, pos is -1, so the directory is empty and the name is the whole
            // string. For "C:\\dir\\a.txt" the result is "C:\\dir\\" and "a.txt".
            int pos = caminhoArquivo.LastIndexOf(Path.DirectorySeparatorChar);
            string pathArquivo = caminhoArquivo.Substring(0, pos + 1);
            string nomeArquivo = caminhoArquivo.Substring(pos + 1);
            pathNomeArquivo[0] = pathArquivo;
            pathNomeArquivo[1] = nomeArquivo;

            return pathNomeArquivo;
        }

    }
}
