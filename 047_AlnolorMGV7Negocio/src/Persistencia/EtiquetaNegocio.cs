/*
 * Reads and writes label records of tbEtiqueta, converting between database rows, EtiquetaTO
 * objects and SQL parameter arrays on top of the AbstractNegocio record machinery. The etiquetaTO
 * property is the current record. AtualizaDados and ImportaDataRow fill it, ValorPadrao and
 * LimpaCampos reset it, and ObtemParametros turns it, together with the base Codigo, into the
 * parameters for the current record. Most reads map rows through AtribuiValoresParaTO, whose flags
 * decide per row whether field configurations and preview images are loaded; a few lightweight
 * lists copy only code, number and description. The advanced search turns a CamposPesquisaAvancada
 * into two SQL condition strings, one for required features and one for excluded ones, and passes
 * both to a selection as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.MGV7.Comuns.Enums.TipoCampoEtiquetaEnum;
using InterfaceNegocio = Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// The primary key is ETQ_CODIGO, but the label number ETQ_NUMERO acts as a second identity.
    /// ImportaDataRow matches imported rows by it, ValidaInserir refuses a duplicate of it, and
    /// SelecionaEtqPorNumero and TentaAdicionarEtiquetaLoja look records up by it.
    /// </summary>
    public class EtiquetaNegocio : AbstractNegocio, InterfaceNegocio.IEtiquetaNegocio, InterfaceNegocio.IAbstractNegocio, InterfaceNegocio.INegocio, InterfaceNegocio.ICadastro, InterfaceNegocio.IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Current record shared by the instance. ConstroiClasse and ImportaDataRow replace it, and
        /// AtualizaDados and ValorPadrao change it in place. ObtemParametros, CopiaEtiqueta,
        /// AtualizaIndiceAtual and SelecionaEtiquetasSecundarias read it, so a record must be
        /// loaded before those calls. SelecionaEtqPorNumero declares a local of the same name and
        /// leaves this property alone.
        /// </summary>
        public EtiquetaTO etiquetaTO { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Sets the table name and key column that ListaRegistros and ImportaDataRow use, and
        /// creates an empty etiquetaTO. This way ValorPadrao and ObtemParametros never meet a null
        /// record right after construction. Both constructors run it after the base constructor.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbEtiqueta";
            Chave = "ETQ_CODIGO";
            etiquetaTO = new EtiquetaTO();
        }

        #region Construtores

        /// <summary>
        /// The unit number goes to the base class and is read back later as NumeroUnidadeNegocio.
        /// ConsultaEtiquetaPorCodBalanca, TentaAdicionarEtiquetaLoja,
        /// ObtemVariaveisEtiquetaParaCarga and the complement loading in AtribuiValoresParaTO pass
        /// it on to the objects they create.
        /// </summary>
        public EtiquetaNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Leaves the unit number to the base class's parameterless constructor. The table, key and
        /// empty record are set the same way as in the other constructor.
        /// </summary>
        public EtiquetaNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        /// <summary>
        /// Inserts or updates one imported row. It decides from ETQ_NUMERO whether the label
        /// already exists, maps the row into a fresh etiquetaTO, then saves. The row must carry
        /// every column AtribuiValoresParaTO reads unconditionally, because the whole row is mapped
        /// before Salva runs.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            // The number is the match key. A DBNull or non-numeric value throws here, before
            // anything is read or written.
            int numeroEtiqueta = Convert.ToInt32(dados["ETQ_NUMERO"]);
            // Only the key column is fetched, filtered on ETQ_NUMERO and run in the current
            // Transaction. The number is an int, so the filter text holds only digits and an
            // optional sign.
            DataSet dsEtq = ListaRegistros(Chave, Tabela, "ETQ_NUMERO = " + numeroEtiqueta, Chave, Transaction, false);

            if (dsEtq.Tables.Count > 0 && dsEtq.Tables[0].Rows.Count > 0)
            {
                // Existing label: the stored key overwrites the row's ETQ_CODIGO, so the mapped TO
                // carries the same code that Codigo will send as @ETQ_CODIGO. For example, number
                // 15 stored under code 240 turns the row's key into 240, whatever it held before.
                NovoRegistro = false;
                Codigo = dsEtq.Tables[0].Rows[0][Chave].ToString();
                dados[Chave] = Codigo;
            }
            else
            {
                // No match: the record is treated as new with an empty Codigo. The mapping still
                // copies the row's own ETQ_CODIGO into etiquetaTO.Codigo, but ObtemParametros
                // takes @ETQ_CODIGO from Codigo, not from the TO.
                NovoRegistro = true;
                Codigo = String.Empty;
            }

            etiquetaTO = new EtiquetaTO();
            // comComplementos false skips the field configuration list. carregaImagem true reads
            // the stored preview image for this number into FotoEtiqueta.
            AtribuiValoresParaTO(etiquetaTO, dados, false, true);
            // Salva runs only after NovoRegistro, Codigo and etiquetaTO have all been set for this
            // row.
            Salva();
        }

        #region AbstractNegocio

        /// <summary>
        /// Loads the first row of the first table into the current record and ignores any extra
        /// rows. An empty DataSet or an empty first table clears the record through LimpaCampos
        /// instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0)
            {
                if (dados.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dados.Tables[0].Rows[0];

                    // The existing etiquetaTO instance is filled in place, with complements and
                    // image, so references to it held elsewhere see the new values.
                    AtribuiValoresParaTO(etiquetaTO, dr);

                    // Codigo is kept in step with the row's key because ObtemParametros takes
                    // @ETQ_CODIGO from Codigo, not from the TO.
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

            // Raised on every path. When the record was cleared, listeners first get the
            // empty-record event from LimpaCampos and then this one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// The navigation index is the label number, not the key: Numero 37 gives "37". The base
        /// behaviour is used only when etiquetaTO is null.
        /// </summary>
        protected override void AtualizaIndiceAtual()
        {
            if (etiquetaTO != null)
                IndiceAtual = etiquetaTO.Numero.ToString();
            else
                base.AtualizaIndiceAtual();
        }

        #endregion

        #region Inserir, Alterar e Excluir

        /// <summary>
        /// Resets the editable fields of the current record: zeros, empty description, no image
        /// options, no photo, no language and the common price type. Codigo, Data,
        /// HashFotoEtiqueta, CamposEtiqueta and OrdemFlexibilizacaoTotal are left as they were;
        /// LimpaCampos clears Codigo separately.
        /// </summary>
        public void ValorPadrao()
        {
            etiquetaTO.Numero = 0;
            etiquetaTO.Descricao = String.Empty;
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
            etiquetaTO.OpcImpImgCabecalho = OpcaoImpressaoImagemEnum.nao_utilizar;
            etiquetaTO.OpcImpImgRodape = OpcaoImpressaoImagemEnum.nao_utilizar;
            etiquetaTO.OpcImpImgItem = OpcaoImpressaoImagemEnum.nao_utilizar;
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
            // A null language makes ObtemParametros send DBNull for @IDM_CODIGO.
            etiquetaTO.Idioma = null;
            etiquetaTO.TipoPreco = TipoPrecoEtiquetaEnum.Etiqueta_comum;
        }

        /// <summary>
        /// Clears the key before the fields, so the record is left with an empty Codigo, then
        /// raises the empty-record event. AtualizaDados calls this when it has no row to show.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@ETQ_CODIGO",Codigo),
                new SqlParameter("@ETQ_NUMERO",etiquetaTO.Numero),
                new SqlParameter("@ETQ_DESCRICAO",etiquetaTO.Descricao),
                new SqlParameter("@ETQ_TAM_DESCRITIVO",etiquetaTO.TamDescritivo),
                new SqlParameter("@ETQ_LINHAS_DESCRITIVO",etiquetaTO.LinhasDescritivo),
                new SqlParameter("@ETQ_TAM_IE",etiquetaTO.TamIe),
                new SqlParameter("@ETQ_LINHAS_IE",etiquetaTO.LinhasIe),
                new SqlParameter("@ETQ_TAM_TEXTO_GENERICO",etiquetaTO.TamTextoGenerico),
                new SqlParameter("@ETQ_LINHAS_TEXTO_GENERICO",etiquetaTO.LinhasTextoGenerico),
                new SqlParameter("@ETQ_LIMITE_PIXELS",etiquetaTO.LimitePixels),
                new SqlParameter("@ETQ_TIPO",etiquetaTO.Tipo),
                new SqlParameter("@ETQ_X_IMG_CABECALHO",etiquetaTO.XImgCabecalho),
                new SqlParameter("@ETQ_Y_IMG_CABECALHO",etiquetaTO.YImgCabecalho),
                new SqlParameter("@ETQ_ALTURA_IMG_CABECALHO",etiquetaTO.AlturaImgCabecalho),
                new SqlParameter("@ETQ_LARGURA_IMG_CABECALHO",etiquetaTO.LarguraImgCabecalho),
                new SqlParameter("@ETQ_X_IMG_ITEM",etiquetaTO.XImgItem),
                new SqlParameter("@ETQ_Y_IMG_ITEM",etiquetaTO.YImgItem),
                new SqlParameter("@ETQ_ALTURA_IMG_ITEM",etiquetaTO.AlturaImgItem),
                new SqlParameter("@ETQ_LARGURA_IMG_ITEM",etiquetaTO.LarguraImgItem),
                new SqlParameter("@ETQ_X_IMG_RODAPE",etiquetaTO.XImgRodape),
                new SqlParameter("@ETQ_Y_IMG_RODAPE",etiquetaTO.YImgRodape),
                new SqlParameter("@ETQ_ALTURA_IMG_RODAPE",etiquetaTO.AlturaImgRodape),
                new SqlParameter("@ETQ_LARGURA_IMG_RODAPE",etiquetaTO.LarguraImgRodape),
                new SqlParameter("@ETQ_OPC_IMP_IMG_CABECALHO",etiquetaTO.OpcImpImgCabecalho),
                new SqlParameter("@ETQ_OPC_IMP_IMG_RODAPE",etiquetaTO.OpcImpImgRodape),
                new SqlParameter("@ETQ_OPC_IMP_IMG_ITEM",etiquetaTO.OpcImpImgItem),
                new SqlParameter("@ETQ_QTD_ETIQUETAS_ASSOCIADAS",etiquetaTO.QtdEtiquetasAssociadas),
                new SqlParameter("@ETQ_NUMERO_ETIQUETA",etiquetaTO.NumeroEtiqueta),
                new SqlParameter("@ETQ_CODIGO_PRIMARIA",Metodos.NullAsDBNull(etiquetaTO.CodigoPrimaria)),
                new SqlParameter("@ETQ_TIPO_IMPRESSAO",etiquetaTO.TipoImpressao),
                new SqlParameter("@ETQ_TIPO_FLEXIBILIZACAO",etiquetaTO.TipoFlexibilizacao),
                new SqlParameter("@ETQ_TAM_IN",etiquetaTO.TamIn),
                new SqlParameter("@ETQ_ALTURA",etiquetaTO.Altura),
                new SqlParameter("@ETQ_LARGURA",etiquetaTO.Largura),
                new SqlParameter("@ETQ_ITENS_POR_RAM",etiquetaTO.ItensPorRAM),
                new SqlParameter("@ETQ_ROTACIONADA", Metodos.NullAsDBNull(etiquetaTO.Rotacionada)),
                null,
                null,
                null
            };

            //trata Idioma
            object codigoIdioma = DBNull.Value;
            // Language is optional. With no Idioma the parameter carries DBNull; otherwise it
            // carries the language's Codigo as stored in the TO.
            if (etiquetaTO.Idioma != null)
            {
                codigoIdioma = etiquetaTO.Idioma.Codigo;
            }
            // These three assignments fill the null placeholders at indexes 36, 37 and 38. If the
            // array length or the number of inline entries changes, these indexes must change with
            // them.
            parametros[36] = new SqlParameter("@IDM_CODIGO", codigoIdioma);
            parametros[37] = new SqlParameter("@ETQ_TIPO_PRECO", etiquetaTO.TipoPreco);
            // NullAsDBNull is also applied to CodigoPrimaria and Rotacionada above, so those
            // optional values can reach the database as NULL.
            parametros[38] = new SqlParameter("@ETQ_CFG_FLEXIBILIZACAO_TOTAL", Metodos.NullAsDBNull(etiquetaTO.OrdemFlexibilizacaoTotal));
            return parametros;
        }

        /// <summary>
        /// Refuses to insert a label whose number already exists, found through a lookup by
        /// ETQ_NUMERO. In that case it raises DadosInvalidosException with message code "70";
        /// otherwise the base validation runs next.
        /// </summary>
        internal override void ValidaInserir()
        {
            if (SelecionaEtqPorNumero(etiquetaTO.Numero) != null)
                throw new DadosInvalidosException("70");
            base.ValidaInserir();
        }

        /// <summary>
        /// Insertion is handed entirely to the base InsereComAutoincremento; this class adds no
        /// insert logic of its own.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        #endregion

        #region Selecoes

        /// <summary>
        /// Returns the labels the named query yields for a scale type, after one blank entry whose
        /// Codigo is null. The list therefore always has at least one element: with 3 matching rows
        /// it holds 4 items, and index 0 is the blank choice.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorTipoBalancaELoja(int codigoTipoBalanca)
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();

            EtiquetaTO et = new EtiquetaTO();
            et.Codigo = null; //adiciona opção vazia, para permitir não informar etiqueta
            listaRetorno.Add(et);

            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@TPB_CODIGO", codigoTipoBalanca) };

            EtiquetaTO etiqueta;
            DataSet dsRetorno;
            // Differs from SelecionaEtiquetasPorTipoBalanca only in the query name; both pass the
            // scale type as @TPB_CODIGO.
            dsRetorno = Seleciona("selecionarEtiquetaPorTipoBalancaELoja", param);

            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    // The default flags load field configurations and the preview image for every
                    // row, so each row triggers its own extra lookups.
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr);
                    listaRetorno.Add(etiqueta);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Same shape as the method above, including the leading blank entry, but runs
        /// selecionarEtiquetaPorTipoBalanca. Callers can treat a null Codigo as "no label chosen".
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorTipoBalanca(int codigoTipoBalanca)
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();

            EtiquetaTO et = new EtiquetaTO();
            et.Codigo = null; //adiciona opção vazia, para permitir não informar etiqueta
            listaRetorno.Add(et);

            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@TPB_CODIGO", codigoTipoBalanca) };

            EtiquetaTO etiqueta;
            DataSet dsRetorno;
            dsRetorno = Seleciona("selecionarEtiquetaPorTipoBalanca", param);

            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr);
                    listaRetorno.Add(etiqueta);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Central row-to-TO mapper used by most reads; it fills the instance passed in and returns
        /// that same instance. Columns up to ETQ_ITENS_POR_RAM are required: a missing column
        /// throws ArgumentException, and a DBNull in an integer or date column throws
        /// InvalidCastException. comComplementos adds the field configuration list, and
        /// carregaImagem adds the preview image bytes.
        /// </summary>
        private EtiquetaTO AtribuiValoresParaTO(EtiquetaTO etiqueta, DataRow drAtual, bool comComplementos = true, bool carregaImagem = true)
        {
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
            // The image options are cast from their integers with no range check. A stored value
            // outside OpcaoImpressaoImagemEnum still becomes an enum value, and it counts as
            // "image in use" in VerificaSeEtiquetaTrabalhaComImagem because it differs from
            // nao_utilizar.
            etiqueta.OpcImpImgCabecalho = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_CABECALHO"]);
            etiqueta.OpcImpImgRodape = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_RODAPE"]);
            etiqueta.OpcImpImgItem = (OpcaoImpressaoImagemEnum)Convert.ToInt32(drAtual["ETQ_OPC_IMP_IMG_ITEM"]);
            etiqueta.QtdEtiquetasAssociadas = Convert.ToInt32(drAtual["ETQ_QTD_ETIQUETAS_ASSOCIADAS"]);
            etiqueta.NumeroEtiqueta = Convert.ToInt32(drAtual["ETQ_NUMERO_ETIQUETA"]);
            // ETQ_DATA is only read: ObtemParametros sends no date parameter, and ValorPadrao does
            // not reset Data.
            etiqueta.Data = Convert.ToDateTime(drAtual["ETQ_DATA"]);
            // A primary code that cannot be cast to int? becomes null instead of failing the whole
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

            // Without carregaImagem, FotoEtiqueta keeps whatever the passed instance held; for the
            // fresh TOs used in this class that is its default.
            if (carregaImagem)
            {
                etiqueta.FotoEtiqueta = CarregaFotoEtiqueta(etiqueta.Numero);
            }
            // The hash is read on every call, even when the image bytes are skipped, so each
            // mapped row makes at least one preview lookup by label number.
            etiqueta.HashFotoEtiqueta = CarregaHashFotoEtiqueta(etiqueta.Numero);
            // Rotacionada is read through DBNullAsBoolean rather than a Convert call like the
            // columns above.
            etiqueta.Rotacionada = Metodos.DBNullAsBoolean(drAtual["ETQ_ROTACIONADA"]);


            if (comComplementos)
            {
                // The field configuration reader comes from the TransactionFacade for this
                // instance and the same unit. It gets EtqCodigo set to this label's code before
                // SelecionaTOs. Codigo must be integer text, or Convert.ToInt32 throws.
                ConfCampoEtiquetaNegocio confCampoNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<ConfCampoEtiquetaNegocio>(NumeroUnidadeNegocio);
                confCampoNegocio.confCampoEtiquetaTO.EtqCodigo = Convert.ToInt32(etiqueta.Codigo);
                etiqueta.CamposEtiqueta = confCampoNegocio.SelecionaTOs();
            }


            // The language starts at code "1" and is replaced only when the result set has an
            // IDM_CODIGO column, so queries without that column still map.
            IdiomaTO idiomaConsultado = new IdiomaTO()
            {
                Codigo = "1" // código português
            };
            if (drAtual.Table.Columns.Contains("IDM_CODIGO"))
                idiomaConsultado.Codigo = Metodos.DBNullAsInt(drAtual["IDM_CODIGO"], 0).ToString();
            etiqueta.Idioma = idiomaConsultado;

            // ETQ_TIPO_PRECO and ETQ_CFG_FLEXIBILIZACAO_TOTAL are optional columns too. When a
            // column is absent, TipoPreco or OrdemFlexibilizacaoTotal keeps the value the instance
            // already had.
            if (drAtual.Table.Columns.Contains("ETQ_TIPO_PRECO"))
                etiqueta.TipoPreco = (TipoPrecoEtiquetaEnum)Convert.ToInt32(drAtual["ETQ_TIPO_PRECO"]);

            if (drAtual.Table.Columns.Contains("ETQ_CFG_FLEXIBILIZACAO_TOTAL"))
                etiqueta.OrdemFlexibilizacaoTotal = Metodos.DBNullAsString(drAtual["ETQ_CFG_FLEXIBILIZACAO_TOTAL"]);
            return etiqueta;
        }

        /// <summary>
        /// Opens its own ImagemPreviewEtiquetaNegocio, disposed when the method returns. When no
        /// preview record exists for the number, it returns an empty array rather than null.
        /// </summary>
        private byte[] CarregaFotoEtiqueta(int numeroEtiqueta)
        {
            using (var imagemPreviewEtiquetaNegocio = new ImagemPreviewEtiquetaNegocio())
            {
                ImagemPreviewEtiquetaTO imagem = imagemPreviewEtiquetaNegocio.RecuperaImagemPreviewEtiqueta(numeroEtiqueta);

                if (imagem == null)
                    return new byte[] { };

                return imagem.Imagem;
            }
        }

        /// <summary>
        /// Same pattern for the image hash. Whatever RecuperaHashImagemEtiqueta returns is passed
        /// through unchanged.
        /// </summary>
        private string CarregaHashFotoEtiqueta(int numeroEtiqueta)
        {
            using (var imagemPreviewEtiquetaNegocio = new ImagemPreviewEtiquetaNegocio())
            {
                string hashImagem = imagemPreviewEtiquetaNegocio.RecuperaHashImagemEtiqueta(numeroEtiqueta);
                return hashImagem;
            }
        }

        /// <summary>
        /// The base override always asks for the complete set: the query with derived labels, field
        /// configurations and images.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs(true);
        }
        /// <summary>
        /// comComplementos drives two things at once: which query runs and whether each row gets
        /// its field configurations. Images are loaded for every row, because the mapper's
        /// carregaImagem default is true.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(bool comComplementos)
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();

            DataSet dsRetorno = null;

            if (comComplementos)
                dsRetorno = Seleciona("selecionarTodos");
            else
                dsRetorno = Seleciona("selecionarTodosSemDerivadas");

            if (dsRetorno.Tables.Count > 0)
            {
                EtiquetaTO etiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr, comComplementos);

                    listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Separates the three choices that SelecionaTOs ties together: comDerivadas picks the
        /// query, comCampos the field configurations, and comImagens the preview bytes. For
        /// example, (false, false, false) runs selecionarTodosSemDerivadas and still loads the hash
        /// for each row.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetaTOs(bool comDerivadas, bool comCampos, bool comImagens)
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();

            DataSet dsRetorno = null;

            if (comDerivadas)
                dsRetorno = Seleciona("selecionarTodos");
            else
                dsRetorno = Seleciona("selecionarTodosSemDerivadas");

            if (dsRetorno.Tables.Count > 0)
            {
                EtiquetaTO etiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr, comCampos, comImagens);

                    listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }


        /// <summary>
        /// Reports whether the label linked to a store-label code uses any image. Only the first
        /// returned row decides: false when the item, footer and header options are all
        /// nao_utilizar, true otherwise. With no table or no rows the answer is true.
        /// </summary>
        public bool VerificaSeEtiquetaTrabalhaComImagem(int codEtiquetaLoja)
        {
            DataSet dsRetorno = null;

            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ETL_CODIGO", codEtiquetaLoja) };

            dsRetorno = Seleciona("selecionarEtiquetaPorCodigoEtiquetaLoja", param);

            if (dsRetorno.Tables.Count > 0)
            {
                EtiquetaTO etiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr, false, true);
                    if (etiqueta.OpcImpImgItem == OpcaoImpressaoImagemEnum.nao_utilizar
                        && etiqueta.OpcImpImgRodape == OpcaoImpressaoImagemEnum.nao_utilizar
                        && etiqueta.OpcImpImgCabecalho == OpcaoImpressaoImagemEnum.nao_utilizar)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Light list for pickers. It runs the same selecionarTodos query as the full load but
        /// copies only code, number and description, so no field configurations, images or hashes
        /// are fetched.
        /// </summary>
        public List<EtiquetaTO> SelecionaApenasCamposPrincipais()
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();
            DataSet dsRetorno = dsRetorno = Seleciona("selecionarTodos");

            if (dsRetorno.Tables.Count > 0)
            {
                EtiquetaTO etiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta.Codigo = dr["ETQ_CODIGO"].ToString();
                    etiqueta.Numero = Convert.ToInt32(dr["ETQ_NUMERO"]);
                    etiqueta.Descricao = Convert.ToString(dr["ETQ_DESCRICAO"]);
                    listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Lists the labels whose primary is codigoEtq, with or without field configurations and
        /// always with images. The self-exclusion below compares against the current etiquetaTO, so
        /// it only takes effect once that record is loaded.
        /// </summary>
        public List<AbstractTO> SelecionaEtiquetasSecundarias(int codigoEtq, bool selecionaComplementos)
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();

            SqlParameter[] param = new SqlParameter[] {new SqlParameter("@ETQ_CODIGO_PRIMARIA", codigoEtq)};
            DataSet dsRetorno = Seleciona("selecionarEtiquetasSecundarias", param);

            if (dsRetorno.Tables.Count > 0)
            {
                EtiquetaTO etiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    // The comparison is between Codigo strings. With the current Codigo "12", a
                    // returned row whose key is 12 is dropped; an empty current Codigo drops
                    // nothing.
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr, selecionaComplementos);

                    if (etiqueta.Codigo != this.etiquetaTO.Codigo) // Nunca adiciona a própria etiqueta!
                        listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Fetches one label by key and returns null when the query yields no table or no row. The
        /// parameter array is the full ObtemParametros set for the current record with slot 0
        /// replaced by the requested code, so the query receives all 39 parameters and the current
        /// record is not changed.
        /// </summary>
        public EtiquetaTO SelecionaPorCodigo(int codigo, bool comComplementos = true)
        {
            EtiquetaTO etiqueta = new EtiquetaTO();
            SqlParameter[] param = ObtemParametros();
            param[0] = new SqlParameter("@ETQ_CODIGO", codigo);
            DataSet dsRetorno = Seleciona("selecionarPorCodigo", param);

            if (dsRetorno.Tables.Count > 0)
            {
                if (dsRetorno.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dsRetorno.Tables[0].Rows[0];
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr, comComplementos);
                }
                else
                    return null;
            }
            else
                return null;
            return etiqueta;
        }

        /// <summary>
        /// Reads one label by number on a connection opened just for this call, using query text
        /// looked up by name for this.Tipo instead of the Seleciona helper. It returns null when no
        /// row matches, or when the lookup yields empty query text, because then nothing is filled
        /// and the DataSet has no tables.
        /// </summary>
        public EtiquetaTO SelecionaPorNumeroEtiquetaSemModoSupervisao(int codigo, bool comComplementos = true)
        {
            EtiquetaTO etiqueta = null;

            try
            {
                using (DataSet dsRetorno = new DataSet())
                {
                    // AbreConexaoParaMetodo pairs with FinalizaConexao in the finally block, which
                    // runs on every exit, including the early null returns inside the using.
                    AbreConexaoParaMetodo();
                   SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ETQ_NUMERO", codigo) };
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarEtiquetaPorNumeroSemSupervisao", this.Tipo);
                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                cmd.Parameters.AddRange(param);
                                adapter.Fill(dsRetorno);
                            }
                        }
                    }

                    if (dsRetorno.Tables.Count > 0)
                    {
                        if (dsRetorno.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = dsRetorno.Tables[0].Rows[0];
                            etiqueta = new EtiquetaTO();
                            etiqueta = AtribuiValoresParaTO(etiqueta, dr, comComplementos);
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the current user's code and reported through
                // ChamaErroEvento instead of being thrown. The return value is whatever etiqueta
                // held at that point: null if the query failed, or the TO created for the row,
                // partly filled, if the mapping threw.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
                return etiqueta;
            }
            finally
            {
                FinalizaConexao();
            }

            return etiqueta;
            }

        /// <summary>
        /// Looks a label up by number, with all columns, in the current Transaction, and returns
        /// null when nothing matches; complements are off by default. ValidaInserir uses it as its
        /// duplicate check. The local etiquetaTO hides the property, so the current record is left
        /// untouched.
        /// </summary>
        public EtiquetaTO SelecionaEtqPorNumero(int etqNumero, bool comComplementos = false)
        {
            DataSet dsRetorno = ListaRegistros("*", Tabela, "ETQ_NUMERO = " + etqNumero, Chave, Transaction, false);
            EtiquetaTO etiquetaTO = null;
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                etiquetaTO = new EtiquetaTO();
                etiquetaTO = AtribuiValoresParaTO(etiquetaTO, dsRetorno.Tables[0].Rows[0], comComplementos);
            }

            return etiquetaTO;
        }

        /// <summary>
        /// Maps every row of selecionarEtiquetaPorLoja with complements and images. An empty result
        /// gives an empty list, without the blank entry the scale-type lists add.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorLoja()
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();
            EtiquetaTO etiqueta = new EtiquetaTO();

            DataSet dsRetorno = Seleciona("selecionarEtiquetaPorLoja");

            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta = AtribuiValoresParaTO(etiqueta, dr);
                    listaRetorno.Add(etiqueta);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Returns the TCP_CODIGO of every row for the given label code, in query order with
        /// duplicates kept; no rows give an empty list.
        /// </summary>
        public List<int> SelecionaDetalhesEtiquetaPorEtiqueta(int codigoEtiqueta)
        {
            List<int> listaRetorno = new List<int>();
            DataSet dsRetorno;
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ETQ_CODIGO", codigoEtiqueta) };
            dsRetorno = Seleciona("selecionaDetalhesEtiquetaPorEtiqueta", param);

            if (dsRetorno.Tables.Count > 0)
            {
                int detalheEtiqueta;
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    detalheEtiqueta = Convert.ToInt32(dr["TCP_CODIGO"]);
                    listaRetorno.Add(detalheEtiqueta);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Resolves the label configured for a scale in two lookups. The scale record gives its
        /// store-label code, and that code gives the label code, which is then loaded in full.
        /// balTO is dereferenced directly, so the scale must exist.
        /// </summary>
        internal EtiquetaTO ConsultaEtiquetaPorCodBalanca(int codBalanca)
        {
            EtiquetaTO etiquetaTO;

            BalancaNegocio balNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            BalancaTO balTO = balNegocio.SelecionaPorCodigo(codBalanca);
            // A scale with no store label gives null. The store-label code is resolved to the
            // label code before SelecionaPorCodigo is called.
            if (balTO.CodEtiquetLoja != null)
            {
                // CodEtiquetLoja is converted to int for @ETL_CODIGO. A store-label code that
                // matches no label row ends the search with null.
                SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ETL_CODIGO", Convert.ToInt32(balTO.CodEtiquetLoja)) };
                DataSet dsEtqLoja = Seleciona("selecionarEtiquetaPorCodigoEtiquetaLoja", param);
                if (dsEtqLoja.Tables.Count == 0 || dsEtqLoja.Tables[0].Rows.Count == 0)
                    return null;
                // SelecionaPorCodigo loads field configurations and images by default, and it
                // returns null itself if the code has no row.
                etiquetaTO = SelecionaPorCodigo(Convert.ToInt32(dsEtqLoja.Tables[0].Rows[0]["ETQ_CODIGO"]));
                return etiquetaTO;
            }
            return null;
        }

        /// <summary>
        /// True when the compatibility query returns at least one row for this scale type and label
        /// code; the content of the rows is ignored.
        /// </summary>
        public Boolean ExisteCompatibilidadeModeloBalanca(int codTipoBalanca, int codEtiqueta)
        {
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@TPB_CODIGO", codTipoBalanca);
            param[1] = new SqlParameter("@ETQ_CODIGO", codEtiqueta);

            DataSet dsRetorno = Seleciona("existeCompatibilidadeModeloBalanca", param);

            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads the first column of the first row of selecionaProximoCodigo. With no table or row
        /// the indexing throws, and a DBNull value makes Convert.ToInt32 throw.
        /// </summary>
        public int PegaProximoNumeroEtiqueta()
        {
            return Convert.ToInt32(this.Seleciona("selecionaProximoCodigo").Tables[0].Rows[0].ItemArray[0]);
        }

        /// <summary>
        /// Copies the current label to a new number by running the stored procedure spCopiaEtiqueta
        /// inside one transaction. The source is this.etiquetaTO.Codigo, so a record must be loaded
        /// first. A Codigo that is not integer text throws inside the try and is rolled back like
        /// any other failure. On success the method returns numeroNovaEtq unchanged.
        /// </summary>
        public int CopiaEtiqueta(int numeroNovaEtq)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();
                // The instance joins the facade after BeginTransaction, and the command is then
                // built with this.Transaction, so the copy runs under the transaction that the
                // facade commits or rolls back.
                transactionFacade.Adiciona(this);

                this.AbreConexao();
                SqlCommand command = new SqlCommand("spCopiaEtiqueta", this.Conexao, this.Transaction);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@Etq_codigo_origem", Convert.ToInt32(this.etiquetaTO.Codigo));
                command.Parameters.AddWithValue("@Etq_Numero_destino", numeroNovaEtq);
                command.ExecuteNonQuery();

                transactionFacade.CommitTransaction();
                return numeroNovaEtq;
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back, the error is logged, and its
                // message is kept in MensagemErroCadastro before the exception is rethrown.
                // FinalizaConexao still runs afterwards.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Pads the label number to at least five digits: 42 gives "00042", 123456 stays "123456",
        /// and -7 gives "-00007".
        /// </summary>
        public static String FormataNumeroEtiqueta(int etqNumero)
        {
            return string.Format("{0:00000}", etqNumero);
        }

        #endregion

        /// <summary>
        /// Writes a coordinate of a field configuration through query text stored under
        /// AtualizaXYConfCampo for this type. XouY becomes part of the SQL text as placeholder {2},
        /// so it is first limited to letters, digits and underscores. Any other character makes the
        /// method return without writing.
        /// </summary>
        public void AtualizaXYConfCampo(string XouY, int valor, int codigoEtq)
        {
            if (XouY != null && !XouY.All(c => char.IsLetterOrDigit(c) || c == '_'))
                return;

            string query = LeitorQuery.ObtemInstancia().ObtemQuery("AtualizaXYConfCampo", GetType());

            // The stored text's placeholders are {0} for the value, {1} for the label code and {2}
            // for the column name. Both numbers are ints, so they format as plain digits.
            query = string.Format(query, valor, codigoEtq, XouY);
            Executa(query, null, true);
        }

        /// <summary>
        /// Returns the number of the label linked to a scale, and returns its key and store-label
        /// code through the out parameters. All three start at 0, so they are assigned on every
        /// path.
        /// </summary>
        public int SelecionaEtiquetaBalanca(int codBalanca, out int codigoEtq, out int codEtqLoja)
        {
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@BAL_CODIGO", codBalanca) };
            DataSet dsRetorno = Seleciona("selecionarEtiquetaBalanca", param);
            int etq = 0;
            codigoEtq = 0;
            codEtqLoja = 0;
            // Conversion errors are swallowed, and values read before the failure are kept. If
            // ETQ_NUMERO is 5, ETQ_CODIGO is 80 and ETL_CODIGO is NULL, the method returns 5 with
            // codigoEtq 80 and codEtqLoja 0.
            try
            {
                if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
                {
                    etq = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["ETQ_NUMERO"]);
                    codigoEtq = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["ETQ_CODIGO"]);
                    codEtqLoja = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["ETL_CODIGO"]);

                }
            }
            catch
            {
            }

            return etq;
        }

        /// <summary>
        /// Collects ETQ_ALTURA from every row of AlturaDasEtiquetas, in query order with duplicates
        /// included. Tables[0] is indexed directly, so a result with no tables throws.
        /// </summary>
        public List<int> SelecionaAlturaEtiquetas()
        {
            DataSet dsRetorno = Seleciona("AlturaDasEtiquetas");

            List<int> listaRetorno = new List<int>();
            foreach (DataRow dr in dsRetorno.Tables[0].Rows)
            {
                listaRetorno.Add(Convert.ToInt32(dr["ETQ_ALTURA"]));
            }
            return listaRetorno;
        }

        /// <summary>
        /// Static captions for the three price-legend placeholders. The keys #LGP1#, #LGP2# and
        /// #LGP3# are the same tokens that ObtemVariaveisEtiquetaParaCarga fills with configured
        /// values.
        /// </summary>
        public static Dictionary<string, string> ObtemVariaveisEtiquetaParaTela()
        {
            return new Dictionary<string, string>()
            {
                { "#LGP1#", "Legenda do preço 1 - etq c/ 3 preços" },
                { "#LGP2#", "Legenda do preço 2 - etq c/ 3 preços" },
                { "#LGP3#", "Legenda do preço 3 - etq c/ 3 preços" }
            };
        }

        /// <summary>
        /// Uses the same keys as the screen version, but each value is the legend text from the
        /// current application configuration, converted by NullAsString. The configuration object
        /// is linked to this instance before loading and is disposed after the dictionary is built.
        /// </summary>
        public Dictionary<string, string> ObtemVariaveisEtiquetaParaCarga()
        {
            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                configuracaoAplicacaoNegocio.Link(this);
                configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                return new Dictionary<string, string>()
                {
                    { "#LGP1#", Metodos.NullAsString(configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco1) },
                    { "#LGP2#", Metodos.NullAsString(configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco2) },
                    { "#LGP3#", Metodos.NullAsString(configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.LegendaPreco3) },
                };
            }
        }
        #region Filtro Pesquisa Avançada

        /// <summary>
        /// Realiza a montagem do filtro  de pesquisa avancada por campo da Etiqueta Filha
        /// </summary>
        /// <param name="opcao">Indica se filtro será de Contém ou Não Contém</param>
        /// <param name="tipoCampo">TipoCampo selecionado</param>
        /// <returns></returns>
        private string MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum opcao, params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            // Child-label form: no extra condition on the field configuration, so only the field
            // codes decide the match.
            return MontaFiltroPorTipoCampo(opcao, string.Empty, tipoCampo);
        }

        /// <summary>
        /// Realiza a montagem do filtro  de pesquisa avancada por campo da Etiqueta Pai
        /// </summary>
        /// <param name="opcao">Indica se filtro será de Contém ou Não Contém</param>
        /// <param name="filtroConfCampo">Filtro adicional sobre a configuração do campo</param>
        /// <param name="tipoCampo">TipoCampo selecionado</param>
        /// <returns></returns>
        private string MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum opcao, string filtroConfCampo, params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            // Builds one and-prefixed condition that tests whether a label, or one of its
            // secondary labels, has a field configuration with any of the given field codes. The
            // codes become an IN list, filtroConfCampo adds a further condition on that
            // configuration row, and opcao chooses the contains or does-not-contain shape.
            String result = string.Empty;
            string strContemNao = Environment.NewLine + " and ";
            string listaCampos = string.Empty;
            // Concatena os códigos dos campos 
            foreach (TipoCampoEtiquetaEnum campo in tipoCampo)
            {
                // Each code is appended after a comma, and the leading comma is removed
                // afterwards: codes 3 and 7 give ",3", then ",3,7", then "3,7". An empty code list
                // leaves an empty string and Remove(0, 1) throws ArgumentOutOfRangeException, so
                // every call here passes at least one code.
                listaCampos = string.Format("{0},{1}", listaCampos, (int)campo);
            }

            // Remove a 1ª virgula da Lista
            listaCampos = listaCampos.Remove(0, 1);            

            // A non-empty extra condition gets its own leading "and" so it can follow the IN list
            // directly; CFC_TIPO_CODIGO_BARRAS=2 becomes " and CFC_TIPO_CODIGO_BARRAS=2".
            if (filtroConfCampo != string.Empty)
            {
                filtroConfCampo = " and " + filtroConfCampo;
            }

            // Monta filtro
            if (opcao == CamposBoolPesqAvancadaEnum.Sim)
            {
                // Contains shape: the label passes when its ETQ_TIPO is not 2 and its own
                // configuration matches ({2}), or when a secondary label pointing to it through
                // etq_codigo_primaria has a matching configuration. {0} and {1} are the code list
                // and the extra condition.
                strContemNao += @"( (et.ETQ_TIPO  <> 2 and {2} )  OR
                   exists(select top 1 tbEtiqueta.etq_codigo from tbEtiqueta,  tbconfcampo
                    where tbEtiqueta.etq_codigo_primaria = Et.etq_codigo and
                          tbEtiqueta.etq_codigo = tbConfCampo.etq_codigo and tbConfCampo.tcp_codigo in ({0})  {1} )) ";
                // This own-configuration EXISTS test becomes {2} of the outer text once it has
                // been formatted with the code list and extra condition.
                result = " exists(select cfc_codigo from tbConfCampo where  et.etq_codigo = tbConfCampo.etq_codigo and  tbConfCampo.tcp_codigo in ({0}) {1} )";
            }
            else
            {
                // Does-not-contain shape: the label's own configuration has no match and no
                // secondary label has one either. No ETQ_TIPO test is applied here.
                strContemNao += @"( ({2}) AND 
                          NOT EXISTS (select top 1 tbEtiqueta.etq_codigo from tbEtiqueta,  tbconfcampo
                          where tbEtiqueta.etq_codigo_primaria = Et.etq_codigo and
                          tbEtiqueta.etq_codigo = tbConfCampo.etq_codigo and tbConfCampo.tcp_codigo in ({0})  {1} )) ";

                result = " NOT EXISTS(select cfc_codigo from tbConfCampo where  et.etq_codigo = tbConfCampo.etq_codigo and  tbConfCampo.tcp_codigo in ({0}) {1} )";
            }
            // result is formatted before the outer text, so it already holds plain SQL when the
            // final Format places it in {2}. For codes 3,7 with no extra condition it reads "
            // exists(... tcp_codigo in (3,7)  )".
            result = string.Format(result, listaCampos, filtroConfCampo);

            // Retorna a monta do filtro
            return string.Format(strContemNao, listaCampos, filtroConfCampo, result);
        }

        //sobrecarga do método para que o padrão seja o método 'Contem'
        private string MontaFiltroPorTipoCampo(params TipoCampoEtiquetaEnum[] tipoCampo)
        {
            // Shortcut used by the descriptive-lines filter: contains shape, no extra condition.
            return MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.Sim, tipoCampo);
        }

        /// <summary>
        /// Realiza a montagem do filtro  de pesquisa avancada por campo da Etiqueta Pai
        /// </summary>
        /// <param name="opcao">Indica se filtro será de Contém ou Não Contém</param>
        /// <param name="campo">campo selecionado</param>
        /// <param name="valorCampo">valorCampo</param>
        /// <param name="comparador">comparador</param>
        /// <returns></returns>
        private string MontaFiltroComCampoEtiqueta(CamposBoolPesqAvancadaEnum opcao, string campo, string valorCampo, string comparador = "=")
        {
            // Builds an and-prefixed test on a tbEtiqueta column that passes when the label
            // itself, or any of its secondary labels, satisfies it. campo, comparador and
            // valorCampo are joined without spaces, so valorCampo must already be a SQL literal.
            // For example, ETQ_ROTACIONADA, "=", "1" gives "(et.ETQ_ROTACIONADA=1 OR exists(...
            // tbEtiqueta.ETQ_ROTACIONADA=1)  ) ".
            string result = Environment.NewLine + " and ";

            result =
                    result +
                    Environment.NewLine +
                    "(" +
                    "et." + campo + comparador + valorCampo + " OR " +
                    "       exists(select top 1 tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and" +
                    "        tbEtiqueta." + campo + comparador + valorCampo + ")" +
                    "  ) ";

            return result;
        }

        /// <summary>
        /// Advanced search: builds both filter strings from dadosFiltro and passes them as
        /// parameters with the language and scale type. Rows are mapped with code, number and
        /// description only. selecaoEtiquetaAtiva switches the call to
        /// spSelecionaEtiquetasApenasPrimariasPorFiltroAvancado.
        /// </summary>
        public List<EtiquetaTO> SelecionaEtiquetasPorFiltroAvancado(CamposPesquisaAvancada dadosFiltro, bool selecaoEtiquetaAtiva = false)
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();
            string filtroContem = MontaFiltroEtiquetaContem(dadosFiltro);
            string filtroNaoContem = MontaFiltroEtiquetaNaoContem(dadosFiltro);

            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@IDM_CODIGO", dadosFiltro.CodigoIdioma),
                new SqlParameter("@TPB_CODIGO", dadosFiltro.CodigoTipoBalanca),
                new SqlParameter("@FILTRO_CONTEM", filtroContem),
                new SqlParameter("@FILTRO_NAO_CONTEM", filtroNaoContem),
            };

            DataSet dsRetorno = new DataSet();
            if (selecaoEtiquetaAtiva)
                dsRetorno = Seleciona("spSelecionaEtiquetasApenasPrimariasPorFiltroAvancado", param, false, true);
            else
                dsRetorno = Seleciona("spSelecionaEtiquetasPorFiltroAvancado", param, false, true);

            // The null check also covers Seleciona returning no DataSet; the other readers in this
            // class check only the table count.
            if (dsRetorno != null && dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    EtiquetaTO etiqueta = new EtiquetaTO();
                    etiqueta.Codigo = dr["ETQ_CODIGO"].ToString();
                    etiqueta.Numero = Convert.ToInt32(dr["ETQ_NUMERO"]);
                    etiqueta.Descricao = Convert.ToString(dr["ETQ_DESCRICAO"]);
                    listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }
        /// <summary>
        /// Collects the does-not-contain conditions. Each feature set to NaoContem appends its own
        /// and-prefixed fragment in a fixed order, and an empty string means nothing is excluded.
        /// Features set to Sim are handled in MontaFiltroEtiquetaContem, so a single flag never
        /// ends up in both strings.
        /// </summary>
        private string MontaFiltroEtiquetaNaoContem(CamposPesquisaAvancada dadosFiltro)
        {
            StringBuilder query = new StringBuilder();

            if (dadosFiltro.EnderecodaBalanca == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.EnderecodaBalanca, EnderecoBalancaEnum));
            }
            if (dadosFiltro.Glaciados == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Glaciados, GlaciadoEnum));
            }
            if (dadosFiltro.Departamento_OU_Operador == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Departamento_OU_Operador, OperDepartamentoEnum));
            }
            if (dadosFiltro.PrecoTotal == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.PrecoTotal, PrecoTotalEnum));
            }
            if (dadosFiltro.PrecoPromocional == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.PrecoPromocional, PrecoTotalPromocional));
            }
            if (dadosFiltro.TextoGenerico == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.TextoGenerico, TextoGenericoLinha1Enum, TextoGenericoLinha2Enum, TextoGenericoLinha3Enum, TextoGenericoLinha4Enum, TextoGenericoLinha5Enum, TextoGenericoLinha6Enum));
            }
            if (dadosFiltro.Lote == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Lote, LoteEnum));
            }
            if (dadosFiltro.InformacaoNutricional == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.InformacaoNutricional, InformacaoNutricionalEnum));
            }
            if (dadosFiltro.InformacaoExtra == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.InformacaoExtra,
                    InformacaoExtra1Enum, InformacaoExtra2Enum, InformacaoExtra3Enum, InformacaoExtra4Enum, InformacaoExtra5Enum, InformacaoExtra6Enum,
                    InformacaoExtra7Enum, InformacaoExtra8Enum, InformacaoExtra9Enum, InformacaoExtra10Enum, InformacaoExtra11Enum,
                    InformacaoExtra12Enum, InformacaoExtra13Enum, InformacaoExtra14Enum, InformacaoExtra15Enum, InformacaoExtra16Enum,
                    InformacaoExtra17Enum, InformacaoExtra18Enum, InformacaoExtra19Enum, InformacaoExtra20Enum));
            }
            if (dadosFiltro.Fracionador == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Fracionador, NumeradorEnum, NomeVendedorEnum, PrecoUnitarioEnum, DescontoEnum, ValorAPagarEnum));
            }
            if (dadosFiltro.Fornecedor == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Fornecedor, FornecedorEnum1, FornecedorEnum2, FornecedorEnum3, FornecedorEnum4, FornecedorEnum5));
            }
            if (dadosFiltro.Conservacao == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Conservacao, ConservacaoNumeroGondolaEnum, ConservacaoInicioEnum, ConservacaoFimEnum, ConservacaoModoEnum, ConservacaoExtra1Enum, ConservacaoExtra2Enum, ConservacaoExtra3Enum, ConservacaoExtra4Enum, ConservacaoExtra5Enum, ConservacaoExtra6Enum));
            }
            if (dadosFiltro.CampoExtra1 == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra1, CampoExtra1Enum, CampoExtra2Enum, CampoExtra3Enum, CampoExtra4Enum, CampoExtra5Enum));
            }
            if (dadosFiltro.CampoExtra2 == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra2, CampoExtra6Enum, CampoExtra7Enum, CampoExtra8Enum, CampoExtra9Enum, CampoExtra10Enum));
            }
            if (dadosFiltro.CampoExtra3 == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra3, CampoExtra11Enum, CampoExtra12Enum, CampoExtra13Enum, CampoExtra14Enum, CampoExtra15Enum));
            }
            if (dadosFiltro.CampoExtra4 == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra4, CampoExtra16Enum, CampoExtra17Enum, CampoExtra18Enum, CampoExtra19Enum, CampoExtra20Enum));
            }
            if (dadosFiltro.Drenados == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Drenados, DrenadoEnum));
            }
            if (dadosFiltro.Hora == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.Hora, HoraEnum));
            }

            if (dadosFiltro.CodigoBarrasRotacionado == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                string filtroConf = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS=1";
                // Code 0 with the rotated-barcode condition: the label is excluded unless neither
                // it nor any secondary label has a configuration with that code and
                // CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS=1.
                query.Append(MontaFiltroPorTipoCampo(dadosFiltro.CodigoBarrasRotacionado, filtroConf, 0));
            }
            if (dadosFiltro.ImpressaoRotacionada == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                // For rotation and the three image options, exclusion is expressed as the column
                // being 0 on the label or on any secondary label, built through
                // MontaFiltroComCampoEtiqueta.
                query.Append(MontaFiltroComCampoEtiqueta(dadosFiltro.ImpressaoRotacionada, "ETQ_ROTACIONADA", "0", "="));
            }
            if (dadosFiltro.ImagemCabecalho == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemCabecalho, "ETQ_OPC_IMP_IMG_CABECALHO", "0", "="));
            }
            if (dadosFiltro.ImagemItem == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemItem, "ETQ_OPC_IMP_IMG_ITEM", "0", "="));
            }
            if (dadosFiltro.ImagemRodape == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemRodape, "ETQ_OPC_IMP_IMG_RODAPE", "0", "="));
            }
            // The flexible-data exclusion is ETQ_TIPO_IMPRESSAO not in (5,6);
            // MontaFiltroEtiquetaContem uses in (5,6) for the opposite choice.
            if (dadosFiltro.EtiquetaComDadosFlexiveis == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                query.Append(" and (ETQ_TIPO_IMPRESSAO not in (5,6) ) ");
            }
            return query.ToString();
        }

        /// <summary>
        /// Collects the contains conditions and the numeric filters. Width, height, number and
        /// barcode type use -1 for "not set", and descriptive lines use 0. Each set value appends
        /// its fragment. The TipoPreco flags append here for both Sim and NaoContem.
        /// </summary>
        private string MontaFiltroEtiquetaContem(CamposPesquisaAvancada dadosFiltro)
        {
            string result = string.Empty;

            // Width matches the label or any secondary label: Largura 60 gives "and (  ETQ_largura
            // = 60 OR exists(... tbEtiqueta.ETQ_largura = 60)  ) ".
            if (dadosFiltro.Largura != -1)
            {
                result += "and (" +
                "  ETQ_largura = {0} OR " +
                @"       exists(select tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and" +
                @"        tbEtiqueta.ETQ_largura = {0})" + "  " +
                ") ";

                // string.Format runs over all of result, not just the new block. This works
                // because the numeric blocks are appended first and earlier blocks are already
                // formatted, so no braces remain for it to misread.
                result = string.Format(result, dadosFiltro.Largura);
            }

            if (dadosFiltro.Altura != -1)
            {
                result += "and (" +
                "  ETQ_altura = {0} OR " +
                @"       exists(select tbEtiqueta.etq_codigo from tbEtiqueta where tbEtiqueta.etq_codigo_primaria = et.etq_codigo and" +
                @"        tbEtiqueta.ETQ_altura = {0})" + "  " +
                ") ";

                result = string.Format(result, dadosFiltro.Altura);
            }
            // The number filter applies to the label itself only, with no secondary-label branch,
            // unlike width and height.
            if (dadosFiltro.NumeroEtiqueta != -1)
            {
                result += " and (ETQ_numero = {0} ) ";

                result = string.Format(result, dadosFiltro.NumeroEtiqueta);
            }

            // Each Sim flag adds a MontaFiltroPorTipoCampo test for its group of field types. A
            // label passes when its own configuration has a field of the group (with ETQ_TIPO not
            // 2) or when one of its secondary labels has one.
            if (dadosFiltro.EnderecodaBalanca == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.EnderecodaBalanca, EnderecoBalancaEnum);
            }
            if (dadosFiltro.Glaciados == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Glaciados, GlaciadoEnum);
            }
            if (dadosFiltro.Departamento_OU_Operador == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Departamento_OU_Operador, OperDepartamentoEnum);
            }
            if (dadosFiltro.PrecoTotal == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.PrecoTotal, PrecoTotalEnum);
            }
            if (dadosFiltro.PrecoPromocional == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.PrecoPromocional, PrecoTotalPromocional);
            }
            if (dadosFiltro.TextoGenerico == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.TextoGenerico,
                    TextoGenericoLinha1Enum,
                    TextoGenericoLinha2Enum, TextoGenericoLinha3Enum, TextoGenericoLinha4Enum, TextoGenericoLinha5Enum, TextoGenericoLinha6Enum);
            }
            if (dadosFiltro.Lote == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Lote, LoteEnum);
            }
            if (dadosFiltro.InformacaoNutricional == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.InformacaoNutricional, InformacaoNutricionalEnum);
            }
            if (dadosFiltro.InformacaoExtra == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.InformacaoExtra,
                                                   InformacaoExtra1Enum,
                                                   InformacaoExtra2Enum, InformacaoExtra3Enum, InformacaoExtra4Enum, InformacaoExtra5Enum, InformacaoExtra6Enum, InformacaoExtra7Enum,
                                                   InformacaoExtra8Enum, InformacaoExtra9Enum, InformacaoExtra10Enum, InformacaoExtra11Enum, InformacaoExtra12Enum, InformacaoExtra13Enum,
                                                   InformacaoExtra14Enum, InformacaoExtra15Enum, InformacaoExtra16Enum, InformacaoExtra17Enum, InformacaoExtra18Enum, InformacaoExtra19Enum,
                                                   InformacaoExtra20Enum);
            }
            if (dadosFiltro.Fracionador == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Fracionador, NumeradorEnum, NomeVendedorEnum, PrecoUnitarioEnum, DescontoEnum, ValorAPagarEnum);
            }
            if (dadosFiltro.Fornecedor == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Fornecedor, FornecedorEnum1, FornecedorEnum2, FornecedorEnum3, FornecedorEnum4, FornecedorEnum5);
            }
            if (dadosFiltro.Conservacao == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Conservacao, ConservacaoNumeroGondolaEnum, ConservacaoInicioEnum, ConservacaoFimEnum, ConservacaoModoEnum, ConservacaoExtra1Enum, ConservacaoExtra2Enum, ConservacaoExtra3Enum, ConservacaoExtra4Enum, ConservacaoExtra5Enum, ConservacaoExtra6Enum);
            }
            if (dadosFiltro.CampoExtra1 == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra1, CampoExtra1Enum, CampoExtra2Enum, CampoExtra3Enum, CampoExtra4Enum, CampoExtra5Enum);
            }
            if (dadosFiltro.CampoExtra2 == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra2, CampoExtra6Enum, CampoExtra7Enum, CampoExtra8Enum, CampoExtra9Enum, CampoExtra10Enum);
            }
            if (dadosFiltro.CampoExtra3 == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra3, CampoExtra11Enum, CampoExtra12Enum, CampoExtra13Enum, CampoExtra14Enum, CampoExtra15Enum);
            }
            if (dadosFiltro.CampoExtra4 == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.CampoExtra4, CampoExtra16Enum, CampoExtra17Enum, CampoExtra18Enum, CampoExtra19Enum, CampoExtra20Enum);
            }
            if (dadosFiltro.Drenados == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Drenados, DrenadoEnum);
            }
            if (dadosFiltro.Hora == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroPorTipoCampo(dadosFiltro.Hora, HoraEnum);
            }
            // The barcode type becomes an extra condition on configurations with field code 0, so
            // CodigodeBarras 2 looks for CFC_TIPO_CODIGO_BARRAS=2.
            if (dadosFiltro.CodigodeBarras != -1)
            {
                String filtro = "CFC_TIPO_CODIGO_BARRAS=" + dadosFiltro.CodigodeBarras.ToString();
                result += MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.Sim, filtro, 0);
            }
            if (dadosFiltro.CodigoBarrasRotacionado == CamposBoolPesqAvancadaEnum.Sim)
            {
                string filtroConf = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS=1";
                result += MontaFiltroPorTipoCampo(CamposBoolPesqAvancadaEnum.Sim, filtroConf, 0);
            }
            if (dadosFiltro.ImpressaoRotacionada == CamposBoolPesqAvancadaEnum.Sim)
            {
                // Rotation is requested as ETQ_ROTACIONADA=1, and each image option as its column
                // being <> 0, on the label or on any secondary label.
                result += MontaFiltroComCampoEtiqueta(dadosFiltro.ImpressaoRotacionada, "ETQ_ROTACIONADA", "1", "=");
            }
            if (dadosFiltro.ImagemCabecalho == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemCabecalho, "ETQ_OPC_IMP_IMG_CABECALHO", "0", "<>");
            }
            if (dadosFiltro.ImagemItem == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemItem, "ETQ_OPC_IMP_IMG_ITEM", "0", "<>");
            }
            if (dadosFiltro.ImagemRodape == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += MontaFiltroComCampoEtiqueta(dadosFiltro.ImagemRodape, "ETQ_OPC_IMP_IMG_RODAPE", "0", "<>");
            }

            if (dadosFiltro.LinhasDescritivo != 0)
            {
                if (dadosFiltro.LinhasDescritivo == 1)
                {
                    result += MontaFiltroPorTipoCampo(DescritivoLinha1Enum);
                }
                else if (dadosFiltro.LinhasDescritivo == 2)
                {
                    result += MontaFiltroPorTipoCampo(DescritivoLinha2Enum);
                }
                else if (dadosFiltro.LinhasDescritivo == 3)
                {
                    result += MontaFiltroPorTipoCampo(DescritivoLinha3Enum);
                }
                else if (dadosFiltro.LinhasDescritivo == 4)
                {
                    result += MontaFiltroPorTipoCampo(DescritivoLinha4Enum);
                }
            }

            if (dadosFiltro.EtiquetaComDadosFlexiveis == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += " and (ETQ_TIPO_IMPRESSAO in (5,6) ) ";
            }

            // Filtro TipoPreco - Tres precos um preco
            if (dadosFiltro.TipoPrecoTresPrecosUmPreco == CamposBoolPesqAvancadaEnum.Sim)
            {
                // Price type 3 is requested without an alias and excluded with the et. alias, and
                // both go into this contains string. Price type 4 follows the same pattern below.
                result += " and (ETQ_TIPO_PRECO in (3) )";
            }
            else if (dadosFiltro.TipoPrecoTresPrecosUmPreco == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                result += " and (et.ETQ_TIPO_PRECO not in (3) )";
            }

            // Filtro TipoPreco - Tres precos todos precos
            if (dadosFiltro.TipoPrecoTresPrecosTodosPreco == CamposBoolPesqAvancadaEnum.Sim)
            {
                result += " and (ETQ_TIPO_PRECO in (4) )";
            }
            else if (dadosFiltro.TipoPrecoTresPrecosTodosPreco == CamposBoolPesqAvancadaEnum.NaoContem)
            {
                result += " and (et.ETQ_TIPO_PRECO not in (4) )";
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Encontra no objeto list o código da etiqueta desejada.
        /// </summary>
        /// <param name="etqNum">Número da etiqueta desejada</param>
        /// <param name="lista">Lista onde será pesquisado as etiquetas</param>
        /// <returns>Retorna o codigo da etiqueta ou 0, caso não a encontre</returns>
        public int LocalizaCodigoEtiqueta(int etqNum, IList<EtiquetaTO> lista)
        {

            // Looks first in the caller's list by Numero and takes the first match's Codigo. If
            // nothing matches, or the match's Codigo converts to 0, it asks
            // TentaAdicionarEtiquetaLoja, which may also add the label to the list. A result of 0
            // means the label was not found anywhere.
            int codigoEtiqueta = 0;

            // With the list holding numbers 5 and 9, etqNum 9 returns that item's code directly,
            // while etqNum 12 falls through to the database lookup.
            var teste = lista.Where(p => p.Numero == etqNum);

            if (teste != null && teste.Any())
                codigoEtiqueta = Convert.ToInt32(teste.First().Codigo);

            if (codigoEtiqueta == 0)
                codigoEtiqueta = TentaAdicionarEtiquetaLoja(etqNum, lista);

            return codigoEtiqueta;
        }

        /// <summary>
        /// Searches the database for the number through a second EtiquetaNegocio, so this
        /// instance's current record is not disturbed. When found, the label is registered through
        /// EtiquetaLojaNegocio.ManipulaEtiquetaLoja with an empty store-label list and a null third
        /// argument. Its code is then returned and it is appended to the caller's list, so the next
        /// lookup of that number is answered from memory. Returns 0 when Localiza finds nothing.
        /// </summary>
        private int TentaAdicionarEtiquetaLoja(int etqNum, IList<EtiquetaTO> lista)
        {
            int codigoEtiqueta = 0;

            EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(NumeroUnidadeNegocio);
            EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(NumeroUnidadeNegocio);

            // Realiza nova tentativa de encontrar a etiqueta
            if (etiquetaNegocio.Localiza("ETQ_NUMERO", etqNum.ToString()))
            {
                List<EtiquetaTO> etiquetaList = new List<EtiquetaTO>();
                etiquetaList.Add(etiquetaNegocio.etiquetaTO);
                //Caso encontre, adiciona ela na etiqueta loja
                etiquetaLojaNegocio.ManipulaEtiquetaLoja(etiquetaList, new List<EtiquetaLojaTO>(), null);
                // The code is read from the TO that Localiza left in the helper instance, so this
                // line depends on the Localiza call above.
                codigoEtiqueta = Convert.ToInt32(etiquetaNegocio.etiquetaTO.Codigo);
                lista.Add(etiquetaNegocio.etiquetaTO);
            }

            return codigoEtiqueta;
        }

        /// <summary>
        /// Lists labels from selecionarEtiquetaComFlexibilizacaoTotal with code, number,
        /// description and the total-flexibility configuration text; the text column goes through
        /// DBNullAsString.
        /// </summary>
        public List<EtiquetaTO> ListaEtiquetasComFlexibilizacaoTotal()
        {
            List<EtiquetaTO> listaRetorno = new List<EtiquetaTO>();
            EtiquetaTO etiqueta;

            DataSet dsRetorno = Seleciona("selecionarEtiquetaComFlexibilizacaoTotal");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    etiqueta = new EtiquetaTO();
                    etiqueta.Codigo = dr["ETQ_CODIGO"].ToString();
                    etiqueta.Numero = Convert.ToInt32(dr["ETQ_NUMERO"]);
                    etiqueta.OrdemFlexibilizacaoTotal = Metodos.DBNullAsString(dr["ETQ_CFG_FLEXIBILIZACAO_TOTAL"]);
                    etiqueta.Descricao = Convert.ToString(dr["ETQ_DESCRICAO"]);
                    listaRetorno.Add(etiqueta);
                }
            }
            return listaRetorno;
        }

        //Interface ICadastro
        int InterfaceNegocio.ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        /// <summary>
        /// These explicit ICadastro members forward to the AbstractNegocio member of the same name.
        /// Reading or setting them through the interface therefore acts on the same base state the
        /// class uses, such as Chave, NovoRegistro and IndiceAtual.
        /// </summary>
        string InterfaceNegocio.ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool InterfaceNegocio.ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string InterfaceNegocio.ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string InterfaceNegocio.ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception InterfaceNegocio.ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string InterfaceNegocio.ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string InterfaceNegocio.ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string InterfaceNegocio.ICadastro.Join { get => base.Join; set => base.Join = value; }
        string InterfaceNegocio.ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool InterfaceNegocio.ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool InterfaceNegocio.ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string InterfaceNegocio.ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// The navigation and listing methods of ICadastro also pass their arguments straight to
        /// the base implementations, with no label-specific logic.
        /// </summary>
        void InterfaceNegocio.ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void InterfaceNegocio.ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void InterfaceNegocio.ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string InterfaceNegocio.ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int InterfaceNegocio.ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int InterfaceNegocio.ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void InterfaceNegocio.ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool InterfaceNegocio.ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        //IAcessoBanco
        bool InterfaceNegocio.IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        /// <summary>
        /// IAcessoBanco properties forward to base state the same way, including Conexao and
        /// NumeroUnidadeNegocio, which the label queries above rely on.
        /// </summary>
        string InterfaceNegocio.IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection InterfaceNegocio.IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string InterfaceNegocio.IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool InterfaceNegocio.IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool InterfaceNegocio.IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int InterfaceNegocio.IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        /// <summary>
        /// The connection and query methods of IAcessoBanco delegate to the base; this AbreConexao
        /// is the same call CopiaEtiqueta makes directly.
        /// </summary>
        void InterfaceNegocio.IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void InterfaceNegocio.IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime InterfaceNegocio.IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int InterfaceNegocio.IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object InterfaceNegocio.IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// Each ListaRegistros overload forwards to the base overload with the same signature.
        /// ImportaDataRow and SelecionaEtqPorNumero call the class-level overload that takes a
        /// transaction.
        /// </summary>
        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string InterfaceNegocio.IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
