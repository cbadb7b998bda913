/*
 * Represents one pre-registered NF-e record and wraps the stored procedures that read, create,
 * update and delete it. Carregar fills the plain properties and the raw foreign-key ids from a
 * single result row. The related sessions, branch, third-party invoice, cash-flow account,
 * project, collection type and three attention tags are built lazily from those ids the first time
 * each property is read. The Atualizar_ methods for relations, observations and criticality run
 * their procedure first and only then change memory. The Importar_Parametros_de_Pedido_de_Compra
 * methods copy settings from a purchase order, replacing cost-centre splits and effective charges
 * inside transactions on the shared connection.
 */
using CALTARIX;
using CALTARIX.BancoDados;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// The three constructors only forward to ClasseBase, which supplies myConexao, mySessao,
    /// myUsuario and myCarregado. Every query and every lazy load in this class goes through that
    /// myConexao, so the constructor chosen decides which connection all of them use.
    /// </summary>
    public class clsPre_DFe_NFe : ClasseBase
    {

        #region Propriedades

        #region Campos

        /// <summary>
        /// Kept as text, although every procedure receives it as SqlDbType.Int. It is filled by
        /// Carregar, or by Inserir from the procedure's return value. Carregar, Excluir and the
        /// Resetar_ methods throw CampoNaoPreenchido_Exception while it is blank.
        /// </summary>
        public string ID {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Inserir refuses to run while this key is blank. Existe_Chave checks the same column
        /// without needing an instance.
        /// </summary>
        public string chNFe {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Built on first read from myPdnfe_sessa_id and cached until _Carregar_Campos resets it.
        /// When the shared connection is open, the session loads through it. Otherwise the session
        /// is created from the connection string and its own connection is closed right after
        /// Carregar, so the returned object is loaded but disconnected. An empty id returns null.
        /// Any other id triggers the load, even one made only of spaces, because this check
        /// compares with string.Empty rather than using IsNullOrWhiteSpace.
        /// </summary>
        public clsSessao Sessao_Criacao {
            get {
                if (mySessao_Criacao == null && myPdnfe_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are constructed from myUsuario, whereas the branch, invoice,
                        // account, project, collection type and tags below take mySessao.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        /// <summary>
        /// Raw key written by _Carregar_Campos. While it is empty the getter above returns null
        /// without querying.
        /// </summary>
        private string myPdnfe_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Set only by _Carregar_Campos, which converts the column without a DBNull check, so a
        /// NULL creation date there makes the load throw.
        /// </summary>
        public DateTime Data_Criacao {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// Read from pdnfe_contador on load; nothing in this class changes it.
        /// </summary>
        public int Contador { 
            get;
            private set;
        } = 0;

        /// <summary>
        /// Stays DateTime.MinValue while the column is NULL. Liberar_Documento_Fiscal does not
        /// refresh this property; only a later Carregar does.
        /// </summary>
        public DateTime Data_Validacao_Fiscal {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue while no entry release is recorded. It is refreshed only by Carregar,
        /// not by Liberar_Entrada_Documento_Portaria.
        /// </summary>
        public DateTime Data_Validacao_Portaria {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue while no receiving release is recorded. It is refreshed only by
        /// Carregar, not by Liberar_Documento_Recebimento.
        /// </summary>
        public DateTime Data_Validacao_Recebimento {
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// Same lazy pattern as Sessao_Criacao, keyed by myPdnfe_fiscal_sessa_id. It has no setter,
        /// so the fiscal validator changes in memory only through a later Carregar.
        /// </summary>
        public clsSessao Sessao_Validacao_Fiscal {
            get {
                if (mySessao_Validacao_Fiscal == null && myPdnfe_fiscal_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Fiscal = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Fiscal.ID = myPdnfe_fiscal_sessa_id;
                        mySessao_Validacao_Fiscal.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Fiscal = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Fiscal.ID = myPdnfe_fiscal_sessa_id;
                        mySessao_Validacao_Fiscal.Carregar();
                        mySessao_Validacao_Fiscal.Conexao.Fechar();
                    }
                }

                return mySessao_Validacao_Fiscal;
            }
        }
        private string myPdnfe_fiscal_sessa_id = string.Empty;
        private clsSessao mySessao_Validacao_Fiscal = null;

        /// <summary>
        /// Same lazy pattern, keyed by myPdnfe_portaria_sessa_id, and also without a setter.
        /// </summary>
        public clsSessao Sessao_Validacao_Portaria {
            get {
                if (mySessao_Validacao_Portaria == null && myPdnfe_portaria_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Portaria = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Portaria.ID = myPdnfe_portaria_sessa_id;
                        mySessao_Validacao_Portaria.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Portaria = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Portaria.ID = myPdnfe_portaria_sessa_id;
                        mySessao_Validacao_Portaria.Carregar();
                        mySessao_Validacao_Portaria.Conexao.Fechar();
                    }
                }

                return mySessao_Validacao_Portaria;
            }
        }
        private string myPdnfe_portaria_sessa_id = string.Empty;
        private clsSessao mySessao_Validacao_Portaria = null;

        /// <summary>
        /// Same lazy pattern, keyed by myPdnfe_recebimento_sessa_id, and also without a setter.
        /// </summary>
        public clsSessao Sessao_Validacao_Recebimento {
            get {
                if (mySessao_Validacao_Recebimento == null && myPdnfe_recebimento_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Validacao_Recebimento = new clsSessao(myUsuario, myConexao);
                        mySessao_Validacao_Recebimento.ID = myPdnfe_recebimento_sessa_id;
                        mySessao_Validacao_Recebimento.Carregar();
                    }
                    else
                    {
                        mySessao_Validacao_Recebimento = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Validacao_Recebimento.ID = myPdnfe_recebimento_sessa_id;
                        mySessao_Validacao_Recebimento.Carregar();
                        mySessao_Validacao_Recebimento.Conexao.Fechar();
                    }
                }

                return mySessao_Validacao_Recebimento;
            }
        }
        private string myPdnfe_recebimento_sessa_id = string.Empty;
        private clsSessao mySessao_Validacao_Recebimento = null;

        /// <summary>
        /// Lazy like the sessions, but keyed with IsNullOrWhiteSpace, so a blank id yields null
        /// without a query. The setter keeps the cached object and its id together: null clears the
        /// id, and a branch copies its ID. Neither touches the database; Inserir is what sends
        /// Filial.ID.
        /// </summary>
        public clsFilial Filial {
            get {
                if (myFilial == null && !myPdnfe_site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myPdnfe_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myPdnfe_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
           set {
                myFilial = value;
                if (value != null)
                    myPdnfe_site = myFilial.ID;
                else
                    myPdnfe_site = string.Empty;
            }
        }
        private string myPdnfe_site = string.Empty;
        private clsFilial myFilial = null;

        /// <summary>
        /// The key is an int, with int.MinValue standing for no linked invoice; _Carregar_Campos
        /// maps a NULL pdnfe_fiin_id to that value. There is no setter, so within this class an
        /// invoice is linked only through Associar_Nota_Fiscal_Terceiros.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros {
            get {
                if (myNota_Fiscal_Terceiros == null && myPdnfe_fiin_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
        }
        private int myPdnfe_fiin_id = int.MinValue;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        /// <summary>
        /// The setter changes memory only. Atualizar_Conta_Fluxo_Caixa persists an account, writing
        /// first and then assigning these same two fields.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa {
            get {
                if (myConta_Fluxo_Caixa == null && !myPdnfe_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = myPdnfe_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }
            set {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    myPdnfe_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myPdnfe_cafl_fkey = string.Empty;
            }
        }
        private string myPdnfe_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;

        /// <summary>
        /// As with the account, the setter changes memory only, and Atualizar_Projeto is the method
        /// that persists a project.
        /// </summary>
        public clsProjeto Projeto {
            get {
                if (myProjeto == null && !myPdnfe_proj_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myPdnfe_proj_id;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myPdnfe_proj_id;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }

                return myProjeto;
            }
            set {
                myProjeto = value;
                if (value != null)
                    myPdnfe_proj_id = myProjeto.ID;
                else
                    myPdnfe_proj_id = string.Empty;
            }
        }
        private string myPdnfe_proj_id = string.Empty;
        private clsProjeto myProjeto = null;

        /// <summary>
        /// The setter changes memory only, and Atualizar_Tipo_Coleta persists a collection type.
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta Tipo_Coleta {
            get {
                if (myTipo_Coleta == null && !myPdnfe_pdtcl_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Coleta = new clsPre_DFe_NFe_Tipo_Coleta(mySessao, myConexao);
                        myTipo_Coleta.ID = myPdnfe_pdtcl_id;
                        myTipo_Coleta.Carregar();
                    }
                    else
                    {
                        myTipo_Coleta = new clsPre_DFe_NFe_Tipo_Coleta(mySessao, myConexao.String_Conexao);
                        myTipo_Coleta.ID = myPdnfe_pdtcl_id;
                        myTipo_Coleta.Carregar();
                        myTipo_Coleta.Conexao.Fechar();
                    }
                }

                return myTipo_Coleta;
            }
            set {
                myTipo_Coleta = value;
                if (value != null)
                    myPdnfe_pdtcl_id = myTipo_Coleta.ID;
                else
                    myPdnfe_pdtcl_id = string.Empty;
            }
        }
        private string myPdnfe_pdtcl_id = string.Empty;
        private clsPre_DFe_NFe_Tipo_Coleta myTipo_Coleta = null;

        /// <summary>
        /// First of three attention tags. Each level has its own id field and cache, and
        /// Atualizar_TAG_Atencao picks between them with its Nivel argument: 1, 2 or 3.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_01 {
            get {
                if (myTAG_Atencao_01 == null && !myPdnfe_pdtag_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTAG_Atencao_01 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao);
                        myTAG_Atencao_01.ID = myPdnfe_pdtag_id;
                        myTAG_Atencao_01.Carregar();
                    }
                    else
                    {
                        myTAG_Atencao_01 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao.String_Conexao);
                        myTAG_Atencao_01.ID = myPdnfe_pdtag_id;
                        myTAG_Atencao_01.Carregar();
                        myTAG_Atencao_01.Conexao.Fechar();

                    }
                }

                return myTAG_Atencao_01;
            }
            set {
                myTAG_Atencao_01 = value;
                if (value != null)
                    myPdnfe_pdtag_id = myTAG_Atencao_01.ID;
                else
                    myPdnfe_pdtag_id = string.Empty;
            }
        }
        private string myPdnfe_pdtag_id = string.Empty;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_01 = null;

        /// <summary>
        /// Level 2 tag, loaded from myPdnfe_n2_pdtag_id and written by Atualizar_TAG_Atencao with
        /// Nivel 2.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_02 {
            get {
                if (myTAG_Atencao_02 == null && !myPdnfe_n2_pdtag_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTAG_Atencao_02 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao);
                        myTAG_Atencao_02.ID = myPdnfe_n2_pdtag_id;
                        myTAG_Atencao_02.Carregar();
                    }
                    else
                    {
                        myTAG_Atencao_02 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao.String_Conexao);
                        myTAG_Atencao_02.ID = myPdnfe_n2_pdtag_id;
                        myTAG_Atencao_02.Carregar();
                        myTAG_Atencao_02.Conexao.Fechar();

                    }
                }

                return myTAG_Atencao_02;
            }
            set {
                myTAG_Atencao_02 = value;
                if (value != null)
                    myPdnfe_n2_pdtag_id = myTAG_Atencao_02.ID;
                else
                    myPdnfe_n2_pdtag_id = string.Empty;
            }
        }
        private string myPdnfe_n2_pdtag_id = string.Empty;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_02 = null;

        /// <summary>
        /// Level 3 tag, loaded from myPdnfe_n3_pdtag_id and written by Atualizar_TAG_Atencao with
        /// Nivel 3.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_03 {
            get {
                if (myTAG_Atencao_03 == null && !myPdnfe_n3_pdtag_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTAG_Atencao_03 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao);
                        myTAG_Atencao_03.ID = myPdnfe_n3_pdtag_id;
                        myTAG_Atencao_03.Carregar();
                    }
                    else
                    {
                        myTAG_Atencao_03 = new clsPre_DFe_NFe_Marcacoes(mySessao, myConexao.String_Conexao);
                        myTAG_Atencao_03.ID = myPdnfe_n3_pdtag_id;
                        myTAG_Atencao_03.Carregar();
                        myTAG_Atencao_03.Conexao.Fechar();
                    }
                }

                return myTAG_Atencao_03;
            }
            set {
                myTAG_Atencao_03 = value;
                if (value != null)
                    myPdnfe_n3_pdtag_id = myTAG_Atencao_03.ID;
                else
                    myPdnfe_n3_pdtag_id = string.Empty;
            }
        }
        private string myPdnfe_n3_pdtag_id = string.Empty;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_03 = null;

        /// <summary>
        /// Assigning this or the two observation properties below changes memory only. The matching
        /// Atualizar_Observacoes_ or Atualizar_Observacao_ method persists the text and then sets
        /// the property.
        /// </summary>
        public string Observacoes_Internas_Portaria {
            get; set;
        } = string.Empty;

        public string Observacoes_Internas_Recebimento {
            get; set;
        } = string.Empty;

        public string Observacoes_Cobranca {
            get; set;
        } = string.Empty;

        /// <summary>
        /// Converted from pdnfe_critico with Convert.ToBoolean; Atualizar_Criticidade persists it
        /// as SqlDbType.Bit.
        /// </summary>
        public bool Critico {
            get; set;
        } = false;

        /// <summary>
        /// DateTime.MinValue when the column is NULL; nothing in this class writes it.
        /// </summary>
        public DateTime SPED_Data_Validacao {
            get; private set;
        } = DateTime.MinValue;

        /// <summary>
        /// Lazy like the other sessions. Its setter only replaces the cached object and leaves
        /// myPdnfe_custom_sessa_id as loaded.
        /// </summary>
        public clsSessao Sessao_Customizacao {
            get {
                if (mySessao_Customizacao == null && myPdnfe_custom_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Customizacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Customizacao.ID = myPdnfe_custom_sessa_id;
                        mySessao_Customizacao.Carregar();
                    }
                    else
                    {
                        mySessao_Customizacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Customizacao.ID = myPdnfe_custom_sessa_id;
                        mySessao_Customizacao.Carregar();
                        mySessao_Customizacao.Conexao.Fechar();
                    }
                }

                return mySessao_Customizacao;
            }
            set => mySessao_Customizacao = value;
        }
        private string myPdnfe_custom_sessa_id = string.Empty;
        private clsSessao mySessao_Customizacao = null;

        /// <summary>
        /// Has no initializer, but default(DateTime) equals DateTime.MinValue. That matches what
        /// _Carregar_Campos assigns when pdnfe_custom_data is NULL.
        /// </summary>
        public DateTime Data_Customizacao {
            get; set;
        }

        #endregion

        #region Notificáveis

        #endregion

        #region Variáveis Internas

        #endregion

        #endregion

        #region Métodos

        #region Construtores

        public clsPre_DFe_NFe(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Públicos

        /// <summary>
        /// Reads the record whose key is ID and returns true when a row was found. Procedure errors
        /// pass through Erros.Traduzir_Erro before being rethrown. When no row comes back the
        /// properties keep their previous values, so a false result does not clear an object that
        /// was already loaded.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Carregar_ID");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is used, and _Carregar_Campos reads only its first row; any
            // extra rows are ignored.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }
            
            // The row count is captured before the DataSet is disposed on the next line.
            bool boRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            return boRetorno;
        }

        /// <summary>
        /// Copies row 0 into the object and marks it loaded. Text keys use ToString, so a NULL
        /// column becomes an empty string, which the lazy getters treat as no relation. Each cached
        /// related object is set to null beside its key, so after a reload the next property read
        /// fetches the object for the new key instead of the old one. Nullable dates map to
        /// DateTime.MinValue and a NULL invoice key to int.MinValue.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["pdnfe_id"].ToString();
            chNFe = dsQry.Tables[0].Rows[0]["pdnfe_chNFe"].ToString();
            // Each relation's key and cache are reset together on one line. Changing a key without
            // clearing its cache would keep returning the object for the previous key.
            myPdnfe_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_sessa_id"].ToString(); mySessao_Criacao = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_data_criacao"]);
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"].Equals(DBNull.Value)) Data_Validacao_Fiscal = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"]); else Data_Validacao_Fiscal = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"].Equals(DBNull.Value)) Data_Validacao_Portaria = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"]); else Data_Validacao_Portaria = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"].Equals(DBNull.Value)) Data_Validacao_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"]); else Data_Validacao_Recebimento = DateTime.MinValue;
            myPdnfe_fiscal_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_fiscal_sessa_id"].ToString(); mySessao_Validacao_Fiscal = null;
            myPdnfe_portaria_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_portaria_sessa_id"].ToString(); mySessao_Validacao_Portaria = null;
            myPdnfe_recebimento_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_recebimento_sessa_id"].ToString(); mySessao_Validacao_Recebimento = null;
            myPdnfe_site = dsQry.Tables[0].Rows[0]["pdnfe_site"].ToString(); myFilial = null;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"].Equals(DBNull.Value)) myPdnfe_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"]); else myPdnfe_fiin_id = int.MinValue; myNota_Fiscal_Terceiros = null;
            myPdnfe_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_cafl_fkey"].ToString(); myConta_Fluxo_Caixa = null;
            myPdnfe_proj_id = dsQry.Tables[0].Rows[0]["pdnfe_proj_id"].ToString(); myProjeto = null;
            myPdnfe_pdtcl_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtcl_id"].ToString(); myTipo_Coleta = null;
            myPdnfe_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtag_id"].ToString(); myTAG_Atencao_01 = null;
            myPdnfe_n2_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_n2_pdtag_id"].ToString(); myTAG_Atencao_02 = null;
            myPdnfe_n3_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_n3_pdtag_id"].ToString(); myTAG_Atencao_03 = null;
            Observacoes_Internas_Portaria = dsQry.Tables[0].Rows[0]["pdnfe_obs_portaria"].ToString();
            Observacoes_Internas_Recebimento = dsQry.Tables[0].Rows[0]["pdnfe_obs_recebimento"].ToString();
            Observacoes_Cobranca = dsQry.Tables[0].Rows[0]["pdnfe_obs_cobranca"].ToString();
            // Convert.ToBoolean throws on DBNull, so this column must hold a value; the same holds
            // for pdnfe_data_criacao and pdnfe_contador.
            Critico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pdnfe_critico"]);
            if (!dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"].Equals(DBNull.Value)) SPED_Data_Validacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"]); else SPED_Data_Validacao = DateTime.MinValue;
            mySessao_Customizacao = null; myPdnfe_custom_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_custom_sessa_id"].ToString();
            if (!dsQry.Tables[0].Rows[0]["pdnfe_custom_data"].Equals(DBNull.Value)) Data_Customizacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_custom_data"]); else Data_Customizacao = DateTime.MinValue;
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_contador"]);
        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Creates the record from chNFe, the branch and the current session, then stores the
        /// returned key in ID and marks the object loaded. Only those three values are sent. Every
        /// other property keeps its in-memory value until a later Carregar; for example,
        /// Data_Criacao is not filled by this method.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(chNFe))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("chNFe"));
            }
            // Reading Filial may itself run a query: if only the branch id is set, the getter
            // loads the branch before this null check.
            if (Filial == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Inserir");

            // Registered as a return parameter. After execution its value arrives in Retorno_Valor
            // and becomes ID as text; for example, a returned 42 gives ID "42".
            objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objQry.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, chNFe);
            objQry.Adicionar_Parametro("@pdnfe_site", SqlDbType.Char, Filial.ID);
            // The creating session is always the session this object was built with, not
            // Sessao_Criacao.
            objQry.Adicionar_Parametro("@pdnfe_sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
                ID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Static, so a caller can check for an existing key before building an instance. It uses
        /// the connection passed in and does not translate errors. It returns true only when the
        /// first table has a row whose first column converts to a number above zero; an empty table
        /// or a zero gives false.
        /// </summary>
        public static bool Existe_Chave(ConexaoSqlClient objConexao, string sChave)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Existe_Chave");

            objQry.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, sChave);

            objConexao.Carregar_Stored_Procedure(objQry);

            DataTable dtTable = objQry.Retorno_DataSet.Tables[0];

            return (dtTable.Rows.Count > 0) && Convert.ToInt32(dtTable.Rows[0][0]) > 0;
        }

        /// <summary>
        /// Links the given invoice in the database first, then makes sure the invoice is loaded and
        /// caches it with its ID. If the procedure throws, this object keeps its previous link. The
        /// invoice's ID is sent as the key, so it must be set before the call.
        /// </summary>
        public void Associar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Associar_Nota_Fiscal_Terceiros");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_fiin_id", SqlDbType.Int, objNota_Fiscal_Terceiros.ID);

            myConexao.Executar_Stored_Procedure(objQry);

            if (!objNota_Fiscal_Terceiros.Carregado)
            {
                // The invoice is pointed at this object's connection before Carregar, so its load
                // runs on the same connection.
                objNota_Fiscal_Terceiros.Conexao = myConexao;
                objNota_Fiscal_Terceiros.Carregar();
                // o objeto pode vir nulo do BD
                var _ = objNota_Fiscal_Terceiros?.Emitente?.Fornecedor;
                // The values are discarded; reading these properties only runs their getters now,
                // while the invoice is connected through myConexao.
                var __ = objNota_Fiscal_Terceiros?.Emitente?.Cliente;
                var ___ = objNota_Fiscal_Terceiros?.Modelo;
            }

            // Key and cache are set together, so the Nota_Fiscal_Terceiros getter returns this
            // instance without another query.
            myPdnfe_fiin_id = objNota_Fiscal_Terceiros.ID;
            myNota_Fiscal_Terceiros = objNota_Fiscal_Terceiros;
        }

        /// <summary>
        /// Records the current session against the fiscal release in the database.
        /// Sessao_Validacao_Fiscal and Data_Validacao_Fiscal keep their loaded values until the
        /// next Carregar, and errors are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Liberar_Documento_Fiscal()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Fiscal");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_fiscal_sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        public void Liberar_Entrada_Documento_Portaria()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Portaria");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_portaria_sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Exit counterpart for the gate. Its session column has no property in this class and is
        /// not read by _Carregar_Campos.
        /// </summary>
        public void Liberar_Saida_Documento_Portaria()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Saida_Documento_Portaria");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_portaria_saida_sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        public void Liberar_Documento_Recebimento()
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Recebimento");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_recebimento_sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Writes the account first and only then changes memory, so a failed procedure leaves the
        /// cached account as it was. Passing null clears the link: DBNull is sent, and both key and
        /// cache are emptied. A non-null account that is not yet loaded is loaded through this
        /// connection before being cached.
        /// </summary>
        public void Atualizar_Conta_Fluxo_Caixa(clsConta_Fluxo_Caixa objConta_Fluxo_Caixa)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Conta_Fluxo_Caixa");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);

            if (objConta_Fluxo_Caixa != null)
                objQry.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, objConta_Fluxo_Caixa.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objQry);

            if (objConta_Fluxo_Caixa != null)
            {
                if (!objConta_Fluxo_Caixa.Carregado)
                {
                    objConta_Fluxo_Caixa.Conexao = myConexao;
                    objConta_Fluxo_Caixa.Carregar();
                }

                myPdnfe_cafl_fkey = objConta_Fluxo_Caixa.ID;
                myConta_Fluxo_Caixa = objConta_Fluxo_Caixa;
            }
            else
            {
                myPdnfe_cafl_fkey = string.Empty;
                myConta_Fluxo_Caixa = null;
            }
        }

        /// <summary>
        /// Same write-then-cache sequence as Atualizar_Conta_Fluxo_Caixa. Here the project key is
        /// sent as SqlDbType.Int, while the account key goes as Char.
        /// </summary>
        public void Atualizar_Projeto(clsProjeto objProjeto)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Projeto");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);

            if (objProjeto != null)
                objQry.Adicionar_Parametro("@pdnfe_proj_id", SqlDbType.Int, objProjeto.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_proj_id", SqlDbType.Int, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objQry);

            if (objProjeto != null)
            {
                if (!objProjeto.Carregado)
                {
                    objProjeto.Conexao = myConexao;
                    objProjeto.Carregar();
                }

                myPdnfe_proj_id = objProjeto.ID;
                myProjeto = objProjeto;
            }
            else
            {
                myPdnfe_proj_id = string.Empty;
                myProjeto = null;
            }
        }

        /// <summary>
        /// Same write-then-cache sequence again, for the collection type, whose key is sent as
        /// SqlDbType.Int.
        /// </summary>
        public void Atualizar_Tipo_Coleta(clsPre_DFe_NFe_Tipo_Coleta objTipo_Coleta)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Tipo_Coleta");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);

            if (objTipo_Coleta != null)
                objQry.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, objTipo_Coleta.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objQry);

            if (objTipo_Coleta != null)
            {
                if (!objTipo_Coleta.Carregado)
                {
                    objTipo_Coleta.Conexao = myConexao;
                    objTipo_Coleta.Carregar();
                }

                myPdnfe_pdtcl_id = objTipo_Coleta.ID;
                myTipo_Coleta = objTipo_Coleta;
            }
            else
            {
                myPdnfe_pdtcl_id = string.Empty;
                myTipo_Coleta = null;
            }
        }

        public void Atualizar_TAG_Atencao(clsPre_DFe_NFe_Marcacoes objMarcacao, int Nivel)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_TAG_Atencao");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);

            if (objMarcacao != null)
                objQry.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, objMarcacao.ID);
            else
                objQry.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, DBNull.Value);

            objQry.Adicionar_Parametro("@nivel", SqlDbType.Int, Nivel);

            myConexao.Executar_Stored_Procedure(objQry);

            if (objMarcacao != null)
            {
                if (!objMarcacao.Carregado)
                {
                    objMarcacao.Conexao = myConexao;
                    objMarcacao.Carregar();
                }
                if (Nivel == 1)
                {
                    myPdnfe_pdtag_id = objMarcacao.ID;
                    myTAG_Atencao_01 = objMarcacao;
                }
                else if (Nivel == 2)
                {
                    myPdnfe_n2_pdtag_id = objMarcacao.ID;
                    myTAG_Atencao_02 = objMarcacao;
                }
                else if (Nivel == 3)
                {
                    myPdnfe_n3_pdtag_id = objMarcacao.ID;
                    myTAG_Atencao_03 = objMarcacao;
                }
            }
            else
            {
                if (Nivel == 1)
                {
                    myPdnfe_pdtag_id = string.Empty;
                    myTAG_Atencao_01 = null;
                }
                else if (Nivel == 2)
                {
                    myPdnfe_n2_pdtag_id = string.Empty;
                    myTAG_Atencao_02 = null;
                }
                else if (Nivel == 3)
                {
                    myPdnfe_n3_pdtag_id = string.Empty;
                    myTAG_Atencao_03 = null;
                }
            }
        }

        /// <summary>
        /// The property is updated only after the procedure returns, so a failure leaves the old
        /// text in memory.
        /// </summary>
        public void Atualizar_Observacoes_Portaria(string sObservacoes)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Portaria");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_obs_portaria", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objQry);
            Observacoes_Internas_Portaria = sObservacoes;
        }

        /// <summary>
        /// Same sequence for the receiving notes: persist, then copy to
        /// Observacoes_Internas_Recebimento.
        /// </summary>
        public void Atualizar_Observacoes_Recebimento(string sObservacoes)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Recebimento");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_obs_recebimento", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objQry);
            Observacoes_Internas_Recebimento = sObservacoes;
        }

        /// <summary>
        /// Same sequence for the billing note, stored in Observacoes_Cobranca once the procedure
        /// succeeds.
        /// </summary>
        public void Atualizar_Observacao_Cobranca(string sObservacoes)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacao_Cobranca");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_obs_cobranca", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objQry);
            Observacoes_Cobranca = sObservacoes;
        }

        /// <summary>
        /// Sent as a Bit; Critico changes only after the procedure succeeds.
        /// </summary>
        public void Atualizar_Criticidade(bool bCritico)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Criticidade");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_critico", SqlDbType.Bit, bCritico);
            myConexao.Executar_Stored_Procedure(objQry);
            Critico = bCritico;
        }

        /// <summary>
        /// Replaces the effective charges with the parcels the payment condition produces for the
        /// given base date and amount. Everything runs in one transaction on myConexao: the
        /// existing charges are reset, then one clsPre_DFe_NFe_Cobr_Dup_Efetivo is inserted per
        /// parcel. Any failure rolls back and rethrows, so the old charges survive. The inserts are
        /// built on myConexao, which places them inside this transaction.
        /// </summary>
        public void Atualizar_Condicao_Pagamento(clsCondicao_Pagamento objCondicao_Pagamento, DateTime dData_Base, decimal dValor)
        {
            try
            {
                myConexao.Transacao_Begin();

                // The reset runs before the parcels are computed, inside the transaction. An empty
                // parcel list therefore leaves the record with no effective charges after the
                // commit.
                Resetar_Cobrancas_Efetivas();
                List<clsCondicao_Pagamento_Parcela> lstParcelas = objCondicao_Pagamento.Pegar_Parcelas(dData_Base, dValor);

                foreach (clsCondicao_Pagamento_Parcela objParcela in lstParcelas)
                {
                    clsPre_DFe_NFe_Cobr_Dup_Efetivo objDuplicata = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);
                    // Each charge is bound to this object, so ID must already be set;
                    // Resetar_Cobrancas_Efetivas has already thrown if it is blank.
                    objDuplicata.Pre_DFe_NFe = this;
                    objDuplicata.Vencimento = objParcela.Vencimento;
                    objDuplicata.Valor = objParcela.Valor;
                    objDuplicata.Inserir();
                }

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Stores the file path in the database only; no property in this class holds it.
        /// </summary>
        public void Atualizar_Caminho_XML(string sArquivo)
        {
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Caminho_XML");

            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            objQry.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, sArquivo);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Throws on a blank ID before touching the database. It is called inside the cost-centre
        /// import transaction, so its effect is rolled back together with the inserts that follow
        /// it.
        /// </summary>
        public void Resetar_Centros_Custo()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Centros_Custo");
            objQry.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Used by Atualizar_Condicao_Pagamento before new charges are inserted. A blank ID throws
        /// here, which also triggers that method's rollback.
        /// </summary>
        public void Resetar_Cobrancas_Efetivas()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Cobranca_Efetiva");
            objQry.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Runs only in the database. The Data_Validacao_ properties and their sessions keep their
        /// loaded values until Carregar is called again.
        /// </summary>
        public void Resetar_Validacao_Datas()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Validacao_Datas");
            objQry.Adicionar_Parametro("@pdnfe_pdnfe_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(objQry);
        }

        /// <summary>
        /// Runs the delete procedure by ID with errors translated. The object keeps its fields and
        /// its loaded flag afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Excluir");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Loads the order if needed, then applies its account through Atualizar_Conta_Fluxo_Caixa.
        /// An order without an account therefore clears this record's account.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }

            Atualizar_Conta_Fluxo_Caixa(objPedido_Compra.Conta_Fluxo_Caixa);
        }

        /// <summary>
        /// Replaces this record's cost-centre splits with the order's. It runs the reset, then
        /// inserts one clsPre_DFe_NFe_Centro_Custo per split, carrying the centre and its
        /// percentage. An order with no splits leaves none after the commit.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }

            // If Resetar_Centros_Custo or any Inserir throws, the transaction is rolled back and
            // the exception reaches the caller.
            try
            {
                myConexao.Transacao_Begin();

                Resetar_Centros_Custo();

                foreach (clsCentro_Custo_Receita_Rateio objRateio in objPedido_Compra.Centros_Custo_Rateio)
                {
                    clsPre_DFe_NFe_Centro_Custo objRateio_DFe = new clsPre_DFe_NFe_Centro_Custo(mySessao, myConexao);
                    objRateio_DFe.Pre_DFe_NFe = this;
                    objRateio_DFe.Centro_Custo = objRateio.Centro_Custo_Receita;
                    objRateio_DFe.Percentual = objRateio.Percentual_Rateio;
                    objRateio_DFe.Inserir();
                }

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        public void Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
        }

        /// <summary>
        /// Fetches the amount and the issue date through two procedures, then passes them, with the
        /// order's payment condition, to Atualizar_Condicao_Pagamento. If a procedure returns no
        /// row, the defaults apply: a total of 0 and the current local time. A row with NULL in
        /// Total or pdnfe_ide_dhEmi makes the conversion throw.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }

            decimal dTotal = 0;
            Stored_Procedure objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Total_Cobranca");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            // Both reads run before, and outside, the transaction that
            // Atualizar_Condicao_Pagamento opens.
            myConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dTotal = Convert.ToDecimal(objQry.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }

            // For example, with no issue-date row the parcels are dated from DateTime.Now, so
            // their due dates depend on when the import runs.
            DateTime dEmissao = DateTime.Now;
            objQry = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Emissao");
            objQry.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objQry);

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dEmissao = Convert.ToDateTime(objQry.Retorno_DataSet.Tables[0].Rows[0]["pdnfe_ide_dhEmi"]);
            }

            Atualizar_Condicao_Pagamento(objPedido_Compra.Condicao_Pagamento, dEmissao, dTotal);
        }

        /// <summary>
        /// Loads the order once, so the four steps below find it loaded and skip their own
        /// Carregar. The steps run in a fixed order, and each commits on its own. If the payment
        /// step fails, the account and cost centres already applied stay in place.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }

            Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(objPedido_Compra);
        }
        #endregion

        #region Privados

        #endregion

        #endregion

    }
}
