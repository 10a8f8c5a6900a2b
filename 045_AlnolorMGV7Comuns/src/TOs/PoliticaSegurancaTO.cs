/*
 * Holds one security policy's settings as a transfer object: scale-side permissions and requests,
 * the encryption choice and key location, remote TCP weight loading, automatic firmware update
 * scheduling and bulk-update blocking. Most properties only read and write a private backing
 * field, so values are stored without validation. Defaults are fixed when the object is built, and
 * GetAlgoritimoCriptografiaLicenca is the one member that derives a value instead of returning a
 * field.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
namespace Alnolor.MGV7.Comuns.TOs
{
    public class PoliticaSegurancaTO : AbstractTO
    {
        private bool FPermiteSolicitacaoFornecedorBalanca;
        private bool FPermiteAcessoCadastroP4FlexP5;
        private bool FPermiteAcessoDataP4;
        private bool FUtilizaDataRetroativa;
        private bool FSolicitacaoValidadeP4FlexP5;
        private bool FUtilizaDataHoraSo;
        /// <summary>
        /// Both key strings start empty rather than null, but the setters accept null, so readers
        /// cannot count on a non-null value after assignment.
        /// </summary>
        private string FChaveCriptografia = string.Empty;
        private string FLocalChaveCriptografia = string.Empty;
        private bool FUtilizaControleAcesso;
        private TipoCriptografiaEnum FAlgoritimoCriptografia;
        /// <summary>
        /// Captured at construction, so a fresh instance carries its creation moment until Data is
        /// overwritten.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private bool FAtivaCargaRemotaTCP;
        private bool FAtivaModoAuditoriaPorDepartamento;
        /// <summary>
        /// Defaults to 0, and the setter accepts any int, so values outside the TCP port range 0 to
        /// 65535 are not rejected here.
        /// </summary>
        private int FCargaRemotaPortaTcp;
        private bool FPermitePrecoNoEAN13;
        /// <summary>
        /// Defaults to true, unlike the other permission flags, which start false as plain bool
        /// fields.
        /// </summary>
        public bool PermiteImpressaoSemTampaImpressor { get; set; } = true;

        private bool FPermiteATTAutomaticaFirmware;

        /// <summary>
        /// Starts at noon on the day the instance is built; only the time of day is fixed, and the
        /// date comes from the clock at construction.
        /// </summary>
        private DateTime FHoraInicialATTAutomaticaFirmware = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 0, 0);

        /// <summary>
        /// Starts at 3, and nothing here limits or converts the value.
        /// </summary>
        private int FTempoEsperaItensIndividuais = 3;

        private bool FHabilitaConfiguracaoCodigoBarrasEmParamBal;

        public bool PermiteSolicitacaoFornecedorBalanca
        {
            get => FPermiteSolicitacaoFornecedorBalanca;
            set => FPermiteSolicitacaoFornecedorBalanca = value;
        }

        public bool PermiteAcessoCadastroP4FlexP5
        {
            get => FPermiteAcessoCadastroP4FlexP5;
            set => FPermiteAcessoCadastroP4FlexP5 = value;
        }

        public bool PermiteAcessoDataP4
        {
            get => FPermiteAcessoDataP4;
            set => FPermiteAcessoDataP4 = value;
        }

        public bool UtilizaDataRetroativa
        {
            get => FUtilizaDataRetroativa;
            set => FUtilizaDataRetroativa = value;
        }

        public bool SolicitacaoValidadeP4FlexP5
        {
            get => FSolicitacaoValidadeP4FlexP5;
            set => FSolicitacaoValidadeP4FlexP5 = value;
        }

        public bool UtilizaDataHoraSo
        {
            get => FUtilizaDataHoraSo;
            set => FUtilizaDataHoraSo = value;
        }

        public string ChaveCriptografia
        {
            get => FChaveCriptografia;
            set => FChaveCriptografia = value;
        }

        public string LocalChaveCriptografia
        {
            get => FLocalChaveCriptografia;
            set => FLocalChaveCriptografia = value;
        }

        public bool UtilizaControleAcesso
        {
            get => FUtilizaControleAcesso;
            set => FUtilizaControleAcesso = value;
        }

        public TipoCriptografiaEnum AlgoritimoCriptografia
        {
            get => FAlgoritimoCriptografia;
            set => FAlgoritimoCriptografia = value;
        }
        /// <summary>
        /// Returns the stored algorithm only when the caller says data integration is allowed, and
        /// otherwise returns TipoCriptografiaEnum.NaoUtiliza without touching
        /// AlgoritimoCriptografia. For example, with any algorithm stored, passing false still
        /// yields NaoUtiliza, while passing true yields the stored value unchanged.
        /// </summary>
        public TipoCriptografiaEnum GetAlgoritimoCriptografiaLicenca(bool podeFazerIntegracaoDados)
        {
            if (podeFazerIntegracaoDados)
            {
                return FAlgoritimoCriptografia;
            }
            return TipoCriptografiaEnum.NaoUtiliza;
        }

        public DateTime Data
        {
            get => FData;
            set => FData = value;
        }

        public string LocalArquivoAtualizacao { get; set; }

        /// <summary>
        /// Always empty, so any display keyed on DescricaoTO gets no text for a policy.
        /// </summary>
        public override string DescricaoTO => string.Empty;

        public bool PermiteSolicitacaoTara { get; set; }

        /// <summary>
        /// Ativa ou não as portas TCP para receber carga de peso em tempo real.
        /// </summary>
        public bool AtivaCargaRemotaTCP
        {
            get => FAtivaCargaRemotaTCP;
            set => FAtivaCargaRemotaTCP = value;
        }

        /// <summary>
        /// Ativa o modo auditoria nas balanças para definir os departamentos que a balança
        /// suportará realizar pesagens automaticamente.
        /// </summary>
        public bool AtivaModoAuditoriaPorDepartamento
        {
            get => FAtivaModoAuditoriaPorDepartamento;
            set => FAtivaModoAuditoriaPorDepartamento = value;
        }

        /// <summary>
        /// Porta para escutar "solicitações de peso remoto" via TCP.
        /// </summary>
        public int CargaRemotaPortaTcp
        {
            get => FCargaRemotaPortaTcp;
            set => FCargaRemotaPortaTcp = value;
        }

        /// <summary>
        /// Tempo para aguardar a pesagem individual de um item.
        /// </summary>
        public int TempoEsperaItensIndividuais
        {
            get => FTempoEsperaItensIndividuais;
            set => FTempoEsperaItensIndividuais = value;
        }

        public bool PermitePrecoNoEAN13
        {
            get => FPermitePrecoNoEAN13;
            set => FPermitePrecoNoEAN13 = value;
        }

        public bool PermiteATTAutomaticaFirmware
        {
            get => FPermiteATTAutomaticaFirmware;
            set => FPermiteATTAutomaticaFirmware = value;
        }

        public DateTime HoraInicialATTAutomaticaFirmware
        {
            get => FHoraInicialATTAutomaticaFirmware;
            set => FHoraInicialATTAutomaticaFirmware = value;
        }

        /// <summary>
        /// Campo desconsiderado quando execultado pelo servidor.
        /// Não ligado ao BD.
        /// Usado para enviar informação de que deve bloquear ou não as IWTPConnection
        /// </summary>
        public bool BloqueiaIntegracaoViaWebService { get; set; }

        /// <summary>
        /// Starts true, so a new policy blocks bulk updates until the flag is explicitly cleared.
        /// </summary>
        private bool FBloqueiaUpdateEmMassa = true;
        public bool BloqueiaUpdateEmMassa
        {
            get => FBloqueiaUpdateEmMassa;
            set => FBloqueiaUpdateEmMassa = value;
        }

        /// <summary>
        /// Starts true, so operator registration is allowed by default.
        /// </summary>
        private bool FPermiteCadastroOperadorBalanca = true;
        public bool PermiteCadastroOperadorBalanca
        {
            get => FPermiteCadastroOperadorBalanca;
            set => FPermiteCadastroOperadorBalanca = value;
        }

        public bool HabilitaConfiguracaoCodigoBarrasEmParamBal
        {
            get => FHabilitaConfiguracaoCodigoBarrasEmParamBal;
            set => FHabilitaConfiguracaoCodigoBarrasEmParamBal = value;
        }

    }
}
