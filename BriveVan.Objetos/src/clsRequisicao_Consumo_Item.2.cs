/*
 * Represents one item of an internal consumption requisition and keeps it in sync with the
 * database through stored procedures. Salvar inserts or updates the item, and Carregar reads it
 * back into the private fields; the approved, rejected and consumed quantities are filled only by
 * that read. The requisition, product and warehouse are held as key strings and their objects are
 * loaded on first access. Consumption goes through the stock component first and is recorded
 * against the item only when that movement succeeds. Approval, cancellation of the pending balance
 * and notes each call their own procedure and need an item that already has an ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsRequisicao_Consumo_Item : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Read-only. Only _Carregar_Campos sets it, from the Qtde_Consumida column, so it stays 0
        /// until Carregar runs and does not change after Registrar_Consumo until the item is loaded
        /// again.
        /// </summary>
        public decimal Quantidade_Consumida
        {
            get
            {
                return this.myQuantidade_Consumida;
            }
        }
        public decimal Quantidade_Rejeitada
        {
            get
            {
                return this.myQuantidade_Rejeitada;
            }
        }
        /// <summary>
        /// Read-only, like the rejected and consumed quantities. Registrar_Aprovacao writes the
        /// database value, but this field changes only on the next Carregar.
        /// </summary>
        public decimal Quantidade_Aprovada
        {
            get
            {
                return this.myQuantidade_Aprovada;
            }
        }
        /// <summary>
        /// Empty means the item is not stored yet. Salvar then inserts it and fills the ID from the
        /// returned key, and every other method that touches the database refuses to run without an
        /// ID.
        /// </summary>
        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        /// <summary>
        /// Loaded lazily from myRcsit_rqcsm_id on the first read while nothing is cached. If the
        /// shared connection is open the load reuses it; otherwise a new connection is built from
        /// the connection string and closed right after Carregar, so the returned object's own
        /// connection is left closed.
        /// </summary>
        public clsRequisicao_Consumo Requisicao_Consumo
        {
            get
            {
                if (this.myRequisicao_Consumo == null && this.myRcsit_rqcsm_id != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myRequisicao_Consumo = new clsRequisicao_Consumo(this.mySessao, this.myConexao);
                        this.myRequisicao_Consumo.ID = this.myRcsit_rqcsm_id;
                        this.myRequisicao_Consumo.Carregar();
                    }
                    else
                    {
                        this.myRequisicao_Consumo = new clsRequisicao_Consumo(this.mySessao, this.myConexao.String_Conexao);
                        this.myRequisicao_Consumo.ID = this.myRcsit_rqcsm_id;
                        this.myRequisicao_Consumo.Carregar();
                        this.myRequisicao_Consumo.Conexao.Fechar();
                    }
                }
                return this.myRequisicao_Consumo;
            }
            // Assigning an object also copies its ID into the key that Salvar sends. Assigning
            // null clears only the cache, so the next read reloads from the key that is still
            // stored.
            set
            {
                this.myRequisicao_Consumo = value;

                //Define a PK do pai
                if (value != null) this.myRcsit_rqcsm_id = this.myRequisicao_Consumo.ID;
            }
        }
        /// <summary>
        /// Same lazy pattern as Requisicao_Consumo, keyed by the product Pkey. Registrar_Consumo
        /// without a substitute product reads it here, which may trigger the load.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (this.myProduto == null && this.myRcsit_prod_fkey != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myRcsit_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myRcsit_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }
                return this.myProduto;
            }
            set
            {
                this.myProduto = value;

                //Define a PK do pai
                if (value != null) this.myRcsit_prod_fkey = this.myProduto.Pkey;
            }
        }
        public decimal Quantidade
        {
            get
            {
                return this.myQuantidade;
            }
            set
            {
                this.myQuantidade = value;
            }
        }
        public decimal Unitario
        {
            get
            {
                return this.myUnitario;
            }
            set
            {
                this.myUnitario = value;
            }
        }
        /// <summary>
        /// Same lazy pattern, keyed by myRcsit_almx_fkey. _Registrar_Consumo reads it twice, and
        /// only the first read can trigger the load.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (this.myAlmoxarifado == null && this.myRcsit_almx_fkey != string.Empty)
                {
                    //Inicializa o objeto
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myAlmoxarifado = new clsAlmoxarifado(this.mySessao, this.myConexao);
                        this.myAlmoxarifado.Pkey = this.myRcsit_almx_fkey;
                        this.myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        this.myAlmoxarifado = new clsAlmoxarifado(this.mySessao, this.myConexao.String_Conexao);
                        this.myAlmoxarifado.Pkey = this.myRcsit_almx_fkey;
                        this.myAlmoxarifado.Carregar();
                        this.myAlmoxarifado.Conexao.Fechar();
                    }
                }
                return this.myAlmoxarifado;
            }
            set
            {
                this.myAlmoxarifado = value;

                //Define a PK do pai
                if (value != null) this.myRcsit_almx_fkey = this.myAlmoxarifado.Pkey;
            }
        }
        /// <summary>
        /// Filled by Carregar and never sent by Salvar; notes reach the database only through
        /// Atualizar_Observacoes.
        /// </summary>
        public string Observacoes
        {
            get => myObservacoes;
            set => myObservacoes = value;
        }
        #endregion

        #region Atributos

        /// <summary>
        /// Keys are kept as strings, with empty meaning unset. The object fields beside them are
        /// caches that the properties rebuild from those keys.
        /// </summary>
        private string myID = string.Empty;

        private string myRcsit_rqcsm_id = string.Empty;
        private clsRequisicao_Consumo myRequisicao_Consumo = null;

        private string myRcsit_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        private decimal myQuantidade = 0;

        private decimal myUnitario = 0;

        private string myRcsit_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;

        private decimal myQuantidade_Aprovada = 0;
        private decimal myQuantidade_Rejeitada = 0;
        private decimal myQuantidade_Consumida = 0;

        private string myObservacoes = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Passes a null session to the base class.
        /// </summary>
        public clsRequisicao_Consumo_Item() : base(null) { }

        public clsRequisicao_Consumo_Item(clsSessao objSessao) : base(objSessao) {}

        public clsRequisicao_Consumo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsRequisicao_Consumo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Chooses insert or update by whether myID is empty. The warehouse key is required in both
        /// cases, while the requisition and product keys are checked and sent only on insert, so an
        /// update cannot move the item to another requisition or product. Quantity, unit price and
        /// warehouse go to both procedures.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(this.myRcsit_almx_fkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado"));

            var objStored = default(Stored_Procedure);

            #region Inserir

            if (string.IsNullOrWhiteSpace(this.myID))
            {
                if (string.IsNullOrWhiteSpace(this.myRcsit_rqcsm_id)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Requisição"));
                if (string.IsNullOrWhiteSpace(this.myRcsit_prod_fkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));

                objStored = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Inserir");

                // Output parameter that receives the new row key; it is read after execution
                // through Retorno_Valor.
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                objStored.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, this.myRcsit_rqcsm_id);
                objStored.Adicionar_Parametro("@rcsit_prod_fkey", SqlDbType.Char, this.myRcsit_prod_fkey);
            }

            #endregion
            else
            {
                objStored = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, this.myID);
            }

            objStored.Adicionar_Parametro("@rcsit_quantidade", SqlDbType.Decimal, this.myQuantidade);
            objStored.Adicionar_Parametro("@rcsit_unitario", SqlDbType.Decimal, this.myUnitario);
            // Guid.Parse needs the key in GUID text form and throws FormatException before the
            // procedure runs if it is not.
            objStored.Adicionar_Parametro("@rcsit_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myRcsit_almx_fkey));

            try
            {
                // Database errors are passed through Erros.Traduzir_Erro before being rethrown.
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // The ID is still empty here only when this call inserted. For example, a returned key
            // 57 becomes ID "57", and later calls to Salvar update that row.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = objStored.Retorno_Valor.ToString();

                //Fica carregado
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure returns a row for myID and false otherwise. On false no
        /// field is changed, so earlier values stay in place.
        /// </summary>
        public bool Carregar()
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, this.myID);

            try
            {
                // DataSet mode fills Retorno_DataSet, and the code below expects it to hold at
                // least one table.
                this.myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //Existe o ID, carrega os campos
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            // The row count is taken before disposal because the DataSet is not used after this
            // point.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. The cached requisition, product
        /// and warehouse are reset to null so the properties reload them for the newly read keys
        /// instead of returning objects tied to old keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Carregado
            this.myCarregado = true;

            //### CARREGA OS CAMPOS ###

            this.myID = dsQry.Tables[0].Rows[0]["rcsit_id"].ToString();
            this.myRcsit_rqcsm_id = dsQry.Tables[0].Rows[0]["rcsit_rqcsm_id"].ToString();
            this.myRequisicao_Consumo = null;
            this.myRcsit_prod_fkey = dsQry.Tables[0].Rows[0]["rcsit_prod_fkey"].ToString();
            this.myProduto = null;
            // Each decimal goes through ToString and Convert.ToDecimal, so a DBNull column becomes
            // an empty string and makes the conversion throw FormatException.
            this.myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade"].ToString());
            this.myQuantidade_Aprovada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade_aprovada"].ToString());
            this.myQuantidade_Rejeitada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_quantidade_rejeitada"].ToString());
            this.myQuantidade_Consumida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Qtde_Consumida"].ToString());
            this.myUnitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rcsit_unitario"].ToString());
            this.myRcsit_almx_fkey = dsQry.Tables[0].Rows[0]["rcsit_almx_fkey"].ToString();
            this.myAlmoxarifado = null;
            this.myObservacoes = dsQry.Tables[0].Rows[0]["rcsit_observacoes"].ToString();
            
            //################
        }

        /// <summary>
        /// Overload for moving a product other than the item's own; the consumption is still
        /// recorded against this item.
        /// </summary>
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, decimal dQuantidade, clsProduto objProduto_Substituido, Guid guidTAG_Lote_Baixa)
        {
            this._Registrar_Consumo(objTipo_Movimento, dQuantidade, objProduto_Substituido, guidTAG_Lote_Baixa);
        }
        /// <summary>
        /// Moves the item's own product, loading it through the Produto property if needed.
        /// </summary>
        public void Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, decimal dQuantidade, Guid guidTAG_Lote_Baixa)
        {
            this._Registrar_Consumo(objTipo_Movimento, dQuantidade, this.Produto, guidTAG_Lote_Baixa);
        }

        /// <summary>
        /// The guards run first: the item must be stored, and the movement type must be an exit
        /// that moves stock. The average cost is then read from the item's warehouse for the moved
        /// product and passed to the stock movement, whose document number is the requisition's
        /// Numero. Only if Movimentar returns true is the consumption recorded for this item, with
        /// the kardex ID it produced; a false result leaves no record and raises nothing.
        /// </summary>
        private void _Registrar_Consumo(clsTipo_Movimento objTipo_Movimento, decimal dQuantidade, clsProduto objProduto_Movimentado, Guid guidTAG_Lote_Baixa)
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            //Tipo  de Movimento
            if (!(objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("[Tipo de Movimento não é Saída]"));
            }
            if (!(objTipo_Movimento.Movimenta_Estoque))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("[Tipo de Movimento parametrizado para não movimentar estoque]"));
            }

            #endregion

            BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(this.mySessao, this.myConexao);

            clsKardex objKardex;

            //Pega o custo médio
            decimal dCusto_Medio = this.Almoxarifado.Pegar_Custo_Medio(this.myConexao.Pegar_Data_Servidor(), objProduto_Movimentado);

            // Pegar_Data_Servidor is called again here, so the movement date comes from a second
            // server read, not the value used for the average cost.
            if (objEstoque.Movimentar(this.myConexao.Pegar_Data_Servidor(), objTipo_Movimento, this.Almoxarifado,
                objProduto_Movimentado, null, null, this.Requisicao_Consumo.Numero, dQuantidade,
                dCusto_Medio, "SISTEMA: BAIXA DE REQUISIÇÃO DE CONSUMO INTERNO", null, null, out objKardex))
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Registrar_Consumo");

                objStored.Adicionar_Parametro("@rcitm_rcsit_id", SqlDbType.Int, this.myID);
                objStored.Adicionar_Parametro("@rcitm_quantidade", SqlDbType.Decimal, dQuantidade);
                objStored.Adicionar_Parametro("@rcitm_kard_fkey", SqlDbType.Int, objKardex.ID);
                objStored.Adicionar_Parametro("@rcitm_tag", SqlDbType.UniqueIdentifier, guidTAG_Lote_Baixa);

                this.myConexao.Executar_Stored_Procedure(objStored);
            }
        }
        /// <summary>
        /// Writes the approved and rejected quantities and the approving user's ID for this item.
        /// The values are stored as given, with no check here that they add up to Quantidade, and
        /// the local fields stay unchanged until Carregar.
        /// </summary>
        public void Registrar_Aprovacao(clsUsuario objUsuario, decimal dQuantidade_Aprovada, decimal dQuantidade_Reprovada)
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsRequisicao_Consumo_Item_Aprovar_Consumo");

            //Chave
            objStored.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, this.myID);

            //Campos
            objStored.Adicionar_Parametro("@rcsit_quantidade_aprovada", SqlDbType.Decimal, dQuantidade_Aprovada);
            objStored.Adicionar_Parametro("@rcsit_quantidade_rejeitada", SqlDbType.Decimal, dQuantidade_Reprovada);
            objStored.Adicionar_Parametro("@rqcsm_aprovacao_cuse_fkey", SqlDbType.Char, objUsuario.ID);

            this.myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Requires a stored item; the given user is recorded as the approver.
        /// </summary>
        public void Cancelar_Saldo_Pendente(clsUsuario objUsuario)
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            // Reloads the item so Quantidade and Quantidade_Consumida reflect the database, since
            // consumption recorded after the last load does not update the fields.
            this.Carregar();

            // Rejects everything not yet consumed and sets the approved quantity to the consumed one. Example:
            // Quantidade 10 with 4 consumed records 4 approved and 6 rejected.
            this.Registrar_Aprovacao(objUsuario, this.Quantidade_Consumida, this.Quantidade - this.Quantidade_Consumida);
        }

        /// <summary>
        /// Sends the notes straight to their procedure; myObservacoes keeps its previous value
        /// until the next Carregar.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            #region Testes iniciais

            //ID
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            Stored_Procedure objStored = new Stored_Procedure("sp_clsRequisicao_Consumo_Item_Atualizar_Observacoes");

            //Chave
            objStored.Adicionar_Parametro("@rcsit_id", SqlDbType.Int, this.myID);

            //Campos
            objStored.Adicionar_Parametro("@rcsit_observacoes", SqlDbType.VarChar, sObservacoes);

            this.myConexao.Executar_Stored_Procedure(objStored);

        }

        #endregion
    }
}
