/*
 * Describes one entry of an FTP listing: its name, size, modification time, icon and kind. The
 * kind is fixed at construction and drives the display text, the extension and the sort order.
 */
using CALTARIX.Extensions;
using System;

namespace BriveVan.Componentes.CALTARIXFtp
{
    public class FTPItem
    {
        private byte[] myIcone = null;
        /// <summary>
        /// While no icon is set, this falls back to a PNG of the Vazio icon from Icones_16, and
        /// that image is converted anew on each read.
        /// </summary>
        public byte[] Icone
        {
            get
            {
                if (myIcone == null) return CALTARIX.Funcoes.Imagens.Converter(CALTARIX.Resources.Icones_16.Vazio, System.Drawing.Imaging.ImageFormat.Png);
                else return myIcone;
            }
            set
            {
                myIcone = value;
            }
        }

        public string Nome { get; set; } = string.Empty;
        public int Tamanho { get; set; } = 0;

        /// <summary>
        /// These values also serve as sort keys through Ordem and Tipo_Tipado_Int.
        /// </summary>
        public enum eTipo
        {
            Desconhecido = -1
            , Diretorio_Anterior = 0
            , Diretorio = 1
            , Arquivo = 2
        }

        public int Tipo_Tipado_Int
        {
            get
            {
                return Convert.ToInt32(Tipo_Tipado);
            }
        }

        public string Tipo
        {
            get
            {
                // The parent-directory entry shows no type text.
                if (Tipo_Tipado == eTipo.Arquivo) return "Arquivo";
                else if (Tipo_Tipado == eTipo.Diretorio) return "Diretório";
                else if (Tipo_Tipado == eTipo.Diretorio_Anterior) return string.Empty;
                else return "Desconhecido";
            }
        }

        public eTipo Tipo_Tipado { get; private set; } = eTipo.Desconhecido;

        public string Extensao
        {
            get
            {
                // Only files have an extension. For "report.pdf" this returns ".pdf", dot
                // included, and a name without a dot gives an empty string.
                if (Tipo_Tipado == eTipo.Arquivo && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Nome))
                {
                    return System.IO.Path.GetExtension(Nome);
                }
                else return string.Empty;
            }
        }

        public DateTime Modificacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Sorting ascending by Ordem puts unknown entries (-1) first, then the parent entry (0),
        /// then directories (1), then files (2).
        /// </summary>
        public int Ordem => Convert.ToInt32(Tipo_Tipado);

        public FTPItem(eTipo tipo)
        {
            Tipo_Tipado = tipo;
        }
    }
}
