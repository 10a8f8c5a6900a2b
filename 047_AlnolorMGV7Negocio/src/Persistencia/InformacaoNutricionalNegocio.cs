/*
 * Holds one nutrition-information record of table tbInfoNutri (key IN_CODIGO) in private fields,
 * loads it from a DataSet row or an InformacaoNutricionalTO, and turns it back into 33 SQL
 * parameters for the base class's save and delete commands. Before saving, ValidaSalvar runs
 * ValidaIntervalos and ValidaCamposAdicionais, which both report range errors and round nutrient
 * values in place, so validation changes the data that ObtemParametros later writes. The RDC429
 * block, its additional fields and the Chile block are stored as JSON text in their own columns:
 * they are parsed on load and reserialized by every ObtemParametros call. Daily-value percentages
 * come from fixed multipliers for the basic nutrients and from division by reference amounts for
 * RDC429, and the same per-type rounding rules feed validation, display, reports and import.
 */
using Newtonsoft.Json;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using cloud.zalvivik.comuns;
using EntidadesImportacao = Alnolor.MGV7.Comuns.EntidadesImportacao;
using EnumTipoExportacao = Alnolor.MGV7.Comuns.Enums.EnumTipoExportacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Inherits table access, transactions, events and import/export plumbing from AbstractNegocio;
    /// the explicit ICadastro and IAcessoBanco members at the end of the class only forward to
    /// those base members.
    /// </summary>
    public class InformacaoNutricionalNegocio : AbstractNegocio, IInformacaoNutricionalNegocio
    {
        #region Atributos

        private string FObservacao = string.Empty;
        private int FQtdPorcao;
        private UnidadePorcaoEnum FUnidadePorcao;
        private int FMedidaCaseira;
        private FracaoMedidaCaseiraEnum FFracaoMedidaCaseira;
        private DescMedidaCaseiraEnum FDescricaoMedidaCaseira;
        private bool FNaoContemValEnergetico;
        /// <summary>
        /// Each nutrient has a bool "não contém" flag and a nullable amount. Null means the column
        /// holds NULL and is written back as DBNull, which is not the same as 0, the value these
        /// initialisers and LimpaCampos use. Exibe prints the not-available text only for null,
        /// while 0 prints a zero amount and 0%.
        /// </summary>
        private int? FValorEnergetico = 0;
        private bool FNaoContemCarboidrato;
        private decimal? FCarboidrato = 0.0M;
        private bool FNaoContemProteina;
        private decimal? FProteina = 0.0M;
        private bool FNaoContemGorduraTotal;
        private decimal? FGorduraTotal = 0.0M;
        private bool FNaoContemGorduraSaturada;
        private decimal? FGorduraSaturada = 0.0M;
        private bool FNaoContemGorduraTrans;
        private decimal? FGorduraTrans = 0.0M;
        private bool FNaoContemFibraAlimentar;
        private decimal? FFibraAlimentar = 0.0M;
        private bool FNaoContemSodio;
        private decimal? FSodio = 0.0M;
        /// <summary>
        /// Holds the construction time until ValidaSalvar replaces it with DateTime.Now right
        /// before base.ValidaSalvar, so the stored IN_DATA is the time of the last validation that
        /// passed.
        /// </summary>
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// FRDC429Data is the JSON text of FRDC429; AtualizaDados fills the object from the text
        /// and ObtemParametros rebuilds the text from the object, so at save time the object is
        /// what counts.
        /// </summary>
        private string FRDC429Data;
        private InformacaoNutricionalRDC429TO FRDC429;
        /// <summary>
        /// FRDC429CamposAdicional is the JSON text of FCamposAdicionaisRDC429. The list starts
        /// empty, but AtualizaDados and LimpaCampos can set it to null, so code reading it must
        /// test for null as ValidaCamposAdicionais does.
        /// </summary>
        private bool FRDC429UtilizaCampoAdicional;
        private string FRDC429CamposAdicional;
        private List<CampoAdicionalRDC429> FCamposAdicionaisRDC429 = new List<CampoAdicionalRDC429>();
        /// <summary>
        /// Loaded only when their columns are not NULL and written as plain bools;
        /// AtualizaValoresDiarios and PreencheValoresAltoEmAutomaticamente work on the RDC429
        /// "alto" flags, not on these.
        /// </summary>
        private bool FExcessoGordura;
        private bool FExcessoGorduraSaturada;
        private bool FExcessoSodio;
        private bool FExcessoAcucar;
        /// <summary>
        /// Cache of the text built by Exibe, keyed by the code string. Nothing in the class removes
        /// or replaces entries, so later Exibe calls for the same code return the first text built
        /// for it.
        /// </summary>
        private Dictionary<string, string> FInfoNutriDetalhada = new Dictionary<string, string>();
        /// <summary>
        /// Translated yes/no texts, loaded once by ConstroiClasse; MontaTO uses them to fill
        /// RDC429UtilizaCampoAdicionalString on each TO it builds.
        /// </summary>
        private string Sim;
        private string Nao;

        #endregion Atributos

        #region Propriedades
        /// <summary>
        /// The properties are plain pass-throughs to the fields above with no checks; ranges are
        /// enforced only when ValidaSalvar or ValidaIntervalos run.
        /// </summary>
        public string Observacao { get => FObservacao; set => FObservacao = value; }
        public int QtdPorcao { get => FQtdPorcao; set => FQtdPorcao = value; }
        public UnidadePorcaoEnum UnidadePorcao { get => FUnidadePorcao; set => FUnidadePorcao = value; }
        public int MedidaCaseira { get => FMedidaCaseira; set => FMedidaCaseira = value; }
        public FracaoMedidaCaseiraEnum FracaoMedidaCaseira { get => FFracaoMedidaCaseira; set => FFracaoMedidaCaseira = value; }
        public DescMedidaCaseiraEnum DescricaoMedidaCaseira { get => FDescricaoMedidaCaseira; set => FDescricaoMedidaCaseira = value; }
        public bool NaoContemValEnergetico { get => FNaoContemValEnergetico; set => FNaoContemValEnergetico = value; }
        public int? ValorEnergetico { get => FValorEnergetico; set => FValorEnergetico = value; }
        public bool NaoContemCarboidrato { get => FNaoContemCarboidrato; set => FNaoContemCarboidrato = value; }
        public decimal? Carboidrato { get => FCarboidrato; set => FCarboidrato = value; }
        public bool NaoContemProteina { get => FNaoContemProteina; set => FNaoContemProteina = value; }
        public decimal? Proteina { get => FProteina; set => FProteina = value; }
        public bool NaoContemGorduraTotal { get => FNaoContemGorduraTotal; set => FNaoContemGorduraTotal = value; }
        public decimal? GorduraTotal { get => FGorduraTotal; set => FGorduraTotal = value; }
        public bool NaoContemGorduraSaturada { get => FNaoContemGorduraSaturada; set => FNaoContemGorduraSaturada = value; }
        public decimal? GorduraSaturada { get => FGorduraSaturada; set => FGorduraSaturada = value; }
        public bool NaoContemGorduraTrans { get => FNaoContemGorduraTrans; set => FNaoContemGorduraTrans = value; }
        public decimal? GorduraTrans { get => FGorduraTrans; set => FGorduraTrans = value; }
        public bool NaoContemFibraAlimentar { get => FNaoContemFibraAlimentar; set => FNaoContemFibraAlimentar = value; }
        public decimal? FibraAlimentar { get => FFibraAlimentar; set => FFibraAlimentar = value; }
        public bool NaoContemSodio { get => FNaoContemSodio; set => FNaoContemSodio = value; }
        public decimal? Sodio { get => FSodio; set => FSodio = value; }
        public DateTime Data { get => FData; set => FData = value; }
        public string RDC429Data { get => FRDC429Data; set => FRDC429Data = value; }
        public InformacaoNutricionalRDC429TO RDC429 { get => FRDC429; set => FRDC429 = value; }
        /// <summary>
        /// IgnoreDataMember keeps this flag and the next property, the raw JSON text, out of
        /// serializers that honor System.Runtime.Serialization attributes, while the parsed list
        /// below is marked DataMember and included.
        /// </summary>
        [IgnoreDataMember]
        public bool RDC429UtilizaCampoAdicional { get => FRDC429UtilizaCampoAdicional; set => FRDC429UtilizaCampoAdicional = value; }
        [IgnoreDataMember]
        public string RDC429CamposAdicional { get => FRDC429CamposAdicional; set => FRDC429CamposAdicional = value; }
        [DataMember]
        public List<CampoAdicionalRDC429> CamposAdicionaisRDC429 { get => FCamposAdicionaisRDC429; set => FCamposAdicionaisRDC429 = value; }
        public bool ExcessoGordura { get => FExcessoGordura; set => FExcessoGordura = value; }
        public bool ExcessoGorduraSaturada { get => FExcessoGorduraSaturada; set => FExcessoGorduraSaturada = value; }
        public bool ExcessoSodio { get => FExcessoSodio; set => FExcessoSodio = value; }
        public bool ExcessoAcucar { get => FExcessoAcucar; set => FExcessoAcucar = value; }
        /// <summary>
        /// ChileData is the JSON text of InformacaoNutricionalChile and is kept in step like
        /// RDC429Data: parsed in AtualizaDados and rebuilt in ObtemParametros, but there only when
        /// Porcao is above zero.
        /// </summary>
        public string ChileData { get; set; }
        public InformacaoNutricionalChile20606 InformacaoNutricionalChile { get; set; }
        /// <summary>
        /// Read from its own column in AtualizaDados and written by ObtemParametros; MontaTO does
        /// not read that column, so TOs built from query rows keep the TO's default for it.
        /// </summary>
        public bool Calcula100gChileAutomaticamente { get; set; }
        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Both constructors end in ConstroiClasse, which sets the table and key names the base
        /// class needs; the first also passes the business-unit number to the base constructor.
        /// </summary>
        public InformacaoNutricionalNegocio(int unidadeNegocio) : base(unidadeNegocio) { ConstroiClasse(); }
        public InformacaoNutricionalNegocio() { ConstroiClasse(); }

        #endregion Construtores

        #region Métodos Públicos

        /// <summary>
        /// Builds a multi-line readable summary of the record whose code is given: a header with
        /// code and portion, one line per nutrient with its daily-value percentage, then a
        /// footnote. The result is cached per code in FInfoNutriDetalhada. The code must be numeric
        /// text, since Convert.ToInt32 throws FormatException on other text before anything is
        /// cached.
        /// </summary>
        public string Exibe(string codigo)
        {
            // A cache hit returns without querying the database.
            if (FInfoNutriDetalhada.ContainsKey(codigo)) return FInfoNutriDetalhada[codigo];
            // SelecionaPorCodigo returns a new empty TO when no row matches, so an unknown code
            // still yields a summary built from that TO's default values.
            InformacaoNutricionalTO infoNutri = SelecionaPorCodigo(Convert.ToInt32(codigo));

            StringBuilder resultado = new StringBuilder();

            // Both header lines fill translated format strings: the first with the code, the
            // second with the portion text from FormataDescricaoCompletaPorcao(TO).
            resultado.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86518), infoNutri.Codigo));
            resultado.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86519), FormataDescricaoCompletaPorcao(infoNutri)));
            resultado.AppendLine();

            //1o bloco
            resultado.AppendLine(FormataString(86513, infoNutri.ValorEnergetico));
            resultado.AppendLine(FormataString(86511, infoNutri.Carboidrato));
            resultado.AppendLine(FormataString(86512, infoNutri.Proteina));
            resultado.AppendLine(FormataString(86514, infoNutri.GorduraTotal));
            resultado.AppendLine(FormataString(86515, infoNutri.GorduraSaturada));
            // Trans fat is formatted here instead of through FormataString because it has no
            // multiplier in RetornaValorDiario: the second placeholder gets the tag 86522 text
            // followed by ": --", and a null value gets the tag 86521 text with an empty second
            // argument.
            if (infoNutri.GorduraTrans != null)
                resultado.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86504), infoNutri.GorduraTrans, "     " + TraducaoAlnolor.TraduzTagCache(86522) + ": --"));
            else
                resultado.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86504), TraducaoAlnolor.TraduzTagCache(86521), string.Empty));
            resultado.AppendLine(FormataString(86516, infoNutri.FibraAlimentar));
            resultado.AppendLine(FormataString(86517, infoNutri.Sodio));

            resultado.AppendLine();
            // Append, not AppendLine, so the text ends without a trailing line break.
            resultado.Append("*" + TraducaoAlnolor.TraduzTagCache(86522) + ": " + TraducaoAlnolor.TraduzTagCache(86510));

            // Add does not meet a duplicate key here because the same code already returned at the
            // ContainsKey check, as long as calls are not concurrent.
            FInfoNutriDetalhada.Add(codigo, resultado.ToString());

            return resultado.ToString();
        }

        /// <summary>
        /// Fills the translated template of tag with one argument: the value, a space, the tag
        /// 86522 text and ": ", then the percentage follows the formatted template. Example: tag
        /// 86511 with 30 gives "30 &lt;text&gt;: " in the template, and 30 × 0.333 = 9.99 rounds to
        /// 10, so the line ends in "10%". A null value fills the template with a single space and
        /// appends the tag 86521 text, with no percentage.
        /// </summary>
        private string FormataString(int tag, object valor)
        {
            string msg = string.Empty;
            string texto = TraducaoAlnolor.TraduzTagCache(tag);

            if (valor != null)
            {
                texto = string.Format(texto, valor.ToString() + " " + TraducaoAlnolor.TraduzTagCache(86522) + ": ");
                // The boxed value is turned into text and parsed back by CalculaValorDiario in the
                // current culture, so both steps depend on the same culture settings.
                string valorDiario = RetornaValorDiario(tag, valor).ToString();
                valorDiario += "%";

                msg = texto + valorDiario;
            }
            else
            {
                texto = string.Format(texto, " ");
                msg += texto;
                msg += TraducaoAlnolor.TraduzTagCache(86521);
            }

            return msg;
        }

        /// <summary>
        /// Maps a nutrient tag to its multiplier and returns the rounded product through
        /// CalculaValorDiario; an unknown tag, including the trans-fat tag 86504, gives 0. Example:
        /// sodium 480 × 0.0416 = 19.968, rounded to 20. The same multipliers are repeated in
        /// AtualizaValoresDiarios and AjustaDataTable, so a change to one has to be made in all
        /// three.
        /// </summary>
        private int RetornaValorDiario(int tag, object qtdPorcaoNutriente)
        {
            switch (tag)
            {
                case 86513: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.05M);
                case 86511: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.333M);
                case 86512: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 1.333M);
                case 86514: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 1.818M);
                case 86515: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 4.545M);
                case 86516: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 4.0M);
                case 86517: return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.0416M);
                default: break;
            }
            return 0;
        }
        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Tabela and Chave name the table and key column the base class works on; they are set
        /// here, before any base query can run, because both constructors call this method.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbInfoNutri";
            Chave = "IN_CODIGO";
            Sim = TraducaoAlnolor.TraduzTagCache("8071");
            Nao = TraducaoAlnolor.TraduzTagCache("8070");
        }

        /// <summary>
        /// Sends the full parameter set of ObtemParametros to the "excluirRelacionamentoBalanca"
        /// command. Building those parameters also reserializes the RDC429 and Chile JSON and may
        /// write Codigo into those objects, so this call has the same side effects as a save's
        /// parameter build.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] Parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", Parametros, false);
        }

        /// <summary>
        /// Deletes the record inside one facade transaction: scale links first, then every item
        /// pointing at this record is found and dissociated, then the base delete runs. The
        /// transaction is committed only when base.Exclui returns true; a false result or any
        /// exception rolls back the link removal and dissociation as well.
        /// </summary>
        public override bool Exclui()
        {
            // The item business object is made by the facade obtained for this instance, not with
            // new, and is used only between BeginTransaction and the commit or rollback.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this); 
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();
                ExcluiRelacionamentoBalanca();
                // Codigo must be numeric text; otherwise Convert.ToInt32 throws here, the general
                // catch rolls back and the method returns false.
                itemNegocio.CodInfoNutricional = Convert.ToInt32(Codigo);
                List<AbstractTO> listaItensParaDesassociar = itemNegocio.SelecionaTOsPorInformacaoNutricional();
                itemNegocio.DesassociaInformacaoNutricional(listaItensParaDesassociar, Codigo);

                // A false result from the base delete is not an exception, so the earlier link
                // removal and dissociation are undone explicitly here.
                if (!base.Exclui())
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }
                else
                {
                    transactionFacade.CommitTransaction();
                    return true;
                }
            }
            catch (SqlException sqlEx)
            {
                // Database errors go to TrataErro; any other exception is logged, its message
                // stored in MensagemErroCadastro and the error event raised, and both paths return
                // false instead of rethrowing.
                transactionFacade.RollBackTransaction();
                TrataErro(sqlEx);
                return false;
            }
            catch (Exception e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                this.ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns after commit or rollback.
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Loads the first row only. The RDC429, additional-field and Chile JSON columns are also
        /// parsed into their objects. Excess
        /// flags, the additional-field flag and the Chile auto-calculation flag keep their previous
        /// values when their column is null. No row means LimpaCampos, which raises the
        /// empty-record event instead of this one. The updated-data event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Precondition: the DataSet has at least one table, since Tables[0] is read without
            // checking the table count.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drRow = dados.Tables[0].Rows[0];

                Codigo = drRow["IN_CODIGO"].ToString();
                Observacao = Convert.ToString(drRow["IN_OBSERVACAO"]);
                QtdPorcao = Convert.ToInt32(drRow["IN_QTD_PORCAO"]);
                // These direct casts unbox the column value, so the column must come back as the
                // enum's underlying integer type; another numeric type would throw
                // InvalidCastException, while the Convert calls beside them accept any convertible
                // type.
                UnidadePorcao = (UnidadePorcaoEnum)drRow["IN_UNIDADE_PORCAO"];
                MedidaCaseira = Convert.ToInt32(drRow["IN_MEDIDA_CASEIRA"]);
                FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum)drRow["IN_FRACAO_MEDIDA_CASEIRA"];
                DescricaoMedidaCaseira = (DescMedidaCaseiraEnum)drRow["IN_DESCRICAO_MEDIDA_CASEIRA"];
                NaoContemValEnergetico = Convert.ToBoolean(drRow["IN_NC_VAL_ENERGETICO"]);
                
                // A NULL amount becomes null, not 0, so ObtemParametros writes NULL back unchanged
                // and Exibe shows the not-available text; the "não contém" flag is read separately
                // and is not derived from the null.
                if (drRow["IN_VAL_ENERGETICO"] != DBNull.Value)
                {
                    ValorEnergetico = Convert.ToInt32(drRow["IN_VAL_ENERGETICO"]);
                }
                else
                {
                    ValorEnergetico = null;
                }

                NaoContemCarboidrato = Convert.ToBoolean(drRow["IN_NC_CARBOIDRATO"]);
                
                if (drRow["IN_CARBOIDRATO"] != DBNull.Value)
                {
                    Carboidrato = Convert.ToDecimal(drRow["IN_CARBOIDRATO"]);
                }
                else
                {
                    Carboidrato = null;
                }

                NaoContemProteina = Convert.ToBoolean(drRow["IN_NC_PROTEINA"]);
                
                if (drRow["IN_PROTEINA"] != DBNull.Value)
                {
                    Proteina = Convert.ToDecimal(drRow["IN_PROTEINA"]);
                }
                else
                {
                    Proteina = null;
                }

                NaoContemGorduraTotal = Convert.ToBoolean(drRow["IN_NC_GORDURA_TOTAL"]);
                
                if (drRow["IN_GORDURA_TOTAL"] != DBNull.Value)
                {
                    GorduraTotal = Convert.ToDecimal(drRow["IN_GORDURA_TOTAL"]);
                }
                else
                {
                    GorduraTotal = null;
                }

                NaoContemGorduraSaturada = Convert.ToBoolean(drRow["IN_NC_GORDURA_SATURADA"]);
                
                if (drRow["IN_GORDURA_SATURADA"] != DBNull.Value)
                {
                    GorduraSaturada = Convert.ToDecimal(drRow["IN_GORDURA_SATURADA"]);
                }
                else
                {
                    GorduraSaturada = null;
                }

                NaoContemGorduraTrans = Convert.ToBoolean(drRow["IN_NC_GORDURA_TRANS"]);
                
                if (drRow["IN_GORDURA_TRANS"] != DBNull.Value)
                {
                    GorduraTrans = Convert.ToDecimal(drRow["IN_GORDURA_TRANS"]);
                }
                else
                {
                    GorduraTrans = null;
                }

                NaoContemFibraAlimentar = Convert.ToBoolean(drRow["IN_NC_FIBRA_ALIMENTAR"]);
                
                if (drRow["IN_FIBRA_ALIMENTAR"] != DBNull.Value)
                {
                    FibraAlimentar = Convert.ToDecimal(drRow["IN_FIBRA_ALIMENTAR"]);
                }
                else
                {
                    FibraAlimentar = null;
                }

                NaoContemSodio = Convert.ToBoolean(drRow["IN_NC_SODIO"]);
                
                if (drRow["IN_SODIO"] != DBNull.Value)
                {
                    Sodio = Convert.ToDecimal(drRow["IN_SODIO"]);
                }
                else
                {
                    Sodio = null;
                }

                // IN_DATA must not be NULL: Convert.ToDateTime on DBNull throws
                // InvalidCastException.
                Data = Convert.ToDateTime(drRow["IN_DATA"]);
              
                // The JSON text and the parsed object are set together; malformed JSON makes
                // JsonConvert throw and the rest of the row is not loaded.
                if (drRow["IN_RDC429_DATA"] != DBNull.Value)
                {
                    RDC429Data = drRow["IN_RDC429_DATA"].ToString();
                    RDC429 = JsonConvert.DeserializeObject<InformacaoNutricionalRDC429TO>(RDC429Data);
                }
                else
                {
                    RDC429 = null;
                    RDC429Data = null;
                }

                if (drRow["IN_RDC429_UTILIZA_CAMPO_ADC"] != DBNull.Value)
                {
                    RDC429UtilizaCampoAdicional = Convert.ToBoolean(drRow["IN_RDC429_UTILIZA_CAMPO_ADC"]);
                }

                // Unlike the flag above, a NULL column sets the list to null, not to an empty
                // list.
                if (drRow["IN_RDC429_CAMPOS_ADC"] != DBNull.Value)
                {
                    RDC429CamposAdicional = drRow["IN_RDC429_CAMPOS_ADC"].ToString();
                    CamposAdicionaisRDC429 = JsonConvert.DeserializeObject<List<CampoAdicionalRDC429>>(RDC429CamposAdicional);
                }
                else
                {
                    CamposAdicionaisRDC429 = null;
                    RDC429CamposAdicional = null;
                }

                if (drRow["IN_EXCESSO_GORDURA"] != DBNull.Value)
                {
                    ExcessoGordura = Convert.ToBoolean(drRow["IN_EXCESSO_GORDURA"]);
                }

                if (drRow["IN_EXCESSO_GORDURA_SATURADA"] != DBNull.Value)
                {
                    ExcessoGorduraSaturada = Convert.ToBoolean(drRow["IN_EXCESSO_GORDURA_SATURADA"]);
                }

                if (drRow["IN_EXCESSO_SODIO"] != DBNull.Value)
                {
                    ExcessoSodio = Convert.ToBoolean(drRow["IN_EXCESSO_SODIO"]);
                }

                if (drRow["IN_EXCESSO_ACUCAR"] != DBNull.Value)
                {
                    ExcessoAcucar = Convert.ToBoolean(drRow["IN_EXCESSO_ACUCAR"]);
                }

                // Same pairing as RDC429: text and object are both set, or both cleared.
                if (drRow["IN_CHILE_DATA"] != DBNull.Value)
                {
                    ChileData = drRow["IN_CHILE_DATA"].ToString();
                    InformacaoNutricionalChile = JsonConvert.DeserializeObject<InformacaoNutricionalChile20606>(ChileData);
                }
                else
                {
                    ChileData = null;
                    InformacaoNutricionalChile = null;
                }

                if (drRow["IN_CALCULA_100_GRAMAS_CHILE_AUTOMATICAMENTE"] != DBNull.Value)
                {
                    Calcula100gChileAutomaticamente = Convert.ToBoolean(drRow["IN_CALCULA_100_GRAMAS_CHILE_AUTOMATICAMENTE"]);
                }
            }
            else
            {
                LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies every field from the TO without checks and raises no event. A null TO leaves the
        /// current state unchanged, unlike the DataSet overload, which clears the fields when there
        /// is no row.
        /// </summary>
        public void AtualizaDados(InformacaoNutricionalTO informacaoNutricionalTO)
        {
            if (informacaoNutricionalTO != null)
            {
                Codigo = informacaoNutricionalTO.Codigo;
                Observacao = informacaoNutricionalTO.Observacao;
                QtdPorcao = informacaoNutricionalTO.QtdPorcao;
                // The TO holds these as int; the casts accept any value, and out-of-range ones are
                // reported later by ValidaIntervalos.
                UnidadePorcao = (UnidadePorcaoEnum)informacaoNutricionalTO.UnidadePorcao;
                MedidaCaseira = informacaoNutricionalTO.MedidaCaseira;
                FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum)informacaoNutricionalTO.FracaoMedidaCaseira;
                DescricaoMedidaCaseira = (DescMedidaCaseiraEnum)informacaoNutricionalTO.DescricaoMedidaCaseira;
                NaoContemValEnergetico = informacaoNutricionalTO.NaoContemValEnergetico;
                ValorEnergetico = informacaoNutricionalTO.ValorEnergetico;
                NaoContemCarboidrato = informacaoNutricionalTO.NaoContemCarboidrato;
                Carboidrato = informacaoNutricionalTO.Carboidrato;
                NaoContemProteina = informacaoNutricionalTO.NaoContemProteina;
                Proteina = informacaoNutricionalTO.Proteina;
                NaoContemGorduraTotal = informacaoNutricionalTO.NaoContemGorduraTotal;
                GorduraTotal = informacaoNutricionalTO.GorduraTotal;
                NaoContemGorduraSaturada = informacaoNutricionalTO.NaoContemGorduraSaturada;
                GorduraSaturada = informacaoNutricionalTO.GorduraSaturada;
                NaoContemGorduraTrans = informacaoNutricionalTO.NaoContemGorduraTrans;
                GorduraTrans = informacaoNutricionalTO.GorduraTrans;
                NaoContemFibraAlimentar = informacaoNutricionalTO.NaoContemFibraAlimentar;
                FibraAlimentar = informacaoNutricionalTO.FibraAlimentar;
                NaoContemSodio = informacaoNutricionalTO.NaoContemSodio;
                Sodio = informacaoNutricionalTO.Sodio;
                Data = informacaoNutricionalTO.Data;
                RDC429Data = informacaoNutricionalTO.RDC429Data;
                // RDC429, the additional-field list and the Chile object are assigned by
                // reference, so the rounding and corrections done later by ValidaIntervalos and
                // the Codigo written by ObtemParametros also show up in the TO passed in.
                RDC429 = informacaoNutricionalTO.RDC429;
                RDC429UtilizaCampoAdicional = informacaoNutricionalTO.RDC429UtilizaCampoAdicional;
                RDC429CamposAdicional = informacaoNutricionalTO.RDC429CamposAdicional;
                CamposAdicionaisRDC429 = informacaoNutricionalTO.CamposAdicionaisRDC429;
                ExcessoGordura = informacaoNutricionalTO.ExcessoGordura;
                ExcessoGorduraSaturada = informacaoNutricionalTO.ExcessoGorduraSaturada;
                ExcessoSodio = informacaoNutricionalTO.ExcessoSodio;
                ExcessoAcucar = informacaoNutricionalTO.ExcessoAcucar;
                // The TO's INChileDados is the Chile JSON text.
                ChileData = informacaoNutricionalTO.INChileDados;
                InformacaoNutricionalChile = informacaoNutricionalTO.InformacaoNutricionalChile;
                Calcula100gChileAutomaticamente = informacaoNutricionalTO.Calcula100gChileAutomaticamente;
            }
        }

        /// <summary>
        /// Resets to the values of a blank record and raises the empty-record event. Nutrient
        /// amounts become 0, not null, FracaoMedidaCaseira becomes NaoInformada instead of its
        /// default, and the additional-field list becomes null rather than empty, so a cleared
        /// instance differs from a freshly constructed one in that list.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            QtdPorcao = default;
            UnidadePorcao = default;
            MedidaCaseira = default;
            FracaoMedidaCaseira = FracaoMedidaCaseiraEnum.NaoInformada;
            DescricaoMedidaCaseira = default;
            NaoContemValEnergetico = false;
            ValorEnergetico = 0;
            NaoContemCarboidrato = false;
            Carboidrato = 0.0M;
            NaoContemProteina = false;
            Proteina = 0.0M;
            NaoContemGorduraTotal = false;
            GorduraTotal = 0.0M;
            NaoContemGorduraSaturada = false;
            GorduraSaturada = 0.0M;
            NaoContemGorduraTrans = false;
            GorduraTrans = 0.0M;
            NaoContemFibraAlimentar = false;
            FibraAlimentar = 0.0M;
            NaoContemSodio = false;
            Sodio = 0.0M;
            Data = DateTime.Now;
            RDC429Data = null;
            RDC429 = null;
            RDC429CamposAdicional = null;
            RDC429UtilizaCampoAdicional = false;
            CamposAdicionaisRDC429 = null;
            ExcessoGordura = false;
            ExcessoGorduraSaturada = false;
            ExcessoSodio = false;
            ExcessoAcucar = false;
            ChileData = null;
            InformacaoNutricionalChile = null;
            Calcula100gChileAutomaticamente = false;
            ChamaEventoCadastroVazio();            
        }

        /// <summary>
        /// Builds the 33 parameters the base class passes to its save commands and that
        /// ExcluiRelacionamentoBalanca sends. The array size must match the number of assignments:
        /// adding a column without raising 33 throws IndexOutOfRangeException at the extra index.
        /// It also rewrites RDC429Data, RDC429CamposAdicional and ChileData from their objects, so
        /// after this call the text properties always match what is sent.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            int indice = 0;
            var Parametros = new SqlParameter[33];
            Parametros[indice++] = new SqlParameter("@IN_CODIGO", Codigo);
            Parametros[indice++] = new SqlParameter("@IN_OBSERVACAO", Observacao.NullAsDBNull());
            Parametros[indice++] = new SqlParameter("@IN_QTD_PORCAO", QtdPorcao);
            Parametros[indice++] = new SqlParameter("@IN_UNIDADE_PORCAO", UnidadePorcao);
            Parametros[indice++] = new SqlParameter("@IN_MEDIDA_CASEIRA", MedidaCaseira);
            Parametros[indice++] = new SqlParameter("@IN_FRACAO_MEDIDA_CASEIRA", FracaoMedidaCaseira);
            Parametros[indice++] = new SqlParameter("@IN_DESCRICAO_MEDIDA_CASEIRA", DescricaoMedidaCaseira);
            Parametros[indice++] = new SqlParameter("@IN_NC_VAL_ENERGETICO", NaoContemValEnergetico);
            
            // A null amount is sent as DBNull.Value because SqlClient treats a parameter whose
            // Value is null as not supplied, not as SQL NULL.
            if (ValorEnergetico != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_VAL_ENERGETICO", ValorEnergetico);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_VAL_ENERGETICO", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_CARBOIDRATO", NaoContemCarboidrato);
            
            if (Carboidrato != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_CARBOIDRATO", Carboidrato);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_CARBOIDRATO", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_PROTEINA", NaoContemProteina);
            
            if (Proteina != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_PROTEINA", Proteina);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_PROTEINA", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_GORDURA_TOTAL", NaoContemGorduraTotal);
            
            if (GorduraTotal != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_TOTAL", GorduraTotal);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_TOTAL", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_GORDURA_SATURADA", NaoContemGorduraSaturada);
            
            if (GorduraSaturada != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_SATURADA", GorduraSaturada);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_SATURADA", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_GORDURA_TRANS", NaoContemGorduraTrans);
            
            if (GorduraTrans != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_TRANS", GorduraTrans);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_GORDURA_TRANS", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_FIBRA_ALIMENTAR", NaoContemFibraAlimentar);
            
            if (FibraAlimentar != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_FIBRA_ALIMENTAR", FibraAlimentar);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_FIBRA_ALIMENTAR", DBNull.Value);
            }
            
            Parametros[indice++] = new SqlParameter("@IN_NC_SODIO", NaoContemSodio);
            
            if (Sodio != null)
            {
                Parametros[indice++] = new SqlParameter("@IN_SODIO", Sodio);
            }
            else
            {
                Parametros[indice++] = new SqlParameter("@IN_SODIO", DBNull.Value);
            }

            Parametros[indice++] = new SqlParameter("@IN_DATA", Data);

            // The record code is copied into the RDC429 object when it has none, so the stored
            // JSON carries the key; this changes the object itself.
            if (RDC429 != null)
            {
                if (string.IsNullOrEmpty(RDC429.Codigo))
                    RDC429.Codigo = Codigo;

                // Serializing on every call means any text previously in RDC429Data is replaced by
                // the object's current state.
                RDC429Data = JsonConvert.SerializeObject(RDC429);
            }
            else
            {
                RDC429Data = null;
            }
            Parametros[indice++] = new SqlParameter("@IN_RDC429_DATA", RDC429Data.NullAsDBNull());

            Parametros[indice++] = new SqlParameter("@IN_RDC429_UTILIZA_CAMPO_ADC", RDC429UtilizaCampoAdicional);
            // The additional fields are stored only when an RDC429 block exists. Example: RDC429
            // null with two entries in CamposAdicionaisRDC429 gives RDC429Data null, so
            // @IN_RDC429_CAMPOS_ADC is NULL and RDC429CamposAdicional is cleared, while the list
            // itself stays in memory.
            if(!string.IsNullOrEmpty(RDC429Data) && CamposAdicionaisRDC429 != null)
            {
                RDC429CamposAdicional = JsonConvert.SerializeObject(CamposAdicionaisRDC429);
            }
            else
            {
                RDC429CamposAdicional = null;
            }
            Parametros[indice++] = new SqlParameter("@IN_RDC429_CAMPOS_ADC", RDC429CamposAdicional.NullAsDBNull());

            Parametros[indice++] = new SqlParameter("@IN_EXCESSO_GORDURA", ExcessoGordura);
            Parametros[indice++] = new SqlParameter("@IN_EXCESSO_GORDURA_SATURADA", ExcessoGorduraSaturada);
            Parametros[indice++] = new SqlParameter("@IN_EXCESSO_SODIO", ExcessoSodio);
            Parametros[indice++] = new SqlParameter("@IN_EXCESSO_ACUCAR", ExcessoAcucar);

            // The Chile block is stored only when its Porcao is above zero; with Porcao 0 the
            // column gets NULL and ChileData is cleared even though InformacaoNutricionalChile is
            // still set.
            if (InformacaoNutricionalChile != null && InformacaoNutricionalChile.Porcao > 0)
            {
                if (string.IsNullOrEmpty(InformacaoNutricionalChile.Codigo))
                    InformacaoNutricionalChile.Codigo = Codigo;

                ChileData = JsonConvert.SerializeObject(InformacaoNutricionalChile);
            }
            else
            {
                ChileData = null;
            }
            Parametros[indice++] = new SqlParameter("@IN_CHILE_DATA", ChileData.NullAsDBNull());

            Parametros[indice++] = new SqlParameter("@IN_CALCULA_100_GRAMAS_CHILE_AUTOMATICAMENTE", Calcula100gChileAutomaticamente.NullAsDBNull());

            return Parametros;
        }

        /// <summary>
        /// Atualiza as informações do banco de dados
        /// </summary>
        internal override void Atualiza()
        {
            // The scale business object is created before the base update, from the facade
            // obtained for this instance.
            BalancaInformacaoNutricionalNegocio _balancaInformacaoNutricionalNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaInformacaoNutricionalNegocio>(NumeroUnidadeNegocio);

            base.Atualiza();

            // Reached only when base.Atualiza returns normally; it sets the scale state of this
            // record to Pendente. Codigo must be numeric text.
            _balancaInformacaoNutricionalNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Pendente);
        }

        /// <summary>
        /// Builds the portion text for report rows: quantity and unit description with no space
        /// between them, then in parentheses the household measure, its fraction description and
        /// its description, with any trailing 'X' characters removed from the last one. Shape:
        /// quantity 30 and measure 2 give "30&lt;unit&gt; (2 &lt;fraction&gt;
        /// &lt;description&gt;)". Used by AjustaDataTable.
        /// </summary>
        private string FormataDescricaoCompletaPorcao(DataRow drAtual)
        {
            return string.Empty + drAtual["IN_QTD_PORCAO"].ToString() +
                                  Enumerador.RecuperaDescricao((UnidadePorcaoEnum)Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"])) + " (" +
                                  drAtual["IN_MEDIDA_CASEIRA"].ToString() + " " +
                                  Enumerador.RecuperaDescricao((FracaoMedidaCaseiraEnum)Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"])) + " " +
                                  Enumerador.RecuperaDescricao((DescMedidaCaseiraEnum)Convert.ToInt32(drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"])).TrimEnd('X') + ")";
        }

        /// <summary>
        /// Same layout as the DataRow overload, but every part comes from the enum's translation
        /// tag through TraduzTagCache and nothing is trimmed; used by Exibe.
        /// </summary>
        private string FormataDescricaoCompletaPorcao(InformacaoNutricionalTO infoNutriTO)
        {
            return string.Empty + infoNutriTO.QtdPorcao.ToString() +
                                  TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)infoNutriTO.UnidadePorcao).Value) + " (" +
                                  infoNutriTO.MedidaCaseira.ToString() + " " +
                                  TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((FracaoMedidaCaseiraEnum)infoNutriTO.FracaoMedidaCaseira).Value) + " " +
                                  TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((DescMedidaCaseiraEnum)infoNutriTO.DescricaoMedidaCaseira).Value)+ ")";
        }

        /// <summary>
        /// Runs the save checks in order and throws at the first failing group: required fields,
        /// observation length up to 100, all ranges, then the additional fields.
        /// ValidaIntervalos(false) does not correct out-of-range values, but it still rounds every
        /// non-null nutrient in place, and its RDC429 part can throw by itself. Only when all pass
        /// is Data set to now and the base validation run.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                // During a remote load a DadosInvalidosException carrying the record code is
                // thrown instead of the generic required-field exception.
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("116742", new object[] { Codigo });
                }
                throw new CampoObrigatorioException("998");
            }

            if (!Validador.TamanhoMaximoPermitido(Observacao, 0, 100))
            {
                throw new DadosInvalidosException("15511");
            }

            // All range messages are gathered into one string, each followed by a line break, and
            // thrown as a single exception.
            string errosConcatenados = ValidaIntervalos(false);
            if (!string.IsNullOrEmpty(errosConcatenados))
            {
                throw new DadosInvalidosException(errosConcatenados);
            }

            string errosConcatenadosCamposAdicionais = ValidaCamposAdicionais(false);
            if (!string.IsNullOrEmpty(errosConcatenadosCamposAdicionais))
            {
                throw new DadosInvalidosException(errosConcatenadosCamposAdicionais);
            }

            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Codigo must be non-blank after trimming, and the portion and household-measure amounts
        /// must not be negative; upper limits are left to ValidaIntervalos. Codigo must not be
        /// null, since Trim is called on it.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty) &&
                   MedidaCaseira >= 0 &&
                   QtdPorcao >= 0;
        }

        /// <summary>
        /// Returns every range message found, each on its own line, and logs them when there are
        /// any. With corrigeValores true, each out-of-range value is replaced, mostly by its upper
        /// bound, and its message is still added, so callers get the messages in both modes.
        /// Example: QtdPorcao 1200, or -5, becomes 999 with message 15501. Separately, each
        /// non-null nutrient is rounded through FormataValorEnergeticoNutrientes, so the method
        /// changes data even when corrigeValores is false.
        /// </summary>
        public string ValidaIntervalos(bool corrigeValores)
        {
            string errosConcatenados = string.Empty;

            // ValidaCodigo is a base-class check of the code against 1 to 999999; the code has no
            // correction.
            if (!ValidaCodigo(1, 999999))
            {
                errosConcatenados += TraducaoAlnolor.TraduzTagCache("15500") + Environment.NewLine;
            }

            if (!Validador.ValidaIntervalo(QtdPorcao, 0, 999))
            {
                if (corrigeValores)
                {
                    QtdPorcao = 999;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("15501") + Environment.NewLine;
            }

            if (!Validador.ValidaIntervalo(MedidaCaseira, 0, 99))
            {
                if (corrigeValores)
                {
                    MedidaCaseira = 99;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("15502") + Environment.NewLine;
            }

            // Enum fields are checked through their integer values; a corrected enum gets a fixed
            // member rather than a bound.
            if (!Validador.ValidaIntervalo((int)FracaoMedidaCaseira, 0, 5))
            {
                if (corrigeValores)
                {
                    FracaoMedidaCaseira = FracaoMedidaCaseiraEnum.FracaoUm;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("123074") + Environment.NewLine;
            }

            if (!Validador.ValidaIntervalo((int)UnidadePorcao, 0, 2))
            {
                if (corrigeValores)
                {
                    UnidadePorcao = UnidadePorcaoEnum.Grama;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("123076") + Environment.NewLine;
            }

            if (!Validador.ValidaIntervalo((int)DescricaoMedidaCaseira, 0, 26))
            {
                if (corrigeValores)
                {
                    DescricaoMedidaCaseira = DescMedidaCaseiraEnum.Nenhum;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("123075") + Environment.NewLine;
            }

            // A null amount skips both the range check and the rounding, so it stays null and is
            // saved as NULL.
            if (ValorEnergetico != null)
            {
                if (!Validador.ValidaIntervalo((int)ValorEnergetico, 0, 2000))
                {
                    if (corrigeValores)
                    {
                        ValorEnergetico = 2000;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15510") + Environment.NewLine;
                }
                // Example: 3 passes through CalculaValorNutrienteComArredondamento unchanged
                // because it is below 10, then the energy rule sets anything up to 4 to 0, so 3 is
                // stored as 0; 150 stays 150.
                ValorEnergetico = Convert.ToInt32(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.ValorEnergetico, ValorEnergetico.ToString()));
            }

            if (Carboidrato != null)
            {
                if (!Validador.ValidaIntervalo((decimal)Carboidrato, 0.0M, 300.0M))
                {
                    if (corrigeValores)
                    {
                        Carboidrato = 300.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15503") + Environment.NewLine;
                }
                // Example: 7.46 keeps its value through the first step, being below 10, then the
                // carbohydrate rule rounds it to one decimal, 7.5; 0.4 becomes 0. ToString and
                // Convert.ToDecimal both use the current culture.
                Carboidrato = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Carboidrato, Carboidrato.ToString()));
            }

            if (Proteina != null)
            {
                if (!Validador.ValidaIntervalo((decimal)Proteina, 0.0M, 75.0M))
                {
                    if (corrigeValores)
                    {
                        Proteina = 75.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15504") + Environment.NewLine;
                }
                Proteina = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Proteinas, Proteina.ToString()));
            }

            if (GorduraTotal != null)
            {
                if (!Validador.ValidaIntervalo((decimal)GorduraTotal, 0.0M, 55.0M))
                {
                    if (corrigeValores)
                    {
                        GorduraTotal = 55.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15505") + Environment.NewLine;
                }
                GorduraTotal = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GorduraTotal, GorduraTotal.ToString()));
            }

            if (GorduraSaturada != null)
            {
                if (!Validador.ValidaIntervalo((decimal)GorduraSaturada, 0.0M, 22.0M))
                {
                    if (corrigeValores)
                    {
                        GorduraSaturada = 22.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15506") + Environment.NewLine;
                }
                GorduraSaturada = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GorduraSaturada, GorduraSaturada.ToString()));
            }

            if (GorduraTrans != null)
            {
                if (!Validador.ValidaIntervalo((decimal)GorduraTrans, 0.0M, 33.0M))
                {
                    if (corrigeValores)
                    {
                        GorduraTrans = 33.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15507") + Environment.NewLine;
                }
                GorduraTrans = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.GorduraTrans, GorduraTrans.ToString()));
            }

            if (FibraAlimentar != null)
            {
                if (!Validador.ValidaIntervalo((decimal)FibraAlimentar, 0.0M, 25.0M))
                {
                    if (corrigeValores)
                    {
                        FibraAlimentar = 25.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15508") + Environment.NewLine;
                }
                FibraAlimentar = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.FibraAlimentar, FibraAlimentar.ToString()));
            }

            if (Sodio != null)
            {
                if (!Validador.ValidaIntervalo((decimal)Sodio, 0.0M, 2400.0M))
                {
                    if (corrigeValores)
                    {
                        Sodio = 2400.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("15509") + Environment.NewLine;
                }
                Sodio = Convert.ToDecimal(FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Sodio, Sodio.ToString()));
            }

            // A store configured for the Chile standard must have a Chile block; the store setting
            // is read from the database on each call.
            if (VerificaSeLojaEstaConfiguradaParaChile() && InformacaoNutricionalChile == null)
            {
                errosConcatenados += TraducaoAlnolor.TraduzTagCache(2002358) + Environment.NewLine;
            }

            // Runs the checks of the nested RDC429 object; that method throws directly when a
            // per-100 g value exceeds its limit, and then the messages gathered so far are not
            // returned.
            if (RDC429 != null)
            {
                ValidaIntervalosRDC429(corrigeValores, ref errosConcatenados);
            }

            if (InformacaoNutricionalChile != null)
            {
                // The helper's messages are joined with line breaks but no break follows the last
                // one, unlike the other messages.
                string errosInfoNutrConcatenados = string.Join(Environment.NewLine, InformacaoNutricionalChile20606Helper.ValidaInformacaoNutricional(InformacaoNutricionalChile));
                errosConcatenados += errosInfoNutrConcatenados;
            }
            
            if (!string.IsNullOrEmpty(errosConcatenados))
            {
                // Logged under the load-conversion category with unit, code and the whole message
                // text.
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(122200), NumeroUnidadeNegocio, Codigo, errosConcatenados), CategoriaLogAplicacao.LogErrosConversaoCarga);
            }

            return errosConcatenados;

        }

        /// <summary>
        /// Reads the current application configuration of this business unit and reports whether
        /// its nutrition standard is Chile. Any exception is logged and treated as false, so a
        /// failed read skips the Chile requirement in ValidaIntervalos instead of stopping
        /// validation.
        /// </summary>
        private bool VerificaSeLojaEstaConfiguradaParaChile()
        {
            try
            {
                using (var configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    configuracaoNegocio.CarregaConfiguracaoAtual();

                    return configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja == EnumPadraoInfoNutricional.Chile;
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogErroSistema, e, "DesassociaInformacoesNutricionaisDeTodosItens", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
        }

        /// <summary>
        /// Checks the nested RDC429 block: measure and portion fields first, then each nutrient. A
        /// nutrient gets a range check whose correction is a fixed figure, often below the bound
        /// (carbohydrate allows up to 765 but is corrected to 300), then for energy, sodium,
        /// lactose and galactose a per-100 g check against 99999, then RDC429 rounding. Any per-100
        /// g failure makes the method throw at the end, after corrections were already applied when
        /// corrigeValores is true.
        /// </summary>
        private void ValidaIntervalosRDC429(bool corrigeValores, ref string errosConcatenados)
        {
            bool passouValor = false;

            ValidaCamposMedidaCaseiraRDC429(corrigeValores, ref errosConcatenados);

            ValidaCamposQuantidadePorcoesRDC429(corrigeValores, ref errosConcatenados);

            if (RDC429.ValorEnergetico != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.ValorEnergetico, 0.0M, 5100.00M))
                {
                    if (corrigeValores)
                    {
                        RDC429.ValorEnergetico = 2000;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122059") + Environment.NewLine;
                }

                // Example: 2000 kcal in a 1 g portion gives 100 × 2000 / 1 = 200000 per 100 g,
                // above 99999; the correction asks CorrigePorcaoAtualConformeLimitePorcao100g,
                // which gets the same 200000 for a 2000 limit and returns "0", so the energy
                // becomes 0. A portion of 0 gives 0 per 100 g and passes.
                if (!Validador.ValidaIntervalo((decimal)CalculaValor100gramas(RDC429.ValorEnergetico.Value, RDC429.QtdPorcao), 0.0M, 99999))
                {
                    if (corrigeValores)
                    {
                        RDC429.ValorEnergetico = int.Parse(CorrigePorcaoAtualConformeLimitePorcao100g(RDC429.ValorEnergetico.ToString(), 2000, RDC429.QtdPorcao));
                    }

                    passouValor = true;
                }

                // The portion is passed as text, so QtdPorcao is converted to a string here and
                // parsed back inside the helper.
                RDC429.ValorEnergetico = Convert.ToInt32(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.ValorEnergetico, RDC429.ValorEnergetico.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.Carboidrato != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.Carboidrato, 0.0M, 765.0M))
                {
                    if (corrigeValores)
                    {
                        RDC429.Carboidrato = 300.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122060") + Environment.NewLine;
                }

                RDC429.Carboidrato = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Carboidrato, RDC429.Carboidrato.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.AcucaresAdicionados != null)
            {
                // Added sugars are allowed up to 127.5, corrected to 50, and have no per-100 g
                // check.
                if (!Validador.ValidaIntervalo((decimal)RDC429.AcucaresAdicionados, 0.0M, 127.5M))
                {
                    if (corrigeValores)
                    {
                        RDC429.AcucaresAdicionados = 50.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122056") + Environment.NewLine;
                }

                RDC429.AcucaresAdicionados = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.AcucareAdicionados, RDC429.AcucaresAdicionados.ToString(), RDC429.QtdPorcao.ToString()));
            }

            // Total sugars are corrected to the bound itself, 999.9, unlike most nutrients above.
            if (RDC429.AcucaresTotais != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.AcucaresTotais, 0.0M, 999.9M))
                {
                    if (corrigeValores)
                    {
                        RDC429.AcucaresTotais = 999.9M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122061") + Environment.NewLine;
                }

                RDC429.AcucaresTotais = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.AcucareTotais, RDC429.AcucaresTotais.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.Proteina != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.Proteina, 0.0M, 127.50M))
                {
                    if (corrigeValores)
                    {
                        RDC429.Proteina = 75.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122055") + Environment.NewLine;
                }

                RDC429.Proteina = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Proteinas, RDC429.Proteina.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.GorduraTotal != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.GorduraTotal, 0.0M, 165.75M))
                {
                    if (corrigeValores)
                    {
                        RDC429.GorduraTotal = 65.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122062") + Environment.NewLine;
                }

                RDC429.GorduraTotal = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.GorduraTotal, RDC429.GorduraTotal.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.GorduraSaturada != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.GorduraSaturada, 0.0M, 51.00M))
                {
                    if (corrigeValores)
                    {
                        RDC429.GorduraSaturada = 20.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122054") + Environment.NewLine;
                }

                RDC429.GorduraSaturada = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.GorduraSaturada, RDC429.GorduraSaturada.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.GorduraTrans != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.GorduraTrans, 0.0M, 5.1M))
                {
                    if (corrigeValores)
                    {
                        RDC429.GorduraTrans = 2.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122053") + Environment.NewLine;
                }

                RDC429.GorduraTrans = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.GorduraTrans, RDC429.GorduraTrans.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.FibraAlimentar != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.FibraAlimentar, 0.0M, 63.75M))
                {
                    if (corrigeValores)
                    {
                        RDC429.FibraAlimentar = 25.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122063") + Environment.NewLine;
                }

                RDC429.FibraAlimentar = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.FibraAlimentar, RDC429.FibraAlimentar.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.Sodio != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.Sodio, 0.0M, 5100.0M))
                {
                    if (corrigeValores)
                    {
                        RDC429.Sodio = 2000.0M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122052") + Environment.NewLine;
                }

                // Unlike the other per-100 g checks, this one truncates the result to int before
                // comparing.
                if (!Validador.ValidaIntervalo((int)CalculaValor100gramas((double)RDC429.Sodio, RDC429.QtdPorcao), 0, 99999))
                {
                    if (corrigeValores)
                    {
                        RDC429.Sodio = int.Parse(CorrigePorcaoAtualConformeLimitePorcao100g(RDC429.Sodio.ToString(), 2000, RDC429.QtdPorcao));
                    }

                    passouValor = true;
                }

                RDC429.Sodio = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Sodio, RDC429.Sodio.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.Lactose != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.Lactose, 0.0M, 9999.9M))
                {
                    if (corrigeValores)
                    {
                        RDC429.Lactose = 9999.9M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122154") + Environment.NewLine;
                }

                // The lactose and galactose corrections use 9999 as the daily maximum and go
                // through int.Parse, so a corrected value is a whole number.
                if (!Validador.ValidaIntervalo((decimal)CalculaValor100gramas((double)RDC429.Lactose, RDC429.QtdPorcao), 0.0M, 99999))
                {
                    if (corrigeValores)
                    {
                        RDC429.Lactose = int.Parse(CorrigePorcaoAtualConformeLimitePorcao100g(RDC429.Lactose.ToString(), 9999, RDC429.QtdPorcao));
                    }

                    passouValor = true;
                }

                RDC429.Lactose = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Lactose, RDC429.Lactose.ToString(), RDC429.QtdPorcao.ToString()));
            }

            if (RDC429.Galactose != null)
            {
                if (!Validador.ValidaIntervalo((decimal)RDC429.Galactose, 0.0M, 9999.9M))
                {
                    if (corrigeValores)
                    {
                        RDC429.Galactose = 9999.9M;
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("122155") + Environment.NewLine;
                }

                if (!Validador.ValidaIntervalo((decimal)CalculaValor100gramas((double)RDC429.Galactose, RDC429.QtdPorcao), 0.0M, 99999))
                {
                    if (corrigeValores)
                    {
                        RDC429.Galactose = int.Parse(CorrigePorcaoAtualConformeLimitePorcao100g(RDC429.Galactose.ToString(), 9999, RDC429.QtdPorcao));
                    }

                    passouValor = true;
                }

                RDC429.Galactose = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Galactose, RDC429.Galactose.ToString(), RDC429.QtdPorcao.ToString()));         
            }

            // Reached after all nutrients were processed, so every range message and correction
            // has already been applied to RDC429; because the exception propagates,
            // ValidaIntervalos does not get to return the accumulated messages.
            if (passouValor)
            {
                throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache("123174"), (99999.00.ToString("0.00", CultureInfo.CurrentCulture))));
            }
        }

        /// <summary>
        /// Checks the household measure of the RDC429 block: measure 0 to 99 (corrected to 99),
        /// fraction 0 to 5 and description 0 to 35 (both corrected to 0). With a custom fraction,
        /// numerator and denominator must be within 1 to 255 and the numerator below the
        /// denominator. Examples with correction: 5/3 becomes 1/3; 3/1 becomes 1/1 and then 1/2;
        /// 2/4 is reduced by its greatest common divisor to 1/2 with no message added.
        /// </summary>
        private void ValidaCamposMedidaCaseiraRDC429(bool corrigeValores, ref string errosConcatenados)
        {
            if (!Validador.ValidaIntervalo(RDC429.MedidaCaseira, 0, 99))
            {
                if (corrigeValores)
                {
                    RDC429.MedidaCaseira = 99;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("123072") + Environment.NewLine; ;
            }

            if (!Validador.ValidaIntervalo(RDC429.FracaoMedidaCaseira, 0, 5))
            {
                if (corrigeValores)
                {
                    RDC429.FracaoMedidaCaseira = 0;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("123073") + Environment.NewLine;
            }

            if (!Validador.ValidaIntervalo(RDC429.DescricaoMedidaCaseira, 0, 35))
            {
                if (corrigeValores)
                {
                    RDC429.DescricaoMedidaCaseira = 0;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("122085") + Environment.NewLine;
            }

            if (RDC429.UtilizaFracaoMedidaCaseiraPersonalizada)
            {
                if (!Validador.ValidaIntervalo(RDC429.NumeradorFracaoMedidaCaseiraPersonalizada, 1, 255))
                {
                    if (corrigeValores)
                    {
                        RDC429.NumeradorFracaoMedidaCaseiraPersonalizada = 1;
                    }

                    errosConcatenados += string.Format(TraducaoAlnolor.TraduzTagCache(2002230), 1, 255) + Environment.NewLine;
                }

                if (!Validador.ValidaIntervalo(RDC429.DenominadorFracaoMedidaCaseiraPersonalizada, 1, 255))
                {
                    if (corrigeValores)
                    {
                        RDC429.DenominadorFracaoMedidaCaseiraPersonalizada = 2;
                    }

                    errosConcatenados += string.Format(TraducaoAlnolor.TraduzTagCache(2002231), 1, 255) + Environment.NewLine;
                }

                // Runs after the range corrections, so with corrigeValores true it compares the
                // corrected numbers; once the numerator is 1, only a denominator of 1 is still not
                // above it.
                if (RDC429.NumeradorFracaoMedidaCaseiraPersonalizada >= RDC429.DenominadorFracaoMedidaCaseiraPersonalizada)
                {
                    if (corrigeValores)
                    {
                        RDC429.NumeradorFracaoMedidaCaseiraPersonalizada = 1;
                        if (RDC429.NumeradorFracaoMedidaCaseiraPersonalizada >= RDC429.DenominadorFracaoMedidaCaseiraPersonalizada)
                        {
                            RDC429.DenominadorFracaoMedidaCaseiraPersonalizada = 2;
                        }
                    }

                    errosConcatenados += TraducaoAlnolor.TraduzTagCache(2002233) + Environment.NewLine;
                }
                else
                {
                    // A reducible fraction is either reduced without a message (correction) or
                    // reported; this message is appended without a line break.
                    if (!Validador.VerificaSeFracaoIrredutivel(RDC429.NumeradorFracaoMedidaCaseiraPersonalizada, RDC429.DenominadorFracaoMedidaCaseiraPersonalizada))
                    {
                        int divisor = Validador.CalculaMaiorDivisorComum(RDC429.NumeradorFracaoMedidaCaseiraPersonalizada, RDC429.DenominadorFracaoMedidaCaseiraPersonalizada);
                        if (corrigeValores)
                        {
                            RDC429.NumeradorFracaoMedidaCaseiraPersonalizada = RDC429.NumeradorFracaoMedidaCaseiraPersonalizada / divisor;
                            RDC429.DenominadorFracaoMedidaCaseiraPersonalizada = RDC429.DenominadorFracaoMedidaCaseiraPersonalizada / divisor;
                        }
                        else 
                        {
                            errosConcatenados += TraducaoAlnolor.TraduzTagCache(2002232);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UnidadePorcao must be 0 or 1, and must be 0 when portions per package are calculated;
        /// QtdPorcao must be 0 to 999. QtdPorcaoEmbalagem must be 0 to 999 when entered by hand and
        /// exactly 0 when calculated. In this last check a message is appended only when
        /// corrigeValores is true, so with false an out-of-range package count adds nothing.
        /// </summary>
        private void ValidaCamposQuantidadePorcoesRDC429(bool corrigeValores, ref string errosConcatenados)
        {
            if ((RDC429.UnidadePorcao != 0 && RDC429.UnidadePorcao != 1) || (RDC429.CalculaPorcoesEmbalagem && RDC429.UnidadePorcao > 0))
            {
                if (corrigeValores)
                {
                    RDC429.UnidadePorcao = 0;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("122086") + Environment.NewLine; ;
            }

            if (!Validador.ValidaIntervalo(RDC429.QtdPorcao, 0, 999))
            {
                if (corrigeValores)
                {
                    RDC429.QtdPorcao = 999;
                }

                errosConcatenados += TraducaoAlnolor.TraduzTagCache("12208") + Environment.NewLine;
            }

            if ((!RDC429.CalculaPorcoesEmbalagem && !Validador.ValidaIntervalo(RDC429.QtdPorcaoEmbalagem, 0, 999)) || (RDC429.CalculaPorcoesEmbalagem && RDC429.QtdPorcaoEmbalagem > 0))
            {
                if (RDC429.CalculaPorcoesEmbalagem && corrigeValores)
                {
                    RDC429.QtdPorcaoEmbalagem = 0;
                    errosConcatenados += TraducaoAlnolor.TraduzTagCache("123085") + Environment.NewLine;
                }
                else
                {
                    if (corrigeValores)
                    {
                        RDC429.QtdPorcaoEmbalagem = 999;
                        errosConcatenados += TraducaoAlnolor.TraduzTagCache("122057") + Environment.NewLine;
                    }
                }
            }            
        }

        /// <summary>
        /// Validates the RDC429 additional fields and keeps only the first entry of each field
        /// type. An empty or null list returns an empty string and logs nothing; more than 8
        /// entries throws at once. RDC429 must be set whenever the list has entries, since every
        /// value is rounded with RDC429.QtdPorcao. Example with types A, B, A: the first A and B
        /// are checked and kept, the second A adds message 123084 and is dropped, leaving [A, B] in
        /// that order.
        /// </summary>
        public string ValidaCamposAdicionais(bool corrigeValores)
        {
            string errosConcatenados = string.Empty;
            if (CamposAdicionaisRDC429 != null && CamposAdicionaisRDC429.Count > 0)
            {
                if (CamposAdicionaisRDC429.Count > 8)
                {
                    throw new DadosInvalidosException("122153");
                }

                List<CampoAdicionalRDC429> campoAdicionalRDC429List = new List<CampoAdicionalRDC429>();

                foreach(var item in CamposAdicionaisRDC429)
                {
                    // Every entry's value is rounded first, including duplicates that are dropped
                    // afterwards.
                    item.Valor = Convert.ToDecimal(CalculaValorNutrienteComArredondamentoRDC429CampoAdicional(item.TipoCampo, item.Valor.ToString(), RDC429.QtdPorcao.ToString()));

                    List<CampoAdicionalRDC429> campoAdicionalPrencheuDuas = CamposAdicionaisRDC429.Where(x => x.TipoCampo == item.TipoCampo).ToList();
                    // The checks below run on the first entry of this type, not on the current
                    // item; for a repeated type that first entry is already in the kept list, so
                    // only the duplicate message results.
                    CampoAdicionalRDC429 campoAdicional = campoAdicionalPrencheuDuas.FirstOrDefault();
                    if(campoAdicionalPrencheuDuas.Count > 1)
                    {
                        LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(15158), Codigo, item.TipoCampo), CategoriaLogAplicacao.LogErrosConversaoCarga);                        
                    }

                    if(campoAdicionalRDC429List.Any(x => x.TipoCampo == campoAdicional.TipoCampo))
                    {
                        errosConcatenados += string.Format(TraducaoAlnolor.TraduzTagCache("123084"), campoAdicional.TipoCampo) + Environment.NewLine;
                    }
                    else
                    {
                        // The validators append to the string through ref and also return it;
                        // assigning the result keeps the same text.
                        errosConcatenados = ValidaValorMaximoCampoAdicional(corrigeValores, campoAdicional, ref errosConcatenados);
                        errosConcatenados = ValidaValor100gCampoAdicional(corrigeValores, campoAdicional, ref errosConcatenados);
                        campoAdicionalRDC429List.Add(campoAdicional);
                    }
                }
                CamposAdicionaisRDC429 = campoAdicionalRDC429List;

                // Logs the unit, the code and the messages each time the list had entries, even
                // when the message text is empty.
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(122200), NumeroUnidadeNegocio, Codigo, errosConcatenados), CategoriaLogAplicacao.LogErrosConversaoCarga);            }
            return errosConcatenados;
        }

        /// <summary>
        /// Reads the reference daily value of the field type from INValorDiarioAttribute; a
        /// negative result is treated as 9999. The allowed range is 0 to reference × 2.55, and a
        /// correction sets the value to the reference itself. Example: reference 14 allows up to
        /// 35.70; 40 is reported with the limit formatted as "35.70" in the current culture and,
        /// with correction, becomes 14.
        /// </summary>
        private static string ValidaValorMaximoCampoAdicional(bool corrigeValores, CampoAdicionalRDC429 campoAdicional, ref string errosConcatenados)
        {            
            double valorDiario = INValorDiarioAttribute.RecuperaAtributo(campoAdicional.TipoCampo);            

            if(valorDiario < 0)
            {
                valorDiario = 9999;
            }
            
            if (!Validador.ValidaIntervalo((campoAdicional.Valor), 0.00M, Convert.ToDecimal(valorDiario) * 2.55M))
            {
                if (corrigeValores)
                {
                    campoAdicional.Valor = (decimal)valorDiario;
                }
                
                errosConcatenados += string.Format(TraducaoAlnolor.TraduzTagCache("122191"), campoAdicional.TipoCampo, (Convert.ToDecimal(valorDiario) * 2.55M).ToString("0.00",CultureInfo.CurrentCulture)) + Environment.NewLine;
            }
            return errosConcatenados;
        }

        /// <summary>
        /// Checks the value scaled to 100 g with RDC429.QtdPorcao against 99999. Example: 5000 in a
        /// 1 g portion gives 500000 and is reported; with correction the value becomes what
        /// CorrigePorcaoAtualConformeLimitePorcao100g returns for the entry's ValorDiario and that
        /// portion.
        /// </summary>
        private string ValidaValor100gCampoAdicional(bool corrigeValores, CampoAdicionalRDC429 campoAdicional, ref string errosConcatenados)
        {
            if (!Validador.ValidaIntervalo((decimal)CalculaValor100gramas((double)campoAdicional.Valor, RDC429.QtdPorcao), 0.0M, 99999))
            {
                if (corrigeValores)
                {
                    campoAdicional.Valor = decimal.Parse(CorrigePorcaoAtualConformeLimitePorcao100g(campoAdicional.Valor.ToString(), campoAdicional.ValorDiario, RDC429.QtdPorcao));
                }

                errosConcatenados += string.Format(TraducaoAlnolor.TraduzTagCache("123173"), campoAdicional.TipoCampo, (99999.00.ToString("0.00", CultureInfo.CurrentCulture))) + Environment.NewLine;
            }
            return errosConcatenados;
        }

        /// <summary>
        /// Returns the replacement value for a nutrient whose per-100 g figure is too large: the
        /// daily maximum as text when maximum / portion × 100 lies within 0 to 99999, otherwise
        /// "0". Examples: maximum 2000 with portion 50 gives 4000, so "2000"; with portion 1 it
        /// gives 200000, so "0". A portion of 0 divides to infinity in double arithmetic and also
        /// gives "0".
        /// </summary>
        public static string CorrigePorcaoAtualConformeLimitePorcao100g(string valorCampoPorcaoAtual, int valorMaximoDiario, int porcaoAtual)
        {
            double valorVD = (((double)valorMaximoDiario / (double)porcaoAtual) * 100.00);

            if (valorVD < 0 || valorVD > 99999)
            {
                return 0.ToString();
            }

            return valorMaximoDiario.ToString();     
        }

        /// <summary>
        /// Rounds a portion amount with the RDC429 rules, and separately rounds the same amount
        /// scaled to 100 per portion. If exactly one of the two rounds to zero, the unrounded
        /// original is returned; otherwise the rounded portion amount is returned. Example,
        /// saturated fat 0.08 in a 20 g portion: the portion value rounds to 0 (at most 0.1) but
        /// 0.08 × 100 / 20 = 0.4 stays 0.4, so 0.08 is returned.
        /// </summary>
        public double CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum tipoValor, string valorOriginal, string porcao)
        {
            double valorAntesRedondamento = Convert.ToDouble(valorOriginal);

            double valorFormatado = FormataValorEnergeticoNutrientes(tipoValor, valorOriginal, true);

            double valorEun = (double)valorAntesRedondamento * 100.00 / Convert.ToDouble(porcao);

            double valorFormatadoEun = FormataValorEnergeticoNutrientes(tipoValor, CalculaValorNutrienteComArredondamento(valorEun, true).ToString(), true);

            if((valorFormatado == 0) != (valorFormatadoEun == 0))
            {
                return valorAntesRedondamento;
            }

            return valorFormatado;
        }

        /// <summary>
        /// Same zero-agreement rule for additional fields, using their own rounding. Example: 0.04
        /// in a 10 g portion rounds to 0.0 as a portion value, but 0.04 × 100 / 10 = 0.4 stays 0.4,
        /// so 0.04 is returned unrounded.
        /// </summary>
        public double CalculaValorNutrienteComArredondamentoRDC429CampoAdicional(EnumINCampoAdicional tipoValor, string valorOriginal, string porcao)
        {
            double valorAntesRedondamento = Convert.ToDouble(valorOriginal);

            double valorFormatado = FormataValorEnergeticoNutrientesCampoAdicional(tipoValor, valorOriginal);

            double valorEun = (double)valorAntesRedondamento * 100.00 / Convert.ToDouble(porcao);

            double valorFormatadoEun = FormataValorEnergeticoNutrientesCampoAdicional(tipoValor, CalculaValorNutrienteComArredondamento(valorEun, true).ToString());

            if ((valorFormatado == 0) != (valorFormatadoEun == 0))
            {
                return valorAntesRedondamento;
            }

            return valorFormatado;
        }

        // Público para ser utilizado na carga remota, em apenas um campo.
        public double FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum tipoValor, string valorCampo, bool RDC429 = false)
        {
            double valorCampoGarantidoArredondado = 0;

            valorCampo = valorCampo.Replace(" ", string.Empty);

            if (!string.IsNullOrEmpty(valorCampo) && !valorCampo.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
            {
                valorCampoGarantidoArredondado = Convert.ToDouble(valorCampo);
            }

            valorCampoGarantidoArredondado = CalculaValorNutrienteComArredondamento(valorCampoGarantidoArredondado, RDC429);

            switch (tipoValor)
            {
                case TipoValorEnergeticoNutrientesEnum.ValorEnergetico:
                    // Energy up to 4 becomes 0; any other value keeps what the first step
                    // produced.
                    if (valorCampoGarantidoArredondado <= 4)
                    {
                        valorCampoGarantidoArredondado = 0;
                    }
                    break;
                // Example: 12.6 is first rounded to 13 because its fraction is above 0.5, which
                // the integer branch keeps; 999.4 is truncated to 999 in the first step and
                // reaches the truncation branch unchanged.
                case TipoValorEnergeticoNutrientesEnum.Carboidrato:
                    if (valorCampoGarantidoArredondado <= 0.5)
                    {
                        valorCampoGarantidoArredondado = 0;
                    }
                    else if (valorCampoGarantidoArredondado < 10)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                    }
                    else if (valorCampoGarantidoArredondado < 999)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                    }
                    else
                    {
                        valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                    }
                    break;
                // These share one rule: up to 0.5 becomes 0, below 10 one decimal, up to 99 whole
                // numbers, above that truncated. Example: 0.5 becomes 0 and 45.2 becomes 45.
                case TipoValorEnergeticoNutrientesEnum.Proteinas:
                case TipoValorEnergeticoNutrientesEnum.GorduraTotal:
                case TipoValorEnergeticoNutrientesEnum.FibraAlimentar:
                case TipoValorEnergeticoNutrientesEnum.AcucareTotais:
                    if (valorCampoGarantidoArredondado <= 0.5)
                    {
                        valorCampoGarantidoArredondado = 0;
                    }
                    else if (valorCampoGarantidoArredondado < 10)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                    }
                    else if (valorCampoGarantidoArredondado <= 99)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                    }
                    else
                    {
                        valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                    }
                    break;
                // Added sugars have no zero threshold, so 0.3 stays 0.3.
                case TipoValorEnergeticoNutrientesEnum.AcucareAdicionados:
                    if (valorCampoGarantidoArredondado < 10)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                    }
                    else if (valorCampoGarantidoArredondado <= 99)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                    }
                    else
                    {
                        valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                    }
                    break;
                // The zero threshold is 0.1 in RDC429 mode and 0.2 otherwise. The literals are
                // float, so they widen to values slightly above 0.1 and 0.2, and an input of
                // exactly 0.1 or 0.2 still counts as at or below the threshold. A zeroed value
                // falls into the next else-if and is rounded again to 0. Example: 0.15 becomes 0
                // in the other mode but is not zeroed in RDC429 mode.
                case TipoValorEnergeticoNutrientesEnum.GorduraSaturada:
                case TipoValorEnergeticoNutrientesEnum.GorduraTrans:
                    // Caso seja RDC429, o limite da comparação do if é 0,1
                    bool entrouSetZero = false;
                    if (RDC429)
                    {
                        if (valorCampoGarantidoArredondado <= 0.1f)
                        {
                            valorCampoGarantidoArredondado = 0;
                            entrouSetZero = true;
                        }
                    }
                    else
                    {
                        if (valorCampoGarantidoArredondado <= 0.2f)
                        {
                            valorCampoGarantidoArredondado = 0;
                            entrouSetZero = true;
                        }
                    }

                    if (!entrouSetZero && valorCampoGarantidoArredondado < 10)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                    }
                    else if (valorCampoGarantidoArredondado <= 99)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                    }
                    else
                    {
                        valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                    }
                    break;
                // Sodium up to 5 becomes 0, so the one-decimal branch only sees values above 5 and
                // below 10; whole numbers go up to 9999. Example: 4.8 becomes 0 and 7.26 becomes
                // 7.3.
                case TipoValorEnergeticoNutrientesEnum.Sodio:
                    if (valorCampoGarantidoArredondado <= 5)
                    {
                        valorCampoGarantidoArredondado = 0;
                    }
                    else if (valorCampoGarantidoArredondado < 10)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                    }
                    else if (valorCampoGarantidoArredondado <= 9999)
                    {
                        valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                    }
                    else
                    {
                        valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                    }
                    break;
                // Lactose and galactose only lose values up to 0.1; larger values keep what the
                // first step produced.
                case TipoValorEnergeticoNutrientesEnum.Lactose:
                case TipoValorEnergeticoNutrientesEnum.Galactose:
                    if (valorCampoGarantidoArredondado <= 0.1f)
                    {
                        valorCampoGarantidoArredondado = 0;
                    }
                    break;
                // Other types only get the first step.
                default:
                    break;
            }

            return valorCampoGarantidoArredondado;
        }

        /// <summary>
        /// Rounding for RDC429 additional fields; the first step always runs in RDC429 mode. Sodium
        /// zeroes values up to 5, like the main sodium rule, but keeps whole numbers only up to 99
        /// and truncates above. Every other type has no zero threshold: below 10 one decimal, up to
        /// 99 whole numbers, above that truncated.
        /// </summary>
        public double FormataValorEnergeticoNutrientesCampoAdicional(EnumINCampoAdicional tipoValor, string valorCampo)
        {
            double valorCampoGarantidoArredondado = 0;

            valorCampo = valorCampo.Replace(" ", string.Empty);

            if (!string.IsNullOrEmpty(valorCampo) && !valorCampo.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
            {
                valorCampoGarantidoArredondado = Convert.ToDouble(valorCampo);
            }

            valorCampoGarantidoArredondado = CalculaValorNutrienteComArredondamento(valorCampoGarantidoArredondado, true);

            if (tipoValor == EnumINCampoAdicional.Sodio)
            {
                if (valorCampoGarantidoArredondado <= 5)
                {
                    valorCampoGarantidoArredondado = 0;
                }
                else if (valorCampoGarantidoArredondado < 10)
                {
                    valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                }
                else if (valorCampoGarantidoArredondado <= 99)
                {
                    valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                }
                else
                {
                    valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                }
            }
            else
            {
                if (valorCampoGarantidoArredondado < 10)
                {
                    valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 1);
                }
                else if (valorCampoGarantidoArredondado <= 99)
                {
                    valorCampoGarantidoArredondado = Math.Round((double)valorCampoGarantidoArredondado, 0);
                }
                else
                {
                    valorCampoGarantidoArredondado = Math.Truncate((double)valorCampoGarantidoArredondado);
                }
            }

            return valorCampoGarantidoArredondado;
        }

        /// <summary>
        /// Parses the amount in the current culture, multiplies it by the factor and rounds with
        /// Decimal.Round, which sends a .5 to the even neighbour. Examples: 30 × 0.333 = 9.99 gives
        /// 10; 50 × 0.05 = 2.5 gives 2. Empty text or a lone decimal separator gives 0.
        /// </summary>
        public int CalculaValorDiario(string porcaoString, decimal constPorcentagem)
        {
            string separadorDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (!string.IsNullOrEmpty(porcaoString) && !porcaoString.Equals(separadorDecimal))
            {
                return Convert.ToInt32(Decimal.Round(Convert.ToDecimal(porcaoString) * constPorcentagem));
            }
            return 0;
        }

        /// <summary>
        /// Null passes through as null; AtualizaValoresDiarios replaces nulls with 0 before
        /// calling, so its .Value calls get a number.
        /// </summary>
        private int? CalculaValorDiario(int? porcaoInt, decimal constPorcentagem)
        {
            if (porcaoInt != null)
            {
                return Convert.ToInt32(CalculaValorDiario(porcaoInt.ToString(), constPorcentagem));
            }

            return null;
        }

        private int? CalculaValorDiario(decimal? porcaoDec, decimal constPorcentagem)
        {
            if (porcaoDec != null)
            {
                return Convert.ToInt32(CalculaValorDiario(porcaoDec.ToString(), constPorcentagem));
            }
            return null;
        }

        /// <summary>
        /// Multiplies kilocalories by 4.2 and rounds to the nearest integer with Convert.ToInt32.
        /// Example: 100 gives 420; 3 gives 12.6, rounded to 13.
        /// </summary>
        public int ConverteCalEmJ(int valorKCalInt)
        {
            decimal valorKCal = 4.2M;
            return Convert.ToInt32(valorKCalInt * valorKCal);
        }

        /// <summary>
        /// Text that is not a whole number, such as "12.5", and empty text give 0.
        /// </summary>
        public int ConverteCalEmJ(string valorKCal)
        {
            int valorKCalInt = 0;
            if (!string.IsNullOrEmpty(valorKCal) && Int32.TryParse(valorKCal, out valorKCalInt))
            {
                return ConverteCalEmJ(Convert.ToInt32(valorKCal));
            }
            return 0;
        }

        // Objeto de Transferências auxiliar.
        private InformacaoNutricionalTO MontaTO(DataRow drAtual)
        {
            // Builds a TO from one query row with the same column rules as AtualizaDados, apart
            // from these differences: the RDC429 text is tested with IsNullOrEmpty, the
            // additional-field list and the Chile object keep the TO's defaults when their columns
            // are NULL, RDC429UtilizaCampoAdicionalString gets the translated yes/no text, and the
            // Chile auto-calculation column is not read.
            InformacaoNutricionalTO infoNutriTO = new InformacaoNutricionalTO();
            infoNutriTO.Codigo = drAtual["IN_CODIGO"].ToString();
            infoNutriTO.Observacao = Convert.ToString(drAtual["IN_OBSERVACAO"]);
            infoNutriTO.QtdPorcao = Convert.ToInt32(drAtual["IN_QTD_PORCAO"]);
            // Enum columns stay as int in the TO; AtualizaDados(TO) casts them later.
            infoNutriTO.UnidadePorcao = Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"]);
            infoNutriTO.MedidaCaseira = Convert.ToInt32(drAtual["IN_MEDIDA_CASEIRA"]);
            infoNutriTO.FracaoMedidaCaseira = Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"]);
            infoNutriTO.DescricaoMedidaCaseira = Convert.ToInt32(drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"]);
            infoNutriTO.NaoContemValEnergetico = Convert.ToBoolean(drAtual["IN_NC_VAL_ENERGETICO"]);
            
            if (drAtual["IN_VAL_ENERGETICO"] != DBNull.Value)
            {
                infoNutriTO.ValorEnergetico = Convert.ToInt32(drAtual["IN_VAL_ENERGETICO"]);
            }
            else
            {
                infoNutriTO.ValorEnergetico = null;
            }

            infoNutriTO.NaoContemCarboidrato = Convert.ToBoolean(drAtual["IN_NC_CARBOIDRATO"]);
            
            if (drAtual["IN_CARBOIDRATO"] != DBNull.Value)
            {
                infoNutriTO.Carboidrato = Convert.ToDecimal(drAtual["IN_CARBOIDRATO"]);
            }
            else
            {
                infoNutriTO.Carboidrato = null;
            }

            infoNutriTO.NaoContemProteina = Convert.ToBoolean(drAtual["IN_NC_PROTEINA"]);
            
            if (drAtual["IN_PROTEINA"] != DBNull.Value)
            {
                infoNutriTO.Proteina = Convert.ToDecimal(drAtual["IN_PROTEINA"]);
            }
            else
            {
                infoNutriTO.Proteina = null;
            }

            infoNutriTO.NaoContemGorduraTotal = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TOTAL"]);
            
            if (drAtual["IN_GORDURA_TOTAL"] != DBNull.Value)
            {
                infoNutriTO.GorduraTotal = Convert.ToDecimal(drAtual["IN_GORDURA_TOTAL"]);
            }
            else
            {
                infoNutriTO.GorduraTotal = null;
            }

            infoNutriTO.NaoContemGorduraSaturada = Convert.ToBoolean(drAtual["IN_NC_GORDURA_SATURADA"]);
            
            if (drAtual["IN_GORDURA_SATURADA"] != DBNull.Value)
            {
                infoNutriTO.GorduraSaturada = Convert.ToDecimal(drAtual["IN_GORDURA_SATURADA"]);
            }
            else
            {
                infoNutriTO.GorduraSaturada = null;
            }

            infoNutriTO.NaoContemGorduraTrans = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TRANS"]);
            
            if (drAtual["IN_GORDURA_TRANS"] != DBNull.Value)
            {
                infoNutriTO.GorduraTrans = Convert.ToDecimal(drAtual["IN_GORDURA_TRANS"]);
            }
            else
            {
                infoNutriTO.GorduraTrans = null;
            }

            infoNutriTO.NaoContemFibraAlimentar = Convert.ToBoolean(drAtual["IN_NC_FIBRA_ALIMENTAR"]);
            
            if (drAtual["IN_FIBRA_ALIMENTAR"] != DBNull.Value)
            {
                infoNutriTO.FibraAlimentar = Convert.ToDecimal(drAtual["IN_FIBRA_ALIMENTAR"]);
            }
            else
            {
                infoNutriTO.FibraAlimentar = null;
            }

            infoNutriTO.NaoContemSodio = Convert.ToBoolean(drAtual["IN_NC_SODIO"]);
            
            if (drAtual["IN_SODIO"] != DBNull.Value)
            {
                infoNutriTO.Sodio = Convert.ToDecimal(drAtual["IN_SODIO"]);
            }
            else
            {
                infoNutriTO.Sodio = null;
            }

            infoNutriTO.Data = Convert.ToDateTime(drAtual["IN_DATA"]);
            // DBNull.ToString() returns an empty string, so a NULL column lands in the else branch
            // and both properties become null.
            infoNutriTO.RDC429Data = drAtual["IN_RDC429_DATA"].ToString();

            if (!string.IsNullOrEmpty(infoNutriTO.RDC429Data))
            {
                infoNutriTO.RDC429 = JsonConvert.DeserializeObject<InformacaoNutricionalRDC429TO>(infoNutriTO.RDC429Data);
            }
            else
            {
                infoNutriTO.RDC429 = null;
                infoNutriTO.RDC429Data = null;
            }

            if (drAtual["IN_RDC429_UTILIZA_CAMPO_ADC"] != DBNull.Value)
            {
                infoNutriTO.RDC429UtilizaCampoAdicional = Convert.ToBoolean(drAtual["IN_RDC429_UTILIZA_CAMPO_ADC"]);
                infoNutriTO.RDC429UtilizaCampoAdicionalString = infoNutriTO.RDC429UtilizaCampoAdicional ? Sim : Nao;
            }

            if (drAtual["IN_RDC429_CAMPOS_ADC"] != DBNull.Value)
            {
                infoNutriTO.RDC429CamposAdicional = drAtual["IN_RDC429_CAMPOS_ADC"].ToString();
            }

            // Empty text is skipped as well as NULL, because the text, not the column, is tested.
            if (!string.IsNullOrEmpty(infoNutriTO.RDC429CamposAdicional))
            {
                infoNutriTO.CamposAdicionaisRDC429 = JsonConvert.DeserializeObject<List<CampoAdicionalRDC429>>(infoNutriTO.RDC429CamposAdicional);
            }

            if (drAtual["IN_EXCESSO_GORDURA"] != DBNull.Value)
            {
                infoNutriTO.ExcessoGordura = Convert.ToBoolean(drAtual["IN_EXCESSO_GORDURA"]);
            }

            if (drAtual["IN_EXCESSO_GORDURA_SATURADA"] != DBNull.Value)
            {
                infoNutriTO.ExcessoGorduraSaturada = Convert.ToBoolean(drAtual["IN_EXCESSO_GORDURA_SATURADA"]);
            }

            if (drAtual["IN_EXCESSO_SODIO"] != DBNull.Value)
            {
                infoNutriTO.ExcessoSodio = Convert.ToBoolean(drAtual["IN_EXCESSO_SODIO"]);
            }

            if (drAtual["IN_EXCESSO_ACUCAR"] != DBNull.Value)
            {
                infoNutriTO.ExcessoAcucar = Convert.ToBoolean(drAtual["IN_EXCESSO_ACUCAR"]);
            }

            if (drAtual["IN_CHILE_DATA"] != DBNull.Value)
            {
                infoNutriTO.INChileDados = drAtual["IN_CHILE_DATA"].ToString();
                infoNutriTO.InformacaoNutricionalChile = JsonConvert.DeserializeObject<InformacaoNutricionalChile20606>(infoNutriTO.INChileDados);
            }

            return infoNutriTO;
        }

        /// <summary>
        /// Loads every row through the "selecionarTodos" query; a result without tables yields an
        /// empty list, not null.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTO = new List<AbstractTO>();
            InformacaoNutricionalTO infoNutriTO;

            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    infoNutriTO = MontaTO(drAtual);
                    listaTO.Add(infoNutriTO);
                }
            }

            return listaTO;
        }

        /// <summary>
        /// Same rows as SelecionaTOs, keyed by code; two rows with the same code make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            InformacaoNutricionalTO infoNutriTO;
            IDictionary<string, AbstractTO> listaTO = new Dictionary<string, AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    infoNutriTO = MontaTO(drAtual);
                    listaTO.Add(infoNutriTO.Codigo, infoNutriTO);
                }
            }
            return listaTO;
        }

        /// <summary>
        /// Realiza a consulta de todas as Informações Nutricionais não associadas à uma balança.
        /// </summary>
        /// <param name="listaAssociacaoEntidade">Lista com o código das informações nutricionais associadas à balança</param>
        /// <returns>Lista com Informações Nutricionais não associadas à uma balança</returns>
        public List<InformacaoNutricionalTO> ConsultaInfNutricionaisNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            // Returns null, not an empty list, when the query yields no table. The progress bar
            // advances once per row, including rows skipped because their code is in
            // listaAssociacaoEntidade; that lookup is a linear List.Contains, so the work grows
            // with rows × list length.
            List<InformacaoNutricionalTO> listaTOs = null;
            InformacaoNutricionalTO infoNutriTO;

            DataSet ds = Seleciona("selecionarInfoNutriNaoAssociadas");

            if (ds.Tables.Count > 0)
            {
                listaTOs = new List<InformacaoNutricionalTO>();
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drAtual["IN_CODIGO"].ToString()))
                    {
                        infoNutriTO = MontaTO(drAtual);
                        listaTOs.Add(infoNutriTO);
                    }
                }
            }

            return listaTOs;
        }

        /// <summary>
        /// Consulta informações nutricionais relacionadas a uma balança
        /// </summary>
        /// <param name="codigoBalanca">Código da balança</param>
        /// <returns>Lista com TOs contendo informações nutricionais relacionadas à balança</returns>
        public List<AbstractTO> ConsultaInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> listaTOs = null;
            InformacaoNutricionalTO infoNutriTO;
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            // The query name comes from the caller and must take a @BAL_CODIGO parameter.
            DataSet ds = Seleciona(query, parametros);

            if (ds.Tables.Count > 0)
            {
                listaTOs = new List<AbstractTO>();
            }
            foreach (DataRow drAtual in ds.Tables[0].Rows)
            {
                infoNutriTO = MontaTO(drAtual);
                listaTOs.Add(infoNutriTO);
            }

            return listaTOs;
        }

        /// <summary>
        /// Consulta informações nutricionais relacionadas a uma balança
        /// </summary>
        /// <param name="codigoBalanca">Código da balança</param>
        /// <param name="query">Query usada para seleção das informações nutricionais relacionadas à balança</param>
        /// <returns>Quantidade de informações relacionadas à balança</returns>
        public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            // The query must return an int scalar, since the result is unboxed with an Int32 cast.
            // TrabalharDesconectado is switched off for the call and set to true in finally
            // regardless of its earlier value.
            int retorno = 0;
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;
                SqlParameter[] parametros = new SqlParameter[1];

                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                retorno = (Int32)ExecutaEscalar(query, parametros, false, false);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Fills derived values on every TO of the list: null amounts are replaced by 0 in the TOs
        /// themselves, then kJ and daily percentages are computed with the same factors as
        /// RetornaValorDiario. Example: energy 250 gives 1050 kJ and 250 × 0.05 = 12.5, rounded to
        /// even, 12%. TOs with an RDC429 block and a positive portion also get RDC429 percentages
        /// and, when enabled, additional-field percentages. Any exception empties the caller's
        /// list.
        /// </summary>
        public void AtualizaValoresDiarios(ref List<AbstractTO> listaINs)
        {
            try
            {
                // Every element must be an InformacaoNutricionalTO; another AbstractTO type throws
                // InvalidCastException here and the catch empties the list.
                foreach (InformacaoNutricionalTO infoNutri in listaINs)
                {
                    if (infoNutri.ValorEnergetico == null)
                        infoNutri.ValorEnergetico = 0;

                    if (infoNutri.Carboidrato == null)
                        infoNutri.Carboidrato = 0.0M;

                    if (infoNutri.Proteina == null)
                        infoNutri.Proteina = 0.0M;

                    if (infoNutri.GorduraTotal == null)
                        infoNutri.GorduraTotal = 0.0M;

                    if (infoNutri.GorduraSaturada == null)
                        infoNutri.GorduraSaturada = 0.0M;

                    if (infoNutri.FibraAlimentar == null)
                        infoNutri.FibraAlimentar = 0.0M;

                    if (infoNutri.Sodio == null)
                        infoNutri.Sodio = 0.0M;

                    if (infoNutri.GorduraTrans == null)
                        infoNutri.GorduraTrans = 0.0M;

                    infoNutri.ValorEnergeticokJ = ConverteCalEmJ((int)infoNutri.ValorEnergetico);
                    infoNutri.ValorEnergeticoVD = CalculaValorDiario(infoNutri.ValorEnergetico, 0.05M).Value;
                    infoNutri.CarboidratoVD = CalculaValorDiario(infoNutri.Carboidrato, 0.333M).Value;
                    infoNutri.ProteinaVD = CalculaValorDiario(infoNutri.Proteina, 1.333M).Value;
                    infoNutri.GorduraTotalVD = CalculaValorDiario(infoNutri.GorduraTotal, 1.818M).Value;
                    infoNutri.GorduraSaturadaVD = CalculaValorDiario(infoNutri.GorduraSaturada, 4.545M).Value;
                    infoNutri.FibraAlimentarVD = CalculaValorDiario(infoNutri.FibraAlimentar, 4.0M).Value;
                    infoNutri.SodioVD = CalculaValorDiario(infoNutri.Sodio, 0.0416M).Value;
                    
                    // With no RDC429 block or a portion of 0, the RDC429 amounts and percentages
                    // are left as they are.
                    if (infoNutri.RDC429 != null && infoNutri.RDC429.QtdPorcao > 0)
                    {
                        if(infoNutri.RDC429.AcucaresAdicionados == null)
                            infoNutri.RDC429.AcucaresAdicionados = 0.0M;

                        if (infoNutri.RDC429.AcucaresTotais == null)
                            infoNutri.RDC429.AcucaresTotais = 0.0M;

                        if (infoNutri.RDC429.Carboidrato == null)
                            infoNutri.RDC429.Carboidrato = 0.0M;

                        if (infoNutri.RDC429.FibraAlimentar == null)
                            infoNutri.RDC429.FibraAlimentar = 0.0M;

                        if (infoNutri.RDC429.GorduraSaturada == null)
                            infoNutri.RDC429.GorduraSaturada = 0.0M;

                        if (infoNutri.RDC429.GorduraTotal == null)
                            infoNutri.RDC429.GorduraTotal = 0.0M;

                        if (infoNutri.RDC429.GorduraTrans == null)
                            infoNutri.RDC429.GorduraTrans = 0.0M;

                        if (infoNutri.RDC429.Proteina == null)
                            infoNutri.RDC429.Proteina = 0.0M;

                        if (infoNutri.RDC429.Sodio == null)
                            infoNutri.RDC429.Sodio = 0.0M;

                        if (infoNutri.RDC429.ValorEnergetico == null)
                            infoNutri.RDC429.ValorEnergetico = 0;

                        if (infoNutri.RDC429.Galactose == null)
                            infoNutri.RDC429.Galactose = 0.0M;

                        if (infoNutri.RDC429.Lactose == null)
                            infoNutri.RDC429.Lactose = 0.0M;

                        // The RDC429 percentages divide by reference amounts instead of
                        // multiplying and round differently. Example: energy 250 gives 250 / 2000
                        // × 1000 = 125, 12.5 after dividing by 10, and 13 when rounded away from
                        // zero, while the calculation above gives 12 for the same value.
                        infoNutri.RDC429.Energetico_VD = Calcula_VD_Energetico_RDC429(((int)infoNutri.RDC429.ValorEnergetico).NullAsInt());
                        infoNutri.RDC429.Carboidratos_VD = Calcula_VD_Carboidratos_RDC429(((double)infoNutri.RDC429.Carboidrato).NullAsDouble());
                        infoNutri.RDC429.AcucarAdicionado_VD = Calcula_VD_AcucarAdicionado_RDC429(((double)infoNutri.RDC429.AcucaresAdicionados).NullAsDouble());
                        infoNutri.RDC429.AcucarTotal_VD = Calcula_VD_AcucarTotal_RDC429(((double)infoNutri.RDC429.AcucaresTotais).NullAsDouble());
                        infoNutri.RDC429.Fibra_VD = Calcula_VD_Fibra_RDC429(((double)infoNutri.RDC429.FibraAlimentar).NullAsDouble());
                        infoNutri.RDC429.GorduraSaturada_VD = Calcula_VD_GorduraSaturada_RDC429(((double)infoNutri.RDC429.GorduraSaturada).NullAsDouble());
                        infoNutri.RDC429.GorduraTotal_VD = Calcula_VD_GorduraTotal_RDC429(((double)infoNutri.RDC429.GorduraTotal).NullAsDouble());
                        infoNutri.RDC429.GorduraTrans_VD = Calcula_VD_GorduraTrans_RDC429(((double)infoNutri.RDC429.GorduraTrans).NullAsDouble());
                        infoNutri.RDC429.Proteina_VD = Calcula_VD_Proteina_RDC429(((double)infoNutri.RDC429.Proteina).NullAsDouble());
                        infoNutri.RDC429.Sodio_VD = Calcula_VD_Sodio_RDC429((double)infoNutri.RDC429.Sodio);
                        if (infoNutri.RDC429UtilizaCampoAdicional)
                        {
                            // With the flag on, the list must not be null; a null list throws and
                            // the catch empties listaINs.
                            foreach (var item in infoNutri.CamposAdicionaisRDC429)
                            {
                                double valorMaximoDiario = INValorDiarioAttribute.RecuperaAtributo(item.TipoCampo);
                                if (valorMaximoDiario >= 0)
                                {
                                    // Example: value 3.5 with reference 14 gives 3.5 / 14 × 100 =
                                    // 25. Types whose attribute returns a negative value get 0.
                                    item.ValorDiario = CalculaValorDiarioCampoAdicional(Convert.ToDouble(item.Valor), valorMaximoDiario);
                                }
                                else
                                {
                                    item.ValorDiario = 0;
                                }
                            }
                        }                        
                    };
                }
            }
            catch
            {
                //é usado este try/catch para quando for mandar os cálculos automáticos de alto em, matar o negócio de forma automaticamente para adicionar os valores automáticos novamente
                listaINs.Clear();
            }
        }

        /// <summary>
        /// Seleciona todos os TOs de Informação Nutricional.
        /// </summary>
        /// <returns>InfomacaoNutricionalTO.</returns>
        public InformacaoNutricionalTO SelecionaPorCodigo(int codInformacaoNutricional)
        {
            // Returns a new empty TO when no row matches; if several rows come back, the last one
            // is returned.
            InformacaoNutricionalTO infoNutriTO = new InformacaoNutricionalTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IN_CODIGO", codInformacaoNutricional);

            DataSet ds = Seleciona("selecionarPorCodigo", parametros);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    infoNutriTO = MontaTO(drAtual);
                }
            }
            return infoNutriTO;
        }

        /// <summary>
        /// Static check of the system feature flag for RDC429 nutrition information; it uses no
        /// instance state.
        /// </summary>
        public static bool VerificaSeLicencaPermiteRDC429()
        {
            return FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.InformacoesNutricionaisRDC429);
        }

        /// <summary>
        /// Exports every record by loading all TOs and passing them to the list overload.
        /// </summary>
        public void ExportaInformacaoNutricional(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> listaAbstractTos = this.SelecionaTOs();
            this.ExportaInformacaoNutricional(listaAbstractTos, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Like the overload above, but through the Chile list overload, which switches the
        /// exporter to JSON output.
        /// </summary>
        public void ExportaInformacaoNutricionalChile(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> listaAbstractTos = this.SelecionaTOs();
            this.ExportaInformacaoNutricionalChile(listaAbstractTos, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaInformacaoNutricional(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // The exporter is built with this instance's business unit and handed to the base
            // ExportaEntidade together with the export type.
            ExportacaoInformacaoNutricional exportaInformacaoNutricional = new ExportacaoInformacaoNutricional(exportaArquivoTO, new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);
            ExportaEntidade<InformacaoNutricionalTO>(tipoExportacao, exportaInformacaoNutricional, itensParaExportar);
        }

        public void ExportaInformacaoNutricionalChile(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoInformacaoNutricional exportaInformacaoNutricional = new ExportacaoInformacaoNutricional(exportaArquivoTO, new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);

            // The only difference from the plain export is this flag, set before ExportaEntidade
            // runs.
            exportaInformacaoNutricional.ExportaViaJson = true;
            ExportaEntidade<InformacaoNutricionalTO>(tipoExportacao, exportaInformacaoNutricional, itensParaExportar);
        }

        public virtual void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // Calls Exporta on the exporter directly with the list, without going through
            // ExportaEntidade and an export type.
            ExportacaoInformacaoNutricional exportacaoNutricional = new ExportacaoInformacaoNutricional(exportaArquivoTO, new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);
            exportacaoNutricional.Exporta(lista);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Builds the report table from every record through AjustaDataTable.
            DataSet ds = Seleciona("selecionarTodos");
            DataTable dtInformacaoNutricional = AjustaDataTable(ds);

            return dtInformacaoNutricional;
        }

        /// <summary>
        /// Cria uma DataTable com as informações nutricionais.
        /// </summary>
        /// <param name="dsInformacaoNutricional">Recebe um objeto DataSet com as informações nutricionais.</param>
        /// <returns>Retorna um objeto DataTable.</returns>
        private DataTable AjustaDataTable(DataSet dsInformacaoNutricional)
        {
            // The column names are what consumers of the table read; VD columns are int, nutrient
            // columns decimal, and GorduraTrans has no VD column.
            DataTable dtInformacaoNutricional = new DataTable();
            DataRow drInformacaoNutricional = null;

            dtInformacaoNutricional.Columns.Add("Codigo", typeof(int));
            dtInformacaoNutricional.Columns.Add("QtdPorcao", typeof(int));
            dtInformacaoNutricional.Columns.Add("UnidadePorcao", typeof(int));
            dtInformacaoNutricional.Columns.Add("MedidaCaseira", typeof(int));
            dtInformacaoNutricional.Columns.Add("FracaoMedidaCaseira", typeof(int));
            dtInformacaoNutricional.Columns.Add("ValorEnergetico", typeof(int));
            dtInformacaoNutricional.Columns.Add("Carboidrato", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("Proteina", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("GorduraTotal", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("GorduraSaturada", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("GorduraTrans", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("FibraAlimentar", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("Sodio", typeof(decimal));
            dtInformacaoNutricional.Columns.Add("Data", typeof(DateTime));
            dtInformacaoNutricional.Columns.Add("DescricaoCompletaPorcao", string.Empty.GetType());
            dtInformacaoNutricional.Columns.Add("ValorEnergeticoVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("CarboidratoVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("ProteinaVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("GorduraTotalVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("GorduraSaturadaVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("FibraAlimentarVD", typeof(int));
            dtInformacaoNutricional.Columns.Add("SodioVD", typeof(int));

            // Each source row becomes one new row; a row is appended at the start of the next pass
            // and the last one after the loop, so every row is added exactly once and an empty
            // source gives an empty table. Precondition: the DataSet has at least one table.
            foreach (DataRow drInfoNutricional in dsInformacaoNutricional.Tables[0].Rows)
            {
                if (drInformacaoNutricional != null)
                {
                    dtInformacaoNutricional.Rows.Add(drInformacaoNutricional);
                }

                // NewRow gives a row with the table's schema but does not add it; only the
                // Rows.Add calls do.
                drInformacaoNutricional = dtInformacaoNutricional.NewRow();

                drInformacaoNutricional["Codigo"] = Convert.ToInt32(drInfoNutricional["IN_CODIGO"]);
                drInformacaoNutricional["QtdPorcao"] = Convert.ToInt32(drInfoNutricional["IN_QTD_PORCAO"]);
                drInformacaoNutricional["FracaoMedidaCaseira"] = Convert.ToInt32(drInfoNutricional["IN_FRACAO_MEDIDA_CASEIRA"]);
                drInformacaoNutricional["UnidadePorcao"] = Convert.ToInt32(drInfoNutricional["IN_UNIDADE_PORCAO"]);
                drInformacaoNutricional["MedidaCaseira"] = Convert.ToInt32(drInfoNutricional["IN_MEDIDA_CASEIRA"]);

                if (drInfoNutricional["IN_VAL_ENERGETICO"] != DBNull.Value)
                {
                    drInformacaoNutricional["ValorEnergetico"] = Convert.ToInt32(drInfoNutricional["IN_VAL_ENERGETICO"]);
                    // The percentage is computed from the value just written into the new row,
                    // turned into text and parsed again by CalculaValorDiario; a NULL amount gives
                    // a NULL cell and 0%.
                    drInformacaoNutricional["ValorEnergeticoVD"] = CalculaValorDiario(drInformacaoNutricional["ValorEnergetico"].ToString(), 0.05M);
                }
                else
                {
                    drInformacaoNutricional["ValorEnergetico"] = DBNull.Value;
                    drInformacaoNutricional["ValorEnergeticoVD"] = 0;
                }

                if (drInfoNutricional["IN_CARBOIDRATO"] != DBNull.Value)
                {
                    drInformacaoNutricional["Carboidrato"] = Convert.ToDecimal(drInfoNutricional["IN_CARBOIDRATO"]);
                    drInformacaoNutricional["CarboidratoVD"] = CalculaValorDiario(drInformacaoNutricional["Carboidrato"].ToString(), 0.333M);
                }
                else
                {
                    drInformacaoNutricional["Carboidrato"] = DBNull.Value;
                    drInformacaoNutricional["CarboidratoVD"] = 0;
                }

                if (drInfoNutricional["IN_PROTEINA"] != DBNull.Value)
                {
                    drInformacaoNutricional["Proteina"] = Convert.ToDecimal(drInfoNutricional["IN_PROTEINA"]);
                    drInformacaoNutricional["ProteinaVD"] = CalculaValorDiario(drInformacaoNutricional["Proteina"].ToString(), 1.333M);
                }
                else
                {
                    drInformacaoNutricional["Proteina"] = DBNull.Value;
                    drInformacaoNutricional["ProteinaVD"] = 0;
                }

                if (drInfoNutricional["IN_GORDURA_TOTAL"] != DBNull.Value)
                {
                    drInformacaoNutricional["GorduraTotal"] = Convert.ToDecimal(drInfoNutricional["IN_GORDURA_TOTAL"]);
                    drInformacaoNutricional["GorduraTotalVD"] = CalculaValorDiario(drInformacaoNutricional["GorduraTotal"].ToString(), 1.818M);
                }
                else
                {
                    drInformacaoNutricional["GorduraTotal"] = DBNull.Value;
                    drInformacaoNutricional["GorduraTotalVD"] = 0;
                }

                if (drInfoNutricional["IN_GORDURA_SATURADA"] != DBNull.Value)
                {
                    drInformacaoNutricional["GorduraSaturada"] = Convert.ToDecimal(drInfoNutricional["IN_GORDURA_SATURADA"]);
                    drInformacaoNutricional["GorduraSaturadaVD"] = CalculaValorDiario(drInformacaoNutricional["GorduraSaturada"].ToString(), 4.545M);
                }
                else
                {
                    drInformacaoNutricional["GorduraSaturada"] = DBNull.Value;
                    drInformacaoNutricional["GorduraSaturadaVD"] = 0;
                }

                if (drInfoNutricional["IN_GORDURA_TRANS"] != DBNull.Value)
                {
                    drInformacaoNutricional["GorduraTrans"] = Convert.ToDecimal(drInfoNutricional["IN_GORDURA_TRANS"]);
                }
                else
                {
                    drInformacaoNutricional["GorduraTrans"] = DBNull.Value;
                }

                if (drInfoNutricional["IN_FIBRA_ALIMENTAR"] != DBNull.Value)
                {
                    drInformacaoNutricional["FibraAlimentar"] = Convert.ToDecimal(drInfoNutricional["IN_FIBRA_ALIMENTAR"]);
                    drInformacaoNutricional["FibraAlimentarVD"] = CalculaValorDiario(drInformacaoNutricional["FibraAlimentar"].ToString(), 4.0M);
                }
                else
                {
                    drInformacaoNutricional["FibraAlimentar"] = DBNull.Value;
                    drInformacaoNutricional["FibraAlimentarVD"] = 0;
                }

                if (drInfoNutricional["IN_SODIO"] != DBNull.Value)
                {
                    drInformacaoNutricional["Sodio"] = Convert.ToDecimal(drInfoNutricional["IN_SODIO"]);
                    drInformacaoNutricional["SodioVD"] = CalculaValorDiario(drInformacaoNutricional["Sodio"].ToString(), 0.0416M);
                }
                else
                {
                    drInformacaoNutricional["Sodio"] = DBNull.Value;
                    drInformacaoNutricional["SodioVD"] = 0;
                }

                // Goes through the column's text and DateTime.Parse in the current culture, unlike
                // the Convert.ToDateTime used in the other loaders.
                drInformacaoNutricional["Data"] = DateTime.Parse(drInfoNutricional["IN_DATA"].ToString());

                drInformacaoNutricional["DescricaoCompletaPorcao"] = FormataDescricaoCompletaPorcao(drInfoNutricional);
            }

            if (drInformacaoNutricional != null)
            {
                dtInformacaoNutricional.Rows.Add(drInformacaoNutricional);
            }

            return dtInformacaoNutricional;
        }

        /// <summary>
        /// Runs "marcarInfoNutricionaisAtualizadas" for one scale with the given preparation date.
        /// </summary>
        public void MarcaINsParaAtualizadas(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);

            Executa("marcarInfoNutricionaisAtualizadas", parametros, false);
        }

        /// <summary>
        /// Sets the "não contém" flag for every amount that is null; it never clears a flag, so an
        /// amount that is present keeps whatever flag it had.
        /// </summary>
        public void AtualizaValoresNaoContem()
        {
            if (ValorEnergetico == null)
                NaoContemValEnergetico = true;

            if (Carboidrato == null)
                NaoContemCarboidrato = true;

            if (Proteina == null)
                NaoContemProteina = true;

            if (GorduraTotal == null)
                NaoContemGorduraTotal = true;

            if (GorduraSaturada == null)
                NaoContemGorduraSaturada = true;

            if (FibraAlimentar == null)
                NaoContemFibraAlimentar = true;

            if (Sodio == null)
                NaoContemSodio = true;

            if (GorduraTrans == null)
                NaoContemGorduraTrans = true;
        }

        /// <summary>
        /// For each store, clears the cleanup-table entry whose tag is 115343, then undoes and
        /// redoes the scale associations, reading the manual-association setting from that store's
        /// configuration. Stores are handled one after another, so a failure stops the loop with
        /// the earlier stores already processed; the exception is logged and rethrown.
        /// </summary>
        public static void DesassociaInformacoesNutricionaisDeTodosItens()
        {
            try
            {
                foreach (LojaTO lojaTO in LojaNegocio.RetornaListaSomenteLojas(true))
                {
                    using (ItemNegocio itemNegocio = new ItemNegocio(lojaTO.CodigoInt))
                    {
                        using (TabelasParaLimpezaNegocio tbLimpezaNegocio = new TabelasParaLimpezaNegocio(lojaTO.CodigoInt))
                        {
                            TabelasParaLimpezaTO tbParaLimpezaTO = tbLimpezaNegocio.ListaTraduzida().Find(obj => obj.Tag == 115343);
                            List<TabelasParaLimpezaTO> ListaDeTabelasSelecionadas = new List<TabelasParaLimpezaTO>();
                            ListaDeTabelasSelecionadas.Add(tbParaLimpezaTO);
                            tbLimpezaNegocio.ApagaTabelas(null, ListaDeTabelasSelecionadas);
                        }

                        using (BalancaNegocio balancaNegocio = new BalancaNegocio(lojaTO.CodigoInt))
                        {
                            using (ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(lojaTO.CodigoInt))
                            {
                                configuracaoNegocio.CarregaConfiguracaoAtual();

                                balancaNegocio.DesassociaDadosBalancas(configuracaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, 0);
                                balancaNegocio.AssociaDadosBalancas(null, null, null, null, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogErroSistema, e, "DesassociaInformacoesNutricionaisDeTodosItens", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw e;
            }
        }

        /// <summary>
        /// Percentage of a reference amount in two rounding steps: value / reference × 1000 is
        /// rounded to whole tenths of a percent (a .5 goes to even), divided by 10, then rounded
        /// away from zero. Examples: 0.9 against 20 gives 45, then 4.5, then 5; 8.125 against 65
        /// gives 125, then 12.5, then 13.
        /// </summary>
        private static int CalculaValorDiarioRDC429(double valorArredondado, int valorMaximoNutriente)
        {
            double valorDiarioSemArredondamento = (valorArredondado / valorMaximoNutriente) * 1000.00;

            double valorDiarioUmCasasAntesArredondar = (Math.Round(valorDiarioSemArredondamento) / 10);

            int valorDiarioArredondado = (int)Math.Round(valorDiarioUmCasasAntesArredondar, MidpointRounding.AwayFromZero);

            return valorDiarioArredondado;
        }

        /// <summary>
        /// One step: value / reference × 100 rounded with Math.Round, where a .5 goes to the even
        /// neighbour. Example: 1 against 8 gives 12.5, reported as 12.
        /// </summary>
        private static int CalculaValorDiarioCamposAdcRDC429(double valorArredondado, double valorMaximoNutriente)
        {
            double valorDiarioUmCasasAntesArredondar = ((valorArredondado / valorMaximoNutriente) * 100.0);

            int valorDiarioArredondado = (int)Math.Round(valorDiarioUmCasasAntesArredondar);

            return valorDiarioArredondado;
        }

        /// <summary>
        /// Scales a portion amount to 100 g and applies the RDC429 step for values of 10 or more. A
        /// portion of 0 returns 0 instead of dividing. Example: 3.7 in a 30 g portion gives 12.33,
        /// truncated to 12; 12 in 30 g gives 40.
        /// </summary>
        public static double CalculaValor100gramas(double valorArredondado, int porcao)
        {
            if (porcao == 0)
            {
                return 0;
            }

            return CalculaValorNutrienteComArredondamento(100 * (valorArredondado / Convert.ToDouble(porcao)), true);
        }

        /// <summary>
        /// Public entry to the single-step calculation used for additional fields.
        /// </summary>
        public static int CalculaValorDiarioCampoAdicional(double valor, double valorMaximoNutrientes)
        {

            return CalculaValorDiarioCamposAdcRDC429(valor, valorMaximoNutrientes);
        }

        /// <summary>
        /// The Calcula_VD_*_RDC429 methods differ only in the reference amount passed to
        /// CalculaValorDiarioRDC429: 2000 for energy, sodium and lactose, 300 carbohydrate, 50
        /// total sugar, added sugar and protein, 65 total fat, 20 saturated fat, 2 trans fat and 25
        /// fibre.
        /// </summary>
        public static int Calcula_VD_Energetico_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 2000);
        }

        public static int Calcula_VD_Carboidratos_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 300);
        }

        public static int Calcula_VD_AcucarTotal_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 50);
        }

        public static int Calcula_VD_AcucarAdicionado_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 50);
        }

        public static int Calcula_VD_Proteina_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 50); // 50 -> constante em gramas
        }

        public static int Calcula_VD_GorduraTotal_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 65);
        }

        public static int Calcula_VD_GorduraSaturada_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 20);
        }

        public static int Calcula_VD_GorduraTrans_RDC429(double valor)
        {
            // Example: 0.1 against 2 gives 50, then 5.0, so 5.
            int valorCalculado = CalculaValorDiarioRDC429(valor, 2);
            if (valor > 5.1 && valorCalculado == 2)
            {
                int valorMaximo = 2;
                LoggerApp.GeraLog("Valor diario da gordura trans ajustado para o valor máximo permitido pela balança:" + valorMaximo.ToString(), CategoriaLogAplicacao.LogErrosConversaoCarga, true, true);
            }
            return valorCalculado;
        }

        public static int Calcula_VD_Fibra_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 25);
        }

        public static int Calcula_VD_Sodio_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 2000);
        }

        public static int Calcula_VD_Lactose_RDC429(double valor)
        {
            return CalculaValorDiarioRDC429(valor, 2000);
        }

        /// <summary>
        /// Values below 10, including negatives, come back unchanged. For 10 or more the fractional
        /// part decides: in RDC429 mode below 0.5 truncates and 0.5 or more rounds away from zero;
        /// in the other mode up to 0.5 truncates. Example: 10.5 gives 11 in RDC429 mode and 10 in
        /// the other mode; 12.7 gives 13 in both.
        /// </summary>
        public static double CalculaValorNutrienteComArredondamento(double valorAtual, bool RDC429 = false)
        {
            if (valorAtual >= 10)
            {
                // Tratamento caso seja RDC429
                if (RDC429)
                {
                    if ((valorAtual % 1.0) < 0.500)
                    {
                        return (Math.Truncate(valorAtual));
                    }
                    else
                    {
                        return Math.Round(valorAtual, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    if ((valorAtual % 1.0) <= 0.500)
                    {
                        return (Math.Truncate(valorAtual));
                    }
                    else
                    {
                        return Math.Round(valorAtual, MidpointRounding.AwayFromZero);
                    }
                }   
            }
            return valorAtual;
        }

        /// <summary>
        /// Sets the RDC429 "alto" flags by scaling added sugar, saturated fat and sodium with 100 /
        /// QtdPorcao and comparing with the store's reference values; for UnidadePorcao 1 the
        /// references are halved, and other units leave the flags unchanged. Example: 5 of added
        /// sugar in a 50 portion gives 2 × 5 = 10. A null amount converts to 0, and a QtdPorcao of
        /// 0 makes the decimal division throw DivideByZeroException.
        /// </summary>
        public static void PreencheValoresAltoEmAutomaticamente(ConfiguracaoAplicacaoTO configuracoesLoja, InformacaoNutricionalTO infoNutri)
        {
            if (infoNutri.RDC429 != null)
            {
                //Alto em açúcar
                if (infoNutri.RDC429.UnidadePorcao == 0)
                {

                    infoNutri.RDC429.AltoAcucarAdicionado = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.AcucaresAdicionados) >= configuracoesLoja.ValorReferenciaCalculoAltoEmAcucar;
                    infoNutri.RDC429.AltoGorduraSaturada = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.GorduraSaturada) >= configuracoesLoja.ValorReferenciaCalculoAltoEmGorduraSaturada;
                    infoNutri.RDC429.AltoSodio = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.Sodio) >= configuracoesLoja.ValorReferenciaCalculoAltoEmSodio;
                }
                else if (infoNutri.RDC429.UnidadePorcao == 1)
                {
                    infoNutri.RDC429.AltoAcucarAdicionado = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.AcucaresAdicionados) >= (configuracoesLoja.ValorReferenciaCalculoAltoEmAcucar / 2);
                    infoNutri.RDC429.AltoGorduraSaturada = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.GorduraSaturada) >= (configuracoesLoja.ValorReferenciaCalculoAltoEmGorduraSaturada / 2);
                    infoNutri.RDC429.AltoSodio = Convert.ToDouble((100M / infoNutri.RDC429.QtdPorcao) * infoNutri.RDC429.Sodio) >= (configuracoesLoja.ValorReferenciaCalculoAltoEmSodio / 2);
                }
            }
        }

        /// <summary>
        /// Chile files are read as one JSON document, so qtdeLinhas is used only by the line-based
        /// base import; the Chile path's result list is not returned from here.
        /// </summary>
        public void ImportaInformacaoNutricional(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidade)
        {
            if (entidade == EntidadeImportacaoEnum.InformacaoNutricionalChile)
            {
                ImportaInformacaoNutricionalChile(stream, estadoImportacaoNegocio);
            }
            else
            {
                Importa(stream, qtdeLinhas, estadoImportacaoNegocio);
            }
        }

        // Os cálculos automáticos de alto em acontecem a cada importação
        public override List<EntidadesImportacao.ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Takes the configuration of the logged-in store, not of this instance's business
            // unit, from the first row of its "selecionarTodos" result; when there is no row, a
            // newly constructed ConfiguracaoAplicacaoTO is used as it is.
            ConfiguracaoAplicacaoTO configuracoesLoja = new ConfiguracaoAplicacaoTO();
            using (ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                DataSet dsInfo = configuracaoNegocio.Seleciona("selecionarTodos");

                if (dsInfo != null && dsInfo.Tables != null && dsInfo.Tables[0] != null && dsInfo.Tables[0].Rows != null && dsInfo.Tables[0].Rows.Count > 0)
                {
                    configuracoesLoja = configuracaoNegocio.MontaTO(dsInfo.Tables[0].Rows[0]);
                }
            }

            // The "alto" flags are filled on the TOs in the list before the base import, so they
            // are part of what gets imported.
            if (configuracoesLoja != null && configuracoesLoja.CalculoAutomaticoDeAltoEm)
            {
                foreach (InformacaoNutricionalTO infoNutri in lista)
                {
                    PreencheValoresAltoEmAutomaticamente(configuracoesLoja, infoNutri);
                }
            }

            return base.Importa(lista, estadoImportacaoNegocio);
        }

        /// <summary>
        /// Reads the whole stream as a JSON array of TOs and calls base.Importa directly, so the
        /// override above and its "alto" calculation are not applied to Chile imports.
        /// </summary>
        private List<EntidadesImportacao.ERetornoImp> ImportaInformacaoNutricionalChile(StreamReader stream, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            string conteudoJson = stream.ReadToEnd();
            List<AbstractTO> listaInformacaoNutricionalChile = JsonConvert.DeserializeObject<List<InformacaoNutricionalTO>>(conteudoJson).Cast<AbstractTO>().ToList();

            return base.Importa(listaInformacaoNutricionalChile, estadoImportacaoNegocio);
        }

        #endregion Métodos Privados

        #region Interface ICadastro

        /// <summary>
        /// The ICadastro members forward to the same-named base members, giving callers through the
        /// interface the base behaviour unchanged.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        void ICadastro.Anterior(SqlTransaction transacao) => base.Anterior(transacao);
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) => base.ListaRegistros(baixarNivelIsolamento);
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) => base.ListaRegistros(transacao, baixarNivelIsolamento);
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        void ICadastro.Primeiro(SqlTransaction transacao) => base.Primeiro(transacao);

        void ICadastro.Proximo(SqlTransaction transacao) => base.Proximo(transacao);
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) => base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) => base.QuantidadeRegistros(transacao);
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) => base.RetornaChecksumTabela(transacao);
        void ICadastro.Ultimo(SqlTransaction transacao) => base.Ultimo(transacao);
        bool ICadastro.ValidaChave(int Codigo) => base.ValidaChave(Codigo);

        #endregion

        #region Interface IAcessoBanco

        /// <summary>
        /// The IAcessoBanco members likewise only forward to the base members.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        void IAcessoBanco.AbreConexao() => base.AbreConexao();
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) => base.CarregaCamposListaRegistro(dsTraduzido);
        DateTime IAcessoBanco.DataEHoraServidor() => base.DataEHoraServidor();
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) => base.ExecutaComando(comandoSQL, parametros);
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) => base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) => base.ListaRegistros(Query, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) => base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        string IAcessoBanco.RetornaStringConexaoAtual() => base.RetornaStringConexaoAtual();

        #endregion
    }
}
