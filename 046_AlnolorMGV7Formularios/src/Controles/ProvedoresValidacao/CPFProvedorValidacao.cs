/*
 * Checks a CPF by stripping dots and dashes, rejecting repeated-digit and one listed sequence,
 * then recomputing both check digits with mod-11 weights and comparing them.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public class CPFProvedorValidacao : AbstractProvedorValidacao
	{
		public override bool Valida(string text)
		{
			string cpfApenasNumeros = text;
			int[] numeros = new int[11];
			int resto;
			int soma = 0;

			try
			{
				cpfApenasNumeros = cpfApenasNumeros.Replace(".", "");
				cpfApenasNumeros = cpfApenasNumeros.Replace("-", "");

				// Ensures exactly 11 characters remain before positions 0 to 10 are indexed.
				if (!ValidaCPFSEstaticos(cpfApenasNumeros))
				{
					return false;
				}

				for (int i = 0; i < 11; i++)
				{
					// A non-digit makes int.Parse throw, and a null text makes Replace throw; the
					// catch turns both into false.
					numeros[i] = int.Parse(cpfApenasNumeros[i].ToString());
				}

				// First check digit uses weights 10 down to 2; e.g. 111.444.777 sums to 162, 162 %
				// 11 = 8, so the digit must be 11 - 8 = 3.
				for (int i = 0; i < 9; i++)
				{
					soma += (10 - i) * numeros[i];
				}

				resto = soma % 11;

				if (resto == 1 || resto == 0)
				{
					if (numeros[9] != 0)
					{
						return false;
					}
				}
				else if (numeros[9] != (11 - resto))
				{
					return false;
				}

				soma = 0;

				// The second check digit repeats this with weights 11 down to 2 over ten digits,
				// the first check digit included.
				for (int i = 0; i < 10; i++)
				{
					soma += (11 - i) * numeros[i];
				}

				resto = soma % 11;
				if (resto == 1 || resto == 0)
				{
					if (numeros[10] != 0)
					{
						return false;
					}
				}
				else if (numeros[10] != (11 - resto))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private bool ValidaCPFSEstaticos(string cpfApenasNumeros)
		{
			char primeiroDigito;
			bool naoTemNumeroIgual = true;
			if (cpfApenasNumeros.Length != 11)
			{
				return false;
			}

			primeiroDigito = cpfApenasNumeros[0];

			foreach (char digito in cpfApenasNumeros)
			{
				if (digito != primeiroDigito)
				{
					naoTemNumeroIgual = false;
					break;
				}
			}

			if (naoTemNumeroIgual)
			{
				return false;
			}
			if (cpfApenasNumeros == "12345678909")
			{
				return false;
			}

			return true;
		}
	}
}
