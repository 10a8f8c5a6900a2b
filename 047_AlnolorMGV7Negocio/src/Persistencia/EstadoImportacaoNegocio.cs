/*
 * Keeps a single database row that tracks the progress of a multi-file import and rewrites it as
 * the import advances. The class inherits its persistence from AbstractNegocio and works on one
 * EstadoImportacaoTO held in a field: MontaTO and AtualizaDados fill it from query results,
 * ObtemParametros turns it back into SQL parameters, and the progress methods change it and then
 * call Salva. MarcaInicioImportacao must come first, because it inserts the row and copies the key
 * into the TO. After that the order per file is IniciaNovoArquivo, then IncrementaProcesso once
 * per line, then FimArquivo, and NovaAtividade can be called at any point. The two interface
 * regions only forward ICadastro and IAcessoBanco members to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.Componentes.TabelaBase;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia {
    /// <summary>
    /// Table, key column and row-to-TO mapping are set in ConstroiClasse, and everything else about
    /// storage comes from AbstractNegocio.
    /// </summary>
    public class EstadoImportacaoNegocio : AbstractNegocio, IEstadoImportacaoNegocio {
        /// <summary>
        /// Current import state. AtualizaDados, LimpaCampos and SelecionaPorCodigo replace it, the
        /// progress methods change it in place, and ObtemParametros reads it whenever a save builds
        /// its parameters.
        /// </summary>
        EstadoImportacaoTO estadoImportacaoTO;

        #region Construtores
        /// <summary>
        /// Passes the unit number to the base class and then does the same setup as the
        /// parameterless constructor.
        /// </summary>
        public EstadoImportacaoNegocio(int numeroUnidade) : base(numeroUnidade) {
            ConstroiClasse();
        }

        public EstadoImportacaoNegocio()   {
            ConstroiClasse();
        }

        /// <summary>
        /// Sets up the empty TO, the table definition object, the table name taken from it and the
        /// key column EIM_CODIGO, so base-class queries know which table and key to use.
        /// </summary>
        private void ConstroiClasse()   {
            estadoImportacaoTO = new EstadoImportacaoTO();
            SQLObj = new tbEstadoImportacao();
            Tabela = SQLObj.Nome;
            Chave = "EIM_CODIGO";
        }

        #endregion
        #region Métodos Auxiliares

        /// <summary>
        /// Retorna um Array de parametros
        /// </summary>
        protected override SqlParameter[] ObtemParametros()     {
            // Builds one parameter per column from the current TO, naming each through
            // GetParametro. The column name EIM_LINHAS_CONCLUÍDAS, with its accented Í, must be
            // spelled the same here and in MontaTO.
            return new SqlParameter[] {
                new SqlParameter(GetParametro("EIM_CODIGO"),estadoImportacaoTO.Codigo),
                new SqlParameter(GetParametro("EIM_DATA_INICIO"),estadoImportacaoTO.DataInicio),
                new SqlParameter(GetParametro("EIM_INDICE_ARQ_ATUAL"),estadoImportacaoTO.IndiceArquivoAtual),
                new SqlParameter(GetParametro("EIM_LINHAS_CONCLUÍDAS"),estadoImportacaoTO.LinhasConcluidas),
                new SqlParameter(GetParametro("EIM_LOG"),estadoImportacaoTO.Log.NullAsString()),
                new SqlParameter(GetParametro("EIM_NOME_ARQ_ATUAL"),estadoImportacaoTO.NomeArquivoAtual),
                new SqlParameter(GetParametro("EIM_PORCENT_ARQ_CONCLUIDO"),estadoImportacaoTO.PorcentArqConcluido),
                new SqlParameter(GetParametro("EIM_PORCENT_TOTAL_CONCLUIDO"),estadoImportacaoTO.PorcentTotalConcluido),
                new SqlParameter(GetParametro("EIM_TOTAL_ARQUIVOS"),estadoImportacaoTO.TotalArquivos),
                new SqlParameter(GetParametro("EIM_TOTAL_LINHAS_ARQUIVO"),estadoImportacaoTO.TotalLinhasArquivo),
                new SqlParameter(GetParametro("EIM_DESCRICAO_ATIVIDADE"),estadoImportacaoTO.DescricaoAtividade)
            };
        }

        /// <summary>
        /// Método que atualiza o TO com os dados do banco
        /// </summary>
        public override void AtualizaDados(DataSet dados) {

            // Only the first row of the first table is used, and any further rows are ignored. An
            // empty result resets the TO through LimpaCampos, which raises the empty-record event
            // before the data-updated event below.
            if (dados.Tables[0].Rows.Count > 0) {
                var dr = dados.Tables[0].Rows[0];
                estadoImportacaoTO = (EstadoImportacaoTO)this.MontaTO(dr);
            }
            else {
                this.LimpaCampos();
            }

            // Raised in both branches, so listeners are notified whether a row was loaded or the
            // fields were cleared.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Monta o objeto TO com os dados do banco
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual) {
            // Reads every column by name into a new TO rather than the held field, so callers
            // decide whether to keep it. The date and integer columns go through Convert, while
            // Log and DescricaoAtividade go through helper extensions.
            EstadoImportacaoTO estadoImportacaoTOTemp = new EstadoImportacaoTO();
            estadoImportacaoTOTemp.Codigo = (drAtual["EIM_CODIGO"]).ToString();
            estadoImportacaoTOTemp.DataInicio = Convert.ToDateTime(drAtual["EIM_DATA_INICIO"]);
            estadoImportacaoTOTemp.IndiceArquivoAtual = Convert.ToInt32(drAtual["EIM_INDICE_ARQ_ATUAL"]);
            estadoImportacaoTOTemp.LinhasConcluidas = Convert.ToInt32(drAtual["EIM_LINHAS_CONCLUÍDAS"]);
            estadoImportacaoTOTemp.Log = drAtual["EIM_LOG"].NullAsString();
            estadoImportacaoTOTemp.NomeArquivoAtual = Convert.ToString(drAtual["EIM_NOME_ARQ_ATUAL"]);
            estadoImportacaoTOTemp.PorcentArqConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_ARQ_CONCLUIDO"]);
            estadoImportacaoTOTemp.PorcentTotalConcluido = Convert.ToInt32(drAtual["EIM_PORCENT_TOTAL_CONCLUIDO"]);
            estadoImportacaoTOTemp.TotalArquivos = Convert.ToInt32(drAtual["EIM_TOTAL_ARQUIVOS"]);
            estadoImportacaoTOTemp.TotalLinhasArquivo = Convert.ToInt32(drAtual["EIM_TOTAL_LINHAS_ARQUIVO"]);
            estadoImportacaoTOTemp.DescricaoAtividade = drAtual["EIM_DESCRICAO_ATIVIDADE"].DBNullAsString();
            return estadoImportacaoTOTemp;
        }

        /// <summary>
        /// Seta o valor padrao dos campos do cadastro
        /// </summary>
        public override void LimpaCampos() {
            // Clears the base-class key as well as the TO, so the next insert does not carry over
            // an earlier code.
            this.Codigo = string.Empty;
            estadoImportacaoTO = this.ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna um TO com os valores padrao dos campos do cadastro
        /// </summary>
        public EstadoImportacaoTO ValorPadrao() {
            // Every counter and percentage starts at 0, the strings start empty, and DataInicio
            // takes the local clock at the moment of the call.
            return new EstadoImportacaoTO() {
                TotalArquivos = 0, IndiceArquivoAtual = 0, NomeArquivoAtual = string.Empty,
                TotalLinhasArquivo = 0, LinhasConcluidas = 0, PorcentArqConcluido = 0,
                PorcentTotalConcluido = 0, Log = String.Empty, DataInicio = DateTime.Now, 
                DescricaoAtividade = string.Empty
            };
        }

        public void LimpaRegistros() {
            // Deletes rows whose start date is 30 or more days before the server date. SQL Server
            // datediff(day) counts midnight crossings, so a row started at 23:59 on the 1st is
            // removed at 00:01 on the 31st, just over 29 elapsed days.
            string query = "Delete tbEstadoImportacao where datediff(day, EIM_DATA_INICIO, getdate()) >= 30 ";
            ExecutaEscalar(query);
        }

        /// <summary>
        /// Consulta os ultimos dados relacionados a estado de importação, deve retornar somente 1 registro ordenado pelo ultimo código inserido.
        /// </summary>
        public DataTable ConsultaEstadoImportacao() {
            // Takes the row with the highest EIM_CODIGO. WITH (NOLOCK) reads without shared locks,
            // so the result can include uncommitted changes from an import that is still saving.
            string query = @"select top 1 * from dbo.tbEstadoImportacao  WITH (NOLOCK) order by EIM_CODIGO DESC";
            return Seleciona(query).Tables[0];
        }

        /// <summary>
        /// Retorna o estado de importação, de acordo com o código informado
        /// </summary>
        public EstadoImportacaoTO SelecionaPorCodigo(string codigo) {
            // If no row matches, this default-constructed TO is returned, not ValorPadrao, and it
            // still replaces the held field.
            EstadoImportacaoTO estadoImportacaoTOTemp = new EstadoImportacaoTO();
            // The parameter name is passed as written, without GetParametro.
            var parametros = new SqlParameter[]{
                new SqlParameter("EIM_CODIGO", codigo)
            };
            var dsTemp = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);

            if (dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0) {
                estadoImportacaoTOTemp = (EstadoImportacaoTO)MontaTO(dsTemp.Tables[0].Rows[0]);
            }

            estadoImportacaoTO = estadoImportacaoTOTemp;
            return estadoImportacaoTOTemp;
        }


        /// <summary>
        /// Importação foi iniciada, inicia o cadastro desta importação
        /// </summary>
        public void MarcaInicioImportacao(int totalArquivos) {
            // Resets the TO and the key first, so a new import never inherits counters from the
            // previous one.
            this.LimpaCampos();
            this.estadoImportacaoTO.DataInicio = DateTime.Now;
            this.estadoImportacaoTO.TotalArquivos = totalArquivos;
            // Marks the save as an insert. Every later progress method sets this back to false so
            // its save updates the same row.
            this.NovoRegistro = true;
            this.Salva();
            // Copies the key held by the base class after the insert into the TO, so the
            // parameters built by later saves address the row just created.
            this.estadoImportacaoTO.Codigo = this.Codigo;
        }


        public void IniciaNovoArquivo(string descricaoArquivo,int totalLinhas, string descricaoAtividade) {
            if (!this.estadoImportacaoTO.NomeArquivoAtual.Equals(descricaoArquivo)) {
                this.estadoImportacaoTO.NomeArquivoAtual = descricaoArquivo;
            }

            // Line counters and the file percentage restart for each file, while
            // IndiceArquivoAtual and PorcentTotalConcluido are left for FimArquivo.
            this.estadoImportacaoTO.TotalLinhasArquivo = totalLinhas;            
            this.estadoImportacaoTO.LinhasConcluidas = 0;            
            this.estadoImportacaoTO.PorcentArqConcluido = 0;

            int codDescr = 0;
            // A numeric description is taken as a translation tag code, so "123" is stored as
            // TraduzTag(123). Any other text, such as "Lendo clientes", is stored unchanged.
            if (int.TryParse(descricaoAtividade, out codDescr)) {
                this.estadoImportacaoTO.DescricaoAtividade = TraducaoAlnolor.ObtemInstancia().TraduzTag(codDescr);
            }
            else {
                this.estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;
            }

            this.NovoRegistro = false;
            this.Salva();
        }

        /// <summary>
        /// Advances the file counter and recomputes the overall percentage. With forcaFinalizacao
        /// the index jumps straight to TotalArquivos.
        /// </summary>
        public void FimArquivo(bool forcaFinalizacao=false) {
            if (forcaFinalizacao)
                this.estadoImportacaoTO.IndiceArquivoAtual = this.estadoImportacaoTO.TotalArquivos;
            else this.estadoImportacaoTO.IndiceArquivoAtual++;

            // Example: index 2 of 5 becomes 3, and 3 / 5 * 100 gives 60. A forced finish gives 5 /
            // 5, which is 100. When TotalArquivos is 0 the overall percentage keeps its previous
            // value.
            if (this.estadoImportacaoTO.TotalArquivos > 0)
                this.estadoImportacaoTO.PorcentTotalConcluido = (int)((double)this.estadoImportacaoTO.IndiceArquivoAtual / (double)this.estadoImportacaoTO.TotalArquivos * 100);
            this.NovoRegistro = false;
            this.Salva();
        }

        /// <summary>
        /// Same numeric-or-text rule as IniciaNovoArquivo, but through Convert.ToInt32 and a
        /// catch-all. Any exception, whether from parsing or from TraduzTag, falls back to the raw
        /// text. Convert.ToInt32 turns a null string into 0, so null is translated as tag 0.
        /// </summary>
        public void NovaAtividade(string descricaoAtividade) {
            try {
                int codDescricao = Convert.ToInt32(descricaoAtividade);
                this.estadoImportacaoTO.DescricaoAtividade = TraducaoAlnolor.ObtemInstancia().TraduzTag(codDescricao);
            }
            catch {
                this.estadoImportacaoTO.DescricaoAtividade = descricaoAtividade;
            }
            this.NovoRegistro = false;
            this.Salva();
        }

        /// <summary>
        /// Called once per processed line. It saves only when the file percentage has grown by at
        /// least 20 points since the last save, or has reached 100. This limits how many database
        /// writes an import makes.
        /// </summary>
        public void IncrementaProcesso() {
            var porcentAnterior = this.estadoImportacaoTO.PorcentArqConcluido;

            // The line count stops at TotalLinhasArquivo, so extra calls cannot push the
            // percentage past 100.
            if (this.estadoImportacaoTO.LinhasConcluidas < this.estadoImportacaoTO.TotalLinhasArquivo)
                this.estadoImportacaoTO.LinhasConcluidas++;

            this.estadoImportacaoTO.PorcentArqConcluido = (int)((double)this.estadoImportacaoTO.LinhasConcluidas / (double)this.estadoImportacaoTO.TotalLinhasArquivo * 100);

            // salva se diferença for 20% 
            // ou se for para concluir
            if ((this.estadoImportacaoTO.PorcentArqConcluido - porcentAnterior) >= 20 ||
                this.estadoImportacaoTO.PorcentArqConcluido == 100) {

                // This stops repeat saves once the file is at 100: further calls give 100 again,
                // equal to porcentAnterior, so nothing is written.
                if (this.estadoImportacaoTO.PorcentArqConcluido != porcentAnterior) {
                    this.NovoRegistro = false;
                    this.Salva();
                }
            }
            else this.estadoImportacaoTO.PorcentArqConcluido = porcentAnterior;
        }



        #endregion

        #region ICadastro Members

        /// <summary>
        /// The ICadastro members below are explicit implementations that read or write the matching
        /// base-class member, so behaviour stays the same whether the object is used through the
        /// interface or as AbstractNegocio.
        /// </summary>
        int ICadastro.ValorCampoSequencial {
            get {
                return base.ValorCampoSequencial;
            }
            set {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual {
            get {
                return base.IndiceAtual;
            }
            set {
                base.IndiceAtual = value;
            }
        }

        /// <summary>
        /// The progress methods set NovoRegistro on the base class directly. This accessor exposes
        /// the same flag to callers that hold only the interface.
        /// </summary>
        bool ICadastro.NovoRegistro {
            get {
                return base.NovoRegistro;
            }
            set {
                base.NovoRegistro = value;
            }
        }

        /// <summary>
        /// Gives interface callers the key column name set in ConstroiClasse.
        /// </summary>
        string ICadastro.Chave {
            get {
                return base.Chave;
            }
            set {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro {
            get {
                return base.MensagemErroCadastro;
            }
            set {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao {
            get {
                return base.UltimaExcecao;
            }
            set {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem {
            get {
                return base.Ordem;
            }
            set {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro {
            get {
                return base.CamposCadastro;
            }
            set {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join {
            get {
                return base.Join;
            }
            set {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy {
            get {
                return base.GroupBy;
            }
            set {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP {
            get {
                return base.UtilizaSP;
            }
            set {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria {
            get {
                return base.RealizaAuditoria;
            }
            set {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial {
            get {
                return base.NomeCampoSequencial;
            }
            set {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The navigation members below (Anterior, Primeiro, Proximo, Ultimo) pass the caller's
        /// transaction through unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao) {
            base.Anterior(transacao);
        }

        /// <summary>
        /// Each ListaRegistros overload here forwards its arguments in the same order, including
        /// the optional baixarNivelIsolamento flag.
        /// </summary>
        DataSet ICadastro.ListaRegistros(Boolean baixarNivelIsolamento = false) {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, Boolean baixarNivelIsolamento= false) {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, Boolean baixarNivelIsolamento = false) {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao) {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao) {
            base.Proximo(transacao);
        }

        /// <summary>
        /// Next-code generation is left entirely to the base class. campoInteiro is forwarded as
        /// given.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao) {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Forwards key validation to the base class with the integer code unchanged.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo) {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region IAcessoBanco Members

        /// <summary>
        /// The IAcessoBanco members below expose the base class's connection settings and query
        /// helpers, so any connection or string set through the interface is the one that Salva and
        /// Seleciona use.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado {
            get {
                return base.TrabalharDesconectado;
            }
            set {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao {
            get {
                return base.StringConexao;
            }
            set {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao {
            get {
                return base.Conexao;
            }
            set {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro {
            get {
                return base.CamposListaRegistro;
            }
            set {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction {
            get {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz {
            get {
                return base.UtilizaConexaoMatriz;
            }
            set {
                base.UtilizaConexaoMatriz = value;
            }
        }

        /// <summary>
        /// Mirrors the unit number that the first constructor passed to the base class.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio {
            get {
                return base.NumeroUnidadeNegocio;
            }
            set {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao() {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor() {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Forwards the command and its parameter list unchanged, returning the base result.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The IAcessoBanco ListaRegistros overloads are separate from the ICadastro ones above.
        /// Each passes procedure, query, filter or ordering text straight through.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, Boolean baixarNivelIsolamento  ) {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, Boolean baixarNivelIsolamento = false) {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento ) {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }


        /// <summary>
        /// Paging bounds IndiceInicial and IndiceFinal are passed to the base class as given.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento ) {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the connection string the base class is currently using, which may differ from
        /// StringConexao if it chose another connection, such as the head-office connection flagged
        /// by UtilizaConexaoMatriz.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual() {
            return base.RetornaStringConexaoAtual();
        }

        #endregion
    }
}
