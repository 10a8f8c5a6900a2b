using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class MATcTests
    {
        [Fact]
        public void SemProcessoParaEncerrarAvisaQueOAtualizadorNaoExiste()
        {
            TextWriter saidaAntiga = Console.Out;
            TextReader entradaAntiga = Console.In;
            StringWriter saida = new StringWriter();
            Console.SetOut(saida);
            Console.SetIn(new StringReader(""));
            try
            {
                Assembly.Load("MATc").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(saidaAntiga);
                Console.SetIn(entradaAntiga);
            }

            Assert.Contains(Path.Combine("MAT.NET", "Atualizador.exe") + " não encontrado!", saida.ToString());
        }
    }
}
