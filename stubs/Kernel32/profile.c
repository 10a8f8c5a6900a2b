/* Stand-in for the Win32 INI profile calls of kernel32 (GetPrivateProfileString, WritePrivateProfileString), built as libkernel32.so for Mono. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Windows paths may use '\': turn them into '/'. */
static char *caminho(const char *arquivo)
{
    char *p = strdup(arquivo), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static char *le_arquivo(const char *arquivo)
{
    char *p = caminho(arquivo), *texto;
    FILE *f = fopen(p, "rb");
    long n = 0;
    free(p);
    if (f) { fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET); }
    texto = calloc(n + 2, 1);
    if (f) { n = (long)fread(texto, 1, n, f); texto[n] = 0; fclose(f); }
    return texto;
}

static char *apara(char *s, char *fim)
{
    while (s < fim && isspace((unsigned char)*s)) s++;
    while (fim > s && isspace((unsigned char)fim[-1])) fim--;
    *fim = 0;
    return s;
}

/* Splits one line: a section header gives its name in *secao, a "key=value" line fills chave and valor. */
static int analisa(const char *linha, size_t n, char *secao, char *chave, char *valor)
{
    char buf[4096], *s, *e, *igual;
    if (n >= sizeof buf) n = sizeof buf - 1;
    memcpy(buf, linha, n); buf[n] = 0;
    s = apara(buf, buf + n);
    if (*s == '[' && (e = strchr(s, ']')) != NULL) { *e = 0; strcpy(secao, apara(s + 1, e)); return 1; }
    if (*s == ';' || (igual = strchr(s, '=')) == NULL) return 0;
    strcpy(valor, apara(igual + 1, igual + 1 + strlen(igual + 1)));
    *igual = 0;
    strcpy(chave, apara(s, igual));
    return 2;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char *texto = le_arquivo(file), *linha = texto, *fim;
    char secao[4096] = "", chave[4096], valor[4096];
    const char *achado = def ? def : "";
    int dentro = 0, tipo;
    if (size <= 0) { free(texto); return 0; }
    while (*linha) {
        fim = strchr(linha, '\n'); if (!fim) fim = linha + strlen(linha);
        tipo = analisa(linha, fim - linha, secao, chave, valor);
        if (tipo == 1) dentro = section && strcasecmp(secao, section) == 0;
        else if (tipo == 2 && dentro && key && strcasecmp(chave, key) == 0) { achado = valor; break; }
        linha = *fim ? fim + 1 : fim;
    }
    strncpy(ret, achado, size - 1);
    ret[size - 1] = 0;
    free(texto);
    return (int)strlen(ret);
}

/* key NULL removes the section; value NULL removes the key; otherwise the key is set, adding the section if needed. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *texto = le_arquivo(file), *linha = texto, *fim, *p;
    char secao[4096] = "", chave[4096], valor[4096];
    int dentro = 0, gravou = 0, tipo;
    FILE *f;
    if (!section) { free(texto); return 0; }
    p = caminho(file);
    f = fopen(p, "wb");
    free(p);
    if (!f) { free(texto); return 0; }
    while (*linha) {
        fim = strchr(linha, '\n'); fim = fim ? fim + 1 : linha + strlen(linha);
        tipo = analisa(linha, fim - linha, secao, chave, valor);
        if (tipo == 1) {
            if (dentro && !gravou && key && value) { fprintf(f, "%s=%s\r\n", key, value); gravou = 1; }
            dentro = strcasecmp(secao, section) == 0;
        }
        if (dentro && (!key || (tipo == 2 && strcasecmp(chave, key) == 0))) {
            if (key && value && !gravou) { fprintf(f, "%s=%s\r\n", key, value); gravou = 1; }
        } else fwrite(linha, 1, fim - linha, f);
        linha = fim;
    }
    if (key && value && !gravou) {
        if (*texto && texto[strlen(texto) - 1] != '\n') fprintf(f, "\r\n");
        if (!dentro) fprintf(f, "[%s]\r\n", section);
        fprintf(f, "%s=%s\r\n", key, value);
    }
    fclose(f);
    free(texto);
    return 1;
}
