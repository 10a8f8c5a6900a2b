/*
 * Reports file transfer progress as event data: a percentage, the total size, the file name, a
 * download flag and an attached object. It also holds fields for the attempt number, fragment
 * resends, bytes sent so far and a cancel request. The constructor fills only the first five
 * values, and the rest start at 0 or false until they are set through their properties. No value
 * is computed here.
 */
using System;

namespace Alnolor.Componentes.Comunicacao
{
    public class PercentualTransmissaoArquivoEventArgs : EventArgs
    {
        private int _Percentual;
        private uint _TotalBytes;
        private string _nomeArquivo;
        private int _tentativa;
        private bool _reenvioDeFragmento;
        private bool _referenteDonwload;
        private uint _totalBytesEnviado;
        private bool _cancelarEnvio;
        private object _infoDado;

        /// <summary>
        /// For example, the call (50, 2048, "a.bin", false) leaves Tentativa at 0,
        /// ReenvioDeFragmento and CancelarEnvio false, TotalBytesEnviado 0 and InfoDado null,
        /// because infoDado defaults to null.
        /// </summary>
        public PercentualTransmissaoArquivoEventArgs(int percentual, uint totalbytes, string nomeArquivo, bool refdownload, object infoDado = null)
        {
            Percentual = percentual;
            NomeArquivo = nomeArquivo;
            TotalBytes = totalbytes;
            ReferenteDownload = refdownload;
            InfoDado = infoDado;
        }

        /// <summary>
        /// O percentual de envio do arquivo
        /// </summary>
        public int Percentual
        {
            get
            {
                return _Percentual;
            }

            // No range is enforced, so values outside 0 to 100 are stored exactly as given.
            set
            {
                _Percentual = value;
            }
        }

        /// <summary>
        /// O total de bytes do arquivo
        /// </summary>
        public uint TotalBytes
        {
            get
            {
                return _TotalBytes;
            }

            // Because this is a uint, sizes can range from 0 to 4,294,967,295 bytes.
            set
            {
                _TotalBytes = value;
            }
        }

        /// <summary>
        /// Informa o nome do arquivo que está sendo enviado
        /// </summary>
        public string NomeArquivo
        {
            get
            {
                return _nomeArquivo;
            }

            set
            {
                _nomeArquivo = value;
            }
        }

        /// <summary>
        /// Informa a tentativa referente ao envio do fragmento
        /// </summary>
        public int Tentativa
        {
            get
            {
                return _tentativa;
            }

            set
            {
                _tentativa = value;
            }
        }

        public bool ReenvioDeFragmento
        {
            get
            {
                return _reenvioDeFragmento;
            }

            set
            {
                _reenvioDeFragmento = value;
            }
        }

        public bool ReferenteDownload
        {
            get
            {
                return _referenteDonwload;
            }

            set
            {
                _referenteDonwload = value;
            }
        }

        /// <summary>
        /// This value is independent of Percentual and TotalBytes: neither is derived from the
        /// other here, so whoever raises the event must keep them consistent.
        /// </summary>
        public uint TotalBytesEnviado
        {
            get
            {
                return _totalBytesEnviado;
            }

            set
            {
                _totalBytesEnviado = value;
            }
        }

        /// <summary>
        /// Because this is settable, a handler can write it on the shared args object. Acting on it
        /// after the handler returns is left to the code that raised the event.
        /// </summary>
        public bool CancelarEnvio
        {
            get
            {
                return _cancelarEnvio;
            }

            set
            {
                _cancelarEnvio = value;
            }
        }

        public object InfoDado
        {
            get
            {
                return _infoDado;
            }

            set
            {
                _infoDado = value;
            }
        }
    }
}
