/*
 * Stores data-limit rows (the tbLimiteDados table, keyed by LMD_CODIGO) and uses them to work out
 * how much of each data type a scale can hold, how much is already used and whether one more
 * entity fits. Limit rows are read once into static dictionaries that every instance shares, keyed
 * by data type and scale type. The capacity methods use those dictionaries in two ways: they pick
 * one limit row, by filtering against the scale's parameters, the application configuration and
 * the scale's label, and they count what is already associated with the scale through sibling
 * business objects. Those sibling objects are created lazily and linked to this one. The
 * ExisteEspacoDisponivel methods then compare a CapacidadeTO's free space with the size of the
 * entity about to be added, in units, lines or slots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class LimiteDadosNegocio : AbstractNegocio, INegocio
    {
    #region Negócios
        /// <summary>
        /// Shared by all instances and keyed by "CodTipoDado#CodTipoBalanca", for example "3#5" for
        /// data type 3 on scale type 5. ConsultaPorTipoDadoECodTipoBalanca fills it the first time
        /// it finds it empty. Nothing here clears it, so later database changes are not seen by
        /// this process.
        /// </summary>
        private static Dictionary<string, List<AbstractTO>> FLimiteDados = new Dictionary<string,List<AbstractTO>>();
        /// <summary>
        /// Shared cache for MGVIII limit rows, keyed by CodTipoDado only.
        /// ConsultaPorTipoDadoEBalancasMGVIII fills it when it is empty.
        /// </summary>
        private static Dictionary<int, List<AbstractTO>> FLimiteDadosMGVIII = new Dictionary<int, List<AbstractTO>>();
        /// <summary>
        /// Shared cache of ConsultaTipoDado results, keyed by scale type. Each value maps a data
        /// type to whether any limit row exists for it.
        /// </summary>
        private static Dictionary<int, Dictionary<TipoDadoEnum, Boolean>> FLimiteDadosConsultaTipoDado = new Dictionary<int, Dictionary<TipoDadoEnum, bool>>();
        /// <summary>
        /// Current record. Some queries run with no explicit parameters, and this object's
        /// CodTipoDado and CodTipoBalanca are set just before them, so they are overwritten as a
        /// side effect of those lookups.
        /// </summary>
        public LimiteDadoTO FLimiteDadoTO;
        private FornecedorNegocio FFornecedorNegocio;
        private InformacaoExtraNegocio FInformacaoExtraNegocio;
        private InformacaoNutricionalNegocio FInformacaoNutricionalNegocio;
        private ParametroBalancaNegocio FParametroBalancaNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        private EtiquetaLojaNegocio FEtiquetaLojaNegocio;
        private FracionadorNegocio FFracionadorNegocio;
        private ConservacaoNegocio FConservacaoNegocio;
        private CampoExtra1Negocio FCampoExtra1Negocio;
        private CampoExtra2Negocio FCampoExtra2Negocio;
        private ItemNegocio FItemNegocio;
        private TaraNegocio FTaraNegocio;
        private SomNegocio FSomNegocio;
        private ImagemEtiquetaNegocio FImagemEtiquetaNegocio;
        private ImagemNegocio FImagemNegocio;
        private ItemBalancaMGVIIINegocio FItemBalancaMGVIIINegocio;
        private BalancaInfExtMGVIIINegocio FBalancaInfExtMGVIIINegocio;
        private CampoExtra3Negocio FCampoExtra3Negocio;
        private CampoExtra4Negocio FCampoExtra4Negocio;
        private MidiaNegocio FMidiaNegocio;

        /// <summary>
        /// Each sibling business object below follows the same pattern. It is built on first read
        /// with this object's NumeroUnidadeNegocio and linked to this instance, then reused. The
        /// setter lets a caller inject a different instance, and the getter returns that instance
        /// as long as it is not null.
        /// </summary>
        public FornecedorNegocio FornecedorN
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
                FFornecedorNegocio = value;
            }
        }

        public InformacaoExtraNegocio InformacaoExtra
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
                FInformacaoExtraNegocio = value;
            }
        }

        public InformacaoNutricionalNegocio InformacaoNutricional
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
                FInformacaoNutricionalNegocio = value;
            }
        }

        public ParametroBalancaNegocio ParametroBalanca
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
                FParametroBalancaNegocio = value;
            }
        }

        /// <summary>
        /// Used by ConsultaLimitePorTipoDadoEBalanca to read whether the application uses the
        /// supplier/lot register.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio CoinfiguracaoAplicacao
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
                FConfiguracaoAplicacaoNegocio = value;
            }
        }

        public EtiquetaLojaNegocio EtiquetaLoja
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
                FEtiquetaLojaNegocio = value;
            }
        }

        public FracionadorNegocio Fracionador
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
                FFracionadorNegocio = value;
            }
        }

        public ConservacaoNegocio Conservacao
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
                FConservacaoNegocio = value;
            }
        }

        public CampoExtra1Negocio CampoExtra1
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
                FCampoExtra1Negocio = value;
            }
        }

        public CampoExtra2Negocio CampoExtra2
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
                FCampoExtra2Negocio = value;
            }
        }

        public ItemNegocio Item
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
                FItemNegocio = value;
            }
        }

        public TaraNegocio Tara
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
                FTaraNegocio = value;
            }
        }

        public SomNegocio Som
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
                FSomNegocio = value;
            }
        }

        public ImagemEtiquetaNegocio ImagemEtiqueta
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
                FImagemEtiquetaNegocio = value;
            }
        }

        public ImagemNegocio Imagem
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
                FImagemNegocio = value;
            }
        }

        /// <summary>
        /// Counts items per entry or exit family for the MGVIII capacity path.
        /// </summary>
        public ItemBalancaMGVIIINegocio ItemBalancaMGVIII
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
                FItemBalancaMGVIIINegocio = value;
            }
        }

        /// <summary>
        /// Its full SelecionaTOs list is the extra-information count for MGVIII, whichever side is
        /// asked about.
        /// </summary>
        public BalancaInfExtMGVIIINegocio BalancaInfExtMGVIII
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
                FBalancaInfExtMGVIIINegocio = value;
            }
        }

        public CampoExtra3Negocio CampoExtra3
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
                FCampoExtra3Negocio = value;
            }
        }
        public CampoExtra4Negocio CampoExtra4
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
                FCampoExtra4Negocio = value;
            }
        }

        /// <summary>
        /// Media are counted as one unit each, both in unit mode and in memory mode.
        /// </summary>
        public MidiaNegocio Midia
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
                FMidiaNegocio = value;
            }
        }

    #endregion


        /// <summary>
        /// Shared set-up for both constructors: table object, empty record, table name and key
        /// column. Any constructor added later must call it too, or SQLObj and FLimiteDadoTO stay
        /// null.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbLimiteDados();
            FLimiteDadoTO = new LimiteDadoTO();
            Tabela = SQLObj.Nome;
            Chave = "LMD_CODIGO";
        }


        public LimiteDadosNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public LimiteDadosNegocio()
        {
            ConstroiClasse();
        }


        /// <summary>
        /// Loads only the first row of the first table into FLimiteDadoTO and takes its code as
        /// Codigo. With no rows, LimpaCampos resets the record and raises its own empty-record
        /// event, and then the data-updated event fires in both cases.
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
        /// Resets the existing FLimiteDadoTO in place and returns that same instance, not a new
        /// object. FormaCalculo is not touched here, so it keeps its previous value. Data is set to
        /// the current time.
        /// </summary>
        public LimiteDadoTO ValorPadrao()
        {
            FLimiteDadoTO.Codigo = string.Empty;
            FLimiteDadoTO.CodTipoDado = 0;
            FLimiteDadoTO.Valor = 0;
            FLimiteDadoTO.LinhasDescritivo = null;
            FLimiteDadoTO.Acumulados = PossuiInformacaoEnum.NaoAplicavel;
            FLimiteDadoTO.Fornecedor = PossuiInformacaoEnum.NaoAplicavel;
            FLimiteDadoTO.CodEtiqueta = null;
            FLimiteDadoTO.CodRam = null;
            FLimiteDadoTO.CodTipoBalanca = 0;
            FLimiteDadoTO.CodCartaoSom = null;
            FLimiteDadoTO.NumMaxLinhas = 0;
            FLimiteDadoTO.Data = DateTime.Now;
            FLimiteDadoTO.Observacao = string.Empty;

            return FLimiteDadoTO;
        }
        /// <summary>
        /// Clearing Codigo first and then resetting the record leaves the object in its "new
        /// record" state before listeners get the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }
        /// <summary>
        /// Maps the current record to the table's parameters, with names built by
        /// TabelaBase.GetParametro. Nullable codes go through NullAsDBNull. The two three-state
        /// flags go through PossuiInformacaoEnumAsBool, so NaoAplicavel is stored as SQL NULL,
        /// which MontaTO reads back as NaoAplicavel.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros ={new SqlParameter(TabelaBase.GetParametro("LMD_CODIGO"), FLimiteDadoTO.Codigo),
                                        new SqlParameter(TabelaBase.GetParametro("TPD_CODIGO"), FLimiteDadoTO.CodTipoDado),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_LIMITE"), FLimiteDadoTO.Valor),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_LINHAS_DESCRITIVO"), FLimiteDadoTO.LinhasDescritivo.NullAsDBNull()),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_ACUMULADOS"), PossuiInformacaoEnumAsBool(FLimiteDadoTO.Acumulados)),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_FORNECEDOR"), PossuiInformacaoEnumAsBool(FLimiteDadoTO.Fornecedor)),
                                        new SqlParameter(TabelaBase.GetParametro("ETQ_CODIGO"), FLimiteDadoTO.CodEtiqueta.NullAsDBNull()),
                                        new SqlParameter(TabelaBase.GetParametro("RAM_CODIGO"), FLimiteDadoTO.CodRam.NullAsDBNull()),
                                        new SqlParameter(TabelaBase.GetParametro("TPB_CODIGO"), FLimiteDadoTO.CodTipoBalanca),
                                        new SqlParameter(TabelaBase.GetParametro("CTS_CODIGO"), FLimiteDadoTO.CodCartaoSom.NullAsDBNull()),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_NUM_MAX_LINHAS"), FLimiteDadoTO.NumMaxLinhas.NullAsDBNull()),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_DATA"), FLimiteDadoTO.Data),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_OBSERVACAO"), FLimiteDadoTO.Observacao),
                                        new SqlParameter(TabelaBase.GetParametro("LMD_FORMA_CALCULO"), FLimiteDadoTO.FormaCalculo)
                                       };
            return parametros;
        }

        /// <summary>
        /// Possui becomes true and NaoPossui becomes false. Any other value, such as NaoAplicavel,
        /// stays DBNull.Value, so the column is written as NULL.
        /// </summary>
        private object PossuiInformacaoEnumAsBool(PossuiInformacaoEnum possuiInformacaoEnum)
        {
            object retorno = System.DBNull.Value;
            switch (possuiInformacaoEnum)
            {
                case PossuiInformacaoEnum.Possui:
                    retorno = Convert.ToBoolean(true);
                    break;
                case PossuiInformacaoEnum.NaoPossui:
                    retorno = Convert.ToBoolean(false);
                    break;
            }
            return retorno;
        }

        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Runs the named query and maps every row of the first table through MontaTO. It returns
        /// an empty list when the DataSet has no tables. Because MontaTO sets Codigo on each call,
        /// Codigo ends up holding the code of the last row mapped.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias)
        {
            List<AbstractTO> list = new List<AbstractTO>();
            DataSet ds = Seleciona(queryAlias);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(MontaTO(dr));
                }
            }
            return list;
        }

        public override List<AbstractTO> SelecionaTOs()
        {          
            return SelecionaTOs("selecionarTodos");
        }

    #region Métodos referentes à selecao do limite de dados
        /// <summary>
        /// Método usado para pegar a lista de limites para o tipo em questão
        /// </summary>
        public List<AbstractTO> ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum tipoDado, int codTipoBalanca)
        {
            // Kept on the current record so it reflects the last pair asked for. The lookup itself
            // only uses these two values to build the cache key.
            FLimiteDadoTO.CodTipoDado = (int)tipoDado;
            FLimiteDadoTO.CodTipoBalanca = codTipoBalanca;
            int codigoTipoDado = -1;
            int codigotipoBalanca = -1;
            String chaveLimiteDados = null;
            // First call only: loads every limit row and groups it by the pair (data type, scale
            // type). The grouping depends on rows arriving sorted by that pair. For example, rows
            // (1,5), (1,5), (2,5) give "1#5" two entries and "2#5" one.
            if (FLimiteDados.Values.Count == 0)
            {
                List<AbstractTO> limiteDados = new List<AbstractTO>();
                DataSet ds = Seleciona(tbLimiteDados.QueryConsultaOrdenadaTipoDadoECodTipoBalanca, (SqlParameter[])null);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {

                        LimiteDadoTO limiteDadoTO = (LimiteDadoTO)MontaTO(dr);
                        if((codigotipoBalanca != limiteDadoTO.CodTipoBalanca) || (codigoTipoDado != limiteDadoTO.CodTipoDado))
                        {
                            limiteDados = new List<AbstractTO>();
                            chaveLimiteDados = limiteDadoTO.CodTipoDado.ToString() + "#" + limiteDadoTO.CodTipoBalanca.ToString();
                            FLimiteDados[chaveLimiteDados] = limiteDados;
                            codigotipoBalanca = limiteDadoTO.CodTipoBalanca;
                            codigoTipoDado = limiteDadoTO.CodTipoDado;
                        }
                        limiteDados.Add((AbstractTO)limiteDadoTO);  
                    }  
                }
            }
            chaveLimiteDados = FLimiteDadoTO.CodTipoDado.ToString() + "#" + FLimiteDadoTO.CodTipoBalanca.ToString();
            if(!FLimiteDados.ContainsKey(chaveLimiteDados))
            {
                // An unknown pair gives an empty list. Callers read that as "no limit configured"
                // and return zero or empty results.
                return new List<AbstractTO>();
            }
            // Returns a copy of the cached list. The Verifica* filters remove entries from the
            // list they are given, and the copy keeps those removals from shrinking the shared
            // cache.
            List<AbstractTO> retorno = new List<AbstractTO>();
            List<AbstractTO> limiteDadosLista = FLimiteDados[chaveLimiteDados];
            foreach(AbstractTO abstractTO in limiteDadosLista )
            {
                retorno.Add(abstractTO);
            }
            return retorno;
        }

        /// <summary>
        /// Gets permitted, used and free counts directly from the database function
        /// fcConsultaCapacidade for one data type and scale, after refreshing the association
        /// parameters for this business unit. Nothing here counts anything in C#.
        /// </summary>
        public CapacidadeTO ConsultaCapacidade(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            MetodosBD.AtualizaParametrosAssociacao(NumeroUnidadeNegocio);
            
            SqlParameter[] parametros ={Funcoes.CriaParametro("TPD_CODIGO",(int)tipoDado),
                                        Funcoes.CriaParametro("BAL_CODIGO",balancaTO.Codigo)
                                       };                                                               
            using (DataSet ds = Seleciona("select top 1 * from dbo.fcConsultaCapacidade(@TPD_CODIGO,@BAL_CODIGO)", parametros,true,false))
            {
                DataRow dr = null;
                CapacidadeTO capacidadeTO = new CapacidadeTO();
                // Only an exact single row fills the result. Otherwise the CapacidadeTO comes back
                // with its defaults, and its TipoDado and BalancaTO are not set either.
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
                {
                    dr = ds.Tables[0].Rows[0];
                    capacidadeTO.QtdPermitida = Convert.ToInt32(dr["qtdPermitida"]);
                    capacidadeTO.QtdUtilizada = Convert.ToInt32(dr["qtdUtilizada"]);
                    capacidadeTO.EspacoLivre = Convert.ToInt32(dr["espacoLivre"]);
                    capacidadeTO.TipoDado = tipoDado;
                    capacidadeTO.BalancaTO = balancaTO;
                    capacidadeTO.FormaCalculo = (FormaCalculoEnum)Convert.ToInt32(dr["FormaCalculo"]);
                    capacidadeTO.NumMaxLinhas = Convert.ToInt32(dr["numMaxLinhas"]);
                }
                return capacidadeTO;
            }
        }

        /// <summary>
        /// Returns the TPD_CODIGO of every row the query gives, cast to TipoDadoEnum, in query
        /// order. It returns an empty list when there is no table.
        /// </summary>
        private List<TipoDadoEnum> ConsultaTipoDadoPorFormaCalculo2ou3(int codigoTipoBalanca)
        {
            DataSet ds;
            List<TipoDadoEnum> codigosTipoDado = new List<TipoDadoEnum>();
            SqlParameter[] parametros = {new SqlParameter("@TPB_CODIGO", codigoTipoBalanca)
                                    };
            ds = Seleciona(tbLimiteDados.QueryConsultaTipoDadoPorFormaCalculo2ou3);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    codigosTipoDado.Add((TipoDadoEnum)Convert.ToInt32(dataRow["TPD_CODIGO"]));
                }
            }
            return codigosTipoDado;
        }

        /// <summary>
        /// Capacity for MGVIII scales, which are chosen by side (entry or exit) instead of by scale
        /// record. The calculation form comes from the first limit row of that side's scale type,
        /// and the permitted amount comes from the MGVIII cache, which is keyed by data type alone.
        /// With no limit row for the side, it returns a default CapacidadeTO.
        /// </summary>
        public CapacidadeTO ConsultaCapacidadeMGVIII(TipoDadoEnum tipoDado, bool balancaEntradaSaida)
        {
            List<AbstractTO> limiteDados = new List<AbstractTO>();
            if (balancaEntradaSaida)
            {
                limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, (int)TipoBalancaEnum.BalancaEntradaProdutoMGVIII);
            }
            else
            {
                limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, (int)TipoBalancaEnum.BalancaSaidaProdutoMGVIII);
            }
            if (limiteDados.Count == 0)
            {
                return new CapacidadeTO();
            }
            LimiteDadoTO limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];
            FormaCalculoEnum formaCalculo = limiteDadoTO.FormaCalculo;
            int qtdPermitida = ConsultaQtdPermitidaMGVIII(tipoDado);
            int qtdUtilizada = 0;
            int espacoLivre = 0;
            // Items on both sides count against one allowance. For example, with 1000 permitted,
            // 300 entry items and 200 exit items, asking for the entry side gives QtdUtilizada 300
            // and EspacoLivre 1000 - 300 - 200 = 500.
            if (tipoDado == TipoDadoEnum.Item)
            {
                qtdUtilizada = ConsultaQtdUtilizadaMGVIII(tipoDado, balancaEntradaSaida);
                if (balancaEntradaSaida)
                {
                    int qtdBalancaSaida = ConsultaQtdUtilizadaMGVIII(tipoDado, !balancaEntradaSaida);
                    espacoLivre = qtdPermitida - qtdUtilizada - qtdBalancaSaida;
                }
                else
                {
                    int qtdBalancaEntrada = ConsultaQtdUtilizadaMGVIII(tipoDado, !balancaEntradaSaida);
                    espacoLivre = qtdPermitida - qtdUtilizada - qtdBalancaEntrada;
                }
            }
            else
            {
                // Other data types subtract only the usage of the side that was asked about.
                qtdUtilizada = ConsultaQtdUtilizadaMGVIII(tipoDado, balancaEntradaSaida);
                espacoLivre = qtdPermitida - qtdUtilizada;
            }            
            CapacidadeTO capacidadeTO = new CapacidadeTO();
            capacidadeTO.QtdPermitida = qtdPermitida;
            capacidadeTO.QtdUtilizada = qtdUtilizada;
            capacidadeTO.EspacoLivre = espacoLivre;
            capacidadeTO.TipoDado = tipoDado;
            // This result sets BalancaEntradaSaida rather than BalancaTO, so
            // ExisteEspacoDisponivelMGVIII works with it. ExisteEspacoDisponivel would need
            // BalancaTO for images.
            capacidadeTO.BalancaEntradaSaida = balancaEntradaSaida;
            capacidadeTO.FormaCalculo = formaCalculo;
            return capacidadeTO;
        }

        /// <summary>
        /// Picks how to count usage from the FormaCalculo of the first limit row for the scale
        /// type. Unit forms count associated records, the memory form sums lines, and the slot form
        /// sums slots or image sizes. Any other form, or no limit row at all, gives 0.
        /// </summary>
        private int ConsultaQtdUtilizada(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int quantidade = 0;
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);
            if (limiteDados.Count == 0)
            {
                return 0;
            }
            LimiteDadoTO limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];
            FormaCalculoEnum formaCalculo = limiteDadoTO.FormaCalculo;
            if (FormaCalculoEnum.CalculaPorUnidade == formaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == formaCalculo)
            {
                quantidade = CalculaQuantidadePorUnidade(tipoDado, balancaTO);
            }
            else if (FormaCalculoEnum.CalculaPorUnidadeMemoria == formaCalculo)
            {
                quantidade = CalculaQuantidadePorUnidadeMemoria(tipoDado, balancaTO, limiteDadoTO.NumMaxLinhas);
            }
            else if (FormaCalculoEnum.CalculaPorUnidadeSlot == formaCalculo)
            {
                quantidade = CalculaQuantidadePorSlots(tipoDado, balancaTO);
            }
            return quantidade;
        }

        /// <summary>
        /// Slot counting applies only to sounds and images. Every other data type counts as 0 here.
        /// </summary>
        private int CalculaQuantidadePorSlots(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int quantidade = 0;
            if (tipoDado == TipoDadoEnum.Som)
            {
                quantidade = ConsultaQtdUtilizadaSom(balancaTO);
            }
            if (tipoDado == TipoDadoEnum.Imagem)
            {
                quantidade = ConsultaQtdUtilizadaImagem(balancaTO);
            }
            return quantidade;
        }

        /// <summary>
        /// Memory mode measures usage in text lines. InformacaoNutricional, Tara and any type not
        /// listed contribute 0.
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
                case TipoDadoEnum.InformacaoNutricional:
                    break;
                case TipoDadoEnum.Tara:
                    break;
            }
            return quantidade;
        }
        /// <summary>
        /// Each associated record adds its NumeroLinhas, capped at numMaxLinhas when that is
        /// non-zero. For example, with a cap of 4 and records of 2, 6 and 3 lines: 2 + 4 + 3 = 9.
        /// The incoming quantidade is the starting total, and the foreach casts each element to
        /// CampoExtra2TO.
        /// </summary>
        private int ObtemNumLinhasCampoExtra3(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            CampoExtra3Negocio campoExtra3Negocio = CampoExtra3;
            List<AbstractTO> lista = campoExtra3Negocio.ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo),false,false);

            foreach (CampoExtra2TO campoExtra2TO in lista)
            {
                if (numMaxLinhas != 0 && campoExtra2TO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += campoExtra2TO.NumeroLinhas;
                }

            }
            return quantidade;
        }
        /// <summary>
        /// Same capped line sum as CampoExtra3, over the CampoExtra4 associations of the scale,
        /// with each element also cast to CampoExtra2TO.
        /// </summary>
        private int ObtemNumLinhasCampoExtra4(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            CampoExtra4Negocio campoExtra4Negocio = CampoExtra4;
            List<AbstractTO> lista = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo),false,false);

            foreach (CampoExtra2TO campoExtra2TO in lista)
            {
                if (numMaxLinhas != 0 && campoExtra2TO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += campoExtra2TO.NumeroLinhas;
                }

            }
            return quantidade;
        }

        /// <summary>
        /// Counts media records, not lines. Neither numMaxLinhas nor the incoming quantidade
        /// changes the result.
        /// </summary>
        private int ObtemNumLinhasMidia(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            MidiaNegocio midiaNegocio = Midia;
            List<MidiaTO> lista = midiaNegocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));
            return lista.Count;
        }

        /// <summary>
        /// Capped line sum over the CampoExtra2 records associated with the scale, read through the
        /// "selecionarCamposExtra2Associados" alias.
        /// </summary>
        private int ObtemNumLinhasCampoExtra2(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            CampoExtra2Negocio campoExtra2Negocio = CampoExtra2;
            List<AbstractTO> lista = campoExtra2Negocio.ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados");
            foreach (CampoExtra2TO campoExtra2TO in lista)
            {
                if (numMaxLinhas != 0 && campoExtra2TO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += campoExtra2TO.NumeroLinhas;
                }
            }
            return quantidade;
        }
        /// <summary>
        /// Capped line sum over the CampoExtra1 records associated with the scale. A numMaxLinhas
        /// of 0 means no cap.
        /// </summary>
        private int ObtemNumLinhasCampoExtra1(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            CampoExtra1Negocio campoExtra1Negocio = CampoExtra1;
            List<AbstractTO> lista = campoExtra1Negocio.ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados");
            foreach (CampoExtra1TO campoExtra1TO in lista)
            {
                if (numMaxLinhas != 0 && campoExtra1TO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += campoExtra1TO.NumeroLinhas;
                }

            }
            return quantidade;
        }
        /// <summary>
        /// Capped line sum over the storage-condition (Conservacao) records associated with the
        /// scale.
        /// </summary>
        private int ObtemNumLinhasConservacao(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            ConservacaoNegocio conservacaoNegocio = Conservacao;
            List<AbstractTO> lista = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas");

            foreach (ConservacaoTO conservacaoTO in lista)
            {
                if (numMaxLinhas != 0 && conservacaoTO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += conservacaoTO.NumeroLinhas;
                }
            }
            return quantidade;
        }
        /// <summary>
        /// Capped line sum over the Fracionador records associated with the scale.
        /// </summary>
        private int ObtemNumLinhasFracionador(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            FracionadorNegocio fracionadorNegocio = Fracionador;
            List<AbstractTO> lista = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados");

            foreach (FracionadorTO fracionadorTO in lista)
            {
                if (numMaxLinhas != 0 && fracionadorTO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += fracionadorTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum over the suppliers associated with the scale.
        /// </summary>
        private int ObtemNumLinhasFornecedor(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            FornecedorNegocio fornecedorNegocio = FornecedorN;
            List<AbstractTO> lista = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados");
            foreach (FornecedorTO fornecedorTO in lista)
            {
                if (numMaxLinhas != 0 && fornecedorTO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += fornecedorTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Capped line sum over the extra-information records associated with the scale. The query
        /// alias is the same one that unit mode uses for its count.
        /// </summary>
        private int ObtemNumLinhasInfoExtra(BalancaTO balancaTO, int numMaxLinhas, int quantidade)
        {
            InformacaoExtraNegocio infoExtraNegocio = InformacaoExtra;
            List<AbstractTO> lista = infoExtraNegocio.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas");

            foreach (InformacaoExtraTO informacaoExtraTO in lista)
            {
                if (numMaxLinhas != 0 && informacaoExtraTO.NumeroLinhas > numMaxLinhas)
                {
                    quantidade += numMaxLinhas;
                }
                else
                {
                    quantidade += informacaoExtraTO.NumeroLinhas;
                }
            }
            return quantidade;
        }

        /// <summary>
        /// Unit mode: each associated record counts as one, whatever its size. Types not listed,
        /// such as Som and Imagem, count as 0.
        /// </summary>
        private int CalculaQuantidadePorUnidade(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            int quantidade = 0;
            switch (tipoDado)
            {
                case TipoDadoEnum.InformacaoNutricional:
                    InformacaoNutricionalNegocio informacaoNutricionalNegocio = InformacaoNutricional;
                    List<AbstractTO> limiteDados = informacaoNutricionalNegocio.ConsultaInformacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoNutriAssociadas");
                    quantidade = limiteDados.Count;
                    break;
                case TipoDadoEnum.InformacaoExtra:                    
                    InformacaoExtraNegocio infoExtraNegocio = InformacaoExtra;
                    List<AbstractTO> lista = infoExtraNegocio.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas");
                    quantidade = lista.Count;
                    break;
                case TipoDadoEnum.Fornecedor:
                    FornecedorNegocio fornecedorNegocio = FornecedorN;
                    List<AbstractTO> listaFornecedor = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados");
                    quantidade = listaFornecedor.Count;
                    break;
                case TipoDadoEnum.Fracionador:
                    FracionadorNegocio fracionadorNegocio = Fracionador;
                    List<AbstractTO> listaFracionador = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados");
                    quantidade = listaFracionador.Count;
                    break;
                case TipoDadoEnum.Conservacao:
                    ConservacaoNegocio conservacaoNegocio = Conservacao;
                    List<AbstractTO> listaConservacao = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas");
                    quantidade = listaConservacao.Count;
                    break;
                case TipoDadoEnum.CampoExtra1:
                    CampoExtra1Negocio campoExtra1Negocio = CampoExtra1;
                    List<AbstractTO> listaCampoExtra1 = campoExtra1Negocio.ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados");
                    quantidade = listaCampoExtra1.Count;
                    break;
                case TipoDadoEnum.CampoExtra2:
                    CampoExtra2Negocio campoExtra2Negocio = CampoExtra2;
                    List<AbstractTO> listaCampoExtra2 = campoExtra2Negocio.ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados");
                    quantidade = listaCampoExtra2.Count;
                    break;
                case TipoDadoEnum.Item:
                    ItemNegocio itemNegocio = Item;
                    List<AbstractTO> lstItem = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo), "itensAssociadosBalanca",true);
                    quantidade = lstItem.Count;
                    break;
                case TipoDadoEnum.CodigoEspecial:
                    // Reuses the itemNegocio and lstItem variables declared in the Item case,
                    // because every case of a C# switch shares one scope. Moving or removing the
                    // Item case means moving those declarations too.
                    itemNegocio = Item;
                    lstItem = itemNegocio.ConsultaItensCodigoEspecial(Convert.ToInt32(balancaTO.Codigo));
                    // Special-code usage is capped at the permitted amount. For example, 12
                    // special-code items with a limit of 10 count as 10, so the reported usage
                    // never exceeds the limit. The permitted value is looked up through the full
                    // limit-selection path, which queries the database.
                    int maximoPermitido = ConsultaQtdPermitida(TipoDadoEnum.CodigoEspecial, balancaTO);
                    if (lstItem.Count > maximoPermitido)
                    {
                        quantidade = maximoPermitido;
                    }
                    else
                    {
                        quantidade = lstItem.Count;
                    }
                    break;

                case TipoDadoEnum.Tara:
                    TaraNegocio taraNegocio = Tara;
                    List<AbstractTO> taras = taraNegocio.ConsultaTarasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));
                    quantidade = taras.Count;
                    break;
               case TipoDadoEnum.CampoExtra3:
                    List<AbstractTO> camposExtras3 = CampoExtra3.ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
                    quantidade = camposExtras3.Count;
                    break;
                case TipoDadoEnum.CampoExtra4:
                    List<AbstractTO> camposExtras4 = CampoExtra4.ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
                    quantidade = camposExtras4.Count;
                    break;
                case TipoDadoEnum.Midia:
                    List<MidiaTO> midias = Midia.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));
                    quantidade = midias.Count;
                    break;  
            }
            return quantidade;
        }
        /// <summary>
        /// MGVIII usage. Extra information counts every BalancaInfExtMGVIII record without regard
        /// to side. Items count only the requested side's family. A null list counts as 0, and so
        /// does any other data type.
        /// </summary>
        private int ConsultaQtdUtilizadaMGVIII(TipoDadoEnum tipoDado, bool balancaEntradaSaida)
        {
            int quantidade = 0;
            switch (tipoDado)
            {
                case TipoDadoEnum.InformacaoExtra:
                    BalancaInfExtMGVIIINegocio balancaInfExtMGVIIINegocio = BalancaInfExtMGVIII;
                    List<AbstractTO> lstInfos = balancaInfExtMGVIIINegocio.SelecionaTOs();
                    quantidade = (lstInfos != null ? lstInfos.Count : 0);
                    break;
                case TipoDadoEnum.Item:
                    ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio = ItemBalancaMGVIII;
                    List<AbstractTO> listItens = itemBalancaMGVIIINegocio.ConsultaPorFamiliaBalanca(balancaEntradaSaida);
                    quantidade = (listItens != null ? listItens.Count : 0);
                    break;
            }
            return quantidade;
        }

        /// <summary>
        /// Usage in slots: the sum of the Slots of every sound associated with the scale.
        /// </summary>
        private int ConsultaQtdUtilizadaSom(BalancaTO balancaTO)
        {
            SomNegocio somNegocio = Som;
            List<BalancaSomTO> balancaSons = somNegocio.ConsultaSonsAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo));
            int quantidade = 0;
            foreach (BalancaSomTO balancaSom in balancaSons)
            {
                quantidade += balancaSom.Slots;
            }
            return quantidade;
        }

        /// <summary>
        /// Image usage is the sum of each associated image's size at this scale, as ImagemEtiqueta
        /// reports it. This is the same unit that CalculoEspacoDisponivelImagem compares against.
        /// </summary>
        private int ConsultaQtdUtilizadaImagem(BalancaTO balancaTO)
        {
            ImagemNegocio imagemNegocio = Imagem;
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = ImagemEtiqueta;
            List<AbstractTO> imagens = imagemNegocio.ConsultaImagensAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarImagensAssociadas");
     
            int tamanho=0;
            foreach (ImagemTO imagemTO in imagens)
            {
                tamanho += imagemEtiquetaNegocio.ConsultaValorTamanhoImagem(Convert.ToInt32(balancaTO.Codigo),Convert.ToInt32(imagemTO.Codigo));
                
            }
            return tamanho;
        }
        #endregion

        /// <summary>
        /// Reads which parameters the scale type's first limit row depends on, without filtering
        /// the rows. With no row it returns an empty dictionary. Otherwise all six keys are
        /// present, starting false.
        /// </summary>
        public Dictionary<ParametroCapacidadeEnum,bool> ConsultaParametrosCapacidade (TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);
            Dictionary<ParametroCapacidadeEnum, bool> retorno = new Dictionary<ParametroCapacidadeEnum, bool>();
            if (limiteDados.Count == 0)
            {
                return retorno;
            }
            LimiteDadoTO limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];

            retorno.Add(ParametroCapacidadeEnum.AtivaDescritivo, false);
            retorno.Add(ParametroCapacidadeEnum.AtivaAcumulado, false);
            retorno.Add(ParametroCapacidadeEnum.PossuiFornecedor, false);
 
            retorno.Add(ParametroCapacidadeEnum.PossuiEtiqueta, false);
            retorno.Add(ParametroCapacidadeEnum.PossuiRam, false);
            retorno.Add(ParametroCapacidadeEnum.PossuiCartaoSom, false);

            if(limiteDadoTO.LinhasDescritivo != null && limiteDadoTO.LinhasDescritivo != 0)
            {
                retorno[ParametroCapacidadeEnum.AtivaDescritivo] = true;
            }

            // In practice only Possui sets the flag. The NaoAplicavel test adds nothing, because
            // Possui already excludes it.
            if(limiteDadoTO.Acumulados != PossuiInformacaoEnum.NaoAplicavel && limiteDadoTO.Acumulados == PossuiInformacaoEnum.Possui)
            {
                retorno[ParametroCapacidadeEnum.AtivaAcumulado] = true;
            }
        
            // True for both Possui and NaoPossui. The flag says the row depends on the supplier
            // setting, not that the supplier is enabled.
            if(limiteDadoTO.Fornecedor != PossuiInformacaoEnum.NaoAplicavel)
            {
                retorno[ParametroCapacidadeEnum.PossuiFornecedor] = true;
            }
            if(limiteDadoTO.CodEtiqueta != null)
            {
                retorno[ParametroCapacidadeEnum.PossuiEtiqueta] = true;
            }
            if(limiteDadoTO.CodRam != null)
            {
                retorno[ParametroCapacidadeEnum.PossuiRam] = true;
            }
            if(limiteDadoTO.CodCartaoSom != null)
            {
                retorno[ParametroCapacidadeEnum.PossuiCartaoSom] = true;
            }
            return retorno;
        }

        /// <summary>
        /// The permitted amount is the Valor of the limit row chosen for this scale. It is 0 when
        /// only the fallback from LimiteDadoVazio applies.
        /// </summary>
        private int ConsultaQtdPermitida(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            return ConsultaLimitePorTipoDadoEBalanca(tipoDado, balancaTO).Valor;
        }

        /// <summary>
        /// Fallback limit built from the scale's own settings when no configured row matches. Valor
        /// is 0, so capacity checks on it find no free space, and the form is CalculaPorUnidade.
        /// parametroBalancaTO must not be null, since its fields are read without a check. The
        /// result is not stored in any cache.
        /// </summary>
        private LimiteDadoTO LimiteDadoVazio(BalancaTO balancaTO, ParametroBalancaTO parametroBalancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadoTO = new LimiteDadoTO();
            limiteDadoTO.CodTipoBalanca = balancaTO.CodTipoBalanca;
            limiteDadoTO.CodTipoDado = (int)tipoDado;
            if (parametroBalancaTO.AtivaAcumulados)
                limiteDadoTO.Acumulados = PossuiInformacaoEnum.Possui;
            else
                limiteDadoTO.Acumulados = PossuiInformacaoEnum.NaoPossui;
            limiteDadoTO.CodCartaoSom = balancaTO.CodCartaoSom;
            if (etiquetaTO != null)
                limiteDadoTO.CodEtiqueta = etiquetaTO.CodigoEtiqueta;
            limiteDadoTO.CodRam = balancaTO.CodQtdMemoriaRAM;
            if (utilizaCadFornLote)
                limiteDadoTO.Fornecedor = PossuiInformacaoEnum.Possui;
            else
                limiteDadoTO.Fornecedor = PossuiInformacaoEnum.NaoPossui;
            limiteDadoTO.LinhasDescritivo = (int)parametroBalancaTO.TipoDescritivo;
            limiteDadoTO.FormaCalculo = FormaCalculoEnum.CalculaPorUnidade;
            limiteDadoTO.NumMaxLinhas = 0;
            limiteDadoTO.Valor = 0;
            return limiteDadoTO;
        }

        /// <summary>
        /// Filters the candidate rows in place and returns the first survivor, so the order of the
        /// cached rows decides between several matches. Each removal steps index and qtd back so
        /// the element that slides into the freed position is not skipped. For example, removing B
        /// from [A,B,C] at index 1 sets index to 0, and the loop's ++ moves to C, now at index 1.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoItem(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO, BalancaTO balancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadoTO = null;
            for (int qtd = limiteDados.Count, index = 0; index < qtd; index++)
            {
                limiteDadoTO = (LimiteDadoTO)limiteDados[index];
                // A row with a non-zero descriptive line count matches only the scale's
                // TipoDescritivo. Null or 0 matches any scale.
                if (limiteDadoTO.LinhasDescritivo != null && limiteDadoTO.LinhasDescritivo != 0 && limiteDadoTO.LinhasDescritivo != (int)parametroBalancaTO.TipoDescritivo)
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }
                // Only rows marked NaoPossui are dropped, and only when the scale accumulates. A
                // Possui row is still kept for a scale that does not accumulate.
                if (limiteDadoTO.Acumulados != PossuiInformacaoEnum.NaoAplicavel && limiteDadoTO.Acumulados == PossuiInformacaoEnum.NaoPossui && parametroBalancaTO.AtivaAcumulados)
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }

                // A row that states a supplier setting must equal the application configuration. A
                // NaoAplicavel row matches either setting.
                if (limiteDadoTO.Fornecedor != PossuiInformacaoEnum.NaoAplicavel && (limiteDadoTO.Fornecedor == PossuiInformacaoEnum.Possui) != utilizaCadFornLote)
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }

                // A row that names a label is kept only when the scale has that same label.
                if (limiteDadoTO.CodEtiqueta != null && (etiquetaTO == null || limiteDadoTO.CodEtiqueta != Convert.ToInt32(etiquetaTO.CodigoEtiqueta)))
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }

                // A row with a RAM code matches only scales with that memory size. A null RAM code
                // matches any scale.
                if (limiteDadoTO.CodRam != null && limiteDadoTO.CodRam != balancaTO.CodQtdMemoriaRAM)
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }
            }
            // If every row was filtered out, the result is the zero-capacity fallback.
            if (limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }
        /// <summary>
        /// Supplier rows use only the supplier rule: Possui needs the register enabled, and
        /// NaoPossui needs it disabled. The non-short-circuit &amp; on two bools gives the same
        /// result as &amp;&amp; here.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoFornecedor(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO, BalancaTO balancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadoTO = null;
            for (int qtd = limiteDados.Count, index = 0; index < qtd; index++)
            {
                limiteDadoTO = (LimiteDadoTO)limiteDados[index];
                if (limiteDadoTO.Fornecedor != PossuiInformacaoEnum.NaoAplicavel)
                {
                    if (limiteDadoTO.Fornecedor == PossuiInformacaoEnum.Possui && !utilizaCadFornLote)
                    {
                        limiteDados.RemoveAt(index);
                        index -= 1;
                        qtd -= 1;
                        continue;
                    }
                    if (limiteDadoTO.Fornecedor == PossuiInformacaoEnum.NaoPossui & utilizaCadFornLote)
                    {
                        limiteDados.RemoveAt(index);
                        index -= 1;
                        qtd -= 1;
                        continue;
                    }
                }
            }
            if (limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }
        /// <summary>
        /// Sound rows are matched only on sound card. A row with a null card code matches any
        /// scale.
        /// </summary>
        private LimiteDadoTO VerificaLimiteDadoSom(List<AbstractTO> limiteDados, ParametroBalancaTO parametroBalancaTO, BalancaTO balancaTO, TipoDadoEnum tipoDado, Boolean utilizaCadFornLote, EtiquetaLojaTO etiquetaTO)
        {
            LimiteDadoTO limiteDadoTO = null;
            for (int qtd = limiteDados.Count, index = 0; index < qtd; index++)
            {
                limiteDadoTO = (LimiteDadoTO)limiteDados[index];
                if (limiteDadoTO.CodCartaoSom != null && limiteDadoTO.CodCartaoSom != balancaTO.CodCartaoSom)
                {
                    limiteDados.RemoveAt(index);
                    index -= 1;
                    qtd -= 1;
                    continue;
                }
            }
            if(limiteDados.Count == 0)
                return LimiteDadoVazio(balancaTO, parametroBalancaTO, tipoDado, utilizaCadFornLote, etiquetaTO);
            return (LimiteDadoTO)limiteDados.ToArray()[0];
        }

        /// <summary>
        /// Chooses the limit row that applies to one scale. It loads the scale's parameters,
        /// reloads the application configuration and reads the scale's label on every call, before
        /// it knows whether they are needed. The fallback is built first so an empty list returns
        /// it directly. Only Som, Fornecedor and Item rows are filtered. Every other type takes the
        /// first cached row as it is.
        /// </summary>
        private LimiteDadoTO ConsultaLimitePorTipoDadoEBalanca(TipoDadoEnum tipoDado, BalancaTO balancaTO)
        {
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoECodTipoBalanca(tipoDado, balancaTO.CodTipoBalanca);
            ParametroBalancaNegocio parametroBalancaNegocio = ParametroBalanca;
            ParametroBalancaTO parametroBalancaTO = parametroBalancaNegocio.ConsultaPorCodBalanca(Convert.ToInt32(balancaTO.Codigo));
            ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = CoinfiguracaoAplicacao;
            configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
            Boolean utilizaCadFornLote = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
            EtiquetaLojaNegocio etiquetaLojaNegocio = EtiquetaLoja;
            EtiquetaLojaTO etiquetaLojaTO = etiquetaLojaNegocio.ConsultaEtiquetaPorCodBalanca(Convert.ToInt32(balancaTO.Codigo));
            LimiteDadoTO limiteDadoTO = LimiteDadoVazio(balancaTO, parametroBalancaTO,tipoDado,utilizaCadFornLote,etiquetaLojaTO);
            if (limiteDados.Count != 0)
            {
                switch (tipoDado)
                {
                    case TipoDadoEnum.Som:
                        limiteDadoTO = VerificaLimiteDadoSom(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaLojaTO);
                        break;
                    case TipoDadoEnum.Fornecedor:
                        limiteDadoTO = VerificaLimiteDadoFornecedor(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaLojaTO);
                        break;
                    case TipoDadoEnum.Item:
                        limiteDadoTO = VerificaLimiteDadoItem(limiteDados, parametroBalancaTO, balancaTO, tipoDado, utilizaCadFornLote, etiquetaLojaTO);
                        break;
                    default:
                        limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];
                        break;
                }
            }
            return limiteDadoTO;
        }

        /// <summary>
        /// MGVIII permitted amount: Valor of the first row for the data type, or 0 when there is
        /// none.
        /// </summary>
        private int ConsultaQtdPermitidaMGVIII(TipoDadoEnum tipoDado)
        {
            List<AbstractTO> limiteDados = ConsultaPorTipoDadoEBalancasMGVIII(tipoDado);
            if (limiteDados.Count == 0)
            {
                return 0;
            }
            LimiteDadoTO limiteDadoTO = (LimiteDadoTO)limiteDados.ToArray()[0];
            return limiteDadoTO.Valor;
        }

        /// <summary>
        /// Fills the MGVIII cache once, on the first call. The query parameter carries that first
        /// call's data type, and from then on every type is answered from whatever that load
        /// stored. Rows are grouped by CodTipoDado in the same consecutive-run way as the
        /// non-MGVIII cache. The cached list itself is returned, not a copy, so callers must not
        /// change it.
        /// </summary>
        private List<AbstractTO> ConsultaPorTipoDadoEBalancasMGVIII(TipoDadoEnum tipoDado)
        {
            List<AbstractTO> limiteDados = new List<AbstractTO>();
            int codTipoDado = -1;
            if (FLimiteDadosMGVIII.Count == 0)
            {
                SqlParameter[] parametros ={new SqlParameter("@TPD_CODIGO", tipoDado)};
                DataSet ds = Seleciona(tbLimiteDados.QueryConsultaOrdenadoTipoDadoEBalancasMGVIII, parametros);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        LimiteDadoTO limiteDadoTO = (LimiteDadoTO)MontaTO(dr);
                        if (codTipoDado != limiteDadoTO.CodTipoDado)
                        {
                            limiteDados = new List<AbstractTO>();
                            FLimiteDadosMGVIII[limiteDadoTO.CodTipoDado] = limiteDados;
                            codTipoDado = limiteDadoTO.CodTipoDado;
                        }
                        limiteDados.Add((AbstractTO)limiteDadoTO); 
                    }
                }
            }
            if (!FLimiteDadosMGVIII.ContainsKey((int)tipoDado))
            {
                return new List<AbstractTO>();
            }
            return FLimiteDadosMGVIII[(int)tipoDado];
        }

        /// <summary>
        /// Decides whether one more entity fits, using the capacity already computed. entidadeTO
        /// must be an EntidadeComLinhasAbstractTO for the line-based types, an ImagemTO for Imagem
        /// and a SomTO for Som, or the cast throws. It is ignored for Item, CodigoEspecial,
        /// InformacaoNutricional and Tara.
        /// </summary>
        public bool ExisteEspacoDisponivel(CapacidadeTO capacidadeTO, AbstractTO entidadeTO)
        {
            int espacoLivre = capacidadeTO.EspacoLivre;
            Boolean retorno = false;
            TipoDadoEnum tipoDado = capacidadeTO.TipoDado;
            switch (tipoDado)
            {
                case TipoDadoEnum.Item:
                    retorno = CalculoEspacoDisponivelItem(capacidadeTO);
                    break;
                case TipoDadoEnum.CodigoEspecial:
                    retorno = CalculoEspacoDisponivelCodigoEspecial(capacidadeTO);
                    break;
                case TipoDadoEnum.InformacaoNutricional:
                    retorno = CalculoEspacoDisponivelInformacaoNutricional(capacidadeTO);
                    break;
                case TipoDadoEnum.Tara:
                    retorno = CalculoEspacoDisponivelTara(capacidadeTO);
                    break;
                case TipoDadoEnum.InformacaoExtra:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO,(EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Fornecedor:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Fracionador:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Conservacao:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra1:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra2:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.Imagem:
                    // Image checks need capacidadeTO.BalancaTO. ConsultaCapacidade sets it only
                    // when the database returns a row, and ConsultaCapacidadeMGVIII never sets it.
                    retorno = CalculoEspacoDisponivelImagem(capacidadeTO, (ImagemTO)entidadeTO,Convert.ToInt32(capacidadeTO.BalancaTO.Codigo));
                    break;
                case TipoDadoEnum.Som:
                    retorno = CalculoEspacoDisponivelSom(capacidadeTO, (SomTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra3:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                case TipoDadoEnum.CampoExtra4:
                    retorno = CalculoEspacoDisponivelEntidadeComLinhas(capacidadeTO, (EntidadeComLinhasAbstractTO)entidadeTO);
                    break;
                default:
                    // Types with no specific rule, Midia included, fit whenever any free space is
                    // left.
                    if (espacoLivre > 0)
                    {
                        retorno = true;
                    }
                    break;
            }
            return retorno;
        }

        /// <summary>
        /// Nutrition data fits only in unit forms, with at least one free unit. Any other form
        /// answers false.
        /// </summary>
        private bool CalculoEspacoDisponivelInformacaoNutricional(CapacidadeTO capacidadeTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre > 0;
            }
            return false;
        }

        /// <summary>
        /// A sound needs as many free slots as it occupies. For example, 5 free slots and a 6-slot
        /// sound give false. Any form other than slots answers false.
        /// </summary>
        private bool CalculoEspacoDisponivelSom(CapacidadeTO capacidadeTO, SomTO somTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidadeSlot == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre >= somTO.Slots;
            }
            return false;
        }

        /// <summary>
        /// The image's size at this specific scale is compared with the free space, matching how
        /// ConsultaQtdUtilizadaImagem measured usage.
        /// </summary>
        private bool CalculoEspacoDisponivelImagem(CapacidadeTO capacidadeTO, ImagemTO imagemTO, int codBalanca)
        {
            if (FormaCalculoEnum.CalculaPorUnidadeSlot == capacidadeTO.FormaCalculo)
            {
                ImagemEtiquetaNegocio imagemEtiquetaNegocio = ImagemEtiqueta;
                return capacidadeTO.EspacoLivre >= imagemEtiquetaNegocio.ConsultaValorTamanhoImagem(codBalanca,Convert.ToInt32(imagemTO.Codigo));
            }
            return false;
        }

        /// <summary>
        /// Tares fit only in unit forms, with at least one free unit.
        /// </summary>
        private bool CalculoEspacoDisponivelTara(CapacidadeTO capacidadeTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre > 0;
            }
            return false;
        }

        /// <summary>
        /// In unit forms, one free unit is enough. In memory form, the entity needs its line count,
        /// capped at NumMaxLinhas when that is positive. For example, with a cap of 4 and a 6-line
        /// entity, 4 free lines give true and 3 give false. Any other form answers false.
        /// </summary>
        private bool CalculoEspacoDisponivelEntidadeComLinhas(CapacidadeTO capacidadeTO, EntidadeComLinhasAbstractTO entidadeTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre > 0;
            }
            else if (FormaCalculoEnum.CalculaPorUnidadeMemoria == capacidadeTO.FormaCalculo)
            {
                if (capacidadeTO.NumMaxLinhas > 0 && capacidadeTO.NumMaxLinhas < entidadeTO.NumeroLinhas)
                {
                    return capacidadeTO.EspacoLivre >= capacidadeTO.NumMaxLinhas;
                }
                else
                {
                    return capacidadeTO.EspacoLivre >= entidadeTO.NumeroLinhas;
                }
            }
            return false;
        }

        /// <summary>
        /// Special codes fit only in unit forms, with at least one free unit.
        /// </summary>
        private bool CalculoEspacoDisponivelCodigoEspecial(CapacidadeTO capacidadeTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre > 0;
            }
            return false;
        }

        /// <summary>
        /// Items fit only in unit forms, with at least one free unit.
        /// </summary>
        private bool CalculoEspacoDisponivelItem(CapacidadeTO capacidadeTO)
        {
            if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
            {
                return capacidadeTO.EspacoLivre > 0;
            }
            return false;
        }

        /// <summary>
        /// MGVIII version, which takes the entity's code instead of its TO. Item and
        /// InformacaoExtra with a form not handled here fall through the break to the general rule
        /// below, so they fit whenever free space is positive. Other types do the same.
        /// </summary>
        public bool ExisteEspacoDisponivelMGVIII(CapacidadeTO capacidadeTO, int codEntidade)
        {
            int espacoLivre = capacidadeTO.EspacoLivre;
            switch (capacidadeTO.TipoDado)
            {
                case TipoDadoEnum.Item:
                    if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
                    {
                        return espacoLivre > 0;
                    }
                    break;
                case TipoDadoEnum.InformacaoExtra:
                    if (FormaCalculoEnum.CalculaPorUnidade == capacidadeTO.FormaCalculo || FormaCalculoEnum.CalculaPorUnidadeAtivo == capacidadeTO.FormaCalculo)
                    {
                        return espacoLivre > 0;
                    }
                    else if (FormaCalculoEnum.CalculaPorUnidadeMemoria == capacidadeTO.FormaCalculo)
                    {
                        // Memory form reloads the extra-information record by codEntidade to learn
                        // its line count.
                        InformacaoExtraNegocio informacaoExtraNegocio = InformacaoExtra;
                        InformacaoExtraTO informacaoExtraTO = informacaoExtraNegocio.SelecionaPorCodigo(codEntidade);
                        return espacoLivre >= informacaoExtraTO.NumeroLinhas;
                    }
                    break;
            }
            if (espacoLivre > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps one tbLimiteDados row to a LimiteDadoTO. Nullable integer columns become null when
        /// empty. The accumulation and supplier bits become the three-state PossuiInformacaoEnum,
        /// with NULL mapped to NaoAplicavel. LMD_NUM_MAX_LINHAS and the other Convert.ToInt32
        /// columns must not be NULL, because Convert.ToInt32 rejects DBNull. A NULL date becomes
        /// the current time. As a side effect, Codigo is set to this row's code.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual)
        {
            LimiteDadoTO limiteDadoTO = new LimiteDadoTO();
            limiteDadoTO.Codigo = drAtual["LMD_CODIGO"].ToString();
            limiteDadoTO.CodTipoDado = Convert.ToInt32(drAtual["TPD_CODIGO"]);
            limiteDadoTO.Valor = Convert.ToInt32(drAtual["LMD_LIMITE"]);
            limiteDadoTO.LinhasDescritivo = Formatacao.TransformaEmInteiro(drAtual["LMD_LINHAS_DESCRITIVO"],null);
            Boolean? boolAcumulados = (Boolean?)drAtual["LMD_ACUMULADOS"].DBNullAsNull();
            limiteDadoTO.Acumulados = PossuiInformacaoEnum.NaoAplicavel;
            if (boolAcumulados != null)
            {
                if ((Boolean)boolAcumulados == true)
                    limiteDadoTO.Acumulados = PossuiInformacaoEnum.Possui;
                else
                    limiteDadoTO.Acumulados = PossuiInformacaoEnum.NaoPossui;
            }

            Boolean? boolFornecedor = (Boolean?)drAtual["LMD_FORNECEDOR"].DBNullAsNull();
            limiteDadoTO.Fornecedor = PossuiInformacaoEnum.NaoAplicavel;
            if (boolFornecedor != null)
            {
                if ((Boolean)boolFornecedor == true)
                    limiteDadoTO.Fornecedor = PossuiInformacaoEnum.Possui;
                else
                    limiteDadoTO.Fornecedor = PossuiInformacaoEnum.NaoPossui;
            }

            limiteDadoTO.CodEtiqueta = Formatacao.TransformaEmInteiro(drAtual["ETQ_CODIGO"],null);
            limiteDadoTO.CodRam = Formatacao.TransformaEmInteiro(drAtual["RAM_CODIGO"],null);
            limiteDadoTO.CodTipoBalanca = Convert.ToInt32(drAtual["TPB_CODIGO"]);
            limiteDadoTO.CodCartaoSom = Formatacao.TransformaEmInteiro(drAtual["CTS_CODIGO"],null);
            limiteDadoTO.FormaCalculo = (FormaCalculoEnum)Convert.ToInt32(drAtual["LMD_FORMA_CALCULO"]);
            limiteDadoTO.NumMaxLinhas = Convert.ToInt32(drAtual["LMD_NUM_MAX_LINHAS"]);
            if (drAtual["LMD_DATA"].DBNullAsNull() == null)
                limiteDadoTO.Data = DateTime.Now;
            else
                limiteDadoTO.Data = Convert.ToDateTime(drAtual["LMD_DATA"]);
            limiteDadoTO.Observacao = drAtual["LMD_OBSERVACAO"].NullAsString();
            Codigo = limiteDadoTO.Codigo;
            return limiteDadoTO;
        }

        /// <summary>
        /// Finds the first slot for a sound needing qtdSlots slots. Sound slots begin after 70, so
        /// an empty scale returns 71. The code walks the associated sounds in list order, which
        /// assumes they are sorted by SlotInicio, and picks the smallest gap between neighbours
        /// that is large enough. For example, with sounds at 71-75 and 80-90 and a need of 3, the
        /// gap before the first sound is 71 - 70 - 1 = 0, and the gap between them is 80 - 75 - 1 =
        /// 4, so 76 is returned.
        /// </summary>
        public int ConsultaPosicaoSlotInicial(string codigoBalanca, string codigoSom, int qtdSlots, int qtdPermitida)
        {
            SomNegocio somNegocio = Som;
            List<BalancaSomTO> balancaSons = somNegocio.ConsultaSonsAssociadosBalanca(Convert.ToInt32(codigoBalanca));
            if (balancaSons.Count == 0)
                return 71;
            int tamanho;
            int menosTamanho = 0;
            // Despite its name, this holds the start slot of the best gap found so far. 0 means no
            // gap has been found.
            int qtdMenorTam = 0;
            int slotInicial = 70;
            for (int i = 0; i < balancaSons.Count; i++)
            {
                tamanho = balancaSons[i].SlotInicio - slotInicial - 1;
                if (tamanho >= qtdSlots && (menosTamanho == 0 || menosTamanho > tamanho))
                {
                    qtdMenorTam = slotInicial + 1; ;
                    menosTamanho = tamanho;
                }

                slotInicial = balancaSons[i].SlotFinal;
            }
            // With no suitable inner gap, only the space after the last sound is tried, treating
            // qtdPermitida as the last usable slot. For example, with 100 permitted and the last
            // sound ending at 90, 10 slots remain. If that space is too small too,
            // SemEspacoAssociacaoException is thrown.
            if (qtdMenorTam == 0)
            {
                menosTamanho = qtdPermitida - balancaSons[balancaSons.Count-1].SlotFinal;
                if (menosTamanho >= qtdSlots)
                {
                    return balancaSons[balancaSons.Count - 1].SlotFinal + 1;
                }
                throw new SemEspacoAssociacaoException("106507");
            }
            return qtdMenorTam;
        }

        /// <summary>
        /// Reports which of 13 data types have a limit row for a scale type, caching the answer per
        /// scale type. The cached dictionary itself is returned, so changes a caller makes affect
        /// later calls.
        /// </summary>
        public Dictionary<TipoDadoEnum,Boolean> ConsultaTipoDado(int tipoBalanca)
        {
            if (FLimiteDadosConsultaTipoDado.ContainsKey(tipoBalanca))
            {
                return FLimiteDadosConsultaTipoDado[tipoBalanca];
            }
            else
            {
                Dictionary<TipoDadoEnum, Boolean> retorno = new Dictionary<TipoDadoEnum, bool>();
                retorno.Add(TipoDadoEnum.CampoExtra1, false);
                retorno.Add(TipoDadoEnum.CampoExtra2, false);
                retorno.Add(TipoDadoEnum.Conservacao, false);
                retorno.Add(TipoDadoEnum.InformacaoExtra, false);
                retorno.Add(TipoDadoEnum.InformacaoNutricional, false);
                retorno.Add(TipoDadoEnum.Fornecedor, false);
                retorno.Add(TipoDadoEnum.Fracionador, false);
                retorno.Add(TipoDadoEnum.Tara, false);
                retorno.Add(TipoDadoEnum.Imagem, false);
                retorno.Add(TipoDadoEnum.Som, false);
                retorno.Add(TipoDadoEnum.CampoExtra3, false);
                retorno.Add(TipoDadoEnum.CampoExtra4, false);
                retorno.Add(TipoDadoEnum.Midia, false);
                // Must be set before the query, which runs without explicit parameters.
                FLimiteDadoTO.CodTipoBalanca = tipoBalanca;            
                DataSet ds = Seleciona(tbLimiteDados.QueryConsultaTipoDadoPorTipoBalanca);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        TipoDadoEnum tipoDado = (TipoDadoEnum)Convert.ToInt32(dr["TPD_CODIGO"]);
                        // Types returned by the query that are not among the 13 keys above, such
                        // as Item, are ignored.
                        if (retorno.ContainsKey(tipoDado))
                        {
                            retorno[tipoDado] = true;
                        }
                    }
                }
                FLimiteDadosConsultaTipoDado[tipoBalanca] =  retorno;
                return retorno;
            }
        
            
        }
    }
}
