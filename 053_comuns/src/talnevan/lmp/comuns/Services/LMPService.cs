/*
 * Serves license lookups, device association records, firmware-version files and monitoring rows,
 * and token checks for an LMP installation. Each instance method opens its own business object (a
 * …Negocio type) in a using block, sets its StringConexao from _stringConexao, and works on one
 * entity: Localiza finds a row, Novo starts one, the fields of Entidade are filled, and Salva
 * persists it. License data comes from the principal device row, whose Dados holds a zipped Base64
 * container; ValidaLicenca decodes it, and ObtemFuncionalidades, ObtemCadastros and
 * ConsultaUrlNovidades build on its result. Firmware methods read version rows, write files into a
 * folder per product number and version, and create or update monitoring rows whose integer status
 * and type values mark each step. Static helpers check a three-part dotted token with HMAC-SHA256
 * and read its exp and assinaturaId claims.
 */
using cloud.zalvivik.LMP.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Newtonsoft.Json;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Interfaces;
using talnevan.lmp.comuns.IoT;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;
using cloud.zalvivik.comuns.Enums;
using EnumSituacaoCobrancaAssinatura = cloud.zalvivik.comuns.Enums.EnumStatusCobranca;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.TOs;

namespace talnevan.lmp.comuns.Services
{
    public class LMPService : ILMPService, IDisposable
    {
        /// <summary>
        /// Connection string handed to every business object that a method creates; it is set once
        /// in the constructor.
        /// </summary>
        public readonly string _stringConexao;
        private bool _disposed = false;
        private bool _cloudLocal;

        /// <summary>
        /// Only stores the arguments; no connection is opened here, because each method opens and
        /// disposes its own business object.
        /// </summary>
        public LMPService(string stringConexao, bool cloudLocal = false)
        {
            _stringConexao = stringConexao;
            _cloudLocal = cloudLocal;
        }

        /// <summary>
        /// Only marks the instance as disposed. The class keeps no open resources between calls,
        /// because every business object is disposed inside the method that created it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer; the call keeps the usual dispose pattern for
            // derived types that might add one.
            GC.SuppressFinalize(this);
        }

        public RetornoValidacaoLicenca ValidaLicenca(string software, string versao)
        {
            // The result starts as invalid, with empty lists and a MinValue term, so every failure
            // path below returns an object whose lists can be read without null checks.
            RetornoValidacaoLicenca ret = new RetornoValidacaoLicenca()
            {
                ComunicaoAtivaComFenleLor = false,
                LicencaValida = false,
                UnidadesLicenciamento = new List<UnidadeLicenciamento>(),
                FuncionalidadesLicenciamento = new List<FuncionalidadeLicenciamento>(),
                CadastrosLicenciamento = new List<CadastroLicenciamento>(),
                VigenciaDaLicenca = DateTime.MinValue
            };
            ret.SetOpcoesIntegracao(string.Empty);
            ret.MsgErro = string.Empty;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                // Looks up the principal device row by the field and value pair from
                // UsuarioAppDispositivo. If no row is found, the result stays invalid with the
                // "não encontrada" message.
                if (disp.Localiza(UsuarioAppDispositivo.Campos, UsuarioAppDispositivo.Principal, false))
                {
                    if (!string.IsNullOrEmpty(disp.Entidade.Dados))
                    {
                        // Dados is Base64 text of a zipped, serialized ContainerLicencasLMP; an
                        // empty Dados means the license was never synchronized and gives the
                        // "Pendente de sincronização" message instead.
                        ContainerLicencasLMP container = disp.Entidade.Dados.UnzipObjFromBase64<ContainerLicencasLMP>();
                        // The communication flag is copied even when DadosEstendidos turns out to
                        // be null, so callers can tell an unreachable service apart from a missing
                        // permission.
                        ret.ComunicaoAtivaComFenleLor = disp.Entidade.StatusComunicacao;
                        if (container.DadosEstendidos != null)
                        {
                            LicencaLMP lic = container.DadosEstendidos.Licencas.FirstOrDefault(p => p.Software == software);
                            // Valid only when a license entry has exactly the same Software text
                            // (a case-sensitive == match) and the container-wide Vigencia is
                            // strictly later than the local clock. A term that ends at this very
                            // moment counts as expired.
                            ret.LicencaValida = ((lic != null) && (container.DadosEstendidos.Vigencia > DateTime.Now));
                            ret.SetOpcoesIntegracao(container.DadosEstendidos.OpcoesIntegracao);
                            ret.VigenciaDaLicenca = container.DadosEstendidos.Vigencia;
                            // AddRange appends into the lists created above, so the container's
                            // lists must not be null here.
                            ret.UnidadesLicenciamento.AddRange(container.DadosEstendidos.UnidadesLicenciamento);
                            ret.FuncionalidadesLicenciamento.AddRange(container.DadosEstendidos.FuncionalidadesLicenciamento);
                            ret.CadastrosLicenciamento.AddRange(container.DadosEstendidos.CadastrosLicenciamento);
                            ret.Ambiente = container.DadosEstendidos.Ambiente;
                            // Numeric cast from the container's StatusCobranca into the aliased
                            // EnumStatusCobranca, so both enums must keep matching numeric values.
                            ret.SituacaoCobrancaAssinatura = (EnumSituacaoCobrancaAssinatura)container.DadosEstendidos.StatusCobranca;
                            ret.VersaoLMP = container.DadosEstendidos.VersaoLMP;
                            ret.ComputadorResponsavelLMP = container.ServidorReferencia;
                        }
                        else
                        {
                            ret.MsgErro = $@"{software} sem permissão de uso desta versão!";
                        }
                    }
                    else
                    {
                        ret.MsgErro = $@"{software} Pendente de sincronização!";
                    }
                }
                else
                {
                    ret.MsgErro = $@"{software} não encontrada!";
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs a full ValidaLicenca on every call (a database read plus an unzip) and returns an
        /// empty list, never null, when the license is not valid.
        /// </summary>
        public List<FuncionalidadeLicenciamento> ObtemFuncionalidades(string software, string versao)
        {
            List<FuncionalidadeLicenciamento> ret = new List<FuncionalidadeLicenciamento>();
            RetornoValidacaoLicenca retLicenca = ValidaLicenca(software, versao);
            if (retLicenca.LicencaValida)
            {
                ret.AddRange(retLicenca.FuncionalidadesLicenciamento);
            }
            return ret;
        }

        /// <summary>
        /// Same flow as ObtemFuncionalidades, returning the registration entries; the result is
        /// empty when the license is invalid.
        /// </summary>
        public List<CadastroLicenciamento> ObtemCadastros(string software, string versao)
        {
            List<CadastroLicenciamento> ret = new List<CadastroLicenciamento>();
            RetornoValidacaoLicenca retLicenca = ValidaLicenca(software, versao);
            if (retLicenca.LicencaValida)
            {
                ret.AddRange(retLicenca.CadastrosLicenciamento);
            }
            return ret;
        }

        /// <summary>
        /// Returns the Clone of the principal device entity, or null when no principal row exists;
        /// the business object is disposed before the method returns.
        /// </summary>
        public DispositivoIoT ConsultaDispositivoLicenciamentoAssinatura()
        {
            DispositivoIoT ret = null;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                if (disp.Localiza(UsuarioAppDispositivo.Campos, UsuarioAppDispositivo.Principal, false))
                {
                    ret = (DispositivoIoT)disp.Entidade.Clone();
                }
            }
            return ret;
        }

        /// <summary>
        /// Insert-or-update keyed by CODIGO. A new row starts with an empty DeviceId and Chave, is
        /// not principal, and is pending registration. Found and new rows alike get the parent,
        /// type and Estado = true overwritten, so calling again with the same code reactivates a
        /// row that DesassociaDispositivo switched off.
        /// </summary>
        public DispositivoIoT AssociaDispositivo(string codigo, int dispositivoPai, EnumProdutoTALNEVAN produto)
        {
            DispositivoIoT ret = null;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                if (!disp.Localiza("CODIGO", codigo, false))
                {
                    disp.Novo();
                    disp.Entidade.Codigo = codigo;
                    disp.Entidade.DeviceId = string.Empty;
                    disp.Entidade.Chave = string.Empty;
                    disp.Entidade.Principal = false;
                    disp.Entidade.SituacaoCadastro = EnumSituacaoCadastroDispositivo.PendenteCadastramento;
                }
                disp.Entidade.DispositivoPai = dispositivoPai;
                disp.Entidade.TipoDispositivo = produto;
                disp.Entidade.Estado = true;
                disp.Salva();
                ret = (DispositivoIoT)disp.Entidade.Clone();
            }
            return ret;
        }
        /// <summary>
        /// Looks the row up by Sequencial, which is passed as text; returns the Clone of the
        /// entity, or null when nothing matches.
        /// </summary>
        public DispositivoIoT ConsultaDispositivo(int sequencial)
        {
            DispositivoIoT ret = null;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                if (disp.Localiza("Sequencial", sequencial.ToString(), false))
                {
                    ret = (DispositivoIoT)disp.Entidade.Clone();
                }
            }
            return ret;
        }
        /// <summary>
        /// Soft removal: the row stays in the table with Estado set to false, and
        /// AssociaDispositivo with the same code turns it back on. It returns null when the
        /// Sequencial is not found.
        /// </summary>
        public DispositivoIoT DesassociaDispositivo(int sequencial)
        {
            DispositivoIoT ret = null;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                if (disp.Localiza("Sequencial", sequencial.ToString(), false))
                {
                    disp.Entidade.Estado = false;
                    disp.Salva();
                    ret = (DispositivoIoT)disp.Entidade.Clone();
                }
            }
            return ret;
        }

        /// <summary>
        /// Forwards to the shared ConectorFenleLor.Objeto and adds this instance's connection
        /// string; the validity seconds are passed on unchanged.
        /// </summary>
        public bool FazAdicaoNaFilaMensagens(IoTMsg mensagem, Int32 unidade, int segundosValidade)
        {
            return ConectorFenleLor.Objeto.FazAdicaoNaFilaMensagens(mensagem, unidade, _stringConexao, segundosValidade);
        }
        public bool FazAdicaoNaFilaArquivos(IoTMsg mensagem, Int32 unidade, int segundosValidade)
        {
            return ConectorFenleLor.Objeto.FazAdicaoNaFilaArquivos(mensagem, unidade, _stringConexao, segundosValidade);
        }

        /// <summary>
        /// For each requested product and version, the version is first read without its binary.
        /// The binary is loaded with SelecionaVersaoComArquivo only when the file is not already on
        /// disk. The returned list names only the requests with no version row; versions already on
        /// disk add nothing to it.
        /// </summary>
        public List<string> SalvaEmDiscoVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvarDownload, bool checaSeArquivoJaExiste)
        {
            List<string> erros = new List<string>();
            VersaoSoftwareTO versao;
            using (VersaoSoftwareNegocio neg = new VersaoSoftwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                foreach (InfoDownloadFirmwareTO ver in versoes)
                {
                    versao = neg.ConsultaVersaoPorProduto(ver.Produto, ver.VersaoAtual);
                    if (versao != null)
                    {
                        // Files go under a folder named by the numeric product value, for example
                        // product value 5 and version "2.1" →
                        // pastaParaSalvarDownload\5\2.1\<NomeArquivo>.
                        string pastaProduto = Path.Combine(pastaParaSalvarDownload, ((int)ver.Produto).ToString());
                        if (!ChecaSeJaTemOdownload(pastaProduto, versao))
                        {
                            // Codigo must hold numeric text, because Convert.ToInt32 throws on
                            // anything else.
                            versao = neg.SelecionaVersaoComArquivo(Convert.ToInt32(versao.Codigo));
                            SalvaNoDisco(versao, pastaProduto, ver.CriaArquivoVersaoTXT, checaSeArquivoJaExiste);
                        }
                    }
                    else
                    {
                        erros.Add($@"Produto {ver.Produto.ToString()} versão {ver.VersaoAtual}");
                    }
                }
            }
            return erros;
        }

        /// <summary>
        /// Same flow as SalvaEmDiscoVersaoSoftware, except the version is the newest one known for
        /// the product; VersaoAtual of the request is not read, so the error text names only the
        /// product.
        /// </summary>
        public List<string> SalvaEmDiscoUltimaVersaoSoftware(List<InfoDownloadFirmwareTO> versoes, string pastaParaSalvar, bool checaSeArquivoJaExiste)
        {
            VersaoSoftwareTO versao;
            List<string> erros = new List<string>();
            using (VersaoSoftwareNegocio neg = new VersaoSoftwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                foreach (InfoDownloadFirmwareTO ver in versoes)
                {
                    versao = neg.EncontraVersaoMaisAtualSemArquivo(ver.Produto);
                    if (versao != null)
                    {
                        string pastaProduto = Path.Combine(pastaParaSalvar, ((int)ver.Produto).ToString());
                        if (!ChecaSeJaTemOdownload(pastaProduto, versao))
                        {
                            versao = neg.SelecionaVersaoComArquivo(Convert.ToInt32(versao.Codigo));
                            SalvaNoDisco(versao, pastaProduto, ver.CriaArquivoVersaoTXT, checaSeArquivoJaExiste);
                        }
                    }
                    else
                    {
                        erros.Add($@"Produto {ver.Produto.ToString()}");
                    }
                }
            }
            return erros;
        }
        /// <summary>
        /// Builds the path pastaMestra\&lt;Versao trimmed&gt;\&lt;NomeArquivo&gt;, which must match
        /// the layout SalvaNoDisco writes or files would be downloaded again.
        /// </summary>
        private bool ChecaSeJaTemOdownload(string pastaMestra, VersaoSoftwareTO versao)
        {
            return File.Exists(Path.Combine(
                Path.Combine(pastaMestra, versao.Versao.Trim().ToString()),
                versao.NomeArquivo));
        }
        /// <summary>
        /// Creates the product and version folders when they are missing, then writes the binary
        /// under the same trimmed-version path that ChecaSeJaTemOdownload tests.
        /// </summary>
        private void SalvaNoDisco(VersaoSoftwareTO versao, string pastaMestra, bool criaArqVersaoTxt, bool checaSeArquivoJaExiste)
        {
            if (!Directory.Exists(pastaMestra))
            {
                Directory.CreateDirectory(pastaMestra);
            }
            string pastaVersao = Path.Combine(pastaMestra, versao.Versao.Trim().ToString());
            if (!Directory.Exists(pastaVersao))
            {
                Directory.CreateDirectory(pastaVersao);
            }
            string pastaArquivos = Path.Combine(pastaVersao, versao.NomeArquivo);
            // Writing defaults to on, so with checaSeArquivoJaExiste false an existing file is
            // overwritten. With it true, the file is skipped if it appeared after the caller's
            // earlier check.
            bool escreveST = true;
            if (checaSeArquivoJaExiste)
            {
                escreveST = !File.Exists(pastaArquivos);
            }
            if (escreveST)
            {
                // WriteAllBytes replaces any existing file. The read-only attribute is cleared
                // afterwards, and the version text file is created only when this write happened
                // and the request asked for it.
                File.WriteAllBytes(pastaArquivos, versao.Arquivo);
                HelperLMP.TiraReadOnlyArquivo(pastaArquivos);
                if (criaArqVersaoTxt)
                {
                    HelperLMP.CriaArquivoVersaoTxt(pastaVersao, versao.Versao);
                }
            }
        }

        /// <summary>
        /// Lists only the products whose last downloaded version compares as newer than the
        /// VersaoAtual given by the caller.
        /// </summary>
        public List<InfoDownloadFirmwareTO> DescobreSeHaVersaoSoftwareAtualizada(List<InfoDownloadFirmwareTO> versoes)
        {
            return ObtemVersoes(versoes, true);
        }

        /// <summary>
        /// Lists every product that has any last downloaded version, with no comparison.
        /// </summary>
        public List<InfoDownloadFirmwareTO> ObtemUltimaVersaoVersao(List<InfoDownloadFirmwareTO> versoes)
        {
            return ObtemVersoes(versoes, false);
        }

        /// <summary>
        /// Opens one monitoring business object per product inside the loop. Products with no
        /// monitoring row, or with an empty UltimaVersaoDownload, are left out. Each output item
        /// carries the downloaded version in VersaoAtual, not the caller's, and
        /// CriaArquivoVersaoTXT keeps its default.
        /// </summary>
        private List<InfoDownloadFirmwareTO> ObtemVersoes(List<InfoDownloadFirmwareTO> versoes, bool verificaVersao)
        {
            List<InfoDownloadFirmwareTO> ret = new List<InfoDownloadFirmwareTO>();
            foreach (InfoDownloadFirmwareTO ver in versoes)
            {
                using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
                {
                    mon.StringConexao = _stringConexao;
                    if (mon.Localiza("PRODUTO", ((int)ver.Produto).ToString(), true))
                    {
                        if (!string.IsNullOrEmpty(mon.Entidade.UltimaVersaoDownload))
                        {
                            bool adiConsulta = true;
                            if (verificaVersao)
                            {
                                // A positive result from ComparaVersoesApp is taken as the
                                // downloaded version being ahead; zero or negative leaves the
                                // product out.
                                adiConsulta = MetodosShared.ComparaVersoesApp(mon.Entidade.UltimaVersaoDownload, ver.VersaoAtual) > 0;
                            }
                            if (adiConsulta)
                            {
                                ret.Add(new InfoDownloadFirmwareTO()
                                {
                                    Produto = ver.Produto,
                                    VersaoAtual = mon.Entidade.UltimaVersaoDownload
                                });
                            }
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Remover deletes the product's monitoring rows. Adicionar creates a row only when none
        /// exists for that product, so repeated requests do not duplicate it. Any other action is
        /// ignored.
        /// </summary>
        public void SolicitaMonitoramentoVersaoSoftware(IList<MonitoramentoVersaoSoftwareTO> produtos)
        {
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                foreach (MonitoramentoVersaoSoftwareTO pr in produtos)
                {
                    if (pr.Acao == EnumAcao.Remover)
                    {
                        mon.ApagaProdutoMonitorado(pr.Produto);
                    }
                    else if (pr.Acao == EnumAcao.Adicionar)
                    {
                        // The null cast to SqlTransaction selects the Localiza overload that takes
                        // a transaction rather than the bool one.
                        if (!mon.Localiza("PRODUTO", ((int)pr.Produto).ToString(), (SqlTransaction)null))
                        {
                            mon.Novo();
                            mon.Entidade.Produto = pr.Produto;
                            mon.Entidade.Codigo = "0";
                            mon.Entidade.UltimaVersaoDownload = string.Empty;
                            // Defaults for a general monitoring row: type 1, status 1, no store,
                            // scale address or subscription (0), empty version fields and a fixed
                            // past check date.
                            mon.Entidade.DataUltimaVefificacao = new DateTime(2000, 1, 1);
                            mon.Entidade.DataSolicitacaoMonitoramento = DateTime.Now;
                            mon.Entidade.Loja = 0;
                            mon.Entidade.TipoMonitoramento = 1;
                            mon.Entidade.EnderecoBalancaLoja = 0;
                            mon.Entidade.Assinatura = 0;
                            mon.Entidade.DadosDMP = string.Empty;
                            mon.Entidade.StatusMonitoramento = 1;
                            mon.Entidade.VersaoVerificadaPelaCloud = string.Empty;
                            if (!mon.Salva())
                            {
                                // A failed save is logged as Fatal and the loop continues with the
                                // next product. The null-conditional operators turn a missing
                                // exception into empty text.
                                LoggerLMP.GeraMonitoramentoDownload($"{mon.MensagemErroCadastro.NullAsString()} - {mon?.UltimaExcecao?.ToString()}", Alnolor.Componentes.Logger.CategoriaLogAplicacao.Fatal);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns an empty string when the license is invalid. Otherwise the environment from the
        /// license picks the base address, and any environment other than Producao falls back to
        /// the homologation address.
        /// </summary>
        public string ConsultaUrlNovidades(string software, string versao)
        {
            string urlNovidades = string.Empty;
            RetornoValidacaoLicenca retLicenca = ValidaLicenca(software, versao);
            if (retLicenca.LicencaValida)
            {
                switch (retLicenca.Ambiente)
                {
                    case EnumAmbienteNuvemPrix.Homologacao:
                        urlNovidades = $@"https://homologacao.servico.example/NovidadesLMP/MGV/";
                        break;
                    case EnumAmbienteNuvemPrix.Producao:
                        urlNovidades = $@"https://app.servico.example/NovidadesLMP/MGV/";
                        break;
                    default:
                        urlNovidades = $@"https://homologacao.servico.example/NovidadesLMP/MGV/";
                        break;
                }
            }
            return urlNovidades;
        }

        /// <summary>
        /// Same rule as ConsultaUrlNovidades, for the page that compares load times.
        /// </summary>
        public string ConsultaUrlComparaTempoCarga(string software, string versao)
        {
            // The base address contains the /NovidadesLMP/ segment, so Replace swaps only that
            // segment; an empty result, meaning an invalid license, is returned as is.
            string urlNovidades = ConsultaUrlNovidades(software, versao);
            return string.IsNullOrEmpty(urlNovidades) ? urlNovidades : urlNovidades.Replace("/NovidadesLMP/", "/ComparaTempoCarga/");
        }

        /// <summary>
        /// Proxy settings of the LMP installation.
        /// </summary>
        public ProxySettingsTO GetConfiguracoesProxy()
        {
            return HelperLMP.MontaProxySettingsLMP();
        }

        /// <summary>
        /// Formats the event with MontaLog and writes it to the download-monitoring log at Debug
        /// level.
        /// </summary>
        private void OnLogEvent(object sender, cloud.zalvivik.comuns.portable.EventArgsShared.LogEventArgs e)
        {
            LoggerLMP.GeraMonitoramentoDownload(e.MontaLog(), CategoriaLogAplicacao.Debug);
        }

        /// <summary>
        /// Reuses an existing row for the same store, subscription and scale address when its
        /// status is in the active list below; otherwise a new row is started. Every field is then
        /// overwritten, so a repeat request from one scale resets that row (status 1, type 2,
        /// StatusCloud 3, versions cleared) instead of adding another. Returns the Salva result.
        /// </summary>
        public bool RegistraPedidoSolicitacaoVerificacaoFirmware(RequisicaoAttAutomaticaFirmwareTO pedido, EnumProdutoTALNEVAN produto, bool verificaIntegridadeTabela = false)
        {
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                // Statuses treated as a request still in progress; a row in any other status is
                // not matched, and a new row is created.
                List<EnumStatusMonitoramentoDonwloadSoftware> validacao = new List<EnumStatusMonitoramentoDonwloadSoftware> {
                    EnumStatusMonitoramentoDonwloadSoftware.Solicitado,
                    EnumStatusMonitoramentoDonwloadSoftware.EmAndamento,
                    EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK,
                    EnumStatusMonitoramentoDonwloadSoftware.VersaoVerificada,
                    EnumStatusMonitoramentoDonwloadSoftware.Baixando,
                    EnumStatusMonitoramentoDonwloadSoftware.SoftwareEmDiscoOK};
                MonitoramentoDownloadTO achou = mon.ProcuraSoftwaresMonitoradosVersaoEspecifica(
                    pedido.NumeroLoja,
                    pedido.Assinatura,
                    pedido.EnderecoBalanca,
                    validacao,
                    verificaIntegridadeTabela);
                if (achou != null)
                {
                    // Puts the found row's data into the business object, so the assignments below
                    // change that row's values.
                    mon.Entidade = achou;
                }
                else
                {
                    mon.Novo();
                }
                mon.Entidade.Loja = pedido.NumeroLoja;
                mon.Entidade.Produto = produto;
                mon.Entidade.Assinatura = pedido.Assinatura;
                mon.Entidade.DadosDMP = pedido.DMP_Atual;
                mon.Entidade.StatusMonitoramento = 1;
                mon.Entidade.DataUltimaVefificacao = DateTime.Now;
                mon.Entidade.UltimaVersaoDownload = string.Empty;
                mon.Entidade.TipoMonitoramento = 2;
                mon.Entidade.DataSolicitacaoMonitoramento = DateTime.Now;
                mon.Entidade.VersaoVerificadaPelaCloud = string.Empty;
                mon.Entidade.EnderecoBalancaLoja = pedido.EnderecoBalanca;
                mon.Entidade.RequisicaoMsg = string.Empty;
                mon.Entidade.StatusCloud = 3;
                mon.Entidade.DMPrelevante = string.Empty;
                return mon.Salva();
            }
        }

        /// <summary>
        /// Each call inserts a new, not-yet-attended request row for the store with the current
        /// local time; it does not check for a pending one, so calling twice leaves two rows.
        /// </summary>
        public bool ExecutaPedidosSolicitacaoVerificacaoFirmware(Int32 loja, bool verificaIntegridadeTabela = false)
        {
            bool sucessoInsercao = false;
            using (RequisicaoVerificarAtualizacaoFirmwareNegocio neg = new RequisicaoVerificarAtualizacaoFirmwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    neg.CreateIndex();
                }
                neg.Novo();
                neg.Entidade.Data = DateTime.Now;
                neg.Entidade.SolicitacaoAtendidada = false;
                neg.Entidade.Loja = loja;
                sucessoInsercao = neg.Salva();
            }
            return sucessoInsercao;
        }

        /// <summary>
        /// Returns the store's monitoring rows in the SoftwareNoBancoOK status. As in the other
        /// methods here, the integrity flag (false by default) runs the table and constraint
        /// creation first, so normal calls skip schema work.
        /// </summary>
        public List<MonitoramentoDownloadTO> GetAllSoftwareBancoOK(Int32 loja, bool verificaIntegridadeTabela = false)
        {
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    mon.CreateTable();
                    mon.CreateConstraints();
                }
                return mon.EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware.SoftwareNoBancoOK, loja);
            }
        }
        /// <summary>
        /// obtemArquivo decides whether the version's binary is loaded along with its metadata; the
        /// integrity flag runs the version table's schema commands first.
        /// </summary>
        public VersaoSoftwareTO VerificaSoftwareNoBanco(Int32 versaoSoftwareID, bool obtemArquivo, bool verificaIntegridadeTabela = false)
        {
            using (VersaoSoftwareNegocio mon = new VersaoSoftwareNegocio())
            {
                mon.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    mon.ExecuteCustomCommand();
                    mon.ExecutaUpdateTabela();
                }
                if (obtemArquivo)
                {
                    return mon.SelecionaVersaoComArquivoPeloID(versaoSoftwareID);
                }
                else
                {
                    return mon.SelecionaVersaoSemArquivoPeloID(versaoSoftwareID);
                }
            }
        }
        /// <summary>
        /// Returns false without touching the database when monitoramento is null or its Codigo is
        /// not found. Otherwise it stores the enum's integer value as the status and writes
        /// DateTime.UtcNow as the check time.
        /// </summary>
        public bool AtualizaStatusSolicitacaoVerificacaoFirmware(MonitoramentoDownloadTO monitoramento, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false)
        {
            bool sucesso = false;
            if (monitoramento != null)
            {
                using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
                {
                    mon.StringConexao = _stringConexao;
                    if (verificaIntegridadeTabela)
                    {
                        mon.CreateTable();
                        mon.CreateConstraints();
                    }
                    if (mon.Localiza("CODIGO", monitoramento.Codigo, true))
                    {
                        mon.Entidade.DataUltimaVefificacao = DateTime.UtcNow;
                        mon.Entidade.StatusMonitoramento = (int)status;
                        sucesso = mon.Salva();
                    }
                }
            }
            return sucesso;
        }

        /// <summary>
        /// Reads AssinaturaId from the principal device's container. It returns true only for a
        /// value above 0, so null and 0 both give false, though the out value may already hold 0.
        /// DadosEstendidos is read without a null check.
        /// </summary>
        public bool GetAssinatura(out int? assinatura)
        {
            bool sucesso = false;
            assinatura = null;
            using (DispositivoIoTNegocio disp = new DispositivoIoTNegocio())
            {
                disp.StringConexao = _stringConexao;
                if (disp.Localiza(UsuarioAppDispositivo.Campos, UsuarioAppDispositivo.Principal, false))
                {
                    if (!string.IsNullOrEmpty(disp.Entidade.Dados))
                    {
                        var container = disp.Entidade.Dados.UnzipObjFromBase64<ContainerLicencasLMP>();
                        assinatura = container.DadosEstendidos.AssinaturaId;
                        sucesso = assinatura.GetValueOrDefault() > 0;
                    }
                }
            }
            return sucesso;
        }

        /// <summary>
        /// Explicit interface member, reachable only through an ILMPService reference; it returns
        /// whatever the business object finds for subscription, store, scale address and status, or
        /// null.
        /// </summary>
        MonitoramentoDownloadTO ILMPService.GetMonitoramentoPorAssinaturaLojaEndereco(int assinatura, int loja, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela)
        {
            MonitoramentoDownloadTO retorno = null;
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    mon.CreateTable();
                    mon.CreateConstraints();
                }
                retorno = mon.EncontraSoftwaresMonitorados(assinatura, loja, enderecoBalanca, status);
            }
            return retorno;
        }
        /// <summary>
        /// The age rule for deleting, from dataAtual and quantidadeDias, is applied by the business
        /// object; this method only prepares the schema when asked and forwards the call.
        /// </summary>
        public void DeletarRegistrosAntigosRequisicoesAtt(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela = false)
        {
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    mon.CreateTable();
                    mon.CreateConstraints();
                }
                mon.DeletarRegistrosAntigos(dataAtual, quantidadeDias);
            }
        }
        /// <summary>
        /// Explicit interface member. It returns the business object's list of versions older than
        /// the given number of days; the null start value is replaced by that result.
        /// </summary>
        List<VersaoSoftwareTO> ILMPService.ObtemVersoesSoftwareAntigas(DateTime dataAtual, int diasQuantidade, bool verificaIntegridadeTabela)
        {
            List<VersaoSoftwareTO> versoesAntigas = null;
            using (VersaoSoftwareNegocio neg = new VersaoSoftwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    neg.ExecuteCustomCommand();
                    neg.ExecutaUpdateTabela();
                }
                versoesAntigas = neg.SelecionaVersoesAntigas(dataAtual, diasQuantidade);
            }
            return versoesAntigas;
        }

        /// <summary>
        /// Always inserts a new monitoring row, with status 3, type 2 and StatusCloud 3, for one
        /// specific version requested from the cloud. The initial true is replaced by the Salva
        /// result.
        /// </summary>
        public bool InserirPedidoDownloadFirmwareCloud(int versaoSoftware, string CRC, Int32 numeroLoja, EnumProdutoTALNEVAN produto, int assinatura, int enderecoBalanca)
        {
            bool sucessoInsercao = true;
            using (MonitoramentoVersaoSoftwareNegocio neg = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                neg.StringConexao = _stringConexao;
                // The requested version travels as JSON in VersaoVerificadaPelaCloud, holding
                // Produto, VersaoSoftwareId and CRC_Software from the arguments.
                string versaoSoftwareStringfy = JsonConvert.SerializeObject(new InfoVersaoSoftwareTO() { Produto = produto, VersaoSoftwareId = versaoSoftware, CRC_Software = CRC });
                neg.Novo();
                neg.Entidade.Loja = numeroLoja;
                neg.Entidade.Produto = produto;
                neg.Entidade.Assinatura = assinatura;
                neg.Entidade.DadosDMP = string.Empty;
                neg.Entidade.StatusMonitoramento = 3;
                neg.Entidade.DataUltimaVefificacao = DateTime.Now;
                neg.Entidade.UltimaVersaoDownload = string.Empty;
                neg.Entidade.TipoMonitoramento = 2;
                neg.Entidade.DataSolicitacaoMonitoramento = DateTime.Now;
                neg.Entidade.VersaoVerificadaPelaCloud = versaoSoftwareStringfy;
                neg.Entidade.EnderecoBalancaLoja = enderecoBalanca;
                neg.Entidade.RequisicaoMsg = string.Empty;
                neg.Entidade.StatusCloud = 3;
                neg.Entidade.DMPrelevante = string.Empty;
                sucessoInsercao = neg.Salva();
            }
            return sucessoInsercao;
        }
        /// <summary>
        /// Holds the pending request returned for the store, despite the variable name; it is null
        /// when the business object finds none.
        /// </summary>
        public RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendenteLoja(Int32 loja, bool verificaIntegridadeTabela = false)
        {
            RequisicaoVerificacaoSoftwareTO sucessoInsercao = null;
            using (RequisicaoVerificarAtualizacaoFirmwareNegocio neg = new RequisicaoVerificarAtualizacaoFirmwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    neg.CreateIndex();
                }
                sucessoInsercao = neg.ConsultaSolicitacaoPendenteLoja(loja);
            }
            return sucessoInsercao;
        }
        /// <summary>
        /// Returns the monitoring rows that match subscription, store and status, after optional
        /// schema preparation.
        /// </summary>
        public List<MonitoramentoDownloadTO> GetAllMonitoramentoDownloadEspecifico(int assinatura, Int32 loja, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false)
        {
            using (MonitoramentoVersaoSoftwareNegocio mon = new MonitoramentoVersaoSoftwareNegocio(_stringConexao))
            {
                mon.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    mon.CreateTable();
                    mon.CreateConstraints();
                }
                return mon.EncontraSoftwaresMonitoradosVersaoEspecifica(assinatura, loja, status);
            }
        }
        /// <summary>
        /// Explicit interface member that forwards the age-based deletion of global update requests
        /// to the request business object.
        /// </summary>
        void ILMPService.DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime dataAtual, int quantidadeDias, bool verificaIntegridadeTabela)
        {
            using (RequisicaoVerificarAtualizacaoFirmwareNegocio neg = new RequisicaoVerificarAtualizacaoFirmwareNegocio())
            {
                neg.StringConexao = _stringConexao;
                if (verificaIntegridadeTabela)
                {
                    neg.CreateIndex();
                }
                neg.DeletarRegistrosAntigosRequisicoesGlobaisAtt(dataAtual, quantidadeDias);
            }
        }

        /// <summary>
        /// Accepts only a token of exactly three dot-separated parts whose third part, decoded,
        /// equals the HMAC-SHA256 of "header.payload" computed with the fixed key. The payload must
        /// also carry an exp that has not passed and an assinaturaId found in the configured list.
        /// A token missing either claim returns false.
        /// </summary>
        public static bool ValidaToken(string token, List<string> assinaturasPreviamenteConfiguradas)
        {
            string[] partes = token.Split('.');
            if (partes.Length != 3)
            {
                return false;
            }

            string header = partes[0];
            string payload = partes[1];
            string signature = partes[2];
            string signatureInput = header + "." + payload;

            // Base64UrlDecode maps the URL alphabet and adds padding; TryFromBase64String then
            // rejects text that is still malformed. The && short-circuits, so the HMAC is computed
            // only for a signature that decoded.
            if (TryFromBase64String(Base64UrlDecode(signature), out byte[] primeiroByteArray) 
            && CompareByteArrays(new HMACSHA256(Encoding.UTF8.GetBytes("HMAC_SECRET_PLACEHOLDER")).ComputeHash(Encoding.UTF8.GetBytes(signatureInput)), primeiroByteArray))
            {
                bool assinaturaOk = false;
                bool tempoOk = false;
                // The payload is decoded with Convert.FromBase64String directly, so a malformed
                // payload throws FormatException instead of returning false; the JSON claims are
                // read into a dictionary of objects.
                Dictionary<string, object> claims = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(Base64UrlDecode(payload))));
                if (claims.ContainsKey("exp"))
                {
                    // exp is in Unix seconds, and the <= comparison lets a token pass during the
                    // exact second it expires.
                    DateTimeOffset expirationTime = DateTimeOffset.FromUnixTimeSeconds(Convert.ToInt64(claims["exp"]));
                    tempoOk = DateTimeOffset.UtcNow <= expirationTime;
                }
                if (claims.ContainsKey("assinaturaId"))
                {
                    // The claim is compared as text through ToString, so a numeric claim 123
                    // matches a configured "123".
                    string MsgAssinatura = claims["assinaturaId"].ToString();
                    if (assinaturasPreviamenteConfiguradas.Contains(MsgAssinatura))
                    {
                        assinaturaOk = true;
                    }
                }
                if (assinaturaOk && tempoOk)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the same signature and expiry checks as ValidaToken but returns the assinaturaId as
        /// an int only when it is not already configured; every other case returns 0. Example:
        /// configured ["10"], claim 10 → 0, claim 25 → 25. Convert.ToInt32 throws if the claim is
        /// not numeric text.
        /// </summary>
        public static int ValidaTokenERetornaAssinatura(string token, List<string> assinaturasPreviamenteConfiguradas)
        {
            string[] partes = token.Split('.');
            int retorno = 0;
            if (partes.Length != 3)
            {
                return retorno;
            }

            string header = partes[0];
            string payload = partes[1];
            string signature = partes[2];
            string signatureInput = header + "." + payload;

            if (TryFromBase64String(Base64UrlDecode(signature), out byte[] primeiroByteArray) 
            && CompareByteArrays(new HMACSHA256(Encoding.UTF8.GetBytes("HMAC_SECRET_PLACEHOLDER")).ComputeHash(Encoding.UTF8.GetBytes(signatureInput)), primeiroByteArray))
            {
                Dictionary<string, object> claims = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(Base64UrlDecode(payload))));
                bool tempoOk = false;
                if (claims.ContainsKey("exp"))
                {
                    DateTimeOffset expirationTime = DateTimeOffset.FromUnixTimeSeconds(Convert.ToInt64(claims["exp"]));
                    tempoOk = DateTimeOffset.UtcNow <= expirationTime;
                }
                if (tempoOk && claims.ContainsKey("assinaturaId"))
                {
                    string MsgAssinatura = claims["assinaturaId"].ToString();
                    //verifica se a resposta é diferente das que já estao configuradas no APP
                    if (!assinaturasPreviamenteConfiguradas.Contains(MsgAssinatura))
                    {
                        retorno = Convert.ToInt32(MsgAssinatura);
                    }
                }
                return retorno;
            }
            else
            {
                return retorno;
            }
        }

        /// <summary>
        /// Rejects empty text, lengths that are not a multiple of 4, and text containing spaces,
        /// '-', '_' or ','; only then does it try to decode, turning a FormatException into false.
        /// Example: "QQ" fails on length, while its padded form "QQ==" decodes.
        /// </summary>
        public static bool TryFromBase64String(string s, out byte[] result)
        {

            if (string.IsNullOrEmpty(s) || s.Length % 4 != 0 || s.Contains(" ") || s.Contains("-") || s.Contains("_") || s.Contains(","))
            {
                result = null;
                return false;
            }

            try
            {
                result = Convert.FromBase64String(s);
                return true;
            }
            catch (FormatException)
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Delegates the byte-by-byte comparison to ArrayHelpers.CompareByteArrays.
        /// </summary>
        public static bool CompareByteArrays(byte[] array1, byte[] array2)
        {
            return ArrayHelpers.CompareByteArrays(array1, array2);
        }

        /// <summary>
        /// Returns standard Base64 text, not bytes. It maps '-' to '+' and '_' to '/', then pads by
        /// length mod 4: 2 adds "==", 3 adds "=", and 0 adds nothing. A remainder of 1 is left as
        /// is, for example "abcde", and TryFromBase64String then rejects it.
        /// </summary>
        public static string Base64UrlDecode(string base64Url)
        {
            string base64 = base64Url.Replace('-', '+').Replace('_', '/');
            switch (base64.Length % 4)
            {
                case 2: base64 += "=="; break;
                case 3: base64 += "="; break;
            }
            return base64;
        }

        public static void ResizePbIconImage(int newWidth, int newHeight, Image img)
        {
            Bitmap bm = new Bitmap(img, newWidth, newHeight);
        }
    }
}
