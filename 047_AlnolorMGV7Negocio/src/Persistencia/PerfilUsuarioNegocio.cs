/*
 * Keeps user profiles in tbPerfilUsuario, keyed by PRF_SEQUENCIAL, together with each profile's
 * access-type, store and API access lists. Data rows reach the shared FPerfilUsuarioTO through
 * MontaTo, either from AtualizaDados or from ImportaDataRow, which also saves them. Salva writes
 * the profile and then deletes and re-inserts every child access row on the same connection and
 * transaction. Before writing, it compares the stored state with the new state to decide whether
 * an insert log, a change log or no log is written. Exclui refuses to delete profiles held by the
 * logged-in user or the profile with code "ADM01".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PerfilUsuarioNegocio : AbstractNegocio, IPerfilUsuarioNegocio
    {
        /// <summary>
        /// Current profile being edited; parameters, comparisons and logs all read from this
        /// instance.
        /// </summary>
        public PerfilUsuarioTO FPerfilUsuarioTO { get; set; }

		/// <summary>
		/// Access types to grant; must be assigned before Salva, which enumerates it both when
		/// comparing and when re-inserting rows.
		/// </summary>
		public List<AcessosPerfilTO> FListaAcessosPerfilTO { get; set; }

        /// <summary>
        /// lista de acessos a lojas no modo central
        /// </summary>
		public List<AcessosPerfilLojaTO> FListaAcessosPerfilLojaTO { get; set; }

		/// <summary>
		/// API accesses to grant; only entries with Acesso set are stored or compared.
		/// </summary>
		public List<AcessosPerfilAPITO> FListaAcessosPerfilAPITO { get; set; }

		/// <summary>
		/// Name of the property skipped when comparing old and new profiles, so a new timestamp
		/// alone never counts as a change.
		/// </summary>
		private const string PROPRIEDADE_DATA_ALTERACAO_CADASTRO_POLITICA_SEGURANCA_USER = "Data";

		/// <summary>
		/// Shared by both constructors: when either central mode is on, the matrix connection is
		/// used, and the fresh TO keeps FPerfilUsuarioTO from being null before any load.
		/// </summary>
		private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            Tabela = "tbPerfilUsuario";
            Chave = "PRF_SEQUENCIAL";
            FPerfilUsuarioTO = new PerfilUsuarioTO();
        }

        public PerfilUsuarioNegocio() : base()
        {
            ConstroiClasse();
        }

        public PerfilUsuarioNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public void ImportaDataRow(DataRow dados)
        {
            // Looks up an existing profile by its business code, doubling single quotes so a code
            // such as O'X becomes 'O''X' in the filter.
            var _codigo = dados["PRF_CODIGO"].ToString();
            var _drSeleciona = ListaRegistros(Chave, Tabela,
                "PRF_CODIGO = " + string.Format("'{0}'", _codigo.Replace("'", "''")), Chave, Transaction, false);
            if (_drSeleciona.Tables.Count > 0
            && _drSeleciona.Tables[0].Rows.Count > 0)
            {
                NovoRegistro = false;
                // An existing match switches to update mode, and its key is written back into the
                // row so MontaTo copies the stored key into the TO.
                Codigo = _drSeleciona.Tables[0].Rows[0]["PRF_SEQUENCIAL"].ToString();
                dados["PRF_SEQUENCIAL"] = Codigo;
            }
            else
            {
                // No match means insert; the empty Codigo is sent as @PRF_SEQUENCIAL.
                NovoRegistro = true;
                Codigo = string.Empty;
            }
            FPerfilUsuarioTO = MontaTo(dados);
            Salva();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // An empty first table clears the form instead of loading, and listeners are notified
            // in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["PRF_SEQUENCIAL"].ToString();
                FPerfilUsuarioTO = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        private PerfilUsuarioTO MontaTo(DataRow drAtual)
        {
            PerfilUsuarioTO _oPerfilUsuarioTO = new PerfilUsuarioTO();
            // Convert.ToString turns DBNull in PRF_DESCRICAO into an empty string, while DBNull in
            // PRF_DATA or PRF_ESTADO makes the conversions below throw InvalidCastException.
            _oPerfilUsuarioTO.Codigo = drAtual["PRF_SEQUENCIAL"].ToString();
            _oPerfilUsuarioTO.CodigoPerfil = drAtual["PRF_CODIGO"].ToString();
            _oPerfilUsuarioTO.Descricao = Convert.ToString(drAtual["PRF_DESCRICAO"]);
            _oPerfilUsuarioTO.Data = Convert.ToDateTime(drAtual["PRF_DATA"]);
            _oPerfilUsuarioTO.Estado = Convert.ToInt32(drAtual["PRF_ESTADO"]);
            return _oPerfilUsuarioTO;
        }

        /// <summary>
        /// Método limpa o cadastro 
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Realização o tratamento de valor default, passando os valores 
        /// para o objeto de transferência (TO)
        /// </summary>
        /// <returns></returns>
        public PerfilUsuarioTO ValorPadrao()
        {

            // Resets the existing instance in place rather than creating one, so holders of
            // FPerfilUsuarioTO see the defaults, and returns that same instance.
            FPerfilUsuarioTO.Descricao = string.Empty;
            FPerfilUsuarioTO.Data = DateTime.Now;
            FPerfilUsuarioTO.Estado = 0;
            FPerfilUsuarioTO.Codigo = string.Empty;
            FPerfilUsuarioTO.CodigoPerfil = string.Empty;

            return FPerfilUsuarioTO;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The key parameter comes from the Codigo field, not from FPerfilUsuarioTO.Codigo, so
            // Codigo must be set correctly before saving. The current user is sent along with each
            // save.
            return new List<SqlParameter>()
            {
                new SqlParameter("@PRF_SEQUENCIAL", Codigo)
                , new SqlParameter("@PRF_CODIGO", FPerfilUsuarioTO.CodigoPerfil)
                , new SqlParameter("@PRF_DESCRICAO", FPerfilUsuarioTO.Descricao)
                , new SqlParameter("@PRF_DATA", FPerfilUsuarioTO.Data)
                , new SqlParameter("@PRF_ESTADO", FPerfilUsuarioTO.Estado)
                , new SqlParameter("@USR_SEQUENCIAL", InformacoesMGV.CodigoUsuarioCorrente)
            }.ToArray();
        }

        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        public override bool Salva()
        {
            // The facade collects this object and each child business object, so all writes share
            // one transaction that is committed or rolled back as a whole.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            bool retorno = false;
            try
            {
                using (AcessosPerfilNegocio FAcessosPerfilNegocio = new AcessosPerfilNegocio(NumeroUnidadeNegocio))
                {
                    using (AcessosPerfilLojaNegocio FAcessosPerfilLojaNegocio = new AcessosPerfilLojaNegocio(NumeroUnidadeNegocio))
                    {
                        using (AcessosAPIPerfilNegocio FAcessosAPIPerfilNegocio = new AcessosAPIPerfilNegocio(NumeroUnidadeNegocio))
                        {
                            AbreConexao();
                            transactionFacade.BeginTransaction();
                            transactionFacade.Adiciona(this);
                            // Captured before base.Salva, which may change NovoRegistro, so
                            // logging later still knows whether this was an insert.
                            var inclusao = NovoRegistro;
                            var houveAlteracao = false;                        

                            // The comparisons must run before base.Salva and the child deletions,
                            // because they read the stored rows that those steps overwrite.
                            if (!inclusao)
                            {
                                houveAlteracao = ComparaPerfilUsuarioAnteriorEAtual();
                                // Each comparison takes the running flag by ref and returns it, so
                                // a true from an earlier step is never reset; the result is true
                                // if any part changed.
                                houveAlteracao = ComparaTiposAcessosPerfilAnterioresEAtuais(
                                    ref houveAlteracao, FAcessosPerfilNegocio);
                                houveAlteracao = ComparaAcessosPerfilLojaAnterioresEAtuais(
                                    ref houveAlteracao, FAcessosPerfilLojaNegocio);
                                houveAlteracao = ComparaAcessosAPIPerfilAnterioresEAtuais(
                                    ref houveAlteracao, FAcessosAPIPerfilNegocio);
                            }

                            if (base.Salva())
                            {
                                // Each child object gets this object's open connection and is
                                // added to the facade, so its deletes and inserts belong to the
                                // transaction. Codigo must hold a numeric key by now, because it
                                // is converted with Convert.ToInt32.
                                FAcessosPerfilNegocio.Conexao = base.Conexao;
                                transactionFacade.Adiciona(FAcessosPerfilNegocio);
                                // Child rows are replaced, not merged: every access of the profile
                                // is deleted and the current list is inserted again.
                                FAcessosPerfilNegocio.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));
                                List<AbstractTO> listaTipoAcesso;
                                using (TipoAcessoNegocio oNegocio = new TipoAcessoNegocio(NumeroUnidadeNegocio))
                                    listaTipoAcesso = oNegocio.SelecionaTOs();
                                AcessosPerfilTO _AcessosPerfilTO = new AcessosPerfilTO();
                                foreach (AcessosPerfilTO entidade in FListaAcessosPerfilTO)
                                {
                                    // Access types whose code no longer exists in the type table
                                    // are skipped. For example, with types 1, 2 and 3 and a list
                                    // of 2 and 9, only 2 is inserted.
                                    if (listaTipoAcesso.Where(p => Convert.ToInt32(p.Codigo) == entidade.SequenciaTipoAcesso).FirstOrDefault() == null)
                                        continue;
                                    _AcessosPerfilTO.SequenciaPerfil = Convert.ToInt32(Codigo);
                                    _AcessosPerfilTO.SequenciaTipoAcesso = entidade.SequenciaTipoAcesso;
                                    FAcessosPerfilNegocio.FAcessosPerfilTO = _AcessosPerfilTO;
                                    FAcessosPerfilNegocio.NovoRegistro = true;
                                    FAcessosPerfilNegocio.Salva();
                                }

                                // Store access rows are only rewritten in central mode; in other
                                // modes the existing store rows are left untouched.
                                if (InformacoesMGV.ModoCentral)
                                {
                                    FAcessosPerfilLojaNegocio.Conexao = base.Conexao;
                                    transactionFacade.Adiciona(FAcessosPerfilLojaNegocio);
                                    FAcessosPerfilLojaNegocio.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));

                                    AcessosPerfilLojaTO _AcessosPerfilLojaTO = new AcessosPerfilLojaTO();
                                    foreach (AcessosPerfilLojaTO item in FListaAcessosPerfilLojaTO)
                                    {
                                        _AcessosPerfilLojaTO.SequenciaPerfil = Convert.ToInt32(Codigo);
                                        _AcessosPerfilLojaTO.Loja.Codigo = item.Loja.Codigo;
                                        FAcessosPerfilLojaNegocio.AcessosPerfilLojaTO = _AcessosPerfilLojaTO;
                                        FAcessosPerfilLojaNegocio.NovoRegistro = true;
                                        FAcessosPerfilLojaNegocio.Salva();
                                    }
                                }

                                FAcessosAPIPerfilNegocio.Conexao = base.Conexao;
                                transactionFacade.Adiciona(FAcessosAPIPerfilNegocio);
                                FAcessosAPIPerfilNegocio.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));
                                AcessosPerfilAPITO _AcessosPerfilAPITO = new AcessosPerfilAPITO();
                                foreach (AcessosPerfilAPITO item in FListaAcessosPerfilAPITO)
                                {
                                    if (item.Acesso)
                                    {
                                        // Works on the list item itself, so the caller's entries
                                        // get the profile key and the current time written into
                                        // them.
                                        _AcessosPerfilAPITO = item;
                                        _AcessosPerfilAPITO.SequencialPerfil = Convert.ToInt32(Codigo);
                                        _AcessosPerfilAPITO.Data = DateTime.Now;
                                        FAcessosAPIPerfilNegocio.FAcessosPerfilAPITO = _AcessosPerfilAPITO;
                                        FAcessosAPIPerfilNegocio.NovoRegistro = true;
                                        FAcessosAPIPerfilNegocio.Salva();
                                    }
                                }

                                // Logging runs only after a successful commit, so failed saves
                                // write no audit entry.
                                transactionFacade.CommitTransaction();
								RealizaLogInclusaoEAlteracao(inclusao, houveAlteracao);
								retorno = true;
                            }
                            else
                                transactionFacade.RollBackTransaction();
                        }
                    }
                }
            }
            catch (SqlException erroBaseDados)
            {
                // Database errors are rolled back, logged and passed to TrataErro, and the method
                // returns false.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erroBaseDados,
                    GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(erroBaseDados);
            }
            catch (Exception erroNaoMapeado)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erroNaoMapeado,
                    GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                // For other errors the message is stored for the form, and the exception is
                // rethrown only when no error handler takes it.
                MensagemErroCadastro = erroNaoMapeado.Message;
                if (!ChamaErroEvento())
                    throw erroNaoMapeado;
            }
            finally
            {
                // Runs on every path, including after a rethrow.
                FinalizaConexao();
            }

            return retorno;
        }

		private bool ComparaPerfilUsuarioAnteriorEAtual()
		{
            var houveAlteracao = false;
            // The stored profile is found by business code, so if the code itself was edited no
            // match is found and the profile counts as changed.
            var perfilUsuarioAnterior = SelecionaPorCodigoPerfil(FPerfilUsuarioTO.CodigoPerfil);

			if (perfilUsuarioAnterior is null)
                return true;

			// Only properties with non-virtual getters are compared, and Data is excluded.
			var properties = typeof(PerfilUsuarioTO).GetProperties()
                                                    .Where(a => a.GetGetMethod().IsVirtual == false &&
                                                        (a.Name != PROPRIEDADE_DATA_ALTERACAO_CADASTRO_POLITICA_SEGURANCA_USER));

			foreach (var propertie in properties)
			{
				// Values are compared as text through DBNullAsString. For example, Descricao
				// "Caixa" against "Caixa 2" marks a change.
				if (propertie.GetValue(perfilUsuarioAnterior).DBNullAsString() != 
                    propertie.GetValue(FPerfilUsuarioTO).DBNullAsString())
				{
                    houveAlteracao = true;
				}
			}

            return houveAlteracao;
		}

        private bool ComparaTiposAcessosPerfilAnterioresEAtuais(ref bool houveAlteracao, 
            AcessosPerfilNegocio FAcessosPerfilNegocio)
        {
            // The new list is sorted but not filtered, while the stored list keeps only granted
            // entries. Both are joined into text such as "1,3,7", so any difference in content,
            // order or duplicates counts as a change.
            var sequenciaTipoAcessosPerfilNovo = FListaAcessosPerfilTO.OrderBy(a => a.SequenciaTipoAcesso)
                                                                      .Select(a => a.SequenciaTipoAcesso)
                                                                      .ToList();
            var sequenciaTipoAcessosPerfilAnterior = FAcessosPerfilNegocio.SelecionaTipoAcessoPorPerfil(((FPerfilUsuarioTO.Codigo).TryConvert(0)))
                                                                          .Where(a => a.Acesso)
                                                                          .OrderBy(a => int.Parse(a.Codigo))
                                                                          .Select(a => a.Codigo)
                                                                          .ToList();
            var aumaTratativa = string.Join(",", sequenciaTipoAcessosPerfilAnterior);
            var outraTratativa = string.Join(",", sequenciaTipoAcessosPerfilNovo);

            if (aumaTratativa != outraTratativa)
                houveAlteracao = true;

            return houveAlteracao;
        }

        private bool ComparaAcessosPerfilLojaAnterioresEAtuais(ref bool houveAlteracao, 
            AcessosPerfilLojaNegocio FAcessosPerfilLojaNegocio)
        {
            // Same pattern for stores. For example, stored associations "2,5" against a new list
            // "2,5,8" mark a change.
            var sequenciaAcessosPerfilLojaNovo = FListaAcessosPerfilLojaTO.OrderBy(a => a.Loja.CodigoInt)
                                                                          .Select(a => a.Loja.CodigoInt)
                                                                          .ToList();
            var sequenciaAcessosPerfilLojaAnterior = FAcessosPerfilLojaNegocio.SelecionaAcessoLojaPorPerfil(((FPerfilUsuarioTO.Codigo).TryConvert(0)))
                                                                              .Where(a => a.Associado)
                                                                              .OrderBy(a => a.Loja.CodigoInt)
                                                                              .Select(a => a.Loja.CodigoInt)
                                                                              .ToList();
            var aumaTratativa = string.Join(",", sequenciaAcessosPerfilLojaAnterior);
            var outraTratativa = string.Join(",", sequenciaAcessosPerfilLojaNovo);

            if (aumaTratativa != outraTratativa)
                houveAlteracao = true;

            return houveAlteracao;
        }

        private bool ComparaAcessosAPIPerfilAnterioresEAtuais(ref bool houveAlteracao, 
            AcessosAPIPerfilNegocio FAcessosAPIPerfilNegocio)
        {
            // Both lists keep only entries with Acesso set and sort by CodigoInt, so they are
            // compared in the same order.
            var sequenciaAcessosAPIPerfilNovo = FListaAcessosPerfilAPITO.Where(a => a.Acesso)
                                                                        .OrderBy(a => a.CodigoInt)
                                                                        .Select(a => a.Codigo)
                                                                        .ToList();
            var sequenciaAcessosAPIPerfilAnterior = FAcessosAPIPerfilNegocio.SelecionaAcessoAPIPorPerfil((FPerfilUsuarioTO.Codigo.TryConvert(0)))
                                                                            .Where(a => a.Acesso)
                                                                            .OrderBy(a => a.CodigoInt)
                                                                            .Select(a => a.Codigo)
                                                                            .ToList();
            // Joined text is compared the same way as for access types, and the incoming flag is
            // returned unchanged when the lists match.
            var aumaTratativa = string.Join(",", sequenciaAcessosAPIPerfilAnterior);
            var outraTratativa = string.Join(",", sequenciaAcessosAPIPerfilNovo);

            if (aumaTratativa != outraTratativa)
                houveAlteracao = true;

            return houveAlteracao;
        }

		private void RealizaLogInclusaoEAlteracao(bool inclusao, bool houveAlteracao)
		{
			#region Geração de Log para inclusão do registro
			// An insert is always logged; an update is logged only when some comparison found a
			// change, and an unchanged update writes nothing.
			if (inclusao)
			{
				LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia()
					.TraduzTag((int)TellerTags.TAG_WFMGV123119),
					InformacoesMGV.CodigoUsuarioCorrente, FPerfilUsuarioTO.DescricaoTO),
                    Alnolor.Componentes.Logger.CategoriaLogAplicacao.Acao,
                    null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
			}
			#endregion
			#region Geração de Log para alteração do registro            

			else if (houveAlteracao)
			{
				LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia()
					.TraduzTag((int)TellerTags.TAG_WFMGV123120),
					InformacoesMGV.CodigoUsuarioCorrente, FPerfilUsuarioTO.DescricaoTO),
                    Alnolor.Componentes.Logger.CategoriaLogAplicacao.Acao,
                    null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
			}
			#endregion

		}

		private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty);
        }

        public List<PerfilUsuarioTO> SelecionaPerfisDisponiveis(int? codigoUsuario)
        {
            // Without a user, the method returns null instead of an empty list. With a user, each
            // returned profile is marked as assigned when its Associado column is "S".
            if (codigoUsuario != null)
            {
                SqlParameter[] oSqlParameters =
                    {
                        new SqlParameter("@USR_SEQUENCIAL", codigoUsuario)
                    };

                List<PerfilUsuarioTO> lPerfil = new List<PerfilUsuarioTO>();
                PerfilUsuarioTO _oPerfilUsuarioTO;
                DataSet dsPerfilUsuario = Seleciona("selecionarPerfisDoUsuario", oSqlParameters);

                if (dsPerfilUsuario.Tables.Count > 0 && dsPerfilUsuario.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsPerfilUsuario.Tables[0].Rows)
                    {
                        _oPerfilUsuarioTO = MontaTo(dr);
                        _oPerfilUsuarioTO.AcessoCalculado = dr["Associado"].ToString().Equals("S");
                        lPerfil.Add(_oPerfilUsuarioTO);
                    }
                }
                return lPerfil;
            }
            else
            {
                return null;
            }
        }

        public List<PerfilUsuarioTO> SelecionaTodosPerfis()
        {
            // Returns an empty list, not null, when the query has no table or no rows.
            List<PerfilUsuarioTO> lPerfil = new List<PerfilUsuarioTO>();
            PerfilUsuarioTO _oPerfilUsuarioTO;
            DataSet dsPerfilUsuario = Seleciona("selecionarTodos");

            if (dsPerfilUsuario.Tables.Count > 0 && dsPerfilUsuario.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsPerfilUsuario.Tables[0].Rows)
                {
                    _oPerfilUsuarioTO = MontaTo(dr);
                    lPerfil.Add(_oPerfilUsuarioTO);
                }
            }
            return lPerfil;
        }

        public PerfilUsuarioTO SelecionaPorCodigoPerfil(int codigo)
        {
            // Loads every profile and matches on the key as text, so the cost grows with the
            // number of profiles, and the method returns null when none matches.
            return SelecionaTodosPerfis().Find(delegate(PerfilUsuarioTO e) { return e.Codigo == codigo.ToString(); });
        }

        public PerfilUsuarioTO SelecionaPorCodigoPerfil(string codigoPerfil)
        {
            // Matches on business code with exact string equality, so case and spaces must agree;
            // returns null when none matches.
            return SelecionaTodosPerfis().Find(delegate (PerfilUsuarioTO e) { return e.CodigoPerfil == codigoPerfil; });
        }

		public override bool Exclui()
		{
			// When a user is logged in, that user's profile codes are read, and deleting any of
			// them is refused.
			if (InformacoesMGV.UsuarioLogado != null)
			{
				var perfisDoUsuario = Seleciona("selecionarCodigoPerfisDoUsuario");
				var contador = perfisDoUsuario.Tables[0].Rows.Count;
				foreach (DataRow perfilDoUsuario in perfisDoUsuario.Tables[0].Rows)
				{
					// The counter walks the rows from last to first, comparing the first column of
					// each row with the current profile code.
					if (FPerfilUsuarioTO.CodigoPerfil.Equals(perfisDoUsuario.Tables[0].Rows[contador - 1].ItemArray[0]))
						return RetornaFalse_ExibeMsgExclusaoPerfil();
					contador -= 1;
				}
			}

			var retorno = false;
			// The profile with code "ADM01" can never be deleted here; the check is an exact,
			// case-sensitive match.
			if (FPerfilUsuarioTO.CodigoPerfil.Equals("ADM01"))
				retorno = RetornaFalse_ExibeMsgExclusaoPerfil();
			else
			{
				retorno = base.Exclui();
				if (retorno)
				{
					// A deletion log is written only after the base delete reports success.
					LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia()
						.TraduzTag((int)TellerTags.TAG_WFMGV123121),
						InformacoesMGV.CodigoUsuarioCorrente, FPerfilUsuarioTO.DescricaoTO),
						Alnolor.Componentes.Logger.CategoriaLogAplicacao.Acao,
						null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
				}
			}
			return retorno;
		}

		private bool RetornaFalse_ExibeMsgExclusaoPerfil()
		{
            // The tag number is stored as text in the error message before the error event is
            // raised, and false is returned so callers can return it directly.
            MensagemErroCadastro = ((int)TellerTags.TAGWFMGV115254).ToString();
			InvocaErroCadastro();
			return false;
		}
	}
}
