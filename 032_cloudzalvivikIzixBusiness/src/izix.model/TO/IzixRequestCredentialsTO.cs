namespace cloud.zalvivik.izix.model.TO
{
    /// <summary>
    /// Identifies the installation that asks the portal for its Izix credentials.
    /// </summary>
    public class IzixRequestCredentialsTO
    {
        public string DeviceID { get; set; }

        public string SharedKey { get; set; }

        public int Produto { get; set; }

        public string VersaoDoProduto { get; set; }

        public string NomeComputador { get; set; }

        public string MacAddress { get; set; }

        public int IdiomaDesktop { get; set; }
    }
}
