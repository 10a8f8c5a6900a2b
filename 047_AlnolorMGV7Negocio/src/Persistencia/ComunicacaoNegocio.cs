/*
 * Builds the supervision database on the server through the stored procedure spCriaBancoSupervisao
 * and returns the DateTime it yields, retrying after failures. The record-handling overrides
 * inherited from AbstractNegocio throw an exception whenever they are called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	public class ComunicacaoNegocio : AbstractNegocio, IComunicacaoNegocio
	{
		#region Metodos proprios de ComunicacaoNegocio
		private void ConstroiClasse()
		{}
		#endregion

		public ComunicacaoNegocio()
		{
		}

	    public ComunicacaoNegocio(int unidadeNegocio) : base(unidadeNegocio)
	    {
	    }

	    #region Implementacao de metodos abstract 
		protected override SqlParameter[] ObtemParametros()
		{
		    throw new Exception("The method or operation is not implemented.");
		}

		public override void AtualizaDados(DataSet dados)
		{
            throw new Exception("The method or operation is not implemented.");
		}

		public override void LimpaCampos()
		{
            throw new Exception("The method or operation is not implemented.");
		}

	    /// <summary>
	    /// Makes up to five attempts with 100 ms between them. If the first four throw and the
	    /// fifth succeeds, about 400 ms is spent waiting; if all five throw, the fifth exception is
	    /// rethrown. Any exception counts as a failed attempt, including a failed cast of the
	    /// result to DateTime.
	    /// </summary>
	    public DateTime AtualizaBaseSupervisao()
	    {
	        var ret = DateTime.MinValue;
	        int tentativas = 5;
	        for (int i = 1; i <= tentativas; i++)
	        {
	            try
	            {
	                ret = (DateTime)ExecutaEscalar("spCriaBancoSupervisao", null, true, true);
	                break;
	            }
	            catch
	            {
	                if (i == tentativas) throw;
	                Thread.Sleep(100);
	            }

	        }
	        return ret;
	    }
		#endregion
	}
}
