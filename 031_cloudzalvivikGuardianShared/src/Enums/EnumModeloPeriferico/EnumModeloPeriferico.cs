/*
 * Groups the enums that describe a peripheral: its serial link settings, Modbus byte order,
 * display message, RFID tag identification, user-area data format and generic input and output
 * functions. Each member carries a Description that gives its display text, while the enum value
 * is the number held in code. Several enums start at 0, so an unset field takes their first
 * member.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico;

/// <summary>
/// The value is not the bit count. OitoBits is 0 and SeteBits is 1, so (int)EnumBitsDados.OitoBits
/// gives 0, not 8.
/// </summary>
public enum EnumBitsDados
{
    [Description("8 bits")] OitoBits = 0,
    [Description("7 bits")] SeteBits = 1
}

/// <summary>
/// UmBit is 0 and DoisBits is 1, so the value is one less than the number of stop bits.
/// </summary>
public enum EnumBitsParada
{
    [Description("1")] UmBit = 0,
    [Description("2")] DoisBits = 1
}

public enum EnumFormatoDadosAreaUsuario
{
    [Description("Hexadecimal")] Hexadecimal = 0,
    [Description("String")] String = 1
}

/// <summary>
/// Par is 0, so an unset EnumParidade field means even parity, not Nenhum.
/// </summary>
public enum EnumParidade
{
    [Description("Par")] Par = 0,
    [Description("Nenhum")] Nenhum = 1,
    [Description("Ímpar")] Impar = 2
}

public enum EnumTiposIdentificacaoTagRFID
{
    [Description("EPC")] EPC = 0,
    [Description("TID")] TID = 1
}

public enum EnumTipoInterface
{
    [Description("Loop de corrente")] LoopDeCorrente = 0,
    [Description("RS-232")] RS232 = 1,
    [Description("RS-422")] RS422 = 2,
    [Description("RS-485")] RS485 = 3
}

public enum EnumTipoMensagemDisplay
{
    [Description("Apagado")] Apagado = 0,
    [Description("Dosagem Online")] DosagemOnline = 1,
    [Description("Mensagem Padrão")] MensagemPadrao = 2,
    [Description("Peso Online")] PesoOnline = 3
}

/// <summary>
/// Each value equals its baud rate, so (int)V9600 is 9600 and a cast yields the rate directly. Any
/// other number is not one of the seven named members.
/// </summary>
public enum EnumVelocidadeComunicacao
{
    [Description("2400")] V2400 = 2400,
    [Description("4800")] V4800 = 4800,
    [Description("9600")] V9600 = 9600,
    [Description("19200")] V19200 = 19200,
    [Description("38400")] V38400 = 38400,
    [Description("57600")] V57600 = 57600,
    [Description("115200")] V115200 = 115200
}

/// <summary>
/// SwapDesativado is 2, not 0, so the default value ByteSwap turns a swap on.
/// </summary>
public enum OrdemByteModbus
{
    [Description("Byte Swap")] ByteSwap = 0,
    [Description("Double Word Swap")] DoubleWordSwap = 1,
    [Description("Swap desativado")] SwapDesativado = 2,
    [Description("Word Swap")] WordSwap = 3
}

public enum EnumFuncoesEntradaGenerica
{
    [Description("Desligado")] Desligado = 0,
    [Description("Contagem de Eixos Lado A")] ContagemEixosLadoA = 1,
    [Description("Contagem de Eixos Lado B")] ContagemEixosLadoB = 2,
    [Description("Entradas genéricas")] EntradasGenericas = 3,
    [Description("Monitoramento")] Monitoramento = 4,
    [Description("Sensor de Operação Lado A")] SensorOperacaoLadoA = 5,
    [Description("Sensor de Operação Lado B")] SensorOperacaoLadoB = 6,
    [Description("Botão Iniciar")] BotaoIniciar = 7,
    [Description("Botão Parar")] BotaoParar = 8,
    [Description("Botão Terminar")] BotaoTerminar = 9,
    [Description("Botão Emergência")] BotaoEmergencia = 10
}

public enum EnumFuncoesSaidaGenerica
{
    [Description("Desligado")] Desligado = 0,
    [Description("Saida genérica")] SaidaGenerica = 1,
    [Description("Alimentação rápida")] AlimentacaoRapida = 2,
    [Description("Alimentação lenta")] AlimentacaoLenta = 3,
    /// <summary>
    /// The member is named Monitoramento but is shown as "Sinalização de Emergência", because
    /// display text comes from the Description and not from the name.
    /// </summary>
    [Description("Sinalização de Emergência")] Monitoramento = 4
}
