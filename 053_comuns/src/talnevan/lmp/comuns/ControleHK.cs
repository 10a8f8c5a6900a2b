/*
 * Finds attached hardware keys for every product id in Util.Produto and turns each 1024-byte dump
 * into an InfoHK by fixed byte offsets. InicializaHardKey opens each key and reads it up to three
 * times until the checksum byte matches the one computed from serial and plant; it keeps the
 * record only when the type byte marks a server key. MontaRegistroHK slices the header and
 * trailing fields, and MontaLicencas slices the license slots in between. The two static methods
 * instead ask LocalHardKey to register each key as server or local and count the successes. Errors
 * are logged through LogHK and swallowed, so callers get partial or empty results rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Erros;
using System.Diagnostics;
using cloud.zalvivik.LMP.Shared.TO;

namespace talnevan.lmp.comuns
{
    public class ControleHK
    {
        public ControleHK()
        {

        }

        /// <summary>
        /// Inicializa e le as informações da hardkey.
        /// </summary>
        /// <returns>Lista com as informações das chaves HardKeys.</returns>
        public List<InfoHK> InicializaHardKey()
        {
            InfoHK registroHK;
            List<InfoHK> lstHardKeys = new List<InfoHK>();

            try
            {
                // The try wraps the whole loop, so an exception for one product stops the
                // remaining ones, and the list built so far is returned.
                foreach (uint uIDProd in Util.Produto.Values)
                {
                    //Abre conexão com HK
                    AcessoHK acessoHK = new AcessoHK();
                    // Product ids whose key cannot be opened are skipped without a log entry.
                    if (acessoHK.InicializaHardKey(uIDProd))
                    {
                        int contadorErros = 0;
                        // contadorErros counts every attempt, successful or not. A read with a
                        // good checksum ends the loop even when the type is not server, so such a
                        // key is read once and not kept. A key whose checksum never matches is
                        // read three times.
                        bool sucesso = false;

                        // 3 tentativas de leitura.
                        while (!sucesso && contadorErros < 3)
                        {
                            registroHK = null;
                            // The offsets read go up to 422, so the 1024-byte buffer always covers
                            // them.
                            byte[] buffer = new byte[1024];

                            //Lê os dados da HK
                            acessoHK.LeKey(buffer, buffer.Length);

                            //recupera a info.
                            registroHK = MontaRegistroHK(buffer);

                            //verifica checksum.
                            string strFonte = new String(registroHK.NS.Serie) + new String(registroHK.NS.Planta);
                            // The checksum covers the 15 serial chars plus the 1 plant char
                            // (offsets 0-15) and must equal the byte at offset 16.
                            byte byBytes = FuncoesCalculo.CalculaCheckSum(Metodos.ConvertStringToByteList(strFonte), strFonte.Length);
                            byte byKJV = (byte)registroHK.CKS[0];

                            sucesso = (byBytes == byKJV);

                            // Contains uses InfoHK's Equals. With default reference equality a
                            // freshly parsed record never matches, so only an override would stop
                            // duplicates.
                            if (sucesso && (byte)registroHK.TipoHK[0] == Constantes.HARDKEY_SERVIDOR)
                            {
                                if (!lstHardKeys.Contains(registroHK))
                                    lstHardKeys.Add(registroHK);
                            }

                            contadorErros++;
                        }

                        //Desconecta com HK
                        acessoHK.FinalizaUsoKey();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHK.Objeto.GravaLog("Erro ao iniciar key: " + ex.Message, EventLogEntryType.Error);
            }

            return lstHardKeys;
        }

        /// <summary>Recupera os dados da HardKey a partir dos dados lidos.
        /// 
        /// </summary>
        /// <param name="dados">Dados ilidos da HardKey</param>
        /// <returns>Informações da HardKey.</returns>
        private InfoHK MontaRegistroHK(byte[] dados)
        {
            // Byte layout: 0-14 serial, 15 plant, 16 checksum, 17 connections, 18 type, 19-24
            // message block, 25-344 license slots, 345 change count, 346-350 crypto key, 351-354
            // port, 355 license count, 356-359 software, 360-361 code, 362-412 MGV update data,
            // 413-422 reserved. Fields are decoded with Encoding.Default, so a byte becomes a char
            // of the same value only where that encoding maps it that way, as for values below
            // 128; the checksum and type tests depend on this.
            InfoHK ihk = new InfoHK();
            NSerie ns = new NSerie();
            MSG msg = new MSG();
            InfoUpdateMGV updateMGV = new InfoUpdateMGV();

            // A failure here is logged and the partly filled ihk is still returned. With the
            // 1024-byte buffer from InicializaHardKey, every offset is in range.
            try
            {
                ns.Serie = System.Text.Encoding.Default.GetChars(dados, 0, 15);
                ns.Planta = System.Text.Encoding.Default.GetChars(dados, 15, 1);
                ihk.NS = ns;

                ihk.CKS = System.Text.Encoding.Default.GetChars(dados, 16, 1);
                ihk.QtdConexoes = System.Text.Encoding.Default.GetChars(dados, 17, 1);
                ihk.TipoHK = System.Text.Encoding.Default.GetChars(dados, 18, 1);

                msg.TipoHK = System.Text.Encoding.Default.GetChars(dados, 19, 1);
                msg.Autenticada = System.Text.Encoding.Default.GetChars(dados, 20, 1);
                msg.CKSAnterior = System.Text.Encoding.Default.GetChars(dados, 21, 1);
                msg.Reservado = System.Text.Encoding.Default.GetChars(dados, 22, 3);
                ihk.MSG = msg;

                // The key's checksum char is passed so each license slot can be matched against
                // it.
                ihk.Licencas = MontaLicencas(dados, ns, ihk.CKS[0]);

                ihk.QtdAlteracoes = System.Text.Encoding.Default.GetChars(dados, 345, 1);
                ihk.ChaveCripto = System.Text.Encoding.Default.GetChars(dados, 346, 5);
                ihk.Porta = System.Text.Encoding.Default.GetChars(dados, 351, 4);
                ihk.QtdLicensas = System.Text.Encoding.Default.GetChars(dados, 355, 1);
                ihk.Software = System.Text.Encoding.Default.GetChars(dados, 356, 4);
                ihk.Codigo = System.Text.Encoding.Default.GetChars(dados, 360, 2);

                updateMGV.DadosBalanca = System.Text.Encoding.Default.GetChars(dados, 362, 15);
                updateMGV.DataExpiracao = System.Text.Encoding.Default.GetChars(dados, 377, 17);
                updateMGV.Estado = System.Text.Encoding.Default.GetChars(dados, 394, 1);
                updateMGV.UltimaDataUtilizacao = System.Text.Encoding.Default.GetChars(dados, 395, 17);
                updateMGV.ErroUtilizacao = System.Text.Encoding.Default.GetChars(dados, 412, 1);
                ihk.InfoUpdateMGV = updateMGV;

                ihk.Reservado = System.Text.Encoding.Default.GetChars(dados, 413, 10);
            }
            catch (Exception ex)
            {
                LogHK.Objeto.GravaLog("Erro: " + ex.Message, EventLogEntryType.Error);
            }
            return ihk;
        }

        /// <summary>Recupera as licenças presentes na HardKEy a partir dos dados lidos.
        /// 
        /// </summary>
        /// <param name="dados">Dados lidos da HardKey.</param>
        /// <param name="ns">Número de série da HardKey.</param>
        /// <param name="cks">CheckSum da HardKey.</param>
        /// <returns>Lista de licenças presentes na HardKey.</returns>
        private IList<LicencaAlnolor> MontaLicencas(byte[] dados, NSerie ns, char cks)
        {
            // Slots are 32 bytes long, starting at offset 25. Within a slot, 0 is the license
            // count, 1-4 software, 5-6 code, 7 uses, 8-13 validity, 14 checksum, 15 reserved and
            // 16-31 features. A slot is read only when its checksum char equals the key's, and the
            // initial capacity of 10 matches the ten iterations.
            IList<LicencaAlnolor> retorno = new List<LicencaAlnolor>(10);

            try
            {
                int deslocamento = 0;

                for (int iContador = 0; iContador < 10; iContador++)
                {
                    LicencaAlnolor lic = new LicencaAlnolor();
                    lic.CKSValido = System.Text.Encoding.Default.GetChars(dados, 39 + deslocamento, 1);

                    if (lic.CKSValido[0] == cks)
                    {
                        lic.NumLicencas = System.Text.Encoding.Default.GetChars(dados, 25 + deslocamento, 1);
                        lic.Software = System.Text.Encoding.Default.GetChars(dados, 26 + deslocamento, 4);
                        lic.Codigo = System.Text.Encoding.Default.GetChars(dados, 30 + deslocamento, 2);
                        lic.NumUtilizacoes = System.Text.Encoding.Default.GetChars(dados, 32 + deslocamento, 1);
                        lic.Validade = System.Text.Encoding.Default.GetChars(dados, 33 + deslocamento, 6);
                        lic.Reservado = System.Text.Encoding.Default.GetChars(dados, 40 + deslocamento, 1);
                        lic.Funcionalidades = System.Text.Encoding.Default.GetChars(dados, 41 + deslocamento, 16);
                        lic.NSerie = ns;

                        // Example: after one matching slot, deslocamento is 32 and the next
                        // checksum is read at 39 + 32 = 71. After nine it is 288, and that last
                        // slot ends at 344, just before offset 345.
                        deslocamento += 32;
                        retorno.Add(lic);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHK.Objeto.GravaLog("Erro: " + ex.Message, EventLogEntryType.Error);
            }
            return retorno;
        }

        /// <summary>
        /// Registra a chave no servidor
        /// </summary>
        /// <returns> Quantidade de hardkeys registradas no servidor</returns>
        public static int RegistraHardkeysServidor()
        {
            // Each product id gets its own LocalHardKey, disposed after DefineHardkeyServidor, and
            // the result is how many succeeded. An exception stops the loop and the count so far
            // is returned.
            int encontradas = 0;

            try
            {
                foreach (uint uIDProd in Util.Produto.Values)
                {
                    using (LocalHardKey key = new LocalHardKey())
                    {
                        key.uID = uIDProd;

                        if (key.DefineHardkeyServidor())
                        {
                            encontradas++;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHK.Objeto.GravaLog("Erro ao iniciar key: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return encontradas;
        }

        public static int RegistraHardkeysLocal()
        {
            // Same loop as RegistraHardkeysServidor, but counting keys for which
            // DefineHardkeyLocal succeeds.
            int encontradas = 0;

            try
            {
                foreach (uint uIDProd in Util.Produto.Values)
                {
                    using (LocalHardKey key = new LocalHardKey())
                    {
                        key.uID = uIDProd;

                        if (key.DefineHardkeyLocal())
                        {
                            encontradas++;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHK.Objeto.GravaLog("Erro ao iniciar key: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return encontradas;
        }
    }
}
