using System.Collections.Generic;
using Alnolor.MGV6.WM;
using Xunit;

namespace Tests
{
    /// <summary>MGV6 WM client protocol (017 PWM): records, error frames and state requests in a byte stream.</summary>
    public class PWMTests
    {
        static byte[] B(string s) { return System.Text.Encoding.ASCII.GetBytes(s); }

        [Fact]
        public void RegistrosErroESolicitacaoDeEstadoSaoSeparadosDoFluxo()
        {
            var pwm = new PWM();
            var eventos = new List<string>();
            pwm.MensagemPronta += (s, e) => eventos.Add("MSG:" + pwm.NovaMensagem);
            pwm.MensagemErro += (s, e) => eventos.Add("ERR:" + pwm.ErroDetectado);
            pwm.SolicitacaoEstado += (s, e) => eventos.Add("EST:" + pwm.BalancaSolicitada);

            // noise, then a record in two chunks; the machine stops after it, leaving the second record queued
            pwm.TrataDados(B("xx\u000234000123PAO"), "10.0.0.1", 7);
            Assert.Empty(eventos);
            pwm.TrataDados(B("\u0003\u0001341\u0003"), "10.0.0.1", 7);
            Assert.Equal(new[] { "MSG:34000123PAO" }, eventos);
            Assert.Equal(7, pwm.HandleID);
            Assert.True(pwm.MaquinaParada);

            // the next call first handles what was left over
            pwm.TrataDados(new byte[0], "10.0.0.1", 8);
            Assert.Equal("MSG:341", eventos[1]);

            // ETX text ENQ asks for a scale's state: "0007" is cut to "07"; the machine keeps going
            pwm.TrataDados(B("\u00030007\u0005\u0003 falha \u0003"), "10.0.0.1", 8);
            Assert.Equal(new[] { "MSG:34000123PAO", "MSG:341", "EST:07", "ERR:falha" }, eventos);
            Assert.Equal("10.0.0.1", pwm.Remetente);
            Assert.Equal(0x06, pwm.Retorno[0]);
        }
    }
}
