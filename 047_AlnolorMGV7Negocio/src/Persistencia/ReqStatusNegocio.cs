/*
 * Exports the records returned by RecuperaEstadoBalanca to a file. ExportaStatus builds the target
 * path from the application configuration. It then calls ConsultaEstadoBalanca, which hands back a
 * code through an out parameter, and polls the communication queue for that code until it leaves
 * Iniciado and Aceito or 60 seconds pass. Finally it reads the records for the same code and
 * writes them with ExportacaoStatus and a LayoutArquivoStatus. Helpers get this instance's
 * NumeroUnidadeNegocio and are disposed by using blocks, and the interface members forward to
 * AbstractNegocio.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using System.IO;
using System.Data;
using System.Transactions;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// ExportaStatus is the export path defined here. The class can be built with or without a unit
    /// number.
    /// </summary>
    public class ReqStatusNegocio : AbstractNegocio, IReqStatusNegocio
	{
		private void ConstroiClasse()
		{
		}

        #region Construtores
		/// <summary>
		/// With base(), NumeroUnidadeNegocio is whatever the parameterless base constructor leaves.
		/// ExportaStatus passes that value to every helper it creates.
		/// </summary>
		public ReqStatusNegocio() : base()
		{
			this.ConstroiClasse();
		}

		/// <summary>
		/// The given unit number goes to the base and is read back as NumeroUnidadeNegocio by
		/// ExportaStatus.
		/// </summary>
		public ReqStatusNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			this.ConstroiClasse();
		}

		#endregion

		#region Métodos gerados na migração do cadastro

		protected override SqlParameter[] ObtemParametros()
		{
			throw new NotImplementedException();
		}

        public override void AtualizaDados(System.Data.DataSet dados)
        {
            throw new System.NotImplementedException();
        }

		public override void LimpaCampos()
		{
			throw new System.NotImplementedException();
		}

        #endregion

        #region Importação
        public void Importa(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
        }

        /// <summary>
        /// Blocks the caller for at least 2 seconds and up to about a minute while polling. It does
        /// not report whether the wait ended by a state change or by the 60-second limit.
        /// </summary>
        public void ExportaStatus()
        {
            //Buscar nas configurações da aplicação
            var exportaArquivoTO = new ExportaArquivoTO();
            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                // Primeiro is called before FConfiguracaoAplicacaoTO is read, and the read stays
                // inside the using block while the object is undisposed.
                configuracaoAplicacaoNegocio.Primeiro();
                // The path is the PastaImportacaoArquivos folder, a backslash, then the
                // description of EntidadeExportacaoEnum.Status. For a folder "C:\Dados" and a
                // description "S", the result is "C:\Dados\S".
                exportaArquivoTO.CaminhoArquivo = string.Format("{0}\\{1}", configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos, Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.Status));
            }
            // Set to the same enum value used for the file name, so the name and the entity match.
            exportaArquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.Status;

            //Recupero o Estado da Balança
            using (ConsultaEstadoBalancaNegocio consultaEstadoBalancaNegocio = new ConsultaEstadoBalancaNegocio(this.NumeroUnidadeNegocio))
            {
                int configuracaoNegocio;
                // The code comes back through the out parameter and is the key for both the queue
                // polls and RecuperaEstadoBalanca. The second argument is passed as true.
                consultaEstadoBalancaNegocio.ConsultaEstadoBalanca(out configuracaoNegocio, true);

                bool aguardandoExporta = true;
                // The start time is taken once, before the first poll. The 60-second limit
                // therefore includes query time and sleeps.
                DateTime hora = DateTime.Now;
                // If the first poll already sees another state, the loop runs once and still
                // sleeps 2 seconds. If the state stays Aceito, polls fall at about 0, 2, 4 ...
                // seconds and the first one past 60 ends the loop: roughly 31 polls and about 62
                // seconds.
                while (aguardandoExporta)
                {
                    // Each pass creates and disposes its own queue object; none is kept between
                    // polls.
                    using (FilaComunicacaoNegocio filaComunicacaoNegocio = new FilaComunicacaoNegocio(this.NumeroUnidadeNegocio))
                    {
                        FilaComunicacaoTO filaComunicacaoTO = filaComunicacaoNegocio.SelecionaPorCodigoComunicacao(configuracaoNegocio);
                        // Waiting continues only while both hold: the request is Iniciado or
                        // Aceito, and no more than 60 seconds have elapsed.
                        aguardandoExporta = (filaComunicacaoTO.EstadoComunicacao == EstadoComunicacaoEnum.Iniciado || filaComunicacaoTO.EstadoComunicacao == EstadoComunicacaoEnum.Aceito)
                            && DateTime.Now.Subtract(hora).TotalSeconds <= 60;
                    }
                    // The sleep follows the check on every pass, including the last one.
                    Thread.Sleep(2 * 1000);
                }

                // Runs after the wait, whichever condition ended it, with the same code. List<T>
                // is invariant in C#, so ConvertAll builds a new List<AbstractTO> from the
                // returned elements instead of passing the original list.
                List<AbstractTO> lEstadoBalanca = consultaEstadoBalancaNegocio.RecuperaEstadoBalanca(configuracaoNegocio)
                    .ConvertAll(x => (AbstractTO)x);

                // Receives the path and entity set earlier, a new LayoutArquivoStatus and the unit
                // number. The export runs inside the ConsultaEstadoBalancaNegocio using block, so
                // that object is disposed only afterward.
                ExportacaoStatus exportacaoStatus = new ExportacaoStatus(exportaArquivoTO, new LayoutArquivoStatus(), NumeroUnidadeNegocio);
                exportacaoStatus.Exporta(lEstadoBalanca);
            }

        }
        #endregion

        #region Exibe
        public string Exibe(string codigo)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Implementação de Interface

        #region Implementa Interface ICadastro
        /// <summary>
        /// Each member in this region only forwards to the AbstractNegocio member of the same name.
        /// It can be reached under this name only through an ICadastro reference.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }



        /// <summary>
        /// Navigation calls pass the caller's SqlTransaction straight to the base; no transaction
        /// handling is added here.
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

        /// <summary>
        /// Both arguments, including campoInteiro, reach the base unchanged; the code it produces
        /// is decided there.
        /// </summary>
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

        #region Implementa Interface IAcessoBanco

        /// <summary>
        /// As in the ICadastro region, every member delegates with unchanged arguments, so Conexao,
        /// StringConexao and the other values belong to the base object.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        /// <summary>
        /// Setting this through the interface changes the value that ExportaStatus later hands to
        /// each helper.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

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
        /// The ListaRegistros overloads differ only in how the query is described. Each one
        /// forwards baixarNivelIsolamento and its other arguments as given.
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
        /// Returns the base's current connection string unchanged.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion

        #endregion
    }
}
