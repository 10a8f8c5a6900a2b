/*
 * Holds the contents of a hardware key. Carrega maps a raw byte image onto the packed TInfoHK
 * layout, keeps it in dadosLidos and copies the readable parts into plain properties: serial
 * number, key type, the filled license slots and the scale data. The Altera* methods and
 * AnulaDadosMGV then edit dadosLidos in place, and Dados serializes it back to bytes. Carrega must
 * therefore run first: before it, the struct's arrays are null and posicoesLicencas is empty.
 * Changes made to the Licenca objects in licencas are not written back; only the Altera* methods
 * change what Dados returns.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes
{
    class InfoHardKey
    {
        private String _DadosBalancaMGV;
        public string DadosBalancaMGV
        {
            get { return _DadosBalancaMGV; }
            set { _DadosBalancaMGV = value; }
        }

        private string FnumeroSerie;
        public string numeroSerie
        {
            get { return FnumeroSerie; }
            set { FnumeroSerie = value; }
        }

        private ListaLicencas Flicencas;
        public ListaLicencas licencas
        {
            get { return Flicencas; }
            set { Flicencas = value; }
        }

        private char FtipoHardKey;
        public char tipoHardKey
        {
            get { return FtipoHardKey; }
            set { FtipoHardKey = value; }
        }

        /// <summary>
        /// Pack = 1 with sequential layout makes field order equal byte order, with no padding.
        /// This struct takes 3 + 6×2 + 1 = 16 bytes, and reordering or resizing any field shifts
        /// every later field of TInfoHK.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TNSerie
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] milesegundos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] minutos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] hora;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] segundos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] mes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ano;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dia;
            public byte planta;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TMaxDataValidade
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dia;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] mes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ano;
        }

       /// <summary>
       /// Each license slot is 1 + 4 + 2 + 1 + 6 + 1 + 1 + 16 = 32 bytes, and TInfoHK holds 10 of
       /// them back to back.
       /// </summary>
       [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TLicencaAlnolor
        {
            public byte NumLicencas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Software;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Codigo;
            public byte NumUtilizacoes;
            public TMaxDataValidade Validade;
            public byte CKSValido; // cheksum da licença
            public byte Reservado;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Funcionalidades;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TInfoUpdateMGV
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] DadosBalanca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] DataExpiracao;
            public byte Estado;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] UltimaDataUtilizacao;
            public byte ErroUtilizacao;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TMSG
        {
            public byte TipoHK;
            public byte Autenticada;
            public byte CKSAnterior;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Reservado;

        }

        /// <summary>
        /// Adding the packed sizes of the nested structs (16 for NS, 6 for MSG, 320 for Licencas,
        /// 51 for InfoUpdateMGV) to the plain fields gives a 424-byte image. Carrega cuts longer
        /// input down to this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TInfoHK
        {
            public TNSerie NS;
            public byte CKS;
            public byte Conexoes;
            public byte TipoDeHK;
            public TMSG MSG;  // para controle de atualizacao de vendas Smart
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public TLicencaAlnolor[] Licencas;
            public byte QtdAlteracoes; // quantidade de algum software alterado no Alnolor registro (zerar na prox leitura)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ChaveCripto;
            public int Porta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] AjustePorta;  // para segurar os 12 bits para a porta de comunic com o PCD
            public byte Licenca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Software;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Codigo;
            public TInfoUpdateMGV InfoUpdateMGV;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Reservado;
        }
        
        /// <summary>
        /// Image from the last Carrega; every Altera* method edits this copy, and Dados serializes
        /// it.
        /// </summary>
        private TInfoHK dadosLidos;
        /// <summary>Posição na chave de cada licença da lista licencas.</summary>
        private readonly List<int> posicoesLicencas = new List<int>();

        /// <summary>Checksum do número de série gravado na chave.</summary>
        public byte CKS
        {
            get { return dadosLidos.CKS; }
        }

        public byte Estado
        {
            get { return dadosLidos.InfoUpdateMGV.Estado; }
        }

        public string DadosExpiracaoHardkeyMGV
        {
            // Returns an empty string before Carrega, while the array is still null. Otherwise
            // every NUL byte is stripped, not only the trailing ones.
            get { return dadosLidos.InfoUpdateMGV.DataExpiracao == null ? string.Empty : Metodos.ConvertByteListToString(dadosLidos.InfoUpdateMGV.DataExpiracao).Replace("\0", string.Empty); }
        }

        /// <summary>
        /// indice is a position in licencas, not a key slot, and posicoesLicencas translates it.
        /// With slots 0 and 3 filled, indice 1 edits slot 3. An indice outside licencas throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void AlteraNumeroLicencas(int indice, byte quantidade)
        {
            dadosLidos.Licencas[posicoesLicencas[indice]].NumLicencas = quantidade;
        }

        public void AlteraSoftware(int indice, string software)
        {
            CopiaTexto(software, dadosLidos.Licencas[posicoesLicencas[indice]].Software);
        }

        public void AlteraCodigo(int indice, string codigo)
        {
            CopiaTexto(codigo, dadosLidos.Licencas[posicoesLicencas[indice]].Codigo);
        }

        /// <summary>
        /// Sets both the struct byte that Dados serializes and the char property, so the two stay
        /// in step.
        /// </summary>
        public void AlteraTipoHardKey(byte tipo)
        {
            dadosLidos.TipoDeHK = tipo;
            tipoHardKey = (char)tipo;
        }

        /// <summary>Apaga os dados de atualização do MGV (balanças e expiração).</summary>
        public void AnulaDadosMGV()
        {
            // Before Carrega these arrays are null and this throws. DadosBalancaMGV is emptied as
            // well, so it matches the cleared bytes.
            Array.Clear(dadosLidos.InfoUpdateMGV.DadosBalanca, 0, dadosLidos.InfoUpdateMGV.DadosBalanca.Length);
            Array.Clear(dadosLidos.InfoUpdateMGV.DataExpiracao, 0, dadosLidos.InfoUpdateMGV.DataExpiracao.Length);
            DadosBalancaMGV = string.Empty;
        }

        /// <summary>Bytes para gravar na chave, no mesmo formato lido por Carrega.</summary>
        public byte[] Dados()
        {
            // Includes every edit made through the Altera* methods and AnulaDadosMGV since the
            // last Carrega.
            return Metodos.StructureToByteArray(dadosLidos);
        }

        /// <summary>
        /// Clears destino first so that a shorter text leaves zero padding, then copies at most
        /// destino.Length bytes. A 6-byte source written into the 4-byte Software field keeps only
        /// its first 4 bytes. Carrega strips the padding when it reads the field back.
        /// </summary>
        private static void CopiaTexto(string texto, byte[] destino)
        {
            Array.Clear(destino, 0, destino.Length);
            byte[] origem = Metodos.ConvertStringToByteList(texto);
            Array.Copy(origem, destino, Math.Min(origem.Length, destino.Length));
        }

        public void Carrega(byte[] dadosRec)
        {
            TInfoHK infoHK = new TInfoHK();
            object x = infoHK;
            // Input longer than the struct is cut to its marshalled size before unmarshalling;
            // shorter input is passed on as it is.
            if (Marshal.SizeOf(infoHK) < dadosRec.Length)
                Array.Resize(ref dadosRec, Marshal.SizeOf(infoHK));

            Metodos.ByteArrayToStructure(dadosRec, ref x);
            infoHK = (TInfoHK)x;
            dadosLidos = infoHK;
            // Resets the slot map so that indices from an earlier load cannot point into the new
            // image.
            posicoesLicencas.Clear();

            char[] dadosRecString = new char[dadosRec.Length];
            for (int i = 0; i < dadosRec.Length; i++)
                dadosRecString[i] = (char)dadosRec[i];

            // The serial number is the 16 raw bytes of NS turned into a string, with the planta
            // byte included.
            numeroSerie = Metodos.ConvertByteListToString(Metodos.StructureToByteArray(infoHK.NS));
            tipoHardKey = (char)infoHK.TipoDeHK;
            licencas = new ListaLicencas();
            licencas.Clear();
            // Walks all 10 fixed slots. A slot is listed only when both software and code are
            // non-blank after NUL removal, and its slot number is stored at the same position in
            // posicoesLicencas.
            for (int i = 0; i < 10; i++)
            {
                Licenca novaLicenca = new Licenca();
                novaLicenca.numLicencas = infoHK.Licencas[i].NumLicencas;
                novaLicenca.software = Metodos.ConvertByteListToString(infoHK.Licencas[i].Software).Replace("\0", string.Empty);
                novaLicenca.codigo = Metodos.ConvertByteListToString(infoHK.Licencas[i].Codigo).Replace("\0", string.Empty);
                novaLicenca.Funcionalidades = infoHK.Licencas[i].Funcionalidades;
                if ((novaLicenca.software.Trim() != "") && (novaLicenca.codigo.Trim() != ""))
                {
                    licencas.Add(novaLicenca);
                    posicoesLicencas.Add(i);
                }
            }

            DadosBalancaMGV = Metodos.ConvertByteListToString(infoHK.InfoUpdateMGV.DadosBalanca).Replace("\0", string.Empty);
        }
    }

    /// <summary>
    /// Licenca-typed list over CollectionBase. Each member forwards to the inner List, and the
    /// indexer casts items back to Licenca.
    /// </summary>
    class ListaLicencas : System.Collections.CollectionBase
    {
        public Licenca this[int index]
        {
            get { return ((Licenca)List[index]); }
            set { List[index] = value; }
        }

        public int Add(Licenca value)
        {
            return (List.Add(value));
        }

        public int IndexOf(Licenca value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, Licenca value)
        {
            List.Insert(index, value);
        }

        public void Remove(Licenca value)
        {
            List.Remove(value);
        }

        public bool Contains(Licenca value)
        {
            return (List.Contains(value));
        }
    }
}
