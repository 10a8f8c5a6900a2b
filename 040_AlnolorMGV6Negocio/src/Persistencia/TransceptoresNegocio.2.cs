using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio de Transceptores.
    /// </summary>
    public class TransceptoresNegocio : AbstractNegocio, ITransceptoresNegocio, INegocio
    {
        public TransceptoresTO transceptoresTO;

        private void ConstroiClasse()
        {
            Tabela = "tbTransceptores";
            Chave = "TCR_CODIGO";
            this.transceptoresTO = new TransceptoresTO();
        }

        public TransceptoresNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        public TransceptoresNegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Salva o Valor "Padrão" nos campos que compõem a entidade TO de tbTransceptores.
        /// </summary>
        /// <returns>Retorna uma entidade TO de tbTransceptores, com os campos preenchidos com o Valor Padrão.</returns>
        public TransceptoresTO ValorPadrao()
        {
            this.transceptoresTO.Codigo = string.Empty;
            this.transceptoresTO.Data = DateTime.Now;
            this.transceptoresTO.EnderecoIP = string.Empty;
            this.transceptoresTO.Observacao = string.Empty;
            this.transceptoresTO.Posicionamento = string.Empty;
            this.transceptoresTO.Tipo = TipoTransceptorEnum.Handheld1001;
            return this.transceptoresTO;
        }

        #region INegocio Members

        /// <summary>
        /// Always saves as a new record, whatever the current state, and uses TCR_CODIGO from the
        /// incoming row.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            Codigo = dados["TCR_CODIGO"].ToString();
            this.transceptoresTO = MontaTO(dados);
            NovoRegistro = true;
            Salva();
        }

        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["TCR_CODIGO"].ToString();
                this.transceptoresTO = MontaTO(drAtual);
                NovoRegistro = false;
            }
            else
            {
                // No row found means a new record with default values, saved later as an insert.
                ValorPadrao();
                NovoRegistro = true;
            }

            ChamaEventoDadoAtualizado();
        }
        
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros =  {
										         new SqlParameter("@TCR_CODIGO", transceptoresTO.Codigo),
                                                 new SqlParameter("@TCR_OBSERVACAO", transceptoresTO.Observacao),
                                                 new SqlParameter("@TCR_ENDERECO_IP", transceptoresTO.EnderecoIP),
                                                 new SqlParameter("@TCR_DATA", transceptoresTO.Data),
                                                 new SqlParameter("@TCR_POSICIONAMENTO", transceptoresTO.Posicionamento),
                                                 new SqlParameter("@TCR_TIPO", transceptoresTO.Tipo)
									         };
            return parametros;
        }
        #endregion

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos", null);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }
            return lista;
        }

        public TransceptoresTO ConsultaPorCodigo(string codigo)
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            TransceptoresTO transceptor = null;
            SqlParameter[] parametros =
                                {
                                    new SqlParameter("@TCR_CODIGO", codigo)
                                };
            DataSet ds = Seleciona("selecionarPorCodigo", parametros);

            if (ds.Tables[0].Rows.Count > 0)
            {
                transceptor = new TransceptoresTO();
                DataRow row = ds.Tables[0].Rows[0];
                transceptor = MontaTO(row);
            }
            return transceptor;
        }

        private TransceptoresTO MontaTO(DataRow drAtual)
        {
            TransceptoresTO to = new TransceptoresTO();
            to.Codigo = drAtual["TCR_CODIGO"].ToString();
            // ToString is called before NullAsString, so DBNull becomes the text returned by
            // DBNull.ToString.
            to.Observacao = Metodos.NullAsString(drAtual["TCR_OBSERVACAO"].ToString());
            to.EnderecoIP = Metodos.NullAsString(drAtual["TCR_ENDERECO_IP"]);
            to.Data = Convert.ToDateTime(drAtual["TCR_DATA"]);
            to.Posicionamento = Metodos.NullAsString(drAtual["TCR_POSICIONAMENTO"]);
            // A direct cast; TCR_TIPO must hold a value of the enum's underlying type, or the cast
            // throws InvalidCastException.
            to.Tipo = (TipoTransceptorEnum)drAtual["TCR_TIPO"];
            return to;
        }

        /// <summary>
        /// Busca todas as entidades TO e retorna num dicionario de AbstractTO.
        /// Esse dicionario tem como chave o valor Codigo.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dictList = new Dictionary<string, AbstractTO>();
            AbstractTO to;
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    to = MontaTO(drAtual);
                    dictList.Add(to.Codigo, to);
                }
            }
            return dictList;
        }

        /// <summary>
        /// Deletes one transceiver per pass, the highest code each time, until the count drops to
        /// qtdeMax. Example: 7 stored and qtdeMax 5 gives two deletions; when the count is at or
        /// below qtdeMax, nothing is deleted.
        /// </summary>
        public void AjustaQuantidadeTransceptores(int qtdeMax)
        {
            int qtdeTransceptoresAtuais = ContaRegistros();
            for (int i = qtdeTransceptoresAtuais; i > qtdeMax; i--)
            {
                Executa("excluirTransceptorDeMaiorCodigo", null, false);
            }
        }


        /// <summary>
        /// Verifica se o painel de controle está configurado para o wizard.
        /// Essa validação será feita baseada no atributo NumTransceptoresInst da configuração atual do painel de controle.
        /// </summary>
        public bool ConfiguradoParaWizard()
        {
            //carrega a configuração do painel de controle.
            CfgPainelControleNegocio navegadorPainelControle = new CfgPainelControleNegocio(NumeroUnidadeNegocio);
            navegadorPainelControle.CarregaConfiguracaoAtual();

            if (QuantidadeRegistros() != navegadorPainelControle.cfgPainelControleNegocioTO.NumTransceptoresInst)
            {
                return false;
            }
            return true;
        }

    }
}
