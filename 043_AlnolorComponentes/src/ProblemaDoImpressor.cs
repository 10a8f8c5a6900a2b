/*
 * Fourteen printer problem kinds numbered 0 to 13 in declaration order; ErroNoProtocolo is the
 * default.
 */
namespace Alnolor.Componentes;

public enum ProblemaDoImpressor
{
    ErroNoProtocolo,
    FalhaDeConexao,
    Timeout,
    InterpreterBusy,
    PaperOut,
    RibbonOut,
    PrintingBatch,
    BusyPrinting,
    PrinterPaused,
    LabelPresented,
    BadRam,
    UnderTemperature,
    OverTemperature,
    HeadUp
}
