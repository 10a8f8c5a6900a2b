/*
 * Plain parameter holder for a title, file name and option count, with no validation.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class ParametrosGeracaoCartazIzixTO
    {        
        public string Titulo { get; set; }

        public string NomeArquivo { get; set; }

        public int QtdOpcoes { get; set; }
    }
}
