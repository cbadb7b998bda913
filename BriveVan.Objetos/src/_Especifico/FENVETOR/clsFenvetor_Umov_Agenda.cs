/*
 * Maps one agenda record to its database row and back. The row is read and written through stored
 * procedures and a few direct SQL statements. Linked records (invoice, sales order, service order,
 * people, vehicle, customer, supplier, sessions) are held as private key strings. Each is loaded
 * into a cached object only when its property is first read. `Carregar` fills the keys and scalar
 * fields and clears those caches, so later reads load again from the new keys. `Salvar` inserts or
 * updates depending on whether `ID` is empty. Before saving, it derives the service-location code
 * from whichever linked document key is set.
 */
#pragma warning disable
using System;
using System.Data;
using BriveVan.Objetos._Especifico.FENVETOR;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos._Especifico.FENVETOR
{
	/// <summary>
	/// Every linked-record property below follows the same rule. The private key string is the
	/// state that matters: `Salvar` writes it, and `_Carregar_Campos` resets it. The cached object
	/// is only a lazily built view of that key.
	/// </summary>
	public class clsFenvetor_Umov_Agenda : ClasseBase
	{
		public string ID { get; set; } = string.Empty;
		public DateTime Data_Emissao { get; set; } = System.DateTime.MinValue;
		public DateTime Data_Execucao_Inicio { get; set; } = System.DateTime.MinValue;
		public DateTime Data_Execucao_Fim { get; set; } = System.DateTime.MinValue;
		public string Chedule_Type_ID { get; set; } = string.Empty;
		public string Service_Local_ID { get; set; } = string.Empty;
		public string Activities_Origin { get; set; } = string.Empty;
		public string CF_Codigo_Pedido { get; set; } = string.Empty;
		public string CF_Codigo_Vendedor { get; set; } = string.Empty;
		private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
		/// <summary>
		/// Loads the linked invoice by its `Pkey` on first read, but only when `myFiou_Fkey` is not
		/// blank; otherwise it returns null. If the shared connection is open, the invoice reuses
		/// it. Otherwise the invoice gets its own connection from the connection string and closes
		/// that connection after loading. Once cached, the object is returned as is, even if the
		/// key changes later, until something sets it to null.
		/// </summary>
		public clsNota_Fiscal_Propria Nota_Fiscal_Propria
		{
			get
			{
				if (myNota_Fiscal_Propria == null && !myFiou_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                        myNota_Fiscal_Propria.Carregar();
					}
					else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
					}
				}
				return myNota_Fiscal_Propria;
			}
			// Setting the object also rewrites the key, so `Salvar` sends the new invoice's
			// `Pkey`. Setting null clears the key, and the next read then returns null without
			// querying.
			set
			{
				myNota_Fiscal_Propria = value;
				if (value != null)
				{
					myFiou_Fkey = myNota_Fiscal_Propria.Pkey;
				}
				else
				{
					myFiou_Fkey = string.Empty;
				}
			}
		}

		private clsPedido_Venda myPedido_Venda;
		/// <summary>
		/// Sales-order lookup, keyed by `Pkey` like the invoice. `Salvar` sends this key through
		/// `Guid.Parse`, so any non-empty value must be a valid GUID string, or saving throws
		/// `FormatException`.
		/// </summary>
		public clsPedido_Venda Pedido_Venda
		{
			get
			{
				if (myPedido_Venda == null && !mySelo_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySelo_Fkey;
                        myPedido_Venda.Carregar();
					}
					else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySelo_Fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
					}
				}
				return myPedido_Venda;
			}
			set
			{
				myPedido_Venda = value;
				if (value != null)
				{
					mySelo_Fkey = myPedido_Venda.Pkey;
				}
				else
				{
					mySelo_Fkey = string.Empty;
				}
			}
		}

		public string Numero { get; set; } = string.Empty;
		private clsOrdem_Servico myOrdem_Servico;
		/// <summary>
		/// Service-order lookup with the same lazy pattern. Its key is also parsed as a GUID in
		/// `Salvar`, so a non-GUID value fails there rather than here.
		/// </summary>
		public clsOrdem_Servico Ordem_Servico
		{
			get
			{
				if (myOrdem_Servico == null && !myOser_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myOser_Fkey;
                        myOrdem_Servico.Carregar();
					}
					else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myOser_Fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
					}
				}
				return myOrdem_Servico;
			}
			set
			{
				myOrdem_Servico = value;
				if (value != null)
				{
					myOser_Fkey = myOrdem_Servico.Pkey;
				}
				else
				{
					myOser_Fkey = string.Empty;	
				}
			}
		}
		private clsFuncionario myMotorista;
		public clsFuncionario Motorista
		{
			get
			{
				if (myMotorista == null && !myMotorista_Empl_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMotorista = new clsFuncionario(mySessao, myConexao);
                        myMotorista.ID = myMotorista_Empl_fkey;
                        myMotorista.Carregar();
					}
					else
                    {
                        myMotorista = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myMotorista.ID = myMotorista_Empl_fkey;
                        myMotorista.Carregar();
                        myMotorista.Conexao.Fechar();
					}
				}
				return myMotorista;
			}
			set
			{
				myMotorista = value;
				if (value != null)
				{
					myMotorista_Empl_fkey = myMotorista.ID;
				}
				else
				{
					myMotorista_Empl_fkey = String.Empty;
				}
			}
		}
		private clsFuncionario myVendedor;
		/// <summary>
		/// A second employee lookup with its own key. `_Carregar_Campos` fills that key from
		/// `auge_vendedor_empl_fkey`, and setting this property replaces it.
		/// </summary>
		public clsFuncionario Vendedor
		{
			get
			{
				if (myVendedor == null && !myVendedor_Empl_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor = new clsFuncionario(mySessao, myConexao);
                        myVendedor.ID = myVendedor_Empl_fkey;
                        myVendedor.Carregar();
					}
					else
                    {
                        myVendedor = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myVendedor.ID = myVendedor_Empl_fkey;
                        myVendedor.Carregar();
                        myVendedor.Conexao.Fechar();
					}
				}
				return myVendedor;
			}
			set
			{
				myVendedor = value;
				if (value != null)
				{
					myVendedor_Empl_fkey = myVendedor.ID;
				}
				else
				{
					myVendedor_Empl_fkey = string.Empty;
				}
			}
		}

		private clsVeiculo myVeiculo;
		/// <summary>
		/// Vehicle lookup by `ID`. `Salvar` sends its key as a fixed-length `Char` parameter, with
		/// no null substitution.
		/// </summary>
		public clsVeiculo Veiculo
		{
			get
			{
				if (myVeiculo == null && !myVeic_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao);
                        myVeiculo.ID = myVeic_Fkey;
                        myVeiculo.Carregar();
					}
					else
                    {
                        myVeiculo = new clsVeiculo(mySessao, myConexao.String_Conexao);
                        myVeiculo.ID = myVeic_Fkey;
                        myVeiculo.Carregar();
                        myVeiculo.Conexao.Fechar();
					}
				}
				return myVeiculo;
			}
			set
			{
				myVeiculo = value;
				if (value != null)
				{
					myVeic_Fkey = myVeiculo.ID;
				}
				else
				{
					myVeic_Fkey = string.Empty;
				}
			}
		}
		public string Observacao { get; set; } = string.Empty;
		public string Pedido_Tipo_Movimento_Codigo { get; set; } = string.Empty;
		public string Pedido_Tipo_Movimento_Nome { get; set; } = string.Empty;
		public bool Cancelado { get; set; } = false;
		/// <summary>
		/// A plain pass-through to `myAvulso_Documento`, which starts as an empty string.
		/// `_Carregar_Campos` writes the field directly.
		/// </summary>
		public string Avulso_Documento 
		{
			get 
			{ 
				return myAvulso_Documento; 
			}
			set 
			{ 
				myAvulso_Documento = value;

			}
		}
		public string Obs_Nota { get; set; } = string.Empty;
		private clsCliente myCliente;
		public clsCliente Cliente
		{
			get
			{
				if (myCliente == null && !myCust_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCliente = new clsCliente(mySessao, myConexao);
						myCliente.ID = myCust_Fkey;
						myCliente.Carregar();
					}
					else
					{
						myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
						myCliente.ID = myCust_Fkey;
						myCliente.Carregar();
						myCliente.Conexao.Fechar();
					}
				}
				return myCliente;
			}
			set
			{
				myCliente = value;
				if (value != null)
				{
					myCust_Fkey = myCliente.ID;
				}
				else
				{
					myCust_Fkey = string.Empty;
				}
			}
		}

		private clsFornecedor myFornecedor;
		public clsFornecedor Fornecedor
		{
			get
			{
				if (myFornecedor == null && !myDist_Fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFornecedor = new clsFornecedor(mySessao, myConexao);
						myFornecedor.ID = myDist_Fkey;
						myFornecedor.Carregar();
					}
					else
					{
						myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
						myFornecedor.ID = myDist_Fkey;
						myFornecedor.Carregar();
						myFornecedor.Conexao.Fechar();
					}
				}
				return myFornecedor;
			}
			set
			{
				myFornecedor = value;
				if (value != null)
				{
					myDist_Fkey = myFornecedor.ID;
				}
				else
				{
					myDist_Fkey = string.Empty;
				}
			}
		}
		public string Tempo_Espera { get; set; } = string.Empty;
		private DateTime myData_Criacao = System.DateTime.MinValue;
		/// <summary>
		/// Read-only: the value comes only from `_Carregar_Campos`, so it stays `DateTime.MinValue`
		/// on an instance that was never loaded.
		/// </summary>
		public DateTime Data_Criacao
		{
			get
			{
				return myData_Criacao;
			}
		}

		private string myAuge_Criacao_sessa_id = string.Empty;
		private clsSessao myCriacao_Sessao;
		/// <summary>
		/// Loads the creating session on first read. Unlike the other lookups, this one is built
		/// from `myUsuario` rather than `mySessao`. Its guard compares the id with `string.Empty`,
		/// so a whitespace-only id would still trigger a load.
		/// </summary>
		public clsSessao Criacao_Sessao
		{
			get
			{
				if (myCriacao_Sessao == null && myAuge_Criacao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao);
                        myCriacao_Sessao.ID = myAuge_Criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
					}
					else
                    {
                        myCriacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myCriacao_Sessao.ID = myAuge_Criacao_sessa_id;
                        myCriacao_Sessao.Carregar();
                        myCriacao_Sessao.Conexao.Fechar();
					}
				}
				return myCriacao_Sessao;
			}
		}
		private DateTime myData_Alteracao = System.DateTime.MinValue;
		public DateTime Data_Alteracao
		{
			get
			{
				return myData_Alteracao;
			}
			set
			{
				myData_Alteracao = value;
			}
		}

		private string myAuge_Alteracao_sessa_id = string.Empty;
		private clsSessao myAlteracao_Sessao;
		/// <summary>
		/// Same lazy pattern as `Criacao_Sessao`, for the session that last changed the row.
		/// `_Carregar_Campos` supplies the id; no public setter exists for the session.
		/// </summary>
		public clsSessao Alteracao_Sessao
		{
			get
			{
				if (myAlteracao_Sessao == null && myAuge_Alteracao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao);
                        myAlteracao_Sessao.ID = myAuge_Alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
					}
					else
                    {
                        myAlteracao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAlteracao_Sessao.ID = myAuge_Alteracao_sessa_id;
                        myAlteracao_Sessao.Carregar();
                        myAlteracao_Sessao.Conexao.Fechar();
					}
				}
				return myAlteracao_Sessao;
			}
		}
		private DateTime myData_Importacao = System.DateTime.MinValue;
		public DateTime Data_Importacao
		{
			get
			{
				return myData_Importacao;
			}
			set
			{
				myData_Importacao = value;
			}
		}

		private string myAuge_Importacao_sessa_id = string.Empty;
		private clsSessao myImportacao_Sessao;
		/// <summary>
		/// Session recorded when the row was imported. Its id is only overwritten when the loaded
		/// column is non-empty, so otherwise the earlier value remains.
		/// </summary>
		public clsSessao Importacao_Sessao
		{
			get
			{
				if (myImportacao_Sessao == null && myAuge_Importacao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myImportacao_Sessao = new clsSessao(myUsuario, myConexao);
						myImportacao_Sessao.ID = myAuge_Importacao_sessa_id;
						myImportacao_Sessao.Carregar();
					}
					else
					{
						myImportacao_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
						myImportacao_Sessao.ID = myAuge_Importacao_sessa_id;
						myImportacao_Sessao.Carregar();
						myImportacao_Sessao.Conexao.Fechar();
					}
				}
				return myImportacao_Sessao;
			}
		}
		private DateTime myData_Evento_CRM = System.DateTime.MinValue;
		public DateTime Data_Evento_CRM
		{
			get
			{
				return myData_Evento_CRM;
			}
			set
			{
				myData_Evento_CRM = value;
			}
		}
		public bool Acompanhamento_Consultor { get; set; } = false;
		public bool Acompanhamento_Profissional { get; set; } = false;
		public bool Acompanhamento_Demonstracao { get; set; } = false;

		public clsFenvetor_Umov_Agenda(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
		{
			Stored_Procedure objComando;
			if (ID.IsNullOrWhiteSpace())
			{
				objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Inserir");
				objComando.Adicionar_Parametro("@auge_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
				objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Atualizar");
				objComando.Adicionar_Parametro("@auge_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
				objComando.Adicionar_Parametro("@auge_id", SqlDbType.Int, ID, false);
			}
			// Optional document keys are sent as `DBNull.Value` when empty, so the column is
			// stored as null rather than as an empty string.
			if (myFiou_Fkey != string.Empty)
			{
				objComando.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, myFiou_Fkey, false);
			}
			else
			{
				objComando.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, DBNull.Value, false);
			}
			if (mySelo_Fkey != string.Empty)
			{
				// Converts the key string into a `Guid` because the parameter is typed
				// `UniqueIdentifier`.
				objComando.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySelo_Fkey), false);
			}
			else
			{
				objComando.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			}
			if (myOser_Fkey != string.Empty)
			{
				objComando.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOser_Fkey), false);
			}
			else
			{
				objComando.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			}
			objComando.Adicionar_Parametro("@auge_data_emissao", SqlDbType.DateTime, Data_Emissao, false);
			objComando.Adicionar_Parametro("@auge_data_execucao_inicio", SqlDbType.DateTime, Data_Execucao_Inicio, false);
			objComando.Adicionar_Parametro("@auge_data_execucao_fim", SqlDbType.DateTime, Data_Execucao_Fim, false);
			objComando.Adicionar_Parametro("@auge_chedule_type", SqlDbType.Int, Chedule_Type_ID, false);
			// Derives the service-location code from the linked document's party. `"C"` plus the
			// customer `ID`, or `"F"` plus the supplier `ID`; for example, customer `"123"` gives
			// `"C123"`. The checks run invoice, then sales order, then service order, and each one
			// overwrites the last. So if both a sales order and a service order are set, the
			// service order's customer wins. If none is set, the value already in
			// `Service_Local_ID` is saved unchanged.
			if (myFiou_Fkey != string.Empty)
			{
				// Reading `Nota_Fiscal_Propria` here may load the invoice from the database if it
				// is not cached yet.
				if (Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
				{
					Service_Local_ID = "C" + Nota_Fiscal_Propria.Destinatario.Cliente.ID;
				}
				else
				{
					Service_Local_ID = "F" + Nota_Fiscal_Propria.Destinatario.Fornecedor.ID;
				}
			}
			if (mySelo_Fkey != string.Empty)
			{
				// Sales orders and service orders always yield a customer code here, never a
				// supplier code.
				Service_Local_ID = "C" + Pedido_Venda.Cliente.ID;
			}
			if (myOser_Fkey != string.Empty)
			{
				Service_Local_ID = "C" + Ordem_Servico.Cliente.ID;
			}
			objComando.Adicionar_Parametro("@auge_service_local", SqlDbType.VarChar, Service_Local_ID, false);
			objComando.Adicionar_Parametro("@auge_activities_origin", SqlDbType.Int, Activities_Origin, false);
			objComando.Adicionar_Parametro("@auge_cf_cod_pedido", SqlDbType.VarChar, CF_Codigo_Pedido, false);
			objComando.Adicionar_Parametro("@auge_cf_cod_vendedor", SqlDbType.VarChar, CF_Codigo_Vendedor, false);
			objComando.Adicionar_Parametro("@auge_empl_fkey", SqlDbType.VarChar, myMotorista_Empl_fkey, false);
			objComando.Adicionar_Parametro("@auge_veic_fkey", SqlDbType.Char, myVeic_Fkey, false);
			objComando.Adicionar_Parametro("@auge_observacao", SqlDbType.VarChar, Observacao, false);
			objComando.Adicionar_Parametro("@auge_observacao_nota", SqlDbType.VarChar, Obs_Nota, false);
			objComando.Adicionar_Parametro("@auge_avulso_documento", SqlDbType.VarChar, Avulso_Documento, false);
			if (myCust_Fkey != string.Empty)
			{
				objComando.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, myCust_Fkey, false);
			}
			else
			{
				objComando.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, DBNull.Value, false);
			}
			if (myDist_Fkey != string.Empty)
			{
				objComando.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, myDist_Fkey, false);
			}
			else
			{
				objComando.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, DBNull.Value, false);
			}
			objComando.Adicionar_Parametro("@auge_tempo_espera", SqlDbType.VarChar, Tempo_Espera, false);
			objComando.Adicionar_Parametro("@auge_acompanhamento_consultor", SqlDbType.Bit, Acompanhamento_Consultor, false);
			objComando.Adicionar_Parametro("@auge_acompanhamento_profissional", SqlDbType.Bit, Acompanhamento_Profissional, false);
			objComando.Adicionar_Parametro("@auge_acompanhamento_demonstracao", SqlDbType.Bit, Acompanhamento_Demonstracao, false);
			try
			{
				// Database errors are passed through `Erros.Traduzir_Erro` before rethrowing. On
				// failure nothing below runs, so `ID` stays blank after a failed insert.
				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			// `ID` is still blank only on the insert path. This step stores the returned key, so
			// the next `Salvar` call runs the update procedure instead of inserting again.
			if (ID.IsNullOrWhiteSpace())
			{
				this.ID = objComando.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		/// <summary>
		/// Requires a non-blank `ID`. The returned data set's first table decides the result: if it
		/// has a row, its first row fills the fields and the method returns true. With no row, no
		/// field changes and it returns false. The data set is disposed either way, after the row
		/// count is read a second time.
		/// </summary>
		public bool Carregar()
		{
			if (ID.IsNullOrWhiteSpace())
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			var objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Carregar_ID");
			objComando.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);
			try
			{
				// Asks for a `DataSet`, which later code reads from `Retorno_DataSet.Tables[0]`.
				myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objComando.Retorno_DataSet);
			}
			bool _Carregar = objComando.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objComando.Retorno_DataSet.Dispose();
			objComando = null;
			return _Carregar;

		}
		/// <summary>
		/// Reads only the first row of the first table. `Convert.ToDateTime` on a `DBNull` column
		/// throws `InvalidCastException`. So the emission, execution, creation and change dates
		/// must not be null. The import date and the CRM date are guarded instead.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["auge_id"].ToString();
			myNota_Fiscal_Propria = null;
			// DBNull.ToString() yields an empty string, so a null key column clears the key. The
			// cached object is reset first, so the getter loads again from the new key.
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString()))
			{
				myFiou_Fkey = dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString();
			}
			else myFiou_Fkey = string.Empty;
			// Cached objects are set to null before each key is replaced. That way the next
			// property read queries the database with the key from this row, not a stale one.
			myPedido_Venda = null;
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString()))
			{
				mySelo_Fkey = dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString();
			}
			else mySelo_Fkey = string.Empty;
			myOrdem_Servico = null;
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString()))
			{
				myOser_Fkey = dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString();
			}
			else myOser_Fkey = string.Empty;
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_emissao"]);
			Data_Execucao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_inicio"]);
			Data_Execucao_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_fim"]);
			Chedule_Type_ID = dsQry.Tables[0].Rows[0]["auge_chedule_type"].ToString();
			Service_Local_ID = dsQry.Tables[0].Rows[0]["auge_service_local"].ToString();
			Activities_Origin = dsQry.Tables[0].Rows[0]["auge_activities_origin"].ToString();
			CF_Codigo_Pedido = dsQry.Tables[0].Rows[0]["auge_cf_cod_pedido"].ToString();
			CF_Codigo_Vendedor = dsQry.Tables[0].Rows[0]["auge_cf_cod_vendedor"].ToString();
			// Employee and vehicle keys are copied as is; a null column becomes an empty string
			// through `ToString`.
			myMotorista = null;
			myMotorista_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_empl_fkey"].ToString();
			myVendedor = null;
			myVendedor_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_vendedor_empl_fkey"].ToString();
			Numero = dsQry.Tables[0].Rows[0]["auge_numero"].ToString();
			// `Convert.ToBoolean` on the raw value throws if the column is null, so
			// `auge_cancelado` must always hold a value.
			Cancelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_cancelado"]);
			myVeic_Fkey = dsQry.Tables[0].Rows[0]["auge_veic_fkey"].ToString();
			Observacao = dsQry.Tables[0].Rows[0]["auge_observacao"].ToString();
			Pedido_Tipo_Movimento_Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
			Pedido_Tipo_Movimento_Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();
			myAvulso_Documento = dsQry.Tables[0].Rows[0]["auge_avulso_documento"].ToString();
			Obs_Nota = dsQry.Tables[0].Rows[0]["auge_observacao_nota"].ToString();
			myCliente = null;
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString()))
			{
				myCust_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString();
			}
			else myCust_Fkey = string.Empty;
			myFornecedor = null;
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString()))
			{
				myDist_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString();
			}
			else myDist_Fkey = string.Empty;
			Tempo_Espera = dsQry.Tables[0].Rows[0]["auge_tempo_espera"].ToString();
			myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_criacao_data"]);
			myAuge_Criacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_criacao_sessa_id"].ToString();
			myCriacao_Sessao = null;
			myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_alteracao_data"]);
			myAuge_Alteracao_sessa_id = dsQry.Tables[0].Rows[0]["auge_alteracao_sessa_id"].ToString();
			myAlteracao_Sessao = null;
			// When the import date or session id column is null, the field keeps its previous
			// value (`DateTime.MinValue` or empty on a fresh instance). It is not cleared.
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_data"].ToString()))
			{
				myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_importacao_data"]);
			}
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString()))
			{
				myAuge_Importacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString();
			}
			myImportacao_Sessao = null;
			// Same rule for the CRM event date: a null column leaves the earlier value in place.
			if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"].ToString()))
			{
				myData_Evento_CRM = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"]);
			}
			// These go through `ToString()` first, so `Convert.ToBoolean(string)` must parse
			// `"True"` or `"False"`. A null column becomes `""`, which throws `FormatException`.
			Acompanhamento_Consultor = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_consultor"].ToString());
			Acompanhamento_Profissional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_profissional"].ToString());
			Acompanhamento_Demonstracao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_demonstracao"].ToString());
		}

		/// <summary>
		/// Foreign keys for the lazily loaded properties above. An empty string means "no link".
		/// `Salvar` turns empty optional document and party keys into database nulls.
		/// </summary>
		private string myFiou_Fkey = string.Empty;
		private string mySelo_Fkey = string.Empty;
		private string myOser_Fkey = string.Empty;
		private string myMotorista_Empl_fkey = string.Empty;
		private string myVendedor_Empl_fkey = string.Empty;
		private string myVeic_Fkey = System.String.Empty;
		private string myAvulso_Documento = string.Empty;
		private string myCust_Fkey = string.Empty;
		private string myDist_Fkey = string.Empty;

		/// <summary>
		/// Sends the given number to the update procedure for the row `sID`, which is passed as an
		/// `Int` parameter. Unlike `Salvar`, errors here are not translated by
		/// `Erros.Traduzir_Erro`.
		/// </summary>
		public void Gera_Numero_Envio(string sID, int Proximo_Numero)
		{
			Stored_Procedure objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Update_Numero_Envio");
			objComando.Adicionar_Parametro("@ID", SqlDbType.Int, sID, false);
			objComando.Adicionar_Parametro("@Proximo_Numero", SqlDbType.Int, Proximo_Numero, false);
			myConexao.Executar_Stored_Procedure(objComando);
		}

		/// <summary>
		/// Returns one more than the highest `auge_numero` in the table. `ISNULL` turns an empty
		/// table's null maximum into 0, so the first number is 1. A maximum of 41 gives 42. The
		/// result is meant to be passed to `Gera_Numero_Envio`.
		/// </summary>
		public int Retorna_Proximo_Numero()
		{
			DataSet Proximo_Numero = myConexao.Carregar_DataSet("SELECT ISNULL(MAX(auge_numero),0)+1 as Numero FROM Fenvetor_Umov_Agenda");
			return Convert.ToInt32(Proximo_Numero.Tables[0].Rows[0]["Numero"]);

		}
		/// <summary>
		/// Builds the SQL text by formatting in `Convert.ToInt32` values of the flag and the id.
		/// For `sID` `"15"` and `true`, it runs `auge_cancelado=1 where auge_id=15`. A non-numeric
		/// `sID` throws `FormatException` before any SQL is sent. This method never touches the
		/// instance's own `Cancelado` property.
		/// </summary>
		public void Cancelar_Agenda(string sID, bool Cancelado)
		{
			int iID = Convert.ToInt32(sID);
			myConexao.Executar_Sql(string.Format("UPDATE Fenvetor_Umov_Agenda set auge_cancelado={0} where auge_id={1}", Convert.ToInt32(Cancelado), iID));
		}
		/// <summary>
		/// Deletes the row for the current `ID` through its procedure, after the same blank-`ID`
		/// check as `Carregar`. Errors are translated before rethrowing, and the object's fields
		/// are left as they were.
		/// </summary>
		public void Excluir()
		{
			if (ID.IsNullOrWhiteSpace())
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			var objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir");
			objComando.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
			try
			{
				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}
        /// <summary>
        /// Runs the procedure that removes the items belonging to this agenda, keyed by the current
        /// `ID`. It throws the same field-required error when `ID` is blank.
        /// </summary>
        public void Excluir_Todos_Itens()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            var objComando = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir_Todos_Itens");
            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objComando);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }


        public void Processar_Retorno(string sID, string sMotorista_ID, string sPrioridade, string sSessao_Importacao, string sUmovme_ID)
        {
            Stored_Procedure objComando = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Processar_Retorno_Agenda");
            objComando.Adicionar_Parametro("@auge_id", SqlDbType.Int, sID, false);
            objComando.Adicionar_Parametro("@auge_prioridade", SqlDbType.Int, sPrioridade, false);
            objComando.Adicionar_Parametro("@auge_importacao_sessa_id", SqlDbType.Int, sSessao_Importacao, false);
            objComando.Adicionar_Parametro("@auge_umovme_id", SqlDbType.Int, sUmovme_ID, false);
            objComando.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sMotorista_ID, false);
            myConexao.Executar_Stored_Procedure(objComando);
        }
    }

}
