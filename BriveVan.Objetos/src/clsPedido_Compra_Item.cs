/*
 * Maps one purchase-order item to and from the database through stored procedures. Scalar values
 * live in properties, while the related order, product, sales-order item and project are kept as
 * keys that lazy getters turn into loaded objects on first access. Salvar inserts when Pkey is
 * blank and updates otherwise. Carregar and Carregar_Por_xPed_nItemPed fill every field from the
 * first returned row through _Carregar_Campos, which also clears cached related objects. Receber
 * records a receipt against a third-party invoice item inside one transaction, and the PreDFe
 * helpers query how much of the item is linked or reserved.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsPedido_Compra_Item : ClasseBase
    {
        /// <summary>
        /// Purpose of the item, persisted as a single letter in buoi_type: Venda as "V", Estoque as
        /// "E", Uso_Interno as "I".
        /// </summary>
        public enum ePedido_Compra_Item_Obs_Tipo : int
        {
            Venda = 0,
            Estoque = 1,
            Uso_Interno = 2
        }

        /// <summary>
        /// Blank Pkey marks an item never saved; Salvar uses this to choose insert over update and
        /// fills it from the insert's return value.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue means the numeric ID is unknown; Excluir needs it, and Carregar uses it to
        /// pick the load procedure. Salvar never sets it, so a just-inserted item must be reloaded
        /// before Excluir.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Key of the parent purchase order, kept in sync by the Pedido_Compra setter and filled by
        /// _Carregar_Campos; Receber sends it directly without loading the order.
        /// </summary>
        private string myBuoi_buyo_fkey = string.Empty;
        private clsPedido_Compra myPedido_Compra;
        private string myBuoi_prod_fkey = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Descricao_Produto { get; set; } = string.Empty;
        public string Part_Number { get; set; } = string.Empty;
        public decimal Valor_Seguro_Rateado { get; set; }
        public decimal Valor_Despesas_Acessorias_Rateada { get; set; }
        public decimal Valor_Frete_Rateado { get; set; }
        public decimal Valor_Desconto_Rateado { get; set; }
        public decimal Peso_Liquido_Unitario { get; set; }
        public string Documento_Atendido { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this, and Salvar never sends it; the value changes in the
        /// database through Receber and is seen here only after a reload.
        /// </summary>
        public decimal Quantidade_Entregue { get; private set; }
        public decimal ICMS_ST_Valor { get; set; }
        public decimal ICMS_ST_Valor_Base { get; set; }
        public decimal ICMS_ST_IVA { get; set; }
        public decimal Desconto_Valor { get; set; }
        public decimal Desconto_Percentual { get; set; }
        public decimal IPI_Valor { get; set; }
        public decimal ICMS_Base_Calculo_Percentual { get; set; }
        public decimal ICMS_Aliquota { get; set; }
        public decimal IPI_Aliquota { get; set; }
        public clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo Observacoes_Tipo { get; set; } = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque;
        /// <summary>
        /// Salvar does not send this value, so changing it in memory affects only
        /// Quantidade_Pendente until the next load.
        /// </summary>
        public decimal Quantidade_Cancelada { get; set; }
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Outstanding quantity rounded to 3 decimals, for example 10 - (3.33333 + 1) = 5.66667,
        /// returned as 5.667. It can be negative if delivered plus cancelled exceed the ordered
        /// quantity.
        /// </summary>
        public Decimal Quantidade_Pendente
        {
            get
            {
                return System.Math.Round(this.Quantidade - (this.Quantidade_Entregue + this.Quantidade_Cancelada), 3);
            }
        }
        public decimal Unitario { get; set; }
        public decimal Unitario_Sem_Desconto { get; set; }
        /// <summary>
        /// Read from buoi_orig_deli_date on load and never written by Salvar, so it keeps the
        /// stored original date while Data_Entrega changes.
        /// </summary>
        public DateTime Data_Entrega_Original { get; private set; } = DateTime.MinValue;

        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;

        private clsProduto myProduto;
        public DateTime Data_Entrega_Fornecedor { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Loaded from buoi_data_entrega_orig_forn, but Salvar does not send it, so assigning it
        /// has no effect on the database.
        /// </summary>
        public DateTime Data_Entrega_Fornecedor_Original { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Lazy product. With an unloaded cache and a key, it loads on the shared connection if
        /// that is open; otherwise it builds a separate connection from the connection string,
        /// loads, and closes that connection.
        /// </summary>
        public clsProduto Produto
        {
			get
			{
				if (this.myProduto == null && this.myBuoi_prod_fkey != string.Empty)
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myProduto = new clsProduto(this.mySessao, this.myConexao);
						this.myProduto.Pkey = this.myBuoi_prod_fkey;
						this.myProduto.Carregar();
					}
					else
					{
						this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
						this.myProduto.Pkey = this.myBuoi_prod_fkey;
						this.myProduto.Carregar();
						this.myProduto.Conexao.Fechar();
					}
				}
				return this.myProduto;
			}
			set
			{
				this.myProduto = value;
				// Keeps the key in sync with the assigned object; Salvar's insert path reads
				// myProduto directly, so a new item needs this setter called with a real product.
				this.myBuoi_prod_fkey = this.myProduto?.Pkey;
			}
		}

        private int myOrd;
        public int Ordem
        {
			get
			{
				return this.myOrd;
			}
			set
			{
				this.myOrd = value;
			}
		}
        /// <summary>
        /// Lazy parent order, loaded the same way as Produto: shared connection when open,
        /// otherwise a temporary connection closed after Carregar.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
			get
			{
				if (this.myPedido_Compra == null && this.myBuoi_buyo_fkey != string.Empty)
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myPedido_Compra = new clsPedido_Compra(this.mySessao, this.myConexao);
						this.myPedido_Compra.Pkey = this.myBuoi_buyo_fkey;
						this.myPedido_Compra.Carregar();
					}
					else
					{
						this.myPedido_Compra = new clsPedido_Compra(this.mySessao, this.myConexao.String_Conexao);
						this.myPedido_Compra.Pkey = this.myBuoi_buyo_fkey;
						this.myPedido_Compra.Carregar();
						this.myPedido_Compra.Conexao.Fechar();
					}
				}
				return this.myPedido_Compra;
			}
			set
			{
				this.myPedido_Compra = value;
				// Salvar's insert path reads myPedido_Compra.Pkey, so a new item needs the order
				// assigned here, not only its key.
				this.myBuoi_buyo_fkey = this.myPedido_Compra?.Pkey;
			}
		}

		public decimal Buoi_indicador_unitario { get; set; }
        public string Buoi_indicador_buoi_fkey { get; set; } = string.Empty;
        private string myBuoi_seli_fkey = string.Empty;
        public string Vincular_Requisicao_requ_pkey { get; private set; } = string.Empty;
        /// <summary>
        /// Raw sales-order item key, exposed without triggering the lazy load done by
        /// Pedido_Venda_Item.
        /// </summary>
        public string Pedido_Venda_Item_ID
        {
			get
			{
				return this.myBuoi_seli_fkey;
			}
		}

        private clsPedido_Venda_Item myPedido_Venda_Item;
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
			get
			{
				// Uses a whitespace check rather than an empty-string comparison, because the
				// setter stores string.Empty on null and a DBNull column loads as empty text.
				if (this.myPedido_Venda_Item == null && !this.myBuoi_seli_fkey.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myPedido_Venda_Item = new clsPedido_Venda_Item(this.mySessao, this.myConexao);
						this.myPedido_Venda_Item.Pkey = this.myBuoi_seli_fkey;
						this.myPedido_Venda_Item.Carregar();
					}
					else
					{
						this.myPedido_Venda_Item = new clsPedido_Venda_Item(this.mySessao, this.myConexao.String_Conexao);
						this.myPedido_Venda_Item.Pkey = this.myBuoi_seli_fkey;
						this.myPedido_Venda_Item.Carregar();
						this.myPedido_Venda_Item.Conexao.Fechar();
					}
				}
				return this.myPedido_Venda_Item;
			}
			set
			{
				this.myPedido_Venda_Item = value;
				// A null assignment clears the key to empty, so the getter afterwards returns null
				// instead of trying a load.
				if (value != null)
				{
					this.myBuoi_seli_fkey = this.myPedido_Venda_Item.Pkey;
					return;
				}
				this.myBuoi_seli_fkey = string.Empty;
			}
		}

		private string myBuoi_proj_id = string.Empty;

        /// <summary>
        /// Raw project id as text, exposed without loading the project.
        /// </summary>
        public string Projeto_Vinculado_ID
        {
			get
			{
				return this.myBuoi_proj_id;
			}
		}

		private clsProjeto myProjeto_Vinculado;

        /// <summary>
        /// Lazy project, addressed by ID rather than Pkey, loaded the same way as the other related
        /// objects.
        /// </summary>
        public clsProjeto Projeto_Vinculado
        {
			get
			{
				if (this.myProjeto_Vinculado == null && !this.myBuoi_proj_id.IsNullOrWhiteSpace())
				{
					if (this.myConexao.Estado_Conexao == ConnectionState.Open)
					{
						this.myProjeto_Vinculado = new clsProjeto(this.mySessao, this.myConexao);
						this.myProjeto_Vinculado.ID = this.myBuoi_proj_id;
						this.myProjeto_Vinculado.Carregar();
					}
					else
					{
						this.myProjeto_Vinculado = new clsProjeto(this.mySessao, this.myConexao.String_Conexao);
						this.myProjeto_Vinculado.ID = this.myBuoi_proj_id;
						this.myProjeto_Vinculado.Carregar();
						this.myProjeto_Vinculado.Conexao.Fechar();
					}
				}
				return this.myProjeto_Vinculado;
			}
			set
			{
				this.myProjeto_Vinculado = value;
				if (value != null)
				{
					this.myBuoi_proj_id = this.myProjeto_Vinculado.ID;
					return;
				}
				// Clearing to empty makes Salvar send DBNull for @buoi_proj_id.
				this.myBuoi_proj_id = string.Empty;
			}
		}

		public decimal Unitario_Moeda_Estrangeira { get; set; }

        /// <summary>
        /// Constructors only forward the session and either nothing, a connection string, or an
        /// existing connection to ClasseBase, which owns mySessao and myConexao.
        /// </summary>
        public clsPedido_Compra_Item(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsPedido_Compra_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsPedido_Compra_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Deletes by numeric ID only, so an item known just by Pkey must be loaded first. Database
        /// errors pass through Erros.Traduzir_Erro before being rethrown.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            CALTARIX.Stored_Procedure objSP;
            objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Excluir");
            objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Builds one stored-procedure call: the insert variant when Pkey is blank, the update
        /// variant otherwise. Both share the long parameter list after the branch.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                // Insert-only parameters: the order, product, sales-order item and requisition
                // links are set only here, so the update path never changes them.
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Inserir");
                // Return parameter that receives the new 15-character key read back after
                // execution.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 15);
                // Reads the backing fields directly, not the lazy getters, so both Pedido_Compra
                // and Produto must have been assigned before saving a new item.
                objSP.Adicionar_Parametro("@buoi_buyo_fkey", SqlDbType.Char, this.myPedido_Compra.Pkey);
                objSP.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.Char, this.myProduto.Pkey);
                // These insert parameters are always sent as null, empty or false; this class has
                // no property that supplies them.
                objSP.Adicionar_Parametro("@buoi_pumc_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                objSP.Adicionar_Parametro("@buoi_proq_id_atendido", SqlDbType.Int, DBNull.Value);
                objSP.Adicionar_Parametro("@buoi_sc_atendida", SqlDbType.VarChar, DBNull.Value);
                if(!this.myBuoi_seli_fkey.IsNullOrWhiteSpace())
                {
                    // Guid.Parse throws on a non-GUID key, so a sales-order item key must be in
                    // GUID form to save.
                    objSP.Adicionar_Parametro("@buoi_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myBuoi_seli_fkey));
                }
                else
                {
                    objSP.Adicionar_Parametro("@buoi_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                objSP.Adicionar_Parametro("@buoi_indicador_observacoes", SqlDbType.VarChar, string.Empty);
                objSP.Adicionar_Parametro("@buoi_indicador_auditado", SqlDbType.Bit, false);
                if (!this.Vincular_Requisicao_requ_pkey.IsNullOrWhiteSpace())
                {
                    // The requisition link set by Preencher_Vinculacao_Requisicao_Compra reaches
                    // the database only on insert, and also must parse as a GUID.
                    objSP.Adicionar_Parametro("@Vincular_Requisicao_requ_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Vincular_Requisicao_requ_pkey));
                }
                else
                {
                    objSP.Adicionar_Parametro("@Vincular_Requisicao_requ_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey);
            }
            objSP.Adicionar_Parametro("@buoi_indicador_buoi_fkey", System.Data.SqlDbType.Char, this.Buoi_indicador_buoi_fkey, true);
            objSP.Adicionar_Parametro("@buoi_indicador_unitario", System.Data.SqlDbType.Decimal, this.Buoi_indicador_unitario);
            // Sequence sent as text through Texto.Preencher_Zeros with length 3, and read back
            // with Convert.ToInt32, so it must stay numeric text.
            objSP.Adicionar_Parametro("@buoi_sequ", SqlDbType.Char, Texto.Preencher_Zeros(this.Ordem.ToString(), 3));
            objSP.Adicionar_Parametro("@buoi_unit_pric", System.Data.SqlDbType.Decimal, this.Unitario_Sem_Desconto);
            objSP.Adicionar_Parametro("@buoi_unit_pric_final", SqlDbType.Decimal, this.Unitario);
            objSP.Adicionar_Parametro("@buoi_unit_moeda_estrangeira", SqlDbType.Decimal, this.Unitario_Moeda_Estrangeira);

            objSP.Adicionar_Parametro("@buoi_qty", System.Data.SqlDbType.Decimal, this.Quantidade);
            // Gross total before discount, computed at save time: 4 units at 12.50 gives 50.00. It
            // is not a property and is not read back on load.
            objSP.Adicionar_Parametro("@buoi_tota_pric", System.Data.SqlDbType.Decimal, this.Quantidade * this.Unitario_Sem_Desconto);
            objSP.Adicionar_Parametro("@buoi_tota_tax2", System.Data.SqlDbType.Decimal, this.IPI_Valor);
            // Column names are not self-describing here: the percentage goes to buoi_disc_valu and
            // the value to buoi_tota_disc_valu, and _Carregar_Campos reads them back the same way.
            objSP.Adicionar_Parametro("@buoi_disc_valu", System.Data.SqlDbType.Decimal, this.Desconto_Percentual);
            objSP.Adicionar_Parametro("@buoi_tota_disc_valu", System.Data.SqlDbType.Decimal, this.Desconto_Valor);
            // The IPI rate goes to buoi_tax2_valu, while the IPI amount went to buoi_tota_tax2
            // above; keep this pairing in step with the load.
            objSP.Adicionar_Parametro("@buoi_tax2_valu", System.Data.SqlDbType.Decimal, this.IPI_Aliquota);
            objSP.Adicionar_Parametro("@buoi_deli_date", System.Data.SqlDbType.DateTime, this.Data_Entrega);
            // Enum-to-letter mapping; any value outside the three named members is saved as "V".
            if (this.Observacoes_Tipo == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Venda)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "V");
            }
            else if(this.Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Estoque)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "E");
            }
            else if (this.Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Uso_Interno)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "I");
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "V");
            }
            objSP.Adicionar_Parametro("@buoi_sell_code", System.Data.SqlDbType.VarChar, this.Documento_Atendido);
            objSP.Adicionar_Parametro("@buoi_tax1_rate", System.Data.SqlDbType.Decimal, this.ICMS_Aliquota);
            objSP.Adicionar_Parametro("@buoi_prod_desc", System.Data.SqlDbType.VarChar, this.Descricao_Produto);
            objSP.Adicionar_Parametro("@buoi_part_numb", System.Data.SqlDbType.Char, this.Part_Number);
            // Stored as a reduction, not as a base: a base of 80 percent is saved as 20.
            // _Carregar_Campos subtracts from 100 again, so 20 loads back as 80.
            objSP.Adicionar_Parametro("@buoi_tax1_redu", System.Data.SqlDbType.Decimal, 100m - ICMS_Base_Calculo_Percentual);
            objSP.Adicionar_Parametro("@buoi_memo", System.Data.SqlDbType.VarChar, this.Observacoes);
            objSP.Adicionar_Parametro("@buoi_peso_liquido_unitario", System.Data.SqlDbType.Decimal, this.Peso_Liquido_Unitario);
            objSP.Adicionar_Parametro("@buoi_perc_iva", System.Data.SqlDbType.Decimal, this.ICMS_ST_IVA);
            objSP.Adicionar_Parametro("@buoi_icms_valor_base_subst_trib", System.Data.SqlDbType.Money, this.ICMS_ST_Valor_Base);
            objSP.Adicionar_Parametro("@buoi_icms_valor_subst_trib", System.Data.SqlDbType.Money, this.ICMS_ST_Valor);
            objSP.Adicionar_Parametro("@buoi_frete", System.Data.SqlDbType.Decimal, this.Valor_Frete_Rateado);
            objSP.Adicionar_Parametro("@buoi_desp_acess", System.Data.SqlDbType.Decimal, this.Valor_Despesas_Acessorias_Rateada);
            objSP.Adicionar_Parametro("@buoi_seguro", System.Data.SqlDbType.Decimal, this.Valor_Seguro_Rateado);
            objSP.Adicionar_Parametro("@buoi_desconto_rateado", System.Data.SqlDbType.Decimal, this.Valor_Desconto_Rateado);
            // An unset supplier date falls back to Data_Entrega, so a freshly saved item loads
            // with both dates equal.
            if (this.Data_Entrega_Fornecedor == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, this.Data_Entrega);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_data_entrega_forn", SqlDbType.DateTime, this.Data_Entrega_Fornecedor);
            }
            if (!myBuoi_proj_id.IsNullOrWhiteSpace())
            {
                // Passes the project id text for an Int parameter, so only numeric text is
                // expected here.
                objSP.Adicionar_Parametro("@buoi_proj_id", SqlDbType.Int, this.myBuoi_proj_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_proj_id", SqlDbType.Int, DBNull.Value);
            }

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            // Still blank only on the insert path, since Pkey has not changed yet; the new key
            // comes from the @chave return parameter.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                this.Pkey = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID when it is zero or positive, otherwise by Pkey. It returns false, leaving
        /// every field unchanged, when no row comes back.
        /// </summary>
        public bool Carregar()
        {
            // Trim throws if Pkey was set to null, so Pkey is expected to stay a string, possibly
            // empty.
            if (this.Pkey.Trim() == string.Empty && this.ID == int.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey")));
            }

            CALTARIX.Stored_Procedure objSP;

            // The default int.MinValue is negative, so an item with only Pkey set falls to the
            // Pkey procedure.
            if (this.ID >= 0)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_ID");
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, this.ID);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Pkey");
                objSP.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, this.Pkey);
            }


            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }


            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed here; _Carregar_Campos has already copied every needed
            // value into fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row into every field. Each numeric and date column must be non-null,
        /// because Convert.ToDecimal, Convert.ToInt32 and Convert.ToDateTime throw on DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.Pkey = dsQry.Tables[0].Rows[0]["buoi_pkey"].ToString();
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_id"]);
            this.myBuoi_buyo_fkey = dsQry.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
            // Every cached related object is set to null beside its new key, so the lazy getters
            // reload with the new key instead of keeping an object from a previous load.
            this.myPedido_Compra = null;
            this.myOrd = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_sequ"].ToString());
            this.myBuoi_prod_fkey = dsQry.Tables[0].Rows[0]["buoi_prod_fkey"].ToString();
            this.myProduto = null;
            // DBNull turns into empty text through ToString, which the lazy getter and Salvar
            // treat as no sales-order item.
            this.myBuoi_seli_fkey = dsQry.Tables[0].Rows[0]["buoi_seli_fkey"].ToString();
            this.myPedido_Venda_Item = null;

            this.Unitario_Sem_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_pric"]);
            this.Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            this.Unitario_Moeda_Estrangeira = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_moeda_estrangeira"]);
            this.Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_qty"]);
            this.Quantidade_Cancelada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_canc_qty"]);
            this.Quantidade_Entregue = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_deli_qty"]);

            this.Data_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_deli_date"]);
            this.Data_Entrega_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_orig_deli_date"]);
            this.Data_Entrega_Fornecedor = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_forn"]);
            this.Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_orig_forn"]);

            this.IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax2_valu"]);
            this.IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tota_tax2"]);
            this.ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax1_rate"]);
            // Turns the stored reduction back into a base percentage; see the reverse step in
            // Salvar.
            this.ICMS_Base_Calculo_Percentual = 100 - Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax1_redu"]);
            this.Desconto_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_disc_valu"]);
            this.Desconto_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tota_disc_valu"]);
            this.ICMS_ST_IVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_perc_iva"]);
            this.ICMS_ST_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_icms_valor_base_subst_trib"]);
            this.ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_icms_valor_subst_trib"]);

            // Letters other than "V", "E" or "I" load as Venda, even though a new item defaults to
            // Estoque.
            if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "V")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            }
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "E")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Estoque;
            }
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "I")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Uso_Interno;
            }
            else
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            }
            this.Documento_Atendido = dsQry.Tables[0].Rows[0]["buoi_sell_code"].ToString();
            this.Part_Number = dsQry.Tables[0].Rows[0]["buoi_part_numb"].ToString();
            this.Descricao_Produto = dsQry.Tables[0].Rows[0]["buoi_prod_desc"].ToString();
            this.Peso_Liquido_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_peso_liquido_unitario"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["buoi_memo"].ToString();
            this.Valor_Frete_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_frete"]);
            this.Valor_Despesas_Acessorias_Rateada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_desp_acess"]);
            this.Valor_Seguro_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_seguro"]);
            this.Valor_Desconto_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_desconto_rateado"]);
            this.Buoi_indicador_buoi_fkey = dsQry.Tables[0].Rows[0]["buoi_indicador_buoi_fkey"].ToString();
            this.myBuoi_seli_fkey = dsQry.Tables[0].Rows[0]["buoi_seli_fkey"].ToString();
            this.myPedido_Venda_Item = null;
            this.Buoi_indicador_unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_indicador_unitario"]);
            // An empty column loads as empty text, meaning no linked project.
            this.myBuoi_proj_id = dsQry.Tables[0].Rows[0]["buoi_proj_id"].ToString();
            this.myProjeto_Vinculado = null;
        }

        /// <summary>
        /// Looks the item up by an order number text and an item number, optionally narrowed by
        /// supplier and branch. Both narrowing parameters go as DBNull when their object is null.
        /// Result handling matches Carregar: true and all fields filled, or false with nothing
        /// changed.
        /// </summary>
        public bool Carregar_Por_xPed_nItemPed(string xPed, int nItemPed, clsFornecedor objFornecedor, clsFilial objFilial = null)
        {
            CALTARIX.Stored_Procedure objSP;

            objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Por_xPed_nItemPed");
            if (objFornecedor != null)
            {
                // The supplier's ID goes into the order's distributor column parameter.
                objSP.Adicionar_Parametro("@buyo_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@buyo_dist_fkey", System.Data.SqlDbType.Char, DBNull.Value);
            }
            objSP.Adicionar_Parametro("@xPed", System.Data.SqlDbType.Char, xPed);
            objSP.Adicionar_Parametro("@nItemPed", SqlDbType.Int, nItemPed);
            if (objFilial != null)
            {
                objSP.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, objFilial.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, DBNull.Value);
            }
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }


            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Records receipt of this item from a third-party invoice item in one transaction: first
        /// the link row, then the balance reduction. It requires Pkey and the parent order key, so
        /// the item should have been loaded.
        /// </summary>
        public void Receber(clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item, decimal dQuantidade = 0m)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey")));
            }

            try
            {
                // Both procedures run inside this transaction, so a failure in the balance step
                // also undoes the link row.
                this.myConexao.Transacao_Begin();
                CALTARIX.Stored_Procedure objSP;

                // Vinculo Num Esquema De N para N
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Vincular");
                objSP.Adicionar_Parametro("@fioi_fiit_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Pkey);
                objSP.Adicionar_Parametro("@fioi_buoi_fkey", System.Data.SqlDbType.Char, this.Pkey);
                objSP.Adicionar_Parametro("@fioi_fiin_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Pkey);
                objSP.Adicionar_Parametro("@fioi_buyo_fkey", System.Data.SqlDbType.Char, this.myBuoi_buyo_fkey);
                // A zero or negative dQuantidade means use the whole invoice item quantity: with
                // the default 0 and an invoice quantity of 6, both calls receive 6.
                if (dQuantidade <= 0)
                {
                    objSP.Adicionar_Parametro("@fioi_qty", System.Data.SqlDbType.Decimal, objNota_Fiscal_Terceiros_Item.Quantidade);
                }
                else
                {
                    objSP.Adicionar_Parametro("@fioi_qty", System.Data.SqlDbType.Decimal, dQuantidade);
                }
                objSP.Adicionar_Parametro("@fioi_prod_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Produto.Pkey);
                this.myConexao.Executar_Stored_Procedure(objSP);

                // The same quantity chosen above must be used here, so the linked amount and the
                // reduced balance stay equal.
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Baixar_Saldo");
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey);
                if (dQuantidade <= 0)
                {
                    objSP.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Decimal, objNota_Fiscal_Terceiros_Item.Quantidade);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Decimal, dQuantidade);
                }

                // In-memory quantities are not refreshed; call Carregar to see the new
                // Quantidade_Entregue.
                this.myConexao.Executar_Stored_Procedure(objSP);

                this.myConexao.Transacao_Commit(false);
            }
            catch
            {
                this.myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns the quantity still to link for the given pre-DFe, or 0 when the query returns no
        /// row. Each call runs the query again.
        /// </summary>
        public decimal Calcular_Quantidade_Vinculada_PreDFe(string pdnfe_id)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey")));
            }

            DataRow dr = this._Carregar_Vinculo_PreDFe(pdnfe_id);
            if(dr == null)
            {
                return 0;
            }
            return Convert.ToDecimal(dr["qtd_a_vincular"]);
        }

        /// <summary>
        /// Same query as Calcular_Quantidade_Vinculada_PreDFe, reading the quantity reserved by
        /// other notes instead; 0 when no row comes back.
        /// </summary>
        public decimal Calcular_Quantidade_Reservada_Outras_PreDFe(string pdnfe_id)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey")));
            }

            DataRow dr = this._Carregar_Vinculo_PreDFe(pdnfe_id);
            if (dr == null)
            {
                return 0;
            }
            return Convert.ToDecimal(dr["qtd_reservada_outras_notas"]);
        }

        /// <summary>
        /// Reads the first row of the pre-DFe link query for this supplier, product and item, or
        /// null when the result is empty.
        /// </summary>
        private DataRow _Carregar_Vinculo_PreDFe(string pdnfe_id)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Pre_DFe_NFe_Validador_Vinculado_Item_PC_Carregar");
            // Goes through the lazy Pedido_Compra getter, which may load the order and its
            // supplier from the database on this call.
            objSP.Adicionar_Parametro("@buyo_dist_fkey", SqlDbType.Char, this.Pedido_Compra.Fornecedor.ID);
            // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
            // text.
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, Convert.ToInt32(pdnfe_id));
            objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.myBuoi_prod_fkey);
            objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey);
            this.myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            return objSP.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// Changes only the stored current delivery date, identified by Pkey when present, else by
        /// ID, with the other key sent as DBNull. The Data_Entrega property is not updated, and
        /// errors are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Alterar_Data_Entrega_Atual(DateTime dNova_Data)
        {
            if (Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey")));
            }
            CALTARIX.Stored_Procedure objSP;
            objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Alterar_Data_Entrega_Atual");
            if(!Pkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, Pkey);
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, DBNull.Value);
                objSP.Adicionar_Parametro("@buoi_id", SqlDbType.Int, ID);
            }
            objSP.Adicionar_Parametro("@buoi_deli_date", SqlDbType.DateTime, dNova_Data);
            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Only stores the requisition key for Salvar's insert path. Calling it after the item
        /// already exists has no effect on the database, and the key must be in GUID form for that
        /// insert.
        /// </summary>
        public void Preencher_Vinculacao_Requisicao_Compra(clsRequisicao_Compra requisicao)
        {
            Vincular_Requisicao_requ_pkey = requisicao.Pkey;
        }
    }
}
