/*
 * Holds one alert notification with its criticality, category, text, sender, read flag, date and
 * an occurrence count, with no logic of its own.
 */
using Alnolor.MGV7.Comuns.Enums;
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class NotificacaoAlertaTO
    {
        public int Id { get; set; }

        public CriticidadeNotificacaoAlertaEnum Criticidade { get; set; }

        public CategoriaNotificacaoAlertaEnum Categoria { get; set; }

        public string Texto { get; set; }

        public string Emissor { get; set; }

        public bool Lido { get; set; }

        public DateTime Data { get; set; }

        public int NumeroOcorrencias { get; set; }
    }
}
