/* Stand-in for the USB hardkey driver library (NPKLIB / NPKLIB64): no driver and no key are ever found. */
#include <stdint.h>

int KlcInitDrv(void) { return 0; }

int KlcOpen(int modo, uint32_t uid, int *erro)
{
    (void)modo; (void)uid;
    if (erro) *erro = 1;
    return -1;
}

int KlcClose(int handle) { (void)handle; return 0; }

int KlcRead(int handle, unsigned char *buffer, int tamanho) { (void)handle; (void)buffer; (void)tamanho; return 0; }

int KlcWrite(int handle, const unsigned char *buffer, int tamanho) { (void)handle; (void)buffer; (void)tamanho; return 0; }
