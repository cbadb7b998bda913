/*
 * Holds one follow-up event in memory and moves it to and from the database through stored
 * procedures, together with its reminders and participants. Each linked record is kept twice: a
 * private key string, which is what gets saved and loaded, and an object that the property getter
 * loads from that key on first read and then caches. Salvar inserts or updates the main row and
 * then writes the extension row inside one transaction. Carregar reads one row by Pkey, and
 * _Carregar_Campos copies it into the properties, clears every cached linked object and reloads
 * the participants. The reminder and participant methods all need a non-blank Pkey, so the event
 * must be saved or loaded before they are called.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Relies on members from ClasseBase: myConexao, mySessao, myUsuario and myCarregado. Saving,
    /// loading and the reminder methods go through the shared myConexao. The lazy getters use it
    /// only when it is open; otherwise they work on a separate connection opened from its
    /// connection string.
    /// </summary>
    public class clsEvento_FollowUp : ClasseBase
    {
        #region Enums

        /// <summary>
        /// Salvar writes these values as the single characters A, N and B, and _Carregar_Campos
        /// maps them back. Any other stored code, or an out-of-range enum value, is treated as
        /// Prioridade_Normal.
        /// </summary>
        public enum ePrioridade
        {
            Prioridade_Normal,
            Prioridade_Alta,
            Prioridade_Baixa
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Each my...fkey string holds the stored key of one linked record, and it is the value
        /// Salvar sends. The paired object field is only a cache: its property getter fills it on
        /// demand, and _Carregar_Campos clears it whenever a row is loaded.
        /// </summary>
        private string myCrmf_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        private string myCrmf_Para_Empl_Fkey = string.Empty;
        private clsFuncionario myResponsavel = null;
        /// <summary>
        /// On insert, when this owner key is empty, Salvar sends the current user's ID instead. On
        /// update the owner parameter is not sent at all.
        /// </summary>
        private string myCrmf_owner_cuse_fkey = string.Empty;
        private clsUsuario myProprietario = null;
        private string myCrmf_upda_cuse_fkey = string.Empty;
        private clsUsuario myUltima_Alteracao_Usuario = null;
        private string myCrmf_crmc_fkey = string.Empty;
        private clsEvento_FollowUp_Categoria myCategoria = null;
        private string myCrmf_dist_fkey = string.Empty;
        private clsFornecedor myFornecedor = null;
        private string myCrmf_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private string myCrmf_sebu_fkey = string.Empty;
        private clsOrcamento myOrcamento = null;
        private string myCrmf_oser_fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        private string myCrmf_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda = null;
        private string myCrmf_buyo_fkey = string.Empty;
        private clsPedido_Compra myPedido_Compra = null;
        private string myCrmf_pror_fkey = string.Empty;
        private clsOrdem_Producao myOrdem_Producao = null;
        /// <summary>
        /// Salvar sends this key with SqlDbType.Int. Projeto_ID exposes it read-only.
        /// </summary>
        private string myCrmf_proj_fkey = string.Empty;
        private clsProjeto myProjeto = null;
        private string myCrmf_topa_fkey = string.Empty;
        private clsTitulo_Pagar myTitulo_Pagar = null;
        private string myCrmf_tore_fkey = string.Empty;
        private clsTitulo_Receber myTitulo_Receber = null;

        /// <summary>
        /// Pkey and ID both identify the row. Salvar treats the event as new only when Pkey is
        /// blank and ID is int.MinValue. Carregar, Arquivar and the reminder and participant
        /// methods need Pkey, while Excluir needs ID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue means not assigned yet. After an insert, Salvar fills it from the
        /// procedure's return value or, when that converts to 0, by looking the row up by Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Anotacoes { get; set; } = string.Empty;

        public bool Anotacao_HTML { get; set; } = false;

        /// <summary>
        /// Both dates default to the clock at construction time, so an event saved without setting
        /// them gets a span of about zero length.
        /// </summary>
        public DateTime Data_Hora_Inicio { get; set; } = DateTime.Now;

        public DateTime Data_Hora_Termino { get; set; } = DateTime.Now;

        public bool Evento_Particular { get; set; } = true;

        public bool Evento_Conluido { get; set; } = false;

        public bool Evento_Gera_Ocupacao { get; set; } = false;

        public ePrioridade Prioridade { get; set; } = ePrioridade.Prioridade_Normal;

        /// <summary>
        /// Salvar sends this as an Int of 0 or 1 through Convert.ToInt16, while the other flags go
        /// as Bit.
        /// </summary>
        public bool Evento_Pessoal { get; set; } = false;

        /// <summary>
        /// Arquivar sets this to true only after its procedure has run without an exception.
        /// </summary>
        public bool Arquivo_Morto { get; set; } = false;

        public string Assunto { get; set; } = string.Empty;

        public string Local { get; set; } = string.Empty;

        /// <summary>
        /// _Carregar_Campos fills this from crmf_upda_datetime when that column is not null.
        /// Otherwise it keeps its previous value, which starts at DateTime.MinValue.
        /// </summary>
        public DateTime Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Set only by _Carregar_Campos, which falls back to DateTime.MinValue when the
        /// crmf_regi_datetime column is absent or null.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Lazy getter: on the first read with a non-empty key it builds a clsUsuario, sets its ID
        /// and calls Carregar, then returns the cached object on later reads. The setter stores the
        /// object and copies its ID into the key.
        /// </summary>
        public clsUsuario Ultima_Alteracao_Usuario
        {
            get
            {
                if (myUltima_Alteracao_Usuario == null && myCrmf_upda_cuse_fkey != string.Empty)
                {
                    // An open shared connection is reused. When it is not open, the new object
                    // gets only the connection string, and its own connection is closed right
                    // after Carregar so nothing is left open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUltima_Alteracao_Usuario = new clsUsuario(myConexao);
                        myUltima_Alteracao_Usuario.ID = myCrmf_upda_cuse_fkey;
                        myUltima_Alteracao_Usuario.Carregar();
                    }
                    else
                    {
                        myUltima_Alteracao_Usuario = new clsUsuario(myConexao.String_Conexao);
                        myUltima_Alteracao_Usuario.ID = myCrmf_upda_cuse_fkey;
                        myUltima_Alteracao_Usuario.Carregar();
                        myUltima_Alteracao_Usuario.Conexao.Fechar();
                    }
                }

                return myUltima_Alteracao_Usuario;
            }
            set 
            { 
                myUltima_Alteracao_Usuario = value;
                // Setting null stores a null key through ?. rather than string.Empty. Salvar
                // checks keys with IsNullOrEmpty, so either one is sent as DBNull.
                myCrmf_upda_cuse_fkey = myUltima_Alteracao_Usuario?.ID;
            }
        }

        /// <summary>
        /// Same lazy pattern, keyed by the owner key. Adicionar_Lembrete reads its Funcionario to
        /// decide whether the owner gets a reminder and to compare employee IDs.
        /// </summary>
        public clsUsuario Proprietario
        {
            get
            {
                if (myProprietario == null && !myCrmf_owner_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProprietario = new clsUsuario(myConexao);
                        myProprietario.ID = myCrmf_owner_cuse_fkey;
                        myProprietario.Carregar();
                    }
                    else
                    {
                        myProprietario = new clsUsuario(myConexao.String_Conexao);
                        myProprietario.ID = myCrmf_owner_cuse_fkey;
                        myProprietario.Carregar();
                        myProprietario.Conexao.Fechar();
                    }
                }

                return myProprietario;
            }
            set 
            { 
                myProprietario = value;
                // Changing this affects the database only when Salvar inserts, because the owner
                // parameter is added only on the insert path.
                myCrmf_owner_cuse_fkey = myProprietario?.ID;
            }
        }

        /// <summary>
        /// Lazy employee load keyed by myCrmf_Para_Empl_Fkey. Unlike the user getters, it passes
        /// mySessao as well as the connection or connection string.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                if (myResponsavel == null && !myCrmf_Para_Empl_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao);
                        myResponsavel.ID = myCrmf_Para_Empl_Fkey;
                        myResponsavel.Carregar();
                    }
                    else
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myResponsavel.ID = myCrmf_Para_Empl_Fkey;
                        myResponsavel.Carregar();
                        myResponsavel.Conexao.Fechar();
                    }
                }

                return myResponsavel;
            }
            set 
            { 
                myResponsavel = value;
                // The key follows the object. Assigning null gives a null key, which Salvar sends
                // as DBNull.
                myCrmf_Para_Empl_Fkey = myResponsavel?.ID;
            }
        }

        /// <summary>
        /// Lazy customer load by ID, using the same open-or-separate connection rule as the getters
        /// above.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !myCrmf_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCrmf_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCrmf_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            set
            {
                myCliente = value;
                myCrmf_cust_fkey = myCliente?.ID; 
            }
        }

        /// <summary>
        /// Can be set only from inside this class. _Carregar_Campos sets it from the optional
        /// Evento_Travado column and resets it to false when that column is absent or null. Salvar
        /// does not read it.
        /// </summary>
        public bool Travado { get; private set; } = false;

        /// <summary>
        /// Comes from the optional Evento_Editavel_Ate column. DateTime.MinValue means the last
        /// loaded row gave no value.
        /// </summary>
        public DateTime Editavel_Ate { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Sent as Money. _Carregar_Campos reads crmf_valor with Convert.ToDecimal and does not
        /// test it for DBNull.
        /// </summary>
        public decimal Valor { get; set; }

        /// <summary>
        /// Lazy category load. This setter and the ones after it store string.Empty, not null, when
        /// given null.
        /// </summary>
        public clsEvento_FollowUp_Categoria Categoria
        {
            get
            {
                if (myCategoria == null && !myCrmf_crmc_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCategoria = new clsEvento_FollowUp_Categoria(mySessao, myConexao);
                        myCategoria.ID = myCrmf_crmc_fkey;
                        myCategoria.Carregar();
                    }
                    else
                    {
                        myCategoria = new clsEvento_FollowUp_Categoria(mySessao, myConexao.String_Conexao);
                        myCategoria.ID = myCrmf_crmc_fkey;
                        myCategoria.Carregar();
                        myCategoria.Conexao.Fechar();
                    }
                }

                return myCategoria;
            }
            set
            {
                myCategoria = value;
                if (value != null) myCrmf_crmc_fkey = myCategoria.ID;
                else myCrmf_crmc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Lazy supplier load by ID. Salvar sends this key as Char.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && !myCrmf_dist_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myCrmf_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myCrmf_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }

                return myFornecedor;
            }
            set
            { 
                myFornecedor = value;
                if (value != null) myCrmf_dist_fkey = myFornecedor.ID;
                else myCrmf_dist_fkey = string.Empty;
            }
        }

        /// <summary>
        /// From here on, every loader except Projeto sets Pkey rather than ID on the new object
        /// before calling Carregar, and its setter copies Pkey back into the key. This key is sent
        /// as Char.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && !myCrmf_fiou_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myCrmf_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myCrmf_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                if (value != null) myCrmf_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else myCrmf_fiou_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Salvar passes this key through Guid.Parse and sends it as UniqueIdentifier, so any
        /// non-empty value must be GUID text.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && !myCrmf_sebu_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = myCrmf_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = myCrmf_sebu_fkey;
                        myOrcamento.Carregar();
                        myOrcamento.Conexao.Fechar();
                    }
                }

                return myOrcamento;
            }
            set
            { 
                myOrcamento = value;
                if (value != null) myCrmf_sebu_fkey = myOrcamento.Pkey;
                else myCrmf_sebu_fkey = string.Empty;
            }
        }

        /// <summary>
        /// The key is sent as UniqueIdentifier after Guid.Parse, like the budget key.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && !myCrmf_oser_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myCrmf_oser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myCrmf_oser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico;
            }
            set
            { 
                myOrdem_Servico = value;
                if (value != null) myCrmf_oser_fkey = myOrdem_Servico.Pkey;
                else myCrmf_oser_fkey = string.Empty;
            }
        }

        /// <summary>
        /// The key is sent as UniqueIdentifier after Guid.Parse.
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                if (myPedido_Venda == null && !myCrmf_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = myCrmf_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = myCrmf_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }

                return myPedido_Venda;
            }
            set
            { 
                myPedido_Venda = value;
                if (value != null) myCrmf_selo_fkey = myPedido_Venda.Pkey;
                else myCrmf_selo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the sales-order key, this one is sent as Char, so it is not parsed as a GUID.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                if (myPedido_Compra == null && !myCrmf_buyo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.Pkey = myCrmf_buyo_fkey;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.Pkey = myCrmf_buyo_fkey;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }

                return myPedido_Compra;
            }
            set
            { 
                myPedido_Compra = value;
                if (value != null) myCrmf_buyo_fkey = myPedido_Compra.Pkey;
                else myCrmf_buyo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// The key is sent as UniqueIdentifier after Guid.Parse.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null && !myCrmf_pror_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.Pkey = myCrmf_pror_fkey;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.Pkey = myCrmf_pror_fkey;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                if (value != null) myCrmf_pror_fkey = myOrdem_Producao.Pkey;
                else myCrmf_pror_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Returns the raw project key without triggering the lazy load that Projeto performs.
        /// </summary>
        public string Projeto_ID { get => myCrmf_proj_fkey; }

        /// <summary>
        /// Loads by ID, not Pkey. Salvar sends the key with SqlDbType.Int.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !myCrmf_proj_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myCrmf_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myCrmf_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }

                return myProjeto;
            }
            set
            { 
                myProjeto = value;
                if (value != null) myCrmf_proj_fkey = myProjeto.ID;
                else myCrmf_proj_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loads by Pkey. Salvar sends the key as Char.
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                if (myTitulo_Pagar == null && !myCrmf_topa_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.Pkey = myCrmf_topa_fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.Pkey = myCrmf_topa_fkey;
                        myTitulo_Pagar.Carregar();
                        myTitulo_Pagar.Conexao.Fechar();
                    }
                }

                return myTitulo_Pagar;
            }
            set
            { 
                myTitulo_Pagar = value;
                if (value != null) myCrmf_topa_fkey = myTitulo_Pagar.Pkey;
                else myCrmf_topa_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loads by Pkey. Salvar sends the key as Char, the same as Titulo_Pagar.
        /// </summary>
        public clsTitulo_Receber Titulo_Receber
        {
            get
            {
                if (myTitulo_Receber == null && !myCrmf_tore_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                        myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                        myTitulo_Receber.Carregar();
                    }
                    else
                    {
                        myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
                        myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                        myTitulo_Receber.Carregar();
                        myTitulo_Receber.Conexao.Fechar();
                    }
                }

                return myTitulo_Receber;
            }
            set
            {
                myTitulo_Receber = value;
                if (value != null) myCrmf_tore_fkey = myTitulo_Receber.Pkey;
                else myCrmf_tore_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Armazena os participantes do evento, retornados pelo método Carregar_Participantes
        /// </summary>
        public List<EventoParticipantes> Participantes { get; set; } = new List<EventoParticipantes>();

        /// <summary>
        /// Holds cntMaxExtensaoCadastral numbered slots, each with a text, date, number and flag
        /// value. Salvar writes every slot to the extension procedure, and _Carregar_Campos
        /// replaces this object with one rebuilt from the crmxt_ columns.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        #endregion

        /// <summary>
        /// Plain row holder, filled by Carregar_Participantes from the crmp_empl_fkey, empl_desc
        /// and empl_email_comercial columns.
        /// </summary>
        public class EventoParticipantes
        {
            public string Funcionario_ID { get; set; } = string.Empty;
            public string Funcionario_Nome { get; set; } = string.Empty;
            public string Email { get; set; } = string.Empty;
        }

        /// <summary>
        /// Inicializa uma nova instância da classe clsEvento_FollowUp
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEvento_FollowUp(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe clsEvento_FollowUp
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsEvento_FollowUp(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Inicializa uma nova instância da classe clsEvento_FollowUp
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsEvento_FollowUp(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Builds one stored procedure call from every field, runs it, works out the ID, and then
        /// writes the extension row. Both procedures run in one transaction. The GUID for a new row
        /// is generated up front but placed in Pkey only inside the transaction. An update
        /// identifies the row by ID when ID is set, otherwise by Pkey, and passes DBNull for the
        /// other one. Empty optional keys are sent as DBNull. Errors come back through
        /// Traduzir_Erro_Evento.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure Sp_Qry;
            string sNova_Pkey = string.Empty;
            // Example: a fresh object (Pkey empty, ID int.MinValue) takes the insert path. One
            // filled by Carregar has both values set and updates by ID. One with only Pkey set
            // updates by Pkey.
            if (string.IsNullOrWhiteSpace(this.Pkey) && this.ID == int.MinValue)
            {
                sNova_Pkey = Guid.NewGuid().ToString();
                Sp_Qry = new CALTARIX.Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir");
                // The insert procedure's return value is read after execution as the candidate
                // integer ID.
                Sp_Qry.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                Sp_Qry.Adicionar_Parametro("@crmf_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sNova_Pkey), false);
                if (!string.IsNullOrEmpty(myCrmf_owner_cuse_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_owner_cuse_fkey", System.Data.SqlDbType.Char, myCrmf_owner_cuse_fkey, false);
                else Sp_Qry.Adicionar_Parametro("@crmf_owner_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            }
            else
            {
                Sp_Qry = new CALTARIX.Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Atualizar");
                // ID takes precedence over Pkey when both are known.
                if (ID != int.MinValue)
                {
                    Sp_Qry.Adicionar_Parametro("@crmf_id", System.Data.SqlDbType.Int, this.ID, false);
                    Sp_Qry.Adicionar_Parametro("@crmf_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                else
                {
                    Sp_Qry.Adicionar_Parametro("@crmf_id", System.Data.SqlDbType.Int, DBNull.Value, false);
                    // Guid.Parse runs here, before the try block, so a Pkey that is not GUID text
                    // throws FormatException before any transaction begins.
                    Sp_Qry.Adicionar_Parametro("@crmf_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
                }
            }
            if (!string.IsNullOrEmpty(myCrmf_Para_Empl_Fkey)) Sp_Qry.Adicionar_Parametro("@crmf_para_empl_fkey", System.Data.SqlDbType.Char, myCrmf_Para_Empl_Fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_para_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // The last-change user is always the current user, whatever Ultima_Alteracao_Usuario
            // holds.
            Sp_Qry.Adicionar_Parametro("@crmf_upda_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            if (!string.IsNullOrEmpty(myCrmf_cust_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_cust_fkey", System.Data.SqlDbType.Char, myCrmf_cust_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_cust_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            Sp_Qry.Adicionar_Parametro("@crmf_data_inicio", System.Data.SqlDbType.DateTime, this.Data_Hora_Inicio, false);
            Sp_Qry.Adicionar_Parametro("@crmf_data_termino", System.Data.SqlDbType.DateTime, this.Data_Hora_Termino, false);
            Sp_Qry.Adicionar_Parametro("@crmf_assunto", System.Data.SqlDbType.VarChar, this.Assunto, false);
            Sp_Qry.Adicionar_Parametro("@crmf_Local", System.Data.SqlDbType.VarChar, this.Local, false);
            Sp_Qry.Adicionar_Parametro("@crmf_memo", System.Data.SqlDbType.VarChar, this.Anotacoes, false);
            Sp_Qry.Adicionar_Parametro("@crmf_particular", System.Data.SqlDbType.Bit, this.Evento_Particular, false);
            Sp_Qry.Adicionar_Parametro("@crmf_concluido", System.Data.SqlDbType.Bit, this.Evento_Conluido, false);
            Sp_Qry.Adicionar_Parametro("@crmf_gera_ocupacao", System.Data.SqlDbType.Bit, this.Evento_Gera_Ocupacao, false);
            // Maps the enum to A, N or B. The final else covers any other cast value and sends N.
            if (Prioridade == ePrioridade.Prioridade_Alta) Sp_Qry.Adicionar_Parametro("@crmf_prioridade", System.Data.SqlDbType.Char, "A", false);
            else if (Prioridade == ePrioridade.Prioridade_Normal) Sp_Qry.Adicionar_Parametro("@crmf_prioridade", System.Data.SqlDbType.Char, "N", false);
            else if (Prioridade == ePrioridade.Prioridade_Baixa) Sp_Qry.Adicionar_Parametro("@crmf_prioridade", System.Data.SqlDbType.Char, "B", false);
            else Sp_Qry.Adicionar_Parametro("@crmf_prioridade", System.Data.SqlDbType.Char, "N", false);
            // Convert.ToInt16 turns true into 1 and false into 0. The parameter type is Int, not
            // Bit.
            Sp_Qry.Adicionar_Parametro("@crmf_pessoal", System.Data.SqlDbType.Int, Convert.ToInt16(Evento_Pessoal), false);
            Sp_Qry.Adicionar_Parametro("@crmf_arquivo_morto", System.Data.SqlDbType.Bit, this.Arquivo_Morto, false);
            Sp_Qry.Adicionar_Parametro("@crmf_valor", System.Data.SqlDbType.Money, this.Valor, false);
            if (!string.IsNullOrEmpty(myCrmf_crmc_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_crmc_fkey", System.Data.SqlDbType.Char, myCrmf_crmc_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_crmc_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // GUID-typed keys are parsed while the parameters are built, outside the try. A
            // non-empty key that is not GUID text therefore throws FormatException with no
            // rollback needed and no Pkey change.
            if (!string.IsNullOrEmpty(myCrmf_oser_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_oser_fkey), false);
            else Sp_Qry.Adicionar_Parametro("@crmf_oser_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_selo_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_selo_fkey), false);
            else Sp_Qry.Adicionar_Parametro("@crmf_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_sebu_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_sebu_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_sebu_fkey), false);
            else Sp_Qry.Adicionar_Parametro("@crmf_sebu_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            // Char-typed keys are passed through as text, with no format check here.
            if (!string.IsNullOrEmpty(myCrmf_fiou_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_fiou_fkey", System.Data.SqlDbType.Char, myCrmf_fiou_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_buyo_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_buyo_fkey", System.Data.SqlDbType.Char, myCrmf_buyo_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_buyo_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_dist_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_dist_fkey", System.Data.SqlDbType.Char, myCrmf_dist_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_dist_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_pror_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_pror_fkey), false);
            else Sp_Qry.Adicionar_Parametro("@crmf_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            // The project key string is handed over as a value for an Int parameter, and its
            // conversion is left to the data layer.
            if (!string.IsNullOrEmpty(myCrmf_proj_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_proj_fkey", System.Data.SqlDbType.Int, myCrmf_proj_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_proj_fkey", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_topa_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_topa_fkey", System.Data.SqlDbType.Char, myCrmf_topa_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_topa_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!string.IsNullOrEmpty(myCrmf_tore_fkey)) Sp_Qry.Adicionar_Parametro("@crmf_tore_fkey", System.Data.SqlDbType.Char, myCrmf_tore_fkey, false);
            else Sp_Qry.Adicionar_Parametro("@crmf_tore_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            Sp_Qry.Adicionar_Parametro("@crmf_memo_html", System.Data.SqlDbType.Bit, Anotacao_HTML, false);
            try
            {
                // The main row and the extension row are written inside one transaction. A failure
                // in either one rolls both back, so an event is never left without its extension
                // row because of this method. The new GUID goes into Pkey only here, and a rollback
                // clears it again.
                this.myConexao.Transacao_Begin();
                if (sNova_Pkey != string.Empty) this.Pkey = sNova_Pkey;
                this.myConexao.Executar_Stored_Procedure(Sp_Qry);
                // ID must be known before the extension procedure, because @crmxt_crmf_id needs
                // it. A non-zero return value is used directly; for example, an insert returning
                // 57 sets ID to 57. If the return value converts to 0 while ID is still unset and
                // Pkey is present, ID is read with a query by Pkey. When ID was already set,
                // neither branch runs.
                if (this.ID == int.MinValue && Convert.ToInt32(Sp_Qry.Retorno_Valor) != 0) 
                    this.ID = Convert.ToInt32(Sp_Qry.Retorno_Valor);
                else if (this.ID == int.MinValue && !string.IsNullOrWhiteSpace(this.Pkey))
                {
                    // The Pkey is run through Guid.Parse and ToString before being put into the
                    // query text, so the literal is in the standard hyphenated GUID format.
                    this.ID = Convert.ToInt32(this.myConexao.Pegar_Campo("SELECT crmf_id FROM CRM_Follow_Up WHERE crmf_pkey = '" + Guid.Parse(this.Pkey).ToString() + "'", null).ToString());
                }

                // Reuses the Sp_Qry variable for the second call inside the same transaction.
                Sp_Qry = new CALTARIX.Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir_Extensao");

                Sp_Qry.Adicionar_Parametro("@crmxt_crmf_id", System.Data.SqlDbType.Int, this.ID, false);

                // Adds four parameters per slot. With cntMaxExtensaoCadastral at 10, the procedure
                // gets 40 slot parameters plus @crmxt_crmf_id, named with two digits from
                // crmxt_varchar_01 up to crmxt_bit_10.
                for (int x = 1; x <= cntMaxExtensaoCadastral; x++)
                {
                    Sp_Qry.Adicionar_Parametro($"crmxt_varchar_{x:00}", System.Data.SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(x), false);

                    // An unset date (DateTime.MinValue) is sent as DBNull, which _Carregar_Campos
                    // turns back into MinValue on load.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(x) != DateTime.MinValue)
                        Sp_Qry.Adicionar_Parametro($"crmxt_datetime_{x:00}", System.Data.SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(x), false);
                    else
                        Sp_Qry.Adicionar_Parametro($"crmxt_datetime_{x:00}", System.Data.SqlDbType.DateTime, DBNull.Value, false);

                    Sp_Qry.Adicionar_Parametro($"crmxt_numeric_{x:00}", System.Data.SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(x), false);
                    Sp_Qry.Adicionar_Parametro($"crmxt_bit_{x:00}", System.Data.SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(x), false);
                }

                this.myConexao.Executar_Stored_Procedure(Sp_Qry);

                // Commit runs only after both procedures succeed. myCarregado is then set, so the
                // object counts as loaded.
                this.myConexao.Transacao_Commit(false);
                myCarregado = true;                
            }
            catch (Exception ex)
            {
                // Rolls back first. Then, only when this call created the GUID, Pkey and ID are
                // reset so that a retry takes the insert path again. An update keeps its
                // identifiers.
                this.myConexao.Transacao_Rollback();
                if (sNova_Pkey != string.Empty)
                {
                    this.Pkey = string.Empty;
                    this.ID = int.MinValue;
                }
                throw Traduzir_Erro_Evento(ex);
            }
        }

        /// <summary>
        /// Number of extension slots read and written. Salvar and _Carregar_Campos both loop from 1
        /// to this value inclusive, so the crmxt_ parameters and columns must exist for every index
        /// up to it.
        /// </summary>
        const int cntMaxExtensaoCadastral = 10;

        #region Agenda lembretes

        /// <summary>
        /// A SqlException whose Number lies between 52200 and 52209 inclusive becomes a
        /// MensagemInformativa_Exception carrying the server message. Any other exception, SQL or
        /// not, goes through Erros.Traduzir_Erro. Salvar, Excluir and Excluir_Participantes route
        /// their errors through here, while the other methods call Erros.Traduzir_Erro directly.
        /// </summary>
        private static Exception Traduzir_Erro_Evento(Exception ex)
        {
            // The as cast gives null for any exception that is not a SqlException, so those fall
            // through to the general translation.
            var erroSql = ex as Microsoft.Data.SqlClient.SqlException;
            if (erroSql != null && erroSql.Number >= 52200 && erroSql.Number <= 52209)
                return new MensagemInformativa_Exception(erroSql.Message);

            return Erros.Traduzir_Erro(ex);
        }

        /// <summary>
        /// Loads the row for Pkey and returns true when a row was found. With no row, the fields
        /// are left untouched and false is returned. With a row, _Carregar_Campos copies everything
        /// and also reloads the participants. A blank Pkey throws before any call. Pkey text that
        /// is not a GUID throws FormatException from Guid.Parse, outside the try.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure _sp = new Stored_Procedure("sp_clsEvento_FollowUp_Carregar_ID");
            _sp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);

            try
            {
                // Asks for a DataSet result, and Retorno_DataSet is read below. Errors from the
                // call are translated, but errors raised later while copying fields are not.
                myConexao.Carregar_Stored_Procedure(_sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used. Any extra rows are ignored.
            if (_sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(_sp.Retorno_DataSet);
            }

            bool bRetorno = (_sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count is taken before the DataSet is disposed, because it is not used after
            // this point.
            _sp.Retorno_DataSet.Dispose();
            _sp = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 of table 0 into every field and nulls each cached linked object, so the
        /// next property read loads the record the new key points to. Every column used here
        /// without a Columns.Contains check must be in the result set. It then calls
        /// Carregar_Participantes, a second database round trip, and rebuilds Extensao_Cadastral
        /// from the crmxt_ columns.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // Pkey is set first because Carregar_Participantes, called further down, needs it.
            this.Pkey = dsQry.Tables[0].Rows[0]["crmf_pkey"].ToString();
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmf_id"]);
            this.Anotacoes = dsQry.Tables[0].Rows[0]["crmf_memo"].ToString();
            this.Anotacao_HTML = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_memo_html"]);
            this.Data_Hora_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_data_inicio"]);
            this.Data_Hora_Termino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_data_termino"]);
            this.Evento_Particular = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_particular"]);
            this.Evento_Conluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_concluido"]);
            // Each key and its cached object are reset as a pair. A null column becomes
            // string.Empty through DBNull.ToString, which the getters treat as no link.
            this.myCrmf_cust_fkey = dsQry.Tables[0].Rows[0]["crmf_cust_fkey"].ToString();
            this.myCliente = null;
            this.myCrmf_Para_Empl_Fkey = dsQry.Tables[0].Rows[0]["crmf_para_empl_fkey"].ToString();
            this.myResponsavel = null;
            this.myCrmf_owner_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_owner_cuse_fkey"].ToString();
            this.myProprietario = null;
            this.myCrmf_upda_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_upda_cuse_fkey"].ToString();
            this.myUltima_Alteracao_Usuario = null;
            this.Evento_Gera_Ocupacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_gera_ocupacao"]);
            // Any unknown code, including the empty string from a null column, falls back to
            // Prioridade_Normal.
            if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "A") Prioridade = ePrioridade.Prioridade_Alta;
            else if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "N") Prioridade = ePrioridade.Prioridade_Normal;
            else if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "B") Prioridade = ePrioridade.Prioridade_Baixa;
            else Prioridade = ePrioridade.Prioridade_Normal;
            // crmf_pessoal is saved as an Int 0 or 1 and read back with Convert.ToBoolean, which
            // turns any non-zero number into true.
            this.Evento_Pessoal = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_pessoal"]);
            this.Arquivo_Morto = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_arquivo_morto"]);
            this.Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["crmf_valor"]);
            this.Assunto = dsQry.Tables[0].Rows[0]["crmf_assunto"].ToString();
            this.myCrmf_crmc_fkey = dsQry.Tables[0].Rows[0]["crmf_crmc_fkey"].ToString();
            this.myCategoria = null;
            this.Local = dsQry.Tables[0].Rows[0]["crmf_Local"].ToString();
            this.myCrmf_dist_fkey = dsQry.Tables[0].Rows[0]["crmf_dist_fkey"].ToString();
            this.myFornecedor = null;
            this.myCrmf_fiou_fkey = dsQry.Tables[0].Rows[0]["crmf_fiou_fkey"].ToString();
            this.myNota_Fiscal_Propria = null;
            this.myCrmf_sebu_fkey = dsQry.Tables[0].Rows[0]["crmf_sebu_fkey"].ToString();
            this.myOrcamento = null;
            this.myCrmf_oser_fkey = dsQry.Tables[0].Rows[0]["crmf_oser_fkey"].ToString();
            this.myOrdem_Servico = null;
            this.myCrmf_selo_fkey = dsQry.Tables[0].Rows[0]["crmf_selo_fkey"].ToString();
            this.myPedido_Venda = null;
            this.myCrmf_buyo_fkey = dsQry.Tables[0].Rows[0]["crmf_buyo_fkey"].ToString();
            this.myPedido_Compra = null;
            this.myCrmf_pror_fkey = dsQry.Tables[0].Rows[0]["crmf_pror_fkey"].ToString();
            this.myOrdem_Producao = null;
            this.myCrmf_proj_fkey = dsQry.Tables[0].Rows[0]["crmf_proj_fkey"].ToString();
            this.myProjeto = null;
            this.myCrmf_topa_fkey = dsQry.Tables[0].Rows[0]["crmf_topa_fkey"].ToString();
            this.myTitulo_Pagar = null;
            this.myCrmf_tore_fkey = dsQry.Tables[0].Rows[0]["crmf_tore_fkey"].ToString();
            this.myTitulo_Receber = null;


            if (!dsQry.Tables[0].Rows[0]["crmf_upda_datetime"].Equals(DBNull.Value)) this.Data_Ultima_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_upda_datetime"]);
            // The optional columns are checked with Columns.Contains, so the load still works with
            // a result set that lacks them. An absent or null column gives the default value.
            if (dsQry.Tables[0].Columns.Contains("crmf_regi_datetime") && !dsQry.Tables[0].Rows[0]["crmf_regi_datetime"].Equals(DBNull.Value)) this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_regi_datetime"]);
            else this.Data_Criacao = DateTime.MinValue;
            if (dsQry.Tables[0].Columns.Contains("Evento_Travado") && !dsQry.Tables[0].Rows[0]["Evento_Travado"].Equals(DBNull.Value)) this.Travado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["Evento_Travado"]);
            else this.Travado = false;
            if (dsQry.Tables[0].Columns.Contains("Evento_Editavel_Ate") && !dsQry.Tables[0].Rows[0]["Evento_Editavel_Ate"].Equals(DBNull.Value)) this.Editavel_Ate = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Evento_Editavel_Ate"]);
            else this.Editavel_Ate = DateTime.MinValue;

            Carregar_Participantes();            

            // A fresh instance drops any extension values set before the load.
            this.Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int x = 1; x <= cntMaxExtensaoCadastral; x++)
            {
                // Text is trimmed because it was saved as Char and can come back padded.
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(x, dsQry.Tables[0].Rows[0][$"crmxt_varchar_{x:00}"].ToString().Trim());

                // A null date becomes DateTime.MinValue, the same value Salvar turns back into
                // DBNull.
                if (!dsQry.Tables[0].Rows[0][$"crmxt_datetime_{x:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(x, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"crmxt_datetime_{x:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(x, DateTime.MinValue);

                // A null number becomes 0 and a null flag becomes false, so after a round trip an
                // unset slot cannot be told apart from one set to those values.
                if (!dsQry.Tables[0].Rows[0][$"crmxt_numeric_{x:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(x, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"crmxt_numeric_{x:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(x, 0);

                if (!dsQry.Tables[0].Rows[0][$"crmxt_bit_{x:00}"].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(x, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"crmxt_bit_{x:00}"]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(x, false);
            }
        }

        /// <summary>
        /// Marks the row as archived through its own procedure keyed by Pkey and records the
        /// current user as the last changer. Arquivo_Morto changes only after the procedure
        /// succeeds, so a failure leaves it as it was.
        /// </summary>
        public void Arquivar()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Qry = new Stored_Procedure("sp_clsEvento_FollowUp_Arquivar");
            sp_Qry.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            sp_Qry.Adicionar_Parametro("@crmf_upda_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Qry);
                this.Arquivo_Morto = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Deletes by ID, not Pkey, so an object that has only Pkey set must be loaded or saved
        /// first. The fields in memory are left as they were after the delete.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Qry = new Stored_Procedure("sp_clsEvento_FollowUp_Excluir");
            sp_Qry.Adicionar_Parametro("@crmf_id", SqlDbType.Int, ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Qry);
            }
            catch (Exception e)
            {
                throw Traduzir_Erro_Evento(e);
            }
        }

        /// <summary>
        /// Carrega os dados dos usuários que irão receber um lembrete de agenda pendente.
        /// </summary>
        public void Carregar_Participantes()
        {
            // A blank Pkey throws. Database errors from the procedure below are not wrapped here
            // and reach the caller as raised.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure _sp = new Stored_Procedure("sp_clsEvento_FollowUp_Carregar_Participantes");
            _sp.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);

            myConexao.Carregar_Stored_Procedure(_sp);

            // The list is replaced rather than appended to, so repeated calls do not pile up
            // entries. With no rows it ends up empty.
            this.Participantes = new List<EventoParticipantes>();
            foreach (DataRow rowQry in _sp.Retorno_DataSet.Tables[0].Rows)
            {
                this.Participantes.Add(new EventoParticipantes() { Funcionario_ID = rowQry["crmp_empl_fkey"].ToString(), Funcionario_Nome = rowQry["empl_desc"].ToString(), Email = rowQry["empl_email_comercial"].ToString() });
            }
        }

        /// <summary>
        /// Cria os lembretes do evento para o proprietário, o responsável e os participantes.
        /// </summary>
        /// <param name="dData_Base">Data que será usada na fórmula, para calcular quando o lembrete será exibido na tela de avisos.</param>
        /// <param name="iMinutos_Lembrete">Tempo, em minutos, que será usado na fórmula, para calcular quando o lembrete será exibido na tela de avisos.</param>
        /// <param name="bExibir_No_Mural">Define se o lembrete será exibido no Mural, nas estações de trabalho, em uma tela independente.</param>
        public void Adicionar_Lembrete(DateTime dData_Base, Int32 iMinutos_Lembrete, bool bExibir_No_Mural)
        {
            // Clears the event's existing reminders first, so each call replaces them instead of
            // adding more. Then it inserts reminders with the same base date, minutes and mural
            // flag for the owner's employee, the responsible employee and each participant, with
            // participants reloaded from the database.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            this.Limpar_Lembretes();

            // The owner gets a reminder only when the mural flag is off and the owner user has a
            // linked employee. Reading Proprietario can load that user from the database.
            if (!bExibir_No_Mural && Proprietario.Funcionario != null)
            {
                clsEvento_FollowUp_Lembrete objAgendaLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                objAgendaLembrete.Evento_FollowUp = this;
                objAgendaLembrete.Colaborador_Alvo = Proprietario.Funcionario;
                objAgendaLembrete.Data_Base = dData_Base;
                objAgendaLembrete.Exibir_no_Mural = bExibir_No_Mural;
                objAgendaLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                objAgendaLembrete.Inserir();
            }

            // The responsible employee is skipped only when it matches the owner's employee and
            // the mural flag is off, because the owner already got one in that case. Example: with
            // owner employee E1, responsible E1 and mural false, one reminder is created. With
            // mural true, the owner gets none and the responsible employee gets one.
            if (!myCrmf_Para_Empl_Fkey.IsNullOrWhiteSpace())
            {
                string sCrmf_Proprietario_Funcionario = string.Empty;
                if( Proprietario.Funcionario != null )
                    sCrmf_Proprietario_Funcionario = Proprietario.Funcionario.ID;
                if(myCrmf_Para_Empl_Fkey != sCrmf_Proprietario_Funcionario || bExibir_No_Mural)
                {
                    clsEvento_FollowUp_Lembrete objAgendaLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                    objAgendaLembrete.Evento_FollowUp = this;
                    // The target employee is built with only mySessao and its ID, and is not
                    // loaded.
                    objAgendaLembrete.Colaborador_Alvo = new clsFuncionario(mySessao) { ID = myCrmf_Para_Empl_Fkey };
                    objAgendaLembrete.Data_Base = dData_Base;
                    objAgendaLembrete.Exibir_no_Mural = bExibir_No_Mural;
                    objAgendaLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                    objAgendaLembrete.Inserir();
                }
            }

            // Participants are reloaded so that reminders follow what is stored, not the list in
            // memory. Nothing filters duplicates, so a participant who is also the owner or the
            // responsible employee gets a second reminder.
            this.Carregar_Participantes();

            foreach (var itmUsuario in this.Participantes)
            {
                clsEvento_FollowUp_Lembrete objAgendaLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                objAgendaLembrete.Evento_FollowUp = this;
                objAgendaLembrete.Colaborador_Alvo = new clsFuncionario(mySessao) { ID = itmUsuario.Funcionario_ID };
                objAgendaLembrete.Data_Base = dData_Base;
                objAgendaLembrete.Exibir_no_Mural = bExibir_No_Mural;
                objAgendaLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                objAgendaLembrete.Inserir();
            }
        }

        /// <summary>
        /// Deletes every reminder of the event by Pkey. Adicionar_Lembrete relies on this to start
        /// from an empty set. Exceptions from the procedure are passed on untranslated.
        /// </summary>
        public void Limpar_Lembretes()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsEvento_FollowUp_Limpar_Lembrete");
            objQry.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Removes all participants of the event by Pkey. The Participantes list in memory is not
        /// cleared, so call Carregar_Participantes to refresh it.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp_Qry = new Stored_Procedure("sp_clsEvento_FollowUp_Excluir_Participantes");
            sp_Qry.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp_Qry);
            }
            catch (Exception e)
            {
                throw Traduzir_Erro_Evento(e);
            }
        }

        /// <summary>
        /// Adds one employee by ID. The Participantes list in memory is not updated here.
        /// </summary>
        public void Adicionar_Participante(clsFuncionario objFuncionario)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsEvento_FollowUp_Adicionar_Participante");
            objQry.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objQry.Adicionar_Parametro("@crmp_empl_fkey", SqlDbType.Char, objFuncionario.ID, false);
            // Uses the business email, or the personal email when the business one is blank or
            // whitespace.
            if (!objFuncionario.Email_Comercial.IsNullOrWhiteSpace()) objQry.Adicionar_Parametro("@crmp_email", SqlDbType.Char, objFuncionario.Email_Comercial, false);
            else objQry.Adicionar_Parametro("@crmp_email", SqlDbType.Char, objFuncionario.Email_Pessoal, false);
            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Adds every user of a group who has a linked employee. Users without one are skipped
        /// silently. Each addition is a separate procedure call through the overload above.
        /// </summary>
        public void Adicionar_Participante(clsGrupo objGrupo)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // The group ID is checked before anything touches the database, so a blank ID throws
            // ParametroInvalido_Exception.
            if (string.IsNullOrWhiteSpace(objGrupo.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objGrupo.ID"));
            }

            // A new clsGrupo is loaded on the shared connection instead of using the argument, so
            // only the argument's ID is read.
            clsGrupo objGrupo_Selecionado = new clsGrupo(mySessao, myConexao);
            objGrupo_Selecionado.ID = objGrupo.ID;
            objGrupo_Selecionado.Carregar();

            foreach (clsUsuario objUsuario in objGrupo_Selecionado.Usuarios)
            {
                // Each user is loaded before its Funcionario is read, one database call per user.
                objUsuario.Carregar();
                if (objUsuario.Funcionario != null)
                {
                    this.Adicionar_Participante(objUsuario.Funcionario);
                }
            }
        }

        #endregion
    }
}
