/*
 * Holds a snapshot of a machine and its process: version text, memory used in megabytes, processor
 * count, and several descriptive strings, all freely settable.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InfoIt400mTO
    {
        public string Versao { get; set; }
        public int MemoriaUtilizadaEmMb { get; set; }
        public int QtdeProcessadores { get; set; }
        public string WindowsVersion { get; set; }
        public string ComputerName {get; set;}
        public string IpPublico {get; set;}
        public string ProcessorInfo {get; set;}
        public string ComputerMemoryInfo {get; set;}
        public string ProcessID {get; set;}
    }
}
