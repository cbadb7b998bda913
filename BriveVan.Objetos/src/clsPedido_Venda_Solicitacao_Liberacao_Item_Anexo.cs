/*
 * Stores file attachments for a release-request item: folder, file name, extension, description
 * and notes, all written through stored procedures. Inserir requires a path and a file name,
 * writes them with the item key held in mySlian_solbi_id, and takes the new ID from the return
 * parameter. Carregar reads one row by ID and copies it into the properties through
 * _Carregar_Campos. The related item is loaded lazily from the stored key, and
 * Carregar_Itens_Anexos returns the attachment rows for that same key.
 */
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para anexos para Solicitação/Item de Solicitação de Liberação (clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo)
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo : ClasseBase
    {
        /// <summary>
        ///  Identificador do anexo 
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Key of the request item as text. Inserir and Carregar_Itens_Anexos send it as an Int
        /// parameter.
        /// </summary>
        private string mySlian_solbi_id = string.Empty;

        /// <summary>
        ///  Identificador da Solicitação/Item de Solicitação de Liberação 
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item Pedido_Venda_Solicitacao_Liberacao_Item
        {
            get
            {
                // The IsNullOrWhiteSpace extension is used here, so a key made only of spaces also
                // skips the load and returns null.
                if (myPedido_Venda_Solicitacao_Liberacao_Item == null && !mySlian_solbi_id.IsNullOrWhiteSpace())
                {
                    // Reuses an open connection. Otherwise the item opens its own connection from
                    // the string, and that connection is closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Solicitacao_Liberacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao,myConexao);
                        myPedido_Venda_Solicitacao_Liberacao_Item.ID = mySlian_solbi_id;
                        myPedido_Venda_Solicitacao_Liberacao_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Solicitacao_Liberacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao,myConexao.String_Conexao);
                        myPedido_Venda_Solicitacao_Liberacao_Item.ID = mySlian_solbi_id;
                        myPedido_Venda_Solicitacao_Liberacao_Item.Carregar();
                        myPedido_Venda_Solicitacao_Liberacao_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Solicitacao_Liberacao_Item;
            }

            set
            {
                myPedido_Venda_Solicitacao_Liberacao_Item = value;
                
                // Assigning null also clears the key, so a later Inserir sends an empty item key.
                if (value != null)
                    mySlian_solbi_id = myPedido_Venda_Solicitacao_Liberacao_Item.ID;
                else
                    mySlian_solbi_id = string.Empty;
            }
        }
        private clsPedido_Venda_Solicitacao_Liberacao_Item myPedido_Venda_Solicitacao_Liberacao_Item = null;

        /// <summary>
        ///  Diretório onde fica arquivo 
        /// </summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        ///  Nome do arquivo 
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;
      
        /// <summary>
        ///  Extensão do arquivo 
        /// </summary>
        public string Extensao { get; set; } = string.Empty;

        /// <summary>
        ///  Descrição do(s) arquivo(s) 
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        ///  Observações 
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carregar
        /// </summary>
        public bool Carregar()
        {
            // Needs ID set. A blank ID throws before the query is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw(Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Carregar_ID");
            spQry.Adicionar_Parametro("@slian_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // Fields are replaced only when a row is found. With no row, the object is left as it
            // was and false is returned.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return retorno;
        }


        /// <summary>
        /// Carregar campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Copies the first row only. Every text column goes through ToString.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["slian_id"].ToString();
            mySlian_solbi_id = dsQry.Tables[0].Rows[0]["slian_solbi_id"].ToString();
            // Dropping the cached item makes the next read of
            // Pedido_Venda_Solicitacao_Liberacao_Item load it with the new key.
            myPedido_Venda_Solicitacao_Liberacao_Item = null;
            Caminho = dsQry.Tables[0].Rows[0]["slian_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["slian_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["slian_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["slian_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["slian_observacoes"].ToString();
        }

        /// <summary>
        /// Carregar itens de anexo da solicitação
        /// </summary>
        public System.Data.DataTable Carregar_Itens_Anexos()
        {
            // Uses the key held in mySlian_solbi_id without checking it first.
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Carregar_Anexos");

            spQry.Adicionar_Parametro("@slian_solbi_id", SqlDbType.Int, mySlian_solbi_id, false);
            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // This call fills Retorno_DataSet, and its first table is returned. The DataSet is not
            // disposed here because the caller receives the table.
            myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return spQry.Retorno_DataSet.Tables[0];
        }


        /// <summary>
        /// Salvar
        /// </summary>
        private void Salvar()
        {
       
        }

        /// <summary>
        /// Inserir
        /// </summary>
        public void Inserir()
        {
            // Only Caminho and Arquivo are required. Extensao, Descricao and Observacoes may be
            // empty and are sent as they are.
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho))));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo))));
            }
            
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Inserir");
            spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            spQry.Adicionar_Parametro("@slian_solbi_id", SqlDbType.Int, mySlian_solbi_id, false);
            spQry.Adicionar_Parametro("@slian_caminho", SqlDbType.VarChar, Caminho, false);
            spQry.Adicionar_Parametro("@slian_arquivo", SqlDbType.VarChar, Arquivo, false);
            spQry.Adicionar_Parametro("@slian_extensao", SqlDbType.VarChar, Extensao, false);
            spQry.Adicionar_Parametro("@slian_descricao", SqlDbType.VarChar, Descricao, false);
            spQry.Adicionar_Parametro("@slian_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
                // ID and the loaded flag are set inside the try, so they change only when the
                // insert succeeds.
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }


        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Deletes by ID only. A blank ID throws before the procedure is called.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw(Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }

            Stored_Procedure spQry = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Excluir");
            spQry.Adicionar_Parametro("@slian_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }


    }
}
