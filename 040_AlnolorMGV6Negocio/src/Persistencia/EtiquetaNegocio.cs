using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;


namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Relies on the table and key names set in ConstroiClasse for the inherited listing, locating
	/// and insert logic, and overrides the hooks that feed the current label into that logic.
	/// </summary>
	public class EtiquetaNegocio : AbstractNegocio
	{
		/// <summary>
		/// Current label shared by most methods. ConstroiClasse creates it, AtualizaDados and
		/// ImportaDataRow replace or refill it, and ValorPadrao resets it in place. ObtemParametros
		/// dereferences it, so it must not be null before a save or a call to SelecionaPorCodigo.
		/// </summary>
		public EtiquetaTO etiquetaTO;

        /// <summary>
        /// Usado para selecionar as etiquetas para pesquisa avançada.
        /// </summary>
        public class CamposPesquisaAvancada
        {
            /// <summary>
            /// 0 adds no condition; 1 to 4 add a required-field condition for SelecionaPesoLinha,
            /// SelecionaPesoLinha2, 3 or 4 respectively; any other value is ignored by
            /// MontaFiltroEtiquetaContem.
            /// </summary>
            public int LinhasDescritivo { get; set; }
            /// <summary>
            /// -1 means no barcode filter; any other value is written into a CFC_TIPO_CODIGO_BARRAS
            /// equality inside the SelecionaCódigoBarrasEAN13 field condition.
            /// </summary>
            public int CodigodeBarras { get; set; }
            /// <summary>
            /// Each of these tri-state flags works the same way: sim adds a condition to the
            /// "contains" fragment, nao adds one to the "does not contain" fragment, and
            /// indiferente adds nothing to either.
            /// </summary>
            public CamposBoolPesqAvancadaEnum CodigoBarrasRotacionado { get; set; }
            public CamposBoolPesqAvancadaEnum PrecoTotal { get; set; }
            public CamposBoolPesqAvancadaEnum TextoGenerico { get; set; }
            public CamposBoolPesqAvancadaEnum InformacaoExtra { get; set; }
            public CamposBoolPesqAvancadaEnum Fornecedor { get; set; }
            public CamposBoolPesqAvancadaEnum Fracionador { get; set; }
            public CamposBoolPesqAvancadaEnum Conservacao { get; set; }
            public CamposBoolPesqAvancadaEnum CampoExtra1 { get; set; }
            public CamposBoolPesqAvancadaEnum CampoExtra2 { get; set; }
            public CamposBoolPesqAvancadaEnum CampoExtra3 { get; set; }
            public CamposBoolPesqAvancadaEnum CampoExtra4 { get; set; }
            public CamposBoolPesqAvancadaEnum InformacaoNutricional { get; set; }
            public CamposBoolPesqAvancadaEnum Hora { get; set; }
            public CamposBoolPesqAvancadaEnum Lote { get; set; }
            public CamposBoolPesqAvancadaEnum Departamento_OU_Operador { get; set; }
            public CamposBoolPesqAvancadaEnum EnderecodaBalanca { get; set; }
            public CamposBoolPesqAvancadaEnum ImagemItem { get; set; }
            public CamposBoolPesqAvancadaEnum ImagemRodape { get; set; }
            public CamposBoolPesqAvancadaEnum ImagemCabecalho { get; set; }
            public CamposBoolPesqAvancadaEnum PrecoPromocional { get; set; }
            public CamposBoolPesqAvancadaEnum Glaciados { get; set; }
            public CamposBoolPesqAvancadaEnum Drenados { get; set; }
            public CamposBoolPesqAvancadaEnum ImpressaoRotacionada { get; set; }
            public CamposBoolPesqAvancadaEnum EtiquetaComDadosFlexiveis { get; set; }

            /// <summary>
            /// -1 means the dimension is not filtered; any other value must match the label or one
            /// of its secondary labels.
            /// </summary>
            public int Altura { get; set; }
            public int Largura { get; set; }

            /// <summary>
            /// CodigoTipoBalanca and CodigoIdioma are always sent as procedure parameters, even at
            /// their defaults (-1 and 0); NumeroEtiqueta -1 skips the exact-number condition.
            /// </summary>
            public int CodigoTipoBalanca { get; set; }
            public int CodigoIdioma { get; set; }
            public int NumeroEtiqueta { get; set; }

            /// <summary>
            /// Defaults put every criterion in its "no filter" state, so a freshly built instance
            /// makes both filter builders return empty strings. CodigoIdioma is not set here and
            /// stays at 0.
            /// </summary>
            public CamposPesquisaAvancada()
            {
                this.CodigoBarrasRotacionado = CamposBoolPesqAvancadaEnum.indiferente;
                this.PrecoTotal = CamposBoolPesqAvancadaEnum.indiferente;
                this.TextoGenerico = CamposBoolPesqAvancadaEnum.indiferente;
                this.InformacaoExtra = CamposBoolPesqAvancadaEnum.indiferente;
                this.Fornecedor = CamposBoolPesqAvancadaEnum.indiferente;
                this.Fracionador = CamposBoolPesqAvancadaEnum.indiferente;
                this.Conservacao = CamposBoolPesqAvancadaEnum.indiferente;
                this.CampoExtra1 = CamposBoolPesqAvancadaEnum.indiferente;
                this.CampoExtra2 = CamposBoolPesqAvancadaEnum.indiferente; 
                this.CampoExtra3 = CamposBoolPesqAvancadaEnum.indiferente;
                this.CampoExtra4 = CamposBoolPesqAvancadaEnum.indiferente;
                this.InformacaoNutricional = CamposBoolPesqAvancadaEnum.indiferente;
                this.Hora = CamposBoolPesqAvancadaEnum.indiferente;
                this.Lote = CamposBoolPesqAvancadaEnum.indiferente;
                this.Departamento_OU_Operador = CamposBoolPesqAvancadaEnum.indiferente;
                this.EnderecodaBalanca = CamposBoolPesqAvancadaEnum.indiferente;
                this.ImagemItem = CamposBoolPesqAvancadaEnum.indiferente;
                this.ImagemRodape = CamposBoolPesqAvancadaEnum.indiferente;
                this.ImagemCabecalho = CamposBoolPesqAvancadaEnum.indiferente;
                this.PrecoPromocional = CamposBoolPesqAvancadaEnum.indiferente;
                this.Glaciados = CamposBoolPesqAvancadaEnum.indiferente;
                this.Drenados = CamposBoolPesqAvancadaEnum.indiferente;
                this.ImpressaoRotacionada = CamposBoolPesqAvancadaEnum.indiferente;
                this.EtiquetaComDadosFlexiveis = CamposBoolPesqAvancadaEnum.indiferente;

                this.Altura = -1;
                this.Largura = -1;

                this.CodigoTipoBalanca = -1;
                this.NumeroEtiqueta = -1;

                this.LinhasDescritivo = 0;
                this.CodigodeBarras = -1;
            }
        }

        /// <summary>
        /// indiferente is 0 so an unset flag never contributes a condition; only sim and nao are
        /// tested by the two filter builders.
        /// </summary>
        public enum CamposBoolPesqAvancadaEnum
        {
            indiferente = 0,
            sim = 1,
            nao = 2
        }

        /// <summary>
        /// Both constructors call this so the inherited persistence methods know the table and key,
        /// and so etiquetaTO is never null right after construction.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbEtiqueta";
            this.Chave = "ETQ_CODIGO";
            this.etiquetaTO = new EtiquetaTO();
        }

        /// <summary>
        /// numeroUnidade goes to the base class and is later reused as NumeroUnidadeNegocio when
        /// this class creates helper business objects.
        /// </summary>
        public EtiquetaNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Leaves the base class at its parameterless defaults for the unit.
        /// </summary>
        public EtiquetaNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Faz a importação da etiqueta a partir de um DataRow.
        /// </summary>
        public void ImportaDataRow(System.Data.DataRow dados)
        {
            // ETQ_NUMERO is the match key for imports, so an incoming row updates the existing
            // label with the same number instead of creating a duplicate.
            int numero = System.Convert.ToInt32(dados["ETQ_NUMERO"]);

            // Only the key column is fetched; the condition is built from an int, so it is always
            // a plain numeric literal.
            System.Data.DataSet ds = ListaRegistros(this.Chave, this.Tabela, "ETQ_NUMERO = " + numero.ToString(), this.Chave, this.Transaction, false);

            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                this.NovoRegistro = false;
                this.Codigo = ds.Tables[0].Rows[0][this.Chave].ToString();
                // Writes the found key back into the incoming row because AtribuiValoresParaTO
                // takes Codigo from ETQ_CODIGO of that row; without this the mapped label would
                // carry the incoming row's key rather than the stored one.
                dados[this.Chave] = this.Codigo;
            }
            else
            {
                // No stored label has this number, so the save takes the insert path with an empty
                // code, which then runs ValidaInserir and Insere.
                this.NovoRegistro = true;
                this.Codigo = string.Empty;
            }

            // comComplementos is false, so the import skips the field configuration query,
            // although the image file for the number is still read.
            etiquetaTO = new EtiquetaTO();
            etiquetaTO = AtribuiValoresParaTO(etiquetaTO, dados, false);

            // Salva comes last so that NovoRegistro, Codigo and etiquetaTO, which ObtemParametros
            // reads, are already in place.
            Salva();
        }

        /// <summary>
        /// Only the first row of the first table is used; a missing table or zero rows clear the
        /// form through LimpaCampos. The mapping loads complements, so the field configuration list
        /// is filled too.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables.Count > 0)
            {
                if (dados.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow dr = dados.Tables[0].Rows[0];

                    etiquetaTO = AtribuiValoresParaTO(etiquetaTO, dr, true);
                    Codigo = dr["ETQ_CODIGO"].ToString();
                }
                else
                {
                    LimpaCampos();
                }
            }
            else
            {
                LimpaCampos();
            }
            // Fires in every branch, so after an empty result listeners see the empty-record event
            // from LimpaCampos first and then the data-updated event.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Uses the label number, not the database key, as the current index; if etiquetaTO has
        /// been set to null it falls back to the base behaviour.
        /// </summary>
        protected override void AtualizaIndiceAtual()
        {
            if (this.etiquetaTO != null)
                this.IndiceAtual = this.etiquetaTO.Numero.ToString();
            else
                base.AtualizaIndiceAtual();
        }

        public void ValorPadrao()
        {
            etiquetaTO.Numero = 0;
            etiquetaTO.Descricao = string.Empty;

            etiquetaTO.TamDescritivo = 0;
            etiquetaTO.LinhasDescritivo = 0;
            etiquetaTO.TamIe = 0;
            etiquetaTO.LinhasIe = 0;
            etiquetaTO.TamTextoGenerico = 0;
            etiquetaTO.LinhasTextoGenerico = 0;
            etiquetaTO.LimitePixels = 0;
            etiquetaTO.Tipo = 0;

            etiquetaTO.XImgCabecalho = 0;
            etiquetaTO.YImgCabecalho = 0;
            etiquetaTO.AlturaImgCabecalho = 0;
            etiquetaTO.LarguraImgCabecalho = 0;

            etiquetaTO.XImgItem = 0;
            etiquetaTO.YImgItem = 0;
            etiquetaTO.AlturaImgItem = 0;
            etiquetaTO.LarguraImgItem = 0;

            etiquetaTO.XImgRodape = 0;
            etiquetaTO.YImgRodape = 0;
            etiquetaTO.AlturaImgRodape = 0;
            etiquetaTO.LarguraImgRodape = 0;

            etiquetaTO.OpcImpImgCabecalho = 0;
            etiquetaTO.OpcImpImgRodape = 0;
            etiquetaTO.OpcImpImgItem = 0;
            etiquetaTO.QtdEtiquetasAssociadas = 0;
            etiquetaTO.NumeroEtiqueta = 0;
            etiquetaTO.CodigoPrimaria = 0;
            etiquetaTO.TipoImpressao = 0;
            etiquetaTO.TipoFlexibilizacao = 0;
            etiquetaTO.TamIn = 0;
            etiquetaTO.Altura = 0;
            etiquetaTO.Largura = 0;
            etiquetaTO.ItensPorRAM = 0;
            etiquetaTO.Rotacionada = false;
            etiquetaTO.FotoEtiqueta = null;
            etiquetaTO.Idioma = null;
        }

        /// <summary>
        /// Codigo is cleared before the reset and the empty-record event is raised last, so
        /// listeners observe a fully blank label.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros ={ new SqlParameter("@ETQ_CODIGO", Codigo),
            new SqlParameter("@ETQ_NUMERO", etiquetaTO.Numero),
            new SqlParameter("@ETQ_DESCRICAO", etiquetaTO.Descricao),
            new SqlParameter("@ETQ_TAM_DESCRITIVO", etiquetaTO.TamDescritivo),
            new SqlParameter("@ETQ_LINHAS_DESCRITIVO", etiquetaTO.LinhasDescritivo),
            new SqlParameter("@ETQ_TAM_IE", etiquetaTO.TamIe),
            new SqlParameter("@ETQ_LINHAS_IE", etiquetaTO.LinhasIe),
            new SqlParameter("@ETQ_TAM_TEXTO_GENERICO", etiquetaTO.TamTextoGenerico),
            new SqlParameter("@ETQ_LINHAS_TEXTO_GENERICO", etiquetaTO.LinhasTextoGenerico),
            new SqlParameter("@ETQ_LIMITE_PIXELS", etiquetaTO.LimitePixels),
            new SqlParameter("@ETQ_TIPO", etiquetaTO.Tipo),

            new SqlParameter("@ETQ_X_IMG_CABECALHO", etiquetaTO.XImgCabecalho),
            new SqlParameter("@ETQ_Y_IMG_CABECALHO", etiquetaTO.YImgCabecalho),
            new SqlParameter("@ETQ_ALTURA_IMG_CABECALHO", etiquetaTO.AlturaImgCabecalho),
            new SqlParameter("@ETQ_LARGURA_IMG_CABECALHO", etiquetaTO.LarguraImgCabecalho),

            new SqlParameter("@ETQ_X_IMG_ITEM", etiquetaTO.XImgItem),
            new SqlParameter("@ETQ_Y_IMG_ITEM", etiquetaTO.YImgItem),
            new SqlParameter("@ETQ_ALTURA_IMG_ITEM", etiquetaTO.AlturaImgItem),
            new SqlParameter("@ETQ_LARGURA_IMG_ITEM", etiquetaTO.LarguraImgItem),

            new SqlParameter("@ETQ_X_IMG_RODAPE", etiquetaTO.XImgRodape),
            new SqlParameter("@ETQ_Y_IMG_RODAPE", etiquetaTO.YImgRodape),
            new SqlParameter("@ETQ_ALTURA_IMG_RODAPE", etiquetaTO.AlturaImgRodape),
            new SqlParameter("@ETQ_LARGURA_IMG_RODAPE", etiquetaTO.LarguraImgRodape),

            new SqlParameter("@ETQ_OPC_IMP_IMG_CABECALHO", etiquetaTO.OpcImpImgCabecalho),
            new SqlParameter("@ETQ_OPC_IMP_IMG_RODAPE", etiquetaTO.OpcImpImgRodape),
            new SqlParameter("@ETQ_OPC_IMP_IMG_ITEM", etiquetaTO.OpcImpImgItem),
            new SqlParameter("@ETQ_QTD_ETIQUETAS_ASSOCIADAS", etiquetaTO.QtdEtiquetasAssociadas),
            new SqlParameter("@ETQ_NUMERO_ETIQUETA", etiquetaTO.NumeroEtiqueta),
            new SqlParameter("@ETQ_CODIGO_PRIMARIA", Alnolor.Componentes.Metodos.NullAsDBNull(etiquetaTO.CodigoPrimaria)),
            new SqlParameter("@ETQ_TIPO_IMPRESSAO", etiquetaTO.TipoImpressao),
            new SqlParameter("@ETQ_TIPO_FLEXIBILIZACAO", etiquetaTO.TipoFlexibilizacao),
            new SqlParameter("@ETQ_TAM_IN", etiquetaTO.TamIn),
            new SqlParameter("@ETQ_ALTURA", etiquetaTO.Altura),
            new SqlParameter("@ETQ_LARGURA", etiquetaTO.Largura),
            new SqlParameter("@ETQ_ITENS_POR_RAM", etiquetaTO.ItensPorRAM),
            new SqlParameter("@ETQ_ROTACIONADA", Alnolor.Componentes.Metodos.NullAsDBNull(etiquetaTO.Rotacionada)),
            new SqlParameter("@IDM_CODIGO", etiquetaTO.Idioma == null ? DBNull.Value : (object)etiquetaTO.Idioma.Codigo) };
            return parametros;
        }

        /// <summary>
        /// Rejects an insert when any stored label already has the same Numero, throwing
        /// DadosInvalidosException with code "70" before base validation runs.
        /// </summary>
        internal override void ValidaInserir()
        {
            // The lookup maps without complements but still reads the image file for that number.
            EtiquetaTO to = SelecionaEtqPorNumero(etiquetaTO.Numero);
            if (to != null)
            {
                throw new DadosInvalidosException("70");
            }
            base.ValidaInserir();
        }

        /// <summary>
        /// The key for a new row is obtained by the base's InsereComAutoincremento, so Codigo does
        /// not need to be set for inserts.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        /// <summary>
        /// Returns a list whose first entry is always a blank placeholder, so it is never empty;
        /// actual labels start at index 1. Each row is mapped with complements, which costs one
        /// field configuration query and one image read per label.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorTipoBalancaELoja(int codigoTipoBalanca)
        {
            List<EtiquetaTO> etiquetasTO = new List<EtiquetaTO>();

            // The placeholder has a null Codigo, unlike mapped labels whose Codigo is always a
            // string.
            EtiquetaTO etqTOSelecionado = new EtiquetaTO();
            etqTOSelecionado.Codigo = null;
            etiquetasTO.Add(etqTOSelecionado);

            EtiquetaTO to;
            SqlParameter[] parametros = { new SqlParameter("@TPB_CODIGO", codigoTipoBalanca) };
            // The only difference from SelecionaEtiquetasPorTipoBalanca is the procedure name;
            // both take only @TPB_CODIGO.
            DataSet ds = Seleciona("selecionarEtiquetaPorTipoBalancaELoja", parametros);
            if (ds.Tables.Count > 0)
            {
               
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    to = new EtiquetaTO();
                    to = AtribuiValoresParaTO(to, dr, true);
                    etiquetasTO.Add(to);
                }
            }
            return etiquetasTO;
        }

        /// <summary>
        /// Same shape as the previous method: a blank placeholder first, then every returned row
        /// mapped with complements; with no table the result has exactly one element.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorTipoBalanca(int codigoTipoBalanca)
        {
            List<EtiquetaTO> etiquetasTO = new List<EtiquetaTO>();

            EtiquetaTO etqTOSelecionado = new EtiquetaTO();
            etqTOSelecionado.Codigo = null;
            etiquetasTO.Add(etqTOSelecionado);

            EtiquetaTO to;
            SqlParameter[] parametros = { new SqlParameter("@TPB_CODIGO", codigoTipoBalanca) };
            DataSet ds = Seleciona("selecionarEtiquetaPorTipoBalanca", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    to = new EtiquetaTO();
                    to = AtribuiValoresParaTO(to, dr, true);
                    etiquetasTO.Add(to);
                }
            }
            return etiquetasTO;
        }

        /// <summary>
        /// Central row-to-object mapping used by almost every reader here. The plain
        /// Convert.ToInt32 columns must not hold DBNull, because converting DBNull to int throws
        /// InvalidCastException. The passed object is filled and returned, so callers can use
        /// either reference.
        /// </summary>
        private EtiquetaTO AtribuiValoresParaTO(EtiquetaTO etiqueta, DataRow drAtual, bool comComplementos)
        {
            // ToString keeps the key as text; later steps such as the complement load parse it
            // back with Convert.ToInt32.
            etiqueta.Codigo = drAtual["ETQ_CODIGO"].ToString();
            etiqueta.Numero = Convert.ToInt32(drAtual["ETQ_NUMERO"]);
            etiqueta.Descricao = Convert.ToString(drAtual["ETQ_DESCRICAO"]);

            etiqueta.TamDescritivo = Convert.ToInt32(drAtual["ETQ_TAM_DESCRITIVO"]);
            etiqueta.LinhasDescritivo = Convert.ToInt32(drAtual["ETQ_LINHAS_DESCRITIVO"]);
            etiqueta.TamIe = Convert.ToInt32(drAtual["ETQ_TAM_IE"]);
            etiqueta.LinhasIe = Convert.ToInt32(drAtual["ETQ_LINHAS_IE"]);
            etiqueta.TamTextoGenerico = Convert.ToInt32(drAtual["ETQ_TAM_TEXTO_GENERICO"]);
            etiqueta.LinhasTextoGenerico = Convert.ToInt32(drAtual["ETQ_LINHAS_TEXTO_GENERICO"]);
            etiqueta.LimitePixels = Convert.ToInt32(drAtual["ETQ_LIMITE_PIXELS"]);
            etiqueta.Tipo = Convert.ToInt32(drAtual["ETQ_TIPO"]);

            etiqueta.XImgCabecalho = Convert.ToInt32(drAtual["ETQ_X_IMG_CABECALHO"]);
            etiqueta.YImgCabecalho = Convert.ToInt32(drAtual["ETQ_Y_IMG_CABECALHO"]);
            etiqueta.AlturaImgCabecalho = Convert.ToInt32(drAtual["ETQ_ALTURA_IMG_CABECALHO"]);
            etiqueta.LarguraImgCabecalho = Convert.ToInt32(drAtual["ETQ_LARGURA_IMG_CABECALHO"]);

            etiqueta.XImgItem = Convert.ToInt32(drAtual["ETQ_X_IMG_ITEM"]);
            etiqueta.YImgItem = Convert.ToInt32(drAtual["ETQ_Y_IMG_ITEM"]);
            etiqueta.AlturaImgItem = Convert.ToInt32(drAtual["ETQ_ALTURA_IMG_ITEM"]);
            etiqueta.LarguraImgItem = Convert.ToInt32(drAtual["ETQ_LARGURA_IMG_ITEM"]);

            etiqueta.XImgRodape = Convert.ToInt32(drAtual["ETQ_X_IMG_RODAPE"]);
            etiqueta.YImgRodape = Convert.ToInt32(drAtual["ETQ_Y_IMG_RODAPE"]);
            etiqueta.AlturaImgRodape = Convert.ToInt32(drAtual["ETQ_ALTURA_IMG_RODAPE"]);
            etiqueta.LarguraImgRodape = Convert.ToInt32(drAtual["ETQ_LARGURA_IMG_RODAPE"]);

            // The stored integers are cast straight to OpcaoImpressaoImagemEnum without a range
            // check, so an unknown value is kept as an unnamed enum value.
            etiqueta.OpcImpImgCabecalho = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_CABECALHO"]);
            etiqueta.OpcImpImgRodape = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_RODAPE"]);
            etiqueta.OpcImpImgItem = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_ITEM"]);
            etiqueta.QtdEtiquetasAssociadas = Convert.ToInt32(drAtual["ETQ_QTD_ETIQUETAS_ASSOCIADAS"]);
            etiqueta.NumeroEtiqueta = Convert.ToInt32(drAtual["ETQ_NUMERO_ETIQUETA"]);
            
            
            // Any failure while reading ETQ_CODIGO_PRIMARIA, whether the column is absent or the
            // value cannot be unboxed as int?, leaves CodigoPrimaria null instead of aborting the
            // mapping.
            try
            {
                etiqueta.CodigoPrimaria = (int?)Metodos.DBNullAsNull(drAtual["ETQ_CODIGO_PRIMARIA"]);
            }
            catch (Exception)
            {
                etiqueta.CodigoPrimaria = null;
            }

            etiqueta.TipoImpressao = Convert.ToInt32(drAtual["ETQ_TIPO_IMPRESSAO"]);
            etiqueta.TipoFlexibilizacao = Convert.ToInt32(drAtual["ETQ_TIPO_FLEXIBILIZACAO"]);
            etiqueta.TamIn = Convert.ToInt32(drAtual["ETQ_TAM_IN"]);
            etiqueta.Largura = Convert.ToInt32(drAtual["ETQ_LARGURA"]);
            etiqueta.Altura = Convert.ToInt32(drAtual["ETQ_ALTURA"]);
            etiqueta.ItensPorRAM = Convert.ToInt32(drAtual["ETQ_ITENS_POR_RAM"]);
            // Reads the image file on every mapping, keyed by the label number, so a missing file
            // for a named path stops the whole mapping with the exception File.ReadAllBytes
            // raises.
            etiqueta.FotoEtiqueta = CarregaFotoEtiqueta(etiqueta.Numero);

            // DBNullAsBoolean is used here because ETQ_ROTACIONADA may be null in the row.
            etiqueta.Rotacionada = Metodos.DBNullAsBoolean(drAtual["ETQ_ROTACIONADA"]);

            // Complements are the label's field configurations. The child business object is
            // created through the TransactionFacade tied to this instance and for the same unit,
            // then filtered by this label's code, so Codigo must be a numeric string or
            // Convert.ToInt32 throws.
            if (comComplementos)
            {
                TransactionFacade tFac = TransactionFacade.ObtemInstancia(this);
                
                ConfCampoEtiquetaNegocio cEtiqueta = tFac.Fabrica<ConfCampoEtiquetaNegocio>(this.NumeroUnidadeNegocio);
                cEtiqueta.confCampoEtiquetaTO.EtqCodigo = Convert.ToInt32(etiqueta.Codigo);

                etiqueta.CamposEtiqueta = cEtiqueta.SelecionaTOs();
            }

            // Language defaults to code "1" when the row has no IDM_CODIGO column at all. When the
            // column exists but holds DBNull, DBNullAsInt gives 0, so the code becomes "0", not
            // "1".
            IdiomaTO idiomaTO = new IdiomaTO { Codigo = "1" };

            if (drAtual.Table.Columns.Contains("IDM_CODIGO"))
                idiomaTO.Codigo = Metodos.DBNullAsInt(drAtual["IDM_CODIGO"], 0).ToString();

            etiqueta.Idioma = idiomaTO;

            return etiqueta;
        }
    
        /// <summary>
        /// Lê a imagem da etiqueta a partir do arquivo correspondente.
        /// </summary>
        public byte[] CarregaFotoEtiqueta(int numeroEtiqueta)
        {
            // The helper derives the image file name from the number; an empty name means there is
            // no image and an empty array is returned rather than null.
            string nomeArqETQ = cloud.zalvivik.MGV.Shared.TO.EtiquetaTO.ObtemNomeArqImagemETQ(numeroEtiqueta);
            
            if (nomeArqETQ.Length != 0)
                return File.ReadAllBytes(nomeArqETQ);
            else
                return new byte[0];
        }

        /// <summary>
        /// The parameterless override always loads complements.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
        	return SelecionaTOs(true);
        }

        /// <summary>
        /// With complements, every label also runs a field configuration query, so the cheaper
        /// "selecionarTodosSemDerivadas" query is used when they are not wanted. Each row still
        /// reads its image file.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(bool comComplementos)
        {
            List<AbstractTO> etiquetas = new List<AbstractTO>();
            
            DataSet ds = null;

            if (comComplementos)
                ds = Seleciona("selecionarTodos");
            else
                ds = Seleciona("selecionarTodosSemDerivadas");

            if (ds.Tables.Count > 0)
            {
                EtiquetaTO to;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    to = new EtiquetaTO();
                    to = AtribuiValoresParaTO(to, dr, comComplementos);
                    etiquetas.Add(to);
                }
            }
            return etiquetas;
        }

		/// <summary>
		/// Runs the same "selecionarTodos" query but fills only Codigo, Numero and Descricao, so no
		/// image file is read and no field configuration is loaded; every other TO property keeps
		/// its default.
		/// </summary>
		public List<EtiquetaTO> SelecionaApenasCamposPrincipais()
		{
			List<EtiquetaTO> etiquetas = new List<EtiquetaTO>();
			
			DataSet ds = null;

			ds = Seleciona("selecionarTodos");

			if (ds.Tables.Count > 0)
			{
				EtiquetaTO to;
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					to = new EtiquetaTO();
					to.Codigo = dr["ETQ_CODIGO"].ToString();
					to.Numero = Convert.ToInt32(dr["ETQ_NUMERO"]);
					to.Descricao = Convert.ToString(dr["ETQ_DESCRICAO"]);
					etiquetas.Add(to);
				}
			}
			return etiquetas;
		}
		
        /// <summary>
        /// Lists labels whose ETQ_CODIGO_PRIMARIA equals codigoEtq. The current etiquetaTO is left
        /// out by comparing code strings, so the result depends on which label this instance holds.
        /// </summary>
        public List<AbstractTO> SelecionaEtiquetasSecundarias(int codigoEtq, bool selecionaComplementos)
        {
            List<AbstractTO> etiquetas = new List<AbstractTO>();
            SqlParameter[] parametros ={ new SqlParameter("@ETQ_CODIGO_PRIMARIA", codigoEtq) };
            DataSet ds = Seleciona("selecionarEtiquetasSecundarias", parametros);
            if (ds.Tables.Count > 0)
            {
                EtiquetaTO to;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    to = new EtiquetaTO();
                    to = AtribuiValoresParaTO(to, dr, selecionaComplementos);
                    if (to.Codigo != etiquetaTO.Codigo)
                        etiquetas.Add(to);
                }
            }
            return etiquetas;
        }

        /// <summary>
        /// Returns null when the query yields no table or no row, otherwise a new fully mapped
        /// label; comComplementos defaults to true.
        /// </summary>
        public EtiquetaTO SelecionaPorCodigo(int codigo, bool comComplementos = true)
        {
            EtiquetaTO to = new EtiquetaTO();
            // The whole current parameter array is sent, so etiquetaTO must be non-null here; only
            // slot 0 is replaced with the requested code, which relies on @ETQ_CODIGO being first
            // in ObtemParametros.
            SqlParameter[] parametros = this.ObtemParametros();
            parametros[0] = new SqlParameter("@ETQ_CODIGO", codigo);
            DataSet ds = Seleciona("selecionarPorCodigo", parametros);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    to = AtribuiValoresParaTO(to, dr, comComplementos);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            return to;
        }

        /// <summary>
        /// Returns the first label by key order with the given number, or null; complements are off
        /// by default. ValidaInserir uses this as its duplicate check.
        /// </summary>
        public EtiquetaTO SelecionaEtqPorNumero(int etqNumero, bool comComplementos = false)
        {
            // Selects all columns because the result goes through the full mapping, unlike
            // ImportaDataRow which only needs the key.
            DataSet ds = ListaRegistros("*", this.Tabela, "ETQ_NUMERO = " + etqNumero.ToString(), this.Chave, this.Transaction, false);

            EtiquetaTO to = null;
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                to = new EtiquetaTO();
                to = AtribuiValoresParaTO(to, ds.Tables[0].Rows[0], comComplementos);
            }
            return to;
        }
      
        /// <summary>
        /// The procedure gets no parameters, and every row is mapped with complements and its image
        /// file.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorLoja()
        {
            List<EtiquetaTO> to = new List<EtiquetaTO>();
            EtiquetaTO toAux = new EtiquetaTO();
            DataSet ds = Seleciona("selecionarEtiquetaPorLoja", null);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    toAux = new EtiquetaTO();
                    toAux = AtribuiValoresParaTO(toAux, dr, true);
                    to.Add(toAux);
                }
            }
            return to;
        }

        /// <summary>
        /// Collects TCP_CODIGO from each returned row in result order; duplicates are kept, and the
        /// list is empty when there is no table.
        /// </summary>
        public List<int> SelecionaDetalhesEtiquetaPorEtiqueta(int codigoEtiqueta)
        {
            List<int> etiquetasDisponiveisCopia = new List<int>();

            SqlParameter[] parametros = { new SqlParameter("@ETQ_CODIGO", codigoEtiqueta) };
            
            DataSet ds = Seleciona("selecionaDetalhesEtiquetaPorEtiqueta", parametros);

            if (ds.Tables.Count > 0)
            {
                int tcpCodigo = -1;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    tcpCodigo = Convert.ToInt32(dr["TCP_CODIGO"]);
                    etiquetasDisponiveisCopia.Add(tcpCodigo);
                }
            }

            return etiquetasDisponiveisCopia;
        }

        /// <summary>
        /// Resolves the label of a scale in two steps: the scale's CodEtiquetLoja is mapped to an
        /// ETQ_CODIGO by a query, then that label is fully loaded with complements. Returns null
        /// when the scale has no CodEtiquetLoja or the query finds nothing.
        /// </summary>
        internal EtiquetaTO ConsultaEtiquetaPorCodBalanca(int codBalanca)
        {
            // A separate BalancaNegocio is created for the same unit; it is not registered with
            // this instance's TransactionFacade.
            BalancaNegocio negocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            BalancaTO balancaTO = negocio.SelecionaPorCodigo(codBalanca, true);
                       
            if (balancaTO.CodEtiquetLoja != null)
            {
                SqlParameter[] parametros = { new SqlParameter("@ETL_CODIGO", Convert.ToInt32(balancaTO.CodEtiquetLoja)) };
                DataSet ds = Seleciona("selecionarEtiquetaPorCodigoEtiquetaLoja", parametros);
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    return null;
                return SelecionaPorCodigo(Convert.ToInt32(ds.Tables[0].Rows[0]["ETQ_CODIGO"]), true);
            }
            
            return null;
        }

        /// <summary>
        /// True when the procedure returns at least one row for the pair; the row contents are not
        /// inspected.
        /// </summary>
        public bool ExisteCompatibilidadeModeloBalanca(int codTipoBalanca, int codEtiqueta)
        {
            SqlParameter[] parametros = { new SqlParameter("@TPB_CODIGO", codTipoBalanca),
                                         new SqlParameter("@ETQ_CODIGO", codEtiqueta) };
            DataSet ds = Seleciona("existeCompatibilidadeModeloBalanca", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the first column of the first row, so the procedure must return at least one table
        /// with one row, or the indexers throw.
        /// </summary>
        public int PegaProximoNumeroEtiqueta()
        {
            DataSet dataSet = this.Seleciona("selecionaProximoCodigo");
            Int32 numeroGerado = Convert.ToInt32(dataSet.Tables[0].Rows[0].ItemArray[0]);
            return numeroGerado;
        }
		
        /// <summary>
        /// Efetua a copia da etiqueta, a origem segue a logica de cópia. 
        /// Fazendo copia nas tabelas de conf campo etiqueta, tbdadoetiquetagrafica e as imagens.
        /// </summary>
        /// <param name="numeroNovaEtq">Novo número disponível da etiqueta.</param>
        /// <returns>retorna o numero da nova etiqueta</returns>
        public int CopiaEtiqueta(int numeroNovaEtq)
        {

            // The copy runs in the facade's transaction: connection opened, transaction begun,
            // this object added to the facade, then the command is built with this.Conexao and
            // this.Transaction as they stand at that point.
            TransactionFacade tFac = TransactionFacade.ObtemInstancia(this);
            
            try
            {
                this.AbreConexao();

                tFac.BeginTransaction();
                tFac.Adiciona(this);
                this.AbreConexao();

                string sp = "spCopiaEtiqueta";

                SqlCommand sqlCommand = new SqlCommand(sp, this.Conexao, this.Transaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // The source is the current label, so etiquetaTO.Codigo must hold a numeric key;
                // the copy of field configurations and images is done by the stored procedure.
                sqlCommand.Parameters.AddWithValue("@Etq_codigo_origem", Convert.ToInt32(this.etiquetaTO.Codigo));
                sqlCommand.Parameters.AddWithValue("@Etq_Numero_destino", numeroNovaEtq);

                sqlCommand.ExecuteNonQuery();
                tFac.CommitTransaction();

                // Returns the same number it was given; the method does not check that the number
                // is free, which PegaProximoNumeroEtiqueta can supply.
                return numeroNovaEtq;
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back, the error is logged with class,
                // method and current user, and its message is kept in MensagemErroCadastro before
                // the exception is rethrown.
                tFac.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);

                this.MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally{
                // Runs on success and failure alike, after the commit or rollback.
                this.FinalizaConexao();
            }

            
        }

        /// <summary>
        /// Formata o número da etiqueta para 5 digitos
        /// </summary>
        /// <param name="etqNumero">Número a ser formatado.</param>
        /// <returns>retorna o número formatado em string</returns>
        public static string FormataNumeroEtiqueta(int etqNumero)
        {
            // Pads with leading zeros to at least five digits: 42 becomes "00042"; 123456 is
            // longer and stays "123456" since the format never truncates.
            return string.Format("{0:00000}", etqNumero);
        }

        /// <summary>
        /// Updates a coordinate of the field configuration with a named query template whose
        /// placeholders are {0} value, {1} label code and {2} column name.
        /// </summary>
        public void AtualizaXYConfCampo(string XouY, int valor, int codigoEtq)
        {
            string querySp = LeitorQuery.ObtemInstancia().ObtemQuery("AtualizaXYConfCampo", this.GetType());

            // Keeps only letters, digits and underscores and treats null as empty, so for example
            // "X " becomes "X" and "CFC_Y;" becomes "CFC_Y" before it is placed into the SQL text.
            XouY = new string((XouY ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());

            // valor and codigoEtq are ints, so they are formatted as plain numbers in the query
            // text.
            querySp = string.Format(querySp, valor, codigoEtq, XouY);
                        
            Executa(querySp, null, true);
        }

        /// <summary>
        /// Verifica se a etiqueta está associada a algo.
        /// Caso não esteja retorna 0.
        /// </summary>
        /// <param name="codBalanca">Código da balança.</param>
        /// <param name="codigoEtq">variavel por referencia para retornar o código da etiqueta atualmete associada a balança</param>
        /// <param name="codEtqLoja">variavel por referencia para retornar o código da etiqueta loja atualmete associada a balança</param>
        /// <returns>O número da etiqueta associada à balança.</returns>
        public int SelecionaEtiquetaBalanca(int codBalanca, out int codigoEtq, out int codEtqLoja)
        {
            // Returns the label number and, through the out parameters, the label code and the
            // store-label code of the scale; all three are 0 when nothing is found.
            SqlParameter[] parametros = { new SqlParameter("@BAL_CODIGO", codBalanca) };
            DataSet ds = Seleciona("selecionarEtiquetaBalanca", parametros);

            Int32 etqNumero = 0;
            // The out values are set before the try block so they are always assigned, even if
            // reading the row fails.
            codigoEtq = 0;
            codEtqLoja = 0;
            
            // Conversion errors are swallowed. The three fields are read in order, so if
            // ETL_CODIGO is DBNull the number and label code already read are kept while
            // codEtqLoja stays 0.
            try
            {   
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    etqNumero = Convert.ToInt32(ds.Tables[0].Rows[0]["ETQ_NUMERO"]);
                    codigoEtq = Convert.ToInt32(ds.Tables[0].Rows[0]["ETQ_CODIGO"]);
                    codEtqLoja = Convert.ToInt32(ds.Tables[0].Rows[0]["ETL_CODIGO"]);                    
                }
            }
            catch{}

            return etqNumero;
        }

        /// <summary>
        /// Reads Tables[0] without checking the table count, so the query must return a table; one
        /// height per row, duplicates included.
        /// </summary>
        public List<int> SelecionaAlturaEtiquetas()
        {
            DataSet ds = this.Seleciona("AlturaDasEtiquetas");
            List<int> altEtiquetas = new List<int>();

            foreach (DataRow dr in ds.Tables[0].Rows)
                altEtiquetas.Add(Convert.ToInt32(dr["ETQ_ALTURA"]));

            return altEtiquetas;
        }

        /// <summary>
        /// Overload without an extra field-configuration condition.
        /// </summary>
        private string MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum opcao, params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            return MontaFiltroPorTipoCampo(opcao, string.Empty, tipoCampo);
        }

        /// <summary>
        /// Builds one " and (...)" fragment over field configuration rows whose tcp_codigo is in
        /// the given set, tested on the label and on its secondary labels. filtroConfCampo, when
        /// not empty, is added as an extra condition inside both subqueries.
        /// </summary>
        private string MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum opcao, string filtroConfCampo, params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            string filtroConfCampoExists = string.Empty;
            string filtroAnd = Environment.NewLine + " and ";
            
            string tipoCampos = string.Empty;
            // Builds the comma list from the enum integers: for example values 10 and 11 give
            // ",10" then ",10,11", and removing the first character leaves "10,11". With no values
            // the string is empty and Remove throws ArgumentOutOfRangeException.
            foreach (var campoEtiqueta in tipoCampo)
                tipoCampos = string.Format("{0},{1}", tipoCampos, (Int32)campoEtiqueta);

            tipoCampos = tipoCampos.Remove(0, 1);

            // Example: "CFC_TIPO_CODIGO_BARRAS=3" becomes " and CFC_TIPO_CODIGO_BARRAS=3", which
            // is placed as {1} inside the subqueries.
            if (filtroConfCampo != string.Empty)
                filtroConfCampo = " and " + filtroConfCampo;

            // Only sim takes this branch; nao, and also indiferente if a caller passed it, take
            // the NOT EXISTS branch.
            if (opcao == CamposBoolPesqAvancadaEnum.sim)
            {
                // Matches when the label's own type is not 2 and it has a matching field ({2}), or
                // when any label whose etq_codigo_primaria is this label has a matching field. A
                // type 2 label therefore matches only through its secondary labels.
                filtroAnd += @"( (et.ETQ_TIPO  <> 2 and {2} )  OR
                   exists(select top 1 tbEtiqueta.etq_codigo from tbEtiqueta,  tbconfcampo
                    where tbEtiqueta.etq_codigo_primaria = Et.etq_codigo and
                          tbEtiqueta.etq_codigo = tbConfCampo.etq_codigo and tbConfCampo.tcp_codigo in ({0})  {1} )) ";
                
                // Own-field test that is substituted into the outer fragment as {2}; the alias et
                // must exist in the query that receives the fragment.
                filtroConfCampoExists = " exists(select cfc_codigo from tbConfCampo where  et.etq_codigo = tbConfCampo.etq_codigo and  tbConfCampo.tcp_codigo in ({0}) {1} )";
            }
            else 
            {
                // Negated form: the label must have no matching field itself and none of its
                // secondary labels may have one either; there is no type check here.
                filtroAnd += @"( ({2}) AND 
                          NOT EXISTS (select top 1 tbEtiqueta.etq_codigo from tbEtiqueta,  tbconfcampo
                          where tbEtiqueta.etq_codigo_primaria = Et.etq_codigo and
                          tbEtiqueta.etq_codigo = tbConfCampo.etq_codigo and tbConfCampo.tcp_codigo in ({0})  {1} )) ";
                
                filtroConfCampoExists = " NOT EXISTS(select cfc_codigo from tbConfCampo where  et.etq_codigo = tbConfCampo.etq_codigo and  tbConfCampo.tcp_codigo in ({0}) {1} )";
            }

            // Filled first so its text can be inserted whole into the outer template as {2}.
            filtroConfCampoExists = string.Format(filtroConfCampoExists, tipoCampos, filtroConfCampo);

            // The result contains no braces, so callers can append it to strings that are
            // formatted again later.
            return string.Format(filtroAnd, tipoCampos, filtroConfCampo, filtroConfCampoExists);
        }

        /// <summary>
        /// Shortcut used by the LinhasDescritivo checks, always in the sim form and with no extra
        /// condition.
        /// </summary>
        private string MontaFiltroPorTipoCampo(params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            return MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.sim, tipoCampo);
        }

        /// <summary>
        /// Builds a condition on a tbEtiqueta column that holds when the label or any of its
        /// secondary labels satisfies it. Example: campo ETQ_ROTACIONADA, "=", "1" gives
        /// "(et.ETQ_ROTACIONADA=1 OR exists(... tbEtiqueta.ETQ_ROTACIONADA=1))". The column name,
        /// comparator and value are concatenated as given.
        /// </summary>
        private string MontaFiltroComCampoEtiqueta(CamposBoolPesqAvancadaEnum opcao, string campo, string valorCampo, string comparador = "=")
        {
            string filtroAnd = Environment.NewLine + " and ";
            filtroAnd += Environment.NewLine + "(et." + campo + comparador + valorCampo + " OR " +
            @"        exists(select top 1 tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and " +
            @"        tbEtiqueta." + campo + comparador + valorCampo + ")  ) ";
            return filtroAnd;
        }

        /// <summary>
        /// Returns only Codigo, Numero and Descricao for each match, with no image reads or
        /// complements; an empty list results when the procedure returns null or no table.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorFiltroAvancado(CamposPesquisaAvancada dadosFiltro)
        {
            List<EtiquetaTO> listaEtiquetaPesquisa = new List<EtiquetaTO>();


            // Both fragments are built independently; with all criteria at their defaults both are
            // empty strings.
            string filtroEtqContem = this.MontaFiltroEtiquetaContem(dadosFiltro);
            string filtroEtqNaoContem = this.MontaFiltroEtiquetaNaoContem(dadosFiltro);

            // The fragments travel as string parameters alongside the language and scale type
            // codes.
            SqlParameter[] parametros = { new SqlParameter("@IDM_CODIGO", dadosFiltro.CodigoIdioma) 
            , new SqlParameter("@TPB_CODIGO", dadosFiltro.CodigoTipoBalanca),
                                                            new SqlParameter("@FILTRO_CONTEM", filtroEtqContem),
                                                          new SqlParameter("@FILTRO_NAO_CONTEM", filtroEtqNaoContem) };

            var dsEtiquetas = Seleciona("spSelecionaEtiquetasPorFiltroAvancado", parametros, false, true);

            if (dsEtiquetas != null && dsEtiquetas.Tables.Count > 0)
            {
                foreach (DataRow dr in dsEtiquetas.Tables[0].Rows)
                {
                    EtiquetaTO etqTO = new EtiquetaTO();
                    etqTO.Codigo = dr["ETQ_CODIGO"].ToString();
                    etqTO.Numero = Convert.ToInt32(dr["ETQ_NUMERO"]);
                    etqTO.Descricao = Convert.ToString(dr["ETQ_DESCRICAO"]);
                    listaEtiquetaPesquisa.Add(etqTO);
                }
            }

            return listaEtiquetaPesquisa;
        }

        /// <summary>
        /// Each flag set to nao adds its NOT EXISTS fragment; flags set to sim or indiferente add
        /// nothing here. The field groups mirror those in MontaFiltroEtiquetaContem.
        /// </summary>
        private string MontaFiltroEtiquetaNaoContem(CamposPesquisaAvancada dadosFiltro)
        {
            StringBuilder sbFiltroNaoContem = new StringBuilder();;
            
            if (dadosFiltro.EnderecodaBalanca == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao: dadosFiltro.EnderecodaBalanca, tipoCampo: TipoCampoEtiquetaEnum.SelecionaEnderecoBalanca));
            }

            if (dadosFiltro.Glaciados == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.Glaciados, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPesoGlaciado));
            }
             
            if (dadosFiltro.Departamento_OU_Operador == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.Departamento_OU_Operador, tipoCampo: TipoCampoEtiquetaEnum.SelecionaDepartamentoOuOperadorEnum));
            }

            if (dadosFiltro.PrecoTotal == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.PrecoTotal, tipoCampo: TipoCampoEtiquetaEnum.SelecionaTotalPreco));
            }

            if (dadosFiltro.PrecoPromocional == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.PrecoPromocional, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPrecoPromo));
            }

            if (dadosFiltro.TextoGenerico == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.TextoGenerico, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo,
                TipoCampoEtiquetaEnum.SelecionaTextoDescritivo2, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo3, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo4,
                TipoCampoEtiquetaEnum.SelecionaTextoDescritivo5, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo6 ));
            }
            
            if (dadosFiltro.Lote == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.Lote, tipoCampo: TipoCampoEtiquetaEnum.SelecionaLote));
            }

            if (dadosFiltro.InformacaoNutricional == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.InformacaoNutricional, tipoCampo: TipoCampoEtiquetaEnum.SelecionaInformaçãoNutricional));
            }

            if (dadosFiltro.InformacaoExtra == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.InformacaoExtra, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra2, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra3,
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra4, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra5, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra6, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra7, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra8, 
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra9, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra10, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra11, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra12, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra13, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra14, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra15,
                 TipoCampoEtiquetaEnum.SelecionaMensagemPromocional, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional2, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional3, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional4, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional5));

            }
            
            if (dadosFiltro.Fracionador == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.Fracionador, TipoCampoEtiquetaEnum.SelecionaDataFracionamento,
                TipoCampoEtiquetaEnum.SelecionaDataValidadeFracionamento, TipoCampoEtiquetaEnum.SelecionaHoraFracionamento, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra112, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra113 ));
            }

            if (dadosFiltro.Fornecedor == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.Fornecedor, TipoCampoEtiquetaEnum.SelecionaNomeFornecedor,
                TipoCampoEtiquetaEnum.SelecionaCidadeFornecedor, TipoCampoEtiquetaEnum.SelecionaUFFornecedor, TipoCampoEtiquetaEnum.SelecionaRegistroSIF, TipoCampoEtiquetaEnum.SelecionaCNPJFornecedor));
            }
           
            if (dadosFiltro.Conservacao == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.Conservacao, TipoCampoEtiquetaEnum.SelecionaTemperaturaMax,
                TipoCampoEtiquetaEnum.SelecionaTemperaturaMin, TipoCampoEtiquetaEnum.SelecionaTemperaturaIdeal, TipoCampoEtiquetaEnum.SelecionaPrazoValidadeFracionamento,
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra115, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra116, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra117, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra118, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra119, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra120 ));
            }

            if (dadosFiltro.CampoExtra1 == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra1, TipoCampoEtiquetaEnum.SelecionaCamposExtra1,
                TipoCampoEtiquetaEnum.SelecionaCamposExtra1_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra1_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra121, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra122));
            }

            if (dadosFiltro.CampoExtra2 == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra2, TipoCampoEtiquetaEnum.SelecionaCamposExtra2,
                TipoCampoEtiquetaEnum.SelecionaCamposExtra2_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra2_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra123, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra124));
            }

            if (dadosFiltro.CampoExtra3 == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra3, TipoCampoEtiquetaEnum.SelecionaCamposExtra3,
                TipoCampoEtiquetaEnum.SelecionaCamposExtra3_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra3_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra125, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra126));
            }

            if (dadosFiltro.CampoExtra4 == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra4, TipoCampoEtiquetaEnum.SelecionaCamposExtra4,
                TipoCampoEtiquetaEnum.SelecionaCamposExtra4_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra4_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra127, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra128)); 
            }

            if (dadosFiltro.Drenados == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao:dadosFiltro.Drenados, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPesoDrenado));
            }

            if (dadosFiltro.Hora == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(opcao: dadosFiltro.Hora, tipoCampo: TipoCampoEtiquetaEnum.SelecionaHora));
            }

            // Excludes labels having the EAN13 barcode field with the rotated flag set, on the
            // label or on any secondary label.
            if (dadosFiltro.CodigoBarrasRotacionado == CamposBoolPesqAvancadaEnum.nao)
            {
                string sqlAuxAnd = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS=1";

                sbFiltroNaoContem.Append(MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.nao, sqlAuxAnd, TipoCampoEtiquetaEnum.SelecionaCódigoBarrasEAN13));
            }

            // For the nao case the comparator is "=" with 0, so the condition holds when the label
            // or any secondary label has the value 0; for images that means a zero print option.
            if (dadosFiltro.ImpressaoRotacionada == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImpressaoRotacionada, campo: "ETQ_ROTACIONADA", valorCampo:"0", comparador:"="));
            }

            if (dadosFiltro.ImagemCabecalho == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemCabecalho, campo: "ETQ_OPC_IMP_IMG_CABECALHO", valorCampo: "0", comparador: "="));
            }

            if (dadosFiltro.ImagemItem == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemItem, campo: "ETQ_OPC_IMP_IMG_ITEM", valorCampo:"0", comparador:"="));
            }

            if (dadosFiltro.ImagemRodape == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemRodape, campo: "ETQ_OPC_IMP_IMG_RODAPE", valorCampo:"0", comparador:"="));
            }

            // Plain column test on the label row only, without the secondary-label subquery used
            // by the other conditions.
            if (dadosFiltro.EtiquetaComDadosFlexiveis == CamposBoolPesqAvancadaEnum.nao)
            {
                sbFiltroNaoContem.Append(" and (ETQ_TIPO_IMPRESSAO not in (5,6) ) ");
            }
            
            // An empty builder yields an empty string when no flag is nao.
            return sbFiltroNaoContem.ToString();
        }

        /// <summary>
        /// Each sim flag and each non-default dimension, number, barcode type or line count appends
        /// one " and ..." condition, so all requested conditions must hold together.
        /// </summary>
        private string MontaFiltroEtiquetaContem(CamposPesquisaAvancada dadosFiltro)
        {
            string filtroEtqContem = string.Empty;
                        
            // The size checks accept the label when it or any of its secondary labels has the
            // exact value.
            if (dadosFiltro.Largura != -1)
            {
                filtroEtqContem += @"and (  ETQ_largura = {0} OR " +
                             @"        exists(select tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and " +
                             @"        tbEtiqueta.ETQ_largura = {0})  ) ";

                // string.Format reformats the whole accumulated string. This works because earlier
                // pieces have already had their {0} replaced and contain no braces, and these
                // three numeric blocks run before any field fragments are appended.
                filtroEtqContem = string.Format(filtroEtqContem, dadosFiltro.Largura);
            }
 
            if (dadosFiltro.Altura != -1)
            {
                filtroEtqContem += @"and (  ETQ_altura = {0} OR " +
                             @"        exists(select tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and " +
                             @"        tbEtiqueta.ETQ_altura = {0})  ) ";

                filtroEtqContem = string.Format(filtroEtqContem, dadosFiltro.Altura);
            }

            // Exact number match on the label row only; secondary labels are not considered.
            if (dadosFiltro.NumeroEtiqueta != -1)
            {
                filtroEtqContem += @" and (ETQ_numero = {0} ) ";

                filtroEtqContem = string.Format(filtroEtqContem, dadosFiltro.NumeroEtiqueta);
            }

            if (dadosFiltro.EnderecodaBalanca == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao: dadosFiltro.EnderecodaBalanca, tipoCampo: TipoCampoEtiquetaEnum.SelecionaEnderecoBalanca);
            }

            if (dadosFiltro.Glaciados == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao: dadosFiltro.Glaciados, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPesoGlaciado);
            }

            if (dadosFiltro.Departamento_OU_Operador == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao: dadosFiltro.Departamento_OU_Operador, tipoCampo: TipoCampoEtiquetaEnum.SelecionaDepartamentoOuOperadorEnum);
            }

            if (dadosFiltro.PrecoTotal == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao: dadosFiltro.PrecoTotal, tipoCampo: TipoCampoEtiquetaEnum.SelecionaTotalPreco);
            }

            if (dadosFiltro.PrecoPromocional == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao: dadosFiltro.PrecoPromocional, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPrecoPromo);
            }

            if (dadosFiltro.TextoGenerico == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.TextoGenerico, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo,
                TipoCampoEtiquetaEnum.SelecionaTextoDescritivo2, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo3, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo4,
                TipoCampoEtiquetaEnum.SelecionaTextoDescritivo5, TipoCampoEtiquetaEnum.SelecionaTextoDescritivo6 );
            }

            if (dadosFiltro.Lote == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao:dadosFiltro.Lote, tipoCampo: TipoCampoEtiquetaEnum.SelecionaLote);
            }

            if (dadosFiltro.InformacaoNutricional == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao:dadosFiltro.InformacaoNutricional, tipoCampo: TipoCampoEtiquetaEnum.SelecionaInformaçãoNutricional);
            }

            if (dadosFiltro.InformacaoExtra == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.InformacaoExtra, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra2, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra3,
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra4, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra5, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra6, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra7, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra8, 
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra9, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra10, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra11, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra12, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra13, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra14, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra15,
                 TipoCampoEtiquetaEnum.SelecionaMensagemPromocional, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional2, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional3, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional4, TipoCampoEtiquetaEnum.SelecionaMensagemPromocional5);

            }

            if (dadosFiltro.Fracionador == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.Fracionador, TipoCampoEtiquetaEnum.SelecionaDataFracionamento,
                TipoCampoEtiquetaEnum.SelecionaDataValidadeFracionamento, TipoCampoEtiquetaEnum.SelecionaHoraFracionamento, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra112, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra113 );
            }

            if (dadosFiltro.Fornecedor == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.Fornecedor, TipoCampoEtiquetaEnum.SelecionaNomeFornecedor,
                TipoCampoEtiquetaEnum.SelecionaCidadeFornecedor, TipoCampoEtiquetaEnum.SelecionaUFFornecedor, TipoCampoEtiquetaEnum.SelecionaRegistroSIF, TipoCampoEtiquetaEnum.SelecionaCNPJFornecedor);
            }

             if (dadosFiltro.Conservacao == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.Conservacao, TipoCampoEtiquetaEnum.SelecionaTemperaturaMax,
                TipoCampoEtiquetaEnum.SelecionaTemperaturaMin, TipoCampoEtiquetaEnum.SelecionaTemperaturaIdeal, TipoCampoEtiquetaEnum.SelecionaPrazoValidadeFracionamento,
                TipoCampoEtiquetaEnum.SelecionaInformacaoExtra115, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra116, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra117, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra118, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra119, TipoCampoEtiquetaEnum.SelecionaInformacaoExtra120);
            }
            
            
            if (dadosFiltro.CampoExtra1 == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra1, TipoCampoEtiquetaEnum.SelecionaCamposExtra1,
                TipoCampoEtiquetaEnum.SelecionaCamposExtra1_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra1_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra121,  TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra122);
            }

            if (dadosFiltro.CampoExtra2 == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra2, TipoCampoEtiquetaEnum.SelecionaCamposExtra2,
                	TipoCampoEtiquetaEnum.SelecionaCamposExtra2_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra2_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra123, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra124);
            }

            if (dadosFiltro.CampoExtra3 == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra3, TipoCampoEtiquetaEnum.SelecionaCamposExtra3,
                   TipoCampoEtiquetaEnum.SelecionaCamposExtra3_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra3_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra125, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra126);
            }

            if (dadosFiltro.CampoExtra4 == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra4, TipoCampoEtiquetaEnum.SelecionaCamposExtra4,
                	TipoCampoEtiquetaEnum.SelecionaCamposExtra4_1, TipoCampoEtiquetaEnum.SelecionaCamposExtra4_2, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra127, TipoCampoEtiquetaEnum.SelecionaInformaçãoExtra128);
            }
            
            if (dadosFiltro.Drenados == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao:dadosFiltro.Drenados, tipoCampo: TipoCampoEtiquetaEnum.SelecionaPesoDrenado);
            }

            if (dadosFiltro.Hora == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroPorTipoCampo(opcao:dadosFiltro.Hora, tipoCampo: TipoCampoEtiquetaEnum.SelecionaHora);
            }

            // Any value other than -1 requires an EAN13 barcode field whose CFC_TIPO_CODIGO_BARRAS
            // equals it, on the label or a secondary label.
            if (dadosFiltro.CodigodeBarras != -1)
            {
                string sqlAux = "CFC_TIPO_CODIGO_BARRAS=" + dadosFiltro.CodigodeBarras.ToString();

                filtroEtqContem += MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.sim, sqlAux, TipoCampoEtiquetaEnum.SelecionaCódigoBarrasEAN13);
            }

            // Can combine with the previous condition; both then have to hold, each through its
            // own subquery.
            if (dadosFiltro.CodigoBarrasRotacionado == CamposBoolPesqAvancadaEnum.sim)
            {

                string sqlAux = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS=1";

                filtroEtqContem += MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.sim, sqlAux, TipoCampoEtiquetaEnum.SelecionaCódigoBarrasEAN13);
            }

            // Requires ETQ_ROTACIONADA=1 on the label or any secondary label.
            if (dadosFiltro.ImpressaoRotacionada == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImpressaoRotacionada, campo: "ETQ_ROTACIONADA", valorCampo:"1", comparador:"=");
            }

            // The image conditions use "<>" with 0, so a non-zero print option on the label or any
            // secondary label satisfies them.
            if (dadosFiltro.ImagemCabecalho == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemCabecalho, campo: "ETQ_OPC_IMP_IMG_CABECALHO", valorCampo: "0", comparador: "<>");
            }

            if (dadosFiltro.ImagemItem == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemItem, campo: "ETQ_OPC_IMP_IMG_ITEM", valorCampo:"0", comparador:"<>");
            }

            if (dadosFiltro.ImagemRodape == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += MontaFiltroComCampoEtiqueta(opcao: dadosFiltro.ImagemRodape, campo: "ETQ_OPC_IMP_IMG_RODAPE", valorCampo:"0", comparador:"<>");
            }

            // Example: LinhasDescritivo 3 appends the SelecionaPesoLinha3 field condition in its
            // sim form; 5 or -1 append nothing.
            if (dadosFiltro.LinhasDescritivo != 0)
            {
                if (dadosFiltro.LinhasDescritivo == 1)
                {
                    filtroEtqContem += MontaFiltroPorTipoCampo(TipoCampoEtiquetaEnum.SelecionaPesoLinha);
                }
                else if (dadosFiltro.LinhasDescritivo == 2)
                {
                    filtroEtqContem += MontaFiltroPorTipoCampo(TipoCampoEtiquetaEnum.SelecionaPesoLinha2);
                }
                else if (dadosFiltro.LinhasDescritivo == 3)
                {
                    filtroEtqContem += MontaFiltroPorTipoCampo(TipoCampoEtiquetaEnum.SelecionaPesoLinha3);
                }
                else if (dadosFiltro.LinhasDescritivo == 4)
                {
                    filtroEtqContem += MontaFiltroPorTipoCampo(TipoCampoEtiquetaEnum.SelecionaPesoLinha4);
                }
            }

            // Same plain column test as in the negative builder, with in instead of not in.
            if (dadosFiltro.EtiquetaComDadosFlexiveis == CamposBoolPesqAvancadaEnum.sim)
            {
                filtroEtqContem += " and (ETQ_TIPO_IMPRESSAO in (5,6) ) ";
            }
            
            // Starts with " and" when not empty, since every piece is built with a leading and.
            return filtroEtqContem;
        }

        /// <summary>
        /// Finds the key for a label number, first in the caller's list and then in the database.
        /// Example: a list entry with Numero 5 and Codigo "12" gives 12 for etqNum 5; an absent
        /// number goes to TentaAdicionarEtiquetaLoja, which may also append to the list.
        /// </summary>
        public int LocalizaCodigoEtiqueta(int etqNum, IList<EtiquetaTO> lista)
		{
            int etiquetaCodigo = 0;
            // Only the first match is used when the list holds the same number twice.
            var queryRetorno = lista.Where(p => p.Numero == etqNum);
            if (queryRetorno != null && queryRetorno.Any())
                etiquetaCodigo = Convert.ToInt32(queryRetorno.First().Codigo);

            // A found entry whose Codigo parses to 0 is also treated as not found.
            if (etiquetaCodigo == 0)
                etiquetaCodigo = TentaAdicionarEtiquetaLoja(etqNum, lista);

			return etiquetaCodigo;
		}

        /// <summary>
        /// Looks the number up in the database with fresh business objects for the same unit. When
        /// found, the label is passed to EtiquetaLojaNegocio.ManipulaEtiquetaLoja together with an
        /// empty second list, and its key is returned; otherwise 0.
        /// </summary>
        private int TentaAdicionarEtiquetaLoja(int etqNum, IList<EtiquetaTO> lista)
        {
            int etiquetaCodigo = 0;

            EtiquetaLojaNegocio etqLojaNegocio = new EtiquetaLojaNegocio(this.NumeroUnidadeNegocio);
            EtiquetaNegocio etqNegocio = new EtiquetaNegocio(this.NumeroUnidadeNegocio);

            // After Localiza succeeds the code reads etqNegocio.etiquetaTO, relying on that call
            // having filled it with the located label.
            if (etqNegocio.Localiza("ETQ_NUMERO", etqNum.ToString()))
            {
                var listaEtqLoja = new List<EtiquetaTO>();
                listaEtqLoja.Add(etqNegocio.etiquetaTO);

                etqLojaNegocio.ManipulaEtiquetaLoja(listaEtqLoja,
                    new List<EtiquetaLojaTO>());

                etiquetaCodigo = Convert.ToInt32(etqNegocio.etiquetaTO.Codigo);
                // Adding the label to the caller's list lets later calls for the same number be
                // answered from the list without another database lookup.
                lista.Add(etqNegocio.etiquetaTO);
            }

            return etiquetaCodigo;
        }
	}
}
