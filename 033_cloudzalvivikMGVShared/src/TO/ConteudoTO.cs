/*
 * Content record with integer type, content id and model fields. It keeps its payload as raw text
 * in Json, beside an update timestamp.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConteudoTO
    {
        public int Id { get; set; }
        public int TipoConteudo { get; set; }
        public int IdConteudo { get; set; }
        public int Modelo { get; set; }
        public string Json { get; set; }
        public DateTime DataAtualizacao { get; set; }
    }
}
