/*
 * Holds one e-mail template row (name, subject, HTML body, notes, three usage flags, and the
 * creating and altering sessions) and turns it into a clsEmail for a given data row. Carregar
 * fetches a row by numeric ID, and _Carregar_Campos copies its first row into the fields. Salvar
 * inserts when ID is blank and updates otherwise, taking the new key from the procedure's return
 * value. Resolver_Template replaces "@column" placeholders with values from a DataRow, and it can
 * expand a marked subreport block by running a stored query and repeating a second template's
 * table row once per result row. Session objects are kept only as keys and loaded on first read.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsEmail_Template : ClasseBase
    {
        /// <summary>
        /// Cache for the creating session; it is null until the first read of Sessao_Criacao or an
        /// assignment, and it is reset to null whenever a row is loaded so the next read follows
        /// the new key.
        /// </summary>
        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string Assunto
        {
            get { return myAssunto; }
            set { myAssunto = value; }
        }

        public string Corpo_HTML
        {
            get { return myCorpo_HTML; }
            set { myCorpo_HTML = value; }
        }

        public DateTime Data_Criacao
        {
            get { return myData_Criacao; }
            set { myData_Criacao = value; }
        }

        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        /// <summary>
        /// On first read, when a creation key is stored, builds the session from myUsuario and
        /// loads it by that key. It uses the shared connection if that is already open; otherwise
        /// it opens a new connection from the same connection string and closes it right after the
        /// load. Later reads return the cached object. The setter stores the object and copies its
        /// ID as the key.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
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
                mySessao_Criacao = value;
                myEmtpl_criacao_sessa_id = mySessao_Criacao?.ID;
            }
        }

        /// <summary>
        /// Same lazy load as Sessao_Criacao, driven by the alteration key.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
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
        /// Saved and loaded as bit columns; Carregar_Todos has one filter value per flag.
        /// </summary>
        public bool Uso_Financeiro { get; set; }
        public bool Uso_NFe { get; set; }
        public bool Uso_Pedido_Compra { get; set; }

        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myAssunto = string.Empty;
        private string myCorpo_HTML = string.Empty;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myObservacoes = string.Empty;

        /// <summary>
        /// Keys behind the lazy session properties, filled from the row as text; an empty key means
        /// there is no session to load.
        /// </summary>
        private string myEmtpl_criacao_sessa_id = string.Empty;
        private string myEmtpl_alteracao_sessa_id = string.Empty;

        public clsEmail_Template(clsSessao objSessao) 
            : base(objSessao)
        {
        }

        public clsEmail_Template(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao)
        {
        }

        public clsEmail_Template(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Salvar_Inserir");

                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@emtpl_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, myID, false);
                objSP.Adicionar_Parametro("@emtpl_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }

            objSP.Adicionar_Parametro("@emtpl_nome", SqlDbType.VarChar, myNome, false);
            objSP.Adicionar_Parametro("@emtpl_email_subject", SqlDbType.VarChar, myAssunto, false);
            objSP.Adicionar_Parametro("@emtpl_email_body", SqlDbType.VarChar, myCorpo_HTML, false);
            objSP.Adicionar_Parametro("@emtpl_observacoes", SqlDbType.VarChar, myObservacoes, false);
            objSP.Adicionar_Parametro("@emtpl_uso_financeiro", SqlDbType.Bit, Uso_Financeiro, false);
            objSP.Adicionar_Parametro("@emtpl_uso_nfe", SqlDbType.Bit, Uso_NFe, false);
            objSP.Adicionar_Parametro("@emtpl_uso_pedido_compra", SqlDbType.Bit, Uso_Pedido_Compra, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only after a successful insert does ID take the returned key, so a second Salvar on
            // the same object updates instead of inserting again. Data_Criacao and the session
            // properties are not refreshed here.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row exists for ID and false otherwise; a blank ID throws before any
        /// database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Carregar_ID");
            // Convert.ToInt32 throws a FormatException for a non-numeric ID, and because this runs
            // before the try, that error is not passed through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, Convert.ToInt32(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // When no row is found, nothing is copied, so the fields keep their earlier values and
            // only the false result signals the miss.
            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Reads only the first row. Both dates go straight through Convert.ToDateTime, so a NULL
        /// in either column throws during the load. The cached session objects are cleared so the
        /// lazy getters reload them from the new keys.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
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

            Uso_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_financeiro"]);
            Uso_NFe = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_nfe"]);
            Uso_Pedido_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_pedido_compra"]);
        }

        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, eCarregar_Todos_Filtro Filtro = eCarregar_Todos_Filtro.Todos)
        {
            CALTARIX.Stored_Procedure objSP;

            if (Filtro == eCarregar_Todos_Filtro.Uso_Financeiro)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Financeiro");
            }
            else if (Filtro == eCarregar_Todos_Filtro.Uso_NFe)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_NFE");
            }
            else if (Filtro == eCarregar_Todos_Filtro.Uso_Pedido_Compra)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Pedido_Compra");
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsEmail_Template_Carregar_Todos");
            }

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Replaces every ordinal occurrence of sFormula in sCorpo_HTML with sValor, in place
        /// through ref, and returns true only if the text changed. An empty sFormula makes
        /// string.Replace throw, and a null sValor removes the occurrences.
        /// </summary>
        public static bool Resolver_Formula(ref string sCorpo_HTML, string sFormula, string sValor)
        {
            string sCorpo_HTML_OLD = sCorpo_HTML;

            sCorpo_HTML = sCorpo_HTML.Replace(sFormula, sValor);

            return (sCorpo_HTML_OLD != sCorpo_HTML);
        }

        /// <summary>
        /// Needs an ID but works from the fields in memory, so the template must already be loaded
        /// or filled. Subject and body are copied first, so the template itself is never changed.
        /// </summary>
        public clsEmail Resolver_Template(DataRow drItem)
        {
            string Email_Body;
            string Email_Subject;

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Email_Body = myCorpo_HTML;
            Email_Subject = myAssunto;

            // Longest column names go first so that a name which is a prefix of another cannot
            // consume part of it. With columns Nome and Nome_Cliente, "@Nome_Cliente" is replaced
            // whole before "@Nome" is tried; in the other order it would become the Nome value
            // followed by "_Cliente". Values are inserted as plain text.
            foreach (DataColumn colDR in drItem.Table.Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
            {
                Resolver_Formula(ref Email_Body, "@" + colDR.ColumnName, drItem[colDR].ToString());
                Resolver_Formula(ref Email_Subject, "@" + colDR.ColumnName, drItem[colDR].ToString());
            }

            // The subreport block is searched for after column substitution, so the marker
            // contents are read already substituted. Expansion needs all of the following: the
            // three markers are found, the query in [BI_ID] loads, [BI_PARAM] splits into exactly
            // two parts on "=", and its left part is a column of drItem. If any check fails, the
            // block stays in the body as written.
            if (Regex.IsMatch(Email_Body, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", RegexOptions.Singleline))
            {
                Match matchBI_ID = Regex.Match(Email_Body, @"\[BI_ID\](.*?)\[/BI_ID\]", RegexOptions.Singleline);
                Match matchBI_PARAM = Regex.Match(Email_Body, @"\[BI_PARAM\](.*?)\[/BI_PARAM\]", RegexOptions.Singleline);
                Match matchTpl_ID = Regex.Match(Email_Body, @"\[TEMPLATE_ID\](.*?)\[/TEMPLATE_ID\]", RegexOptions.Singleline);
                if (matchBI_ID.Success && matchBI_PARAM.Success && matchTpl_ID.Success)
                {
                    clsConsulta_SQL objBI_Info;

                    objBI_Info = new clsConsulta_SQL(mySessao, myConexao);
                    objBI_Info.ID = matchBI_ID.Groups[1].Value;
                    if (objBI_Info.Carregar())
                    {
                        if (matchBI_PARAM.Groups[1].Value.Split('=').Length == 2)
                        {
                            string fParametroBI;
                            string fParametroEmail;
                            string Template_BiTable_TransactSQL;

                            // For a parameter such as "cli_id=@CLI", the value of column cli_id in
                            // drItem replaces every "@CLI" in the query text, with each single
                            // quote doubled.
                            fParametroBI = matchBI_PARAM.Groups[1].Value.Split('=')[0];
                            fParametroEmail = matchBI_PARAM.Groups[1].Value.Split('=')[1];
                            if (drItem.Table.Columns.Contains(fParametroBI))
                            {
                                clsEmail_Template objTemplate;

                                Template_BiTable_TransactSQL = objBI_Info.Transact_SQL;
                                Template_BiTable_TransactSQL = Template_BiTable_TransactSQL.Replace(fParametroEmail, drItem[fParametroBI].ToString().Replace("'", "''"));

                                objTemplate = new clsEmail_Template(mySessao, myConexao);
                                objTemplate.ID = matchTpl_ID.Groups[1].Value;

                                if (objTemplate.Carregar())
                                {
                                    string Template_BiTable;


                                    // Every occurrence of the block is replaced by the same
                                    // generated table.
                                    Template_BiTable = _Resolver_Template_Table(Template_BiTable_TransactSQL, objTemplate);

                                    Email_Body = Regex.Replace(Email_Body, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", Template_BiTable, RegexOptions.Singleline);
                                }
                            }
                        }
                    }

                }
            }

            // The returned clsEmail shares this object's session and connection.
            return new clsEmail(mySessao, myConexao)
            {
                Corpo = Email_Body,
                Assunto = Email_Subject
            };
        }

        /// <summary>
        /// Runs sTSQL over this object's connection and repeats the template's model row once per
        /// result row. The model is the first &lt;tr&gt; that directly follows another row, with
        /// only whitespace between them, and the earlier row stays as a header. If no such pair
        /// exists, the template body is returned unchanged.
        /// </summary>
        private string _Resolver_Template_Table(string sTSQL, clsEmail_Template template)
        {
            string Template_Body;
            DataSet dsBI;

            Template_Body = template.Corpo_HTML;

            dsBI = myConexao.Carregar_DataSet(sTSQL);


            string pattern = @"(<tr>.*?</tr>)\s*<tr>(.*?)</tr>";

            var match = Regex.Match(Template_Body, pattern, RegexOptions.Singleline);
            if (match.Success == true)
            {
                string trModelo = match.Groups[2].Value;
                string trResultado = "";

                foreach (DataRow drRow in dsBI.Tables[0].Rows)
                {
                    string trEscrever = trModelo;

                    // Longest names first, for the same prefix reason as in Resolver_Template.
                    foreach (DataColumn collDR in dsBI.Tables[0].Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
                    {
                        trEscrever = trEscrever.Replace("@" + collDR.ColumnName, drRow[collDR].ToString());
                    }

                    trResultado = (trResultado + "<tr>" + trEscrever + "</tr>");
                }

                // Keeps the text up to the start of the model row (its group index minus the four
                // characters of "<tr>"), appends the generated rows, then everything after the
                // model row. With body "<table><tr><th>V</th></tr><tr><td>@V</td></tr></table>"
                // and result rows V = 1 and 2, the output is
                // "<table><tr><th>V</th></tr><tr><td>1</td></tr><tr><td>2</td></tr></table>". An
                // empty result leaves only the header row.
                Template_Body = Template_Body.Substring(0, match.Groups[2].Index - "<tr>".Length) + trResultado + Template_Body.Substring(match.Index + match.Length);
            }

            return Template_Body;
        }

        public enum eCarregar_Todos_Filtro
        {
            Todos,
            Uso_Financeiro,
            Uso_NFe,
            Uso_Pedido_Compra
        }
    }
}
