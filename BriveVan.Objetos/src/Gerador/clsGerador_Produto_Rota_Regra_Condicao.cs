/*
 * Holds one route-rule condition as plain data; the MinValue defaults mean "not set", are written
 * as NULL by Gravar_Condicoes and stay in place when a NULL is loaded.
 */
using System;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto_Rota_Regra_Condicao
    {
        #region Simples

        public Int32 ID { get; set; } = Int32.MinValue;

        public Int32 Atributo_ID { get; set; } = Int32.MinValue;

        public clsGerador_Produto_Atributo.eTipoValor Tipo_Valor { get; set; } = clsGerador_Produto_Atributo.eTipoValor.Desconhecido;

        public Int32 Valor_ID { get; set; } = Int32.MinValue;
        public Decimal Valor_Minimo { get; set; } = Decimal.MinValue;
        public Decimal Valor_Maximo { get; set; } = Decimal.MinValue;

        #endregion
    }
}
