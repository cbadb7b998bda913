/*
 * Holds the settings for one report export: the file name without extension, the folder, the
 * format and the destination. It derives the extension and full file name from the format. The
 * constructor fills in a timestamped name, the temp folder and PDF, so an instance is usable
 * before any property is set.
 */
using CrystalDecisions.Shared;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
	public class OpcoesExportacao
	{
		private string myCaminho = string.Empty;

		public string Arquivo_Nome_Sem_Extensao { get; set; } = string.Empty;
		public string Caminho 
		{
			get
			{
				return myCaminho;
			}
			set
			{
				// Any non-blank value gets a backslash appended without checking its end, so
				// "C:\Rel" becomes "C:\Rel\". A blank value is stored as given.
				myCaminho = value;
				if (!string.IsNullOrWhiteSpace(myCaminho))
					myCaminho = myCaminho + @"\";
			}
		}

		/// <summary>
		/// Maps each listed format to an extension: all three Excel formats give .xlsx, both HTML
		/// formats give .html, and both text formats give .txt. NoFormat and any format not listed
		/// give an empty string.
		/// </summary>
		public string Arquivo_Extensao
		{
			get
			{
				if (Formato == ExportFormatType.CharacterSeparatedValues)
				{
					return ".csv";
				}
				else if (Formato == ExportFormatType.CrystalReport)
				{
					return ".rpt";
				}
				else if (Formato == ExportFormatType.EditableRTF)
				{
					return ".rtf";
				}
				else if (Formato == ExportFormatType.Excel)
				{
					return ".xlsx";
				}
				else if (Formato == ExportFormatType.ExcelRecord)
				{
					return ".xlsx";
				}
				else if (Formato == ExportFormatType.ExcelWorkbook)
				{
					return ".xlsx";
				}
				else if (Formato == ExportFormatType.HTML32)
				{
					return ".html";
				}
				else if (Formato == ExportFormatType.HTML40)
				{
					return ".html";
				}
				else if (Formato == ExportFormatType.NoFormat)
				{
					return string.Empty;
				}
				else if (Formato == ExportFormatType.PortableDocFormat)
				{
					return ".pdf";
				}
				else if (Formato == ExportFormatType.RichText)
				{
					return ".rtf";
				}
				else if (Formato == ExportFormatType.RPTR)
				{
					return ".rptr";
				}
				else if (Formato == ExportFormatType.TabSeperatedText)
				{
					return ".txt";
				}
				else if (Formato == ExportFormatType.Text)
				{
					return ".txt";
				}
				else if (Formato == ExportFormatType.WordForWindows)
				{
					return ".docx";
				}
				else if (Formato == ExportFormatType.Xml)
				{
					return ".xml";
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public string Arquivo_Nome_Com_Extensao 
		{
			get
			{
				// A blank name is returned unchanged, with no extension appended.
				if (!string.IsNullOrWhiteSpace(Arquivo_Nome_Sem_Extensao))
				{
					return (Arquivo_Nome_Sem_Extensao + Arquivo_Extensao);
				}
				else
				{
					return Arquivo_Nome_Sem_Extensao;
				}
			}
		}

		public ExportFormatType Formato { get; set; } = ExportFormatType.PortableDocFormat;

		public ExportDestinationType Destino { get; set; } = ExportDestinationType.DiskFile;

		public OpcoesExportacao()
		{
			// The millisecond timestamp gives each instance a distinct default name unless two are
			// created in the same millisecond.
			this.Arquivo_Nome_Sem_Extensao = "CALTARIX_Export_" + System.DateTime.Now.ToString("yyyy_MM_dd_HHmmss_fff");
			this.Caminho = System.IO.Path.GetTempPath();
			this.Formato = ExportFormatType.PortableDocFormat;
		}
	}
}
