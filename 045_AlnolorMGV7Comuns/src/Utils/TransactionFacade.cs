/*
 * Coordinates one SqlTransaction shared by several business objects on the same connection. A
 * static table maps each connection to its facade; ObtemInstancia reuses or creates it, Fabrica
 * and Adiciona register business objects and hand them the connection and current transaction, and
 * BeginTransaction, CommitTransaction and RollBackTransaction count nesting on a stack so only the
 * outermost commit reaches the database. LimpaTransacao ends the cycle by detaching the
 * transaction from every registered object, dropping the facade from the table and raising the
 * main object's data-updated event, so the next ObtemInstancia builds a new facade.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Comuns.Utils
{
    public class TransactionFacade
    {
        private readonly IList FNegocioLista = new ArrayList();
        private SqlConnection FConexao;
        private SqlTransaction FSqlTransaction;
        /// <summary>
        /// Holds one marker per open BeginTransaction; only its count matters.
        /// </summary>
        private readonly Stack FTransactionStack = new Stack();
        private static readonly Hashtable FObjetosDeTransacao = new Hashtable();
        private IAbstractNegocio FNegocioPrincipal;
        private static readonly object locker = new object();
        public static Hashtable ObjetosDeTransacao { get { return FObjetosDeTransacao; } }

        private TransactionFacade()
        {
        }

        /// <summary>
        /// Opens the business object's connection when it has none, then keeps that connection as
        /// the facade's connection and registry key.
        /// </summary>
        private TransactionFacade(IAbstractNegocio negocio)
        {
            FNegocioLista.Add(negocio);

            if (negocio.Conexao == null)
                negocio.AbreConexao();

            FConexao = negocio.Conexao;
        }

        public static TransactionFacade ObtemInstancia(IAbstractNegocio negocio)
        {
            lock (locker)
            {
                // Keyed by connection: a business object already on a registered connection gets
                // that facade; otherwise a new facade is created, registered and returned through
                // the lookup by the object's connection.
                if (negocio.Conexao == null || FObjetosDeTransacao[negocio.Conexao] == null)
                {
                    var transFacade = new TransactionFacade(negocio);
                    transFacade.FNegocioPrincipal = negocio;
                    FObjetosDeTransacao.Add(transFacade.FConexao, transFacade);
                }
                return (TransactionFacade)FObjetosDeTransacao[negocio.Conexao];    
            }
        }
        
        #region Metodos Auxiliares
        public T Fabrica<T>() where T : IAbstractNegocio
        {
            var negocio = typeof(T);
            // CreateInstance needs a public parameterless constructor and returns null if the type
            // is not found in T's assembly; the new object joins the current transaction and
            // connection and is registered so later transaction changes reach it.
            IAbstractNegocio retorno = (IAbstractNegocio)negocio.Assembly.CreateInstance(negocio.FullName);

            if (retorno != null)
            {
                retorno.Transaction = FSqlTransaction;
                retorno.Conexao = FConexao;
                retorno.StringConexao = FConexao.ConnectionString;
                FNegocioLista.Add(retorno);
            }

            return (T)retorno;
        }

        public T Fabrica<T>(int unidadeNegocio) where T : IAbstractNegocio
        {
            var negocio = typeof(T);
            IAbstractNegocio retorno = (IAbstractNegocio)negocio.Assembly.CreateInstance(negocio.FullName);

            if (retorno != null)
            {
                retorno.Transaction = FSqlTransaction;
                retorno.Conexao = FConexao;
                retorno.StringConexao = FConexao.ConnectionString;
                // Same as the parameterless Fabrica, with the business unit also set.
                retorno.NumeroUnidadeNegocio = unidadeNegocio;
                FNegocioLista.Add(retorno);
            }

            return (T)retorno;
        }

        public void Adiciona(IAbstractNegocio negocio)
        {
            if (negocio != null)
            {
                // The current transaction, possibly null, is assigned even when the object is
                // already registered; duplicates are not added, and the connection is not changed.
                negocio.Transaction = FSqlTransaction;
                if (!FNegocioLista.Contains(negocio))
                {
                    FNegocioLista.Add(negocio);
                }
            }
        }

        public void BeginTransaction()
        {
            try
            {
                // Only the first call on an open connection starts the SqlTransaction and hands it
                // to every registered object; later calls only deepen the stack. If the connection
                // is not open, no transaction starts but the depth still grows, so
                // VerificaTransacaoAtiva reports true.
                if (FSqlTransaction == null && FConexao != null && FConexao.State == System.Data.ConnectionState.Open)
                {
                    FSqlTransaction = FConexao.BeginTransaction();
                    
                    // Informa para todas as BOS que ela esta participando de uma transacao que pode ser desfeita a partir de outra.
                    foreach (IAbstractNegocio item in FNegocioLista)
                    {
                        item.Transaction = FSqlTransaction;
                    }
                }

                FTransactionStack.Push(new object());
                
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
                throw;
            }
        }
        public void CommitTransaction()
        {
            try
            {
                if (FTransactionStack.Count > 0)
                    FTransactionStack.Pop();

                // Begin, Begin, Commit leaves depth 1 and commits nothing; the next Commit reaches
                // 0 and commits.
                if (FSqlTransaction != null && FTransactionStack.Count == 0)
                {
                    FSqlTransaction.Commit();
                    LimpaTransacao();
                }

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
                // A failure on the outermost commit still resets the facade before the exception
                // is rethrown.
                if (FSqlTransaction != null && FTransactionStack.Count == 0)
                    LimpaTransacao();
                throw;
            }
        }

        public void RollBackTransaction()
        {
            if (FSqlTransaction != null)
            {
                // A rollback at any depth undoes the whole transaction and resets the facade, so
                // outer commits that follow find no transaction.
                if (FTransactionStack.Count > 0)
                    FSqlTransaction.Rollback();

                LimpaTransacao();
            }
        }

        private void LimpaTransacao()
        {
            FSqlTransaction = null;
            FTransactionStack.Clear();

            // Retira a transaction de todos os BOs existentes.
            foreach (IAbstractNegocio item in FNegocioLista)
            {
                item.Transaction = null;
            }

            FNegocioLista.Clear();

            lock (locker)
            {
                // Removing by the main object's connection means a later ObtemInstancia for this
                // connection creates a fresh facade.
                FObjetosDeTransacao.Remove(FNegocioPrincipal.Conexao);
            }

            FNegocioPrincipal.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Drops the facade of a connection and empties its lists without touching its transaction
        /// or the objects' Transaction properties.
        /// </summary>
        public static void RemoveConexao(SqlConnection conexao)
        {
            lock (locker)
            {
                if (FObjetosDeTransacao[conexao] != null)
                {
                    TransactionFacade trans = FObjetosDeTransacao[conexao] as TransactionFacade;
                    trans.FNegocioLista.Clear();
                    trans.FTransactionStack.Clear();
                    FObjetosDeTransacao.Remove(conexao);
                }
            }
        }

        public bool VerificaTransacaoAtiva()
        {
            return FTransactionStack.Count > 0;
        }

        #endregion
    }
}
