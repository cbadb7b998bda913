/*
 * Represents one item of an internal consumption requisition and keeps it in step with the
 * database through stored procedures. Foreign keys are held as strings, and the related
 * requisition, product and warehouse are loaded lazily on first access. Salvar inserts or updates
 * depending on whether ID is blank, and Carregar refreshes every field and clears the cached
 * related objects. Registrar_Consumo moves stock through clsEstoque first and records the
 * consumption only when that movement succeeds. The approval, cancellation, substitution and notes
 * methods all need a saved ID.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo_Item : ClasseBase
    {
        #region Variáveis de Instância

        /// <summary>
        /// A blank myID marks an unsaved item. Salvar inserts it and then stores the key returned
        /// by the database.
        /// </summary>
        string myID = string.Empty;
        /// <summary>
        /// Each key string is paired with a cached object below it. An empty key means the related
        /// object is never loaded.
        /// </summary>
        string myRcsit_rqcsm_id = string.Empty;
        clsRequisicao_Consumo myRequisicao_Consumo = null;
        string myRcsit_prod_fkey = string.Empty;
        clsProduto myProduto = null;
        double myQuantidade = 0;
        double myUnitario = 0;
        string myRcsit_almx_fkey = string.Empty;
        clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// These three quantities are set only by _Carregar_Campos, so they change only after a
        /// Carregar.
        /// </summary>
        double myQuantidade_Aprovada = 0;
        double myQuantidade_Rejeitada = 0;
        double myQuantidade_Consumida = 0;
        string myObservacoes = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// This constructor passes a null session to the base class.
        /// </summary>
        public clsRequisicao_Consumo_Item() : base(null) { }

        public clsRequisicao_Consumo_Item(clsSessao objSessao) : base(objSessao) { }

        public clsRequisicao_Consumo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRequisicao_Consumo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Propriedades

        public string ID { get => myID; set => myID = value; }

        public double Quantidade_Consumida { get => myQuantidade_Consumida; }

        public double Quantidade_Rejeitada { get => myQuantidade_Rejeitada; }

        public double Quantidade_Aprovada { get => myQuantidade_Aprovada; }

        public clsRequisicao_Consumo Requisicao_Consumo
        {
            get
            {
                // Loads only when nothing is cached and a key is known. With an empty key the
                // getter returns null.
                if (myRequisicao_Consumo == null && myRcsit_rqcsm_id != string.Empty)
                {
                    // An open connection is shared with the loaded object. Otherwise the object
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRequisicao_Consumo = new clsRequisicao_Consumo(mySessao, myConexao)
                        {
                            ID = myRcsit_rqcsm_id
                        };
                        myRequisicao_Consumo.Carregar();
                    }
                    else
                    {
                        myRequisicao_Consumo = new clsRequisicao_Consumo(mySessao, myConexao.String_Conexao)
                        {
                            ID = myRcsit_rqcsm_id
                        };
                        myRequisicao_Consumo.Carregar();
                        myRequisicao_Consumo.Conexao.Fechar();
                    }
                }

                return myRequisicao_Consumo;
            }
            set
            {
                // Assigning null clears the cache but keeps the old key, so the next get reloads
                // the requisition from that key.
                myRequisicao_Consumo = value;
                if (value != null)
                    myRcsit_rqcsm_id = myRequisicao_Consumo.ID;
            }
        }

        /// <summary>
        /// Uses the same lazy-load pattern as Requisicao_Consumo, keyed by myRcsit_prod_fkey.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myRcsit_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao)
                        {
                            ID = myRcsit_prod_fkey
                        };
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao)
                        {
                            ID = myRcsit_prod_fkey
                        };
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myRcsit_prod_fkey = myProduto.ID;
            }
        }

        public double Quantidade { get => myQuantidade; set => myQuantidade = value; }
        public double Unitario { get => myUnitario; set => myUnitario = value; }

        /// <summary>
        /// Uses the same lazy-load pattern, but the warehouse is identified by Pkey rather than ID.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && myRcsit_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao)
                        {
                            Pkey = myRcsit_almx_fkey
                        };
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao)
                        {
                            Pkey = myRcsit_almx_fkey
                        };
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                if (value != null)
                    myRcsit_almx_fkey = myAlmoxarifado.Pkey;
            }
        }

        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }
        #endregion

        #region Métodos
        #region Salvar
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Inserir");
                // The @chave return parameter receives the new item's key, which is read after
                // execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The insert reads the myRequisicao_Consumo and myProduto fields directly, not the
                // lazy properties. Both objects must be assigned through their setters before a
                // first save.
                objSP.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, myRequisicao_Consumo.ID);
                objSP.Adicionar_Parametro("@rcsit_prod_fkey", SqlDbType.Char, myProduto.ID);
            }
            else
            {
                // The update sends only the ID, quantity, unit price and warehouse, so the
                // requisition and product of a saved item are not changed here.
                objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, myID);
            }

            objSP.Adicionar_Parametro("@rcsit_quantidade", SqlDbType.Decimal, myQuantidade);
            objSP.Adicionar_Parametro("@rcsit_unitario", SqlDbType.Decimal, myUnitario);
            // Goes through the Almoxarifado property, which may lazy-load the warehouse.
            // Guid.Parse throws a FormatException when Pkey is not GUID text.
            objSP.Adicionar_Parametro("@rcsit_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey));

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // After an insert, myID takes the returned key, so a second Salvar call updates the
            // item instead of inserting it again.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion
        #region Carregar

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.ADO_NET_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Reads row 0 into the fields and resets the three cached objects to null, so the next
        /// access loads the objects that match the newly read keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["rcsit_id"].ToString();
            myRcsit_rqcsm_id = dsQry.Tables[0].Rows[0]["rcsit_rqcsm_id"].ToString();
            myRequisicao_Consumo = null;
            myRcsit_prod_fkey = dsQry.Tables[0].Rows[0]["rcsit_prod_fkey"].ToString();
            myProduto = null;
            myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rcsit_quantidade"].ToString());
            myQuantidade_Aprovada = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rcsit_quantidade_aprovada"].ToString());
            myQuantidade_Rejeitada = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rcsit_quantidade_rejeitada"].ToString());
            myQuantidade_Consumida = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Qtde_Consumida"].ToString());
            myUnitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rcsit_unitario"].ToString());
            myRcsit_almx_fkey = dsQry.Tables[0].Rows[0]["rcsit_almx_fkey"].ToString();
            myAlmoxarifado = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["rcsit_observacoes"].ToString();
        }

        #endregion

        #region Registrar_Consumo
        /// <summary>
        /// Records consumption of a different product, such as a substitute, against this item. The
        /// other overload uses the item's own Produto.
        /// </summary>
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, double dQuantidade, clsProduto objProduto_Substituido, Guid guidTAG_Lote_Baixa)
        {
            _Registrar_Consumo(objTipo_Movimento, dQuantidade, objProduto_Substituido, guidTAG_Lote_Baixa);
        }
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, double dQuantidade, Guid guidTAG_Lote_Baixa)
        {
            _Registrar_Consumo(objTipo_Movimento, dQuantidade, Produto, guidTAG_Lote_Baixa);
        }
        private void _Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, double dQuantidade, clsProduto objProduto_Movimentado, Guid guidTAG_Lote_Baixa)
        {
            clsKardex objKardex;

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The movement type must be an outgoing type that moves stock. Either violation throws
            // before any stock is read or moved.
            if (objTipo_Movimento.Tipo != clsTipo_Movimento.eTipo.Saida)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("[Tipo de Movimento não é Saída]"));
            }
            if (objTipo_Movimento.Movimenta_Estoque == false)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("[Tipo de Movimento parametrizado para não movimentar estoque]"));
            }

            clsEstoque objEstoque;

            // Takes the average cost of the moved product in this item's warehouse at the server's
            // current date, and passes that cost to the stock movement.
            double dCusto = Almoxarifado.Pegar_Custo_Medio(myConexao.Pegar_Data_Servidor(), objProduto_Movimentado);

            objEstoque = new clsEstoque(mySessao, myConexao);

            // The requisition's Numero is passed as the document reference. The out parameter
            // objKardex returns the stock ledger entry whose ID is stored with the consumption
            // below.
            var bRetorno = objEstoque.Movimentar(myConexao.Pegar_Data_Servidor(),
                objTipo_Movimento,
                Almoxarifado, 
                objProduto_Movimentado,
                null,
                null,
                Requisicao_Consumo.Numero,
                dQuantidade, 
                dCusto, 
                "SISTEMA: BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO",
                null,
                null,
                out objKardex);

            //só continua a inserção de dados se a movimentação ocorreu sem problemas
            if (bRetorno == true)
            {
                // Stores the consumed quantity, the ledger entry ID and the caller's tag GUID
                // against this item. When Movimentar returns false, nothing is recorded and no
                // exception is raised here.
                var objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Registrar_Consumo");
                objSP.Adicionar_Parametro("@rcitm_rcsit_id", SqlDbType.Int, myID);
                objSP.Adicionar_Parametro("@rcitm_quantidade", SqlDbType.Decimal, dQuantidade);
                objSP.Adicionar_Parametro("@rcitm_kard_fkey", SqlDbType.Int, objKardex.ID);
                objSP.Adicionar_Parametro("@rcitm_tag", SqlDbType.UniqueIdentifier, guidTAG_Lote_Baixa);

                // Unlike Salvar and Carregar, errors from this call are not passed through
                // Erros.Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(objSP);
            }

        }
        #endregion

        /// <summary>
        /// Writes the approved and rejected quantities and the approving user's ID. The local
        /// Quantidade_Aprovada and Quantidade_Rejeitada stay unchanged until the next Carregar.
        /// </summary>
        public void Registrar_Aprovacao(clsUsuario objUsuario, double dQuantidade_Aprovada, double dQuantidade_Reprovada)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Aprovar_Consumo");
            objSP.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@rcsit_quantidade_aprovada", SqlDbType.Decimal, dQuantidade_Aprovada);
            objSP.Adicionar_Parametro("@rcsit_quantidade_rejeitada", SqlDbType.Decimal, dQuantidade_Reprovada);
            objSP.Adicionar_Parametro("@rqcsm_aprovacao_cuse_fkey", SqlDbType.Char, objUsuario.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Cancela o saldo pendente definindo como itens rejeitados os itens pendentes de consumo.
        /// </summary>
        /// <param name="objUsuario">Usuário que registra o cancelamento.</param>
        public void Cancelar_Saldo_Pendente(clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Reloads first, so the pending balance uses the consumed quantity now in the
            // database. Example: 10 requested, 4 consumed, so 6 are recorded as rejected and 4 as
            // approved.
            Carregar();

            // The approved and rejected values sent here are computed from fields that Carregar
            // just refreshed.
            Registrar_Aprovacao(objUsuario, Quantidade_Consumida, Quantidade - Quantidade_Consumida);
        }

        /// <summary>
        /// Changes only the product key in the database. myRcsit_prod_fkey and the cached Produto
        /// keep the old product until Carregar runs again.
        /// </summary>
        public void Substituir_Item(clsProduto objNovo_Produto)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Substituir_Item");
            // Both the product key and the item ID are sent as VarChar here, while other
            // procedures send the ID as Int.
            objSP.Adicionar_Parametro("@rcsit_prod_fkey", SqlDbType.VarChar, objNovo_Produto.ID);
            objSP.Adicionar_Parametro("@rcsit_id", SqlDbType.VarChar, myID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Writes only the notes to the database. The local Observacoes value is not updated by
        /// this call.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Atualizar_Observacoes");
            objSP.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, myID);
            objSP.Adicionar_Parametro("@rcsit_observacoes", SqlDbType.VarChar, sObservacoes);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion

    }
}
