/*
 * Holds one backup configuration: two owner ids, a run time as a TimeSpan, a temporary location,
 * an upload limit and a list of folders. Clone makes a shallow copy, so a copy and its original
 * share the same folder list object.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class ContainerConfigBackup : ICloneable
    {
        int _Id;
        int _IdAssinatura;
        TimeSpan _HoraExecucao;
        string _LocalTemporario;
        int _LimiteUploadPacote;
        /// <summary>
        /// The list is created once and the field is readonly. The pastas getter exposes this one
        /// instance, so callers can change its contents but cannot replace it.
        /// </summary>
        readonly List<string> _pastas = new List<string>();

        public int Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        public int IdAssinatura
        {
            get
            {
                return _IdAssinatura;
            }

            set
            {
                _IdAssinatura = value;
            }
        }

        public TimeSpan HoraExecucao
        {
            get
            {
                return _HoraExecucao;
            }

            set
            {
                _HoraExecucao = value;
            }
        }

        public string LocalTemporario
        {
            get
            {
                return _LocalTemporario;
            }

            set
            {
                _LocalTemporario = value;
            }
        }

        public int LimiteUploadPacote
        {
            get
            {
                return _LimiteUploadPacote;
            }

            set
            {
                _LimiteUploadPacote = value;
            }
        }

        public List<string> pastas => _pastas;

        /// <summary>
        /// MemberwiseClone copies field values only. The clone points to the same pastas list, so
        /// adding a folder through either object shows in both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
