/*
 * Operating modes valued 1 to 14 with 7 unused; no member is zero.
 */
namespace Alnolor.Componentes;

public enum ModosDeOperacaoBaykon
{
    Pesagem = 1,
    Contagem,
    Desvio,
    Dosagem,
    Formulaca,
    Animal,
    DensidadeSolidos = 8,
    DensidadeLiquidos,
    ManterPico,
    Totalizacao,
    ChecagemDePeso,
    Estatistica,
    CalibracaoDePipetas
}
