namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tags de tradução compartilhadas (a base não acompanha o código; cada uso traz o seu texto padrão). Numeradas em sequência, fora da faixa das tags escritas no código.
    /// </summary>
    public static class TraducaoTags
    {
        public const int EDZonaUnica_Balancas_Zona1 = 910001;
        public const int EDZonaUnica_Balancas_Zona2 = 910002;
        public const int EDZonaUnica_Balancas_Zona3 = 910003;
        public const int EDZonaUnica_DadosVenda_Senha = 910004;
        public const int Geral_Alerta_Teste_Descricao = 910005;
        public const int Geral_Alerta_Teste_Descricao_Generica = 910006;
        public const int Health_ClassificacaoOcorrencia_Exception = 910007;
        public const int Health_ClassificacaoOcorrencia_FilaProcessamento = 910008;
        public const int Health_ClassificacaoOcorrencia_ServicoParado = 910009;
        public const int Health_Gravidade_Alta = 910010;
        public const int Health_Gravidade_Baixa = 910011;
        public const int Health_Gravidade_Impeditivo = 910012;
        public const int Health_Gravidade_Media = 910013;
        public const int Programacao_OpcaoTransmissao_CargaAttFirmware = 910014;
        public const int Programacao_OpcaoTransmissao_CargaCompleta = 910015;
        public const int Programacao_OpcaoTransmissao_CargaDeAlterados = 910016;
        public const int Programacao_PeriodoDeExecucao_DataEspecifica = 910017;
        public const int Programacao_PeriodoDeExecucao_DiasEspecificos = 910018;
        public const int Programacao_PeriodoDeExecucao_TodosOsDias = 910019;
        public const int Programacao_TipoEnvio_ListaDeBalancas = 910020;
        public const int Programacao_TipoEnvio_ListaDeDepartamentos = 910021;
        public const int Programacao_TipoEnvio_TodasAsBalancas = 910022;
    }
}
