/*
 * Loads, saves, checks and moves family-registration records, turning each result row into a
 * FamiliaRegistroTO through MontaTO. ConstroiClasse runs in both constructors and must come before
 * any query, because it sets the table descriptor, table name, key and sort column that the base
 * class uses. AtualizaDados and LimpaCampos keep the current Entidade and Codigo in step and raise
 * the matching events. Export and import hand the work to layout classes that share this object's
 * business unit number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;


namespace Alnolor.MGV7.Negocio.Persistencia
{

    public class FamiliaRegistroNegocio : AbstractNegocio, Alnolor.MGV7.Comuns.InterfaceNegocio.IFamiliaRegistroNegocio
    {
        #region VARIAVEIS

        public FamiliaRegistroTO Entidade { get; set; }
        #endregion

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
            Entidade = new FamiliaRegistroTO();
            SQLObj = new tbFamiliaRegistro();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            Ordem = "FAR_CODIGO";
        }

        /// <summary>
        /// Reads every value from the current Entidade, so it must be filled before a save. Only
        /// Linha2 goes through NullAsDBNull, so a null there is written as a database NULL.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] 
			{
				new SqlParameter(TabelaBase.GetParametro("FAR_CODIGO"), ((AbstractTO)Entidade).Codigo),
				new SqlParameter(TabelaBase.GetParametro("FAR_FAMILIA_PRODUTO"), Entidade.FamiliaProduto),
                new SqlParameter(TabelaBase.GetParametro("FAR_NUM_REGISTRO"), Entidade.NumeroRegistro),
				new SqlParameter(TabelaBase.GetParametro("FAR_IMPRIME_ROTULO"), Entidade.ImprimeRotulo),
				new SqlParameter(TabelaBase.GetParametro("FAR_DATA"), Entidade.DataAtualizacao),
				new SqlParameter(TabelaBase.GetParametro("FAR_LINHA2"),  Metodos.NullAsDBNull(Entidade.Linha2)),
			};
        }

        /// <summary>
        /// Only the first row of the first table is used and extra rows are ignored. An empty
        /// result goes to LimpaCampos, which raises the empty-record event before the update event
        /// below, so listeners get both.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                // The business object's Codigo is set from the same column as the TO's, so the two
                // codes stay equal after a load.
                Codigo = drAtual["FAR_CODIGO"].ToString();
                Entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// FAR_CODIGO uses ToString, so a DBNull key becomes an empty string, while the other
        /// columns fall back through the Metodos DBNull helpers.
        /// </summary>
        private FamiliaRegistroTO MontaTO(DataRow drAtual)
        {

            FamiliaRegistroTO to = new FamiliaRegistroTO();

            to.Codigo = drAtual["FAR_CODIGO"].ToString();
            to.FamiliaProduto = Metodos.DBNullAsString(drAtual["FAR_FAMILIA_PRODUTO"]);
            to.NumeroRegistro = Metodos.DBNullAsString(drAtual["FAR_NUM_REGISTRO"]);
            to.ImprimeRotulo = Metodos.DBNullAsBoolean(drAtual["FAR_IMPRIME_ROTULO"]);
            to.DataAtualizacao = Metodos.DBNullAsDateTime(drAtual["FAR_DATA"]);
            to.Linha2 = Metodos.DBNullAsString(drAtual["FAR_LINHA2"]);

            return to;
        }

        internal override void ValidaInserir()
        {
            base.ValidaInserir();

            // Runs after the base checks. Convert.ToInt32 throws on an empty or non-numeric Codigo
            // before the lookup runs. If Codigo is "12" and row 12 exists, the lookup returns a TO
            // and the insert is rejected with the translated message.
            if (SelecionaPorCodigo(Convert.ToInt32(Codigo)) != null)
            {
                throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(117096, "Este código já foi cadastrado!"));
            }
        }

        public override void LimpaCampos()
        {
            // A new TO is created and then every field is set, so no values from the earlier
            // record remain. DataAtualizacao starts at the current time, not at the type's
            // default.
            Entidade = new FamiliaRegistroTO();
            Codigo = string.Empty;
            Entidade.Codigo = string.Empty;
            Entidade.DataAtualizacao = DateTime.Now;
            Entidade.Descricao = string.Empty;
            Entidade.FamiliaProduto = string.Empty;
            Entidade.NumeroRegistro = string.Empty;
            Entidade.ImprimeRotulo = false;
            Entidade.Linha2 = string.Empty;

            ChamaEventoCadastroVazio();
        }


        /// <summary>
        /// Returns null when no row matches, and ValidaInserir reads null as meaning the code is
        /// free.
        /// </summary>
        public FamiliaRegistroTO SelecionaPorCodigo(int codigo)
        {
            FamiliaRegistroTO to = null;
            SqlParameter[] param = new SqlParameter[] 
			{
				new SqlParameter("FAR_CODIGO", codigo)
			};

            DataSet dados = Seleciona(((tbFamiliaRegistro)SQLObj).QuerySelecionaPorCodigo, param);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                to = MontaTO(dados.Tables[0].Rows[0]);
            }

            return to;
        }

        /// <summary>
        /// Runs the same query as SelecionaTodos but returns base-typed items, which is the list
        /// shape Exportar takes.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> to = new List<AbstractTO>();

            DataSet dados = Seleciona(((tbFamiliaRegistro)SQLObj).QuerySelecionaTodos);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    to.Add(MontaTO(dr));
                }
            }

            return to;
        }

        public List<FamiliaRegistroTO> SelecionaTodos()
        {
            List<FamiliaRegistroTO> to = new List<FamiliaRegistroTO>();

            DataSet dados = Seleciona(((tbFamiliaRegistro)SQLObj).QuerySelecionaTodos);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    to.Add(MontaTO(dr));
                }
            }

            return to;
        }

        public void Exportar(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros)
        {
            // An empty list creates no exporter and no file. SobreescreveArquivo is false.
            if (registros.Count > 0)
            {
                var layout = new LayoutArquivoFamiliaRegistro();
                var exporta = new ExportacaoFamiliaRegistro(exportaArquivoTO, layout, NumeroUnidadeNegocio) { SobreescreveArquivo = false };
                exporta.Exporta(registros);
            }
        }

        public void ImportarFamiliaRegistro(System.IO.StreamReader arquivo, int qtdLinhas)
        {
            var layout = new LayoutArquivoFamiliaRegistro();
            var import = new ImportacaoFamiliaRegistro(layout, NumeroUnidadeNegocio);
            // The log is attached to the layout before Importar runs, so line errors found during
            // the import are written to this file.
            var log = new LogErroImportacao { NomeArquivoLogImportacao = "ErroImportacaoFamiliaProduto.log", NumeroUnidadeNegocio = NumeroUnidadeNegocio };
            layout.LogErro = log;

            import.Importar(arquivo, qtdLinhas, true);
        }
    }
}
