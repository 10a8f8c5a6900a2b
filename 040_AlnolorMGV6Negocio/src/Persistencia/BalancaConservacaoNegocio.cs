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
    /// Record for one link between a scale and a storage-condition entry. Table and key are set in
    /// ConstroiClasse, and every save or delete goes through the base class with the parameters
    /// built below.
    /// </summary>
    public class BalancaConservacaoNegocio : AbstractNegocio, IAssociavelABalanca
    {
        #region " Atributos e Propriedades "

        private int FCodBalanca = 0;
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        private int FCodConservacao = 0;
        public int CodConservacao
        {
            get { return FCodConservacao; }
            set { FCodConservacao = value; }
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

        public BalancaConservacaoNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public BalancaConservacaoNegocio(int unidadeNegocio)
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
            this.Tabela = "tbBalConservacao";
            this.Chave = "BCN_CODIGO";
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
                this.Codigo = dr["BCN_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                this.CodConservacao = Convert.ToInt32(dr["CNS_CODIGO"]);
                // The stored state is an integer cast straight to the enum. A value with no
                // matching member still casts without error and is carried along unchanged.
                this.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BCN_ESTADO"]);
                this.Manual = Convert.ToBoolean(dr["BCN_MANUAL"]);
            }
            else
            {
                // When no row is found, the fields are cleared instead of keeping stale values,
                // which raises the empty-record event before the updated event below.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da classe.
        /// </summary>
        /// <param name="balancaConservacaoTO">BalancaConservacaoTO com os dados.</param>
        public void AtualizaDados(BalancaConservacaoTO balancaConservacaoTO)
        {
            // A null TO leaves every field untouched. Codigo is never copied from the TO, so the
            // current key stays as it was.
            if (balancaConservacaoTO != null)
            {
                CodBalanca = balancaConservacaoTO.CodBalanca;
                // The TO uses the generic CodEntidade name, which here maps to the
                // storage-condition code.
                CodConservacao = balancaConservacaoTO.CodEntidade;
                Estado = balancaConservacaoTO.Estado;
                Manual = balancaConservacaoTO.Manual;
            }
        }

        /// <summary>
        /// Limpa todos os campos.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.CodConservacao = 0;
            this.Estado = EstadoBalancaEnum.NaoAssociada;
            this.Manual = false;
            this.ChamaEventoCadastroVazio();
        }

        /// <returns>Array de parâmetros.</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names must match the stored procedure arguments. The same array is reused
            // by ExcluiAssociacao, so renaming one affects both the save and the delete paths.
            SqlParameter[] Parametros = {
                new SqlParameter("@BCN_CODIGO", this.Codigo),
                new SqlParameter("@BAL_CODIGO", this.CodBalanca),
                new SqlParameter("@CNS_CODIGO", this.CodConservacao),
                new SqlParameter("@BCN_ESTADO", this.Estado),
                new SqlParameter("@BCN_MANUAL", this.Manual)                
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
        /// Atualiza o tipo (MANUAL ou AUTOMÁTICA) de todas as associações de uma determinada conservação
        /// </summary>
        /// <param name="tipoManual">Indica o valor a ser gravado no campo "Manual" das associações</param>
        /// <param name="codigoConservacao">Indica o código da conservação a ter suas associações alteradas</param>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoConservacao, int codigoBalanca)
        {
            // codigoConservacao is nullable and passed as given. A null int? boxes to null, which
            // the parameter receives as its value.
            SqlParameter[] p = {
                new SqlParameter("@BAL_CODIGO", codigoBalanca),
                new SqlParameter("@BCN_MANUAL", tipoManual),
                new SqlParameter("@CNS_CODIGO", codigoConservacao)
            };
            Executa("atualizarTipoAssociacao", p, false);
        }

        /// <summary>
        /// Associa uma balança a uma conservação.
        /// </summary>
        /// <param name="entidadeAssociavelTO">EntidadeAssociavelTO.</param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaConservacaoTO balConservacaoTo = new BalancaConservacaoTO();
            balConservacaoTo.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balConservacaoTo.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // New links always start as NaoAssociada, whatever state the caller's TO carries.
            balConservacaoTo.Estado = EstadoBalancaEnum.NaoAssociada;
            balConservacaoTo.Manual = entidadeAssociavelTO.Manual;
            // This must be set before Salva so the base class inserts a row rather than updating
            // one. Codigo is not reset here, so the key left by an earlier load stays on the
            // instance.
            NovoRegistro = true;
            AtualizaDados(balConservacaoTo);
            Salva();
        }

        /// <summary>
        /// Retorna o tipo do dado.
        /// </summary>
        /// <returns>Tipo do dado.</returns>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BALANCA_CONSERVACAO;
        }
        /// <summary>
        /// Seleciona os TOs.
        /// </summary>
        /// <returns>Coleção com TOs.</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> col = new List<AbstractTO>();
            // Only the first result table is read. A result with no tables yields an empty list,
            // not an exception.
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
            // Builds a new ConservacaoNegocio for the same business unit, so the linkable entries
            // come from the unit this instance was built with.
            ConservacaoNegocio conservacao = new ConservacaoNegocio(NumeroUnidadeNegocio);
            return conservacao.SelecionaTOs();
        }

        /// <summary>
        /// Monta o objeto BalancaConservacaoTO para retorna-lo.
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>BalancaConservacaoTO.</returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaConservacaoTO balancaConservacaoTo = new BalancaConservacaoTO();
            balancaConservacaoTo.Codigo = dr["BCN_CODIGO"].ToString();
            balancaConservacaoTo.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaConservacaoTo.CodEntidade = Convert.ToInt32(dr["CNS_CODIGO"]);
            balancaConservacaoTo.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BCN_ESTADO"]);
            balancaConservacaoTo.Manual = Convert.ToBoolean(dr["BCN_MANUAL"]);
            return balancaConservacaoTo;
        }

        #endregion

        # region " Métodos auxiliares "

        /// <summary>
        /// Excuir uma associação.
        /// </summary>
        /// <param name="balancaConservacaoTO"></param>
        public void ExluiAssociacao(BalancaConservacaoTO balancaConservacaoTO)
        {
            // Only Codigo is set before Exclui. The other fields keep whatever values the instance
            // already held.
            Codigo = balancaConservacaoTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Excuir uma associação.
        /// </summary>
        /// <param name="codConservacao"></param>
        public void ExcluiAssociacao(int codConservacao, int codBalana)
        {
            CodConservacao = codConservacao;
            CodBalanca = codBalana;
            // The whole parameter set is sent, including Codigo, Estado and Manual left from
            // earlier use, even though only the two codes are set here.
            Executa("excluiAssociacaoBalancaConservacao", ObtemParametros(), false);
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
                new SqlParameter("@CNS_CODIGO", codEntidade),
                new SqlParameter("@BAL_CODIGO", codBalanca)
            };

            DataSet ds = Seleciona("consultaPorCodEntidadeCodBalanca", p);
            BalancaConservacaoTO balConservacaoTO = null;
            // Unlike SelecionaTOs, this indexes Tables[0] without checking the table count. When
            // no row matches, it returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balConservacaoTO = (BalancaConservacaoTO)MontaTO(dr);
            }
            return balConservacaoTO;
        }

        /// <summary>
        /// Atualiza a associacao através do codigo do relacionamento.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaConservacao)
        {
            SqlParameter[] p = {
                new SqlParameter("@BCN_MANUAL", manual),
                new SqlParameter("@BCN_CODIGO", codBalancaConservacao)
            };
            Executa("atualizarTipoAssociacaoCodRelacionamento", p, false);
        }

        /// <summary>
        /// Atualiza o estado da balança da associação encontrada.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] p = {
                new SqlParameter("@CNS_CODIGO", codEntidade),
                new SqlParameter("@BCN_ESTADO", (int)estadoBalancaEnum)
            };
            Executa("atualizaEstadoBalancaConservacao", p, false);
        }

        /// <summary>
        /// Faz a desassociação automática de todas as associações automáticas de BalancaConservacao
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] p = {
                new SqlParameter("@BCN_MANUAL", manterAssociacaoManual)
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
                // Builds a comma list, for example {3, 7} gives "3, 7, " before trimming and "3,
                // 7" after. An empty list stays "".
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
