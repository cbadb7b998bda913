/*
 * Holds one follow-up event row from CRM_Follow_Up and moves it to and from the database through
 * stored procedures on the connection held by the base class. Each linked record is stored as a
 * foreign-key string paired with a cached object. The object is built and loaded only when its
 * property is first read, and each setter copies the object's key back into the string. Salvar
 * inserts or updates the main row and then writes the extension slots inside one transaction.
 * Carregar reads a row by Pkey, and _Carregar_Campos copies its columns into the properties,
 * clears every cached object and reloads the participants. The participant and reminder methods
 * all need a Pkey, so the event must be saved or loaded before they are called.
 */
using System;
using System.Collections.Generic;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The event carries two identities: Pkey, a GUID string, and ID, an int that holds
    /// int.MinValue when unknown. Salvar inserts only when both are unset. Carregar and the
    /// participant and reminder methods need Pkey, while Excluir needs ID.
    /// </summary>
    public class clsEvento_FollowUp : ClasseBase
    {
        #region Declarações
        /// <summary>
        /// Number of extension slots per value kind (text, date, numeric, boolean). Salvar and
        /// _Carregar_Campos both loop 1 to this value and build column names with two digits, so
        /// slot 3 becomes crmxt_varchar_03, crmxt_datetime_03 and so on.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;
        #endregion

        #region Enums
        /// <summary>
        /// Stored as a single character: Alta is "A", Normal is "N" and Baixa is "B". Any other
        /// value maps to Normal, both when saving and when loading.
        /// </summary>
        public enum ePrioridade
        {
            Prioridade_Normal,
            Prioridade_Alta,
            Prioridade_Baixa,
        }
        #endregion

        #region Classes
        /// <summary>
        /// One entry of Participantes, filled by Carregar_Participantes from the columns
        /// crmp_empl_fkey, empl_desc and empl_email_comercial.
        /// </summary>
        public class EventoParticipantes
        {
            public string Funcionario_ID { get; set; } = string.Empty;
            public string Funcionario_Nome { get; set; }  = string.Empty;
            public string Email { get; set; } = string.Empty;
        }
        #endregion

        #region Declarações para Carregar em Demanda

        /// <summary>
        /// Each key string and object pair follows one rule. The string is what Salvar sends and
        /// what _Carregar_Campos fills. The object stays null until its property is read while the
        /// key is set.
        /// </summary>
        private string myCrmf_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        private string myCrmf_Para_Empl_Fkey = string.Empty;
        private clsFuncionario myResponsavel = null;

        private string myCrmf_owner_cuse_fkey = string.Empty;
        private clsUsuario myProprietario = null;

        private string myCrmf_upda_cuse_fkey = string.Empty;
        private clsUsuario myUltima_Alteracao_Usuario = null;

        /// <summary>
        /// GUID text of the row. It stays empty until Salvar inserts the row or Carregar reads it,
        /// and wherever it is used it passes through Guid.Parse, so it must be valid GUID text.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue means no row ID is known yet. Salvar fills it from the insert procedure's
        /// return value, or failing that by looking the row up by crmf_pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public clsUsuario Ultima_Alteracao_Usuario
        {
            // With the connection open, the user is loaded on that same connection object.
            // Otherwise a new object is built from the connection string, loads itself and closes
            // its own connection, which leaves this event's connection closed.
            get
            {
                if (myUltima_Alteracao_Usuario == null && myCrmf_upda_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myCrmf_upda_cuse_fkey = myUltima_Alteracao_Usuario?.ID;
            }
        }

        /// <summary>
        /// The owner key is sent only on insert; when it is empty, Salvar uses the session user's
        /// ID instead. The update branch does not send an owner, so changing this property after
        /// the first save is not written.
        /// </summary>
        public clsUsuario Proprietario
        {
            get
            {
                if (myProprietario == null && myCrmf_owner_cuse_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myCrmf_owner_cuse_fkey = myProprietario?.ID;
            }
        }

        public clsFuncionario Responsavel
        {
            get
            {
                if (myResponsavel == null && myCrmf_Para_Empl_Fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myCrmf_Para_Empl_Fkey = myResponsavel?.ID;
            }
        }

        /// <summary>
        /// Loads the customer through the same open-or-closed connection choice as the other lazy
        /// properties. Setting null stores a null key, which Salvar sends as DBNull.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && myCrmf_cust_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Unlike the four properties above, this setter and the ones below store string.Empty
        /// rather than null when given null. In either case Salvar's IsNullOrEmpty test sends
        /// DBNull.
        /// </summary>
        public clsEvento_FollowUp_Categoria Categoria
        {
            get
            {
                if (myCategoria == null && myCrmf_crmc_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_crmc_fkey = myCategoria.ID;
                else
                    myCrmf_crmc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// The supplier key is sent to the database as Char text without any parsing.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && myCrmf_dist_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_dist_fkey = myFornecedor.ID;
                else
                    myCrmf_dist_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by the invoice's Pkey rather than its ID. Salvar sends it as Char text, so it is
        /// not parsed as a GUID.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myCrmf_fiou_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_fiou_fkey = myNota_Fiscal_Propria.Pkey;
                else
                    myCrmf_fiou_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by the budget's Pkey. Salvar passes this key through Guid.Parse, so text that is
        /// not a GUID throws a FormatException while parameters are being built, before the
        /// transaction begins and outside the try block.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && myCrmf_sebu_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_sebu_fkey = myOrcamento.Pkey;
                else
                    myCrmf_sebu_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by Pkey and parsed as a GUID in Salvar, the same way as Orcamento.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && myCrmf_oser_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_oser_fkey = myOrdem_Servico.Pkey;
                else
                    myCrmf_oser_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by Pkey and parsed as a GUID in Salvar, the same way as Orcamento.
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                if (myPedido_Venda == null && myCrmf_selo_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_selo_fkey = myPedido_Venda.Pkey;
                else
                    myCrmf_selo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by Pkey, but Salvar sends it as Char text rather than parsing it as a GUID.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                if (myPedido_Compra == null && myCrmf_buyo_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_buyo_fkey = myPedido_Compra.Pkey;
                else
                    myCrmf_buyo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Keyed by Pkey and parsed as a GUID in Salvar.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null && myCrmf_pror_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_pror_fkey = myOrdem_Producao.Pkey;
                else
                    myCrmf_pror_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Gives the project key without loading the project object, so reading it costs no
        /// database call.
        /// </summary>
        public string Projeto_ID
        {
            get { return myCrmf_proj_fkey; }
        }

        /// <summary>
        /// The project is keyed by its ID held as a string. Salvar passes that string in a
        /// parameter typed SqlDbType.Int.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && myCrmf_proj_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value != null)
                    myCrmf_proj_fkey = myProjeto.ID;
                else
                    myCrmf_proj_fkey = string.Empty;
            }
        }

        /// <summary>
        /// _Carregar_Campos replaces this with a new instance on every load, so any reference a
        /// caller kept from before the load stops reflecting the event.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        public string Anotacoes { get; set; } = string.Empty;

        public bool Anotacao_HTML { get; set; } = false;

        /// <summary>
        /// Both dates default to the moment the object is constructed, so an unloaded event starts
        /// with zero duration.
        /// </summary>
        public DateTime Data_Hora_Inicio { get; set; } = DateTime.Now;

        public DateTime Data_Hora_Termino { get; set; } = DateTime.Now;

        /// <summary>
        /// New events default to particular (true). The other flags default to false.
        /// </summary>
        public bool Evento_Particular { get; set; } = true;

        public bool Evento_Conluido { get; set; } = false;

        public bool Evento_Gera_Ocupacao { get; set; } = false;

        public ePrioridade Prioridade { get; set; } = ePrioridade.Prioridade_Normal;

        public bool Evento_Pessoal { get; set; } = false;

        public bool Arquivo_Morto { get; set; } = false;

        public double Valor { get; set; } = 0;

        public string Assunto { get; set; } = string.Empty;

        /// <summary>
        /// Second group of lazy keys. Each one is cleared to string.Empty when its setter is given
        /// null.
        /// </summary>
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

        private string myCrmf_proj_fkey = string.Empty;
        private clsProjeto myProjeto = null;

        public string Local { get; set; } = string.Empty;

        /// <summary>
        /// Stays DateTime.MinValue when the loaded row's crmf_upda_datetime is null.
        /// </summary>
        public DateTime  Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Reflects the database only after Carregar_Participantes runs. The Adicionar_Participante
        /// and Excluir_Participantes methods change the database without touching this list.
        /// </summary>
        public List<EventoParticipantes> Participantes { get; set; } = new List<EventoParticipantes>();

        #endregion

        #region Construtores / Destrutores
        /// <summary>
        /// The three constructors differ only in which session, connection string or existing
        /// connection they hand to the base class. Every database call below goes through the
        /// resulting myConexao.
        /// </summary>
        public clsEvento_FollowUp(clsSessao objSessao) : base (objSessao)
        { 
        }

        public clsEvento_FollowUp(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEvento_FollowUp(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Builds all parameters first, then runs the main procedure and the extension procedure in
        /// one transaction. The extension call needs the int ID, which is why ID is resolved
        /// between the two calls.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;
            string sNova_Pkey = string.Empty;

            // Insert only when neither key is known. An event loaded by Carregar has both keys set
            // and so always takes the update branch.
            if ((Pkey.IsNullOrWhiteSpace()) && (ID == int.MinValue))
            {
                // The GUID is created here and goes into Pkey only when the procedure runs. If the
                // save fails, the rollback clears Pkey again, so a second Salvar still inserts.
                sNova_Pkey = Guid.NewGuid().ToString();
                sp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir");
                // The procedure's return value is read after execution as the new int ID.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                sp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sNova_Pkey));
                if (string.IsNullOrEmpty(myCrmf_owner_cuse_fkey) == false)
                    sp.Adicionar_Parametro("@crmf_owner_cuse_fkey", SqlDbType.Char, myCrmf_owner_cuse_fkey);
                else
                    sp.Adicionar_Parametro("@crmf_owner_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            }
            else
            {
                // Updates target the row by ID when it is known and by Pkey otherwise; the other
                // key is sent as DBNull.
                sp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Atualizar");
                if (ID != int.MinValue)
                {
                    sp.Adicionar_Parametro("@crmf_id", SqlDbType.Int, ID);
                    sp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else
                {
                    sp.Adicionar_Parametro("@crmf_id", SqlDbType.Int, DBNull.Value);
                    sp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                }
            }

            // Optional keys follow one pattern: a non-empty string sends its value, and a null or
            // empty string sends DBNull.
            if (string.IsNullOrEmpty(myCrmf_Para_Empl_Fkey) == false)
                sp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, myCrmf_Para_Empl_Fkey);
            else
                sp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, DBNull.Value);
            // The last-change user is always the session user, whatever Ultima_Alteracao_Usuario
            // holds.
            sp.Adicionar_Parametro("@crmf_upda_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            if (string.IsNullOrEmpty(myCrmf_cust_fkey) == false)
                sp.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, myCrmf_cust_fkey);
            else
                sp.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, DBNull.Value);
            sp.Adicionar_Parametro("@crmf_data_inicio", SqlDbType.DateTime, Data_Hora_Inicio);
            sp.Adicionar_Parametro("@crmf_data_termino", SqlDbType.DateTime, Data_Hora_Termino);
            sp.Adicionar_Parametro("@crmf_assunto", SqlDbType.VarChar, Assunto);
            sp.Adicionar_Parametro("@crmf_Local", SqlDbType.VarChar, Local);
            sp.Adicionar_Parametro("@crmf_memo", SqlDbType.VarChar, Anotacoes);
            sp.Adicionar_Parametro("@crmf_particular", SqlDbType.Bit, Evento_Particular);
            sp.Adicionar_Parametro("@crmf_concluido", SqlDbType.Bit, Evento_Conluido);
            sp.Adicionar_Parametro("@crmf_gera_ocupacao", SqlDbType.Bit, Evento_Gera_Ocupacao);
            // Maps the enum to its stored character; the final else sends "N" for any value
            // outside the three members.
            if (Prioridade == ePrioridade.Prioridade_Alta)
                sp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "A");
            else if (Prioridade == ePrioridade.Prioridade_Normal)
                sp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "N");
            else if (Prioridade == ePrioridade.Prioridade_Baixa)
                sp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "B");
            else
                sp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "N");
            // Convert.ToInt16 turns the bool into 0 or 1 for this Int-typed parameter.
            sp.Adicionar_Parametro("@crmf_pessoal", SqlDbType.Int, Convert.ToInt16(Evento_Pessoal));
            sp.Adicionar_Parametro("@crmf_arquivo_morto", SqlDbType.Bit, Arquivo_Morto);
            sp.Adicionar_Parametro("@crmf_valor", SqlDbType.Money, Valor);
            if (string.IsNullOrEmpty(myCrmf_crmc_fkey) == false)
                sp.Adicionar_Parametro("@crmf_crmc_fkey", SqlDbType.Char, myCrmf_crmc_fkey);
            else
                sp.Adicionar_Parametro("@crmf_crmc_fkey", SqlDbType.Char, DBNull.Value);

            // Keys of these types are parsed as GUIDs here. Because this runs before the try
            // block, a parse failure reaches the caller without passing through Traduzir_Erro.
            if (string.IsNullOrEmpty(myCrmf_oser_fkey) == false)
                sp.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_oser_fkey));
            else
                sp.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (string.IsNullOrEmpty(myCrmf_selo_fkey) == false)
                sp.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_selo_fkey));
            else
                sp.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (string.IsNullOrEmpty(myCrmf_sebu_fkey) == false)
                sp.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_sebu_fkey));
            else
                sp.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (string.IsNullOrEmpty(myCrmf_fiou_fkey) == false)
                sp.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, myCrmf_fiou_fkey);
            else
                sp.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, DBNull.Value);
            if (string.IsNullOrEmpty(myCrmf_buyo_fkey) == false)
                sp.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, myCrmf_buyo_fkey);
            else
                sp.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, DBNull.Value);
            if (string.IsNullOrEmpty(myCrmf_dist_fkey) == false)
                sp.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, myCrmf_dist_fkey);
            else
                sp.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, DBNull.Value);

            if (string.IsNullOrEmpty(myCrmf_pror_fkey) == false)
                sp.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_pror_fkey));
            else
                sp.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            if (string.IsNullOrEmpty(myCrmf_proj_fkey) == false)
                sp.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, myCrmf_proj_fkey);
            else
                sp.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, DBNull.Value);

            sp.Adicionar_Parametro("@crmf_memo_html", SqlDbType.Bit, Anotacao_HTML);

            try
            {
                // Pkey is assigned only after the transaction has begun, so the catch block can
                // restore it when anything fails.
                myConexao.Transacao_Begin();
                if (sNova_Pkey != string.Empty) Pkey = sNova_Pkey;
                myConexao.Executar_Stored_Procedure(sp);
                // A non-zero return value sets the ID. If the return value converts to zero and ID
                // is still unknown but Pkey is set, the ID is read back from CRM_Follow_Up; this
                // covers an update done by Pkey on an event whose ID was never filled.
                if ((ID == int.MinValue) && Convert.ToInt32(sp.Retorno_Valor) != 0)
                    ID = Convert.ToInt32(sp.Retorno_Valor);
                else
                    if ((ID == int.MinValue) && (!String.IsNullOrWhiteSpace(Pkey)))
                {
                    // Guid.Parse followed by ToString writes the key in its standard hyphenated
                    // form before it is placed in the query text.
                    ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT crmf_id FROM CRM_Follow_Up WHERE crmf_pkey = '" + Guid.Parse(Pkey).ToString() + "'", null).ToString());
                }

                // Writes the ten extension slots under the event's int ID, within the same
                // transaction as the main row.
                sp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir_Extensao");
                sp.Adicionar_Parametro("@crmxt_crmf_id", SqlDbType.Int, ID);

                // Each slot adds four parameters, so ten slots add 40 parameters. Slot 10, for
                // example, yields crmxt_varchar_10, crmxt_datetime_10, crmxt_numeric_10 and
                // crmxt_bit_10.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    sp.Adicionar_Parametro(string.Format("crmxt_varchar_{0:00}", i), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));
                    // DateTime.MinValue marks an empty date slot and is sent as DBNull.
                    // _Carregar_Campos maps DBNull back to MinValue, so an empty slot survives a
                    // save and reload.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        sp.Adicionar_Parametro(String.Format("crmxt_datetime_{0:00}", i), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
                    else
                        sp.Adicionar_Parametro(String.Format("crmxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value);

                    sp.Adicionar_Parametro(String.Format("crmxt_numeric_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
                    sp.Adicionar_Parametro(String.Format("crmxt_bit_{0:00}", i), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
                }
                myConexao.Executar_Stored_Procedure(sp);
                // myCarregado is set only after the commit succeeds.
                myConexao.Transacao_Commit(false);
                myCarregado = true;
            }
            catch (Exception e)
            {
                // Any failure in either procedure, or in the ID lookup, rolls back both writes. On
                // the update path Pkey and ID keep their values; the error is rethrown after
                // Traduzir_Erro.
                myConexao.Transacao_Rollback();
                if (sNova_Pkey != string.Empty)
                {
                    Pkey = string.Empty;
                    ID = int.MinValue;
                }
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Carregar Endidade com chave pkey
        /// </summary>
        /// <returns>Retorna True se o registro foi encontrado e carregado, e False caso contrário</returns>
        public bool Carregar()
        {
            // Loading works only by Pkey; an event holding just an ID cannot be loaded by this
            // method.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEvento_FollowUp_Carregar_ID");
            sp.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.TIPO_RETORNO_EOF);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // When no row matches, the properties are left untouched and the method returns false.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool sb = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return sb;
        }

        /// <summary>
        /// Reads only the first row of the first table. It sets every scalar property and resets
        /// each cached object to null, so the next property read loads the object for the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["crmf_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmf_id"]);
            Anotacoes = dsQry.Tables[0].Rows[0]["crmf_memo"].ToString();
            Anotacao_HTML = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_memo_html"]);
            Data_Hora_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_data_inicio"]);
            Data_Hora_Termino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_data_termino"]);
            Evento_Particular = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_particular"]);
            Evento_Conluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_concluido"]);
            // DBNull.ToString() returns an empty string, so a null key column becomes "" and its
            // property getter then skips loading.
            myCrmf_cust_fkey = dsQry.Tables[0].Rows[0]["crmf_cust_fkey"].ToString();
            myCliente = null;
            myCrmf_Para_Empl_Fkey = dsQry.Tables[0].Rows[0]["crmf_para_empl_fkey"].ToString();
            myResponsavel = null;
            myCrmf_owner_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_owner_cuse_fkey"].ToString();
            myProprietario = null;
            myCrmf_upda_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_upda_cuse_fkey"].ToString();
            myUltima_Alteracao_Usuario = null;
            Evento_Gera_Ocupacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_gera_ocupacao"]);
            // Reverses Salvar's mapping; an unknown or null priority becomes Normal.
            if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "A")
                Prioridade = ePrioridade.Prioridade_Alta;
            else
                if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "N")
                Prioridade = ePrioridade.Prioridade_Normal;
            else
                    if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "B")
                Prioridade = ePrioridade.Prioridade_Baixa;
            else
                Prioridade = ePrioridade.Prioridade_Normal;
            // These columns are converted without a DBNull check, unlike crmf_upda_datetime and
            // the extension columns below.
            Evento_Pessoal = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_pessoal"]);
            Arquivo_Morto = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_arquivo_morto"]);
            Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["crmf_valor"]);
            Assunto = dsQry.Tables[0].Rows[0]["crmf_assunto"].ToString();
            myCrmf_crmc_fkey = dsQry.Tables[0].Rows[0]["crmf_crmc_fkey"].ToString();
            myCategoria = null;
            Local = dsQry.Tables[0].Rows[0]["crmf_Local"].ToString();
            myCrmf_dist_fkey = dsQry.Tables[0].Rows[0]["crmf_dist_fkey"].ToString();
            myFornecedor = null;
            myCrmf_fiou_fkey = dsQry.Tables[0].Rows[0]["crmf_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;
            myCrmf_sebu_fkey = dsQry.Tables[0].Rows[0]["crmf_sebu_fkey"].ToString();
            myOrcamento = null;
            myCrmf_oser_fkey = dsQry.Tables[0].Rows[0]["crmf_oser_fkey"].ToString();
            myOrdem_Servico = null;
            myCrmf_selo_fkey = dsQry.Tables[0].Rows[0]["crmf_selo_fkey"].ToString();
            myPedido_Venda = null;
            myCrmf_buyo_fkey = dsQry.Tables[0].Rows[0]["crmf_buyo_fkey"].ToString();
            myPedido_Compra = null;
            myCrmf_pror_fkey = dsQry.Tables[0].Rows[0]["crmf_pror_fkey"].ToString();
            myOrdem_Producao = null;
            myCrmf_proj_fkey = dsQry.Tables[0].Rows[0]["crmf_proj_fkey"].ToString();
            myProjeto = null;
            // Data_Ultima_Alteracao is left at its current value when the column is null.
            if (!dsQry.Tables[0].Rows[0]["crmf_upda_datetime"].Equals(DBNull.Value))
                Data_Ultima_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_upda_datetime"]);
            // Runs a second procedure on the same connection. Pkey was already set a few lines
            // above, so its empty-key check passes.
            Carregar_Participantes();
            // A fresh instance ensures no slot values from an earlier load survive.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text is trimmed because Salvar writes it as Char, and the read-back value may
                // come padded.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("crmxt_varchar_{0:00}", i)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("crmxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                // Null numeric slots load as 0 and null boolean slots as false, so after a reload
                // they cannot be told apart from stored zeros or false.
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[0].Rows[0][string.Format("crmxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("crmxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Excluir o evento do banco de dados
        /// </summary>
        public void Excluir()
        {
            // Deletion is keyed by the int ID alone and runs as a single call, outside any
            // transaction.
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEvento_FollowUp_Excluir");
            sp.Adicionar_Parametro("@crmf_id", System.Data.SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Carregar os participantes do evento, extensão da propriedade Partipantes
        /// </summary>
        public void Carregar_Participantes()
        {
            // Replaces Participantes with a new list holding exactly the rows returned. Errors
            // from the procedure are not passed through Traduzir_Erro here.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEvento_FollowUp_Carregar_Participantes");
            sp.Adicionar_Parametro("@crmp_crmf_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            myConexao.Carregar_Stored_Procedure(sp);
            Participantes = new List<EventoParticipantes>();
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                Participantes.Add(new EventoParticipantes { Funcionario_ID = dr["crmp_empl_fkey"].ToString(), Funcionario_Nome = dr["empl_desc"].ToString(), Email = dr["empl_email_comercial"].ToString() });
            }
        }

        /// <summary>
        /// Adicionar um lembrete ao evento para todos os participantes
        /// </summary>
        public void Adicionar_Lembrete(DateTime dData_Base, int iMinutos_Lembrete, bool bExibir_No_Mural)
        {
            // Deletes the event's existing reminders, then inserts new ones. For example, with
            // owner employee E1, responsible E2 and bExibir_No_Mural false, E1 and E2 each get a
            // reminder, then every participant gets one. If E2 equals E1, E1 gets only the first.
            // With bExibir_No_Mural true, the owner's block is skipped and E2 gets one even when
            // equal to E1.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Limpar_Lembretes();

            // The owner gets a reminder only when it is not shown on the mural and the owner user
            // has an employee record.
            if ((bExibir_No_Mural == false) && (Proprietario.Funcionario != null))
            {
                clsEvento_FollowUp_Lembrete sb = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                sb.Evento_FollowUp = this;
                sb.Colaborador_Alvo = Proprietario.Funcionario;
                sb.Data_Base = dData_Base;
                sb.Exibir_no_Mural = bExibir_No_Mural;
                sb.Lembrete_em_Minutos = iMinutos_Lembrete;
                sb.Inserir();
            }

            //Se no cadastro teve um responsavel e for diferente do proprietario ou se o exibir no mural estiver ligado
            if (myCrmf_Para_Empl_Fkey.IsNullOrWhiteSpace() == false)
            {
                string sSolicitante = string.Empty;
                // With no owner employee the comparison value stays empty, so any responsible
                // employee differs from it and gets a reminder.
                if (Proprietario.Funcionario != null)
                    sSolicitante = Proprietario.Funcionario.ID;

                if (myCrmf_Para_Empl_Fkey != sSolicitante || bExibir_No_Mural)
                {
                    clsEvento_FollowUp_Lembrete sb = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                    sb.Evento_FollowUp = this;
                    // The target employee is built with only its ID set and is not loaded before
                    // Inserir.
                    sb.Colaborador_Alvo = new clsFuncionario(mySessao) { ID = myCrmf_Para_Empl_Fkey };
                    sb.Data_Base = dData_Base;
                    sb.Exibir_no_Mural = bExibir_No_Mural;
                    sb.Lembrete_em_Minutos = iMinutos_Lembrete;
                    sb.Inserir();
                }
            }

            // Participants are reloaded from the database first, so the reminders follow the
            // stored list rather than any in-memory changes. An employee who is also the owner or
            // the responsible one receives a further reminder here.
            Carregar_Participantes();
            foreach (EventoParticipantes ev in Participantes)
            {
                clsEvento_FollowUp_Lembrete sb = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                sb.Evento_FollowUp = this;
                sb.Colaborador_Alvo = new clsFuncionario(mySessao) { ID = ev.Funcionario_ID };
                sb.Data_Base = dData_Base;
                sb.Exibir_no_Mural = bExibir_No_Mural;
                sb.Lembrete_em_Minutos = iMinutos_Lembrete;
                sb.Inserir();
            }

        }

        /// <summary>
        /// Limpar Lembrete do evento
        /// </summary>
        public void Limpar_Lembretes()
        {
            // Removes every reminder linked to this event's Pkey.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEvento_FollowUp_Limpar_Lembrete");
            sp.Adicionar_Parametro("@crma_crmf_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Excluir os atuais participantes
        /// </summary>
        public void Excluir_Participantes()
        {
            // Deletes all participant rows for this Pkey. The in-memory Participantes list is not
            // cleared.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new Stored_Procedure("sp_clsEvento_FollowUp_Excluir_Participantes");
            sp.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Adicionar o funcionário no rol de participantes do evento
        /// </summary>
        public void Adicionar_Participante(clsFuncionario objFuncionario)
        {
            // Inserts one participant row. Calling it twice with the same employee sends two
            // inserts; what the database then does is up to the procedure.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsEvento_FollowUp_Adicionar_Participante");
            sp.Adicionar_Parametro("@crmp_crmf_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            sp.Adicionar_Parametro("@crmp_empl_fkey", System.Data.SqlDbType.Char, objFuncionario.ID);
            // The business e-mail is preferred; when it is blank the personal e-mail is sent
            // instead, even if that one is blank too.
            if (objFuncionario.Email_Comercial.IsNullOrWhiteSpace() == false)
                sp.Adicionar_Parametro("@crmp_email", System.Data.SqlDbType.Char, objFuncionario.Email_Comercial);
            else
                sp.Adicionar_Parametro("@crmp_email", System.Data.SqlDbType.Char, objFuncionario.Email_Pessoal);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Adicionar os usuarios (se houver funcionários) deste grupo ao rol de participantes do evento
        /// </summary>
        /// <param name="objGrupo"> Grupo cujo ID será usado </param>
        public void Adicionar_Participante(clsGrupo objGrupo)
        {
            // Adds every user of the group who has an employee record, one Adicionar_Participante
            // call per user.
            if (Pkey.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objGrupo.ID.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objGrupo.ID"));
            }

            // A new group object is loaded by ID on this connection, so only the ID of the object
            // passed in is used.
            clsGrupo obj_grupo = new clsGrupo(mySessao, myConexao);
            obj_grupo.ID = objGrupo.ID;
            obj_grupo.Carregar();

            foreach (clsUsuario objUsuario in obj_grupo.Usuarios)
            {
                // Each user is loaded to resolve its employee. Users without one are skipped and
                // cause no error.
                objUsuario.Carregar();
                if (objUsuario.Funcionario != null)
                {
                    Adicionar_Participante(objUsuario.Funcionario);
                }
            }

        }
    #endregion
    }
}
