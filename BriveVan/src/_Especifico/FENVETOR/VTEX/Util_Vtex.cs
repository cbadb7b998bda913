/*
 * Maps suffixes in an image file name to the label text sent with each VTEX image.
 * Retona_Labels_Imagem is called once per uploaded file by the image integration.
 */
using System;

namespace BriveVan._Especifico.FENVETOR.Vtex
{
    public class Util_Vtex
    {
        public Util_Vtex()
        {
         
        }

        /// <summary>
        /// Each suffix is tested in a fixed order and a later match overwrites an earlier one.
        /// "12_F_DT1.jpg" returns "DETALHE 1", and a name with no known suffix returns an empty
        /// string.
        /// </summary>
        public string Retona_Labels_Imagem(string NomeArquivo)
        {
            string labels = "";

            // IndexOf greater than 0 ignores a match at the very start of the name. Names begin
            // with the SKU digits, so this does not affect normal file names.
            if (NomeArquivo.IndexOf("_F") > 0)
            {
                labels = "FRENTE";
            }
            if (NomeArquivo.IndexOf("_C") > 0)
            {
                labels = "COSTAS";
            }
            if (NomeArquivo.IndexOf("_DGD") > 0)
            {
                labels = "DIAGONAL DIREITA";
            }
            if (NomeArquivo.IndexOf("_DGE") > 0)
            {
                labels = "DIAGONAL ESQUERDA";
            }
            if (NomeArquivo.IndexOf("_LD") > 0)
            {
                labels = "LADO DIREITO";
            }
            if (NomeArquivo.IndexOf("_LE") > 0)
            {
                labels = "LADO ESQUERDO";
            }
            if (NomeArquivo.IndexOf("_DT1") > 0)
            {
                labels = "DETALHE 1";
            }
            if (NomeArquivo.IndexOf("_DT2") > 0)
            {
                labels = "DETALHE 2";
            }
            if (NomeArquivo.IndexOf("_DT3") > 0)
            {
                labels = "DETALHE 3";
            }

            return labels;

        }
    }
}
