/*
 * Loads, saves and deletes PDF import layouts for a client through stored procedures. It also runs
 * two lookups used while reading a PDF: finding an order or quote by its number, and suggesting
 * clients from the CNPJs printed in the PDF lines. Each layout row keeps its mapping as indented
 * JSON, written and read with the shared settings in myJson, so enums are stored by name and
 * unknown JSON members are skipped. Every method catches its own errors and returns them, with
 * null meaning success, and validation messages come back the same way. Salvar writes the stored
 * ID back into the instance, so the same object can later be saved again or deleted.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
    public class clsLayout_PDF
    {
        #region Serialização do mapeamento - o que já existe não some
        //
        private static readonly JsonSerializerSettings myJson = new JsonSerializerSettings
        {
            Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() },
            MissingMemberHandling = MissingMemberHandling.Ignore
        };
        #endregion


        #region Propriedades
        /// <summary>
        /// Zero marks a layout that has not been saved; Salvar replaces it with the ID the save
        /// procedure returns.
        /// </summary>
        public int ID { get; set; } = 0;

        /// <summary>
        /// A quem o layout pertence - só aparece para o cliente escolhido no alto da tela.
        /// </summary>
        public string Cliente_ID { get; set; } = string.Empty;

        /// <summary>
        /// O mapeamento, com o nome do layout dentro dele.
        /// </summary>
        public clsLayout_PDF_Mapeamento Mapeamento { get; set; } = new clsLayout_PDF_Mapeamento();
        #endregion


        #region Funções
        public override string ToString()
        {
            // A layout with ID 0 shows "(novo layout)" in lists even if a name is already typed,
            // because the name is only shown once the layout has been saved.
            return ID != 0 ? Mapeamento.Nome : "(novo layout)";
        }

        #region Listar
        /// <summary>
        /// Fills the out list with one layout per row of the first result table. On error, the list
        /// may hold only the rows read before the failure, and the exception is returned.
        /// </summary>
        public static Exception Listar(ConexaoSqlClient objConexao, string sCliente_ID, out List<clsLayout_PDF> layouts)
        {
            layouts = new List<clsLayout_PDF>();
            //
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_PDF_Layout_Listar");
                // A null client ID is sent as an empty string, and surrounding spaces are trimmed
                // before the call.
                sp.Adicionar_Parametro("@cust_fkey", SqlDbType.VarChar, sCliente_ID?.Trim() ?? string.Empty);
                //
                objConexao.Carregar_Stored_Procedure(sp);
                // No data set or no table is not an error; the caller gets an empty list and null.
                if (sp.Retorno_DataSet == null || sp.Retorno_DataSet.Tables.Count == 0) { return null; }
                //
                foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    var layout = new clsLayout_PDF()
                    {
                        ID = Convert.ToInt32(row["agpl_id"]),
                        Cliente_ID = row["agpl_cust_fkey"].ToString().Trim(),
                        Mapeamento = JsonConvert.DeserializeObject<clsLayout_PDF_Mapeamento>(row["agpl_mapeamento"].ToString(), myJson) ?? new clsLayout_PDF_Mapeamento()
                    };

                    // The name column of the row wins over any Nome stored inside the JSON, so the
                    // list always shows the name kept in its own column.
                    layout.Mapeamento.Nome = row["agpl_nome"].ToString().Trim();
                    layouts.Add(layout);
                }
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Salvar
        /// <summary>
        /// Checks the client and the name first and returns an informative exception without
        /// touching the database if either is empty. Otherwise it serializes the mapping and stores
        /// it with the name and user.
        /// </summary>
        public Exception Salvar(ConexaoSqlClient objConexao, string sUsuario_ID)
        {
            try
            {
                // Only whitespace counts as empty here, because of the Trim.
                if (Cliente_ID.Trim() == string.Empty) { return new MensagemInformativa_Exception("Escolha o cliente dono do layout."); }
                //
                Mapeamento.Nome = (Mapeamento.Nome ?? string.Empty).Trim();
                // Nome has already been trimmed above, so a name made only of spaces is rejected,
                // and the trimmed value is what gets saved and sent as @nome.
                if (Mapeamento.Nome == string.Empty) { return new MensagemInformativa_Exception("Informe o nome do layout."); }
                //
                string sMapeamento = JsonConvert.SerializeObject(Mapeamento, Formatting.Indented, myJson);
                //
                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_PDF_Layout_Salvar");
                // ID goes as it is, including 0 for a layout never saved.
                sp.Adicionar_Parametro("@agpl_id", SqlDbType.Int, ID);
                sp.Adicionar_Parametro("@cust_fkey", SqlDbType.VarChar, Cliente_ID.Trim());
                sp.Adicionar_Parametro("@nome", SqlDbType.VarChar, Mapeamento.Nome);
                sp.Adicionar_Parametro("@mapeamento", SqlDbType.VarChar, sMapeamento);
                sp.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, sUsuario_ID);
                //
                objConexao.Carregar_Stored_Procedure(sp);
                // Reads agpl_id from the first row of the first table. If the procedure returns no
                // table or row, this indexing throws, and the exception is returned like any
                // other.
                ID = Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["agpl_id"]);
                //
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Sends only the ID and the user; the instance itself is left unchanged, ID included.
        /// </summary>
        public Exception Excluir(ConexaoSqlClient objConexao, string sUsuario_ID)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_PDF_Layout_Excluir");
                sp.Adicionar_Parametro("@agpl_id", SqlDbType.Int, ID);
                sp.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, sUsuario_ID);
                //
                objConexao.Executar_Stored_Procedure(sp);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Localizar_Documento - pedido ou orçamento, pelo número no PDF
        /// <summary>
        /// Passes the document type as a single char. The out table stays null when the procedure
        /// returns no table, so callers must check for null as well as for zero rows.
        /// </summary>
        public static Exception Localizar_Documento(ConexaoSqlClient objConexao, bool bPedido, string sNumero, out DataTable documentos)
        {
            documentos = null;
            //
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_PDF_Documento_Localizar");
                // "P" when looking for an order (bPedido true), "O" for a quote.
                sp.Adicionar_Parametro("@tipo", SqlDbType.Char, bPedido ? "P" : "O");
                sp.Adicionar_Parametro("@numero", SqlDbType.VarChar, sNumero?.Trim() ?? string.Empty);
                //
                objConexao.Carregar_Stored_Procedure(sp);
                if (sp.Retorno_DataSet != null && sp.Retorno_DataSet.Tables.Count > 0) { documentos = sp.Retorno_DataSet.Tables[0]; }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
        #region Sugerir_Clientes - quem tem CNPJ no PDF
        /// <summary>
        /// Os clientes que têm algum dos CNPJs escritos no PDF.
        /// </summary>
        public static Exception Sugerir_Clientes(ConexaoSqlClient objConexao, List<clsLeitor_PDF.Linha> linhas, out DataTable clientes)
        {
            // Stays null both when no CNPJ is found in the text and when the procedure returns no
            // table.
            clientes = null;
            //
            try
            {
                // Spaces are removed first, so a CNPJ split by spaces still matches the
                // XX.XXX.XXX/XXXX-XX pattern. Each match is then reduced to its 14 digits and
                // duplicates are dropped. For example, "12.345. 678/0001-90" becomes
                // "12345678000190".
                var cnpjs = linhas.SelectMany(l => Regex.Matches(l.Texto.Replace(" ", ""), @"\d{2}\.\d{3}\.\d{3}/\d{4}-\d{2}").Cast<Match>()).Select(m => Regex.Replace(m.Value, @"\D", string.Empty)).Distinct().ToList();
                // With no CNPJ in the PDF there is nothing to look up, so the database is not
                // called.
                if (cnpjs.Count == 0) { return null; }
                //
                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_PDF_Cliente_Por_CNPJ");
                // All CNPJs go in one comma-separated string, for example
                // "12345678000190,98765432000110".
                sp.Adicionar_Parametro("@cnpjs", SqlDbType.VarChar, string.Join(",", cnpjs));
                //
                objConexao.Carregar_Stored_Procedure(sp);
                if (sp.Retorno_DataSet != null && sp.Retorno_DataSet.Tables.Count > 0) { clientes = sp.Retorno_DataSet.Tables[0]; }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
        #endregion
    }
}
