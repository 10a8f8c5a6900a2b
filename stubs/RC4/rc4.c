/* Stand-in for RC4.dll, the RC4 (arcfour) stream cipher library behind the SYVITIX file encryption (arcfour_init, arcfour_encode),
   built as libRC4.so for Mono. The state is the caller's buffer: x, y and the 256-byte permutation. */

typedef struct
{
    unsigned char x, y, s[256];
} estado_rc4;

void arcfour_init(estado_rc4 *estado, const unsigned char *chave, int tamanho)
{
    int i, j = 0;
    unsigned char t;
    for (i = 0; i < 256; i++) estado->s[i] = (unsigned char)i;
    estado->x = estado->y = 0;
    for (i = 0; i < 256 && tamanho > 0; i++)
    {
        j = (j + estado->s[i] + chave[i % tamanho]) & 255;
        t = estado->s[i]; estado->s[i] = estado->s[j]; estado->s[j] = t;
    }
}

/* Ciphers (or deciphers) the buffer in place, carrying the state over to the next call. */
void arcfour_encode(estado_rc4 *estado, unsigned char *dados, int tamanho)
{
    unsigned char x = estado->x, y = estado->y, t;
    int i;
    for (i = 0; i < tamanho; i++)
    {
        x++;
        y += estado->s[x];
        t = estado->s[x]; estado->s[x] = estado->s[y]; estado->s[y] = t;
        dados[i] ^= estado->s[(unsigned char)(estado->s[x] + estado->s[y])];
    }
    estado->x = x; estado->y = y;
}
