/*
 * Holds one line of an internal consumption requisition and moves it between memory and the
 * database through stored procedures. Salvar inserts when ID is blank, taking the new key from the
 * return parameter, or updates otherwise; Carregar reads a row by ID, and _Carregar_Campos copies
 * it into the fields and clears the cached related objects so the lazy properties reload them from
 * the stored keys. Registrar_Consumo posts a stock outflow through clsEstoque and then records
 * that movement against this item, while Registrar_Aprovacao and Cancelar_Saldo_Pendente write the
 * approved and rejected quantities. Every recording method needs ID set first, either by Salvar or
 * by assigning it before Carregar.
 */
using System;
using System.Data;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo_Item : ClasseBase
    {
        /// <summary>
        /// Cache for the Requisicao_Consumo property; it is filled on first read from
        /// myRcsit_rqcsm_id and reset to null whenever a row is loaded.
        /// </summary>
        private clsRequisicao_Consumo myRequisicao_Consumo;
        private clsProduto myProduto;
        private decimal myQuantidade;
        private decimal myUnitario;
        private clsAlmoxarifado myAlmoxarifado;
        /// <summary>
        /// The approved, rejected and consumed quantities have no setters and are filled only by
        /// _Carregar_Campos. Registrar_Aprovacao writes new values to the database without touching
        /// these fields, so they stay stale until the next Carregar.
        /// </summary>
        private decimal myQuantidade_Aprovada;
        private decimal myQuantidade_Rejeitada;
        private decimal myQuantidade_Consumida;

        public decimal Quantidade_Consumida
        {
            get { return myQuantidade_Consumida; }
        }

        public decimal Quantidade_Rejeitada
        {
            get { return myQuantidade_Rejeitada; }
        }
        public decimal Quantidade_Aprovada
        {
            get { return myQuantidade_Aprovada; }
        }
        /// <summary>
        /// Keys are kept as strings. An empty string means "not set": the lazy getters skip loading
        /// on String.Empty, and Salvar rejects blank keys with IsNullOrWhiteSpace.
        /// </summary>
        private string myID = String.Empty;
        private string myRcsit_rqcsm_id = String.Empty;
        private string myRcsit_prod_fkey = String.Empty;
        private string myRcsit_almx_fkey = String.Empty;
        private string myObservacoes = String.Empty;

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
        /// <summary>
        /// Lazy-loads the requisition from its stored key. If the shared connection is open, it
        /// loads over that connection, so the read also sees any transaction in progress on it;
        /// otherwise it opens a separate connection from the same connection string and closes it
        /// after loading. Returns null when no key is stored.
        /// </summary>
        public clsRequisicao_Consumo Requisicao_Consumo
        {
            get
            {
                if (myRequisicao_Consumo == null)
                {
                    if (myRcsit_rqcsm_id != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myRequisicao_Consumo = new clsRequisicao_Consumo(mySessao, myConexao);
                            myRequisicao_Consumo.ID = myRcsit_rqcsm_id;
                            myRequisicao_Consumo.Carregar();
                        }
                        else
                        {
                            myRequisicao_Consumo = new clsRequisicao_Consumo(mySessao, myConexao.String_Conexao);
                            myRequisicao_Consumo.ID = myRcsit_rqcsm_id;
                            myRequisicao_Consumo.Carregar();
                            myRequisicao_Consumo.Conexao.Fechar();
                        }
                    }
                }
                return myRequisicao_Consumo;
            }
            set
            {
                myRequisicao_Consumo = value;
                if (value != null)
                {
                    // Assigning an object also copies its ID into the key that Salvar sends, so
                    // setting the property is enough to link the item.
                    myRcsit_rqcsm_id = myRequisicao_Consumo.ID;
                }
            }
        }
        /// <summary>
        /// Same lazy pattern as Requisicao_Consumo, but the product is identified by its Pkey
        /// rather than an ID.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                {
                    if (myRcsit_prod_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey = myRcsit_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey = myRcsit_prod_fkey;
                            myProduto.Carregar();
                            myProduto.Conexao.Fechar();
                        }
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                {
                    myRcsit_prod_fkey = myProduto.Pkey;
                }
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
        public decimal Unitario
        {
            get
            {
                return myUnitario;
            }
            set
            {
                myUnitario = value;
            }
        }
        /// <summary>
        /// Same lazy pattern, keyed by the warehouse Pkey. Registrar_Consumo reads this property,
        /// so the warehouse is loaded on demand when stock is moved.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null)
                {
                    if (myRcsit_almx_fkey != String.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                            myAlmoxarifado.Pkey = myRcsit_almx_fkey;
                            myAlmoxarifado.Carregar();
                        }
                        else
                        {
                            myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                            myAlmoxarifado.Pkey = myRcsit_almx_fkey;
                            myAlmoxarifado.Carregar();
                            myAlmoxarifado.Conexao.Fechar();
                        }
                    }
                }
                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;
                if (value != null)
                {
                    myRcsit_almx_fkey = myAlmoxarifado.Pkey;
                }
            }
        }

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }

            set
            {
                myObservacoes = value;
            }
        }
        #region "NEW"

        /// <summary>
        /// The cast picks the clsSessao overload of the base constructor, because a bare null would
        /// not select a single overload.
        /// </summary>
        public clsRequisicao_Consumo_Item() : base((clsSessao)null)
        {
        }

        public clsRequisicao_Consumo_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRequisicao_Consumo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsRequisicao_Consumo_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        /// <summary>
        /// Warehouse is checked first because both the insert and the update send it. The insert
        /// path also requires requisition and product, while the update path sends neither, so
        /// those two links cannot change after the row exists.
        /// </summary>
        public void Salvar()
        {
            if (String.IsNullOrWhiteSpace(myRcsit_almx_fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Almoxarifado"));
            }
            CALTARIX.Stored_Procedure oSP;
            if (String.IsNullOrWhiteSpace(myID))
            {
                if (String.IsNullOrWhiteSpace(myRcsit_rqcsm_id))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Requisição"));
                }
                if (String.IsNullOrWhiteSpace(myRcsit_prod_fkey))
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
                }
                // Insert path: @chave is a return parameter that receives the generated item key,
                // which is read after execution.
                oSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Inserir");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                oSP.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, myRcsit_rqcsm_id, false);
                oSP.Adicionar_Parametro("@rcsit_prod_fkey", SqlDbType.Char, myRcsit_prod_fkey, false);
            }
            else
            {
                oSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Atualizar");
                // Update path: the row is found by the current ID, passed as an Int parameter even
                // though it is held as a string.
                oSP.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, myID, false);
            }
            // Quantity, unit price and warehouse go out on both paths. Observacoes is not sent
            // here; it is written only by Atualizar_Observacoes.
            oSP.Adicionar_Parametro("@rcsit_quantidade", SqlDbType.Decimal, myQuantidade, false);
            oSP.Adicionar_Parametro("@rcsit_unitario", SqlDbType.Decimal, myUnitario, false);
            // Guid.Parse runs before the try block. A warehouse key that is not a GUID string
            // therefore throws FormatException directly, without going through Traduzir_Erro.
            oSP.Adicionar_Parametro("@rcsit_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRcsit_almx_fkey), false);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
            // Only a fresh insert adopts the returned key and marks the object loaded. The
            // approved, rejected and consumed quantities keep their in-memory values, zero on a
            // new object.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when a row exists for ID. When no row comes back, the fields keep their
        /// previous values and the method returns false instead of throwing.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Carregar_ID");
            oSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
            // Only the first row of the first table is used.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            Boolean _Existe = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return _Existe;
        }
        /// <summary>
        /// Clearing each cached object right after its key is read makes the lazy properties follow
        /// the freshly loaded keys instead of objects left over from an earlier state.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rcsit_id"].ToString();
            myRcsit_rqcsm_id = dsQry.Tables[0].Rows[0]["rcsit_rqcsm_id"].ToString();
            myRequisicao_Consumo = null;
            myRcsit_prod_fkey= dsQry.Tables[0].Rows[0]["rcsit_prod_fkey"].ToString();
            myProduto = null;
            // Each value is turned into a string and then parsed. A database NULL becomes an empty
            // string, which makes Convert.ToDecimal throw FormatException, so these columns must
            // come back non-null.
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade"].ToString());
            myQuantidade_Aprovada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade_aprovada"].ToString());
            myQuantidade_Rejeitada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade_rejeitada"].ToString());
            // Unlike the other columns, this one has no rcsit_ prefix; the value comes from
            // whatever the load procedure returns under that name.
            myQuantidade_Consumida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Qtde_Consumida"].ToString());
            myUnitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_unitario"].ToString());
            myRcsit_almx_fkey = dsQry.Tables[0].Rows[0]["rcsit_almx_fkey"].ToString();
            myAlmoxarifado = null;
            myObservacoes = dsQry.Tables[0].Rows[0]["rcsit_observacoes"].ToString();
        }

        /// <summary>
        /// This overload moves a product given by the caller, which need not be the item's own
        /// product, while still recording the consumption against this item.
        /// </summary>
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, Decimal dQuantidade, clsProduto objProduto_Substituido, System.Guid guidTAG_Lote_Baixa)
        {
            _Registrar_Consumo(objTipo_Movimento, dQuantidade, objProduto_Substituido, guidTAG_Lote_Baixa);
        }
        /// <summary>
        /// This overload moves the item's own product, lazy-loading it if needed.
        /// </summary>
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, Decimal dQuantidade, System.Guid guidTAG_Lote_Baixa)
        {
            _Registrar_Consumo(objTipo_Movimento, dQuantidade, Produto, guidTAG_Lote_Baixa);
        }
        /// <summary>
        /// Guard order: the item must be saved, the movement type must be an outflow (Saida), and
        /// that type must be set to move stock. Any failure throws before stock is touched.
        /// </summary>
        private void _Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, decimal dQuantidade, clsProduto objProduto_Movimentado, System.Guid guidTAG_Lote_Baixa)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            if (objTipo_Movimento.Tipo != clsTipo_Movimento.eTipo.Saida)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("[Tipo de Movimento não é Saída]"));
            }
            if (!objTipo_Movimento.Movimenta_Estoque)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("[Tipo de Movimento parametrizado para não movimentar estoque]"));
            }
            BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            BriveVan.Objetos.Complexos.clsKardex objKardex;
            // Cost is the average cost of the moved product in the item's warehouse on the server
            // date. The server date is fetched again for the movement call just below.
            Decimal dCusto_Baixa = Almoxarifado.Pegar_Custo_Medio(myConexao.Pegar_Data_Servidor(), objProduto_Movimentado);
            // The requisition Numero is passed as the document reference. Movimentar reports
            // success through its return value and gives back the new kardex row through the out
            // parameter.
            if (objEstoque.Movimentar(myConexao.Pegar_Data_Servidor(), objTipo_Movimento, Almoxarifado, objProduto_Movimentado, (clsEmpenho_Origem)null, (clsKardex_Origem)null, Requisicao_Consumo.Numero, dQuantidade, dCusto_Baixa, "SISTEMA: BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO", (Guid?)null, (clsLote)null, out objKardex))
            {
                // This runs only when Movimentar returns true; on false, nothing is recorded
                // against the item and no exception is raised. The parameters match the columns
                // that clsRequisicao_Consumo_Item_Movimento reads back, and the kardex ID links
                // the two records.
                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Registrar_Consumo");
                oSP.Adicionar_Parametro("@rcitm_rcsit_id", System.Data.SqlDbType.Int, myID, false);
                oSP.Adicionar_Parametro("@rcitm_quantidade", System.Data.SqlDbType.Decimal, dQuantidade, false);
                oSP.Adicionar_Parametro("@rcitm_kard_fkey", System.Data.SqlDbType.Int, objKardex.ID, false);
                oSP.Adicionar_Parametro("@rcitm_tag", System.Data.SqlDbType.UniqueIdentifier, guidTAG_Lote_Baixa, false);
                // This call has no try block, so a failure here propagates untranslated, after the
                // stock movement above has already been posted on the same connection.
                myConexao.Executar_Stored_Procedure(oSP);
            }
        }
        /// <summary>
        /// Writes the approved and rejected quantities, plus the approving user's ID (sent as
        /// Char), in one procedure call. The in-memory quantities are not changed.
        /// </summary>
        public void Registrar_Aprovacao(clsUsuario objUsuario, Decimal dQuantidade_Aprovada, Decimal dQuantidade_Reprovada)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Aprovar_Consumo");
            oSP.Adicionar_Parametro("@rcsit_id", System.Data.SqlDbType.Int, myID, false);
            oSP.Adicionar_Parametro("@rcsit_quantidade_aprovada", System.Data.SqlDbType.Decimal, dQuantidade_Aprovada, false);
            oSP.Adicionar_Parametro("@rcsit_quantidade_rejeitada", System.Data.SqlDbType.Decimal, dQuantidade_Reprovada, false);
            oSP.Adicionar_Parametro("@rqcsm_aprovacao_cuse_fkey", System.Data.SqlDbType.Char, objUsuario.ID, false);
            myConexao.Executar_Stored_Procedure(oSP);
        }
        /// <summary>
        /// Reloads first so the consumed quantity is current, then approves the consumed quantity
        /// and rejects what is left. Example: 10 requested and 4 consumed gives approved 4 and
        /// rejected 6.
        /// </summary>
        public void Cancelar_Saldo_Pendente(clsUsuario objUsuario)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Carregar();
            Registrar_Aprovacao(objUsuario, Quantidade_Consumida, Quantidade - Quantidade_Consumida);
        }
        /// <summary>
        /// Only the database row is updated; myObservacoes keeps its old value until the next
        /// Carregar.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_clsRequisicao_Consumo_Item_Atualizar_Observacoes");
            oSP.Adicionar_Parametro("@rcsit_id", System.Data.SqlDbType.Int, myID, false);
            oSP.Adicionar_Parametro("@rcsit_observacoes", System.Data.SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(oSP);
        }
    }
}
