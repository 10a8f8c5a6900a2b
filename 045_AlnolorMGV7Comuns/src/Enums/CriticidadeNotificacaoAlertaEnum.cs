/*
 * Numbers seven levels 1 to 7; 0 has no member.
 */
#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum CriticidadeNotificacaoAlertaEnum
{
    Baixa = 1,
    Media = 2,
    Alta = 3,
        Critico,
        Normal,
        Aviso,
        Critica,
    }
