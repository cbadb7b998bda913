/*
 * Describes one entry of a remote folder listing as CALTARIXFtp builds it. The type is fixed by
 * the constructor, and the display text, extension and sort order all derive from it, with Ordem
 * using the enum's numeric value.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;


namespace BriveVan.Componentes.CALTARIXFtp
{
	public class FTPItem
	{
		private byte[] myIcone;

		/// <summary>
		/// With no icon assigned, this returns the empty icon, freshly converted to PNG on every
		/// read.
		/// </summary>
		public byte[] Icone
		{
			get
			{
				if (myIcone == null)
				{
					return CALTARIX.Funcoes.Imagens.Converter(CALTARIX.Resources.Icones_16.Vazio, System.Drawing.Imaging.ImageFormat.Png);
				}
				return myIcone;
			}

			set
			{
				myIcone = value;
			}
		}
		public string Nome { get; set; } = String.Empty;

		public eTipo Tipo_Tipado { get; private set; } = eTipo.Desconhecido;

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
				if (Tipo_Tipado == eTipo.Arquivo)
				{
					return "Arquivo";
				}
				else if (Tipo_Tipado == eTipo.Diretorio)
				{
					return "Diretório";
				}
				else if (Tipo_Tipado == eTipo.Diretorio_Anterior)
				{
					return String.Empty;
				}
				else
				{
					return "Desconhecido";
				}
			}
		}

		public int Tamanho { get; set; } = 0;

		public DateTime Modificacao { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Only files have an extension, returned with its dot, e.g. "nota.xml" gives ".xml".
		/// </summary>
		public string Extensao
		{
			get
			{
				if (Tipo_Tipado == eTipo.Arquivo && !Nome.IsNullOrWhiteSpace())
				{
					return System.IO.Path.GetExtension(Nome);
				}
				else
				{
					return String.Empty;
				}
			}
		}

		public int Ordem
		{
			get
			{
				return Convert.ToInt32(Tipo_Tipado);
			}
		}

		public FTPItem(eTipo tipo)
		{
			Tipo_Tipado = tipo;
		}

		/// <summary>
		/// The numeric values set the listing order: parent entry 0, folders 1, files 2.
		/// </summary>
		public enum eTipo
		{
			Desconhecido = -1,
			Diretorio_Anterior = 0,
			Diretorio = 1,
			Arquivo = 2
		}
	}
}
