using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Record for one link between a scale and a supplier. It mirrors the storage-condition record
    /// but uses the tbBalFornecedor table, the BFN_ columns and FRN_CODIGO.
    /// </summary>
    public class BalancaFornecedorNegocio : AbstractNegocio, IAssociavelABalanca
    {
        #region " Atributos e Propriedades "

        private int FCodBalanca = 0;
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        private int FCodFornecedor = 0;
        public int CodFornecedor
        {
            get { return FCodFornecedor; }
            set { FCodFornecedor = value; }
        }

        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.NaoAssociada;
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        private Boolean FManual = false;
        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        #endregion

        #region " Métodos Construtores "

        public BalancaFornecedorNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public BalancaFornecedorNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region " Métodos em AbstractNegocio "

        /// <summary>
        /// Monta a classe.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbBalFornecedor";
            this.Chave = "BFN_CODIGO";
        }

        /// <summary>
        /// Atualiza os dados da classe.
        /// </summary>
        /// <param name="dados"> Dataset com os dados. </param>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                // Codigo is kept as a string even though the other keys are ints. An empty Codigo
                // is the cleared state that LimpaCampos sets.
                this.Codigo = dr["BFN_CODIGO"].ToString();            
                this.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                this.CodFornecedor = Convert.ToInt32(dr["FRN_CODIGO"]);
                // The stored state is an integer cast straight to the enum. A value with no
                // matching member still casts without error.
                this.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFN_ESTADO"]);
                this.Manual = Convert.ToBoolean(dr["BFN_MANUAL"]);
            }
            else
            {
                // When no row is found, the fields are cleared, which raises the empty-record
                // event before the updated event below.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da classe.
        /// </summary>
        /// <param name="balancaFornecedorTO">BalancaFornecedorTO com os dados.</param>
        public void AtualizaDados(BalancaFornecedorTO balancaFornecedorTO)
        {
             // A null TO leaves every field untouched. Codigo is never copied from the TO, so the
             // current key stays as it was.
             if (balancaFornecedorTO != null)
             {
                 CodBalanca = balancaFornecedorTO.CodBalanca;
                 // The TO's generic CodEntidade maps to the supplier code here.
                 CodFornecedor = balancaFornecedorTO.CodEntidade;
                 Estado = balancaFornecedorTO.Estado;
                 Manual = balancaFornecedorTO.Manual;
             }
        }

        /// <summary>
        /// Limpa todos os campos.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.CodFornecedor = 0;
            this.Estado = EstadoBalancaEnum.NaoAssociada;
            this.Manual = false;
            this.ChamaEventoCadastroVazio();
        }

        /// <returns>Array de parâmetros.</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names must match the stored procedure arguments. The same array is reused
            // by ExcluiAssociacao(int, int), so a rename affects saving and deleting alike.
            SqlParameter[] Parametros = { 
                new SqlParameter("@BFN_CODIGO", this.Codigo),
                new SqlParameter("@BAL_CODIGO", this.CodBalanca),
                new SqlParameter("@FRN_CODIGO", this.CodFornecedor),
                new SqlParameter("@BFN_ESTADO", this.Estado),
                new SqlParameter("@BFN_MANUAL", this.Manual)                
            };
            return Parametros;
        }

        /// <summary>
        /// Faz a validação de todos os campos necessários para salvar uma associação.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("20000");
        }

        /// <summary>
        /// Faz a validação dos campos obrigatórios.
        /// </summary>
        /// <returns>TRUE = Campos necessários estão preenchidos; Falso = Campos necessários não estão preenchidos.</returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Always true, so ValidaSalvar never throws as written.
            bool camposObrigatoriosPreenchidos = true;
            return camposObrigatoriosPreenchidos;
        }

        /// <summary>
        /// Atualiza o tipo (MANUAL ou AUTOMÁTICA) de todas as associações de um determinado fornecedor
        /// </summary>
        /// <param name="tipoManual">Indica o valor a ser gravado no campo "Manual" das associações</param>
        /// <param name="codigoFornecedor">Indica o código do fornecedor a ter suas associações alteradas</param>
        internal void AtualizaTipoAssociacao(bool tipoManual, int? codigoFornecedor, int codigoBalanca)
        {
            SqlParameter[] p = {
                new SqlParameter("@BAL_CODIGO", codigoBalanca),
                new SqlParameter("@BFN_MANUAL", tipoManual),
                new SqlParameter("@FRN_CODIGO", codigoFornecedor)
            };
            Executa("atualizarTipoAssociacao", p, false);
        }

        /// <summary>
        /// Associa uma balança a um fornecedor.
        /// </summary>
        /// <param name="entidadeAssociavelTO">EntidadeAssociavelTO.</param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaFornecedorTO balFornecedorTo = new BalancaFornecedorTO();
            balFornecedorTo.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balFornecedorTo.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // New links always start as NaoAssociada, whatever state the caller's TO carries.
            balFornecedorTo.Estado = EstadoBalancaEnum.NaoAssociada;
            balFornecedorTo.Manual = entidadeAssociavelTO.Manual;
            // This must be set before Salva so the base class inserts a row rather than updating
            // one. Codigo is not reset here.
            NovoRegistro = true;
            AtualizaDados(balFornecedorTo);
            Salva();
        }

        /// <summary>
        /// Retorna o tipo do dado.
        /// </summary>
        /// <returns>Tipo do dado.</returns>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BALANCA_FORNECEDOR;
        }
        /// <summary>
        /// Seleciona os TOs.
        /// </summary>
        /// <returns>Coleção com TOs.</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> col = new List<AbstractTO>();
            // Only the first result table is read. A result with no tables yields an empty list.
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    col.Add(MontaTO(row));
                }
            }
            return col;
        }

        /// <summary>
        /// Seleciona todas as entidades existentes no banco.
        /// </summary>
        /// <returns>Coleção de TOs das entidades que estão no banco de dados.</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Builds a new FornecedorNegocio for the same business unit, so the linkable suppliers
            // come from this instance's unit.
            FornecedorNegocio fornecedor = new FornecedorNegocio(NumeroUnidadeNegocio);
            return fornecedor.SelecionaTOs();
        }

        /// <summary>
        /// Monta o objeto BalancaFornecedorTO para retorna-lo.
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>BalancaFornecedorTO.</returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaFornecedorTO balancaFornecedorTo = new BalancaFornecedorTO();
            balancaFornecedorTo.Codigo = dr["BFN_CODIGO"].ToString();
            balancaFornecedorTo.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaFornecedorTo.CodEntidade = Convert.ToInt32(dr["FRN_CODIGO"]);
            balancaFornecedorTo.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFN_ESTADO"]);
            balancaFornecedorTo.Manual = Convert.ToBoolean(dr["BFN_MANUAL"]);
            return balancaFornecedorTo;
        }
        
        #endregion

        # region " Métodos auxiliares "
        
        /// <summary>
        /// Excluir uma associação.
        /// </summary>
        /// <param name="balancaFornecedorTO"></param>
        public void ExcluiAssociacao(BalancaFornecedorTO balancaFornecedorTO)
        {
            // Only Codigo is set before Exclui. The other fields keep whatever values the instance
            // already held.
            Codigo = balancaFornecedorTO.Codigo;
            Exclui();
        }


        /// <summary>
        /// Excluir uma associação.
        /// </summary>
        /// <param name="codFornecedor"></param>
        public void ExcluiAssociacao(int codFornecedor, int codBalana)
        {
            CodFornecedor = codFornecedor;
            CodBalanca = codBalana;
            // The whole parameter set is sent, including Codigo, Estado and Manual left from
            // earlier use, even though only the two codes are set here.
            Executa("excluiAssociacaoBalancaFornecedor", ObtemParametros(), false);
        }

        /// <summary>
        /// Retorna a Entidade Associável.
        /// </summary>
        /// <param name="codEntidade"></param>
        /// <param name="codBalanca"></param>
        /// <returns></returns>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] p = {
                new SqlParameter("@FRN_CODIGO", codEntidade),
                new SqlParameter("@BAL_CODIGO", codBalanca)
            };

            DataSet ds = Seleciona("consultaPorCodEntidadeCodBalanca", p);
            BalancaFornecedorTO balFornecedorTO = null;
            // Indexes Tables[0] without checking the table count. When no row matches, it returns
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balFornecedorTO = (BalancaFornecedorTO)MontaTO(dr);
            }
            return balFornecedorTO;
        }

        /// <summary>
        /// Atualiza a associacao através do codigo do relacionamento.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaFornecedor)
        {
            SqlParameter[] p = {
                new SqlParameter("@BFN_MANUAL", manual),
                new SqlParameter("@BFN_CODIGO", codBalancaFornecedor)
            };
            Executa("atualizarTipoAssociacaoCodRelacionamento", p, false);
        }

        /// <summary>
        /// Atualiza o estado da balança da associação encontrada.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] p = {
                new SqlParameter("@FRN_CODIGO", codEntidade),
                new SqlParameter("@BFN_ESTADO", (int)estadoBalancaEnum)
            };
            Executa("atualizaEstadoBalancaFornecedor", p, false);
        }

        /// <summary>
        /// Faz a desassociação automática de todas as associações automáticas de balanca-fornecedor
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] p = {
                new SqlParameter("@BFN_MANUAL", manterAssociacaoManual)
            };
            Executa("desassociacaoAutomatica", p, false);
        }

        /// <summary>
        /// Monta a query do SELECT * FROM  com os codigos que estao dentro do where in 
        /// </summary>
        /// <param name="codigos"></param>
        /// <returns></returns>
        private string MontaClasulaIN(List<int> codigos)
        {
            string stringConsulta = "";
            foreach (int codigo in codigos)
            {
                // Builds a comma list, for example {3, 7} gives "3, 7, " and is trimmed to "3, 7".
                // An empty list stays "".
                stringConsulta += codigo.ToString() + ", ";
            }
            if (codigos.Count > 0)
            {
                // The trailing ", " is two characters, hence Length - 2. It only runs when the
                // list is non-empty.
                stringConsulta = stringConsulta.Remove(stringConsulta.Length - 2);
            }

            return stringConsulta;
        }
        #endregion
    }
}
