/*
 * Builds three lookup tables that tie each AIC_ value of TipoDadoEnum to controls on the
 * configuration form: a Label, a check box whose name ends in Arquivo and a check box whose name
 * ends in Manual. All three tables are filled with the same 24 keys, so a key found in one can
 * also be looked up in the other two. The method creates the tables anew and fills them from the
 * control fields of the partial class. It therefore has to run after those controls exist; if it
 * ran earlier, the tables would hold null references.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfigurarAplicacao
    {
        /// <summary>
        /// Each call replaces the three dictionary fields with new instances. Any code still
        /// holding an earlier dictionary keeps its old contents, and nothing added to the old
        /// tables carries over.
        /// </summary>
        private void MapeamentoOpcaoCadastro()
        {
            // FListaLabelOpcaoCadastro holds the Label control for each data type, keyed by
            // TipoDadoEnum.
            FListaLabelOpcaoCadastro = new System.Collections.Generic.Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, System.Windows.Forms.Label>();
            // FListaCheckBoxOpcaoCadastroViaArquivo holds, for each data type, the check box whose
            // name ends in Arquivo.
            FListaCheckBoxOpcaoCadastroViaArquivo = new System.Collections.Generic.Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, System.Windows.Forms.CheckBox>();
            // FListaCheckBoxOpcaoCadastroManual holds the matching check box whose name ends in
            // Manual, under the same keys as the other two tables.
            FListaCheckBoxOpcaoCadastroManual = new System.Collections.Generic.Dictionary<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum, System.Windows.Forms.CheckBox>();

            // Entries are written through the indexer rather than Add. Assigning the same key
            // twice therefore overwrites the earlier control instead of throwing
            // ArgumentException, and one of the two mappings is silently dropped.
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM] = lbAICItem;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_DESCRICAO] = lbAICItemDescricao;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_IMP_DATA] = lbAICItemImpData;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_LOTE] = lbAICItemLote;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PRECO] = lbAICItemPreco;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PROMOCIONAL] = lbAICItemPromocional;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_TIPO_VENDA] = lbAICItemTipoVenda;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_VALIDADE] = lbAICItemValidade;
            // The four extra fields follow the item fields: AIC_CAMPO_EXTRA_1 to AIC_CAMPO_EXTRA_4
            // map to the controls numbered 1 to 4 in the same order.
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_1] = lbAICCampoExtra1;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_2] = lbAICCampoExtra2;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_3] = lbAICCampoExtra3;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_4] = lbAICCampoExtra4;
            // AIC_MIDIAS through AIC_TARA cover the data types that are not item fields. Every one
            // of these keys also appears in both check box tables below.
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_MIDIAS] = lbAICMidias;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CONSERVACAO] = lbAICConservacao;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_DEPARTAMENTO] = lbAICDepartamento;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FORNECEDOR] = lbAICFornecedor;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FRACIONADOR] = lbAICFracionador;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_IMAGEM] = lbAICImagem;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_EXTRA] = lbAICInfoExtra;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_NUTRICIONAL] = lbAICInfoNutricional;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_SOM] = lbAICSom;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_OPERADOR] = lbAICOperador;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_GLACIAMENTO] = lbAICGlaciamento;
            FListaLabelOpcaoCadastro[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_TARA] = lbAICTara;

            // Each file check box sits under the same data type as its label. For example,
            // AIC_ITEM_PRECO leads to lbAICItemPreco in the label table and to
            // ckAICItemPrecoArquivo here.
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM] = ckAICItemArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_DESCRICAO] = ckAICItemDescricaoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_IMP_DATA] = ckAICItemImpDataArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_LOTE] = ckAICItemLoteArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PRECO] = ckAICItemPrecoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PROMOCIONAL] = ckAICItemPromocionalArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_TIPO_VENDA] = ckAICItemTipoVendaArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_VALIDADE] = ckAICItemValidadeArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_1] = ckAICCampoExtra1Arquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_2] = ckAICCampoExtra2Arquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_3] = ckAICCampoExtra3Arquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_4] = ckAICCampoExtra4Arquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CONSERVACAO] = ckAICConservacaoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_DEPARTAMENTO] = ckAICDepartamentoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FORNECEDOR] = ckAICFornecedorArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FRACIONADOR] = ckAICFracionadorArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_IMAGEM] = ckAICImagemArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_EXTRA] = ckAICInfoExtraArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_NUTRICIONAL] = ckAICInfoNutricionalArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_SOM] = ckAICSomArquivo;
            // AIC_TARA, AIC_GLACIAMENTO, AIC_OPERADOR and AIC_MIDIAS close this list in a
            // different order from the label table. This has no effect, because the tables are
            // read by key and not by position.
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_TARA] = ckAICTaraArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_GLACIAMENTO] = ckAICGlaciamentoArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_OPERADOR] = ckAICOperadorArquivo;
            FListaCheckBoxOpcaoCadastroViaArquivo[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_MIDIAS] = ckAICMidiasArquivo;

            // The manual table mirrors the file table key by key, using the control whose name
            // ends in Manual instead of Arquivo. For example, ckAICItemArquivo and ckAICItemManual
            // both sit under AIC_ITEM.
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM] = ckAICItemManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_DESCRICAO] = ckAICItemDescricaoManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_IMP_DATA] = ckAICItemImpDataManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_LOTE] = ckAICItemLoteManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PRECO] = ckAICItemPrecoManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_PROMOCIONAL] = ckAICItemPromocionalManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_TIPO_VENDA] = ckAICItemTipoVendaManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_ITEM_VALIDADE] = ckAICItemValidadeManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_1] = ckAICCampoExtra1Manual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_2] = ckAICCampoExtra2Manual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_3] = ckAICCampoExtra3Manual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CAMPO_EXTRA_4] = ckAICCampoExtra4Manual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_CONSERVACAO] = ckAICConservacaoManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_DEPARTAMENTO] = ckAICDepartamentoManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FORNECEDOR] = ckAICFornecedorManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_FRACIONADOR] = ckAICFracionadorManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_IMAGEM] = ckAICImagemManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_EXTRA] = ckAICInfoExtraManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_INFO_NUTRICIONAL] = ckAICInfoNutricionalManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_SOM] = ckAICSomManual;
            // A new data type needs an entry in all three tables. If it is left out of one,
            // reading that key from that table through the indexer throws KeyNotFoundException.
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_TARA] = ckAICTaraManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_GLACIAMENTO] = ckAICGlaciamentoManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_OPERADOR] = ckAICOperadorManual;
            FListaCheckBoxOpcaoCadastroManual[Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_MIDIAS] = ckAICMidiasManual;
        }
    }
}
