/*
 * Maps rows of tbRAM, keyed by RAM_CODIGO, to and from a shared RAMTO held in ramTO, on top of the
 * AbstractNegocio persistence base. Reads come back as DataSets from the base Seleciona calls, and
 * MontaTo turns each row into a RAMTO. Writes go the other way: ObtemParametros reads the current
 * ramTO, so ramTO must be filled before a save. AtualizaDados and LimpaCampos keep Codigo, ramTO
 * and NovoRegistro in step and then raise the base events. The query methods return fresh TOs and
 * leave the ramTO field untouched.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class RAMNegocio : AbstractNegocio
    { 
        /// <summary>
        /// Current record that ObtemParametros reads for saves. AtualizaDados swaps in a new
        /// instance, so a reference taken earlier stops following the loaded record, while
        /// ValorPadrao overwrites the existing instance in place.
        /// </summary>
        public RAMTO ramTO;

        /// <summary>
        /// Both constructors share this, so the table name, the key column and an empty ramTO are
        /// set whichever base constructor ran.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbRAM";
            this.Chave = "RAM_CODIGO";

            ramTO = new RAMTO();
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public RAMNegocio() : base()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public RAMNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {            
            this.ConstroiClasse();
        }

        #region TransporteTO

        /// <summary>
        /// Método para definir valores padrão antes de inserir
        /// </summary>
        /// <returns></returns>
        public RAMTO ValorPadrao()
        {
            // Overwrites the fields of the existing ramTO instead of creating a new one, and
            // returns that same instance. Data takes the current local time, not a fixed default.
            ramTO.Codigo = String.Empty;
            ramTO.Descricao = String.Empty;
            ramTO.Valor = 0;
            ramTO.Data = DateTime.Now;
            ramTO.Observacao = String.Empty;

            return ramTO;
        }

        /// <summary>
        /// Método para atualizar os campos a partir de um DataSet
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. An empty result resets ramTO to its
            // defaults and flags the record as new instead of loading anything.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                this.Codigo = drAtual["RAM_CODIGO"].ToString();
                this.ramTO = MontaTo(drAtual); ;
                this.NovoRegistro = false; 
            }
            else
            {
                ValorPadrao();
                this.NovoRegistro = true; 
            }

            // Raised in both branches, after Codigo, ramTO and NovoRegistro have been set.
            ChamaEventoDadoAtualizado(); 
        }


        #endregion

        #region Helpers

        /// <summary>
        /// Método que faz o popular o to de RAM
        /// Nota: Centralizar em um ponto único o popular o TO a partir de um DataRow
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        private RAMTO MontaTo(DataRow drAtual)
        {
            // Builds a fresh object, so returned TOs never share state with the ramTO field.
            // Description and observation go through NullAsString, but RAM_VALOR and RAM_DATA are
            // converted directly, and Convert throws InvalidCastException if either of them is
            // DBNull.
            RAMTO ramTO = new RAMTO();
            ramTO.Codigo = drAtual["RAM_CODIGO"].ToString();
            ramTO.Descricao = Metodos.NullAsString(drAtual["RAM_DESCRICAO"]);
            ramTO.Valor = Convert.ToInt32(drAtual["RAM_VALOR"]);
            ramTO.Observacao = Metodos.NullAsString(drAtual["RAM_OBSERVACAO"]);
            ramTO.Data = Convert.ToDateTime(drAtual["RAM_DATA"]);
            return ramTO;
        }

        public override void LimpaCampos()
        {
            // Clears the base key as well as the TO fields before the empty-record event is
            // raised.
            this.Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();            
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Every value comes from ramTO, including the key, rather than from the base Codigo
            // property.
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@RAM_CODIGO", ramTO.Codigo);
            parametros[1] = new SqlParameter("@RAM_DESCRICAO", ramTO.Descricao);
            parametros[2] = new SqlParameter("@RAM_VALOR", ramTO.Valor);
            parametros[3] = new SqlParameter("@RAM_OBSERVACAO", ramTO.Observacao);
            parametros[4] = new SqlParameter("@RAM_DATA", ramTO.Data);
            return parametros;
        }

        internal override void Insere()
        {
            // Insertion goes through the base auto-increment path instead of the default insert.
            base.InsereComAutoincremento();
        }

        #endregion

        public IList<RAMTO> SelecionaPorTipoBalanca(int codigoTipoBalanca)
        {
            // Returns an empty list, never null, when the procedure gives back no table or no
            // rows.
            List<RAMTO> ramTOs = new List<RAMTO>();
            SqlParameter[] filtro = new SqlParameter[1];
            filtro[0] = new SqlParameter("@TPB_CODIGO", codigoTipoBalanca);
            DataSet dsRAMTO = this.Seleciona("selecionarPorTipoBalanca", filtro);            

            if (dsRAMTO.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsRAMTO.Tables[0].Rows)
                {
                    RAMTO itemTO = MontaTo(drAtual);
                    ramTOs.Add(itemTO);
                }            
            }

            return ramTOs;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> itensTO = new List<AbstractTO>();

            DataSet dsRAM = this.Seleciona("selecionarTodos", null);

            if (dsRAM.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsRAM.Tables[0].Rows)
                {
                    itensTO.Add(MontaTo(drAtual));
                }
            }

            return itensTO;
        }

        public RAMTO SelecionaPorCodigo(int codigoRAM)
        {
            // Stays null when no row matches, so callers must test the result.
            RAMTO ramTO = null;

            SqlParameter[] filtro = new SqlParameter[1];
            filtro[0] = new SqlParameter("@RAM_CODIGO", codigoRAM);
            DataSet dsRAM = this.Seleciona("selecionarPorCodigo", filtro);

            if (dsRAM.Tables.Count > 0 && dsRAM.Tables[0].Rows.Count > 0)
                ramTO = MontaTo(dsRAM.Tables[0].Rows[0]);

            return ramTO;
        }
    }
}
