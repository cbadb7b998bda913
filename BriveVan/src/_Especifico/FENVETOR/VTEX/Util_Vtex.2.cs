/*
 * Maps an image file name to a view label by looking for tag substrings.
 */
using System;

using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Vtex
{

    public class Util_Vtex
    {
        /// <summary>
        /// The checks run in a fixed order and a later match overwrites an earlier one, so
        /// 12_F_LE.jpg gives LADO ESQUERDO. A tag at index 0 is ignored, and a name with no tag
        /// gives an empty label.
        /// </summary>
        public string Retona_Labels_Imagem(string NomeArquivo)
        {
            string sLabel = "";
            if (NomeArquivo.IndexOf("_F") > 0) sLabel = "FRENTE";
            if (NomeArquivo.IndexOf("_C") > 0) sLabel = "COSTAS";
            if (NomeArquivo.IndexOf("_DGD") > 0) sLabel = "DIAGONAL DIREITA";
            if (NomeArquivo.IndexOf("_DGE") > 0) sLabel = "DIAGONAL ESQUERDA";
            if (NomeArquivo.IndexOf("_LD") > 0) sLabel = "LADO DIREITO";
            if (NomeArquivo.IndexOf("_LE") > 0) sLabel = "LADO ESQUERDO";
            if (NomeArquivo.IndexOf("_DT1") > 0) sLabel = "DETALHE 1";
            if (NomeArquivo.IndexOf("_DT2") > 0) sLabel = "DETALHE 2";
            if (NomeArquivo.IndexOf("_DT3") > 0) sLabel = "DETALHE 3";

            return sLabel;
        }

    }
}
