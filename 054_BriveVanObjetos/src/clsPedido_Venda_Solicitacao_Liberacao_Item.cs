/*
 * Represents one item of a clsPedido_Venda_Solicitacao_Liberacao, linking a clsPedido_Venda_Item
 * by GUID key to a request by integer ID, with a quantity. The two related objects are loaded
 * lazily from their stored keys and cached until _Carregar_Campos clears them on a reload. Salvar
 * inserts or updates depending on whether ID is blank, and the Carregar methods fill the fields
 * from the first returned row. Adicionar_Quantidade, Remover_Quantidade, Adicionar_Conferência and
 * Alterar_Local_Separacao run procedures on the stored row by ID without updating Quantidade or
 * any other field in memory.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using EVRANO;


namespace BriveVan.Objetos
{
    public class clsPedido_Venda_Solicitacao_Liberacao_Item : ClasseBase
    {
        #region Construtores
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Key of the linked clsPedido_Venda_Item. Salvar and Carregar_Por_Item_Pedido_Venda read
        /// it with Guid.Parse, so it must hold a GUID string when they run.
        /// </summary>
        private string mySolbi_seli_fkey { get; set; } = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item { get; set; } = null;
        /// <summary>
        /// Key of the parent request. Salvar reads it with int.Parse, so it must hold an integer
        /// string there.
        /// </summary>
        private string mySolbi_solbp_id { get; set; } = string.Empty;
        private clsPedido_Venda_Solicitacao_Liberacao myPedido_Venda_Solicitacao_Liberacao { get; set; } = null;
        public double Quantidade { get; set; } = 0;
        /// <summary>
        /// Loads the request on first read when a key is known and caches it. Later reads return
        /// the cached object, even if mySolbi_solbp_id changes, until _Carregar_Campos resets it.
        /// With an empty key the getter returns null.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao Pedido_Venda_Solicitacao_Liberacao
        {
            get
            {
                // When this object's connection is open, the loaded object shares it. Otherwise
                // the loaded object gets its own connection from the same connection string, which
                // is closed right after Carregar so no extra connection stays open.
                if (myPedido_Venda_Solicitacao_Liberacao == null && mySolbi_solbp_id != string.Empty)
                {
                    //se a conexao local esta ativa utiliza ela.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Solicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                        myPedido_Venda_Solicitacao_Liberacao.ID = mySolbi_solbp_id;
                        myPedido_Venda_Solicitacao_Liberacao.Carregar();
                    }
                    else
                    {   //se nao cria uma nova conexao e ao final destroi essa conexao.
                        myPedido_Venda_Solicitacao_Liberacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Solicitacao_Liberacao.ID = mySolbi_solbp_id;
                        myPedido_Venda_Solicitacao_Liberacao.Carregar();
                        myPedido_Venda_Solicitacao_Liberacao.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Solicitacao_Liberacao;
            }
            // Reads value.ID at once, so assigning null throws. Copying the key means Salvar
            // persists the new link.
            set
            {
                myPedido_Venda_Solicitacao_Liberacao = value;
                mySolbi_solbp_id = myPedido_Venda_Solicitacao_Liberacao.ID;
            }
        }
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                // Same lazy, cached load as Pedido_Venda_Solicitacao_Liberacao, keyed by the order
                // item's Pkey.
                if (myPedido_Venda_Item == null && mySolbi_seli_fkey != string.Empty)
                {
                    //se a conexao local esta ativa utiliza ela.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        myPedido_Venda_Item.Pkey = mySolbi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {   //se nao cria uma nova conexao e ao final destroi essa conexao.
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = mySolbi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Item;
            }
            // Takes the key from value.Pkey, so the assigned item must not be null.
            set
            {
                myPedido_Venda_Item = value;
                mySolbi_seli_fkey = myPedido_Venda_Item.Pkey;
            }
        }
        #endregion

        #region Metodos
        public void Salvar()
        {
            Stored_Procedure SP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                //INSERE NOVO REGISTRO
                SP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                SP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Atualizar");
                SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            }

            // Guid.Parse and int.Parse run before the try block, so a malformed key raises
            // FormatException untranslated and nothing reaches the database. For example,
            // mySolbi_solbp_id "12" is sent as 12, while "" throws.
            SP.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbi_seli_fkey));
            SP.Adicionar_Parametro("@solbi_solbp_id", SqlDbType.Int, int.Parse(mySolbi_solbp_id));
            // Quantidade is a double but goes out as a Decimal parameter.
            SP.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, Quantidade);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns whether a row exists for ID. When one does, every field is overwritten and the
        /// cached related objects are cleared.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Carregar_ID");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool funcao = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return (funcao);
        }
        /// <summary>
        /// Looks the item up by the pair of order-item key and request ID, both required. The load
        /// also fills ID, so a following Salvar updates that row instead of inserting a new one.
        /// </summary>
        public bool Carregar_Por_Item_Pedido_Venda()
        {
            if (string.IsNullOrWhiteSpace(mySolbi_seli_fkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Item Pedido de Venda")));
            }
            if (string.IsNullOrWhiteSpace(mySolbi_solbp_id))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Solicitação")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Carregar_Por_Item_Pedido_Venda");
            SP.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbi_seli_fkey));
            // Unlike Salvar, the request ID goes as a string without int.Parse.
            SP.Adicionar_Parametro("@solbi_solbp_id", SqlDbType.Int, mySolbi_solbp_id);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool funcao = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return (funcao);
        }
        /// <summary>
        /// Reads row 0 of table 0. Nulling the cached objects after their keys are replaced makes
        /// the next getter call load by the new key. For example, if solbi_seli_fkey now differs
        /// from the cached item's Pkey, Pedido_Venda_Item returns the item for the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["solbi_id"].ToString();
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["solbi_qtde"]);
            mySolbi_seli_fkey = dsQry.Tables[0].Rows[0]["solbi_seli_fkey"].ToString();
            myPedido_Venda_Item = null; //forca recarregar;
            mySolbi_solbp_id = dsQry.Tables[0].Rows[0]["solbi_solbp_id"].ToString();
            myPedido_Venda_Solicitacao_Liberacao = null; //forca recarregar; 
        }
        /// <summary>
        /// Deletes by ID. Unlike clsFabricante.Excluir it returns nothing, and it leaves the
        /// in-memory fields as they are.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Excluir");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Returns one object per row found for the given order item, or an empty list when there
        /// are none. Each object has only ID set, no session, and is built with the session-only
        /// constructor, so call Carregar on each to fill the rest. objItem_Pedido_Venda.Pkey must
        /// parse as a GUID.
        /// </summary>
        public static List<clsPedido_Venda_Solicitacao_Liberacao_Item> Consultar_Solicitacoes(ConexaoSqlClient objConexao, clsPedido_Venda_Item objItem_Pedido_Venda)
        {
            List<clsPedido_Venda_Solicitacao_Liberacao_Item> Lista = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Item_Consultar_Solicitacoes");
            SP.Adicionar_Parametro("@solbi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objItem_Pedido_Venda.Pkey));
            try
            {
                objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            foreach (DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item obj = new clsPedido_Venda_Solicitacao_Liberacao_Item((clsSessao)null);
                obj.ID = dr["solbi_id"].ToString();
                Lista.Add(obj);
            }

            return Lista;
        }
        public void Adicionar_Quantidade(double dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            // Only positive amounts pass: 0 and -2 are rejected, while 0.5 is sent.
            if (dQuantidade <= 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Adicionar_Quantidade");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            SP.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, dQuantidade);
            // This call and the one in Remover_Quantidade sit outside a try block, so database
            // errors reach the caller as raised rather than through Erros.Traduzir_Erro.
            // Quantidade in memory is not changed.
            myConexao.Executar_Stored_Procedure(SP);
        }
        /// <summary>
        /// Same checks as Adicionar_Quantidade, running the removal procedure instead.
        /// </summary>
        public void Remover_Quantidade(double dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            if (dQuantidade <= 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Remover_Quantidade");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            SP.Adicionar_Parametro("@solbi_qtde", SqlDbType.Decimal, dQuantidade);
            myConexao.Executar_Stored_Procedure(SP);
        }
        public void Adicionar_Conferência(double dQuantidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }
            // Only zero is rejected, so a negative value such as -1 is passed to the procedure
            // along with the session ID. mySessao must be set here, since its ID is read.
            if (dQuantidade == 0)
            {
                throw (Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Adicionar_Conferência");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            SP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            myConexao.Executar_Stored_Procedure(SP);
        }
        /// <summary>
        /// The location string is sent as given, with no check for empty or null.
        /// </summary>
        public void Alterar_Local_Separacao(string sLocalizacao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Alterar_Local_Separacao");
            SP.Adicionar_Parametro("@solbi_id", SqlDbType.Int, ID);
            SP.Adicionar_Parametro("@solbi_local_separacao", SqlDbType.VarChar, sLocalizacao);
            myConexao.Executar_Stored_Procedure(SP);
        }
        #endregion

    }
}
