/*
 * Carries the settings of one communication run: communication and transmission types, program and
 * version, attempt count, requesting device, firmware and load options, authorization type and
 * integration folder. Every member is a get/set property over a private field on an AbstractTO. No
 * field has an initializer and nothing cross-checks one field against another, so keeping the
 * values consistent is up to whoever fills the object.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CfgComunicacaoTO : AbstractTO
    {
        private int _Id;
        private int _Tipo_Comunicacao;
        private int _Opc_Comunicacao;
        private string _Programa;
        /// <summary>
        /// Has no initializer, unlike the Data fields of some sibling TOs, so a new instance holds
        /// DateTime.MinValue until a caller sets it.
        /// </summary>
        private DateTime _Data;
        private int _Tipo_Transmissao;
        /// <summary>
        /// Bool flags such as this one are false on a new instance.
        /// </summary>
        private bool _Simultaniedade;
        /// <summary>
        /// No lower or upper bound is enforced; 0 or negative counts are stored as given.
        /// </summary>
        private int _Numero_Tentativas;
        private string _Dispositivo_Solicitante;
        private string _Versao;
        /// <summary>
        /// Nullable, so null stays distinct from a firmware type of 0.
        /// </summary>
        private int? _TipoFirmware;
        private bool _ForcarAtualizacao;
        private bool _CargaModoProducao;
        /// <summary>
        /// Kept as one string; this class does not split or parse the options it contains.
        /// </summary>
        private string _OpcoesDeCarga;
        /// <summary>
        /// A new instance starts at the enum's zero value, whether or not EnumTipoAutorizacao names
        /// a member for it.
        /// </summary>
        private EnumTipoAutorizacao _TipoAutorizacaoEnvioFirmware;
        private bool _ModoDeAtualizacaoAutomaticaDeFirmware;
        private bool _UtilizaPingParaTestarConexao;
        /// <summary>
        /// Also a single raw string; no path checks are done here.
        /// </summary>
        private string _PastIntegracaoMIT;
        public CfgComunicacaoTO() { }
        public System.Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public System.Int32 Tipo_Comunicacao
        {
            get { return _Tipo_Comunicacao; }
            set { _Tipo_Comunicacao = value; }
        }
        public System.Int32 Opc_Comunicacao
        {
            get { return _Opc_Comunicacao; }
            set { _Opc_Comunicacao = value; }
        }
        public System.String Programa
        {
            get { return _Programa; }
            set { _Programa = value; }
        }
        public System.DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        public System.Int32 Tipo_Transmissao
        {
            get { return _Tipo_Transmissao; }
            set { _Tipo_Transmissao = value; }
        }
        public System.Boolean Simultaniedade
        {
            get { return _Simultaniedade; }
            set { _Simultaniedade = value; }
        }
        public System.Int32 Numero_Tentativas
        {
            get { return _Numero_Tentativas; }
            set { _Numero_Tentativas = value; }
        }
        public System.String Dispositivo_Solicitante
        {
            get { return _Dispositivo_Solicitante; }
            set { _Dispositivo_Solicitante = value; }
        }
        public System.String Versao
        {
            get { return _Versao; }
            set { _Versao = value; }
        }
        public System.Int32? TipoFirmware
        {
            get { return _TipoFirmware; }
            set { _TipoFirmware = value; }
        }
        public bool ForcarAtualizacao
        {
            get { return _ForcarAtualizacao; }
            set { _ForcarAtualizacao = value; }
        }
        public bool CargaModoProducao
        {
            get { return _CargaModoProducao; }
            set { _CargaModoProducao = value; }
        }
        public string OpcoesDeCarga
        {
            get { return _OpcoesDeCarga; }
            set { _OpcoesDeCarga = value; }
        }
        public EnumTipoAutorizacao TipoAutorizacaoEnvioFirmware
        {
            get { return _TipoAutorizacaoEnvioFirmware; }
            set { _TipoAutorizacaoEnvioFirmware = value; }
        }
        public bool ModoDeAtualizacaoAutomaticaDeFirmware
        {
            get { return _ModoDeAtualizacaoAutomaticaDeFirmware; }
            set { _ModoDeAtualizacaoAutomaticaDeFirmware = value; }
        }
        public bool UtilizaPingParaTestarConexao
        {
            get { return _UtilizaPingParaTestarConexao; }
            set { _UtilizaPingParaTestarConexao = value; }
        }
        public string PastIntegracaoMIT
        {
            get { return _PastIntegracaoMIT; }
            set { _PastIntegracaoMIT = value; }
        }
    }
}
