using System.Collections.Generic;

namespace BriveVan.Negocios.Edicao_Planilha
{
    /// <summary>Kind of value a sheet column holds; the converter and the grid format it by kind.</summary>
    public enum eEdicao_Planilha_Tipo
    {
        Texto = 0,
        Inteiro = 1,
        /// <summary>Number with decimal places (the grid calls it Numero).</summary>
        Decimal = 2,
        Numero = Decimal,
        Data = 3,
        Lista = 4
    }

    /// <summary>An Erro blocks the row; an Aviso is only shown.</summary>
    public enum eEdicao_Planilha_Gravidade
    {
        Erro = 0,
        Aviso = 1
    }

    /// <summary>
    /// The rules of one editing screen: which cells are locked, and the checks of a cell, a row and the
    /// whole batch. Edicao_Planilha_Regras_Base answers "all free, all valid"; Edicao_Planilha_Regras_Composta
    /// chains several.
    /// </summary>
    public interface IEdicao_Planilha_Regras
    {
        string Motivo_Celula_Travada(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna);
        System.Exception Validar_Celula(Edicao_Planilha_Celula celula, IList<Edicao_Planilha_Erro> erros);
        System.Exception Validar_Linha(Edicao_Planilha_Linha_Editada linha, IList<Edicao_Planilha_Erro> erros);
        System.Exception Validar_Lote(IList<Edicao_Planilha_Linha_Editada> linhas, IList<Edicao_Planilha_Erro> erros);
    }
}
