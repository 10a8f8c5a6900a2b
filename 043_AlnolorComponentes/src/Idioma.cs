using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using System.IO;
using lbConexao;
using str = resources.constantes;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Language record stored through the Cadastro base: table and key are fixed in the
    /// constructor, and the base moves between records and keeps the Codigo string.
    /// </summary>
    public class Idioma : Cadastro
    {
        /// <summary>Code of the Lithuanian language; its number is not known here, so no registered language matches it.</summary>
        public const int LITUANO = -1;

        private bool idiomaPadrao = false;
        private string descricao = string.Empty;

        public Idioma()
        {
            this.Tabela = str.tabIdioma;
            this.Chave = TBridiomas.ididioma;
        }

        public bool IdiomaPadrao
        {
            get { return this.idiomaPadrao; }
            set { this.idiomaPadrao = value; }
        }

        public string Descricao
        {
            get { return this.descricao; }
            set { this.descricao = value; }
        }

        /// <summary>
        /// Resets the record to an empty state and raises OnCadastroVazio, so bound screens clear
        /// themselves too.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.Descricao = string.Empty;
            this.IdiomaPadrao = false;
            if (OnCadastroVazio != null)
                this.OnCadastroVazio(this, new EventArgs());
        }

        public override bool Salva()
        {
            bool bRet = false;
            try
            {
                this.AbreConexao();
                SqlCommand comm = new SqlCommand(str.sp_ID_IDIOMAS_GRAVA, this.Conexao);
                comm.CommandType = CommandType.StoredProcedure;
                // Codigo is a string but the parameter is Int, so the conversion happens when the
                // command runs; a non-numeric code fails there and goes through the SqlException
                // path.
                comm.Parameters.Add("@ididioma", SqlDbType.Int).Value = this.Codigo;
                comm.Parameters.Add("@Descricao", SqlDbType.VarChar, 50).Value = this.Descricao;
                comm.Parameters.Add("@IdiomaPadrao", SqlDbType.Bit).Value = this.IdiomaPadrao;
                comm.ExecuteNonQuery();
                bRet = true;
                // IndiceAtual only moves after the procedure succeeds, so a failed save leaves the
                // current position unchanged.
                this.IndiceAtual = this.Codigo;
            }
            catch (SqlException)
            {
                if (this.OnErroCadastro != null)
                    this.OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                this.FechaConexao();
            }
            return bRet;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only a result of exactly one row loads the fields; zero rows or several rows both
            // clear the record.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                System.Data.DataRow row = dados.Tables[0].Rows[0];
                this.Codigo = row[TBridiomas.ididioma].ToString();
                this.Descricao = row["descricao"].ToString();
                // The padrao column is read as text and then parsed, so the stored value must turn
                // into "True" or "False"; anything else throws.
                this.IdiomaPadrao = Convert.ToBoolean(row["padrao"].ToString());
                if (this.OnDadoAtualizado != null)
                    this.OnDadoAtualizado(this, new EventArgs());
            }
            else
                this.LimpaCampos();
        }

        /// <summary>
        /// Recupera o código do idioma padrão, se nenhum for cadastrado o primeiro
        /// idioma será cadastrado com o código 1 e será o idioma padrão.
        /// </summary>
        /// <returns>Código do idioma padrão</returns>
        public int IdiomaDefault()
        {
            DataSet ds = new DataSet();
            int numeroIdioma = 0;
            try
            {
                this.AbreConexao();
                SqlDataAdapter adap = new SqlDataAdapter(str.sqlIdiomaDefault, this.Conexao);
                adap.Fill(ds);
                // The first row returned by the query is taken as the default language; when there
                // are none, language 1 is created as the default.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    numeroIdioma = Convert.ToInt32(ds.Tables[0].Rows[0][TBridiomas.ididioma].ToString());
                }
                else
                {
                    // Moving to the last record and converting a non-empty code throws when it is
                    // not numeric, which sends the method to the catch and makes it return 0.
                    this.Ultimo(null);
                    if (this.Codigo != string.Empty)
                        Convert.ToInt32(this.Codigo);
                    this.Novo();
                    // The new language always gets code 1, whatever codes already exist.
                    this.Codigo = "1";
                    this.Descricao = TextosCaixa.RS255;
                    this.IdiomaPadrao = true;
                    // Salva reports its own SQL errors through an event and returns false, yet 1
                    // is returned whether or not the save worked.
                    this.Salva();
                    numeroIdioma = 1;
                }
            }
            catch (Exception)
            {
                // Any failure, including an empty result set or a conversion error, returns 0, and
                // the connection is still closed in finally.
                return numeroIdioma = 0;
            }
            finally
            {
                this.FechaConexao();
            }
            return numeroIdioma;
        }

        #region Eventos gerados pela classe

        /// <summary>
        /// Evento gerado quando a classe limpa os campos do cadastro
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Evento gerado quando a classe atualiza os campos do cadastro
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Evento gerado quando a uma exceção é detectada durante o processo
        /// de gravacao na base de dados.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #endregion

        /// <summary>
        /// Verifica se existe arquivo com a extensão .xml que contem novos
        /// textos de idiomas, caso exista grava na base de dados os textos
        /// do idioma informado e apaga o arquivo.
        /// </summary>
        /// <param name="PastaComIdiomas">Caminho para os arquivos</param>
        /// <param name="Idioma">Código do idioma cujos textos são gravados</param>
        public void ChecaNovosTextosIdiomas(string PastaComIdiomas, int Idioma)
        {
            // The folder string is joined directly to the file name, so it must already end with a
            // path separator.
            if (File.Exists(PastaComIdiomas + str.xmlIdiomas))
            {
                TextoIdioma caixaTexto = new TextoIdioma();
                // The text writer shares this record's open connection instead of opening its own.
                caixaTexto.Conexao = this.Conexao;
                DataSet dtsetIdiomas = new DataSet();
                dtsetIdiomas.ReadXml(PastaComIdiomas + str.xmlIdiomas);
                foreach (DataRow regIdiomas in dtsetIdiomas.Tables[0].Rows)
                {
                    // The file can hold texts for several languages; only the rows whose ididioma
                    // matches the given code are written.
                    if (Convert.ToInt32(regIdiomas["ididioma"].ToString()) == Idioma)
                    {
                        InfoTextoIdioma caixas;
                        caixas = new InfoTextoIdioma();
                        caixas.Numero = Convert.ToInt32(regIdiomas["Numero"].ToString());
                        caixas.Referencia = Convert.ToInt32(regIdiomas["Referencia"].ToString());
                        caixas.Texto = regIdiomas["Texto"].ToString();
                        caixaTexto.SalvaTexto(caixas, Idioma, false);
                    }
                }
                // The file is deleted after a single language has been imported, so rows for other
                // languages in it are discarded.
                File.Delete(PastaComIdiomas + str.xmlIdiomas);
            }
        }

        /// <summary>
        /// Verifica se existe arquivo com a extensão .xml que contem novos
        /// idiomas, caso exista realiza comparações em relação a existencia
        /// ou não de idiomas na base de dados.
        /// </summary>
        /// <param name="PastaComIdiomas">Caminho para os arquivos</param>
        public void ChecaNovosIdiomas(string PastaComIdiomas)
        {
            if (File.Exists(PastaComIdiomas + str.xmlIdiomasDef))
            {
                DataSet dtsetIdiomas = new DataSet();
                dtsetIdiomas.ReadXml(PastaComIdiomas + str.xmlIdiomasDef);
                byte[] textosIdiomas = File.Exists(PastaComIdiomas + str.xmlIdiomas) ? File.ReadAllBytes(PastaComIdiomas + str.xmlIdiomas) : null;
                foreach (DataRow regIdiomas in dtsetIdiomas.Tables[0].Rows)
                {
                    int idid = Convert.ToInt32(regIdiomas["ididioma"].ToString());
                    // Each language is updated when it is found and inserted as new otherwise; in
                    // both cases the fields below overwrite the current record.
                    if (this.Localiza(idid, (SqlTransaction)null) == false)
                    {
                        this.Novo();
                    }
                    this.Codigo = Convert.ToString(idid);
                    this.Descricao = regIdiomas["descricao"].ToString();
                    this.IdiomaPadrao = Convert.ToBoolean(regIdiomas["padrao"].ToString());
                    this.Salva();
                    // Texts are imported inside the loop; each import deletes the texts file, so
                    // its contents are written back before every language is handled.
                    if (textosIdiomas != null)
                        File.WriteAllBytes(PastaComIdiomas + str.xmlIdiomas, textosIdiomas);
                    this.ChecaNovosTextosIdiomas(PastaComIdiomas, Convert.ToInt32(this.Codigo));
                }
                // Both files are deleted only when no exception occurred; a bad row leaves them in
                // place so the import can be tried again.
                File.Delete(PastaComIdiomas + str.xmlIdiomasDef);
            }
        }
    }
}
