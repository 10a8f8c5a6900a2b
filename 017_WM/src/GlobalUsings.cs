// The MGV6 types that stand once, as their MGV7 twins, in Alnolor.MGV7.Comuns (045).
global using EnumSituacaoImportacaoWM = Alnolor.MGV7.Comuns.Enums.EnumSituacaoImportacaoWM;
global using TipoInformacaoCargaRemotaTCP = Alnolor.MGV7.Comuns.Enums.TipoInformacaoCargaRemotaTCP;
