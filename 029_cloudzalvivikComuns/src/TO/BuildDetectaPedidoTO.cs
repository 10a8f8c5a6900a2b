/*
 * Describes a detected build request: the monitoring id, the repository and storage locations, the
 * output path, the solution name, and the repository kind. It also records whether the version is
 * signed, an optional NuGet package as raw bytes, and whether binaries should be fetched and
 * signed.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.TO
{
    public class BuildDetectaPedidoTO
    {
        #region Variaveis Locais

        private int _IdMonitoramento;
        private string _Repositorio;
        private string _Storage;
        private string _BuildOutputPath;
        private string _NomeSolucao;
        /// <summary>
        /// Nullable, so a request can leave the repository kind unset; null is distinct from the
        /// enum's zero member.
        /// </summary>
        private EnumTipoRepositorio? _TipoRepositorio;
        private bool _VersaoAssinada;
        /// <summary>
        /// Holds the package content itself. The getter returns the same array reference, so
        /// changes made through it alter this object's data.
        /// </summary>
        private byte[] _ArquivoNuget;
        private bool _GetBinariosEAssina;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public int IdMonitoramento
        {
            get { return _IdMonitoramento; }
            set { _IdMonitoramento = value; }
        }

        public string Repositorio
        {
            get { return _Repositorio; }
            set { _Repositorio = value; }
        }

        public string Storage
        {
            get { return _Storage; }
            set { _Storage = value; }
        }

        public string BuildOutputPath
        {
            get { return _BuildOutputPath; }
            set { _BuildOutputPath = value; }
        }

        public string NomeSolucao
        {
            get { return _NomeSolucao; }
            set { _NomeSolucao = value; }
        }

        public EnumTipoRepositorio? TipoRepositorio
        {
            get { return _TipoRepositorio; }
            set { _TipoRepositorio = value; }
        }

		public bool VersaoAssinada
		{
            get { return _VersaoAssinada; }
            set { _VersaoAssinada = value; }
        }

        public byte[] ArquivoNuget
        {
            get { return _ArquivoNuget; }
            set { _ArquivoNuget = value; }
        }

        public bool GetBinariosEAssina
        {
            get { return _GetBinariosEAssina; }
            set { _GetBinariosEAssina = value; }
        }

        #endregion Propriedades
    }
}
