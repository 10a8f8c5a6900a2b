/*
 * Holds the program's tunable settings as static properties loaded from an INI file whose path
 * comes from Funcoes.GetMGVINIPath. The static constructor checks the file on first use of the
 * class. VerificaSePrecisaRecarregar reloads only when the file's last-write time changes, and
 * reloads on every call while the file is missing. CarregaIni reads each key through ReadBool,
 * ReadInt or ReadString, which write a default back for a missing or empty key. A failure partway
 * through is logged: properties read before it keep their new values, and the rest keep their old
 * ones.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comuns
{
    public static class MgvIni
    {
        /// <summary>
        /// Name of the INI file. The load path itself comes from Funcoes.GetMGVINIPath.
        /// </summary>
        public const string ARQUIVO_INI = "Mgv7Def.ini";

        /// <summary>
        /// Replaced on every CarregaIni. Save writes through the instance from the last load.
        /// </summary>
        private static Componentes.IniFile arquivoIni = null;
        /// <summary>
        /// MinValue means never loaded, so the first check against an existing file always reloads
        /// it.
        /// </summary>
        private static DateTime dataModificacaoArquivo = DateTime.MinValue;

        /// <summary>
        /// Read from the [Geral] section. The initializers here are only in effect until the first
        /// load.
        /// </summary>
        public static bool GeraLogThreadsEHandles { get; set; } = false;
        public static bool GeraLogAclas { get; set; } = false;

        public static int QtdeMaximaLogsParaManter { get; set; } = 300000;

        /// <summary>
        /// Read from [Controle]. After a load, a missing key takes the default given in CarregaIni,
        /// which for some keys differs from the one here. Controle_MaxThreadsComunicacao becomes
        /// 100, not 300.
        /// </summary>
        public static int Controle_SleepInicial { get; set; } = 100;
        public static int Controle_SleepFinal { get; set; } = 200;
        public static bool Controle_LimitarComunicacao { get; set; } = false;
        public static int Controle_MaxThreadsComunicacao { get; set; } = 300;
        public static bool Controle_MantemCargaAlterados { get; set; } = false;
        public static int Controle_Delay_Envio_Aclas { get; set; } = 200;
        public static bool Controle_GeraLogDebug { get; set; } = false;
        public static bool Controle_GeraLogAuditoriaMTA { get; set; } = false;
        public static bool Controle_DeteccaoDesempenhoRedeAutomatico { get; set; } = true;
        public static bool Controle_ValidaBCCNaRecepcaoAcumulados { get; set; } = false;
        public static int Controle_TimeOutVerificacaoEstadoEmMs { get; set; } = 2000;
        public static bool Controle_EnviaConfiguracaoNaCargaDeAlterados { get; set; } = false;
        public static bool Controle_EnviaNumeroCargaNoUltimoPacote { get; set; } = false;
        public static int Controle_TipoCargaAutomaticaRepetida { get; set; } = 0;
        public static int Controle_TimeOutCargaCompletaEmMs { get; set; } = 16000;
        public static int Controle_TimeOutCargaAlteradosEmMs { get; set; } = 32000;
        public static int Controle_TentativasCargaAposImportarBalCarga { get; set; } = 5;


        /// <summary>
        /// Read from [CargaRemota]. The two non-property fields below are set the same way as the
        /// properties.
        /// </summary>
        public static int CR_SleepInicial { get; set; } = 100;
        public static int CR_SleepFinal { get; set; } = 200;
        public static string CR_Horarios_Para_Carga_Simultanea = string.Empty;
        public static int CR_Max_Transacoes_Exportar = 1000;
        public static bool CR_AnalisaArquivoFornecedorComCodigoNaObservacao { get; set; }

        /// <summary>
        /// Read from [GerenciadorWeb]. GW_HorarioVerificarGW has no initializer, so it is null
        /// until the first load sets it, to "" at the least.
        /// </summary>
        public static bool GW_GeraLogMsgTCP { get; set; } = false;
        public static bool GW_GeraLogCargaAutomatica { get; set; } = false;
        public static bool GW_GeraLogDebug { get; set; } = false;
        public static bool GW_GeraLogIoT { get; set; } = false;
        public static bool GW_PermiteIpsRepetidosNoServerTCP { get; set; } = false;
        public static bool GW_EstabelecimentoDeClientsSincrono { get; set; } = false;
        public static bool GW_FinalizaThreadProtocoloQuandoFilaZerar { get; set; } = false;
        public static bool GW_VerificarConexoesFechadasEmBackGround { get; set; } = true;
        public static bool GW_SolicitaStatusConexoesTCP { get; set; } = false;
        public static string GW_HorarioVerificarGW { get; set; }
        public static bool GW_UtilizaAbortParaFinalizarThreads { get; set; } = false;
        public static bool GW_UtilizaJoinParaFinalizarThreads { get; set; } = false;
        public static bool GW_RespeitaFlagServerTransmitindo { get; set; } = false;
        public static int GW_TamanhoCodigoComandaZalvenex { get; set; } = 8;
        public static bool GW_AcumuladosViaRecepcaoTransacao { get; set; } = false;

        /// <summary>
        /// More [Controle] keys, loaded with the group above.
        /// </summary>
        public static bool Controle_HabilitaMonitorPerformance { get; set; } = false;
        public static bool Controle_DesativaSincronizacaoEtiquetas { get; set; } = false;
        public static int Controle_MaxLojasComunicandoSimultaneamente { get; set; } = 10;
        public static string Controle_HorarioReincioDiarioDoControle { get; set; } = string.Empty;

        /// <summary>
        /// More [CargaRemota] keys.
        /// </summary>
        public static bool CR_GeraLogDebug { get; set; } = false;
        public static bool CR_HabilitaMonitorPerformance { get; set; } = false;
        public static int CR_TotalImportacoesSimultaneas { get; set; } = 5;

        /// <summary>
        /// Read from [Geral], in minutes, as the names state.
        /// </summary>
        public static int IntervaloAmostragemPerformanceMinutos { get; set; } = 1;
        public static int TempoRetencaoAmostrasPerformanceMinutos { get; set; } = 1440;

        /// <summary>Printer memory (as a character code) that images are loaded into: 'E' = flash.</summary>
        public static int DestinoCargaImpressorITM400 { get; set; } = 'E';

        /// <summary>
        /// Read from the [Contingencia] section.
        /// </summary>
        public static bool ContingenciaAtiva { get; set; } = false;
        public static int ContingenciaModo { get; set; } = 0;

        /// <summary>
        /// Read from the [Interface] section. These default to true when the key is missing.
        /// </summary>
        public static bool MGV_ApenasUmaInstanciaRodando { get; set; } = true;
        public static bool PainelControle_ApenasUmaInstanciaRodando { get; set; } = true;
        public static bool Monitor_ApenasUmaInstanciaRodando { get; set; } = true;

        /// <summary>
        /// Runs once, before the first access to any member, so reading any property triggers the
        /// first load.
        /// </summary>
        static MgvIni()
        {
            VerificaSePrecisaRecarregar();
        }

        /// <summary>
        /// Public so callers can poll for edits to the file; it costs one file-info lookup when
        /// nothing has changed.
        /// </summary>
        public static void VerificaSePrecisaRecarregar()
        {
            var diretorio = Funcoes.GetMGVINIPath();

            var info = new System.IO.FileInfo(diretorio);
            if (info.Exists)
            {
                // Any difference counts, including a file replaced with an older timestamp.
                if (dataModificacaoArquivo != info.LastWriteTime)
                {
                    dataModificacaoArquivo = info.LastWriteTime;
                    CarregaIni();
                }
            }
            else
                CarregaIni();
        }

        public static void CarregaIni()
        {
            try
            {
                var diretorio = Funcoes.GetMGVINIPath();

                // Opened again on each load, so edits made outside the program are seen.
                arquivoIni = new Componentes.IniFile(diretorio);


                
                GeraLogThreadsEHandles = ReadBool("Geral", "GeraLogThreadsEHandles", false);
                GeraLogAclas = ReadBool("Geral", "GeraLogAclas", false);
                QtdeMaximaLogsParaManter = ReadInt("Geral", "QtdeMaximaLogsParaManter", 300000);

                Controle_MantemCargaAlterados = ReadBool("Controle", "Controle_MantemCargaAlterados", false);
                Controle_LimitarComunicacao = ReadBool("Controle", "Controle_LimitarComunicacao", false);
                Controle_MaxThreadsComunicacao = ReadInt("Controle", "Controle_MaxThreadsComunicacao", 100);
                Controle_SleepInicial = ReadInt("Controle", "Controle_SleepInicial", 100);
                Controle_SleepFinal = ReadInt("Controle", "Controle_SleepFinal", 200);
                Controle_Delay_Envio_Aclas = ReadInt("Controle", "Controle_Delay_Envio_Aclas", 100);
                Controle_GeraLogDebug = ReadBool("Controle", "Controle_GeraLogDebug", false);
                Controle_GeraLogAuditoriaMTA = ReadBool("Controle", "Controle_GeraLogAuditoriaMTA", false);
                Controle_DeteccaoDesempenhoRedeAutomatico = ReadBool("Controle", "Controle_DeteccaoDesempenhoRedeAutomatico", true);
                // The default here is true, while the property initializer is false. A missing key
                // therefore turns validation on once a load succeeds.
                Controle_ValidaBCCNaRecepcaoAcumulados = ReadBool("Controle", "Controle_ValidaBCCNaRecepcaoAcumulados", true);
                Controle_TimeOutVerificacaoEstadoEmMs = ReadInt("Controle", "Controle_TimeOutVerificacaoEstadoEmMs", 2000);
                Controle_EnviaConfiguracaoNaCargaDeAlterados = ReadBool("Controle", "Controle_EnviaConfiguracaoNaCargaDeAlterados", false);
                Controle_EnviaNumeroCargaNoUltimoPacote = ReadBool("Controle", "Controle_EnviaNumeroCargaNoUltimoPacote", false);
                Controle_TipoCargaAutomaticaRepetida = ReadInt("Controle", "Controle_TipoCargaAutomaticaRepetida", 0);
                Controle_TimeOutCargaCompletaEmMs = ReadInt("Controle", "Controle_TimeOutCargaCompletaEmMs", 16000);
                Controle_TimeOutCargaAlteradosEmMs = ReadInt("Controle", "Controle_TimeOutCargaAlteradosEmMs", 32000);
                Controle_TentativasCargaAposImportarBalCarga = ReadInt("Controle", "Controle_TentativasCargaAposImportarBalCarga", 5);

                Controle_HabilitaMonitorPerformance = ReadBool("Controle", "Controle_HabilitaMonitorPerformance", false);
                Controle_DesativaSincronizacaoEtiquetas = ReadBool("Controle", "Controle_DesativaSincronizacaoEtiquetas", false);
                Controle_MaxLojasComunicandoSimultaneamente = ReadInt("Controle", "Controle_MaxLojasComunicandoSimultaneamente", 10);
                Controle_HorarioReincioDiarioDoControle = ReadString("Controle", "Controle_HorarioReincioDiarioDoControle", string.Empty);

                CR_SleepInicial = ReadInt("CargaRemota", "CR_SleepInicial", 100);
                CR_SleepFinal = ReadInt("CargaRemota", "CR_SleepFinal", 200);
                CR_Horarios_Para_Carga_Simultanea = ReadString("CargaRemota", "CR_Horarios_Para_Carga_Simultanea", string.Empty);
                CR_Max_Transacoes_Exportar = ReadInt("CargaRemota", "CR_Max_Transacoes_Exportar", 1000);
                CR_AnalisaArquivoFornecedorComCodigoNaObservacao = ReadBool("CargaRemota", "CR_AnalisaArquivoFornecedorComCodigoNaObservacao", false);

                CR_GeraLogDebug = ReadBool("CargaRemota", "CR_GeraLogDebug", false);
                CR_HabilitaMonitorPerformance = ReadBool("CargaRemota", "CR_HabilitaMonitorPerformance", false);
                CR_TotalImportacoesSimultaneas = ReadInt("CargaRemota", "CR_TotalImportacoesSimultaneas", 5);

                IntervaloAmostragemPerformanceMinutos = ReadInt("Geral", "IntervaloAmostragemPerformanceMinutos", 1);
                TempoRetencaoAmostrasPerformanceMinutos = ReadInt("Geral", "TempoRetencaoAmostrasPerformanceMinutos", 1440);
                // The character 'E' is passed as its integer code, so an empty key is written back
                // as the number 69, not the letter.
                DestinoCargaImpressorITM400 = ReadInt("Geral", "DestinoCargaImpressorITM400", 'E');
                ContingenciaAtiva = ReadBool("Contingencia", "ContingenciaAtiva", false);
                ContingenciaModo = ReadInt("Contingencia", "ContingenciaModo", 0);

                GW_GeraLogCargaAutomatica = ReadBool("GerenciadorWeb", "GW_GeraLogCargaAutomatica", false);
                GW_GeraLogDebug = ReadBool("GerenciadorWeb", "GW_GeraLogDebug", false);
                GW_GeraLogMsgTCP = ReadBool("GerenciadorWeb", "GW_GeraLogMsgTCP", false);
                GW_GeraLogIoT = ReadBool("GerenciadorWeb", "GW_GeraLogIoT", false);
                GW_PermiteIpsRepetidosNoServerTCP = ReadBool("GerenciadorWeb", "GW_PermiteIpsRepetidosNoServerTCP", false);
                GW_EstabelecimentoDeClientsSincrono = ReadBool("GerenciadorWeb", "GW_EstabelecimentoDeClientsSincrono", false);
                GW_FinalizaThreadProtocoloQuandoFilaZerar = ReadBool("GerenciadorWeb", "GW_FinalizaThreadProtocoloQuandoFilaZerar", false);
                GW_VerificarConexoesFechadasEmBackGround = ReadBool("GerenciadorWeb", "GW_VerificarConexoesFechadasEmBackGround", true);
                GW_SolicitaStatusConexoesTCP = ReadBool("GerenciadorWeb", "GW_SolicitaStatusConexoesTCP", false);
                GW_HorarioVerificarGW = ReadString("GerenciadorWeb", "GW_HorarioVerificarGW", "");
                GW_UtilizaAbortParaFinalizarThreads = ReadBool("GerenciadorWeb", "GW_UtilizaAbortParaFinalizarThreads", false);
                GW_UtilizaJoinParaFinalizarThreads = ReadBool("GerenciadorWeb", "GW_UtilizaJoinParaFinalizarThreads", false);
                GW_RespeitaFlagServerTransmitindo = ReadBool("GerenciadorWeb", "GW_RespeitaFlagServerTransmitindo", false);
                GW_TamanhoCodigoComandaZalvenex = ReadInt("GerenciadorWeb", "GW_TamanhoCodigoComandaZalvenex", 8);
                GW_AcumuladosViaRecepcaoTransacao = ReadBool("GerenciadorWeb", "GW_AcumuladosViaRecepcaoTransacao", false);

                MGV_ApenasUmaInstanciaRodando = ReadBool("Interface", "MGV_ApenasUmaInstanciaRodando", true);
                PainelControle_ApenasUmaInstanciaRodando = ReadBool("Interface", "PainelControle_ApenasUmaInstanciaRodando", true);
                Monitor_ApenasUmaInstanciaRodando = ReadBool("Interface", "Monitor_ApenasUmaInstanciaRodando", true);
            }
            catch (Exception e)
            {
               // Resolves to the overload with bancoCentral and tentaSalvarNoBD, with no dsn. The
               // class and method labels are the fixed text "DefinicoesLog".
               LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "DefinicoesLog", "DefinicoesLog", false, true);
            }
        }

        public static void Save(string secao, string chave, string valor)
        {
            // Works only once a load has created arquivoIni. The property values in memory stay as
            // they are until the next reload.
            arquivoIni.WriteValue(secao, chave, valor);
        }


        #region AUXILIARES

        /// <summary>
        /// A missing or empty key is written back with its default, so the file documents every key
        /// after one load. The default is taken before that write, so it is used even if the write
        /// throws.
        /// </summary>
        private static bool ReadBool(string secao, string chave, bool valorDefault = false)
        {
            var valor = arquivoIni.ReadValue(secao, chave, string.Empty);
            if (string.IsNullOrEmpty(valor))
            {
                try
                {
                    valor = valorDefault.ToString();
                    arquivoIni.WriteValue(secao, chave, valorDefault.ToString());
                }
                catch { }
            }
            // Convert.ToBoolean takes "True" or "False" in any letter case. Other text throws
            // FormatException, which CarregaIni catches, and later keys are not read.
            return Convert.ToBoolean(valor);
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException on non-numeric text and OverflowException outside
        /// the Int32 range. Either error stops CarregaIni at this key.
        /// </summary>
        private static int ReadInt(string secao, string chave, int valorDefault)
        {
            var valor = arquivoIni.ReadValue(secao, chave, string.Empty);
            if (string.IsNullOrEmpty(valor))
            {
                try
                {
                    valor = valorDefault.ToString();
                    arquivoIni.WriteValue(secao, chave, valorDefault.ToString());
                }
                catch { }
            }
            return Convert.ToInt32(valor);
        }

        private static string ReadString(string secao, string chave, string valorDefault = "")
        {
            // Whitespace is not treated as empty, so a value of spaces is returned as it is.
            var valor = arquivoIni.ReadValue(secao, chave, string.Empty);
            if (string.IsNullOrEmpty(valor))
            {
                try
                {
                    valor = valorDefault.ToString();
                    arquivoIni.WriteValue(secao, chave, valorDefault.ToString());
                }
                catch { }
            }
            // Like the other readers, a failed write of the default still returns the default.
            return valor;
        }


        #endregion
    }
}
