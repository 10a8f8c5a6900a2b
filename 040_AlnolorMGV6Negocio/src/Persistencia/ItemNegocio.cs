/*
 * Manages the item records of one business unit in tbItens. Item data is loaded into this
 * instance's fields from a row or a transfer object, validated, and saved either at once in a
 * transaction or staged in DataTables for a later bulk copy. Each save also writes the item's
 * department, supplier and disabled-scale association lists. An update compares the fields with
 * the stored row to decide how the item's scale associations are reprogrammed, so one instance
 * edits one item at a time. Other members list items for screens, reports, imports and exports,
 * and compute check digits and the special code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Exportacao;
using System.Collections;
using Alnolor.Componentes.Logger;
using System.IO;
using System.Reflection;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Business object whose own fields hold the item being edited. The base class supplies Codigo,
    /// the connection, transactions and query execution by alias. The two interfaces add report
    /// queries (RealizaConsulta) and export of item files for FTP scales (ExportaParaBalancaFTP).
    /// </summary>
    public class ItemNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP
    {
        #region Delegates and Events

        /// <summary>
        /// Evento chamado quando um registro de tb item é excluído.
        /// </summary>
        public event EventHandler onRegistroExcluido;
        #endregion
        
        #region Atributos

        /// <summary>
        /// Nutrition standard, read once in the constructors. ValidaCodigosEntidades uses it to
        /// choose which nutrition business class checks CodInfoNutricional.
        /// </summary>
        private EnumPadraoInfoNutricional padraoInformacaoNutricional;

        /// <summary>
        /// Staging table for department associations in batch mode. ArmazenaNoDataTableEmLote
        /// creates it without its identity column and adds one row per department of each staged
        /// item; SalvaEmLote bulk copies it.
        /// </summary>
        DataTable _TabelaDeptosItemRegistroEmLote;
        public DataTable TabelaDeptosItemRegistroEmLote
        {
            get { return _TabelaDeptosItemRegistroEmLote; }
            set { _TabelaDeptosItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Staging table for supplier associations in batch mode. It is built and filled like the
        /// department table and is bulk copied after it.
        /// </summary>
        DataTable _TabelaFornecedoresItemRegistroEmLote;
        public DataTable TabelaFornecedoresItemRegistroEmLote
        {
            get { return _TabelaFornecedoresItemRegistroEmLote; }
            set { _TabelaFornecedoresItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Staging table for scales on which staged items are disabled. Rows are added only for
        /// items whose disabled-scale list is neither null nor empty.
        /// </summary>
        DataTable _TabelaBalancaItemDesativadoItemRegistroEmLote;
        public DataTable TabelaBalancaItemDesativadoItemRegistroEmLote
        {
            get { return _TabelaBalancaItemDesativadoItemRegistroEmLote; }
            set { _TabelaBalancaItemDesativadoItemRegistroEmLote = value; }
        }

        /// <summary>
        /// Determina se os códigos das entidades associadas devem ser validados; usado para importação em lote,
        /// pois estes códigos podem ser inválidos em certos cenários, porém não queremos parar a importação em lote por isso.
        /// </summary>
        private bool _ValidaEntidades = true;
        /// <summary>
        /// When false, ValidaSalvar skips ValidaCodigosEntidades. Codes for tare, supplier, image
        /// and the other associations are then saved without checking that the referenced record
        /// exists.
        /// </summary>
        public bool ValidaEntidades
        {
            get { return _ValidaEntidades; }
            set { _ValidaEntidades = value; }
        }

        /// <summary>
        /// Sale type, Peso by default and after LimpaCampos. ValidaSalvar rejects values not
        /// defined in TipoVendaEnum, and for Unidade it may compute CodEspecial.
        /// </summary>
        private TipoVendaEnum FTipoVenda = TipoVendaEnum.Peso;
        public TipoVendaEnum TipoVenda
        {
            get { return FTipoVenda; }
            set { FTipoVenda = value; }
        }

        /// <summary>
        /// Regular price. ValidaSalvar requires it to be non-negative and not below
        /// PrecoPromocional, and ValidaCampoTipoPreco limits how many digits it may have.
        /// </summary>
        private decimal FPreco = 0.0M;
        public decimal Preco
        {
            get { return FPreco; }
            set { FPreco = value; }
        }
        /// <summary>
        /// Promotional price, zero meaning none. RegistraItemUnico adds it to the insert log only
        /// when it is above zero.
        /// </summary>
        private decimal FPrecoPromocional = 0.0M;
        public decimal PrecoPromocional
        {
            get { return FPrecoPromocional; }
            set { FPrecoPromocional = value; }
        }

        /// <summary>
        /// Price before the update, as text rounded to two decimals by ChecaAlteracoesDepartamento.
        /// Atualiza writes it into the audit log when the price changed.
        /// </summary>
        private string FPrecoAntigo = string.Empty;
        public string PrecoAntigo
        {
            get { return FPrecoAntigo; }
            set { FPrecoAntigo = value; }
        }
        /// <summary>
        /// Promotional price before the update, rounded to two decimals by
        /// ChecaAlteracoesDepartamento and logged by Atualiza when the promotional price changed.
        /// </summary>
        private string FPrecoPromocionalAntigo = string.Empty;
        public string PrecoPromocionalAntigo
        {
            get { return FPrecoPromocionalAntigo; }
            set { FPrecoPromocionalAntigo = value; }
        }

        /// <summary>
        /// Main department. PreencheListaDepartamento adds it to the department association list
        /// before every save, so the item is always linked to its own department there.
        /// </summary>
        private int FCodDepartamento = 0;
        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }

        /// <summary>
        /// Department the item had when loaded. Atualiza compares it with CodDepartamento to choose
        /// the department-change path, then copies CodDepartamento into it.
        /// </summary>
        private int FCodDepartamentoAntigo = 0;
        public int CodDepartamentoAntigo
        {
            get { return FCodDepartamentoAntigo; }
            set { FCodDepartamentoAntigo = value; }
        }

        /// <summary>
        /// Description text. The marker $#$ separates its first and second lines; MontaTO and
        /// SelecionaItensToCombo split on it, and log texts replace it with a space.
        /// </summary>
        private string FDescricao = String.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        /// <summary>
        /// Extra description, split by MontaTO on the same $#$ marker into the third and fourth
        /// description lines.
        /// </summary>
        private string FDescricaoExtra = String.Empty;
        public string DescricaoExtra
        {
            get { return FDescricaoExtra; }
            set { FDescricaoExtra = value; }
        }

        /// <summary>
        /// When true, ValidaSalvar skips the 0 to 990 range check on DiasValidade. Loading may
        /// force it to false under the security policy rule.
        /// </summary>
        private bool FAtivaValidadeBalanca = false;
        public bool AtivaValidadeBalanca
        {
            get { return FAtivaValidadeBalanca; }
            set { FAtivaValidadeBalanca = value; }
        }

        /// <summary>
        /// Shelf-life days. Loading may reset it to zero under the security policy, and
        /// ValidaSalvar checks its range unless AtivaValidadeBalanca is set.
        /// </summary>
        private int FDiasValidade = 0;
        public int DiasValidade
        {
            get { return FDiasValidade; }
            set { FDiasValidade = value; }
        }

        /// <summary>
        /// Números que serão armazenados na Balança, para preencher informações 
        /// extras PLU1 e PLU2 no envio do produto para balança Bermuda
        /// </summary>
        public string InfoPlu1 { get; set; }
        /// <summary>
        /// Números que serão armazenados na Balança, para preencher informações 
        /// extras PLU1 e PLU2 no envio do produto para balança Bermuda
        /// </summary>
        public string InfoPlu2 { get; set; }

        /// <summary>
        /// Like the other nullable codes below, null means no association. ObtemParametros and
        /// ArmazenaNoDataTableEmLote set the matching Utiliza flag from whether a value is present.
        /// </summary>
        private int? FCodInfoExtra = null;
        public int? CodInfoExtra
        {
            get { return FCodInfoExtra; }
            set { FCodInfoExtra = value; }
        }

        private int? FCodImagem = null;
        public int? CodImagem
        {
            get { return FCodImagem; }
            set { FCodImagem = value; }
        }

        /// <summary>
        /// Printing of the packing date. It starts true here and in LimpaCampos, and
        /// ChecaAlteracoesDepartamento treats a change to it as an "other" change.
        /// </summary>
        private bool FAtivaImprDataEmbalagem = true;
        public bool AtivaImprDataEmbalagem
        {
            get { return FAtivaImprDataEmbalagem; }
            set { FAtivaImprDataEmbalagem = value; }
        }

        /// <summary>
        /// Printing of the validity date; defaults to true like the packing-date flag.
        /// </summary>
        private bool FAtivaImprDataValidade = true;
        public bool AtivaImprDataValidade
        {
            get { return FAtivaImprDataValidade; }
            set { FAtivaImprDataValidade = value; }
        }

        /// <summary>
        /// Tare code. AjustaItem looks the tare up through FCacheTara to fill ItemTO.Tara for
        /// display.
        /// </summary>
        private int? FCodTara = null;
        public int? CodTara
        {
            get { return FCodTara; }
            set { FCodTara = value; }
        }

        /// <summary>
        /// Lot number. When it is not empty, ValidaSalvar requires digits only, and it passes
        /// through ItemTO.FormataLote before being stored; an empty lot is stored as DBNull.
        /// </summary>
        private string FLote = String.Empty;
        public string Lote
        {
            get { return FLote; }
            set { FLote = value; }
        }
        /// <summary>
        /// Supplier code. PreencheListaFornecedor adds it to the supplier association list when it
        /// is not already there.
        /// </summary>
        private int? FCodFornecedor = null;
        public int? CodFornecedor
        {
            get { return FCodFornecedor; }
            set { FCodFornecedor = value; }
        }

        /// <summary>
        /// EAN code, sent as given. ChecaAlteracoesDepartamento treats null and empty as equal when
        /// it compares.
        /// </summary>
        private string FCodEAN = String.Empty;
        public string CodEAN
        {
            get { return FCodEAN; }
            set { FCodEAN = value; }
        }

        /// <summary>
        /// Sent as DBNull when null. ChecaAlteracoesDepartamento compares it trimmed, so a
        /// difference only in surrounding spaces does not count as a change.
        /// </summary>
        private string FIndicadorUso = String.Empty;
        public string IndicadorUso
        {
            get { return FIndicadorUso; }
            set { FIndicadorUso = value; }
        }

        private int? FCodSom = null;
        public int? CodSom
        {
            get { return FCodSom; }
            set { FCodSom = value; }
        }

        private int? FCodFracionador = null;
        public int? CodFracionador
        {
            get { return FCodFracionador; }
            set { FCodFracionador = value; }
        }

        private int? FCodConservacao = null;
        public int? CodConservacao
        {
            get { return FCodConservacao; }
            set { FCodConservacao = value; }
        }

        private int? FCodCampoExtra1 = null;
        public int? CodCampoExtra1
        {
            get { return FCodCampoExtra1; }
            set { FCodCampoExtra1 = value; }
        }

        private int? FCodCampoExtra2 = null;
        public int? CodCampoExtra2
        {
            get { return FCodCampoExtra2; }
            set { FCodCampoExtra2 = value; }
        }

        private int? FCodCampoExtra3 = null;
        public int? CodCampoExtra3
        {
            get { return FCodCampoExtra3; }
            set { FCodCampoExtra3 = value; }
        }

        private int? FCodCampoExtra4 = null;
        public int? CodCampoExtra4
        {
            get { return FCodCampoExtra4; }
            set { FCodCampoExtra4 = value; }
        }

        private int? FCodMidia = null;
        public int? CodMidia
        {
            get { return FCodMidia; }
            set { FCodMidia = value; }
        }

        /// <summary>
        /// Active flag, true by default. When the DesativaITtem setting is on,
        /// ConsultaItensNaoAssociadosBalanca lists only items whose stored flag is 1.
        /// </summary>
        private bool FAtivo = true;
        public bool Ativo
        {
            get { return FAtivo; }
            set { FAtivo = value; }
        }

        /// <summary>
        /// Stored in ITN_SOLICITA_FORN_BAL; a change to it counts among the "other" changes in
        /// ChecaAlteracoesDepartamento.
        /// </summary>
        private bool FSolicitaFornecedorNaBalanca = false;
        public bool SolicitaFornecedorNaBalanca
        {
            get { return FSolicitaFornecedorNaBalanca; }
            set { FSolicitaFornecedorNaBalanca = value; }
        }

        private int? FCodInfoNutricional = null;
        public int? CodInfoNutricional
        {
            get { return FCodInfoNutricional; }
            set { FCodInfoNutricional = value; }
        }

        /// <summary>
        /// Recomputed by every ValidaSalvar: ObtemCodigoEspecial fills it for Unidade items under
        /// the Digite6UsePluItem EAN-13 setting, and it is cleared otherwise. A value set by a
        /// caller therefore does not survive validation.
        /// </summary>
        private string FCodEspecial = String.Empty;
        public string CodEspecial
        {
            get { return FCodEspecial; }
            set { FCodEspecial = value; }
        }

        private int? FCodGlaciamento = null;
        public int? CodGlaciamento
        {
            get { return FCodGlaciamento; }
            set { FCodGlaciamento = value; }
        }

        //Propriedades utilizadas para saber o estado do item
        private bool FUtilizaInfoExtra = false;
        /// <summary>
        /// On save, each Utiliza flag is overwritten from whether its code has a value, so setting
        /// a flag directly has no lasting effect. After loading, the flags mirror the stored
        /// columns.
        /// </summary>
        public bool UtilizaInfoExtra
        {
            get { return FUtilizaInfoExtra; }
            set { FUtilizaInfoExtra = value; }
        }
        private bool FUtilizaImagem = false;
        public bool UtilizaImagem
        {
            get { return FUtilizaImagem; }
            set { FUtilizaImagem = value; }
        }
        private bool FUtilizaTara = false;
        public bool UtilizaTara
        {
            get { return FUtilizaTara; }
            set { FUtilizaTara = value; }
        }
        private bool FUtilizaFornecedor = false;
        public bool UtilizaFornecedor
        {
            get { return FUtilizaFornecedor; }
            set { FUtilizaFornecedor = value; }
        }
        private bool FUtilizaSom = false;
        public bool UtilizaSom
        {
            get { return FUtilizaSom; }
            set { FUtilizaSom = value; }
        }
        private bool FUtilizaFracionador = false;
        public bool UtilizaFracionador
        {
            get { return FUtilizaFracionador; }
            set { FUtilizaFracionador = value; }
        }
        private bool FUtilizaConservacao = false;
        public bool UtilizaConservacao
        {
            get { return FUtilizaConservacao; }
            set { FUtilizaConservacao = value; }
        }
        private bool FUtilizaCampoExtra1 = false;
        public bool UtilizaCampoExtra1
        {
            get { return FUtilizaCampoExtra1; }
            set { FUtilizaCampoExtra1 = value; }
        }
        private bool FUtilizaCampoExtra2 = false;
        public bool UtilizaCampoExtra2
        {
            get { return FUtilizaCampoExtra2; }
            set { FUtilizaCampoExtra2 = value; }
        }
        private bool FUtilizaCampoExtra3 = false;
        public bool UtilizaCampoExtra3
        {
            get { return FUtilizaCampoExtra3; }
            set { FUtilizaCampoExtra3 = value; }
        }
        private bool FUtilizaCampoExtra4 = false;
        public bool UtilizaCampoExtra4
        {
            get { return FUtilizaCampoExtra4; }
            set { FUtilizaCampoExtra4 = value; }
        }
        private bool FUtilizaMidia = false;
        public bool UtilizaMidia
        {
            get { return FUtilizaMidia; }
            set { FUtilizaMidia = value; }
        }
        private bool FUtilizaInfoNutricional = false;
        public bool UtilizaInfoNutricional
        {
            get { return FUtilizaInfoNutricional; }
            set { FUtilizaInfoNutricional = value; }
        }
        private bool FUtilizaGlaciamento = false;
        public bool UtilizaGlaciamento
        {
            get { return FUtilizaGlaciamento; }
            set { FUtilizaGlaciamento = value; }
        }


        /// <summary>
        /// Set to the current time by ValidaSalvar, so the stored date is the time of the last
        /// validated save, not a value supplied by the caller.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Change flags written by ChecaAlteracoesDepartamento on each update. Atualiza and
        /// AlteraSemMudancaDept read them to decide how scale associations are reprogrammed.
        /// </summary>
        private bool FAlterouSomenteDepartamento = false;
        public bool AlterouSomenteDepartamentos
        {
            get { return FAlterouSomenteDepartamento; }
            set { FAlterouSomenteDepartamento = value; }
        }
        /// <summary>
        /// True when the department and the price changed and every other compared field is equal.
        /// Atualiza then calls AlteraComMudancaDeptEPreco.
        /// </summary>
        private bool FAlterouSomenteDeptEPreco = false;
        public bool AlterouSomenteDeptEPrecos
        {
            get { return FAlterouSomenteDeptEPreco; }
            set { FAlterouSomenteDeptEPreco = value; }
        }
        /// <summary>
        /// True when the department and at least one other field changed, whatever happened to the
        /// price. Atualiza then calls AlteraComMudancaDeptOutrasInf.
        /// </summary>
        private bool FAlterouDeptOutrasInform = false;
        public bool AlterouDeptOutrasInform
        {
            get { return FAlterouDeptOutrasInform; }
            set { FAlterouDeptOutrasInform = value; }
        }

        /// <summary>
        /// Set only by ChecaAlteracoesDepartamento: price alone changed, price changed, and
        /// promotional price changed. The last two decide which price lines go into the audit log.
        /// </summary>
        private bool FAlterouSomentePreco;
        private bool FAlterouPreco;
        private bool FAlterouPrecoPromocional;

        // Alterou somente outras informações (fornecedor, som, fracionador, etc)
        private bool FAlterouOutrasInform = false;
        /// <summary>
        /// True when any compared field other than department and price differs from the stored
        /// row. The promotional price is one of those fields.
        /// </summary>
        public bool AlterouOutrasInform
        {
            get { return FAlterouOutrasInform; }
            set { FAlterouOutrasInform = value; }
        }

        /// <summary>
        /// Item code without its check digit. When insertion fails and the UtilizaDv setting is on,
        /// RegistraItemUnico restores Codigo from it.
        /// </summary>
        private string FCodigoSemDV = String.Empty;

        public string CodigoSemDV
        {
            get { return FCodigoSemDV; }
            set { FCodigoSemDV = value; }
        }

        //Lista que esta armazenando os departamentos que foram associados ao item, esta lista serve tanto para armazenar o
        //departamento "original" do itm quanto os seus outros departamentos associados
        private List<DeptosItemTO> FListaDeptosAssociados = null;
        /// <summary>
        /// Obtém a Lista de Deptos Associados ao item
        /// </summary>
        /// <returns>Retorna a Lista de Deptos Associados ao item</returns>
        public List<DeptosItemTO> GetListaDeptosAssociados()
        {
            // Created on first request so callers can add to the list directly. LimpaCampos sets
            // it back to null, and the next call creates a new empty list.
            if (FListaDeptosAssociados == null)
                FListaDeptosAssociados = new List<DeptosItemTO>();
            return FListaDeptosAssociados;
        }

        /// <summary>
        /// Define a Lista de Deptos Associados ao item
        /// </summary>
        /// <param name="lista">Lista de Deptos Associados ao item</param>
        public void SetListaDeptosAssociados(List<DeptosItemTO> lista)
        {
            // Replaces the list reference. A null list is replaced by a new one at the next
            // GetListaDeptosAssociados or PreencheListaDepartamento.
            this.FListaDeptosAssociados = lista;
        }

        //Lista que esta armazenando os fornecedores que foram associados ao item, esta lista serve tanto para armazenar o
        //fornecedor "original" do itm quanto os seus outros fornecedores associados
        private List<FornecedorItemTO> FListaFornecedoresAssociados = null;
        /// <summary>
        /// Obtém a Lista de Fornecedores Associados ao item
        /// </summary>
        /// <returns>Retorna a Lista de Fornecedores Associados ao item</returns>
        public List<FornecedorItemTO> GetListaFornecedoresAssociados()
        {
            // Created on first request, like the department list. PreencheListaFornecedor also
            // creates it when it is null before saving.
            if (FListaFornecedoresAssociados == null)
                FListaFornecedoresAssociados = new List<FornecedorItemTO>();
            return FListaFornecedoresAssociados;
        }

        /// <summary>
        /// Scales on which the item is disabled. It is saved on insert and update; in batch mode
        /// rows are staged only when it is neither null nor empty.
        /// </summary>
        public List<BalancaItemDesativadoTO> FlistaBalancasDesativadas { get; set; }
        /// <summary>
        /// Define a Lista de Fornecedores Associados ao item
        /// </summary>
        /// <param name="lista">Lista de  Fornecedores Associados ao item</param>
        public void SetListaFornecedoresAssociados(List<FornecedorItemTO> lista)
        {
            this.FListaFornecedoresAssociados = lista;
        }

        /// <summary>
        /// Tare records keyed by the tare code as text, filled by AjustaItem. Items sharing a tare
        /// query it only once per ItemNegocio instance.
        /// </summary>
        private Dictionary<string, TaraTO> FCacheTara = new Dictionary<string, TaraTO>();

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp = null;
        /// <summary>
        /// Application configuration, created, linked to this instance and loaded on first use. The
        /// loaded values are kept for the instance's lifetime.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Link(this);
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        private TaraNegocio FTaraNegocio = null;
        /// <summary>
        /// Tare business object, created and linked on first use. The setter lets a caller supply
        /// another instance.
        /// </summary>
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
            set { FTaraNegocio = value; }
        }

        /// <summary>
        /// Stored in ITN_SOLICITA_TARA_OPERACAO. ChecaAlteracoesDepartamento compares it, and both
        /// save paths write it.
        /// </summary>
        public bool FSolicitaTaraOpereracao { get; set; }


        /// <summary>
        /// Política de segurança.
        /// Carregada sob demanda na primeira consulta.
        /// </summary>
        private PoliticaSegurancaTO politicaSegurancaTOCached;

        private PoliticaSegurancaTO PoliticaSegurancaTOCached
        {
            get
            {
              
                // Loaded through a PoliticaSegurancaNegocio that is disposed right after the
                // query, for the unit returned by InformacoesMGV.CodigoLojaOuMatriz(). The result
                // stays cached, so an existing ItemNegocio does not see later policy changes.
                if (politicaSegurancaTOCached == null)
                {

                    using (var politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        politicaSegurancaTOCached = politicaSegurancaNegocio.ConsultaPoliticaSeguranca();
                    }
                }

                return politicaSegurancaTOCached;
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Shared by both constructors. It sets the table and key column the inherited query
        /// helpers work on and reads the nutrition standard once.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbItens";
            Chave = "ITN_CODIGO";
            padraoInformacaoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional();
        }

        public ItemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Leaves the unit number to the base class. Only the table, key and nutrition standard are
        /// set here.
        /// </summary>
        public ItemNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Principais

        /// <summary>
        /// Desassocia os Itens da Imagem indicada por parâmetro.
        /// </summary>
        public void DesassociaImagem()
        {
            // The image is cleared on every item the selection returns; no code is compared in the
            // loop. For each item, the TO is loaded into this instance and Atualiza runs in its
            // own transaction, so an error stops the loop with earlier items already saved.
            List<AbstractTO> lstItens = SelecionaTOsPorImagem();

            foreach (ItemTO item in lstItens)
            {
                item.CodImagem = null;
                AtualizaDados(item);
                Atualiza();
            }
        }

        /// <summary>
        /// Desassocia os Itens do Som indicado por parâmetro.
        /// </summary>
        public void DesassociaSom()
        {
            // Same pattern as DesassociaImagem for the sound code: each selected item is loaded
            // into this instance and saved on its own through Atualiza.
            List<AbstractTO> lstItens = SelecionaTOsPorSom();

            foreach (ItemTO item in lstItens)
            {
                item.CodSom = null;
                AtualizaDados(item);
                Atualiza();
            }
        }

        /// <summary>
        /// Desassocia os Itens da Informação Extra indicada por parâmetro.
        /// </summary>
        public void DesassociaInformacaoExtra()
        {
            // Same pattern as DesassociaImagem for the extra information code. Every item the
            // query returns is saved separately.
            List<AbstractTO> lstItens = SelecionaTOsPorInformacaoExtra();

            foreach (ItemTO item in lstItens)
            {
                item.CodInfoExtra = null;
                AtualizaDados(item);
                Atualiza();
            }
        }

        /// <summary>
        /// Desassocia os Itens da Informação Nutricional indicada por parâmetro.
        /// </summary>
        public void DesassociaInformacaoNutricional(List<AbstractTO> lstItens, string codigo)
        {
            // Only items whose code equals the given one change. Convert.ToInt32 throws on a
            // non-numeric codigo at the first item. An item with a null code never matches,
            // because int.Equals gets a boxed null.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodInfoNutricional))
                {
                    item.CodInfoNutricional = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }
        /// <summary>
        /// Desassocia os Itens do Fornecedor indicado por parâmetro.
        /// </summary>
        public void DesassociaFornecedor(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter and per-item Atualiza as DesassociaInformacaoNutricional, applied to the
            // supplier code. Each matching item is saved in its own transaction.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodFornecedor))
                {
                    item.CodFornecedor = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens de todos os Fornecedores.
        /// </summary>
        public void DesassociaTodosFornecedores()
        {
            // Clears all suppliers with one statement and never calls Atualiza, so no change
            // detection or scale reprogramming runs here.
            Executa("desassociarTodosFornecedores", (SqlParameter[])null, false);
        }

        /// <summary>
        /// Desassocia os Itens do Fracionador indicado por parâmetro.
        /// </summary>
        public void DesassociaFracionador(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern as DesassociaFornecedor, for the fractioner code.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodFracionador))
                {
                    item.CodFracionador = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens do Percentual de Glaciamento indicado por parâmetro.
        /// </summary>
        public void DesassociaGlaciamento(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for the glazing percentage code.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodGlaciamento))
                {
                    item.CodGlaciamento = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens da Conservação indicada por parâmetro.
        /// </summary>
        public void DesassociaConservacao(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for the conservation code.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodConservacao))
                {
                    item.CodConservacao = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens do Campo Extra 1 indicado por parâmetro.
        /// </summary>
        public void DesassociaCampoExtra1(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for extra field 1.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodCampoExtra1))
                {
                    item.CodCampoExtra1 = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens do Campo Extra 2 indicado por parâmetro.
        /// </summary>
        public void DesassociaCampoExtra2(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for extra field 2.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodCampoExtra2))
                {
                    item.CodCampoExtra2 = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Desassocia os Itens do Campo Extra 3 indicado por parâmetro.
        /// </summary>
        public void DesassociaCampoExtra3(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for extra field 3.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodCampoExtra3))
                {
                    item.CodCampoExtra3 = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }
        /// <summary>
        /// Desassocia os Itens do Campo Extra 4 indicado por parâmetro.
        /// </summary>
        public void DesassociaCampoExtra4(List<AbstractTO> lstItens, string codigo)
        {
            // Same filter-and-save pattern, for extra field 4.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodCampoExtra4))
                {
                    item.CodCampoExtra4 = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Same filter-and-save pattern, for the tare code; each matching item goes through
        /// Atualiza and its scale reprogramming.
        /// </summary>
        public void DesassociaTara(List<AbstractTO> lstItens, string codigo)
        {
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigo).Equals(item.CodTara))
                {
                    item.CodTara = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }

        /// <summary>
        /// Unlike DesassociaTara, clears the tare with one statement that takes the tare code as a
        /// parameter, without Atualiza or any scale state changes.
        /// </summary>
        public void DesassociarTara(string codigoDaTara)
        {
            string query = "desassociaTara";

            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("@TAR_CODIGO", codigoDaTara));

            Executa(query, parametros.ToArray());
        }

        /// <summary>
        /// Loads the first row of the first table into the fields and reloads the three association
        /// lists from the database; an empty table clears the fields instead. The data-updated
        /// event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["ITN_CODIGO"].ToString();
                // The stored integer becomes TipoVendaEnum without a range check; an undefined
                // value is caught only when ValidaSalvar runs.
                TipoVenda = (TipoVendaEnum)Convert.ToInt32(dr["ITN_TIPO"]);
                Preco = Convert.ToDecimal(dr["ITN_PRECO"]);
                PrecoPromocional = Convert.ToDecimal(dr["ITN_PROMOCAO"]);
                CodDepartamento = Convert.ToInt32(dr["DPT_CODIGO"]);
                // Current and previous department both start from the stored value, so Atualiza
                // sees a department change only if CodDepartamento is set after loading.
                CodDepartamentoAntigo = Convert.ToInt32(dr["DPT_CODIGO"]);
                Descricao = Convert.ToString(dr["ITN_DESCRITIVO"]);
                DescricaoExtra = dr["ITN_DESCRITIVO_EXTRA"].DBNullAsString();
                // This must be assigned before the security policy check below, which reads
                // this.AtivaValidadeBalanca.
                AtivaValidadeBalanca = Convert.ToBoolean(dr["ITN_VALIDADE_BALANCA"]);
                CodInfoExtra = dr["IET_CODIGO"].DBNullAsNull();
                CodImagem = dr["IMG_CODIGO"].DBNullAsNull();
                AtivaImprDataEmbalagem = Convert.ToBoolean(dr["ITN_IMP_EMBALAGEM"]);
                AtivaImprDataValidade = Convert.ToBoolean(dr["ITN_IMP_VALIDADE"]);
                CodTara = dr["TAR_CODIGO"].DBNullAsNull();

                Lote = Formatacao.TransformaEmString(dr["ITN_LOTE"], string.Empty);

                CodFornecedor = dr["FRN_CODIGO"].DBNullAsNull();

                CodEAN = Formatacao.TransformaEmString(dr["ITN_EAN"], string.Empty);
                IndicadorUso = Formatacao.TransformaEmString(dr["ITN_VS_PRECO_IU"], string.Empty);

                CodSom = dr["SOM_CODIGO"].DBNullAsNull();

                CodFracionador = dr["FRC_CODIGO"].DBNullAsNull();

                CodConservacao = dr["CNS_CODIGO"].DBNullAsNull();

                CodCampoExtra1 = dr["CE1_CODIGO"].DBNullAsNull();

                CodCampoExtra2 = dr["CE2_CODIGO"].DBNullAsNull();

                CodCampoExtra3 = dr["CE3_CODIGO"].DBNullAsNull();

                CodCampoExtra4 = dr["CE4_CODIGO"].DBNullAsNull();

                CodInfoNutricional = dr["IN_CODIGO"].DBNullAsNull();

                CodEspecial = Formatacao.TransformaEmString(dr["ITN_CODIGO_ESPECIAL"], string.Empty);

                UtilizaInfoExtra = Convert.ToBoolean(dr["ITN_UTILIZA_IET_CODIGO"]);

                UtilizaImagem = Convert.ToBoolean(dr["ITN_UTILIZA_IMG_CODIGO"]);

                UtilizaTara = Convert.ToBoolean(dr["ITN_UTILIZA_TAR_CODIGO"]);

                UtilizaFornecedor = Convert.ToBoolean(dr["ITN_UTILIZA_FRN_CODIGO"]);

                UtilizaSom = Convert.ToBoolean(dr["ITN_UTILIZA_SOM_CODIGO"]);

                UtilizaFracionador = Convert.ToBoolean(dr["ITN_UTILIZA_FRC_CODIGO"]);

                UtilizaConservacao = Convert.ToBoolean(dr["ITN_UTILIZA_CNS_CODIGO"]);

                UtilizaGlaciamento = Convert.ToBoolean(dr["ITN_UTILIZA_PGL_CODIGO"]);

                UtilizaCampoExtra1 = Convert.ToBoolean(dr["ITN_UTILIZA_CE1_CODIGO"]);

                UtilizaCampoExtra2 = Convert.ToBoolean(dr["ITN_UTILIZA_CE2_CODIGO"]);

                UtilizaCampoExtra3 = Convert.ToBoolean(dr["ITN_UTILIZA_CE3_CODIGO"]);

                UtilizaCampoExtra4 = Convert.ToBoolean(dr["ITN_UTILIZA_CE4_CODIGO"]);

                UtilizaInfoNutricional = Convert.ToBoolean(dr["ITN_UTILIZA_IN_CODIGO"]);

                CodGlaciamento = dr["PGL_CODIGO"].DBNullAsNull();

                CodMidia = dr["MID_CODIGO"].DBNullAsNull();

                UtilizaMidia = Convert.ToBoolean(dr["ITN_UTILIZA_MID_CODIGO"]);

                Ativo = Convert.ToBoolean(dr["ITN_ATIVO"]);

                SolicitaFornecedorNaBalanca = Convert.ToBoolean(dr["ITN_SOLICITA_FORN_BAL"]);

                Data = Convert.ToDateTime(dr["ITN_DATA"]);

                // When the security policy disables scale-side shelf life, a stored 999 days or an
                // active scale validity is reset to zero instead of being loaded. The stored
                // shelf life is read from the row for this check.
                if (PoliticaSegurancaTOCached.SolicitacaoValidadeP4FlexP5 == false &&
                    (Convert.ToInt32(dr["ITN_VALIDADE"]) == 999 || this.AtivaValidadeBalanca))
                {
                    this.AtivaValidadeBalanca = false;
                    this.DiasValidade = 0;
                }
                else
                {
                    this.DiasValidade = Convert.ToInt32(dr["ITN_VALIDADE"]);
                }

                // The department business object comes from the transaction facade's factory. The
                // supplier and disabled-scale objects are new instances disposed after use. All of
                // them are linked to this instance before querying.
                TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
                DeptosItemNegocio deptosItemNegocio = transacao.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio);

                deptosItemNegocio.Link(this);

                // Convert.ToInt32(Codigo) needs a numeric code and throws otherwise; the two
                // lookups below have the same requirement.
                FListaDeptosAssociados = deptosItemNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));
                using (FornecedorItemNegocio fornecedorItemNegocio = new FornecedorItemNegocio(NumeroUnidadeNegocio))
                {
                    fornecedorItemNegocio.Link(this);
                    FListaFornecedoresAssociados = fornecedorItemNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));
                }
                using (BalancaItemDesativadoNegocio balancaItemDesativadoNegocio = new BalancaItemDesativadoNegocio(this.NumeroUnidadeNegocio))
                {
                    balancaItemDesativadoNegocio.Link(this);
                    this.FlistaBalancasDesativadas = balancaItemDesativadoNegocio.SelecionaPorItem(Convert.ToInt32(this.Codigo));
                }
                this.FSolicitaTaraOpereracao = dr["ITN_SOLICITA_TARA_OPERACAO"].DBNullAsBoolean();


                this.InfoPlu1 = dr["ITN_INFO_PLU"].DBNullAsString();
                this.InfoPlu2 = dr["ITN_INFO_PLU2"].DBNullAsString();
            }
            else
            {
                // LimpaCampos raises the empty-record event, so an empty result raises that event
                // and then the data-updated event.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies every field of the TO, including CodDepartamentoAntigo and the three association
        /// lists, without touching the database. A null TO leaves the fields unchanged and, unlike
        /// the DataSet overload, raises no event.
        /// </summary>
        public void AtualizaDados(ItemTO itemTO)
        {
            if (itemTO != null)
            {
                Codigo = itemTO.Codigo;
                TipoVenda = itemTO.TipoVenda;
                Preco = itemTO.Preco;
                PrecoPromocional = itemTO.PrecoPromocional;
                CodDepartamento = itemTO.CodDepartamento;
                CodDepartamentoAntigo = itemTO.CodDepartamentoAntigo;
                Descricao = itemTO.Descricao;
                AtivaValidadeBalanca = itemTO.AtivaValidadeBalanca;
                DiasValidade = itemTO.DiasValidade;
                CodInfoExtra = itemTO.CodInfoExtra;
                CodImagem = itemTO.CodImagem;
                AtivaImprDataEmbalagem = itemTO.AtivaImprDataEmbalagem;
                AtivaImprDataValidade = itemTO.AtivaImprDataValidade;
                CodTara = itemTO.CodTara;
                Lote = itemTO.Lote;
                CodFornecedor = itemTO.CodFornecedor;
                CodEAN = itemTO.CodEAN;
                IndicadorUso = itemTO.IndicadorUso;
                CodSom = itemTO.CodSom;
                CodFracionador = itemTO.CodFracionador;
                CodConservacao = itemTO.CodConservacao;
                CodCampoExtra1 = itemTO.CodCampoExtra1;
                CodCampoExtra2 = itemTO.CodCampoExtra2;
                CodInfoNutricional = itemTO.CodInfoNutricional;
                CodEspecial = itemTO.CodEspecial;
                CodGlaciamento = itemTO.CodGlaciamento;
                DescricaoExtra = itemTO.DescricaoExtra;
                CodMidia = itemTO.CodMidia;
                CodCampoExtra3 = itemTO.CodCampoExtra3;
                CodCampoExtra4 = itemTO.CodCampoExtra4;
                Ativo = itemTO.Ativo;
                SolicitaFornecedorNaBalanca = itemTO.SolicitaFornecedorNaBalanca;
                UtilizaInfoExtra = itemTO.UtilizaInfoExtra;
                UtilizaImagem = itemTO.UtilizaImagem;
                UtilizaTara = itemTO.UtilizaTara;
                UtilizaFornecedor = itemTO.UtilizaFornecedor;
                UtilizaSom = itemTO.UtilizaSom;
                UtilizaFracionador = itemTO.UtilizaFracionador;
                UtilizaConservacao = itemTO.UtilizaConservacao;
                UtilizaCampoExtra1 = itemTO.UtilizaCampoExtra1;
                UtilizaCampoExtra2 = itemTO.UtilizaCampoExtra2;
                UtilizaInfoNutricional = itemTO.UtilizaInfoNutricional;
                UtilizaGlaciamento = itemTO.UtilizaGlaciamento;
                UtilizaCampoExtra3 = itemTO.UtilizaCampoExtra3;
                UtilizaCampoExtra4 = itemTO.UtilizaCampoExtra4;
                UtilizaMidia = itemTO.UtilizaMidia;
                Data = itemTO.Data;
                FListaDeptosAssociados = itemTO.ListaDeptosAssociados;
                FListaFornecedoresAssociados = itemTO.ListaFornecedoressAssociados;
                FlistaBalancasDesativadas = itemTO.ListaBalancaItemDesativado;
                FSolicitaTaraOpereracao = itemTO.SolicitaTaraOpereracao;
                this.InfoPlu1 = itemTO.InfoPlu1;
                this.InfoPlu2 = itemTO.InfoPlu2;
            }
        }

        /// <summary>
        /// Deletes all items in one transaction. On an exception it rolls back, logs, sets
        /// MensagemErroCadastro (database errors through TransformaErroSGBD), raises the error
        /// event and returns false instead of throwing.
        /// </summary>
        public bool ExcluiTodos()
        {
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);

            try
            {
                base.AbreConexao();
                transacao.BeginTransaction();

                Executa("excluirTodos", (SqlParameter[])null, false);

                transacao.CommitTransaction();
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null
                );
                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Restores the field-initializer defaults: Peso, zero prices, both date-printing flags on,
        /// active, no associations. Data becomes the current time and the association lists become
        /// null.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            TipoVenda = TipoVendaEnum.Peso;
            Preco = 0.0M;
            PrecoPromocional = 0.0M;
            CodDepartamento = 0;
            Descricao = string.Empty;
            AtivaValidadeBalanca = false;
            DiasValidade = 0;
            CodInfoExtra = null;
            CodImagem = null;
            AtivaImprDataEmbalagem = true;
            AtivaImprDataValidade = true;
            CodTara = null;
            Lote = string.Empty;
            CodFornecedor = null;
            CodEAN = string.Empty;
            IndicadorUso = string.Empty;
            CodSom = null;
            CodFracionador = null;
            CodConservacao = null;
            CodCampoExtra1 = null;
            CodCampoExtra2 = null;
            CodInfoNutricional = null;
            CodEspecial = string.Empty;
            CodGlaciamento = null;
            UtilizaInfoExtra = false;
            UtilizaImagem = false;
            UtilizaTara = false;
            UtilizaFornecedor = false;
            UtilizaSom = false;
            UtilizaFracionador = false;
            UtilizaConservacao = false;
            UtilizaCampoExtra1 = false;
            UtilizaCampoExtra2 = false;
            UtilizaInfoNutricional = false;
            UtilizaGlaciamento = false;
            Data = DateTime.Now;
            FListaDeptosAssociados = null;
            FListaFornecedoresAssociados = null;
            DescricaoExtra = string.Empty;
            CodCampoExtra3 = null;
            CodCampoExtra4 = null;
            CodMidia = null;
            UtilizaCampoExtra3 = false;
            UtilizaCampoExtra4 = false;
            UtilizaMidia = false;
            Ativo = true;
            SolicitaFornecedorNaBalanca = false;
            this.FlistaBalancasDesativadas = null;
            this.FSolicitaTaraOpereracao = false;
            this.InfoPlu1 = null;
            this.InfoPlu2 = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtém uma lista de parâmetros com os valores que deverão ser salvos no Banco de Dados.
        /// </summary>
        /// <returns>Retorna a Lista de Parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Builds 49 parameters in a fixed index order. For each optional association it also
            // sets the matching Utiliza flag from whether the code has a value; those flags are
            // read into later indexes (25 to 36 and 41 to 43), so the assignments must stay above
            // them.
            SqlParameter[] parametros = new SqlParameter[49];

            parametros[0] = new SqlParameter("@ITN_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@ITN_TIPO", this.TipoVenda);
            parametros[2] = new SqlParameter("@ITN_PRECO", this.Preco);
            parametros[3] = new SqlParameter("@ITN_PROMOCAO", this.PrecoPromocional);
            parametros[4] = new SqlParameter("@DPT_CODIGO", this.CodDepartamento);
            parametros[5] = new SqlParameter("@ITN_DESCRITIVO", this.Descricao);
            parametros[6] = new SqlParameter("@ITN_VALIDADE_BALANCA", this.AtivaValidadeBalanca);
            parametros[7] = new SqlParameter("@ITN_VALIDADE", this.DiasValidade);

            // Example: with CodInfoExtra null, IET_CODIGO is sent as DBNull and UtilizaInfoExtra
            // becomes false, whatever value was loaded.
            if (this.CodInfoExtra.HasValue)
            {
                parametros[8] = new SqlParameter("@IET_CODIGO", this.CodInfoExtra);
                this.UtilizaInfoExtra = true;
            }
            else
            {
                parametros[8] = new SqlParameter("@IET_CODIGO", DBNull.Value);
                this.UtilizaInfoExtra = false;
            }

            if (this.CodImagem.HasValue)
            {
                parametros[9] = new SqlParameter("@IMG_CODIGO", this.CodImagem);
                this.UtilizaImagem = true;
            }
            else
            {
                parametros[9] = new SqlParameter("@IMG_CODIGO", DBNull.Value);
                this.UtilizaImagem = false;
            }

            parametros[10] = new SqlParameter("@ITN_IMP_EMBALAGEM", this.AtivaImprDataEmbalagem);
            parametros[11] = new SqlParameter("@ITN_IMP_VALIDADE", this.AtivaImprDataValidade);

            if (this.CodTara.HasValue)
            {
                parametros[12] = new SqlParameter("@TAR_CODIGO", this.CodTara);
                this.UtilizaTara = true;
            }
            else
            {
                parametros[12] = new SqlParameter("@TAR_CODIGO", DBNull.Value);
                this.UtilizaTara = false;
            }
            // A null or empty lot is stored as DBNull; otherwise ItemTO.FormataLote formats it
            // before storage.
            if (!string.IsNullOrEmpty(this.Lote))
            {
                parametros[13] = new SqlParameter("@ITN_LOTE", ItemTO.FormataLote(this.Lote));
            }
            else
            {
                parametros[13] = new SqlParameter("@ITN_LOTE", DBNull.Value);
            }

            if (this.CodFornecedor.HasValue)
            {
                parametros[14] = new SqlParameter("@FRN_CODIGO", this.CodFornecedor);
                this.UtilizaFornecedor = true;
            }
            else
            {
                parametros[14] = new SqlParameter("@FRN_CODIGO", DBNull.Value);
                this.UtilizaFornecedor = false;
            }

            parametros[15] = new SqlParameter("@ITN_EAN", this.CodEAN);

            // Null becomes DBNull; an empty string is sent unchanged.
            if (this.IndicadorUso != null)
                parametros[16] = new SqlParameter("@ITN_VS_PRECO_IU", this.IndicadorUso);
            else
                parametros[16] = new SqlParameter("@ITN_VS_PRECO_IU", DBNull.Value);

            if (this.CodSom.HasValue)
            {
                parametros[17] = new SqlParameter("@SOM_CODIGO", this.CodSom);
                this.UtilizaSom = true;
            }
            else
            {
                parametros[17] = new SqlParameter("@SOM_CODIGO", DBNull.Value);
                this.UtilizaSom = false;
            }

            if (this.CodFracionador.HasValue)
            {
                parametros[18] = new SqlParameter("@FRC_CODIGO", this.CodFracionador);
                this.UtilizaFracionador = true;
            }
            else
            {
                parametros[18] = new SqlParameter("@FRC_CODIGO", DBNull.Value);
                this.UtilizaFracionador = false;
            }

            if (this.CodConservacao.HasValue)
            {
                parametros[19] = new SqlParameter("@CNS_CODIGO", this.CodConservacao);
                this.UtilizaConservacao = true;
            }
            else
            {
                parametros[19] = new SqlParameter("@CNS_CODIGO", DBNull.Value);
                this.UtilizaConservacao = false;
            }


            if (this.CodCampoExtra1.HasValue)
            {
                parametros[20] = new SqlParameter("@CE1_CODIGO", this.CodCampoExtra1);
                this.UtilizaCampoExtra1 = true;
            }
            else
            {
                parametros[20] = new SqlParameter("@CE1_CODIGO", DBNull.Value);
                this.UtilizaCampoExtra1 = false;
            }

            if (this.CodCampoExtra2.HasValue)
            {
                parametros[21] = new SqlParameter("@CE2_CODIGO", this.CodCampoExtra2);
                this.UtilizaCampoExtra2 = true;
            }
            else
            {
                parametros[21] = new SqlParameter("@CE2_CODIGO", DBNull.Value);
                this.UtilizaCampoExtra2 = false;
            }

            if (this.CodInfoNutricional.HasValue)
            {
                parametros[22] = new SqlParameter("@IN_CODIGO", this.CodInfoNutricional);
                this.UtilizaInfoNutricional = true;
            }
            else
            {
                parametros[22] = new SqlParameter("@IN_CODIGO", DBNull.Value);
                this.UtilizaInfoNutricional = false;
            }

            parametros[23] = new SqlParameter("@ITN_CODIGO_ESPECIAL", this.CodEspecial);

            if (this.CodGlaciamento.HasValue)
            {
                parametros[24] = new SqlParameter("@PGL_CODIGO", this.CodGlaciamento);
                this.UtilizaGlaciamento = true;
            }
            else
            {
                parametros[24] = new SqlParameter("@PGL_CODIGO", DBNull.Value);
                this.UtilizaGlaciamento = false;
            }
            parametros[25] = new SqlParameter("@ITN_UTILIZA_IET_CODIGO", this.UtilizaInfoExtra);
            parametros[26] = new SqlParameter("@ITN_UTILIZA_IMG_CODIGO", this.UtilizaImagem);
            parametros[27] = new SqlParameter("@ITN_UTILIZA_TAR_CODIGO", this.UtilizaTara);
            parametros[28] = new SqlParameter("@ITN_UTILIZA_FRN_CODIGO", this.UtilizaFornecedor);
            parametros[29] = new SqlParameter("@ITN_UTILIZA_SOM_CODIGO", this.UtilizaSom);
            parametros[30] = new SqlParameter("@ITN_UTILIZA_FRC_CODIGO", this.UtilizaFracionador);
            parametros[31] = new SqlParameter("@ITN_UTILIZA_CNS_CODIGO", this.UtilizaConservacao);
            parametros[32] = new SqlParameter("@ITN_UTILIZA_CE1_CODIGO", this.UtilizaCampoExtra1);
            parametros[33] = new SqlParameter("@ITN_UTILIZA_CE2_CODIGO", this.UtilizaCampoExtra2);
            parametros[34] = new SqlParameter("@ITN_UTILIZA_IN_CODIGO", this.UtilizaInfoNutricional);
            parametros[35] = new SqlParameter("@ITN_DATA", this.Data);
            parametros[36] = new SqlParameter("@ITN_UTILIZA_PGL_CODIGO", this.UtilizaGlaciamento);
            parametros[37] = new SqlParameter("@ITN_DESCRITIVO_EXTRA", this.DescricaoExtra);

            // The assignment inside the condition sets UtilizaMidia from CodMidia.HasValue and
            // branches on the same value. Extra fields 3 and 4 below follow the same pattern.
            if (this.UtilizaMidia = this.CodMidia.HasValue)
                parametros[38] = new SqlParameter("@MID_CODIGO", this.CodMidia);
            else
                parametros[38] = new SqlParameter("@MID_CODIGO", DBNull.Value);

            if (this.UtilizaCampoExtra3 = this.CodCampoExtra3.HasValue)
                parametros[39] = new SqlParameter("@CE3_CODIGO", this.CodCampoExtra3);
            else
                parametros[39] = new SqlParameter("@CE3_CODIGO", DBNull.Value);

            if (this.UtilizaCampoExtra4 = this.CodCampoExtra4.HasValue)
                parametros[40] = new SqlParameter("@CE4_CODIGO", this.CodCampoExtra4);
            else
                parametros[40] = new SqlParameter("@CE4_CODIGO", DBNull.Value);

            parametros[41] = new SqlParameter("@ITN_UTILIZA_CE3_CODIGO", this.UtilizaCampoExtra3);
            parametros[42] = new SqlParameter("@ITN_UTILIZA_CE4_CODIGO", this.UtilizaCampoExtra4);
            parametros[43] = new SqlParameter("@ITN_UTILIZA_MID_CODIGO", this.UtilizaMidia);
            parametros[44] = new SqlParameter("@ITN_ATIVO", this.Ativo);
            parametros[45] = new SqlParameter("@ITN_SOLICITA_FORN_BAL", this.SolicitaFornecedorNaBalanca);
            parametros[46] = new SqlParameter("@ITN_SOLICITA_TARA_OPERACAO", this.FSolicitaTaraOpereracao);
            // NullAsDBNull turns an unset PLU text into a database null, matching how
            // ArmazenaNoDataTableEmLote stages these two columns.
            parametros[47] = new SqlParameter("@ITN_INFO_PLU", this.InfoPlu1.NullAsDBNull());
            parametros[48] = new SqlParameter("@ITN_INFO_PLU2", this.InfoPlu2.NullAsDBNull());

            return parametros;

        }

        /// <summary>
        /// Método que realiza a atualização de departamento dos itens que tiveram seus departamentos 
        /// alterados diretamente pela tela cadastro de item, onde nao altera o departamento através de exportação/importação
        /// </summary>
        /// <param name="codDepartamento">Código do departamento atual do item</param>
        /// <param name="codDepartamentoAnterior">Código do departamento anterior do item</param>
        public void AtualizaDepartamento(int codDepartamento, int codDepartamentoAnterior)
        {
            // Passes the new and the previous department codes to the atualizaDepartamentoItem
            // statement. Which rows change is decided by that statement, not here.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@DPT_CODIGO", codDepartamento);
            parametros[1] = new SqlParameter("@DPT_CODIGO_ANTERIOR", codDepartamentoAnterior);

            Executa("atualizaDepartamentoItem", parametros);
        }

        /// <summary>
        /// Faz as validações necessárias em objetos de ItemTO, para que possa ser gravado no banco de dados.
        /// </summary>
        public override void ValidaSalvar()
        {
            try
            {
                // Digits-only pattern for the lot check below. An empty lot skips the check.
                Regex reg1 = new Regex(@"^[0-9]+$");
                //Não permite registros vazios na carga remota

                if (Descricao.Replace("$#$", string.Empty).Trim().Length <= 0 && Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("55511", new object[] { this.Codigo });


                // Required: a non-blank code, non-negative prices and validity days, and a
                // department above zero. Remote loads get a DadosInvalidosException carrying the
                // item code; other callers get a CampoObrigatorioException.
                if (!CamposObrigatoriosPreenchidos())
                {
                    if (Funcoes.VerificaSeCargaRemota())
                        throw new DadosInvalidosException("116743", new object[] { this.Codigo });
                    else
                        throw new CampoObrigatorioException("998");
                }

                // Equal prices pass; only a promotional price above the regular price is rejected.
                // Example: Preco 10.00 with PrecoPromocional 12.00 throws.
                if (Preco < PrecoPromocional)
                    throw new DadosInvalidosException("8517");

                if (!string.IsNullOrEmpty(Lote) && !reg1.IsMatch(Lote))
                    throw new DadosInvalidosException("116766");

                // Entity checks run only when ValidaEntidades is true, so a batch import can keep
                // codes of records that do not exist.
                if (ValidaEntidades)
                    ValidaCodigosEntidades();

                // Verifica a validade
                if ((this.DiasValidade < 0 || this.DiasValidade > 990) && !AtivaValidadeBalanca)
                    throw new DadosInvalidosException("8501");


                // The check above accepts 0 to 990 days with scale validity off, and any
                // non-negative value with it on, since negatives already failed the required-field
                // check. Here the code must lie between 1 and 999999.
                if (!ValidaCodigo(1, 999999))
                    throw new DadosInvalidosException("8500");

                // Verifica se o tipo do preco é válido 
                ValidaCampoTipoPreco(Preco);
                // Both prices go through the digit-count check, so either one can raise the
                // price-size exception carrying the description.
                ValidaCampoTipoPreco(PrecoPromocional);

                // Catches integer values cast into TipoVendaEnum that have no named member, such
                // as values read from import files.
                bool enumOk = Enum.IsDefined(TipoVenda.GetType(), TipoVenda);

                if (!enumOk)
                    throw new ImportarException("55504", Codigo);

                // Verifica se precisa calcular o código especial
                if (TipoVenda == TipoVendaEnum.Unidade &&
                    ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 == TipoCodigoBarrasEnum.Digite6UsePluItem)
                {
                    // The special code is derived from Codigo only for Unidade items with the
                    // Digite6UsePluItem setting; see ObtemCodigoEspecial for a worked example.
                    CodEspecial = ObtemCodigoEspecial(Codigo);
                }
                else
                {
                    CodEspecial = string.Empty;
                }

                // The timestamp is set after every check passes, just before the base validation.
                Data = DateTime.Now;
                base.ValidaSalvar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Verifica se todos os códigos das entidades contidas no ItemTO pararecerem na tabela das respectivas entidades.
        /// </summary>
        private void ValidaCodigosEntidades()
        {
            // Checks each association in a fixed order and throws at the first missing record.
            // Null codes pass because VerificaCadastroAssociado returns true for them. Each check
            // builds and queries a separate business object.
            if (!this.VerificaCadastroAssociado<TaraNegocio>(CodTara))
                throw new DadosInvalidosException("8513");

            if (!this.VerificaCadastroAssociado<CampoExtra1Negocio>(CodCampoExtra1))
                throw new DadosInvalidosException("8507");

            if (!this.VerificaCadastroAssociado<CampoExtra2Negocio>(CodCampoExtra2))
                throw new DadosInvalidosException("8508");

            if (!this.VerificaCadastroAssociado<ConservacaoNegocio>(CodConservacao))
                throw new DadosInvalidosException("8514");

            if (!this.VerificaCadastroAssociado<FornecedorNegocio>(CodFornecedor))
                throw new DadosInvalidosException("8510");

            if (!this.VerificaCadastroAssociado<FracionadorNegocio>(CodFracionador))
                throw new DadosInvalidosException("8509");

            if (!this.VerificaCadastroAssociado<ImagemNegocio>(CodImagem))
                throw new DadosInvalidosException("8512");

            if (!this.VerificaCadastroAssociado<SomNegocio>(CodSom))
                throw new DadosInvalidosException("8511");

            if (!this.VerificaCadastroAssociado<InformacaoExtraNegocio>(CodInfoExtra))
                throw new DadosInvalidosException("8506");

            // Both 22416 standards check the code against InformacaoNutricionalNegocio; any other
            // standard uses InformacaoNutricional_333_2011Negocio. Either way a missing record
            // raises the same exception.
            if (padraoInformacaoNutricional == EnumPadraoInfoNutricional.Padrao_22416_Antigo
                || padraoInformacaoNutricional == EnumPadraoInfoNutricional.Padrao_22416_2017)
            {
                if (!this.VerificaCadastroAssociado<InformacaoNutricionalNegocio>(CodInfoNutricional))
                    throw new DadosInvalidosException("8505");
            }
            else
            {
                if (!this.VerificaCadastroAssociado<InformacaoNutricional_333_2011Negocio>(CodInfoNutricional))
                    throw new DadosInvalidosException("8505");
            }

            if (!this.VerificaCadastroAssociado<PercentualGlaciamentoNegocio>(CodGlaciamento))
                throw new DadosInvalidosException("117105");

            if (!this.VerificaCadastroAssociado<CampoExtra3Negocio>(CodCampoExtra3))
                throw new DadosInvalidosException("8086");

            if (!this.VerificaCadastroAssociado<CampoExtra4Negocio>(CodCampoExtra4))
                throw new DadosInvalidosException("8087");

            if (!this.VerificaCadastroAssociado<MidiaNegocio>(CodMidia))
                throw new DadosInvalidosException("8088");
        }

        /// <summary>
        /// Verifica se o código de um determinado cadastro de associação existe de acordo com um
        /// tipo de "Negocio" informado e o código do cadastro associado a esse item.
        /// </summary>
        /// <typeparam name="T">Tipo da classe "Negocio" de cadastros daquele tipo.</typeparam>
        /// <param name="codigoCadastro">Código do cadastro</param>
        internal bool VerificaCadastroAssociado<T>(int? codigoCadastro) where T : AbstractNegocio
        {
            // A null code counts as valid. Otherwise T is built by reflection through
            // Assembly.CreateInstance, which needs a public parameterless constructor; it gets
            // this unit number, is linked to this instance, and takes the code so EntidadeExiste
            // can look the record up.
            if (codigoCadastro.HasValue)
            {
                Type tipo = typeof(T);
                object auxiliar = tipo.Assembly.CreateInstance(tipo.FullName);

                ((AcessoBanco)(AbstractNegocio)auxiliar).NumeroUnidadeNegocio = NumeroUnidadeNegocio;
                ((AbstractNegocio)auxiliar).Link(this);
                ((AbstractNegocio)auxiliar).Codigo = codigoCadastro.ToString();
                return ((AbstractNegocio)auxiliar).EntidadeExiste();
            }
            else
                return true;
        }

        /// <summary>
        /// Na alteração de preço promocional ignora o tipo salvo no banco de dados e usa o tipo de moeda que o sistema está configurado hoje
        /// </summary>
        internal void SalvaPrecoPromocional()
        {
            // Checks only the promotional price's digit count and updates that one column by item
            // code. No change detection or scale reprogramming runs.
            ValidaCampoTipoPreco(PrecoPromocional);

            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@ITN_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@ITN_PROMOCAO", this.PrecoPromocional);

            Executa("salvarPrecoPromocional", parametros);
        }

        public void ImportaItens(System.IO.StreamReader stream, int qtdLinhasArquivo, EntidadeImportacaoEnum entidadeImportacao, EstadoImportacaoNegocio estadoImportacaoNegocio, Boolean modoCargaRemota)
        {
            // The first line is read only to choose the file layout.
            string linha1 = stream.ReadLine();
            // Both the seek and DiscardBufferedData are needed: ReadLine has already buffered past
            // the first line, so without discarding the buffer the importer would continue from
            // the buffered position instead of the start of the file.
            stream.BaseStream.Seek(0, SeekOrigin.Begin);
            stream.DiscardBufferedData();

            try
            {
                ILayoutArquivo layoutArquivo = ImportacaoItem.SelecionaTipoLeiauteItem(linha1, entidadeImportacao, NumeroUnidadeNegocio);

                ImportacaoItem importaItem = new ImportacaoItem(layoutArquivo, NumeroUnidadeNegocio);
                importaItem.EntidadeImportacao = entidadeImportacao;

                if (importaItem != null)
                {
                    // For TxItens files, the importer's TxItens mode follows whether the
                    // configured item standard is TxItens.
                    if (entidadeImportacao == EntidadeImportacaoEnum.TxItens)
                        importaItem.ImportacaoTxItens = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.TxItens;

                    importaItem.EstadoImportNegocio = estadoImportacaoNegocio;

                    try
                    {
                        base.AbreConexao();
                        // The importer uses this instance's open connection while disconnected
                        // mode is off; the finally block switches it back and releases the
                        // connection.
                        base.TrabalharDesconectado = false;
                        importaItem.ConexaoBD = base.Conexao;
                        importaItem.Importa(stream, qtdLinhasArquivo);
                    }
                    finally
                    {
                        base.TrabalharDesconectado = true;
                        FinalizaConexao();
                    }
                }
            }
            finally
            {
                // The stream is closed in every case, including failures, so the caller cannot
                // reuse it after this call.
                stream.Close();
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Codigo must not be null, since Trim is called on it. Example: Codigo "12", prices 5
            // and 0, department 3 and validity 0 pass.
            return !Codigo.Trim().Equals(string.Empty)
                && Preco >= 0
                && PrecoPromocional >= 0
                && CodDepartamento > 0
                && DiasValidade >= 0;
        }


        private void RegistraItemUnico()
        {
            // Inserts the item and its three association lists in one transaction: the item row
            // first, then departments, suppliers and disabled scales, all keyed by the numeric
            // Codigo.
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);

            try
            {
                base.AbreConexao();
                transacao.BeginTransaction();

                // Insere o item
                base.Insere();

                //recupera a lista de departamentos para inserir
                DeptosItemNegocio deptoIteNegocio = transacao.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio);

                //Insere os departamentos associados ao item
                deptoIteNegocio.SalvaListaDeptosItem(FListaDeptosAssociados, Convert.ToInt32(Codigo));

                using (FornecedorItemNegocio fornecedorIteNegocio = transacao.Fabrica<FornecedorItemNegocio>(NumeroUnidadeNegocio))
                {
                    fornecedorIteNegocio.SalvaListaFornecedoresItem(FListaFornecedoresAssociados, Convert.ToInt32(Codigo));
                }

                using (BalancaItemDesativadoNegocio balancaItemDesativadoItemNegocio = transacao.Fabrica<BalancaItemDesativadoNegocio>
                        (NumeroUnidadeNegocio))
                {
                    balancaItemDesativadoItemNegocio.SalvaListaDeItensDesativados(FlistaBalancasDesativadas,
                        Convert.ToInt32(Codigo));
                }

                transacao.CommitTransaction();

                // The log is written only after commit, from a translated template filled with
                // code, description and price; the promotional price is appended when above zero.
                string textoLog = string.Format(TraducaoAlnolor.TraduzTagCache(116861, string.Empty), Codigo, Descricao, Convert.ToDecimal(Preco));
                if (PrecoPromocional > 0)
                {
                    textoLog += string.Format(" | Preço promocional: {0}", PrecoPromocional);
                }

                LoggerApp.GeraLog(textoLog.Replace("$#$", " "),
                    CategoriaLogAplicacao.AlteracaoTabelaSistema,
                    null,
                    Codigo,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    false,
                    true);
            }
            catch (Exception ex)
            {
                // With the UtilizaDv setting on, a failed insert puts Codigo back to the code
                // without its check digit before the exception reaches the caller.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    Codigo = this.CodigoSemDV;
                }

                transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null
                );
                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Registra novo item.
        /// </summary>
        internal override void Insere()
        {
            // Before either save path, the main department and supplier are merged into the
            // association lists and duplicate departments are removed, so batch and single saves
            // store the same associations.
            PreencheListaDepartamento();

            // Retira os departamentos em duplicidade existentes na lista.
            ExcluiDepartamentosDuplicados();

            PreencheListaFornecedor();

            // In batch mode nothing reaches the database here: the rows are staged and written
            // later by SalvaEmLote.
            if (SalvarEmLote)
                ArmazenaNoDataTableEmLote();
            else
                RegistraItemUnico();
        }

        private void PreencheListaDepartamento()
        {

            // Makes sure the main department is in the list. Example: CodDepartamento 5 with list
            // [3] gives [3, 5]; with list [5, 3] nothing is added.
            DeptosItemTO itemPorCodigo = null;
            if (this.FListaDeptosAssociados != null)
                itemPorCodigo = FListaDeptosAssociados.Find(obj => obj.CodigoDepto == CodDepartamento);
            else
                FListaDeptosAssociados = GetListaDeptosAssociados();

            if (itemPorCodigo == null)
            {
                DeptosItemTO deptoItemAdicionar = new DeptosItemTO();
                deptoItemAdicionar.CodigoDepto = this.CodDepartamento;
                // Codigo must be numeric here, because the association row stores it as an
                // integer.
                deptoItemAdicionar.CodigoItem = Convert.ToInt32(Codigo);

                FListaDeptosAssociados.Add(deptoItemAdicionar);
            }
        }

        private void PreencheListaFornecedor()
        {
            // A null list is replaced by a new empty one so the search and the later save have a
            // list to work on.
            if (FListaFornecedoresAssociados == null)
                FListaFornecedoresAssociados = new List<FornecedorItemTO>();

            // Verifica se o objeto de input tem um CodigoFornecedor.
            if (this.CodFornecedor != null)
            {
                // The supplier is added once. Example: CodFornecedor 7 with list [7] adds nothing;
                // with list [2] the list becomes [2, 7].
                FornecedorItemTO itemPorCodigo = FListaFornecedoresAssociados.Find(obj => obj.CodigoDoFornecedor == CodFornecedor);

                if (itemPorCodigo == null)
                {
                    FornecedorItemTO fornecedorItemAdicionar = new FornecedorItemTO();
                    fornecedorItemAdicionar.CodigoDoFornecedor = this.CodFornecedor.Value;
                    fornecedorItemAdicionar.CodigoItem = Convert.ToInt32(Codigo);

                    FListaFornecedoresAssociados.Add(fornecedorItemAdicionar);
                }
            }
            else
            {
                // Se o código de fornecedor recebido pela operação não existir, porém o produto estiver associado com um código de fornecedor na lista, remove o item da lista.
                if (FListaFornecedoresAssociados.Count > 0)
                    FListaFornecedoresAssociados.RemoveAll(obj => obj.CodigoDoFornecedor == CodFornecedor);
            }
        }

        private void ExcluiDepartamentosDuplicados()
        {
            // Keeps the first entry for each department code, in order. Example: [3, 5, 3] becomes
            // [3, 5]. A list with one entry or none is left as is.
            if (FListaDeptosAssociados != null && FListaDeptosAssociados.Count > 1)
            {
                List<DeptosItemTO> listaAux = new List<DeptosItemTO>();

                foreach (DeptosItemTO item in FListaDeptosAssociados)
                {
                    DeptosItemTO itemPorCodigoDepto =
                        listaAux.Find(p => p.CodigoDepto == item.CodigoDepto);

                    if (itemPorCodigoDepto == null)
                        listaAux.Add(item);
                }

                FListaDeptosAssociados = listaAux;
            }
        }

        protected override void ArmazenaNoDataTableEmLote()
        {
            // On the first staged item, four empty tables with the destination column layout are
            // created by selecting on key or identity equal to 0. Later items reuse them.
            if (TabelaRegistrosEmLote == null)
            {
                //cria tabela para inserir os itens
                DataSet ds = this.ListaRegistros("*", this.Tabela, this.Chave + "=0", this.Chave, Transaction);
                if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
                    TabelaRegistrosEmLote = ds.Tables[0];

                tbDeptosItem tabelaDeptosItem = new tbDeptosItem();
                ds = this.ListaRegistros("*", tabelaDeptosItem.Nome, tabelaDeptosItem.Identity + "=0", tabelaDeptosItem.Identity, Transaction);
                if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
                {
                    TabelaDeptosItemRegistroEmLote = ds.Tables[0];
                    // The identity columns are removed so the staging rows carry only department
                    // and item code; SalvaEmLote maps those two columns by name for the bulk copy.
                    TabelaDeptosItemRegistroEmLote.Columns.Remove(TagTabelas.DPI_CODIGO);
                }

                tbFornecedoresItem tabelaFornecedoresItem = new tbFornecedoresItem();
                ds = this.ListaRegistros("*", tabelaFornecedoresItem.Nome, tabelaFornecedoresItem.Identity + "=0", tabelaFornecedoresItem.Identity, Transaction);
                if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
                {
                    TabelaFornecedoresItemRegistroEmLote = ds.Tables[0];
                    TabelaFornecedoresItemRegistroEmLote.Columns.Remove("FOI_CODIGO");
                }

                tbBalItemDesativado tabelaBalItemDesativado = new tbBalItemDesativado();
                ds = this.ListaRegistros("*", tabelaBalItemDesativado.Nome, string.Concat(tabelaBalItemDesativado.Identity, "=0"), 
                    tabelaBalItemDesativado.Identity, Transaction);
                if (ds != null && ds.Tables != null && ds.Tables.Count == 1)
                {
                    TabelaBalancaItemDesativadoItemRegistroEmLote = ds.Tables[0];
                    TabelaBalancaItemDesativadoItemRegistroEmLote.Columns.Remove("BID_CODIGO");
                }
            }

            if (TabelaRegistrosEmLote != null)
            {
                // The item row is filled column by column. The Utiliza flags are set from the
                // codes below before being copied into the row, as in ObtemParametros.
                DataRow row = TabelaRegistrosEmLote.NewRow();
                row[TagTabelas.ITN_CODIGO] = Codigo;
                row[TagTabelas.ITN_TIPO] = this.TipoVenda;
                row[TagTabelas.ITN_PRECO] = this.Preco;
                row[TagTabelas.ITN_PROMOCAO] = this.PrecoPromocional;
                row[TagTabelas.DPT_CODIGO] = this.CodDepartamento;
                row[TagTabelas.ITN_DESCRITIVO] = this.Descricao;
                row[TagTabelas.ITN_DESCRITIVO_EXTRA] = this.DescricaoExtra;
                row[TagTabelas.ITN_DATA] = this.Data;
                row[TagTabelas.ITN_VALIDADE_BALANCA] = this.AtivaValidadeBalanca;
                row[TagTabelas.ITN_VALIDADE] = this.DiasValidade;
                row[TagTabelas.ITN_IMP_EMBALAGEM] = this.AtivaImprDataEmbalagem;
                row[TagTabelas.ITN_IMP_VALIDADE] = this.AtivaImprDataValidade;
                row[TagTabelas.ITN_EAN] = this.CodEAN;
                row[TagTabelas.ITN_VS_PRECO_IU] = this.IndicadorUso;
                row[TagTabelas.ITN_CODIGO_ESPECIAL] = this.CodEspecial;

                string lote = this.Lote;
                if (!string.IsNullOrEmpty(lote))
                    lote = ItemTO.FormataLote(lote);

                // A null lot becomes DBNull in the row; a non-empty lot has been formatted by
                // ItemTO.FormataLote first.
                row[TagTabelas.ITN_LOTE] = lote.NullAsDBNull();

                row[TagTabelas.IET_CODIGO] = this.CodInfoExtra.NullAsDBNull();
                // Same rule as the single-item path: the flag is true only when the code has a
                // value.
                this.UtilizaInfoExtra = this.CodInfoExtra.HasValue;

                row[TagTabelas.IMG_CODIGO] = this.CodImagem.NullAsDBNull();
                this.UtilizaImagem = this.CodImagem.HasValue;

                row[TagTabelas.TAR_CODIGO] = this.CodTara.NullAsDBNull();
                this.UtilizaTara = this.CodTara.HasValue;

                row[TagTabelas.FRN_CODIGO] = this.CodFornecedor.NullAsDBNull();
                this.UtilizaFornecedor = this.CodFornecedor.HasValue;

                row[TagTabelas.SOM_CODIGO] = this.CodSom.NullAsDBNull();
                this.UtilizaSom = this.CodSom.HasValue;

                row[TagTabelas.FRC_CODIGO] = this.CodFracionador.NullAsDBNull();
                this.UtilizaFracionador = this.CodFracionador.HasValue;

                row[TagTabelas.CNS_CODIGO] = this.CodConservacao.NullAsDBNull();
                this.UtilizaConservacao = this.CodConservacao.HasValue;

                row[TagTabelas.CE1_CODIGO] = this.CodCampoExtra1.NullAsDBNull();
                this.UtilizaCampoExtra1 = this.CodCampoExtra1.HasValue;

                row[TagTabelas.CE2_CODIGO] = this.CodCampoExtra2.NullAsDBNull();
                this.UtilizaCampoExtra2 = this.CodCampoExtra2.HasValue;

                row[TagTabelas.IN_CODIGO] = this.CodInfoNutricional.NullAsDBNull();
                this.UtilizaInfoNutricional = this.CodInfoNutricional.HasValue;

                row[TagTabelas.PGL_CODIGO] = this.CodGlaciamento.NullAsDBNull();
                this.UtilizaGlaciamento = this.CodGlaciamento.HasValue;

                row[TagTabelas.MID_CODIGO] = this.CodMidia.NullAsDBNull();
                this.UtilizaMidia = this.CodMidia.HasValue;

                row[TagTabelas.CE3_CODIGO] = this.CodCampoExtra3.NullAsDBNull();
                this.UtilizaCampoExtra3 = this.CodCampoExtra3.HasValue;

                row[TagTabelas.CE4_CODIGO] = this.CodCampoExtra4.NullAsDBNull();
                this.UtilizaCampoExtra4 = this.CodCampoExtra4.HasValue;

                row[TagTabelas.ITN_UTILIZA_IET_CODIGO] = this.UtilizaInfoExtra;
                row[TagTabelas.ITN_UTILIZA_IMG_CODIGO] = this.UtilizaImagem;
                row[TagTabelas.ITN_UTILIZA_TAR_CODIGO] = this.UtilizaTara;
                row[TagTabelas.ITN_UTILIZA_FRN_CODIGO] = this.UtilizaFornecedor;
                row[TagTabelas.ITN_UTILIZA_SOM_CODIGO] = this.UtilizaSom;
                row[TagTabelas.ITN_UTILIZA_FRC_CODIGO] = this.UtilizaFracionador;
                row[TagTabelas.ITN_UTILIZA_CNS_CODIGO] = this.UtilizaConservacao;
                row[TagTabelas.ITN_UTILIZA_CE1_CODIGO] = this.UtilizaCampoExtra1;
                row[TagTabelas.ITN_UTILIZA_CE2_CODIGO] = this.UtilizaCampoExtra2;
                row[TagTabelas.ITN_UTILIZA_IN_CODIGO] = this.UtilizaInfoNutricional;
                row[TagTabelas.ITN_UTILIZA_PGL_CODIGO] = this.UtilizaGlaciamento;
                row[TagTabelas.ITN_UTILIZA_MID_CODIGO] = this.UtilizaMidia;
                row[TagTabelas.ITN_UTILIZA_CE3_CODIGO] = this.UtilizaCampoExtra3;
                row[TagTabelas.ITN_UTILIZA_CE4_CODIGO] = this.UtilizaCampoExtra4;
                row[TagTabelas.ITN_ATIVO] = this.Ativo;
                row[TagTabelas.ITN_SOLICITA_FORN_BAL] = this.SolicitaFornecedorNaBalanca;
                row[TagTabelas.ITN_SOLICITA_TARA_OPERACAO] = this.FSolicitaTaraOpereracao;
                row["ITN_INFO_PLU"] = this.InfoPlu1.NullAsDBNull();
                row["ITN_INFO_PLU2"] = this.InfoPlu2.NullAsDBNull();
                TabelaRegistrosEmLote.Rows.Add(row);

                // One staging row per entry of the department list that Insere prepared, so the
                // main department is always included.
                foreach (DeptosItemTO depItem in FListaDeptosAssociados)
                {
                    DataRow rowDepto = TabelaDeptosItemRegistroEmLote.NewRow();
                    rowDepto["DPT_CODIGO"] = depItem.CodigoDepto;
                    rowDepto["ITN_CODIGO"] = depItem.CodigoItem;
                    TabelaDeptosItemRegistroEmLote.Rows.Add(rowDepto);
                }

                foreach (FornecedorItemTO forItem in FListaFornecedoresAssociados)
                {
                    DataRow rowForn = TabelaFornecedoresItemRegistroEmLote.NewRow();
                    rowForn["FRN_CODIGO"] = forItem.CodigoDoFornecedor;
                    rowForn["ITN_CODIGO"] = forItem.CodigoItem;
                    TabelaFornecedoresItemRegistroEmLote.Rows.Add(rowForn);
                }

                // The disabled-scale list may be null, unlike the two lists above, so it is
                // checked before rows are added.
                if (this.FlistaBalancasDesativadas != null && this.FlistaBalancasDesativadas.Count > 0)
                {
                    foreach (BalancaItemDesativadoTO bidI in this.FlistaBalancasDesativadas)
                    {
                        DataRow rowForn = this.TabelaBalancaItemDesativadoItemRegistroEmLote.NewRow();
                        rowForn["BAL_CODIGO"] = bidI.CodigoDaBalanca;
                        rowForn["ITN_CODIGO"] = bidI.CodigoItem;
                        this.TabelaBalancaItemDesativadoItemRegistroEmLote.Rows.Add(rowForn);
                    }
                }
            }
        }

        /// <summary>
        /// Atualiza o registro informado.
        /// </summary>
        internal override void Atualiza()
        {
            // Updates the item and its associations in one transaction. The stored row is compared
            // with the fields to pick how scale associations are reprogrammed, and an audit text
            // is built that is logged only after commit.
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);

            try
            {
                // The audit text stays empty when nothing changed, and then no log is written.
                StringBuilder logAuditoria = new StringBuilder();//Audita somente se teve alteração nos itens
                base.AbreConexao();
                // Disconnected mode is turned off so the queries inside the transaction use the
                // open connection; the finally block turns it back on.
                base.TrabalharDesconectado = false;
                transacao.BeginTransaction();

                //Caso departamento tenha associado
                if (CodDepartamento != CodDepartamentoAntigo)
                {
                    // The change flags must be computed before base.Atualiza writes the row,
                    // because ChecaAlteracoesDepartamento compares the fields with the stored
                    // item.
                    this.ChecaAlteracoesDepartamento();

                    //Atualiza informações do item
                    base.Atualiza();

                    //Busca as balanças associadas a este item e atualiza o Flag "Necessita Programação"
                    if (AlterouSomenteDepartamentos)
                    {
                        // With a changed department at most one of the three flags is true:
                        // nothing else changed, only the price also changed, or other fields
                        // changed, with or without the price.
                        this.AlteraComMudancaDept();
                        logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8095, string.Empty),
                            this.Codigo, this.NumeroUnidadeNegocio);
                    }
                    else
                        if (AlterouSomenteDeptEPrecos)
                        {
                            this.AlteraComMudancaDeptEPreco();
                            logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8096, string.Empty),
                            this.Codigo, this.NumeroUnidadeNegocio);
                        }
                        else
                        {
                            if (AlterouDeptOutrasInform)
                            {
                                this.AlteraComMudancaDeptOutrasInf();
                                logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8097, string.Empty),
                                this.Codigo, this.NumeroUnidadeNegocio);
                            }
                        }

                    // After a successful department path, the previous department follows the
                    // current one, so saving again without edits takes the other path.
                    CodDepartamentoAntigo = CodDepartamento;
                }
                else
                {
                    // Without a department change the result only decides whether the general
                    // change line is logged; AlteraSemMudancaDept reads the flags set by this
                    // call.
                    bool alterouDeptOrPreco = this.ChecaAlteracoesDepartamento();

                    //Atualiza informações do item
                    base.Atualiza();

                    this.AlteraSemMudancaDept();

                    if (alterouDeptOrPreco)
                        logAuditoria = logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8098, string.Empty), this.Codigo, this.Descricao, this.NumeroUnidadeNegocio);
                }

                // Price lines are added on both paths. Example: a price changed from 10.00 to
                // 12.50 logs the old text "10.00" and the new value.
                if (FAlterouPreco)
                {
                    logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8099, string.Empty), PrecoAntigo, Preco);
                }

                if (FAlterouPrecoPromocional)
                {
                    logAuditoria.AppendFormat(TraducaoAlnolor.TraduzTagCache(8100, string.Empty), PrecoPromocionalAntigo, PrecoPromocional);
                }

                // The lists are refreshed again here so the association tables match the fields
                // just written.
                PreencheListaDepartamento();
                ExcluiDepartamentosDuplicados();
                PreencheListaFornecedor();

                DeptosItemNegocio deptoIteNegocio = transacao.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio);
                deptoIteNegocio.Link(this);
                deptoIteNegocio.SalvaListaDeptosItem(FListaDeptosAssociados, Convert.ToInt32(Codigo));

                using (FornecedorItemNegocio fornecedorIteNegocio = transacao.Fabrica<FornecedorItemNegocio>(NumeroUnidadeNegocio))
                {
                    fornecedorIteNegocio.Link(this);
                    fornecedorIteNegocio.SalvaListaFornecedoresItem(FListaFornecedoresAssociados, Convert.ToInt32(Codigo));
                }

                using (BalancaItemDesativadoNegocio balancaItemDesativadoItemNegocio = transacao.Fabrica<BalancaItemDesativadoNegocio>
                        (NumeroUnidadeNegocio))
                {
                    balancaItemDesativadoItemNegocio.Link(this);
                    balancaItemDesativadoItemNegocio.SalvaListaDeItensDesativados(FlistaBalancasDesativadas,
                        Convert.ToInt32(Codigo));
                }

                transacao.CommitTransaction();

                // Logging happens after commit, so a rolled-back update leaves no audit entry.
                if (logAuditoria.Length > 0)
                {
                    LoggerApp.GeraLog(logAuditoria.ToString().Replace("$#$", " "),
                        CategoriaLogAplicacao.AlteracaoTabelaSistema,
                        null,
                        Codigo,
                        InformacoesMGV.CodigoUsuarioCorrente,
                        false,
                        true);
                }
            }
            catch (Exception ex)
            {
                // The exception is rolled back, logged, and stored in MensagemErroCadastro before
                // it is rethrown to the caller.
                transacao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null
                );

                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                throw ex;
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Seta item deletado para as balanças que estão associadas ao item e prepara para balança
        /// </summary>
        internal void AlteraEstadoItemBalanca()
        {
            // Sets every scale association of this item to Preparado and bumps the load number of
            // each scale, whatever changed.
            BalancaNegocio balancaNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaNegocio itemBalancaNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            List<AbstractTO> itensBalanca = itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            foreach (ItemBalancaTO itemBalanca in itensBalanca)
            {
                itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Preparado, Convert.ToInt32(itemBalanca.Codigo));
                balancaNegocio.AtualizaNumeroCargaPrograma(itemBalanca.CodigoBalanca);
            }
        }

        /// <summary>
        /// Caso não tenha alterado o depto, o cálculo para setar o estado esta aqui
        /// </summary>
        private void AlteraSemMudancaDept()
        {
            // Scale associations change only when the price alone changed or other fields changed;
            // a change limited to the promotional price also counts as "other".
            BalancaNegocio balancaNegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaNegocio itemBalancaNegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);

            List<AbstractTO> itensBalanca =
                itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            bool alterouEstado;

            foreach (ItemBalancaTO itemBalanca in itensBalanca)
            {
                alterouEstado = false;
                
                //Informações de preço/promoção vão para as balanças
                if (FAlterouSomenteDepartamento || this.FAlterouSomentePreco || (this.FAlterouOutrasInform == true))
                {
                    // Example: only the price changed and an association is Atualizado, so it
                    // stays Atualizado and the scale load number is bumped. If the association is
                    // already Preparado, nothing happens, because only-price excludes the "other"
                    // branch.
                    if (this.FAlterouSomentePreco == true && itemBalanca.Estado != EstadoItemBalancaEnum.Preparado)
                    {
                        itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Atualizado, Convert.ToInt32(itemBalanca.Codigo));
                        alterouEstado = true;
                    }
                    else
                    {
                        if (this.FAlterouOutrasInform == true)
                        {
                            itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Preparado, Convert.ToInt32(itemBalanca.Codigo));
                            alterouEstado = true;
                        }
                    }

                    // Load numbers are bumped only for associations whose state was written in
                    // this pass.
                    if (alterouEstado)
                    {
                        balancaNegocio.AtualizaNumeroCargaPrograma(itemBalanca.CodigoBalanca);
                    }
                }
            }
        }

        /// <summary>
        /// Caso tenha alterado o depto, o cálculo para setar o estado esta aqui
        /// </summary>
        private void AlteraComMudancaDeptOutrasInf()
        {
            // Department and other fields changed: every association gets type false and state
            // Preparado, and its scale's load number is bumped. MG-VIII associations only get type
            // false, and then the linked entities are marked the same way.
            ItemBalancaNegocio itemBalancaNegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaMGVIIINegocio>(NumeroUnidadeNegocio);

            List<AbstractTO> itensBalanca =
                itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            List<AbstractTO> itensBalancaMGVIII =
                itemBalancaMGVIIINegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            foreach (ItemBalancaTO itemBalanca in itensBalanca)
            {
                itemBalancaNegocio.AtualizaTipoAssociacao(false,
                                                          Convert.ToInt32(itemBalanca.Codigo));
                itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Preparado,
                                                  Convert.ToInt32(itemBalanca.Codigo));

                // A business object is taken from the transaction facade on each pass; each
                // associated scale gets its load number bumped.
                BalancaNegocio balancaNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
                balancaNegocio.AtualizaNumeroCargaPrograma(itemBalanca.CodigoBalanca);
            }

            // The MG-VIII lookup may return null, so it is checked before the loop and again
            // before the entity update.
            if (itensBalancaMGVIII != null)
            {
                foreach (ItemBalancaMGVIIITO itemBalancaMGVIII in itensBalancaMGVIII)
                {
                    itemBalancaMGVIIINegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaMGVIII.Codigo));
                }
            }

            AlteraTipoAssociacaoEntidades(itensBalanca);
            if (itensBalancaMGVIII != null)
            {
                AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
            }
        }

        /// <summary>
        /// Caso tenha alterado o depto e preço, o cálculo para setar o estado esta aqui
        /// </summary>
        private void AlteraComMudancaDeptEPreco()
        {
            // Department and price changed: every association gets type false, and each scale's
            // load number is bumped. The MG-VIII associations and the linked entities are marked
            // as in AlteraComMudancaDeptOutrasInf.
            ItemBalancaNegocio itemBalancaNegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaMGVIIINegocio>(NumeroUnidadeNegocio);

            List<AbstractTO> itensBalanca =
                itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            List<AbstractTO> itensBalancaMGVIII =
                itemBalancaMGVIIINegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            foreach (ItemBalancaTO itemBalanca in itensBalanca)
            {
                itemBalancaNegocio.AtualizaTipoAssociacao(false,
                                                          Convert.ToInt32(itemBalanca.Codigo));
                // Associations not already Preparado become Atualizado here, and the scale load
                // number is bumped for every associated scale.
                if (itemBalanca.Estado != EstadoItemBalancaEnum.Preparado)
                {
                    itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Atualizado,
                                                      Convert.ToInt32(itemBalanca.Codigo));
                }

                BalancaNegocio balancaNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
                balancaNegocio.AtualizaNumeroCargaPrograma(itemBalanca.CodigoBalanca);
            }

            if (itensBalancaMGVIII != null)
            {
                foreach (ItemBalancaMGVIIITO itemBalancaMGVIII in itensBalancaMGVIII)
                {
                    itemBalancaMGVIIINegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaMGVIII.Codigo));
                }
            }

            this.AlteraTipoAssociacaoEntidades(itensBalanca);
            if (itensBalancaMGVIII != null)
            {
                this.AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
            }
        }

        /// <summary>
        /// Caso tenha alterado o depto, o cálculo para setar o estado e as mudanças para atualizar as entidades no TxPlus esta aqui
        /// </summary>
        private void AlteraComMudancaDept()
        {
            // Only the department changed: association types are set to false for both scale kinds
            // and the linked entities, but no state changes and no load number is bumped.
            ItemBalancaNegocio itemBalancaNegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio =
                TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaMGVIIINegocio>(NumeroUnidadeNegocio);

            List<AbstractTO> itensBalanca =
                itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            List<AbstractTO> itensBalancaMGVIII = itemBalancaMGVIIINegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

            foreach (ItemBalancaTO itemBalanca in itensBalanca)
            {
                itemBalancaNegocio.AtualizaTipoAssociacao(false,
                                                          Convert.ToInt32(itemBalanca.Codigo));
            }

            if (itensBalancaMGVIII != null)
            {
                foreach (ItemBalancaMGVIIITO itemBalancaMGVIII in itensBalancaMGVIII)
                {
                    itemBalancaMGVIIINegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaMGVIII.Codigo));
                }
                this.AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
            }

            this.AlteraTipoAssociacaoEntidades(itensBalanca);
        }

        /// <summary>
        /// Altera o tipo de associação nas entidades que o item está associado.
        /// </summary>
        /// <param name="itensBalancas"></param>
        private void AlteraTipoAssociacaoEntidades(List<AbstractTO> itensBalancas)
        {
            // Reloads the item without complements once per associated scale and, for each
            // association code it holds, marks that entity's association with the scale as type
            // false.
            foreach (ItemBalancaTO itemBalanca in itensBalancas)
            {
                ItemTO itemBalancaTO = SelecionaPorCodigo(itemBalanca.CodigoItem, true, false);

                // A null code means the item has no such association, so the entity is skipped.
                // Each kind below follows the same rule.
                if (itemBalancaTO.CodCampoExtra1 != null)
                {
                    BalancaCampoExtra1Negocio balancaCampoExtra1Negocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaCampoExtra1Negocio>(NumeroUnidadeNegocio);
                    balancaCampoExtra1Negocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodCampoExtra1, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodCampoExtra2 != null)
                {
                    BalancaCampoExtra2Negocio balancaCampoExtra2Negocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaCampoExtra2Negocio>(NumeroUnidadeNegocio);
                    balancaCampoExtra2Negocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodCampoExtra2, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodCampoExtra3 != null)
                {
                    var balancaCampoExtra3Negocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaCampoExtra3Negocio>(NumeroUnidadeNegocio);
                    balancaCampoExtra3Negocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodCampoExtra3, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodCampoExtra4 != null)
                {
                    var balancaCampoExtra4Negocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaCampoExtra4Negocio>(NumeroUnidadeNegocio);
                    balancaCampoExtra4Negocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodCampoExtra4, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodConservacao != null)
                {
                    BalancaConservacaoNegocio balancaConservacaoNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaConservacaoNegocio>(NumeroUnidadeNegocio);
                    balancaConservacaoNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodConservacao, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodInfoExtra != null)
                {
                    BalancaInformacaoExtraNegocio balancaInfoExtraNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);
                    balancaInfoExtraNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodInfoExtra, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodFornecedor != null)
                {
                    BalancaFornecedorNegocio balancaFornecedorNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaFornecedorNegocio>(NumeroUnidadeNegocio);
                    balancaFornecedorNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodFornecedor, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodFracionador != null)
                {
                    BalancaFracionadorNegocio balancaFracionadorNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaFracionadorNegocio>(NumeroUnidadeNegocio);
                    balancaFracionadorNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodFracionador, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodTara != null)
                {
                    BalancaTaraNegocio balancaTaraNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaTaraNegocio>(NumeroUnidadeNegocio);
                    balancaTaraNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodTara, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodSom != null)
                {
                    BalancaSomNegocio balancaSomNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaSomNegocio>(NumeroUnidadeNegocio);
                    balancaSomNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodSom, itemBalanca.CodigoBalanca);
                }

                if (itemBalancaTO.CodImagem != null)
                {
                    BalancaImagemNegocio balancaImagemNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
                    balancaImagemNegocio.AtualizaTipoAssociacao(false, itemBalancaTO.CodImagem, itemBalanca.CodigoBalanca);
                }
            }
        }

        /// <summary>
        /// Altera o tipo de associação nas entidades que o item está associado em itens de balança MG-VIII.
        /// </summary>
        /// <param name="itensBalancasMGVIII"></param>
        private void AlteraTipoAssociacaoEntidadesBalancaMGVIII(List<AbstractTO> itensBalancasMGVIII)
        {
            // For MG-VIII associations only the extra information is handled: its scale record is
            // looked up by code and marked type false when found.
            foreach (ItemBalancaMGVIIITO itemBalancaMGVIII in itensBalancasMGVIII)
            {
                ItemTO itemBalancaTO = SelecionaPorCodigo(itemBalancaMGVIII.CodigoItem, true, false);

                if (itemBalancaTO.CodInfoExtra != null)
                {
                    BalancaInfExtMGVIIINegocio balancaInfoExtraNegocio =
                        TransactionFacade.ObtemInstancia(this).Fabrica<BalancaInfExtMGVIIINegocio>(NumeroUnidadeNegocio);

                    BalancaInfExtMGVIIITO infExt = balancaInfoExtraNegocio.ConsultaPorCodInformacaoExtra(Convert.ToInt32(itemBalancaTO.CodInfoExtra));

                    if (infExt != null)
                    {
                        balancaInfoExtraNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(infExt.Codigo));
                    }
                }
            }
        }

        /// <summary>
        /// Exclui o item informado.
        /// </summary>
        /// <returns></returns>
        public override bool Exclui()
        {
            // The scale load numbers are bumped inside the same transaction before the base
            // delete, so a rollback also undoes the bumps.
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);

            BalancaNegocio balancaNegocio = transacao.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            ItemBalancaNegocio itemBalancaNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);

            try
            {
                base.AbreConexao();
                transacao.BeginTransaction();

                List<AbstractTO> itensBalanca = itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));

                foreach (ItemBalancaTO itemBalanca in itensBalanca)
                {
                    balancaNegocio.AtualizaNumeroCargaPrograma(itemBalanca.CodigoBalanca);
                }

                // A base delete that returns false is rolled back and reported as false.
                // Exceptions are reported through the error event and also return false.
                if (!base.Exclui())
                {
                    transacao.RollBackTransaction();
                    return false;
                }

                transacao.CommitTransaction();

                // The log line holds code, description and price rounded to two decimals, followed
                // by the unit number.
                string mensagem = string.Format(
                    TraducaoAlnolor.TraduzTagCache(116862, string.Empty),
                    Codigo, Descricao, decimal.Round(Preco, 2)) +
                    " - Loja: [" + NumeroUnidadeNegocio + "]";

                LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.AlteracaoTabelaSistema, null,
                                  Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);

                // The deletion event is raised only after commit and logging, and only when a
                // handler is attached.
                if (this.onRegistroExcluido != null)
                    onRegistroExcluido(this, new EventArgs());
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null
                );

                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;

                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Calcula o dígito verificador.
        /// </summary>
        public int CalculaDigitoVerificador(int codigo)
        {
            // Check digit over the code padded to at least five digits. Example 123: "00123" gives
            // odd positions 0+1+3=4 and even positions 0+2=2, so 4*3+2=14, the next ten is 20, and
            // the digit is 6.
            int somaPares = 0;
            int somaImpares = 0;
            int numero = 0;
            int decenaAtual = 0;
            int digitoVerificador = 0;
            
            // Codes longer than five digits are not cut; every digit counts, and non-digit
            // characters such as a minus sign are skipped.
            char[] numeroSeparado = codigo.ToString().PadLeft(5, '0').ToCharArray();
            for (int i = 0; i < numeroSeparado.Length; i++)
            {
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
            // The next ten is always above numero. Example: numero 20 gives 30, so the difference
            // is 10, which is returned as 0 below.
            decenaAtual = ((numero + 10) / 10) * 10;
            //Arredonda o número para a próxima dezena e subtrai o número, obtendo o dígito verificador.
            digitoVerificador = decenaAtual - numero;
            if (digitoVerificador >= 10)
                return 0;
            else
                return digitoVerificador;
        }


        /// <summary>
        /// A direct cast: any TO that is not an ItemTO throws InvalidCastException.
        /// </summary>
        private ItemTO convertParaItemTO(AbstractTO abstractTO)
        {
            return (ItemTO)abstractTO;
        }

        #endregion

        #region Seleções

        /// <summary>
        /// Obtém a lista de Itens do tipo AbstractTO.
        /// </summary>
        /// <returns>Retorna a Lista de Itens</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Uses the overload below, which opens the connection only when it is not already
            // open.
            return SelecionaTOs("selecionarTodos");
        }

        public DataTable SelecionaItensTOs()
        {
            // Returns the first table of the selecionarConsulta query as is, or null when the
            // result has no tables.
            DataSet selecionaTodosItens = Seleciona("selecionarConsulta");

            if (selecionaTodosItens != null && selecionaTodosItens.Tables != null && selecionaTodosItens.Tables.Count != 0)
                return selecionaTodosItens.Tables[0];

            return null;
        }

        /// <summary>
        /// Seleciona a lista de Itens por código de um departamento. O código do Departamento 
        /// é informado no atributo CodDepartamento. 
        /// </summary>
        /// <returns>Retorna a Lista de Itens por departamento</returns>
        public List<AbstractTO> SelecionaTOsPorDepartamento()
        {
            // The department filter is taken from this instance's state, so CodDepartamento must
            // be set first, as ConsultaPorCodigoDepartamento does.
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
        /// Runs a query by alias and builds an ItemTO with complements from each row. The
        /// connection is opened and closed here only when it was not already open, so calls inside
        /// an ongoing transaction reuse it.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias)
        {
            bool conexaoAberta = false;
            // Records whether the caller already had the connection open; the finally block closes
            // it only when this method opened it.
            if (Conexao != null && Conexao.State == ConnectionState.Open)
                conexaoAberta = true;

            List<AbstractTO> lista = new List<AbstractTO>();
            try
            {
                if (!conexaoAberta)
                {
                    base.AbreConexao();
                    base.TrabalharDesconectado = false;
                }

                DataSet dados = Seleciona(queryAlias);

                if (dados.Tables.Count > 0)
                {
                    for (Int32 i = 0; i < dados.Tables[0].Rows.Count; i++)
                    {
                        lista.Add(MontaTO(dados.Tables[0].Rows[i]));
                    }
                }
            }
            finally
            {
                if (!conexaoAberta)
                {
                    base.TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
            return lista;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs(bool carregaComplementos = true)
        {
            // Builds a dictionary of all items keyed by item code. Dictionary.Add throws if the
            // query returns the same code twice.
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
            // Pairs each item code with "code - first description line". Example: code 12 with
            // description "MEAT$#$SLICED" gives "12 - MEAT".
            Dictionary<int, string> dicionario = new Dictionary<int, string>();
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                DataSet dados = Seleciona("selecionarTodos");

                if (dados.Tables.Count > 0)
                {
                    string[] delimitador = new string[] { "$#$" };
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        int codigo = Convert.ToInt32(dr[TagTabelas.ITN_CODIGO]);
                        string[] linhas = Convert.ToString(dr[TagTabelas.ITN_DESCRITIVO]).Split(delimitador, StringSplitOptions.None);
                        string descricao = string.Format("{0} - {1}", codigo, linhas[0]); // Apenas 1a linha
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
        /// Like SelecionaDicionarioTOs, but the key comes from the column named by campoCodigo in
        /// the given query; duplicate keys throw.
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

        internal AbstractTO MontaTO(DataRow dr, bool carregaComplementos = true, bool carregaAssociacaoBalanca = false)
        {
            // Builds an ItemTO from a row. Unlike AtualizaDados, null prices become zero here, and
            // the description is split into its display lines.
            ItemTO itemTO = new ItemTO();
            itemTO.Codigo = dr["ITN_CODIGO"].ToString();
            itemTO.TipoVenda = (TipoVendaEnum)Convert.ToInt32(dr["ITN_TIPO"]);
            itemTO.Preco = dr["ITN_PRECO"].DBNullAsDecimal(decimal.Zero);
            itemTO.PrecoPromocional = dr["ITN_PROMOCAO"].DBNullAsDecimal(decimal.Zero);
            itemTO.CodDepartamento = Convert.ToInt32(dr["DPT_CODIGO"]);
            itemTO.CodDepartamentoAntigo = Convert.ToInt32(dr["DPT_CODIGO"]);
            itemTO.Descricao = Convert.ToString(dr["ITN_DESCRITIVO"]);
            itemTO.DescricaoExtra = Convert.ToString(dr["ITN_DESCRITIVO_EXTRA"]);
            itemTO.AtivaValidadeBalanca = Convert.ToBoolean(dr["ITN_VALIDADE_BALANCA"]);
            itemTO.SolicitaFornecedorNaBalanca = Convert.ToBoolean(dr["ITN_SOLICITA_FORN_BAL"]);
            itemTO.CodInfoExtra = dr["IET_CODIGO"].DBNullAsNull();
            itemTO.CodImagem = dr["IMG_CODIGO"].DBNullAsNull();
            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(dr["ITN_IMP_EMBALAGEM"]);
            itemTO.AtivaImprDataValidade = Convert.ToBoolean(dr["ITN_IMP_VALIDADE"]);
            itemTO.CodTara = dr["TAR_CODIGO"].DBNullAsNull();
            itemTO.Lote = dr["ITN_LOTE"].DBNullAsString();
            itemTO.CodFornecedor = dr["FRN_CODIGO"].DBNullAsNull();
            itemTO.CodEAN = dr["ITN_EAN"].DBNullAsString();
            itemTO.IndicadorUso = dr["ITN_VS_PRECO_IU"].DBNullAsString();
            itemTO.CodSom = dr["SOM_CODIGO"].DBNullAsNull();
            itemTO.CodFracionador = dr["FRC_CODIGO"].DBNullAsNull();
            itemTO.CodConservacao = dr["CNS_CODIGO"].DBNullAsNull();
            itemTO.CodCampoExtra1 = dr["CE1_CODIGO"].DBNullAsNull();
            itemTO.CodCampoExtra2 = dr["CE2_CODIGO"].DBNullAsNull();
            itemTO.CodInfoNutricional = dr["IN_CODIGO"].DBNullAsNull();
            itemTO.CodEspecial = Formatacao.TransformaEmString(dr["ITN_CODIGO_ESPECIAL"], string.Empty);
            itemTO.CodGlaciamento = dr["PGL_CODIGO"].DBNullAsNull();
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
            itemTO.CodCampoExtra3 = dr["CE3_CODIGO"].DBNullAsNull();
            itemTO.CodCampoExtra4 = dr["CE4_CODIGO"].DBNullAsNull();
            itemTO.CodMidia = dr["MID_CODIGO"].DBNullAsNull();
            itemTO.Ativo = Convert.ToBoolean(dr["ITN_ATIVO"]);

            itemTO.SolicitaTaraOpereracao = dr["ITN_SOLICITA_TARA_OPERACAO"].DBNullAsBoolean(); 
            itemTO.InfoPlu1 = dr["ITN_INFO_PLU"].DBNullAsString();
            itemTO.InfoPlu2 = dr["ITN_INFO_PLU2"].DBNullAsString();

            // This is the same policy rule as in AtualizaDados(DataSet), with the sentinel 999
            // (shelf life shown by the scale); 990 is a valid number of days. The stored shelf
            // life is read from the row for this check.
            if (PoliticaSegurancaTOCached.SolicitacaoValidadeP4FlexP5 == false
                  && (Convert.ToInt32(dr["ITN_VALIDADE"]) == 999 || itemTO.AtivaValidadeBalanca))
            {
                itemTO.DiasValidade = 0;
                itemTO.AtivaValidadeBalanca = false;
            }
            else
            {
                itemTO.DiasValidade = Convert.ToInt32(dr["ITN_VALIDADE"]);
            }

            if (!string.IsNullOrEmpty(itemTO.Descricao))
            {
                string[] linhas = itemTO.Descricao.Split(new string[] { "$#$" },
                    StringSplitOptions.None);
                itemTO.Descritivo1aLinha = linhas[0].Trim();
                if (linhas.Length > 1)
                    itemTO.Descritivo2aLinha = linhas[1].Trim();
                else
                    itemTO.Descritivo2aLinha = string.Empty;
            }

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

            // The department, supplier and disabled-scale lists cost three more queries per item,
            // which callers avoid by passing false.
            if (carregaComplementos)
            {
                TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

                using (DeptosItemNegocio deptosItemNegocio = facade.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio))
                {
                    deptosItemNegocio.Link(this);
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

            // The scale associations are loaded only on request, with a separate business object
            // from the facade.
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
            // Builds the SQL text here: either the non-associated query or all items with "Where 1
            // = 1", so every filter below can start with "and".
            List<ItemTO> itens = null;
            string query;
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("@BAL_CODIGO", codigoBalanca));

            if (somenteNaoAssociados)
                query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarItensNaoAssociados",
                    this.GetType());
            else
            {
                query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodos",
                    this.GetType());
                query += " Where 1 = 1 ";
            }

            // Department 0 means no department filter; other values are appended as an integer.
            if (depto != 0)
                query += " and TBITENS.dpt_codigo = " + depto;

            if (!string.IsNullOrEmpty(descricaoItem))
            {
                query += " and TBITENS.itn_descritivo like @ITN_DESCRITIVO ";
                // The description filter matches anywhere in the text. Example: "beef " becomes
                // the parameter "%beef%".
                parametros.Add(new SqlParameter("@ITN_DESCRITIVO", "%" + descricaoItem.Trim() + "%"));
            }
           
            // The configuration is read again on every call, unlike the cached ConfiguracaoApp, so
            // a change to DesativaITtem takes effect immediately.
            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                configuracaoAplicacaoNegocio.Link(this);
                configuracaoAplicacaoNegocio.Primeiro(Transaction);

                if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.DesativaITtem)
                {
                    query += " and TBITENS.itn_ativo = 1 ";
                }
            }

            DataSet dados = Seleciona(query, parametros.ToArray(), true, false);

            itens = new List<ItemTO>();
            if (dados != null && dados.Tables.Count > 0)
            {
                foreach (DataRow linha in dados.Tables[0].Rows)
                {
                    // The rows are mapped without complements, which saves three lookups per
                    // listed item.
                    itens.Add(this.MontaTO(linha, false) as ItemTO);
                }
            }

            return itens;
        }

        /// <summary>
        /// Filtra os itens por código.
        /// </summary>
        public ItemTO SelecionaPorCodigo(int codItem, bool carregaComplementos = true, bool carregaAssociacaoBal = false)
        {
            // Returns a new empty ItemTO, not null, when no row is found; if several rows come
            // back, the last one wins.
            ItemTO itemTO = new ItemTO();
            SqlParameter[] parametros = { new SqlParameter("@ITN_CODIGO", codItem) };
            DataSet dados = Seleciona("selecionarPorCodigo", parametros);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    itemTO = (ItemTO)MontaTO(dr, carregaComplementos, carregaAssociacaoBal);
                }
            }

            return itemTO;
        }

        /// <summary>
        /// Seleciona um item para exibir seus dados numa comparação, retorna o item com informações detalhadas.
        /// </summary>
        /// <param name="codItem">Código do Item a ser exibido.</param>
        /// <returns>Item com informações detalhadas.</returns>
        public ItemTO SelecionaDetalhadoPorCodigo(int codItem)
        {
            // Same as SelecionaPorCodigo with complements, followed by the tare and price-text
            // adjustments of AjustaItem.
            ItemTO itemTO = this.SelecionaPorCodigo(codItem, true, false);
            return AjustaItem(itemTO);
        }

        /// <summary>
        /// Formata preço e ajusta TO.
        /// </summary>
        private ItemTO AjustaItem(ItemTO itemTO)
        {
            // Tare values are cached per instance by code text, so AjustaListaItens over many
            // items queries each tare once.
            if (itemTO.CodTara != null)
            {
                TaraTO taraTO = null;

                if (FCacheTara.ContainsKey(itemTO.CodTara.ToString()))
                {
                    taraTO = FCacheTara[itemTO.CodTara.ToString()];
                }
                else
                {
                    taraTO = Tara.SelecionaPorCodigo((int)itemTO.CodTara);
                    FCacheTara.Add(itemTO.CodTara.ToString(), taraTO);
                }

                itemTO.Tara = taraTO.Tara;
            }

            //Formata o preço para exibição conforme o sistema esteja configurado para trabalhar com centavos ou não
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // With cents, 1234.5 becomes "1,234.50"; without cents, 1234 becomes "1,234",
                // using the current culture's separators. A zero price leaves the text unset.
                if (itemTO.Preco != 0)
                {
                    itemTO.PrecoStr = itemTO.Preco.ToString("###,##0.00");
                }
                if (itemTO.PrecoPromocional != 0)
                {
                    itemTO.PrecoPromocionalStr = itemTO.PrecoPromocional.ToString("###,##0.00");
                }
            }
            else
            {
                if (itemTO.Preco != 0)
                {
                    itemTO.PrecoStr = itemTO.Preco.ToString("#,###");
                }
                if (itemTO.PrecoPromocional != 0)
                {
                    itemTO.PrecoPromocionalStr = itemTO.PrecoPromocional.ToString("#,###");
                }
            }

            return itemTO;
        }

        private List<ItemTO> AjustaListaItens(List<ItemTO> itens)
        {
            foreach (ItemTO item in itens)
            {
                AjustaItem(item);
            }

            return itens;
        }

        /// <summary>
        /// Consulta os itens por código do Departamento
        /// </summary>
        /// <param name="CodDepartamento">código do depto do item</param>
        public List<AbstractTO> ConsultaPorCodigoDepartamento(int CodDepartamento)
        {
            // Overwrites this instance's CodDepartamento as a side effect, because the department
            // query reads it from there.
            this.CodDepartamento = CodDepartamento;
            return SelecionaTOsPorDepartamento();
        }

        public bool ExisteItem(int CodItem)
        {
            // The scalar from existeItem is cast to int; a null result counts as the item not
            // existing.
            SqlParameter pCodItem = new SqlParameter("@ITN_CODIGO", CodItem);
            object resultado = ExecutaEscalar("existeItem", new SqlParameter[] { pCodItem }, false, false);

            if (resultado != null)
            {
                return (int)resultado > 0;
            }
            else
            {
                return false;
            }
        }

        public void ImportaPrecoPromocional(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                // The promotional-price importer uses this instance's open connection;
                // disconnected mode is restored and the connection released in the finally block.
                base.AbreConexao();
                base.TrabalharDesconectado = false;
                LayoutArquivoPrecoPromocional layoutPrecoPromocional = new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio);

                ImportacaoPrecoPromocional importaPrecoPromocional = new ImportacaoPrecoPromocional(layoutPrecoPromocional, NumeroUnidadeNegocio);
                importaPrecoPromocional.EstadoImportNegocio = estadoImportacaoNegocio;
                importaPrecoPromocional.ConexaoBD = base.Conexao;
                importaPrecoPromocional.Importa(stream, qtdeLinhas);
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public void ImportaItensMGVIII(StreamReader stream, DepartamentoTO departamento, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // No connection is opened here: the MG-VIII importer gets the department code and the
            // unit number, and nothing else.
            ImportacaoItemPadraoMGVIII importaItemPadrao =
                  new ImportacaoItemPadraoMGVIII(new LayoutArquivoItemPadraoMGVIII(NumeroUnidadeNegocio), Convert.ToInt32(departamento.Codigo), NumeroUnidadeNegocio);
            importaItemPadrao.EstadoImportNegocio = estadoImportacaoNegocio;
            importaItemPadrao.Importa(stream, qtdeLinhas);
        }

        public void ImportaExclusaoItens(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // The connection is released and disconnected mode restored in the finally block.
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;
                ImportacaoExclusaoItens importaExclusaoItens =
                        new ImportacaoExclusaoItens(new LayoutArquivoExclusaoItens(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                importaExclusaoItens.EstadoImportNegocio = estadoImportacaoNegocio;
                importaExclusaoItens.ConexaoBD = base.Conexao;
                importaExclusaoItens.Importa(stream, qtdeLinhas);
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Consulta os itens que estão associados à balança (query para exportação).
        /// </summary>
        public List<AbstractTO> ConsultaItensBalanca(int codigoBalanca, string query, bool carregaComplementos = true)
        {
            // Runs the given query with the scale code and builds each item with complements
            // unless the caller passes false.
            List<AbstractTO> lista = new List<AbstractTO>();
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                SqlParameter[] parametros = 
                {
                    new SqlParameter("@BAL_CODIGO", codigoBalanca)
                };

                DataSet dados = Seleciona(query, parametros);

                if (dados.Tables.Count > 0)
                {
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        lista.Add(MontaTO(dr, carregaComplementos));
                    }
                }
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return lista;
        }

        /// <summary>
        /// Retorna a quantidade de itens que estão associados à balança (query para exportação).
        /// </summary>
        public int ConsultaQtdItensBalanca(int codigoBalanca, string query)
        {
            // Returns the scalar from the given count query, cast to int.
            int quantidadeItens = 0;
            try
            {
                base.AbreConexao();
                base.TrabalharDesconectado = false;

                SqlParameter[] parametros = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
                quantidadeItens = (int)this.ExecutaEscalar(query, parametros, false, true);
            }
            finally
            {
                base.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return quantidadeItens;
        }

        /// <summary>
        /// Consulta os itens que estão associados à balança que possuem codigo especial (query para exportação).
        /// </summary>
        public List<AbstractTO> ConsultaItensCodigoEspecial(int codigoBalanca)
        {
            // Items with a special code for one scale, each mapped with complements. No connection
            // handling is done here.
            List<AbstractTO> lista = new List<AbstractTO>();

            SqlParameter[] parametros =
                    {
                        new SqlParameter("@BAL_CODIGO", codigoBalanca)
                    };

            DataSet dados = Seleciona("itensCodigoEspecial", parametros);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        /// <summary>
        /// Consulta os itens que estão associados à balança Mg-VIII (query para exportação).
        /// </summary>
        public List<AbstractTO> ConsultaItensAssociadosBalancaMGVIII(TipoBalancaEnum tipoBalanca)
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            // Only these five scale types get a result; any other type returns an empty list.
            if (tipoBalanca == TipoBalancaEnum.HPE ||
                tipoBalanca == TipoBalancaEnum.MGV ||
                tipoBalanca == TipoBalancaEnum.MGVI ||
                tipoBalanca == TipoBalancaEnum.P4X11 ||
                tipoBalanca == TipoBalancaEnum.P4X12)
            {
                // The entry/exit parameter is false for HPE and MGV and true for MGVI, P4X11 and
                // P4X12.
                bool entradaSaida = !(tipoBalanca == TipoBalancaEnum.HPE || tipoBalanca == TipoBalancaEnum.MGV);

                SqlParameter[] parametros =
                        {
                            new SqlParameter("ITM_BAL_ENTRADA_SAIDA", entradaSaida)
                        };

                DataSet dados = Seleciona("itensAssociadosBalancaMGVIII", parametros);

                if (dados.Tables.Count > 0)
                {
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        lista.Add(MontaTO(dr));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Verifica se determinados campos do item foram alterados.
        /// </summary>
        /// <returns></returns>
        private bool ChecaAlteracoesDepartamento()
        {
            //Obtém o item original
            ItemTO itemOriginal = SelecionaPorCodigo(Convert.ToInt32(this.Codigo), false, false);

            // Compares the fields with the stored item. departamento and preco are true when
            // equal, and outras is true only when every other compared field is equal.
            bool departamento = (this.FCodDepartamento.Equals(itemOriginal.CodDepartamento));
            bool preco = (this.FPreco.Equals(itemOriginal.Preco));

            // Nullable codes go through Convert.ToInt32, which turns null into 0, so a null code
            // and a code of 0 compare as equal. Texts compare with null treated as empty.
            bool outras =
                (this.FTipoVenda.Equals(itemOriginal.TipoVenda)) &&
                this.FDescricao.NullAsString().Equals(itemOriginal.Descricao.NullAsString()) &&
                this.FDescricaoExtra.NullAsString().Equals(itemOriginal.DescricaoExtra.NullAsString()) &&
                Convert.ToInt32(this.FDiasValidade).Equals(Convert.ToInt32(itemOriginal.DiasValidade)) &&
                Convert.ToInt32(this.FCodInfoExtra).Equals(Convert.ToInt32(itemOriginal.CodInfoExtra)) &&
                Convert.ToInt32(this.FCodImagem).Equals(Convert.ToInt32(itemOriginal.CodImagem)) &&
                Convert.ToInt32(this.FCodTara).Equals(Convert.ToInt32(itemOriginal.CodTara)) &&
                this.FLote.NullAsString().Equals(itemOriginal.Lote.NullAsString()) &&
                Convert.ToInt32(this.FCodFornecedor).Equals(Convert.ToInt32(itemOriginal.CodFornecedor)) &&
                this.FCodEAN.NullAsString().Equals(itemOriginal.CodEAN.NullAsString()) &&
                this.FIndicadorUso.NullAsString().Trim().Equals(itemOriginal.IndicadorUso.NullAsString().Trim()) &&
                Convert.ToInt32(this.FCodSom).Equals(Convert.ToInt32(itemOriginal.CodSom)) &&
                Convert.ToInt32(this.FCodFracionador).Equals(Convert.ToInt32(itemOriginal.CodFracionador)) &&
                Convert.ToInt32(this.FCodConservacao).Equals(Convert.ToInt32(itemOriginal.CodConservacao)) &&
                Convert.ToInt32(this.FCodCampoExtra1).Equals(Convert.ToInt32(itemOriginal.CodCampoExtra1)) &&
                Convert.ToInt32(this.FCodCampoExtra2).Equals(Convert.ToInt32(itemOriginal.CodCampoExtra2)) &&
                Convert.ToInt32(this.FCodInfoNutricional).Equals(Convert.ToInt32(itemOriginal.CodInfoNutricional)) &&
                this.FAtivaImprDataEmbalagem.Equals(itemOriginal.AtivaImprDataEmbalagem) &&
                this.FAtivaImprDataValidade.Equals(itemOriginal.AtivaImprDataValidade) &&
                this.FAtivaValidadeBalanca.Equals(itemOriginal.AtivaValidadeBalanca) &&
                Convert.ToInt32(this.FCodGlaciamento).Equals(Convert.ToInt32(itemOriginal.CodGlaciamento)) &&
                this.FPrecoPromocional.Equals(itemOriginal.PrecoPromocional) &&
                Convert.ToInt32(this.FCodCampoExtra3).Equals(Convert.ToInt32(itemOriginal.CodCampoExtra3)) &&
                Convert.ToInt32(this.FCodCampoExtra4).Equals(Convert.ToInt32(itemOriginal.CodCampoExtra4)) &&
                Convert.ToInt32(this.FCodMidia).Equals(Convert.ToInt32(itemOriginal.CodMidia)) &&
                this.FAtivo.Equals(itemOriginal.Ativo) &&
                this.FSolicitaFornecedorNaBalanca.Equals(itemOriginal.SolicitaFornecedorNaBalanca) &&
                this.FSolicitaTaraOpereracao.Equals(itemOriginal.SolicitaTaraOpereracao);

            // Example: only the price changed gives departamento true, preco false, outras true,
            // so only AlterouSomentePreco and AlterouPreco are set.
            this.FAlterouSomenteDepartamento = (!departamento) && (preco) && (outras);
            this.FAlterouSomenteDeptEPreco = (!departamento) && (!preco) && (outras);
            // This expression is true exactly when the department differs and outras is false; its
            // first half adds no other case.
            this.FAlterouDeptOutrasInform = (!(departamento || outras || preco) || !(departamento) && !(outras));
            this.FAlterouSomentePreco = (departamento) && (!preco) && (outras);
            this.FAlterouOutrasInform = !outras;
            this.FAlterouPreco = !preco;
            this.FAlterouPrecoPromocional = !FPrecoPromocional.Equals(itemOriginal.PrecoPromocional);
            FAlterouOutrasInform = !(outras);

            // The old prices are kept rounded to two decimals for the audit lines Atualiza writes.
            FPrecoAntigo = Decimal.Round(itemOriginal.Preco, 2).ToString();
            FPrecoPromocionalAntigo = Decimal.Round(itemOriginal.PrecoPromocional, 2).ToString();

            // True when anything differs from the stored row; the promotional price term adds no
            // case, since it is part of outras.
            return !((departamento) && (preco != false) && (outras != false)) || FAlterouPrecoPromocional;
        }
        #endregion

        #region Métodos Relatório

        /// <summary>
        /// Consulta os itens por código do Departamento
        /// </summary>
        /// <param name="CodDepartamento">código do depto do item</param>
        internal List<AbstractTO> SelecionaItensPorDepartamento(int CodDepartamento)
        {
            // Sets CodDepartamento on this instance before querying, like
            // ConsultaPorCodigoDepartamento.
            this.CodDepartamento = CodDepartamento;
            return SelecionaTOsPorDepartamento();
        }

        /// <summary>
        /// Atualiza os preços dos itens onde o preço do item na tabela for diferente do preço do item na tbItensTaxa
        /// </summary>
        public void AtualizaPrecos(string queryAlias)
        {
            // Runs the given statement alias with an empty parameter array.
            SqlParameter[] parametros = new SqlParameter[0];
            Executa(queryAlias, parametros);
        }

        /// <summary>
        /// Zera Precos Promocionais dos itens onde o código do Item não esta na lista de códigos
        /// que foram informados no arquivo de importação
        /// </summary>
        public void ZeraPrecosPromocionais(System.Collections.Generic.List<string> CodigosParaIgnorar)
        {
            // The code list is placed into the SQL text, not passed as parameters.
            StringBuilder query = new StringBuilder("Update tbItens set ITN_PROMOCAO = 0 where itn_codigo not in ({0})");
            // Each code is trimmed and parsed as Int64 before joining. Example: " 12" and "007"
            // give "12,7". Non-numeric text throws FormatException before any statement runs.
            string codigosParaIgnorar = String.Join(",", CodigosParaIgnorar.Select(c => Convert.ToInt64(c.Trim()).ToString()));
            Executa(String.Format(query.ToString(), codigosParaIgnorar), (SqlParameter[])null, true);
        }

        public void ExportaItem(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoItem exportacao = null;
            // The entity chooses the file layout: TxPlus uses the MGV item layout, Cadastro the
            // registration layout, and TxItens the TxItens layout.
            switch (exportaArquivoTO.EntidadeExportacao)
            {
                case EntidadeExportacaoEnum.TxPlus:
                    exportacao = new ExportacaoItem(exportaArquivoTO,
                        new LayoutArquivoItemITENSMGV(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;

                case EntidadeExportacaoEnum.Cadastro:
                    exportacao = new ExportacaoItem(exportaArquivoTO,
                        new LayoutArquivoItemCADASTRO(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;

                case EntidadeExportacaoEnum.TxItens:
                    exportacao = new ExportacaoItem(exportaArquivoTO,
                        new LayoutArquivoItemTXITENS(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                    break;
            }

            using (PercentualGlaciamentoNegocio percentualGlaciamentoNegocio = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio))
            {
                percentualGlaciamentoNegocio.Link(this);
                // The glazing percentages are loaded once as a dictionary keyed by code text for
                // the lookups below.
                IDictionary<string, AbstractTO> dicPercGlaciamento = percentualGlaciamentoNegocio.SelecionaDicionarioTOs();

                List<AbstractTO> itensExportar = this.SelecionaTOs();

                //Preenche o percentual dos glaciados que possuem percentual cadastrado
                foreach (AbstractTO item in itensExportar.Where(i => ((ItemTO)i).TipoVenda == TipoVendaEnum.Glaciado)
                                                            .ToList())
                {
                    // Only glazed items with a code above zero get a percentage, and only when
                    // that code is in the dictionary; others keep their default.
                    if ((item as ItemTO).CodGlaciamento != null && (item as ItemTO).CodGlaciamento > 0)
                    {
                        string codGlaciamento = (item as ItemTO).CodGlaciamento.ToString();

                        if (dicPercGlaciamento.ContainsKey(codGlaciamento))
                            (item as ItemTO).PercentualGlaciamento =
                                (dicPercGlaciamento[codGlaciamento] as PercentualGlaciamentoTO).Percentual;
                    }
                }

                // All items with complements are exported in one call.
                exportacao.Exporta(itensExportar);
            }
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // Aclas scales get the Aclas item layout plus a department file. Other scales get the
            // MGV item layout plus a glazing file. The second file is always written in the
            // directory of the item file.
            if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is BalancaAclas)
            {
                LayoutArquivoItemITENSACLAS leiauteItens = new LayoutArquivoItemITENSACLAS(NumeroUnidadeNegocio);
                leiauteItens.ParametrosBalanca = exportaArquivoTO.ParametrosBalanca;
                leiauteItens.ExportandoParaBalancaFTP = true;

                ExportacaoItem exportacao = new ExportacaoItem(exportaArquivoTO,
                    leiauteItens, NumeroUnidadeNegocio);
                exportacao.Exporta(lista);

                var leiauteDepts = new LayoutArquivoDepartamentoAclas(NumeroUnidadeNegocio);

                ExportaArquivoTO exportaArqDepaTo = new ExportaArquivoTO();
                exportaArqDepaTo.EntidadeExportacao = EntidadeExportacaoEnum.DepartamentoAclas;
                exportaArqDepaTo.IgnorarCriprografia = exportaArquivoTO.IgnorarCriprografia;
                exportaArqDepaTo.Geral = exportaArquivoTO.Geral;
                // The department file takes the cryptography setting and the general data from the
                // item export's settings.
                exportaArqDepaTo.CaminhoArquivo = Metodos.CompositeFullPath(
                    Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo), ConstantesComuns.ArquivoImportacaoDepartamento);

                ExportacaoDepartamento exp = new ExportacaoDepartamento(exportaArqDepaTo, leiauteDepts, NumeroUnidadeNegocio);
                exp.Exporta(lista);
            }
            else
            {
                LayoutArquivoItemITENSMGV leiauteItens = new LayoutArquivoItemITENSMGV(NumeroUnidadeNegocio);
                leiauteItens.ExportandoParaBalancaFTP = true;

                ExportacaoItem exportacao = new ExportacaoItem(exportaArquivoTO,
                    leiauteItens, NumeroUnidadeNegocio);
                exportacao.Exporta(lista);

                var leiauteGlaciamento = new LayoutArquivoGlaciamentoItem(NumeroUnidadeNegocio);

                ExportaArquivoTO exportaArquivo = new ExportaArquivoTO();
                exportaArquivo.EntidadeExportacao = EntidadeExportacaoEnum.Glaciamento;
                exportaArquivo.IgnorarCriprografia = exportaArquivoTO.IgnorarCriprografia;
                exportaArquivo.Geral = exportaArquivoTO.Geral;
                // The glazing file uses the same directory rule, with its own fixed file name.
                exportaArquivo.CaminhoArquivo = Metodos.CompositeFullPath(
                    Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo), ConstantesComuns.ArquivoImportacaoGlaciados);

                ExportacaoGlaciamento exportacaoGlaciamento = new ExportacaoGlaciamento(exportaArquivo, leiauteGlaciamento, NumeroUnidadeNegocio);
                exportacaoGlaciamento.Exporta(lista);
            }
        }

        public void ExportaPrecoPromocional(ExportaArquivoTO exportaArquivoTO)
        {
            var leiaute = new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio);

            ExportacaoPrecoPromocional exportacao = new ExportacaoPrecoPromocional(exportaArquivoTO, leiaute, NumeroUnidadeNegocio);
            // Only items the selecionarItensComPrecoPromocional query returns go into the
            // promotional-price file.
            List<AbstractTO> itensExportar = this.SelecionaTOsComPrecoPromocional();
            exportacao.Exporta(itensExportar);
        }

        public void ExportaItensMGVIII(ExportaArquivoTO exportaArquivoTO)
        {
            var leiaute = new LayoutArquivoItemPadraoMGVIII(NumeroUnidadeNegocio);

            ExportacaoItemPadraoMGVIII exportacao = new ExportacaoItemPadraoMGVIII(exportaArquivoTO, leiaute, NumeroUnidadeNegocio);
            // The MG-VIII export covers a single department, taken from the export settings.
            List<AbstractTO> itensExportar =
                this.SelecionaItensPorDepartamento(Convert.ToInt32(exportaArquivoTO.DepartamentoItensMGV3.Codigo));
            exportacao.Exporta(itensExportar);
        }

        public void ExportaGeral(ExportaArquivoTO exportaArquivoTO)
        {
            var leiaute = new LayoutArquivoGeral(NumeroUnidadeNegocio);

            ExportacaoGeral exportacao = new ExportacaoGeral(exportaArquivoTO, leiaute, NumeroUnidadeNegocio);
            ExportarGeralTO exportarGeralTO = new ExportarGeralTO();
            List<AbstractTO> itensExportar = new List<AbstractTO>();
            // Either all items, or the single item named in the general settings, which must have
            // a numeric code.
            if (exportaArquivoTO.Geral.TodosItens)
            {
                itensExportar = this.SelecionaTOs();
            }
            else
            {
                itensExportar.Add(this.SelecionaPorCodigo(Convert.ToInt32(exportaArquivoTO.Geral.Item.Codigo)));
            }

            exportacao.Exporta(itensExportar);
        }
        #endregion

        #region Implementação IConsultaRelatorioNegocio
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                // Picks the report query; for the extra information report the column names and
                // line breaks are adjusted in place.
                DataSet ds = null;
                DataTable dtInformacaoExtraItem;

                if (!filtroRelatorioTO.RelatorioInfoExtItem)
                {
                    ds = Seleciona("realizaConsulta");
                }
                else
                {
                    ds = Seleciona("selecionaInfoExtraItem");
                    // AjustaDataTable changes ds.Tables[0] itself, so the renamed columns are the
                    // ones filtered below.
                    dtInformacaoExtraItem = AjustaDataTable(ds);
                }

                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    string list = string.Empty;
                    // Example: departments [2, 5] build ",2,5", and Substring(1) gives the filter
                    // "CodDepartamento in(2,5)".
                    foreach (int item in filtroRelatorioTO.ListaDepartamento)
                    {
                        list += ","+ item;
                    }
                    dt.DefaultView.RowFilter = "CodDepartamento in(" + list.Substring(1) + ")";

                    // An empty ordering keeps the view's default sort.
                    if (filtroRelatorioTO.Ordenacao != string.Empty)
                    {
                        dt.DefaultView.Sort = filtroRelatorioTO.Ordenacao;
                    }
                    // ToTable copies only the filtered and sorted rows, and the sale type codes
                    // are then replaced by labels.
                    return AjustaValoresDataTable(dt.DefaultView.ToTable());
                }
                else
                    return new DataTable();
            }
            catch (SqlException ex)
            {
                //Loga o erro ao invés de abrir uma camda de cima
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null
                );

                // Database errors are logged and handed to TrataErro, and null is returned instead
                // of a table.
                TrataErro(ex);

                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                         ex,
                         GetType().ToString(),
                         MethodBase.GetCurrentMethod().Name,
                         InformacoesMGV.CodigoUsuarioCorrente,
                         null
                        );
                MensagemErroCadastro = ex.Message;

                //chama evento para não fechar!
                if (!ChamaErroEvento())
                    throw ex;

                return null;
            }
        }

        /// <summary>
        /// Método responsável por ajustar o DataTable, com os nomes dos campos e quebra linha.
        /// </summary>
        /// <param name="dsInformacaoExtraItem"></param>
        /// <returns></returns>
        private DataTable AjustaDataTable(DataSet dsInformacaoExtraItem)
        {
            // Renames the query columns to the report's names so the report and the department
            // filter find them.
            dsInformacaoExtraItem.Tables[0].Columns[TagTabelas.IET_CODIGO].ColumnName = TagRelatorio.CodInfoExtra;
            dsInformacaoExtraItem.Tables[0].Columns["IET_DADOS"].ColumnName = TagRelatorio.InformacaoExtraDescricao;
            dsInformacaoExtraItem.Tables[0].Columns[TagTabelas.ITN_CODIGO].ColumnName = TagRelatorio.Codigo;
            dsInformacaoExtraItem.Tables[0].Columns[TagTabelas.ITN_TIPO].ColumnName = TagRelatorio.TipoVenda;
            dsInformacaoExtraItem.Tables[0].Columns[TagTabelas.ITN_DESCRITIVO].ColumnName = TagRelatorio.Descricao;
            dsInformacaoExtraItem.Tables[0].Columns[TagTabelas.DPT_CODIGO].ColumnName = TagRelatorio.CodDepartamento;

            // Each extra information text is broken into pieces of up to 56 characters, joined
            // with CRLF.
            const int qtdMaximaCaracteresPorLinha = 56;
            

            foreach (DataRow datarow in dsInformacaoExtraItem.Tables[0].Rows)
            {
                string informacaoExtraDescricao = datarow[TagRelatorio.InformacaoExtraDescricao].ToString();

                //Nesse método, faz-se a quebra da linha, de 56 em 56 caracteres, inserido no ReportViewer como text.
                int qtdLinhaInformacaoExtraDescricao = Formatacao.CalculaNumeroLinhas(qtdMaximaCaracteresPorLinha, informacaoExtraDescricao);
                datarow[TagRelatorio.InformacaoExtraDescricao] = Formatacao.InsereQuebraDeLinha(informacaoExtraDescricao, qtdMaximaCaracteresPorLinha, qtdLinhaInformacaoExtraDescricao,
                                                        "\r\n");
            }

            return dsInformacaoExtraItem.Tables[0];
        }

        private DataTable AjustaValoresDataTable(DataTable tabela)
        {
            // Each numeric sale type is compared as text with the enum's integer value and
            // replaced by its label; unknown values stay as they were.
            foreach (DataRow row in tabela.Rows)
            {
                if (row[TagRelatorio.TipoVenda].ToString() == ((int)TipoVendaEnum.EAN13Peso).ToString())
                    row[TagRelatorio.TipoVenda] = "EAN-13 por peso";
                else if (row["TipoVenda"].ToString() == ((int)TipoVendaEnum.EAN13Unidade).ToString())
                    row[TagRelatorio.TipoVenda] = "EAN-13 por unidade";
                else if (row["TipoVenda"].ToString() == ((int)TipoVendaEnum.Peso).ToString())
                    row[TagRelatorio.TipoVenda] = "Peso";
                else if (row["TipoVenda"].ToString() == ((int)TipoVendaEnum.Unidade).ToString())
                    row[TagRelatorio.TipoVenda] = "Unidade";
                else if (row["TipoVenda"].ToString() == ((int)TipoVendaEnum.Glaciado).ToString())
                    row[TagRelatorio.TipoVenda] = "Glaciado";
                else if (row["TipoVenda"].ToString() == ((int)TipoVendaEnum.Drenado).ToString())
                    row[TagRelatorio.TipoVenda] = "Drenado";
            }
            return tabela;
        }

        /// <summary>
        /// Marca o item como já atualizado, após ocorrer a preparação da balança.
        /// </summary>
        /// <param name="balanca">código da balança associado ao item</param>
        /// <param name="dataPreparacao">data da preparação</param>
        public void MarcaItensParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            // Passes the scale code and the preparation date to the marcarItensAtualizados
            // statement.
            SqlParameter[] parametros = 
            {
                new SqlParameter("@BAL_CODIGO", balanca),
                new SqlParameter("@DATA", dataPreparacao)
            };

            Executa("marcarItensAtualizados", parametros);
        }
        #endregion

        #region Métodos para utilização do BulkCopy

        public override int SalvaEmLote()
        {
            // Returns how many item rows were written, or 0 when nothing was staged or the copy
            // failed.
            int retorno = 0;
            try
            {
                if (TabelaRegistrosEmLote != null && TabelaRegistrosEmLote.Rows.Count > 0)
                {
                    retorno = TabelaRegistrosEmLote.Rows.Count;
                    TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
                    try
                    {
                        base.AbreConexao();
                        transacao.BeginTransaction();

                        // The item table is copied with no column mappings, so columns match by
                        // position; the staging table's layout came from the destination table
                        // itself.
                        SqlBulkCopy bulkCopyItens = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyItens.BulkCopyTimeout = TIME_OUT_CMD_SQL;
                        bulkCopyItens.DestinationTableName = Tabela;

                        bulkCopyItens.WriteToServer(TabelaRegistrosEmLote);
                        bulkCopyItens.Close();

                        // The three association copies map DPT/FRN/BAL and ITN by name, since the
                        // staging tables lack the identity column.
                        SqlBulkCopy bulkCopyDeptosItem = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyDeptosItem.DestinationTableName = new tbDeptosItem().Nome;
                        bulkCopyDeptosItem.ColumnMappings.Add(TagTabelas.DPT_CODIGO, TagTabelas.DPT_CODIGO);
                        bulkCopyDeptosItem.ColumnMappings.Add(TagTabelas.ITN_CODIGO, TagTabelas.ITN_CODIGO);
                        bulkCopyDeptosItem.BulkCopyTimeout = TIME_OUT_CMD_SQL;

                        bulkCopyDeptosItem.WriteToServer(TabelaDeptosItemRegistroEmLote);
                        bulkCopyDeptosItem.Close();

                        SqlBulkCopy bulkCopyFornecedoresItem = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyFornecedoresItem.DestinationTableName = new tbFornecedoresItem().Nome;
                        bulkCopyFornecedoresItem.ColumnMappings.Add(TagTabelas.FRN_CODIGO, TagTabelas.FRN_CODIGO);
                        bulkCopyFornecedoresItem.ColumnMappings.Add(TagTabelas.ITN_CODIGO, TagTabelas.ITN_CODIGO);
                        bulkCopyFornecedoresItem.BulkCopyTimeout = TIME_OUT_CMD_SQL;

                        bulkCopyFornecedoresItem.WriteToServer(TabelaFornecedoresItemRegistroEmLote);
                        bulkCopyFornecedoresItem.Close();

                        SqlBulkCopy bulkCopyBalancaItemDesativado = new SqlBulkCopy(base.Conexao, SqlBulkCopyOptions.Default, Transaction);
                        bulkCopyBalancaItemDesativado.DestinationTableName = new tbBalItemDesativado().Nome;
                        bulkCopyBalancaItemDesativado.ColumnMappings.Add(TagTabelas.BAL_CODIGO, TagTabelas.BAL_CODIGO);
                        bulkCopyBalancaItemDesativado.ColumnMappings.Add(TagTabelas.ITN_CODIGO, TagTabelas.ITN_CODIGO);
                        bulkCopyBalancaItemDesativado.BulkCopyTimeout = TIME_OUT_CMD_SQL;

                        bulkCopyBalancaItemDesativado.WriteToServer(this.TabelaBalancaItemDesativadoItemRegistroEmLote);
                        bulkCopyBalancaItemDesativado.Close();

                        // All four copies commit together; a failure in any of them rolls all of
                        // them back.
                        transacao.CommitTransaction();

                    }
                    catch (Exception ex)
                    {
                        transacao.RollBackTransaction();
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                            ex,
                            GetType().ToString(),
                            MethodBase.GetCurrentMethod().Name,
                            InformacoesMGV.CodigoUsuarioCorrente,
                            null
                        );
                        MensagemErroCadastro = ex.Message;

                        throw ex;
                    }
                    finally
                    {
                        FinalizaConexao();
                    }
                }
            }
            catch
            {
                // The inner block has already rolled back and logged. This catch turns the
                // rethrown exception into 0, so callers see the failure only through the count and
                // MensagemErroCadastro.
                retorno = 0;
            }

            return retorno;
        }
        #endregion

        #region métodos relacionados ao cálculo do código especial

        /// <summary>
        /// Método que calcula o digito verificado do código especial
        /// </summary>
        /// <param name="codItem">Código do produto</param>
        /// <returns>Retorna o dígito verificador</returns>
        private static string CalculaDVCodigoEspecial(string codItem)
        {
            int dc;
            int som = 0;
            int dv;
            int somaDecenal;
            string result;

            // Weighted sum of the first ten digits using the digits of NUMERO_AUXILIAR_DV as
            // weights. Example "0000000123": 1*4 + 2*3 + 3*2 = 16.
            for (dc = 0; dc < CONSTANTES.MAX_COD_ESP_SEM_DV; dc++)
            {
                int produto = Convert.ToInt32(codItem[dc].ToString()); // Separa número da posição

                int numAux = Convert.ToInt32(CONSTANTES.NUMERO_AUXILIAR_DV[dc].ToString()); // computa Número Auxiliar de acordo com a posição do campo.

                som += produto * numAux;
            }

            // (som*10) minus its largest multiple of 11 is (som*10) mod 11. Example: 160 gives 160
            // - 154 = 6.
            somaDecenal = som * 10;
            dv = somaDecenal / 11 * 11;
            result = (somaDecenal - dv).ToString();

            // A remainder of 10 becomes the single digit 0.
            if (result == "10")
                result = "0";

            return result;
        }

        /// <summary>
        /// Método responsável pela obtenção do código especial
        /// </summary>
        /// <param name="codItem">Código do produto</param>
        public static string ObtemCodigoEspecial(string codItem)
        {
            // Builds the special code: the trimmed code left-padded with zeros to ten digits, plus
            // one check digit. Example: "123" gives "00000001236".
            int dc;

            string codEspecial = string.Empty;
            string auxiliarCodigoItem;
            auxiliarCodigoItem = codItem.Trim();
            
            // A code already ten characters long or longer gets no padding, and only its first ten
            // characters enter the check digit.
            for (dc = 0; dc < CONSTANTES.MAX_COD_ESP_SEM_DV - auxiliarCodigoItem.Length; dc++)
            {
                codEspecial += "0";
            }

            codEspecial += auxiliarCodigoItem;

            //Computa o dígito verificador
            codEspecial += CalculaDVCodigoEspecial(codEspecial);

            return codEspecial;
        }

        /// <summary>
        /// NUMERO_AUXILIAR_DV gives one weight digit for each of the ten positions in
        /// CalculaDVCodigoEspecial. MAX_TAM_PRECO is the price digit limit used by
        /// ValidaCampoTipoPreco and SalvaPrecoAlterado.
        /// </summary>
        public struct CONSTANTES
        {
            public const string NUMERO_AUXILIAR_DV = "3298765432";
            public const int MAX_COD_ESP_SEM_DV = 10;
            public const int MAX_TAM_PRECO = 6;
        
        }

        #endregion

        #region métodos relacionados a retirada de associação

        public void RetiraAssociacaoDoItem(string campoCodigo, string campoUtiliza)
        {
            // Three statements run in order. They all select items where the code column has a
            // value other than -1 or the flag is 1, so the clearing statement must come last,
            // after the scales and associations have been found.
            string query = "update tbBalanca set BAL_NUMERO_CARGA_PROG = CASE WHEN BAL_NUMERO_CARGA_PROG >= 9999 THEN  1  ELSE BAL_NUMERO_CARGA_PROG + 1 END where ";
            query += "(BAL_NUMERO_CARGA_PROG = BAL_NUMERO_CARGA_ATUAL) AND ";
            // Only scales whose programmed load equals the current load are bumped; the counter
            // wraps so that 9999 becomes 1 and 41 becomes 42.
            query += "(BAL_CODIGO in (select distinct BAL_CODIGO from tbItemBalanca where ITN_CODIGO in (select ITN_CODIGO from tbItens where (IsNull({1}, -1) <> -1) or ({2} = 1)))) ";
            query = string.Format(query, (int)EstadoItemBalancaEnum.Preparado, campoCodigo, campoUtiliza);

            Executa(query);

            // Every association of the affected items is set to Preparado.
            query = "update tbItemBalanca set ITB_ESTADO = {0} where ";
            query += "ITN_CODIGO in (select ITN_CODIGO from tbItens where (IsNull({1}, -1) <> -1) or ({2} = 1)) ";
            query = string.Format(query, (int)EstadoItemBalancaEnum.Preparado, campoCodigo, campoUtiliza);

            Executa(query);

            // The code and flag column names are placed into the SQL text; the code becomes null
            // and the flag 0.
            query = "update tbItens set {1} = null, {2} = 0 where (IsNull({1}, -1) <> -1) or ({2} = 1)";
            query = string.Format(query, (int)EstadoItemBalancaEnum.Preparado, campoCodigo, campoUtiliza);

            Executa(query);
        }

        #endregion

        #region métodos relacionados a preço e promoção
        /// <summary>
        /// Seleciona o preço e Preco Promocional do produto.
        /// </summary>
        /// <param name="codigoItem">Código do item.</param>
        /// <returns>Retorna o preço.</returns>
        public decimal SelecionaPrecoProduto(int codigoItem, out decimal precoPromocional)
        {
            var parametros = new SqlParameter[] { 
                Funcoes.CriaParametro("@ITN_CODIGO", codigoItem)
            };

            // Price and promotional price by item code; both come from the row only when exactly
            // one row is found.
            DataSet produtos = Seleciona("selecionarPrecoItensPorCodigo", parametros);
            precoPromocional = default(decimal);

            // With no row or several rows, the promotional price stays 0 and the price returned is
            // 0.
            if (produtos.Tables.Count > 0 && produtos.Tables[0].Rows.Count == 1)
            {
                decimal preco = Convert.ToDecimal(produtos.Tables[0].Rows[0][TagTabelas.ITN_PRECO]);
                precoPromocional = Convert.ToDecimal(produtos.Tables[0].Rows[0][TagTabelas.ITN_PROMOCAO]);

                return preco;
            }
            else
            {
                // Por padrao, o negocio retorna 0, porem, um header na epson pode falhar ao catalogar este item.
                return 0.0m;
            }
        }

        /// <summary>
        /// Reads the promotional price through SelecionaPorCodigo with complements, so three
        /// association lists are loaded on each call.
        /// </summary>
        private bool SelecionaPrecoPromocional(int codigoItem, out decimal precoPromocional)
        {
            bool sucesso = false;
            precoPromocional = default(decimal);
            ItemTO item = SelecionaPorCodigo(codigoItem);

            if (item != null)
            {
                precoPromocional = item.PrecoPromocional;
                sucesso = true;
            }

            return sucesso;
        }

        public bool VerificaSePrecoMaiorQuePrecoPromocional(int codigoItem, decimal precoProduto)
        {
            decimal precoPromocional;

            // True only when the lookup succeeds and the given price is strictly greater; an equal
            // price gives false.
            return SelecionaPrecoPromocional(codigoItem, out precoPromocional) && (precoProduto > precoPromocional);
        }

        #endregion

        #region Fornecedor

        /// <summary>
        /// Updates the supplier with the code taken from the text file. Errors are logged, reported
        /// through the error event and returned as false.
        /// </summary>
        public bool AtualizaFornecedor(int codigoItem, int codigoArquivoFornecedor)
        {
            try
            {
                base.AbreConexao();
                SqlParameter[] parametros = new SqlParameter[2];

                parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);
                parametros[1] = new SqlParameter("@FRN_CODIGO_ARQ_TXT", codigoArquivoFornecedor);

                Executa("atualizaFornecedor", parametros);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                   ex,
                   GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name,
                   InformacoesMGV.CodigoUsuarioCorrente,
                   null
               );
                if (ex is SqlException)
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                else
                    MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }
        #endregion

        #region Midia
        internal void DesassociaMidia(List<AbstractTO> lstItens, string codigoMidia)
        {
            // Same filter-and-save pattern as the other disassociation methods: each item whose
            // media code matches is saved through Atualiza.
            foreach (ItemTO item in lstItens)
            {
                if (Convert.ToInt32(codigoMidia).Equals(item.CodMidia))
                {
                    item.CodMidia = null;
                    AtualizaDados(item);
                    Atualiza();
                }
            }
        }
        #endregion

        internal void ImportaPrecoAlterado(StreamReader arquivo, int qtdLinhasArquivo, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                // Same connection handling as the other importers: the file is processed on this
                // instance's open connection, and disconnected mode is restored afterwards.
                this.AbreConexao();
                this.TrabalharDesconectado = false;
                LayoutArquivoPrecoAlterado layoutArquivo = new LayoutArquivoPrecoAlterado(NumeroUnidadeNegocio);

                ImportacaoPrecoAlterado importacaoPrecoAlterado = new ImportacaoPrecoAlterado(layoutArquivo, NumeroUnidadeNegocio);
                importacaoPrecoAlterado.EstadoImportNegocio = estadoImportacaoNegocio;
                importacaoPrecoAlterado.ConexaoBD = this.Conexao;
                importacaoPrecoAlterado.Importa(arquivo, qtdLinhasArquivo);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Na alteração de preço ignora o que está salvo no banco de dados e usa o tipo da moeda que o sistema está configurado no momento
        /// </summary>
        internal void SalvaPrecoAlterado()
        {
            //Ao receber o preço com o sistema sem centavos, o valor não pode ter tamanho maior que 6
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos && this.Preco.ToString().Length > CONSTANTES.MAX_TAM_PRECO)
            {
                 // With cents off, a price longer than six characters keeps only its first six
                 // characters. Example: 1234567 becomes 123456.
                 this.Preco = Convert.ToDecimal(this.Preco.ToString().Substring(0,CONSTANTES.MAX_TAM_PRECO));
            }

            // The digit-count check runs after the truncation, so it applies to the value that is
            // saved.
            ValidaCampoTipoPreco(this.Preco);

            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@ITN_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@ITN_PRECO", Preco);

            Executa("salvarPrecoAlterado", parametros);
        }

        /// <summary>
        /// Lança uma exception caso o valor seja inválido de acordo com as configurações do sistema
        /// Ex. Salvar um valor com 5 dígitos quando o sistema está configurado para 2 centavos
        /// </summary>
        private void ValidaCampoTipoPreco(decimal valor)
        {
            // Counts the price digits without separators. Example with cents: 9999.99 gives
            // "999999" (6 digits) and passes, while 10000.00 gives "1000000" and throws. Without
            // cents the value is rounded to whole units first.
            string preco;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = valor.ToString("#.00").Replace(".", "").Replace(",", "");
            }
            else
            {
                preco = valor.ToString("#").Replace(".", "").Replace(",", "");
            }

            // The exception carries the description with the line markers replaced by spaces, so
            // the message can name the item.
            if (preco.Length > CONSTANTES.MAX_TAM_PRECO)
            {
                string tag = this.Descricao.Replace("$#$", " ").Trim();
                throw new DadosInvalidosException(String.Format("8504"), tag);
            }
        }
        #region Códigos PLU

        /// <summary>
        /// Consulta todos os códigos de itens e adiciona em uma lista
        /// </summary>
        /// <returns>Lista com códigos de itens</returns>
        public List<int> ConsultaCodigosItens()
        {
            // Returns every item code in the order the selectionaApenasCodigos query gives them.
            var lista = new List<int>();
            DataSet dados = Seleciona("selecionaApenasCodigos");

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    lista.Add(Convert.ToInt32(dr[TagTabelas.ITN_CODIGO]));
                }
            }

            return lista;
        }

        /// <summary>
        /// Método responsável por obter o próximo número disponível nos itens para que possa ser incluido um novo item.
        /// </summary>
        /// <returns>Retorna o primeiro código disponível</returns>
        internal int ObtemProximoCodigoDisponivel()
        {
            // Returns the highest code plus one, or 1 when there are no items. Example: codes 1, 2
            // and 10 give 11; gaps are not reused.
            int proximoCodigo = 1;
            
            StringBuilder query = new StringBuilder("SELECT TOP 1 (ITN_CODIGO + 1) from tbItens ORDER BY ITN_CODIGO DESC");

            DataSet dados = Seleciona(query.ToString());

            if (dados.Tables.Count > 0)
            {
                if (dados.Tables[0].Rows.Count > 0)
                {
                    proximoCodigo = Convert.ToInt32(dados.Tables[0].Rows[0][0]);
                }
            }
     
            return proximoCodigo;
           
        }
        #endregion   
    }
}
