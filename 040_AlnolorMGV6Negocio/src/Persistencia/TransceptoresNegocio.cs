/*
 * Persists transceiver records of tbTransceptores, keyed by TCR_CODIGO, through a shared
 * TransceptoresTO held in transceptoresTO. Loads turn DataSet rows into TOs with MontaTO, and
 * saves read transceptoresTO through ObtemParametros. ImportaDataRow combines the two to store an
 * external row as a new record. The last two methods compare the number of stored transceivers
 * with the installed count read from CfgPainelControleNegocio. They trim extra rows by calling a
 * stored procedure once per surplus record.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using System.Collections;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class TransceptoresNegocio : AbstractNegocio, ITransceptoresNegocio
    {
        /// <summary>
        /// Current record that ObtemParametros reads. AtualizaDados and ImportaDataRow replace the
        /// instance, while ValorPadrao overwrites it in place.
        /// </summary>
        public TransceptoresTO transceptoresTO;

        private void ConstroiClasse()
        {
            this.Tabela = "tbTransceptores";
            Chave = "TCR_CODIGO";
            transceptoresTO = new TransceptoresTO();
        }

        /// <summary>
        /// Construtor passando o número de unidade de negócio
        /// </summary>
        /// <param name="numeroUnidadeNegocio">Número da unidade de negócio</param>
        public TransceptoresNegocio(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();            
        }

        public TransceptoresNegocio() : base ()
        {
            this.ConstroiClasse();
        }

        #region TransporteTO

        /// <summary>
        /// Método para definir valores padrão antes de inserir
        /// </summary>
        /// <returns></returns>
        public TransceptoresTO ValorPadrao()
        {            
            // Type defaults to TipoTransceptorEnum.Desconhecido and Data to the current time. The
            // same instance is returned.
            transceptoresTO.Codigo = String.Empty;
            transceptoresTO.Data = DateTime.Now;
            transceptoresTO.EnderecoIP = String.Empty;
            transceptoresTO.Observacao = String.Empty;
            transceptoresTO.Posicionamento = String.Empty;
            transceptoresTO.Tipo = TipoTransceptorEnum.Desconhecido;
            
            return transceptoresTO;
        }

        public void ImportaDataRow(DataRow dados)
        {
            // Keeps the source row's code and sets NovoRegistro to true before Salva, whatever the
            // row's origin.
            this.Codigo = dados["TCR_CODIGO"].ToString();
            this.transceptoresTO = MontaTO(dados);

            this.NovoRegistro = true;
            
            this.Salva();
            
        }

        /// <summary>
        /// Método para atualizar os campos a partir de um DataSet
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row counts. An empty result leaves defaults in place and marks the
            // record as new.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                this.Codigo = drAtual["TCR_CODIGO"].ToString();
                this.transceptoresTO = MontaTO(drAtual); ;
                this.NovoRegistro = false; 
            }
            else
            {
                ValorPadrao();
                this.NovoRegistro = true; 
            }

            ChamaEventoDadoAtualizado(); 
        }

        #endregion

        #region Helpers

        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();            
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Six parameters, all read from transceptoresTO rather than from the base Codigo
            // property.
            SqlParameter[] parametros = new SqlParameter[6];
            parametros[0] = new SqlParameter("@TCR_CODIGO", transceptoresTO.Codigo);
            parametros[1] = new SqlParameter("@TCR_OBSERVACAO", transceptoresTO.Observacao);
            parametros[2] = new SqlParameter("@TCR_ENDERECO_IP", transceptoresTO.EnderecoIP);
            parametros[3] = new SqlParameter("@TCR_DATA", transceptoresTO.Data);
            parametros[4] = new SqlParameter("@TCR_POSICIONAMENTO", transceptoresTO.Posicionamento);
            parametros[5] = new SqlParameter("@TCR_TIPO", transceptoresTO.Tipo);

            return parametros;
        }

        #endregion

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> itensTO = new List<AbstractTO>();

            DataSet dsTransceptores = this.Seleciona("selecionarTodos", null);

            if (dsTransceptores.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsTransceptores.Tables[0].Rows)
                {
                    itensTO.Add(MontaTO(drAtual));
                }
            }

           
            return itensTO;
        }

        public TransceptoresTO ConsultaPorCodigo(string codigo)
        {
            List<AbstractTO> itensTO = new List<AbstractTO>();
            TransceptoresTO itemTo = null;
           
            SqlParameter[] filtro = new SqlParameter[1];
            filtro[0] = new SqlParameter("@TCR_CODIGO", codigo);
            
            DataSet dsItens = this.Seleciona("selecionarPorCodigo", filtro);            

            // Returns null when no row matches the code.
            if (dsItens.Tables[0].Rows.Count > 0)
            {
                itemTo = new TransceptoresTO();

                DataRow drItem = dsItens.Tables[0].Rows[0];
                itemTo = MontaTO(drItem);                
            }            

            return itemTo; 
            
        }


        #region MontaTO
        
        private TransceptoresTO MontaTO(DataRow drAtual)
        {
            TransceptoresTO itemTO = new TransceptoresTO();

            // TCR_OBSERVACAO is converted with ToString before NullAsString, so DBNull arrives as
            // an empty string.
            itemTO.Codigo = drAtual["TCR_CODIGO"].ToString();
            itemTO.Observacao = Metodos.NullAsString(drAtual["TCR_OBSERVACAO"].ToString());
            itemTO.EnderecoIP = Metodos.NullAsString(drAtual["TCR_ENDERECO_IP"]);
            itemTO.Data = Convert.ToDateTime(drAtual["TCR_DATA"]);
            itemTO.Posicionamento = Metodos.NullAsString(drAtual["TCR_POSICIONAMENTO"]);
            // This is an unboxing cast: the column value must be boxed as the enum's underlying
            // type, or it throws InvalidCastException.
            itemTO.Tipo = (TipoTransceptorEnum)drAtual["TCR_TIPO"];

            return itemTO;
        }
        #endregion

        public IDictionary<string,AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO itemTO;
            IDictionary<string, AbstractTO> itensTO = new Dictionary<string, AbstractTO>();

            // Uses the one-argument Seleciona overload, with no filter parameters.
            DataSet dsTransceptores = this.Seleciona("selecionarTodos");

            if (dsTransceptores.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsTransceptores.Tables[0].Rows)
                {
                    itemTO = MontaTO(drAtual);
                    // Dictionary.Add throws ArgumentException if two rows share a code.
                    itensTO.Add(itemTO.Codigo, itemTO);
                }
            }
           
            return itensTO;
        }

        /// <summary>
        /// Método para ajust a quantidade de transceptores para não exceder o máximo de transceptores inssertidos durante Wizard
        /// </summary>
        /// <param name="qtdeMax"></param>
        public void AjustaQuantidadeTransceptores(int qtdeMax) 
        {
            // The count is taken once. With 7 stored and a maximum of 5, the loop runs for i = 7
            // and i = 6 and calls the procedure twice. It does nothing when the count is already
            // within the maximum.
            int qtdeTrans = ContaRegistros();

            for (int i = qtdeTrans; i > qtdeMax; i--)
            {
                Executa("excluirTransceptorDeMaiorCodigo", null,false);
            }
        }

        /// <summary>
        /// Método para verificar e confiugração de transceptores atual é compatível com configuração feita no Wizard
        /// </summary>
        /// <returns>Caso sim retorna verdadeiro, caso contrário retorna falso</returns>
        public bool ConfiguradoParaWizard()
        {
            // Uses the same business unit and loads the current configuration before reading the
            // installed count.
            CfgPainelControleNegocio cfgPainelCtrlNego = new CfgPainelControleNegocio(this.NumeroUnidadeNegocio);
            cfgPainelCtrlNego.CarregaConfiguracaoAtual();

            int qtdetrans = cfgPainelCtrlNego.cfgPainelControleNegocioTO.NumTransceptoresInst;

            // Only an exact match counts: both fewer and more stored transceivers return false.
            if (QuantidadeRegistros() != qtdetrans)
                return false;

            return true;

        }
        
    }
}
