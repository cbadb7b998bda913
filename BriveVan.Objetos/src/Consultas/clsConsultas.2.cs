using System;
using BriveVan.Dominio;
using System.Data;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// Read-only query class. Each public method runs one stored procedure or SQL command on the
    /// inherited connection and returns the first table of the result, so every procedure must
    /// return at least one result set.
    /// </summary>
    public class clsConsultas : ClasseBase
    {
        #region Contrutor

        /// <summary>
        /// Private, so callers must supply either a connection string or an existing connection.
        /// </summary>
        private clsConsultas(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Builds its own connection from the given connection string.
        /// </summary>
        public clsConsultas(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Reuses a connection that already exists, for example one shared with other objects.
        /// </summary>
        public clsConsultas(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion Contrutor

        private void Salvar()
        {

        }

        private void Carregar()
        {

        }

        private void Excluir()
        {

        }
        /// <summary>
        /// Carregar consulta de Prospecção e visitas
        /// </summary>
        /// <param name="sIDVendedor"></param>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <returns></returns>
        public DataTable Consulta_Visitas(string sIDVendedor, DateTime dtDataIncial, DateTime dtDataFinal)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsVisitas_Carregar");
            // The seller id is sent as Char, so the procedure receives it padded to the
            // parameter's fixed length.
            spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, sIDVendedor);
            spCarregar.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, dtDataFinal);

            try
            {
                // Any database failure is passed through Traduzir_Erro, so callers see the
                // translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar 

        /// <summary>
        /// Carregar consulta dos itens da visita
        /// </summary>
        /// <param name="sIDVisita"></param>
        /// <returns></returns>
        public DataTable Consulta_Visitas_Itens(string sIDVisita)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsVisitas_Carregar_Itens");
            // Guid.Parse runs before the try block, so a null or malformed id throws
            // ArgumentNullException or FormatException directly, without going through
            // Traduzir_Erro.
            spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sIDVisita));

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do CarregarItens 

        /// <summary>
        /// Carregar consulta dos Clientes do vendedor
        /// </summary>
        /// <param name="sIDVendedor"></param>
        /// <returns></returns>
        public DataTable Consulta_Visitas_Clientes(string sIDVendedor)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsVisitas_Clientes_Carregar");
            spCarregar.Adicionar_Parametro("@Sell_Pkey", System.Data.SqlDbType.Char, sIDVendedor);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar Clientes 

        /// <summary>
        /// Carregar consulta de Contatos dos Clientes
        /// </summary>
        /// <param name="sIDCliente"></param>
        /// <returns></returns>
        public DataTable Consulta_Visitas_Clientes_Contatos(string sIDCliente)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsVisitas_Clientes_Contatos_Carregar");
            spCarregar.Adicionar_Parametro("@cont_fkey", System.Data.SqlDbType.Char, sIDCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar Clientes Contatos

        /// <summary>
        /// Consulta de Departamento dos Contatos
        /// </summary>
        /// <returns></returns>
        public DataTable Contatos_Departamento()
        {
            // Plain SQL with no try/catch, so errors here reach the caller untranslated. Null
            // departments are left out and each value appears once, in sorted order.
            string sComando_SQL = "select distinct cont_dept from Contact where cont_dept is not null order by cont_dept";

            DataSet dsRetorno = myConexao.Carregar_DataSet(sComando_SQL);
            return dsRetorno.Tables[0];
        }//Fim do Contatos_Departamento

        /// <summary>
        /// Consulta de Cargo dos Contatos
        /// </summary>
        /// <returns></returns>
        public DataTable Contatos_Cargo()
        {
            // Same pattern as the department list: distinct non-null positions, sorted, and errors
            // are not translated.
            string sComando_SQL = "select distinct cont_posi from Contact where cont_posi is not null order by cont_posi";

            DataSet dsRetorno = myConexao.Carregar_DataSet(sComando_SQL);
            return dsRetorno.Tables[0];
        }//Fim do Contatos_Cargo

        /// <summary>
        /// Carregar consulta dos Clientes do vendedor por tipo de cliente
        /// </summary>
        /// <param name="sIDVendedor"></param>
        /// <returns></returns>
        public DataTable Consulta_Visitas_Vendedor(string sIDVendedor)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsVisitas_Vendedor_Carregar");
            spCarregar.Adicionar_Parametro("@Sell_Pkey", System.Data.SqlDbType.Char, sIDVendedor);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar

        /// <summary>
        /// Carregar consulta dos km por usuario por Dia
        /// </summary>
        /// <param name="sIDUsuario"></param>
        /// <returns></returns>
        public DataTable Consulta_Km_Dia(string sIDUsuario)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_EVRANO_Consulta_Km_Dia");
            spCarregar.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, sIDUsuario);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar

        /// <summary>
        /// Carregar Kaizen Departamento
        /// </summary>
        public DataTable Consulta_Kaizen_Departamento()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_EVRANO_clsKaizen_Departamento_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar

        /// <summary>
        /// Carregar Kaizen Kaizen_Tipo_Retorno
        /// </summary>
        public DataTable Consulta_Kaizen_Tipo_Retorno()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_EVRANO_clsKaizen_Kaizen_Tipo_Retorno_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Carregar

        /// <summary>
        /// Consulta_Notas_Exportacao_Propria
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <returns></returns>
        public DataTable Consulta_Notas_Exportacao_Propria(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Propria_Exportacao_Carregar");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtDataFinal);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Notas_Exportacao_Propria

        /// <summary>
        /// Consulta_Notas_Exportacao_Terceiro
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <returns></returns>
        public DataTable Consulta_Notas_Exportacao_Terceiro(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Terceiros_Exportacao_Carregar");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtDataFinal);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Notas_Exportacao_Terceiro

        /// <summary>
        /// Consulta_Notas_Exportacao_Itens
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <returns></returns>
        public DataTable Consulta_Notas_Exportacao_Itens(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Exportacao_Itens_Carregar");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtDataFinal);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Notas_Exportacao_Itens

        /// <summary>
        /// Consulta_Clientes
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Clientes()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsClientes_Carregar_Todos");
            
            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Clientes

        /// <summary>
        /// Consulta_Clientes_Contratos
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Clientes_Contratos()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsClientes_Contrato_Carregar_Todos");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Clientes_Contratos

        /// <summary>
        /// Carregar consulta das OS de acordo com o fechamento
        /// </summary>
        /// <param name="sIDVendedor"></param>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <param name="idCliente"></param>
        /// <returns></returns>
        public DataTable Consulta_OS_Fechamento(string sIDVendedor, DateTime dtDataIncial, DateTime dtDataFinal, string idCliente)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_OS_Fechamento_Carregar");
            spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, sIDVendedor);
            spCarregar.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, dtDataFinal);
            if (idCliente.Trim() == string.Empty)
                idCliente = "Todos";
            spCarregar.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.VarChar, idCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_OS_Fechamento

        /// <summary>
        /// Carregar consulta de Contratos
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <returns></returns>
        public DataTable Consulta_Contratos(DateTime dtDataIncial, DateTime dtDataFinal)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Contratos_Carregar");
            spCarregar.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, dtDataFinal);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Contratos 

        /// <summary>
        /// Carregar consulta de OS
        /// </summary>
        /// <param name="sIDUsuario"></param>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <param name="sCliente"></param>
        /// <returns></returns>
        public DataTable Consulta_OS(string sIDUsuario, DateTime dtDataIncial, DateTime dtDataFinal, string sCliente)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_OS_Carregar");
            spCarregar.Adicionar_Parametro("@oser_empl_fkey", System.Data.SqlDbType.Char, sIDUsuario);
            spCarregar.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, dtDataFinal);
            // The client filter is passed exactly as received; unlike Consulta_OS_Fechamento, a
            // blank value is not replaced here.
            spCarregar.Adicionar_Parametro("@Cliente", System.Data.SqlDbType.VarChar, sCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_OS 

        /// <summary>
        /// Carregar consulta de apontamentos da OS
        /// </summary>
        /// <param name="sID_OS"></param>
        /// <returns></returns>
        public DataTable Consulta_OS_Apontamentos(string sID_OS)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_OS_Apontamentos_Carregar");
            // Guid.Parse is outside the try block, so an invalid order id fails before the
            // database is reached and its error is not translated.
            spCarregar.Adicionar_Parametro("@osap_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sID_OS));

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_OS_Apontamentos 

        /// <summary>
        /// Carregar consulta de apontamentos
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <param name="sCliente"></param>
        /// <param name="sTecnico"></param>
        /// <returns></returns>
        public DataTable Consulta_Apontamentos(DateTime dtDataIncial, DateTime dtDataFinal, string sCliente, string sTecnico)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Apontamentos_Carregar");
            // Parameters are added by name, so the order differs from the method signature without
            // affecting the call.
            spCarregar.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.Char, sTecnico);
            spCarregar.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, dtDataFinal);
            spCarregar.Adicionar_Parametro("@Cliente", System.Data.SqlDbType.VarChar, sCliente);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Apontamentos 

        /// <summary>
        /// Consulta_Produtos_Vtex
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Produtos_Vtex()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Produtos_Vtex_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Produtos_Vtex

        /// <summary>
        /// Consulta_Linha_Produtos_Vtex
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Linha_Produtos_Vtex()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Linha_Produto_Vtex_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Linha_Produtos_Vtex

        /// <summary>
        /// Carregar consulta de Resposta do SAC (Fenvetor)
        /// </summary>
        /// <param name="sIdSac"></param>
        /// <returns></returns>

        public DataTable Consulta_Resposta_SAC(string sIdSac)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Resposta_SAC");
            // The id must be a valid Guid string; parsing happens before the try, so a parse error
            // is not translated.
            spCarregar.Adicionar_Parametro("@sacce_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sIdSac));

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Resposta_SAC

        /// <summary>
        /// Carregar consulta de Perguntas para Resposta do SAC(Fenvetor)
        /// </summary>
        /// <param name="sIdSac"></param>
        /// <returns></returns>

        public DataTable Consulta_Perguntas_Resposta_SAC(string sIdSac)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Perguntas_Resposta_SAC");
            // Same Guid rule as Consulta_Resposta_SAC, but the value goes to a differently named
            // key parameter.
            spCarregar.Adicionar_Parametro("@saccp_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sIdSac));

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Perguntas_Resposta_SAC

        /// <summary>
        /// Consulta_Pedido_Conquiste
        /// </summary>
        /// <param name="dtDataIncial"></param>
        /// <param name="dtDataFinal"></param>
        /// <param name="eTipo"></param>
        /// <returns></returns>
        public DataTable Consulta_Pedido_Conquiste(DateTime dtDataIncial, DateTime dtDataFinal, eTipo_Pedido_Conquiste eTipo)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Pedido_Conquiste_Carregar");
            spCarregar.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dtDataIncial);
            spCarregar.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dtDataFinal);
            // The enum member's name is sent as text, so renaming a member of
            // eTipo_Pedido_Conquiste changes the value the procedure receives.
            spCarregar.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, eTipo.ToString());

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            DataTable DataTable = spCarregar.Retorno_DataSet.Tables[0];

            // Situacao is not returned by the procedure; it is derived for each row below from
            // conin_integrado and Retorno.
            DataTable.Columns.Add("Situacao");

            foreach (DataRow Linha in DataTable.Rows)
            {
                // A DBNull value also gives an empty string here, so rows with no integration flag
                // end up as "Pendente de Envio".
                if (Linha["conin_integrado"].ToString().Trim() != "")
                {
                    // A non-empty value must be convertible to Boolean, otherwise
                    // Convert.ToBoolean throws and the whole query fails. This exception is not
                    // translated, because the loop is outside the try.
                    if (Convert.ToBoolean(Linha["conin_integrado"]))
                    {
                        Linha["Situacao"] = "Concluído";
                    }//Fim do if
                    else
                    {
                        // Only rows not yet integrated reach this point. The returned message
                        // decides the status, and an empty message means the order is still
                        // waiting to be sent.
                        if (Linha["Retorno"].ToString().Trim() != "")
                        {
                            // The checks run in order and the first match wins. IndexOf with a
                            // string argument is a case-sensitive, culture-sensitive search, so
                            // the message text must match exactly as written here.
                            if (Linha["Retorno"].ToString().IndexOf("Profissional não encontrado") > -1)
                            {
                                Linha["Situacao"] = "Pendente Fenvetor";

                            }//Fim do if
                            else
                            {
                                // This fragment also matches any longer message containing it, so
                                // other messages with this word are marked the same way.
                                if (Linha["Retorno"].ToString().IndexOf("inválida") > -1)
                                {
                                    Linha["Situacao"] = "Pendente Fenvetor";

                                }//Fim do if
                                else
                                {
                                    // A message matching this text is treated as already done, so
                                    // the row counts as "Concluído" even though the integration
                                    // flag is false.
                                    if (Linha["Retorno"].ToString().IndexOf("já exite para esse Associado") > -1)
                                    {
                                        Linha["Situacao"] = "Concluído";

                                    }//Fim do if
                                    else
                                    {
                                        // Any other non-empty message falls back to waiting to be
                                        // sent.
                                        Linha["Situacao"] = "Pendente de Envio";

                                    }//Fim do else
                                }//Fim do else
                            }//Fim do else
                        }//Fim do if
                        else
                        {
                            Linha["Situacao"] = "Pendente de Envio";

                        }//Fim do else
                    }//Fim do else
                }//Fim do if
                else
                {
                    Linha["Situacao"] = "Pendente de Envio";
                }//Fim do else
            }

            // Marks the Situacao values as the rows' original state, so the returned rows carry no
            // pending changes from this derivation.
            DataTable.AcceptChanges();

            return DataTable;
        }//Fim do Consulta_Pedido_Conquiste

        /// <summary>
        /// Consulta_Pedido_Numero_Conquiste
        /// </summary>
        /// <param name="sPedido"></param>
        /// <returns></returns>
        public DataTable Consulta_Pedido_Numero_Conquiste(string sPedido)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Pedido_Numero_Conquiste_Carregar");
            // The order number is sent as Char, so it is padded to the parameter length, the same
            // way as in the two lookups below.
            spCarregar.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.Char, sPedido);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            DataTable DataTable = spCarregar.Retorno_DataSet.Tables[0];

            return DataTable;
        }//Fim do Consulta_Pedido_Numero_Conquiste

        /// <summary>
        /// Consulta_Pedido_Numero_Por_Participante
        /// </summary>
        /// <param name="sPedido"></param>
        /// <returns></returns>
        public DataTable Consulta_Pedido_Numero_Por_Participante(string sPedido)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Pedido_Numero_Por_Participante");
            spCarregar.Adicionar_Parametro("@selo_docu_numb", System.Data.SqlDbType.Char, sPedido);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            DataTable DataTable = spCarregar.Retorno_DataSet.Tables[0];

            return DataTable;
        }//Fim do Consulta_Pedido_Numero_Por_Participante

        /// <summary>
        /// Consulta_Pedido_ID_Por_Participante
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public DataTable Consulta_Pedido_ID_Por_Participante(string sID)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsultas_Pedido_ID_Por_Participante");
            // Unlike the Guid keys elsewhere, this order key is sent as Char text and is not
            // parsed.
            spCarregar.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.Char, sID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            DataTable DataTable = spCarregar.Retorno_DataSet.Tables[0];

            return DataTable;
        }//Fim do Consulta_Pedido_ID_Por_Participante

        /// <summary>
        /// Consulta Security Events
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Security_Events()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Security_Events_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Security_Events

        /// <summary>
        /// Consulta Security Events Item
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Security_Events_Item_Carregar(string sSevi_Seev_Fkey)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Security_Events_Item_Carregar");
            // The key must be a valid Guid string; a bad value throws before the try block.
            spCarregar.Adicionar_Parametro("@sevi_seev_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sSevi_Seev_Fkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Security_Events_Item_Carregar

        /// <summary>
        /// Consulta_Baixa_Nota_Carregar
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Baixa_Nota_Carregar()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Baixa_Nota_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Baixa_Nota_Carregar

        /// <summary>
        /// Consulta_Produtos_Site
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Produtos_Site()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Produtos_Site_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Produtos_Site

        /// <summary>
        /// Consulta_Itens_Pedido_Site
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Itens_Pedido_Site()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Itens_Pedido_Site_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Itens_Pedido_Site
        
        /// <summary>
        /// Consulta_CSA_Produtos
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_CSA_Produtos(string sCust_pkey)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_CSA_Produtos_Carregar");
            // The client key is sent as Char, the same as in Consulta_CSA_Cliente_Endereco.
            spCarregar.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, sCust_pkey);
            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_CSA_Produtos

        /// <summary>
        /// Consulta_CSA_Cliente_Endereco
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_CSA_Cliente_Endereco(string sCust_pkey)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_CSA_Cliente_Endereco_Carregar");
            spCarregar.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, sCust_pkey);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_CSA_Cliente_Endereco

        /// <summary>
        /// Consulta_CSA_Itens_Pedido
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_CSA_Itens_Pedido()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_CSA_Itens_Pedido_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_CSA_Itens_Pedido

        /// <summary>
        /// Consulta_Operador_Tecnico
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Operador_Tecnico()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Techinical_Production_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Operador_Tecnico

        /// <summary>
        /// Consulta_Responsavel_OS
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Responsavel_OS()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Responsavel_OS_Carregar");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Responsavel_OS

        /// <summary>
        /// Consulta_Pedido_Empenho
        /// </summary>
        /// <param name="sIDPedido"></param>
        /// <returns></returns>
        public DataTable Consulta_Pedido_Empenho(string sIDPedido)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Pedido_Empenho_Carregar");
            // The order id is parsed before the try block, so a malformed value is not translated.
            spCarregar.Adicionar_Parametro("@seli_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sIDPedido));
            // This fixed code is always sent, the same value as in Consulta_CSA_Pedido_Empenho;
            // callers cannot choose another.
            spCarregar.Adicionar_Parametro("@selo_sopo_fkey", System.Data.SqlDbType.Char, "01001");
                        
            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Pedido_Empenho       

        /// <summary>
        /// Consulta_CSA_Pedido_Empenho
        /// </summary>
        /// <param name="sIDPedido"></param>
        /// <returns></returns>
        public DataTable Consulta_CSA_Pedido_Empenho(string sIDPedido)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_CSA_Pedido_Empenho_Carregar");
            spCarregar.Adicionar_Parametro("@seli_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sIDPedido));
            // The same fixed code as in Consulta_Pedido_Empenho; if it changes, both methods must
            // change together.
            spCarregar.Adicionar_Parametro("@selo_sopo_fkey", System.Data.SqlDbType.Char, "01001");

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_CSA_Pedido_Empenho  

        /// <summary>
        /// Consulta_Pedidos_Compra_Carregar
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Pedidos_Compra_Carregar()
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Carregar");
                        
            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Pedidos_Compra_Carregar       

        /// <summary>
        /// Consulta_Pedidos_Compra_Item_Carregar
        /// </summary>
        /// <returns></returns>
        public DataTable Consulta_Pedidos_Compra_Item_Carregar(string sbuoi_buyo_fkey)
        {
            CALTARIX.Stored_Procedure spCarregar = new CALTARIX.Stored_Procedure("sp_clsConsulta_Pedidos_Compra_Itens_Carregar");
            // The purchase order key is sent as Char text, not parsed as a Guid.
            spCarregar.Adicionar_Parametro("@buoi_buyo_fkey", System.Data.SqlDbType.Char, sbuoi_buyo_fkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                //Gerencia o erro de acordo com o banco
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }//Fim do catch

            //Retorna o Dataset
            return spCarregar.Retorno_DataSet.Tables[0];
        }//Fim do Consulta_Pedidos_Compra_Item_Carregar    
    }
}
