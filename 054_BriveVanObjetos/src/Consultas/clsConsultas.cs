/*
 * Runs a set of database queries for the rest of the program and hands each result back as a
 * DataTable. Nearly every query method follows the same path: it names a Stored_Procedure,
 * attaches typed parameters, executes it on the inherited myConexao with failures passed through
 * Traduzir_Erro, loads the results as a DataSet, calls Fechar, and returns the first table.
 * Contatos_Departamento and Contatos_Cargo instead send inline SQL through Carregar_DataSet.
 * Consulta_Pedido_Conquiste also derives a status column from each returned row. All methods share
 * the one myConexao from the base class, so calls on an instance run one after another through it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using EVRANO;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// The myConexao used by every query comes from ClasseBase, along with the session. This class
    /// adds only query methods and constructors that pass their arguments to the base.
    /// </summary>
    public class clsConsultas : ClasseBase
    {
        /// <summary>
        /// Being private, this constructor keeps outside code from building the class from a
        /// session alone. Callers must use one of the two public constructors, which also give a
        /// connection string or a connection object.
        /// </summary>
        private clsConsultas(clsSessao objSessao) :
            base(objSessao)
        {

        }

        /// <summary>
        /// Passes the session and connection string to the base unchanged, and myConexao is
        /// prepared there.
        /// </summary>
        public clsConsultas(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Hands an existing ConexaoSqlClient to the base instead of a connection string.
        /// </summary>
        public clsConsultas(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }

        #region "Comandos de Formulario"

        private void Salvar()
        { }

        private void Carregar()
        { }

        private void Excluir()
        { }
        #endregion

        #region "Comandos de Consulta"


        /// <summary>
        /// Sends the seller ID as Char and the two dates as DateTime. Whether the bounds are
        /// inclusive is decided inside sp_clsVisitas_Carregar, not here.
        /// </summary>
        public DataTable Consulta_Visitas(string sIDVendedor, DateTime dtDataIncial, DateTime dtDataFinal)
        {
            // The procedure is looked up by this exact name at execution, so renaming it in the
            // database breaks this method at run time, not at compile time.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsVisitas_Carregar");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, sIDVendedor, false);
            objStored_Procedure.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);

            try
            {
                // Only this execute step sits inside the try. Any exception it raises is replaced
                // by the result of Traduzir_Erro before it reaches the caller.
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            // Results are read back as a DataSet, so a procedure may return several result sets.
            // The load step is outside the try, so exceptions raised here reach the caller as
            // thrown.
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // The rows are already held in the DataSet at this point, so the table returned below
            // stays usable after Fechar.
            myConexao.Fechar();

            // Returns only the first result set. If the procedure returns no result set, the
            // Tables[0] indexer throws.
            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Guid.Parse runs before any database work. A malformed ID such as "abc" throws
        /// FormatException, and a null one throws ArgumentNullException. Both fall outside the try,
        /// so they are not translated.
        /// </summary>
        public DataTable Consulta_Visitas_Itens(string sIDVisita)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsVisitas_Carregar_Itens");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(sIDVisita), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Visitas_Clientes(string sIDVendedor)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsVisitas_Clientes_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Sell_Pkey", SqlDbType.Char, sIDVendedor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Visitas_Clientes_Contatos(string sIDCliente)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsVisitas_Clientes_Contatos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@cont_fkey", SqlDbType.Char, sIDCliente, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Unlike the procedure-based methods, this one builds plain SQL with no parameters and
        /// does not call Fechar. DISTINCT collapses repeated departments, NULLs are filtered out,
        /// and the list comes back sorted alphabetically.
        /// </summary>
        public DataTable Contatos_Departamento()
        {
            string sql = "select distinct cont_dept from Contact where cont_dept is not null order by cont_dept";
            DataSet ds = myConexao.Carregar_DataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Same pattern as Contatos_Departamento but over cont_posi. A cont_posi shared by many
        /// contacts appears once, and rows where it is NULL are left out.
        /// </summary>
        public DataTable Contatos_Cargo()
        {
            string sql = "select distinct cont_posi from Contact where cont_posi is not null order by cont_posi";
            DataSet ds = myConexao.Carregar_DataSet(sql);
            return ds.Tables[0];
        }

        public DataTable Consulta_Visitas_Vendedor(string sIDVendedor)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsVisitas_Vendedor_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Sell_Pkey", SqlDbType.Char, sIDVendedor, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Km_Dia(string sIDUsuario)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_Consulta_Km_Dia");

            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, sIDUsuario, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Takes no parameters, so the procedure's full result is returned as its first table.
        /// </summary>
        public DataTable Consulta_Kaizen_Departamento()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsKaizen_Departamento_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless like Consulta_Kaizen_Departamento. The same execute, load, close and
        /// first-table steps apply.
        /// </summary>
        public DataTable Consulta_Kaizen_Tipo_Retorno()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsKaizen_Kaizen_Tipo_Retorno_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Notas_Exportacao_Propria(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Propria_Exportacao_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Same date-range shape as Consulta_Notas_Exportacao_Propria, but it runs the procedure
        /// for third-party exports.
        /// </summary>
        public DataTable Consulta_Notas_Exportacao_Terceiro(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Terceiros_Exportacao_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Returns item rows for exports in the range, run through a separate procedure from the
        /// header queries above.
        /// </summary>
        public DataTable Consulta_Notas_Exportacao_Itens(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Exportacao_Itens_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads all clients with no filter, so the table size grows with the client base.
        /// </summary>
        public DataTable Consulta_Clientes()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsClientes_Carregar_Todos");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads contract data for all clients, with no parameters.
        /// </summary>
        public DataTable Consulta_Clientes_Contratos()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsClientes_Contrato_Carregar_Todos");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Takes a seller ID, a date range and a client key. The client key gets a default
        /// substitution before it is sent.
        /// </summary>
        public DataTable Consulta_OS_Fechamento(string sIDVendedor, DateTime dtDataIncial, DateTime dtDataFinal,string idCliente)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_OS_Fechamento_Carregar");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, sIDVendedor, false);
            objStored_Procedure.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);

            if (idCliente.Trim() == string.Empty) idCliente = "Todos";

            // The client key goes as VarChar, so its length is not fixed the way the Char
            // parameters are.
            objStored_Procedure.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, idCliente, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads contracts within a date range and sends no other filter.
        /// </summary>
        public DataTable Consulta_Contratos(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Contratos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_OS(string sIDUsuario, DateTime dtDataIncial, DateTime dtDataFinal, string sCliente)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_OS_Carregar");

            objStored_Procedure.Adicionar_Parametro("@oser_empl_fkey", SqlDbType.Char, sIDUsuario, false);
            objStored_Procedure.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            objStored_Procedure.Adicionar_Parametro("@Cliente", SqlDbType.VarChar, sCliente, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// The OS ID must be a parseable GUID string. It is converted before the procedure runs,
        /// the same way as in Consulta_Visitas_Itens.
        /// </summary>
        public DataTable Consulta_OS_Apontamentos(string sID_OS)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_OS_Apontamentos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@osap_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sID_OS), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameters are added in the order technician, dates, client, which differs from the
        /// method's own argument order. Callers must still pass dates first, then client, then
        /// technician.
        /// </summary>
        public DataTable Consulta_Apontamentos(DateTime dtDataIncial, DateTime dtDataFinal, string sCliente, string sTecnico)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Apontamentos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Tecnico", SqlDbType.Char, sTecnico, false);
            objStored_Procedure.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, dtDataFinal, false);
            objStored_Procedure.Adicionar_Parametro("@Cliente", SqlDbType.VarChar, sCliente, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the product list for the Vtex query.
        /// </summary>
        public DataTable Consulta_Produtos_Vtex()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Produtos_Vtex_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the product lines for the Vtex query.
        /// </summary>
        public DataTable Consulta_Linha_Produtos_Vtex()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Linha_Produto_Vtex_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Resposta_SAC(string sIdSac)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Resposta_SAC");

            objStored_Procedure.Adicionar_Parametro("@sacce_id", SqlDbType.UniqueIdentifier, Guid.Parse(sIdSac), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_Perguntas_Resposta_SAC(string sIdSac)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Perguntas_Resposta_SAC");

            objStored_Procedure.Adicionar_Parametro("@saccp_id", SqlDbType.UniqueIdentifier, Guid.Parse(sIdSac), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Loads orders in a date range filtered by type, then adds a derived Situacao text column
        /// to every row before returning the table.
        /// </summary>
        public DataTable Consulta_Pedido_Conquiste(DateTime dtDataIncial, DateTime dtDataFinal, eTipo_Pedido_Conquiste eTipo)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Pedido_Conquiste_Carregar");

            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dtDataIncial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dtDataFinal, false);
            // The enum is sent by its member name through ToString(), so renaming an
            // eTipo_Pedido_Conquiste member changes the value the procedure receives.
            objStored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, eTipo.ToString(), false);
            DataTable dt;

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            dt = objStored_Procedure.Retorno_DataSet.Tables[0];
            // Add with only a name creates a string column whose cells start as DBNull. If the
            // procedure already returns a column named Situacao, Add throws
            // DuplicateNameException.
            dt.Columns.Add("Situacao");

            // Each row gets exactly one Situacao value. For example, conin_integrado = true gives
            // "Concluído". A value of false with Retorno "Profissional não encontrado" gives
            // "Pendente Fenvetor". A value of false with an empty Retorno gives "Pendente de
            // Envio".
            foreach(DataRow r in dt.Rows)
            {
                // A NULL conin_integrado is DBNull, whose ToString() is "", so such rows take the
                // outer else and become "Pendente de Envio".
                if(r["conin_integrado"].ToString().Trim() != "")
                {
                    // Convert.ToBoolean accepts a bool, a number, or the strings "True" and
                    // "False". Any other non-empty text makes it throw FormatException and stops
                    // the whole loop.
                    if(Convert.ToBoolean(r["conin_integrado"]))
                    {
                        r["Situacao"] = "Concluído";
                    }
                    else
                    {
                        // Reached only when conin_integrado is false. A NULL or blank Retorno
                        // counts as no message and yields "Pendente de Envio".
                        if (r["Retorno"].ToString().Trim() != "")
                        {
                            // Two different messages both lead to "Pendente Fenvetor". A message
                            // containing both is caught here first, and the result is the same
                            // either way.
                            if(r["Retorno"].ToString().IndexOf("Profissional não encontrado") > -1)
                            {
                                r["Situacao"] = "Pendente Fenvetor";
                            }
                            else if(r["Retorno"].ToString().IndexOf("inválida") > -1)
                            {
                                r["Situacao"] = "Pendente Fenvetor";
                            }
                            else if(r["Retorno"].ToString().IndexOf("já exite para esse Associado") > -1)
                            {
                                // The row is reported as "Concluído" when Retorno contains this
                                // exact text, even though conin_integrado is false. IndexOf is
                                // case-sensitive, so a message differing only in case or accents
                                // falls through to "Pendente de Envio".
                                r["Situacao"] = "Concluído";
                            }
                            else
                            {
                                // Any non-empty Retorno that matches none of the three phrases is
                                // treated as still waiting to be sent.
                                r["Situacao"] = "Pendente de Envio";
                            }

                        }
                        else
                        {
                            r["Situacao"] = "Pendente de Envio";
                        }
                    }
                }
                else
                {
                    r["Situacao"] = "Pendente de Envio";
                }
            }

            // The Situacao writes left every row in the Modified state. AcceptChanges marks them
            // Unchanged, so the derived column is not taken for pending edits by code that
            // inspects RowState.
            dt.AcceptChanges();

            return dt;
        }

        public DataTable Consulta_Pedido_Numero_Conquiste(string sPedido)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Pedido_Numero_Conquiste_Carregar");

            objStored_Procedure.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, sPedido, false);            

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Takes the same document number as Consulta_Pedido_Numero_Conquiste but runs a different
        /// procedure.
        /// </summary>
        public DataTable Consulta_Pedido_Numero_Por_Participante(string sPedido)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Pedido_Numero_Por_Participante");

            objStored_Procedure.Adicionar_Parametro("@selo_docu_numb", SqlDbType.Char, sPedido, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// The order key is sent as Char without Guid.Parse, so no format check happens in this
        /// method, unlike the GUID-based lookups.
        /// </summary>
        public DataTable Consulta_Pedido_ID_Por_Participante(string sID)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsultas_Pedido_ID_Por_Participante");

            objStored_Procedure.Adicionar_Parametro("@selo_pkey", SqlDbType.Char, sID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the list of security events.
        /// </summary>
        public DataTable Consulta_Security_Events()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Security_Events_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// The event key is parsed to a GUID before the call, so a malformed key throws
        /// FormatException outside the try.
        /// </summary>
        public DataTable Consulta_Security_Events_Item_Carregar(string sSevi_Seev_Fkey)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Security_Events_Item_Carregar");

            objStored_Procedure.Adicionar_Parametro("@sevi_seev_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSevi_Seev_Fkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the data for the Baixa_Nota query.
        /// </summary>
        public DataTable Consulta_Baixa_Nota_Carregar()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Baixa_Nota_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the site product list.
        /// </summary>
        public DataTable Consulta_Produtos_Site()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Produtos_Site_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads site order items, with no order filter sent.
        /// </summary>
        public DataTable Consulta_Itens_Pedido_Site()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Itens_Pedido_Site_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_CSA_Produtos(string sCust_pkey)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_CSA_Produtos_Carregar");

            objStored_Procedure.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCust_pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Takes the same client key and parameter name as Consulta_CSA_Produtos but returns that
        /// client's address data.
        /// </summary>
        public DataTable Consulta_CSA_Cliente_Endereco(string sCust_pkey)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_CSA_Cliente_Endereco_Carregar");

            objStored_Procedure.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCust_pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads CSA order items with no filter sent.
        /// </summary>
        public DataTable Consulta_CSA_Itens_Pedido()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_CSA_Itens_Pedido_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the operator and technician list through
        /// sp_clsConsulta_Techinical_Production_Carregar, whose name must stay spelled as the
        /// database has it.
        /// </summary>
        public DataTable Consulta_Operador_Tecnico()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Techinical_Production_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the people who can be responsible for an OS.
        /// </summary>
        public DataTable Consulta_Responsavel_OS()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Responsavel_OS_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// The order ID must be a GUID string. It is parsed before the try, so bad input fails with
        /// FormatException, not a translated error.
        /// </summary>
        public DataTable Consulta_Pedido_Empenho(string sIDPedido)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Pedido_Empenho_Carregar");

            objStored_Procedure.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sIDPedido), false);
            // @selo_sopo_fkey is always sent as the fixed value "01001", so callers cannot choose
            // it.
            objStored_Procedure.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, "01001", false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public DataTable Consulta_CSA_Pedido_Empenho(string sIDPedido)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_CSA_Pedido_Empenho_Carregar");

            objStored_Procedure.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sIDPedido), false);
            objStored_Procedure.Adicionar_Parametro("@selo_sopo_fkey", SqlDbType.Char, "01001", false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Parameterless. It loads the purchase orders.
        /// </summary>
        public DataTable Consulta_Pedidos_Compra_Carregar()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Carregar");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// The purchase-order key is sent as Char with no parsing. Pair this with a key taken from
        /// the result of Consulta_Pedidos_Compra_Carregar to load that order's items.
        /// </summary>
        public DataTable Consulta_Pedidos_Compra_Item_Carregar(string sbuoi_buyo_fkey)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Itens_Carregar");

            objStored_Procedure.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, sbuoi_buyo_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex_)
            { throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex_)); }
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myConexao.Fechar();

            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        #endregion
    }
}
