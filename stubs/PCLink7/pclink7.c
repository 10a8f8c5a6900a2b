/* Stand-in for the native PCLink7.dll (scale and tag-reader links), built as libPCLink7.so for Mono; it never grants the licence of WInicializa. */
/* Link protocol of this stand-in, one text line each way: "P" asks for a reading, answered by "gross;net;tare;motion" (a scale) or by the tag (a reader);
   "T<tare>" sends a tare, "G"/"R" switch the green/red output; these three get no answer. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <fcntl.h>
#include <poll.h>
#include <errno.h>
#include <pthread.h>
#include <arpa/inet.h>
#include <sys/socket.h>

#define MAXIMO 256
#define ESPERA_MS 3000

static pthread_mutex_t trava = PTHREAD_MUTEX_INITIALIZER;
static int porta_base = 9091;              /* TCP port of the scales, from WInicializa */
static char ips[MAXIMO][64];               /* boards registered by Seta_Ip */
static int total_ips;
static int conexoes[MAXIMO];               /* WAbre connections: socket + 1, 0 = closed */

typedef struct {
    int usado, fd, porta, serial;
    char endereco[64];                     /* IP, or the device of a serial port */
    char leitura[256];                     /* last answer read by Update_Canal */
} Canal;
static Canal canais[MAXIMO];

/* poll that goes on when a signal (Mono's garbage collector uses them) interrupts it. */
static int espera(int fd, short evento)
{
    struct pollfd p;
    int r;
    p.fd = fd; p.events = evento;
    do r = poll(&p, 1, ESPERA_MS); while (r < 0 && errno == EINTR);
    return r == 1;
}

static int conecta(const char *ip, int porta)
{
    struct sockaddr_in end;
    int fd, erro = 0;
    socklen_t tam = sizeof erro;
    memset(&end, 0, sizeof end);
    end.sin_family = AF_INET;
    end.sin_port = htons((unsigned short)porta);
    if (inet_pton(AF_INET, ip, &end.sin_addr) != 1) return -1;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0) return -1;
    fcntl(fd, F_SETFL, O_NONBLOCK);
    if (connect(fd, (struct sockaddr *)&end, sizeof end) < 0 && errno != EINPROGRESS) { close(fd); return -1; }
    if (!espera(fd, POLLOUT) || getsockopt(fd, SOL_SOCKET, SO_ERROR, &erro, &tam) < 0 || erro) { close(fd); return -1; }
    return fd;
}

static int envia(int fd, const char *texto)
{
    size_t n = strlen(texto);
    return fd >= 0 && write(fd, texto, n) == (ssize_t)n;
}

/* Reads one answer line (without its line end); 0 when nothing arrives in time. */
static int le_linha(int fd, char *linha, int tamanho)
{
    int n = 0;
    char c;
    while (n < tamanho - 1) {
        if (!espera(fd, POLLIN) || read(fd, &c, 1) != 1) return 0;
        if (c == '\n') break;
        if (c != '\r') linha[n++] = c;
    }
    linha[n] = 0;
    return 1;
}

static int pede_leitura(int fd, char *linha, int tamanho)
{
    return envia(fd, "P\r\n") && le_linha(fd, linha, tamanho);
}

/* Field i (0 gross, 1 net, 2 tare, 3 motion) of a reading, copied into a buffer of the given size. */
static void campo(const char *linha, int i, char *destino, int tamanho)
{
    const char *fim;
    int n;
    while (i-- > 0 && linha) { linha = strchr(linha, ';'); if (linha) linha++; }
    if (!destino) return;
    memset(destino, 0, tamanho);
    if (!linha) return;
    fim = strchr(linha, ';');
    n = fim ? (int)(fim - linha) : (int)strlen(linha);
    memcpy(destino, linha, n < tamanho - 1 ? n : tamanho - 1);
}

static int socket_da_conexao(int conexao)
{
    return conexao >= 0 && conexao < MAXIMO ? conexoes[conexao] - 1 : -1;
}

/* Reading of a WAbre connection into the gross (8), net (10), tare (8) and motion (2) buffers the callers pass. */
static int le_peso(int conexao, char *bruto, char *liquido, char *tara, char *motion)
{
    char linha[256];
    if (!pede_leitura(socket_da_conexao(conexao), linha, sizeof linha)) return 0;
    campo(linha, 0, bruto, 8);
    campo(linha, 1, liquido, 10);
    campo(linha, 2, tara, 8);
    campo(linha, 3, motion, 2);
    return 1;
}

int WInicializa(int tipoCom, int porta, int portaServer, const char *ipServidor, const char *chave)
{
    /* The port is kept; the licence is not granted: no hardkey or LMP answer is available to this stand-in. */
    porta_base = porta;
    return 0;
}

int WAbre(int conexao, int opcaoModulo, const char *ip)
{
    int fd;
    if (conexao < 0 || conexao >= MAXIMO || !ip) return 0;
    if (conexoes[conexao]) close(conexoes[conexao] - 1);
    fd = conecta(ip, porta_base);
    conexoes[conexao] = fd + 1;
    return fd >= 0 ? 1 : 0;
}

int WFecha(int conexao)
{
    int fd = socket_da_conexao(conexao);
    if (fd < 0) return 0;
    close(fd);
    conexoes[conexao] = 0;
    return 1;
}

void Close_Canal(int canal);

int WEncerra(void)
{
    int i;
    for (i = 0; i < MAXIMO; i++) { WFecha(i); Close_Canal(i); canais[i].usado = 0; }
    return 1;
}

int WLePesoTIs(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePesagem(int c, char *b, char *l, char *t, char *nInc, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso2096(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso9091AC(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso9097(int c, char *b, char *l, char *t, char *nInc, char *m) { return le_peso(c, b, l, t, m); }
int WLePesoTS3XETQ(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso8540(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePesoControlado8540(int c, int nLeituras, int tempo, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso9091Tendal(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }
int WLePeso9091RABBIT(int c, char *b, char *l, char *t, char *m) { return le_peso(c, b, l, t, m); }

int WConfiguraTara(int conexao, const char *tara)
{
    char linha[16] = "T";
    int n = 1;
    while (n < 9 && tara[n - 1] && strchr("0123456789.,-", tara[n - 1])) { linha[n] = tara[n - 1]; n++; }
    strcpy(linha + n, "\r\n");
    return envia(socket_da_conexao(conexao), linha) ? 1 : 0;
}

int WLeVersao(char *versao)
{
    memcpy(versao, "0.0.0", 6);
    return 1;
}

/* Board (Firex or reader) addresses: the index goes to the channel calls. */
int Seta_Ip(const char *ip)
{
    int i;
    pthread_mutex_lock(&trava);
    for (i = 0; i < total_ips && strcmp(ips[i], ip); i++);
    if (i == total_ips && total_ips < MAXIMO) snprintf(ips[total_ips++], 64, "%s", ip);
    pthread_mutex_unlock(&trava);
    return i < MAXIMO ? i : -1;
}

/* The callers ask for the channel of an address again before each reading: the one already made is handed back. */
static int novo_canal(const char *endereco, int porta, int serial)
{
    int i, livre = -1;
    pthread_mutex_lock(&trava);
    for (i = 0; i < MAXIMO && !(canais[i].usado && canais[i].porta == porta && !strcmp(canais[i].endereco, endereco)); i++)
        if (!canais[i].usado && livre < 0) livre = i;
    if (i == MAXIMO && (i = livre) >= 0) {
        memset(&canais[i], 0, sizeof(Canal));
        canais[i].usado = 1; canais[i].fd = -1; canais[i].porta = porta; canais[i].serial = serial;
        snprintf(canais[i].endereco, 64, "%s", endereco);
    }
    pthread_mutex_unlock(&trava);
    return i < MAXIMO ? i : -1;
}

/* A board channel letter A..D is a TCP port from the base port on. */
static int canal_rede(int ipSetado, const char *letra)
{
    if (ipSetado < 0 || ipSetado >= total_ips || !letra || *letra < 'A' || *letra > 'D') return -1;
    return novo_canal(ips[ipSetado], porta_base + (*letra - 'A'), 0);
}

/* COM n is the serial device /dev/ttyS(n-1). */
static int canal_serial(int com)
{
    char dispositivo[64];
    if (com < 1) return -1;
    snprintf(dispositivo, sizeof dispositivo, "/dev/ttyS%d", com - 1);
    return novo_canal(dispositivo, 0, 1);
}

int W9091(int ip, const char *c) { return canal_rede(ip, c); }
int WOhaus(int ip, const char *c) { return canal_rede(ip, c); }
int WMSI3360(int ip, const char *c) { return canal_rede(ip, c); }
int WMSI6260(int ip, const char *c) { return canal_rede(ip, c); }
int WIND(int ip, const char *c) { return canal_rede(ip, c); }
int WBCS21(int ip, const char *c) { return canal_rede(ip, c); }
int WPRIX_LAB(int ip, const char *c) { return canal_rede(ip, c); }
int WMarkTrace(int ip, const char *c) { return canal_rede(ip, c); }
int W9091Serial(int com) { return canal_serial(com); }
int WOhausSerial(int com) { return canal_serial(com); }
int WMSI3360Serial(int com) { return canal_serial(com); }
int WMSI6260Serial(int com) { return canal_serial(com); }
int WINDSerial(int com) { return canal_serial(com); }
int WBCS21Serial(int com) { return canal_serial(com); }
int WPRIX_LABSerial(int com) { return canal_serial(com); }
int WMarkTraceSerial(int com) { return canal_serial(com); }

static Canal *pega_canal(int canal)
{
    return canal >= 0 && canal < MAXIMO && canais[canal].usado ? &canais[canal] : NULL;
}

int Select_Canal(int canal) { return pega_canal(canal) != NULL; }

/* 1 done, 2 no such channel. */
int Seta_Porta_Canal(int canal, int porta)
{
    Canal *c = pega_canal(canal);
    if (!c) return 2;
    c->porta = porta;
    return 1;
}

static int abre_canal(Canal *c)
{
    if (c->fd < 0) c->fd = c->serial ? open(c->endereco, O_RDWR | O_NOCTTY) : conecta(c->endereco, c->porta);
    return c->fd >= 0;
}

/* 0 when a reading came in, as the callers expect; -1 otherwise. */
int Update_Canal(int canal)
{
    Canal *c = pega_canal(canal);
    if (!c || !abre_canal(c)) return -1;
    if (pede_leitura(c->fd, c->leitura, sizeof c->leitura)) return 0;
    close(c->fd); c->fd = -1;
    return -1;
}

static float valor_canal(int canal, int i)
{
    char texto[32];
    Canal *c = pega_canal(canal);
    if (!c) return 0;
    campo(c->leitura, i, texto, sizeof texto);
    return strtof(texto, NULL);
}

float Gross_Canal_Float(int canal) { return valor_canal(canal, 0); }
float Net_Canal_Float(int canal) { return valor_canal(canal, 1); }
float Tare_Canal_Float(int canal) { return valor_canal(canal, 2); }

/* The tag is the last reading of the channel; 1 when there is one. */
int Tag_Canal_V2(int canal, int maxTag, char *tag)
{
    Canal *c = pega_canal(canal);
    if (!c || !c->leitura[0] || maxTag <= 0) return 0;
    strncpy(tag, c->leitura, maxTag);
    return 1;
}

int SendSetOutGreenPort(int canal) { Canal *c = pega_canal(canal); return c && abre_canal(c) && envia(c->fd, "G\r\n"); }
int SendSetOutRedPort(int canal) { Canal *c = pega_canal(canal); return c && abre_canal(c) && envia(c->fd, "R\r\n"); }

void Close_Canal(int canal)
{
    Canal *c = pega_canal(canal);
    if (c && c->fd >= 0) { close(c->fd); c->fd = -1; }
}

void Deleta_Canal(int canal)
{
    Canal *c = pega_canal(canal);
    if (c) { Close_Canal(canal); c->usado = 0; }
}
