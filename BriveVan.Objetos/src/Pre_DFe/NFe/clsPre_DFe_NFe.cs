/*
 * Wraps one database record, keyed by an integer ID and a chNFe key, and reads and changes it only
 * through stored procedures run on the connection the base class holds. Carregar fills the plain
 * fields and the stored foreign keys. Each related object (sessions, Filial, note, cash-flow
 * account, project, collection type, three attention tags) is built and loaded on first read and
 * cached until the next Carregar clears it. The Atualizar_, Liberar_ and Resetar_ methods each run
 * one procedure for the current ID. Importar_Parametros_de_Pedido_de_Compra copies settings from a
 * purchase order, partly inside transactions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe : ClasseBase
    {
        /// <summary>
        /// Kept as text although every procedure here receives it as SqlDbType.Int. Empty means no
        /// row has been loaded or inserted yet, and Carregar, the Resetar_ methods and Excluir
        /// throw when it is blank.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string chNFe { get; set; } = string.Empty;
        /// <summary>
        /// Raw key of the creating session, read from pdnfe_sessa_id. An empty value means there is
        /// no link, and Sessao_Criacao then returns null without running a query.
        /// </summary>
        private string myPdnfe_sessa_id = string.Empty; // cadastro
        /// <summary>
        /// DateTime.MinValue stands for no date. _Carregar_Campos writes it whenever the matching
        /// column is DBNull, except for Data_Criacao, which is converted directly.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Validacao_Fiscal { get; private set; } = DateTime.MinValue;
        public DateTime Data_Validacao_Portaria { get; private set; } = DateTime.MinValue;
        public DateTime Data_Validacao_Recebimento { get; private set; } = DateTime.MinValue;
        private string myPdnfe_fiscal_sessa_id = string.Empty; //fiscal
        private string myPdnfe_portaria_sessa_id = string.Empty; //portaria
        private string myPdnfe_recebimento_sessa_id = string.Empty; //recebimento
        /// <summary>
        /// The string keys from here down hold the raw column text read by _Carregar_Campos. An
        /// empty or whitespace value means no link, so the matching getter returns null without a
        /// query.
        /// </summary>
        private string myPdnfe_site = string.Empty;
        /// <summary>
        /// int.MinValue marks that no note is linked. _Carregar_Campos stores it when pdnfe_fiin_id
        /// is DBNull, and Nota_Fiscal_Terceiros skips loading while it holds.
        /// </summary>
        private int myPdnfe_fiin_id = int.MinValue;
        private string myPdnfe_cafl_fkey = string.Empty;
        private string myPdnfe_proj_id = string.Empty;
        private string myPdnfe_pdtcl_id = string.Empty;
        private string myPdnfe_pdtag_id = string.Empty;
        private string myPdnfe_n2_pdtag_id = string.Empty;
        private string myPdnfe_n3_pdtag_id = string.Empty;
        /// <summary>
        /// Caches for the lazy getters below; null means not loaded yet. _Carregar_Campos resets
        /// each one to null, so the next read fetches the object for the newly read key.
        /// </summary>
        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Validacao_Fiscal;
        private clsSessao mySessao_Validacao_Portaria;
        private clsSessao mySessao_Validacao_Recebimento;
        private clsFilial myFilial;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        private clsProjeto myProjeto;
        private clsPre_DFe_NFe_Tipo_Coleta myTipo_Coleta;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_01;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_02;
        private clsPre_DFe_NFe_Marcacoes myTAG_Atencao_03;
        public string Observacoes_Internas_Portaria { get; set; } = string.Empty;
        public string Observacoes_Internas_Recebimento { get; set; } = string.Empty;
        public string Observacoes_Cobranca { get; set; } = string.Empty;
        public DateTime SPED_Data_Validacao { get; private set; } = DateTime.MinValue;
        public bool Critico { get; set; }
        private string myPdnfe_custom_sessa_id = string.Empty;
        private clsSessao mySessao_Customizacao;

        /// <summary>
        /// Every related-object getter below follows this pattern. When the cache is empty and the
        /// key is set, it builds the object, gives it the key, calls its Carregar and keeps it.
        /// Later reads return the cached instance with no query.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Only an exactly empty key skips the load in the session getters. A
                // whitespace-only key still builds a session and loads it.
                if (mySessao_Criacao == null && myPdnfe_sessa_id != string.Empty)
                {
                    // With an open connection the new object shares myConexao, so its load runs
                    // there. Otherwise it opens its own connection from the connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Sessions are built from myUsuario, whereas the other related objects
                        // below are built from mySessao.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myPdnfe_sessa_id;
                        mySessao_Criacao.Carregar();
                        // The object opened its own connection from the string, so that connection
                        // is closed right after the load. The cached session is left holding the
                        // closed connection.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        /// <summary>
        /// Read from pdnfe_contador on each Carregar; nothing in this class changes it.
        /// </summary>
        public int Contador { get; private set; }
        /// <summary>
        /// Same lazy pattern, keyed by myPdnfe_fiscal_sessa_id. Only _Carregar_Campos sets that
        /// key, so after Liberar_Documento_Fiscal this stays as it was until Carregar runs again.
        /// </summary>
        public clsSessao Sessao_Validacao_Fiscal
        {
            get
            {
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
        /// <summary>
        /// Lazy session for the portaria validation, keyed by myPdnfe_portaria_sessa_id.
        /// Liberar_Entrada_Documento_Portaria does not refresh it; only a later Carregar does.
        /// </summary>
        public clsSessao Sessao_Validacao_Portaria
        {
            get
            {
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
        /// <summary>
        /// Lazy session for the recebimento validation, keyed by myPdnfe_recebimento_sessa_id and
        /// refreshed only through Carregar.
        /// </summary>
        public clsSessao Sessao_Validacao_Recebimento
        {
            get
            {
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
        /// <summary>
        /// Lazy Filial keyed by myPdnfe_site. Inserir reads this property, so a record whose site
        /// key is known but whose Filial was never read gets its Filial fetched there.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // A blank or whitespace key counts as no Filial, so the getter returns null and
                // Inserir rejects the record.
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
            // Setting keeps the key in step with the object. Assigning a Filial whose ID is "03"
            // stores "03" in myPdnfe_site; assigning null stores an empty string, so later reads
            // return null.
            set
            {
                myFilial = value;
                if (value != null)
                    myPdnfe_site = myFilial.ID;
                else
                    myPdnfe_site = string.Empty;
            }
        }
        /// <summary>
        /// Lazy note keyed by the integer myPdnfe_fiin_id. int.MinValue means none, so a DBNull
        /// column ends up as null here.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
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
        /// <summary>
        /// Lazy cash-flow account keyed by myPdnfe_cafl_fkey. The setter changes only this object,
        /// while Atualizar_Conta_Fluxo_Caixa also writes the link to the database.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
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
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    myPdnfe_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    myPdnfe_cafl_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Lazy project keyed by myPdnfe_proj_id. The setter changes only this object;
        /// Atualizar_Projeto writes the link to the database.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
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
            set
            {
                myProjeto = value;
                if (value != null)
                    myPdnfe_proj_id = myProjeto.ID;
                else
                    myPdnfe_proj_id = string.Empty;
            }
        }
        /// <summary>
        /// Lazy collection type keyed by myPdnfe_pdtcl_id. It is set locally here, or written to
        /// the database through Atualizar_Tipo_Coleta.
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta Tipo_Coleta
        {
            get
            {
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
            set
            {
                myTipo_Coleta = value;
                if (value != null)
                    myPdnfe_pdtcl_id = myTipo_Coleta.ID;
                else
                    myPdnfe_pdtcl_id = string.Empty;
            }
        }
        /// <summary>
        /// First of three attention-tag slots, keyed by myPdnfe_pdtag_id; Atualizar_TAG_Atencao
        /// updates it for Nivel 1.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_01
        {
            get
            {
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
            set
            {
                myTAG_Atencao_01 = value;
                if (value != null)
                    myPdnfe_pdtag_id = myTAG_Atencao_01.ID;
                else
                    myPdnfe_pdtag_id = string.Empty;
            }
        }
        /// <summary>
        /// Second tag slot, keyed by myPdnfe_n2_pdtag_id; Atualizar_TAG_Atencao updates it for
        /// Nivel 2.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_02
        {
            get
            {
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
            set
            {
                myTAG_Atencao_02 = value;
                if (value != null)
                    myPdnfe_n2_pdtag_id = myTAG_Atencao_02.ID;
                else
                    myPdnfe_n2_pdtag_id = string.Empty;
            }
        }
        /// <summary>
        /// Third tag slot, keyed by myPdnfe_n3_pdtag_id; Atualizar_TAG_Atencao updates it for Nivel
        /// 3.
        /// </summary>
        public clsPre_DFe_NFe_Marcacoes TAG_Atencao_03
        {
            get
            {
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
            set
            {
                myTAG_Atencao_03 = value;
                if (value != null)
                    myPdnfe_n3_pdtag_id = myTAG_Atencao_03.ID;
                else
                    myPdnfe_n3_pdtag_id = string.Empty;
            }
        }
        /// <summary>
        /// Lazy session keyed by myPdnfe_custom_sessa_id, using the same exact-empty test as the
        /// other session getters.
        /// </summary>
        public clsSessao Sessao_Customizacao
        {
            get
            {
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
            // Assignment replaces only the cached object; myPdnfe_custom_sessa_id keeps its value.
            // The next Carregar discards whatever was assigned.
            set
            {
                mySessao_Customizacao = value;
            }
        }
        /// <summary>
        /// Read from pdnfe_custom_data, or DateTime.MinValue when that column is DBNull.
        /// </summary>
        public DateTime Data_Customizacao { get; set; }

        /// <summary>
        /// All three constructors pass their arguments to ClasseBase, which provides the inherited
        /// mySessao, myUsuario, myConexao and myCarregado used throughout. This one takes only the
        /// session.
        /// </summary>
        public clsPre_DFe_NFe(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Variant given a connection string. The lazy getters test myConexao.Estado_Conexao to
        /// choose between sharing the connection and opening their own.
        /// </summary>
        public clsPre_DFe_NFe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Variant given an existing ConexaoSqlClient. The methods here run all their procedures on
        /// it, and the import methods open their transactions on it.
        /// </summary>
        public clsPre_DFe_NFe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads the row for ID and returns true if one is found. With no row the fields keep their
        /// previous values and the result is false.
        /// </summary>
        public bool Carregar()
        {
            // Checked before any query: a new instance whose ID is still empty throws here instead
            // of calling the procedure.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Carregar_ID");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);

            // Procedure failures are rethrown through Erros.Traduzir_Erro, the same wrapping used
            // for the missing-field error above.
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Tabela_Por_Indice);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Only the first table of the result is read, and only its first row is copied.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // The row count is taken before Dispose, so the return value needs nothing from the
            // DataSet afterwards.
            bool result = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return result;
        }

        /// <summary>
        /// Copies the first row into the fields. Each stored key is paired with clearing its cached
        /// object, so after a reload that changes a link the getters never return the object for
        /// the old key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // String columns go through ToString, so a DBNull column becomes an empty string,
            // which the getters treat as no link.
            ID = dsQry.Tables[0].Rows[0]["pdnfe_id"].ToString();
            chNFe = dsQry.Tables[0].Rows[0]["pdnfe_chNFe"].ToString();
            myPdnfe_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_sessa_id"].ToString();
            mySessao_Criacao = null;
            // Unlike the optional dates below, the creation date is converted with no DBNull
            // check.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_data_criacao"]);            
            // Optional stage dates: a DBNull column maps to DateTime.MinValue, which is how this
            // object reports a stage that has no date.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"].Equals(DBNull.Value))
                Data_Validacao_Fiscal = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_fiscal_data"]);
            else
                Data_Validacao_Fiscal = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"].Equals(DBNull.Value))
                Data_Validacao_Portaria = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_portaria_data"]);
            else
                Data_Validacao_Portaria = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"].Equals(DBNull.Value))
                Data_Validacao_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_recebimento_data"]);
            else
                Data_Validacao_Recebimento = DateTime.MinValue;
            myPdnfe_fiscal_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_fiscal_sessa_id"].ToString();
            mySessao_Validacao_Fiscal = null;
            myPdnfe_portaria_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_portaria_sessa_id"].ToString();
            mySessao_Validacao_Portaria = null;
            myPdnfe_recebimento_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_recebimento_sessa_id"].ToString();
            mySessao_Validacao_Recebimento = null;
            myPdnfe_site = dsQry.Tables[0].Rows[0]["pdnfe_site"].ToString();
            myFilial = null;
            // The note key is an int, so DBNull maps to the int.MinValue marker instead of an
            // empty string.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"].Equals(DBNull.Value))
                myPdnfe_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_fiin_id"]);
            else
                myPdnfe_fiin_id = int.MinValue;
            myNota_Fiscal_Terceiros = null;
            myPdnfe_cafl_fkey = dsQry.Tables[0].Rows[0]["pdnfe_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            myPdnfe_proj_id = dsQry.Tables[0].Rows[0]["pdnfe_proj_id"].ToString();
            myProjeto = null;
            myPdnfe_pdtcl_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtcl_id"].ToString();
            myTipo_Coleta = null;
            myPdnfe_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_pdtag_id"].ToString();
            myTAG_Atencao_01 = null;
            myPdnfe_n2_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_n2_pdtag_id"].ToString();
            myTAG_Atencao_02 = null;
            myPdnfe_n3_pdtag_id = dsQry.Tables[0].Rows[0]["pdnfe_n3_pdtag_id"].ToString();
            myTAG_Atencao_03 = null;
            Observacoes_Internas_Portaria = dsQry.Tables[0].Rows[0]["pdnfe_obs_portaria"].ToString();
            Observacoes_Internas_Recebimento = dsQry.Tables[0].Rows[0]["pdnfe_obs_recebimento"].ToString();
            Observacoes_Cobranca = dsQry.Tables[0].Rows[0]["pdnfe_obs_cobranca"].ToString();
            // Converted without a DBNull check, like pdnfe_contador at the end.
            Critico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pdnfe_critico"]);
            if (!dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"].Equals(DBNull.Value))
                SPED_Data_Validacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_sped_data_validacao"]);
            else
                SPED_Data_Validacao = DateTime.MinValue;
            mySessao_Customizacao = null;
            myPdnfe_custom_sessa_id = dsQry.Tables[0].Rows[0]["pdnfe_custom_sessa_id"].ToString();
            if (!dsQry.Tables[0].Rows[0]["pdnfe_custom_data"].Equals(DBNull.Value))
                Data_Customizacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_custom_data"]);
            else
                Data_Customizacao = DateTime.MinValue;
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_contador"]);
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Creates the row from chNFe, the Filial's ID and the current session's ID, then takes the
        /// new key from the procedure's return value. The other fields keep their in-memory values
        /// until Carregar is called.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(chNFe))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("chNFe"));
            // Reading Filial can itself run a query when only the site key is known. Null here
            // means neither an object nor a key was set.
            if (Filial == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Inserir");
            // Return parameter that receives the new integer key, read after execution through
            // Retorno_Valor.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, chNFe, false);
            objSP.Adicionar_Parametro("@pdnfe_site", SqlDbType.Char, Filial.ID, false);
            // The creator is the session this object was built with, not Sessao_Criacao, whose key
            // is still empty on a new record.
            objSP.Adicionar_Parametro("@pdnfe_sessa_id", SqlDbType.Int, mySessao.ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // From here on ID holds the new key and myCarregado is true, so the Atualizar_ and
                // Liberar_ methods can address this row.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Static, so a chNFe can be tested without building an instance. If no row comes back, or
        /// the first cell is 0, the result is false; any positive value gives true. Errors are not
        /// wrapped through Erros.Traduzir_Erro.
        /// </summary>
        public static bool Existe_Chave(ConexaoSqlClient objConexao, string sChave)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Existe_Chave");
            objSP.Adicionar_Parametro("@pdnfe_chNFe", SqlDbType.VarChar, sChave, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            DataTable objTable = objSP.Retorno_DataSet.Tables[0];
            return (objTable.Rows.Count > 0 && Convert.ToInt32(objTable.Rows[0][0]) > 0);
        }

        /// <summary>
        /// Writes the link to the database first and updates local state only after the procedure
        /// returns. A failing call leaves myPdnfe_fiin_id and the cached note as they were.
        /// </summary>
        public void Associar_Nota_Fiscal_Terceiros(clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Associar_Nota_Fiscal_Terceiros");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_fiin_id", SqlDbType.Int, objNota_Fiscal_Terceiros.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
            // An unloaded note is given this object's connection before loading, so its query runs
            // on myConexao instead of a connection of its own.
            if (!objNota_Fiscal_Terceiros.Carregado)
            {
                objNota_Fiscal_Terceiros.Conexao = myConexao;
                objNota_Fiscal_Terceiros.Carregar();
                // The results are discarded, and the null-conditional operators stop at the first
                // null. These lines matter only for what the Emitente, Fornecedor, Cliente and
                // Modelo getters do when run now, while the note holds this connection.
                _ = objNota_Fiscal_Terceiros?.Emitente?.Fornecedor;
                _ = objNota_Fiscal_Terceiros?.Emitente?.Cliente;
                _ = objNota_Fiscal_Terceiros?.Modelo;
            }
            // Both the key and the cache are set, so the Nota_Fiscal_Terceiros getter returns this
            // instance without a new query.
            myPdnfe_fiin_id = objNota_Fiscal_Terceiros.ID;
            myNota_Fiscal_Terceiros = objNota_Fiscal_Terceiros;
        }

        /// <summary>
        /// Records fiscal validation under the current session's ID. Neither Data_Validacao_Fiscal
        /// nor the fiscal session key is refreshed here; they show the new values only after
        /// Carregar.
        /// </summary>
        public void Liberar_Documento_Fiscal()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Fiscal");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_fiscal_sessa_id", SqlDbType.Int, mySessao.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Records the portaria entry under the current session's ID. Local dates and keys are left
        /// untouched.
        /// </summary>
        public void Liberar_Entrada_Documento_Portaria()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Portaria");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_portaria_sessa_id", SqlDbType.Int, mySessao.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public

        void Liberar_Saida_Documento_Portaria()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Saida_Documento_Portaria");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_portaria_saida_sessa_id", SqlDbType.Int, mySessao.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Records recebimento validation under the current session; the local fields are refreshed
        /// only by Carregar.
        /// </summary>
        public void Liberar_Documento_Recebimento()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Liberar_Documento_Recebimento");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_recebimento_sessa_id", SqlDbType.Int, mySessao.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Sets or clears the record's cash-flow account. A null argument sends DBNull to clear the
        /// column, then empties the local key and cache. Otherwise the account is loaded if needed
        /// and stored as both key and cache.
        /// </summary>
        public void Atualizar_Conta_Fluxo_Caixa(clsConta_Fluxo_Caixa objConta_Fluxo_Caixa)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Conta_Fluxo_Caixa");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            if (objConta_Fluxo_Caixa != null)
                objSP.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, objConta_Fluxo_Caixa.ID, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_cafl_fkey", SqlDbType.Char, DBNull.Value, false);
            // Local fields change only after this call succeeds, so an exception from the
            // procedure leaves the previous account in place.
            myConexao.Executar_Stored_Procedure(objSP);
            if (objConta_Fluxo_Caixa != null)
            {
                // An unloaded account is given this connection and loaded, so the cached object is
                // already filled when the Conta_Fluxo_Caixa getter returns it.
                if(!objConta_Fluxo_Caixa.Carregado)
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
        /// Same sequence as Atualizar_Conta_Fluxo_Caixa, applied to the project link. The key is
        /// sent as Int here rather than Char.
        /// </summary>
        public void Atualizar_Projeto(clsProjeto objProjeto)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Projeto");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            if (objProjeto != null)
                objSP.Adicionar_Parametro("@pdnfe_proj_id", SqlDbType.Int, objProjeto.ID, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_proj_id", SqlDbType.Int, DBNull.Value, false);
            myConexao.Executar_Stored_Procedure(objSP);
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
        /// Same sequence for the collection type: a null argument clears the column with DBNull and
        /// empties the local key and cache.
        /// </summary>
        public void Atualizar_Tipo_Coleta(clsPre_DFe_NFe_Tipo_Coleta objTipo_Coleta)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Tipo_Coleta");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            if (objTipo_Coleta != null)
                objSP.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, objTipo_Coleta.ID, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_pdtcl_id", SqlDbType.Int, DBNull.Value, false);
            myConexao.Executar_Stored_Procedure(objSP);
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
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_TAG_Atencao");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            if (objMarcacao != null)
                objSP.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, objMarcacao.ID, false);
            else
                objSP.Adicionar_Parametro("@pdnfe_pdtag_id", SqlDbType.Int, DBNull.Value, false);
            objSP.Adicionar_Parametro("@nivel", SqlDbType.Int, Nivel, false);
            myConexao.Executar_Stored_Procedure(objSP);
            if (objMarcacao != null)
            {
                if (!objMarcacao.Carregado)
                {
                    objMarcacao.Conexao = myConexao;
                    objMarcacao.Carregar();
                }
                // The local slot is updated only after the database call and the optional load, so
                // TAG_Atencao_01 to 03 match what was written.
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
        /// Writes the portaria notes, then copies them to Observacoes_Internas_Portaria. If the
        /// procedure throws, the property keeps its old text.
        /// </summary>
        public void Atualizar_Observacoes_Portaria(string sObservacoes)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Portaria");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_obs_portaria", SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(objSP);
            Observacoes_Internas_Portaria = sObservacoes;
        }

        /// <summary>
        /// Same write-then-copy order for the recebimento notes.
        /// </summary>
        public void Atualizar_Observacoes_Recebimento(string sObservacoes)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacoes_Recebimento");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_obs_recebimento", SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(objSP);
            Observacoes_Internas_Recebimento = sObservacoes;
        }

        /// <summary>
        /// Same order for the cobrança note, copied to Observacoes_Cobranca.
        /// </summary>
        public void Atualizar_Observacao_Cobranca(string sObservacoes)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Observacao_Cobranca");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_obs_cobranca", SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(objSP);
            Observacoes_Cobranca = sObservacoes;
        }

        /// <summary>
        /// Sends the flag as a Bit and sets Critico only after the procedure succeeds.
        /// </summary>
        public void Atualizar_Criticidade(bool bCritico)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Criticidade");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_critico", SqlDbType.Bit, bCritico, false);
            myConexao.Executar_Stored_Procedure(objSP);
            Critico = bCritico;
        }

        /// <summary>
        /// Replaces the effective charges with the installments of a payment condition. Inside one
        /// transaction it deletes the existing charges, asks the condition for installments from
        /// the base date and total, and inserts one charge per installment. Any exception rolls
        /// everything back and is rethrown, so the old charges survive a failed run.
        /// </summary>
        public void Atualizar_Condicao_Pagamento(clsCondicao_Pagamento objCondicao_Pagamento, DateTime dData_Base, decimal dValor)
        {
            try
            {
                myConexao.Transacao_Begin();

                // Deletion comes first and inside the same transaction, so a failure while
                // inserting restores the deleted charges on rollback. It throws when ID is blank,
                // before anything is deleted.
                Resetar_Cobrancas_Efetivas();

                // Pegar_Parcelas receives dData_Base and dValor. If it returns an empty list, the
                // record has no effective charges after the commit.
                List<clsCondicao_Pagamento_Parcela> objParcelas_Base = objCondicao_Pagamento.Pegar_Parcelas(dData_Base, dValor);

                foreach (clsCondicao_Pagamento_Parcela objParcela_Base in objParcelas_Base)
                {
                    // Each charge is built on myConexao, so its Inserir runs inside the open
                    // transaction.
                    clsPre_DFe_NFe_Cobr_Dup_Efetivo objCobranca_Efetiva = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(mySessao, myConexao);
                    objCobranca_Efetiva.Pre_DFe_NFe = this;
                    objCobranca_Efetiva.Vencimento = objParcela_Base.Vencimento;
                    objCobranca_Efetiva.Valor = objParcela_Base.Valor;
                    objCobranca_Efetiva.Inserir();
                }
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // The rollback also covers failures in Pegar_Parcelas, and the bare throw keeps
                // the original exception and stack trace.
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Stores the XML path for this row; no field of this class keeps it.
        /// </summary>
        public void Atualizar_Caminho_XML(string sArquivo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Atualizar_Caminho_XML");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@pdnfe_caminho_xml", SqlDbType.VarChar, sArquivo, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Removes this record's cost-centre allocations.
        /// Importar_Parametros_de_Pedido_de_Compra_Centros_Custo calls it inside its transaction
        /// before inserting new ones.
        /// </summary>
        public void Resetar_Centros_Custo()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            Stored_Procedure objSP = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Centros_Custo");
            objSP.Adicionar_Parametro("@pdacc_pdnfe_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Removes this record's effective charges. Atualizar_Condicao_Pagamento calls it inside
        /// its transaction before inserting new ones.
        /// </summary>
        public void Resetar_Cobrancas_Efetivas()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            Stored_Procedure objSP = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Cobranca_Efetiva");
            objSP.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Clears the validation dates for this record in the database. The local Data_Validacao_
        /// properties keep their values until Carregar.
        /// </summary>
        public void Resetar_Validacao_Datas()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            Stored_Procedure objSP = new Stored_Procedure("sp_Pre_DFe_NFe_Resetar_Validacao_Datas");
            objSP.Adicionar_Parametro("@pdnfe_pdnfe_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes the row, wrapping procedure errors through Erros.Traduzir_Erro. ID and the other
        /// fields stay set on this instance afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            else
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Excluir");
                objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
                try
                {
                    myConexao.Executar_Stored_Procedure(objSP);
                }
                catch (Exception erro)
                {
                    throw Erros.Traduzir_Erro(erro);
                }
            }
        }

        /// <summary>
        /// Loads the purchase order on this connection if needed and copies its cash-flow account.
        /// A null account on the order clears this record's account.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // Runs outside any transaction, so its change is committed independently of the later
            // import steps.
            Atualizar_Conta_Fluxo_Caixa(objPedido_Compra.Conta_Fluxo_Caixa);
        }

        /// <summary>
        /// Replaces the cost-centre allocations with those of the purchase order. Inside one
        /// transaction it deletes the current allocations and inserts one per Centros_Custo_Rateio
        /// entry, copying its centre and percentage. Any failure rolls back and rethrows, so the
        /// old allocations survive.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            try
            {
                myConexao.Transacao_Begin();
                Resetar_Centros_Custo();
                foreach (clsCentro_Custo_Receita_Rateio objCentro_Custo_Receita_Rateio in objPedido_Compra.Centros_Custo_Rateio)
                {
                    // Built on myConexao, so its Inserir joins the open transaction.
                    clsPre_DFe_NFe_Centro_Custo objCentro_Custo_Rateio = new clsPre_DFe_NFe_Centro_Custo(mySessao, myConexao);
                    objCentro_Custo_Rateio.Pre_DFe_NFe = this;
                    objCentro_Custo_Rateio.Centro_Custo = objCentro_Custo_Receita_Rateio.Centro_Custo_Receita;
                    objCentro_Custo_Rateio.Percentual = objCentro_Custo_Receita_Rateio.Percentual_Rateio;
                    objCentro_Custo_Rateio.Inserir();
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
        /// Only makes sure the purchase order is loaded on this connection; no field or row of this
        /// record changes here.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
        }

        /// <summary>
        /// Rebuilds the effective charges from the purchase order's payment condition. The total
        /// comes from the first procedure and the base date from the record's emission date.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // Starts at 0, so when the total query returns no row the installments are computed
            // over zero.
            decimal dDecimal = new decimal();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Total_Cobranca");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dDecimal = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }
            // Starts at the current time, which serves as the base date when the emission query
            // returns no row.
            DateTime Data_Base = DateTime.Now;
            objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento_Pegar_Emissao");
            objSP.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Data_Base = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["pdnfe_ide_dhEmi"]);
            }
            // This call opens its own transaction for replacing the charges; the two lookups above
            // run outside it.
            Atualizar_Condicao_Pagamento(objPedido_Compra.Condicao_Pagamento, Data_Base, dDecimal);
        }

        /// <summary>
        /// Loads the purchase order once here, so each step below finds it loaded and skips
        /// reloading it.
        /// </summary>
        public void Importar_Parametros_de_Pedido_de_Compra(clsPedido_Compra objPedido_Compra)
        {
            if (!objPedido_Compra.Carregado)
            {
                objPedido_Compra.Conexao = myConexao;
                objPedido_Compra.Carregar();
            }
            // Only the first step runs outside a transaction; the two later steps commit their
            // own. An exception in a later step stops the rest and leaves the earlier steps'
            // changes in the database.
            Importar_Parametros_de_Pedido_de_Compra_Fluxo_Caixa(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Centros_Custo(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Tipo_Coleta(objPedido_Compra);
            Importar_Parametros_de_Pedido_de_Compra_Condicao_Pagamento(objPedido_Compra);
        }
    }
}
