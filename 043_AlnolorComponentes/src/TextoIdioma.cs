using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Loads and edits interface texts in tbTexto, one row per number and language.
    /// </summary>
    public class TextoIdioma : AcessoBanco
    {
        #region Atributos

        /// <summary>
        /// Texto com estrutura de dados para livre manipulação
        /// </summary>
        private InfoTextoIdioma[] _textosIdioma;

        #endregion

        #region Construtores

        public TextoIdioma() : base() { }

        #endregion

        /// <summary>
        /// Atributo Textos principal do objeto
        /// </summary>
        public InfoTextoIdioma[] TextosIdioma
        {
            get { return this._textosIdioma; }
            set { this._textosIdioma = value; }
        }

        /// <summary>
        /// Recupera as informações necessárias para o preenchimento do array TextosIdioma
        /// </summary>
        /// <param name="Idioma">Integer. Código do idioma a ser recuperado</param>
        public void CarregaTextos(int Idioma)
        {
            this.CarregaTextos(Idioma, false);
        }

        /// <summary>
        /// Carrega textos
        /// </summary>
        /// <param name="Idioma">Código do idioma</param>
        /// <param name="OrdemAlfabetica">Carregar em ordem alfabetica?</param>
        /// <param name="tag">Coloque um valor se quiser carregar textos de uma tag específica</param>
        public void CarregaTextos(int Idioma, bool OrdemAlfabetica, int? tag = null)
        {
            DataSet ds = new DataSet();

            try
            {
                AbreConexao();

                string wheresql;
                if (tag.HasValue)
                {
                    // Only placeholders 0, 1, 2 and 4 are used, so the filter is "idioma = X AND
                    // numero = tag"; "referencia" does not appear.
                    wheresql = string.Format("{0} = {1} AND {2} = {4}", "idioma", Idioma, "numero", "referencia", tag.Value);
                }
                else
                {
                    wheresql = string.Format("{0} = {1}", "idioma", Idioma);
                }

                // Cria DataTable a partir da query
                DataTable table = this.ListaRegistros("*", "tbTexto", wheresql, OrdemAlfabetica ? "texto" : "numero", false).Tables[0];

                // Errors pass out to the caller; after a failure the array may still hold the
                // previous load or be partly filled.
                this._textosIdioma = new InfoTextoIdioma[table.Rows.Count];

                int i = 0;
                foreach (DataRow row in table.Rows)
                {
                    // Converting through ToString makes a NULL column throw, which stops the load at
                    // that row.
                    this._textosIdioma[i].Numero = Convert.ToInt32(row["numero"].ToString());
                    this._textosIdioma[i].Referencia = Convert.ToInt32(row["referencia"].ToString());
                    this._textosIdioma[i].Texto = row["texto"].ToString();

                    i++;
                }
            }
            catch (System.Exception)
            { throw; }
            finally
            {
                FechaConexao();
            }
        }


        /// <summary>
        /// Resgata a informação se o texto existe ou não antes de tentar inserir para evitar duplicidade.
        /// </summary>
        /// <param name="Numero">Tag do Texto a ser atualizada.</param>
        /// <param name="Idioma">Código do idioma do texto.</param>
        /// <returns>Retorna o texto selecionado de acordo com o parâmetro passado.</returns>
        public Boolean VerificaTextoExiste(Int32 Numero, Int32 Idioma)
        {
            Boolean existe = false;
            SqlDataReader dados = null;

            try
            {
                AbreConexao();

                // Exceptions are not caught here; the finally block still closes the reader and
                // the connection.
                SqlCommand cmd = new SqlCommand(String.Format("SELECT * FROM tbTexto WHERE numero = {0} AND idioma = {1}", Numero, Idioma), Conexao);
                dados = cmd.ExecuteReader();
                if (dados.HasRows)
                {
                    existe = true;
                }
            }
            finally
            {
                // Fecha Data Reader
                if (dados != null)
                {
                    dados.Close();
                    dados = null;
                }

                // Desconecta
                FechaConexao();
            }
            // Retorna

            return (existe);
        }

        /// <summary>
        /// Salva o Texto no banco de dados, No modo inserir ou atualizar de acordo 
        /// </summary>
        /// <param name="Texto">Estrutura InfoTextoIdioma com as informações a serem salvas.</param>
        /// <param name="Idioma">Código referencia do idioma do texto.</param>
        /// <param name="CarregaTexto">Booleano, carregar os textos ao termino? util para inserir varios textos</param>
        /// <returns>Retorna False em caso de Erro.</returns>
        public Boolean SalvaTexto(InfoTextoIdioma Texto, Int32 Idioma, Boolean CarregaTexto = true)
        {
            Boolean bSucesso;

            try
            {
                this.AbreConexao();

                SqlCommand Comando = new SqlCommand("spTextoSalva", this.Conexao);
                Comando.CommandType = CommandType.StoredProcedure;

                Comando.Parameters.Add("@idioma", SqlDbType.Int).Value = Idioma;
                Comando.Parameters.Add("@referencia", SqlDbType.Int).Value = Texto.Referencia;
                Comando.Parameters.Add("@numero", SqlDbType.Int).Value = Texto.Numero;
                // Texts longer than 1024 characters do not fit this parameter size.
                Comando.Parameters.Add("@texto", SqlDbType.VarChar, 1024).Value = Texto.Texto;

                Comando.ExecuteNonQuery();

                bSucesso = true;
            }
            // Se ocorreu erro na execução da listagem, captura e trata a exceção
            catch (SqlException erro)
            {
                // Only SqlException is handled; other exceptions propagate after the connection is
                // closed.
                bSucesso = false;
            }
            finally
            {
                // Desconecta
                this.FechaConexao();
            }
            // The reload runs even after a failed save, so TextosIdioma reflects what is in the
            // database.
            if (CarregaTexto)
            {
                // Atualiza novamente os textos do array
                this.CarregaTextos(Idioma);
            }
            // Retorna
            return (bSucesso);
        }


        /// <summary>
        /// Apaga o Texto do banco de dados sem afetar as traduções de outros idiomas.
        /// </summary>
        /// <param name="Idioma">Código referencia do idioma a ser apagado.</param>
        /// <param name="Numero">Código referencia (numero) do registro a ser apagado.</param>
        /// <returns>Retorna False em caso de Erro.</returns>
        public Boolean ApagaTexto(int Idioma, int Numero)
        {
            Boolean bSucesso;

            try
            {
                this.AbreConexao();
                // Cria Comando
                SqlCommand Comando = new SqlCommand(String.Format("DELETE FROM tbTexto WHERE idioma = {0} AND numero = {1}", Idioma, Numero), Conexao);

                Comando.CommandType = System.Data.CommandType.Text;

                // Executa Comando
                Comando.ExecuteNonQuery();

                bSucesso = true;
            }
            // Se ocorreu erro na execução da listagem, captura e trata a exceção
            catch (SqlException erro)
            {
                bSucesso = false;
            }
            finally
            {
                // Desconecta
                this.FechaConexao();
            }
            // Atualiza novamente os textos do array
            this.CarregaTextos(Idioma);

            // Retorna
            return (bSucesso);
        }


        /// <summary>
        /// Recupera um novo número a ser utilizado para inserção de texto. O mesmo é recuperado através do seguinte calculo:
        /// maior Número do idioma informado + 1 
        /// </summary>
        /// <param name="Idioma">Código do idioma</param>
        /// <returns>Integer. Número a ser utilizado</returns>
        public Int32 GeraNovoNumero(Int32 Idioma)
        {
            using (DataSet ds = new DataSet())
            {
                try
                {
                    this.AbreConexao();

                    using (SqlDataAdapter da = new SqlDataAdapter(String.Format("SELECT MAX(numero) AS ultimo FROM tbTexto WHERE idioma = {0}", Idioma), Conexao))
                    {
                        da.Fill(ds);
                    }
                }
                catch (System.Exception) { throw; }
                finally
                {
                    this.FechaConexao();
                }

                // Returns MAX(numero) + 1. A language with no texts gives NULL, which counts as 0.
                object ultimo = ds.Tables[0].Rows[0]["ultimo"];
                return (ultimo == DBNull.Value ? 0 : Convert.ToInt32(ultimo)) + 1;
            }
        }

        /// <summary>
        /// Obtem lista de textos traduzidos por determinada TAG
        /// </summary>
        /// <param name="referencia">Tag (referencia) do texto</param>
        /// <returns></returns>
        public List<ETextoTraducao> ObtemTextosPorReferencia(int referencia)
        {
            List<ETextoTraducao> listaTextos = new List<ETextoTraducao>();

            using (DataSet ds = new DataSet())
            {
                try
                {
                    this.AbreConexao();

                    // Returns the rows of every language, sorted by text. Unlike the loaders
                    // above, errors propagate.
                    using (SqlDataAdapter da = new SqlDataAdapter(string.Format("SELECT * FROM tbTexto WHERE referencia = {0} ORDER BY {1}", referencia, "texto"), Conexao))
                    {
                        da.Fill(ds);

                        if (ds.Tables.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                ETextoTraducao texto = new ETextoTraducao();

                                texto.Tag = Metodos.DBNullAsInt(row["numero"]);
                                texto.Texto = Metodos.DBNullAsString(row["texto"]);

                                listaTextos.Add(texto);
                            }
                        }
                    }
                }
                finally
                {
                    this.FechaConexao();
                }
            }

            return listaTextos;           
        }


        /// <summary>
        /// Obtem lista de textos traduzidos cujo texto seja igual ao informado
        /// </summary>
        /// <param name="texto">Texto a saber se foi traduzido</param>
        /// <returns></returns>
        public List<ETextoTraducao> ObtemTextosPorTexto(string texto)
        {
            List<ETextoTraducao> listaTextos = new List<ETextoTraducao>();

            using (DataSet ds = new DataSet())
            {
                try
                {
                    this.AbreConexao();

                    // The text is passed as a parameter; a null argument is searched as an empty
                    // string.
                    using (SqlDataAdapter da = new SqlDataAdapter(string.Format("SELECT * FROM tbTexto WHERE texto = @texto ORDER BY {0}", "texto"), Conexao))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@texto", texto ?? string.Empty);
                        da.Fill(ds);

                        if (ds.Tables.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                ETextoTraducao texto2 = new ETextoTraducao();

                                texto2.Tag = Metodos.DBNullAsInt(row["numero"]);
                                texto2.Texto = Metodos.DBNullAsString(row["texto"]);

                                listaTextos.Add(texto2);
                            }
                        }
                    }
                }
                finally
                {
                    this.FechaConexao();
                }
            }

            return listaTextos;
        }

        /// <summary>
        /// Obtem lista sde textos traduzidos a partir do número informado
        /// </summary>
        /// <param name="numero">Número a ser verificado</param>
        /// <returns><cref object="List<ETextoTraducao>"/> com os textos traduzidos referente ao número informado</returns>
        public List<ETextoTraducao> ObtemTextosPorNumero(int numero)
        {
            List<ETextoTraducao> listaTextos = new List<ETextoTraducao>();

            using (DataSet ds = new DataSet())
            {
                try
                {
                    this.AbreConexao();

                    using (SqlDataAdapter da = new SqlDataAdapter(string.Format("SELECT * FROM tbTexto WHERE numero = {0} ORDER BY {1}", numero, "texto"), Conexao))
                    {
                        da.Fill(ds);

                        if (ds.Tables.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                ETextoTraducao texto = new ETextoTraducao();

                                texto.Tag = Metodos.DBNullAsInt(row["numero"]);
                                texto.Texto = Metodos.DBNullAsString(row["texto"]);

                                listaTextos.Add(texto);
                            }
                        }
                    }
                }
                finally
                {
                    this.FechaConexao();
                }
            }

            return listaTextos;
        }


        /// <summary>
        /// Obtem uma coleção de tabela com todos os idioma disponíveis para tradução e informações de traduções
        /// </summary>
        /// <returns>Coleção de traduções disponíveis.</returns>
        public IEnumerable<ETextoTraducao> ObtemTodosTraducoes()
        {
            List<ETextoTraducao> retorno = new List<ETextoTraducao>();

            // A null filter selects the whole table. The conversions throw on NULL numero or
            // idioma.
            using (DataSet resultado = this.ListaRegistros("*", "tbTexto", null, "numero", false))
            {
                // Tables[0] is read without checking Count, so a DataSet with no table throws.
                if (resultado.Tables != null && resultado.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < resultado.Tables[0].Rows.Count; i++)
                    {
                        ETextoTraducao informacao = new ETextoTraducao();
                        informacao.Tag = Convert.ToInt32(resultado.Tables[0].Rows[i]["numero"]);
                        informacao.Texto = Convert.ToString(resultado.Tables[0].Rows[i]["texto"]);
                        informacao.Idioma = Convert.ToInt32(resultado.Tables[0].Rows[i]["idioma"]);

                        retorno.Add(informacao);
                    }
                }
            }

            return retorno;
        }
    }
}
