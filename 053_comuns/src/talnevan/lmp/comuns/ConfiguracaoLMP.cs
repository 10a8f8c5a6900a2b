/*
 * Keeps LMP settings and a list of license records under HKLM
 * SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\LMP in the 32-bit registry view, and mirrors
 * part of them into a device table. Salva writes the flags, version 1 and every record as Base64
 * of its JSON, joined by '|'; it also writes the first record under older single-value names.
 * LeRegistro reverses this, rebuilding one record from those older names when no version is
 * stored. Salva on request, and the two Registra methods on their own, open each record's database
 * through DispositivoIoTNegocio and update the row found with Codigo 1 and DeviceId 1.
 */
using System;
using Microsoft.Win32;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.Log;
using System.Collections.Generic;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using priralix.iot.cloud.prix.core.Enums;

namespace talnevan.lmp.comuns
{
    /// <summary>Classe de configuração do LMP
    /// 
    /// </summary>
    public class ConfiguracaoLMP
    {
        private bool licencaCloud;
        private int versao;
        private string ambienteIoT;
        private bool geraLogIoT;

        /// <summary>
        /// Salva, VerificaGravaBanco and LeRegistro iterate or clear this list with no null check,
        /// so the setter must not be given null. A new instance starts with an empty list.
        /// </summary>
        private List<DadoLicencaLMP> dadosLicencaLMP = new List<DadoLicencaLMP>();

        public ConfiguracaoLMP()
        {
        }

        /// <summary>Se LMP pode se comunicar com Cloud para validar licenças
        /// 
        /// </summary>
        public bool LicencaCloud
        {
            get { return licencaCloud; }
            set { licencaCloud = value; }
        }

        public int Versao
        {
            get { return versao; }
            set { versao = value; }
        }

        public string AmbienteIoT
        {
            get { return this.ambienteIoT; }
            set { this.ambienteIoT = value; }
        }

        public bool GeraLogIoT
        {
            get { return this.geraLogIoT; }
            set { this.geraLogIoT = value; }
        }

        public List<DadoLicencaLMP> DadosLicencaLMP
        {
            get { return this.dadosLicencaLMP; }
            set { this.dadosLicencaLMP = value; }
        }

        /// <summary>
        /// Writes the registry first and touches databases only afterwards, once the key is closed.
        /// There is no try/catch, so a missing Uninstall key, a denied write or a null value
        /// reaches the caller, and in that case no database step runs.
        /// </summary>
        public void Salva(bool gravaNoBanco)
        {
            RegistryKey subKey;
            // With RegistryView.Registry32 a 64-bit process uses the same WOW6432Node location as
            // LeRegistro and as 32-bit processes. The true argument asks for write access, and
            // CreateSubKey opens the LMP key when it exists or creates it otherwise.
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey singlesoft = baseKey.OpenSubKey(Constantes.LMPInstallation.STR_CHAVE_DADOS_INSTALACAO_LMP, true))
            using (subKey = singlesoft.CreateSubKey(
                    Constantes.LMPInstallation.STR_NOME_APP,
                    RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                // SetValue stores a bool as the string "True" or "False", which Convert.ToBoolean
                // in LeRegistro parses back.
                subKey.SetValue("licença cloud", LicencaCloud);
                // The version is always written as the integer 1 (a DWORD), whatever Versao holds,
                // so any later LeRegistro takes the '|'-list branch rather than the legacy one.
                subKey.SetValue("versão", 1);
                // RegistryKey.SetValue throws ArgumentNullException on a null value, so
                // AmbienteIoT must be set before saving.
                subKey.SetValue("ambienteCloud", this.AmbienteIoT);
                subKey.SetValue("geraLogIoT", this.GeraLogIoT);

                string dadosLicencasJson = String.Empty;
                bool primeiro = true;

                /*Salva dados IoT*/
                foreach (DadoLicencaLMP item in this.DadosLicencaLMP)
                {
                    // Each record becomes JSON, then bytes through Metodos, then Base64. Base64
                    // never contains '|', so the separator cannot collide with the data. Every
                    // record is followed by '|', so two records give "A|B|" and one gives "A|".
                    string dadoJson = Convert.ToBase64String(Metodos.ConvertStringToByteList(Newtonsoft.Json.JsonConvert.SerializeObject(item)));
                    dadosLicencasJson += dadoJson + '|';

                    /*Compatibilidade*/
                    if (primeiro)
                    {
                        // Only the first record is also copied to the DEVICE ID, chave and qtd
                        // values, which is what the version-0 branch of LeRegistro reads.
                        subKey.SetValue("DEVICE ID", item.Id);
                        subKey.SetValue("chave", item.Chave);
                        subKey.SetValue("qtd", item.LicencasAtuais);

                        primeiro = false;
                    }
                }

                // With an empty list this writes an empty string, which LeRegistro reads back as
                // no records.
                subKey.SetValue("dadosLicenca", dadosLicencasJson);
            }

            if (gravaNoBanco)
            {
                this.VerificaGravaBanco();
            }
        }

        /// <summary>
        /// For each record that has a connection string, this loads or creates the row with Codigo
        /// 1 and DeviceId 1 in that database. Only when that row's DeviceId differs from the
        /// record's Id does it overwrite the row with the record's identity, mark it as the main,
        /// registered device and save it. A save failure is logged and the loop goes on with the
        /// next record; nothing is reported back to Salva.
        /// </summary>
        private void VerificaGravaBanco()
        {
            foreach (DadoLicencaLMP item in this.DadosLicencaLMP)
            {
                if (!string.IsNullOrEmpty(item.StringConexao))
                {
                    using (DispositivoIoTNegocio negocio = new DispositivoIoTNegocio())
                    {
                        negocio.StringConexao = item.StringConexao;

                        // When no such row exists, Novo starts a new entity, which the DeviceId
                        // comparison below then fills and saves.
                        if (!negocio.Localiza("Codigo;DeviceId", "1;1", false))
                        {
                            negocio.Novo();
                        }

                        // A row already holding this Id is left as is and not saved again, so
                        // repeated Salva calls do not rewrite unchanged rows.
                        if (negocio.Entidade.DeviceId != item.Id)
                        {
                            negocio.Entidade.Codigo = item.Id;
                            negocio.Entidade.DeviceId = item.Id;
                            negocio.Entidade.Chave = item.Chave;
                            negocio.Entidade.Principal = true;
                            negocio.Entidade.SituacaoCadastro = Enums.EnumSituacaoCadastroDispositivo.Cadastrado;
                            negocio.Entidade.TipoDispositivo = EnumProdutoTALNEVAN.Undefined;

                            if (!negocio.Salva())
                            {
                                // Both error sources are null-conditional, so a missing one adds
                                // only an empty string to the message.
                                string erro = negocio.UltimaExcecao?.ToString() + Environment.NewLine + negocio.UltimoErroOcorrido?.ToString();

                                LoggerLMP.GeraLog("Erro ao salvar dispositivo geral: " + erro, Alnolor.Componentes.Logger.CategoriaLogAplicacao.SistemaErro);
                            }
                        }
                    }
                }
                else if (LMPIni.GeraLogDebug)
                {
                    // Records without a connection string are skipped, and they are logged only
                    // when the debug flag in LMPIni is set.
                    LoggerLMP.GeraLog("Não foi identificado uma string de conexão para o dispositivo. ID: " + item.Id, Alnolor.Componentes.Logger.CategoriaLogAplicacao.SistemaErro);
                }
            }
        }

        public void Le()
        {
            LeRegistro();
        }

        /// <summary>
        /// Le only forwards here. Every failure, from a missing Uninstall key to a bad Base64 entry
        /// or connection string, is caught and logged, leaving the properties filled up to the
        /// point of failure; nothing is rethrown.
        /// </summary>
        public void LeRegistro()
        {
            try
            {
                RegistryKey subKey;
                // Both keys are opened read-only. If the Uninstall key is missing, the next
                // OpenSubKey call throws on null and the catch below logs it. If only the LMP key
                // is missing, the null check leaves the object unchanged.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (RegistryKey singlesoft = baseKey.OpenSubKey(Constantes.LMPInstallation.STR_CHAVE_DADOS_INSTALACAO_LMP))
                using (subKey = singlesoft.OpenSubKey(Constantes.LMPInstallation.STR_NOME_APP))
                {
                    if (subKey != null)
                    {
                        // A missing value comes back as null, and Convert.ToBoolean(null) returns
                        // false.
                        this.LicencaCloud = Convert.ToBoolean(subKey.GetValue("licença cloud"));

                        object obj8 = subKey.GetValue("geraLogIoT");
                        if (obj8 != null)
                        {
                            this.GeraLogIoT = Convert.ToBoolean(obj8);
                        }

                        // qtd is read here but used only by the legacy branch.
                        object obj9 = subKey.GetValue("qtd");
                        object obj0 = subKey.GetValue("ambienteCloud");

                        if (obj0 != null)
                        {
                            this.AmbienteIoT = obj0.ToString();
                        }

                        // A missing version value is treated as 0, which selects the older
                        // single-record layout.
                        object obj = subKey.GetValue("versão");
                        if (obj != null)
                        {
                            this.Versao = Convert.ToInt32(obj);
                        }
                        else
                        {
                            this.Versao = 0;
                        }

                        if (this.Versao == 0)
                        {
                            //Dados LMP Antigos
                            DadoLicencaLMP dado = new DadoLicencaLMP();

                            // If DEVICE ID or chave is missing, ToString on null throws, and the
                            // catch logs it without adding a record. Unlike the other branch, this
                            // one does not clear the list first.
                            dado.Id = subKey.GetValue("DEVICE ID").ToString();
                            dado.Chave = subKey.GetValue("chave").ToString();

                            if (obj9 != null)
                            {
                                dado.LicencasAtuais = obj9.ToString();
                            }

                            this.DadosLicencaLMP.Add(dado);
                        }
                        else
                        {
                            // Clearing first means a repeated read replaces the list instead of
                            // appending to it.
                            this.DadosLicencaLMP.Clear();

                            object obj1 = subKey.GetValue("dadosLicenca");
                            // A missing dadosLicenca value makes obj1 null, so this throws and the
                            // list stays empty.
                            string json = obj1.ToString();
                            // The trailing '|' written by Salva leaves an empty last element,
                            // which the IsNullOrEmpty check skips: "A|B|" yields A, B and "".
                            string[] dadosLidos = json.Split('|');

                            foreach (string item in dadosLidos)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    // Decoding mirrors Salva: Base64 to bytes, bytes to text via
                                    // Metodos, then JSON to DadoLicencaLMP.
                                    DadoLicencaLMP dado = Newtonsoft.Json.JsonConvert.DeserializeObject<DadoLicencaLMP>(Metodos.ConvertByteListToString(Convert.FromBase64String(item)));

                                    if (!string.IsNullOrEmpty(dado.StringConexao))
                                    {
                                        // The match is a literal, case-sensitive substring.
                                        // "Server=s;Trusted_Connection=true" becomes
                                        // "Server=s;Trust Server Certificate=True;Encrypt=false",
                                        // while "Trusted_Connection=True" is not touched here.
                                        if (dado.StringConexao.Contains(";Trusted_Connection=true"))
                                        {
                                            dado.StringConexao = dado.StringConexao.Replace(";Trusted_Connection=true", ";Trust Server Certificate=True;Encrypt=false");
                                        }

                                        // The builder throws on an unknown keyword or malformed
                                        // text. That aborts the read through the outer catch,
                                        // keeping only the records already added.
                                        System.Data.SqlClient.SqlConnectionStringBuilder conexao = new System.Data.SqlClient.SqlConnectionStringBuilder(dado.StringConexao);

                                        // Whatever the string said, TrustServerCertificate ends up
                                        // true, and the stored value is the builder's own
                                        // re-serialized form of the string.
                                        conexao.TrustServerCertificate = true;
                                        dado.StringConexao = conexao.ToString();
                                    }

                                    this.DadosLicencaLMP.Add(dado);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerLMP.GeraLog("Erro ao ler configuração do LMP no registro: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.SistemaErro);
            }
        }

        /// <summary>
        /// Marks the device row (Codigo 1, DeviceId 1) as not communicating. Salva is called
        /// whether or not the row was found, and its result is not checked. Unlike the other
        /// methods, there is no test for an empty connection string.
        /// </summary>
        public void RegistraFalhaConexaoCloud(DadoLicencaLMP dadoLicenca)
        {
            using (DispositivoIoTNegocio negocio = new DispositivoIoTNegocio())
            {
                negocio.StringConexao = dadoLicenca.StringConexao;

                if (negocio.Localiza("Codigo;DeviceId", "1;1", false))
                {
                    negocio.Entidade.StatusComunicacao = false;
                }

                negocio.Salva();
            }
        }

        /// <summary>
        /// Does nothing unless a container is passed and the record has a connection string. When
        /// the row is found, it copies the validity and the environment ("SEM INFO" when the
        /// container has no extended data), sets communication to true and stores the caller's
        /// serialized container text. Salva runs whether or not the row was found.
        /// </summary>
        public void RegistraDadosEstendidos(DadoLicencaLMP dadoLicenca, cloud.zalvivik.LMP.Shared.TO.ContainerLicencasLMP containerLicencas = null, string containerLicencasSerializado = "")
        {
            if (containerLicencas != null && !string.IsNullOrEmpty(dadoLicenca.StringConexao))
            {
                using (DispositivoIoTNegocio negocio = new DispositivoIoTNegocio())
                {
                    negocio.StringConexao = dadoLicenca.StringConexao;

                    if (negocio.Localiza("Codigo;DeviceId", "1;1", false))
                    {
                        negocio.Entidade.Vigencia = containerLicencas.Vigencia;

                        if (containerLicencas.DadosEstendidos != null)
                        {
                            negocio.Entidade.Ambiente = containerLicencas.DadosEstendidos.Ambiente;
                        }
                        else
                        {
                            negocio.Entidade.Ambiente = "SEM INFO";
                        }

                        negocio.Entidade.StatusComunicacao = true;
                        negocio.Entidade.Dados = containerLicencasSerializado;
                    }

                    if (!negocio.Salva())
                    {
                        string erro = negocio.UltimaExcecao?.ToString() + Environment.NewLine + negocio.UltimoErroOcorrido?.ToString();

                        if (negocio.MensagemErroCadastro != null)
                            erro = erro + Environment.NewLine + negocio.MensagemErroCadastro;

                        LoggerLMP.GeraLog("Erro ao salvar dispositivo com dado estendido: " + erro, Alnolor.Componentes.Logger.CategoriaLogAplicacao.SistemaErro);

                        // The entity is logged as single-line JSON with its Chave property
                        // removed, so the key value does not reach the log.
                        JObject dadosLog = JObject.FromObject(negocio.Entidade);
                        dadosLog.Remove("Chave");
                        LoggerLMP.GeraLog("Falha no envio id dispositivoioT, dados a salvar: " + dadosLog.ToString(Formatting.None) + " Fim do log falha envio.", Alnolor.Componentes.Logger.CategoriaLogAplicacao.SistemaErro);

                    }
                }
            }
        }
    }
}
