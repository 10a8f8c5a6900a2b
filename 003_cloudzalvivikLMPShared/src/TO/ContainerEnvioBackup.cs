/*
 * Extends the backup configuration with the state of one upload: the final file with its MD5 and
 * size, its split into frames (per-frame content, MD5, size and a path list), a bytes-read
 * counter, a success flag and a task request id. Two stopwatches give timing: one starts at
 * construction, and the other is created stopped for the caller to run. Clone is inherited, so
 * copies share reference members with the original.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// MemberwiseClone keeps the runtime type, so Clone on this class returns a
    /// ContainerEnvioBackup. Its stopwatches, ListaCaminhosFrame and pastas are the same objects as
    /// the original's, so stopping a clone's stopwatch also stops the original's.
    /// </summary>
    public class ContainerEnvioBackup : ContainerConfigBackup
    {
        string _ArquivoFinalBackup;
        string _MD5Arquivo;
        long _TamanhoArquivo;

        /// <summary>
        /// QtdFrames and BytesLidos are long, while Frame and TamanhoFrame are int. Frame is stored
        /// as given, with no check against QtdFrames.
        /// </summary>
        long _QtdFrames;
        int _Frame;
        string _ConteudoFrame;
        string _MD5Frame;
        DateTime _HoraInicio;
        int _TamanhoFrame;
        long _BytesLidos;
        /// <summary>
        /// Stays null until assigned. Unlike pastas in the base class, nothing here creates this
        /// list.
        /// </summary>
        List<string> _ListaCaminhosFrame;
        string _NomeArquivoFinal;

        System.Diagnostics.Stopwatch _ControleCriacaoObjeto;
        System.Diagnostics.Stopwatch _ControleUltimaTentativaEnvio;

        bool _EnviadoComSucesso;

        long _IdSolicitacaoTarefa;

        /// <summary>
        /// Starting ControleCriacaoObjeto here makes its Elapsed the object's age.
        /// ControleUltimaTentativaEnvio stays at zero and not running until a caller starts it, so
        /// its Elapsed reads zero until then.
        /// </summary>
        public ContainerEnvioBackup()
        {
            ControleCriacaoObjeto = new System.Diagnostics.Stopwatch();
            ControleCriacaoObjeto.Start();
            ControleUltimaTentativaEnvio = new System.Diagnostics.Stopwatch();
        }

        public string ArquivoFinalBackup
        {
            get
            {
                return _ArquivoFinalBackup;
            }

            set
            {
                _ArquivoFinalBackup = value;
            }
        }

        public string MD5Arquivo
        {
            get
            {
                return _MD5Arquivo;
            }

            set
            {
                _MD5Arquivo = value;
            }
        }

        public long TamanhoArquivo
        {
            get
            {
                return _TamanhoArquivo;
            }

            set
            {
                _TamanhoArquivo = value;
            }
        }

        public long QtdFrames
        {
            get
            {
                return _QtdFrames;
            }

            set
            {
                _QtdFrames = value;
            }
        }

        public int Frame
        {
            get
            {
                return _Frame;
            }

            set
            {
                _Frame = value;
            }
        }

        public string ConteudoFrame
        {
            get
            {
                return _ConteudoFrame;
            }

            set
            {
                _ConteudoFrame = value;
            }
        }

        public string MD5Frame
        {
            get
            {
                return _MD5Frame;
            }

            set
            {
                _MD5Frame = value;
            }
        }


        public DateTime HoraInicio
        {
            get
            {
                return _HoraInicio;
            }

            set
            {
                _HoraInicio = value;
            }
        }

        public int TamanhoFrame
        {
            get
            {
                return _TamanhoFrame;
            }

            set
            {
                _TamanhoFrame = value;
            }
        }

        public long BytesLidos
        {
            get
            {
                return _BytesLidos;
            }

            set
            {
                _BytesLidos = value;
            }
        }

        public List<string> ListaCaminhosFrame
        {
            get
            {
                return _ListaCaminhosFrame;
            }

            set
            {
                _ListaCaminhosFrame = value;
            }
        }

        public string NomeArquivoFinal
        {
            get
            {
                return _NomeArquivoFinal;
            }

            set
            {
                _NomeArquivoFinal = value;
            }
        }

        /// <summary>
        /// Assigning a new stopwatch drops the one started in the constructor. The new one keeps
        /// whatever running state it already had.
        /// </summary>
        public System.Diagnostics.Stopwatch ControleCriacaoObjeto
        {
            get
            {
                return _ControleCriacaoObjeto;
            }

            set
            {
                _ControleCriacaoObjeto = value;
            }
        }

        public System.Diagnostics.Stopwatch ControleUltimaTentativaEnvio
        {
            get
            {
                return _ControleUltimaTentativaEnvio;
            }

            set
            {
                _ControleUltimaTentativaEnvio = value;
            }
        }

        public bool EnviadoComSucesso
        {
            get
            {
                return _EnviadoComSucesso;
            }

            set
            {
                _EnviadoComSucesso = value;
            }
        }

        public long IdSolicitacaoTarefa
        {
            get
            {
                return _IdSolicitacaoTarefa;
            }

            set
            {
                _IdSolicitacaoTarefa = value;
            }
        }
    }
}
