/*
 * Business and persistence logic for data-limit rules, where each row of the limits table ties a
 * data type and a scale type to a permitted quantity, a calculation form and optional
 * discriminators such as description lines, accumulation, supplier lot, label, RAM and sound card.
 * MontaTO and ObtemParametros map rows to and from LimiteDadoTO. Capacity queries pick the
 * matching rule from static caches shared by every instance, count what a scale already holds
 * through lazily created sibling business objects, and ExisteEspacoDisponivel or its MGVIII
 * variant compares the remaining space with what a new entity needs. Several lookups write into
 * the shared FLimiteDadoTO first, changing the values ObtemParametros reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Table access comes from members inherited from AbstractNegocio, such as Seleciona, Codigo,
    /// Tabela, Chave, SQLObj, NumeroUnidadeNegocio and the change events. This class adds the
    /// limit-specific mapping, caching and capacity arithmetic.
    /// </summary>
    public class LimiteDadosNegocio : AbstractNegocio, ILimiteDadosNegocio
    {
        /// <summary>
        /// Holds limit rules grouped by the string key CodTipoDado + "#" + CodTipoBalanca, for
        /// example "5#10" for data type 5 on scale type 10. ConsultaPorTipoDadoECodTipoBalanca
        /// fills it in one pass the first time it runs with the map empty. The map is static, so it
        /// is shared by all instances whatever their business unit, and nothing in this class
        /// clears it.
        /// </summary>
        private static Dictionary<String, List<AbstractTO>> FLimiteDados = new Dictionary<string, List<AbstractTO>>();
        /// <summary>
        /// Holds limit rules for the MGVIII path, grouped by data type code only.
        /// ConsultaPorTipoDadoEBalancasMGVIII fills it on its first call with the map empty. That
        /// method returns these lists to callers without copying, so callers must not modify them.
        /// </summary>
        private static Dictionary<int, List<AbstractTO>> FLimiteDadosMGVIII = new Dictionary<int, List<AbstractTO>>();
        /// <summary>
        /// Holds, per scale type, the result of ConsultaTipoDado: which of its thirteen preset data
        /// types have at least one limit rule. Each entry is computed once per scale type and
        /// served from here afterwards, and callers receive the cached dictionary itself.
        /// </summary>
        private static Dictionary<int, Dictionary<TipoDadoEnum, Boolean>> FLimiteDadosConsultaTipoDado = new Dictionary<int, Dictionary<TipoDadoEnum, bool>>();
        /// <summary>
        /// This is the record AtualizaDados loads and ObtemParametros turns into SQL parameters.
        /// ConsultaPorTipoDadoECodTipoBalanca and ConsultaTipoDado also overwrite its CodTipoDado
        /// or CodTipoBalanca, and ValorPadrao resets it in place, so anyone holding a reference to
        /// it sees those changes.
        /// </summary>
        public LimiteDadoTO FLimiteDadoTO { get; set; }

        /// <summary>
        /// Backing field for FornecedorN; it stays null until the first read.
        /// </summary>
        private FornecedorNegocio FFornecedorNegocio;
        /// <summary>
        /// This getter works like every sibling property below. It creates the business object on
        /// first read with this instance's business unit and links it to this instance through
        /// Link; later reads reuse it. The setter casts to the concrete FornecedorNegocio, so
        /// assigning another IFornecedorNegocio implementation throws InvalidCastException.
        /// Assigning null makes the next read create a fresh object. ObtemNumLinhasFornecedor and
        /// CalculaQuantidadePorUnidade use it.
        /// </summary>
        public IFornecedorNegocio FornecedorN
        {
            get
            {
                if (FFornecedorNegocio == null)
                {
                    FFornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    FFornecedorNegocio.Link(this);
                }
                return FFornecedorNegocio;
            }
            set
            {
                FFornecedorNegocio = (FornecedorNegocio)value;
            }
        }

        private InformacaoExtraNegocio FInformacaoExtraNegocio;
        /// <summary>
        /// Supplies the associated extra-information records for line and unit counts. It also
        /// loads single records for the line check in ExisteEspacoDisponivelMGVIII.
        /// </summary>
        public IInformacaoExtraNegocio InformacaoExtra
        {
            get
            {
                if (FInformacaoExtraNegocio == null)
                {
                    FInformacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    FInformacaoExtraNegocio.Link(this);
                }
                return FInformacaoExtraNegocio;
            }
            set
            {
                FInformacaoExtraNegocio = (InformacaoExtraNegocio)value;
            }
        }

        private InformacaoNutricionalNegocio FInformacaoNutricionalNegocio;
        /// <summary>
        /// Only CalculaQuantidadePorUnidade reads it, to count the nutritional records associated
        /// with a scale.
        /// </summary>
        public IInformacaoNutricionalNegocio InformacaoNutricional
        {
            get
            {
                if (FInformacaoNutricionalNegocio == null)
                {
                    FInformacaoNutricionalNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    FInformacaoNutricionalNegocio.Link(this);
                }
                return FInformacaoNutricionalNegocio;
            }
            set
            {
                FInformacaoNutricionalNegocio = (InformacaoNutricionalNegocio)value;
            }
        }


        private ParametroBalancaNegocio FParametroBalancaNegocio;
        /// <summary>
        /// Supplies the scale's parameters, namely the accumulation flag and the description type,
        /// which ConsultaLimitePorTipoDadoEBalanca filters rules against.
        /// </summary>
        public IParametroBalancaNegocio ParametroBalanca
        {
            get
            {
                if (FParametroBalancaNegocio == null)
                {
                    FParametroBalancaNegocio = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                    FParametroBalancaNegocio.Link(this);
                }
                return FParametroBalancaNegocio;
            }
            set
            {
                FParametroBalancaNegocio = (ParametroBalancaNegocio)value;
            }
        }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        /// <summary>
        /// Gives ConsultaLimitePorTipoDadoEBalanca the application-wide supplier-lot setting. The
        /// configuration is reloaded on each such call.
        /// </summary>
        public IConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                if (FConfiguracaoAplicacaoNegocio == null)
                {
                    FConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoAplicacaoNegocio.Link(this);
                }
                return FConfiguracaoAplicacaoNegocio;
            }
            set
            {
                FConfiguracaoAplicacaoNegocio = (ConfiguracaoAplicacaoNegocio)value;
            }
        }

        private EtiquetaLojaNegocio FEtiquetaLojaNegocio;
        /// <summary>
        /// ConsultaLimitePorTipoDadoEBalanca uses it to find the label tied to a scale, because
        /// label-specific rules must match that label.
        /// </summary>
        public IEtiquetaLojaNegocio EtiquetaLoja
        {
            get
            {
                if (FEtiquetaLojaNegocio == null)
                {
                    FEtiquetaLojaNegocio = new EtiquetaLojaNegocio(NumeroUnidadeNegocio);
                    FEtiquetaLojaNegocio.Link(this);
                }
                return FEtiquetaLojaNegocio;
            }
            set
            {
                FEtiquetaLojaNegocio = (EtiquetaLojaNegocio)value;
            }
        }

        private FracionadorNegocio FFracionadorNegocio;
        /// <summary>
        /// CalculaQuantidadePorUnidade counts these records per scale, and
        /// ObtemNumLinhasFracionador sums their lines.
        /// </summary>
        public IFracionadorNegocio Fracionador
        {
            get
            {
                if (FFracionadorNegocio == null)
                {
                    FFracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    FFracionadorNegocio.Link(this);
                }
                return FFracionadorNegocio;
            }
            set
            {
                FFracionadorNegocio = (FracionadorNegocio)value;
            }
        }

        private ConservacaoNegocio FConservacaoNegocio;
        /// <summary>
        /// Used the same way as Fracionador, but for conservation records.
        /// </summary>
        public IConservacaoNegocio Conservacao
        {
            get
            {
                if (FConservacaoNegocio == null)
                {
                    FConservacaoNegocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    FConservacaoNegocio.Link(this);
                }
                return FConservacaoNegocio;
            }
            set
            {
                FConservacaoNegocio = (ConservacaoNegocio)value;
            }
        }

        private CampoExtra1Negocio FCampoExtra1Negocio;
        /// <summary>
        /// Counted or summed by lines for CampoExtra1 capacity. The setter's concrete cast behaves
        /// as described for FornecedorN.
        /// </summary>
        public ICampoExtra1Negocio CampoExtra1
        {
            get
            {
                if (FCampoExtra1Negocio == null)
                {
                    FCampoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    FCampoExtra1Negocio.Link(this);
                }
                return FCampoExtra1Negocio;
            }
            set
            {
                FCampoExtra1Negocio = (CampoExtra1Negocio)value;
            }
        }

        private CampoExtra2Negocio FCampoExtra2Negocio;
        public ICampoExtra2Negocio CampoExtra2
        {
            get
            {
                if (FCampoExtra2Negocio == null)
                {
                    FCampoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    FCampoExtra2Negocio.Link(this);
                }
                return FCampoExtra2Negocio;
            }
            set
            {
                FCampoExtra2Negocio = (CampoExtra2Negocio)value;
            }
        }

        private ItemNegocio FItemNegocio;
        /// <summary>
        /// CalculaQuantidadePorUnidade uses it to count both the items and the special codes
        /// associated with a scale.
        /// </summary>
        public IItemNegocio Item
        {
            get
            {
                if (FItemNegocio == null)
                {
                    FItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    FItemNegocio.Link(this);
                }
                return FItemNegocio;
            }
            set
            {
                FItemNegocio = (ItemNegocio)value;
            }
        }

        private TaraNegocio FTaraNegocio;
        /// <summary>
        /// Counted per scale for Tara capacity.
        /// </summary>
        public ITaraNegocio Tara
        {
            get
            {
                if (FTaraNegocio == null)
                {
                    FTaraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
                    FTaraNegocio.Link(this);
                }
                return FTaraNegocio;
            }
            set
            {
                FTaraNegocio = (TaraNegocio)value;
            }
        }

        private SomNegocio FSomNegocio;
        /// <summary>
        /// Its list of associated sounds feeds both the slot total in ConsultaQtdUtilizadaSom and
        /// the gap search in ConsultaPosicaoSlotInicial.
        /// </summary>
        public ISomNegocio Som
        {
            get
            {
                if (FSomNegocio == null)
                {
                    FSomNegocio = new SomNegocio(NumeroUnidadeNegocio);
                    FSomNegocio.Link(this);
                }
                return FSomNegocio;
            }
            set
            {
                FSomNegocio = (SomNegocio)value;
            }
        }

        private ImagemEtiquetaNegocio FImagemEtiquetaNegocio;
        /// <summary>
        /// Provides the per-image size values used for the slot total and for the fit check in
        /// CalculoEspacoDisponivelImagem.
        /// </summary>
        public IImagemEtiquetaNegocio ImagemEtiqueta
        {
            get
            {
                if (FImagemEtiquetaNegocio == null)
                {
                    FImagemEtiquetaNegocio = new ImagemEtiquetaNegocio(NumeroUnidadeNegocio);
                    FImagemEtiquetaNegocio.Link(this);
                }
                return FImagemEtiquetaNegocio;
            }
            set
            {
                FImagemEtiquetaNegocio = (ImagemEtiquetaNegocio)value;
            }
        }

        private ImagemNegocio FImagemNegocio;
        /// <summary>
        /// Lists the images associated with a scale for ConsultaQtdUtilizadaImagem.
        /// </summary>
        public IImagemNegocio Imagem
        {
            get
            {
                if (FImagemNegocio == null)
                {
                    FImagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    FImagemNegocio.Link(this);
                }
                return FImagemNegocio;
            }
            set
            {
                FImagemNegocio = (ImagemNegocio)value;
            }
        }

        private ItemBalancaMGVIIINegocio FItemBalancaMGVIIINegocio;
        /// <summary>
        /// ConsultaQtdUtilizadaMGVIII takes its MGVIII item counts per scale family from here.
        /// </summary>
        public IItemBalancaMGVIIINegocio ItemBalancaMGVIII
        {
            get
            {
                if (FItemBalancaMGVIIINegocio == null)
                {
                    FItemBalancaMGVIIINegocio = new ItemBalancaMGVIIINegocio(NumeroUnidadeNegocio);
                    FItemBalancaMGVIIINegocio.Link(this);
                }
                return FItemBalancaMGVIIINegocio;
            }
            set
            {
                FItemBalancaMGVIIINegocio = (ItemBalancaMGVIIINegocio)value;
            }
        }

        private BalancaInfExtMGVIIINegocio FBalancaInfExtMGVIIINegocio;
        /// <summary>
        /// Its full record list gives the MGVIII extra-information count, which does not depend on
        /// the scale family.
        /// </summary>
        public IBalancaInfExtMGVIIINegocio BalancaInfExtMGVIII
        {
            get
            {
                if (FBalancaInfExtMGVIIINegocio == null)
                {
                    FBalancaInfExtMGVIIINegocio = new BalancaInfExtMGVIIINegocio(NumeroUnidadeNegocio);
                    FBalancaInfExtMGVIIINegocio.Link(this);
                }
                return FBalancaInfExtMGVIIINegocio;
            }
            set
            {
                FBalancaInfExtMGVIIINegocio = (BalancaInfExtMGVIIINegocio)value;
            }
        }

        private CampoExtra3Negocio FCampoExtra3Negocio;
        /// <summary>
        /// CalculaQuantidadePorUnidade reads it through the interface, while
        /// ObtemNumLinhasCampoExtra3 casts it to the concrete type.
        /// </summary>
        public ICampoExtra3Negocio CampoExtra3
        {
            get
            {
                if (FCampoExtra3Negocio == null)
                {
                    FCampoExtra3Negocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    FCampoExtra3Negocio.Link(this);
                }
                return FCampoExtra3Negocio;
            }
            set
            {
                FCampoExtra3Negocio = (CampoExtra3Negocio)value;
            }
        }

        private CampoExtra4Negocio FCampoExtra4Negocio;
        public ICampoExtra4Negocio CampoExtra4
        {
            get
            {
                if (FCampoExtra4Negocio == null)
                {
                    FCampoExtra4Negocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    FCampoExtra4Negocio.Link(this);
                }
                return FCampoExtra4Negocio;
            }
            set
            {
                FCampoExtra4Negocio = (CampoExtra4Negocio)value;
            }
        }

        private MidiaNegocio FMidiaNegocio;
        /// <summary>
        /// Midia usage is always a count of associated media, both in CalculaQuantidadePorUnidade
        /// and in ObtemNumLinhasMidia.
        /// </summary>
        public IMidiaNegocio Midia
        {
            get
            {
                if (FMidiaNegocio == null)
                {
                    FMidiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio);
                    FMidiaNegocio.Link(this);
                }
                return FMidiaNegocio;
            }
            set
            {
                FMidiaNegocio = (MidiaNegocio)value;
            }
        }

        /// <summary>
        /// Shared setup for both constructors. It binds the tbLimiteDados table definition and
        /// starts with an empty LimiteDadoTO. It then sets the table name and LMD_CODIGO as the key
        /// column for the base class.
        /// </summary>
        void ConstroiClasse()
        {
            SQLObj = new tbLimiteDados();
            FLimiteDadoTO = new LimiteDadoTO();

            Tabela = SQLObj.Nome;
            Chave = "LMD_CODIGO";
        }

        /// <summary>
        /// Binds this instance to the given business unit. Every lazily created sibling object is
        /// built with the same unit number.
        /// </summary>
        public LimiteDadosNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Uses the base parameterless constructor. ConstroiClasse still runs, so FLimiteDadoTO and
        /// the table binding are set up either way.
        /// </summary>
        public LimiteDadosNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads the first row of the first table into FLimiteDadoTO and Codigo; an empty first
        /// table resets the record instead. ChamaEventoDadoAtualizado fires last in both cases. On
        /// empty input, listeners therefore get the empty-record event from LimpaCampos first, then
        /// the updated event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                FLimiteDadoTO = MontaTO(dr) as LimiteDadoTO;
                Codigo = FLimiteDadoTO.Codigo;
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the shared FLimiteDadoTO in place and returns that same instance, not a new one.
        /// Nullable discriminators become null, the tri-state flags become DesconsiderarOpcao
        /// (written later as DBNull), numbers become 0 and Data becomes the current time.
        /// </summary>
        public LimiteDadoTO ValorPadrao()
        {
            FLimiteDadoTO.Codigo = String.Empty;
            FLimiteDadoTO.CodTipoDado = 0;
            FLimiteDadoTO.Valor = 0;
            FLimiteDadoTO.LinhasDescritivo = null;
            FLimiteDadoTO.Acumulados = PossuiInformacaoEnum.DesconsiderarOpcao;
            FLimiteDadoTO.Fornecedor = PossuiInformacaoEnum.DesconsiderarOpcao;
            FLimiteDadoTO.CodEtiqueta = null;
            FLimiteDadoTO.CodRam = null;
            FLimiteDadoTO.CodTipoBalanca = 0;
            FLimiteDadoTO.CodCartaoSom = null;
            FLimiteDadoTO.NumMaxLinhas = 0;
            FLimiteDadoTO.Data = DateTime.Now;
            FLimiteDadoTO.Observacao = String.Empty;

            return FLimiteDadoTO;
        }

        /// <summary>
        /// Clears Codigo before resetting the record, then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }


        /// <summary>
        /// Builds one parameter per column from FLimiteDadoTO, with names produced by
        /// TabelaBase.GetParametro. Nullable values go through NullAsDBNull and the tri-state flags
        /// go through PossuiInformacaoEnumAsBool. As a result, DesconsiderarOpcao is written as
        /// DBNull, and MontaTO reads that back as DesconsiderarOpcao.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] 
            { 
                new SqlParameter(TabelaBase.GetParametro("LMD_CODIGO"), FLimiteDadoTO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("TPD_CODIGO"), FLimiteDadoTO.CodTipoDado),
                new SqlParameter(TabelaBase.GetParametro("LMD_LIMITE"), FLimiteDadoTO.Valor),
                new SqlParameter(TabelaBase.GetParametro("LMD_LINHAS_DESCRITIVO"), Metodos.NullAsDBNull(FLimiteDadoTO.LinhasDescritivo)),
                new SqlParameter(TabelaBase.GetParametro("LMD_ACUMULADOS"), PossuiInformacaoEnumAsBool(FLimiteDadoTO.Acumulados)),
                new SqlParameter(TabelaBase.GetParametro("LMD_FORNECEDOR"), PossuiInformacaoEnumAsBool(FLimiteDadoTO.Fornecedor)),
                new SqlParameter(TabelaBase.GetParametro("ETQ_CODIGO"), Metodos.NullAsDBNull(FLimiteDadoTO.CodEtiqueta)),
                new SqlParameter(TabelaBase.GetParametro("RAM_CODIGO"), Metodos.NullAsDBNull(FLimiteDadoTO.CodRam)),
                new SqlParameter(TabelaBase.GetParametro("TPB_CODIGO"), FLimiteDadoTO.CodTipoBalanca),
                new SqlParameter(TabelaBase.GetParametro("CTS_CODIGO"), Metodos.NullAsDBNull(FLimiteDadoTO.CodCartaoSom)),
                new SqlParameter(TabelaBase.GetParametro("LMD_NUM_MAX_LINHAS"), Metodos.NullAsDBNull(FLimiteDadoTO.NumMaxLinhas)),
                new SqlParameter(TabelaBase.GetParametro("LMD_DATA"), FLimiteDadoTO.Data),
                new SqlParameter(TabelaBase.GetParametro("LMD_OBSERVACAO"), FLimiteDadoTO.Observacao),
                new SqlParameter(TabelaBase.GetParametro("LMD_FORMA_CALCULO"), FLimiteDadoTO.FormaCalculo)
            };
        }

        /// <summary>
        /// Maps Nao to false and Sim to true. Any other value, including DesconsiderarOpcao, stays
        /// DBNull.Value. This is the inverse of the bool? handling in MontaTO.
        /// </summary>
        private Object PossuiInformacaoEnumAsBool(PossuiInformacaoEnum possuiInformacaoEnum)
        {
            Object valor = DBNull.Value;
            switch (possuiInformacaoEnum)
            {
                case PossuiInformacaoEnum.Nao:
                    valor = false;
                    break;
                case PossuiInformacaoEnum.Sim:
                    valor = true;
                    break;
            }
            return valor;
        }

        public override void ValidaSalvar()
        {

        }

        /// <summary>
        /// Runs the named base query and maps every row of the first table through MontaTO; a
        /// result with no tables gives an empty list. Because MontaTO sets Codigo, Codigo ends up
        /// holding the last row's code.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(String queryAlias)
        {
            List<AbstractTO> ListaTO = new List<AbstractTO>();
            DataSet resultSet = base.Seleciona(queryAlias);
            if (resultSet.Tables.Count > 0)
                foreach (DataRow row in resultSet.Tables[0].Rows)
                    ListaTO.Add(MontaTO(row));
            return ListaTO;
        }

        /// <summary>
        /// The default listing uses the selecionarTodos query alias.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Returns the limit rules for one data type and scale type from the FLimiteDados cache.
        /// The first call that finds the cache empty loads the whole table into it. The result is a
        /// new list holding the cached TO references, so callers such as the VerificaLimiteDado
        /// methods can remove entries without disturbing the cache. Changes to the TOs themselves,
        /// however, are shared. A pair with no rules gives an empty list.
        /// </summary>
        public List<AbstractTO> ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum tipoDado, int codTipoBalanca)
        {
            // These assignments feed the key built further down, and as a side effect they
            // overwrite the current record's fields.
            FLimiteDadoTO.CodTipoDado = (int)tipoDado;
            FLimiteDadoTO.CodTipoBalanca = codTipoBalanca;
            int ultimoTipoDado = -1;
            int ultimoTipoBalanca = -1;
            String chaveLista = null;

            // Only an empty cache triggers the load. If the query returns no rows, the cache stays
            // empty and the next call queries again.
            if (FLimiteDados.Values.Count == 0)
            {
                List<AbstractTO> lstTmp = new List<AbstractTO>();
                DataSet resultSet = Seleciona(tbLimiteDados.QueryConsultaOrdenadaTipoDadoECodTipoBalanca, (SqlParameter[])null);
                if (resultSet.Tables.Count > 0)
                    foreach (DataRow row in resultSet.Tables[0].Rows)
                    {
                        LimiteDadoTO localTO = (LimiteDadoTO)MontaTO(row);

                        // Rows are grouped by detecting a change in the (type, scale type) pair.
                        // This relies on the query returning rows ordered by those two columns, so
                        // each pair's rows are consecutive. Example: rows (5,10), (5,10), (5,12)
                        // create key "5#10" with two rules and "5#12" with one. The -1 starting
                        // values guarantee that the first row opens a group.
                        if (ultimoTipoBalanca != localTO.CodTipoBalanca ||
                            ultimoTipoDado != localTO.CodTipoDado)
                        {
                            lstTmp = new List<AbstractTO>();
                            chaveLista = localTO.CodTipoDado + "#" + localTO.CodTipoBalanca;
                            FLimiteDados[chaveLista] = lstTmp;
                            ultimoTipoBalanca = localTO.CodTipoBalanca;
                            ultimoTipoDado = localTO.CodTipoDado;
                        }

                        lstTmp.Add(localTO);
                    }
            }

            // The key is rebuilt from FLimiteDadoTO, which still holds the arguments stored at the
            // top of the method.
            chaveLista = FLimiteDadoTO.CodTipoDado + "#" + FLimiteDadoTO.CodTipoBalanca;
            if (!FLimiteDados.ContainsKey(chaveLista))
            {
                return new List<AbstractTO>();
            }

            List<AbstractTO> resultado = new List<AbstractTO>();
            foreach (AbstractTO localTO in FLimiteDados[chaveLista])
            {
                resultado.Add(localTO);
            }

            return resultado;
        }

        /// <summary>
        /// Asks the database function fcConsultaCapacidade for the permitted, used and free amounts
        /// of one data type on one scale. MetodosBD refreshes the association parameters first. The
        /// TO is filled only when the result has exactly one table with exactly one row. Otherwise
        /// a default-constructed CapacidadeTO is returned, with TipoDado and BalancaTO left unset.
        /// </summary>
        public CapacidadeTO ConsultaCapacidade(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            //Preparando os parãmetros de associação
            MetodosBD.AtualizaParametrosAssociacao(NumeroUnidadeNegocio);

            // The parameter values are the data type's integer code and the scale's Codigo as held
            // on the TO.
            SqlParameter[] parametros = new SqlParameter[]
                {
                    Funcoes.CriaParametro("TPD_CODIGO", (int)tipoDado),
                    Funcoes.CriaParametro("BAL_CODIGO", balancaTO.Codigo),
                };

            // The DataSet is disposed when the using block ends, after its values have been copied
            // into the TO. Convert.ToInt32 throws on DBNull, so a null in any of the integer
            // columns read raises an exception.
            using (DataSet resultSet = Seleciona("select top 1 * from dbo.fcConsultaCapacidade(@TPD_CODIGO,@BAL_CODIGO)", parametros, true, false))
            {
                DataRow row = null;
                CapacidadeTO localTO = new CapacidadeTO();
                if (resultSet.Tables.Count == 1 && resultSet.Tables[0].Rows.Count == 1)
                {
                    row = resultSet.Tables[0].Rows[0];
                    localTO.QtdPermitida = Convert.ToInt32(row["qtdPermitida"]);
                    localTO.QtdUtilizada = Convert.ToInt32(row["qtdUtilizada"]);
                    localTO.EspacoLivre = Convert.ToInt32(row["espacoLivre"]);
                    localTO.TipoDado = tipoDado;
                    // The scale is kept on the result because the image branch of
                    // ExisteEspacoDisponivel reads its Codigo.
                    localTO.BalancaTO = balancaTO;
                    localTO.FormaCalculo = (FormaCalculoEnum)(Convert.ToInt32(row["FormaCalculo"]));
                    localTO.NumMaxLinhas = Convert.ToInt32(row["numMaxLinhas"]);
                }

                return localTO;
            }
        }

        /// <summary>
        /// Tem como finalidade obter a lista de TipoDadoEnum referente a FormaCalculoEnum = (2 ou 3)
        /// </summary>
        /// <param name="codigoTipoBalanca"> Código do TipoBalança</param>
        private List<TipoDadoEnum> ConsultaTipoDadoPorFormaCalculo2ou3(int codigoTipoBalanca)
        {
            List<TipoDadoEnum> tipoDados = new List<TipoDadoEnum>();
            // The query runs without explicit parameters. Each row's TPD_CODIGO is cast to
            // TipoDadoEnum, and a result with no tables gives an empty list.
            DataSet resultTipoDadoFormaCalculo = Seleciona(tbLimiteDados.QueryConsultaTipoDadoPorFormaCalculo2ou3);
            if (resultTipoDadoFormaCalculo.Tables.Count > 0)
                foreach (DataRow row in resultTipoDadoFormaCalculo.Tables[0].Rows)
                    tipoDados.Add((TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]));

            return tipoDados;
        }

        /// <summary>
        /// Computes MGVIII capacity for one data type. balancaEntradaSaida picks which scale type's
        /// rules apply: code 12 when true, 10 otherwise. The first rule supplies FormaCalculo, the
        /// permitted amount comes from the MGVIII cache, and the used amount comes from
        /// ConsultaQtdUtilizadaMGVIII. With no rule for the chosen scale type, a default
        /// CapacidadeTO is returned. BalancaTO is not set here, unlike in ConsultaCapacidade.
        /// </summary>
        public CapacidadeTO ConsultaCapacidadeMGVIII(TipoDadoEnum tipoDado, Boolean balancaEntradaSaida)
        {
            List<AbstractTO> limiteDados = new List<AbstractTO>();

            if (balancaEntradaSaida)
                limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, 12);
            else
            {
                limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, 10);
            }

            // Verifica se limiteDados está preenchido e continua com o método
            if (limiteDados.Count != 0)
            {
                // Only the first rule's FormaCalculo is used, even when several rules exist.
                FormaCalculoEnum formaCalculo = ((LimiteDadoTO)limiteDados.ToArray()[0]).FormaCalculo;
                // The permitted amount does not depend on balancaEntradaSaida, because
                // ConsultaQtdPermitidaMGVIII looks it up by data type alone.
                int qtdPermitida = ConsultaQtdPermitidaMGVIII(tipoDado);
                int qtdUtilizada = 0;
                int espacoLivre = 0;

                //TipoDado Item contempla os dois tipos de balanças MGVIII (entrada/saida e família de saída).
                if (tipoDado == TipoDadoEnum.Item)
                {
                    // Both families draw on one item pool: QtdUtilizada reports only this family's
                    // items, but the free space subtracts both. Example: 1000 permitted, 300 used
                    // here and 200 in the other family gives QtdUtilizada 300 and EspacoLivre 500.
                    if (balancaEntradaSaida)
                    {
                        qtdUtilizada = ConsultaQtdUtilizadaMGVIII(tipoDado, balancaEntradaSaida);
                        int qtdItensUtilizadosFamilia = ConsultaQtdUtilizadaMGVIII(tipoDado, !balancaEntradaSaida);
                        espacoLivre = qtdPermitida - qtdUtilizada - qtdItensUtilizadosFamilia;
                    }
                    else
                    {
                        qtdUtilizada = ConsultaQtdUtilizadaMGVIII(tipoDado, balancaEntradaSaida);
                        int qtdItensUtilizadosEntradaSaida = ConsultaQtdUtilizadaMGVIII(tipoDado, !balancaEntradaSaida);
                        espacoLivre = qtdPermitida - qtdUtilizada - qtdItensUtilizadosEntradaSaida;
                    }
                }
                else
                {
                    // Other data types subtract only this family's usage. For types
                    // ConsultaQtdUtilizadaMGVIII does not handle, that usage is 0, so EspacoLivre
                    // equals QtdPermitida.
                    qtdUtilizada = ConsultaQtdUtilizadaMGVIII(tipoDado, balancaEntradaSaida);
                    espacoLivre = qtdPermitida - qtdUtilizada;
                }

                return new CapacidadeTO()
                {
                    QtdPermitida = qtdPermitida,
                    QtdUtilizada = qtdUtilizada,
                    EspacoLivre = espacoLivre,
                    TipoDado = tipoDado,
                    BalancaEntradaSaida = balancaEntradaSaida,
                    FormaCalculo = formaCalculo
                };
            }

            return new CapacidadeTO();
        }

        /// <summary>
        /// Returns the used amount of one data type on one scale, measured the way the first
        /// matching rule's FormaCalculo says. PorUnidade and Acumulado count associated records.
        /// ResponsavelNumMaxLinhas sums their lines, capped by the rule's NumMaxLinhas.
        /// PorTamanhoArquivo sums sound slots or image sizes. No rule, or any other calculation
        /// form, gives 0.
        /// </summary>
        private int ConsultaQtdUtilizada(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int contador = 0;
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);

            if (limiteDados.Count == 0)
                return 0;

            LimiteDadoTO limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];

            FormaCalculoEnum formaCalculo = limiteDadoTO.FormaCalculo;

            if (FormaCalculoEnum.PorUnidade == formaCalculo ||
                FormaCalculoEnum.Acumulado == formaCalculo)
            {
                contador = CalculaQuantidadePorUnidade(tipoDado, balancaTO);
            }
            else if (FormaCalculoEnum.ResponsavelNumMaxLinhas == formaCalculo)
            {
                // The first rule's NumMaxLinhas caps each record's line count; a value of 0 means
                // no cap.
                contador = CalculaQuantidadePorUnidadeMemoria(tipoDado, balancaTO, limiteDadoTO.NumMaxLinhas);
            }
            else if (FormaCalculoEnum.PorTamanhoArquivo == formaCalculo)
            {
                contador = CalculaQuantidadePorSlots(tipoDado, balancaTO);
            }

            return contador;
        }

        /// <summary>
        /// Slot-based usage exists only for Som and Imagem; every other type yields 0.
        /// </summary>
        private int CalculaQuantidadePorSlots(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int quantidade = 0;
            if (tipoDado == TipoDadoEnum.Som)
                quantidade = ConsultaQtdUtilizadaSom(balancaTO);
            if (tipoDado == TipoDadoEnum.Imagem)
                quantidade = ConsultaQtdUtilizadaImagem(balancaTO);
            return quantidade;
        }

        /// <summary>
        /// Sums the line counts of the records associated with the scale for types measured by
        /// lines, starting from 0. Types without a case here, such as Item or Tara, give 0.
        /// </summary>
        private int CalculaQuantidadePorUnidadeMemoria(TipoDadoEnum tipoDado, BalancaTO balancaTO, int numMaxLinhas)
        {
            int quantidade = 0;
            switch (tipoDado)
            {
                case TipoDadoEnum.InformacaoExtra:
                    quantidade = ObtemNumLinhasInfoExtra(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.Fornecedor:
                    quantidade = ObtemNumLinhasFornecedor(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.Fracionador:
                    quantidade = ObtemNumLinhasFracionador(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.Conservacao:
                    quantidade = ObtemNumLinhasConservacao(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.CampoExtra1:
                    quantidade = ObtemNumLinhasCampoExtra1(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.CampoExtra2:
                    quantidade = ObtemNumLinhasCampoExtra2(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.CampoExtra3:
                    quantidade = ObtemNumLinhasCampoExtra3(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.CampoExtra4:
                    quantidade = ObtemNumLinhasCampoExtra4(balancaTO, numMaxLinhas, quantidade);
                    break;
                case TipoDadoEnum.Midia:
                    quantidade = ObtemNumLinhasMidia(balancaTO, numMaxLinhas, quantidade);
                    break;
            }

            return quantidade;
        }

        /// <summary>
        /// Adds each associated record's NumeroLinhas to quantidade, capped at numMaxLinhas when
        /// that is non-zero. Example with numMaxLinhas 3 and records of 2, 5 and 3 lines: 2 + 3 + 3
        /// = 8. With numMaxLinhas 0 the sum is 10. The sibling ObtemNumLinhas methods follow the
        /// same rule for their own record types, except ObtemNumLinhasMidia.
        /// </summary>
        private Int32 ObtemNumLinhasCampoExtra3(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstCampoExtra2 = ((CampoExtra3Negocio)CampoExtra3).ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
            foreach (CampoExtra2TO campoExtra2TO in lstCampoExtra2)
            {
                if (numMaxLinhas != 0)
                {
                    if (campoExtra2TO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Same capped line sum as ObtemNumLinhasCampoExtra3, for CampoExtra4 records.
        /// </summary>
        private Int32 ObtemNumLinhasCampoExtra4(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstCampoExtra2 = ((CampoExtra4Negocio)CampoExtra4).ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
            foreach (CampoExtra2TO campoExtra2TO in lstCampoExtra2)
            {
                if (numMaxLinhas != 0)
                {
                    if (campoExtra2TO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Ignores both numMaxLinhas and the incoming quantidade; the result is just the number of
        /// associated media.
        /// </summary>
        private Int32 ObtemNumLinhasMidia(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstMidiasAssociadas = ((MidiaNegocio)Midia).ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));
            return lstMidiasAssociadas.Count;
        }

        /// <summary>
        /// Capped line sum for CampoExtra2 records, using the selecionarCamposExtra2Associados
        /// query alias.
        /// </summary>
        private Int32 ObtemNumLinhasCampoExtra2(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstCampoExtra2 = ((CampoExtra2Negocio)CampoExtra2).ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados");
            foreach (CampoExtra2TO campoExtra2TO in lstCampoExtra2)
            {
                if (numMaxLinhas != 0)
                {
                    if (campoExtra2TO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + campoExtra2TO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum for CampoExtra1 records.
        /// </summary>
        private Int32 ObtemNumLinhasCampoExtra1(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstCampoExtra = ((CampoExtra1Negocio)CampoExtra1).ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados");
            foreach (CampoExtra1TO campoExtraTO in lstCampoExtra)
            {
                if (numMaxLinhas != 0)
                {
                    if (campoExtraTO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + campoExtraTO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + campoExtraTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum for conservation records.
        /// </summary>
        private Int32 ObtemNumLinhasConservacao(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstConservacao = ((ConservacaoNegocio)Conservacao).ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas");
            foreach (ConservacaoTO conservacaoTO in lstConservacao)
            {
                if (numMaxLinhas != 0)
                {
                    if (conservacaoTO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + conservacaoTO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + conservacaoTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum for fracionador records.
        /// </summary>
        private Int32 ObtemNumLinhasFracionador(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstFracionador = ((FracionadorNegocio)Fracionador).ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados");
            foreach (FracionadorTO fracionadorTO in lstFracionador)
            {
                if (numMaxLinhas != 0)
                {
                    if (fracionadorTO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + fracionadorTO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + fracionadorTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum for supplier records, read through the FornecedorN property.
        /// </summary>
        private Int32 ObtemNumLinhasFornecedor(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstFornecedor = ((FornecedorNegocio)FornecedorN).ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados");
            foreach (FornecedorTO fornecedorTO in lstFornecedor)
            {
                if (numMaxLinhas != 0)
                {
                    if (fornecedorTO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + fornecedorTO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + fornecedorTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum for extra-information records.
        /// </summary>
        private Int32 ObtemNumLinhasInfoExtra(BalancaTO balancaTO, Int32 numMaxLinhas, Int32 quantidade)
        {
            var lstInfoExtra = ((InformacaoExtraNegocio)InformacaoExtra).ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas");
            foreach (InformacaoExtraTO infoExtraTO in lstInfoExtra)
            {
                if (numMaxLinhas != 0)
                {
                    if (infoExtraTO.NumeroLinhas > numMaxLinhas)
                    {
                        quantidade = quantidade + numMaxLinhas;
                    }
                    else
                    {
                        quantidade = quantidade + infoExtraTO.NumeroLinhas;
                    }
                }
                else
                {
                    quantidade = quantidade + infoExtraTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Counts the records associated with the scale for per-unit types. Special codes are the
        /// exception: their count is capped at the permitted amount, so usage never reports more
        /// than the limit. Types without a case here, such as Imagem and Som, give 0.
        /// </summary>
        private int CalculaQuantidadePorUnidade(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int quantidade = 0;

            switch (tipoDado)
            {
                case TipoDadoEnum.InformacaoNutricional:
                    quantidade = ((InformacaoNutricionalNegocio)InformacaoNutricional).ConsultaInformacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoNutriAssociadas").Count;
                    break;
                case TipoDadoEnum.InformacaoExtra:
                    quantidade = ((InformacaoExtraNegocio)InformacaoExtra).ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas").Count;
                    break;
                case TipoDadoEnum.Fornecedor:
                    quantidade = ((FornecedorNegocio)FornecedorN).ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados").Count;
                    break;
                case TipoDadoEnum.Fracionador:
                    quantidade = ((FracionadorNegocio)Fracionador).ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados").Count;
                    break;
                case TipoDadoEnum.Conservacao:
                    quantidade = ((ConservacaoNegocio)Conservacao).ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas").Count;
                    break;
                case TipoDadoEnum.CampoExtra1:
                    quantidade = ((CampoExtra1Negocio)CampoExtra1).ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados").Count;
                    break;
                case TipoDadoEnum.CampoExtra2:
                    quantidade = ((CampoExtra2Negocio)CampoExtra2).ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados").Count;
                    break;
                case TipoDadoEnum.Item:
                    List<AbstractTO> itens = ((ItemNegocio)Item).ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo), "itensAssociadosBalanca", true);
                    quantidade = itens.Count;
                    break;
                case TipoDadoEnum.CodigoEspecial:
                    List<AbstractTO> codEspecial = ((ItemNegocio)Item).ConsultaItensCodigoEspecial(Convert.ToInt32(balancaTO.Codigo));
                    // Getting the permitted amount runs the full rule selection in
                    // ConsultaLimitePorTipoDadoEBalanca. Example: 120 special codes with a
                    // permitted amount of 100 reports 100 used.
                    Int32 qtdPermitida = ConsultaQtdPermitida(TipoDadoEnum.CodigoEspecial, balancaTO);
                    if (codEspecial.Count > qtdPermitida)
                    {
                        quantidade = qtdPermitida;
                    }
                    else
                    {
                        quantidade = codEspecial.Count;
                    }
                    break;
                case TipoDadoEnum.Tara:
                    quantidade = ((TaraNegocio)Tara).ConsultaTarasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo)).Count;
                    break;
                case TipoDadoEnum.CampoExtra3:
                    quantidade = CampoExtra3.ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false).Count;
                    break;
                case TipoDadoEnum.CampoExtra4:
                    quantidade = CampoExtra4.ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false).Count;
                    break;
                case TipoDadoEnum.Midia:
                    quantidade = Midia.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo)).Count;
                    break;
            }

            return quantidade;
        }

        /// <summary>
        /// Computes MGVIII usage. Items are counted within the scale family selected by
        /// balancaEntradaSaida. Extra information counts every BalancaInfExtMGVIII record
        /// regardless of the flag. A null list counts as 0, and other data types give 0.
        /// </summary>
        private int ConsultaQtdUtilizadaMGVIII(TipoDadoEnum tipoDado, Boolean balancaEntradaSaida)
        {
            int quantidade = 0;
            switch (tipoDado)
            {
                case TipoDadoEnum.Item:

                    List<AbstractTO> itensBalancaMGVIII = ((ItemBalancaMGVIIINegocio)ItemBalancaMGVIII).ConsultaPorFamiliaBalanca(balancaEntradaSaida);
                    quantidade = itensBalancaMGVIII == null ? 0 : itensBalancaMGVIII.Count;

                    break;
                case TipoDadoEnum.InformacaoExtra:

                    List<AbstractTO> informacaoExtraBalanca = ((BalancaInfExtMGVIIINegocio)BalancaInfExtMGVIII).SelecionaTOs();
                    quantidade = informacaoExtraBalanca == null ? 0 : informacaoExtraBalanca.Count;

                    break;
            }

            return quantidade;
        }

        /// <summary>
        /// Totals the slots occupied by the sounds associated with the scale; an empty list gives
        /// 0.
        /// </summary>
        private int ConsultaQtdUtilizadaSom(BalancaTO balancaTO)
        {
            List<BalancaSomTO> sonsAssociados = ((SomNegocio)Som).ConsultaSonsAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo));
            int espacoUtilizado = 0;
            foreach (BalancaSomTO balancaSomTO in sonsAssociados)
            {
                espacoUtilizado += balancaSomTO.Slots;
            }
            return espacoUtilizado;
        }

        /// <summary>
        /// Totals the space of the images associated with the scale. For each image it adds the
        /// value ImagemEtiqueta's ConsultaValorTamanhoImagem returns for this scale and image, so
        /// that lookup runs once per image.
        /// </summary>
        private int ConsultaQtdUtilizadaImagem(BalancaTO balancaTO)
        {
            ImagemNegocio imagemNegocio = (ImagemNegocio)Imagem;
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = (ImagemEtiquetaNegocio)ImagemEtiqueta;
            List<AbstractTO> imagensAssociadas = imagemNegocio.ConsultaImagensAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarImagensAssociadas");
            int espacoUtilizado = 0;
            foreach (ImagemTO imagemTO in imagensAssociadas)
            {
                espacoUtilizado += imagemEtiquetaNegocio.ConsultaValorTamanhoImagem(Convert.ToInt32(balancaTO.Codigo), Convert.ToInt32(imagemTO.Codigo));
            }
            return espacoUtilizado;
        }

        /// <summary>
        /// Reports which optional discriminator columns are set on the first rule for this data
        /// type and scale type. No rule gives an empty dictionary. Otherwise all six keys are
        /// present, each false unless its column applies.
        /// </summary>
        public Dictionary<ParametroCapacidadeEnum, bool> ConsultaParametrosCapacidade(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            List<AbstractTO> limiteDados = this.ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);

            Dictionary<ParametroCapacidadeEnum, bool> parametroCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();

            if (limiteDados.Count == 0)
                return parametroCapacidade;

            // Only the first rule for the pair is inspected; any further rules are ignored here.
            LimiteDadoTO limiteDadosTO = (LimiteDadoTO)limiteDados.ToArray()[0];

            parametroCapacidade.Add(ParametroCapacidadeEnum.ItensBalanca, false);
            parametroCapacidade.Add(ParametroCapacidadeEnum.UsaInformacaoDadosAcumulados, false);
            parametroCapacidade.Add(ParametroCapacidadeEnum.UtilizaCadastroFornecedorLote, false);
            parametroCapacidade.Add(ParametroCapacidadeEnum.ParamFoto1, false);
            parametroCapacidade.Add(ParametroCapacidadeEnum.PorQuantidadeMemoriaRAM, false);
            parametroCapacidade.Add(ParametroCapacidadeEnum.UtilizaGerenciadorDeSons, false);

            // A null or zero LinhasDescritivo leaves ItensBalanca false.
            if (limiteDadosTO.LinhasDescritivo != null && limiteDadosTO.LinhasDescritivo != 0)
                parametroCapacidade[ParametroCapacidadeEnum.ItensBalanca] = true;

            // Only Sim counts here; Nao and DesconsiderarOpcao both leave the flag false.
            if (limiteDadosTO.Acumulados != PossuiInformacaoEnum.DesconsiderarOpcao && limiteDadosTO.Acumulados == PossuiInformacaoEnum.Sim)
                parametroCapacidade[ParametroCapacidadeEnum.UsaInformacaoDadosAcumulados] = true;

            // Unlike accumulation, any explicit value counts here: both Sim and Nao set this flag.
            if (limiteDadosTO.Fornecedor != PossuiInformacaoEnum.DesconsiderarOpcao)
                parametroCapacidade[ParametroCapacidadeEnum.UtilizaCadastroFornecedorLote] = true;

            // The label, RAM and sound card flags are true whenever the rule names a code,
            // whatever that code is.
            if (limiteDadosTO.CodEtiqueta != null)
                parametroCapacidade[ParametroCapacidadeEnum.ParamFoto1] = true;

            if (limiteDadosTO.CodRam != null)
                parametroCapacidade[ParametroCapacidadeEnum.PorQuantidadeMemoriaRAM] = true;

            if (limiteDadosTO.CodCartaoSom != null)
                parametroCapacidade[ParametroCapacidadeEnum.UtilizaGerenciadorDeSons] = true;

            return parametroCapacidade;
        }

        /// <summary>
        /// Returns the permitted amount from the rule selected for this scale. When no rule
        /// survives filtering, the LimiteDadoVazio fallback makes it 0.
        /// </summary>
        private int ConsultaQtdPermitida(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            return ConsultaLimitePorTipoDadoEBalanca(tipoDado, balancaTO).Valor;
        }

        /// <summary>
        /// Builds a fallback rule from the scale's own settings when no stored rule applies. It
        /// mirrors the scale's accumulation, supplier-lot use, label, RAM, sound card and
        /// description type. It carries Valor 0, PorUnidade and NumMaxLinhas 0, so the data type
        /// ends up with no permitted capacity.
        /// </summary>
        private LimiteDadoTO LimiteDadoVazio(BalancaTO balancaTO, ParametroBalancaTO parametroBalancaTO,
            TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadoTO = new LimiteDadoTO();

            limiteDadoTO.CodTipoBalanca = balancaTO.CodTipoBalanca;
            limiteDadoTO.CodTipoDado = (int)tipoDado;
            if (parametroBalancaTO.AtivaAcumulados)
                limiteDadoTO.Acumulados = PossuiInformacaoEnum.Sim;
            else
                limiteDadoTO.Acumulados = PossuiInformacaoEnum.Nao;
            limiteDadoTO.CodCartaoSom = balancaTO.CodCartaoSom;
            if (etiquetaTO != null)
                limiteDadoTO.CodEtiqueta = etiquetaTO.CodigoEtiqueta;
            limiteDadoTO.CodRam = balancaTO.CodQtdMemoriaRAM;
            if (utilizaCadFornLote)
                limiteDadoTO.Fornecedor = PossuiInformacaoEnum.Sim;
            else
                limiteDadoTO.Fornecedor = PossuiInformacaoEnum.Nao;
            // The description type enum is stored as its integer, the same form
            // VerificaLimiteDadoItem compares against.
            limiteDadoTO.LinhasDescritivo = (int)parametroBalancaTO.TipoDescritivo;
            limiteDadoTO.FormaCalculo = FormaCalculoEnum.PorUnidade;
            limiteDadoTO.NumMaxLinhas = 0;
            limiteDadoTO.Valor = 0;

            return limiteDadoTO;
        }

        /// <summary>
        /// Filters item rules down to those compatible with this scale and returns the first
        /// survivor, or the LimiteDadoVazio fallback when none is left. A null discriminator, a
        /// zero LinhasDescritivo or a DesconsiderarOpcao flag never excludes a rule. The list is
        /// shortened in place, but the caller passes in the copy from
        /// ConsultaPorTipoDadoECodTipoBalanca, so the cache is untouched. Example: rule A (RAM code
        /// 2) and rule B (no RAM) on a scale with RAM code 4 leaves B.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoItem(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO,
            BalancaTO balancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadosTO = null;

            // Removing at i and then decrementing both i and count keeps the loop on the element
            // that shifted into position i, and stops the loop at the shorter end.
            int count = limiteDados.Count;
            for (int i = 0; i < count; i++)
            {
                limiteDadosTO = (LimiteDadoTO)limiteDados[i];
                // A description-line rule must equal the scale's TipoDescritivo as an integer;
                // null or 0 means the rule does not care.
                if (limiteDadosTO.LinhasDescritivo != null && limiteDadosTO.LinhasDescritivo != 0 &&
                    limiteDadosTO.LinhasDescritivo != (int)parametroBalancaTO.TipoDescritivo)
                {
                    limiteDados.RemoveAt(i);
                    i--;
                    count--;
                    continue;
                }

                // Only a Nao rule on a scale with accumulation active is dropped. A Sim rule is
                // kept even when accumulation is off.
                if (limiteDadosTO.Acumulados != PossuiInformacaoEnum.DesconsiderarOpcao &&
                    limiteDadosTO.Acumulados == PossuiInformacaoEnum.Nao &&
                    parametroBalancaTO.AtivaAcumulados)
                {
                    limiteDados.RemoveAt(i);
                    i--;
                    count--;
                    continue;
                }

                // A rule for the supplier-lot register is dropped when it disagrees with the
                // application's use of that register.
                if (limiteDadosTO.Fornecedor != PossuiInformacaoEnum.DesconsiderarOpcao &&
                    (limiteDadosTO.Fornecedor == PossuiInformacaoEnum.Sim) !=
                    utilizaCadFornLote)
                {
                    limiteDados.RemoveAt(i);
                    i--;
                    count--;
                    continue;
                }

                // A label-specific rule needs the scale to have a label with the same code; if the
                // scale has no label, the rule is always dropped.
                if (limiteDadosTO.CodEtiqueta != null &&
                    (etiquetaTO == null || limiteDadosTO.CodEtiqueta != Convert.ToInt32(etiquetaTO.CodigoEtiqueta)))
                {
                    limiteDados.RemoveAt(i);
                    i--;
                    count--;
                    continue;
                }

                // A RAM-specific rule survives only on a scale with the same RAM code. This is the
                // last check, so it needs no continue.
                if (limiteDadosTO.CodRam != null)
                {
                    if (limiteDadosTO.CodRam != balancaTO.CodQtdMemoriaRAM)
                    {
                        limiteDados.RemoveAt(i);
                        i--;
                        count--;
                    }
                }
            }

            if (limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);

            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }

        /// <summary>
        /// Keeps supplier rules whose Fornecedor flag agrees with the application's supplier-lot
        /// setting, or that ignore it, and returns the first one left or the fallback. The two
        /// removal conditions exclude each other, so each element is removed at most once even
        /// though the second check follows the first without continue.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoFornecedor(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO,
            BalancaTO balancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadosTO = null;

            int count = limiteDados.Count;
            for (int i = 0; i < count; i++)
            {
                limiteDadosTO = (LimiteDadoTO)limiteDados[i];
                if (limiteDadosTO.Fornecedor != PossuiInformacaoEnum.DesconsiderarOpcao)
                {
                    if (limiteDadosTO.Fornecedor == PossuiInformacaoEnum.Sim &&
                        !utilizaCadFornLote)
                    {
                        limiteDados.RemoveAt(i);
                        i--;
                        count--;
                    }

                    if (limiteDadosTO.Fornecedor == PossuiInformacaoEnum.Nao &&
                        utilizaCadFornLote)
                    {
                        limiteDados.RemoveAt(i);
                        i--;
                        count--;
                    }
                }
            }

            if (limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);

            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }

        /// <summary>
        /// Keeps sound rules that have no sound card or that match the scale's sound card code, and
        /// returns the first one left or the fallback.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoSom(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO,
            BalancaTO balancaTO, TipoDadoEnum tipoDado, bool utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadosTO = null;

            int count = limiteDados.Count;
            for (int i = 0; i < count; i++)
            {
                limiteDadosTO = (LimiteDadoTO)limiteDados[i];
                if (limiteDadosTO.CodCartaoSom != null &&
                    limiteDadosTO.CodCartaoSom != balancaTO.CodCartaoSom)
                {
                    limiteDados.RemoveAt(i);
                    i--;
                    count--;
                }
            }

            if (limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);

            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }

        /// <summary>
        /// Selects the single rule that governs a data type on a given scale. First it gathers what
        /// the filters need: the scale's parameters, the current application configuration and the
        /// scale's label. Fornecedor, Item and Som then go through their own filters, and every
        /// other type takes the first rule unchanged. With no rules at all, the LimiteDadoVazio
        /// fallback is returned.
        /// </summary>
        private LimiteDadoTO ConsultaLimitePorTipoDadoEBalanca(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            // This is a copy of the cached rules, so the filters below can remove entries freely.
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);

            // LimiteDadoVazio and VerificaLimiteDadoItem read AtivaAcumulados and TipoDescritivo
            // from these parameters.
            ParametroBalancaTO parametroBalancaTO = ((ParametroBalancaNegocio)ParametroBalanca).ConsultaPorCodBalanca(Convert.ToInt32(balancaTO.Codigo));

            ConfiguracaoAplicacaoNegocio configuracaoNegocio = (ConfiguracaoAplicacaoNegocio)ConfiguracaoAplicacao;
            // The configuration is reloaded before FConfiguracaoAplicacaoTO is read, so the
            // supplier-lot setting reflects the current configuration.
            configuracaoNegocio.CarregaConfiguracaoAtual();
            Boolean utilizaCadFornLote = configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;

            // When this is null, label-specific item rules are dropped and the fallback leaves
            // CodEtiqueta unset.
            EtiquetaLojaTO etiquetaTO = ((EtiquetaLojaNegocio)EtiquetaLoja).ConsultaEtiquetaPorCodBalanca(Convert.ToInt32(balancaTO.Codigo));

            // Built up front as the answer for an empty rule list. The filters build their own
            // fallback if they empty the list.
            LimiteDadoTO limiteDadosTO = LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);

            if (limiteDados.Count != 0)
            {
                switch (tipoDado)
                {
                    case TipoDadoEnum.Fornecedor:
                        limiteDadosTO = VerificaLimiteDadoFornecedor(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
                        break;
                    case TipoDadoEnum.Item:
                        limiteDadosTO = VerificaLimiteDadoItem(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
                        break;
                    case TipoDadoEnum.Som:
                        limiteDadosTO = VerificaLimiteDadoSom(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
                        break;
                    // Other types ignore the discriminators entirely, and the first rule in query
                    // order wins.
                    default:
                        limiteDadosTO = (LimiteDadoTO)limiteDados.ToArray()[0];
                        break;
                }
            }

            return limiteDadosTO;
        }

        /// <summary>
        /// Returns the permitted MGVIII amount for a data type: the Valor of its first cached rule,
        /// or 0 when there is none.
        /// </summary>
        private int ConsultaQtdPermitidaMGVIII(TipoDadoEnum tipoDado)
        {
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoEBalancasMGVIII(tipoDado);

            if (limiteDados.Count == 0)
                return 0;

            return ((LimiteDadoTO)limiteDados.ToArray()[0]).Valor;
        }

        private List<AbstractTO> ConsultaPorTipoDadoEBalancasMGVIII(TipoDadoEnum tipoDado)
        {
            List<AbstractTO> lstLimiteDados = new List<AbstractTO>();
            int ultimoTipoDado = -1;

            if (FLimiteDadosMGVIII.Count == 0)
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@TPD_CODIGO", tipoDado);

                DataSet resultSet = Seleciona(tbLimiteDados.QueryConsultaOrdenadoTipoDadoEBalancasMGVIII, parametros);
                if (resultSet.Tables.Count > 0)
                    foreach (DataRow row in resultSet.Tables[0].Rows)
                    {
                        LimiteDadoTO localTO = (LimiteDadoTO)MontaTO(row);
                        // As in ConsultaPorTipoDadoECodTipoBalanca, a change of CodTipoDado opens
                        // a new group, so rows of one type must arrive together.
                        if (ultimoTipoDado != localTO.CodTipoDado)
                        {
                            lstLimiteDados = new List<AbstractTO>();
                            FLimiteDadosMGVIII[localTO.CodTipoDado] = lstLimiteDados;
                            ultimoTipoDado = localTO.CodTipoDado;
                        }

                        lstLimiteDados.Add(localTO);
                    }
            }

            if (!FLimiteDadosMGVIII.ContainsKey((int)tipoDado))
            {
                return new List<AbstractTO>();
            }

            // The cached list itself is returned, not a copy.
            return FLimiteDadosMGVIII[(int)tipoDado];
        }

        /// <summary>
        /// Decides whether one more entity fits, given a CapacidadeTO from ConsultaCapacidade. Each
        /// data type has its own test, and entidadeTO must be the type that test casts to. That is
        /// EntidadeComLinhasAbstractTO for line-based types, ImagemTO for Imagem and SomTO for Som;
        /// a mismatched type throws InvalidCastException. Item, CodigoEspecial,
        /// InformacaoNutricional and Tara ignore entidadeTO.
        /// </summary>
        public bool ExisteEspacoDisponivel(CapacidadeTO capacidadeTO, AbstractTO entidadeTO)
        {
            int espacoLivre = capacidadeTO.EspacoLivre;
            bool resultado = false;

            switch (capacidadeTO.TipoDado)
            {
                case TipoDadoEnum.Item:
                    resultado = CalculoEspacoDisponivelItem(capacidadeTO);
                    break;
                case TipoDadoEnum.CodigoEspecial:
                    resultado = CalculoEspacoDisponivelCodigoEspecial(capacidadeTO);
                    break;
                case TipoDadoEnum.InformacaoNutricional:
                    resultado = CalculoEspacoDisponivelInformacaoNutricional(capacidadeTO);
                    break;
                case TipoDadoEnum.Tara:
                    resultado = CalculoEspacoDisponivelTara(capacidadeTO);
                    break;
                case TipoDadoEnum.InformacaoExtra:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Fornecedor:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Fracionador:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Conservacao:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra1:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra2:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Imagem:
                    // The image test needs capacidadeTO.BalancaTO, which ConsultaCapacidade sets
                    // only when its query returned a row.
                    resultado = CalculoEspacoDisponivelImagem(capacidadeTO, (ImagemTO)entidadeTO, Convert.ToInt32(capacidadeTO.BalancaTO.Codigo));
                    break;
                case TipoDadoEnum.Som:
                    resultado = CalculoEspacoDisponivelSom(capacidadeTO, (SomTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra3:
                case TipoDadoEnum.CampoExtra4:
                    resultado = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                // Any other type fits whenever some free space remains.
                default:
                    if (espacoLivre > 0)
                        resultado = true;
                    break;
            }

            return resultado;
        }

        /// <summary>
        /// Per-unit types fit when the form is PorUnidade or Acumulado and at least one unit is
        /// free; any other form answers false.
        /// </summary>
        private bool CalculoEspacoDisponivelInformacaoNutricional(CapacidadeTO capacidadeTO)
        {
            return ((FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                           FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo) &&
                           capacidadeTO.EspacoLivre > 0);
        }

        /// <summary>
        /// A sound fits only under PorTamanhoArquivo and only when the free slots cover all its
        /// slots. Example: 5 slots free and 5 needed fits, but 4 free does not.
        /// </summary>
        private bool CalculoEspacoDisponivelSom(CapacidadeTO capacidadeTO, SomTO somTO)
        {
            return ((FormaCalculoEnum.PorTamanhoArquivo == capacidadeTO.FormaCalculo) && (capacidadeTO.EspacoLivre >= somTO.Slots));
        }

        /// <summary>
        /// An image fits only under PorTamanhoArquivo, and only when the free space is at least the
        /// size ImagemEtiqueta reports for this scale and image.
        /// </summary>
        private bool CalculoEspacoDisponivelImagem(CapacidadeTO capacidadeTO, ImagemTO imagemTO, int codBalanca)
        {
            if (FormaCalculoEnum.PorTamanhoArquivo == capacidadeTO.FormaCalculo)
            {
                ImagemEtiquetaNegocio imagemEtiquetaNegocio = (ImagemEtiquetaNegocio)ImagemEtiqueta;
                return ((capacidadeTO.EspacoLivre) >= imagemEtiquetaNegocio.ConsultaValorTamanhoImagem(codBalanca, Convert.ToInt32(imagemTO.Codigo)));
            }
            return false;
        }

        /// <summary>
        /// Same per-unit test as CalculoEspacoDisponivelInformacaoNutricional, applied to taras.
        /// </summary>
        private bool CalculoEspacoDisponivelTara(CapacidadeTO capacidadeTO)
        {
            return ((FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                       FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo) &&
                       capacidadeTO.EspacoLivre > 0);
        }

        /// <summary>
        /// Under PorUnidade or Acumulado, one free unit is enough. Under ResponsavelNumMaxLinhas,
        /// the entity needs its line count, capped at NumMaxLinhas when that is positive. Example:
        /// NumMaxLinhas 3, an entity of 5 lines and 4 free needs 3, so it fits; with NumMaxLinhas 0
        /// it needs 5, so it does not. PorTamanhoArquivo and other forms answer false.
        /// </summary>
        private bool CalculoEspacoDisponivelEntidadeComLinhas(CapacidadeTO capacidadeTO, EntidadeComLinhasAbstractTO entidadeTO)
        {
            if (FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo)
            {
                return (capacidadeTO.EspacoLivre > 0);
            }
            else if (FormaCalculoEnum.ResponsavelNumMaxLinhas == capacidadeTO.FormaCalculo)
            {
                if (capacidadeTO.NumMaxLinhas > 0 && capacidadeTO.NumMaxLinhas < entidadeTO.NumeroLinhas)
                    return capacidadeTO.EspacoLivre >= capacidadeTO.NumMaxLinhas;
                else
                    return capacidadeTO.EspacoLivre >= entidadeTO.NumeroLinhas;
            }
            return false;
        }

        private bool CalculoEspacoDisponivelCodigoEspecial(CapacidadeTO capacidadeTO)
        {
            return ((FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                       FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo) &&
                       capacidadeTO.EspacoLivre > 0);
        }

        private bool CalculoEspacoDisponivelItem(CapacidadeTO capacidadeTO)
        {
            return ((FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                       FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo) &&
                       capacidadeTO.EspacoLivre > 0);
        }

        /// <summary>
        /// MGVIII variant of ExisteEspacoDisponivel that takes the entity code instead of its TO.
        /// Item and extra information under PorUnidade or Acumulado need one free unit. Extra
        /// information under ResponsavelNumMaxLinhas loads the record by codEntidade and needs its
        /// full NumeroLinhas, with no cap. Every other combination falls through to the generic
        /// test of any free space.
        /// </summary>
        public bool ExisteEspacoDisponivelMGVIII(CapacidadeTO capacidadeTO, int codEntidade)
        {
            int espacoLivre = capacidadeTO.EspacoLivre;

            switch (capacidadeTO.TipoDado)
            {
                case TipoDadoEnum.Item:
                    if (FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                          FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo)
                        return (espacoLivre > 0);
                    break;
                case TipoDadoEnum.InformacaoExtra:

                    if (FormaCalculoEnum.PorUnidade == capacidadeTO.FormaCalculo ||
                         FormaCalculoEnum.Acumulado == capacidadeTO.FormaCalculo)
                        return (espacoLivre > 0);
                    else if (FormaCalculoEnum.ResponsavelNumMaxLinhas == capacidadeTO.FormaCalculo)
                    {
                        InformacaoExtraTO infoExtraTO = ((InformacaoExtraNegocio)InformacaoExtra).SelecionaPorCodigo(codEntidade);

                        return espacoLivre >= infoExtraTO.NumeroLinhas;
                    }
                    break;
            }

            // Reached for other data types, and for Item or extra information under a form the
            // cases above do not handle.
            if (espacoLivre > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Maps one limits-table row to a LimiteDadoTO. Nullable bit columns become three-valued
        /// flags: null gives DesconsiderarOpcao, true gives Sim, false gives Nao. A null LMD_DATA
        /// becomes the current time. The columns read with Convert.ToInt32 (type, limit, scale
        /// type, calculation form and max lines) must not be null. As a side effect, Codigo is set
        /// to this row's code.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual)
        {
            LimiteDadoTO localTO = new LimiteDadoTO();
            localTO.Codigo = drAtual["LMD_CODIGO"].ToString();
            localTO.CodTipoDado = Convert.ToInt32(drAtual["TPD_CODIGO"]);
            localTO.Valor = Convert.ToInt32(drAtual["LMD_LIMITE"]);
            localTO.LinhasDescritivo = Formatacao.TransformaEmInteiro(drAtual["LMD_LINHAS_DESCRITIVO"]);
            bool? acumulados = (bool?)Metodos.DBNullAsNull(drAtual["LMD_ACUMULADOS"]);
            localTO.Acumulados = PossuiInformacaoEnum.DesconsiderarOpcao;
            if (acumulados != null)
            {
                if (acumulados == true)
                    localTO.Acumulados = PossuiInformacaoEnum.Sim;
                else
                    localTO.Acumulados = PossuiInformacaoEnum.Nao;
            }

            bool? fornecedor = (bool?)Metodos.DBNullAsNull(drAtual["LMD_FORNECEDOR"]);
            localTO.Fornecedor = PossuiInformacaoEnum.DesconsiderarOpcao;
            if (fornecedor != null)
            {
                if (fornecedor == true)
                    localTO.Fornecedor = PossuiInformacaoEnum.Sim;
                else
                    localTO.Fornecedor = PossuiInformacaoEnum.Nao;
            }

            localTO.CodEtiqueta = Formatacao.TransformaEmInteiro(drAtual["ETQ_CODIGO"]);
            localTO.CodRam = Formatacao.TransformaEmInteiro(drAtual["RAM_CODIGO"]);
            localTO.CodTipoBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
            localTO.CodCartaoSom = Formatacao.TransformaEmInteiro(drAtual["CTS_CODIGO"]);
            localTO.FormaCalculo = (FormaCalculoEnum)Convert.ToInt32(drAtual["LMD_FORMA_CALCULO"]);
            localTO.NumMaxLinhas = Convert.ToInt32(drAtual["LMD_NUM_MAX_LINHAS"]);

            if (Metodos.DBNullAsNull(drAtual["LMD_DATA"]) == null)
                localTO.Data = DateTime.Now;
            else
                localTO.Data = Convert.ToDateTime(drAtual["LMD_DATA"]);

            localTO.Observacao = Metodos.NullAsString(drAtual["LMD_OBSERVACAO"]);

            // Any loop over MontaTO therefore leaves Codigo at the last row mapped, including the
            // cache loads in the lookup methods.
            this.Codigo = localTO.Codigo;
            return localTO;
        }


        /// <summary>
        /// Obtem posição inicial que deve ser atribuida o som.
        /// </summary>
        /// <param name="codigoBalanca">código da balança</param>
        /// <param name="codigoSom">código do som</param>
        /// <param name="qtdSlots">quantidade de slots necessários</param>
        public Int32 ConsultaPosicaoSlotInicial(String codigoBalanca, String codigoSom, Int32 qtdSlots, Int32 qtdPermitida)
        {
            // Finds the first slot for a new sound that needs qtdSlots slots on the scale, using
            // best fit. Among the gaps between associated sounds, it picks the smallest one that
            // is large enough. If none fits, it places the sound after the last one, provided the
            // space up to qtdPermitida suffices; otherwise it throws SemEspacoAssociacaoException.
            // The gap arithmetic assumes the sounds come ordered by SlotInicio.
            List<BalancaSomTO> lstBalSom = ((SomNegocio)Som).ConsultaSonsAssociadosBalanca(Convert.ToInt32(codigoBalanca));

            // With no sounds associated, the answer is slot 71, without checking qtdSlots against
            // qtdPermitida.
            if (lstBalSom.Count == 0)
                return 71;

            Int32 slotFinalAnt;
            Int32 slotInicialEspecifico = 0;
            Int32 espacoLivreEspecifico = 0;
            // Starting the previous end at 70 makes the first gap begin at slot 71.
            Int32 slotFinalAtual = 70;

            Int32 count = lstBalSom.Count;
            for (int i = 0; i < count; i++)
            {
                // This is the gap between the previous sound's end and this sound's start.
                // Example: previous end 75 and next start 80 gives 80 - 75 - 1 = 4 free slots (76
                // to 79).
                Int32 espacoLivre = lstBalSom[i].SlotInicio - slotFinalAtual - 1;
                //O trecho for igual ou sobrou espaço e o espaco livre é menor que o ultimo escolhido.
                if ((espacoLivre >= qtdSlots) && ((espacoLivreEspecifico == 0) || (espacoLivreEspecifico > espacoLivre)))
                {
                    // A smaller fitting gap replaces a larger one, while an equal gap keeps the
                    // earlier position. Example with sounds at 71-75 and 80-90 and qtdSlots 3: the
                    // first gap is 0 and the second is 4, so the result is 76.
                    slotInicialEspecifico = slotFinalAtual + 1;
                    espacoLivreEspecifico = espacoLivre;
                }

                slotFinalAnt = lstBalSom[i].SlotFinal;
                slotFinalAtual = slotFinalAnt;
            }

            // No gap fitted, so the space after the last sound is tried instead. Continuing the
            // example with qtdSlots 5 and qtdPermitida 100: 100 - 90 = 10, which is at least 5, so
            // the result is 91. With qtdSlots 11 the method throws.
            if (slotInicialEspecifico == 0)
            {
                espacoLivreEspecifico = qtdPermitida -
                    lstBalSom[lstBalSom.Count - 1].SlotFinal;
                if (espacoLivreEspecifico >= qtdSlots)
                    return lstBalSom[lstBalSom.Count - 1].SlotFinal + 1;
                throw new SemEspacoAssociacaoException("106507");
            }
            return slotInicialEspecifico;
        }

        /// <summary>
        /// Reports, for one scale type, which of thirteen data types have at least one limit rule,
        /// caching the answer per scale type in FLimiteDadosConsultaTipoDado. Types not preset
        /// here, such as Item and CodigoEspecial, are never reported even if rules exist for them.
        /// Later calls for the same scale type return the same dictionary instance, so any change a
        /// caller makes to it affects every later caller.
        /// </summary>
        public Dictionary<TipoDadoEnum, Boolean> ConsultaTipoDado(Int32 tipoBalanca)
        {
            if (FLimiteDadosConsultaTipoDado.ContainsKey(tipoBalanca))
            {
                return FLimiteDadosConsultaTipoDado[tipoBalanca];
            }

            Dictionary<TipoDadoEnum, Boolean> dicRetorno = new Dictionary<TipoDadoEnum, bool>();
            dicRetorno.Add(TipoDadoEnum.CampoExtra1, false);
            dicRetorno.Add(TipoDadoEnum.CampoExtra2, false);
            dicRetorno.Add(TipoDadoEnum.Conservacao, false);
            dicRetorno.Add(TipoDadoEnum.InformacaoExtra, false);
            dicRetorno.Add(TipoDadoEnum.InformacaoNutricional, false);
            dicRetorno.Add(TipoDadoEnum.Fornecedor, false);
            dicRetorno.Add(TipoDadoEnum.Fracionador, false);
            dicRetorno.Add(TipoDadoEnum.Tara, false);
            dicRetorno.Add(TipoDadoEnum.Imagem, false);
            dicRetorno.Add(TipoDadoEnum.Som, false);
            dicRetorno.Add(TipoDadoEnum.CampoExtra3, false);
            dicRetorno.Add(TipoDadoEnum.CampoExtra4, false);
            dicRetorno.Add(TipoDadoEnum.Midia, false);


            // The query takes no explicit parameters. The scale type is stored beforehand on
            // FLimiteDadoTO, the object ObtemParametros reads, which also overwrites the current
            // record's field.
            FLimiteDadoTO.CodTipoBalanca = tipoBalanca;
            DataSet ds = Seleciona(tbLimiteDados.QueryConsultaTipoDadoPorTipoBalanca);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    TipoDadoEnum tipoDado = (TipoDadoEnum)Convert.ToInt32(row["TPD_CODIGO"]);
                    // Rows for types outside the preset keys are skipped rather than added.
                    if (dicRetorno.ContainsKey(tipoDado))
                    {
                        dicRetorno[tipoDado] = true;
                    }
                }
            }

            // The answer is cached even when no row came back, so an all-false answer is also
            // reused.
            FLimiteDadosConsultaTipoDado[tipoBalanca] = dicRetorno;

            return dicRetorno;
        }

      
    }
}
