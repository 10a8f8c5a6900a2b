/*
 * Reads and updates items (PLU codes) in table tbItens, keyed by ITN_CODIGO. It turns rows into
 * ItemTO objects, clears an item's links to related records and computes a check digit. Reads go
 * through SelecionaTOs or SelecionaDicionarioTOs, which open a connection, run Seleciona for a
 * query alias and pass each row to MontaTO. MontaTO may also query departments, suppliers and
 * disabled scales for each item through the shared TransactionFacade. Application configuration,
 * security policy, the three-price flag and price captions are loaded on first use and kept for
 * the life of the instance, so an instance does not see later changes to them. The Desassocia
 * methods set one foreign code to null on each matching ItemTO and save it with AtualizaDados
 * followed by Atualiza, one item at a time.
 */
using System;
using Alnolor.Componentes;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de acesso as funcionalidades que envolvem Itens (codigos PLU)
    /// </summary>
    public partial class ItemNegocio : AbstractNegocio, IItemNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        #region DataTables
        /// <summary>
        /// Holds a table the caller supplies for batch registration. It starts null and is only
        /// read or replaced through the property below, with no copy or validation.
        /// </summary>
        private DataTable _TabelaDeptosItemRegistroEmLote = null;
        public DataTable TabelaDeptosItemRegistroEmLote
        {
            get { return _TabelaDeptosItemRegistroEmLote; }
            set { _TabelaDeptosItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Holds a supplier table for batch registration. Like the department table above, it
        /// starts null and is only exchanged through its property.
        /// </summary>
        private DataTable _TabelaFornecedoresItemRegistroEmLote = null;
        public DataTable TabelaFornecedoresItemRegistroEmLote
        {
            get { return _TabelaFornecedoresItemRegistroEmLote; }
            set { _TabelaFornecedoresItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Holds a tare table for batch registration. It starts null and the property stores
        /// whatever reference it is given.
        /// </summary>
        private DataTable _TabelaTarasItemRegistroEmLote = null;
        public DataTable TabelaTarasItemRegistroEmLote
        {
            get { return _TabelaTarasItemRegistroEmLote; }
            set { _TabelaTarasItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Holds a table for batch registration. It starts null and is only read or set through the
        /// property below.
        /// </summary>
        private DataTable _TabelaBalancaItemDesativadoItemRegistroEmLote = null;
        public DataTable TabelaBalancaItemDesativadoItemRegistroEmLote
        {
            get { return _TabelaBalancaItemDesativadoItemRegistroEmLote; }
            set { _TabelaBalancaItemDesativadoItemRegistroEmLote = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Both constructors call this, so every instance targets tbItens with ITN_CODIGO as its
        /// key before any query runs.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbItens";
            Chave = "ITN_CODIGO";
        }

        /// <summary>
        /// Passes the unit number to the base class, which exposes it as NumeroUnidadeNegocio; the
        /// lazy helpers below use that value when they create their own business objects.
        /// </summary>
        public ItemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Leaves the unit number to the base default, so the lazily built helpers get whatever
        /// NumeroUnidadeNegocio the base class provides.
        /// </summary>
        public ItemNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region propriedades

        /// <summary>
        /// Defaults to true. This file only stores the flag through the property and never reads
        /// it.
        /// </summary>
        private bool _ValidaEntidades = true;

        public bool ValidaEntidades
        {
            get { return _ValidaEntidades; }
            set { _ValidaEntidades = value; }
        }        

        /// <summary>
        /// Each of these properties reads and writes the F-prefixed field of the same name
        /// directly, with no validation and no change tracking. Setting one only changes the state
        /// of this instance until a save method uses it.
        /// </summary>
        public TipoVendaEnum TipoVenda { get { return FTipoVenda; } set { FTipoVenda = value; } }

        public decimal Preco { get { return FPreco; } set { FPreco = value; } }
        public decimal PrecoPromocional { get { return FPrecoPromocional; } set { FPrecoPromocional = value; } }

        /// <summary>
        /// The previous price is kept both as text (PrecoAntigo) and as a decimal
        /// (PrecoAntigoDecimal). These are separate fields, so setting one does not update the
        /// other.
        /// </summary>
        public string PrecoAntigo { get { return FPrecoAntigo; } set { FPrecoAntigo = value; } }
        public string ItemIndustrializadoAntigo { get { return FItemIndustrializadoAntigo; } set { FItemIndustrializadoAntigo = value; } }
        public decimal PrecoAntigoDecimal { get { return FPrecoAntigoDecimal; } set { FPrecoAntigoDecimal = value; } }

        /// <summary>
        /// The previous promotional price also exists as separate text and decimal fields that are
        /// set independently.
        /// </summary>
        public string PrecoPromocionalAntigo { get { return FPrecoPromocionalAntigo; } set { FPrecoPromocionalAntigo = value; } }
        public decimal PrecoPromocionalAntigoDecimal { get { return FPrecoPromocionalAntigoDecimal; } set { FPrecoPromocionalAntigoDecimal = value; } }

        public decimal Preco3 { get { return FPreco3; } set { FPreco3 = value; } }

        /// <summary>
        /// The previous third price follows the same pattern: its text and decimal fields must each
        /// be set by the caller.
        /// </summary>
        public string Preco3Antigo { get { return FPreco3Antigo; } set { FPreco3Antigo = value; } }
        public decimal Preco3AntigoDecimal { get { return FPreco3AntigoDecimal; } set { FPreco3AntigoDecimal = value; } }

        /// <summary>
        /// The current and previous department are separate fields. MontaTO fills both from the
        /// same column when it reads an ItemTO, so they match right after a load.
        /// </summary>
        public int CodDepartamento { get { return FCodDepartamento; } set { FCodDepartamento = value; } }
        public int CodDepartamentoAntigo { get { return FCodDepartamentoAntigo; } set { FCodDepartamentoAntigo = value; } }

        public string Descricao { get { return FDescricao; } set { FDescricao = value; } }

        public string DescricaoExtra { get { return FDescricaoExtra; } set { FDescricaoExtra = value; } }

        public bool AtivaValidadeBalanca { get { return FAtivaValidadeBalanca; } set { FAtivaValidadeBalanca = value; } }

        public int DiasValidade { get { return FDiasValidade; } set { FDiasValidade = value; } }
        
        /// <summary>
        /// A nullable code means the item has no linked record of that kind. The Desassocia methods
        /// write null into these codes on the ItemTO.
        /// </summary>
        public int? CodInfoExtra { get { return FCodInfoExtra; } set { FCodInfoExtra = value; } }
        
        public int? CodImagem { get { return FCodImagem; } set { FCodImagem = value; } }
        
        public bool AtivaImprDataEmbalagem { get { return FAtivaImprDataEmbalagem; } set { FAtivaImprDataEmbalagem = value; } }

        public bool AtivaImprDataValidade { get { return FAtivaImprDataValidade; } set { FAtivaImprDataValidade = value; } }
        public int? CodTara { get { return FCodTara; } set { FCodTara = value; } }
        public string Lote { get { return FLote; } set { FLote = value; } }
        
        public int? CodFornecedor { get { return FCodFornecedor; } set { FCodFornecedor = value; } }

        public string CodEAN { get { return FCodEAN; } set { FCodEAN = value; } }
        
        public string IndicadorUso { get { return FIndicadorUso; } set { FIndicadorUso = value; } }
        
        public int? CodSom { get { return FCodSom; } set { FCodSom = value; } }
        
        public int? CodFracionador { get { return FCodFracionador; } set { FCodFracionador = value; } }
        
        public int? CodConservacao { get { return FCodConservacao; } set { FCodConservacao = value; } }
        
        public int? CodCampoExtra1 { get { return FCodCampoExtra1; } set { FCodCampoExtra1 = value; } }
        
        public int? CodCampoExtra2 { get { return FCodCampoExtra2; } set { FCodCampoExtra2 = value; } }
        
        public int? CodCampoExtra3 { get { return FCodCampoExtra3; } set { FCodCampoExtra3 = value; } }
        
        public int? CodCampoExtra4 { get { return FCodCampoExtra4; } set { FCodCampoExtra4 = value; } }
        
        public int? CodMidia { get { return FCodMidia; } set { FCodMidia = value; } }

        public bool Ativo { get { return FAtivo; } set { FAtivo = value; } }
        
        public bool SolicitaFornecedorNaBalanca { get { return FSolicitaFornecedorNaBalanca; } set { FSolicitaFornecedorNaBalanca = value; } }
        public int? CodInfoNutricional { get { return FCodInfoNutricional; } set { FCodInfoNutricional = value; } }

        /// <summary>
        /// Null means the nutritional information standard has not been read yet. A value is loaded
        /// at most once per instance.
        /// </summary>
        private EnumPadraoInfoNutricional? padraoInformacaoNutricional = null;
        /// <summary>
        /// On first access the standard for this unit is fetched from ConfiguracaoSistemaNegocio
        /// and cached. Later calls reuse the stored value without another lookup.
        /// </summary>
        private EnumPadraoInfoNutricional PadraoInformacaoNutricional {
            get {
                if(padraoInformacaoNutricional == null){
                    padraoInformacaoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(NumeroUnidadeNegocio);
                }
                // The null check above guarantees a value at this point, so .Value does not throw.
                return padraoInformacaoNutricional.Value;
            }
        }

        public string CodEspecial { get { return FCodEspecial; } set { FCodEspecial = value; } }

        public int? CodGlaciamento { get { return FCodGlaciamento; } set { FCodGlaciamento = value; } }

        public bool UtilizaInfoExtra { get { return FUtilizaInfoExtra; } set { FUtilizaInfoExtra = value; } }

        public bool UtilizaImagem { get { return FUtilizaImagem; } set { FUtilizaImagem = value; } }

        public bool UtilizaTara { get { return FUtilizaTara; } set { FUtilizaTara = value; } }

        public bool UtilizaFornecedor { get { return FUtilizaFornecedor; } set { FUtilizaFornecedor = value; } }

        public bool UtilizaSom { get { return FUtilizaSom; } set { FUtilizaSom = value; } }

        public bool UtilizaFracionador { get { return FUtilizaFracionador; } set { FUtilizaFracionador = value; } }

        public bool UtilizaConservacao { get { return FUtilizaConservacao; } set { FUtilizaConservacao = value; } }

        public bool UtilizaCampoExtra1 { get { return FUtilizaCampoExtra1; } set { FUtilizaCampoExtra1 = value; } }

        public bool UtilizaCampoExtra2 { get { return FUtilizaCampoExtra2; } set { FUtilizaCampoExtra2 = value; } }

        public bool UtilizaCampoExtra3 { get { return FUtilizaCampoExtra3; } set { FUtilizaCampoExtra3 = value; } }

        public bool UtilizaCampoExtra4 { get { return FUtilizaCampoExtra4; } set { FUtilizaCampoExtra4 = value; } }

        public bool UtilizaMidia { get { return FUtilizaMidia; } set { FUtilizaMidia = value; } }

        public bool UtilizaInfoNutricional { get { return FUtilizaInfoNutricional; } set { FUtilizaInfoNutricional = value; } }

        public bool UtilizaGlaciamento { get { return FUtilizaGlaciamento; } set { FUtilizaGlaciamento = value; } }

        public DateTime Data { get { return FData; } set { FData = value; } }

        public bool AlterouSomenteDepartamentos { get { return FAlterouSomenteDepartamento; } set { FAlterouSomenteDepartamento = value; } }

        public bool AlterouSomenteDeptEPrecos { get { return FAlterouSomenteDeptEPreco; } set { FAlterouSomenteDeptEPreco = value; } }

        public bool AlterouDeptOutrasInform { get { return FAlterouDeptOutrasInform; } set { FAlterouDeptOutrasInform = value; } }

        public bool AlterouOutrasInform { get { return FAlterouOutrasInform; } set { FAlterouOutrasInform = value; } }

        public string CodigoSemDV { get { return FCodigoSemDV; } set { FCodigoSemDV = value; } }

        public bool PrecoFuturoAlterado { get { return FPrecoFuturoAlterado; } set { FPrecoFuturoAlterado = value; } }

        public string DescricaoPrecoFuturo { get { return FDescricaoPrecoFuturo; } set { FDescricaoPrecoFuturo = value; } }

        public bool ItemIndustrializado { get { return FItemIndustrializado; } set { FItemIndustrializado = value; } }

        /// <summary>
        /// Unlike the properties above, these are auto-properties with no F field. MontaTO fills
        /// InfoPlu1 and InfoPlu2 on the ItemTO it builds, not these.
        /// </summary>
        public string InfoPlu1 { get; set; }

        public string InfoPlu2 { get; set; }

        private TipoVendaEnum FTipoVenda;

        /// <summary>
        /// Prices start at zero and the previous prices start empty, so a new instance shows no
        /// price until one is set.
        /// </summary>
        private decimal FPreco = 0.0m;

        private decimal FPrecoPromocional = 0.0m;

        private decimal FPrecoAntigoDecimal;

        private decimal FPrecoPromocionalAntigoDecimal;

        private decimal FPreco3AntigoDecimal;

        private int FCodDepartamento;

        private int FCodDepartamentoAntigo;

        /// <summary>
        /// Scale shelf life starts off, with zero days.
        /// </summary>
        private bool FAtivaValidadeBalanca = false;

        private int FDiasValidade = 0;

        private int? FCodInfoExtra;

        private int? FCodImagem;

        private int? FCodTara;

        private int? FCodFornecedor;

        private int? FCodSom;

        private int? FCodFracionador;

        private int? FCodConservacao;

        private int? FCodCampoExtra1;

        private int? FCodCampoExtra2;

        private int? FCodCampoExtra3;

        private int? FCodCampoExtra4;

        private int? FCodMidia;

        private bool FSolicitaFornecedorNaBalanca;

        private int? FCodInfoNutricional;

        private int? FCodGlaciamento;

        private bool FUtilizaInfoExtra;

        private bool FUtilizaImagem;

        private bool FUtilizaTara;

        private bool FUtilizaFornecedor;

        private bool FUtilizaSom;

        private bool FUtilizaFracionador;

        private bool FUtilizaConservacao;
        
        private bool FUtilizaCampoExtra1;

        private bool FUtilizaCampoExtra2;

        private bool FUtilizaCampoExtra3;

        private bool FUtilizaCampoExtra4;

        private bool FUtilizaMidia;

        private bool FUtilizaInfoNutricional;

        private bool FUtilizaGlaciamento;

        private bool FAlterouSomenteDepartamento;

        private bool FAlterouSomenteDeptEPreco;

        private bool FAlterouDeptOutrasInform;

        /// <summary>
        /// Private change markers and saved prior values. Unlike the F fields above, they are not
        /// exposed through properties.
        /// </summary>
        private bool FAlterouSomentePreco;

        private bool FAlterouPreco;

        private bool FAlterouPrecoPromocional;

        private bool FAlterouPreco3;

        private bool FAlterouItemIndustrializado;

        private bool FAlterouDescricao;

        /// <summary>
        /// Shelf-life change marker and previous value. They start as false and 0.
        /// </summary>
        private bool alterouDiasValidade = false;

        private int diasValidadeAntigo = 0;

        private bool alterouFlagUtilizaValidade = false;

        private bool flagUtilizaValidadeAntigo = false;
        
        private bool FAlterouOutrasInform;

        /// <summary>
        /// These lists stay null until a Get method creates an empty list or a Set method stores
        /// one.
        /// </summary>
        private List<DeptosItemTO> FListaDeptosAssociados;

        private List<FornecedorItemTO> FListaFornecedoresAssociados;

        private List<TaraItemTO> FListaTarasAssociadas;

        /// <summary>
        /// Null until ConfiguracaoApp is first read. After that the same configuration object is
        /// reused for the rest of the instance.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp = null;

        private TaraNegocio FTaraNegocio = null;

        /// <summary>
        /// Null means the security policy has not been queried yet. See PoliticaSegurancaTOCached.
        /// </summary>
        private PoliticaSegurancaTO politicaSegurancaTOCached = null;

        /// <summary>
        /// DICIONARIO DE COD_DE_TAG E O ID ASSOCIADO. Serve de CACHE.
        /// </summary>
        private Dictionary<string, TaraTO> FCacheTara = new Dictionary<string, TaraTO>();

        /// <summary>
        /// A nullable bool so that null can mean "not read yet", as distinct from a false
        /// three-price setting.
        /// </summary>
        private bool? tresPrecosAtivo = null;
        
        /// <summary>
        /// Price captions keyed by price number (1, 2, 3). This cache is rebuilt whenever it is
        /// null or empty.
        /// </summary>
        private Dictionary<int, string> dictLegendasCached = null;

        private bool FPrecoFuturoAlterado;

        private string FDescricaoPrecoFuturo;

        private bool FItemIndustrializado;

        /// <summary>
        /// Declared here for subscribers that want to hear about deleted records. This file does
        /// not raise it.
        /// </summary>
        public event EventHandler onRegistroExcluido;

        private string FPrecoAntigo = String.Empty;

        private string FItemIndustrializadoAntigo = string.Empty;

        private string FPrecoPromocionalAntigo = String.Empty;

        private decimal FPreco3 = 0.0m;

        private string FPreco3Antigo = String.Empty;

        private string FDescricao = String.Empty;

        private string FDescricaoExtra = String.Empty;

        /// <summary>
        /// Printing the packing date and the expiry date both default to on, and so does Ativo
        /// below, so a new item is active and prints both dates unless changed.
        /// </summary>
        private bool FAtivaImprDataEmbalagem = true;

        private bool FAtivaImprDataValidade = true;
        
        private string FLote = String.Empty;

        private string FCodEAN = String.Empty;

        private string FIndicadorUso = String.Empty;

        private bool FAtivo = true;

        private string FCodEspecial = String.Empty;

        /// <summary>
        /// Takes the clock time when the instance is constructed, not when a record is saved.
        /// </summary>
        private DateTime FData = DateTime.Now;

        private string FCodigoSemDV = String.Empty;

        /// <summary>
        /// Creates the configuration object on first use, links it to this instance and loads the
        /// current configuration once. Later reads return the same object and do not reload it.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get 
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.Link(this);
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }        

        /// <summary>
        /// Retorna a lista de departamentos lincados com o item atualmente sendo manipulado. 
        /// </summary>
        /// <returns>Lista de departamentos lincados com o item manipulado atualmente.</returns>
        public List<DeptosItemTO> GetListaDeptosAssociados()
        {
            if (FListaDeptosAssociados == null)
            {
                FListaDeptosAssociados = new List<DeptosItemTO>();
            } 
            return FListaDeptosAssociados;
        }

        /// <summary>
        /// Seta a variável interna FListaDeptosAssociados com a lista fornecida.
        /// </summary>
        /// <param name="lista">Lista de objetos da tabela tbDepartamentos em rtTO</param>
        public void SetListaDeptosAssociados(List<DeptosItemTO> lista)
        {
            FListaDeptosAssociados = lista;
        }

        /// <summary>
        /// Retorna a lista de fornecedores lincados com o item atualmente sendo manipulado. 
        /// </summary>
        /// <returns>Lista de fornecedores lincados com o item manipulado atualmente.</returns>
        public List<FornecedorItemTO> GetListaFornecedoresAssociados()
        {
            if (FListaFornecedoresAssociados == null)
            {
                FListaFornecedoresAssociados = new List<FornecedorItemTO>();
            }
            return FListaFornecedoresAssociados;
        }

        /// <summary>
        /// Seta a variável interna FListaFornecedoresAssociados com a lista fornecida.
        /// </summary>
        /// <param name="lista">Lista de objetos da tabela tbFornecedores em rtTO</param>
        public void SetListaFornecedoresAssociados(List<FornecedorItemTO> lista)
        {
            FListaFornecedoresAssociados = lista;
        }

        /// <summary>
        /// Retorna a lista de taras lincados com o item atualmente sendo manipulado. 
        /// </summary>
        /// <returns>Lista de taras lincados com o item manipulado atualmente.</returns>
        public List<TaraItemTO> GetListaTarasAssociadas()
        {
            if (FListaTarasAssociadas == null)
            {
                FListaTarasAssociadas = new List<TaraItemTO>();
            }
            return FListaTarasAssociadas;
        }

        /// <summary>
        /// Seta a variável interna FListaTarasAssociadas com a lista fornecida.
        /// </summary>
        /// <param name="lista">Lista de objetos da tabela tbTaras em rtTO</param>
        public void SetListaTarasAssociadas(List<TaraItemTO> lista)
        {
            FListaTarasAssociadas = lista;
        }

        /// <summary>
        /// Creates and links a TaraNegocio for this unit on first read. Assigning a different
        /// instance replaces it; assigning null makes the next read build a new one.
        /// </summary>
        public TaraNegocio Tara
        {
            get
            {
                if (FTaraNegocio == null)
                {
                    FTaraNegocio = new TaraNegocio(this.NumeroUnidadeNegocio);
                    FTaraNegocio.Link(this);
                }
                return FTaraNegocio;
            }
            set
            {
                FTaraNegocio = value;
            }
        }

        /// <summary>
        /// Looks up the policy with InformacoesMGV.CodigoLojaOuMatriz() instead of
        /// NumeroUnidadeNegocio. The helper is disposed as soon as the query returns, and only the
        /// resulting TO is kept.
        /// </summary>
        private PoliticaSegurancaTO PoliticaSegurancaTOCached
        {
            get
            {
                if (politicaSegurancaTOCached == null)
                {
                    using (PoliticaSegurancaNegocio pn = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        pn.Link(this);
                        politicaSegurancaTOCached = pn.ConsultaPoliticaSeguranca();
                    }
                }
                return politicaSegurancaTOCached;
            }
        }

        /// <summary>
        /// Reads the three-price setting through ConfiguracaoApp once, then keeps answering from
        /// the stored value.
        /// </summary>
        private bool VerificaTresPrecosAtivoCached
        {
            get
            {
                if (tresPrecosAtivo == null)
                {
                    tresPrecosAtivo = ConfiguracaoApp.VerificaTrePrecosAtivo();
                }
                // The cast cannot fail here, because the branch above assigns a value before this
                // line when it was null.
                return (bool)tresPrecosAtivo;
            }

        }

        /// <summary>
        /// With three prices on, the captions come from the application configuration. Otherwise
        /// three fixed translated captions are used under keys 1, 2 and 3.
        /// </summary>
        private Dictionary<int, string> DicionarioLegendasCached
        {
            get
            {
                // The cache is rebuilt when it is empty as well as when it is null. If the
                // configuration returns no captions, every access queries again.
                if (dictLegendasCached == null || dictLegendasCached.Count == 0)
                {
                    dictLegendasCached = new Dictionary<int, string>();

                    if (VerificaTresPrecosAtivoCached)
                    {
                        // Replaces the empty dictionary just created, so the result is exactly
                        // what the configuration returns.
                        dictLegendasCached = ConfiguracaoApp.RecuperaLegendasPrecos();
                    }
                    else
                    {
                        dictLegendasCached.Add(1, TraducaoAlnolor.TraduzTagCache(1108, ""));
                        dictLegendasCached.Add(2, TraducaoAlnolor.TraduzTagCache(1109, ""));
                        dictLegendasCached.Add(3, TraducaoAlnolor.TraduzTagCache(123007, ""));
                    }

                }
                return dictLegendasCached;

            }

        }

        /// <summary>
        /// The items come from SelecionaTOsPorImagem, so the filter in that query decides which
        /// rows are changed. Each item's image code is cleared, the item is loaded into this
        /// instance with AtualizaDados and written with Atualiza before the next one is processed.
        /// </summary>
        public void DesassociaImagem()
        {

            foreach (ItemTO itemTO in SelecionaTOsPorImagem())
            {
                itemTO.CodImagem = null;
                AtualizaDados(itemTO);
                Atualiza();
            }


        }

        /// <summary>
        /// Same pattern as DesassociaImagem, but the items come from the sound query and the sound
        /// code is cleared.
        /// </summary>
        public void DesassociaSom()
        {
            foreach (ItemTO itemTO in SelecionaTOsPorSom())
            {
                itemTO.CodSom = null;
                AtualizaDados(itemTO);
                Atualiza();
            }
        }

        /// <summary>
        /// Same pattern, but the items come from the extra-information query and the
        /// extra-information code is cleared.
        /// </summary>
        public void DesassociaInformacaoExtra()   
        {
            foreach(ItemTO itemTO in SelecionaTOsPorInformacaoExtra())
            {
                itemTO.CodInfoExtra = null;
                AtualizaDados(itemTO);
                Atualiza();
            }
        }

        /// <summary>
        /// Unlike the query-driven methods above, this one walks a list the caller supplies and
        /// changes only the items whose code matches. Every element must be an ItemTO; otherwise
        /// the foreach cast throws InvalidCastException.
        /// </summary>
        public void DesassociaInformacaoNutricional(List<AbstractTO> lstItens, string codigo)
        {
            foreach(ItemTO itemTO in lstItens)
            {
                // codigo is parsed again on every pass. A null string gives 0, and non-numeric
                // text throws FormatException. The Equals call receives the boxed nullable: an
                // item with no code boxes to null and never matches. With codigo "7", an item
                // holding 7 is cleared and an item holding null is skipped.
                if(Convert.ToInt32(codigo).Equals(itemTO.CodInfoNutricional))
                {
                    itemTO.CodInfoNutricional = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Same matching rule as DesassociaInformacaoNutricional, applied to the supplier code of
        /// each ItemTO in the list.
        /// </summary>
        public void DesassociaFornecedor(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodFornecedor))
                {
                    itemTO.CodFornecedor = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// A single stored-procedure call with no parameters does the work in the database. ItemTO
        /// objects already in memory keep their supplier codes.
        /// </summary>
        public void DesassociaTodosFornecedores()
        {
            this.Executa("desassociarTodosFornecedores", null, false);
        }

        /// <summary>
        /// Same list-and-match pattern, applied to the divider code. Only items whose code equals
        /// codigo are saved.
        /// </summary>
        public void DesassociaFracionador(List<AbstractTO> lstItens, string codigo)
        {
            foreach(ItemTO itemTO in lstItens)
            {
                if(Convert.ToInt32(codigo).Equals(itemTO.CodFracionador))
                {
                    itemTO.CodFracionador = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Same list-and-match pattern, applied to the glazing code.
        /// </summary>
        public void DesassociaGlaciamento(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodGlaciamento))
                {
                    itemTO.CodGlaciamento = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Same list-and-match pattern, applied to the conservation code.
        /// </summary>
        public void DesassociaConservacao(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodConservacao))
                {
                    itemTO.CodConservacao = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Same list-and-match pattern, applied to extra field 1. The next three methods repeat it
        /// for extra fields 2 to 4.
        /// </summary>
        public void DesassociaCampoExtra1(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodCampoExtra1))
                {
                    itemTO.CodCampoExtra1 = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociaCampoExtra2(List<AbstractTO> lstItens, string codigo)
        {
            foreach(ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodCampoExtra2))
                {
                    itemTO.CodCampoExtra2 = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociaCampoExtra3(List<AbstractTO> lstItens, string codigo)
        {
            foreach(ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodCampoExtra3))
                {
                    itemTO.CodCampoExtra3 = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociaCampoExtra4(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodCampoExtra4))
                {
                    itemTO.CodCampoExtra4 = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Walks the supplied list and saves each matching item one by one. DesassociarTara below
        /// does this in the database with one stored procedure.
        /// </summary>
        public void DesassociaTara(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(itemTO.CodTara))
                {
                    itemTO.CodTara = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Sends the tare code to the stored procedure as a string parameter. No list in memory is
        /// read or changed.
        /// </summary>
        public void DesassociarTara(string codigoDaTara)
        {
            string storedProcedure = "desassociaTara";
            List<SqlParameter> parms = new List<SqlParameter>();
            parms.Add(new SqlParameter("@TAR_CODIGO", codigoDaTara));

            this.Executa(storedProcedure, parms.ToArray(), false);
        }
        #endregion

        /// <summary>
        /// Calcula o dígito verificador.
        /// </summary>
        public int CalculaDigitoVerificador(int codigo)
        {
            int somaPares = 0;
            int somaImpares = 0;
            int numero = 0;
            int decenaAtual = 0;
            int digitoVerificador = 0;
            
            // PadLeft never truncates, so codes longer than five digits use every digit, still
            // counting positions from the left.
            char[] numeroSeparado = codigo.ToString().PadLeft(5, '0').ToCharArray();
            for (int i = 0; i < numeroSeparado.Length; i++)
            {
                // Non-digit characters such as a minus sign are skipped, but they still take up a
                // position. For -12, the string "00-12" puts 1 in position 4 and 2 in position 5.
                if (Char.IsDigit(numeroSeparado[i]))
                {
                    Int16 valor = Convert.ToInt16(numeroSeparado[i].ToString());

                    // posições pares (i + 1)
                    if ((i + 1) % 2 == 0)
                    {
                        somaPares += valor;
                    }
                    else // posições ímpares (i + 1)
                    {
                        somaImpares += valor;
                    }
                }
            }

            //Realiza o cálculo.
            numero = (somaImpares * 3) + somaPares;
            // Always moves to the next ten strictly above numero. When numero is already a
            // multiple of ten, this gives a difference of 10, which the check below maps to 0.
            decenaAtual = ((numero + 10) / 10) * 10;
            //Arredonda o número para a próxima dezena e subtrai o número, obtendo o dígito verificador.
            digitoVerificador = decenaAtual - numero;
            // Example with 123: "00123" gives odd positions 0+1+3=4 and even positions 0+2=2. So
            // numero=4*3+2=14, decenaAtual=20 and the digit is 6. For code 0, numero=0,
            // decenaAtual=10, the difference is 10 and the method returns 0.
            if (digitoVerificador >= 10)
                return 0;
            else
                return digitoVerificador;
        }


        /// <summary>
        /// A direct cast: a TO of another type throws InvalidCastException instead of returning
        /// null.
        /// </summary>
        private ItemTO convertParaItemTO(AbstractTO abstractTO)
        {
            return (ItemTO)abstractTO;
        }


        /// <summary>
        /// Obtém a lista de Itens do tipo AbstractTO.
        /// </summary>
        /// <returns>Retorna a Lista de Itens</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Loads every item with its complements through the shared SelecionaTOs(string) path.
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Returns the first table of the result as it is, without converting rows to TOs. Returns
        /// null when there is no result or no table.
        /// </summary>
        public DataTable SelecionaItensTOs()
        {
            DataSet selecionaTodosItens = Seleciona("selecionarConsulta");

            if (selecionaTodosItens != null && selecionaTodosItens.Tables != null && selecionaTodosItens.Tables.Count != 0)
                return selecionaTodosItens.Tables[0];

            return null;
        }

        /// <summary>
        /// Items whose promotional price is above the regular price.
        /// </summary>
        public DataTable SelecionaItensEmAtencaoTOs()
        {
            // Follows the same first-table-or-null rule as SelecionaItensTOs.
            DataSet dados = Seleciona("selecionaItensPrecoInvalido");

            if (dados != null && dados.Tables != null && dados.Tables.Count != 0)
                return dados.Tables[0];

            return null;
        }

        /// <summary>
        /// Seleciona a lista de Itens por código de um departamento. O código do Departamento 
        /// é informado no atributo CodDepartamento. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por departamento</returns>
        public List<AbstractTO> SelecionaTOsPorDepartamento()
        {
            // This method and the SelecionaTOsPor methods after it differ only in the query alias.
            // They all go through SelecionaTOs(string), so they share its connection handling and
            // build every row with MontaTO and its defaults.
            return SelecionaTOs("selecionarItemPorDepartamento");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código da imagem. O código da Imagem 
        /// é informado no atributo Codigo da classe ImagemNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por imagem</returns>
        public List<AbstractTO> SelecionaTOsPorImagem()
        {
            return SelecionaTOs("selecionarItensPorImagem");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do Som. O código do Som 
        /// é informado no atributo Codigo da classe SomNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por som</returns>
        public List<AbstractTO> SelecionaTOsPorSom()
        {
            return SelecionaTOs("selecionarItensPorSom");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código da Informação extra. O código da Informação extra 
        /// é informado no atributo Codigo da classe InformacaoExtraNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por informação extra</returns>
        public List<AbstractTO> SelecionaTOsPorInformacaoExtra()
        {
            return SelecionaTOs("selecionarItensPorInformacaoExtra");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código da informação nutricional. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por informação nutricional</returns>
        public List<AbstractTO> SelecionaTOsPorInformacaoNutricional()
        {
            return SelecionaTOs("selecionarItensPorInformacaoNutricional");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do fornecedor. O código do Fornecedor 
        /// é informado no atributo Codigo da classe FornecedorNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por fornecedor</returns>
        public List<AbstractTO> SelecionaTOsPorFornecedor()
        {
            return SelecionaTOs("selecionarItensPorFornecedor");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do fracionador. O código do Fracionador 
        /// é informado no atributo Codigo da classe FracionadorNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por fracionador</returns>
        public List<AbstractTO> SelecionaTOsPorFracionador()
        {
            return SelecionaTOs("selecionarItensPorFracionador");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do percentual de glaciamento. O código do 
        /// percentual de glaciamento é informado no atributo Codigo da classe PercentualGlaciamentoNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por percentual de glaciamento</returns>
        public List<AbstractTO> SelecionaTOsPorGlaciamento()
        {
            return SelecionaTOs("selecionarItensPorGlaciamento");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código da mídia. O código da Mídia 
        /// é informado no atributo Codigo da classe MidiaNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por mídia</returns>
        public List<AbstractTO> SelecionaTOsPorMidia()
        {
            return SelecionaTOs("selecionarItensPorMidia");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código da conservação. O código da Conservação
        /// é informado no atributo Codigo da classe ConservacaoNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por conservação </returns>
        public List<AbstractTO> SelecionaTOsPorConservacao()
        {
            return SelecionaTOs("selecionarItensPorConservacao");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do campo extra 1. O código do Campo Extra 1 
        /// é informado no atributo Codigo da classe CampoExtra1Negocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por campo extra 1</returns>
        public List<AbstractTO> SelecionaTOsPorCampoExtra1()
        {
            return SelecionaTOs("selecionarItensPorCampoExtra1");
        }

        /// <summary>
        /// Seleciona a lista de Itens por código do campo extra 2. O código do Campo Extra 2 
        /// é informado no atributo Codigo da classe CampoExtra2Negocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por campo extra 2</returns>
        public List<AbstractTO> SelecionaTOsPorCampoExtra2()
        {
            return SelecionaTOs("selecionarItensPorCampoExtra2");
        }
        /// <summary>
        /// Seleciona a lista de Itens por código do campo extra 3. O código do Campo Extra 3
        /// é informado no atributo Codigo da classe CampoExtra3Negocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por campo extra 3</returns>
        public List<AbstractTO> SelecionaTOsPorCampoExtra3()
        {
            return SelecionaTOs("selecionarItensPorCampoExtra3");
        }
        /// <summary>
        /// Seleciona a lista de Itens por código do campo extra 4. O código do Campo Extra 4
        /// é informado no atributo Codigo da classe CampoExtra4Negocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por campo extra 4</returns>
        public List<AbstractTO> SelecionaTOsPorCampoExtra4()
        {
            return SelecionaTOs("selecionarItensPorCampoExtra4");
        }

        /// <summary>
        /// Seleciona a lista de itens que usam Mídia
        /// </summary>
        /// <returns>Retorna a Lista de Itens que usam Mídia</returns>
        public List<AbstractTO> SelecionaTOsQueUsamMidia()
        {
            return SelecionaTOs("selecionarItensPorUsarMidia");
        }


        /// <summary>
        /// Seleciona a lista de Itens por código da Tara. O código da Tara 
        /// é informado no atributo Codigo da classe TaraNegocio. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por tara</returns>
        public List<AbstractTO> SelecionaTOsPorTara()
        {
            return SelecionaTOs("selecionarItensPorTara");
        }

        /// <summary>
        /// Seleciona a lista de itens da tabela tbItens que possuem precos promocionais maiores que zero.
        /// </summary>
        /// <returns>Retorna a Lista de Itens que possuem precos promocionais maiores que zero</returns>
        public List<AbstractTO> SelecionaTOsComPrecoPromocional()
        {
            return SelecionaTOs("selecionarItensComPrecoPromocional");
        }

        /// <summary>
        /// Opens a connection only if none is already open, and then closes only what it opened.
        /// This lets it run inside another method's open connection or transaction without ending
        /// it.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias)
        {
            bool conexaoAberta = false;
            if (Conexao != null && Conexao.State == ConnectionState.Open)
                conexaoAberta = true;

            List<AbstractTO> lista = new List<AbstractTO>();
            try
            {
                if (!conexaoAberta)
                {
                    // Switching TrabalharDesconectado off keeps the connection in use while the
                    // query and the complement queries in MontaTO run. The finally block switches
                    // it back.
                    base.AbreConexao();
                    base.TrabalharDesconectado = false;
                }

                // The result is used without a null check. A null DataSet throws here, while a
                // DataSet with no tables just returns an empty list.
                DataSet dados = Seleciona(queryAlias);

                if (dados.Tables.Count > 0)
                {
                    for (Int32 i = 0; i < dados.Tables[0].Rows.Count; i++)
                    {
                        // MontaTO runs with its defaults, so each row adds three complement
                        // queries. 100 items mean 300 extra queries.
                        lista.Add(MontaTO(dados.Tables[0].Rows[i]));
                    }
                }
            }
            finally
            {
                // Restores disconnected mode and finalizes only when this call opened the
                // connection, even if building a TO threw.
                if (!conexaoAberta)
                {
                    base.TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
            return lista;
        }

        /// <summary>
        /// Unlike SelecionaTOs(string), this does not check whether a connection is already open:
        /// it always opens one and finalizes it in finally. The dictionary is keyed by the item
        /// code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs(bool carregaComplementos = true)
        {
            AbstractTO itemTO;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                DataSet dados = Seleciona("selecionarTodos");

                if (dados.Tables.Count > 0)
                {
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        itemTO = MontaTO(dr, carregaComplementos);
                        // Dictionary.Add throws ArgumentException if two rows share a code, and
                        // the items read so far are discarded.
                        dicionario.Add(itemTO.Codigo, itemTO);
                    }
                }
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return dicionario;
        }

        /// <summary>
        /// Seleciona todos os itens e seus codigos retornando um Dicionario de int, string
        /// </summary>
        public Dictionary<int, string> SelecionaItensToCombo()
        {
            Dictionary<int, string> dicionario = new Dictionary<int, string>();
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                DataSet dados = Seleciona("selecionarTodos");

                if (dados.Tables.Count > 0)
                {
                    // "$#$" separates the lines of the stored description. Only the text before
                    // the first separator is shown.
                    string[] delimitador = new string[] { "$#$" };
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        int codigo = Convert.ToInt32(dr["ITN_CODIGO"]);
                        // Convert.ToString turns DBNull into an empty string, and Split then
                        // returns one empty element, so linhas[0] always exists.
                        string[] linhas = Convert.ToString(dr["ITN_DESCRITIVO"]).Split(delimitador, StringSplitOptions.None);
                        // With code 15 and description "PAO$#$KG", the label is "15 - PAO".
                        string descricao = string.Format("{0} - {1}", codigo, linhas[0]); // Apenas 1a linha
                        // A repeated code throws ArgumentException, as in SelecionaDicionarioTOs.
                        dicionario.Add(codigo, descricao);
                    }
                }
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return dicionario;
        }

        /// <summary>
        /// Keys each TO by the value of the column named in campoCodigo instead of the item code.
        /// Duplicate values in that column throw on Add, and MontaTO loads complements for every
        /// row.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs(string campoCodigo, string query)
        {
            AbstractTO itemTO;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                DataSet dados = Seleciona(query);

                if (dados.Tables.Count > 0)
                {
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        itemTO = MontaTO(dr);
                        string codigo = Convert.ToString(dr[campoCodigo]);
                        dicionario.Add(codigo, itemTO);
                    }
                }
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return dicionario;
        }

        /// <summary>
        /// Copies one row into a new ItemTO. By default it also loads the linked departments,
        /// suppliers and disabled scales. The scale associations load only when
        /// carregaAssociacaoBalanca is true.
        /// </summary>
        internal AbstractTO MontaTO(DataRow dr, bool carregaComplementos = true, bool carregaAssociacaoBalanca = false)
        {
            ItemTO itemTO = new ItemTO();
            itemTO.Codigo = dr["ITN_CODIGO"].ToString();
            // Columns read with Convert (type, department, booleans, date, shelf life) are
            // expected to hold values; a DBNull there makes the conversion throw. Columns read
            // with the DBNullAs helpers may be null.
            itemTO.TipoVenda = (TipoVendaEnum)Convert.ToInt32(dr["ITN_TIPO"]);
            itemTO.Preco = Metodos.DBNullAsDecimal(dr["ITN_PRECO"], decimal.Zero);
            itemTO.PrecoPromocional = Metodos.DBNullAsDecimal(dr["ITN_PROMOCAO"], decimal.Zero);
            itemTO.CodDepartamento = Convert.ToInt32(dr["DPT_CODIGO"]);
            // The current and previous department both come from DPT_CODIGO, so a freshly loaded
            // item starts with the two equal.
            itemTO.CodDepartamentoAntigo = Convert.ToInt32(dr["DPT_CODIGO"]);
            itemTO.Descricao = Convert.ToString(dr["ITN_DESCRITIVO"]);
            itemTO.DescricaoExtra = Convert.ToString(dr["ITN_DESCRITIVO_EXTRA"]);
            itemTO.AtivaValidadeBalanca = Convert.ToBoolean(dr["ITN_VALIDADE_BALANCA"]);
            itemTO.SolicitaFornecedorNaBalanca = Convert.ToBoolean(dr["ITN_SOLICITA_FORN_BAL"]);
            // DBNullAsIntNullable maps a missing link to null, which the rest of the class treats
            // as "no record linked".
            itemTO.CodInfoExtra = dr["IET_CODIGO"].DBNullAsIntNullable();
            itemTO.CodImagem = dr["IMG_CODIGO"].DBNullAsIntNullable();
            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(dr["ITN_IMP_EMBALAGEM"]);
            itemTO.AtivaImprDataValidade = Convert.ToBoolean(dr["ITN_IMP_VALIDADE"]);
            itemTO.CodTara = dr["TAR_CODIGO"].DBNullAsIntNullable();
            itemTO.Lote = dr["ITN_LOTE"].DBNullAsString();
            itemTO.CodFornecedor = dr["FRN_CODIGO"].DBNullAsIntNullable();
            itemTO.CodEAN = dr["ITN_EAN"].DBNullAsString();
            itemTO.IndicadorUso = dr["ITN_VS_PRECO_IU"].DBNullAsString();
            itemTO.CodSom = dr["SOM_CODIGO"].DBNullAsIntNullable();
            itemTO.CodFracionador = dr["FRC_CODIGO"].DBNullAsIntNullable();
            itemTO.CodConservacao = dr["CNS_CODIGO"].DBNullAsIntNullable();
            itemTO.CodCampoExtra1 = dr["CE1_CODIGO"].DBNullAsIntNullable();
            itemTO.CodCampoExtra2 = dr["CE2_CODIGO"].DBNullAsIntNullable();
            itemTO.CodInfoNutricional = dr["IN_CODIGO"].DBNullAsIntNullable();
            // CodEspecial is read through Formatacao.TransformaEmString with an empty-string
            // default, unlike the DBNullAs helpers used for the other text columns.
            itemTO.CodEspecial = Formatacao.TransformaEmString(dr["ITN_CODIGO_ESPECIAL"], string.Empty);
            itemTO.CodGlaciamento = dr["PGL_CODIGO"].DBNullAsIntNullable();
            itemTO.UtilizaInfoExtra = Convert.ToBoolean(dr["ITN_UTILIZA_IET_CODIGO"]);
            itemTO.UtilizaImagem = Convert.ToBoolean(dr["ITN_UTILIZA_IMG_CODIGO"]);
            itemTO.UtilizaTara = Convert.ToBoolean(dr["ITN_UTILIZA_TAR_CODIGO"]);
            itemTO.UtilizaFornecedor = Convert.ToBoolean(dr["ITN_UTILIZA_FRN_CODIGO"]);
            itemTO.UtilizaSom = Convert.ToBoolean(dr["ITN_UTILIZA_SOM_CODIGO"]);
            itemTO.UtilizaFracionador = Convert.ToBoolean(dr["ITN_UTILIZA_FRC_CODIGO"]);
            itemTO.UtilizaConservacao = Convert.ToBoolean(dr["ITN_UTILIZA_CNS_CODIGO"]);
            itemTO.UtilizaCampoExtra1 = Convert.ToBoolean(dr["ITN_UTILIZA_CE1_CODIGO"]);
            itemTO.UtilizaCampoExtra2 = Convert.ToBoolean(dr["ITN_UTILIZA_CE2_CODIGO"]);
            itemTO.UtilizaInfoNutricional = Convert.ToBoolean(dr["ITN_UTILIZA_IN_CODIGO"]);
            itemTO.UtilizaGlaciamento = Convert.ToBoolean(dr["ITN_UTILIZA_PGL_CODIGO"]);
            itemTO.Data = Convert.ToDateTime(dr["ITN_DATA"]);
            itemTO.UtilizaCampoExtra3 = Convert.ToBoolean(dr["ITN_UTILIZA_CE3_CODIGO"]);
            itemTO.UtilizaCampoExtra4 = Convert.ToBoolean(dr["ITN_UTILIZA_CE4_CODIGO"]);
            itemTO.UtilizaMidia = Convert.ToBoolean(dr["ITN_UTILIZA_MID_CODIGO"]);
            itemTO.CodCampoExtra3 = dr["CE3_CODIGO"].DBNullAsIntNullable();
            itemTO.CodCampoExtra4 = dr["CE4_CODIGO"].DBNullAsIntNullable();
            itemTO.CodMidia = dr["MID_CODIGO"].DBNullAsIntNullable();
            itemTO.Ativo = Convert.ToBoolean(dr["ITN_ATIVO"]);

            // SolicitaTaraOpereracao and the two InfoPlu fields are set only on the TO, with no
            // matching field in this class.
            itemTO.SolicitaTaraOpereracao = dr["ITN_SOLICITA_TARA_OPERACAO"].DBNullAsBoolean(); 
            itemTO.InfoPlu1 = dr["ITN_INFO_PLU"].DBNullAsString();
            itemTO.InfoPlu2 = dr["ITN_INFO_PLU2"].DBNullAsString();

            // This is the same policy rule as in AtualizaDados(DataSet), with the sentinel 999
            // (shelf life shown by the scale); 990 is a valid number of days. The stored shelf
            // life is read from the row for this check.
            if (PoliticaSegurancaTOCached.SolicitacaoValidadeP4FlexP5 == false
                  && (Convert.ToInt32(dr["ITN_VALIDADE"]) == 999 || itemTO.AtivaValidadeBalanca))
            {
                // This check reads the AtivaValidadeBalanca value set from ITN_VALIDADE_BALANCA
                // earlier, so it must stay after that assignment. Clearing both values means such
                // an item never carries the scale flag or a stored shelf life.
                itemTO.DiasValidade = 0;
                itemTO.AtivaValidadeBalanca = false;
            }
            else
            {
                // Example: if the policy is false, ITN_VALIDADE is 30 and the flag is false, the
                // item keeps 30 days. If the flag were true, it would get 0 days and the flag off.
                // If the policy is true, 999 passes through unchanged.
                itemTO.DiasValidade = Convert.ToInt32(dr["ITN_VALIDADE"]);
            }

            // Splits the description on "$#$" into a first and second line, each trimmed. A third
            // segment or later is ignored. An empty description leaves both lines at the ItemTO
            // defaults.
            if (!string.IsNullOrEmpty(itemTO.Descricao))
            {
                string[] linhas = itemTO.Descricao.Split(new string[] { "$#$" },
                    StringSplitOptions.None);
                // For "PAO $#$ FRANCES", line one is "PAO" and line two is "FRANCES". With no
                // separator, line two is set to an empty string.
                itemTO.Descritivo1aLinha = linhas[0].Trim();
                if (linhas.Length > 1)
                    itemTO.Descritivo2aLinha = linhas[1].Trim();
                else
                    itemTO.Descritivo2aLinha = string.Empty;
            }

            // Same split for the extra description, which fills lines three and four.
            if (!string.IsNullOrEmpty(itemTO.DescricaoExtra))
            {
                string[] linhas = itemTO.DescricaoExtra.Split(new string[] { "$#$" },
                    StringSplitOptions.None);
                itemTO.Descritivo3aLinha = linhas[0].Trim();
                if (linhas.Length > 1)
                    itemTO.Descritivo4aLinha = linhas[1].Trim();
                else
                    itemTO.Descritivo4aLinha = string.Empty;
            }

            // Each helper comes from the shared TransactionFacade, is linked to this instance and
            // disposed after its query. This means three more queries per item.
            if (carregaComplementos)
            {
                TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

                using (DeptosItemNegocio deptosItemNegocio = facade.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio))
                {
                    deptosItemNegocio.Link(this);
                    // The item code is parsed back to an int for these lookups, so a non-numeric
                    // ITN_CODIGO throws FormatException here.
                    itemTO.ListaDeptosAssociados = deptosItemNegocio.SelecionaPorItem(Convert.ToInt32(itemTO.Codigo));
                }
                using (FornecedorItemNegocio fornecedorItemNegocio = facade.Fabrica<FornecedorItemNegocio>(NumeroUnidadeNegocio))
                {
                    fornecedorItemNegocio.Link(this);
                    itemTO.ListaFornecedoressAssociados = fornecedorItemNegocio.SelecionaPorItem(Convert.ToInt32(itemTO.Codigo));
                }
                using (BalancaItemDesativadoNegocio balancaItemDesativadoNegocio = facade.Fabrica<BalancaItemDesativadoNegocio>(NumeroUnidadeNegocio))
                {
                    balancaItemDesativadoNegocio.Link(this);
                    itemTO.ListaBalancaItemDesativado = balancaItemDesativadoNegocio.SelecionaPorItem(Convert.ToInt32(itemTO.Codigo));
                }
            }

            // Off by default, so scale associations are loaded only when a caller asks for them
            // explicitly.
            if (carregaAssociacaoBalanca)
            {
                TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

                using (ItemBalancaNegocio itemBalancaNegocio = facade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio))
                {
                    itemBalancaNegocio.Link(this);
                    itemTO.ListaBalancasAssociadas = itemBalancaNegocio.SelecionaPorItem(Convert.ToInt32(itemTO.Codigo));
                }
            }

            return itemTO;
        }

        /// <summary>
        /// Seleciona itens não associados para uma balanca. A lógica deverá ser invertida para mostrar somente os que foram associados.
        /// </summary>
        public List<AbstractTO> ConsultaItensNaoAssociadosBalanca()
        {
            return SelecionaTOs("selecionarItensNaoAssociados");
        }

        /// <summary>
        /// Seleciona itens não associados para uma balança. A lógica deverá ser invertida para mostrar somente os que foram associados.
        /// </summary>
        public List<ItemTO> ConsultaItensNaoAssociadosBalanca(int depto, string descricaoItem, bool somenteNaoAssociados, string codigoBalanca)
        {
            List<ItemTO> itens = null;
            string query;
            List<SqlParameter> parametros = new List<SqlParameter>();
            // @BAL_CODIGO is always added, even when the base query is selecionarTodos.
            parametros.Add(new SqlParameter("@BAL_CODIGO", codigoBalanca));

            if (somenteNaoAssociados)
                query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarItensNaoAssociados",
                    this.GetType());
            else
            {
                query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodos",
                    this.GetType());
                // "Where 1 = 1" gives the later " and ..." clauses a WHERE to attach to. The other
                // base query gets no such clause here, so its text must already end in a WHERE
                // clause.
                query += " Where 1 = 1 ";
            }

            // 0 means no department filter. Otherwise the int value is written into the SQL text.
            if (depto != 0)
                query += " and TBITENS.dpt_codigo = " + depto;

            if (!string.IsNullOrEmpty(descricaoItem))
            {
                query += " and TBITENS.itn_descritivo like @ITN_DESCRITIVO ";
                // The description is passed as a parameter wrapped in wildcards, so "pao " becomes
                // "%pao%" and matches it anywhere in ITN_DESCRITIVO.
                parametros.Add(new SqlParameter("@ITN_DESCRITIVO", "%" + descricaoItem.Trim() + "%"));
            }
           
            // Reads a fresh configuration row with Primeiro inside the current Transaction instead
            // of using the cached ConfiguracaoApp, and disposes it afterwards.
            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                configuracaoAplicacaoNegocio.Link(this);
                configuracaoAplicacaoNegocio.Primeiro(Transaction);

                // When DesativaITtem is set, only rows with itn_ativo = 1 are returned.
                if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem)
                {
                    query += " and TBITENS.itn_ativo = 1 ";
                }
            }

            // The built text and all parameters go to Seleciona together. A null DataSet or one
            // with no tables gives an empty list below, not null.
            DataSet dados = Seleciona(query, parametros.ToArray(), true, false);

            itens = new List<ItemTO>();
            if (dados != null && dados.Tables.Count > 0)
            {
                foreach (DataRow linha in dados.Tables[0].Rows)
                {
                    // MontaTO is called with carregaComplementos false, so no department, supplier
                    // or scale queries run per row.
                    itens.Add(this.MontaTO(linha, false) as ItemTO);
                }
            }

            return itens;
        }

    }
}
