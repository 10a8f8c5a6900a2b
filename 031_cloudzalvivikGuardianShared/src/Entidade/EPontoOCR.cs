/*
 * Plain OCR point description: local id, name, description and last update time, with no
 * validation or serialization attributes.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EPontoOCR
    {

        public EPontoOCR()
        {

        }

        public int IdLocal { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }

        public DateTime DataAtualizacao { get; set; }

    }





}
