/*
 * Int overloads of fixed-width number formatting that forward to Texto.Pegar_Numero_Largura_Fixa,
 * one of them with an explicit padding character.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Extensions
{
    public static class ExtInt
    {
        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho)
        {
            return Texto.Pegar_Numero_Largura_Fixa(iNumero, iDecimais, iTamanho);
        }

        public static string CALTARIX_Pegar_Numero_Largura_Fixa(this int iNumero, int iDecimais, int iTamanho, char cPreenchimento)
        {
            return Texto.Pegar_Numero_Largura_Fixa(iNumero, iDecimais, iTamanho, cPreenchimento);
        }
    }
}
