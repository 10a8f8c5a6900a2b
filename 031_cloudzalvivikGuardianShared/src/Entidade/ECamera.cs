/*
 * Describes one camera by local id, IP text, associated point id and last update time, as plain
 * fields with no validation. The fields carry no access modifier, so they are private.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECamera
    {
        int idLocal;
        string ip;
        int idPontoAssociado;
        DateTime dataAtualizacao;

        public ECamera() { }

        public int IdLocal { get => idLocal; set => idLocal = value; }
        public string IP { get => ip; set => ip = value; }
        public int IdPontoAssociado { get => idPontoAssociado; set => idPontoAssociado = value; }
        public DateTime DataAtualizacao { get => dataAtualizacao; set => dataAtualizacao = value; }
    }
}
