using System;
using System.Collections.Generic;
using Alnolor.Componentes.Enum;
using System.Reflection;
using System.Linq;

namespace Alnolor.Componentes
{
    /// <summary>
    ///     Classe utilizada como base para todas as entidades de
    ///     dados, contendo métodos comuns a todas tabelas.
    /// </summary>
    public class TabelaBase
    {
        public string Nome = string.Empty;

        public string Identity = string.Empty;

        public string CampoCodigoTabela = string.Empty;

        /// <summary>
        /// Static, so one database type applies to every entity in the process.
        /// </summary>
        private static EnumTipoBaseDados _tipoBaseDados;

        public bool ChaveIdentity;
        public string XMLPesquisa = string.Empty;

        private List<string> _camposDaPesquisa;
        private string _queryInsere;
        private string _queryAtualiza;

        public bool PossuiControleDelecaoPosImportacao;
        public string CampoControleDelecaoPosImportacao = string.Empty;

        #region Public Properties

        /// <summary>
        /// Retorna o tipo de bando de dados
        /// </summary>
        public static EnumTipoBaseDados TipoBaseDados
        {
            get { return _tipoBaseDados; }

            set { _tipoBaseDados = value; }
        }

        public static string GetParametro(string Campo)
        {
            return string.Format("@{0}", Campo);
        }

        /// <summary>
        /// Array/vetor em que o sistema deve concatenar os campos da
        /// pesquisa 
        /// </summary>
        public virtual List<string> CamposDaPesquisa
        {
            get { return _camposDaPesquisa; }
            set { _camposDaPesquisa = value; }
        }
        #endregion

        #region Tabela data

        /// <summary>
        /// Retorna o nome da tabela
        /// </summary>
        /// <returns>String</returns>
        public string GetNome()
        {
            return Nome;
        }

        /// <summary>
        /// Retorna o nome do campo identity
        /// </summary>
        /// <returns>String</returns>
        public string GetIdentity()
        {
            return Identity;
        }

        /// <summary>
        /// Retorna o campo Chave da tabela
        /// </summary>
        /// <returns>String</returns>
        public string GetCampoCodigoTabela()
        {
            return CampoCodigoTabela;
        }

        /// <summary>
        /// Retorna um valor lógico indicando se a chave da tabela é identity
        /// </summary>
        /// <returns>Valor booleano</returns>
        public bool GetChaveIdentity()
        {
            return ChaveIdentity;
        }

        public string GetXmlPesquisa()
        {
            return XMLPesquisa;
        }

        /// <summary>
        /// Método que seta a query de inserção de um registro
        /// </summary>
        /// <param name="query"></param>
        public void SetQueryInsere(string query) {
            _queryInsere = query;
        }

        /// <summary>
        /// Método que seta a query de atualização de registro
        /// </summary>
        /// <param name="query"></param>
        public void setQueryUpdate(string query)
        {
            _queryAtualiza = query;
        }

        #endregion

        /// <summary>
        /// Query para ser inserir um registro em banco de dados
        /// </summary>
        public virtual string QueryInsere
        {
            get
            {
                // Built once and cached; a query set through SetQueryInsere is returned as given
                // and never rebuilt.
                if (_queryInsere == null)
                {
                    string campos = string.Empty;
                    string parametros = string.Empty;
                    FieldInfo[] lista = GetFieldsInfo();
                    foreach (FieldInfo field in lista)
                    {
                        // Each field's value, not its name, is used as the column name, and a null
                        // value throws here.
                        string fieldValue = field.GetValue(this)

                            .ToString();
                        // With an identity key, the identity column is left out so the database
                        // generates it. The comparison ignores case.
                        if (( !ChaveIdentity ) 


                            || ( ChaveIdentity && !fieldValue.ToUpper().Equals(Identity.ToUpper()) ))
                        {
                            string param;

                            // Columns marked with DataBDAttribute are still listed but always get
                            // the literal NULL, not a parameter.
                            DataBDAttribute[] objs = (DataBDAttribute[])field.GetCustomAttributes(typeof(DataBDAttribute), false);
                            campos = campos + "," + fieldValue;
                            if (objs.Length == 0 )
                            {
                                param = GetParametro(fieldValue);
                            }
                            else
                            {
                                param = "NULL";
                            }
                            parametros = parametros + "," + param;

                        }
                    }
                    // Strips the leading comma; if no field qualifies the string is empty and
                    // Remove throws.
                    campos = campos.Trim().Remove(0, 1);
                    parametros = parametros.Trim().Remove(0, 1);

                    // Example: column values "codigo" and "nome" on table T give "INSERT INTO T
                    // (codigo,nome) VALUES (@codigo,@nome)".
                    _queryInsere = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Nome, campos, parametros);
                }
                return _queryInsere;
            }
        }
        /// <summary>
        /// Query para ser atualizar um registro em banco de dados
        /// </summary>
        public virtual string QueryAtualiza
        {
            get
            {
                // Cached like QueryInsere; setQueryUpdate overrides the generated text.
                if (_queryAtualiza == null)
                {
                    string sql = "UPDATE " + Nome + " SET ";
                    FieldInfo[] lista = GetFieldsInfo();
                    string fieldValue;
                    ReadOnlyAttribute[] objs = null;
                    foreach (var field in lista)
                    {
                        objs = (ReadOnlyAttribute[])field.GetCustomAttributes(typeof(ReadOnlyAttribute), false);
                        fieldValue = field.GetValue(this).ToString();

                        // ReadOnlyAttribute columns and the identity column are never assigned in
                        // SET.
                        if (objs.Length == 0 && !fieldValue.ToUpper().Equals(Identity.ToUpper()))
                        {
                            string param;
                            DataBDAttribute[] objDBAtrib = (DataBDAttribute[])field.GetCustomAttributes(typeof(DataBDAttribute), false);
                            if (objDBAtrib.Length == 0)
                            {
                                param = GetParametro(fieldValue);
                            }
                            else
                            {
                                param = "NULL";
                            }

                            sql = sql + fieldValue + " = " + param + ",";
                        }
                    }
                    // Drops the trailing comma left by the loop; with no assignable column this
                    // removes the last character of "SET".
                    sql = sql.Trim().Remove(sql.Trim().Length - 1, 1);
                    // The row is matched by the identity when the key is identity, otherwise by
                    // CampoCodigoTabela, so that field must be set.
                    if (ChaveIdentity)
                    {
                        sql = sql + " WHERE " + Identity + " = " + GetParametro(Identity);
                    }
                    else
                    {
                        sql = sql + " WHERE " + CampoCodigoTabela + " = " + GetParametro(CampoCodigoTabela);
                    }

                    _queryAtualiza = sql;
                }
                return _queryAtualiza;
            }
        }



        /// <summary>
        /// Fields are read from a public nested type named exactly "Dado" (or "CAMPOS", as the
        /// table classes of the BD_SQL files name it) when one exists, otherwise from the entity
        /// type itself.
        /// </summary>
        public FieldInfo[] GetFieldsInfo()
        {
            Type type = this.GetType();
            /* Classe dado deve ser criada em um classe C# interna na
             * classe corrente com nome "Dado"
             */
            foreach (Type nested in type.GetNestedTypes())
            {
                if (nested.Name.Equals("Dado") || nested.Name.Equals("CAMPOS"))
                {
                    type = nested;
                    break;
                }
            }
            return type.GetFields();
        }

        /// <summary>
        /// Query para ser excluir um registro em banco de dados
        ///
        /// </summary>
        public virtual string QueryExclui
        {
            get
            {
                if (ChaveIdentity)
                {
                    return string.Format("DELETE FROM {0} WHERE {1} = {2}", Nome, Identity, GetParametro(Identity));
                }
                return string.Format("DELETE FROM {0} WHERE {1} = {2}", Nome, CampoCodigoTabela, GetParametro(CampoCodigoTabela));
            }
        }

        /// <summary>
        /// Query para selecionar todos os colunas e registros correntes nesse objeto
        /// </summary>
        public virtual string QuerySelecionaTodos
        {
            get
            {
                return string.Format("SELECT * FROM {0} ", Nome);
            }
        }

        /// <summary>
        /// Query para selecionar o registro correspondente ao codigo da tabela
        /// </summary>
        public virtual string QuerySelecionaPorCodigo
        {
            get
            {
                // Always filters by Identity, even when ChaveIdentity is false.
                return string.Format("SELECT * FROM {0} WHERE {1} = {2}", Nome, Identity, GetParametro(Identity));
            }            
        }

        /// <summary>
        /// Query que seleciona apenas o campo código dee do registro selecionado
        /// </summary>
        public virtual string QuerySelecionaSomenteCodigo
        {
            get
            {
                return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", 
                    new object[] { CampoCodigoTabela, Nome, Identity, GetParametro(Identity) });
            }
        }

        /// <summary>
        /// Retorna a query que busca o identity a partir do código da tabela
        /// </summary>
        public virtual string QuerySequencial
        {
            get
            {
                 return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", 
                    new object[] { Identity, Nome, CampoCodigoTabela, GetParametro(CampoCodigoTabela) });  
             }
        }

        /// <summary>
        /// Query que verifica se o registro existe no banco de dados
        /// </summary>
        public virtual string QueryEntidadeExiste
        {
            get
            {
                if (ChaveIdentity)
                {
                    return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} ", Nome, Identity, GetParametro(Identity));
                }
                return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} ", Nome, CampoCodigoTabela,GetParametro(CampoCodigoTabela));
            }
        }

        /// <summary>
        /// Query que verifica se o registro existe no banco de dados, buscando pelo campo, codigo da tabela 
        /// </summary>
        public virtual string QueryEntidadeExistePorCodigo
        {
            get
            {
                return string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2} ", Nome, CampoCodigoTabela, GetParametro(CampoCodigoTabela));
            }
        }

        /// <summary>
        /// Retorna o id inserido
        /// </summary>
        public virtual string QueryIdentity
        {
            get
            {
                // Only Sqlite uses last_insert_rowid; every other database type gets
                // SCOPE_IDENTITY, which must run in the same scope as the insert.
                if (TipoBaseDados == EnumTipoBaseDados.Sqlite)
                {
                    return "SELECT last_insert_rowid()";
                }
                return "SELECT SCOPE_IDENTITY()";
            }
        }

        /// <summary>
        /// Retorna os campos e valores em um list strings
        /// Para ser possível atualizar um arquivo XML
        /// </summary>
        /// <returns> List<string> </returns>
        public List<string> GetFields()
        {
            List<string> retorno = new List<string>();
            FieldInfo[] lista = GetFieldsInfo();
            foreach (FieldInfo field in lista)
            {
                retorno.Add(field.GetValue(this).ToString());
            }
            return retorno;
        }

        public List<string> GetVariaveis()
        {
            List<string> retorno = new List<string>();
            FieldInfo[] lista = GetFieldsInfo();
            foreach (FieldInfo field in lista)
            {
                // Same as GetFields with every "@" removed from the values.
                retorno.Add(field.GetValue(this).ToString().Replace("@",string.Empty));
            }
            return retorno;
        }

        /// <summary>
        /// Retorna a condição de filtro obtida a partir dos parâmetros passados e todos 
        /// os valores devem ser do mesmo tipo.
        /// 
        /// Por exemplo: 
        /// 
        /// Usando como parâmetro "codigo" e como valor 12, será retornado:
        /// 
        /// "codigo = 12"
        /// 
        /// Usando mais de um parâmetro e valor "and" será automaticamente inserido
        /// a cada dois parâmetros ou valores.
        /// 
        /// Por exemplo:
        /// 
        /// Usando os parâmetros ("codigo","nome") e os valores inteiros (12,0)
        /// 
        /// Será retornado 
        /// 
        /// "codigo = 12 and nome = 0"
        /// 
        /// </summary>
        /// <typeparam name="T">Tipo dos parâmetros em valores</typeparam>
        /// <param name="parametros">Lista de campos</param>
        /// <param name="valores">Lista de valores que correspondem a lista de campos</param>
        /// <returns></returns>
        public static string MontaFiltro<T>(IList<string> parametros, IList<T> valores)
        {
            // Empty lists return an empty string; valores must hold at least as many items as
            // parametros or indexing throws.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; ( i < parametros.Count ); i++)
            {
                str.Append(parametros[i]);
                str.Append('=');
                // Only when T is string are values wrapped in single quotes; other types are
                // appended with ToString.
                if (typeof(T) == typeof(string)) {
                    str.Append('\'');
                }
                str.Append(typeof(T) == typeof(string) ? (object)Convert.ToString(valores[i]).Replace("'", "''") : valores[i]);
                if (typeof(T) == typeof(string)) {
                    str.Append('\'');
                }
                str.Append(' ');
                if (i != (parametros.Count - 1))
                {
                    str.Append("and ");
                }
            }
            // Trim removes the space left after the last value.
            return str.ToString().Trim();
        }

        /// <summary>
        /// Método que busca em todos os campos setados em camposDaPesquisa para mostrar as informações
        /// 
        /// E a condição de busca é montada automaticamente de acordo
        /// com as codições definidas no método MontaFiltro 
        /// 
        /// </summary> 
        /// <returns></returns>
        private string MontaWhereCamposPesquisa()
        {
            string where = string.Empty;
            // A null CamposDaPesquisa throws here; an empty one gives no WHERE clause, so every
            // row is selected.
            if (this._camposDaPesquisa.Count > 0) {
                for (int i = 0; i < _camposDaPesquisa.Count; i++)
                {
                    if (i > 0)
                    {
                        where = where + " and " + _camposDaPesquisa[i] + " = " + GetParametro(_camposDaPesquisa[i]);
                    }
                    else
                    {
                        where = _camposDaPesquisa[i] + " = " + GetParametro(_camposDaPesquisa[i]);
                    }
                }
                where = "WHERE " + where;
            }
            return where;
        }

        /// <summary>
        /// Query que seleciona os registros de acordo com os campos da pesquisa
        /// 
        /// </summary>
        public virtual string QuerySelecionaPorCondicao
        {
            get
            {                
                return string.Format("SELECT * FROM {0} " + MontaWhereCamposPesquisa(), Nome);
            }
        }

        /// <summary>
        /// Buscar o campo código da tabela
        /// </summary>
        public virtual string QueryCampoCodigoDaTabela
        {
            get
            {
                return string.Format("SELECT {0} FROM {1} ", CampoCodigoTabela, Nome);
            }
        }

        /// <summary>
        /// Apaga os registros marcados para deleção.
        /// </summary>
        public virtual string QueryApagaRegistrosMarcados
        {
            get
            {
                // CampoControleDelecaoPosImportacao must be set, or the text has no column before
                // "= 1".
                return string.Format("DELETE FROM {0} WHERE {1} = 1", Nome, CampoControleDelecaoPosImportacao);
            }
        }

        /// <summary>
        /// Marca todos os registros da tabela para serem apagados.
        /// </summary>
        public virtual string QueryMarcaRegistrosParaApagar
        {
            get
            {
                // Marks every row; together with QueryApagaRegistrosMarcados, rows not unmarked in
                // between are deleted.
                return string.Format("UPDATE {0} SET {1} = 1", Nome, CampoControleDelecaoPosImportacao);
            }
        }
    }
}
