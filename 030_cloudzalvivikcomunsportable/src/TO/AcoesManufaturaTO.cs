/*
 * Carries one record with a long Id, two enum-typed fields and a string payload, each a plain
 * get/set over a private field with no validation.
 */
using cloud.zalvivik.comuns.portable.Enums;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class AcoesManufaturaTO
    {
        private long _Id;
        public long Id
        {
            get { return _Id; } 
            set { _Id = value; }
        }

        /// <summary>
        /// Until set, this and TipoAcaoManufatura hold the enum value 0, and the setters accept any
        /// cast integer, whether or not a member defines it.
        /// </summary>
        private EnumSituacaoAcaoManufatura _SituacaoAcaoManufatura;
        public EnumSituacaoAcaoManufatura SituacaoAcaoManufatura
        {
            get { return _SituacaoAcaoManufatura; }
            set { _SituacaoAcaoManufatura = value; }
        }

        private EnumTipoAcaoManufatura _TipoAcaoManufatura;
        public EnumTipoAcaoManufatura TipoAcaoManufatura
        {
            get { return _TipoAcaoManufatura; }
            set { _TipoAcaoManufatura = value; }
        }

        /// <summary>
        /// DadosAcao is free text that nothing here checks for format or length; it is null until
        /// assigned.
        /// </summary>
        private String _DadosAcao;
        public String DadosAcao
        {
            get { return _DadosAcao; }
            set { _DadosAcao = value; }
        }
    }
}
