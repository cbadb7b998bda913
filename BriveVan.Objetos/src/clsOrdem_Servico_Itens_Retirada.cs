/*
 * Holds one withdrawal line of a service order item and moves it to SQL Server through stored
 * procedures run on the connection inherited from ClasseBase. The order, product and order item
 * are kept as string keys plus cached objects. Each getter builds and loads its object on first
 * read. It uses the shared connection when that is open, or else a new one built from the
 * connection string, which it closes afterwards. Inserir_Item_Retirada writes the line and stores
 * the generated key in ID, which Registrar_Separacao and Pegar_Qtde_Pendente_Separacao both need.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using System;

    public class clsOrdem_Servico_Itens_Retirada : ClasseBase
    {
        /// <summary>
        /// Keys start as empty strings rather than null because the lazy getters compare them with
        /// String.Empty to decide whether there is anything to load.
        /// </summary>
        private string myID = string.Empty;
        private string myOser_Fkey = string.Empty;
        private string myProd_Fkey = string.Empty;
        private decimal myQuantidade;
        private decimal myQuantidade_retirada;
        private string myOsit_Fkey = string.Empty;
        private string myCuse_Fkey = string.Empty;
        private DateTime myData_Registro = DateTime.MinValue;
        /// <summary>
        /// Cached related objects; each stays null until its getter first loads it or a setter
        /// assigns it.
        /// </summary>
        private clsOrdem_Servico myOrdem_Servico;
        private clsProduto myProduto;
        private clsOrdem_Servico_Item myOrdem_Servico_Item;

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Servico_Itens_Retirada(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades
        /// <summary>
        /// Product for Prod_Fkey, loaded on the first read. The getter only loads while the cached
        /// field is null, so changing Prod_Fkey after that does not reload the product.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myProd_Fkey != String.Empty)
                {
                    // With the connection already open the product loads on it, so no second
                    // connection is opened and this one is left open for the caller.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao)
                        {
                            Pkey = myProd_Fkey
                        };
                        myProduto.Carregar();
                    }
                    else
                    {
                        // Otherwise the product gets its own connection built from the same
                        // connection string, and that connection is closed right after Carregar,
                        // so a property read leaves nothing open.
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao)
                        {
                            Pkey = myProd_Fkey
                        };
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Assigning keeps Prod_Fkey in step with the object; the value must not be null, since
            // its Pkey is read at once.
            set
            {
                myProduto = value;
                myProd_Fkey = myProduto.Pkey;
            }
        }

        /// <summary>
        /// Same lazy pattern for the service order, keyed by its Pkey. The order key has no public
        /// property of its own, so it only changes through this setter.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && myOser_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao)
                        {
                            Pkey = myOser_Fkey
                        };
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao)
                        {
                            Pkey = myOser_Fkey
                        };
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                myOser_Fkey = myOrdem_Servico.Pkey;
            }
        }

        /// <summary>
        /// Same lazy pattern for the order item, except that the item is keyed through its ID
        /// property, and the key can also be set directly through Osit_Fkey.
        /// </summary>
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && myOsit_Fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao)
                        {
                            ID = myOsit_Fkey
                        };
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao)
                        {
                            ID = myOsit_Fkey
                        };
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;
                myOsit_Fkey = myOrdem_Servico_Item.ID;
            }
        }

        public String ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        public String Prod_Fkey
        {
            get
            {
                return myProd_Fkey;
            }
            set
            {
                myProd_Fkey = value;
            }
        }

        public decimal Quantidade
        {
            get
            {
                return myQuantidade;
            }
            set
            {
                myQuantidade = value;
            }
        }

        public decimal Quantidade_retirada
        {
            get
            {
                return myQuantidade_retirada;
            }
            set
            {
                myQuantidade_retirada = value;
            }
        }

        public String Osit_Fkey
        {
            get
            {
                return myOsit_Fkey;
            }
            set
            {
                myOsit_Fkey = value;
            }
        }

        public String Cuse_Fkey
        {
            get
            {
                return myCuse_Fkey;
            }
            set
            {
                myCuse_Fkey = value;
            }
        }

        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }
            set
            {
                myData_Registro = value;
            }
        }
        #endregion

        /// <summary>
        /// Sends one separation of dQuantidade of product sProd_Pkey against this withdrawal line.
        /// The order is read from the field, not the property, so Ordem_Servico must have been
        /// assigned or read beforehand. ID must hold a GUID, such as the one Inserir_Item_Retirada
        /// stores. Guid.Parse throws FormatException for any key that is not a GUID.
        /// </summary>
        public void Registrar_Separacao(String sProd_Pkey, decimal dQuantidade, String sLocalizacao = "", String sObservacoes = "")
        {
            // The item is read through the property, so it is loaded from Osit_Fkey when only the
            // key was set. Because of the Trim, an ID of only spaces is rejected here rather than
            // failing later in Guid.Parse.
            if (Ordem_Servico_Item.ID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Item_Registrar_Separacao_Retirada");
            objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@oser_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico.Pkey));
            objSP.Adicionar_Parametro("@osit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID));
            objSP.Adicionar_Parametro("@spitn_oser_itens_prod_fkey", System.Data.SqlDbType.Char, sProd_Pkey);
            objSP.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Decimal, dQuantidade);
            // Location and notes default to "", so when omitted they reach the procedure as empty
            // strings, not DBNull.
            objSP.Adicionar_Parametro("@Localizacao", System.Data.SqlDbType.VarChar, sLocalizacao);
            objSP.Adicionar_Parametro("@Observacoes", System.Data.SqlDbType.VarChar, sObservacoes);
            objSP.Adicionar_Parametro("@spitn_osrt_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            // This call is not wrapped in Traduzir_Erro, so database errors reach the caller
            // untranslated.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public void Salvar()
        {
        }

        public void Carregar()
        {

        }

        /// <summary>
        /// Inserts this line and, for a new line, keeps the generated key. The check reads the item
        /// through its property, so a set Osit_Fkey loads the item first.
        /// </summary>
        public void Inserir_Item_Retirada()
        {
            if (Ordem_Servico_Item.ID == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Insert");
            // @chave is the output that carries the key the procedure generates for the new row.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            // The order is read through its property here, so it is loaded from the stored key if
            // it was not assigned; its Pkey must parse as a GUID.
            objSP.Adicionar_Parametro("@osrt_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Servico.Pkey));
            objSP.Adicionar_Parametro("@osrt_prod_fkey", System.Data.SqlDbType.Char, myProd_Fkey);
            objSP.Adicionar_Parametro("@osrt_qtde", System.Data.SqlDbType.Decimal, myQuantidade);
            objSP.Adicionar_Parametro("@osrt_qtde_retirada", System.Data.SqlDbType.Decimal, myQuantidade_retirada);
            objSP.Adicionar_Parametro("@osrt_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Servico_Item.ID));
            objSP.Adicionar_Parametro("@osrt_cuse_fkey", System.Data.SqlDbType.VarChar, myCuse_Fkey);

            // A failure is rethrown through Traduzir_Erro, and the code after the try is skipped,
            // so ID stays unchanged.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }

            // ID is only taken from the output when it was blank, so a line whose ID was set
            // beforehand keeps it even though the insert still runs.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public Decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (myID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Itens_Retirada_Pegar_Qtde_Pendente_Separacao");
            objSP.Adicionar_Parametro("@osit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            objSP.Adicionar_Parametro_Retorno("@Quantidade", System.Data.SqlDbType.Decimal);

            myConexao.Executar_Stored_Procedure(objSP);
            // Convert.ToDecimal gives 0 for a null reference but throws InvalidCastException for
            // DBNull.
            return Convert.ToDecimal(objSP.Retorno_Valor);
        }
    }
}
