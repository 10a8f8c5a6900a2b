/*
 * Moves label field configurations between database rows of tbConfCampo (key CFC_CODIGO) and
 * ConfCampoEtiquetaTO objects. The public confCampoEtiquetaTO field is the shared state.
 * AtualizaDados and ImportaDataRow replace it, ValorPadrao resets it in place, ObtemParametros
 * reads all its values, and SelecionaTOs reads only its EtqCodigo as the filter. ImportaDataRow
 * maps a row and then calls Salva, so one call both loads and persists. New records go through the
 * auto-increment insert. ApagaCamposDaEtiqueta deletes every field of a given label with one
 * command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfCampoEtiquetaNegocio : AbstractNegocio
    {
        private void ConstroiClasse()
        {
            Tabela = "tbConfCampo";
            Chave = "CFC_CODIGO";

            confCampoEtiquetaTO = new ConfCampoEtiquetaTO();
        }

        public ConfCampoEtiquetaNegocio()
        {
            ConstroiClasse();
        }

        public ConfCampoEtiquetaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ConfCampoEtiquetaTO confCampoEtiquetaTO;

        #region Metodos

        /// <summary>
        /// Resets the current TO in place and returns it. The nullable fields (AlturaCodigoBarras,
        /// PosicaoLinha, TipoCaracter) get 0 rather than null. VariavelPreEmpac defaults to true,
        /// and Data takes the current local time.
        /// </summary>
        public ConfCampoEtiquetaTO ValorPadrao()
        {
            confCampoEtiquetaTO.Codigo = String.Empty;
            confCampoEtiquetaTO.Info = String.Empty;
            confCampoEtiquetaTO.PosicaoX = 0;
            confCampoEtiquetaTO.PosicaoY = 0;
            confCampoEtiquetaTO.Densidade = 0;
            confCampoEtiquetaTO.Texto = String.Empty;
            confCampoEtiquetaTO.VariavelPreEmpac = true;
            confCampoEtiquetaTO.TipoFormatacao = 0;
            confCampoEtiquetaTO.TipoCodigoBarras = 0;
            confCampoEtiquetaTO.AlturaCodigoBarras = 0;
            confCampoEtiquetaTO.ImprimeRotacionadoCodigoBarras = false;
            confCampoEtiquetaTO.TcpCodigo = 0;
            confCampoEtiquetaTO.PosicaoLinha = 0;
            confCampoEtiquetaTO.EspessuraLinha = 0;
            confCampoEtiquetaTO.TamanhoLinha = 0;
            confCampoEtiquetaTO.TipoCaracter = 0;
            confCampoEtiquetaTO.Reverso = false;
            confCampoEtiquetaTO.EtqCodigo = 0;
            confCampoEtiquetaTO.CfcOpcaoImpNumBal = 0;
            confCampoEtiquetaTO.Data = DateTime.Now;

            return confCampoEtiquetaTO;
        }

        /// <summary>
        /// Codigo is cleared before the TO is reset, and the empty-record event is raised only
        /// after both.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Creates its own TO for the row. The local variable shadows the field, so the field is
        /// untouched here and callers assign the result themselves. Most values go through ToString
        /// and then Convert, so a NULL in those columns becomes an empty string and makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        ConfCampoEtiquetaTO MontaTo(DataRow drAtual)
        {
            ConfCampoEtiquetaTO confCampoEtiquetaTO = new ConfCampoEtiquetaTO();
            confCampoEtiquetaTO.Codigo = drAtual["CFC_CODIGO"].ToString();
            confCampoEtiquetaTO.Info = drAtual["CFC_INFO"].ToString();
            confCampoEtiquetaTO.PosicaoX = Convert.ToInt32(drAtual["CFC_POSICAO_X"].ToString());
            confCampoEtiquetaTO.PosicaoY = Convert.ToInt32(drAtual["CFC_POSICAO_Y"].ToString());
            confCampoEtiquetaTO.Densidade = Convert.ToInt32(drAtual["CFC_DENSIDADE"].ToString());
            confCampoEtiquetaTO.Texto = Metodos.DBNullAsString(drAtual["CFC_TEXTO"].ToString());
            confCampoEtiquetaTO.VariavelPreEmpac = Convert.ToBoolean(drAtual["CFC_VARIAVEL_PRE_EMPAC"].ToString());
            confCampoEtiquetaTO.TipoFormatacao = Convert.ToInt32(drAtual["CFC_TIPO_FORMATACAO"].ToString());
            confCampoEtiquetaTO.TipoCodigoBarras = Convert.ToInt32(drAtual["CFC_TIPO_CODIGO_BARRAS"].ToString());
            // The three nullable columns skip ToString and use DBNullAsNull, so a NULL here
            // becomes a null int? instead of an error.
            confCampoEtiquetaTO.AlturaCodigoBarras = (int?)Metodos.DBNullAsNull(drAtual["CFC_ALTURA_CODIGO_BARRAS"]);
            confCampoEtiquetaTO.ImprimeRotacionadoCodigoBarras = Convert.ToBoolean(drAtual["CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS"].ToString());
            confCampoEtiquetaTO.TcpCodigo = Convert.ToInt32(drAtual["TCP_CODIGO"].ToString());
            confCampoEtiquetaTO.PosicaoLinha = (int?)Metodos.DBNullAsNull(drAtual["CFC_POSICAO_LINHA"]);
            confCampoEtiquetaTO.EspessuraLinha = Convert.ToInt32(drAtual["CFC_ESPESSURA_LINHA"].ToString());
            confCampoEtiquetaTO.TamanhoLinha = Convert.ToInt32(drAtual["CFC_TAMANHO_LINHA"].ToString());
            confCampoEtiquetaTO.TipoCaracter = (int?)Metodos.DBNullAsNull(drAtual["CFC_TIPO_CARACTER"]);
            confCampoEtiquetaTO.Reverso = Convert.ToBoolean(drAtual["CFC_REVERSO"].ToString());
            confCampoEtiquetaTO.EtqCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"].ToString());
            confCampoEtiquetaTO.CfcOpcaoImpNumBal = Convert.ToInt32(drAtual["CFC_OPCAO_IMP_NUM_BAL"].ToString());
            // The date is parsed from its string form under the current culture.
            confCampoEtiquetaTO.Data = Convert.ToDateTime(drAtual["CFC_DATA"].ToString());

            return confCampoEtiquetaTO;
        }

        /// <summary>
        /// Método que carrega os dados do DataRow passado, para o objeto confCampoEtiquetaTO
        /// </summary>
        public void ImportaDataRow(DataRow dados, bool novoRegistro)
        {
            // Codigo, the TO and NovoRegistro are all set before Salva, so Salva works with the
            // row just imported and the new-record flag passed in.
            this.Codigo = dados["CFC_CODIGO"].ToString();
            this.confCampoEtiquetaTO = MontaTo(dados);
            this.NovoRegistro = novoRegistro;

            this.Salva();
        }

        /// <summary>
        /// With no row, the TO gets defaults and NovoRegistro becomes true, but Codigo keeps its
        /// previous value and no empty-record event is raised. With a row, NovoRegistro is false.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["CFC_CODIGO"].ToString();
                this.confCampoEtiquetaTO = MontaTo(drAtual);

                this.NovoRegistro = false;
            }
            else
            {
                ValorPadrao();
                this.NovoRegistro = true;
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Twenty parameters with literal names, built from the current TO. The nullable fields and
        /// some others pass through NullAsDBNull; the rest are bound directly.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[20];
            
            parametros[0] = new SqlParameter("@CFC_CODIGO", confCampoEtiquetaTO.Codigo);
            parametros[1] = new SqlParameter("@CFC_INFO", confCampoEtiquetaTO.Info);
            parametros[2] = new SqlParameter("@CFC_POSICAO_X", confCampoEtiquetaTO.PosicaoX);
            parametros[3] = new SqlParameter("@CFC_POSICAO_Y", confCampoEtiquetaTO.PosicaoY);
            parametros[4] = new SqlParameter("@CFC_DENSIDADE", confCampoEtiquetaTO.Densidade);
            parametros[5] = new SqlParameter("@CFC_TEXTO", Metodos.NullAsDBNull(confCampoEtiquetaTO.Texto));
            parametros[6] = new SqlParameter("@CFC_VARIAVEL_PRE_EMPAC", Metodos.NullAsDBNull(confCampoEtiquetaTO.VariavelPreEmpac));
            parametros[7] = new SqlParameter("@CFC_TIPO_FORMATACAO", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoFormatacao));
            parametros[8] = new SqlParameter("@CFC_TIPO_CODIGO_BARRAS", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoCodigoBarras));
            parametros[9] = new SqlParameter("@CFC_ALTURA_CODIGO_BARRAS", Metodos.NullAsDBNull(confCampoEtiquetaTO.AlturaCodigoBarras));
            parametros[10] = new SqlParameter("@CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS", confCampoEtiquetaTO.ImprimeRotacionadoCodigoBarras);
            parametros[11] = new SqlParameter("@CFC_POSICAO_LINHA", Metodos.NullAsDBNull(confCampoEtiquetaTO.PosicaoLinha));
            parametros[12] = new SqlParameter("@CFC_ESPESSURA_LINHA", confCampoEtiquetaTO.EspessuraLinha);
            parametros[13] = new SqlParameter("@CFC_TAMANHO_LINHA", confCampoEtiquetaTO.TamanhoLinha);
            parametros[14] = new SqlParameter("@CFC_TIPO_CARACTER", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoCaracter));
            parametros[15] = new SqlParameter("@CFC_REVERSO", confCampoEtiquetaTO.Reverso);
            parametros[16] = new SqlParameter("@CFC_OPCAO_IMP_NUM_BAL", confCampoEtiquetaTO.CfcOpcaoImpNumBal);
            parametros[17] = new SqlParameter("@TCP_CODIGO", confCampoEtiquetaTO.TcpCodigo);
            parametros[18] = new SqlParameter("@ETQ_CODIGO", confCampoEtiquetaTO.EtqCodigo);
            parametros[19] = new SqlParameter("@CFC_DATA", confCampoEtiquetaTO.Data);

            return parametros;
        }

        /// <summary>
        /// Inserts for this table use the auto-increment path of the base class.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            var retorno = new List<AbstractTO>();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ETQ_CODIGO", this.confCampoEtiquetaTO.EtqCodigo);
            DataSet ds = Seleciona("selecionarCamposPorCodigoEtiqueta", parametros);
            if (ds.Tables.Count > 0)
            {
                ConfCampoEtiquetaTO confCampoEtiquetaTOAtual;

                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    confCampoEtiquetaTOAtual = MontaTo(drAtual);
                    retorno.Add(confCampoEtiquetaTOAtual);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Takes the label code as an argument instead of reading it from the TO.
        /// </summary>
        public void ApagaCamposDaEtiqueta(int codigoEtiqueta)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
            Executa("ExcluirPorCodigoEtiqueta", parametros, false);
        }

        #endregion
    }
}
