/*
 * Holds an e-mail template record (name, subject, HTML body, notes, usage flags and the sessions
 * that created and last changed it), loads and saves it through stored procedures, and turns it
 * into a clsEmail for one data row. Carregar fills the fields from the first result row, and
 * Salvar inserts when ID is blank or updates otherwise, taking the new ID from the procedure's
 * return value. Resolver_Template puts @column values from a DataRow into both subject and body,
 * then may expand a subreport block by running a stored query and rendering its rows through a
 * second template. Sessions are loaded from their stored ids on first read and then cached.
 */
using CALTARIX.Exceptions;

using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Objetos
{
    public class clsEmail_Template : ClasseBase
    {
        public enum eCarregar_Todos_Filtro
        {
            Todos               = 0,
            Uso_Financeiro      = 1,
            Uso_NFe             = 2,
            Uso_Pedido_Compra   = 3
        }

        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myAssunto = string.Empty;
        private string myCorpo_HTML = string.Empty;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myObservacoes = string.Empty;

        /// <summary>
        /// Each session is kept as an id read from the database plus an object loaded on demand;
        /// _Carregar_Campos sets the id and clears the object, so the next property read loads the
        /// matching session.
        /// </summary>
        private string myEmtpl_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myEmtpl_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        public string ID { get => myID; set => myID = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public string Assunto { get => myAssunto; set => myAssunto = value; }
        public string Corpo_HTML { get => myCorpo_HTML; set => myCorpo_HTML = value; }
        public DateTime Data_Criacao { get => myData_Criacao; set => myData_Criacao = value; }
        public DateTime Data_Alteracao { get => myData_Alteracao; set => myData_Alteracao = value; }
        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only when nothing is cached and an id is known. When the shared connection
                // is open the session borrows it; otherwise the session opens its own from the
                // connection string and closes it after loading, leaving the shared connection's
                // state unchanged.
                if (mySessao_Criacao == null && myEmtpl_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myEmtpl_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myEmtpl_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                // Assigning a session also replaces the stored id, so the getter returns this
                // object instead of reloading.
                mySessao_Criacao = value;
                myEmtpl_criacao_sessa_id = mySessao_Criacao?.ID;
            }
        }

        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same load-on-first-read as Sessao_Criacao, keyed by the last-change session id.
                if (mySessao_Alteracao == null && myEmtpl_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myEmtpl_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myEmtpl_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                myEmtpl_alteracao_sessa_id = mySessao_Alteracao?.ID;
            }
        }

        /// <summary>
        /// Usage flags, sent as bit parameters by Salvar and read back by _Carregar_Campos.
        /// </summary>
        public bool Uso_Financeiro { get; set; } = false;
        public bool Uso_NFe { get; set; } = false;
        public bool Uso_Pedido_Compra { get; set; } = false;

        public clsEmail_Template(clsSessao objSessao) : base(objSessao) { }
        public clsEmail_Template(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEmail_Template(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;

            // A blank ID means the record is new: the insert procedure returns the generated key
            // through @chave and records the current session as creator. The update procedure
            // identifies the row by @emtpl_id and records the current session as last changer.
            // Dates are not sent, so they only change through Carregar.
            if (string.IsNullOrWhiteSpace(myID))
            {
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                sp.Adicionar_Parametro("@emtpl_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Salvar_Atualizar");
                sp.Adicionar_Parametro("@emtpl_id", System.Data.SqlDbType.Int, myID, false);
                sp.Adicionar_Parametro("@emtpl_alteracao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            }
            // Both procedures take the same content and flag parameters.
            sp.Adicionar_Parametro("@emtpl_nome", System.Data.SqlDbType.VarChar, myNome, false);
            sp.Adicionar_Parametro("@emtpl_email_subject", System.Data.SqlDbType.VarChar, myAssunto, false);
            sp.Adicionar_Parametro("@emtpl_email_body", System.Data.SqlDbType.VarChar, myCorpo_HTML, false);
            sp.Adicionar_Parametro("@emtpl_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);
            sp.Adicionar_Parametro("@emtpl_uso_financeiro", System.Data.SqlDbType.Bit, Uso_Financeiro, false);
            sp.Adicionar_Parametro("@emtpl_uso_nfe", System.Data.SqlDbType.Bit, Uso_NFe, false);
            sp.Adicionar_Parametro("@emtpl_uso_pedido_compra", System.Data.SqlDbType.Bit, Uso_Pedido_Compra, false);


            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception exception)
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, and ID stays blank
                // when an insert fails.
                throw Erros.Traduzir_Erro(exception);
            }

            // After a successful insert the object takes the generated key as its ID and counts as
            // loaded, so a second Salvar call updates instead of inserting again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Carregar_ID");
            // The ID is converted to int outside the try block, so a non-numeric ID raises the
            // conversion exception directly instead of a translated one.
            sp.Adicionar_Parametro("@emtpl_id", System.Data.SqlDbType.Int, Convert.ToInt32(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exception)
            {
                throw Erros.Traduzir_Erro(exception);
            }

            // When no row matches, the fields keep their current values and the method returns
            // false; either way the result DataSet is disposed.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(sp.Retorno_DataSet);

            bool retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table and marks the object loaded; the column
        /// names must match what sp_clsEmail_Template_Carregar_ID returns.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["emtpl_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["emtpl_nome"].ToString();
            myAssunto = dsQry.Tables[0].Rows[0]["emtpl_email_subject"].ToString();
            myCorpo_HTML = dsQry.Tables[0].Rows[0]["emtpl_email_body"].ToString();
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["emtpl_data_criacao"]);
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["emtpl_data_alteracao"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["emtpl_observacoes"].ToString();
            myEmtpl_criacao_sessa_id = dsQry.Tables[0].Rows[0]["emtpl_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myEmtpl_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["emtpl_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            // Bit columns arrive as bool; Convert.ToBoolean also maps numeric values, with zero as
            // false.
            Uso_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_financeiro"]);
            Uso_NFe = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_nfe"]);
            Uso_Pedido_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_pedido_compra"]);
        }

        /// <summary>
        /// Static, so it needs only a connection. Unlike Carregar, it translates no errors and
        /// returns the DataSet undisposed, so the caller must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao, eCarregar_Todos_Filtro Filtro = eCarregar_Todos_Filtro.Todos)
        {
            EVRANO.Stored_Procedure sp;

            if (Filtro == eCarregar_Todos_Filtro.Uso_Financeiro)
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Financeiro");
            else if (Filtro == eCarregar_Todos_Filtro.Uso_NFe)
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_NFE");
            else if (Filtro == eCarregar_Todos_Filtro.Uso_Pedido_Compra)
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Pedido_Compra");
            else
                sp = new EVRANO.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }

        public static bool Resolver_Formula(ref string sCorpo_HTML, string sFormula, string sValor)
        {
            string strOriginal_Size = sCorpo_HTML;

            sCorpo_HTML = sCorpo_HTML.Replace(sFormula, sValor);

            return strOriginal_Size != sCorpo_HTML;
        }

        public clsEmail Resolver_Template(DataRow drItem)
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Works on copies, so the template's own subject and body stay intact and one template
            // can be resolved for many rows.
            string strCorpo = myCorpo_HTML;
            string strAssunto = myAssunto;

            // Columns are applied longest name first so a short name cannot consume the start of a
            // longer placeholder: with columns Nome and Nome_Cliente, "@Nome_Cliente" is replaced
            // whole before "@Nome" is tried, instead of becoming the Nome value followed by
            // "_Cliente".
            foreach (DataColumn drColuna in drItem.Table.Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
            {
                Resolver_Formula(ref strCorpo, "@" + drColuna.ColumnName, drItem[drColuna].ToString());
                Resolver_Formula(ref strAssunto, "@" + drColuna.ColumnName, drItem[drColuna].ToString());
            }

            // Placeholders are already filled at this point, so the markers below see row values.
            // The subreport needs three markers anywhere in the body: [BI_ID] with a
            // clsConsulta_SQL ID, [BI_PARAM] written as column=token, and [TEMPLATE_ID] naming the
            // template that lays out the rows; the first match of each is used. If any marker,
            // lookup or load fails, the body keeps the subreport block as written.
            if (Regex.IsMatch(strCorpo, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", RegexOptions.Singleline))
            {
                Match BI_ID = Regex.Match(strCorpo, @"\[BI_ID\](.*?)\[/BI_ID\]", RegexOptions.Singleline);
                Match BI_Param = Regex.Match(strCorpo, @"\[BI_PARAM\](.*?)\[/BI_PARAM\]", RegexOptions.Singleline);
                Match Template_ID = Regex.Match(strCorpo, @"\[TEMPLATE_ID\](.*?)\[/TEMPLATE_ID\]", RegexOptions.Singleline);

                if (BI_ID.Success && BI_Param.Success && Template_ID.Success)
                {
                    clsConsulta_SQL objSQL = new clsConsulta_SQL(mySessao, myConexao);
                    objSQL.ID = BI_ID.Groups[1].Value;
                    if (objSQL.Carregar())
                    {
                        // Requires exactly one '=': for "Pedido=#PED#" the row's Pedido value
                        // replaces every #PED# in the query text, with single quotes doubled so it
                        // can sit inside a SQL string literal.
                        if (BI_Param.Groups[1].Value.Split('=').Length == 2)
                        {
                            string sParametro = BI_Param.Groups[1].Value.Split('=')[0];
                            string sScript_Parametro = BI_Param.Groups[1].Value.Split('=')[1];
                            if (drItem.Table.Columns.Contains(sParametro))
                            {
                                string sT_SQL = objSQL.Transact_SQL;
                                sT_SQL = sT_SQL.Replace(sScript_Parametro, drItem[sParametro].ToString().Replace("'", "''"));
                                clsEmail_Template template = new clsEmail_Template(mySessao, myConexao);
                                template.ID = Template_ID.Groups[1].Value;
                                if (template.Carregar())
                                {
                                    string strReport = _Resolver_Template_Table(sT_SQL, template);
                                    // Every subreport block in the body is replaced by the same
                                    // rendered table.
                                    strCorpo = Regex.Replace(strCorpo, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", strReport, RegexOptions.Singleline);
                                }
                            }
                        }
                    }
                }
            }

            // The returned clsEmail carries only the resolved body and subject, sharing this
            // object's session and connection.
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            objEmail.Corpo = strCorpo;
            objEmail.Assunto = strAssunto;

            return objEmail;
        }

        /// <summary>
        /// Runs the query text on the shared connection and expands the row template in the
        /// sub-template's body. The pattern looks for a header row followed, after only whitespace,
        /// by a second row whose inner HTML is the row template; both rows must use a bare
        /// &lt;tr&gt; tag. Without such a pair the body is returned unchanged.
        /// </summary>
        private string _Resolver_Template_Table(string sTSQL, clsEmail_Template template)
        {
            string strCorpo = template.Corpo_HTML;

            DataSet dsBI = myConexao.Carregar_DataSet(sTSQL);

            string sColunas_Pattern = @"(<tr>.*?</tr>)\s*<tr>(.*?)</tr>";
            Match mResult = Regex.Match(strCorpo, sColunas_Pattern, RegexOptions.Singleline);
            if (mResult.Success)
            {
                string sColumns = mResult.Groups[2].Value;
                string sColumnsFix = "";

                // Only the first result table is used; each of its rows gets its own copy of the
                // template row.
                foreach (DataRow dr in dsBI.Tables[0].Rows)
                {
                    string sColumnsResult = sColumns;
                    // Longest column names first, for the same reason as in Resolver_Template.
                    foreach (DataColumn dc in dsBI.Tables[0].Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
                    {
                        sColumnsResult = sColumnsResult.Replace("@" + dc.ColumnName, dr[dc].ToString());
                    }
                    sColumnsFix += "<tr>" + sColumnsResult + "</tr>";
                }
                // Keeps everything before the template row's opening <tr> (the inner text's index
                // minus the four characters of "<tr>"), then the generated rows, then everything
                // after the match. Example: a header plus a template row with three result rows
                // yields the header plus three rows; with no result rows only the header remains.
                strCorpo = strCorpo.Substring(0, mResult.Groups[2].Index - "<tr>".Length) + sColumnsFix + strCorpo.Substring(mResult.Index + mResult.Length);
            }

            return strCorpo;
        }
    }
}
