/*
 * Keeps one row of tbCfgComunicacaoBalMGV3 per configured transmission, with its retry count,
 * progress percentage, state code and last-update bytes, and reads or writes those rows for a
 * given communication code. A row can enter through AtualizaDados into this instance's fields, be
 * copied into new business objects or transfer objects, or be reduced to a family flag or a status
 * entry keyed by a translated label. Writes and the delete take their values from ObtemParametros,
 * so the instance fields must be set before Executa is called. Most queries reuse the stored
 * procedure consultaConfComunicacaoBalancaPorCodigoComunicacao and differ only in how they shape
 * its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfComunicacaoBalancaMGVIIINegocio : AbstractNegocio
    {
        #region Variaveis privadas
        /// <summary>
        /// Code of the parent communication configuration (CCO_CODIGO); 0 until loaded or set.
        /// </summary>
        private int FCodConfComunicacao = 0;
        /// <summary>
        /// Column flag: true marks the entry/exit scale, false the multi-weighing scale, as
        /// ConsultaStatusBalancas and ConsultaCodBalancasMGVIIIConfComunicacaoBalanca read it.
        /// </summary>
        private bool FBalancaEntradaSaida = false;
        /// <summary>
        /// Left at the enum's zero value by construction; LimpaCampos sets AguardandoPacoteBalanca
        /// instead.
        /// </summary>
        private EstadoComunicacaoBalancaEnum FEstadoBalanca;
        private int FNumeroTentativas;
        private int FPercentualProgresso;
        /// <summary>
        /// Starts as an empty array rather than null, and LimpaCampos restores that; only
        /// AtualizaDados replaces it with the column's bytes.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];
        /// <summary>
        /// Shared translator instance, used to turn tag numbers into the labels that
        /// ConsultaStatusBalancas uses as keys.
        /// </summary>
        private TraducaoAlnolor FTradutor;
        #endregion

        #region Atributos

        #region Campos da tabela

        #region CB3_CODIGO

        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        #endregion CB3_CODIGO

        #region CB3_BAL_ENTRADA_SAIDA

        public Boolean BalancaEntradaSaida
        {
            get { return FBalancaEntradaSaida; }
            set { FBalancaEntradaSaida = value; }
        }

        #endregion CB3_BAL_ENTRADA_SAIDA

        #region ECB_CODIGO

        public EstadoComunicacaoBalancaEnum EstadoBalanca
        {
            get { return FEstadoBalanca; }
            set { FEstadoBalanca = value; }
        }

        #endregion ECB_CODIGO

        #region CB3_TENTATIVA

        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }

        #endregion CB3_TENTATIVA

        #region CB3_PERC_PROGRESSO

        public int PercentualProgresso
        {
            get { return FPercentualProgresso; }
            set { FPercentualProgresso = value; }
        }

        #endregion CB3_PERC_PROGRESSO

        #region CB3_ULTIMA_ATUALIZACAO

        public byte[] UltimaAtualizacao
        {
            get { return FUltimaAtualizacao; }
            set { FUltimaAtualizacao = value; }
        }

        #endregion CB3_ULTIMA_ATUALIZACAO

        #endregion

        #endregion
        #region Construtor

        /// <summary>
        /// Shared by both constructors after the base constructor runs: records the table name and
        /// the key column CB3_CODIGO, and takes the translator.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbCfgComunicacaoBalMGV3";
            Chave = "CB3_CODIGO";
            FTradutor = TraducaoAlnolor.ObtemInstancia();
        }

        public ConfComunicacaoBalancaMGVIIINegocio() : base()
        {
            this.ConstroiClasse();
        }

        public ConfComunicacaoBalancaMGVIIINegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }


        #endregion

        #region Metodos Privados

        /// <summary>
        /// Loads only the first row of the first table; extra rows are ignored. With no rows it
        /// clears the fields, which raises the empty-record event, and then the data-updated event
        /// is raised as well. A DBNull in any column makes the Convert calls or the byte[] cast
        /// throw InvalidCastException.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            //atualização dos dados da tela
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["CB3_CODIGO"].ToString();
                CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
                BalancaEntradaSaida = Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"]);
                EstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]);
                PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]);
                UltimaAtualizacao = (byte[])dr["CB3_ULTIMA_ATUALIZACAO"];
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets every field to its default and then raises the empty-record event, so callers
        /// such as AtualizaDados see that event before their own.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodConfComunicacao = 0;
            BalancaEntradaSaida = false;
            EstadoBalanca = EstadoComunicacaoBalancaEnum.AguardandoPacoteBalanca;
            NumeroTentativas = 0;
            PercentualProgresso = 0;
            UltimaAtualizacao = new byte[0];

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtém os parâmetros
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Builds six parameters from the current fields in a fixed order;
            // selecionaConfComunicacaoBalMGVIIIPorCodigoComunicacao relies on index 1 being the
            // CCO_CODIGO slot when it swaps in its own value. The last-update bytes are not among
            // them.
            SqlParameter[] parametros = new SqlParameter[6];
            parametros[0] = new SqlParameter("@CB3_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@CCO_CODIGO", CodConfComunicacao);
            parametros[2] = new SqlParameter("@CB3_BAL_ENTRADA_SAIDA", BalancaEntradaSaida);
            parametros[3] = new SqlParameter("@ECB_CODIGO", EstadoBalanca);
            parametros[4] = new SqlParameter("@CB3_TENTATIVA", NumeroTentativas);
            parametros[5] = new SqlParameter("@CB3_PERC_PROGRESSO", PercentualProgresso);

            return parametros;
        }

        public override void ValidaSalvar()
        {
            base.ValidaSalvar();
        }

        /// <summary>
        /// Gives one family value per returned row, reading the first column as a boolean. For
        /// example, rows TRUE, FALSE give [TransmistirBalancasMultipesagem,
        /// TransmitirBalancasSaidaEntrada]. Duplicate rows are kept, and an empty result gives an
        /// empty list.
        /// </summary>
        public List<FamiliaBalancaMGV3Enum> ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(int codigoConfComunicacao)
        {

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", codigoConfComunicacao);
            DataSet ds = Seleciona("consultaCodBalancasMGVIIIConfComunicacaoBalanca", parametros);
            List<FamiliaBalancaMGV3Enum> lista = new List<FamiliaBalancaMGV3Enum>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    //Para conf multipesagem que traz um campo assim=TRUE
                    //Para conf saida/entrada que traz um campo assim=FALSE
                    if (Convert.ToBoolean(row[0]))
                        lista.Add(FamiliaBalancaMGV3Enum.TransmistirBalancasMultipesagem);
                    else
                        lista.Add(FamiliaBalancaMGV3Enum.TransmitirBalancasSaidaEntrada);
                }
            }
            return lista;
        }

        /// <summary>
        /// Each row becomes a separate business object built by montaNegocio, so the returned
        /// objects are independent of this instance's fields. No rows give an empty list.
        /// </summary>
        public List<ConfComunicacaoBalancaMGVIIINegocio> ConsultaConfComunicacaoBalanca(ConfiguracaoComunicacaoTO configuracao)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", configuracao.Codigo);
            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);
            List<ConfComunicacaoBalancaMGVIIINegocio> lista = new List<ConfComunicacaoBalancaMGVIIINegocio>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lista.Add(montaNegocio(row));
                }
            }
            return lista;
        }

        /// <summary>
        /// The new object gets the same business unit as this one. UltimaAtualizacao is not read
        /// from the row, so it keeps its initial empty array.
        /// </summary>
        private ConfComunicacaoBalancaMGVIIINegocio montaNegocio(DataRow dr)
        {
            ConfComunicacaoBalancaMGVIIINegocio confBalNegocio = new ConfComunicacaoBalancaMGVIIINegocio(this.NumeroUnidadeNegocio);
            confBalNegocio.Codigo = dr["CB3_CODIGO"].ToString();
            confBalNegocio.CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            confBalNegocio.EstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
            confBalNegocio.NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]);
            confBalNegocio.PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]);
            confBalNegocio.BalancaEntradaSaida = Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"]);
            return confBalNegocio;
        }

        /// <summary>
        /// Keys the result by a translated label chosen from CB3_BAL_ENTRADA_SAIDA rather than by
        /// CB3_CODIGO, so at most one row per flag value fits. A second row with the same flag
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao)
        {

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CCO_CODIGO", codConfiguracaoComunicacao);
            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);
            IDictionary<string, ConfComBalancaTO> dicionario = new Dictionary<string, ConfComBalancaTO>();

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Both labels are translated once, before the loop, and shared by every row.
                string balancaEmSaidaEntrada = FTradutor.TraduzTag(Convert.ToInt32("22006"));
                string balancaEmMultipesagem = FTradutor.TraduzTag(Convert.ToInt32("22005"));

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConfComBalancaTO confBalancaTO = new ConfComBalancaTO();

                    if (Convert.ToBoolean(row["CB3_BAL_ENTRADA_SAIDA"])) confBalancaTO.Codigo = balancaEmSaidaEntrada;
                    else confBalancaTO.Codigo = balancaEmMultipesagem;

                    confBalancaTO.NumeroTentativas = Convert.ToInt32(row["CB3_TENTATIVA"]);
                    confBalancaTO.PercentualProgresso = Convert.ToInt32(row["CB3_PERC_PROGRESSO"]);
                    // The state description comes from ECB_DESCRICAO, a column the other readers
                    // of this procedure do not use.
                    confBalancaTO.DescricaoEstadoBalanca = row["ECB_DESCRICAO"].ToString();

                    dicionario.Add(confBalancaTO.Codigo, confBalancaTO);
                }
            }
            return dicionario;
        }

        /// <summary>
        /// Starts from ObtemParametros, so the six values of this instance's current fields are
        /// sent along with the replacement at index 1. Every returned object carries the raw
        /// last-update bytes and the state as an enum.
        /// </summary>
        internal List<ConfComunicacaoBalancaMGVIIITO> selecionaConfComunicacaoBalMGVIIIPorCodigoComunicacao(int codigoConfiguracaoComunicacao)
        {
            ConfComunicacaoBalancaMGVIIITO confBalancaTO;
            SqlParameter[] parametros = this.ObtemParametros();
            List<ConfComunicacaoBalancaMGVIIITO> lstConfBalancas = new List<ConfComunicacaoBalancaMGVIIITO>();
            parametros[1] = new SqlParameter("CCO_CODIGO", codigoConfiguracaoComunicacao);
            DataSet ds = this.Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    confBalancaTO = new ConfComunicacaoBalancaMGVIIITO();

                    confBalancaTO.Codigo = row["CB3_CODIGO"].ToString();
                    confBalancaTO.NumeroTentativas = Convert.ToInt32(row["CB3_TENTATIVA"]);
                    confBalancaTO.PercentualProgresso = Convert.ToInt32(row["CB3_PERC_PROGRESSO"]);
                    confBalancaTO.UltimaAtualizacao = (Byte[])row["CB3_ULTIMA_ATUALIZACAO"];
                    confBalancaTO.BalancaEntradaSaida = Convert.ToBoolean(row["CB3_BAL_ENTRADA_SAIDA"]);
                    confBalancaTO.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(row["ECB_CODIGO"]);

                    lstConfBalancas.Add(confBalancaTO);
                }
            }
            return lstConfBalancas;
        }

        /// <summary>
        /// Copies the configuration code into CodConfComunicacao first, because the delete takes
        /// all its values from ObtemParametros, which reads that field.
        /// </summary>
        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            this.CodConfComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);

            Executa("excluirPorCodigoConfComunicacao", this.ObtemParametros(), false);
        }

        #endregion
    }
}
