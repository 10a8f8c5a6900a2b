/*
 * Numbers four alert categories 1 to 4; no member has value 0.
 */
#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum CategoriaNotificacaoAlertaEnum
{
    FalhaAoIniciarServico = 1,
        Licenciamento,
        Software,
        Servicos,
    }
