namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Columns of tbcfgComunicacao, the communication requests ConfiguracaoComunicacaoNegocio reads and writes.
    /// </summary>
    internal static class tbcfgComunicacao
    {
        public const string ccoCodigo = "CCO_CODIGO";
        public const string ccoTipo = "CCO_TIPO";
        public const string ccoOpcComunicacao = "CCO_OPC_COMUNICACAO";
        public const string ccoPrograma = "CCO_PROGRAMA";
        public const string ccoData = "CCO_DATA";
        public const string ccoSimultaneidade = "CCO_SIMULTANEIDADE";
        public const string ccoNumTentativas = "CCO_NUM_TENTATIVAS";
        public const string ccoAgendamento = "CCO_AGENDAMENTO";
        public const string ccoSolicitante = "CCO_SOLICITANTE";
        public const string ccoPortaSerial = "CCO_PORTA_SERIAL";
        public const string ccoVersao = "CCO_VERSAO";
    }

    /// <summary>
    /// Translation tags of the business rules' messages (the number in each name is the tag).
    /// </summary>
    internal static class MSG
    {
        public const int MSG116788 = 116788;
        public const int MSG116790 = 116790;
        public const int MSG116791 = 116791;
        public const int MSG116792 = 116792;
        public const int MSG116793 = 116793;
        public const int MSG116794 = 116794;
    }

    internal static class TagCacheConst
    {
        public const int M0014621 = 14621;
        public const int M0014622 = 14622;
        public const int M0019503 = 19503;
        public const int M0086525 = 86525;
        public const int M0116782 = 116782;
        public const int M0116783 = 116783;
        public const int M0117076 = 117076;
        public const int M0117077 = 117077;
        public const int M0117159 = 117159;
        public const int M0122014 = 122014;
    }

    internal enum TellerTags
    {
        TAGWFMGV115254 = 115254,
        TAG_WFMGV123119 = 123119,
        TAG_WFMGV123120 = 123120,
        TAG_WFMGV123121 = 123121,
    }

    /// <summary>
    /// Columns of the scale-type memory table that RAMsTipoBalancaNegocio reads.
    /// </summary>
    internal static class ModelDataBase
    {
        internal static class tbRamTipoBalanca
        {
            public const string RTB_CODIGO = "RTB_CODIGO";
            public const string TPB_CODIGO = "TPB_CODIGO";
            public const string RAM_CODIGO = "RAM_CODIGO";
        }
    }

    /// <summary>
    /// User state as AcessoSistemaNegocio tests it; 2 is the state UsuarioNegocio.BloqueaUsuario writes.
    /// </summary>
    internal enum StatusEnum
    {
        INATIVO = 2
    }

    /// <summary>
    /// Setting Controle_TipoCargaAutomaticaRepetida as the MGV6 twin reads it: 1 sends a full load every time the load number repeats.
    /// </summary>
    internal static class TipoCargaAutomaticaRepetida
    {
        public const int sempre = 1;
    }

    /// <summary>
    /// Translation tags of business errors (the number in each name is the tag).
    /// </summary>
    internal static class CodigosErro
    {
        public const string ERRO_2500 = "2500";
        public const string ERRO_2501 = "2501";
    }

    /// <summary>
    /// Stand-in for the system message texts used as default translations; the texts are not in the tree, so it gives none.
    /// </summary>
    internal static class Traducao
    {
        public const string MensagensSistema = "";
    }
}
