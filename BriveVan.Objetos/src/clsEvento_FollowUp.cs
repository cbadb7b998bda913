/*
 * Holds one follow-up event row of CRM_Follow_Up, including its foreign keys, plain fields and ten
 * extension slots per data type, and moves it to and from the database through stored procedures
 * on the inherited myConexao. Related records are stored as raw key strings. Each relation
 * property loads its object on the first read and caches it, and each setter copies the object's
 * key back, so Salvar reads only the key strings. Carregar fills every field from the load
 * procedure, clears the cached objects so they reload against the new keys, and then reads
 * participants with a second query. Salvar chooses insert or update from Pkey and ID, and writes
 * the main row and the extension row in one transaction. Participants and reminders are written by
 * their own methods, each calling its procedure at once, and they need a Pkey first.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe Evento_FollowUp, responsável pelo controle das informações de CRM_Follow_Up.
    /// <para>Declarado na base de dados na tabela 'CRM_Follow_Up' com chave primária/identity 'crmf_pkey'/'crmf_id'.</para>
    /// </summary>
    public class clsEvento_FollowUp : ClasseBase
    {
        #region Constantes Privadas
        private const Int32 cntMaxExtensaoCadastral = 10;
        #endregion

        #region Variáveis Privadas
        /// <summary>
        /// Cached related objects. Null means not loaded yet. _Carregar_Campos sets each one back
        /// to null when it reloads the matching key, so a stale object from a previous record is
        /// never returned.
        /// </summary>
        private clsCliente myCliente;
        private clsFuncionario myResponsavel;

        private clsUsuario myProprietario;
        private clsUsuario myUltima_Alteracao_Usuario;
        #endregion

        #region Relacionamentos Externos
        /// <summary>
        /// The getter loads the user whose ID is in myCrmf_upda_cuse_fkey on the first read. The
        /// setter updates that key, but Salvar always sends the current session user as updater, so
        /// assigning this property does not change what is written.
        /// </summary>
        public clsUsuario Ultima_Alteracao_Usuario
        {
            get
            {
                if (myUltima_Alteracao_Usuario == null && myCrmf_upda_cuse_fkey != String.Empty)
                {
                    // With an open event connection, the related object shares it. Otherwise it
                    // gets its own connection built from the same connection string, and Fechar is
                    // called on that connection right after Carregar. Every lazy getter in this
                    // class follows this rule.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUltima_Alteracao_Usuario = new clsUsuario(myConexao);
                        myUltima_Alteracao_Usuario.ID = myCrmf_upda_cuse_fkey;
                        myUltima_Alteracao_Usuario.Carregar();
                    }
                    else
                    {
                        this.myUltima_Alteracao_Usuario = new clsUsuario(myConexao.String_Conexao);
                        myUltima_Alteracao_Usuario.ID = myCrmf_upda_cuse_fkey;
                        myUltima_Alteracao_Usuario.Carregar();
                        this.myUltima_Alteracao_Usuario.Conexao.Fechar();
                    }

                }
                return myUltima_Alteracao_Usuario;

            }
            set
            {
                myUltima_Alteracao_Usuario = value;
                // Assigning null stores a null key rather than an empty string.
                myCrmf_upda_cuse_fkey = myUltima_Alteracao_Usuario?.ID;
            }
        }

        /// <summary>
        /// Owner user, loaded lazily by ID from myCrmf_owner_cuse_fkey. Adicionar_Lembrete reads
        /// Proprietario.Funcionario to decide whether the owner receives a reminder and to avoid
        /// giving the responsible employee a duplicate.
        /// </summary>
        public clsUsuario Proprietario
        {
            get
            {
                if (myProprietario == null && !String.IsNullOrWhiteSpace(myCrmf_owner_cuse_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProprietario = new clsUsuario(myConexao);
                        myProprietario.ID = myCrmf_owner_cuse_fkey;
                        myProprietario.Carregar();
                    }
                    else
                    {
                        this.myProprietario = new clsUsuario(myConexao.String_Conexao);
                        myProprietario.ID = myCrmf_owner_cuse_fkey;
                        myProprietario.Carregar();
                        this.myProprietario.Conexao.Fechar();
                    }

                }
                return myProprietario;

            }
            set
            {
                myProprietario = value;
                // A null owner leaves a null key. Salvar's IsNullOrEmpty check then writes the
                // session user as owner on insert. Updates send no owner parameter at all.
                myCrmf_owner_cuse_fkey = myProprietario?.ID;
            }
        }

        /// <summary>
        /// Responsible employee, loaded by ID from myCrmf_Para_Empl_Fkey. Unlike the user
        /// relations, the employee is constructed with the session as well as the connection.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                
                if (myResponsavel == null && !String.IsNullOrWhiteSpace(myCrmf_Para_Empl_Fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myResponsavel = new clsFuncionario(mySessao,myConexao);
                        myResponsavel.ID = myCrmf_Para_Empl_Fkey;
                        myResponsavel.Carregar();
                    }
                    else
                    {
                        this.myResponsavel = new clsFuncionario(mySessao,myConexao.String_Conexao);
                        myResponsavel.ID = myCrmf_Para_Empl_Fkey;
                        myResponsavel.Carregar();
                        this.myResponsavel.Conexao.Fechar();
                    }

                }
                return myResponsavel;
                
            }
            set
            {
                myResponsavel = value;
                // Salvar writes this key as crmf_para_empl_fkey, or as DBNull when it is null or
                // empty. Adicionar_Lembrete compares it with the owner's employee ID.
                myCrmf_Para_Empl_Fkey = myResponsavel?.ID;
            }
        }
        /// <summary>
        /// Customer, loaded by ID from myCrmf_cust_fkey. A blank key returns null without any
        /// query. Assigning null clears the key, so Salvar sends DBNull.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !String.IsNullOrWhiteSpace(myCrmf_cust_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCliente = new clsCliente(mySessao,myConexao);
                        myCliente.ID = myCrmf_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        this.myCliente = new clsCliente(mySessao,myConexao.String_Conexao);
                        myCliente.ID = myCrmf_cust_fkey;
                        myCliente.Carregar();
                        this.myCliente.Conexao.Fechar();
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
        #endregion

        #region Campos propriedade
        /// <summary>Campo Evento_FollowUp.crmf_pkey, varchar(36)<para>Chave primária da tabela.</para></summary>
        public string Pkey { get; set; } = String.Empty;
        /// <summary>Campo Evento_FollowUp.crmf_id, int32<para>Chave auto incremental da tabela.</para></summary>
        public Int32 ID { get; set; } = Int32.MinValue;
        /// <summary>Campo Evento_FollowUp.crmf_memo, varchar(1073741823)<para>Anotações do evento.</para></summary>
        public string Anotacoes { get; set; } = string.Empty;
        /// <summary>Campo Evento_FollowUp.crmf_data_inicio, datetime<para>Data/Hora de início do evento.</para></summary>
        public DateTime Data_Hora_Inicio { get; set; } = DateTime.Now;
        /// <summary>Campo Evento_FollowUp.crmf_data_termino, datetime<para>Data/Hora de término do evento.</para></summary>
        public DateTime Data_Hora_Termino { get; set; } = DateTime.Now;
        /// <summary>Campo Evento_FollowUp.crmf_particular, bit<para>Identifica se um evento é particular, quando particular não aparece para outros usuários.</para></summary>
        public Boolean Evento_Particular { get; set; } = true;
        /// <summary>Campo Evento_FollowUp.crmf_assunto, varchar(100)<para>Descrição do evento.</para></summary>
        public string Assunto { get; set; } = String.Empty;
        /// <summary>Campo Evento_FollowUp.crmf_concluido, bit<para>Verifica se o evento foi concluido.</para></summary>
        public Boolean Evento_Conluido { get; set; }
        /// <summary>Campo Evento_FollowUp.crmf_Local, varchar(50)<para>Local em que o evento ocorrerá.</para></summary>
        public string Local { get; set; } = String.Empty;
        /// <summary>Campo Evento_FollowUp.crmf_upda_datetime, datetime<para>Data da alteração.</para></summary>
        public DateTime Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;
        /// <summary>Campo Evento_FollowUp.crmf_regi_datetime, datetime<para>Data de criação.</para></summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>Evento está travado quando é de um ciclo fechado</summary>
        public Boolean Travado { get; private set; }
        /// <summary>Evento editável até</summary>
        public DateTime Editavel_Ate { get; private set; } = DateTime.MinValue;
        /// <summary>Campo Evento_FollowUp.crmf_gera_ocupacao, bit<para>Identifica se o evento gera a ocupação na agenda do colaborador.</para></summary>
        public Boolean Evento_Gera_Ocupacao { get; set; }
        /// <summary>Campo Evento_FollowUp.crmf_prioridade, varchar(20) [Normal - Alta - Baixa]<para>Grau de prioridade do evento.</para></summary>
        public ePrioridade Prioridade { get; set; } = ePrioridade.Prioridade_Normal;
        /// <summary>
        /// Salvar and _Carregar_Campos map the Prioridade_* values to the codes A, N and B. Alta
        /// and Normal share the underlying numbers of Prioridade_Alta and Prioridade_Normal, so
        /// Salvar's comparisons treat the aliases exactly like the long names.
        /// </summary>
        public enum ePrioridade
        {
            /// <summary>Prioridade = N</summary>
            Prioridade_Normal = 0,
            /// <summary>Prioridade = A</summary>
            Prioridade_Alta = 1,
            /// <summary>Prioridade = B</summary>
            Prioridade_Baixa = 2,
            // Names the callers in 043/053 Vendas/Pedidos use for these values.
            Alta = Prioridade_Alta, Normal = Prioridade_Normal
        }
        /// <summary>Campo Evento_FollowUp.crmf_pessoal, int32 [Sim - Não]<para>Identifica se o evento é pessoal.</para></summary>
        public Boolean Evento_Pessoal { get; set; }
        /// <summary>Campo Evento_FollowUp._crmf_arquivo_morto, bit<para>Arquivo morto para eventos da agenda, quando o mesmo estiver definido como arquivo morto não aparecerá na agenda.</para></summary>
        public Boolean Arquivo_Morto { get; set; }
        /// <summary>Campo Evento_FollowUp._crmf_valor, money<para>Valor associado ao evento.</para></summary>
        public Decimal Valor { get; set; }

        /// <summary>
        /// Relation keys. An empty string means no relation. Each key is read by its lazy getter,
        /// written by its setter and by _Carregar_Campos, and sent by Salvar as Char text, as a
        /// GUID parsed from the text, or as DBNull when empty.
        /// </summary>
        private string myCrmf_cust_fkey = string.Empty;
        private string myCrmf_Para_Empl_Fkey = string.Empty;
        private string myCrmf_owner_cuse_fkey = string.Empty;
        private string myCrmf_upda_cuse_fkey = string.Empty;
       
        /// <summary>
        /// The crmc, dist and proj keys hold the related objects' ID values. The fiou, sebu, oser,
        /// selo, buyo, pror, topa and tore keys hold Pkey values. This matches which property each
        /// getter sets before calling Carregar.
        /// </summary>
        private string myCrmf_crmc_fkey = string.Empty;
        private string myCrmf_dist_fkey = string.Empty;
        private string myCrmf_fiou_fkey = string.Empty;
        private string myCrmf_sebu_fkey = String.Empty;
        private string myCrmf_oser_fkey = String.Empty;
        private string myCrmf_selo_fkey = String.Empty;
        private string myCrmf_buyo_fkey = String.Empty;
        private string myCrmf_pror_fkey = String.Empty;
        private string myCrmf_proj_fkey = String.Empty;
        private string myCrmf_topa_fkey = String.Empty;
        private string myCrmf_tore_fkey = String.Empty;
        #endregion

        #region Objetos de classe
        private clsEvento_FollowUp_Categoria myCategoria;
        /// <summary>
        /// Category, loaded by ID from myCrmf_crmc_fkey. Unlike the user relations, clearing it
        /// writes string.Empty, not null. Salvar sends this key as Char text.
        /// </summary>
        public clsEvento_FollowUp_Categoria Categoria
        {
            get
            {
                if (myCategoria == null && !string.IsNullOrWhiteSpace(this.myCrmf_crmc_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCategoria = new clsEvento_FollowUp_Categoria(mySessao, myConexao);
                        myCategoria.ID = this.myCrmf_crmc_fkey;
                        myCategoria.Carregar();
                    }
                    else
                    {
                        this.myCategoria = new clsEvento_FollowUp_Categoria(mySessao, myConexao.String_Conexao);
                        myCategoria.ID = this.myCrmf_crmc_fkey;
                        myCategoria.Carregar();
                        this.myCategoria.Conexao.Fechar();
                    }

                }
                return myCategoria;
            }
            set
            {
                myCategoria = value;
                if (value == null)
                    this.myCrmf_crmc_fkey = string.Empty;
                else
                    this.myCrmf_crmc_fkey = myCategoria.ID;
            }
        }

        private clsFornecedor myFornecedor;
        /// <summary>
        /// Supplier, loaded by ID from myCrmf_dist_fkey. Salvar sends the key as Char text, or
        /// DBNull when empty.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && !string.IsNullOrWhiteSpace(myCrmf_dist_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myCrmf_dist_fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        this.myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myCrmf_dist_fkey;
                        myFornecedor.Carregar();
                        this.myFornecedor.Conexao.Fechar();
                    }

                }
                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                if (value == null)
                    myCrmf_dist_fkey = string.Empty;
                else
                    myCrmf_dist_fkey = myFornecedor.ID;
            }
        }

        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// Own invoice, loaded by assigning its Pkey rather than its ID. Salvar sends the key as
        /// Char text.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && !string.IsNullOrWhiteSpace(myCrmf_fiou_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myCrmf_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        this.myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myCrmf_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        this.myNota_Fiscal_Propria.Conexao.Fechar();
                    }

                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                if (value == null)
                    myCrmf_fiou_fkey = string.Empty;
                else
                    myCrmf_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }

        private clsOrcamento myOrcamento;
        /// <summary>
        /// Budget, loaded by Pkey. Salvar passes this key through Guid.Parse before the transaction
        /// starts, so text that is not a GUID makes Salvar throw FormatException before anything is
        /// written.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && !string.IsNullOrWhiteSpace(this.myCrmf_sebu_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = myCrmf_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        this.myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = myCrmf_sebu_fkey;
                        myOrcamento.Carregar();
                        this.myOrcamento.Conexao.Fechar();
                    }

                }
                return myOrcamento;
            }
            set
            {
                myOrcamento = value;
                if (value == null)
                    this.myCrmf_sebu_fkey = string.Empty;
                else
                    this.myCrmf_sebu_fkey = myOrcamento.Pkey;
            }
        }

        private clsOrdem_Servico myOrdem_Servico;
        /// <summary>
        /// Service order, loaded by Pkey. Like the budget key, Salvar parses it as a GUID, so it
        /// must hold GUID text when it is not empty.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && !string.IsNullOrWhiteSpace(this.myCrmf_oser_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myCrmf_oser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myCrmf_oser_fkey;
                        myOrdem_Servico.Carregar();
                        this.myOrdem_Servico.Conexao.Fechar();
                    }

                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                if (value == null)
                    this.myCrmf_oser_fkey = string.Empty;
                else
                    this.myCrmf_oser_fkey = myOrdem_Servico.Pkey;
            }
        }

        private clsPedido_Venda myPedido_Venda;
        /// <summary>
        /// Sales order, loaded by Pkey. Salvar also sends this key as a UniqueIdentifier parsed
        /// with Guid.Parse.
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                if (myPedido_Venda == null && !string.IsNullOrWhiteSpace(this.myCrmf_selo_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = myCrmf_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        this.myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = myCrmf_selo_fkey;
                        myPedido_Venda.Carregar();
                        this.myPedido_Venda.Conexao.Fechar();
                    }

                }
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                if (value == null)
                    myCrmf_selo_fkey = string.Empty;
                else
                    myCrmf_selo_fkey = myPedido_Venda.Pkey;
            }
        }

        private clsPedido_Compra myPedido_Compra;
        /// <summary>
        /// Purchase order, loaded by Pkey. Unlike the sales order, Salvar sends this key as Char
        /// text.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            get
            {
                if (myPedido_Compra == null && !string.IsNullOrWhiteSpace(this.myCrmf_buyo_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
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
                if (value == null)
                    myCrmf_buyo_fkey = string.Empty;
                else
                    myCrmf_buyo_fkey = myPedido_Compra.Pkey;
            }
        }

        private clsOrdem_Producao myOrdem_Producao;
        /// <summary>
        /// Production order, loaded by Pkey. Salvar sends the key as a parsed GUID, with the same
        /// FormatException rule as the budget key.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                if (myOrdem_Producao == null && !string.IsNullOrWhiteSpace(this.myCrmf_pror_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.Pkey = myCrmf_pror_fkey;
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.Pkey = myCrmf_pror_fkey;
                        myOrdem_Producao.Carregar();
                        this.myOrdem_Producao.Conexao.Fechar();
                    }

                }
                return myOrdem_Producao;
            }
            set
            {
                myOrdem_Producao = value;
                if (value == null)
                    this.myCrmf_pror_fkey = string.Empty;
                else
                    this.myCrmf_pror_fkey = myOrdem_Producao.Pkey;
            }
        }

        /// <summary>
        /// Returns the raw project key without loading the project. It returns an empty string when
        /// there is no project. There is no setter; the key changes only through Projeto or
        /// _Carregar_Campos.
        /// </summary>
        public string Projeto_ID
        {
            get
            {
                return myCrmf_proj_fkey;
            }
        }

        private clsProjeto myProjeto;
        /// <summary>
        /// Project, loaded by ID. Salvar sends this text key under an Int parameter, or DBNull when
        /// it is empty.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !string.IsNullOrWhiteSpace(myCrmf_proj_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myCrmf_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        this.myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myCrmf_proj_fkey;
                        myProjeto.Carregar();
                        this.myProjeto.Conexao.Fechar();
                    }

                }
                return myProjeto;
            }
            set
            {
                myProjeto = value;
                if (value == null)
                    this.myCrmf_proj_fkey = string.Empty;
                else
                    this.myCrmf_proj_fkey = myProjeto.ID;
            }
        }

        private clsTitulo_Pagar myTitulo_Pagar;
        /// <summary>
        /// Payable title, loaded by Pkey. Salvar sends the key as Char text.
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                if (myTitulo_Pagar == null && !string.IsNullOrWhiteSpace(this.myCrmf_topa_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.Pkey = myCrmf_topa_fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        this.myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.Pkey = myCrmf_topa_fkey;
                        myTitulo_Pagar.Carregar();
                        this.myTitulo_Pagar.Conexao.Fechar();
                    }

                }
                return myTitulo_Pagar;
            }
            set
            {
                myTitulo_Pagar = value;
                if (value == null)
                    this.myCrmf_topa_fkey = string.Empty;
                else
                    this.myCrmf_topa_fkey = myTitulo_Pagar.Pkey;
            }
        }

        private clsTitulo_Receber myTitulo_Receber;
        /// <summary>
        /// Receivable title, loaded by Pkey. Salvar sends the key as Char text, or DBNull when
        /// empty.
        /// </summary>
        public clsTitulo_Receber Titulo_Receber
        {
            get
            {
                if (myTitulo_Receber == null && !string.IsNullOrWhiteSpace(this.myCrmf_tore_fkey))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao);
                        myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                        myTitulo_Receber.Carregar();
                    }
                    else
                    {
                        this.myTitulo_Receber = new clsTitulo_Receber(mySessao, myConexao.String_Conexao);
                        myTitulo_Receber.Pkey = myCrmf_tore_fkey;
                        myTitulo_Receber.Carregar();
                        this.myTitulo_Receber.Conexao.Fechar();
                    }

                }
                return myTitulo_Receber;
            }
            set
            {
                myTitulo_Receber = value;
                if (value == null)
                    this.myCrmf_tore_fkey = string.Empty;
                else
                    this.myCrmf_tore_fkey = myTitulo_Receber.Pkey;
            }
        }
        

        #endregion

        /// <summary>Campo Evento_FollowUp.crmf_memo_html, bit<para>Verifica se o conteúdo da varchar de anotações se trata de HTML</para></summary>
        public Boolean Anotacao_HTML { get; set; } = false;
        /// <summary>Extensão Cadastral do evento.</summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Participants read from the database. Only Carregar_Participantes fills it, and it is
        /// called from _Carregar_Campos and Adicionar_Lembrete. Salvar never writes it. Stored
        /// participants change only through Adicionar_Participante and Excluir_Participantes, and
        /// this list is not updated until the next reload.
        /// </summary>
        public List<EventoParticipantes> Participantes { get; set; } = new List<EventoParticipantes>();

        /// <summary>
        /// One participant row: the employee key, the employee description and the commercial
        /// email, read from crmp_empl_fkey, empl_desc and empl_email_comercial.
        /// </summary>
        public class EventoParticipantes
        {
            public string Funcionario_ID { get; set; } = String.Empty;
            public string Funcionario_Nome { get; set; } = String.Empty;
            public string Email { get; set; } = String.Empty;
        }

        #region Construtor
        /// <summary>Construtor padrão de Evento_FollowUp.</summary>
        public clsEvento_FollowUp(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// These overloads forward a connection string or an existing connection to ClasseBase.
        /// Every method here runs its procedures on myConexao and uses myUsuario.ID as the acting
        /// user.
        /// </summary>
        public clsEvento_FollowUp(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsEvento_FollowUp(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos de Evento_FollowUp

        /// <summary>Inserir, Atualizar Evento_FollowUp na base de dados.</summary>
        public void Salvar()
        {

            // Insert is chosen only when Pkey is blank and ID still holds its Int32.MinValue
            // sentinel. For example, Pkey "" with ID MinValue inserts. ID 15 updates by crmf_id,
            // with crmf_pkey sent as DBNull. A Pkey with ID MinValue updates by crmf_pkey, with
            // crmf_id sent as DBNull.
            Stored_Procedure clsSp;
            String sNova_Pkey = String.Empty;
            if (String.IsNullOrWhiteSpace(Pkey) && ID == Int32.MinValue)
            {
                // The GUID is generated here but copied to Pkey only inside the transaction. A
                // failure while building parameters therefore leaves Pkey blank.
                sNova_Pkey = System.Guid.NewGuid().ToString();
                clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir");
                // The return parameter carries the new crmf_id, which is read back after the
                // procedure runs.
                clsSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                clsSp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sNova_Pkey), false);
                // On insert, the owner is the owner key when set, otherwise the session user. The
                // update branch adds no owner parameter.
                if (!string.IsNullOrEmpty(myCrmf_owner_cuse_fkey))
                {
                    clsSp.Adicionar_Parametro("@crmf_owner_cuse_fkey", SqlDbType.Char, myCrmf_owner_cuse_fkey, false);
                }
                else
                {
                    clsSp.Adicionar_Parametro("@crmf_owner_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
                }
            }
            else
            {
                clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Atualizar");
                // An update identifies the row by crmf_id when known, otherwise by crmf_pkey.
                // Guid.Parse on a Pkey that is not GUID text throws FormatException here, before
                // any transaction is opened.
                if (ID != Int32.MinValue)
                {
                    clsSp.Adicionar_Parametro("@crmf_id", SqlDbType.Int, ID, false);
                    clsSp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                else
                {
                    clsSp.Adicionar_Parametro("@crmf_id", SqlDbType.Int, DBNull.Value, false);
                    clsSp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
                }
            }
            if (!string.IsNullOrEmpty(myCrmf_Para_Empl_Fkey))
            {
                clsSp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, myCrmf_Para_Empl_Fkey, false);
            }
            else
            {
                clsSp.Adicionar_Parametro("@crmf_para_empl_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            // The updater is always the session user, whatever Ultima_Alteracao_Usuario holds.
            clsSp.Adicionar_Parametro("@crmf_upda_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            if (!string.IsNullOrEmpty(this.myCrmf_cust_fkey))
            {

                clsSp.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, myCrmf_cust_fkey, false);
            }
            else
            {
                clsSp.Adicionar_Parametro("@crmf_cust_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            clsSp.Adicionar_Parametro("@crmf_data_inicio", SqlDbType.DateTime, Data_Hora_Inicio, false);
            clsSp.Adicionar_Parametro("@crmf_data_termino", SqlDbType.DateTime, Data_Hora_Termino, false);
            clsSp.Adicionar_Parametro("@crmf_assunto", SqlDbType.VarChar, Assunto, false);
            clsSp.Adicionar_Parametro("@crmf_Local", SqlDbType.VarChar, Local, false);
            clsSp.Adicionar_Parametro("@crmf_memo", SqlDbType.VarChar, Anotacoes, false);
            clsSp.Adicionar_Parametro("@crmf_particular", SqlDbType.Bit, Evento_Particular, false);
            clsSp.Adicionar_Parametro("@crmf_concluido", SqlDbType.Bit, Evento_Conluido, false);
            clsSp.Adicionar_Parametro("@crmf_gera_ocupacao", SqlDbType.Bit, Evento_Gera_Ocupacao, false);
            // Priority becomes a one-letter code: Alta to "A", Normal to "N", Baixa to "B". Any
            // other value, such as (ePrioridade)7, is written as "N". _Carregar_Campos reverses
            // this mapping.
            if (Prioridade == ePrioridade.Prioridade_Alta)
                clsSp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "A", false);
            else if (Prioridade == ePrioridade.Prioridade_Normal)
                clsSp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "N", false);
            else if (Prioridade == ePrioridade.Prioridade_Baixa)
                clsSp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "B", false);
            else
                clsSp.Adicionar_Parametro("@crmf_prioridade", SqlDbType.Char, "N", false);


            // Evento_Pessoal is sent as 0 or 1 under an Int parameter. The other flags are sent as
            // Bit.
            clsSp.Adicionar_Parametro("@crmf_pessoal", SqlDbType.Int, Convert.ToInt16(Evento_Pessoal), false);
            clsSp.Adicionar_Parametro("@crmf_arquivo_morto", SqlDbType.Bit, Arquivo_Morto, false);
            clsSp.Adicionar_Parametro("@crmf_valor", SqlDbType.Money, Valor, false);
            // From here on, each relation key is sent only when non-empty, otherwise as DBNull.
            // The oser, selo, sebu and pror keys are parsed as GUIDs. The proj key is declared
            // Int. The rest go as Char text.
            if (!String.IsNullOrEmpty(myCrmf_crmc_fkey))
                clsSp.Adicionar_Parametro("@crmf_crmc_fkey", SqlDbType.Char, myCrmf_crmc_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_crmc_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myCrmf_oser_fkey))
                clsSp.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_oser_fkey), false);
            else
                clsSp.Adicionar_Parametro("@crmf_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (!String.IsNullOrEmpty(myCrmf_selo_fkey))
                clsSp.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrmf_selo_fkey), false);
            else
                clsSp.Adicionar_Parametro("@crmf_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_sebu_fkey))
                clsSp.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myCrmf_sebu_fkey), false);
            else
                clsSp.Adicionar_Parametro("@crmf_sebu_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_fiou_fkey))
                clsSp.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, this.myCrmf_fiou_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_fiou_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_buyo_fkey))
                clsSp.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, myCrmf_buyo_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_buyo_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_dist_fkey))
                clsSp.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, this.myCrmf_dist_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_dist_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_pror_fkey))
                clsSp.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.myCrmf_pror_fkey), false);
            else
                clsSp.Adicionar_Parametro("@crmf_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_proj_fkey))
                clsSp.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, this.myCrmf_proj_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_proj_fkey", SqlDbType.Int, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_topa_fkey))
                clsSp.Adicionar_Parametro("@crmf_topa_fkey", SqlDbType.Char, this.myCrmf_topa_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_topa_fkey", SqlDbType.Char, DBNull.Value, false);

            if (!String.IsNullOrEmpty(this.myCrmf_tore_fkey))
                clsSp.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, this.myCrmf_tore_fkey, false);
            else
                clsSp.Adicionar_Parametro("@crmf_tore_fkey", SqlDbType.Char, DBNull.Value, false);

            clsSp.Adicionar_Parametro("@crmf_memo_html", SqlDbType.Bit, Anotacao_HTML, false);
            // The main row and the extension row are written inside one transaction. A failure in
            // either procedure, or in the ID lookup between them, rolls both back.
            try
            {
                myConexao.Transacao_Begin();
                // Pkey receives the new GUID only now, so the catch block can tell that it came
                // from this call and clear it again.
                if (sNova_Pkey != String.Empty)
                    Pkey = sNova_Pkey;
                myConexao.Executar_Stored_Procedure(clsSp);
                // After an insert, ID comes from the return value when that value is non-zero. If
                // it is zero, the row is found again by crmf_pkey. This also runs for an update
                // identified only by Pkey, where ID starts at MinValue. The Pkey goes through
                // Guid.Parse and ToString, so the query holds the parsed GUID's standard text.
                if (ID == Int32.MinValue)
                {
                    if (Convert.ToInt32(clsSp.Retorno_Valor) != 0)
                        ID = Convert.ToInt32(clsSp.Retorno_Valor);
                    else if (ID == Int32.MinValue && !string.IsNullOrWhiteSpace(Pkey))
                    {
                        ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT crmf_id FROM CRM_Follow_Up WHERE crmf_pkey = '" + System.Guid.Parse(Pkey).ToString() + "'").ToString());
                    }
                }

                // The extension row is keyed by crmf_id, so ID must be resolved before this point.
                // This procedure is called on every save, for new and existing events alike.
                clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Salvar_Inserir_Extensao");
                clsSp.Adicionar_Parametro("@crmxt_crmf_id", SqlDbType.Int, ID, false);
                for (Int32 I = 01; I <= cntMaxExtensaoCadastral; I++)
                {
                    clsSp.Adicionar_Parametro(string.Format("crmxt_varchar_{0:00}", I), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(I), false);
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(I) != DateTime.MinValue)
                        clsSp.Adicionar_Parametro(string.Format("crmxt_datetime_{0:00}", I), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(I), false);
                    else
                        clsSp.Adicionar_Parametro(string.Format("crmxt_datetime_{0:00}", I), SqlDbType.DateTime, DBNull.Value, false);
                    clsSp.Adicionar_Parametro(string.Format("crmxt_numeric_{0:00}", I), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(I), false);
                    clsSp.Adicionar_Parametro(string.Format("crmxt_bit_{0:00}", I), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(I), false);
                }
                myConexao.Executar_Stored_Procedure(clsSp);
                myConexao.Transacao_Commit(false);

                // Marks the object as matching a stored row, as _Carregar_Campos also does.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                // After the rollback, a failed insert resets Pkey and ID so the object looks new
                // again. The next Salvar then inserts with a fresh GUID instead of updating a row
                // that was never committed.
                myConexao.Transacao_Rollback();
                if (sNova_Pkey != String.Empty)
                {
                    Pkey = String.Empty;
                    ID = Int32.MinValue;
                }
                throw Traduzir_Erro_Evento(ex);
            }
        }

        /// <summary>
        /// SQL Server errors numbered 52200 to 52209 inclusive become MensagemInformativa_Exception
        /// with the server's message text. For example, 52204 becomes informative, while 52210 or
        /// any non-SQL exception goes through Erros.Traduzir_Erro. Salvar, Excluir and
        /// Excluir_Participantes use this method; the other methods call Erros.Traduzir_Erro
        /// directly.
        /// </summary>
        private static Exception Traduzir_Erro_Evento(Exception ex)
        {
            if (ex is SqlException sqlEx && sqlEx.Number >= 52200 && sqlEx.Number <= 52209)
                return new MensagemInformativa_Exception(sqlEx.Message);
            return Erros.Traduzir_Erro(ex);
        }

        /// <summary>Carregar Evento_FollowUp na base de dados.</summary>
        public Boolean Carregar()
        {
            // Loading needs Pkey, not ID, so an object that holds only an ID cannot be loaded
            // here. Guid.Parse runs outside the try block, so invalid text surfaces as an
            // untranslated FormatException.
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Carregar_ID");
            clsSp.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(clsSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Completo);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, the fields stay untouched and the method returns false. With a row,
            // _Carregar_Campos overwrites the fields and also reloads participants.
            if (clsSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsSp.Retorno_DataSet);
            }

            Boolean bRetorno = (clsSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after the row count has been taken for the return
            // value.
            clsSp.Retorno_DataSet.Dispose();
            clsSp = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies row 0 of table 0 into the object. Relation keys are read with ToString, so a
        /// DBNull column becomes an empty string, which the getters and Salvar treat as no
        /// relation. Each key assignment is paired with nulling its cached object, so the next
        /// property read loads the new target.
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
            myCrmf_cust_fkey = dsQry.Tables[0].Rows[0]["crmf_cust_fkey"].ToString();
            myCliente = null;
            myCrmf_Para_Empl_Fkey = dsQry.Tables[0].Rows[0]["crmf_para_empl_fkey"].ToString();
            myResponsavel = null;
            myCrmf_owner_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_owner_cuse_fkey"].ToString();
            myProprietario = null;
            myCrmf_upda_cuse_fkey = dsQry.Tables[0].Rows[0]["crmf_upda_cuse_fkey"].ToString();
            myUltima_Alteracao_Usuario = null;
            Evento_Gera_Ocupacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_gera_ocupacao"]);
            // Code to enum: "A", "N" and "B" map directly. Anything else, including the empty
            // string produced from DBNull, loads as Normal.
            if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "A")
                Prioridade = ePrioridade.Prioridade_Alta;
            else if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "N")
                Prioridade = ePrioridade.Prioridade_Normal;
            else if (dsQry.Tables[0].Rows[0]["crmf_prioridade"].ToString() == "B")
                Prioridade = ePrioridade.Prioridade_Baixa;
            else
                Prioridade = ePrioridade.Prioridade_Normal;

            Evento_Pessoal = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_pessoal"]);
            Arquivo_Morto = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmf_arquivo_morto"]);
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["crmf_valor"]);
            Assunto = dsQry.Tables[0].Rows[0]["crmf_assunto"].ToString();
            myCrmf_crmc_fkey = dsQry.Tables[0].Rows[0]["crmf_crmc_fkey"].ToString();
            myCategoria = null;
            Local = dsQry.Tables[0].Rows[0]["crmf_Local"].ToString();

            myCrmf_dist_fkey = dsQry.Tables[0].Rows[0]["crmf_dist_fkey"].ToString();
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
            myCrmf_topa_fkey = dsQry.Tables[0].Rows[0]["crmf_topa_fkey"].ToString();
            this.myTitulo_Pagar = null;
            myCrmf_tore_fkey = dsQry.Tables[0].Rows[0]["crmf_tore_fkey"].ToString();
            myTitulo_Receber = null;

            // This field is overwritten only when the column is not null. A reused object
            // therefore keeps its earlier Data_Ultima_Alteracao when the new row has none.
            if (!dsQry.Tables[0].Rows[0]["crmf_upda_datetime"].Equals(DBNull.Value))
                Data_Ultima_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_upda_datetime"]);

            // Data_Criacao, Travado and Editavel_Ate are reset before each optional read, so they
            // fall back to their defaults when the result lacks the column or holds null.
            // Columns.Contains is checked first because indexing a DataRow by a missing column
            // name throws.
            Data_Criacao = DateTime.MinValue;
            if (dsQry.Tables[0].Columns.Contains("crmf_regi_datetime") && !dsQry.Tables[0].Rows[0]["crmf_regi_datetime"].Equals(DBNull.Value))
                Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmf_regi_datetime"]);

            // Travado and Editavel_Ate have private setters and come only from these optional
            // result columns. No method in this class reads them before saving, archiving or
            // deleting.
            Travado = false;
            if (dsQry.Tables[0].Columns.Contains("Evento_Travado") && !dsQry.Tables[0].Rows[0]["Evento_Travado"].Equals(DBNull.Value))
                Travado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["Evento_Travado"]);

            Editavel_Ate = DateTime.MinValue;
            if (dsQry.Tables[0].Columns.Contains("Evento_Editavel_Ate") && !dsQry.Tables[0].Rows[0]["Evento_Editavel_Ate"].Equals(DBNull.Value))
                Editavel_Ate = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["Evento_Editavel_Ate"]);

            // Runs a second query on the same connection. Pkey was assigned above, so that
            // method's precondition holds.
            Carregar_Participantes();

            // Unlike the three optional columns above, every crmxt_ column must be present or the
            // indexer throws. Text values are trimmed. DBNull becomes MinValue, 0 or false for
            // datetime, numeric and bit. MinValue is also the date Salvar sends as DBNull.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (Int32 I = 01; I <= cntMaxExtensaoCadastral; I++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(I, dsQry.Tables[0].Rows[0][string.Format("crmxt_varchar_{0:00}", I)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_datetime_{0:00}", I)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(I, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("crmxt_datetime_{0:00}", I)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(I, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_numeric_{0:00}", I)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(I, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("crmxt_numeric_{0:00}", I)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(I, 0);
                if (!dsQry.Tables[0].Rows[0][string.Format("crmxt_bit_{0:00}", I)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(I, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("crmxt_bit_{0:00}", I)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(I, false);
            }
        }

        /// <summary>Arquivar Evento_FollowUp.</summary>
        public void Arquivar()
        {
            // Archiving needs Pkey. The session user is sent as updater, and Arquivo_Morto is set
            // in memory only after the procedure returns without error.
            if (string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Arquivar");
            clsSp.Adicionar_Parametro("@crmf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            clsSp.Adicionar_Parametro("@crmf_upda_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsSp);
                this.Arquivo_Morto = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>Excluir Evento_FollowUp na base de dados.</summary>
        public void Excluir()
        {
            // Deletion uses ID, unlike Carregar and Arquivar, which use Pkey, so an object known
            // only by Pkey must be loaded first. Errors 52200 to 52209 arrive as informative
            // messages.
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Excluir");
            clsSp.Adicionar_Parametro("@crmf_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsSp);
            }
            catch (Exception ex)
            {
                throw Traduzir_Erro_Evento(ex);
            }
        }

        /// <summary>
        /// Requires Pkey and replaces Participantes with a new list built from the procedure's
        /// first table. There is no try block here, so database errors propagate untranslated to
        /// callers such as _Carregar_Campos and Adicionar_Lembrete.
        /// </summary>
        public void Carregar_Participantes()
        {
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Carregar_Participantes");
            clsSp.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(clsSp);

            Participantes = new List<EventoParticipantes>();

            foreach (DataRow dr in clsSp.Retorno_DataSet.Tables[0].Rows)
            {
                Participantes.Add(new EventoParticipantes() { Funcionario_ID = dr["crmp_empl_fkey"].ToString(), Funcionario_Nome = dr["empl_desc"].ToString(), Email = dr["empl_email_comercial"].ToString() });
            }
        }


        /// <summary>
        /// Worked case: the owner's employee is E1, the responsible is E1, one participant is E2,
        /// and the mural flag is false. The owner reminder goes to E1, the responsible is skipped
        /// as the same person, and E2 gets one: two reminders. With the mural flag true, the owner
        /// is skipped, then E1 gets one as responsible and E2 one as participant. Each insert is
        /// its own call, with no transaction here.
        /// </summary>
        public void Adicionar_Lembrete(System.DateTime dData_Base, int iMinutos_Lembrete, bool bExibir_No_Mural)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            /* Insere primeiro o lembrete do proprietário */
            Limpar_Lembretes();
            // The owner reminder is inserted only for non-mural reminders, and only when the owner
            // user is linked to an employee. Reading Proprietario may load the owner lazily.
            if (!bExibir_No_Mural && Proprietario.Funcionario != null)
            {
                clsEvento_FollowUp_Lembrete clsLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                clsLembrete.Evento_FollowUp = this;
                clsLembrete.Colaborador_Alvo = Proprietario.Funcionario;
                clsLembrete.Data_Base = dData_Base;
                clsLembrete.Exibir_no_Mural = bExibir_No_Mural;
                clsLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                clsLembrete.Inserir();
            }
            /* Insere lembrete do responsável do evento */
            if (!myCrmf_Para_Empl_Fkey.IsNullOrWhiteSpace())
            {
                var funcionarioProprietario = string.Empty;
                if (Proprietario.Funcionario != null)
                    funcionarioProprietario = Proprietario.Funcionario.ID;
                if (myCrmf_Para_Empl_Fkey != funcionarioProprietario || bExibir_No_Mural)
                {
                    // The responsible employee is passed as a new clsFuncionario with only its ID
                    // set, not loaded. The participants below are passed the same way.
                    var responsavel = new clsFuncionario(mySessao) { ID = this.myCrmf_Para_Empl_Fkey };
                    clsEvento_FollowUp_Lembrete clsLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                    clsLembrete.Evento_FollowUp = this;
                    clsLembrete.Colaborador_Alvo = responsavel;
                    clsLembrete.Data_Base = dData_Base;
                    clsLembrete.Exibir_no_Mural = bExibir_No_Mural;
                    clsLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                    clsLembrete.Inserir();
                }
            }

            // Participants are reloaded from the database, so reminders follow the stored list,
            // not in-memory edits to Participantes. No comparison with the owner or responsible is
            // made here, so a participant who is also one of them gets a further reminder.
            Carregar_Participantes();

            foreach (EventoParticipantes item in Participantes)
            {
                var colaborador = new clsFuncionario(mySessao) { ID = item.Funcionario_ID };
                /* Insere aqui os demais */
                clsEvento_FollowUp_Lembrete clsLembrete = new clsEvento_FollowUp_Lembrete(mySessao, myConexao);
                clsLembrete.Evento_FollowUp = this;
                clsLembrete.Colaborador_Alvo = colaborador;
                clsLembrete.Data_Base = dData_Base;
                clsLembrete.Exibir_no_Mural = bExibir_No_Mural;
                clsLembrete.Lembrete_em_Minutos = iMinutos_Lembrete;
                clsLembrete.Inserir();
            }
        }
        /// <summary>Limpar todos os lemtretes deste evento.</summary>
        public void Limpar_Lembretes()
        {
            // Runs the procedure with the event's Pkey and no error translation.
            // Adicionar_Lembrete calls it before any of its inserts.
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Limpar_Lembrete");
            clsSp.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            myConexao.Executar_Stored_Procedure(clsSp);
        }



        /// <summary>Excluir Participantes Evento_FollowUp na base de dados.</summary>
        public void Excluir_Participantes()
        {
            // Errors pass through the event translator, so codes 52200 to 52209 become informative
            // messages.
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Excluir_Participantes");
            clsSp.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsSp);
            }
            catch (Exception ex)
            {
                throw Traduzir_Erro_Evento(ex);
            }
        }

        /// <summary>
        /// Adds one employee as participant. It uses the commercial email when it is not blank,
        /// otherwise the personal email as it is, which may also be empty. This method does not
        /// check for an existing participant, and Participantes is not refreshed here.
        /// </summary>
        public void Adicionar_Participante(clsFuncionario objFuncionario)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure clsSp = new Stored_Procedure("sp_clsEvento_FollowUp_Adicionar_Participante");
            clsSp.Adicionar_Parametro("@crmp_crmf_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            clsSp.Adicionar_Parametro("@crmp_empl_fkey", SqlDbType.Char, objFuncionario.ID, false);
            if (!objFuncionario.Email_Comercial.IsNullOrWhiteSpace())
                clsSp.Adicionar_Parametro("@crmp_email", SqlDbType.Char, objFuncionario.Email_Comercial, false);
            else
                clsSp.Adicionar_Parametro("@crmp_email", SqlDbType.Char, objFuncionario.Email_Pessoal, false);
            myConexao.Executar_Stored_Procedure(clsSp);
        }

        public void Adicionar_Participante(clsGrupo objGrupo)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // A group without an ID is rejected before any query runs.
            if (String.IsNullOrWhiteSpace(objGrupo.ID))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objGrupo.ID"));

            // Loads a fresh group by ID on this connection, so the caller's object only needs its
            // ID set. Each user is loaded and added through the employee overload; users with no
            // linked employee are skipped. Every addition is a separate procedure call and no
            // transaction is opened here, so a failure midway leaves the earlier participants
            // stored.
            var grupoProcurado = new clsGrupo(mySessao, myConexao) { ID = objGrupo.ID };
            grupoProcurado.Carregar();

            foreach (var usuario in grupoProcurado.Usuarios)
            {
                usuario.Carregar();
                if (usuario.Funcionario != null)
                {
                    Adicionar_Participante(usuario.Funcionario);
                }
            }
        }

        #endregion
    }
}
