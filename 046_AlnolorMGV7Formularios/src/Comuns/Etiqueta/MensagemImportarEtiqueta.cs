namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    /// <summary>
    /// Mensagens traduzidas que a tela de importação de etiquetas exibe durante a importação.
    /// </summary>
    public class MensagemImportarEtiqueta
    {
        public string AGUARDE_ATUALIZANDO_ETIQUETAS_DA_LOJA;
        public string DESCOMPACTANDO_ETIQUETAS;
        public string COPIANDO_ETIQUETAS;
        public string ATUALIZANDO_ETIQUETAS_DAS_LOJAS;
        public string ATUALIZADO_COM_SUCESSO;
        public string MSG_CONFIRMA_OPERACAO;
        public string IMPORTACAO_PARA_TODAS_AS_LOJAS;
        public string ARQUIVO_INVALIDO;
    }
}
