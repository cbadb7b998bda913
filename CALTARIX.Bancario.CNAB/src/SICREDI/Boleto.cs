using System;
namespace CALTARIX.Bancario.CNAB.SICREDI
{
    public class Boleto
    {
        private Boleto_Parametro myParametro = new Boleto_Parametro();
        /// <summary>
        /// Holds the given parameter object itself. Codigo_Barras writes its results back into that
        /// same object.
        /// </summary>
        public Boleto(Boleto_Parametro objParametro)
        {
            myParametro = objParametro;
        }
        /// <summary>
        /// Builds the 44-digit barcode in the order 3 bank + 1 currency + 1 check digit + 4 factor
        /// + 10 value + 25 free field. The check digit is computed over the other 43 digits and
        /// then inserted at position 5. This must run before Linha_digitavel, which reads the
        /// fields set here.
        /// </summary>
        public string Codigo_Barras()
        {
            string sAnoEmissao = myParametro.Emissao.ToString("yy");
            // The input is agency(4)+posto(2)+beneficiary(7)+yy(2)+Bite_Geracao(1)+NossoNumero.
            // Digito_Nosso_Numero has only 19 weights, so an input longer than 19 digits throws.
            string sDigitoNossoNumero = Digito_Nosso_Numero(myParametro.CodigoAgenciaCooperativa
                                 + myParametro.PostoCooperativaCredito
                                 + myParametro.CodigoBeneficiarioCliente
                                 + sAnoEmissao
                                 + myParametro.Bite_Geracao
                                 + myParametro.NossoNumero);
            // The factor must be set before the check digit below, because it is part of the
            // digits being weighed.
            myParametro.FatorVencimento = this.fator_Data(myParametro.Vencimento).ToString();
            myParametro.NossoNumeroCalculado = sAnoEmissao + myParametro.Bite_Geracao + myParametro.NossoNumero + sDigitoNossoNumero;
            // The free field adds "10" at the end. With its own check digit it must total 25
            // digits, and Digito_Campo_Livre weighs at most 24.
            string sCampoLivre = myParametro.CodigoModalidade
                    + myParametro.Carteira
                    + myParametro.NossoNumeroCalculado
                    + myParametro.CodigoAgenciaCooperativa
                    + myParametro.PostoCooperativaCredito
                    + myParametro.CodigoBeneficiarioCliente
                    + "10";

            string sDigitoVerificadorCampoLivre = this.Digito_Campo_Livre(sCampoLivre);

            string sDigitoVerificadoCodigoBarras = this.Digito_Codigo_Barra(
                myParametro.Compensacao
                + myParametro.Moeda
                + myParametro.FatorVencimento
                + myParametro.ValorBoleto
                + sCampoLivre
                + sDigitoVerificadorCampoLivre);

            string sCodigoBarras = myParametro.Compensacao
                            + myParametro.Moeda
                            + sDigitoVerificadoCodigoBarras
                            + myParametro.FatorVencimento
                            + myParametro.ValorBoleto
                            + sCampoLivre
                            + sDigitoVerificadorCampoLivre;

            //Configuro a propriedade: Digito Verificador CampoLivre, 
            myParametro.DigitoVerificadorCampoLivre = sDigitoVerificadorCampoLivre;
            //Configuro a propriedade: Digito Verificador Codigo Barras
            myParametro.DigitoVerificadoCodigoBarras = sDigitoVerificadoCodigoBarras;
            myParametro.ComposicaoCampoLivreCodigoBarra = sCampoLivre + sDigitoVerificadorCampoLivre;
            myParametro.CodigoBarra = sCodigoBarras;
            return sCodigoBarras;
        }

        /// <summary>
        /// Typeable line of 47 digits. Field 1 is bank+currency+first 5 free-field digits+mod-10
        /// digit. Fields 2 and 3 are 10 free-field digits plus a mod-10 digit each. Field 4 is the
        /// barcode check digit. The last part is factor and value. Calling this before
        /// Codigo_Barras throws, because the fields it cuts are still empty.
        /// </summary>
        public string Linha_digitavel()
        {
            string sRetorno = "";
            string sCodigo1 = myParametro.Compensacao + myParametro.Moeda
                        + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5)
                        + this.Digito_Verificador(myParametro.Compensacao + myParametro.Moeda + myParametro.ComposicaoCampoLivreCodigoBarra.Substring(0, 5));
            string sCodigo2 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10)
                       + this.Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(5, 10));
            string sCodigo3 = myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10)
                       + this.Digito_Verificador(myParametro.ComposicaoCampoLivreCodigoBarra.Substring(15, 10));
            // Position 4 of the barcode holds its general check digit.
            string sCodigo4 = myParametro.CodigoBarra.Substring(4, 1);

            string sCodigo6 = myParametro.CodigoBarra.Substring(5, 4)
                        + myParametro.CodigoBarra.Substring(9, 10);

            sRetorno = sCodigo1 + sCodigo2 + sCodigo3 + sCodigo4 + sCodigo6;

            return sRetorno;
        }

        /// <summary>
        /// Modulo 11 with weights 4,3,2,9..2 from the left. A remainder of 0 or 1 gives 11 or 10,
        /// which becomes 0.
        /// </summary>
        private string Digito_Nosso_Numero(string sNumero)
        {
            //	Se Módulo de 11 = 0 ou for igual ao Dígito Verificador, sendo ele 1 ou 0, atribuir 0
            int iQtde = sNumero.Length;
            int[] aPeso = new int[19] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sBuffer = sNumero;
            int iBuffer = 0;
            int iTotal = 0;
            int iResto;
            int iDigito;
            //	Multiplica cada um dos dígitos que representam o Número Composto pelo respectivo Peso;
            //	Somar o resultado da multiplicação de cada número;
            for (int X = 0; X < iQtde; X++)
            {
                iBuffer = Convert.ToInt32(sBuffer[X].ToString()) * aPeso[X];
                iTotal += iBuffer;
            }
            iResto = 0;
            iDigito = 0;
            //Identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total);
            //Após identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total),
            //subtrair o Resto do número 11. O resultado será o Dígito Verificador do Nosso Número.
            //Quando o resultado da soma de cada número (Total) for múltiplo de 11, team-se:
            //-O Resto da divisão do número 11 pelo resultado da soma de cada número (Total) será 0 (Zero);
            //-O número 11 subtraído do resto (0) tem como resultado 11;
            //-O dígito verificador, nesse caso, será 0 (Zero).

            iResto = iTotal % 11;
            iDigito = 11 - iResto;
            //Veja Excessão!
            if (iDigito > 9)
                iDigito = 0;
            return iDigito.ToString();
        }
        /// <summary>
        /// Modulo 10 for typeable-line fields. A 9-digit field uses weights 2,1,...; any other
        /// length uses 1,2,... up to 10 digits. A two-digit product adds its digits: 7*2=14 adds
        /// 1+4=5. Example: a total of 23 gives 30-23=7, and a total of 30 gives 0.
        /// </summary>
        private string Digito_Verificador(string sNumero)
        {
            int iQtde = sNumero.Length;
            int[] aPeso;
            if (iQtde == 9)
                aPeso = new int[9] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            else
                aPeso = new int[10] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            string sBuffer = sNumero;
            int iBuffer = 0;
            int iTotal = 0;
            //	Multiplica cada um dos dígitos do campo pelos respectivos Pesos;
            for (int X = 0; X < iQtde; X++)
            {
                iBuffer = Convert.ToInt32(sBuffer[X].ToString()) * aPeso[X];

                if (iBuffer < 10)
                {
                    iTotal += iBuffer;
                }
                else
                {
                    iTotal += Convert.ToInt32(iBuffer.ToString().Substring(0, 1)) + Convert.ToInt32(iBuffer.ToString().Substring(1, 1));
                }
            }
            iTotal = Multiplo10(iTotal) - iTotal;
            return iTotal.ToString();
        }
        /// <summary>
        /// Modulo 11 over the 43 barcode digits, without the check digit itself. A remainder of 0,
        /// 1 or 10 gives 1, so this digit is never 0.
        /// </summary>
        private string Digito_Codigo_Barra(string sNumero)
        {
            int iQtde = sNumero.Length;
            int[] aPeso = new int[43] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sBuffer = sNumero;
            int iBuffer = 0;
            int iTotal = 0;
            int iResto;
            int iDigito;
            //	Multiplica cada um dos dígitos que representam o Número Composto pelo respectivo Peso;
            //	Somar o resultado da multiplicação de cada número;
            for (int X = 0; X < iQtde; X++)
            {
                iBuffer = Convert.ToInt32(sBuffer[X].ToString()) * aPeso[X];
                iTotal += iBuffer;
            }
            iResto = 0;
            iDigito = 0;
            //Identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total);
            //Após identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total),
            //subtrair o Resto do número 11. O resultado será o Dígito Verificador do Código de Barras.
            //-Quando o Resto for 0, 1 ou maior que 9, o Digito será 1
            iResto = iTotal % 11;
            iDigito = 11 - iResto;
            if ((iResto <= 1) || (iResto > 9))
                iDigito = 1;
            return iDigito.ToString();
        }
        /// <summary>
        /// Modulo 11 over the free field with weights 9..2 repeated. A remainder of 0 or 1 gives 0.
        /// </summary>
        private string Digito_Campo_Livre(string sNumero)
        {
            //	Se Módulo de 11 = 0 ou for igual ao Dígito Verificador, sendo ele 1 ou 0, atribuir 0
            int iQtde = sNumero.Length;
            int[] aPeso = new int[24] { 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            string sBuffer = sNumero;
            int iBuffer = 0;
            int iTotal = 0;
            int iResto;
            int iDigito;
            //	Multiplica cada um dos dígitos que representam o Número Composto pelo respectivo Peso;
            //	Somar o resultado da multiplicação de cada número;
            for (int X = 0; X < iQtde; X++)
            {
                iBuffer = Convert.ToInt32(sBuffer[X].ToString()) * aPeso[X];
                iTotal += iBuffer;
            }
            iResto = 0;
            iDigito = 0;
            //Identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total);
            //Após identificar o Resto da Divisão do número 11 pelo resultado da soma de cada número (Total),
            //subtrair o Resto do número 11. O resultado será o Dígito Verificador do Campo Livre.
            //Quando o resultado da soma de cada número (Total) for múltiplo de 11, team-se:
            //-O Resto da divisão do número 11 pelo resultado da soma de cada número (Total) será 0 (Zero);
            //-O número 11 subtraído do resto (0) tem como resultado 11;
            //-O dígito verificador, nesse caso, será 0 (Zero).
            iResto = iTotal % 11;
            iDigito = 11 - iResto;
            //Veja Excessão!
            if (iDigito > 9)
                iDigito = 0;
            return iDigito.ToString();
        }
        /// <summary>
        /// Days counted from 1997-10-07. From 2025-02-22 on, the count restarts at 1000, so
        /// 2025-02-22 gives 1000 and 2025-02-23 gives 1001. TotalDays is truncated, so a time of
        /// day does not change the factor. A date before the base gives a negative value.
        /// </summary>
        private int fator_Data(DateTime Data)
        {
            int retorno = 0;
            DateTime fatorInicio = new DateTime(1997, 10, 7);
            DateTime fatorInicio2 = new DateTime(2025, 02, 22);
            int iDiasDecorridos = (int)(Data - fatorInicio).TotalDays;
            retorno = iDiasDecorridos;
            if (Data >= fatorInicio2)
            {
                retorno = iDiasDecorridos = (int)(Data - fatorInicio2).TotalDays + 1000;
            }
            return retorno;
        }
        /// <summary>
        /// Turns a factor back into a date counted from its own base. A factor of 0 returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime Data_Fator(int fator)
        {
            DateTime fatorInicio2 = new DateTime(2000, 07, 3);
            if (fator == 0)
            {
                return DateTime.MinValue;
            }
            else
            {

                return fatorInicio2.AddDays(fator - 1000);
            }
        }
        /// <summary>
        /// Next multiple of 10 at or above Numero: 23 gives 30, and 30 stays 30.
        /// </summary>
        private int Multiplo10(int Numero)
        {
            int iRetorno = 0;
            if ((Numero % 10 == 0))
            {
                iRetorno = Numero;
            }
            else
            {
                iRetorno = Numero - ((Numero) % 10) + 10;
            }
            return iRetorno;
        }
    }
}
