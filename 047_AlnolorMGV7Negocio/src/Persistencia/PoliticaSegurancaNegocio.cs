/*
 * Reads, caches and saves the single security-policy record of tbPoliticaSeguranca, turning a data
 * row into a PoliticaSegurancaTO and turning that object back into SQL parameters. Rows reach
 * MontaTO through AtualizaDados, which also sets Codigo and raises the updated event, or through
 * CarregaCachePolicitaDeSeguranca; an empty result falls back to the ValorPadrao defaults through
 * LimpaCampos. A static cache and stopwatch are shared by every instance, so in ModoCentral a
 * policy read less than ten seconds ago is reused, while outside ModoCentral every call reads the
 * database again. Salva empties the cache so that the next read goes back to the database.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PoliticaSegurancaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Policy this instance works on: filled by AtualizaDados or ValorPadrao, or replaced by
        /// the shared cached object, and read by ObtemParametros when saving.
        /// </summary>
        public PoliticaSegurancaTO FPoliticaSegurancaTO;
        /// <summary>
        /// Process-wide cache shared by all instances; null means not loaded yet or cleared by
        /// Salva, and it is also set to null when CarregaCachePolicitaDeSeguranca finds no row.
        /// </summary>
        private static PoliticaSegurancaTO _PoliticaSegurancaCached = null;
        /// <summary>
        /// Guards writes so that the cached object and the stopwatch restart change together; reads
        /// of the cache are not locked.
        /// </summary>
        private static object locker = new object();
        /// <summary>
        /// Measures the age of the cache and is restarted on every store; before the first store it
        /// has never run and Elapsed is zero, so only the null check forces the first load.
        /// </summary>
        private static System.Diagnostics.Stopwatch swPoliticasSeguranca = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Shared by both constructors: sets the table and key column, creates an empty TO so
        /// FPoliticaSegurancaTO is never null before a load, and sets UtilizaConexaoMatriz when
        /// either ModoCentral or ModoCentralLoja is true.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbPoliticaSeguranca";

            this.Chave = ("PSG_CODIGO");

            this.FPoliticaSegurancaTO = new PoliticaSegurancaTO();

            base.UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
        }

        public PoliticaSegurancaNegocio()
        {
            ConstroiClasse();
        }

        public PoliticaSegurancaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }        

        public void AtualizaDados(DataTable dados)
        {
            DataSet dadosDataSet = new DataSet();
            DataTable table = dadosDataSet.Tables.Add();

            // The override reads Tables[0], so the rows are merged into the first table of a new
            // DataSet rather than attaching the caller's table, which may already belong to
            // another set.
            table.Merge(dados);

            AtualizaDados(dadosDataSet);
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Expects at least one table; only the first row is used, and with no rows the
            // defaults are restored instead. The updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {                
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["PSG_CODIGO"].ToString();
                this.FPoliticaSegurancaTO = MontaTO(drAtual);
            }
            else
            {

                LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Builds a new object without touching instance state, so the same mapping serves both the
        /// instance field and the shared cache.
        /// </summary>
        private PoliticaSegurancaTO MontaTO(DataRow drAtual)
        {
            PoliticaSegurancaTO to = new PoliticaSegurancaTO();

            // These first columns are required and must not hold DBNull, because Convert throws on
            // DBNull for bool, int and DateTime; Convert.ToString turns DBNull into an empty
            // string.
            to.Codigo = drAtual["PSG_CODIGO"].ToString();
            to.PermiteAcessoCadastroP4FlexP5 = Convert.ToBoolean(drAtual["PSG_PERMITE_ACESSO_CADASTRO_P4_FLEX_P5"]);
            to.PermiteAcessoDataP4 = Convert.ToBoolean(drAtual["PSG_PERMITE_ACESSO_DATA_P4"]);
            to.UtilizaDataRetroativa = Convert.ToBoolean(drAtual["PSG_UTILIZA_DATA_RETROATIVA"]);
            to.SolicitacaoValidadeP4FlexP5 = Convert.ToBoolean(drAtual["PSG_SOLICITACAO_VALIDADE_P4_FLEX_P5"]);
            to.UtilizaDataHoraSo = Convert.ToBoolean(drAtual["PSG_UTILIZA_DATA_HORA_SO"]);
            to.ChaveCriptografia = Convert.ToString(drAtual["PSG_CHAVE_CRIPTOGRAFIA"]);
            to.LocalChaveCriptografia = Convert.ToString(drAtual["PSG_LOCAL_CHAVE_CRIPTOGRAFIA"]);
            to.UtilizaControleAcesso = Convert.ToBoolean(drAtual["PSG_UTILIZA_CONTROLE_ACESSO"]);
            // The stored integer is cast straight to the enum, so a code with no matching member
            // still produces a value.
            to.AlgoritimoCriptografia = (TipoCriptografiaEnum)Convert.ToInt32(drAtual["PSG_TIPO_CRIPTOGRAFIA"]);
            to.Data = Convert.ToDateTime(drAtual["PSG_DATA"]);
            
            // Later columns are optional and checked with Columns.Contains, so result sets without
            // them still load; when absent, the defaults are false for supplier, true for tare,
            // false for remote TCP and false for department audit.
            if (drAtual.Table.Columns.Contains("PSG_PERMITE_SOLICITAR_FORNECEDOR_BAL"))
                to.PermiteSolicitacaoFornecedorBalanca = Convert.ToBoolean(drAtual["PSG_PERMITE_SOLICITAR_FORNECEDOR_BAL"]);
            else
                to.PermiteSolicitacaoFornecedorBalanca = false;

            if (drAtual.Table.Columns.Contains("PSG_PERMITE_SOLICITAR_TARA_OPERACAO"))
                to.PermiteSolicitacaoTara = Componentes.Metodos.DBNullAsBoolean(drAtual["PSG_PERMITE_SOLICITAR_TARA_OPERACAO"]);
            else
                to.PermiteSolicitacaoTara = true; 
            
            if (drAtual.Table.Columns.Contains("PSG_CARGA_REMOTA_TCP_ATIVA"))
                to.AtivaCargaRemotaTCP = Componentes.Metodos.DBNullAsBoolean(drAtual["PSG_CARGA_REMOTA_TCP_ATIVA"]);
            else
                to.AtivaCargaRemotaTCP = false;

            if (drAtual.Table.Columns.Contains("PSG_ATIVA_MODO_AUDITORIA_POR_DEPARTAMENTO"))
                to.AtivaModoAuditoriaPorDepartamento = Componentes.Metodos.DBNullAsBoolean(drAtual["PSG_ATIVA_MODO_AUDITORIA_POR_DEPARTAMENTO"]);
            else
                to.AtivaModoAuditoriaPorDepartamento = false;                       
            

            // These optional columns have no else branch, so when absent the new TO keeps whatever
            // its own constructor gives, not the ValorPadrao values such as 3 and 2305; the two
            // int columns use Convert and must not be DBNull.
            if (drAtual.Table.Columns.Contains("PSG_TEMPO_ESPERA_ITENS_INDIVIDUAIS"))
                to.TempoEsperaItensIndividuais = Convert.ToInt32(drAtual["PSG_TEMPO_ESPERA_ITENS_INDIVIDUAIS"]);
       
            if (drAtual.Table.Columns.Contains("PSG_CARGA_REMOTA_PORTA_TCP"))
                to.CargaRemotaPortaTcp = Convert.ToInt32(drAtual["PSG_CARGA_REMOTA_PORTA_TCP"]);

            if(drAtual.Table.Columns.Contains("PSG_LOCAL_ARQ_ATUALIZACAO"))
                to.LocalArquivoAtualizacao = Componentes.Metodos.DBNullAsString(drAtual["PSG_LOCAL_ARQ_ATUALIZACAO"]);

            if (drAtual.Table.Columns.Contains("PSG_PERMITE_IMPRESSAO_SEM_TAMPA"))
                to.PermiteImpressaoSemTampaImpressor = Componentes.Metodos.DBNullAsBoolean(drAtual["PSG_PERMITE_IMPRESSAO_SEM_TAMPA"]);

            if (drAtual.Table.Columns.Contains("PSG_PERMITE_PRECO_NO_EAN13"))
                to.PermitePrecoNoEAN13 = Componentes.Metodos.DBNullAsBoolean(drAtual["PSG_PERMITE_PRECO_NO_EAN13"]);

            return to;
        }

        /// <summary>
        /// Changes FPoliticaSegurancaTO in place and returns that same object, so the caller holds
        /// a reference to the instance field, not a copy; Codigo and
        /// PermiteSolicitacaoFornecedorBalanca keep their previous values.
        /// </summary>
        public PoliticaSegurancaTO ValorPadrao()
        {
            this.FPoliticaSegurancaTO.PermiteAcessoCadastroP4FlexP5 = true;

            this.FPoliticaSegurancaTO.PermiteAcessoDataP4 = true;

            this.FPoliticaSegurancaTO.UtilizaDataRetroativa = true;

            this.FPoliticaSegurancaTO.SolicitacaoValidadeP4FlexP5 = true;

            this.FPoliticaSegurancaTO.UtilizaDataHoraSo = true;

            this.FPoliticaSegurancaTO.ChaveCriptografia = string.Empty;

            this.FPoliticaSegurancaTO.LocalChaveCriptografia = string.Empty;

            this.FPoliticaSegurancaTO.UtilizaControleAcesso = false;

            this.FPoliticaSegurancaTO.AlgoritimoCriptografia = TipoCriptografiaEnum.NaoUtiliza;

            // Takes the local current time on each call.
            this.FPoliticaSegurancaTO.Data = DateTime.Now;

            this.FPoliticaSegurancaTO.PermiteSolicitacaoTara = true;

            this.FPoliticaSegurancaTO.AtivaCargaRemotaTCP = false;

            this.FPoliticaSegurancaTO.AtivaModoAuditoriaPorDepartamento = false;

            this.FPoliticaSegurancaTO.TempoEsperaItensIndividuais = 3;

            this.FPoliticaSegurancaTO.CargaRemotaPortaTcp = 2305;

            this.FPoliticaSegurancaTO.LocalArquivoAtualizacao = string.Empty;

            this.FPoliticaSegurancaTO.PermiteImpressaoSemTampaImpressor = false;

            this.FPoliticaSegurancaTO.PermitePrecoNoEAN13 = false;



            return this.FPoliticaSegurancaTO;
        }

        /// <summary>
        /// Clears the key code and restores the defaults, then raises the empty-record event; when
        /// reached from AtualizaDados, the updated event follows.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;

            ValorPadrao();

            this.ChamaEventoCadastroVazio();
        }

        internal override void Insere()
        {
            this.InsereComAutoincremento();
        }

        public override bool Salva()
        {
            // The cache is cleared before the base save runs, so it stays cleared even when the
            // save fails or returns false, and the next ConsultaPoliticaSeguranca reloads from the
            // database.
            _PoliticaSegurancaCached = null;
            return base.Salva();
        }

        /// <summary>
        /// One parameter per column, taken from FPoliticaSegurancaTO, so that object must hold the
        /// values to write before saving.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@PSG_CODIGO", this.FPoliticaSegurancaTO.Codigo),
                new SqlParameter("@PSG_PERMITE_ACESSO_CADASTRO_P4_FLEX_P5",
                                 this.FPoliticaSegurancaTO.PermiteAcessoCadastroP4FlexP5),
                new SqlParameter("@PSG_PERMITE_ACESSO_DATA_P4", 
                                 this.FPoliticaSegurancaTO.PermiteAcessoDataP4),
                new SqlParameter("@PSG_UTILIZA_DATA_RETROATIVA", 
                                 this.FPoliticaSegurancaTO.UtilizaDataRetroativa),

                new SqlParameter("@PSG_SOLICITACAO_VALIDADE_P4_FLEX_P5", 
                                 this.FPoliticaSegurancaTO.SolicitacaoValidadeP4FlexP5),
                new SqlParameter("@PSG_UTILIZA_DATA_HORA_SO", 
                                 this.FPoliticaSegurancaTO.UtilizaDataHoraSo),
                new SqlParameter("@PSG_CHAVE_CRIPTOGRAFIA", 
                                 this.FPoliticaSegurancaTO.ChaveCriptografia),
                new SqlParameter("@PSG_LOCAL_CHAVE_CRIPTOGRAFIA", 
                                 this.FPoliticaSegurancaTO.LocalChaveCriptografia),
                new SqlParameter("@PSG_UTILIZA_CONTROLE_ACESSO", 
                                 this.FPoliticaSegurancaTO.UtilizaControleAcesso),
                new SqlParameter("@PSG_TIPO_CRIPTOGRAFIA", 
                                 this.FPoliticaSegurancaTO.AlgoritimoCriptografia),
                new SqlParameter("@PSG_DATA", 
                                 this.FPoliticaSegurancaTO.Data),
                new SqlParameter("@PSG_PERMITE_SOLICITAR_FORNECEDOR_BAL", 
                                 this.FPoliticaSegurancaTO.PermiteSolicitacaoFornecedorBalanca),
                new SqlParameter("@PSG_PERMITE_SOLICITAR_TARA_OPERACAO",
                                 this.FPoliticaSegurancaTO.PermiteSolicitacaoTara),
                new SqlParameter("@PSG_CARGA_REMOTA_TCP_ATIVA",
                                 this.FPoliticaSegurancaTO.AtivaCargaRemotaTCP),
                new SqlParameter("@PSG_ATIVA_MODO_AUDITORIA_POR_DEPARTAMENTO",
                                 this.FPoliticaSegurancaTO.AtivaModoAuditoriaPorDepartamento),
                new SqlParameter("PSG_TEMPO_ESPERA_ITENS_INDIVIDUAIS",
                                 this.FPoliticaSegurancaTO.TempoEsperaItensIndividuais),
                new SqlParameter("PSG_CARGA_REMOTA_PORTA_TCP",
                                 this.FPoliticaSegurancaTO.CargaRemotaPortaTcp),
                new SqlParameter("PSG_LOCAL_ARQ_ATUALIZACAO",
                                 this.FPoliticaSegurancaTO.LocalArquivoAtualizacao),
                new SqlParameter("@PSG_PERMITE_IMPRESSAO_SEM_TAMPA",
                                 this.FPoliticaSegurancaTO.PermiteImpressaoSemTampaImpressor),
                new SqlParameter("@PSG_PERMITE_PRECO_NO_EAN13",
                                 this.FPoliticaSegurancaTO.PermitePrecoNoEAN13)
            };

            return parametros;
        }

        /// <summary>
        /// Stores the object and restarts the stopwatch in one locked step, so the ten-second age
        /// counts from this store.
        /// </summary>
        private void SetPoliticaSegurancaCached(PoliticaSegurancaTO politica)
        {
            lock (locker)
            {
                _PoliticaSegurancaCached = politica;
                swPoliticasSeguranca.Restart();
            }
        }

        /// <summary>
        /// Reloads when ModoCentral is off, the cache is older than 10 seconds, or it is empty. For
        /// example, in ModoCentral a call 4 s after a load reuses the cache and one at 11 s reads
        /// again. When the query returns no row, the instance's current TO, the constructor's empty
        /// one on a fresh instance, is cached instead of null.
        /// </summary>
        public PoliticaSegurancaTO CarregaPoliticaSegurancaAtual()
        {
            PoliticaSegurancaTO cached = _PoliticaSegurancaCached;
            if (!InformacoesMGV.ModoCentral 
                    || swPoliticasSeguranca.Elapsed.TotalSeconds > 10 
                    || cached == null)
            {
                DataSet dsDados = Seleciona("selecionarTodosNoLock", null);
                if(dsDados.Tables.Count > 0 && dsDados.Tables[0].Rows.Count > 0)
                {
                    AtualizaDados(dsDados);
                }

                SetPoliticaSegurancaCached(FPoliticaSegurancaTO);
            }
            else
            {
                // The shared object is assigned by reference, so changes made through this field
                // are seen by the cache and by other callers.
                FPoliticaSegurancaTO = cached;
            }

            return FPoliticaSegurancaTO;
        }

        /// <summary>
        /// Works only on the cache and leaves FPoliticaSegurancaTO untouched; it returns null when
        /// the table has no row, and it reads with selecionarTodos rather than the
        /// selecionarTodosNoLock query used above.
        /// </summary>
        public PoliticaSegurancaTO ConsultaPoliticaSeguranca()
        {
            if (!InformacoesMGV.ModoCentral 
                    || swPoliticasSeguranca.Elapsed.TotalSeconds > 10 
                    || _PoliticaSegurancaCached == null)
            {
                CarregaCachePolicitaDeSeguranca();

                return _PoliticaSegurancaCached;
            }
            else
            {
                if (_PoliticaSegurancaCached == null)
                    CarregaCachePolicitaDeSeguranca();

                return _PoliticaSegurancaCached;
            }
        }

        /// <summary>
        /// Maps only the first row and caches null when nothing is found, so a later call reloads.
        /// </summary>
        private void CarregaCachePolicitaDeSeguranca()
        {
            PoliticaSegurancaTO to = null;
            DataSet dsDados = Seleciona("selecionarTodos", null);
            if (dsDados.Tables.Count > 0 && dsDados.Tables[0].Rows.Count > 0)
            {
                to = MontaTO(dsDados.Tables[0].Rows[0]);
            }

            SetPoliticaSegurancaCached(to);
        }

        /// <summary>
        /// Uses a temporary instance for the store given by CodigoLojaTabelasGerenciamento, loads
        /// the current policy through the ten-second cache rules, and returns its encryption type;
        /// the instance is disposed before returning.
        /// </summary>
        public static TipoCriptografiaEnum ObtemTipoIntegracao()
        {
            var tipoIntegracao = TipoCriptografiaEnum.NaoUtiliza;

            using (PoliticaSegurancaNegocio neg = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                PoliticaSegurancaTO politica = neg.CarregaPoliticaSegurancaAtual();
                tipoIntegracao = politica.AlgoritimoCriptografia;
            }

            return tipoIntegracao;
        }
    }
}
