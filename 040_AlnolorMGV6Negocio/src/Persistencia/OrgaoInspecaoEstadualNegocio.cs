/*
 * Persists rows of tbCfgOrgaoInspecaoEstadual and moves them to and from files. Each row holds a
 * text field, a line count, nine optional image codes, three optional department codes, a date and
 * a composition mode. Entidade is the shared state: ObtemParametros reads it to save,
 * AtualizaDados rebuilds it through MontaTO, and LimpaCampos resets it. The text field stores
 * several lines as one string joined by "$#$"; ConcatenaLinhas builds that string and
 * ObtemDadosDeLinha splits it. Export and import pass through to dedicated classes that both use a
 * LayoutArquivoOrgInspecaoEstadual.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class OrgaoInspecaoEstadualNegocio : AbstractNegocio
	{
		/// <summary>
		/// Holds the current record, which saving reads and loading replaces.
		/// </summary>
		public OrgaoInspecaoEstadualTO Entidade;

		/// <summary>
		/// Implicitly chains to the parameterless base constructor, so no unit number is set.
		/// </summary>
		public OrgaoInspecaoEstadualNegocio()
		{
			this.Inicializar();
		}

		public OrgaoInspecaoEstadualNegocio(int unidadeNegocio)
			: base(unidadeNegocio)
		{
			this.Inicializar();
		}

		private void Inicializar()
		{
			this.Entidade = new OrgaoInspecaoEstadualTO();
			this.SQLObj = new tbCfgOrgaoInspecaoEstadual();
			this.Tabela = this.SQLObj.Nome;
			this.Chave = this.SQLObj.Identity;
		}

		/// <summary>
		/// Sets each field explicitly after creating a new TO, so the cleared values do not depend
		/// on the TO's own defaults. It then raises the empty-record event.
		/// </summary>
		public override void LimpaCampos()
		{
			this.Entidade = new OrgaoInspecaoEstadualTO();
			this.Codigo = string.Empty;
			this.Entidade.DescricaoDados = string.Empty;
			this.Entidade.NumeroLinhas = 0;
			this.Entidade.CodImgGenericaPeixaria = null;
			this.Entidade.CodImgInspecionadoPeixaria = null;
			this.Entidade.CodImgReinspecionadoPeixaria = null;
			this.Entidade.CodImgGenericaAcougue = null;
			this.Entidade.CodImgInspecionadoAcougue = null;
			this.Entidade.CodImgReinspecionadoAcougue = null;
			this.Entidade.CodImgGenericaDeli = null;
			this.Entidade.CodImgInspecionadoDeli = null;
			this.Entidade.CodImgReinspecionadoDeli = null;
			this.Entidade.ComposicaoFamProd = EnumComposicaoFamProd.Nao;
			base.ChamaEventoCadastroVazio();
		}

		protected override SqlParameter[] ObtemParametros()
		{
			// Seventeen parameters, one per column. Optional fields pass through
			// Metodos.NullAsDBNull, while the code and the composition mode go as they are.
			SqlParameter[] parametros = new SqlParameter[17];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("OIE_CODIGO"), this.Entidade.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("OIE_DADOS"), Metodos.NullAsDBNull(this.Entidade.DescricaoDados));
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("OIE_NUMERO_LINHAS"), Metodos.NullAsDBNull(this.Entidade.NumeroLinhas));
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_PEIXARIA"), Metodos.NullAsDBNull(this.Entidade.CodImgGenericaPeixaria));
            parametros[4] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_PEIXARIA"), Metodos.NullAsDBNull(this.Entidade.CodImgInspecionadoPeixaria));
            parametros[5] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_PEIXARIA"), Metodos.NullAsDBNull(this.Entidade.CodImgReinspecionadoPeixaria));
            parametros[6] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_ACOUGUE"), Metodos.NullAsDBNull(this.Entidade.CodImgGenericaAcougue));
            parametros[7] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_ACOUGUE"), Metodos.NullAsDBNull(this.Entidade.CodImgInspecionadoAcougue));
            parametros[8] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_ACOUGUE"), Metodos.NullAsDBNull(this.Entidade.CodImgReinspecionadoAcougue));
            parametros[9] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_DELI"), Metodos.NullAsDBNull(this.Entidade.CodImgGenericaDeli));
            parametros[10] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_DELI"), Metodos.NullAsDBNull(this.Entidade.CodImgInspecionadoDeli));
            parametros[11] = new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_DELI"), Metodos.NullAsDBNull(this.Entidade.CodImgReinspecionadoDeli));
            parametros[12] = new SqlParameter(TabelaBase.GetParametro("OIE_DATA"), Metodos.NullAsDBNull(this.Entidade.DataAtualizacao));
            parametros[13] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_PEIXARIA"), Metodos.NullAsDBNull(this.Entidade.CodDepartamentoPeixaria));
            parametros[14] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_ACOUGUE"), Metodos.NullAsDBNull(this.Entidade.CodDepartamentoAcougue));
            parametros[15] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_DELI"), Metodos.NullAsDBNull(this.Entidade.CodDepartamentoDeli));
            // The enum is stored as its int value, which MontaTO reads back with Convert.ToInt32.
            parametros[16] = new SqlParameter(TabelaBase.GetParametro("OIE_COMPOSICAO_FAM_PROD"), (int)this.Entidade.ComposicaoFamProd);
			
			return parametros;
		}
		
		/// <summary>
		/// Unlike LimpaCampos, this does not set this.Codigo from the row; only Entidade is
		/// replaced.
		/// </summary>
		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				this.Entidade = this.MontaTO(dr);
			}
			else
			{
				this.LimpaCampos();
			}
	
			this.ChamaEventoDadoAtualizado();
		}

		private OrgaoInspecaoEstadualTO MontaTO(DataRow drAtual)
		{
			OrgaoInspecaoEstadualTO to = new OrgaoInspecaoEstadualTO();
            to.DescricaoDados = drAtual["OIE_DADOS"].ToString();
            // Unboxes with a direct cast, so the column must hold a non-null int. DBNull or
            // another numeric type throws InvalidCastException.
            to.NumeroLinhas = (int)drAtual["OIE_NUMERO_LINHAS"];
            // The cast to int? accepts the returned value only when it is null or a boxed int.
            to.CodImgGenericaPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_PEIXARIA"]);
            to.CodImgInspecionadoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_PEIXARIA"]);
            to.CodImgReinspecionadoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_PEIXARIA"]);
            to.CodImgGenericaAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_ACOUGUE"]);
            to.CodImgInspecionadoAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_ACOUGUE"]);
            to.CodImgReinspecionadoAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_ACOUGUE"]);
            to.CodImgGenericaDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_DELI"]);
            to.CodImgInspecionadoDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_DELI"]);
            to.CodImgReinspecionadoDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_DELI"]);
            to.CodDepartamentoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_PEIXARIA"]);
            to.CodDepartamentoAcougue = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_ACOUGUE"]);
            to.CodDepartamentoDeli = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_DELI"]);
            to.DataAtualizacao = Metodos.DBNullAsDateTime(drAtual["OIE_DATA"]);
			// Both columns are optional in the result set. When a column is absent,
			// ComposicaoFamProd and Codigo keep the TO's defaults instead of throwing.
			if (drAtual.Table.Columns.Contains("OIE_COMPOSICAO_FAM_PROD")) to.ComposicaoFamProd = (EnumComposicaoFamProd)Convert.ToInt32(drAtual["OIE_COMPOSICAO_FAM_PROD"]);
			if (drAtual.Table.Columns.Contains("OIE_CODIGO")) to.Codigo = drAtual["OIE_CODIGO"].ToString();
			return to;
		}

		/// <summary>
		/// Maps every row of the first table, or returns an empty list when no table comes back.
		/// </summary>
		public override List<AbstractTO> SelecionaTOs()
        {
			List<AbstractTO> lista = new List<AbstractTO>();
			DataSet ds = Seleciona(this.SQLObj.QuerySelecionaTodos);

			if (ds.Tables.Count > 0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					lista.Add(this.MontaTO(dr));
				}
			}

			return lista;
		}	

        /// <summary>
        /// Exports the records passed in, not Entidade, tagged with this instance's unit number.
        /// </summary>
        public void ExportarOrgaoInspecaoEstadual(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros)
        {
            LayoutArquivoOrgInspecaoEstadual layout = new LayoutArquivoOrgInspecaoEstadual();
            ExportarOrgaoInspecaoEstadual exportar = new ExportarOrgaoInspecaoEstadual(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);
            exportar.Exporta(registros);
        }

        /// <summary>
        /// Returns null when DescricaoDados is null. Split with None keeps empty segments:
        /// "A$#$$#$B" gives ["A","","B"], and "" gives a single empty string.
        /// </summary>
        public static string[] ObtemDadosDeLinha(OrgaoInspecaoEstadualTO to)
        {
            string[] dados = null;
            if (to.DescricaoDados != null)
            {
                String[] separador = { "$#$" };
                String[] linha = to.DescricaoDados.Split(separador, StringSplitOptions.None);
                 dados = linha;
             }
            return dados; 
        }


        /// <summary>
        /// Skips null or empty lines and puts "$#$" only between kept ones, so ["A","","B"] becomes
        /// "A$#$B". A round trip through ObtemDadosDeLinha therefore drops empty lines, and an
        /// empty list yields "".
        /// </summary>
        public static string ConcatenaLinhas(List<string> linhas)
        {
            StringBuilder stb = new StringBuilder();
            bool inicio = true;
            foreach (var linha in linhas)
            {
                if (!String.IsNullOrEmpty(linha))
                {
                    if (inicio)
                    {
                        stb.Append(linha);
                        inicio = false;
                    }
                    else
                    {
                        stb.AppendFormat("{0}{1}","$#$", linha);
                    }
                    
                }
            }

            return stb.ToString();
        }

        /// <summary>
        /// The error log is attached to the layout before Importar runs. Failures recorded through
        /// the layout go to ErroImportacaoOrgaoInspecaoEstadual.log for this unit.
        /// </summary>
        public void ImportarOrgaoInspecaoEstadual(StreamReader arquivo, int qtdLinhas)
        {
            LayoutArquivoOrgInspecaoEstadual layout = new LayoutArquivoOrgInspecaoEstadual();
            ImportacaoOrgaoInspecaoEstadual importar = new ImportacaoOrgaoInspecaoEstadual(layout, this.NumeroUnidadeNegocio);

            LogErroImportacao log = new LogErroImportacao();
            log.NomeArquivoLogImportacao = "ErroImportacaoOrgaoInspecaoEstadual.log";
            log.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
            layout.LogErro = log;

            importar.Importar(arquivo, qtdLinhas);
        }
    }
}
