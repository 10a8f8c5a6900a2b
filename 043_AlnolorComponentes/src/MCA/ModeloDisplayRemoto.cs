/*
 * Remote display model: 0 means off and 1 to 6 select one of the listed panel models.
 */
namespace Alnolor.Componentes.MCA
{
    public enum ModeloDisplayRemoto
    {
        Desligado = 0,
        Spider = 1,
        DR_500 = 2,
        Spider02 = 3,
        DonarVMSP2 = 4,
        DonarVMSP4 = 5,
        DonarVMSP6 = 6
    }
}
