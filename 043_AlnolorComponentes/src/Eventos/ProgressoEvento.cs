using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Progresso de uma operação em passos (atual de um máximo); quem trata pode pedir Cancelado.
    /// </summary>
    public class ProgressoEvento : EventArgs
    {
        public ProgressoEvento(int atual, int maximo, string descricao)
        {
            Atual = atual;
            Maximo = maximo;
            Descricao = descricao;
        }

        public int Atual { get; private set; }
        public int Maximo { get; private set; }
        public string Descricao { get; private set; }

        public bool Cancelado { get; set; }
    }
}
