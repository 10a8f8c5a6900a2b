/*
 * Manages the scale records of one business unit: it deletes scales whose type lacks the chosen
 * language, decides whether a scale described by DMP data may communicate, and resolves label and
 * header/footer image codes. It also reads scale/type pairs and DMP rows, and exposes the
 * ICadastro and IAcessoBanco members by forwarding them to the AbstractNegocio base. The label
 * list is loaded on first use and kept in a backing field, which LocalizaCodigoDaEtiqueta reads
 * and writes back. Exceptions during deletion go through TrataErroBalancaNegocio. That method logs
 * them, then either passes SQL errors to TrataErro or rethrows other errors when ChamaErroEvento
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using System.Linq.Expressions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe responsavel pelo controle de transacoes de negócio da entidade BALANCA
    /// </summary>
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        #region Métodos Privates
        /// <summary>
        /// Verifica se existe tipo compatível registrado para o idioma escolhido
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="tipoCompativel"></param>
        /// <returns></returns>
        private bool VerificaSeTemTipoCompativel(BalancaTO balanca, int codigoDoIdioma, out int tipoCompativel)
        {
            // The result defaults to false and tipoCompativel to 0, so every path that fails to
            // find a match reports "no compatible type" with code 0.
            bool temTipoCompativel = false;
            tipoCompativel = 0;
            using (var tipoBalancaNegocio = new TipoBalancaNegocio(this.NumeroUnidadeNegocio))
            {
                // The first Localiza positions the helper on the scale's own type, so that its
                // TipoBalancaCompativel can be read.
                if (tipoBalancaNegocio.Localiza(balanca.CodTipoBalanca))
                {
                    // The second Localiza replaces FTipoBalancaTO with the compatible type, so the
                    // language list and code read below belong to the compatible type, not the
                    // scale's own. A null TipoBalancaCompativel becomes 0 through
                    // GetValueOrDefault.
                    if (tipoBalancaNegocio.Localiza(tipoBalancaNegocio.FTipoBalancaTO.TipoBalancaCompativel.GetValueOrDefault()))
                    {
                        var idiomas = tipoBalancaNegocio.FTipoBalancaTO.Idiomas;
                        if (idiomas != null && idiomas.Any())
                        {
                            // Example: the scale has type 5 and its compatible type is 8. If type
                            // 8's language list holds code 2 and codigoDoIdioma is 2,
                            // tipoCompativel becomes 8 and the method returns true.
                            var tipoIdiomaBalanca = idiomas.Where(p => p.CodigoDoIdioma == codigoDoIdioma);
                            if (tipoIdiomaBalanca != null && tipoIdiomaBalanca.Any())
                            {
                                tipoCompativel = Convert.ToInt32(tipoBalancaNegocio.FTipoBalancaTO.Codigo);
                                temTipoCompativel = true;
                            }
                        }
                    }
                }
            }
            return temTipoCompativel;
        }
        /// <summary>
        /// Atualiza o tipo da balança para o tiop compativel.
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="tipoCompativel"></param>
        private void AtualizaTipoDeBalanca(BalancaTO balanca, int tipoCompativel)
        {
            // The new type code and the scale code are sent as the two parameters of the named
            // command. Only the rows the command touches change; the BalancaTO passed in is not
            // modified here.
            var atualiza = new List<SqlParameter>(){
                                                        new SqlParameter("@TPB_CODIGO", tipoCompativel),
                                                        new SqlParameter("@BAL_CODIGO", balanca.Codigo)
                                                    };
            // The scalar returned by the command is discarded.
            this.ExecutaEscalar("atualizaTipoDeBalanca", atualiza.ToArray(), false);
        }
        #endregion

        #region Membros

        /// <summary>
        /// Exclui as balancas incompativeis com o idioma selecionado.
        /// </summary>
        /// <param name="codigoDoIdioma"></param>
        public void ExcluiBalancasIncopativeisComIdioma(int codigoDoIdioma)
        {
            
            try
            {
                // All scales are loaded first and then checked one by one against the language.
                var listaDeBalancas = SelecionaTOs(true);
                if (listaDeBalancas != null && listaDeBalancas.Any())
                {
                    foreach (var item in listaDeBalancas)
                    {
                        if (!VerificaSeBalancaPossueSuporteParaOIdiomaAtual(codigoDoIdioma, item))
                        {
                            // The && means Exclui runs only after Localiza has positioned this
                            // object on the scale's record. The warning is logged only when both
                            // steps return true, with the scale code and language code as the two
                            // format arguments of the translated message.
                            if(Localiza(item.Codigo) && Exclui())
                                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(116828, ""), item.Codigo, codigoDoIdioma), CategoriaLogAplicacao.AlertaWarning); 
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception ends the loop, so scales after the failing one are left unchecked.
                // The error is then handed to the shared handler, which may rethrow it.
                this.TrataErroBalancaNegocio(ex);
            }
        }
        /// <summary>
        /// Trata o erro da Balanca.
        /// </summary>
        /// <param name="ex"></param>
        private void TrataErroBalancaNegocio(Exception ex)
        {
            // SQL errors are logged and then passed to TrataErro. Other errors are logged, copied
            // into MensagemErroCadastro and raised through the error event.
            if (ex is SqlException)
            {
                var erroSql = ex as SqlException;
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExcecaoHandled,
                                    erroSql,
                                    this.GetType().ToString(),
                                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(erroSql);
            }
            else
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExcecaoHandled,
                                    ex,
                                    this.GetType().ToString(),
                                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                // The original exception goes back to the caller only when ChamaErroEvento returns
                // false. Otherwise it is considered handled here.
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Verifica se a Balanca esta autorizada a comunicar.
        /// </summary>
        /// <param name="possuiConteudoDmp"></param>
        /// <param name="conteudoDMP"></param>
        /// <param name="codigoLoja"></param>
        /// <returns></returns>        
        public static bool VerificaSeBalancaEstaAutorizadaParaComunicar(bool possuiConteudoDmp,InformacoesDMPTO conteudoDMP ,int codigoLoja)
        {
            // Communication is allowed by default. It is refused only when DMP content exists,
            // carries a scale type, and that type has no entry for the default language.
            bool autorizada = true;
            if(possuiConteudoDmp)
            {
                // conteudoDMP is dereferenced only when possuiConteudoDmp is true, so callers
                // without DMP content can pass null.
                if (conteudoDMP.TipoBalanca.HasValue)
                {
                    // The default language is reloaded before it is read, so the check uses the
                    // current setting rather than a value loaded earlier.
                    TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
                    Alnolor.MGV7.Comuns.Enums.EnumIdioma idiomaMGV = (EnumIdioma)TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;

                    // Example: DMP type 12 and default language 3. If the language entries of type
                    // 12 for store codigoLoja hold only codes 1 and 2, Any is false and the scale
                    // is not authorised.
                    var existeTipoBalanca = TipoIdiomaBalancaNegocio.SelecionaTosPorId((int)conteudoDMP.TipoBalanca.Value, codigoLoja).Any(obj => obj.CodigoDoIdioma == (int)idiomaMGV);
                    if (!existeTipoBalanca)
                    {
                        autorizada = false;
                    }                    
                }
            }
            return autorizada;
        }
        /// <summary>
        /// Lista de Etiquetas Cadastradas
        /// </summary>
        private IList<EtiquetaTO> ListaEtiquetasCadastradas
        {
            get
            {
                // The list is fetched from the store only while the backing field is null, so the
                // query runs once per instance. If that call returns null, the next access queries
                // again.
                if (FListaEtiquetasCadastradas == null)
                {
                    using (EtiquetaNegocio neg = new EtiquetaNegocio(this.NumeroUnidadeNegocio))
                        FListaEtiquetasCadastradas = neg.SelecionaEtiquetasPorLoja();
                }
                return FListaEtiquetasCadastradas;
            }
        }
        /// <summary>
        /// Retorna o Codigo da Etiqueta através do numero
        /// </summary>
        /// <param name="etqNum"></param>
        /// <returns></returns>
        public int? LocalizaCodigoDaEtiqueta(int etqNum)
        {
            int etqcodigo = 0;
            using (var negocioDaEtiqueta = new EtiquetaNegocio(this.NumeroUnidadeNegocio))
            {
                // The cached labels are copied into a List and passed to LocalizaCodigoEtiqueta.
                var etiquetasCadastradas = ListaEtiquetasCadastradas.ToList();
                etqcodigo = negocioDaEtiqueta.LocalizaCodigoEtiqueta(etqNum, etiquetasCadastradas);
                // The list passed to the lookup is stored back as the cache, so any entries that
                // LocalizaCodigoEtiqueta changed in it are seen by later calls.
                FListaEtiquetasCadastradas = etiquetasCadastradas;
            }
            // etqcodigo is a plain int, so the nullable result always has a value and is never
            // null.
            return etqcodigo;
        }
        /// <summary>
        /// Verifica se imagem de Rodape.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        private int? VerificaImagemRodape(int codigoBalanca)
        {
            // Only the first footer entry for the scale is used. null means the scale has no
            // footer image, and otherwise the image's entity code is returned.
            var imagemDeRodape = ListaBalancaImagensRodape.FirstOrDefault(o => o.CodBalanca == codigoBalanca);
            if (imagemDeRodape == null)
                return null;

            return imagemDeRodape.CodEntidade;
        }
        /// <summary>
        /// Verifica se imagem de Cabecalho.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        private int? VerificaImagemCabecalho(int codigoBalanca)
        {
            // Same rule as the footer lookup: the first header entry for the scale wins, and null
            // means none is set.
            var imagemDeCabecalho = ListaBalancaImagensCabecalho.FirstOrDefault(o => o.CodBalanca == codigoBalanca);
            if (imagemDeCabecalho == null)
                return null;

            return imagemDeCabecalho.CodEntidade;
        }
        /// <summary>
        /// Consulta balanças e seus tipos na resultset.
        /// </summary>
        /// <returns></returns>
        public DataTable ConsultaBalancasETipos()
        {
            // The inner join leaves out scales whose TPB_CODIGO has no row in tbTipoBalanca. The
            // nolock hint applies only to tbBalanca.
            DataSet ds = this.Seleciona(@"SELECT tbBalanca.BAL_CODIGO, tbBalanca.TPB_CODIGO, tbTipoBalanca.TPB_NOME
                                                                       from tbBalanca with (nolock)
                                                                       inner join tbTipoBalanca on tbTipoBalanca.TPB_CODIGO = tbBalanca.TPB_CODIGO", null, true);
            // null is returned only when the query produced no table; an empty table is returned
            // as it is.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Metodo para retornar os dados da dmp.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        public InformacoesDMPTO RetornaDadosDMP(int codigoBalanca)
        {
            SqlParameter[] paramls = new SqlParameter[]
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca)
            };
            // The query runs with @BAL_CODIGO as its single parameter, so only that scale's DMP
            // data is fetched.
            var dsDados = this.Seleciona("selecionarDadosDMP", paramls);
            foreach (DataRow row in dsDados.Tables[0].Rows)
            {
                // The method returns from inside the loop, so only the first row is turned into an
                // InformacoesDMPTO and any further rows are ignored.
                CarregaDadosDMP(row, out var conteudoDMP);
                return conteudoDMP;
            }
            // Reached only when the result table has no rows.
            return null;
        }
        #region Implementação de: InterfaceNegocio.ICadastro

        /// <summary>
        /// Each ICadastro property reads and writes the same inherited member, so state set through
        /// the interface and through the class is the same state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return this.ValorCampoSequencial;
            }
            set
            {
                this.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return this.IndiceAtual;
            }
            set
            {
                this.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return this.NovoRegistro;
            }
            set
            {
                this.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return this.Chave;
            }
            set
            {
                this.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return this.MensagemErroCadastro;
            }
            set
            {
                this.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return this.UltimaExcecao;
            }
            set
            {
                this.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return this.Ordem;
            }
            set
            {
                this.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return this.CamposCadastro;
            }
            set
            {
                this.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return this.Join;
            }
            set
            {
                this.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return this.GroupBy;
            }
            set
            {
                this.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return this.UtilizaSP;
            }
            set
            {
                this.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return this.RealizaAuditoria;
            }
            set
            {
                this.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return this.NomeCampoSequencial;
            }
            set
            {
                this.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The ICadastro navigation, listing and key methods add no logic. Each passes its
        /// arguments unchanged to the base implementation.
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
        /// The next code comes from the base implementation. campoInteiro is passed through as
        /// given.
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

        #region Implementação de: InterfaceNegocio.IAcessoBanco
        /// <summary>
        /// The IAcessoBanco properties read and write the inherited connection settings directly.
        /// For example, setting NumeroUnidadeNegocio here changes the unit that later helper
        /// objects in this class receive.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return this.TrabalharDesconectado;
            }
            set
            {
                this.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return this.StringConexao;
            }
            set
            {
                this.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return this.Conexao;
            }
            set
            {
                this.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return this.CamposListaRegistro;
            }
            set
            {
                this.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return this.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                this.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return this.UtilizaConexaoMatriz;
            }
            set
            {
                this.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return this.NumeroUnidadeNegocio;
            }
            set
            {
                this.NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// The IAcessoBanco methods only forward to the base, so connection opening, query
        /// execution and paging behave as AbstractNegocio defines them.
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

        /// <summary>
        /// The paging indices, order and isolation flag are passed to the base unchanged.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns whatever connection string the base reports as current.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion
        #endregion
    }
}
