/*
 * Maps one appointment row to and from the database through stored procedures, with a few helper
 * methods that run SQL directly. Linked records (invoice, sales order, service order, employees,
 * vehicle, customer, supplier and audit sessions) are each held as a key string plus a cached
 * object. Each cached object is built from its key on first read, over the shared connection or a
 * short-lived one. Carregar fills every field through _Carregar_Campos and drops the cached
 * objects so they reload from the new keys. Salvar inserts when ID is blank and updates otherwise;
 * an insert copies the new ID back so later saves become updates.
 */
#region "using"

using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.Parametros;
using BriveVan.Objetos.Campos_Personalizados;

#endregion

namespace BriveVan.Objetos._Especifico.FENVETOR
{
    /// <summary>
    /// Appointment record for the field team, read and written through the
    /// sp_FENVETOR_clsFenvetor_Umov_Agenda_* stored procedures. Each linked object is kept as a key
    /// string plus a cached object that loads on first read.
    /// </summary>
    public class clsFenvetor_Umov_Agenda : ClasseBase
    {
        /// <summary>
        /// Builds the linked object only when nothing is cached and the key is non-blank, so later
        /// reads return the same instance. If the shared connection is open it is reused and left
        /// open. Otherwise the object gets its own connection from the connection string, which is
        /// closed right after Carregar. The setter keeps the key in step with the object. Setting
        /// null clears the key to empty, so Salvar then sends DBNull and a later read returns null
        /// instead of reloading.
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
            set
            {
                myNota_Fiscal_Propria = value;
                if (value != null)
                    myFiou_Fkey = myNota_Fiscal_Propria.Pkey;
                else
                    myFiou_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy-load and key-sync pattern as Nota_Fiscal_Propria, keyed by mySelo_Fkey. Salvar
        /// turns that key into a Guid, so any non-empty value held here, whether set directly or
        /// taken from Pkey, must be GUID text or the save throws before reaching the database.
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
        /// Same lazy-load pattern, keyed by myOser_Fkey. As with Pedido_Venda, Salvar parses the
        /// key with new Guid, so it must be empty or valid GUID text.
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
                    myMotorista_Empl_fkey = myMotorista.ID;
                else
                    myMotorista_Empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy-load pattern as Motorista, using a separate key. Only _Carregar_Campos (from
        /// auge_vendedor_empl_fkey) and this setter change that key.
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
        /// Lazy-loads the vehicle by ID. Salvar always sends its key as a Char parameter, empty
        /// string included.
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

        public String Avulso_Documento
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

        /// <summary>
        /// Lazy-loads the customer from myCust_Fkey, which _Carregar_Campos reads from
        /// auge_avulso_cust_fkey. When the key is empty, Salvar sends DBNull for it.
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
                    myCust_Fkey = String.Empty;
            }
        }

        /// <summary>
        /// Lazy-loads the supplier from myDist_Fkey, which comes from auge_avulso_dist_fkey. An
        /// empty key is saved as DBNull.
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
                    myDist_Fkey = String.Empty;
            }
        }

        /// <summary>
        /// _Carregar_Campos sets the backing field only when auge_importacao_data is non-empty.
        /// Otherwise the field keeps its current value, which is DateTime.MinValue on a new object.
        /// </summary>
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

        /// <summary>
        /// Read-only. The session is built with myUsuario instead of mySessao, and the cache fills
        /// only when the key is not the empty string. The key is set by _Carregar_Campos only when
        /// auge_importacao_sessa_id has a value, and Processar_Retorno writes that column in the
        /// database.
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

        /// <summary>
        /// Read-only, lazy-loaded from auge_alteracao_sessa_id with the same connection handling as
        /// the other links. The cache is cleared on each load, so after a Salvar update it shows
        /// the new session only once Carregar runs again.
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

        /// <summary>
        /// Read-only. It is set only by _Carregar_Campos from auge_criacao_data, so it stays
        /// DateTime.MinValue until a load.
        /// </summary>
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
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
        /// These three dates go to Salvar as SqlDbType.DateTime parameters and are read back with
        /// Convert.ToDateTime on load.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Data_Execucao_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Execucao_Fim { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Filled only when the Evento_CRM_Data column is non-empty; otherwise the previous value
        /// is kept. Salvar sends no parameter for it.
        /// </summary>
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
        /// <summary>
        /// Held as text but sent by Salvar as SqlDbType.Int, so it must be numeric text when saved.
        /// Activities_Origin on the lines below follows the same rule.
        /// </summary>
        public string Chedule_Type_ID { get; set; } = string.Empty;
        /// <summary>
        /// Salvar overwrites this whenever a fiou, selo or oser key is set, so a value assigned
        /// directly survives only when all three keys are empty.
        /// </summary>
        public string Service_Local_ID { get; set; } = string.Empty;
        public string Activities_Origin { get; set; } = string.Empty;
        public string CF_Codigo_Pedido { get; set; } = string.Empty;
        public string CF_Codigo_Vendedor { get; set; } = string.Empty;
        /// <summary>
        /// A blank ID marks a record not yet inserted. Salvar picks insert or update on it, and
        /// Carregar, Excluir and Excluir_Todos_Itens throw when it is blank.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Read from auge_numero on load. Gera_Numero_Envio writes the number in the database
        /// without updating this property.
        /// </summary>
        public string Numero { get; set; } = string.Empty;
        /// <summary>
        /// Set only from auge_cancelado on load. Cancelar_Agenda changes the column directly and
        /// leaves this property as it was.
        /// </summary>
        public Boolean Cancelado { get; set; } = false;
        public String Observacao { get; set; } = string.Empty;
        public Boolean Acompanhamento_Consultor { get; set; } = false;
        public Boolean Acompanhamento_Profissional { get; set; } = false;
        public Boolean Acompanhamento_Demonstracao { get; set; } = false;
        /// <summary>
        /// Loaded from the moty_code and moty_desc columns of the load result, with no save
        /// parameter, so changes here are not persisted.
        /// </summary>
        public String Pedido_Tipo_Movimento_Codigo { get; set; } = string.Empty;
        public String Pedido_Tipo_Movimento_Nome { get; set; } = string.Empty;
        public String Obs_Nota { get; set; } = string.Empty;
        public String Tempo_Espera { get; set; } = string.Empty;
        /// <summary>
        /// Each link below is a key string paired with a cached object. Salvar sends the keys, and
        /// a null cache means the object loads on next read. Reading a key from the database resets
        /// its cache to null.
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
        private String myVeic_Fkey = string.Empty;
        private clsVeiculo myVeiculo = null;
        private String myAvulso_Documento = string.Empty;
        private String myCust_Fkey = string.Empty;
        private clsCliente myCliente = null;
        private String myDist_Fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Audit fields. The creation and change values come only from the database; the import
        /// values may stay at their defaults when the columns are empty.
        /// </summary>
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

        #region "Construtores"

        /// <summary>
        /// Passes the session to ClasseBase, which sets up myConexao. The third overload shares an
        /// existing connection, so lazy loads reuse it while it is open instead of opening their
        /// own.
        /// </summary>
        public clsFenvetor_Umov_Agenda(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsFenvetor_Umov_Agenda(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #endregion

        #region "Métodos Ordinários"

        /// <summary>
        /// Builds either the insert or the update procedure and adds the shared parameters. It may
        /// lazy-load linked records to derive Service_Local_ID, then runs the procedure and, for an
        /// insert, takes the new key from the return value.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored;

            if (String.IsNullOrWhiteSpace(ID))
            {
                objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Inserir");
                // An insert records the creating session and declares @chave as the return
                // parameter that is read after execution.
                objStored.Adicionar_Parametro("@auge_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Salvar_Atualizar");
                // An update records the changing session and identifies the row by ID, which must
                // be numeric text because it is sent as Int.
                objStored.Adicionar_Parametro("@auge_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
                objStored.Adicionar_Parametro("@auge_id", SqlDbType.Int, ID);
            }

            // An empty key becomes DBNull so the column is stored as null rather than as an empty
            // string.
            if (myFiou_Fkey != string.Empty)
                objStored.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, myFiou_Fkey);
            else
                objStored.Adicionar_Parametro("@auge_fiou_fkey", SqlDbType.VarChar, DBNull.Value);

            // Guid parsing happens while the parameters are built, so a malformed key throws
            // FormatException before any database call is made.
            if (mySelo_Fkey != string.Empty)
                objStored.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier, new Guid(mySelo_Fkey));
            else
                objStored.Adicionar_Parametro("@auge_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (myOser_Fkey != string.Empty)
                objStored.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier, new Guid(myOser_Fkey));
            else
                objStored.Adicionar_Parametro("@auge_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            objStored.Adicionar_Parametro("@auge_data_emissao", SqlDbType.DateTime, Data_Emissao);
            objStored.Adicionar_Parametro("@auge_data_execucao_inicio", SqlDbType.DateTime, Data_Execucao_Inicio);
            objStored.Adicionar_Parametro("@auge_data_execucao_fim", SqlDbType.DateTime, Data_Execucao_Fim);
            objStored.Adicionar_Parametro("@auge_chedule_type", SqlDbType.Int, Chedule_Type_ID);

            // The three checks run in order and each overwrites the previous result, so oser beats
            // selo, which beats fiou. For example, with mySelo_Fkey set and
            // Pedido_Venda.Cliente.ID = "123", the value becomes "C123". These reads can trigger
            // lazy loads and so hit the database before the save itself.
            if (myFiou_Fkey != string.Empty)
            {
                if (Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                    Service_Local_ID = "C" + Nota_Fiscal_Propria.Destinatario.Cliente.ID;
                else
                    Service_Local_ID = "F" + Nota_Fiscal_Propria.Destinatario.Fornecedor.ID;
            }

            if (mySelo_Fkey != string.Empty)
                Service_Local_ID = "C" + Pedido_Venda.Cliente.ID;

            if (myOser_Fkey != string.Empty)
                Service_Local_ID = "C" + Ordem_Servico.Cliente.ID;

            // The remaining values are sent as they stand, with no null mapping, so empty strings
            // are stored as empty strings.
            objStored.Adicionar_Parametro("@auge_service_local", SqlDbType.VarChar, Service_Local_ID);
            objStored.Adicionar_Parametro("@auge_activities_origin", SqlDbType.Int, Activities_Origin);
            objStored.Adicionar_Parametro("@auge_cf_cod_pedido", SqlDbType.VarChar, CF_Codigo_Pedido);
            objStored.Adicionar_Parametro("@auge_cf_cod_vendedor", SqlDbType.VarChar, CF_Codigo_Vendedor);
            objStored.Adicionar_Parametro("@auge_empl_fkey", SqlDbType.VarChar, myMotorista_Empl_fkey);
            objStored.Adicionar_Parametro("@auge_veic_fkey", SqlDbType.Char, myVeic_Fkey);
            objStored.Adicionar_Parametro("@auge_observacao", SqlDbType.VarChar, Observacao);
            objStored.Adicionar_Parametro("@auge_observacao_nota", SqlDbType.VarChar, Obs_Nota);
            objStored.Adicionar_Parametro("@auge_avulso_documento", SqlDbType.VarChar, Avulso_Documento);

            // The customer and supplier keys are mapped to DBNull when empty, so the row can hold
            // neither, one or both.
            if (myCust_Fkey != string.Empty)
            {
                objStored.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, myCust_Fkey);
            }
            else
            {
                objStored.Adicionar_Parametro("@auge_avulso_cust_fkey", SqlDbType.Char, DBNull.Value);
            }

            if (myDist_Fkey != string.Empty)
            {
                objStored.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, myDist_Fkey);
            }
            else
            {
                objStored.Adicionar_Parametro("@auge_avulso_dist_fkey", SqlDbType.Char, DBNull.Value);
            }

            objStored.Adicionar_Parametro("@auge_tempo_espera", SqlDbType.VarChar, Tempo_Espera);
            objStored.Adicionar_Parametro("@auge_acompanhamento_consultor", SqlDbType.Bit, Acompanhamento_Consultor);
            objStored.Adicionar_Parametro("@auge_acompanhamento_profissional", SqlDbType.Bit, Acompanhamento_Profissional);
            objStored.Adicionar_Parametro("@auge_acompanhamento_demonstracao", SqlDbType.Bit, Acompanhamento_Demonstracao);

            // Any database failure is passed through Erros.Traduzir_Erro and rethrown, so no ID is
            // assigned when the insert fails.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path reaches here with a blank ID. It takes the procedure's return
            // value as the new ID and marks the object loaded. An update leaves ID and the loaded
            // flag unchanged.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires a non-blank ID. It loads the row by ID into a DataSet and copies its fields
        /// when a row exists. Returns true only when a row was found; with no row, every field
        /// keeps its current value.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is read, and _Carregar_Campos uses only its first row.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed so the result can still be
            // returned afterwards.
            bool bTem_Registro = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bTem_Registro;
        }

        /// <summary>
        /// Copies row 0 of the first table into the fields and sets every cached linked object to
        /// null, so each link reloads from its fresh key on next read. Columns read without a null
        /// check must be non-null in the row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is overwritten with the database form of the key, which is the value later used
            // by Salvar and Excluir.
            ID = dsQry.Tables[0].Rows[0]["auge_id"].ToString();
            myNota_Fiscal_Propria = null;

            // DBNull.ToString() gives an empty string, so a null column is skipped. When a column
            // is skipped, the key is cleared to empty.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString()))
                myFiou_Fkey = dsQry.Tables[0].Rows[0]["auge_fiou_fkey"].ToString();
            else
                myFiou_Fkey = string.Empty;

            myPedido_Venda = null;

            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString()))
                mySelo_Fkey = dsQry.Tables[0].Rows[0]["auge_selo_fkey"].ToString();
            else
                mySelo_Fkey = string.Empty;

            myOrdem_Servico = null;

            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString()))
                myOser_Fkey = dsQry.Tables[0].Rows[0]["auge_oser_fkey"].ToString();
            else
                myOser_Fkey = string.Empty;

            // Convert.ToDateTime throws on DBNull, so these three date columns must hold values
            // for the load to finish.
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_emissao"]);
            Data_Execucao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_inicio"]);
            Data_Execucao_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_data_execucao_fim"]);
            Chedule_Type_ID = dsQry.Tables[0].Rows[0]["auge_chedule_type"].ToString();
            Service_Local_ID = dsQry.Tables[0].Rows[0]["auge_service_local"].ToString();
            Activities_Origin = dsQry.Tables[0].Rows[0]["auge_activities_origin"].ToString();
            CF_Codigo_Pedido = dsQry.Tables[0].Rows[0]["auge_cf_cod_pedido"].ToString();
            CF_Codigo_Vendedor = dsQry.Tables[0].Rows[0]["auge_cf_cod_vendedor"].ToString();
            myMotorista = null;
            // Assigned without an empty check: a null column's ToString gives an empty string,
            // which leaves the lazy getter with nothing to load.
            myMotorista_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_empl_fkey"].ToString();
            myVendedor = null;
            myVendedor_Empl_fkey = dsQry.Tables[0].Rows[0]["auge_vendedor_empl_fkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["auge_numero"].ToString();
            // Convert.ToBoolean on the raw column value, which must be non-null.
            Cancelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_cancelado"]);
            // The vehicle key is copied without clearing myVeiculo, so a cached vehicle object
            // stays in place after a reload.
            myVeic_Fkey = dsQry.Tables[0].Rows[0]["auge_veic_fkey"].ToString();
            Observacao = dsQry.Tables[0].Rows[0]["auge_observacao"].ToString();
            Pedido_Tipo_Movimento_Codigo = dsQry.Tables[0].Rows[0]["moty_code"].ToString();
            Pedido_Tipo_Movimento_Nome = dsQry.Tables[0].Rows[0]["moty_desc"].ToString();
            myAvulso_Documento = dsQry.Tables[0].Rows[0]["auge_avulso_documento"].ToString();
            Obs_Nota = dsQry.Tables[0].Rows[0]["auge_observacao_nota"].ToString();
            myCliente = null;

            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString()))
                myCust_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_cust_fkey"].ToString();
            else
                myCust_Fkey = string.Empty;

            myFornecedor = null;

            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString()))
                myDist_Fkey = dsQry.Tables[0].Rows[0]["auge_avulso_dist_fkey"].ToString();
            else
                myDist_Fkey = string.Empty;

            Tempo_Espera = dsQry.Tables[0].Rows[0]["auge_tempo_espera"].ToString();
            myData_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_criacao_data"]);
            myAuge_Criacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_criacao_sessa_id"].ToString();
            myCriacao_Sessao = null;
            myData_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_alteracao_data"]);
            myAuge_Alteracao_sessa_id = dsQry.Tables[0].Rows[0]["auge_alteracao_sessa_id"].ToString();
            myAlteracao_Sessao = null;

            // Unlike the creation and change fields, the import date and session key are set only
            // when the column has a value and are not reset otherwise.
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_data"].ToString()))
                myData_Importacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["auge_importacao_data"]);
            
            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString()))
                myAuge_Importacao_sessa_id = dsQry.Tables[0].Rows[0]["auge_importacao_sessa_id"].ToString();
            
            myImportacao_Sessao = null;

            if (!String.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"].ToString()))
                myData_Evento_CRM = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Evento_CRM_Data"]);

            // Each value is turned to text first and then parsed, so a bit column gives "True" or
            // "False". A null column gives an empty string, which Convert.ToBoolean rejects with
            // FormatException.
            Acompanhamento_Consultor = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_consultor"].ToString());
            Acompanhamento_Profissional = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_profissional"].ToString());
            Acompanhamento_Demonstracao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["auge_acompanhamento_demonstracao"].ToString());
        }

        /// <summary>
        /// Writes the given number to the record identified by sID, not by this object's ID, and
        /// leaves Numero unchanged. sID must be numeric text because it is sent as Int. Errors
        /// reach the caller untranslated.
        /// </summary>
        public void Gera_Numero_Envio(string sID, int Proximo_Numero)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Update_Numero_Envio");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, sID);
            objStored.Adicionar_Parametro("@Proximo_Numero", SqlDbType.Int, Proximo_Numero);
            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Returns one more than the largest auge_numero, or 1 when the table is empty or every
        /// number is null. For example, a maximum of 41 returns 42. Pairs with Gera_Numero_Envio,
        /// which stores the number.
        /// </summary>
        public int Retorna_Proximo_Numero()
        {
            DataTable dtbTabela =  myConexao.Carregar_DataSet("SELECT ISNULL(MAX(auge_numero),0)+1 as Numero FROM Fenvetor_Umov_Agenda").Tables[0];
            return Convert.ToInt32(dtbTabela.Rows[0]["Numero"]);
        }

        /// <summary>
        /// Convert.ToInt32 turns the flag into 1 or 0 and parses sID into an integer before the SQL
        /// is built, so non-numeric text throws FormatException first. Only the database row
        /// changes.
        /// </summary>
        public void Cancelar_Agenda(String sID, Boolean Cancelado)
        {
             myConexao.Executar_Sql(String.Format("UPDATE Fenvetor_Umov_Agenda set auge_cancelado={0} where auge_id={1}", Convert.ToInt32(Cancelado), Convert.ToInt32(sID)));
        }

        /// <summary>
        /// Requires a non-blank ID and runs the delete procedure with ID sent as Int. The in-memory
        /// fields, ID included, are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

             try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Same ID precondition and error translation as Excluir, but it calls the procedure that
        /// deletes the record's items.
        /// </summary>
        public void Excluir_Todos_Itens()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_clsFenvetor_Umov_Agenda_Excluir_Todos_Itens");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
     

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        public void Processar_Retorno(string sID, string sMotorista_ID, string sPrioridade, string sSessao_Importacao, String sUmovme_ID)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Sintetico_Processar_Retorno_Agenda");
            objStored.Adicionar_Parametro("@auge_id", SqlDbType.Int, sID);
            objStored.Adicionar_Parametro("@auge_prioridade", SqlDbType.Int, sPrioridade);
            objStored.Adicionar_Parametro("@auge_importacao_sessa_id", SqlDbType.Int, sSessao_Importacao);
            objStored.Adicionar_Parametro("@auge_umovme_id", SqlDbType.Int, sUmovme_ID);
            objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, sMotorista_ID);

            myConexao.Executar_Stored_Procedure(objStored);
        }
        #endregion

    }
}
