/*
 * Loads, saves and queries software version records for each product in the version table, mapping
 * each data row to a VersaoSoftwareTO. Both constructors call new_Constructor, which sets the key
 * column, table object and table name that the inherited ListaRegistros and ExecutaComando calls
 * rely on. Every read goes through MapRowToEntity, whose flag decides whether the file bytes in
 * Arquivo are copied. The Entidade field holds the current record: ObtemParametros reads from it
 * when saving, and AtualizaCampoSequencial writes the generated key back into it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.Componentes;
using priralix.iot.cloud.prix.core.Enums;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns.Negocio
{
    public class VersaoSoftwareNegocio : CadastroBase
    {
        /// <summary>
        /// Current record. It is replaced by AtualizaDados, LimpaCampos and, when their flag is
        /// set, by CarregaEntidade and LimpaEntidade.
        /// </summary>
        public VersaoSoftwareTO Entidade;

        public VersaoSoftwareNegocio()
        {
            new_Constructor();
        }

        public VersaoSoftwareNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            new_Constructor();
        }
        /// <summary>
        /// Shared setup for both constructors: it starts with an empty entity and points the base
        /// class at the version table, with Codigo as the key column.
        /// </summary>
        private void new_Constructor()
        {
            this.Entidade = new VersaoSoftwareTO();

            this.Chave = BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo;
            this.SQLObj = new BD_SQL.Tabela.tbVersaoSoftware();
            this.Tabela = this.SQLObj.Nome;
            this.UtilizaConexaoMatriz = false;
        }

        /// <summary>
        /// Only the first row of the first table is used, and the file bytes are left out. An empty
        /// result makes Rows[0] throw IndexOutOfRangeException.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            DataRow row = dados.Tables[0].Rows[0];
            this.Entidade = MapRowToEntity(row, false);
        }

        public override void LimpaCampos()
        {
            this.Entidade = new VersaoSoftwareTO();
        }

        /// <summary>
        /// Eleven parameters, one per mapped column. Sequencial has no parameter of its own and
        /// takes its value from the Codigo column instead. DataUltimaVerificacao is not included
        /// because it is written only by AtualizaDataUltimaVerificacao.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
            {
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo, this.Entidade.Codigo),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Data, this.Entidade.Data),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Produto, this.Entidade.Produto),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.CRC, this.Entidade.CRC),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Arquivo, this.Entidade.Arquivo),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Versao, this.Entidade.Versao),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.VersaoSoftwareId, this.Entidade.VersaoSoftwareId),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.NomeArquivo, this.Entidade.NomeArquivo),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.DataImplantacao, this.Entidade.DataImplantacao),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_CRC, this.Entidade.Dependencias_CRC),
                Funcoes.CriaParametro(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_JSON, this.Entidade.Dependencias_JSON)
            };
        }

        /// <summary>
        /// Codigo is read twice, once as text into Codigo and once as an int into Sequencial, so
        /// the two always match after mapping. DBNull in Data, Produto, Codigo, VersaoSoftwareId or
        /// DataImplantacao makes the Convert calls throw InvalidCastException. DBNull in the text
        /// columns becomes an empty string.
        /// </summary>
        internal VersaoSoftwareTO MapRowToEntity(DataRow row, bool preencheArquivo)
        {
            //Preenche dados
            VersaoSoftwareTO retorno = new VersaoSoftwareTO
            {
                Codigo = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo].ToString(),
                Data = Convert.ToDateTime(row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Data]),
                Produto = (EnumProdutoTALNEVAN)Convert.ToInt32(row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Produto]),
                Sequencial = Convert.ToInt32(row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo]),
                CRC = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.CRC].ToString(),
                Versao = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Versao].ToString(),
                NomeArquivo = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.NomeArquivo].ToString(),
                VersaoSoftwareId = Convert.ToInt32(row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.VersaoSoftwareId]),
                DataImplantacao = Convert.ToDateTime(row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.DataImplantacao])

            };

            // The dependency columns are optional in the result set. When a query leaves them out,
            // the properties stay at their defaults and nothing throws.
            if (row.Table.Columns.Contains(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_CRC))
            {
                retorno.Dependencias_CRC = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_CRC].ToString();
            }

            if (row.Table.Columns.Contains(BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_JSON))
            {
                retorno.Dependencias_JSON = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Dependencias_JSON].ToString();
            }

            // File bytes are copied only on request, so list and lookup calls don't carry the
            // blob. If the value is DBNull, the "as byte[]" cast leaves Arquivo null.
            if (preencheArquivo)
            {
                retorno.Arquivo = row[BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Arquivo] as byte[];
            }
            return retorno;
        }

        /// <summary>
        /// Looks up an exact product and version pair and returns the first match or null. The
        /// version is trimmed, and any single quote is doubled so it stays inside the SQL string
        /// literal. A null versao throws at Trim.
        /// </summary>
        public VersaoSoftwareTO ConsultaVersaoPorProduto(EnumProdutoTALNEVAN produto, string versao)
        {
            DataSet dados = this.ListaRegistros($"WHERE {BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Produto} = {(int)produto} and {BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Versao} = '{versao.Trim().Replace("'", "''")}'", false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                return MapRowToEntity(dados.Tables[0].Rows[0], false);
            }

            return null;
        }

        /// <summary>
        /// Sorting by Codigo descending and taking the first row gives the record with the highest
        /// Codigo for the product, without its file bytes. Returns null when the product has no
        /// rows.
        /// </summary>
        public VersaoSoftwareTO EncontraVersaoMaisAtualSemArquivo(EnumProdutoTALNEVAN produto)
        {
            DataSet dados = this.ListaRegistros(string.Format(" WHERE {0} = {1} ORDER BY {2} DESC", BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Produto, (int)produto, BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo), false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                return MapRowToEntity(dados.Tables[0].Rows[0], false);
            }

            return null;
        }

        /// <summary>
        /// The cutoff is dataAtual moved back quantidadeDedias days and formatted as a yyyy-MM-dd
        /// text literal. For example, 30 gives the date 30 days earlier. The subquery picks one
        /// Codigo among rows implanted on or before the cutoff, and the result is every row at or
        /// below that Codigo, newest first. It returns null, not an empty list, when nothing
        /// matches.
        /// </summary>
        public List<VersaoSoftwareTO> SelecionaVersoesAntigas(DateTime dataAtual, int quantidadeDedias)
        {
            DataSet dados;
            List<VersaoSoftwareTO> retorno = new List<VersaoSoftwareTO>();

            string ano, mes, dia, where;
            DateTime data = dataAtual.AddDays(quantidadeDedias * -1);
            ano = data.Year.ToString("0000");
            mes = data.Month.ToString("00");
            dia = data.Day.ToString("00");

            where = $"{BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo} <= (SELECT TOP 1 ({BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo}) FROM {BD_SQL.Tabela.tbVersaoSoftware.Dic_Tab.NomeTabela} WHERE {BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.DataImplantacao} <= '{ano}-{mes}-{dia}' ORDER BY ID DESC) ORDER BY {BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo} DESC";

            dados = this.ListaRegistros(where, false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    retorno.Add(MapRowToEntity(row, false));
                }
            }
            else
            {
                return null;
            }

            return retorno;
        }

        /// <summary>
        /// Filters on the Sequencial column, which MapRowToEntity fills from Codigo, and returns
        /// the first match including the file bytes, or null.
        /// </summary>
        public VersaoSoftwareTO SelecionaVersaoComArquivo(int vsId)
        {
            DataSet dados = this.ListaRegistros(string.Format(" WHERE Sequencial = {0}", vsId), false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                return MapRowToEntity(dados.Tables[0].Rows[0], true);
            }

            return null;
        }

        /// <summary>
        /// Same lookup, but by VersaoSoftwareId, and the file bytes are loaded.
        /// </summary>
        public VersaoSoftwareTO SelecionaVersaoComArquivoPeloID(int vsId)
        {
            DataSet dados = this.ListaRegistros(string.Format(" WHERE VersaoSoftwareId = {0}", vsId), false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                return MapRowToEntity(dados.Tables[0].Rows[0], true);
            }

            return null;
        }

        /// <summary>
        /// Same filter as SelecionaVersaoComArquivoPeloID, but Arquivo is left null, which avoids
        /// reading the blob.
        /// </summary>
        public VersaoSoftwareTO SelecionaVersaoSemArquivoPeloID(int vsId)
        {
            DataSet dados = this.ListaRegistros(string.Format(" WHERE VersaoSoftwareId = {0}", vsId), false);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                return MapRowToEntity(dados.Tables[0].Rows[0], false);
            }

            return null;
        }

        protected override EBase ObtemEntidade()
        {
            return this.Entidade;
        }

        /// <summary>
        /// Version records have no child entities, so saving them always reports success.
        /// </summary>
        protected override bool SalvaEntidadesFilhas()
        {
            return true;
        }

        /// <summary>
        /// Runs two fixed UPDATE statements through a separate instance that borrows this object's
        /// connection string and is disposed afterwards. The second copies Sequencial into
        /// VersaoSoftwareId for rows whose VersaoSoftwareId is at or below a fixed bound.
        /// </summary>
        public void ExecutaUpdateTabela()
        {
            using (VersaoSoftwareNegocio vsn = new VersaoSoftwareNegocio())
            {
                vsn.StringConexao = this.StringConexao;

                vsn.ExecutaComando(string.Format(
                    "UPDATE  {0} " +
                    "SET     {1} = '{2}', " +
                    "        {4} = '{3}', " +
                    "WHERE   {0}.{1} <= '20170417122507' " +
                    "        AND {0}.{1} >= '20170101000000' " +
                    "        AND Produto in (1,2,3) " +
                    "        AND {1} not in (Select vs_Codigo from {0} where Produto = 4);",
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Tab.NomeTabela,
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Codigo,
                    "20170417122508",
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Produto,
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.Data
                ), null);

                vsn.ExecutaComando(string.Format(
                    "UPDATE {0} SET VersaoSoftwareId = Sequencial WHERE {1} <= {2}",
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Tab.NomeTabela,
                    BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.VersaoSoftwareId,
                    175
                ), null);
            }
        }

        protected override string ValidaCamposExclusivos()
        {
            return string.Empty;
        }

        /// <summary>
        /// The mapped record is always returned. It replaces Entidade only when the flag is set, so
        /// callers can load rows without disturbing the current record.
        /// </summary>
        public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
        {
            var r = MapRowToEntity(linha, false);

            if (preencherEntidadeNVS)
            {
                this.Entidade = r;
            }

            return r;
        }
        /// <summary>
        /// Same flag rule as CarregaEntidade, applied to a fresh empty record.
        /// </summary>
        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            var retorno = new VersaoSoftwareTO();
            if (preencherEntidadeNVS)
            {
                this.Entidade = retorno;
            }
            return retorno;
        }

        /// <summary>
        /// Once a new key is generated, it is written to Sequencial, Codigo and the base Codigo so
        /// that all three stay equal, matching how MapRowToEntity reads them.
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            this.Entidade.Sequencial = valorCampoSequencial;
            this.Entidade.Codigo = valorCampoSequencial.ToString();
            this.Codigo = valorCampoSequencial.ToString();
        }

        /// <summary>
        /// Skips the update when there is no current record or its Sequencial is 0, since no saved
        /// row can be addressed then. The timestamp is built from local time as a quoted
        /// 'yyyy-MM-dd HH:mm:ss' literal. In the format string, {{0}} and {{1}} survive
        /// interpolation as {0} and {1}, which string.Format then fills.
        /// </summary>
        public void AtualizaDataUltimaVerificacao()
        {
            if (this.Entidade != null && this.Entidade.Sequencial != 0)
            {
                DateTime data = DateTime.Now;

                string dataAtualizacao = "'";
                dataAtualizacao += $"{data.Year.ToString("0000")}-";
                dataAtualizacao += $"{data.Month.ToString("00")}-";
                dataAtualizacao += $"{data.Day.ToString("00")} ";
                dataAtualizacao += $"{data.Hour.ToString("00")}:";
                dataAtualizacao += $"{data.Minute.ToString("00")}:";
                dataAtualizacao += $"{data.Second.ToString("00")}'";

                this.ExecutaComando(string.Format(
                    $"UPDATE  {BD_SQL.Tabela.tbVersaoSoftware.Dic_Tab.NomeTabela} SET {BD_SQL.Tabela.tbVersaoSoftware.Dic_Col.DataUltimaVerificacao} = {{0}} WHERE Sequencial = {{1}}",
                    dataAtualizacao,
                    this.Entidade.Sequencial
                ), null);
            }
        }

        /// <summary>
        /// Deletes the rows that match one fixed implantation year and one fixed product code.
        /// </summary>
        internal void ExecuteCustomCommand()
        {
            this.ExecutaComando("DELETE  FROM tbVersaoSoftware WHERE YEAR(DataImplantacao) = 2020 and Produto = 5", null);
        }
    }
}
