using System;

namespace talnevan.standard.emb
{
    public unsafe class Emb1406
    {
        //---------------------------------------------------------
        //        FUNÇÕES DE CRIPTOGRAFIA E DECRIPTOGRAFIA
        //---------------------------------------------------------

        //-------------------
        // FUNÇÃO CRIPTOGRAFA E ENVIA A MENSAGEM
        //-------------------
        // REQUER chave = chave de encodificação, com no mínimo 4 bytes
        // REQUER ori   = mensagem original a ser encodificada
        // REQUER num   = número de bytes da mensagem a ser encodificada. Deve ser um múltiplo de 8
        // RETORNA des  = mensagem encodificada (sempre 8 bytes a mais que o tamanho da mensagem)
        //-------------------

        public int CriptografaMensagem(byte* chave, byte* ori, byte* des, int num)
        {
            return RealizaCriptografia(chave, ori, des, num);
        }


        void InicializaK(byte* k)
        {
            k[0] = 0x31;
            k[1] = 0x45;
            k[2] = 0x40;
            k[3] = 0x45;
            k[4] = 0x37;
            k[5] = 0x44;
            k[6] = 0x53;
            k[7] = 0x54;
        }

        int RealizaCriptografia(byte* chave, byte* ori, byte* des, int num)
        {
            int i;
            byte* k = stackalloc byte[30];

            InicializaK(k);
            
            Criptografar(chave, k, des);
            
            for(i=0;i < num;i=i+8)
                Criptografar(chave, ori+i, des+8+i);

            return num+8;
        }



        //-------------------
        // FUNÇÃO DESCRIPTOGRAFA UMA MENSAGEM ENCODIFICADA BASEADA EM 8 BYTES
        //-------------------
        // REQUER chave = chave de encodificação, com no mínimo 4 bytes
        // REQUER ori   = mensagem encodificada
        // REQUER num   = número de bytes que devem ser descriptografados. Deve ser no mínimo 8 bytes e um múltiplo de 8
        // RETORNA des  = mensagem descriptografada
        //-------------------

        public int DesCriptografaMensagem(byte* chave, byte* ori, byte* des, int num)
        {
            return RealizaDescriptografia(chave, ori, des, num);
        }

        //-------------------
        // FUNÇÃO ESPECIAL DESCRIPTOGRAFA UMA MENSAGEM ENCODIFICADA BASEADA EM 8 BYTES
        //-------------------
        // REQUER chave = chave de encodificação, com no mínimo 4 bytes
        // REQUER ori   = mensagem encodificada
        // REQUER num   = número de bytes que devem ser descriptografados. Deve ser no mínimo 8 bytes e um múltiplo de 8
        // RETORNA des  = mensagem descriptografada
        //-------------------

        public void DesCriptografaMensagem2(byte* chave, byte* ori, byte* des, int num)
        {
           RealizaDescriptografia2(chave, ori, des, num);
        }

        

        int RealizaDescriptografia(byte* chave, byte* ori, byte* des, int num)
        {
            int i;
            byte* k = stackalloc byte[30];

            Descriptografar(chave, ori, des);

            InicializaK(k);

            if (memcmp(k, des, 8) == 0)
            {
                for(i=8;i < num;i+=8)
                    Descriptografar(chave, ori+i, des+i-8);

                return 1;
            }
            else
                return 0;
        }

        void RealizaDescriptografia2(byte* chave, byte* ori, byte* des, int num)
        {
            int i=0;

            while(i<num)
            {
                Descriptografar(chave, ori+i, des+i);
                i+=8;
            }
        }



        //---------------------------------------------------------
        //              FUNÇÃO CRIPTOGRAFA / DESCRIPTOGRAFA
        //---------------------------------------------------------

        void InicializaInterna(byte* k)
        {
            k[4] = 0x00;
            k[5] = 0x00;
            k[6] = 0x00;
            k[7] = 0x00;
            k[8] = 0x00;
            k[9] = 0x00;
            k[10] = 0x00;
            k[11] = 0x00;
            k[12] = 0x00;
            k[13] = 0x00;
            k[14] = 0x00;
            k[15] = 0x00;
        }

        //-------------------
        // FUNÇÃO ENCODIFICA UMA MENSAGEM DE 8 BYTES
        //-------------------
        // REQUER chave = chave de encodificação, com no mínimo 4 bytes
        // REQUER ori   = mensagem original de 8 bytes para ser encodificada
        // RETORNA des  = mensagem encodificada (também com 8 bytes)
        //-------------------

        void Criptografar(byte* chave, byte* ori, byte* des)
        {
            byte* v = stackalloc byte[30];

            memcpy(v, chave, 4);

            InicializaInterna(v);

            encipher((uint*)ori, (uint*)des, (uint*)v);
        }

        //-------------------
        // FUNÇÃO DESCODIFICA UMA MENSAGEM DE 8 BYTES
        //-------------------
        // REQUER chave = chave de encodificação, com no mínimo 4 bytes
        // REQUER ori   = mensagem codificada de 8 bytes para ser descodificada
        // RETORNA des  = mensagem descodificada (também com 8 bytes)
        //-------------------

        void Descriptografar(byte* chave, byte* ori, byte* des)
        {
            byte* v = stackalloc byte[30];

            memcpy(v, chave, 4);

            InicializaInterna(v);

            decipher((uint*)ori, (uint*)des, (uint*)v);
        }


        /*                                                        */
        /* encipher/decipher algorithms.                          */
        /*                                                        */
        void encipher(uint* v, uint* w, uint* k)
        {
            uint v0, v1;
            uint sum;
            uint delta;
            uint n;

            v0 = *v;
            v1 = v[1];

            sum = 0;
            delta = 0x9e3779b9;
            n = 32;

            while (n-- > 0)
            {
                v0 += ((v1 << 4 ^ v1 >> 5) + v1) ^ (sum + *((uint*)((byte*)k + 4 * (sum & 3))));
                sum += delta;
                v1 += ((v0 << 4 ^ v0 >> 5) + v0) ^ (sum + *((uint*)((byte*)k + 4 * (sum >> 11 & 3))));
            }

            *w = v0;
            w[1] = v1;
        }

        void decipher(uint* v, uint* w, uint* k)
        {
            uint v0, v1;
            uint sum;
            uint delta;
            uint n;

            v0 = *v;
            v1 = v[1];

            sum = 0xc6ef3720;
            delta = 0x9e3779b9;
            n = 32;

            while (n-- > 0)
            {
                v1 -= ((v0 << 4 ^ v0 >> 5) + v0) ^ (sum + *((uint*)((byte*)k + 4 * (sum >> 11 & 3))));
                sum -= delta;
                v0 -= ((v1 << 4 ^ v1 >> 5) + v1) ^ (sum + *((uint*)((byte*)k + 4 * (sum & 3))));
            }

            *w = v0;
            w[1] = v1;
        }


        void memcpy(byte* destino, byte* origem, int tamanho)
        {
            byte* o = origem;
            byte* d = destino;
         
            for (int i = 0; i < tamanho; i++)
            {
                *d = *o;
                d++;
                o++;
            }
        }

        void memcpy(byte* destino, String origem, int tamanho)
        {
            byte* d = destino;
            
            for (int i = 0; i < tamanho; i++)
            {
                *d = (byte)origem[i];
                d++;
            }
        }

        int memcmp(byte* destino, byte* origem, int tamanho)
        {
            byte* o = origem;
            byte* d = destino;

            for (int i = 0; i < tamanho; i++)
            {
                if (*d != *o)
                    return 1;
                d++;
                o++;
            }
            return 0;
        }

        void InicializaInternaVGM(byte* k)
        {
            *k = 0x00;
            k[1] = 0x00;
            k[2] = 0x00;
            k[3] = 0x00;
            k[4] = 0x00;
            k[5] = 0x00;
            k[6] = 0x00;
            k[7] = 0x00;
            k[8] = 0x00;
            k[9] = 0x00;
            k[10] = 0x00;
            k[11] = 0x00;
            k[12] = 0x00;
            k[13] = 0x00;
            k[14] = 0x00;
            k[15] = 0x00;
        }


        public void Criptografar(byte* ori, byte* des)
        {
            byte* v = stackalloc byte[30];
            InicializaInternaVGM(v);
            encipher((uint*)ori, (uint*)des, (uint*)v);
        }

        public void Descriptografar(byte* ori, byte* des)
        {
            byte* v = stackalloc byte[30];
            InicializaInternaVGM(v);
            decipher((uint*)ori, (uint*)des, (uint*)v);
        }
    }
}
