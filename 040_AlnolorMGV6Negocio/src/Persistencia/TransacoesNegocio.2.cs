using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Classe fachada de negócio de Transações.
	/// </summary>
	public class TransacoesNegocio : AbstractNegocio, IConsultaRelatorioNegocio
	{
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

		int FCodBalanca = 0;
		int FTransacoes = 0;
		DateTime FData = DateTime.Now;
		int FHora = 0;

		private void ConstroiClasse()
		{
			Tabela = "tbTransacoes";
			Chave = "TRN_CODIGO";
		}

		public TransacoesNegocio()
            : base()
        {
            ConstroiClasse();
        }

		public TransacoesNegocio(int numeroUnidadeNegocio)
			: base(numeroUnidadeNegocio)
		{
			ConstroiClasse();
		}

		/// <summary>
		/// Only the first row of the first table is loaded; an empty result clears the fields and
		/// raises the empty-record event.
		/// </summary>
		public override void AtualizaDados(System.Data.DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				System.Data.DataRow drAtual = dados.Tables[0].Rows[0];
				Codigo = drAtual["TRN_CODIGO"].ToString();
				CodBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
				Transacoes = Convert.ToInt32(drAtual["TRN_TRANSACOES"]);
				Data = Convert.ToDateTime(drAtual["TRN_DATA"]);
				Hora = Convert.ToInt32(drAtual["TRN_HORA"]);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		public override void LimpaCampos()
		{
			Codigo = string.Empty;
			CodBalanca = 0;
			Transacoes = 0;
			Data = DateTime.Now;
			Hora = 0;

			ChamaEventoCadastroVazio();
		}

		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] parametros =  {
											 new SqlParameter("@TRN_CODIGO", Codigo),
											 new SqlParameter("@BAL_CODIGO", CodBalanca),
											 new SqlParameter("@TRN_TRANSACOES", Transacoes),
											 new SqlParameter("@TRN_DATA", Data),
											 new SqlParameter("@TRN_HORA", Hora),
										 };

			return parametros;
		}

		/// <summary>
		/// Runs the report procedure chosen by the filter's view; an unlisted view leaves the
		/// procedure name empty.
		/// </summary>
		public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
		{
			try
			{
				string nomeStoredProcedure = string.Empty;

				VisualizacaoEnum tipoVisualizacao = filtroRelatorioTO.Visualizacao;
                //Atribui Stored Procedure que realizará a consulta correspondente à Visualização selecionada
				switch (tipoVisualizacao)
				{
					case VisualizacaoEnum.Diario:
						nomeStoredProcedure = "selecionaTransacaoRelatorioDiario";
						break;

					case VisualizacaoEnum.Mensal:
						nomeStoredProcedure = "selecionaTransacaoRelatorioMensal";
						break;

					case VisualizacaoEnum.MensalPorHora:
						nomeStoredProcedure = "selecionaTransacaoRelatorioMensalHora";
						break;

					case VisualizacaoEnum.DiarioPorHora:
						nomeStoredProcedure = "selecionaTransacaoRelatorioDiarioHora";
						break;
				}

                //Preenche parâmetros de Filtragem conforme os campos informados pelo usuário
				SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);

				DataSet dsTransacoes = Seleciona(nomeStoredProcedure, parametros);

				if (dsTransacoes.Tables.Count > 0)
				{
					//Se a visualização escolhida for POR HORA, realiza o ajuste do resultado para exibir do modo esperado pelo usuário
					if (tipoVisualizacao == VisualizacaoEnum.MensalPorHora || tipoVisualizacao == VisualizacaoEnum.DiarioPorHora)
					{
						// Per-hour views come back as one row per date and hour and are pivoted
						// into 24 hour columns.
						return AjustaDataTable(tipoVisualizacao, dsTransacoes);
					}
					else
					{
						return dsTransacoes.Tables[0];
					}
				}
				else
				{
					return new DataTable();
				}
			}
			catch (SqlException e)
			{
				LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				// SQL errors are passed to TrataErro and the method returns null, so callers must
				// check for null.
				TrataErro(e);
                return null;
			}
			catch (Exception e)
			{
				LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				MensagemErroCadastro = e.Message;
				// Other errors are rethrown only when no error-event handler takes them.
				if (!ChamaErroEvento())
					throw e;
                return null;
			}
		}

        /// <summary>
        /// Pivots rows of TRN_DATA, TRN_HORA and QTD into one row per day or month with columns
        /// Hora_00_01 to Hora_23_00.
        /// </summary>
        private DataTable AjustaDataTable(VisualizacaoEnum visualizacao, DataSet dsTransacoes)
        {
            // dia holds the last grouping key seen and mes the current one; -1 forces a new row on
            // the first record.
            int dia = -1;
            int mes = -1;

            System.Collections.Generic.Dictionary<int, string> dicHoras = new System.Collections.Generic.Dictionary<int, string>();
            dicHoras.Add(0, "Hora_00_01");
            dicHoras.Add(1, "Hora_01_02");
            dicHoras.Add(2, "Hora_02_03");
            dicHoras.Add(3, "Hora_03_04");
            dicHoras.Add(4, "Hora_04_05");
            dicHoras.Add(5, "Hora_05_06");
            dicHoras.Add(6, "Hora_06_07");
            dicHoras.Add(7, "Hora_07_08");
            dicHoras.Add(8, "Hora_08_09");
            dicHoras.Add(9, "Hora_09_10");
            dicHoras.Add(10, "Hora_10_11");
            dicHoras.Add(11, "Hora_11_12");
            dicHoras.Add(12, "Hora_12_13");
            dicHoras.Add(13, "Hora_13_14");
            dicHoras.Add(14, "Hora_14_15");
            dicHoras.Add(15, "Hora_15_16");
            dicHoras.Add(16, "Hora_16_17");
            dicHoras.Add(17, "Hora_17_18");
            dicHoras.Add(18, "Hora_18_19");
            dicHoras.Add(19, "Hora_19_20");
            dicHoras.Add(20, "Hora_20_21");
            dicHoras.Add(21, "Hora_21_22");
            dicHoras.Add(22, "Hora_22_23");
            dicHoras.Add(23, "Hora_23_00");

            DataTable newDataTable = new DataTable();

            newDataTable.Columns.Add("Data");
            for (int i = 0; i < 24; i++)
            {
                newDataTable.Columns.Add(dicHoras[i], Type.GetType("System.Int32"));
            }

            DataRow newDataRow = null;

            foreach (DataRow row in dsTransacoes.Tables[0].Rows)
            {
                DateTime actualDate = Convert.ToDateTime(row["TRN_DATA"]);

                // For the daily view the key is the day of the month, for the monthly view the
                // month number. Rows must come sorted by date, otherwise the same day or month
                // shows up again as a separate row.
                if (visualizacao == VisualizacaoEnum.DiarioPorHora)
                {
                    mes = actualDate.Day;
                }
                if (visualizacao == VisualizacaoEnum.MensalPorHora)
                {
                    mes = actualDate.Month;
                }

                // A new key closes the row being built and starts one with all 24 hours set to 0,
                // so hours with no data show 0, not DBNull.
                if (dia != mes)
                {
                    dia = mes;
                    if (newDataRow != null)
                    {
                        newDataTable.Rows.Add(newDataRow);
                    }
                    newDataRow = newDataTable.NewRow();
                    if (visualizacao == VisualizacaoEnum.DiarioPorHora)
                    {
                        newDataRow["Data"] = actualDate.ToString("dd/MM/yyyy");
                    }
                    if (visualizacao == VisualizacaoEnum.MensalPorHora)
                    {
                        newDataRow["Data"] = actualDate.ToString("MM/yyyy");
                    }
                    
                    for (int i = 0; i < 24; i++)
                    {
                        newDataRow[dicHoras[i]] = 0;
                    }
                }

                // TRN_HORA must be between 0 and 23; any other value has no key in dicHoras and
                // throws KeyNotFoundException.
                int hora = Convert.ToInt32(row["TRN_HORA"]);

                // A repeated hour within one group overwrites the earlier count instead of adding
                // to it.
                newDataRow[dicHoras[hora]] = Convert.ToInt32(row["QTD"]);

            }
            // Adds the last group, which no change of key closes inside the loop.
            if (newDataRow != null)
            {
                newDataTable.Rows.Add(newDataRow);
            }
            return newDataTable;
        }

		/// <summary>
		/// Always builds all 7 parameters; 0 means "no filter" for department, scale and item.
		/// </summary>
		private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
		{
            SqlParameter[] parametros = new SqlParameter[7];
            //Preenche parâmetros da Consulta
            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            //Se ao menos em um dos tipos de filtro selecionados for informado o valor "TODOS", retorna 1 para todos nos parametros que foram preenchidos e 0 para o restante
			if (filtroRelatorioTO.TodosDias)
			{
				parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
			}
			else
			{
				parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
			}

			if (filtroRelatorioTO.TodasBalancas == false)
			{
				// A department code takes precedence: the scale code is then sent as 0 even when
				// one is given.
				if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
				{
					parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
					parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
				}
				else
				{
					parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
					if (filtroRelatorioTO.CodBalanca != null && filtroRelatorioTO.CodBalanca != 0)
					{
						parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
					}
					else
					{
						parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
					}
				}
			}
			else
			{
				parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
				parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
			}

			if (filtroRelatorioTO.TodosItens == false)
			{
				// The same rule holds for items: the item department wins over the item code.
				if (filtroRelatorioTO.CodDepartamentoItem != null && filtroRelatorioTO.CodDepartamentoItem != 0)
				{
					parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem);
					parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
				}
				else
				{
					parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
					if (filtroRelatorioTO.CodItem != null && filtroRelatorioTO.CodItem != 0)
					{
						parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", filtroRelatorioTO.CodItem);
					}
					else
					{
						parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
					}
				}
			}
			else
			{
				parametros[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
				parametros[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
			}
			return parametros;
		}

		/// <summary>
		/// The date is compared as dd/MM/yyyy text (SQL style 103), so the time part of TRN_DATA is
		/// ignored.
		/// </summary>
		public void DefineFiltroDataHora(DateTime data, int hora)
		{
			Filtro = "TRN_HORA=" + hora.ToString() +
				" and CONVERT(varchar(10), TRN_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'";
		}

	}
}
