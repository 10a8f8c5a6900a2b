/*
 * Maintains family registration records in the table defined by tbFamiliaRegistro, keeping the
 * current record in Entidade. AtualizaDados and the Seleciona* methods map rows to
 * FamiliaRegistroTO through MontaTO, while ObtemParametros reads Entidade back into parameters for
 * inserts, updates and deletes. ValidaInserir rejects an insert whose code already exists. Export
 * and import of these records are handed to layout-driven exporter and importer objects for the
 * current business unit.
 */
namespace Alnolor.MGV6.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;

    using Alnolor.Componentes;
    using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV6.Comuns.Exceptions;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Negocio.Exportacao;
    using Alnolor.MGV6.Negocio.Importacao;

    public class FamiliaRegistroNegocio : AbstractNegocio
    {
        /// <summary>
        /// The record currently being edited: AtualizaDados, LimpaCampos and MontaTO results
        /// replace it, and ObtemParametros reads from it.
        /// </summary>
        public FamiliaRegistroTO Entidade;

        #region Construtores

        public FamiliaRegistroNegocio()
        {
            ConstroiClasse();
        }

        public FamiliaRegistroNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        private void ConstroiClasse()
        {
            this.Entidade = new FamiliaRegistroTO();

            this.SQLObj = new tbFamiliaRegistro();
            this.Tabela = this.SQLObj.Nome;
            // The key is taken from the table object's identity column, and FAR_CODIGO is set as
            // the ordering column for inherited queries.
            this.Chave = this.SQLObj.Identity;

            this.Ordem = "FAR_CODIGO";
        }

        #endregion

        /// <summary>
        /// Only the first row of the first table is used. Tables[0] must exist, or indexing it
        /// throws. With no rows, LimpaCampos raises the empty-record event, and the data-updated
        /// event fires afterwards in both branches.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                // this.Codigo is kept in step with Entidade.Codigo because ValidaInserir reads
                // this.Codigo, not the entity.
                this.Codigo = drAtual["FAR_CODIGO"].ToString();

                this.Entidade = this.MontaTO(drAtual);
            }
            else
            {
                this.LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// FAR_CODIGO is read with ToString, while the other columns go through the DBNull helpers,
        /// so nulls in those columns become their helper defaults instead of throwing.
        /// </summary>
        private FamiliaRegistroTO MontaTO(DataRow drAtual)
        {
            var fr = new FamiliaRegistroTO();

            fr.Codigo = drAtual["FAR_CODIGO"].ToString();
            fr.FamiliaProduto = Metodos.DBNullAsString(drAtual["FAR_FAMILIA_PRODUTO"]);
            fr.NumeroRegistro = Metodos.DBNullAsString(drAtual["FAR_NUM_REGISTRO"]);
            fr.ImprimeRotulo = Metodos.DBNullAsBoolean(drAtual["FAR_IMPRIME_ROTULO"]);
            fr.DataAtualizacao = Metodos.DBNullAsDateTime(drAtual["FAR_DATA"]);
            fr.Linha2 = Metodos.DBNullAsString(drAtual["FAR_LINHA2"]);

            return fr;
        }

        #region Metodos Sobreescritos

        /// <summary>
        /// Monta um <see cref="SqlParameter"/> a partir da entidade corrente para ser utilizado em querys
        /// de alterações/inclusões/deleções.
        /// </summary>
        /// <returns>
        /// Array contendo os parametros basedos na entidade corrente.
        /// </returns>
        protected override SqlParameter[] ObtemParametros()
        {
            var parametersFamiliaRegistro = new SqlParameter[6];

            parametersFamiliaRegistro[0] = new SqlParameter(TabelaBase.GetParametro("FAR_CODIGO"), this.Entidade.Codigo);
            parametersFamiliaRegistro[1] = new SqlParameter(TabelaBase.GetParametro("FAR_FAMILIA_PRODUTO"), Entidade.FamiliaProduto);
            parametersFamiliaRegistro[2] = new SqlParameter( TabelaBase.GetParametro( "FAR_NUM_REGISTRO" ), Entidade.NumeroRegistro );
            parametersFamiliaRegistro[3] = new SqlParameter( TabelaBase.GetParametro( "FAR_IMPRIME_ROTULO" ), Entidade.ImprimeRotulo );
            parametersFamiliaRegistro[4] = new SqlParameter( TabelaBase.GetParametro( "FAR_DATA" ), Entidade.DataAtualizacao );
            // Linha2 is the only value passed through NullAsDBNull, so a null Linha2 is sent as a
            // database NULL.
            parametersFamiliaRegistro[5] = new SqlParameter( TabelaBase.GetParametro( "FAR_LINHA2" ), Metodos.NullAsDBNull(Entidade.Linha2) );
            
            return parametersFamiliaRegistro;
        }

        internal override void ValidaInserir()
        {
            base.ValidaInserir();
            // this.Codigo must parse as an integer, or Convert.ToInt32 throws before the duplicate
            // check. Any existing row with that code aborts the insert with a translated
            // DadosInvalidosException.
            var uniqueTO = SelecionaPorCodigo(Convert.ToInt32(this.Codigo));

            if (uniqueTO != null)
            {
                throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(117096, ""));
            }
        }

        /// <summary>
        /// Limpa os campos da Entidade setando-os com os valores padrões para novos cadastros.
        /// </summary>
        public override void LimpaCampos()
        {
            // A new TO is created and every field is set explicitly, with DataAtualizacao stamped
            // to the current time, so a new record starts with no leftovers from the previous one.
            this.Entidade = new FamiliaRegistroTO();
            this.Codigo = string.Empty;

            this.Entidade.Codigo = string.Empty;
            this.Entidade.DataAtualizacao = DateTime.Now;
            this.Entidade.Descricao = string.Empty;
            this.Entidade.FamiliaProduto = string.Empty;
            this.Entidade.NumeroRegistro = string.Empty;
            this.Entidade.ImprimeRotulo = false;
            this.Entidade.Linha2 = string.Empty;

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Selecinar por Codigo.
        /// </summary>
        public FamiliaRegistroTO SelecionaPorCodigo(int codigo)
        {
            // Returns null when no row matches; when several rows match, only the first is mapped.
            FamiliaRegistroTO retorno = null;
            var parameters = new[]{new SqlParameter("FAR_CODIGO", codigo)};

            var ds = this.Seleciona(this.SQLObj.QuerySelecionaPorCodigo, parameters);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = MontaTO(ds.Tables[0].Rows[0]);                
            }

            return retorno;
        }

        /// <summary>
        /// Seleciona Todos os registro.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Same query and mapping as SelecionaTodos; this override returns the base TO type to
            // satisfy the inherited contract. Without a result table it returns an empty list.
            var retorno = new List<AbstractTO>();

            var ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                    retorno.Add(MontaTO(drAtual));
            };

            return retorno;
        }

        /// <summary>
        /// Seleciona Todos os registro.
        /// </summary>
        public List<FamiliaRegistroTO> SelecionaTodos()
        {
            var retorno = new List<FamiliaRegistroTO>();

            var ds = this.Seleciona(this.SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                    retorno.Add(MontaTO(drAtual));
            };

            return retorno;
        }

        #endregion

        #region Importação/Exportação
        /// <summary>
        /// Nothing is exported for an empty list. Otherwise the records are written by
        /// ExportacaoFamiliaRegistro using the family layout and this business unit, with
        /// SobreescreveArquivo turned off.
        /// </summary>
        public void Exportar(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros)
        {
            if (registros.Count > 0)
            {
                var layoutArquivoIPDetalhe = new LayoutArquivoFamiliaRegistro();
                var exportacaoIpDetalhe = new ExportacaoFamiliaRegistro(exportaArquivoTO, layoutArquivoIPDetalhe, this.NumeroUnidadeNegocio);
                exportacaoIpDetalhe.SobreescreveArquivo = false;
                exportacaoIpDetalhe.Exporta(registros);
            }
        }

        public void ImportarFamiliaRegistro( StreamReader arquivo, int qtdLinhas )
        {
            var layoutArquivoMensagemItem = new LayoutArquivoFamiliaRegistro();
            var importacaoMensagemItem = new ImportacaoFamiliaRegistro( layoutArquivoMensagemItem, this.NumeroUnidadeNegocio );

            // The error log is attached to the layout before Importar runs, so errors raised while
            // lines are parsed are written to a log file of its own under this business unit.
            var logErro = new LogErroImportacao();
            logErro.NomeArquivoLogImportacao = "ErroImportacaoFamiliaProduto.log";
            logErro.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            layoutArquivoMensagemItem.LogErro = logErro;

            importacaoMensagemItem.Importar( arquivo, qtdLinhas, true );
        }
        #endregion
    }
}
