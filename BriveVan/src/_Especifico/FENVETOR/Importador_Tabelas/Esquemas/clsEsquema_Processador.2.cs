/*
 * Runs a schema over the source workbook, then appends an extra "ESPECIAL" finish row to every
 * product that lacks one. Rows are grouped by product, using type and name compared after trimming
 * and upper-casing. The schema's row order is kept, and each extra row is placed right after the
 * last row of its product.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Monta a pré-importação a partir dos produtos de um fornecedor.
    /// </summary>
    public static class clsEsquema_Processador
    {
        //---------------------------------------------------------------------
        // Descrição de acabamento da linha extra acrescentada a cada produto
        // que ainda não tem acabamento especial.
        //---------------------------------------------------------------------
        public const string cntDescricao_Especial = "ESPECIAL";

        public static List<clsLinha_Destino> Processar(IEsquema objEsquema, IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            if (objEsquema == null)
            {
                throw new ArgumentNullException("objEsquema");
            }

            // A schema that returns null is treated as producing no rows, so the result is an
            // empty list rather than null.
            List<clsLinha_Destino> listLinhas = objEsquema.Processar(objOrigem, objContexto) ?? new List<clsLinha_Destino>();

            return Acrescentar_Especiais(listLinhas);
        }

        private static List<clsLinha_Destino> Acrescentar_Especiais(List<clsLinha_Destino> listLinhas)
        {
            Dictionary<string, int> dicPosicoes = new Dictionary<string, int>();
            List<string> listComEspecial = new List<string>();

            for (int iIndice = 0; iIndice < listLinhas.Count; iIndice++)
            {
                string sChave = Pegar_Chave(listLinhas[iIndice]);

                // Overwriting keeps only the last index of each product. For the rows A, B, A, the
                // map holds A=2 and B=1, so the output is A, B, B-ESPECIAL, A, A-ESPECIAL.
                dicPosicoes[sChave] = iIndice;

                // One row already marked ESPECIAL is enough to stop the extra row for its whole
                // product, wherever that row sits.
                if (Tem_Descricao_Especial(listLinhas[iIndice]) && !listComEspecial.Contains(sChave))
                {
                    listComEspecial.Add(sChave);
                }
            }

            List<clsLinha_Destino> listResultado = new List<clsLinha_Destino>();

            for (int iIndice = 0; iIndice < listLinhas.Count; iIndice++)
            {
                clsLinha_Destino objLinha = listLinhas[iIndice];

                listResultado.Add(objLinha);

                string sChave = Pegar_Chave(objLinha);

                //-------------------------------------------------------------
                // A linha especial entra logo após a última linha do produto,
                // e só se o produto ainda não tiver acabamento especial.
                //-------------------------------------------------------------
                if (dicPosicoes[sChave] != iIndice || listComEspecial.Contains(sChave))
                {
                    // Skips every row that is not its product's last row, and every product that
                    // already has a special finish.
                    continue;
                }

                listResultado.Add(Montar_Especial(objLinha));
            }

            return listResultado;
        }

        private static string Pegar_Chave(clsLinha_Destino objLinha)
        {
            // The control-character separator keeps type "AB" with name "C" apart from type "A"
            // with name "BC".
            return (objLinha.Tipo_Produto ?? string.Empty).Trim().ToUpper() + "\x1F" +
                   (objLinha.Nome_Produto ?? string.Empty).Trim().ToUpper();
        }

        private static bool Tem_Descricao_Especial(clsLinha_Destino objLinha)
        {
            // Compares after trimming, ignoring case under the current culture, so " especial "
            // counts as special.
            return string.Equals((objLinha.Descricao_Acabamento ?? string.Empty).Trim(), cntDescricao_Especial, StringComparison.CurrentCultureIgnoreCase);
        }

        private static clsLinha_Destino Montar_Especial(clsLinha_Destino objProduto)
        {
            clsLinha_Destino objEspecial = new clsLinha_Destino();

            objEspecial.Codigo_Fornecedor = objProduto.Codigo_Fornecedor;
            objEspecial.Fornecedor = objProduto.Fornecedor;
            objEspecial.Tipo_Produto = objProduto.Tipo_Produto;
            objEspecial.Nome_Produto = objProduto.Nome_Produto;
            // Only the supplier, product and finish description are copied. Sizes, cost and the
            // other fields stay null, so those cells are left blank on the sheet.
            objEspecial.Descricao_Acabamento = cntDescricao_Especial;

            return objEspecial;
        }
    }
}
