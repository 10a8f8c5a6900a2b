/*
 * Reads one version value from a table through the Cadastro base class. Both constructors set the
 * same table and key. AtualizaDados takes the value from a DataSet that holds exactly one row, and
 * otherwise clears it through LimpaCampos. GetVersaoAtualizar opens a connection, calls Primeiro
 * and returns the stored value. Errors are reported through OnErroCadastro rather than thrown, and
 * the connection is closed afterwards. Salva writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Alnolor.Componentes
{
    public class VersaoMat : Cadastro
    {
        /// <summary>
        /// Null until the first load or clear, and empty after LimpaCampos.
        /// </summary>
        private string versao;

        public VersaoMat() : base()
        {
            // Both table and key names come from bt.xx lookups and match the other constructor.
            Tabela = bt.xx(-742144447);
            Chave = bt.xx(-742144324);

        }

        public VersaoMat (int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {
            Tabela = bt.xx(-742144447);
            Chave = bt.xx(-742144324);

        }

        public override void AtualizaDados(DataSet dados)
        {
            // The first table must have exactly one row. Zero rows, several rows or no table at
            // all take the LimpaCampos path and raise OnCadastroVazio instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                // ToString on a DBNull cell gives an empty string, so a null column reads the same
                // as a cleared value.
                versao = linha[bt.xx(-742144339)].ToString();
                if (onDadoAtualizado != null)
                {
                    onDadoAtualizado(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            versao = String.Empty;
            if (onCadastroVazio != null)
            {
                onCadastroVazio(this, new EventArgs());
            }

        }

        /// <summary>
        /// Handlers are kept in private fields so this class can raise the event directly.
        /// </summary>
        private EventHandler onCadastroVazio;
        public override event System.EventHandler OnCadastroVazio
        {
            add
            {
                onCadastroVazio = (EventHandler)System.Delegate.Combine(onCadastroVazio, value);
            }
            remove
            {
                onCadastroVazio = (EventHandler)System.Delegate.Remove(onCadastroVazio, value);
            }
        }


        private EventHandler onDadoAtualizado;
        public override event System.EventHandler OnDadoAtualizado
        {
            add
            {
                onDadoAtualizado = (EventHandler)System.Delegate.Combine(onDadoAtualizado, value);
            }
            remove
            {
                onDadoAtualizado = (EventHandler)System.Delegate.Remove(onDadoAtualizado, value);
            }
        }

        private EventHandler onErroCadastro;
        public override event System.EventHandler OnErroCadastro
        {
            add
            {
                onErroCadastro = (EventHandler)System.Delegate.Combine(onErroCadastro, value);
            }
            remove
            {
                onErroCadastro = (EventHandler)System.Delegate.Remove(onErroCadastro, value);
            }
        }

        /// <summary>
        /// Always returns false; this class never saves.
        /// </summary>
        public override bool Salva()
        {
            return false;
        }

        public string GetVersaoAtualizar()
        {
            string valRetorno = string.Empty;
            try
            {
                // valRetorno takes versao only if both calls return without throwing. Otherwise it
                // stays empty and OnErroCadastro fires.
                this.AbreConexao();
                this.Primeiro(null);
                valRetorno = versao;
            }
            catch
            {
                if (onErroCadastro != null)
                {
                    onErroCadastro(this, new EventArgs());
                }
            }
            finally
            {
                // Runs whether or not the catch ran, so the connection opened above is always
                // closed before returning.
                FechaConexao();
            }
            return valRetorno;
        }
    }
}
