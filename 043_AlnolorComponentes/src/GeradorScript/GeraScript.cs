/*
 * Reads whole SQL Server tables into a DataSet and turns every row into literal T-SQL INSERT
 * statements, optionally guarded by IF NOT EXISTS and followed by an UPDATE, producing one script
 * string. GerarDados takes a list of per-table settings, loads each table with GetTables, matches
 * each loaded DataTable back to its settings by case-insensitive name and hands it to one of two
 * BuildSqlUpdate overloads. Both overloads append to one shared StringBuilder, separate batches
 * with GO and wrap each table between --START# and --END# marker lines. BuscarCampoUpdateSql
 * builds the WHERE predicate that identifies a row, and ByteArrayToString renders binary columns
 * as hex literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Alnolor.Componentes.GeradorScript
{
    public class GeraScript
    {
        //passar a string de conexao do banco
        #region Dados da tabela
        public class DadosTabela
        {
            /// <summary>
            /// Per-table export settings; Tabela must equal the database table name, since the same
            /// string names the loaded DataTable and is matched against it.
            /// </summary>
            private string _tabela;
            private bool _updateSeExistir;
            private bool _utilizaIfNotExistsAntesInserir;
            private bool _utilizaIfNotExistsAntesInserirUpdate;


            //forma de só atualizar a informação se já existir -- para fazer update a tabela deve ter uma chave primária 
            private string _campoChaveParaUpdate;

            /// <summary>
            /// When true, the table's statements are wrapped in SET IDENTITY_INSERT ON/OFF so
            /// explicit identity values can be inserted.
            /// </summary>
            private bool _aceitaIdentityInsert;

            /// <summary>
            /// Selects the update branch in GerarDados; with UpdateSeExistir it emits
            /// INSERT-or-UPDATE per row, otherwise guarded or plain inserts.
            /// </summary>
            private bool _modoUpdate;

            /// <summary>
            /// Matched as "|NAME|" against the uppercased column name with a case-sensitive
            /// Contains, so the list must be written in uppercase with pipes around every name,
            /// e.g. "|DTALT|USUARIO|". Listed columns are only left out of the UPDATE SET list;
            /// they are still inserted.
            /// </summary>
            private string _camposParaIgnorarNoUpdate;

            /// <summary>
            /// Defaults to true, which replaces every DateTime value in INSERT and UPDATE with
            /// GETDATE(), but not in the WHERE key predicate.
            /// </summary>
            private bool _exportaDatasComoGetDate = true;
            /// <summary>
            /// Rows per batch between GO separators; must be greater than zero, since it is used as
            /// a modulo divisor.
            /// </summary>
            private int _quantidadeInsercoes = 100;


            public DadosTabela() { }

            public string Tabela
            {
                get { return _tabela; }
                set { _tabela = value; }
            }
            public bool UpdateSeExistir
            {
                get { return _updateSeExistir; }
                set { _updateSeExistir = value; }
            }

            public bool UtilizaIfNotExistsAntesInserir
            {
                get { return _utilizaIfNotExistsAntesInserir; }
                set { _utilizaIfNotExistsAntesInserir = value; }
            }
            public bool UtilizaIfNotExistsAntesInserirUpdate
            {
                get { return _utilizaIfNotExistsAntesInserirUpdate; }
                set { _utilizaIfNotExistsAntesInserirUpdate = value; }
            }

            public string CampoChaveParaUpdate
            {
                get { return _campoChaveParaUpdate; }
                set { _campoChaveParaUpdate = value; }
            }
            public bool AceitaIdentityInsert
            {
                get { return _aceitaIdentityInsert; }
                set { _aceitaIdentityInsert = value; }
            }

            public bool ModoUpdate
            {
                get { return _modoUpdate; }
                set { _modoUpdate = value; }
            }

            //campos para não inserir nem atualizar, para casos onde o campo de estar sendo preenchido por trigger em uma operação especifica
            public string CamposParaIgnorarNoUpdate
            {
                get { return _camposParaIgnorarNoUpdate; }
                set { _camposParaIgnorarNoUpdate = value; }
            }

            public bool ExportaDatasComoGetDate
            {
                get { return _exportaDatasComoGetDate; }
                set { _exportaDatasComoGetDate = value; }
            }

            public int QuantidadeInsercoes { get => _quantidadeInsercoes; set => _quantidadeInsercoes = value; }
        }
        #endregion
        /// <summary>
        /// Called once per table before its script is built, with the uppercased table name, the
        /// 1-based position and the table count.
        /// </summary>
        public delegate void AtualizaProgressBarDelegate(string tabela, int indiceAtual, int total);

        /// <summary>
        /// Returns the whole script; listTables must be non-empty in name and each entry's Tabela
        /// must be set, and metodo may be null.
        /// </summary>
        public string GerarDados(List<DadosTabela> listTables,
            string stringConnection, AtualizaProgressBarDelegate metodo)
        {
            DadosTabela dados = null;
            var script = new StringBuilder();
            //passando o nome das tabelas
            List<string> tabelasNOME = new List<string>();
            foreach (DadosTabela tabela in listTables)
            {
                tabelasNOME.Add(tabela.Tabela);
            }

            // Loads every listed table with SELECT *, each DataTable named after the requested
            // name so it can be matched back below.
            DataSet ds = GetTables(tabelasNOME, stringConnection);

            script.AppendLine("GO");
            script.AppendLine("GO");
            script.AppendLine("GO");

            int indiceAtual = 0;
            // Tables come out in the order they were listed, so the script inserts them in that
            // order.
            foreach (DataTable table in ds.Tables)
            {
                indiceAtual++;
                if (metodo != null)
                    metodo(table.TableName.ToUpper(), indiceAtual, ds.Tables.Count);

                dados = null;
                // Case-insensitive lookup of the settings for this table; the first matching entry
                // wins if a name is listed twice.
                foreach (DadosTabela d in listTables)
                    if (d.Tabela.ToUpper().Equals(table.TableName.ToUpper()))
                    {
                        dados = d;
                        break;
                    }
                // UpdateSeExistir passes true (insert when missing, then UPDATE); the IfNotExists
                // flags pass false (insert only when missing); otherwise the plain batched INSERT
                // builder is used.
                if (dados.ModoUpdate)
                {
                    if (dados.UpdateSeExistir)
                        BuildSqlUpdate(dados, table, true, ref script);
                    else
                    {
                        if (dados.UtilizaIfNotExistsAntesInserirUpdate)
                            BuildSqlUpdate(dados, table, false, ref script);
                        else
                            BuildSqlUpdate(dados, table, ref script);
                    }
                }
                else
                {
                    if (dados.UtilizaIfNotExistsAntesInserir)
                        BuildSqlUpdate(dados, table, false, ref script);
                    else
                        BuildSqlUpdate(dados, table, ref script);
                }
            }

            script.AppendLine(String.Empty);
            script.AppendLine(String.Empty);

            // Empties the DataSet's rows once the script text has been built from them.
            ds.Clear();
            return script.ToString();

        }


        #region CONSTANTES DA CONSTRUÇÃO DO TEXTO DE IMORTAÇÃO

        /// <summary>
        /// Format strings take the table name as {0} and always qualify it with the dbo schema.
        /// </summary>
        public struct CONSTANTES
        {
            public const string USE_COMMAND = "USE ";
            public const string GO = "GO";

            public const string INSERT_COMMAND = "INSERT [dbo].[{0}]";

            public const string SET_IDENTITY_INSERT_OFF_COMMAND = "SET IDENTITY_INSERT [dbo].[{0}] OFF";

            public const string SET_IDENTITY_INSERT_ON_COMMAND = "SET IDENTITY_INSERT [dbo].[{0}] ON";
        }

        #endregion
        /// <summary>
        /// Emits multi-row INSERT statements: each batch of QuantidadeInsercoes rows gets one
        /// INSERT header with the column list, and later rows in the batch are appended as ",
        /// (values)". With the default 100 and 250 rows this gives three INSERTs of 100, 100 and 50
        /// rows, separated by GO.
        /// </summary>
        void BuildSqlUpdate(DadosTabela dados, DataTable tabela,
            ref System.Text.StringBuilder script)
        {
            string tags = string.Empty;

            script.AppendLine("GO");
            script.AppendLine("--START#" + tabela.TableName.ToUpper());
            script.AppendLine("GO");
            script.AppendLine("GO");
            script.AppendLine(String.Empty);
            // Identity insert is switched on before any batch and off after the last GO, so it
            // stays on for the whole table.
            if (dados.AceitaIdentityInsert)
            {
                script.AppendLine(string.Format(CONSTANTES.SET_IDENTITY_INSERT_ON_COMMAND, tabela.TableName));
                script.AppendLine(CONSTANTES.GO);
            }
            script.AppendLine(String.Empty);

            string Values = "(";
            int contInsert = 0;
            foreach (DataRow linha in tabela.Rows)
            {// montando tmabém o insert
                // True on the first row and on every QuantidadeInsercoes-th row after it, starting
                // a new INSERT statement; the counter is reset to 0 and then incremented to 1
                // below.
                if ((contInsert % dados.QuantidadeInsercoes) == 0)
                {
                    if (contInsert != 0)
                        script.AppendLine("GO");
                    contInsert = 0;
                    Values = "(";
                    foreach (DataColumn column in tabela.Columns)
                    {
                        Values += column.ColumnName + ", ";
                    }
                    // Cuts from the last comma, dropping the trailing ", " after the final column
                    // name, then opens the values list.
                    Values = Values.Remove(Values.LastIndexOf(",")) + ") values (";


                    string insert_temp = String.Format(CONSTANTES.INSERT_COMMAND, tabela.TableName) + Values;
                    script.AppendLine(insert_temp);
                }
                else
                    script.AppendLine(", (");// iniciando mais um valor (
                contInsert++;

                // Values are written in column order so they line up with the column list of the
                // INSERT header.
                foreach (object objeto in linha.ItemArray)
                {
                    Type t = objeto.GetType();

                    if (t.FullName == "System.String")
                    {
                        // Strings are quoted and embedded single quotes doubled, so O'Neil becomes
                        // 'O''Neil'.
                        tags += "'" + objeto.ToString().Replace("'", "''") + "', ";
                    }
                    else if (t.FullName == "System.DateTime")
                    {
                        // Either the server's current time or a literal such as '20240131
                        // 13:05:09:007' in yyyyMMdd HH:mm:ss:fff form.
                        if (dados.ExportaDatasComoGetDate)
                            tags += "GETDATE(), ";
                        else
                            tags += "'" + ((DateTime)objeto).ToString("yyyyMMdd HH:mm:ss:fff") + "', ";
                    }
                    else if (t.FullName == "System.DBNull")
                    {
                        tags += "null, ";
                    }
                    else if (t.FullName == "System.Boolean")
                    {
                        tags += ((bool)objeto == true ? 1 : 0) + ", ";
                    }
                    else if (t.FullName == "System.Double")
                    {
                        // Replacing a comma with a dot turns a comma decimal separator from the
                        // current culture into the dot SQL expects, e.g. 1,5 becomes 1.5.
                        tags += objeto.ToString().Replace(',', '.') + ", ";
                    }
                    else if (t.FullName == "System.Decimal")
                    {
                        tags += objeto.ToString().Replace(',', '.') + ", ";
                    }
                    else if (t.FullName == "System.Byte[]")
                        tags += ByteArrayToString((byte[])objeto) + ", ";

                    else
                        tags += (objeto is Guid ? "'" + objeto + "'" : Convert.ToString(objeto, CultureInfo.InvariantCulture)) + ", ";
                }
                // Drops the trailing ", " after the last value and closes the row's parentheses.
                tags = tags.Remove(tags.LastIndexOf(",")) + ")";
                script.AppendLine(tags);
                tags = string.Empty;
            }
            script.AppendLine(CONSTANTES.GO);

            if (dados.AceitaIdentityInsert)
            {
                script.AppendLine(string.Format(CONSTANTES.SET_IDENTITY_INSERT_OFF_COMMAND, tabela.TableName));
                script.AppendLine(CONSTANTES.GO);
            }

            script.AppendLine(string.Empty);
            // Marker lines carry the uppercased table name and delimit this table's block in the
            // script.
            script.AppendLine("--END#" + tabela.TableName.ToUpper());
            script.AppendLine(string.Empty);
            script.AppendLine(string.Empty);

        }

        /// <summary>
        /// Writes one statement group per row: an IF NOT EXISTS check on the key columns, the
        /// single-row INSERT it guards and, when UpdateSeExistir is true, an UPDATE of the
        /// non-ignored columns with the same key as WHERE. In T-SQL the IF governs only the INSERT
        /// that follows it; the UPDATE is a separate statement, so a missing row is inserted and an
        /// existing one is overwritten. Requires dados.CampoChaveParaUpdate to be set.
        /// </summary>
        void BuildSqlUpdate(DadosTabela dados, DataTable tabela, bool UpdateSeExistir,
                        ref System.Text.StringBuilder script)
        {
            string values = "(";
            string campos = String.Empty;
            string valuesupdate = String.Empty;

            string insert = String.Empty;
            int iteradorDeColunaDataRow = -1;
            //Para armazenar os campos chave para update
            string chaveUpdate;

            bool insereDadoUpdate;

            script.AppendLine(CONSTANTES.GO);
            script.AppendLine("--START#" + tabela.TableName.ToUpper());
            script.AppendLine(CONSTANTES.GO);
            script.AppendLine(CONSTANTES.GO);
            script.AppendLine(String.Empty);
            if (dados.AceitaIdentityInsert)
            {
                script.AppendLine(string.Format(CONSTANTES.SET_IDENTITY_INSERT_ON_COMMAND, tabela.TableName));
                script.AppendLine(CONSTANTES.GO);
            }
            script.AppendLine(String.Empty);

            campos = "(";
            foreach (DataColumn column in tabela.Columns)
            {
                campos += column.ColumnName + ", ";
            }

            // The column list is built once and reused for every row's INSERT.
            campos = campos.Remove(campos.LastIndexOf(",")) + ") ";

            int contInsert = 0;
            foreach (DataRow linha in tabela.Rows)
            {

                // Here batching only inserts a GO every QuantidadeInsercoes rows; each row still
                // gets its own INSERT.
                if ((contInsert % dados.QuantidadeInsercoes) == 0)
                {
                    if (contInsert != 0)
                        script.AppendLine("GO");
                    contInsert = 0;
                }
                contInsert++;

                // Builds the WHERE text from this row's key values; the same text serves both the
                // existence check and the UPDATE.
                chaveUpdate = BuscarCampoUpdateSql(linha, dados.CampoChaveParaUpdate);

                // The table is bracketed but not schema-qualified here, unlike the [dbo]-qualified
                // INSERT.
                script.AppendLine(String.Format("IF NOT EXISTS (SELECT 1 FROM [{0}] WHERE {1})", tabela.TableName, chaveUpdate));

                //iniciar loop para campos de upadate 
                valuesupdate = string.Empty;
                iteradorDeColunaDataRow = -1;
                insereDadoUpdate = true;
                foreach (object objeto in linha.ItemArray)
                {
                    iteradorDeColunaDataRow++;
                    // Reset per column: a column enters the SET list only when updates are
                    // requested and its uppercased name is not in the pipe-delimited ignore list.
                    insereDadoUpdate = false; //inicializando
                    if (UpdateSeExistir)
                        if (dados.CamposParaIgnorarNoUpdate == null || !dados.CamposParaIgnorarNoUpdate.Contains("|" + tabela.Columns[iteradorDeColunaDataRow].ColumnName.ToUpper() + "|"))
                        {
                            // Writes "COL = " first; the matching value is appended by the type
                            // branch below only when insereDadoUpdate is true.
                            valuesupdate += tabela.Columns[iteradorDeColunaDataRow].ColumnName + " = ";
                            insereDadoUpdate = true;
                        }

                    Type t = objeto.GetType();

                    if (t.FullName == "System.String")
                    {
                        values += "'" + objeto.ToString().Replace("'", "''") + "', ";

                        if (insereDadoUpdate)
                        {
                            valuesupdate += "'" + objeto.ToString().Replace("'", "''") + "', ";
                        }
                    }
                    else if (t.FullName == "System.DateTime")
                    {
                        if (dados.ExportaDatasComoGetDate)
                            values += "GETDATE(), ";
                        else
                            values += "'" + ((DateTime)objeto).ToString("yyyyMMdd HH:mm:ss:fff") + "', ";

                        if (insereDadoUpdate)
                        {
                            if (dados.ExportaDatasComoGetDate)
                                valuesupdate += "GETDATE(), ";
                            else
                                valuesupdate += "'" + ((DateTime)objeto).ToString("yyyyMMdd HH:mm:ss:fff") + "', ";
                        }
                    }
                    else if (t.FullName == "System.DBNull")
                    {

                        values += "null, ";

                        if (insereDadoUpdate)
                            valuesupdate += "null, ";

                    }
                    else if (t.FullName == "System.Boolean")
                    {
                        values += ((bool)objeto == true ? 1 : 0) + ", ";

                        if (insereDadoUpdate)
                            valuesupdate += ((bool)objeto == true ? 1 : 0) + ", ";

                    }
                    else if (t.FullName == "System.Double")
                    {
                        values += objeto.ToString().Replace(',', '.') + ", ";

                        if (insereDadoUpdate)
                            valuesupdate += objeto.ToString().Replace(',', '.') + ", ";
                    }
                    else if (t.FullName == "System.Decimal")
                    {
                        values += objeto.ToString().Replace(',', '.') + ", ";

                        if (insereDadoUpdate)
                            valuesupdate += objeto.ToString().Replace(',', '.') + ", ";
                    }
                    else if (t.FullName == "System.Byte[]")
                    {


                        values += ByteArrayToString((byte[])objeto) + ", ";

                        if (insereDadoUpdate)
                            valuesupdate += ByteArrayToString((byte[])objeto) + ", ";
                    }
                    else
                    {
                        // Guids are quoted; every other type, such as int or long, is written with
                        // invariant culture formatting.
                        string valor = objeto is Guid ? "'" + objeto + "'" : Convert.ToString(objeto, CultureInfo.InvariantCulture);
                        values += valor + ", ";

                        if (insereDadoUpdate)
                            valuesupdate += valor + ", ";
                    }
                }
                // Trailing ", " removed after the last value; values is reset to "(" at the end of
                // the row.
                values = values.Remove(values.LastIndexOf(",")) + ") ";

                insert += String.Format("INSERT [dbo].[{0}]", tabela.TableName) + campos + " values " + values;
                script.AppendLine(insert);

                // Each SET pair ends with ", ", so cutting at the last comma removes only the
                // final separator.
                if (UpdateSeExistir)
                {
                    valuesupdate = valuesupdate.Remove(valuesupdate.LastIndexOf(","));
                    string Update = " UPDATE " + dados.Tabela + " SET " + valuesupdate + " WHERE " + chaveUpdate;
                    script.AppendLine(Update);
                }

                script.AppendLine(String.Empty);

                insert = string.Empty;
                values = "(";
            }

            script.AppendLine(CONSTANTES.GO);
            if (dados.AceitaIdentityInsert)
            {
                script.AppendLine(string.Format(CONSTANTES.SET_IDENTITY_INSERT_OFF_COMMAND, tabela.TableName));
                script.AppendLine(CONSTANTES.GO);
            }


            script.AppendLine(string.Empty);
            script.AppendLine("--END#" + tabela.TableName.ToUpper());
            script.AppendLine(string.Empty);
            script.AppendLine(string.Empty);
        }

        /// <summary>
        /// Turns the key spec into a predicate such as "ID = '5' AND EMPRESA = 'A' ". Values are
        /// formatted much as in the INSERT, but numbers and booleans are quoted, and dates always
        /// use the literal yyyyMMdd HH:mm:ss:fff form with invariant culture, never GETDATE().
        /// campos must be non-null, since Trim is called on it.
        /// </summary>
        private string BuscarCampoUpdateSql(DataRow linha, string campos)
        {
            string CheckExistence = string.Empty;
            string campo;

            System.Type t;

            List<string> camposUpdate = new List<string>();
            // buscando os campos para fazer o update caso o registro já exista ----
            if (campos.Trim() == "GETDATE()")
            {
                // The spec "GETDATE()" selects the table's first column as the key.
                camposUpdate.Add(linha.Table.Columns[0].ColumnName);
            }
            else
            {
                // Otherwise the spec is a comma-separated list of column names; each is trimmed
                // before the row lookup, so "ID, EMPRESA" works.
                string[] strSplit = campos.Split(new char[] { ',' });

                foreach (string _campo in strSplit)
                {
                    camposUpdate.Add(_campo);
                }
            }

            //final ----

            for (int i = 0; i < camposUpdate.Count; i++)
            {
                campo = camposUpdate[i].Trim();

                // A name that is not a column of the row makes the DataRow indexer throw.
                t = linha[campo].GetType();

                CheckExistence += campo + " = ";

                if (t.FullName == "System.String")
                {
                    CheckExistence += "'" + linha[campo].ToString().Replace("'", "''") + "' ";
                }
                else if (t.FullName == "System.DateTime")
                {
                    CheckExistence += "'" + ((DateTime)linha[campo]).ToString("yyyyMMdd HH:mm:ss:fff", CultureInfo.InvariantCulture) + "' ";
                }
                else if (t.FullName == "System.DBNull")
                {
                    CheckExistence += "null ";
                }
                else if (t.FullName == "System.Boolean")
                {
                    CheckExistence += "'" + (((bool)linha[campo] == true) ? 1 : 0) + "' ";
                }
                else if (t.FullName == "System.Double")
                {
                    CheckExistence += "'" + linha[campo].ToString().Replace(',', '.') + "' ";
                }
                else if (t.FullName == "System.Decimal")
                {
                    CheckExistence += "'" + linha[campo].ToString().Replace(',', '.') + "' ";
                }
                else if (t.FullName == "System.Byte[]")
                    CheckExistence += ByteArrayToString((byte[])linha[campo]) + " ";

                else
                    CheckExistence += "'" + linha[campo].ToString() + "' ";

                // AND is added between conditions but not after the last one.
                if (i < (camposUpdate.Count - 1))
                    CheckExistence += "AND ";
            }

            return CheckExistence;
        }


        /// <summary>
        /// Returns the distinct table names in information_schema.tables, sorted ascending; the
        /// connection is disposed in finally even when Open or Fill throws.
        /// </summary>
        private List<string> GetTableNames(string stringConnection)
        {
            SqlConnection connection = new SqlConnection(stringConnection);

#pragma warning disable CA1416 // Validate platform compatibility
            try
#pragma warning restore CA1416 // Validate platform compatibility
            {
                connection.Open();
                List<string> tableNames = new List<string>();
                string sqlQuery = "select distinct table_name from information_schema.tables Order by table_name ASC";

                DataTable dt = new DataTable("tables");
                if (connection.State == ConnectionState.Closed)
                    connection.Open();

                SqlDataAdapter da = new SqlDataAdapter(sqlQuery, connection);
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                    tableNames.Add(dt.Rows[i].ItemArray[0].ToString());

                return tableNames;
            }
            finally
            {
                connection.Dispose();
            }
        }


        /// <summary>
        /// Loads every row of each named table into its own DataTable over one connection, opened
        /// on the first iteration and disposed in finally. An empty list returns an empty DataSet
        /// without opening the connection.
        /// </summary>
        public DataSet GetTables(List<string> tables, string stringConnection)
        {
            SqlConnection connection = new SqlConnection(stringConnection);

#pragma warning disable CA1416 // Validate platform compatibility
            try
#pragma warning restore CA1416 // Validate platform compatibility
            {
                DataSet ds = new DataSet();
                for (int i = 0; i < tables.Count; i++)
                {
                    // A closing bracket in the name is doubled so the bracketed identifier stays
                    // intact, e.g. a]b becomes [a]]b].
                    string sqlQuery = "SELECT * FROM [" + tables[i].Replace("]", "]]") + "]";

                    // The DataTable takes the name exactly as requested, which GerarDados later
                    // compares case-insensitively with the settings.
                    DataTable dt = new DataTable(tables[i]);
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    SqlDataAdapter da = new SqlDataAdapter(sqlQuery, connection);
                    da.Fill(dt);
                    ds.Tables.Add(dt);
                }
                return ds;
            }
            finally
            {
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns true once Open succeeds; a failed Open throws out of the method rather than
        /// returning false.
        /// </summary>
        public static bool TestConnection(string stringConnection)
        {
            SqlConnection connection = new SqlConnection(stringConnection);

#pragma warning disable CA1416 // Validate platform compatibility
            try
#pragma warning restore CA1416 // Validate platform compatibility
            {
                connection.Open();

                return connection.State == ConnectionState.Open;

            }
            finally
            {
                connection.Dispose();
            }
        }

        /// <summary>
        /// BitConverter gives "01-AB"; removing the dashes and prefixing 0x yields the T-SQL binary
        /// literal 0x01AB, and an empty array gives "0x".
        /// </summary>
        public string ByteArrayToString(byte[] bytes)
        {
            return "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }
}
