/*
 * Represents one row of the Fenvetor_Umov_Agenda table and moves it to and from the database
 * through stored procedures, using the connection and session held by the base class. Each linked
 * record (invoice, sales order, service order, driver, seller, vehicle, customer, supplier and
 * three audit sessions) is kept as a string key and loaded lazily the first time its property is
 * read. Setters keep the cached object and its key in step. Carregar fetches a row by ID and hands
 * it to _Carregar_Campos, which overwrites the fields and drops cached linked objects. Salvar
 * inserts when ID is empty or updates otherwise, and the remaining methods run single-purpose
 * updates, deletes and queries.
 */
#region

using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIXLib.Std;
using CALTARIX.Exceptions;

#endregion

namespace BriveVan.Objetos._Especifico.FENVETOR
{
    /// <summary>
    /// State is split between string keys, which are what Salvar writes, and cached linked objects,
    /// which are built only on demand from those keys.
    /// </summary>
    public class clsFenvetor_Umov_Agenda : ClasseBase
    {
        /// <summary>
        /// Lazy getter: with no cached object and a non-blank key, it builds the invoice object,
        /// sets its Pkey and loads it. Later reads return the cached instance without querying
        /// again, until the setter or _Carregar_Campos replaces it. With a blank key and nothing
        /// assigned, it returns null.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && !myFiou_Fkey.IsNullOrWhiteSpace())
                {
                    // An open shared connection is reused so the load joins whatever work is
                    // running on it; otherwise the object gets a connection of its own built from
                    // the same connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao,
                            myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFiou_Fkey;
                        myNota_Fiscal_Propria.Carregar();
                        // The private connection opened for this one load is closed at once, so
                        // reading the property does not leave a connection open behind the agenda
                        // object.
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set
            {
                // Assigning null clears the key to empty, and Salvar then sends DBNull for it;
                // assigning an object copies its Pkey, so the next save writes the link.
                myNota_Fiscal_Propria = value;
                if (value != null)
                    myFiou_Fkey = myNota_Fiscal_Propria.Pkey;
                else
                    myFiou_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load as the invoice, keyed by mySelo_Fkey. Salvar turns that key into a GUID,
        /// so only GUID text can be saved.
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
                    mySelo_Fkey = myPedido_Venda.Pkey;
                else
                    mySelo_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load, keyed by myOser_Fkey; Salvar also parses this key as a GUID.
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
                    myOser_Fkey = myOrdem_Servico.Pkey;
                else
                    myOser_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy load of the driver. Unlike the invoice and order links, the key goes into the
        /// employee's ID rather than a Pkey.
        /// </summary>
        public clsFuncionario Motorista
        {
            get
            {
                if (myMotorista == null && !myMotorista_Empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMotorista = new clsFuncionario(mySessao, myConexao);
                        // The key comes from the auge_empl_fkey column, which is also the employee
                        // key Salvar writes.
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
                    myMotorista_Empl_fkey = myMotorista.ID;
                else
                    myMotorista_Empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy load of the seller employee, keyed by myVendedor_Empl_fkey, which _Carregar_Campos
        /// fills from auge_vendedor_empl_fkey.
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
                    myVendedor_Empl_fkey = myVendedor.ID;
                else
                    myVendedor_Empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy load of the vehicle, keyed by myVeic_Fkey. Salvar writes that key as Char.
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
                    myVeic_Fkey = myVeiculo.ID;
                else
                    myVeic_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Plain text field, saved as auge_avulso_documento; unlike the linked records it loads
        /// nothing.
        /// </summary>
        public string Avulso_Documento
        {
            get { return myAvulso_Documento; }
            set { myAvulso_Documento = value; }
        }

        /// <summary>
        /// Lazy load of the customer linked directly to the agenda, keyed by myCust_Fkey, which
        /// maps to auge_avulso_cust_fkey.
        /// </summary>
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
                    myCust_Fkey = myCliente.ID;
                else
                    myCust_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy load of the supplier, keyed by myDist_Fkey, which maps to auge_avulso_dist_fkey.
        /// </summary>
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
                    myDist_Fkey = myFornecedor.ID;
                else
                    myDist_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Read-only and filled only from loaded data. The session is built with myUsuario instead
        /// of a session, and only an exactly empty id skips the load, so a whitespace id still
        /// triggers a query.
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

        /// <summary>
        /// Not sent by Salvar; it is filled from auge_importacao_data only when that column has a
        /// value.
        /// </summary>
        public System.DateTime Data_Importacao
        {
            get { return myData_Importacao; }
            set { myData_Importacao = value; }
        }

        /// <summary>
        /// Read-only lazy load of the session that last changed the row, keyed by the
        /// auge_alteracao_sessa_id column.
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

        public System.DateTime Data_Alteracao
        {
            get { return myData_Alteracao; }
            set { myData_Alteracao = value; }
        }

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

        /// <summary>
        /// No setter; only _Carregar_Campos assigns it, so a new unsaved instance reports
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime Data_Criacao
        {
            get { return myData_Criacao; }
        }

        public System.DateTime Data_Evento_CRM
        {
            get { return myData_Evento_CRM; }
            set { myData_Evento_CRM = value; }
        }

        /// <summary>
        /// An empty or whitespace ID marks an unsaved row: Salvar then inserts, and Carregar,
        /// Excluir and Excluir_Todos_Itens throw.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Each *_Fkey string is the key Salvar writes; the object field below it is only a cache
        /// that the matching property fills.
        /// </summary>
        private string myFiou_Fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private string mySelo_Fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda = null;
        private string myOser_Fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;

        private string myMotorista_Empl_fkey = string.Empty;
        private clsFuncionario myMotorista = null;

        private string myVendedor_Empl_fkey = string.Empty;
        private clsFuncionario myVendedor = null;
        private string myVeic_Fkey = string.Empty;
        private clsVeiculo myVeiculo = null;

        private string myAvulso_Documento = string.Empty;
        private string myCust_Fkey = string.Empty;
        private clsCliente myCliente = null;
        private string myDist_Fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        private DateTime myData_Criacao = DateTime.MinValue;
        private string myAuge_Criacao_sessa_id = string.Empty;
        private clsSessao myCriacao_Sessao = null;
        private DateTime myData_Alteracao = DateTime.MinValue;
        private string myAuge_Alteracao_sessa_id = string.Empty;
        private clsSessao myAlteracao_Sessao = null;
        private DateTime myData_Importacao = DateTime.MinValue;
        private string myAuge_Importacao_sessa_id = string.Empty;
        private clsSessao myImportacao_Sessao = null;
        private DateTime myData_Evento_CRM = DateTime.MinValue;

        /// <summary>
        /// The three dates are sent as DateTime even when left at DateTime.MinValue.
        /// </summary>
        public System.DateTime Data_Emissao { get; set; } = System.DateTime.MinValue;
        public System.DateTime Data_Execucao_Inicio { get; set; } = System.DateTime.MinValue;
        public System.DateTime Data_Execucao_Fim { get; set; } = System.DateTime.MinValue;
        /// <summary>
        /// Kept as text but passed to the procedure as Int, so it has to hold numeric text when
        /// saved.
        /// </summary>
        public String Chedule_Type_ID { get; set; } = string.Empty;
        /// <summary>
        /// Salvar recomputes this from the linked invoice or order whenever one of their keys is
        /// set, replacing any assigned value.
        /// </summary>
        public String Service_Local_ID { get; set; } = string.Empty;
        public String Activities_Origin { get; set; } = string.Empty;
        public String CF_Codigo_Pedido { get; set; } = string.Empty;
        public String CF_Codigo_Vendedor { get; set; } = string.Empty;
        /// <summary>
        /// Filled only by _Carregar_Campos; Salvar does not send it, and Gera_Numero_Envio updates
        /// the stored number separately.
        /// </summary>
        public String Numero { get; set; } = string.Empty;
        public Boolean Cancelado { get; set; } = false;
        public string Observacao { get; set; } = string.Empty;
        public Boolean Acompanhamento_Consultor { get; set; } = false;
        public Boolean Acompanhamento_Profissional { get; set; } = false;
        /// <summary>
        /// Both movement-type fields come only from the load procedure's result (moty_code,
        /// moty_desc) and are never saved.
        /// </summary>
        public string Pedido_Tipo_Movimento_Codigo { get; set; } = string.Empty;
        public string Pedido_Tipo_Movimento_Nome { get; set; } = string.Empty;
        public string Obs_Nota { get; set; } = string.Empty;
        public String Tempo_Espera { get; set; } = string.Empty;

        public clsFenvetor_Umov_Agenda(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }


        /// <summary>
        /// Builds a single stored-procedure call from the object's state and runs it on the shared
        /// connection. The insert or update choice is made first, then the common parameters are
        /// added, then the call runs.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpProcedimento = null;
            // A blank ID selects the insert procedure, which records the creating session and
            // returns the new key through @chave; otherwise the update procedure records the
            // changing session and targets auge_id.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Inserir");
                stpProcedimento.Adicionar_Parametro("@auge_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID);
                stpProcedimento.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Atualizar");
                stpProcedimento.Adicionar_Parametro("@auge_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);
                stpProcedimento.Adicionar_Parametro("@auge_id", SqlDbType.Int, this.ID);
            }

            // An empty key is sent as DBNull instead of an empty string, so the column stays NULL
            // rather than holding blank text.
            if (myFiou_Fkey != string.Empty)
                stpProcedimento.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, myFiou_Fkey);
            else
                stpProcedimento.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, DBNull.Value);
            // Guid.Parse throws FormatException for text that is not a GUID, and that happens
            // before the procedure runs, outside the try block below.
            if (mySelo_Fkey != string.Empty)
                stpProcedimento.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier,
                    Guid.Parse(mySelo_Fkey));
            else
                stpProcedimento.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (myOser_Fkey != string.Empty)
                stpProcedimento.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier,
                    Guid.Parse(myOser_Fkey));
            else
                stpProcedimento.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            stpProcedimento.Adicionar_Parametro("@auge_data_emissao", SqlDbType.DateTime, this.Data_Emissao);
            stpProcedimento.Adicionar_Parametro("@auge_data_execucao_inicio", SqlDbType.DateTime,
                this.Data_Execucao_Inicio);
            stpProcedimento.Adicionar_Parametro("@auge_data_execucao_fim", SqlDbType.DateTime,
                this.Data_Execucao_Fim);
            stpProcedimento.Adicionar_Parametro("@auge_chedule_type", SqlDbType.Int,this.Chedule_Type_ID);
            // Derives the service location from the linked document: "C" plus the customer ID, or
            // "F" plus the supplier ID when the invoice recipient is not a customer. Reading these
            // properties can load the invoice, order and their parties. The checks run in order
            // invoice, sales order, service order, and each one overwrites the last. For example,
            // with both order keys set and the service order's customer ID 42, the result is
            // "C42".
            if (myFiou_Fkey != String.Empty)
            {
                if (Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                    Service_Local_ID = "C" + Nota_Fiscal_Propria.Destinatario.Cliente.ID;
                else
                    Service_Local_ID = "F" + Nota_Fiscal_Propria.Destinatario.Fornecedor.ID;
            }
            // A sales order always gives a customer location, even if an invoice was also linked.
            if (mySelo_Fkey != String.Empty)
                Service_Local_ID = "C" + Pedido_Venda.Cliente.ID;
            if (myOser_Fkey != String.Empty)
                Service_Local_ID = "C" + Ordem_Servico.Cliente.ID;
            // If no invoice or order key is set, whatever value Service_Local_ID already holds is
            // sent unchanged.
            stpProcedimento.Adicionar_Parametro("@auge_service_local", SqlDbType.VarChar,
                Service_Local_ID);
                stpProcedimento.Adicionar_Parametro("@auge_activities_origin", SqlDbType.Int,
                    Activities_Origin);
                stpProcedimento.Adicionar_Parametro("@auge_cf_cod_pedido", SqlDbType.VarChar,
                    CF_Codigo_Pedido);
                stpProcedimento.Adicionar_Parametro("@auge_cf_cod_vendedor", SqlDbType.VarChar,
                    CF_Codigo_Vendedor);
            // The driver and vehicle keys are sent as they are, so an empty key reaches the
            // procedure as an empty string, not DBNull.
            stpProcedimento.Adicionar_Parametro("@auge_empl_fkey", SqlDbType.VarChar, myMotorista_Empl_fkey);
            stpProcedimento.Adicionar_Parametro("@auge_veic_fkey", SqlDbType.Char, myVeic_Fkey);

            stpProcedimento.Adicionar_Parametro("@auge_observacao", SqlDbType.VarChar, Observacao);
                stpProcedimento.Adicionar_Parametro("@auge_observacao_nota", SqlDbType.VarChar, Obs_Nota);
            stpProcedimento.Adicionar_Parametro("@auge_avulso_documento", SqlDbType.VarChar, Avulso_Documento);
            // The customer and supplier keys use the DBNull rule described for the invoice key.
            if (myCust_Fkey != string.Empty)
            {
                stpProcedimento.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, myCust_Fkey);
            }
            else
            {
                stpProcedimento.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (myDist_Fkey != string.Empty)
            {
                stpProcedimento.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, myDist_Fkey);
            }
            else
            {
                stpProcedimento.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, DBNull.Value);
            }
            stpProcedimento.Adicionar_Parametro("@auge_tempo_espera",SqlDbType.VarChar, Tempo_Espera);
            stpProcedimento.Adicionar_Parametro("@auge_acompanhamento_consultor",SqlDbType.Bit, Acompanhamento_Consultor);
            stpProcedimento.Adicionar_Parametro("@auge_acompanhamento_profissional",SqlDbType.Bit, Acompanhamento_Profissional);
            // Only the execution is wrapped; failures come out as the exception
            // Erros.Traduzir_Erro builds from the original.
            try
            {
                myConexao.Executar_Stored_Procedure(stpProcedimento);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so only an insert reads back @chave. That
            // value becomes the new ID, and the object is then treated as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = stpProcedimento.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists and its fields were copied in. On no row it
        /// returns false and leaves every field untouched; a blank ID throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Carregar_ID");
            stpProcedimento.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                // The procedure's result is read as a DataSet, and only the first table and its
                // first row are used.
                myConexao.Carregar_Stored_Procedure(stpProcedimento, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (stpProcedimento.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpProcedimento.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the result must not
            // depend on the DataSet after that.
            var bRetorno = stpProcedimento.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpProcedimento.Retorno_DataSet.Dispose();
            stpProcedimento = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. It expects that row to exist
        /// and every listed column to be present. Each cached linked object is set to null next to
        /// its key, so the next property read loads the record for the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["auge_id"].ToString();

            myNota_Fiscal_Propria = null;
            // A NULL foreign key column clears the key, so a reused instance keeps no stale links.
            if(!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString()))
                myFiou_Fkey = dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString();
            else
                myFiou_Fkey = string.Empty;

            myPedido_Venda = null;
            if(!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString()))
                mySelo_Fkey = dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString();
            else
                mySelo_Fkey = string.Empty;

            myOrdem_Servico = null;
            if(!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString()))
                myOser_Fkey = dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString();
            else
                myOser_Fkey = string.Empty;


            // Convert.ToDateTime throws on DBNull, so the emission, execution, creation and change
            // date columns must not be NULL.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_emissao"]);
            Data_Execucao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_inicio"]);
            Data_Execucao_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_fim"]);
            Chedule_Type_ID = dsQry.Tables[0].Rows[0]["auge_chedule_type"].ToString();
            Service_Local_ID = dsQry.Tables[0].Rows[0]["auge_service_local"].ToString();
            Activities_Origin = dsQry.Tables[0].Rows[0]["auge_activities_origin"].ToString();
            CF_Codigo_Pedido = dsQry.Tables[0].Rows[0]["auge_cf_cod_pedido"].ToString();
            CF_Codigo_Vendedor = dsQry.Tables[0].Rows[0]["auge_cf_cod_vendedor"].ToString();
            myMotorista = null;
            // There is no empty check here, but a NULL column still gives an empty key, since
            // DBNull converts to an empty string.
            myMotorista_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_empl_fkey"].ToString();
            myVendedor = null;
            myVendedor_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_vendedor_empl_fkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["auge_numero"].ToString();
            // This conversion reads the column value directly, so a NULL auge_cancelado throws
            // InvalidCastException.
            Cancelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_cancelado"]);
            myVeic_Fkey = dsQry.Tables[0].Rows[0]["auge_veic_fkey"].ToString();
            Observacao = dsQry.Tables[0].Rows[0]["auge_observacao"].ToString();
            Pedido_Tipo_Movimento_Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
            Pedido_Tipo_Movimento_Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();
            myAvulso_Documento = dsQry.Tables[0].Rows[0]["auge_avulso_documento"].ToString();
            Obs_Nota = dsQry.Tables[0].Rows[0]["auge_observacao_nota"].ToString();
            myCliente = null;
            if(!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString()))
                myCust_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString();
            else
                myCust_Fkey = string.Empty;
            myFornecedor = null;
            if(!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString()))
                myDist_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString();
            else
                myDist_Fkey = string.Empty;
            Tempo_Espera = dsQry.Tables[0].Rows[0]["auge_tempo_espera"].ToString();
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_criacao_data"]);
            // The session ids are kept as text; the audit-session getters compare them with
            // string.Empty to decide whether to load.
            myAuge_Criacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_alteracao_data"]);
            myAuge_Alteracao_sessa_id = dsQry.Tables[0].Rows[0]["auge_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;
            // The import date and import session id are assigned only when their columns have a
            // value, so otherwise they keep what the instance already held (MinValue and empty on
            // a fresh instance).
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_data"].ToString()))
                myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_importacao_data"]);
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString()))
                myAuge_Importacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString();
            myImportacao_Sessao = null;
            // Only the next line depends on the CRM date check; the two follow-up assignments run
            // for every row whatever their indentation.
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"].ToString()))
                myData_Evento_CRM = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"]);
                // Converting the text form means the column must read "True" or "False"; a NULL
                // column becomes an empty string, which Convert.ToBoolean rejects with
                // FormatException.
                Acompanhamento_Consultor = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_consultor"].ToString());
                Acompanhamento_Profissional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_profissional"].ToString());
        }

        /// <summary>
        /// Works on the given sID and number, not on this object's ID or Numero. Exceptions reach
        /// the caller without being passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Gera_Numero_Envio(string sID, int Proximo_Numero)
        {
            var stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Update_Numero_Envio");
            stpProcedimento.Adicionar_Parametro("@ID", SqlDbType.Int, sID);
            stpProcedimento.Adicionar_Parametro("@Proximo_Numero", SqlDbType.Int, Proximo_Numero);
            myConexao.Executar_Stored_Procedure(stpProcedimento);
        }
        /// <summary>
        /// Returns the highest stored auge_numero plus one, and 1 when the table is empty, because
        /// ISNULL turns the NULL MAX into 0. For example, with a maximum of 17 it returns 18.
        /// Nothing is written; Gera_Numero_Envio stores a number.
        /// </summary>
        public int Retorna_Proximo_Numero()
        {
            var Tabela = myConexao.Carregar_DataSet("SELECT ISNULL(MAX(auge_numero),0)+1 as Numero FROM Fenvetor_Umov_Agenda").Tables[0];
            return Convert.ToInt32(Tabela.Rows[0]["Numero"]);
        }

        /// <summary>
        /// Sets the cancel flag for the row sID to 1 or 0 using Convert.ToInt32 of the bool.
        /// int.Parse throws FormatException for a non-numeric sID before any SQL is sent, and this
        /// object's Cancelado property is not changed.
        /// </summary>
        public void Cancelar_Agenda(string sID, Boolean Cancelado)
        {
            myConexao.Executar_Sql(String.Format("UPDATE Fenvetor_Umov_Agenda set auge_cancelado={0} where auge_id={1}", Convert.ToInt32(Cancelado), int.Parse(sID)));
        }
        /// <summary>
        /// Requires a saved ID and deletes through a procedure; errors are translated as in Salvar.
        /// Fields in memory, including ID, keep their values afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir");
            stpProcedimento.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(stpProcedimento);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same ID check and error handling as Excluir, but it calls the procedure meant for the
        /// agenda's items with this object's ID.
        /// </summary>
        public void Excluir_Todos_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var stpProcedimento = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir_Todos_Itens");
            stpProcedimento.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(stpProcedimento);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Processar_Retorno(string sID, string sMotorista_ID, string sPrioridade, string sSessao_Importacao, string sUmovme_ID)
        {
            var stpProcedimento = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Processar_Retorno_Agenda");
            stpProcedimento.Adicionar_Parametro("@auge_id", SqlDbType.Int, sID);
            stpProcedimento.Adicionar_Parametro("@auge_prioridade", SqlDbType.Int, sPrioridade);
            stpProcedimento.Adicionar_Parametro("@auge_importacao_sessa_id", SqlDbType.Int, sSessao_Importacao);
            stpProcedimento.Adicionar_Parametro("@auge_umovme_id", SqlDbType.Int, sUmovme_ID);
            stpProcedimento.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sMotorista_ID);
            myConexao.Executar_Stored_Procedure(stpProcedimento);
        }

    }
}
