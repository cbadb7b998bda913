#region Importações de Bibliotecas
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;
using EVRANO.Extensions;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Tipo do Pedido Compra
    /// </summary>
    public class clsTipo_Pedido_Compra : ClasseBase
    {
        /// <summary>
        /// Chave única
        /// </summary>
        /// <value>String</value>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Tipo de Pedido de Compra
        /// </summary>
        /// <value>String</value>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Observacoes
        /// </summary>
        /// <value>String</value>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// This holds buypo_color as a double. It stays 0 until a load succeeds.
        /// </summary>
        public double Cor { get; set; } = 0;

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor básico</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        public clsTipo_Pedido_Compra(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão diferente da default</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsTipo_Pedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão já em uso de outra classe, reaproveitando a conexão.</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="objConexao">Objeto <see cref="ConexaoSqlClient">ConexaoSqlClient</see> que será utilizado para conectar com o banco de dados</param>
        public clsTipo_Pedido_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        /// <summary>Função {0} Carregar
        ///<para>Carrega as informações o objeto da classe {0} com base na ID.</para>
        /// </summary>
        /// <returns><see cref="Boolean">Boolean</see></returns>
        public bool Carregar()
        {
            //testa se foi inserido o atributo obrigatorio antes da consulta
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // The key is sent as Char, a fixed-length type, unlike the VarChar keys of the
            // production order lookups.
            Stored_Procedure myQry = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Carregar_ID");

            //atributos tipo parâmetros
            myQry.Adicionar_Parametro("@buypo_id", SqlDbType.Char, ID, false);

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
            // This is false when no row matched. In that case every field keeps its previous
            // value.
            bool _functionReturnValue = (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The result set is disposed only after its values have been copied.
            myQry.Retorno_DataSet.Dispose();
            myQry = null;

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
            ID = dsQry.Tables[0].Rows[0]["buypo_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["buypo_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["buypo_memo"].ToString();
            Cor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["buypo_color"]);

        }

        /// <summary>Função Carregar_Todos
        /// <para>Retorna um <see cref="DataSet">DataSet</see> com base na <see cref="ConexaoSqlClient">ConexaoSqlClient</see> passada.</para>
        /// </summary>
        /// <param name="objConexao"> Objeto do tipo <see cref="ConexaoSqlClient">ConexaoSqlClient</see> </param>
        /// <returns> Retorna um DataSet com os resultados da consulta </returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // This is static and runs on the connection passed in. The returned DataSet is not
            // disposed here, so the caller owns it.
            Stored_Procedure myQry = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Carregar_Todos");
            //executa a consulta no banco de dados
            objConexao.Carregar_Stored_Procedure(myQry);

            return myQry.Retorno_DataSet;
        }
    }

}
