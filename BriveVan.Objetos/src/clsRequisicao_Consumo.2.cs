/*
 * Keeps a consumption requisition header (site, dates, total, notes, department, requester and
 * session ids) plus its item list, and saves and loads it through stored procedures on the
 * inherited connection. Related objects (branch, sessions, requester, department, approving user)
 * are stored as keys and only loaded when their property is first read. _Carregar_Campos resets
 * those caches after each load. Carregar fills the header and then loads every item through
 * _Carregar_Itens. The object can also render its data as an HTML summary, or fetch one from a web
 * page, and queue it as an e-mail through clsEmail.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Blank means not yet stored. Salvar uses this to choose between the insert and update
        /// procedures.
        /// </summary>
        private string myID = string.Empty;         public string ID { get { return myID; } set { myID = value; } } 
        /// <summary>
        /// Read-only. It is filled only by _Carregar_Campos, so it stays empty after an insert
        /// until Carregar runs.
        /// </summary>
        private string myNumero = string.Empty;     public string Numero { get { return myNumero; } }
        
        private string myRqcsm_site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Lazy branch lookup keyed by myRqcsm_site. Assigning null drops the cached object but
        /// keeps the key, so the next read loads that branch again.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myRqcsm_site != string.Empty)
                {
                    // An open shared connection is reused as is. Otherwise the branch opens its
                    // own from the connection string, which is closed right after loading.
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myRqcsm_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                    myRqcsm_site = myFilial.ID;
            }
        }
        
        private DateTime myData_Emissao = DateTime.MinValue; public DateTime Data_Emissao { get { return myData_Emissao; } set { myData_Emissao = value; } }
        private DateTime myData_Criacao = DateTime.MinValue; public DateTime Data_Criacao { get { return myData_Criacao; } }
        private DateTime myData_Alteracao = DateTime.MinValue; public DateTime Data_Alteracao { get { return myData_Alteracao; } }
        
        private string myRqcsm_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Session objects are built from myUsuario rather than the current session. There is no
        /// setter; the key comes only from _Carregar_Campos.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myRqcsm_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myRqcsm_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        private string myRqcsm_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myRqcsm_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myRqcsm_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
        }
        
        private string myRqcsm_solicitante_empl_fkey = string.Empty;
        private clsFuncionario mySolicitante = null;
        /// <summary>
        /// Lazy requester keyed by myRqcsm_solicitante_empl_fkey. Salvar reads the cached object,
        /// not the key, when inserting.
        /// </summary>
        public clsFuncionario Requisitante
        {
            get
            {
                if (mySolicitante == null && myRqcsm_solicitante_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySolicitante = new clsFuncionario(mySessao, myConexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                    }
                    else
                    {
                        mySolicitante = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        mySolicitante.ID = myRqcsm_solicitante_empl_fkey;
                        mySolicitante.Carregar();
                        mySolicitante.Conexao.Fechar();
                    }
                }
                return mySolicitante;
            }
            set
            {
                mySolicitante = value;
                // Only a non-null value updates the key. Null clears the cache, and the previous
                // key stays and reloads on the next read.
                if (value != null)
                    myRqcsm_solicitante_empl_fkey = mySolicitante.ID;
            }
        }

        private string myRqcsm_dept_fkey = string.Empty;   public string Departamento_ID { get { return myRqcsm_dept_fkey; } }
        private clsDepartamento myDepartamento = null;
        public clsDepartamento Departamento
        {
            get
            {
                if (myDepartamento == null && myRqcsm_dept_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao);
                        myDepartamento.ID = myRqcsm_dept_fkey;
                        myDepartamento.Carregar();
                    }
                    else
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                        myDepartamento.ID = myRqcsm_dept_fkey;
                        myDepartamento.Carregar();
                        myDepartamento.Conexao.Fechar();
                    }
                }
                return myDepartamento;
            }
            set
            {
                myDepartamento = value;
                // Unlike Filial and Requisitante, null here also empties the key, so Salvar sends
                // DBNull for the department.
                myRqcsm_dept_fkey = (value == null ? string.Empty : value.ID);
            }
        }


        private decimal myTotal = 0; public decimal Total { get { return myTotal; } set { myTotal = value; } }      
        private string myObservacoes; public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }

        private string myRqcsm_aprovacao_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Aprovacao = null;
        /// <summary>
        /// Read-only lazy lookup of the approving user. clsUsuario is built from the connection
        /// alone, with no session.
        /// </summary>
        public clsUsuario Usuario_Aprovacao
        {
            get
            {
                if (myUsuario_Aprovacao == null && myRqcsm_aprovacao_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Aprovacao = new clsUsuario(myConexao);
                        myUsuario_Aprovacao.ID= myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Aprovacao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Aprovacao.ID = myRqcsm_aprovacao_cuse_fkey;
                        myUsuario_Aprovacao.Carregar();
                        myUsuario_Aprovacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Aprovacao;
            }
        }
        /// <summary>
        /// Replaced by a new list on every _Carregar_Itens call, so a reference taken from Itens
        /// before a reload no longer reflects the loaded items.
        /// </summary>
        private List<clsRequisicao_Consumo_Item> myItens = new List<clsRequisicao_Consumo_Item>(); public List<clsRequisicao_Consumo_Item> Itens { get { return myItens; } }


        #endregion Propriedades

        #region Construtores
        public clsRequisicao_Consumo(clsSessao objSessao) : base(objSessao) { }
        public clsRequisicao_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRequisicao_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Métodos
        #region Públicos
        /// <summary>
        /// Inserts when ID is blank, and otherwise updates the row with that ID, stamping the
        /// current session and DateTime.Now. Both paths then send site, issue date, total, notes
        /// and department.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objQry;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Inserir");
                objQry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objQry.Adicionar_Parametro("@rqcsm_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
                // Reads mySolicitante directly, so Requisitante must have been set or read
                // beforehand, or this line throws a NullReferenceException.
                objQry.Adicionar_Parametro("@rqcsm_solicitante_empl_fkey", System.Data.SqlDbType.Char, mySolicitante.ID);
            }
            else
            {
                objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Salvar_Atualizar");
                objQry.Adicionar_Parametro("@rqcsm_id", System.Data.SqlDbType.Int, myID);
                objQry.Adicionar_Parametro("@rqcsm_alteracao_sessa_id", System.Data.SqlDbType.Char, mySessao.ID);
                objQry.Adicionar_Parametro("@rqcsm_data_alteracao", System.Data.SqlDbType.DateTime, DateTime.Now);
            }

            objQry.Adicionar_Parametro("@rqcsm_site", System.Data.SqlDbType.Char, myRqcsm_site);
            objQry.Adicionar_Parametro("@rqcsm_data_emissao", System.Data.SqlDbType.DateTime, myData_Emissao);
            objQry.Adicionar_Parametro("@rqcsm_total", System.Data.SqlDbType.Decimal, myTotal);
            objQry.Adicionar_Parametro("@rqcsm_observacoes", System.Data.SqlDbType.VarChar, myObservacoes);
            // An empty department key goes in as DBNull. For example, a requisition with no
            // department clears the column instead of storing an empty string.
            objQry.Adicionar_Parametro("@rqcsm_dept_fkey", System.Data.SqlDbType.Char, myRqcsm_dept_fkey == string.Empty ? DBNull.Value : (object)myRqcsm_dept_fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

            // Still blank here only on the insert path, so only a new row takes its generated key
            // from the @chave return value.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row came back. In that case the header and the whole item list are
        /// reloaded. With no rows it returns false and leaves all fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_ID");

            objQry.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry);
            }
            catch (Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQry.Retorno_DataSet.Dispose();
            objQry = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads the first row and nulls every cached related object so each lazy property reloads
        /// against the new keys. It finishes by loading the items. Convert.ToDateTime and
        /// Convert.ToDecimal throw if those columns hold DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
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
            // Trimmed so a space-padded value reads as empty. That keeps the Departamento getter
            // from loading and makes Salvar send DBNull.
            myRqcsm_dept_fkey = dsQry.Tables[0].Rows[0]["rqcsm_dept_fkey"].ToString().Trim();
            myDepartamento = null;
            myTotal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rqcsm_total"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["rqcsm_observacoes"].ToString();
            myRqcsm_aprovacao_cuse_fkey = dsQry.Tables[0].Rows[0]["rqcsm_aprovacao_cuse_fkey"].ToString();
            myUsuario_Aprovacao = null;

            _Carregar_Itens();
        }

        /// <summary>
        /// One list query returns the item ids. Each item then runs its own Carregar on the shared
        /// connection, so 3 rows mean 3 further queries. Errors here are not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Carregar_Itens");

            objQry.Adicionar_Parametro("@rcsit_rqcsm_id", System.Data.SqlDbType.Char, myID);

            myConexao.Carregar_Stored_Procedure(objQry);

            myItens = new List<clsRequisicao_Consumo_Item>();
            foreach (DataRow objLinha in objQry.Retorno_DataSet.Tables[0].Rows)
            {
                var objItem = new clsRequisicao_Consumo_Item(mySessao, myConexao);
                objItem.ID = objLinha["rcsit_id"].ToString();
                objItem.Carregar();

                myItens.Add(objItem);
            }

            objQry = null;

        }

        /// <summary>
        /// Needs a stored requisition. It links the given GUID to this row, and a failing call
        /// propagates without translation.
        /// </summary>
        public void Associar_TAG(System.Guid guidTAG)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Associar_TAG");
            objQry.Adicionar_Parametro("@rqcsm_id", System.Data.SqlDbType.Int, myID);
            objQry.Adicionar_Parametro("@TAG", System.Data.SqlDbType.UniqueIdentifier, guidTAG);
            myConexao.Executar_Stored_Procedure(objQry);
            objQry = null;
        }
        public static int Gerar_Lote_Baixa(ConexaoSqlClient objConexao, System.Guid guisTAG_Lote_Baixa)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Gerar_Lote_Baixa");
            objQry.Adicionar_Parametro_Retorno("@lote", System.Data.SqlDbType.Int);
            objQry.Adicionar_Parametro("@guid_lote_baixa", System.Data.SqlDbType.UniqueIdentifier, guisTAG_Lote_Baixa);

            int nLote = 0;
            try
            {
                objConexao.Executar_Stored_Procedure(objQry);
                nLote = Convert.ToInt32(objQry.Retorno_Valor);
            }
            catch (Exception meErro)
            {
                throw (Erros.Traduzir_Erro(meErro));
            }

            return nLote;
        }

        /// <summary>
        /// Fetches the body from a web page addressed by this requisition's ID, dates the message
        /// with the creation date, and saves it through clsEmail. It returns true on every path
        /// that does not throw.
        /// </summary>
        public bool Enviar_Email_Template_IIS(string sEmail)
        {
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            objEmail.Assunto = "[#WebAtmos] Requisição de Consumo";
            objEmail.Caixa_Id = "1";
            objEmail.Destino = sEmail;
            objEmail.Data = myData_Criacao;
            string sURL_BASE = "127.0.0.1/webatmos";
            objEmail.Obter_Pagina("http://" + sURL_BASE + @"/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);
            objEmail.Salvar();
            return true;
        }

        /// <summary>
        /// Same page fetch as Enviar_Email_Template_IIS, but it only returns the body and saves no
        /// e-mail.
        /// </summary>
        public string Pegar_Template_Html_IIS()
        {
            clsEmail objEmail = new clsEmail(mySessao, myConexao);
            string sURL_BASE = "127.0.0.1/webatmos";
            objEmail.Obter_Pagina("http://" + sURL_BASE + @"/_doc/Requisicao_TemplateEmail.aspx?IdRequisicao=" + myID);
            return objEmail.Corpo;
        }
        public string Pegar_Html_Montado()
        {
            return _Monta_Html();
        }
        /// <summary>
        /// Builds the body locally with _Monta_Html instead of fetching a page, and dates the
        /// message with the current time. It returns true on every path that does not throw.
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
        /// Builds the page by string concatenation. Data values are HTML-encoded before insertion.
        /// Reading Filial and Requisitante may trigger database loads, and both must resolve to
        /// objects or a NullReferenceException follows.
        /// </summary>
        private string _Monta_Html()
        {
            string sHTML = string.Empty;
            sHTML += @"<!DOCTYPE html>";
            sHTML += @"<html xmlns = ""http://www.w3.org/1999/xhtml"">";
            sHTML += @"<head>";
            sHTML += @"<title>CALTARIX #ATMOS 6.0</title>";
            sHTML += @"<style>";
            sHTML += @" table, td, th {border: 1px solid #ddd; text-align: left;}";
            sHTML += @" table {border-collapse: collapse; width: 100%;}";
            sHTML += @" th, td {padding: 15px;}";
            sHTML += @" .auto-style4 {width: 178px;color: #808080;}";
            sHTML += @" .auto-style5 {color: #808080;}.auto-style6 {color: #808080;font - size: x-small;}";
            sHTML += @" .auto-style6 {color: #808080; font-size:x-small;}";
            sHTML += @"</style>";
            sHTML += @"</head>";

            sHTML += @"<body>";

            sHTML += @"<div>";
            sHTML += @"<p class=""auto-style5"" style=""font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 12pt"">**** MENSAGEM AUTOMÁTICA, NÃO RESPONDER ****</p>";
            sHTML += @"<h2 class=""auto-style5"" style=""font-family: verdana, Geneva, Tahoma, sans-serif; font-size: 16pt"">Requisição de Consumo</h2>";
            sHTML += @"<table style =""font-family: verdana, Geneva, Tahoma, sans-serif; font-size: small"">";
            sHTML += @"<tr><th class=""auto-style5"" colspan=""2"">Dados da Requisição</th></tr>";
            sHTML += @"<tr><td class=""auto-style4"">Filial:</td><td>" + System.Net.WebUtility.HtmlEncode(Filial.Fantasia) + @"</td></tr>";
            sHTML += @"<tr><td class=""auto-style4"">Número:</td><td>" + System.Net.WebUtility.HtmlEncode(myNumero) + @"</td></tr>";
            sHTML += @"<tr><td class=""auto-style4"">Requisitante:</td><td>" + System.Net.WebUtility.HtmlEncode(Requisitante.Nome) + @"</td></tr>";
            sHTML += @"<tr><td class=""auto-style4"">Observações:</td><td>" + System.Net.WebUtility.HtmlEncode(myObservacoes) + @"</td></tr>";
            sHTML += @"</table>";
            sHTML += @"<br/>";
            sHTML += @"<p class=""auto-style6"" style=""font-family: verdana, Geneva, Tahoma, sans-serif"">Mensagem gerada automaticamente por ValnoTra #ATMOS 6.0</p>";
            // The footer's closing year comes from DateTime.Now, so it changes with the clock.
            sHTML += @"<p class=""auto-style6"" style=""font-family: verdana, Geneva, Tahoma, sans-serif"">1998-"+DateTime.Now.ToString("yyyy")+". CALTARIX Sistemas de Informática - www.sistemas-info.example</p>";
            sHTML += @"</div>";
            sHTML += @"</body>";
            sHTML += @"</html>";

            return sHTML;
        }
        #endregion Públicos

        #endregion Métodos
    }

}
