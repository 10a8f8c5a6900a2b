/*
 * Contract for a table-backed record editor over SQL Server. String properties named after SQL
 * clauses (Tabela, CamposCadastro, Join, Filtro, GroupBy, Ordem) sit beside navigation methods,
 * while Novo, Salva, Exclui and Ignora act on the current record. Errors surface through
 * MensagemErroCadastro, UltimaExcecao and the error events. Auditing runs through
 * CriaObjetoAuditoria, FazAuditoria, SalvaDadosAuditoria and AposFazerAuditoria.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes.AuditoriaAlnolor;
using Alnolor.Componentes.Eventos;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICadastro : IAcessoBanco
    {
        int ValorCampoSequencial { get; set; }

        string IndiceAtual { get; set; }
        
        string Codigo { get; set; }

        bool NovoRegistro { get; set; }
        
        string Chave { get; set; }

        string MensagemErroCadastro { get; set; }

        Exception UltimaExcecao { get; set; }

        string Ordem { get; set; }

        string CamposCadastro { get; set; }

        string Join { get; set; }

        string GroupBy { get; set; }

        string Filtro { get; set; }

        string Tabela { get; set; }

        bool UtilizaSP { get; set; }

        bool RealizaAuditoria { get; set; }

        string NomeCampoSequencial { get; set; }
                
        event EventHandler OnCadastroVazio;

        event EventHandler OnDadoAtualizado;

        event EventHandler OnErroCadastro;

        event EventHandler OnErroConexao;

        event EventHandler<EventoBoolean> onSolicitaJustificativa;

        event EventHandler<EventoBoolean> onSolicitaAutorizacao;

        /// <summary>
        /// The navigation methods take an optional SqlTransaction that defaults to null, so they
        /// can run inside a caller's transaction or without one.
        /// </summary>
        void Anterior(SqlTransaction transacao = null);

        void AposFazerAuditoria();

        void AtualizaDados(DataSet dados);

        Auditoria CriaObjetoAuditoria();

        bool Exclui(SqlTransaction transacao);

        bool Exclui();

        void FazAuditoria();

        void Ignora();

        void LimpaCampos();

        /// <summary>
        /// baixarNivelIsolamento defaults to false on all three ListaRegistros overloads.
        /// </summary>
        DataSet ListaRegistros(bool baixarNivelIsolamento = false);

        DataSet ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento = false);

        DataSet ListaRegistros(String Campos, String Tabela, String Filtro, bool baixarNivelIsolamento = false);

        /// <summary>
        /// Localiza has five overloads: by value, by numeric code, or by field and value, some with
        /// an optional transaction and one with an explicit SqlDbType for the parameter.
        /// </summary>
        bool Localiza(string campoPesquisa, string valorPesquisa, bool primeiro);

        bool Localiza(string valorPesquisa);

        bool Localiza(int CodigoPesquisa, SqlTransaction transacao = null);

        bool Localiza(string campoPesquisa, string valorPesquisa, SqlTransaction transacao = null);

        bool Localiza(string campoPesquisa, string valorPesquisa, SqlDbType tipoParametro, SqlTransaction transacao = null);

        void Novo();

        object ObtemEntidadeAlterada();

        object ObtemEntidadeOriginal();

        void Primeiro(SqlTransaction transacao = null);

        void Proximo(SqlTransaction transacao = null);

        /// <summary>
        /// Returns the next code as a string whatever campoInteiro is, so callers that need an int
        /// must parse it.
        /// </summary>
        string ProximoCodigoParaCadastro(SqlTransaction transaction = null, bool campoInteiro = false);

        int QuantidadeRegistros(SqlTransaction transacao = null);

        int RetornaChecksumTabela(SqlTransaction transacao = null);

        bool Salva();

        void SalvaDadosAuditoria(Auditoria auditoria);

        void Ultimo(SqlTransaction transacao = null);

        bool ValidaChave(int Codigo);
    }
}
