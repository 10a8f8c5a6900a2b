/*
 * Collects the result of a licence validation in one object: validity and connection flags, the
 * validity date, environment, lists of licensed units, features and registrations, billing status,
 * LMP version, responsible computer and an error message. Every member only stores a value with no
 * logic. OpcoesIntegracao is the one exception, because only code inside this assembly can set it.
 */
using System;
using System.Collections.Generic;
using cloud.zalvivik.LMP.Shared.TO;
using cloud.zalvivik.comuns.Enums;
using EnumSituacaoCobrancaAssinatura = cloud.zalvivik.comuns.Enums.EnumStatusCobranca;
using cloud.zalvivik.comuns.TO;

namespace talnevan.lmp.comuns.TOs
{
    /// <summary>
    /// Result of a licence check. LicencaValida and ComunicaoAtivaComFenleLor default to false, so
    /// an object left unfilled reads as invalid and offline.
    /// </summary>
    public class RetornoValidacaoLicenca
    {
        private bool _LicencaValida;
        public bool LicencaValida
        {
            get { return _LicencaValida; }
            set { _LicencaValida = value; }
        }

        private bool _ComunicaoAtivaComFenleLor;
        public bool ComunicaoAtivaComFenleLor
        {
            get { return _ComunicaoAtivaComFenleLor; }
            set { _ComunicaoAtivaComFenleLor = value; }
        }

        /// <summary>
        /// If never set, this reads as DateTime.MinValue.
        /// </summary>
        private DateTime _VigenciaDaLicenca;
        public DateTime VigenciaDaLicenca
        {
            get { return _VigenciaDaLicenca; }
            set { _VigenciaDaLicenca = value; }
        }

        private string _Ambiente;
        public string Ambiente
        {
            get { return _Ambiente; }
            set { _Ambiente = value; }
        }

        /// <summary>
        /// None of the three licensing lists is created here; each stays null until assigned, so
        /// readers must handle null before iterating.
        /// </summary>
        private List<UnidadeLicenciamento> _UnidadesLicenciamento;
        public List<UnidadeLicenciamento> UnidadesLicenciamento
        {
            get { return _UnidadesLicenciamento; }
            set { _UnidadesLicenciamento = value; }
        }

        private List<FuncionalidadeLicenciamento> _FuncionalidadesLicenciamento;
        public List<FuncionalidadeLicenciamento> FuncionalidadesLicenciamento
        {
            get { return _FuncionalidadesLicenciamento; }
            set { _FuncionalidadesLicenciamento = value; }
        }

        private List<CadastroLicenciamento> _CadastrosLicenciamento;
        public List<CadastroLicenciamento> CadastrosLicenciamento
        {
            get { return _CadastrosLicenciamento; }
            set { _CadastrosLicenciamento = value; }
        }

        /// <summary>
        /// Has only a getter; code outside this assembly cannot assign it, and code inside it goes
        /// through SetOpcoesIntegracao.
        /// </summary>
        private string _OpcoesIntegracao;
        public string OpcoesIntegracao
        {
            get { return _OpcoesIntegracao; }
        }

        internal void SetOpcoesIntegracao(string opcoesIntegracao)
        {
            _OpcoesIntegracao = opcoesIntegracao;
        }

        /// <summary>
        /// Typed by the alias declared in the usings, so EnumSituacaoCobrancaAssinatura here is
        /// cloud.zalvivik.comuns.Enums.EnumStatusCobranca.
        /// </summary>
        private EnumSituacaoCobrancaAssinatura _SituacaoCobrancaAssinatura;
        public EnumSituacaoCobrancaAssinatura SituacaoCobrancaAssinatura
        {
            get { return _SituacaoCobrancaAssinatura; }
            set { _SituacaoCobrancaAssinatura = value; }
        }

        private string _VersaoLMP;
        public string VersaoLMP
        {
            get { return _VersaoLMP; }
            set { _VersaoLMP = value; }
        }

        private string _ComputadorResponsavelLMP;
        public string ComputadorResponsavelLMP
        {
            get { return _ComputadorResponsavelLMP; }
            set { _ComputadorResponsavelLMP = value; }
        }

        /// <summary>
        /// Nothing here ties this to LicencaValida, so a result with LicencaValida false may still
        /// carry a null message.
        /// </summary>
        private string _MsgErro;
        public string MsgErro
        {
            get { return _MsgErro; }
            set { _MsgErro = value; }
        }
    }
}
