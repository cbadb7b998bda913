/*
 * Test handlers that exercise invoice and banking document generation. One builds a CNAB 240
 * remittance from a hard-coded receivable key and bank account and writes it to disk. Several read
 * an authorized national NFS-e XML picked by the user, enrich it from the database, and render it
 * as HTML, as a PDF through two different generators, or as an in-memory PDF in a viewer window.
 * The last pair prompts for a fiou_id, asks DFe_XML to build a cancellation or key-lookup request,
 * and then shows the situation stored on the note.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using BriveVan.Negocios.DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB.SOFISA.C240;
using BriveVan.Objetos.Enumeradores;
using BriveVan.Objetos.HTTPConnection;
using BriveVan.Objetos.Responsiva_Assinada;
using CALTARIX;
using Chilkat;
using System.Linq.Expressions;
using System.Net.Mail;



namespace BriveVan
{
    public partial class Form2 : Form
    {
        private void simpleButton82_Click(object sender, EventArgs e)
        {
            try
            {
                var Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Titulos is created outside the loop, so on pass n the list handed to the
                // remittance holds the first n+1 titles, not just the current one.
                List<clsTitulo_Receber> Titulos = new List<clsTitulo_Receber>();
                clsTitulo_Receber Titulo = new clsTitulo_Receber(null, Conexao);
                Titulo = new clsTitulo_Receber(null, Conexao);

                string[] pkeys =
                    {
                                "00WED2025000192",
                    };

                // With the single key in pkeys the loop runs once.
                for (int iIndex = 0; iIndex < pkeys.Length; iIndex++)
                {
                    Titulo = new clsTitulo_Receber(null, Conexao);
                    // Pkey is assigned before Carregar, the order these business objects are used
                    // in throughout this handler.
                    Titulo.Pkey = pkeys[iIndex].ToString();
                    Titulo.Carregar();
                    Titulos.Add(Titulo);

                    clsConta_Bancaria ctabanco = new clsConta_Bancaria(null, Conexao);

                    ctabanco.Pkey = "016379423-5";  //pkey valida para conta bancaria
                    ctabanco.Carregar();

                    // The name joins the account's CNAB folder and prefix with today's date as
                    // month, day and four-digit year, plus the .CED extension.
                    var directory = $"{ctabanco.Caminho_CNAB}{ctabanco.Prefixo_CNAB}{DateTime.Now.ToString("MMddyyyy")}.CED";

                    var remessa = new clsCnab_Sofisa_240();

                    // Montar_Arquivo_Remessa returns the remittance contents as a string, which
                    // the next line writes out.
                    var stream = remessa.Montar_Arquivo_Remessa(Conexao, @"T:\Office-365\OneDrive\Clientes\ClienteModelo\Sofisa\Remessa\teste.txt", Titulos, ctabanco);

                    // WriteAllText replaces any existing file, so on each pass the file holds only
                    // the latest remittance.
                    File.WriteAllText(@"T:\Office-365\OneDrive\Clientes\ClienteModelo\Sofisa\Remessa\teste.txt", stream);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
        }
        private void simpleButton85_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton86_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "XML da NFS-e nacional autorizada";
                ofd.Filter = "XML da NFS-e (*.xml)|*.xml";

                // Cancelling the dialog returns before any file is read.
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    // Uses the default layout; only simpleButton89 asks for the table layout.
                    string sHtml = Montar_Html_DANFSe(File.ReadAllText(ofd.FileName));
                    string sPasta = @"T:\Temp";

                    // CreateDirectory does nothing when the folder already exists, so repeated
                    // runs are fine.
                    Directory.CreateDirectory(sPasta);

                    // For nota.xml the output is nota_DANFSe.html in the temp folder; an earlier
                    // file with that name is overwritten.
                    string sArquivo = Path.Combine(sPasta, Path.GetFileNameWithoutExtension(ofd.FileName) + "_DANFSe.html");

                    // UTF8Encoding(true) writes a byte-order mark, so the browser reads the
                    // accented Portuguese text correctly.
                    File.WriteAllText(sArquivo, sHtml, new UTF8Encoding(true));
                    // Passing a file path opens it in the application associated with its
                    // extension.
                    Process.Start(sArquivo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DANFSe HTML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void simpleButton87_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "XML da NFS-e nacional autorizada";
                ofd.Filter = "XML da NFS-e (*.xml)|*.xml";

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    // The finally block restores the cursor even when generation or writing
                    // throws.
                    Cursor = Cursors.WaitCursor;

                    byte[] arrPdf = DANFSe_Pdf_Teste.Gerar_Pdf(Montar_Html_DANFSe(File.ReadAllText(ofd.FileName)));
                    string sPasta = @"T:\Temp";

                    Directory.CreateDirectory(sPasta);

                    string sArquivo = Path.Combine(sPasta, Path.GetFileNameWithoutExtension(ofd.FileName) + "_DANFSe.pdf");

                    File.WriteAllBytes(sArquivo, arrPdf);
                    Process.Start(sArquivo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DANFSe PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void simpleButton88_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "XML da NFS-e nacional autorizada";
                ofd.Filter = "XML da NFS-e (*.xml)|*.xml";

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    Cursor = Cursors.WaitCursor;

                    // Differs from simpleButton87 only in the PDF generator and in the
                    // _DANFSe_DevExpress suffix, so both outputs can sit side by side in the same
                    // folder.
                    byte[] arrPdf = DANFSe_Pdf_DevExpress_Teste.Gerar_Pdf(Montar_Html_DANFSe(File.ReadAllText(ofd.FileName)));
                    string sPasta = @"T:\Temp";

                    Directory.CreateDirectory(sPasta);

                    string sArquivo = Path.Combine(sPasta, Path.GetFileNameWithoutExtension(ofd.FileName) + "_DANFSe_DevExpress.pdf");

                    File.WriteAllBytes(sArquivo, arrPdf);
                    Process.Start(sArquivo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DANFSe PDF (DevExpress)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Both loaders parse the XML again on their own; either may return null, and the HTML
        /// generator receives whatever they return.
        /// </summary>
        private string Montar_Html_DANFSe(string sXml_NFSe, bool bLayout_Tabela = false)
        {
            return DANFSe_Html_Teste.Gerar(sXml_NFSe, Carregar_Logo_Filial_DANFSe(sXml_NFSe), Carregar_Complemento_DANFSe(sXml_NFSe), bLayout_Tabela);
        }

        private void simpleButton89_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "XML da NFS-e nacional autorizada";
                ofd.Filter = "XML da NFS-e (*.xml)|*.xml";

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    Cursor = Cursors.WaitCursor;

                    // Uses the table layout and never touches disk; the PDF bytes go straight to
                    // the viewer.
                    byte[] arrPdf = DANFSe_Pdf_DevExpress_Teste.Gerar_Pdf(Montar_Html_DANFSe(File.ReadAllText(ofd.FileName), true));

                    Mostrar_Pdf_DANFSe(arrPdf, $"DANFSe - {Path.GetFileNameWithoutExtension(ofd.FileName)}");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DANFSe PDF (memória)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens a modeless viewer window for PDF bytes held in memory.
        /// </summary>
        private void Mostrar_Pdf_DANFSe(byte[] arrPdf, string sTitulo)
        {
            XtraForm frm = new XtraForm();
            PdfViewer pdv = new PdfViewer();
            // The stream is not wrapped in using because Show returns at once while the viewer
            // still reads from it; it is disposed when the window closes.
            MemoryStream msPdf = new MemoryStream(arrPdf);

            frm.Text = sTitulo;
            frm.Size = new System.Drawing.Size(1000, 850);
            frm.StartPosition = FormStartPosition.CenterScreen;

            pdv.Dock = DockStyle.Fill;

            frm.Controls.Add(pdv);
            // The ribbon is created before the document loads, so the toolbar is present when the
            // PDF first appears.
            pdv.CreateRibbon();
            pdv.LoadDocument(msPdf);
            frm.FormClosed += (s, a) => msPdf.Dispose();
            frm.Show(this);
        }

        private byte[] Carregar_Logo_Filial_DANFSe(string sXml_NFSe)
        {
            var doc = XDocument.Parse(sXml_NFSe);

            // Matching on LocalName ignores the XML namespace; the first emit element anywhere in
            // the document is used.
            var emit = doc.Descendants().FirstOrDefault(x => x.Name.LocalName == "emit");
            // Only digits are kept, so a formatted value like 12.345/0001-9 becomes 1234500019; a
            // missing element gives an empty string.
            string cnpj = new string((emit?.Elements().FirstOrDefault(x => x.Name.LocalName == "CNPJ")?.Value ?? string.Empty).Where(char.IsDigit).ToArray());

            // Without an issuer CNPJ no query is run.
            if (cnpj == string.Empty)
                return null;

            var conx = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var ds = conx.Carregar_DataSet($"select top 1 site_danfe_logo from Site where site_docu_01 = '{cnpj}' and site_danfe_logo is not null"); ;

            conx.Fechar();

            // Returns null when no site has a logo for that CNPJ; the as cast also yields null if
            // the column is not a byte array.
            return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0]["site_danfe_logo"] as byte[];
        }

        /// <summary>
        /// Collects details absent from the XML: phones, the customer's municipal registration and
        /// city, summed PIS and COFINS, and the note memo.
        /// </summary>
        private DANFSe_Complemento Carregar_Complemento_DANFSe(string sXml_NFSe)
        {
            var doc = XDocument.Parse(sXml_NFSe);
            var infDPS = doc.Descendants().FirstOrDefault(x => x.Name.LocalName == "infDPS");
            var emit = doc.Descendants().FirstOrDefault(x => x.Name.LocalName == "emit");
            var nNFSe = doc.Descendants().FirstOrDefault(x => x.Name.LocalName == "nNFSe");

            // Id keeps letters and digits, so its alphabetic prefix survives while punctuation is
            // dropped.
            string sIdDPS = new string((infDPS?.Attribute("Id")?.Value ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
            string sEmit_CNPJ = new string((emit?.Elements().FirstOrDefault(x => x.Name.LocalName == "CNPJ")?.Value ?? string.Empty).Where(char.IsDigit).ToArray());
            string sNota = new string((nNFSe?.Value ?? string.Empty).Where(char.IsDigit).ToArray());

            // Returns null only when there is no DPS Id and the CNPJ or note number is also
            // missing; with an Id present the query always runs.
            if (sIdDPS == string.Empty)
                if (sEmit_CNPJ == string.Empty || sNota == string.Empty)
                    return null;

            // Matches by DPS Id, or by note number padded to ten digits plus the site's CNPJ (123
            // becomes 0000000123); the ORDER BY puts an Id match first, and the subqueries return
            // 0 when the note has no items.
            var sSql = $@"
                SELECT TOP 1 s.site_phon, o.fiou_cust_phon, o.fiou_memo, c.cust_docu_04, c.cust_city, c.cust_stat,
                       (SELECT ISNULL(SUM(i.fiot_pis_valor), 0) FROM Fiscal_Document_Out_Item i WHERE i.fiot_fiou_fkey = o.fiou_pkey) AS pis,
                       (SELECT ISNULL(SUM(i.fiot_cofins_valor), 0) FROM Fiscal_Document_Out_Item i WHERE i.fiot_fiou_fkey = o.fiou_pkey) AS cofins
                  FROM Fiscal_Document_Out o
                  JOIN Site s ON s.site_site = o.fiou_site
                  LEFT JOIN fiscal_document_out_ex x ON x.fiex_fiou_fkey = o.fiou_pkey
                  LEFT JOIN Customer c ON c.cust_pkey = o.fiou_cust_fkey
                 WHERE ('{sIdDPS}' <> '' AND x.fiex_nfse_IdDPS = '{sIdDPS}')
                    OR ('{sNota}' <> '' AND o.fiou_docu_numb = RIGHT(REPLICATE('0', 10) + '{sNota}', 10) AND s.site_docu_01 = '{sEmit_CNPJ}')
                 ORDER BY CASE WHEN x.fiex_nfse_IdDPS = '{sIdDPS}' THEN 0 ELSE 1 END";

            var conx = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var ds = conx.Carregar_DataSet(sSql);

            conx.Fechar();

            // No matching note yields null.
            if (ds.Tables[0].Rows.Count == 0)
                return null;

            var dr = ds.Tables[0].Rows[0];
            // City and state become City / UF; a city alone is kept; with no city the field is
            // empty even if a state exists.
            string sMunicipio = dr["cust_city"].ToString().Trim();
            string sEstado = dr["cust_stat"].ToString().Trim();

            return new DANFSe_Complemento
            {
                Telefone_Prestador = dr["site_phon"].ToString().Trim(),
                Telefone_Tomador = dr["fiou_cust_phon"].ToString().Trim(),
                IM_Tomador = dr["cust_docu_04"].ToString().Trim(),
                Municipio_Tomador = sMunicipio == string.Empty ? string.Empty : sEstado == string.Empty ? sMunicipio : $"{sMunicipio} / {sEstado}",
                PIS_Apuracao = Convert.ToDecimal(dr["pis"]),
                COFINS_Apuracao = Convert.ToDecimal(dr["cofins"]),
                Historico_Nota = dr["fiou_memo"].ToString().Trim()
            };
        }
        private void simpleButton90_Click(object sender, EventArgs e)
        {
            // Sends a one-item id list, the argument 1 and a fixed reason text.
            Testar_DFe_XML_NFSe_Nacional("Cancelamento da NFS-e nacional", (dfe, iFiou_ID) => dfe.Gerar_XML_Cancelar_NFSe(new List<int> { iFiou_ID }, 1, "Teste de geracao do pedido de cancelamento"));
        }

        private void simpleButton91_Click(object sender, EventArgs e)
        {
            Testar_DFe_XML_NFSe_Nacional("Consulta da NFS-e nacional pela chave", (dfe, iFiou_ID) => dfe.Gerar_XML_Consultar_Chave_NFSe(new List<int> { iFiou_ID }));
        }

        /// <summary>
        /// The generator returns its exception instead of throwing it; null means no error was
        /// reported.
        /// </summary>
        private void Testar_DFe_XML_NFSe_Nacional(string sTitulo, Func<DFe_XML, int, Exception> fnGerar)
        {
            string sFiou_ID = XtraInputBox.Show("fiou_id da nota:", sTitulo, string.Empty);

            // Blank, cancelled or non-integer input returns silently.
            if (string.IsNullOrWhiteSpace(sFiou_ID) || !int.TryParse(sFiou_ID.Trim(), out int iFiou_ID))
                return;

            try
            {
                var dfe = new DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                var ex = fnGerar(dfe, iFiou_ID);
                var conx = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // ISNULL turns a null situation into an empty string, so the message always has
                // text to show.
                string sSituacao = Convert.ToString(conx.Pegar_Campo($"SELECT ISNULL(fiou_nfe_situacao, '') FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}", null)); ;

                conx.Fechar();
                // The error text, when present, comes before the stored situation, so both are
                // visible in one box.
                MessageBox.Show((ex != null ? "ERRO: " + ex.Message + Environment.NewLine + Environment.NewLine : string.Empty) + "Situação gravada na nota:" + Environment.NewLine + sSituacao, sTitulo); ;
            }
            catch (Exception ex)
            {
                // Only exceptions that are thrown land here, such as failures building DFe_XML or
                // running the query.
                MessageBox.Show(ex.Message, sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Codigo criado pelo Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components that need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }             
        #endregion

    }
}
