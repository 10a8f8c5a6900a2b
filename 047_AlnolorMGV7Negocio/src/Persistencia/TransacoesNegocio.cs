/*
 * Loads and saves one row of tbTransacoes (keyed by TRN_CODIGO), and builds transaction reports.
 * AtualizaDados copies the first row of a result set into CodBalanca, Transacoes, Data and Hora,
 * or clears them. ObtemParametros turns those same properties back into SQL parameters.
 * RealizaConsulta picks a stored procedure from the requested view, builds its seven filter
 * parameters with PreencheFiltro and runs it through Seleciona; for the two per-hour views,
 * AjustaDataTable pivots the result into one row per day or month with 24 integer hour columns.
 * DefineFiltroDataHora writes a text condition for one date and hour into the inherited Filtro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TransacoesNegocio: AbstractNegocio, ITransacoesNegocio
    {
        private int FCodBalanca;
        private int FTransacoes;
        /// <summary>
        /// Initialised at construction, so a fresh instance holds the creation time, not a fixed
        /// default.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private int FHora;

        public int CodBalanca 
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        public int Hora
        {
            get { return FHora; }
            set { FHora = value; }
        }

        /// <summary>
        /// Sets the table name and key column that the base class works with; both constructors
        /// call this, so any new constructor must call it too.
        /// </summary>
        private void ConstroiClasse()
        {  
            Tabela = "tbTransacoes";
            Chave = "TRN_CODIGO";
        }

        public TransacoesNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes the unit number to the base constructor before the table and key are set here.
        /// </summary>
        public TransacoesNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read and any further rows are ignored. A DBNull
        /// in BAL_CODIGO, TRN_TRANSACOES, TRN_DATA or TRN_HORA makes the Convert calls throw.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow Linha = dados.Tables[0].Rows[0];

                //Código
                this.Codigo = Linha["TRN_CODIGO"].ToString();

                //Codigo de Balança
                this.CodBalanca = Convert.ToInt32(Linha["BAL_CODIGO"]);

                //Transacao
                this.Transacoes = Convert.ToInt32(Linha["TRN_TRANSACOES"]);

                //Data
                this.Data = Convert.ToDateTime(Linha["TRN_DATA"]);

                //Hora
                this.Hora = Convert.ToInt32(Linha["TRN_HORA"]);
            }
            else
                this.LimpaCampos();

            //Chama o Evento
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets each property to its empty value, with Data taking the current time. When
        /// AtualizaDados receives no rows, it comes through here and so raises the empty-record
        /// event before its own updated event.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.Transacoes = 0;
            this.Data = DateTime.Now;
            this.Hora = 0;
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names must match the stored procedures' parameter names; Codigo is sent as
        /// the text read from TRN_CODIGO.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return (new SqlParameter[]
                {
                    new SqlParameter("@TRN_CODIGO", Codigo)
                    ,new SqlParameter("@BAL_CODIGO", CodBalanca)
                    ,new SqlParameter("@TRN_TRANSACOES", Transacoes)
                    ,new SqlParameter("@TRN_DATA", Data)
                    ,new SqlParameter("@TRN_HORA", Hora)
                }
            );
        }

        /// <summary>
        /// Returns null after a handled error and an empty, column-less table when the procedure
        /// returns no tables, so callers must handle both.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataSet Data;
                string NomeProcedureRelatorio = string.Empty;
                SqlParameter[] Parametros;

                // Only these four views are mapped; any other value leaves the procedure name
                // empty when it reaches Seleciona.
                switch (filtroRelatorioTO.Visualizacao)
                {
                    case VisualizacaoEnum.Diario:
                        NomeProcedureRelatorio = "selecionaTransacaoRelatorioDiario";
                        break;
                    case VisualizacaoEnum.Mensal:
                        NomeProcedureRelatorio = "selecionaTransacaoRelatorioMensal";
                        break;
                    case VisualizacaoEnum.MensalHora:
                        NomeProcedureRelatorio = "selecionaTransacaoRelatorioMensalHora";
                        break;
                    case VisualizacaoEnum.DiarioHora:
                        NomeProcedureRelatorio = "selecionaTransacaoRelatorioDiarioHora";
                        break;    
                }

                Parametros = PreencheFiltro(filtroRelatorioTO);

                Data = Seleciona(NomeProcedureRelatorio, Parametros);

                // The per-hour procedures return one row per date and hour, which is not directly
                // displayable as a grid, so they are pivoted. The daily and monthly results are
                // returned as they come.
                if (Data.Tables.Count > 0)
                {
                    // Caso seja por Hora, necessitamos ajustar a formatação do DataTable						
                    if(filtroRelatorioTO.Visualizacao == VisualizacaoEnum.MensalHora || filtroRelatorioTO.Visualizacao == VisualizacaoEnum.DiarioHora)
                    {
                        return AjustaDataTable(filtroRelatorioTO.Visualizacao, Data);
                    }

                    return Data.Tables[ 0 ];
                }
                else
                {                    
                    return new DataTable();
                }
            }
            catch (SqlException SQLError)
            {
                // SQL errors are logged with the current user's code and handed to TrataErro, and
                // the method then returns null.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Executavel, SQLError, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(SQLError);
                return null;
            }
            catch (Exception Erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Executavel, Erro, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // Any other error is logged and its message stored; if ChamaErroEvento returns
                // false the exception is rethrown, otherwise the method returns null.
                this.MensagemErroCadastro = Erro.Message;
                if (!this.ChamaErroEvento())
                    throw Erro;
                return null;
            }
        }

        /// <summary>
        /// Ajusta o DataSet retornado para ser possível utilizar DataGridView
        /// </summary>
        /// <param name="visualizacao"></param>
        /// <param name="dsTransacoes"></param>
        private DataTable AjustaDataTable(VisualizacaoEnum visualizacao ,DataSet dsTransacoes)
        {
            // Starts at -1, which no real date key can equal, so the first source row always opens
            // a new output row.
            int diaMesAtual = -1;
            int diaMesAComparar = -1;
            Dictionary<int, string> dicionarioHora = new Dictionary<int, string>();
            // Dicionário para traduzir Hora de 0 - 24 para Hora_00_01 - Hora_23_00	
            dicionarioHora.Add( 0, "Hora_00_01" );
            // Maps hour 0 to 23 onto column names; hour 23 becomes Hora_23_00 and there is no
            // entry for 24.
            dicionarioHora.Add( 1, "Hora_01_02" );
            dicionarioHora.Add( 2, "Hora_02_03" );
            dicionarioHora.Add( 3, "Hora_03_04" );
            dicionarioHora.Add( 4, "Hora_04_05" );
            dicionarioHora.Add( 5, "Hora_05_06" );
            dicionarioHora.Add( 6, "Hora_06_07" );
            dicionarioHora.Add( 7, "Hora_07_08" );
            dicionarioHora.Add( 8, "Hora_08_09" );
            dicionarioHora.Add( 9, "Hora_09_10" );
            dicionarioHora.Add( 10, "Hora_10_11" );
            dicionarioHora.Add( 11, "Hora_11_12" );
            dicionarioHora.Add( 12, "Hora_12_13" );
            dicionarioHora.Add( 13, "Hora_13_14" );
            dicionarioHora.Add( 14, "Hora_14_15" );
            dicionarioHora.Add( 15, "Hora_15_16" );
            dicionarioHora.Add( 16, "Hora_16_17" );
            dicionarioHora.Add( 17, "Hora_17_18" );
            dicionarioHora.Add( 18, "Hora_18_19" );
            dicionarioHora.Add( 19, "Hora_19_20" );
            dicionarioHora.Add( 20, "Hora_20_21" );
            dicionarioHora.Add( 21, "Hora_21_22" );
            dicionarioHora.Add( 22, "Hora_22_23" );
            dicionarioHora.Add( 23, "Hora_23_00" );

            DataTable dt = new DataTable ();
            // Holds the formatted date text and is created without a type, so it stores strings.
            dt.Columns.Add( "Data" );
            
            // Criando colunas de 0 á 24horas
            for (int i = 0; i < 24; i++)
            {
                // Cria apenas coluna do tipo inteiro.
                dt.Columns.Add( dicionarioHora[ i ], System.Type.GetType( "System.Int32" ) );
            }

            // The output row being filled; it is added to dt only when the next key starts or
            // after the loop.
            DataRow dtrow = null;

            foreach (DataRow dr in dsTransacoes.Tables[ 0 ].Rows)
            {
                DateTime data = Convert.ToDateTime( dr[ "TRN_DATA" ] );

                // Daily key: year*10000 + month*100 + day, so month 3 day 5 adds 305 to year*10000
                // and no two days collide.
                if(visualizacao == VisualizacaoEnum.DiarioHora)
                    diaMesAComparar = (data.Year * 10000) + (data.Month * 100) + data.Day;

                // Monthly key: year*100 + month, so every day of one month gives the same key and
                // lands in one output row.
                if(visualizacao == VisualizacaoEnum.MensalHora)
                    diaMesAComparar = (data.Year * 100) + data.Month;

                // Rows must arrive grouped by date, since a new output row starts only when the
                // date (or month of the year) changes from the previous row.
                if (diaMesAtual != diaMesAComparar)
                {
                    diaMesAtual = diaMesAComparar;

                    if(dtrow != null)
                        dt.Rows.Add( dtrow );

                    // Every hour column is set to 0 so that hours with no source row show 0
                    // instead of DBNull.
                    dtrow = dt.NewRow();
                    
                    if (visualizacao == VisualizacaoEnum.DiarioHora)
                        dtrow[ "Data" ] = data.ToString( "dd/MM/yyyy" );

                    if (visualizacao == VisualizacaoEnum.MensalHora)
                        dtrow[ "Data" ] = data.ToString( "MM/yyyy" );

                    for (int i = 0; i < 24; i++)
                    {
                        dtrow[ dicionarioHora[ i ] ] = 0;
                    }

                }

                // An hour outside 0 to 23 has no dictionary entry and throws KeyNotFoundException.
                int hora = Convert.ToInt32( dr[ "TRN_HORA" ] );

                // Writes the QTD count into that hour's column; if two source rows share a key and
                // hour, the later one overwrites the earlier.
                dtrow[ dicionarioHora[ hora ] ] = Convert.ToInt32( dr[ "QTD" ] );
            }

            // Inseri a ultima linha no DataTable
            if (dtrow != null)
                dt.Rows.Add( dtrow );

            // With no source rows, the result has the Data column and 24 hour columns but no rows.
            return dt;
        }

        /// <summary>
        /// Preenche os Parametros de acordo com o FiltroRelatorioTO para enviar para a Procedure
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            // All seven slots are filled on every path, and 0 is sent for each balance, department
            // or item filter left unset.
            SqlParameter[] Parametros = new SqlParameter[ 7 ];

            Parametros[ 0 ] = new SqlParameter( "@DATA_INICIO", filtroRelatorioTO.DataInicio );
            Parametros[ 1 ] = new SqlParameter( "@DATA_FIM", filtroRelatorioTO.DataFim );
            // The boolean is sent as the integer 1 or 0.
            if (filtroRelatorioTO.TodosDias == true)
                Parametros[ 2 ] = Funcoes.CriaParametro( "@TODOS_DIAS", 1 );
            else
                Parametros[ 2 ] = Funcoes.CriaParametro( "@TODOS_DIAS", 0 );

            // When the scale department is set, it takes precedence: BAL_CODIGO is forced to 0 and
            // CodBalanca is ignored. A single scale is sent only when no department is given, and
            // a null or 0 code counts as unset.
            if (!filtroRelatorioTO.TodasBalancas)
            {
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    Parametros[ 3 ] = Funcoes.CriaParametro( "@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca );
                    Parametros[ 4 ] = Funcoes.CriaParametro( "@BAL_CODIGO", 0 );
                }
                else
                {
                    Parametros[ 3 ] = Funcoes.CriaParametro( "@DEP_CODIGO", 0 );

                    if (filtroRelatorioTO.CodBalanca != null && filtroRelatorioTO.CodBalanca != 0)
                    {
                        Parametros[ 4 ] = Funcoes.CriaParametro( "@BAL_CODIGO", filtroRelatorioTO.CodBalanca );
                    }
                    else
                    {
                        Parametros[ 4 ] = Funcoes.CriaParametro( "@BAL_CODIGO", 0 );
                    }
                }
            }
            else
            {
                Parametros[ 3 ] = Funcoes.CriaParametro( "@DEP_CODIGO", 0 );
                Parametros[ 4 ] = Funcoes.CriaParametro( "@BAL_CODIGO", 0 );
            }

            // Same precedence for items: the item department wins over CodItem, and a null or 0
            // value counts as unset.
            if (!filtroRelatorioTO.TodosItens)
            {
                if (filtroRelatorioTO.CodDepartamentoItem != null && filtroRelatorioTO.CodDepartamentoItem != 0)
                {
                    Parametros[ 5 ] = Funcoes.CriaParametro( "@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem );
                    Parametros[ 6 ] = Funcoes.CriaParametro( "@ITN_CODIGO", 0 );
                }
                else
                {
                    Parametros[ 5 ] = Funcoes.CriaParametro( "@DEP_CODIGO_ITEM", 0 );

                    if (filtroRelatorioTO.CodItem != null && filtroRelatorioTO.CodItem != 0)
                    {
                        Parametros[ 6 ] = Funcoes.CriaParametro( "@ITN_CODIGO", filtroRelatorioTO.CodItem );
                    }
                    else
                    {
                        Parametros[ 6 ] = Funcoes.CriaParametro( "@ITN_CODIGO", 0 );
                    }
                }
            }
            else
            {
                Parametros[ 5 ] = Funcoes.CriaParametro( "@DEP_CODIGO_ITEM", 0 );
                Parametros[ 6 ] = Funcoes.CriaParametro( "@ITN_CODIGO", 0 );
            }

            return Parametros;
        }

        public void DefineFiltroDataHora(DateTime data, int hora)
        {
            // The condition compares the date against SQL Server's CONVERT style 103 (dd/mm/yyyy)
            // text. The '/' in the .NET format becomes the current culture's date separator, so
            // the two strings line up only where that separator is '/'. For example, hora 9 gives
            // TRN_HORA=9 followed by the date test.
            this.Filtro = "TRN_HORA=" + hora.ToString() + " and CONVERT(varchar(10), TRN_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'";
        }
    }
}
