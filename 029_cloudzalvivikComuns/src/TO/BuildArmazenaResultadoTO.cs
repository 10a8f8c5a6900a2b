/*
 * Request data for storing a build result: the monitoring id it belongs to, the uploaded file as
 * an ASP.NET Core IFormFile, and a name.
 */
using Microsoft.AspNetCore.Http;

namespace cloud.zalvivik.comuns.TO
{
    public class BuildArmazenaResultadoTO
    {
        #region Variaveis Locais

        private int _IdMonitoramento;
        private IFormFile _Arquivo;
        private string _Nome;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public int IdMonitoramento
        {
            get { return _IdMonitoramento; }
            set { _IdMonitoramento = value; }
        }

        public IFormFile Arquivo
        {
            get { return _Arquivo; }
            set { _Arquivo = value; }
        }

        /// <summary>
        /// Nome is held apart from Arquivo, whose FileName carries the client-supplied file name.
        /// </summary>
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        #endregion Propriedades
    }
}
