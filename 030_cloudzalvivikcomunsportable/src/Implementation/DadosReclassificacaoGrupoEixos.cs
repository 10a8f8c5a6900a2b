/*
 * Two string auto-properties, conjunto and limite, stored with no parsing or checks.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosReclassificacaoGrupoEixos
    {
        public string conjunto { get; set; }
        public string limite { get; set; }
    }
}
