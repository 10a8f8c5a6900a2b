/*
 * Carries one backup entry: its kind from EnumTipoBackup, a date, and a separate time kept as
 * text. Its properties are simple wrappers with no validation.
 */
using cloud.zalvivik.comuns.Enums;
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.TO
{
    public class BackupMGVTO
    {
        #region Variaveis Locais

        private EnumTipoBackup _TipoBackup;
        private DateTime _Data;
        private string _Hora;
        #endregion Variaveis Locais

        #region Construtores

        public BackupMGVTO()
        {
        }
        #endregion Construtores

        #region Propriedades

        public EnumTipoBackup TipoBackup
        {
            get { return _TipoBackup; }
            set { _TipoBackup = value; }
        }
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        /// <summary>
        /// Hora is a string independent of Data, so any time portion inside Data is not kept in
        /// step with it.
        /// </summary>
        public string Hora
        {
            get { return _Hora; }
            set { _Hora = value; }
        }

        #endregion Propriedades
    }
}
