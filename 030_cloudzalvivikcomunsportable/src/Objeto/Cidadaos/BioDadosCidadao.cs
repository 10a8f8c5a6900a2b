using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.Biodados.Cidadaos;

namespace cloud.zalvivik.comuns.portable.Objeto.Cidadaos
{
    /// <summary>
    /// Dados do cidadão atendido (MetodosShared.PacienteNulo).
    /// </summary>
    public class BioDadosCidadao
    {
        public Guid PacienteCodigo { get; set; }
        public string CodigoCNS { get; set; }
        public string Nome { get; set; }
        public string NomeMae { get; set; }
        public DateTime DataNascimento { get; set; }
        public string NomeSocial { get; set; }
        public List<BioDadosCondicoes> BioDadosCondicoes { get; set; }
    }
}
