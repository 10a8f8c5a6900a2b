using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Data layer for one scale-to-portioning-device link row in tbBalFracionador; the instance
    /// fields mirror that row and feed ObtemParametros, so callers that set them before Salva or
    /// Executa decide what the procedures receive.
    /// </summary>
    public class BalancaFracionadorNegocio : AbstractNegocio, IAssociavelABalanca
    {
        #region Private
       
        private int FCodBalanca = NumerosConstantes.INT_0;
        private int FCodFracionador = NumerosConstantes.INT_0;
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Inativo;
        private bool FManual = NumerosConstantes.BOOL_FALSE;
       
        #endregion
        #region Publics

        public int CodBalanca
        {
            get
            {
                return FCodBalanca;
            }
            set
            {
                FCodBalanca = value;
            }
        }

        public int CodFracionador
        {
            get 
            {
                return FCodFracionador;
            }
            set 
            {
                FCodFracionador = value;
            }
        }

        public EstadoBalancaEnum Estado
        {
            get
            {
                return FEstado;
            }
            set
            {
                FEstado = value;
            }
        }

        public bool Manual
        {
            get
            {
                return FManual;
            }
            set
            {
                FManual = value;
            }
        }

        #endregion

        #region Construtores

        public BalancaFracionadorNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public BalancaFracionadorNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Constroi a classe de negocio setando seus principais campos
        /// </summary>
        private void ConstroiClasse()
        {
            // Table and key name are handed to the base class, which builds its generic procedure
            // calls from them; the key must match the BFR_CODIGO column read in AtualizaDados and
            // MontaTO.
            Tabela = "tbBalFracionador";
            Chave = "BFR_CODIGO";
        }

        #endregion

        public override void AtualizaDados(DataSet dados)
        {
            // An empty first table means no link exists; the fields are then reset instead of
            // keeping values from an earlier load. A DataSet with no tables at all throws here,
            // since Tables[0] is read without a count check.
            if (dados.Tables[0].Rows.Count > NumerosConstantes.INT_0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["BFR_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(row["BAL_CODIGO"]);
                CodFracionador = Convert.ToInt32(row["FRC_CODIGO"]);
                // The stored integer is cast straight to the enum with no range check, so an
                // unknown database value becomes an undefined enum member rather than an error.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(row["BFR_ESTADO"]);
                Manual = Convert.ToBoolean(row["BFR_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }
            // The updated event fires in both branches, after LimpaCampos has already raised the
            // empty-record event, so listeners see the empty event first and then the updated one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Preenche os dados do campo atraves de um TO
        /// </summary>
        /// <param name="balancaFracionadorTO"></param>
        public void AtualizaDados(BalancaFracionadorTO balancaFracionadorTO)
        {
            // A null TO leaves every field untouched. Codigo is not copied from the TO here, so a
            // link key set earlier survives this call.
            if (balancaFracionadorTO != null)
            {
                CodBalanca = balancaFracionadorTO.CodBalanca;
                // The TO keeps the device code in the shared CodEntidade field used by every
                // associable type.
                CodFracionador = balancaFracionadorTO.CodEntidade;
                Estado = balancaFracionadorTO.Estado;
                Manual = balancaFracionadorTO.Manual;
            }
        }

        /// <summary>
        /// Limpa campos do LinkedData
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = NumerosConstantes.INT_0;
            CodFracionador = NumerosConstantes.INT_0;
            Estado = EstadoBalancaEnum.Inativo;
            Manual = NumerosConstantes.BOOL_FALSE;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Converte um DataRow em um TO
        /// </summary>
        /// <param name="dr">DataRow a ser convertido em um TO</param>
        /// <returns>TO com os dados do DataRow</returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaFracionadorTO balancaFracionadorTO = new BalancaFracionadorTO();
            balancaFracionadorTO.Codigo = dr["BFR_CODIGO"].ToString();
            balancaFracionadorTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaFracionadorTO.CodEntidade = Convert.ToInt32(dr["FRC_CODIGO"]);
            balancaFracionadorTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFR_ESTADO"]);
            balancaFracionadorTO.Manual = Convert.ToBoolean(dr["BFR_MANUAL"]);
            return balancaFracionadorTO;
        }

        /// <summary>
        /// Os campos obrigatorios devem estar preenchidos para dar continuidade a operacao
        /// </summary>
        /// <returns>True se os campos estão preenchidos corretamente</returns>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            // Always true, so ValidaSalvar never throws and every save goes ahead without field
            // checks.
            return true;
        }

        /// <summary>
        /// Valida os campos obrigatórios para que os dados sejam salvos corretamente na tabela
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }

        #region Desenvolvedor

        /// <summary>
        /// Atualiza os dados referente ao tipo de associacao
        /// </summary>
        /// <param name="tipoManual">true para manual e false para automatica.</param>
        /// <param name="codigoFracionador">id do fracionador</param>
        /// <param name="codigoBalanca">id da balanca</param>
        internal void AtualizaTipoAssociacao(bool tipoManual, int? codigoFracionador, int codigoBalanca)
        {
                // A null codigoFracionador is passed to the procedure as DBNull.
                SqlParameter[] parametros = {
                                     new SqlParameter("@BAL_CODIGO",codigoBalanca),
                                     new SqlParameter("@BFR_MANUAL",tipoManual),
                                     new SqlParameter("@FRC_CODIGO",(object)codigoFracionador ?? DBNull.Value),
                                 };

                // The third argument is passed as false on every call in these files.
                Executa("atualizarTipoAssociacao", parametros, NumerosConstantes.BOOL_FALSE);
        }

        /// <summary>
        /// Associa a balanca como o fracionador
        /// </summary>
        /// <param name="entidadeAssociavelTO">Entidade onde a balanca esta associada</param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
                // New links always start Inactive; only the manual/automatic flag comes from the
                // caller.
                BalancaFracionadorTO balancaFracionadorTO = new BalancaFracionadorTO();
                balancaFracionadorTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
                balancaFracionadorTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
                balancaFracionadorTO.Estado = EstadoBalancaEnum.Inativo;
                balancaFracionadorTO.Manual = entidadeAssociavelTO.Manual;
                // Seleciona Novo registro para Insert        
                NovoRegistro = true;
                // Atualiza Dados
                AtualizaDados(balancaFracionadorTO);
                // Salva
                Salva();
            
        }

        /// <summary>
        /// Indica o tipo dos dados que são armazenados na tabela.
        /// </summary>
        /// <returns>Enumerador que representa o tipo de dado</returns>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.Fracionadora;
        }

        /// <summary>
        /// Seleciona Todos os registros de BalancaFracionador
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
                List<AbstractTO> fracionadoras = new List<AbstractTO>();
                DataSet dsTabelas = Seleciona("selecionarTodos");
                // A result with no tables gives an empty list. A table with no rows does the same.
                if (dsTabelas.Tables.Count > NumerosConstantes.INT_0)
                {
                    foreach (DataRow drow in dsTabelas.Tables[0].Rows)
                    {
                        fracionadoras.Add(MontaTO(drow));
                    }
                }
                return fracionadoras;
        }

        /// <summary>
        /// Seleciona Todos os registros de Fracionadora
        /// </summary>
        /// <returns>Lista de Fracionadoras</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // A new business object is built with this unit number and is not linked to this
            // instance.
            Persistencia.FracionadorNegocio fracionadora = new Persistencia.FracionadorNegocio(NumeroUnidadeNegocio);
                return fracionadora.SelecionaTOs();
        }

        /// <summary>
        /// Onde ser usado para cancelar as associações de uma fracionadora
        /// </summary>
        /// <param name="balancaFracionadorTO">Associação da fracionadora com a balança</param>
        public void ExcluiAssociacao(BalancaFracionadorTO balancaFracionadorTO)
        {
                // Only Codigo is set before Exclui, so the delete key comes from the TO and the
                // other fields keep whatever they held before.
                Codigo = balancaFracionadorTO.Codigo;
                Exclui();
            
        }

        /// <summary>
        /// Overwrites this instance's device and scale codes. ObtemParametros also sends the
        /// current Codigo, Estado and Manual, so stale values from an earlier load go along too.
        /// </summary>
        public void ExcluiAssociacao(int codFracionador, int codBalanca)
        {
            CodFracionador = codFracionador;
            CodBalanca = codBalanca;
            Executa("excluiAssociacaoBalancaFracionador", ObtemParametros(), NumerosConstantes.BOOL_FALSE);
        }
        /// <summary>
        /// Através do código da fracionadora e da balanca retorna um TO com os dados
        /// do relacionamento
        /// </summary>
        /// <param name="codEntidade">Código da fracionadora</param>
        /// <param name="codBalanca">Código da Balança</param>
        /// <returns></returns>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
                SqlParameter[] parametros = {new SqlParameter("@FRC_CODIGO", codEntidade),
                                         new SqlParameter("@BAL_CODIGO", codBalanca)};
                DataSet dsBalancaFr = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
                BalancaFracionadorTO balancaFracionadorTO = null;
                // Returns null when no link matches; callers must check for it. Tables[0] is
                // assumed to exist.
                if (dsBalancaFr.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsBalancaFr.Tables[0].Rows[0];
                    balancaFracionadorTO = (BalancaFracionadorTO)MontaTO(row);
                }
                return balancaFracionadorTO;
        }
        
        /// <summary>
        ///  Atualiza a associação de Manual para Automática ou de Automática para Manual de uma balança com uma fracionadora.
        /// </summary>
        /// <param name="Manual">
        /// O booleano <paramref name="Manual"/> possuí o valor true se a associação da balança com a fracionadora é manual e false se ela for automatica.
        /// </param>
        /// <param name="CodBalancaFracionador">
        /// O int <paramref name="CodBalancaFracionador"/> indica o id do relacionamento na tabela tbBalFracionador.
        /// </param>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaFracionador)
        {
                SqlParameter[] parametros = {
                                                new SqlParameter("@BFR_MANUAL",Manual),
                                                new SqlParameter("@BFR_CODIGO",CodBalancaFracionador)
                                 };
                Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Sets the state of every link for this device on all scales, since no scale code is sent.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@FRC_CODIGO", codEntidade),
                                            new SqlParameter("@BFR_ESTADO", (int)estadoBalancaEnum)
                                        };
            Executa("atualizaEstadoBalancaFracionador", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BFR_MANUAL", manterAssociacaoManual)
                                        };
            Executa("desassociacaoAutomatica", parametros, NumerosConstantes.BOOL_FALSE);
        }

        /// <summary>
        /// Retorna os parametros de uma operacao
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BFR_CODIGO", Codigo),
                                            new SqlParameter("@BAL_CODIGO", CodBalanca),
                                            new SqlParameter("@FRC_CODIGO", CodFracionador),
                                            new SqlParameter("@BFR_ESTADO", Estado),
                                            new SqlParameter("@BFR_MANUAL", Manual)
                                        };
            return parametros;
        }

        #endregion
    }
}
