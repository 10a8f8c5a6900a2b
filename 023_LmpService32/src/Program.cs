/*
 * Starts the controller; its foreground watchdog thread keeps the process alive.
 */
namespace LmpService32
{
    class Program
    {
        static void Main(string[] args)
        {
            PedidoController.ObtemInstancia().Inicializa();
        }
    }
}
