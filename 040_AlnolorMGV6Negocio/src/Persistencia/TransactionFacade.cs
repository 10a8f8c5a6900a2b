/*
 * Shares one SQL Server transaction among several business objects that use the same connection.
 * ObtemInstancia keeps one facade per connection in a static registry, and Fabrica or Adiciona
 * enlists objects so each receives the current SqlTransaction. BeginTransaction and
 * CommitTransaction nest through a depth counter kept on a stack, so only the outermost commit
 * reaches the database. A rollback at any depth, or the final commit, resets every enlisted object
 * and removes the facade from the registry, so the next ObtemInstancia on that connection builds a
 * fresh facade.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using System.Reflection;
using System.Data;
using System.Collections.Generic;

namespace Alnolor.MGV6.Negocio.Persistencia {
    public class TransactionFacade {

        /// <summary>
        /// Gives outside code access to the shared connection-to-facade registry.
        /// </summary>
        public static Hashtable ObjetosDeTransacao
        {
            get { return FObjetosDeTransacao; }
        }

        private SqlConnection FConexao = null;
        private SqlTransaction FSqlTransaction = null;
        /// <summary>
        /// The object that first requested the facade; its connection is the registry key removed
        /// on cleanup, and it receives the data-updated event.
        /// </summary>
        private AbstractNegocio FNegocioPrincipal;
        /// <summary>
        /// Every object enlisted in this facade; each one has its Transaction property kept in step
        /// with FSqlTransaction.
        /// </summary>
        private IList FNegocioLista = new ArrayList();
        /// <summary>
        /// Only the count of this stack matters: each BeginTransaction pushes one entry and each
        /// CommitTransaction pops one.
        /// </summary>
        private Stack FTransactionStack = new Stack();

        /// <summary>
        /// Static registry keyed by the connection object, so business objects on the same
        /// connection reach the same facade.
        /// </summary>
        private static Hashtable FObjetosDeTransacao = new Hashtable();
        /// <summary>
        /// Guards every read and write of the static registry across threads.
        /// </summary>
        private static object locker = new object();

        private TransactionFacade() { }
        /// <summary>
        /// Enlists the first object and opens its connection if needed, so FConexao is set before
        /// the facade is registered.
        /// </summary>
        private TransactionFacade(AbstractNegocio negocio) {
            FNegocioLista.Add(negocio);
            if (negocio.Conexao == null) {
                negocio.AbreConexao();
            }
            FConexao = negocio.Conexao;
        }

        /// <summary>
        /// Facilita a obtenção de uma instância de transação. Instancia da seguinte forma:
        /// TransactionFacade.ObtemInstancia(this)
        /// </summary>
        /// <param name="negocio">Negocio.</param>
        public static TransactionFacade ObtemInstancia(AbstractNegocio negocio) {
            lock (locker) {
                // A new facade is built when the caller has no connection yet or none is
                // registered for its connection; otherwise the existing one is reused.
                if (negocio.Conexao == null || FObjetosDeTransacao[negocio.Conexao] == null) {
                    TransactionFacade _transacao = new TransactionFacade(negocio);
                    _transacao.FNegocioPrincipal = negocio;
                    FObjetosDeTransacao.Add(_transacao.FConexao, _transacao);
                }
                // Reads back through negocio.Conexao, which the constructor has set by now, so a
                // newly built facade is also found here.
                return (TransactionFacade)FObjetosDeTransacao[negocio.Conexao];
            }
        }

        public T Fabrica<T>() where T : AbstractNegocio {
            Type tipo = typeof(T);
            // Creates T through its parameterless constructor in T's own assembly; CreateInstance
            // yields null if the type cannot be built, and null is then returned unenlisted.
            T retorno = (T)tipo.Assembly.CreateInstance(tipo.FullName);
            if (retorno != null) {
                // If no transaction is open yet this assigns null, and BeginTransaction later sets
                // the real transaction because the object is added to the list below.
                retorno.Transaction = FSqlTransaction;
                retorno.Conexao = FConexao;
                retorno.StringConexao = FConexao.ConnectionString;

                FNegocioLista.Add(retorno);
            }
            return retorno;
        }

        public T Fabrica<T>(int unidadeNegocio) where T : AbstractNegocio {
            Type tipo = typeof(T);
            T retorno = (T)tipo.Assembly.CreateInstance(tipo.FullName);
            if (retorno != null) {
                retorno.Transaction = FSqlTransaction;
                retorno.Conexao = FConexao;
                retorno.StringConexao = FConexao.ConnectionString;
                retorno.NumeroUnidadeNegocio = unidadeNegocio;

                FNegocioLista.Add(retorno);
            }
            return retorno;
        }

        /// <summary>
        /// Assigns the current transaction even when the object is already enlisted; the Contains
        /// check keeps the list free of duplicates.
        /// </summary>
        public void Adiciona(AbstractNegocio negocio) {
            if (negocio != null) {
                negocio.Transaction = FSqlTransaction;
                if (!FNegocioLista.Contains(negocio))
                    FNegocioLista.Add(negocio);
            }
        }

        public void BeginTransaction() {
            try {
                // Only the outermost call opens a database transaction, and only on an open
                // connection; nested calls just add depth.
                if (FSqlTransaction == null) {
                    if (FConexao != null && FConexao.State == ConnectionState.Open) {
                        FSqlTransaction = FConexao.BeginTransaction();
                        // Objects enlisted before the transaction existed pick it up here.
                        foreach (AbstractNegocio negocio in FNegocioLista) {
                            negocio.Transaction = FSqlTransaction;
                        }
                    }
                }
                // Para controle da abertura do commit e rollback.
                FTransactionStack.Push(new object());
            } catch (Exception ex) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exception, ex,
                     this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, false, true);
                throw;
            }
        }

        public void CommitTransaction() {
            try {
                if (FTransactionStack.Count > 0) {
                    FTransactionStack.Pop();
                }

                // A conexão só é liberada caso o stack esteja vazio.
                if (FSqlTransaction != null && FTransactionStack.Count == 0) {
                    // Example: two BeginTransaction calls and then one commit leave a count of 1
                    // and nothing is sent; the second commit reaches 0 and commits.
                    FSqlTransaction.Commit();
                    LimpaTransacao();
                }
            } catch (Exception ex) {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exception, ex,
                        this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, false, true);
                // A failure in the outermost commit still resets state, so the facade is not left
                // registered with a dead transaction.
                if (FSqlTransaction != null && FTransactionStack.Count == 0)
                    LimpaTransacao();
                throw;
            }
        }

        public void RollBackTransaction() {
            // A rollback ends the whole transaction at any nesting depth, not just the innermost
            // level.
            if (FSqlTransaction != null) {
                if (FTransactionStack.Count > 0)
                    FSqlTransaction.Rollback();

                LimpaTransacao();
            }
        }

        /// <summary>
        /// Drops the transaction and every enlisted object and unregisters the facade, then tells
        /// the principal object that its data changed.
        /// </summary>
        private void LimpaTransacao() {
            FSqlTransaction = null;
            FTransactionStack.Clear();
            foreach (AbstractNegocio negocio in FNegocioLista)
                negocio.Transaction = null;

            FNegocioLista.Clear();

            lock (locker) {
                FObjetosDeTransacao.Remove(FNegocioPrincipal.Conexao);
            }
            FNegocioPrincipal.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Verifica se existe um objeto de negócio no stack de transações, o que
        /// significa uma transação aberta.
        /// </summary>
        public bool VerificaTransacaoAtiva() {
            return FTransactionStack.Count > 0;
        }

        /// <summary>
        /// Unlike LimpaTransacao, this clears and unregisters the facade without touching its
        /// SqlTransaction or the enlisted objects' Transaction values.
        /// </summary>
        public static void RemoveConexao(SqlConnection conexao) {
            lock (locker) {
                if (FObjetosDeTransacao[conexao] != null) {
                    ((TransactionFacade)FObjetosDeTransacao[conexao]).FNegocioLista.Clear();
                    ((TransactionFacade)FObjetosDeTransacao[conexao]).FTransactionStack.Clear();
                    FObjetosDeTransacao.Remove(conexao);
                }
            }
        }

    }//Final da classe TransactionFacade
}
