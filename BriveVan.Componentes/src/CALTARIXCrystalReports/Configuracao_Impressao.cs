/*
 * Stores, reloads and applies per-report printer choices, keyed by report, machine and user.
 * Carregar reads the saved row and Gravar replaces it. Aplicar pushes the values into a
 * ReportDocument through Montar. Ler_Da_Janela builds an instance from print-dialog settings.
 * Margins are stored in twips and converted to hundredths of an inch for System.Drawing.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    /// <summary>
    /// Printer settings saved per report file, machine and logged-on user in
    /// CALTARIX_Report_Printer. Every field except Impressora is nullable, and null means the
    /// report's own value is kept.
    /// </summary>
    public class Configuracao_Impressao
    {
        /// <summary>
        /// 1440 twips per inch divided into hundredths gives 14.4 twips per hundredth.
        /// </summary>
        private const double TWIPS_POR_CENTESIMO = 1440.0 / 100.0;

        public string Impressora { get; set; } = string.Empty;
        public string? Papel_Nome { get; set; }
        public int? Papel_Codigo { get; set; }
        public int? Papel_Largura { get; set; }
        public int? Papel_Altura { get; set; }
        public bool? Paisagem { get; set; }
        public string? Bandeja_Nome { get; set; }
        public int? Bandeja_Codigo { get; set; }
        public int? Frente_Verso { get; set; }
        public int? Margem_Esquerda { get; set; }
        public int? Margem_Direita { get; set; }
        public int? Margem_Superior { get; set; }
        public int? Margem_Inferior { get; set; }

        /// <summary>
        /// Stored margins are used only when all four are present; any missing one keeps the
        /// report's margins.
        /// </summary>
        private bool Tem_Margens => Margem_Esquerda.HasValue && Margem_Direita.HasValue && Margem_Superior.HasValue && Margem_Inferior.HasValue;

        /// <summary>
        /// When none of these fields is set, Aplicar changes only the printer name.
        /// </summary>
        private bool Tem_Pagina =>
            !Papel_Nome.IsNullOrWhiteSpace() || Papel_Codigo.HasValue || Papel_Largura.HasValue ||
            Paisagem.HasValue || !Bandeja_Nome.IsNullOrWhiteSpace() || Bandeja_Codigo.HasValue ||
            Frente_Verso.HasValue || Tem_Margens;

        /// <summary>
        /// The key is the upper-cased report name, the upper-cased machine name and the logged-on
        /// user ID, with single quotes doubled by Texto.Duplicar_Aspa.
        /// </summary>
        private static string _Where(string sArquivo_RPT)
        {
            return "crptp_rpt = '" + Texto.Duplicar_Aspa(sArquivo_RPT.ToUpper()) + "' AND " +
                   "crptp_hostname = '" + Texto.Duplicar_Aspa(Environment.MachineName.ToUpper()) + "' AND " +
                   "crptp_cuse_fkey = '" + Texto.Duplicar_Aspa(Convert.ToString(GlobalUtil.Logon.Usuario_Logado.ID) ?? string.Empty) + "'";
        }

        /// <summary>
        /// A missing column or a DBNull value both read as null, so older table layouts load with
        /// those settings left unset.
        /// </summary>
        private static string? _Texto(DataRow row, string sColuna)
        {
            if (!row.Table.Columns.Contains(sColuna) || row[sColuna] == DBNull.Value)
                return null;
            return row[sColuna].ToString();
        }

        private static int? _Inteiro(DataRow row, string sColuna)
        {
            if (!row.Table.Columns.Contains(sColuna) || row[sColuna] == DBNull.Value)
                return null;
            return Convert.ToInt32(row[sColuna]);
        }

        /// <summary>
        /// Takes the first matching row; no row or any error returns null, and the connection is
        /// closed if it is still open.
        /// </summary>
        public static Configuracao_Impressao? Carregar(string sArquivo_RPT)
        {
            ConexaoSqlClient? cn = null;
            try
            {
                cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                DataSet ds = cn.Carregar_DataSet("SELECT * FROM CALTARIX_Report_Printer WHERE " + _Where(sArquivo_RPT));
                cn.Fechar();
                if (ds.Tables[0].Rows.Count == 0)
                    return null;

                DataRow r = ds.Tables[0].Rows[0];
                // Only the value 1 means landscape; any other number means portrait, and null
                // leaves the report's orientation.
                int? iPaisagem = _Inteiro(r, "crptp_landscape");
                return new Configuracao_Impressao
                {
                    Impressora = _Texto(r, "crptp_printer") ?? string.Empty,
                    Papel_Nome = _Texto(r, "crptp_paper_name"),
                    Papel_Codigo = _Inteiro(r, "crptp_paper_rawkind"),
                    Papel_Largura = _Inteiro(r, "crptp_paper_width"),
                    Papel_Altura = _Inteiro(r, "crptp_paper_height"),
                    Paisagem = iPaisagem == null ? null : (bool?)(iPaisagem.Value == 1),
                    Bandeja_Nome = _Texto(r, "crptp_paper_source_name"),
                    Bandeja_Codigo = _Inteiro(r, "crptp_paper_source_rawkind"),
                    Frente_Verso = _Inteiro(r, "crptp_duplex"),
                    Margem_Esquerda = _Inteiro(r, "crptp_margin_left"),
                    Margem_Direita = _Inteiro(r, "crptp_margin_right"),
                    Margem_Superior = _Inteiro(r, "crptp_margin_top"),
                    Margem_Inferior = _Inteiro(r, "crptp_margin_bottom")
                };
            }
            catch
            {
                if (cn != null && cn.Estado_Conexao == ConnectionState.Open)
                    cn.Fechar();
                return null;
            }
        }

        /// <summary>
        /// Sends the delete and the new row in one batch, replacing any saved row for this report,
        /// machine and user; errors are rethrown after the connection is closed.
        /// </summary>
        public void Gravar(string sArquivo_RPT)
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                SQLEdit sql = new SQLEdit();
                sql.AddNew("CALTARIX_Report_Printer", SQLEdit.eType.eWhere);
                sql.Fd("crptp_rpt", sArquivo_RPT.ToUpper(), SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_hostname", Environment.MachineName.ToUpper(), SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_cuse_fkey", GlobalUtil.Logon.Usuario_Logado.ID, SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_printer", Impressora, SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_paper_name", Papel_Nome, SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_paper_rawkind", Papel_Codigo, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_paper_width", Papel_Largura, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_paper_height", Papel_Altura, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_landscape", Paisagem, SQLEdit.eSQLEdit_DataType.eBoolean);
                sql.Fd("crptp_paper_source_name", Bandeja_Nome, SQLEdit.eSQLEdit_DataType.eString);
                sql.Fd("crptp_paper_source_rawkind", Bandeja_Codigo, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_duplex", Frente_Verso, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_margin_left", Margem_Esquerda, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_margin_right", Margem_Direita, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_margin_top", Margem_Superior, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.Fd("crptp_margin_bottom", Margem_Inferior, SQLEdit.eSQLEdit_DataType.eNumerico);
                sql.CreateSQL();

                cn.Executar_Sql("DELETE FROM CALTARIX_Report_Printer WHERE " + _Where(sArquivo_RPT) + Environment.NewLine + sql.SQL);
                cn.Fechar();
            }
            catch
            {
                if (cn.Estado_Conexao == ConnectionState.Open)
                    cn.Fechar();
                throw;
            }
        }

        /// <summary>
        /// Removes the saved row so the report falls back to its own settings.
        /// </summary>
        public static void Excluir(string sArquivo_RPT)
        {
            ConexaoSqlClient cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            try
            {
                cn.Executar_Sql("DELETE FROM CALTARIX_Report_Printer WHERE " + _Where(sArquivo_RPT));
                cn.Fechar();
            }
            catch
            {
                if (cn.Estado_Conexao == ConnectionState.Open)
                    cn.Fechar();
                throw;
            }
        }

        /// <summary>
        /// The printer name is set first, because Montar copies the document's printer name into
        /// the PrinterSettings whose paper sizes and trays it searches.
        /// </summary>
        public void Aplicar(ReportDocument documento)
        {
            if (!Impressora.IsNullOrWhiteSpace())
                documento.PrintOptions.PrinterName = Impressora;

            if (!Tem_Pagina)
                return;

            // Starts from the report's margins and replaces them only when all four stored margins
            // exist.
            PageMargins margens = documento.PrintOptions.PageMargins;
            if (Tem_Margens)
                margens = new PageMargins(Margem_Esquerda!.Value, Margem_Superior!.Value, Margem_Direita!.Value, Margem_Inferior!.Value);

            Montar(documento, out PrinterSettings printerSettings, out PageSettings pageSettings);
            // CopyFrom may bring in margins from pageSettings, so the chosen margins are applied
            // afterwards.
            documento.PrintOptions.CopyFrom(printerSettings, pageSettings);
            documento.PrintOptions.ApplyPageMargins(margens);
        }

        /// <summary>
        /// Seeds both objects from the report's current print options, then overrides only the
        /// fields that were saved.
        /// </summary>
        public void Montar(ReportDocument documento, out PrinterSettings printerSettings, out PageSettings pageSettings)
        {
            printerSettings = new PrinterSettings();
            pageSettings = new PageSettings(printerSettings);
            documento.PrintOptions.CopyTo(printerSettings, pageSettings);

            if (!documento.PrintOptions.PrinterName.IsNullOrWhiteSpace())
                printerSettings.PrinterName = documento.PrintOptions.PrinterName;

            pageSettings.PrinterSettings = printerSettings;

            PaperSize? paper = _Achar_Papel(printerSettings);
            if (paper != null)
                pageSettings.PaperSize = paper;
            if (Paisagem.HasValue)
                pageSettings.Landscape = Paisagem.Value;
            PaperSource? bandeja = _Achar_Bandeja(printerSettings);
            if (bandeja != null)
                pageSettings.PaperSource = bandeja;
            // Duplex is set only for a defined Duplex value and a printer that reports duplex
            // support.
            if (Frente_Verso.HasValue && Enum.IsDefined(typeof(Duplex), Frente_Verso.Value) && printerSettings.CanDuplex)
                printerSettings.Duplex = (Duplex)Frente_Verso.Value;
            if (Tem_Margens)
                pageSettings.Margins = new Margins(_Centesimos(Margem_Esquerda!.Value), _Centesimos(Margem_Direita!.Value), _Centesimos(Margem_Superior!.Value), _Centesimos(Margem_Inferior!.Value));
        }

        /// <summary>
        /// Tries the saved paper name first (ignoring case), then the raw paper code if it is 1 to
        /// 255, then a custom size. For example, a width of 850 and a height of 1100 with no name
        /// give a "Personalizado" 850 by 1100 size; null means keep the current paper.
        /// </summary>
        private PaperSize? _Achar_Papel(PrinterSettings printerSettings)
        {
            if (!Papel_Nome.IsNullOrWhiteSpace())
            {
                foreach (PaperSize paper in printerSettings.PaperSizes)
                    if (string.Equals(paper.PaperName, Papel_Nome, StringComparison.OrdinalIgnoreCase))
                        return paper;
            }
            if (Papel_Codigo.HasValue && Papel_Codigo.Value > 0 && Papel_Codigo.Value < 256)
            {
                foreach (PaperSize paper in printerSettings.PaperSizes)
                    if (paper.RawKind == Papel_Codigo.Value)
                        return paper;
            }
            if (Papel_Largura.HasValue && Papel_Altura.HasValue && Papel_Largura.Value > 0 && Papel_Altura.Value > 0)
                return new PaperSize(Papel_Nome.IsNullOrWhiteSpace() ? "Personalizado" : Papel_Nome, Papel_Largura.Value, Papel_Altura.Value);

            return null;
        }

        /// <summary>
        /// Matches the tray by name first, then by raw code; null keeps the current tray.
        /// </summary>
        private PaperSource? _Achar_Bandeja(PrinterSettings printerSettings)
        {
            if (!Bandeja_Nome.IsNullOrWhiteSpace())
            {
                foreach (PaperSource source in printerSettings.PaperSources)
                    if (string.Equals(source.SourceName, Bandeja_Nome, StringComparison.OrdinalIgnoreCase))
                        return source;
            }
            if (Bandeja_Codigo.HasValue)
            {
                foreach (PaperSource source in printerSettings.PaperSources)
                    if (source.RawKind == Bandeja_Codigo.Value)
                        return source;
            }
            return null;
        }

        /// <summary>
        /// Margins are captured only when the user changed them, converted from hundredths to
        /// twips; otherwise they stay null and the report's margins are kept.
        /// </summary>
        public static Configuracao_Impressao Ler_Da_Janela(PrinterSettings printerSettings, PageSettings pageSettings, bool bMargens_Alteradas)
        {
            Configuracao_Impressao impressao = new Configuracao_Impressao
            {
                Impressora = printerSettings.PrinterName,
                Papel_Nome = pageSettings.PaperSize.PaperName,
                Papel_Codigo = pageSettings.PaperSize.RawKind,
                Papel_Largura = pageSettings.PaperSize.Width,
                Papel_Altura = pageSettings.PaperSize.Height,
                Paisagem = pageSettings.Landscape,
                Bandeja_Nome = pageSettings.PaperSource.SourceName,
                Bandeja_Codigo = pageSettings.PaperSource.RawKind,
                Frente_Verso = (int)printerSettings.Duplex
            };

            if (bMargens_Alteradas)
            {
                impressao.Margem_Esquerda = _Twips(pageSettings.Margins.Left);
                impressao.Margem_Direita = _Twips(pageSettings.Margins.Right);
                impressao.Margem_Superior = _Twips(pageSettings.Margins.Top);
                impressao.Margem_Inferior = _Twips(pageSettings.Margins.Bottom);
            }

            return impressao;
        }

        /// <summary>
        /// Twips to hundredths of an inch, rounded, e.g. 720 / 14.4 = 50.
        /// </summary>
        private static int _Centesimos(int iTwips)
        {
            return (int)Math.Round(iTwips / TWIPS_POR_CENTESIMO);
        }

        /// <summary>
        /// Hundredths of an inch to twips, rounded, e.g. 50 × 14.4 = 720.
        /// </summary>
        private static int _Twips(int iCentesimos)
        {
            return (int)Math.Round(iCentesimos * TWIPS_POR_CENTESIMO);
        }
    }
}
