/*
 * Opcodes of a transfer exchange: requests, their results, fragment and end-of-transmission
 * control, and connectivity and file-existence tests. Every member has an explicit value and all
 * 21 values are distinct, so member order has no effect.
 */
namespace Alnolor.Componentes.Comunicacao;

public enum EnumOpCode
{
    headerInicial = 104,
    put = 112,
    @get = 103,
    delete = 100,
    list = 108,
    fragmento = 102,
    fimTransmissao = 105,
    resultadoList = 117,
    resultadoGet = 98,
    resultadoDelete = 107,
    headerRecebido = 101,
    reenvioFragmento = 114,
    fimRecebido = 109,
    sucessoTransmissao = 115,
    falhaTransmissao = 97,
    processando = 111,
    testaConectividade = 116,
    resultadoTesteConectividade = 122,
    testaExistenciaArquivo = 120,
    resultadotestaExistenciaArquivo = 121,
    apagaConteudoPastaRemota = 110
}
