using System;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers (frmCotacao_Online_Resposta): one row of a supplier's answer, the quoted item beside the
    /// supplier's price, taxes and terms for it (clsCotacao_Online_Itens_Resposta, coirs_*). Its gross unit price is
    /// worked out as the tabulated answers (uscCotacao_Online_Resposta_Tabulada) show it: the unit price plus its IPI
    /// share and its accessory-expense (DA) percentage share, each rounded to 2 places away from zero, plus the DA value;
    /// ICMS is inside the price and adds nothing. A negative unit price (-1) is an item the supplier has not priced: it
    /// keeps that price and totals nothing.
    /// </summary>
    public class clsResposta_Item
    {
        public clsCotacao_Online_Itens_Resposta Resposta { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public decimal Unitario { get; set; }
        public decimal ICMS { get; set; }
        public decimal IPI { get; set; }
        public decimal DA_Perc { get; set; }
        public decimal DA_Valor { get; set; }
        public int Prazo_Dias { get; set; }
        public DateTime Validade { get; set; } = DateTime.MinValue;
        public string Numero_Orcamento { get; set; } = string.Empty;
        public string Observacao { get; set; } = string.Empty;

        public bool Respondido => Unitario >= 0;

        public decimal Unitario_Final => !Respondido ? Unitario
            : Unitario + Math.Round(Unitario * (IPI / 100), 2, MidpointRounding.AwayFromZero)
                       + Math.Round(Unitario * (DA_Perc / 100), 2, MidpointRounding.AwayFromZero)
                       + DA_Valor;

        public decimal Total => Respondido ? Math.Round(Quantidade * Unitario_Final, 2, MidpointRounding.AwayFromZero) : 0M;
    }
}
