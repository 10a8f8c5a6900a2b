using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Frames are ASCII text ending in CR, LF; the text is split on spaces and decoded by TipoTAG.
    /// </summary>
    public class ProtocoloIntermecIF2 : Protocolo
    {

        public event AntenaRFEventHandler OnLeituraPronta;
        private EnumTipoTAG tipoTAG;
        public ProtocoloIntermecIF2()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
        }

        public EnumTipoTAG TipoTAG 
        {
            get { return tipoTAG; }
            set { tipoTAG = value; }
        }

        private void Mapa1(byte d)
        {            
            if (d==13)
            {
                maquina=new FuncaoMaquinaEstado(Mapa2);
            }
            else if (bytesMsgRec >= msgRec.Length)
            {
                // On overflow an error event is raised and the buffer is cleared, while the state
                // stays here.
                Mapa1();
                LimpaBufferRecepcao();
            }
            else
            {
                msgRec[bytesMsgRec] = d;
                bytesMsgRec++;
            }
        }
        /// <summary>
        /// The buffer is cleared for every byte after CR, whether the frame was decoded or
        /// rejected.
        /// </summary>
        private void Mapa2(byte d)
        {
            if (d==10)
            {
                FazTratamentoDadoRecebido();
            }
            else
            {
                Mapa1();
            }
            LimpaBufferRecepcao();
            maquina=new FuncaoMaquinaEstado(Mapa1);
        }
        /// <summary>
        /// Despite its name, this raises a protocol-error event and does not change state.
        /// </summary>
        private void Mapa1()
        {
            if (OnLeituraPronta != null)
            {
                var args = new AntenaRFEventArgs();
                args.Evento = EnumEventoOcorridoLeitor.ErroDeProtocolo;
                OnLeituraPronta(this, args);
            }
        }
        /// <summary>
        /// Raises a keep-alive event; used for both "KAR" and "MD" messages.
        /// </summary>
        private void Mapa2()
        {
            if (OnLeituraPronta != null)
            {
                var args = new AntenaRFEventArgs();
                args.Evento = EnumEventoOcorridoLeitor.KeepAlive;//antena enviando keep alive
                OnLeituraPronta(this, args);
            }
        }

        public virtual void FazTratamentoDadoRecebido()
        {
            if ((OnLeituraPronta != null) && (bytesMsgRec>0))
            {
                // PA mode may switch a read to GEN2 when the reader reports ERROR; every other
                // mode uses Mapa5.
                if (TipoTAG == EnumTipoTAG.PA)
                {
                    Mapa4();
                    return;
                }
                Mapa5();
            }
        }
        
        
        /// <summary>
        /// Processamento quando o leitor identifica TAGS da Antena de Conexão, devem ser convertidos diretamente para ASCII e processados diretamente.
        /// P1319ILINESWING|E0000000329-1230124633-0500550 2|235|1  -ÚLTIMO PARÂMETRO É A ANTENA
        /// P2230IASOP|E0000000329-1230124633-0500550 2|235|1 -ÚLTIMO PARÂMETRO É A ANTENA
        /// </summary>
        private void Mapa4()
        {
            var args = new AntenaRFEventArgs();
            args.TipoTAG = EnumTipoTAG.PA;
            args.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
            var separado = args.DadoLido.Trim().Split(' ');
            // "KAR" and "MD" both raise the keep-alive event rather than a tag read.
            if (separado[0] == "KAR")//mensagem Keep Alive recebida
            {
                Mapa2();
                return;
            }
            if (separado[0] == "MD")//mensagem Reset recebida
            {
                Mapa2();
                return;
            }
            if (separado[0] == "T")
            //Padrão da mensagem recebida da leitura da antena
            //T E0000000220-E0000000221-0300120 3|211|2 (TAG 4 BYTES)
            //T E0000000220-E0000000221-E0000000222-E0000000223-E0000000224-E0000000225-E0000000226-E0000000227-E0000000228-E0000000229-E0000002210-E0000002211-033000C0141 4|220|1 (TAG 96 BYTES)
            //T E280116060000020CE75A765A-3AFB-11EA-DD34-SYVITIX53FC5 5|233|2 (TAG 12 BYTES)
            {
                if (separado.Length < 3)
                {
                    Mapa1();
                    return;
                }
                if (separado[2] == "ERROR")
                {
                    // In GEN2 mode an ERROR field is always a read error.
                    if (TipoTAG == EnumTipoTAG.GEN2)
                    {
                        Mapa6();
                        return;
                    }
                    args.EPCID = separado[1];
                    args.EPCID = args.EPCID.Substring(1, args.EPCID.Length - 1);//retira o caracter E
                    // An EPC of 12 characters or fewer after dropping the leading 'E' counts as a
                    // read error; a longer one is reported as a GEN2 tag.
                    if (args.EPCID.Length <= 12)//protocolo para identificar que é gen2 - >96 caracteres
                    {
                        Mapa6();
                        return;
                    }
                    args.Evento = EnumEventoOcorridoLeitor.TAG;
                    args.TipoTAG = EnumTipoTAG.GEN2;//alterado tipo de TAG para tratar como o leitor Wireless CONEXÃO
                    // Fields 3 and 4 hold antenna and RSSI; a shorter ERROR line is a protocol error.
                    if (separado.Length < 5)
                    {
                        Mapa1();
                        return;
                    }
                    args.IdAntena = Convert.ToInt32(separado[3]);
                    args.RSSI = Convert.ToDecimal(separado[4]);
                    OnLeituraPronta(this, args);
                    return;
                }
                else
                {
                    if (separado.Length < 6)
                    {
                        Mapa1();
                        return;
                    }
                    args.Evento = EnumEventoOcorridoLeitor.TAG;
                    args.TipoTAG = EnumTipoTAG.PA;
                    args.EPCID = separado[1];
                    // The first character of EPC, R96 and AES128 is dropped, so each must hold at
                    // least one character or Substring throws.
                    args.EPCID = args.EPCID.Substring(1, args.EPCID.Length - 1);//retira o caracter E
                    args.R96 = separado[2];
                    args.R96 = args.R96.Substring(1, args.R96.Length - 1);
                    args.AES128 = separado[3];
                    args.AES128 = args.AES128.Substring(1, args.AES128.Length - 1);
                    // Non-numeric antenna or RSSI text throws from Convert instead of raising an
                    // event.
                    args.IdAntena = Convert.ToInt32(separado[4]);
                    args.RSSI = Convert.ToDecimal(separado[5]);
                    OnLeituraPronta(this, args);
                }
            }
            else  
            {
                Mapa1();
                return;
            }            
        }
        /// <summary>
        /// Processamento quando o leitor possui a TAG de Autenticação gravada e faz a leitura de TAGS que possuem gravada o protocolo de autenticação general2
        /// P1319ILINESWING|E0000000329-980000000001 2|235|1 -ÚLTIMO PARÂMETRO É A ANTENA
        /// T E0000000220-E0000000221-E0000000222-E0000000223-E0000000224-E0000000225-E0000000226-E0000000227-E0000000228-E0000000229-E0000002210-E0000002211-033000C0141 4|220|1
        /// </summary>
        private void Mapa5()
        {
            var args = new AntenaRFEventArgs();
            args.TipoTAG = EnumTipoTAG.PA;
            args.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
            var separado = args.DadoLido.Trim().Split(' ');
            if (separado[0] == "KAR")//mensagem Keep Alive recebida
            {
                Mapa2();
                return;
            }
            if (separado[0] == "MD")//mensagem Reset recebida
            {
                Mapa2();
                return;
            }
            if (separado[0] == "T")
            //Padrão da mensagem recebida da leitura da antena
            //T E0000000220-E0000000221-E0000000222-E0000000223-E0000000224-E0000000225-E0000000226-E0000000227-E0000000228-E0000000229-E0000002210-E0000002211-033000C0141 4|220|1
            {
                if (separado.Length < 3)
                {
                    Mapa1();
                    return;
                }
                // An ERROR in the third field is always reported as a read error here, whatever
                // the EPC length.
                if (separado[2] == "ERROR")
                {
                    Mapa6();
                    return;
                }
                if (separado.Length < 5)
                {
                    Mapa1();
                    return;
                }
                args.Evento = EnumEventoOcorridoLeitor.TAG;
                args.TipoTAG = EnumTipoTAG.GEN2;//alterado tipo de TAG para tratar como o leitor Wireless CONEXÃO
                args.EPCID = separado[1];
                // The first character is dropped; an empty EPC field makes Substring throw.
                args.EPCID = args.EPCID.Substring(1, args.EPCID.Length - 1);//retira o caracter E
                args.R96 = string.Empty;
                args.AES128 = string.Empty;
                // Antenna and RSSI come from fields 3 and 4; non-numeric text throws from Convert.
                args.IdAntena = Convert.ToInt32(separado[3]);
                args.RSSI = Convert.ToDecimal(separado[4]);
                OnLeituraPronta(this, args);
            }
            else
            {
                Mapa1();
                return;
            }            
          
        }

        private void Mapa6()
        {
            if (OnLeituraPronta != null)
            {
                AntenaRFEventArgs args = new AntenaRFEventArgs();
                args.Evento = EnumEventoOcorridoLeitor.ErroDeLeitura;
                OnLeituraPronta(this, args);
            }
        }

        private void LimpaBufferRecepcao()
        {
            for (int i = 0; i < msgRec.Length; i++)
            {
                msgRec[i] = 0;
            }
            bytesMsgRec = 0;
        }
    }
}
