#region Importações de Bibliotecas
using System;
using CALTARIX.Exceptions;
using EVRANO;
using EVRANO.Extensions;
using System.Data;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Attachment of a contract: one file, identified by path, file name and extension, linked to a
    /// contract by its integer id. All reads and writes go through stored procedures on the
    /// connection held by the base class.
    /// </summary>
    public class clsContrato_Anexo : ClasseBase
    {
        /// <summary>
        /// Chave única
        /// </summary>
        /// <value>String</value>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// The contract is loaded lazily on first read from the stored id and cached in myContrato.
        /// It stays cached until the setter or a reload clears it.
        /// </summary>
        public clsContrato Contrato
        {
            get
            {
                // int.MinValue means no contract is linked. In that case the getter returns null
                // without touching the database.
                if (myContrato == null && myCtrvg_ctrto_id != int.MinValue)
                {
                    // If the shared connection is open, the contract reuses it. Otherwise the
                    // contract gets its own connection from the same connection string, and that
                    // connection is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContrato = new clsContrato(mySessao, myConexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        // The result of Carregar is not checked. The contract object is cached and
                        // returned even when no row was found.
                        myContrato.Carregar();
                    }
                    else
                    {
                        myContrato = new clsContrato(mySessao, myConexao.String_Conexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        myContrato.Carregar();
                        myContrato.Conexao.Fechar();
                    }
                }

                return myContrato;
            }
            set
            {
                // The setter keeps the id in step with the object. Null resets the id to
                // int.MinValue, so later reads of the getter return null.
                myContrato = value;
                if (value != null)
                    myCtrvg_ctrto_id = myContrato.ID;
                else
                    myCtrvg_ctrto_id = int.MinValue;
            }
        }
        /// <summary>
        /// int.MinValue is the "not set" marker tested by the Contrato getter and by
        /// Carregar_Por_Caminho.
        /// </summary>
        private int myCtrvg_ctrto_id = int.MinValue;

        private clsContrato myContrato = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;

        public string Extensao { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor básico</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        public clsContrato_Anexo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão diferente da default</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsContrato_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão já em uso de outra classe, reaproveitando a conexão.</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="objConexao">Objeto <see cref="ConexaoSqlClient">ConexaoSqlClient</see> que será utilizado para conectar com o banco de dados</param>
        public clsContrato_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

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
            Stored_Procedure myQry = new Stored_Procedure("sp_clsContrato_Anexo_Carregar_ID");

            //atributos tipo parâmetros
            myQry.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, ID, false);

            //busca o resultado no banco de dados
            try
            {
                // This fills Retorno_DataSet with the result table. Any failure is rethrown
                // through Erros.Traduzir_Erro.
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
            // The result set is disposed only after _Carregar_Campos has copied its values.
            myQry.Retorno_DataSet.Dispose();
            myQry = null;

            //retorna se a consulta retornou resultado ou não
            return _functionReturnValue;
        }

        /// <summary>Função {0} Carregar_Por_Caminho
        ///<para>Carrega informações do objeto da classe <see cref="clsContrato_Anexo">clsContrato_Anexo</see> com base no Caminho e outros atributos necessários.</para>
        /// </summary>
        /// <returns><see cref="Boolean">Boolean</see></returns>
        public bool Carregar_Por_Caminho()
        {
            //testa se foi inserido os atributos obrigatorios antes da consulta
            if (myCtrvg_ctrto_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Servico"));
            }

            // The contract id, file name, extension and path must all be set. All four are passed
            // to the lookup.
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }

            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure myQry = new Stored_Procedure("sp_clsContrato_Anexo_Carregar_Por_Caminho");

            myQry.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id, false);
            myQry.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, Caminho, false);
            myQry.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQry.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, Extensao, false);

            //busca o resultado no banco de dados
            try
            {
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
            // On a match, every field is overwritten from the row, including ID.
            bool _functionReturnValue = (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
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

            // This marks the object as holding values read from the database.
            myCarregado = true;

            //Atributos da própria tabela
            ID = dsQry.Tables[0].Rows[0]["ctanx_id"].ToString();
            // Convert.ToInt32 throws on DBNull, so the row must carry a contract id.
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctanx_ctrto_id"]);
            // Dropping the cached contract makes the getter load the one matching the new id.
            myContrato = null;
            // ToString turns a DBNull column into an empty string.
            Caminho = dsQry.Tables[0].Rows[0]["ctanx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["ctanx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["ctanx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["ctanx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ctanx_observacoes"].ToString();

        }


        /// <summary>Sub Salvar
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>Sub Inserir
        /// <para> Realizar a inserção do objeto da classe <see cref="clsContrato_Anexo">clsContrato_Anexo</see> no banco de dados. </para>
        /// </summary>
        public void Inserir()
        {
            //atributos obrigatorios antes do insert
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                // Only the path and the file name are required here. The extension, description
                // and notes may be empty.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            //montagem da SP
            Stored_Procedure myQry = new Stored_Procedure("sp_clsContrato_Anexo_Inserir");

            // The return parameter @chave carries the key of the new row.
            myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myQry.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id, false);
            myQry.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, Caminho, false);
            myQry.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQry.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, Extensao, false);
            myQry.Adicionar_Parametro("@ctanx_descricao", SqlDbType.VarChar, Descricao, false);
            myQry.Adicionar_Parametro("@ctanx_observacoes", SqlDbType.VarChar, Observacoes, false);
            //executa a inserção no banco de dados e pega o retorno do ID inserido
            try
            {
                myConexao.Executar_Stored_Procedure(myQry);

                // ID and myCarregado change only after the procedure succeeds. On failure, ID
                // keeps its previous value.
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>Sub Excluir
        /// <para>Realiza a exclusão do objeto da classe <see cref="clsContrato_Anexo">clsContrato_Anexo</see> no banco de dados com base na ID. </para>
        /// </summary>
        public void Excluir()
        {
            //atributos obrigatorios antes da exclusão
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            //montagem da SP
            Stored_Procedure myQry = new Stored_Procedure("sp_clsContrato_Anexo_Excluir");

            // The delete goes by ID alone. The fields in memory are left as they were.
            myQry.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, ID, false);
            //executa a exclusão no banco de dados
            try
            {
                myConexao.Executar_Stored_Procedure(myQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }

}
