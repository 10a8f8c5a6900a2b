// The MGV6 types these screens name that stand once, as their MGV7 twins, in 045 and 046.
global using AbstractTO = Alnolor.MGV7.Comuns.TOs.AbstractTO;
global using EtiquetaTO = Alnolor.MGV7.Comuns.TOs.EtiquetaTO;
global using Controles = Alnolor.MGV7.Formularios.Controles;
global using frRelatorioAbstract = Alnolor.MGV7.Formularios.Comuns.Relatorios.frRelatorioAbstract;
global using frBase = Alnolor.MGV7.Formularios.Base.frBase;
global using TipoBalancaTO = Alnolor.MGV7.Comuns.TOs.TipoBalancaTO;
global using TipoInformacaoCargaRemotaTCP = Alnolor.MGV7.Comuns.Enums.TipoInformacaoCargaRemotaTCP;
global using InformacoesMGV = Alnolor.MGV7.Comuns.Utils.InformacoesMGV;
global using LoggerApp = Alnolor.MGV7.Comuns.LoggerApp;
global using Mensagem = Alnolor.MGV7.Comuns.Mensagem;
global using AbstractNegocio = Alnolor.MGV7.Negocio.Persistencia.AbstractNegocio;
global using TipoBalancaNegocio = Alnolor.MGV7.Negocio.Persistencia.TipoBalancaNegocio;
global using PopulaComboBox = Alnolor.MGV7.Comuns.Utils.PopulaComboBox;
