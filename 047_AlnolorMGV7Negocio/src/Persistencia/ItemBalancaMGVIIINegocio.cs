/*
 * Keeps the links between item codes and scale types in table tbItemBalancaMGVIII and turns its
 * rows into ItemBalancaMGVIIITO objects. Most public methods first copy their arguments into the
 * CodigoItem, Flag and Manual fields. ObtemParametros then turns those fields and the inherited
 * Codigo into SQL parameters, and the inherited Seleciona, Executa or Insere is called with an
 * alias naming the operation. Query results are read from the first table of the returned DataSet,
 * one object per row. A few methods build their own parameter arrays instead of using the fields,
 * and the two regions at the end forward explicit interface members to the base class.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    public class ItemBalancaMGVIIINegocio : AbstractNegocio, IItemBalancaMGVIIINegocio
    {
        int FCodigoItem;
        bool FFlag;
        bool FManual;
        public int CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }
        public bool Flag
        {
            get { return FFlag; }
            set { FFlag = value; }
        }
        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        /// <summary>
        /// Assigns the inherited Tabela and Chave. Both constructors call it, so every instance has
        /// the table and key column set whichever constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            // ITM_CODIGO as the key matches the first parameter name built in ObtemParametros.
            Tabela = "tbItemBalancaMGVIII";
            Chave = "ITM_CODIGO";
        }

        /// <summary>
        /// Hands the business unit number to the base constructor before the table and key are set.
        /// </summary>
        public ItemBalancaMGVIIINegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Relies on the base parameterless constructor for everything except table and key.
        /// </summary>
        public ItemBalancaMGVIIINegocio()
        {
            ConstroiClasse();
        }

        #region Metodos Publicos

        /// <summary>
        /// Empty override; calling it changes no state in this class.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // nada a fazer por enquanto
        }

        /// <summary>
        /// Empty override, so the three fields are not reset here; they keep their last values
        /// until another method sets them.
        /// </summary>
        public override void LimpaCampos()
        {
            // nada a fazer
        }

        /// <summary>
        /// Builds four parameters in a fixed order from the inherited Codigo and the three fields,
        /// so the fields must hold the wanted values before the call. Example: after CodigoItem =
        /// 15, Flag = true and Manual = false with Codigo null, the array holds "", 15, true,
        /// false.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] listaParametros = new SqlParameter[4];
            // A null Codigo is sent as an empty string, so slot 0 always holds a parameter object.
            if (Codigo == null)
                listaParametros[0] = new SqlParameter("@ITM_CODIGO", string.Empty);
            else
                listaParametros[0] = new SqlParameter("@ITM_CODIGO", Codigo);
            listaParametros[1] = new SqlParameter("@ITN_CODIGO", CodigoItem);
            listaParametros[2] = new SqlParameter("@ITM_BAL_ENTRADA_SAIDA", Flag);
            listaParametros[3] = new SqlParameter("@ITM_MANUAL", Manual);
            return listaParametros;
        }

        public override void ValidaSalvar()
        {
            // nada a fazer    
        }

        /// <summary>
        /// Uses the selecionarTodos alias; the overload below does the row mapping.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Maps every row of the first returned table to an ItemBalancaMGVIIITO, in row order.
        /// Returns an empty list, never null, when there is no table or no rows. A DBNull in
        /// ITN_CODIGO or either flag column makes the Convert call throw.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string alias)
        {
            // variáveis
            ItemBalancaMGVIIITO itemBalancaMGVIIITO = null;
            // seleciona dados
            ObtemParametros();
            DataSet ds = Seleciona(alias);
            // popula Alnolor Object
            List<AbstractTO> lista = new List<AbstractTO>();
            // Checking the table count first keeps Tables[0] from being read when the DataSet has
            // no tables.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    itemBalancaMGVIIITO = new ItemBalancaMGVIIITO();
                    itemBalancaMGVIIITO.Codigo = dataRow["ITM_CODIGO"].ToString();
                    itemBalancaMGVIIITO.CodigoItem = Convert.ToInt32(dataRow["ITN_CODIGO"]);
                    itemBalancaMGVIIITO.BalancaEntradaSaida = Convert.ToBoolean(dataRow["ITM_BAL_ENTRADA_SAIDA"]);
                    itemBalancaMGVIIITO.Manual = Convert.ToBoolean(dataRow["ITM_MANUAL"]);
                    lista.Add(itemBalancaMGVIIITO);
                }
            }
            return lista;
        }

        /// <summary>
        /// Copies the three values from the transfer object into the fields that ObtemParametros
        /// reads, then calls Insere. The object's Codigo is not copied; the inherited Codigo stays
        /// as it was.
        /// </summary>
        public void RealizaAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO)
        {
            CodigoItem = itemBalancaMGVIIITO.CodigoItem;
            Flag = itemBalancaMGVIIITO.BalancaEntradaSaida;
            Manual = itemBalancaMGVIIITO.Manual;
            Insere();
        }

        /// <summary>
        /// Sets only Flag. CodigoItem and Manual keep whatever earlier calls left in them and are
        /// built into the parameters as well.
        /// </summary>
        public List<AbstractTO> ConsultaPorFamiliaBalanca(bool balancaEntradaSaida)
        {
            Flag = balancaEntradaSaida;
            return SelecionaTOs("consultaPorFamiliaBalanca");
        }

        /// <summary>
        /// Returns just the ITN_CODIGO values of the matching rows, in row order. The list is empty
        /// when nothing matches.
        /// </summary>
        public List<int> ConsultaCodItemPorFamiliaBalanca(bool balancaEntradaSaida)
        {
            // variáveis
            List<int> lista = new List<int>();
            // configura parâmetros e executa
            Flag = balancaEntradaSaida;
            ObtemParametros();
            var ds = Seleciona("consultaCodItemPorFamiliaBalanca");
            {
                // withBlock is only a second name for ds; the surrounding braces just scope it.
                var withBlock = ds;
                if (withBlock.Tables.Count > 0 && withBlock.Tables[0].Rows.Count > 0)
                {
                    // percorre dataset
                    foreach (DataRow dataRow in withBlock.Tables[0].Rows)
                    {
                        lista.Add(Convert.ToInt32(dataRow["ITN_CODIGO"]));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Sets CodigoItem and Flag but not Manual, so the current Manual value is also sent in the
        /// parameter array passed to Executa.
        /// </summary>
        public void ExcluiAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO)
        {
            CodigoItem = itemBalancaMGVIIITO.CodigoItem;
            Flag = itemBalancaMGVIIITO.BalancaEntradaSaida;
            Executa("excluirAssociacao", ObtemParametros(), false);
        }

        /// <summary>
        /// Sets the two fields, then calls Seleciona with only the alias, without building a
        /// parameter array here. Only the first row is used; the result is null when no row comes
        /// back.
        /// </summary>
        public ItemBalancaMGVIIITO ConsultaPorCodItemBalancaEntradaSaida(int codItem, bool balancaEntradaSaida)
        {
            // variáveis
            ItemBalancaMGVIIITO itemBalancaMGVIIITO = null;
            CodigoItem = codItem;
            Flag = balancaEntradaSaida;
            DataSet ds = Seleciona("selecionarPorCodItemCodTipoBalanca");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Any rows after the first are ignored.
                DataRow dataRow = ds.Tables[0].Rows[0];
                itemBalancaMGVIIITO = new ItemBalancaMGVIIITO();
                itemBalancaMGVIIITO.Codigo = dataRow["ITM_CODIGO"].ToString();
                itemBalancaMGVIIITO.CodigoItem = Convert.ToInt32(dataRow["ITN_CODIGO"]);
                itemBalancaMGVIIITO.BalancaEntradaSaida = Convert.ToBoolean(dataRow["ITM_BAL_ENTRADA_SAIDA"]);
                itemBalancaMGVIIITO.Manual = Convert.ToBoolean(dataRow["ITM_MANUAL"]);
            }
            return itemBalancaMGVIIITO;
        }

        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            // variáveis
            SqlParameter[] parametros = new SqlParameter[2];
            // configura parâmetros
            parametros[0] = new SqlParameter("@ITM_CODIGO", codigo);
            parametros[1] = new SqlParameter("@ITM_MANUAL", manual);
            // atualiza                
            Executa("atualizarTipoAssociacao", parametros, false);
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Same column-to-property mapping as the loop in SelecionaTOs. ConsultaPorCodItem uses it
        /// for each row.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            ItemBalancaMGVIIITO itemBalancaMGVIIITO = new ItemBalancaMGVIIITO();
            itemBalancaMGVIIITO.Codigo = dr["ITM_CODIGO"].ToString();
            itemBalancaMGVIIITO.BalancaEntradaSaida = Convert.ToBoolean(dr["ITM_BAL_ENTRADA_SAIDA"]);
            itemBalancaMGVIIITO.CodigoItem = Convert.ToInt32(dr["ITN_CODIGO"]);
            itemBalancaMGVIIITO.Manual = Convert.ToBoolean(dr["ITM_MANUAL"]);
            return itemBalancaMGVIIITO;
        }

        #endregion

        public List<AbstractTO> ConsultaPorCodItem(int codigoItem)
        {
            List<AbstractTO> lstItemBalancaMGVIIITO = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);

            DataSet ds = Seleciona("selecionaItemBalancaPorItem", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                lstItemBalancaMGVIIITO = new List<AbstractTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstItemBalancaMGVIIITO.Add(MontaTO(dr));
                }
            }
            return lstItemBalancaMGVIIITO;
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual, bool balancaEntradaSaida)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITM_MANUAL", manterAssociacaoManual);
            if (balancaEntradaSaida)
                Executa("desassociacaoAutomatica2090_2124_2180", parametros, false);
            else
                Executa("desassociacaoAutomaticaPRIXII_PRIXIII", parametros, false);
        }

        /// <summary>
        /// Joins the codes with a comma and a space. For example, [3, 7, 9] grows to "3, 7, 9, "
        /// and is trimmed to "3, 7, 9". An empty list returns "".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string lsStrIN = "";
            foreach (int codigo in codigos)
            {
                lsStrIN = lsStrIN + codigo.ToString() + ", ";
            }
            if (codigos.Count > 0)
            {
                // Drops the trailing ", ". The count check matters because on an empty string
                // Length - 2 is -2, and Remove would throw ArgumentOutOfRangeException.
                lsStrIN = lsStrIN.Remove(lsStrIN.Length - 2);
            }
            return lsStrIN;
        }

        #region ICadastro explicit implementations

        /// <summary>
        /// Each ICadastro member below reads or writes the base member of the same name and adds no
        /// logic. A caller using the interface reaches exactly the base implementation.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }

            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }

            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }

            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }

            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }

            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        System.Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }

            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }

            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }

            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }

            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }

            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }

            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }

            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }

            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Navigation and listing methods pass their arguments straight to the base method of the
        /// same name and return its result unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        /// <summary>
        /// Overloads differ only by parameter list; each one calls the base overload with the
        /// identical signature.
        /// </summary>
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion

        #region IAcessoBanco explicit implementations

        /// <summary>
        /// Each IAcessoBanco member below forwards to the base member of the same name, so
        /// connection and query settings live in the base class, not here.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }

            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }

            set
            {
                base.StringConexao = value;
            }
        }

        System.Data.SqlClient.SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }

            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }

            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }

            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }

            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }

            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// Forwarding methods pass arguments through unchanged. Any exception from the base call
        /// reaches the caller as is.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The utilizaSP and baixarNivelIsolamento flags go to the base overload as received; this
        /// class never interprets them.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Like every other forwarder in this region, it returns the base value unchanged.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
