/*
 * Loads, saves and lists the field settings of a label, stored in table tbConfCampo with key
 * CFC_CODIGO, through one ConfCampoEtiquetaTO held in a public property. AtualizaDados and
 * ImportaDataRow fill that TO from a DataRow with MontaTo, and ObtemParametros turns it back into
 * SQL parameters when the base class writes it. SelecionaTOs reads every field of the label whose
 * code sits in the current TO's EtqCodigo, and ApagaCamposDaEtiqueta removes them by label code.
 * Both constructors run ConstroiClasse first, so table, key and TO are set before any other member
 * runs.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;

    public class ConfCampoEtiquetaNegocio : AbstractNegocio, IConfCampoEtiquetaNegocio
    {
        #region [propriedades]
        public ConfCampoEtiquetaTO confCampoEtiquetaTO { get; set; }
        #endregion

        #region [Metodos Padrão]
        /// <summary>
        /// Gives the base class the table and key column it works with and creates the TO every
        /// other method reads.
        /// </summary>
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

        /// <summary>
        /// Resets the existing TO in place and returns that same instance, so any caller already
        /// holding it sees the defaults; VariavelPreEmpac starts as true and Data as the current
        /// local time, every other number as 0.
        /// </summary>
        public ConfCampoEtiquetaTO ValorPadrao()
        {
            confCampoEtiquetaTO.Codigo = string.Empty;
            confCampoEtiquetaTO.Info = string.Empty;
            confCampoEtiquetaTO.PosicaoX = 0;
            confCampoEtiquetaTO.PosicaoY = 0;
            confCampoEtiquetaTO.Densidade = 0;
            confCampoEtiquetaTO.Texto = string.Empty;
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
        /// Codigo is cleared and the TO reset before the empty-record event is raised, so listeners
        /// read the cleared state.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds a fresh TO from one row without touching the property. Most numeric and boolean
        /// columns pass through ToString, so a DBNull there becomes an empty string and Convert
        /// throws FormatException; bit columns give "True"/"False", which Convert.ToBoolean
        /// accepts.
        /// </summary>
        private ConfCampoEtiquetaTO MontaTo(DataRow drAtual)
        {
            var temp = new ConfCampoEtiquetaTO();

            temp.Codigo = drAtual["CFC_CODIGO"].ToString();
            temp.Info = drAtual["CFC_INFO"].ToString();
            temp.PosicaoX = Convert.ToInt32(drAtual["CFC_POSICAO_X"].ToString());
            temp.PosicaoY = Convert.ToInt32(drAtual["CFC_POSICAO_Y"].ToString());
            temp.Densidade = Convert.ToInt32(drAtual["CFC_DENSIDADE"].ToString());
            temp.Texto = Metodos.DBNullAsString(drAtual["CFC_TEXTO"].ToString());
            temp.VariavelPreEmpac = Convert.ToBoolean(drAtual["CFC_VARIAVEL_PRE_EMPAC"].ToString());
            temp.TipoFormatacao = Convert.ToInt32(drAtual["CFC_TIPO_FORMATACAO"].ToString());
            temp.TipoCodigoBarras = Convert.ToInt32(drAtual["CFC_TIPO_CODIGO_BARRAS"].ToString());
            // Nullable columns go through DBNullAsNull and an unboxing cast to int?, so a non-null
            // value must be boxed as int exactly, or the cast throws InvalidCastException.
            temp.AlturaCodigoBarras = (int?)Metodos.DBNullAsNull(drAtual["CFC_ALTURA_CODIGO_BARRAS"]);
            temp.ImprimeRotacionadoCodigoBarras = Convert.ToBoolean(drAtual["CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS"].ToString());
            temp.TcpCodigo = Convert.ToInt32(drAtual["TCP_CODIGO"].ToString());
            temp.PosicaoLinha = (int?)Metodos.DBNullAsNull(drAtual["CFC_POSICAO_LINHA"]);
            temp.EspessuraLinha = Convert.ToInt32(drAtual["CFC_ESPESSURA_LINHA"].ToString());
            temp.TamanhoLinha = Convert.ToInt32(drAtual["CFC_TAMANHO_LINHA"].ToString());
            temp.TipoCaracter = (int?)Metodos.DBNullAsNull(drAtual["CFC_TIPO_CARACTER"]);
            temp.Reverso = Convert.ToBoolean(drAtual["CFC_REVERSO"].ToString());
            temp.EtqCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"].ToString());
            temp.CfcOpcaoImpNumBal = Convert.ToInt32(drAtual["CFC_OPCAO_IMP_NUM_BAL"].ToString());
            // Converts the raw object, not its string, so a DBNull here fails rather than becoming
            // an empty string.
            temp.Data = Convert.ToDateTime(drAtual["CFC_DATA"]);

            return temp;
        }

        /// <summary>
        /// Codigo is taken from the same row as the TO so the base key and the data agree before
        /// Salva runs; novoRegistro is stored first because it is the only input here that marks
        /// the row as new.
        /// </summary>
        public void ImportaDataRow(DataRow dados, bool novoRegistro)
        {
            Codigo = dados["CFC_CODIGO"].ToString();
            confCampoEtiquetaTO = MontaTo(dados);
            NovoRegistro = novoRegistro;
            Salva();
        }

        /// <summary>
        /// Uses only the first row of the first table, so a DataSet with no tables throws; no rows
        /// means defaults and a new record, and the update event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var row = dados.Tables[0].Rows[0];
                Codigo = row["CFC_CODIGO"].ToString();
                confCampoEtiquetaTO = MontaTo(row);
                NovoRegistro = false;
            }
            else
            {
                this.ValorPadrao();
                NovoRegistro = true;
            }

            ChamaEventoDadoAtualizado();

        }

        /// <summary>
        /// Codigo is sent on insert as well as update; Texto, the nullable ints and several others
        /// are wrapped in NullAsDBNull so a null reaches the database as DBNull.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                {
                    new SqlParameter("@CFC_CODIGO", confCampoEtiquetaTO.Codigo),
                    new SqlParameter("@CFC_INFO", confCampoEtiquetaTO.Info),
                    new SqlParameter("@CFC_POSICAO_X", confCampoEtiquetaTO.PosicaoX),
                    new SqlParameter("@CFC_POSICAO_Y", confCampoEtiquetaTO.PosicaoY),
                    new SqlParameter("@CFC_DENSIDADE", confCampoEtiquetaTO.Densidade),
                    new SqlParameter("@CFC_TEXTO", Metodos.NullAsDBNull(confCampoEtiquetaTO.Texto)),
                    new SqlParameter("@CFC_VARIAVEL_PRE_EMPAC", Metodos.NullAsDBNull(confCampoEtiquetaTO.VariavelPreEmpac)),
                    new SqlParameter("@CFC_TIPO_FORMATACAO", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoFormatacao)),
                    new SqlParameter("@CFC_TIPO_CODIGO_BARRAS", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoCodigoBarras)),
                    new SqlParameter("@CFC_ALTURA_CODIGO_BARRAS", Metodos.NullAsDBNull(confCampoEtiquetaTO.AlturaCodigoBarras)),
                    new SqlParameter("@CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS", confCampoEtiquetaTO.ImprimeRotacionadoCodigoBarras),
                    new SqlParameter("@CFC_POSICAO_LINHA", Metodos.NullAsDBNull(confCampoEtiquetaTO.PosicaoLinha)),
                    new SqlParameter("@CFC_ESPESSURA_LINHA", confCampoEtiquetaTO.EspessuraLinha),
                    new SqlParameter("@CFC_TAMANHO_LINHA", confCampoEtiquetaTO.TamanhoLinha),
                    new SqlParameter("@CFC_TIPO_CARACTER", Metodos.NullAsDBNull(confCampoEtiquetaTO.TipoCaracter)),
                    new SqlParameter("@CFC_REVERSO", confCampoEtiquetaTO.Reverso),
                    new SqlParameter("@CFC_OPCAO_IMP_NUM_BAL", confCampoEtiquetaTO.CfcOpcaoImpNumBal),
                    new SqlParameter("@TCP_CODIGO", confCampoEtiquetaTO.TcpCodigo),
                    new SqlParameter("@ETQ_CODIGO", confCampoEtiquetaTO.EtqCodigo),
                    new SqlParameter("@CFC_DATA", confCampoEtiquetaTO.Data),
                };
        }
        #endregion

        internal override void Insere()
        {
            // Insert goes through the base auto-increment path instead of a plain insert.
            InsereComAutoincremento();
        }

        /// <summary>
        /// The filter is the current TO's EtqCodigo, so set it before calling; a result with no
        /// tables yields an empty list, and each row becomes a new TO built by MontaTo.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> _retorno = new List<AbstractTO>();

            var dscampoEtiqueta = Seleciona(
                "selecionarCamposPorCodigoEtiqueta",
                new SqlParameter[] { new SqlParameter("@ETQ_CODIGO", confCampoEtiquetaTO.EtqCodigo) });

            if (dscampoEtiqueta.Tables.Count > 0)
            {
                foreach (DataRow dr in dscampoEtiqueta.Tables[0].Rows)
                {
                    ConfCampoEtiquetaTO to = MontaTo(dr);
                    _retorno.Add(to);
                }
            }

            return _retorno;
        }

        /// <summary>
        /// Takes the label code as an argument and does not read or change the current TO.
        /// </summary>
        public void ApagaCamposDaEtiqueta(int codigoEtiqueta)
        {
            Executa(
                "ExcluirPorCodigoEtiqueta",
                new SqlParameter[] { new SqlParameter("@ETQ_CODIGO", codigoEtiqueta) },
                false);
        }
    }
}
