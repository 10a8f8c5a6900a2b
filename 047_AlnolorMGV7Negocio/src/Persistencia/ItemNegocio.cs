using System;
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
        /// Tables kept for batch registration of items. They start null until a caller assigns
        /// them.
        /// </summary>
        private DataTable _TabelaDeptosItemRegistroEmLote = null;
        public DataTable TabelaDeptosItemRegistroEmLote
        {
            get { return _TabelaDeptosItemRegistroEmLote; }
            set { _TabelaDeptosItemRegistroEmLote = value; }
        }

        private DataTable _TabelaFornecedoresItemRegistroEmLote = null;
        public DataTable TabelaFornecedoresItemRegistroEmLote
        {
            get { return _TabelaFornecedoresItemRegistroEmLote; }
            set { _TabelaFornecedoresItemRegistroEmLote = value; }
        }

        private DataTable _TabelaTarasItemRegistroEmLote = null;
        public DataTable TabelaTarasItemRegistroEmLote
        {
            get { return _TabelaTarasItemRegistroEmLote; }
            set { _TabelaTarasItemRegistroEmLote = value; }
        }

        private DataTable _TabelaBalancaItemDesativadoItemRegistroEmLote = null;
        public DataTable TabelaBalancaItemDesativadoItemRegistroEmLote
        {
            get { return _TabelaBalancaItemDesativadoItemRegistroEmLote; }
            set { _TabelaBalancaItemDesativadoItemRegistroEmLote = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Shared by both constructors, so the table name and key column are set the same way
        /// whichever constructor is used.
        /// </summary>
        private void ConstroiClasse()
        {
            // Table and key column that the base class uses for this entity.
            Tabela = "tbItens";
            Chave = "ITN_CODIGO";
        }

        /// <summary>
        /// Ties the object to a business unit. The unit number is then used to create the
        /// configuration, tara and nutritional-standard lookups.
        /// </summary>
        public ItemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ItemNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region propriedades

        /// <summary>
        /// Defaults to true, so entity validation is on unless a caller turns it off.
        /// </summary>
        private bool _ValidaEntidades = true;

        public bool ValidaEntidades
        {
            get { return _ValidaEntidades; }
            set { _ValidaEntidades = value; }
        }        

        public TipoVendaEnum TipoVenda { get { return FTipoVenda; } set { FTipoVenda = value; } }

        public decimal Preco { get { return FPreco; } set { FPreco = value; } }
        public decimal PrecoPromocional { get { return FPrecoPromocional; } set { FPrecoPromocional = value; } }

        public string PrecoAntigo { get { return FPrecoAntigo; } set { FPrecoAntigo = value; } }
        public string ItemIndustrializadoAntigo { get { return FItemIndustrializadoAntigo; } set { FItemIndustrializadoAntigo = value; } }
        public decimal PrecoAntigoDecimal { get { return FPrecoAntigoDecimal; } set { FPrecoAntigoDecimal = value; } }

        public string PrecoPromocionalAntigo { get { return FPrecoPromocionalAntigo; } set { FPrecoPromocionalAntigo = value; } }
        public decimal PrecoPromocionalAntigoDecimal { get { return FPrecoPromocionalAntigoDecimal; } set { FPrecoPromocionalAntigoDecimal = value; } }

        public decimal Preco3 { get { return FPreco3; } set { FPreco3 = value; } }

        public string Preco3Antigo { get { return FPreco3Antigo; } set { FPreco3Antigo = value; } }
        public decimal Preco3AntigoDecimal { get { return FPreco3AntigoDecimal; } set { FPreco3AntigoDecimal = value; } }

        public int CodDepartamento { get { return FCodDepartamento; } set { FCodDepartamento = value; } }
        public int CodDepartamentoAntigo { get { return FCodDepartamentoAntigo; } set { FCodDepartamentoAntigo = value; } }

        public string Descricao { get { return FDescricao; } set { FDescricao = value; } }

        public string DescricaoExtra { get { return FDescricaoExtra; } set { FDescricaoExtra = value; } }

        public bool AtivaValidadeBalanca { get { return FAtivaValidadeBalanca; } set { FAtivaValidadeBalanca = value; } }

        public int DiasValidade { get { return FDiasValidade; } set { FDiasValidade = value; } }
        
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

        private EnumPadraoInfoNutricional? padraoInformacaoNutricional = null;
        private EnumPadraoInfoNutricional PadraoInformacaoNutricional {
            get {
                // Loaded on first use and then kept for the life of this instance, using this
                // object's business unit number.
                if(padraoInformacaoNutricional == null){
                    padraoInformacaoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(NumeroUnidadeNegocio);
                }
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

        public string InfoPlu1 { get; set; }

        public string InfoPlu2 { get; set; }

        private TipoVendaEnum FTipoVenda;

        /// <summary>
        /// Prices default to zero.
        /// </summary>
        private decimal FPreco = 0.0m;

        private decimal FPrecoPromocional = 0.0m;

        private decimal FPrecoAntigoDecimal;

        private decimal FPrecoPromocionalAntigoDecimal;

        private decimal FPreco3AntigoDecimal;

        private int FCodDepartamento;

        private int FCodDepartamentoAntigo;

        private bool FAtivaValidadeBalanca = false;

        /// <summary>
        /// Zero shelf-life days by default, and scale-side shelf-life control starts off.
        /// </summary>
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

        private bool FAlterouSomentePreco;

        private bool FAlterouPreco;

        private bool FAlterouPrecoPromocional;

        private bool FAlterouPreco3;

        private bool FAlterouItemIndustrializado;

        private bool FAlterouDescricao;

        private bool alterouDiasValidade = false;

        private int diasValidadeAntigo = 0;

        private bool alterouFlagUtilizaValidade = false;

        private bool flagUtilizaValidadeAntigo = false;
        
        private bool FAlterouOutrasInform;

        private List<DeptosItemTO> FListaDeptosAssociados;

        private List<FornecedorItemTO> FListaFornecedoresAssociados;

        private List<TaraItemTO> FListaTarasAssociadas;

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp = null;

        private TaraNegocio FTaraNegocio = null;

        private PoliticaSegurancaTO politicaSegurancaTOCached = null;

        /// <summary>
        /// DICIONARIO DE COD_DE_TAG E O ID ASSOCIADO. Serve de CACHE.
        /// </summary>
        private Dictionary<string, TaraTO> FCacheTara = new Dictionary<string, TaraTO>();

        private bool? tresPrecosAtivo = null;
        
        private Dictionary<int, string> dictLegendasCached = null;

        private bool FPrecoFuturoAlterado;

        private string FDescricaoPrecoFuturo;

        private bool FItemIndustrializado;

        public event EventHandler onRegistroExcluido;

        private string FPrecoAntigo = String.Empty;

        private string FItemIndustrializadoAntigo = string.Empty;

        private string FPrecoPromocionalAntigo = String.Empty;

        private decimal FPreco3 = 0.0m;

        private string FPreco3Antigo = String.Empty;

        private string FDescricao = String.Empty;

        private string FDescricaoExtra = String.Empty;

        /// <summary>
        /// Printing of the packing date is on by default for a new item.
        /// </summary>
        private bool FAtivaImprDataEmbalagem = true;

        /// <summary>
        /// Printing of the expiry date is on by default for a new item.
        /// </summary>
        private bool FAtivaImprDataValidade = true;
        
        private string FLote = String.Empty;

        private string FCodEAN = String.Empty;

        private string FIndicadorUso = String.Empty;

        /// <summary>
        /// New items start active.
        /// </summary>
        private bool FAtivo = true;

        private string FCodEspecial = String.Empty;

        /// <summary>
        /// Set when this object is created, not when it is saved.
        /// </summary>
        private DateTime FData = DateTime.Now;

        private string FCodigoSemDV = String.Empty;

        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get 
            {
                if (FConfiguracaoApp == null)
                {
                    // Created lazily, linked to this object and loaded once. Every later use
                    // shares the same loaded configuration.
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
            // Never returns null. After SetListaDeptosAssociados(null), the next call replaces the
            // null with a new empty list.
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
            // The caller's list is stored as-is, not copied, so later changes the caller makes to
            // that list are seen here.
            FListaDeptosAssociados = lista;
        }

        /// <summary>
        /// Retorna a lista de fornecedores lincados com o item atualmente sendo manipulado. 
        /// </summary>
        /// <returns>Lista de fornecedores lincados com o item manipulado atualmente.</returns>
        public List<FornecedorItemTO> GetListaFornecedoresAssociados()
        {
            // Never returns null. A null set earlier is replaced by a new empty list.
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
            // Stores the caller's list instance itself, not a copy.
            FListaFornecedoresAssociados = lista;
        }

        /// <summary>
        /// Retorna a lista de taras lincados com o item atualmente sendo manipulado. 
        /// </summary>
        /// <returns>Lista de taras lincados com o item manipulado atualmente.</returns>
        public List<TaraItemTO> GetListaTarasAssociadas()
        {
            // Never returns null. A null set earlier is replaced by a new empty list.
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
            // Stores the caller's list instance itself, not a copy.
            FListaTarasAssociadas = lista;
        }

        public TaraNegocio Tara
        {
            get
            {
                // Created on first access with this object's business unit and linked to it. A
                // value set from outside replaces it and is not re-linked here.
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

        private PoliticaSegurancaTO PoliticaSegurancaTOCached
        {
            get
            {
                if (politicaSegurancaTOCached == null)
                {
                    // This policy is looked up by the store-or-head-office code, not by this
                    // object's NumeroUnidadeNegocio. The temporary business object is disposed
                    // once the policy TO is read, and the TO is kept as a cache.
                    using (PoliticaSegurancaNegocio pn = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        // Linked to this object before the query, so it runs on the same
                        // connection context.
                        pn.Link(this);
                        politicaSegurancaTOCached = pn.ConsultaPoliticaSeguranca();
                    }
                }
                return politicaSegurancaTOCached;
            }
        }

        private bool VerificaTresPrecosAtivoCached
        {
            get
            {
                // Read from configuration once per instance. Later changes to the setting are not
                // seen by this object.
                if (tresPrecosAtivo == null)
                {
                    tresPrecosAtivo = ConfiguracaoApp.VerificaTrePrecosAtivo();
                }
                // The value was set just above when it was null, so the cast does not fail here.
                return (bool)tresPrecosAtivo;
            }

        }

        private Dictionary<int, string> DicionarioLegendasCached
        {
            get
            {
                // The cache is rebuilt both when it is missing and when it is empty. So if the
                // configured legends come back empty, the lookup is repeated on every access
                // instead of being cached.
                if (dictLegendasCached == null || dictLegendasCached.Count == 0)
                {
                    // A new dictionary is created first so the fixed-legend branch has something
                    // to add to. The configured branch replaces it entirely.
                    dictLegendasCached = new Dictionary<int, string>();

                    // With three prices active the legends come from the application
                    // configuration. Otherwise the three fixed translated tags are used for keys
                    // 1, 2 and 3.
                    if (VerificaTresPrecosAtivoCached)
                    {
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

        public void DesassociaImagem()
        {

            // Only the items returned by the image selection are touched. Each one is saved
            // separately.
            foreach (ItemTO itemTO in SelecionaTOsPorImagem())
            {
                // The link is cleared on the TO before AtualizaDados and Atualiza run, so both
                // calls see the null code.
                itemTO.CodImagem = null;
                // Each matching item is written on its own, with no shared transaction here. If
                // one save fails, the items before it stay unlinked and the rest keep the link.
                AtualizaDados(itemTO);
                Atualiza();
            }


        }

        public void DesassociaSom()
        {
            // Only the items returned by the sound selection are touched. Each one is saved
            // separately.
            foreach (ItemTO itemTO in SelecionaTOsPorSom())
            {
                itemTO.CodSom = null;
                AtualizaDados(itemTO);
                Atualiza();
            }
        }

        public void DesassociaInformacaoExtra()   
        {
            // Only the items returned by the extra-info selection are touched. Each one is saved
            // separately.
            foreach(ItemTO itemTO in SelecionaTOsPorInformacaoExtra())
            {
                itemTO.CodInfoExtra = null;
                AtualizaDados(itemTO);
                Atualiza();
            }
        }

        public void DesassociaInformacaoNutricional(List<AbstractTO> lstItens, string codigo)
        {
            foreach(ItemTO itemTO in lstItens)
            {
                // The code is parsed on every pass of the loop, so an empty list never parses it
                // at all. A non-numeric code throws FormatException and a null string parses as 0.
                // int.Equals(object) compares against the boxed nullable, so items with no link
                // (null) never match and are left alone.
                if(Convert.ToInt32(codigo).Equals(itemTO.CodInfoNutricional))
                {
                    itemTO.CodInfoNutricional = null;
                    // The TO in the caller's list is changed in place, so the caller sees the
                    // cleared link without reloading.
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociaFornecedor(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                // Same matching rule as the nutritional unlink: null links never match, and a code
                // that is not numeric throws before any item is changed.
                if (Convert.ToInt32(codigo).Equals(itemTO.CodFornecedor))
                {
                    itemTO.CodFornecedor = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociaTodosFornecedores()
        {
            // Unlinks suppliers from every item in a single stored procedure call with no
            // parameters, not item by item. This differs from DesassociaFornecedor, which only
            // touches items in the given list.
            this.Executa("desassociarTodosFornecedores", null, false);
        }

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

        public void DesassociaTara(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO itemTO in lstItens)
            {
                // Only items whose CodTara equals the parsed code are saved. Other items in the
                // list are not written at all.
                if (Convert.ToInt32(codigo).Equals(itemTO.CodTara))
                {
                    itemTO.CodTara = null;
                    AtualizaDados(itemTO);
                    Atualiza();
                }
            }
        }

        public void DesassociarTara(string codigoDaTara)
        {
            // The tara code is passed to the procedure as the string it was received in, with no
            // numeric parsing here. Unlike DesassociaTara, a non-numeric value is not rejected in
            // this method.
            string storedProcedure = "desassociaTara";
            List<SqlParameter> parms = new List<SqlParameter>();
            parms.Add(new SqlParameter("@TAR_CODIGO", codigoDaTara));

            this.Executa(storedProcedure, parms.ToArray(), false);
        }
        #endregion
    }
}
