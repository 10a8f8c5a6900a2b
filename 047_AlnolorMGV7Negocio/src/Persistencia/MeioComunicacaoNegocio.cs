/*
 * Stores communication media records and their links to TPB_CODIGO values. The current record
 * lives in FMeioComunicacaoTO; AtualizaDados fills it and ObtemParametros turns it into
 * parameters. The query methods run named stored procedures and build each TO from a row through
 * MontaTO. Separate methods delete all links for one TPB_CODIGO and insert a single link.
 */
using System;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class MeioComunicacaoNegocio : AbstractNegocio, IMeioComunicacaoNegocio
    {
        public MeioComunicacaoTO FMeioComunicacaoTO { get; set; }

        /// <summary>
        /// Both constructors call this, so the table, the key, and a non-null FMeioComunicacaoTO
        /// exist before any method that reads them.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbMeioComunicacao";
            Chave = "MCM_CODIGO";
            FMeioComunicacaoTO = new MeioComunicacaoTO();
        }

        public MeioComunicacaoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public MeioComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is used. Codigo is copied from the built TO so the
        /// base class's key matches the current record.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual;
                drAtual = dados.Tables[0].Rows[0];

                FMeioComunicacaoTO = MontaTO(drAtual) as MeioComunicacaoTO;

                Codigo = FMeioComunicacaoTO.Codigo;
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A new empty TO, rather than null, keeps ObtemParametros from failing on
        /// FMeioComunicacaoTO.Descricao after the fields are cleared.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FMeioComunicacaoTO = new MeioComunicacaoTO();
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] listaParam = new SqlParameter[2];
            listaParam[0] = new SqlParameter("@MCM_CODIGO", Codigo);
            listaParam[1] = new SqlParameter("@MCM_DESCRICAO", FMeioComunicacaoTO.Descricao);
            return listaParam;
        }

        public override void ValidaSalvar()
        {

        }

        public override List<AbstractTO> SelecionaTOs()
        {
            var listaTOs = new List<AbstractTO>();
            DataSet origemDados = Seleciona("selecionarTodos");
            if (origemDados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in origemDados.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(drAtual));
                }
            }
            return listaTOs;
        }

        public List<AbstractTO> SelecionaPorTipoBalanca(int codigoTipoBalanca)
        {
            List<AbstractTO> ret = new List<AbstractTO>();

            SqlParameter[] param = ObtemParametros();
            param[0] = new SqlParameter("@TPB_CODIGO", codigoTipoBalanca);
            
            DataSet origemDados = Seleciona("selecionarPorTipoBalanca", param);
            if (origemDados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in origemDados.Tables[0].Rows)
                {
                    ret.Add(MontaTO(drAtual));
                }
            }
            return ret;
        }

        public void ApagaMeiosComPorTipoBalanca(int codigoTipoBalanca)
        {
            var listaParam = new SqlParameter[1];
            listaParam[0] = new SqlParameter("@TPB_CODIGO", codigoTipoBalanca);

            Executa("apagaMeioComunicacaoPorTipoBalanca", listaParam, false);
        }
        public void InsereMeiosComPorTipoBalanca(int codigoTipoBalanca, int codigoMeioComunicacao)
        {
            var listaParam = new SqlParameter[2];
            listaParam[0] = new SqlParameter("@TPB_CODIGO", codigoTipoBalanca);
            listaParam[1] = new SqlParameter("@MCM_CODIGO", codigoMeioComunicacao);

            Executa("insereMeioComunicacaoPorTipoBalanca", listaParam, false);
        }

        /// <summary>
        /// Slot 0 of the array from ObtemParametros is replaced with the requested code. Returns
        /// null when no row matches.
        /// </summary>
        public MeioComunicacaoTO SelecionaPorCodigo(int codigo) {
            var meioComuNegocio = new MeioComunicacaoNegocio(NumeroUnidadeNegocio);
            var ret = default(MeioComunicacaoTO);

            SqlParameter[] param = ObtemParametros();
            param[0] = new SqlParameter("@MCM_CODIGO", codigo);

            DataSet origemDados = Seleciona("selecionarPorCodigo", param);
            if (origemDados.Tables.Count > 0)
            {
                if (origemDados.Tables[0].Rows.Count > 0)
                {
                    DataRow drAtual = origemDados.Tables[0].Rows[0];
                    ret = MontaTO(drAtual) as MeioComunicacaoTO;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true as soon as the query yields any row for this pair of codes, and false when
        /// there is no table or no row.
        /// </summary>
        public bool ExisteCompatibilidadeModeloBalanca(int codTipoBalanca, string codMeioComunicacao)
        {
            var listaParam = new SqlParameter[2];
            listaParam[0] = new SqlParameter("@MCM_CODIGO", codMeioComunicacao);
            listaParam[1] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);

            DataSet origemDados = Seleciona("selecionarPorTipoBalancaEMeioComunicacao", listaParam);
            if (origemDados.Tables.Count > 0)
            {
                if (origemDados.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keyed by Codigo. Dictionary.Add throws if two rows produce the same code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> ret = new Dictionary<string, AbstractTO>();
            AbstractTO item;

            DataSet origemDados = Seleciona("selecionarTodos");
            if (origemDados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in origemDados.Tables[0].Rows)
                {
                    item = MontaTO(drAtual);
                    ret.Add(item.Codigo, item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Convert.ToString turns a DBNull description into an empty string. The key column is read
        /// through Chave, which is MCM_CODIGO.
        /// </summary>
        private AbstractTO MontaTO(DataRow drAtual)
        {
            MeioComunicacaoTO ret = new MeioComunicacaoTO();

            ret.Codigo = drAtual[Chave].ToString();
            ret.Descricao = Convert.ToString(drAtual["MCM_DESCRICAO"]);
            return ret;
        }
    }
}
