using System;

namespace talnevan.lmp.comuns.TOs
{
    /// <summary>
    /// Flat licence record with the serial number and software name as strings.
    /// </summary>
    public class LicencaPrixClean
    {


        private string software;
        /// <summary>
        ///  string c2-w-pix, talao - qualquer string q queira colocar.
        /// </summary>
        public string Software
        {
            get { return software; }
            set { software = value; }
        }
        private string versao;
        /// <summary>
        /// Indica a versão da aplicação atual, pri-31 significa 3.1.  mgslt-2200 é 22.
        /// </summary>
        public string Versao
        {
            get { return versao; }
            set { versao = value; }
        }

        private string funcionalidades;

        public string Funcionalidades
        {
            get { return funcionalidades; }
            set { funcionalidades = value; }
        }


        private string nSerie;

        /// <summary>
        /// String de licença randômica salva fisicamente na disquete/cd/dvd.
        /// </summary>
        public string NSerie
        {
            get { return nSerie; }
            set { nSerie = value; }
        }

        private int licencas;
        /// <summary>
        /// Quantidade de Licenças Concedida
        /// </summary>
        public int Licencas
        {
            get { return licencas; }
            set { licencas = value; }
        }

        /// <summary>
        /// Cloud-side identifier of the licence, kept separately from the serial number.
        /// </summary>
        private string idLicencaFenleLor;

        public string IdLicencaFenleLor
        {
            get { return idLicencaFenleLor; }
            set { idLicencaFenleLor = value; }
        }
    }
}
