using System;
using System.Reflection;
using Alnolor.MIT.Comuns;
using Xunit;

namespace Tests
{
    public class UsuarioNegocioTests
    {
        /// <summary>The minimum time between password changes (ValidaData, used by ValidaSenha).</summary>
        [Fact]
        public void TrocaDeSenhaDeDoisDiasAtrasEmHoraMaisTardeEPermitida()
        {
            MethodInfo validaData = typeof(UsuarioNegocio).GetMethod("ValidaData", BindingFlags.Instance | BindingFlags.NonPublic);
            using (UsuarioNegocio usuario = new UsuarioNegocio())
                Assert.True((bool)validaData.Invoke(usuario, new object[] { DateTime.Now.Date.AddDays(-2).AddHours(23).AddMinutes(59) }));
        }
    }
}
