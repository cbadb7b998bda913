/*
 * Runs report queries against one connection and returns each result as a DataTable. Almost every
 * public method creates a Stored_Procedure, binds typed parameters, runs it through the inherited
 * myConexao asking for a DataSet, and returns the first table of that DataSet. Two contact lookups
 * run inline SELECT text instead of a procedure. The only state the methods share is the session
 * and connection given to the constructors, so they can be called in any order.
 * Consulta_Pedido_Conquiste is the only method that changes its result, adding a derived Situacao
 * column, and Consulta_OS_Fechamento is the only one that rewrites an argument.
 */
using System;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// Has no fields of its own; every query reaches the database through myConexao, which comes
    /// from ClasseBase along with the session.
    /// </summary>
    public class clsConsultas : ClasseBase
    {
        private clsConsultas(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Hands the session and a connection string to ClasseBase, which builds the connection the
        /// queries run on.
        /// </summary>
        public clsConsultas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Reuses a ConexaoSqlClient the caller already holds, so these queries run on that same
        /// connection instead of opening a new one.
        /// </summary>
        public clsConsultas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Privada

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        private void Excluir()
        {
        }
        #endregion Privada
        
        /// <summary>
        /// Loads visits for a seller between two dates, both bound as DateTime. The seller id goes
        /// in as Char and is not checked here.
        /// </summary>
        public DataTable Consulta_Visitas(string sIDVendedor, DateTime dtDataIncial , DateTime dtDataFinal)
        {
            // The Stored_Procedure object holds both the input parameters and, after the call, the
            // result in Retorno_DataSet. That is why the method reads its result from strProc and
            // not from the call's return value.
            Stored_Procedure strProc = new Stored_Procedure("sp_clsVisitas_Carregar");
            strProc.Adicionar_Parametro("@ID", SqlDbType.Char, sIDVendedor, false);
            strProc.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false); 
            strProc.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);

            // Any exception from the call is passed through Erros.Traduzir_Erro and the translated
            // exception is thrown in its place. The same wrapping appears in every procedure-based
            // method below.
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            // Takes only the first result set; any further sets the procedure returns are ignored.
            // If the DataSet has no tables, Tables[0] throws IndexOutOfRangeException.
            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads the items of one visit, with the visit id given as a GUID string.
        /// </summary>
        public DataTable Consulta_Visitas_Itens(string sIDVisita)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsVisitas_Carregar_Itens");
            // Guid.Parse runs before the try block. A malformed id throws FormatException, and a
            // null id throws ArgumentNullException, straight to the caller without going through
            // Erros.Traduzir_Erro.
            strProc.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(sIDVisita), false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);}
            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Visitas_Clientes(string sIDVendedor)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsVisitas_Clientes_Carregar");
            strProc.Adicionar_Parametro("@Sell_Pkey", SqlDbType.Char, sIDVendedor, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Visitas_Clientes_Contatos(string sIDCliente)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsVisitas_Clientes_Contatos_Carregar");
            strProc.Adicionar_Parametro("@cont_fkey", SqlDbType.Char, sIDCliente, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns each distinct non-null cont_dept from Contact in ascending order, for example to
        /// fill a selection list. The SQL is fixed text and takes no input, so nothing is
        /// concatenated into it.
        /// </summary>
        public DataTable Contatos_Departamento()
        {
            string sSQL;

            sSQL = "select distinct cont_dept from Contact where cont_dept is not null order by cont_dept";

            // Unlike the procedure-based queries, this call is not inside a try block. Any
            // exception reaches the caller as thrown, without Erros.Traduzir_Erro.
            DataSet ds = myConexao.Carregar_DataSet(sSQL);

            return ds.Tables[0]; 
        }

        /// <summary>
        /// Same pattern as Contatos_Departamento but over cont_posi. Returns distinct non-null
        /// positions, sorted, with no error translation.
        /// </summary>
        public DataTable Contatos_Cargo()
        {
            string sSQL;

            sSQL = "select distinct cont_posi from Contact where cont_posi is not null order by cont_posi";

            DataSet ds = myConexao.Carregar_DataSet(sSQL);

            return ds.Tables[0];
        }

        public DataTable Consulta_Visitas_Vendedor(string sIDVendedor)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsVisitas_Vendedor_Carregar");
            strProc.Adicionar_Parametro("@Sell_Pkey", SqlDbType.Char, sIDVendedor, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);}

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Km_Dia(string sIDUsuario)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_EVRANO_Consulta_Km_Dia");
            strProc.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sIDUsuario, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Takes no parameters; returns whatever the department procedure yields, first table only.
        /// </summary>
        public DataTable Consulta_Kaizen_Departamento()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_EVRANO_clsKaizen_Departamento_Carregar");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless lookup of the return types used with Kaizen records.
        /// </summary>
        public DataTable Consulta_Kaizen_Tipo_Retorno()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_EVRANO_clsKaizen_Kaizen_Tipo_Retorno_Carregar");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }
        public DataTable Consulta_Notas_Exportacao_Propria(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Propria_Exportacao_Carregar");
            strProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Same date-range binding as Consulta_Notas_Exportacao_Propria, sent to the third-party
        /// export procedure.
        /// </summary>
        public DataTable Consulta_Notas_Exportacao_Terceiro(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Terceiros_Exportacao_Carregar");
            strProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Item-level rows for the export notes in the same date range. Callers match these to the
        /// header queries above by their own keys.
        /// </summary>
        public DataTable Consulta_Notas_Exportacao_Itens(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Exportacao_Itens_Carregar");
            strProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all clients with no filter, so the size of the result depends entirely on the
        /// table behind the procedure.
        /// </summary>
        public DataTable Consulta_Clientes()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsClientes_Carregar_Todos");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all client contracts, unfiltered.
        /// </summary>
        public DataTable Consulta_Clientes_Contratos()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsClientes_Contrato_Carregar_Todos");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// OS closing report filtered by seller, date range and client. The client argument is the
        /// only one rewritten before binding.
        /// </summary>
        public DataTable Consulta_OS_Fechamento(string sIDVendedor, DateTime dtDataIncial, DateTime dtDataFinal, string idCliente)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_OS_Fechamento_Carregar");
            strProc.Adicionar_Parametro("@ID", SqlDbType.Char, sIDVendedor, false);
            strProc.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            // Trim makes an all-whitespace id count as empty. For example, "   " trims to "" and
            // is replaced, while "C01 " is sent unchanged with its trailing space. A null
            // idCliente throws NullReferenceException here, before the procedure is called.
            if(idCliente.Trim() == String.Empty)
            {
              idCliente = "Todos";
            }
            strProc.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, idCliente, false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Contracts whose dates fall in the given range, as the procedure defines it; only the two
        /// DateTime parameters are sent.
        /// </summary>
        public DataTable Consulta_Contratos(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Contratos_Carregar");
            strProc.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// OS query by employee, dates and client. Unlike Consulta_OS_Fechamento, a blank client
        /// string is passed as is, with no substitution.
        /// </summary>
        public DataTable Consulta_OS(string sIDUsuario, DateTime dtDataIncial, DateTime dtDataFinal, string sCliente)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_OS_Carregar");
            strProc.Adicionar_Parametro("@oser_empl_fkey", SqlDbType.Char, sIDUsuario, false);
            strProc.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            strProc.Adicionar_Parametro("@Cliente", SqlDbType.VarChar, sCliente, false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads the time entries of one OS, keyed by its GUID. Guid.Parse runs before the try, as
        /// in the other GUID-based methods.
        /// </summary>
        public DataTable Consulta_OS_Apontamentos(string sID_OS)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_OS_Apontamentos_Carregar");
            strProc.Adicionar_Parametro("@osap_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sID_OS), false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Apontamentos(DateTime dtDataIncial, DateTime dtDataFinal, string sCliente, string sTecnico)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Apontamentos_Carregar");
            strProc.Adicionar_Parametro("@Tecnico", SqlDbType.Char, sTecnico, false);
            strProc.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            strProc.Adicionar_Parametro("@Cliente", SqlDbType.VarChar, sCliente, false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless product listing from the Vtex-named procedure.
        /// </summary>
        public DataTable Consulta_Produtos_Vtex()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Produtos_Vtex_Carregar");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless listing of the product lines, from a separate procedure.
        /// </summary>
        public DataTable Consulta_Linha_Produtos_Vtex()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Linha_Produto_Vtex_Carregar");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Resposta_SAC(string sIdSac)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Resposta_SAC");
            strProc.Adicionar_Parametro("@sacce_id", SqlDbType.UniqueIdentifier, Guid.Parse(sIdSac), false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Perguntas_Resposta_SAC(string sIdSac)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Perguntas_Resposta_SAC");
            strProc.Adicionar_Parametro("@saccp_id", SqlDbType.UniqueIdentifier, Guid.Parse(sIdSac), false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads Conquiste orders for a period and type, then derives a readable status for each
        /// row from the integration flag and the returned message.
        /// </summary>
        public DataTable Consulta_Pedido_Conquiste(DateTime dtDataIncial, DateTime dtDataFinal, eTipo_Pedido_Conquiste eTipo)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Pedido_Conquiste_Carregar");
            strProc.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            strProc.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);
            // The enum is sent as its member name through ToString(), so renaming a member of
            // eTipo_Pedido_Conquiste changes the text the procedure receives.
            strProc.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, eTipo.ToString(), false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }
            // Unlike the other queries, the table is kept in a variable because it is changed
            // before being returned.
            DataTable dt = strProc.Retorno_DataSet.Tables[0];
            // Adds an untyped (string) column to every row. If the procedure already returns a
            // column named Situacao, Add throws DuplicateNameException.
            dt.Columns.Add("Situacao");
            // Seta a situação conforme codições para melhor entendimento.
            foreach (DataRow row in dt.Rows)
            {
                // A DBNull flag renders as "" through ToString(), so rows with no integration flag
                // skip to the final else and become "Pendente de Envio".
                if (row["conin_integrado"].ToString().Trim() != "")
                {
                    // Convert.ToBoolean needs a value it can read as a boolean, such as a bit
                    // column or the text "True"/"False". Any other non-empty text throws
                    // FormatException here, outside any try.
                    if (Convert.ToBoolean(row["conin_integrado"]))
                    {
                        row["Situacao"] = "Concluído";
                    }
                    else if (row["Retorno"].ToString().Trim() != "")
                    {
                        // The message checks run in order and the first match wins. A message that
                        // holds both "inválida" and the "já exite para esse Associado" text gets
                        // "Pendente Fenvetor", not "Concluído". IndexOf is case-sensitive, so only
                        // the exact spellings in these literals match.
                        if (row["Retorno"].ToString().IndexOf("Profissional não encontrado") > -1)
                        {
                            // The returned message says the professional was not found, so the row
                            // stays pending on that side and is not marked for resend.
                            row["Situacao"] = "Pendente Fenvetor";
                        }
                        else if (row["Retorno"].ToString().IndexOf("inválida") > -1)
                        {
                            row["Situacao"] = "Pendente Fenvetor";
                        }
                        else if (row["Retorno"].ToString().IndexOf("já exite para esse Associado") > -1)
                        {
                            // A message saying the record already exists for the member counts as
                            // done, even though the integration flag is false.
                            row["Situacao"] = "Concluído";
                        }
                        else
                        {
                            // A non-empty message that matches none of the known texts falls back
                            // to needing a resend.
                            row["Situacao"] = "Pendente de Envio";
                        }
                    }
                    else
                    {
                        // Flag present and false with an empty message: the row has not been
                        // processed yet.
                        row["Situacao"] = "Pendente de Envio";
                    }
                }
                else
                {
                    // Covers rows where the integration flag itself is empty or null.
                    row["Situacao"] = "Pendente de Envio";
                }
            }
            // Marks every row Unchanged, so the Situacao values filled in above do not show up as
            // pending edits in a later GetChanges or adapter update.
            dt.AcceptChanges();

            return dt;
        }

        public DataTable Consulta_Pedido_Numero_Conquiste(string sPedido)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Pedido_Numero_Conquiste_Carregar");
            strProc.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, sPedido, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same document-number binding as Consulta_Pedido_Numero_Conquiste, but grouped by
        /// participant in a different procedure.
        /// </summary>
        public DataTable Consulta_Pedido_Numero_Por_Participante(string sPedido)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Pedido_Numero_Por_Participante");
            strProc.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, sPedido, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Pedido_ID_Por_Participante(string sID)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsultas_Pedido_ID_Por_Participante");
            strProc.Adicionar_Parametro("@selo_pkey", SqlDbType.Char, sID, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all security events with no filter; the items of each are fetched separately.
        /// </summary>
        public DataTable Consulta_Security_Events()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Security_Events_Carregar");

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads the items of one security event. The event key must be a GUID string, parsed
        /// before the call.
        /// </summary>
        public DataTable Consulta_Security_Events_Item_Carregar(string sSevi_Seev_Fkey)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Security_Events_Item_Carregar");
            strProc.Adicionar_Parametro("@sevi_seev_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSevi_Seev_Fkey), false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless load of the notes available for settlement.
        /// </summary>
        public DataTable Consulta_Baixa_Nota_Carregar()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Baixa_Nota_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Lists the products for the site, with no filter.
        /// </summary>
        public DataTable Consulta_Produtos_Site()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Produtos_Site_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Lists the items of site orders, with no filter.
        /// </summary>
        public DataTable Consulta_Itens_Pedido_Site()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Itens_Pedido_Site_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_CSA_Produtos(string sCust_pkey)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_CSA_Produtos_Carregar");
            strProc.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCust_pkey, false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_CSA_Cliente_Endereco(string sCust_pkey)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_CSA_Cliente_Endereco_Carregar");
            strProc.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCust_pkey, false);


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all CSA order items, with no filter.
        /// </summary>
        public DataTable Consulta_CSA_Itens_Pedido()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_CSA_Itens_Pedido_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless listing for the technical/production operators; the procedure name is
        /// spelled as written.
        /// </summary>
        public DataTable Consulta_Operador_Tecnico()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Techinical_Production_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Lists the people who can be responsible for an OS, with no filter.
        /// </summary>
        public DataTable Consulta_Responsavel_OS()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Responsavel_OS_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads the allocation of one order's items. The order GUID is parsed before the call, and
        /// a fixed second key is always added.
        /// </summary>
        public DataTable Consulta_Pedido_Empenho(string sIDPedido)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Pedido_Empenho_Carregar");
            strProc.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sIDPedido), false);
            // This literal is sent on every call, whatever the input, so callers cannot change
            // this filter. Consulta_CSA_Pedido_Empenho sends the same value.
            strProc.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, "01001", false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same bindings as Consulta_Pedido_Empenho, including the fixed literal, but against the
        /// CSA procedure.
        /// </summary>
        public DataTable Consulta_CSA_Pedido_Empenho(string sIDPedido)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_CSA_Pedido_Empenho_Carregar");
            strProc.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sIDPedido), false);
            strProc.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, "01001", false);

            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all purchase orders; the items of each come from
        /// Consulta_Pedidos_Compra_Item_Carregar.
        /// </summary>
        public DataTable Consulta_Pedidos_Compra_Carregar()
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Carregar");


            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }


        /// <summary>
        /// Loads the items of one purchase order. The key is bound as Char text, not parsed as a
        /// GUID, so any string reaches the procedure as is.
        /// </summary>
        public DataTable Consulta_Pedidos_Compra_Item_Carregar(string sbuoi_buyo_fkey)
        {
            Stored_Procedure strProc = new Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Itens_Carregar");
            strProc.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, sbuoi_buyo_fkey, false);
            try { myConexao.Carregar_Stored_Procedure(strProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }

            catch (Exception objException) { throw Erros.Traduzir_Erro(objException); }

            return strProc.Retorno_DataSet.Tables[0];
        }
    }
}
