// Classe para armazenar e resolver lógica de template de e-mail
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para armazenar e resolver lógica de template de e-mail.
    /// </summary>
    public class clsEmail_Template : ClasseBase
    {
        #region ========== DECLARAÇÃO VARIÁVEIS ==========
        /// <summary>
        /// Stays empty until a save or a load fills it. Salvar uses an empty or whitespace value to
        /// choose insert over update, and Carregar and Resolver_Template throw
        /// CampoNaoPreenchido_Exception while it is blank.
        /// </summary>
        private string myID = string.Empty;
        private string myNome = string.Empty;
        private string myAssunto = string.Empty;
        private string myCorpo_HTML = string.Empty;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// Holds the creation session key as text. The Sessao_Criacao getter uses it to build and
        /// load mySessao_Criacao on first access.
        /// </summary>
        private string myEmtpl_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myEmtpl_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        #endregion
        #region ========== PROPRIEDADES ==========
        /// <summary>
        /// Atualiza/retorna o valor da propriedade ID.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Nome.
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Assunto.
        /// </summary>
        public string Assunto
        {
            get { return myAssunto; }
            set { myAssunto = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Corpo_HTML.
        /// </summary>
        public string Corpo_HTML
        {
            get { return myCorpo_HTML; }
            set { myCorpo_HTML = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Data_Criacao.
        /// </summary>
        public System.DateTime Data_Criacao
        {
            get { return myData_Criacao; }
            set { myData_Criacao = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Data_Alteracao.
        /// </summary>
        public System.DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Observacoes.
        /// </summary>
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Sessao_Criacao.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads the session only when nothing is cached and a key is known. After the
                // first load, the cached object is returned without touching the database.
                if ((mySessao_Criacao == null) & (myEmtpl_criacao_sessa_id != String.Empty))
                {
                    // Reuses the shared connection when it is already open. Otherwise the session
                    // is built from the connection string, so it works on a connection of its own.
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
                        // Closes the connection the session opened only for this load, so the
                        // getter leaves no connection open.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // Keeps the stored key in step with the assigned object, so Salvar and later loads
                // see the same session.
                myEmtpl_criacao_sessa_id = mySessao_Criacao?.ID;
            }
        }
        /// <summary>
        /// Atualiza/retorna o valor da propriedade Sessao_Alteracao.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Uses the same lazy rule as Sessao_Criacao: the session is built only when
                // nothing is cached and the alteration key is not empty.
                if ((mySessao_Alteracao == null) & (myEmtpl_alteracao_sessa_id != String.Empty))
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
        /// Saved as Bit columns, and matched by the filtered procedures in Carregar_Todos.
        /// </summary>
        public bool Uso_Financeiro { get; set; } = false;
        public bool Uso_NFe { get; set; } = false;
        public bool Uso_Pedido_Compra { get; set; } = false;
        #endregion
        #region ========== INSTÂNCIAMENTO ==========
        /// <summary>
        /// Instancia um objeto da classe clsEmail_Template.
        /// </summary>
        public clsEmail_Template(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Instancia um objeto da classe clsEmail_Template, passando a Conexão por parâmetro.
        /// </summary>
        /// <param name="sString_Conexao">Conexão com a base de dados.</param>
        public clsEmail_Template(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Instancia um objeto da classe clsEmail_Template, passando as configurações para a nova conexão criada pelo objeto.
        /// </summary>
        public clsEmail_Template(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Salva o objeto na base de dados.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            // A blank ID means a new record, and the insert procedure returns the generated key
            // through @chave. A filled ID updates that record, and the current session is recorded
            // as the one that made the change.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsEmail_Template_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@emtpl_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsEmail_Template_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, myID);
                objSP.Adicionar_Parametro("@emtpl_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            }

            // These parameters are sent by both the insert and the update procedure.
            objSP.Adicionar_Parametro("@emtpl_nome", SqlDbType.VarChar, myNome);
            objSP.Adicionar_Parametro("@emtpl_email_subject", SqlDbType.VarChar, myAssunto);
            objSP.Adicionar_Parametro("@emtpl_email_body", SqlDbType.VarChar, myCorpo_HTML);
            objSP.Adicionar_Parametro("@emtpl_observacoes", SqlDbType.VarChar, myObservacoes);
            objSP.Adicionar_Parametro("@emtpl_uso_financeiro", SqlDbType.Bit, Uso_Financeiro);
            objSP.Adicionar_Parametro("@emtpl_uso_nfe", SqlDbType.Bit, Uso_NFe);
            objSP.Adicionar_Parametro("@emtpl_uso_pedido_compra", SqlDbType.Bit, Uso_Pedido_Compra);

            // Any database error is rethrown in the form produced by Erros.Traduzir_Erro.
            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // myID has not changed since the first check, so this branch runs only after an
            // insert. It stores the returned key, so a second call to Salvar on the same object
            // updates instead of inserting again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega o objeto com base na chave primária.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEmail_Template_Carregar_ID");
            // Convert.ToInt32 runs outside the try block. A non-numeric ID therefore throws
            // FormatException untranslated, before the procedure runs.
            objSP.Adicionar_Parametro("@emtpl_id", SqlDbType.Int, Convert.ToInt32(myID));

            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }

            // Only the first row of the first table is used. An empty result leaves every field as
            // it was and makes the method return false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed here because the fields have already been copied out as
            // strings and values.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }
        /// <summary>
        /// Copies the first result row into the fields and marks the object as loaded.
        /// Convert.ToDateTime and Convert.ToBoolean need the date and flag columns to hold values.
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
            // Drops any cached session object, so the getters reload it for the key just read
            // rather than return a stale one.
            mySessao_Criacao = null;
            myEmtpl_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["emtpl_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            Uso_Financeiro = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_financeiro"]);
            Uso_NFe = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_nfe"]);
            Uso_Pedido_Compra = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["emtpl_uso_pedido_compra"]);
        }
        /// <summary>
        /// Carrega todos os registro da tabela.
        /// </summary>
        /// <param name="Filtro">Se informado, carrega somente templates que servem para o uso indicado (Financeiro, NFE ou Pedido de compra).</param>
        /// <returns>Um Dataset com os resultados.</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eCarregar_Todos_Filtro Filtro=eCarregar_Todos_Filtro.Todos)
        {
            Stored_Procedure objSP;

            if (Filtro == eCarregar_Todos_Filtro.Uso_Financeiro)
                objSP = new Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Financeiro");
            else if (Filtro == eCarregar_Todos_Filtro.Uso_NFe)
                objSP = new Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_NFE");
            else if (Filtro == eCarregar_Todos_Filtro.Uso_Pedido_Compra)
                objSP = new Stored_Procedure("sp_clsEmail_Template_Carregar_Todos_Uso_Pedido_Compra");
            else
                objSP = new Stored_Procedure("sp_clsEmail_Template_Carregar_Todos");

            // There is no try/catch here, unlike Salvar and Carregar, so errors reach the caller
            // untranslated.
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Chooses which stored procedure Carregar_Todos runs.
        /// </summary>
        public enum eCarregar_Todos_Filtro
        {
            Todos,
            Uso_Financeiro,
            Uso_NFe,
            Uso_Pedido_Compra
        }

        /// <summary>
        /// Resolve o Corpo HTML do e-mail, subistituindo as formulas pelos valores da linha
        /// Somente formulas do tipo [@NOME_COLUNA] são resolvidas pela função.
        /// </summary>
        /// <param name="drItem">Linha com os valores das colunas</param>
        /// <returns>Retorna um objeto clsEmail com o corpo e assutno sendo resolvidos.</returns>
        public clsEmail Resolver_Template(System.Data.DataRow drItem)
        {
            // Only checks that an ID is set. The body and subject used are whatever the fields
            // hold at this moment.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Works on copies, so the loaded template stays intact and can be resolved again for
            // other rows.
            string newCorpo = myCorpo_HTML;
            string newAssunto = myAssunto;

            // Resolve fórmulas da linha
            foreach (DataColumn dc in drItem.Table.Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
            {
                // Columns are replaced longest name first. With columns CLIENTE and CLIENTE_NOME,
                // "@CLIENTE_NOME" is replaced whole; shorter first, "@CLIENTE" would turn it into
                // value + "_NOME". Body values are HTML-encoded, while subject values are inserted
                // as plain text.
                Resolver_Formula(ref newCorpo, "@" + dc.ColumnName, WebUtility.HtmlEncode(drItem[dc].ToString())); 
                Resolver_Formula(ref newAssunto, "@" + dc.ColumnName, drItem[dc].ToString());
            }

            // Verifica se há blocos de SubReport a resolver.
            if (Regex.IsMatch(newCorpo, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", RegexOptions.Singleline))
            {
                // Processo: se existir uma tag ou mais de SubReport, vamos executar CTS e criar os DataTables

                // Pegar e validar parametros SUBREPORT
                Match reMatch_BI_ID = Regex.Match(newCorpo, @"\[BI_ID\](.*?)\[/BI_ID\]", RegexOptions.Singleline);
                // The BI_PARAM content is expected as COLUMN=PLACEHOLDER and is read after the
                // column substitution above.
                Match reMatch_BI_PARAM = Regex.Match(newCorpo, @"\[BI_PARAM\](.*?)\[/BI_PARAM\]", RegexOptions.Singleline);
                // Names the template whose body defines the table layout for the subreport.
                Match reMatch_TEMPLATE_ID = Regex.Match(newCorpo, @"\[TEMPLATE_ID\](.*?)\[/TEMPLATE_ID\]", RegexOptions.Singleline);

                // All three tags must be present. If any is missing, or any later step fails, the
                // SUBREPORT-TABLE block stays in the body unchanged.
                if (reMatch_BI_ID.Success && reMatch_BI_PARAM.Success && reMatch_TEMPLATE_ID.Success)
                {
                    // The record loaded by BI_ID supplies the SQL text of the subreport query
                    // through Transact_SQL.
                    clsConsulta_SQL objConsSQL = new clsConsulta_SQL(mySessao, myConexao);
                    objConsSQL.ID = reMatch_BI_ID.Groups[1].Value;

                    if (objConsSQL.Carregar())
                    {
                        // The text must split into exactly two parts. For example,
                        // "PEDIDO_ID=@CHAVE" gives the column PEDIDO_ID and the placeholder
                        // "@CHAVE". Text with no '=' or with two '=' skips the subreport.
                        if (reMatch_BI_PARAM.Groups[1].Value.Split('=').Length == 2)
                        {
                            string sColumnName = reMatch_BI_PARAM.Groups[1].Value.Split('=')[0];
                            string uCHAVE = reMatch_BI_PARAM.Groups[1].Value.Split('=')[1];

                            // The named column must exist in the row being resolved. Otherwise
                            // nothing is replaced.
                            if (drItem.Table.Columns.Contains(sColumnName))
                            {
                                string TSQL = objConsSQL.Transact_SQL;
                                // Every occurrence of the placeholder in the SQL text becomes the
                                // row value with each single quote doubled. For example, O'Brien
                                // becomes O''Brien.
                                TSQL = TSQL.Replace(uCHAVE, drItem[sColumnName].ToString().Replace("'", "''"));

                                // Carregar template SUBREPORT e executar resolução de tabela
                                clsEmail_Template objEMTPL = new clsEmail_Template(mySessao, myConexao);
                                // The subreport template is loaded with the same session and
                                // connection as this one.
                                objEMTPL.ID = reMatch_TEMPLATE_ID.Groups[1].Value;

                                if (objEMTPL.Carregar())
                                {
                                    // Regex.Replace replaces every SUBREPORT-TABLE block with the
                                    // same rendered table. The lazy pattern with Singleline
                                    // matches each block separately, even across line breaks, and
                                    // drops whatever text was inside the block.
                                    string newTEMPLATE = _Resolver_Template_Table(TSQL, objEMTPL);
                                    newCorpo = Regex.Replace(newCorpo, @"\[@SUBREPORT-TABLE\].*?\[/@SUBREPORT-TABLE\]", newTEMPLATE, RegexOptions.Singleline);
                                }
                            }
                        }
                    }
                }
            }

            // Only builds the clsEmail with the resolved body and subject. Nothing is sent or
            // saved here.
            clsEmail objEMAIL = new clsEmail(mySessao, myConexao);
            objEMAIL.Corpo = newCorpo;
            objEMAIL.Assunto = newAssunto;

            return objEMAIL;
        }

        /// <summary>
        /// Resolve uma formula na string passada. Retorna bool True caso tenha havido substituição.
        /// </summary>
        public static bool Resolver_Formula(ref string sCorpo_HTML, string sFormula, string sValor)
        {
            // String.Replace replaces every exact, case-sensitive occurrence. The result is true
            // only if the text changed, so replacing "@X" with "@X" returns false.
            string oldCorpo = sCorpo_HTML;
            sCorpo_HTML = sCorpo_HTML.Replace(sFormula, sValor);

            // True caso tenha substituido
            return (oldCorpo != sCorpo_HTML);
        }

        /// <summary>
        /// Runs sTSQL on this object's connection and expands the template body into one table row
        /// per result row of the first table.
        /// </summary>
        private string _Resolver_Template_Table(string sTSQL, clsEmail_Template template)
        {
            string strTEMPLATE = template.Corpo_HTML;
            DataSet dsResultado = myConexao.Carregar_DataSet(sTSQL);

            // Regra para separar a celula <tr> que será resolvida várias
            string sRegTemplate = @"(<tr>.*?</tr>)\s*<tr>(.*?)</tr>";
            // Group 1 is the first <tr> row, kept as the header. Group 2 is the inner content of
            // the row right after it, used as the pattern for each data row. Only bare "<tr>"
            // tags, without attributes, match.
            Match reMatchTemplate = Regex.Match(strTEMPLATE, sRegTemplate, RegexOptions.Singleline);

            // Without two consecutive rows, the template body is returned unresolved and the query
            // result is ignored.
            if (reMatchTemplate.Success)
            {
                string sTemplateBase = reMatchTemplate.Groups[2].Value;
                string sTemplateMontado = "";

                foreach (DataRow dr in dsResultado.Tables[0].Rows)
                {
                    string sLinhaMontada = sTemplateBase;

                    // Uses the longest column name first, for the same prefix reason as in
                    // Resolver_Template.
                    foreach(DataColumn dc in dsResultado.Tables[0].Columns.Cast<DataColumn>().OrderByDescending(c => c.ColumnName.Length))
                    {
                        sLinhaMontada = sLinhaMontada.Replace("@" + dc.ColumnName, WebUtility.HtmlEncode(dr[dc].ToString()));
                    }

                    // Each row is wrapped in its own <tr>. A query with no rows produces an empty
                    // string, so the table keeps only its header row.
                    sTemplateMontado += "<tr>" + sLinhaMontada + "</tr>";
                }

                // Keeps the text up to the pattern row's opening "<tr>", which lies four
                // characters before group 2. It then adds the built rows and the text after the
                // match's closing "</tr>". For example,
                // "<table><tr><th>A</th></tr><tr><td>@A</td></tr></table>" with values 1 and 2
                // becomes "...</tr><tr><td>1</td></tr><tr><td>2</td></tr></table>".
                strTEMPLATE = strTEMPLATE.Substring(0, reMatchTemplate.Groups[2].Index - "<tr>".Length) + sTemplateMontado + strTEMPLATE.Substring(reMatchTemplate.Index + reMatchTemplate.Length);
            }

            return strTEMPLATE;
        }
    }
}
