/*
 * Persists user profiles held in FPerfilUsuarioTO together with their access lists, using the
 * matrix connection in either central mode. Salva wraps the profile save and the rewrite of its
 * access rows in one transaction: after the profile row is saved, the profile's access rows are
 * deleted and reinserted from FListaAcessosPerfilTO, keeping only access types that still exist,
 * and in central mode the per-store rows from FListaAcessosPerfilLojaTO are rewritten the same
 * way. ImportaDataRow chooses between insert and update by looking up the profile code. Reads go
 * through named queries, and Exclui refuses to delete ADM01 or a profile tied to the logged-in
 * user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;

using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class PerfilUsuarioNegocio : AbstractNegocio
    {
        #region Atributos

        public PerfilUsuarioTO FPerfilUsuarioTO;
        /// <summary>
        /// Must be filled by the caller before Salva; it is iterated inside the transaction and a
        /// null list throws there.
        /// </summary>
        public List<AcessosPerfilTO> FListaAcessosPerfilTO;
        /// <summary>
        /// Read by Salva only in ModoCentral.
        /// </summary>
        public List<AcessosPerfilLojaTO> FListaAcessosPerfilLojaTO;

        #endregion

        #region Construtores

        private void ConstroiClasse()
        {
            // Both central modes switch this object to the matrix connection.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            Tabela = tbPerfilUsuario.NomeTabela;
            Chave = tbPerfilUsuario.ColunaChave;
            FPerfilUsuarioTO = new PerfilUsuarioTO();
        }

        public PerfilUsuarioNegocio()
        {
            ConstroiClasse();
        }

        public PerfilUsuarioNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Métodos Sobreescritos
        /// <summary>
        /// Importa um dataRow.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            // Looks up the sequence key by the profile code, with single quotes doubled so the
            // code can sit inside the quoted literal. A match becomes an update, no match an
            // insert with an empty Codigo; either way the row is mapped and saved through Salva.
            string PerfilNovo = dados[tbPerfilUsuario.ColunaCodigoPerfil].ToString();
            DataSet ds = base.ListaRegistros(Chave, Tabela, tbPerfilUsuario.ColunaCodigoPerfil + " = " + string.Format("'{0}'", PerfilNovo.Replace("'", "''")), Chave);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                #region Perfil já existente no banco, seta o flag de Novo Registro para false
                this.NovoRegistro = false;
                this.Codigo = ds.Tables[0].Rows[0][tbPerfilUsuario.ColunaChave].ToString();
                // The existing key is written back into the incoming row so that MontaTo below
                // takes it as Codigo.
                dados[tbPerfilUsuario.ColunaChave] = this.Codigo;
                #endregion
            }
            else
            {
                #region Usuario novo, so marca a flag de Novo Registro para fazer insert e em seguida salva
                this.NovoRegistro = true;
                this.Codigo = string.Empty;
                #endregion
            }
            FPerfilUsuarioTO = MontaTo(dados);

            Salva();

        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                // Base Codigo takes the sequence key, not the business code in PRF_CODIGO.
                Codigo = dr["PRF_SEQUENCIAL"].ToString();
                FPerfilUsuarioTO = MontaTo(dr);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }


        /// <summary>
        /// PRF_SEQUENCIAL becomes Codigo and PRF_CODIGO becomes CodigoPerfil; ToString on DBNull
        /// gives an empty string, but Convert.ToDateTime and ToInt32 throw on it.
        /// </summary>
        private PerfilUsuarioTO MontaTo(DataRow drAtual)
        {
            PerfilUsuarioTO _entidade = new PerfilUsuarioTO();

            _entidade.Codigo = drAtual["PRF_SEQUENCIAL"].ToString();
            _entidade.CodigoPerfil = drAtual["PRF_CODIGO"].ToString();
            _entidade.Descricao = Convert.ToString(drAtual["PRF_DESCRICAO"]);
            _entidade.Data = Convert.ToDateTime(drAtual["PRF_DATA"]);
            _entidade.Estado = Convert.ToInt32(drAtual["PRF_ESTADO"]);

            return _entidade;
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        public PerfilUsuarioTO ValorPadrao()
        {
            FPerfilUsuarioTO.Descricao = string.Empty;
            // Unlike the other fields, Data defaults to the current time rather than an empty
            // value.
            FPerfilUsuarioTO.Data = DateTime.Now;
            FPerfilUsuarioTO.Estado = 0;
            FPerfilUsuarioTO.Codigo = string.Empty;
            FPerfilUsuarioTO.CodigoPerfil = string.Empty;
            return FPerfilUsuarioTO;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            List<SqlParameter> listaRetorno = new List<SqlParameter>();

            // The key comes from the base Codigo rather than FPerfilUsuarioTO.Codigo, and
            // @USR_SEQUENCIAL carries the current user, which has no field in the TO.
            listaRetorno.Add(new SqlParameter("@PRF_SEQUENCIAL", Codigo));
            listaRetorno.Add(new SqlParameter("@PRF_CODIGO", FPerfilUsuarioTO.CodigoPerfil));
            listaRetorno.Add(new SqlParameter("@PRF_DESCRICAO", FPerfilUsuarioTO.Descricao));
            listaRetorno.Add(new SqlParameter("@PRF_DATA", FPerfilUsuarioTO.Data));
            listaRetorno.Add(new SqlParameter("@PRF_ESTADO", FPerfilUsuarioTO.Estado));
            listaRetorno.Add(new SqlParameter("@USR_SEQUENCIAL", InformacoesMGV.CodigoUsuarioCorrente));

            return listaRetorno.ToArray();
        }

        #endregion

        #region Regras de Negócio & Validações
       internal override void Insere()
        {
            // Salva later converts Codigo to an integer for the access rows, so it must hold the
            // profile's numeric key after the base save.
            base.InsereComAutoincremento();
        }

        public override bool Salva()
        {
            // The profile and the access helper share this connection: the helper gets Conexao
            // assigned before it is added to the transaction.
            TransactionFacade Transacao = TransactionFacade.ObtemInstancia(this);

            bool result = false;

            try
            {
                base.AbreConexao();
                Transacao.BeginTransaction();
                Transacao.Adiciona((AbstractNegocio)this);

                AcessosPerfilNegocio acessosPerfilNegocio = new AcessosPerfilNegocio(this.NumeroUnidadeNegocio);
                (acessosPerfilNegocio as AcessoBanco).Conexao = this.Conexao;
                Transacao.Adiciona((AbstractNegocio)acessosPerfilNegocio);

                if (base.Salva())
                {
                    //exclui todos os perfis  antes de inserir novamente os selecionados
                    acessosPerfilNegocio.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));

                    List<AbstractTO> listaTipoAcesso;

                    using (TipoAcessoNegocio tipoAcessoNegocio = new TipoAcessoNegocio(NumeroUnidadeNegocio))
                    {
                        // A separate TipoAcessoNegocio reads the access types; it is not given
                        // this connection and is not added to the transaction.
                        listaTipoAcesso = tipoAcessoNegocio.SelecionaTOs();

                    }

                    // One TO is reused for every row; each pass overwrites its fields and sets
                    // NovoRegistro so that each Salva inserts.
                    AcessosPerfilTO acessosPerfilTO = new AcessosPerfilTO();

                    foreach (AcessosPerfilTO entidade in FListaAcessosPerfilTO)
                    {

                        // Types are matched by Codigo converted to an integer; unknown ones are
                        // skipped. Example: a list holding types 3 and 99, with only 3 in the
                        // table, inserts just 3.
                        AbstractTO tipoAcesso = listaTipoAcesso.Where(p => Convert.ToInt32(p.Codigo) == entidade.SequenciaTipoAcesso)
                                                                .FirstOrDefault();

                        if (tipoAcesso != null)
                        {
                            acessosPerfilTO.SequenciaPerfil = Convert.ToInt32(Codigo);
                            acessosPerfilTO.SequenciaTipoAcesso = entidade.SequenciaTipoAcesso;
                            acessosPerfilNegocio.FAcessosPerfilTO = acessosPerfilTO;
                            acessosPerfilNegocio.NovoRegistro = true;

                            acessosPerfilNegocio.Salva();
                        }
                    }

                    // Only ModoCentral, not ModoCentralLoja, rewrites the per-store rows, and
                    // those rows are inserted without any existence filter.
                    if (InformacoesMGV.ModoCentral)
                    {
                        AcessosPerfilLojaNegocio acessosPerfilLojaNegocio = new AcessosPerfilLojaNegocio(this.NumeroUnidadeNegocio);
                        (acessosPerfilLojaNegocio as AcessoBanco).Conexao = this.Conexao;
                        Transacao.Adiciona(acessosPerfilLojaNegocio);
                        //exclui todos os perfis  antes de inserir novamente os selecionados
                        acessosPerfilLojaNegocio.ExcluirTodosAcessosDoPerfis(Convert.ToInt32(Codigo));

                        AcessosPerfilLojaTO acessosPerfilLojaTO = new AcessosPerfilLojaTO();

                        foreach (AcessosPerfilLojaTO entidade in FListaAcessosPerfilLojaTO)
                        {
                            acessosPerfilLojaTO.SequenciaPerfil = Convert.ToInt32(Codigo);
                            acessosPerfilLojaTO.Loja.Codigo = entidade.Loja.Codigo;
                            acessosPerfilLojaNegocio.AcessosPerfilLojaTO = acessosPerfilLojaTO;
                            acessosPerfilLojaNegocio.NovoRegistro = true;

                            acessosPerfilLojaNegocio.Salva();
                        }
                    }

                    // Commit comes after the profile, its access rows and any store rows are all
                    // saved; a false from base.Salva rolls back and leaves result false.
                    Transacao.CommitTransaction();
                    result = true;
                }
                else
                {
                    Transacao.RollBackTransaction();
                }

            }
            catch (SqlException ex)
            {
                // Database errors roll back, are logged and go to TrataErro; result stays false
                // and the finally block closes the connection.
                Transacao.RollBackTransaction();

                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ERRO,
                                    ex,
                                    GetType().ToString(),
                                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
            }
            catch (Exception ex)
            {
                Transacao.RollBackTransaction();

                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.ERRO,
                                    ex,
                                    GetType().ToString(),
                                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);

                // Other errors roll back, are logged and stored as the message, and are rethrown
                // unless ChamaErroEvento returns true.
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento())
                    throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return result;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // True when Codigo is non-blank after trimming; a null Codigo throws.
            return !Codigo.Trim().Equals(string.Empty);
        }
        #endregion

        #region Métodos

       public List<PerfilUsuarioTO> SelecionaPerfisDisponiveis(int? codigoUsuario)
        {
            // A null user returns null; otherwise each profile is marked AcessoCalculado when the
            // query's Associado column is "S".
            if (codigoUsuario.HasValue)
            {
                SqlParameter[] parans = new SqlParameter[]{
                new SqlParameter("@USR_SEQUENCIAL", codigoUsuario)
                    };

                List<PerfilUsuarioTO> listaRetorno = new List<PerfilUsuarioTO>();
                PerfilUsuarioTO UsuarioAtual;

                DataSet dsAux = Seleciona("selecionarPerfisDoUsuario", parans);

                if (dsAux.Tables.Count > 0 && dsAux.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drAtual in dsAux.Tables[0].Rows)
                    {
                        UsuarioAtual = MontaTo(drAtual);
                        UsuarioAtual.AcessoCalculado = (drAtual["Associado"].ToString().Equals("S"));
                        listaRetorno.Add(UsuarioAtual);
                    }
                }

                return listaRetorno;
            }
            else
                return null;

        }

        public List<PerfilUsuarioTO> SelecionaTodosPerfis()
        {
            List<PerfilUsuarioTO> listaRetorno = new List<PerfilUsuarioTO>();
            PerfilUsuarioTO UsuarioAtual;

            DataSet dsAux = Seleciona("selecionarTodos");

            if (dsAux.Tables.Count > 0 && dsAux.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drAtual in dsAux.Tables[0].Rows)
                {
                    UsuarioAtual = MontaTo(drAtual);
                    listaRetorno.Add(UsuarioAtual);
                }
            }

            return listaRetorno;
        }

        public PerfilUsuarioTO SelecionaPorCodigoPerfil(int codigo)
        {
            // Loads every profile and filters in memory by the sequence key compared as a string;
            // returns null when nothing matches.
            List<PerfilUsuarioTO> listaTO = SelecionaTodosPerfis();

            PerfilUsuarioTO _to = listaTO.Find(e => e.Codigo == codigo.ToString());

            return _to;
        }

        public PerfilUsuarioTO SelecionaPorCodigoPerfil(string codigoPerfil)
        {
            List<PerfilUsuarioTO> listaTO = SelecionaTodosPerfis();

            // Same scan, but matches the business code with case-sensitive string equality.
            PerfilUsuarioTO _to = listaTO.Find(e => e.CodigoPerfil == codigoPerfil);

            return _to;
        }

        public override bool Exclui()
        {
            // While a user is logged in, the profile codes from selecionarCodigoPerfisDoUsuario
            // are walked from the last row back to the first; if this profile's code is among
            // them, deletion is refused.
            if (InformacoesMGV.UsuarioLogado != null)
            {
                DataSet dsAux = Seleciona("selecionarCodigoPerfisDoUsuario");
                int contador = dsAux.Tables[0].Rows.Count;
                foreach (DataRow drAtual in dsAux.Tables[0].Rows)
                {
                    //Se tentar deletar o perfil que ele está associado, retornar falso.
                    if (FPerfilUsuarioTO.CodigoPerfil.Equals(dsAux.Tables[0].Rows[contador - 1].ItemArray[0]))
                    {
                        return RetornaFalse_ExibeMsgExclusaoPerfil();
                    }
                    contador--;
                }
            }
            //se for o perfil principal do sistema não deixa excluir.
            if (FPerfilUsuarioTO.CodigoPerfil.Equals("ADM01")) 
            {
                return RetornaFalse_ExibeMsgExclusaoPerfil();
            }

            return base.Exclui();
        }

        private bool RetornaFalse_ExibeMsgExclusaoPerfil()
        {
            // Sets the message to the number 115254 as text, raises the cadastre error, and
            // reports failure as false.
            this.MensagemErroCadastro = 115254.ToString();
            this.InvocaErroCadastro();
            return false;
            
        }
        #endregion


    }
}
