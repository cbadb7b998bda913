/*
 * Reads and writes a consumption requisition header through stored procedures. Its linked branch,
 * creator and editor sessions, requester and approver are exposed as objects fetched on first
 * access, from keys that Carregar stores. Carregar fills the fields via _Carregar_Campos, which
 * drops every cached linked object and rebuilds the item list with one load per item. Salvar
 * inserts when ID is blank and adopts the returned key; otherwise it updates. The remaining
 * methods act on a saved requisition by its ID: tagging it, swapping its items for generic
 * products, and building or sending an HTML summary by email.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo : ClasseBase
    {
        #region Membros privados

        /// <summary>
        /// Kept as text but sent as an Int parameter by most procedures here; blank means the
        /// record has not been inserted, which makes Salvar take the insert path.
        /// </summary>
        private string myID = string.Empty;

        private string myNumero = string.Empty;

        /// <summary>
        /// Each key/object pair below works the same way: Carregar fills the string key, and the
        /// matching object stays null until its property is first read.
        /// </summary>
        private string myRqcsm_site = string.Empty;
        private clsFilial myFilial = null;
        private DateTime myData_Emissao = DateTime.MinValue;
        private DateTime myData_Criacao = DateTime.MinValue;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myRqcsm_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myRqcsm_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        private string myRqcsm_solicitante_empl_fkey = string.Empty;
        private clsFuncionario mySolicitante = null;
        /// <summary>
        /// Has no initializer, so it stays null until it is assigned or loaded by Carregar.
        /// </summary>
        private string myObservacoes;
        private double myTotal = 0;

        private string myRqcsm_aprovacao_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Aprovacao = null;

        /// <summary>
        /// Replaced by a new list on every load rather than cleared, so a reference taken from
        /// Itens before Carregar keeps the old items.
        /// </summary>
        private List<clsRequisicao_Consumo_Item> myItens = new List<clsRequisicao_Consumo_Item>();

        #endregion

        #region Propriedades

        public clsUsuario Usuario_Aprovacao
        {
            get
            {
                // Loads the approver once. When the shared connection is open it is reused;
                // otherwise the user gets its own connection from the connection string, which is
                // closed right after Carregar. Later reads return the cached object, and an empty
                // key yields null. There is no setter, so the approver can only come from a loaded
                // record.
                if (myUsuario_Aprovacao == null && myRqcsm_aprovacao_cuse_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myUsuario_Aprovacao = new clsUsuario(myConexao);
                        myUsuario_Aprovacao.ID = myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                    } else {
                        myUsuario_Aprovacao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Aprovacao.ID = myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                        myUsuario_Aprovacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Aprovacao;
            }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public List<clsRequisicao_Consumo_Item> Itens
        {
            get { return myItens; }
        }

        public string Numero
        {
            get { return myNumero; }
        }

        public clsFilial Filial
        {
            get
            {
                // Same lazy load as Usuario_Aprovacao, except the branch is built with this
                // object's session.
                if (myFilial == null && myRqcsm_site != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                    } else {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            // Assigning null drops the cached branch but keeps the old key, so the next read loads
            // that same branch again; a non-null value also replaces the key that Salvar falls
            // back on.
            set {
                myFilial = value;
                if(value != null)
                    myRqcsm_site = myFilial.ID;
            }
        }

        public DateTime Data_Emissao
        {
            get { return myData_Emissao; }
            set { myData_Emissao = value; }
        }

        /// <summary>
        /// Creation and alteration dates are filled only by Carregar; Salvar does not update them
        /// in memory.
        /// </summary>
        public DateTime Data_Criacao
        {
            get { return myData_Criacao; }
        }

        public DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
        }

        public clsSessao Sessao_Criacao
        {
            get
            {
                // The creator session is built with the inherited myUsuario rather than a session,
                // matching clsSessao's constructors; the open-or-own-connection rule is the same
                // as for the approver.
                if (mySessao_Criacao == null && myRqcsm_criacao_sessa_id != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    } else {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myRqcsm_alteracao_sessa_id != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    } else {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
        }

        public clsFuncionario Requisitante
        {
            get
            {
                // Same lazy load as Filial, using the requester key read by Carregar.
                if (mySolicitante == null && myRqcsm_solicitante_empl_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        mySolicitante = new clsFuncionario(mySessao, myConexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                    } else {
                        mySolicitante = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                        mySolicitante.Conexao.Fechar();
                    }
                }

                return mySolicitante;
            }
            // As with Filial, assigning null keeps the old key. Salvar reads the requester ID from
            // this object on insert, not from the key, so the object must be set before inserting.
            set {
                mySolicitante = value;
                if (value != null)
                    myRqcsm_solicitante_empl_fkey = mySolicitante.ID;
            }
        }

        public double Total
        {
            get { return myTotal; }
            set { myTotal = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtores e Destrutores

        public clsRequisicao_Consumo(clsSessao objSessao) : base(objSessao) { }

        public clsRequisicao_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRequisicao_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure objQuery;

            // A blank ID selects the insert procedure, which returns the new key through @chave;
            // otherwise the update procedure receives the existing ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objQuery.Adicionar_Parametro("@rqcsm_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
                // Updates never send the requester, so an existing record's requester cannot be
                // changed through Salvar.
                objQuery.Adicionar_Parametro("@rqcsm_solicitante_empl_fkey", SqlDbType.Char, mySolicitante.ID);
            } else {
                objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Atualizar");
                objQuery.Adicionar_Parametro("@rqcsm_id", SqlDbType.Int, myID);
                objQuery.Adicionar_Parametro("@rqcsm_alteracao_sessa_id", SqlDbType.Char, mySessao.ID);
                // The alteration time is the client clock at save time, not the server's, and the
                // in-memory Data_Alteracao is not refreshed.
                objQuery.Adicionar_Parametro("@rqcsm_data_alteracao", SqlDbType.DateTime, DateTime.Now);
            }

            // The branch key comes from the branch object when set, otherwise from the key stored
            // by Carregar.
            objQuery.Adicionar_Parametro("@rqcsm_site", SqlDbType.Char, myFilial != null ? myFilial.ID : myRqcsm_site);
            objQuery.Adicionar_Parametro("@rqcsm_data_emissao", SqlDbType.DateTime, myData_Emissao);
            objQuery.Adicionar_Parametro("@rqcsm_total", SqlDbType.Decimal, myTotal);
            objQuery.Adicionar_Parametro("@rqcsm_observacoes", SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so this adopts the key returned in
            // @chave; Numero and the dates stay unset until Carregar is called.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // A blank ID throws before querying. A missing record returns false with the current
            // fields untouched. A found record is copied by _Carregar_Campos, whose item loading
            // runs outside the try block, so errors from that loading are not translated.
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }

            Boolean myRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return myRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Every cached linked object is reset to null next to its key, so the property getters
            // reload from the new keys instead of returning objects from a previous record.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["rqcsm_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["rqcsm_numero"].ToString();
            myRqcsm_site = dsQry.Tables[0].Rows[0]["rqcsm_site"].ToString();
            myFilial = null;
            myData_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_emissao"]);
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_criacao"]);
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rqcsm_data_alteracao"]);
            myRqcsm_criacao_sessa_id = dsQry.Tables[0].Rows[0]["rqcsm_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myRqcsm_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["rqcsm_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            myRqcsm_solicitante_empl_fkey = dsQry.Tables[0].Rows[0]["rqcsm_solicitante_empl_fkey"].ToString();
            mySolicitante = null;
            myTotal = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rqcsm_total"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["rqcsm_observacoes"].ToString();
            myRqcsm_aprovacao_cuse_fkey = dsQry.Tables[0].Rows[0]["rqcsm_aprovacao_cuse_fkey"].ToString();
            myUsuario_Aprovacao = null;

            // Items load last because _Carregar_Itens filters on the myID set above.
            _Carregar_Itens();
        }

        private void _Carregar_Itens()
        {
            // One query lists the item IDs, then each item runs its own Carregar, so a requisition
            // with 10 items costs 11 item queries; every item shares this object's session and
            // connection.
            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_Itens");
            objQuery.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Char, myID);
            myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens = new List<clsRequisicao_Consumo_Item>();
            foreach (DataRow objLinha in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(mySessao, myConexao);
                objItem.ID = objLinha["rcsit_id"].ToString();
                objItem.Carregar();
                myItens.Add(objItem);
            }
            objQuery = null;
        }

        /// <summary>
        /// Needs a saved requisition. The Guid is passed as a uniqueidentifier, nothing is read
        /// back, and errors are not translated here.
        /// </summary>
        public void Associar_TAG(Guid guidTAG)
        {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Associar_TAG");
            objQuery.Adicionar_Parametro("@rqcsm_id", SqlDbType.Int, myID);
            objQuery.Adicionar_Parametro("@TAG", SqlDbType.UniqueIdentifier, guidTAG);
            myConexao.Executar_Stored_Procedure(objQuery);
            objQuery = null;
        }

        public void Substituir_Para_Item_Generico()
        {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The generic-product key comes from the ERP_REQ_CONS_FACT_GENERICO parameter with an
            // empty default; when that value is blank the method does nothing.
            string sProd_Fact = clsParametro.Pegar(myConexao, "ERP_REQ_CONS_FACT_GENERICO", "").Valor;
            if (string.IsNullOrWhiteSpace(sProd_Fact))
                return;

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Substituir_Para_Item_Generico");
            objQuery.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, myID);
            objQuery.Adicionar_Parametro("@prod_fact_fkey",SqlDbType.Char, sProd_Fact);
            myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow objLinha in objQuery.Retorno_DataSet.Tables[0].Rows) {
                // Strips "| " plus the row's fact_desc from the product name. For prod_desc
                // "Parafuso | Aco" and fact_desc "Aco", the search text becomes "Parafuso".
                string sProd_Desc = objLinha["prod_desc"].ToString().Replace("| " + objLinha["fact_desc"].ToString(), string.Empty).Trim();

                Stored_Procedure objQuery2 = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Substituir_Para_Item_Generico_Pegar_Generico");
                objQuery2.Adicionar_Parametro("@prod_fact_fkey", SqlDbType.Char, sProd_Fact);
                objQuery2.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, sProd_Desc);
                myConexao.Carregar_Stored_Procedure(objQuery2, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Items with no generic product of that description are left alone; when several
                // products match, the first row wins. The item gets only its ID before
                // Substituir_Item, and the in-memory Itens list is not refreshed.
                if (objQuery2.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                    clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(mySessao, myConexao);
                    objItem.ID = objLinha["rcsit_id"].ToString();
                    objItem.Substituir_Item(new clsProduto(null) { ID = objQuery2.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString() });
                }
            }
        }

        public static int Gerar_Lote_Baixa(ConexaoSqlClient objConexao, Guid guisTAG_Lote_Baixa)
        {
            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Gerar_Lote_Baixa");
            objQuery.Adicionar_Parametro_Retorno("@lote", SqlDbType.Int);
            objQuery.Adicionar_Parametro("@guid_lote_baixa", SqlDbType.UniqueIdentifier, guisTAG_Lote_Baixa);

            int iRetorno = 0;
            try {
                objConexao.Executar_Stored_Procedure(objQuery);
                iRetorno = Convert.ToInt32(objQuery.Retorno_Valor);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            return iRetorno;
        }

        /// <summary>
        /// Builds the email body by fetching a rendered page for this requisition's ID, then saves
        /// the email stamped with the requisition's creation date; returns true whenever no
        /// exception is thrown.
        /// </summary>
        public bool Enviar_Email_Template_IIS(string sEmail)
        {
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            objEmail.Assunto = "[#WebAtmos] Requisição de Consumo";
            objEmail.Caixa_Id = "1";
            objEmail.Destino = sEmail;
            objEmail.Data = myData_Criacao;

            string sDominio = "127.0.0.1/webatmos";
            objEmail.Obter_Pagina("http://" + sDominio + "/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);
            objEmail.Salvar();

            return true;
        }

        /// <summary>
        /// Fetches the same rendered page as Enviar_Email_Template_IIS but only returns its body,
        /// without saving any email.
        /// </summary>
        public string Pegar_Template_Html_IIS()
        {
            clsEmail objEmail = new clsEmail(mySessao, myConexao);

            string sDominio = "127.0.0.1/webatmos";
            objEmail.Obter_Pagina("http://" + sDominio + "/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);

            return objEmail.Corpo;
        }

        public string Pegar_Html_Montado()
        {
            return _Monta_Html();
        }

        /// <summary>
        /// Same as the template variant, except that _Monta_Html builds the body locally and the
        /// email date is the current time.
        /// </summary>
        public bool Enviar_Html_Montado_Email(string sEmail)
        {
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            objEmail.Assunto = "[ValnoTra #ATMOS 6.0] - Requisição de Consumo";
            objEmail.Caixa_Id = "1";
            objEmail.Destino = sEmail;
            objEmail.Data = DateTime.Now;
            objEmail.Corpo = _Monta_Html();
            objEmail.Salvar();

            return true;
        }

        /// <summary>
        /// Reading Filial and Requisitante may trigger database loads, and both must resolve to
        /// objects, so the record needs a branch key and a requester. Every value inserted into the
        /// markup is HTML-encoded first.
        /// </summary>
        private string _Monta_Html()
        {
            string sRetorno = string.Empty;

            sRetorno += "<!DOCTYPE html>";
            sRetorno += "<html xmlns = \"http://www.w3.org/1999/xhtml\">";
            sRetorno += "<head>";
            sRetorno += "<title>Fornecedor #ATMOS 6.0</title>";
            sRetorno += "<style>";
            sRetorno += " table, td, th {border: 1px solid #ddd; text-align: left;}";
            sRetorno += " table {border-collapse: collapse; width: 100%;}";
            sRetorno += " th, td {padding: 15px;}";
            sRetorno += " .auto-style4 {width: 178px;color: #808080;}";
            sRetorno += " .auto-style5 {color: #808080;}.auto-style6 {color: #808080;font - size: x-small;}";
            sRetorno += " .auto-style6 {color: #808080; font-size:x-small;}";
            sRetorno += "</style>";
            sRetorno += "</head>";
            sRetorno += "<body>";
            sRetorno += "<div>";
            sRetorno += "<p class=\"auto-style5\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 12pt\">**** MENSAGEM AUTOMÁTICA, NÃO RESPONDER ****</p>";
            sRetorno += "<h2 class=\"auto-style5\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 16pt\">Requisição de Consumo</h2>";

            sRetorno += "<table style =\"font-family: verdana, Geneva, Tahoma, sans-serif; font-size: small\">";
            sRetorno += "<tr><th class=\"auto-style5\" colspan=\"2\">Dados da Requisição</th></tr>";
            sRetorno += "<tr><td class=\"auto-style4\">Filial:</td><td>" + WebUtility.HtmlEncode(this.Filial.Fantasia) + "</td></tr>";
            sRetorno += "<tr><td class=\"auto-style4\">Número:</td><td>" + WebUtility.HtmlEncode(myNumero) + "</td></tr>";
            sRetorno += "<tr><td class=\"auto-style4\">Requisitante:</td><td>" + WebUtility.HtmlEncode(this.Requisitante.Nome) + "</td></tr>";
            sRetorno += "<tr><td class=\"auto-style4\">Observações:</td><td>" + WebUtility.HtmlEncode(myObservacoes) + "</td></tr>";
            sRetorno += "</table>";

            sRetorno += "<br/>";
            sRetorno += "<p class=\"auto-style6\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif\">Mensagem gerada automaticamente por ValnoTra #ATMOS 6.0</p>";
            // The footer's end year is taken from the current clock at build time.
            sRetorno += "<p class=\"auto-style6\" style=\"font-family: verdana, Geneva, Tahoma, sans-serif\">1998-" + DateTime.Now.ToString("yyyy") + ". Fornecedor Software - www.fornecedor.example</p>";
            sRetorno += "</div>";
            sRetorno += "</body>";
            sRetorno += "</html>";

            return sRetorno;
        }

        #endregion
    }
}
