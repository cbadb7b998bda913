using EVRANO;
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO.Extensions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A production order status: a text key (post_pkey) and its description (post_desc).
    /// </summary>
    public class clsOrdem_Producao_Status : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor básico</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        public clsOrdem_Producao_Status(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão diferente da default</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsOrdem_Producao_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão já em uso de outra classe, reaproveitando a conexão.</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="objConexao">Objeto <see cref="ConexaoSqlClient">ConexaoSqlClient</see> que será utilizado para conectar com o banco de dados</param>
        public clsOrdem_Producao_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>Sub Salvar
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>Função {0} Carregar
        ///<para>Carrega as informações o objeto da classe {0} com base na ID.</para>
        /// </summary>
        /// <returns><see cref="Boolean">Boolean</see></returns>
        public bool Carregar()
        {
            //testa se foi inserido o atributo obrigatorio antes da consulta
            if (string.IsNullOrWhiteSpace(ID))
            {
                // An empty or whitespace ID stops the load before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure myQry = new Stored_Procedure("sp_clsOrdem_Producao_Status_Carregar_ID");

            //atributos tipo parâmetros
            myQry.Adicionar_Parametro("@post_pkey", SqlDbType.VarChar, ID, false);

            //busca o resultado no banco de dados
            try
            {
                // Any database failure is rethrown through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //testa se a consulta retornou resultado e preenche os atributos da classe
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //chama a função para carregar as áreas da memória
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            // This is false when no row matched. In that case ID and Nome keep their previous
            // values.
            bool _functionReturnValue = (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The result set is disposed only after its values have been copied.
            myQry.Retorno_DataSet.Dispose();

            //retorna se a consulta retornou resultado ou não
            return _functionReturnValue;
        }

        /// <summary>Procedimento _Carregar_Campos
        ///<para>Função privada que cria objetos na memória para cada uma das tabelas relacionadas</para>
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            // This marks the object as loaded from the database.
            myCarregado = true;

            //Atributos da própria tabela
            ID = dsQry.Tables[0].Rows[0]["post_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["post_desc"].ToString();

        }


        /// <summary>Função Carregar_Todos
        /// <para>Retorna um <see cref="DataSet">DataSet</see> com base na <see cref="ConexaoSqlClient">ConexaoSqlClient</see> passada.</para>
        /// </summary>
        /// <param name="objConexao"> Objeto do tipo <see cref="ConexaoSqlClient">ConexaoSqlClient</see> </param>
        /// <returns> Retorna um DataSet com os resultados da consulta </returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This is static and runs on the connection passed in, not on an instance's
            // connection. The returned DataSet is not disposed here, so the caller owns it.
            Stored_Procedure myQry = new Stored_Procedure("sp_clsOrdem_Producao_Status_Carregar_Todos");
            //executa a consulta no banco de dados
            objConexao.Carregar_Stored_Procedure(myQry);

            return myQry.Retorno_DataSet;
        }
    }

}
