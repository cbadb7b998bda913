using EVRANO;
using CALTARIX;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{

    /// <summary>
    /// Representa uma invoice diretamente apontada no banco de dados e não através da view. Como parâmetro para carregar a invoice, será utilizado o ID da invoice e referenciado como para preencher o texto do campo da invoice.
    /// </summary>
    public class clsInvoice : ClasseBase
    {

        #region CampoID

        /// <summary>
        /// ID has no initializer and starts as null. Every check uses IsNullOrWhiteSpace, so null
        /// and blank both mean the invoice is not yet saved.
        /// </summary>
        public string ID { get; set; }

        #endregion
        #region CampoNumero

        /// <summary>
        /// Número da Invoice
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        #endregion
        #region CampoTipo_Transporte

        /// <summary>
        /// Tipo de transporte do produto. Ex: Terrestre, Aereo, etc. O campo deverá ser inicializado preenchido conforme o enum interno: Invo_tipo_transporte
        /// </summary>
        public string Tipo_Transporte { get; set; } = string.Empty;

        #endregion
        #region CampoLocal_Partida

        /// <summary>
        /// Local de partida do produto. Ex: São Paulo, Shenzen, etc. O campo inicializado deverá ser preenchido conforme o enum interno: Invo_local_partida
        /// </summary>
        public string Local_Partida { get; set; } = string.Empty;

        #endregion
        #region CampoEmissao

        /// <summary>
        /// Data de emissão da invoice.
        /// </summary>
        public DateTime Emissao { get; set; } = DateTime.MinValue;

        #endregion
        #region CampoEntrega_Logradouro

        /// <summary>
        /// Logradouro do endereço de entrega.
        /// </summary>
        public string Entrega_Logradouro { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Numero

        /// <summary>
        /// Número do estabelecimento no endereço de entrega
        /// </summary>
        public string Entrega_Numero { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Complemento

        /// <summary>
        /// Complemento do estabelecimento no endereço de entrega.
        /// </summary>
        public string Entrega_Complemento { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Bairro

        /// <summary>
        /// Bairro do endereço de entrega
        /// </summary>
        public string Entrega_Bairro { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Cidade

        /// <summary>
        /// Cidade do endereço de entrega.
        /// </summary>
        public string Entrega_Cidade { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Pais

        /// <summary>
        /// País do endereço de entrega.
        /// </summary>
        public string Entrega_Pais { get; set; } = string.Empty;

        #endregion
        #region CampoEntrega_Zip

        /// <summary>
        /// CEP de acordo com o país do endereço de entrega.
        /// </summary>
        public string Entrega_Zip { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Logradouro

        /// <summary>
        /// Logradouro do endereço de cobrança
        /// </summary>
        public string Cobranca_Logradouro { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Numero

        /// <summary>
        /// Número do estabelecimento no endereço de cobrança
        /// </summary>
        public string Cobranca_Numero { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Complemento

        /// <summary>
        /// Complemento do estabelecimento no endereço de cobrança
        /// </summary>
        public string Cobranca_Complemento { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Bairro

        /// <summary>
        /// Bairro do endereço de cobrança.
        /// </summary>
        public string Cobranca_Bairro { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Cidade

        /// <summary>
        /// Cidade do endereço de cobrança. Campo informado de acordo com o tipo de cobrança.
        /// </summary>
        public string Cobranca_Cidade { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Pais

        /// <summary>
        /// País do endereço de cobrança.
        /// </summary>
        public string Cobranca_Pais { get; set; } = string.Empty;

        #endregion
        #region CampoCobranca_Zip

        /// <summary>
        /// CEP do endereço de cobrança de acordo com as regras do país.
        /// </summary>
        public string Cobranca_Zip { get; set; } = string.Empty;

        #endregion

        #region CampoInvoi_entrega_cont_id

        /// <summary>
        /// Raw key of the delivery contact. Salvar uses this key, not the object. The object in
        /// Contato_Entrega is only built from it when read.
        /// </summary>
        private string myInvoi_entrega_cont_id = string.Empty;

        #endregion
        #region Obj_Contato_Entrega

        private clsContato myContato_Entrega = null;
        /// <summary>
        /// Carrega o objeto de contato de entrega na tabela evveria.contato.
        /// </summary>
        public clsContato Contato_Entrega

        {

            get
            {

                // Loads only when nothing is cached and a key exists. Without a key the getter
                // returns null and never queries.
                if (myContato_Entrega == null && !myInvoi_entrega_cont_id.IsNullOrWhiteSpace())
                {

                    // An open connection is shared with the contact. Otherwise the contact gets
                    // its own connection from the connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myContato_Entrega = new clsContato(mySessao, myConexao);
                        myContato_Entrega.ID = myInvoi_entrega_cont_id;
                        myContato_Entrega.Carregar();

                    }
                    else
                    {

                        myContato_Entrega = new clsContato(mySessao, myConexao.String_Conexao);
                        myContato_Entrega.ID = myInvoi_entrega_cont_id;
                        myContato_Entrega.Carregar();
                        // Only the contact's own connection is closed here. The loaded data stays
                        // in the object, and the invoice's connection is untouched.
                        myContato_Entrega.Conexao.Fechar();
                    }

                }

                return myContato_Entrega;

            }
            set
            {

                // The setter keeps the object and the key in step. Assigning null clears the key,
                // so Salvar then sends NULL for the contact.
                myContato_Entrega = value;

                // The key is copied from the contact's ID at assignment time. A contact saved
                // later does not update it, and a contact with a blank ID leaves no link.
                if (value != null)

                    myInvoi_entrega_cont_id = myContato_Entrega.ID;

                else

                    myInvoi_entrega_cont_id = string.Empty;

            }

        }

        #endregion

        #region CampoInvoi_cobranca_cont_id

        /// <summary>
        /// Raw key of the billing contact. It is handled the same way as the delivery contact key.
        /// </summary>
        private string myInvoi_cobranca_cont_id = string.Empty;

        #endregion
        #region Obj_Contato_Cobranca

        private clsContato myContato_Cobranca = null;
        /// <summary>
        /// Carrega o objeto de contato de cobrança na tabela evveria.contato.
        /// </summary>
        public clsContato Contato_Cobranca

        {
            get
            {

                // This getter has the same lazy-load rule as Contato_Entrega: a cached object or
                // an empty key means no query.
                if (myContato_Cobranca == null && !myInvoi_cobranca_cont_id.IsNullOrWhiteSpace())
                {

                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myContato_Cobranca = new clsContato(mySessao, myConexao);
                        myContato_Cobranca.ID = myInvoi_cobranca_cont_id;
                        myContato_Cobranca.Carregar();

                    }
                    else
                    {

                        myContato_Cobranca = new clsContato(mySessao, myConexao.String_Conexao);
                        myContato_Cobranca.ID = myInvoi_cobranca_cont_id;
                        myContato_Cobranca.Carregar();
                        // This closes the connection opened just for this contact. The invoice's
                        // own connection is left alone.
                        myContato_Cobranca.Conexao.Fechar();
                    }

                }

                return myContato_Cobranca;

            }
            set
            {

                myContato_Cobranca = value;

                // Assigning null here clears the billing link, so NULL is saved for the billing
                // contact.
                if (value != null)

                    myInvoi_cobranca_cont_id = myContato_Cobranca.ID;

                else

                    myInvoi_cobranca_cont_id = string.Empty;

            }

        }

        #endregion

        #region Solicitacoes
        private List<clsPedido_Venda_Solicitacao_Liberacao> mySolicitacoes_Liberacao;

        /// <summary>
        /// Solicitações de liberação de pedidos utilizadas pela invoice
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao> Solicitacoes_Liberacao

        {

            get
            {

                // The list is loaded once, on first read, and then cached. Carregar and
                // Carregar_Por_Numero do not clear it, so it stays tied to the ID current at first
                // read.
                if (mySolicitacoes_Liberacao == null)

                    _Carregar_Solicitacoes();

                // There is no setter. Callers receive the cached list itself, so any changes they
                // make stay in memory only.
                return mySolicitacoes_Liberacao;

            }

        }
        #endregion

        #region CampoObservacoes_Gerais

        /// <summary>
        /// Observações gerais sobre a invoice.
        /// </summary>
        public string Observacoes_Gerais { get; set; } = string.Empty;

        #endregion
        #region CampoObservacoes_de_Pagamento

        /// <summary>
        /// Observações de pagamento da invoice.
        /// </summary>
        public string Observacoes_de_Pagamento { get; set; } = string.Empty;

        #endregion
        #region CampoContador

        /// <summary>
        /// Contador gerado de invoices para controle do número da invoice pela empresa.
        /// </summary>
        public int Contador { get; private set; } = 0;

        #endregion
        #region CampoValor_Embalagem

        /// <summary>
        /// Campo preenchido informando o valor das embalagens para a invoice.
        /// </summary>
        public double Valor_Embalagem { get; set; } = 0;

        #endregion

        #region Destinatario
        /// <summary>
        /// Destinatário da nota fiscal.
        /// </summary>
        public string Destinatario { get; set; } = string.Empty;
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor da classe clsInvoice
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        public clsInvoice(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe clsInvoice
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsInvoice(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe clsInvoice
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="objConexao">Instância da conexão ConexaoSqlClient</param>
        public clsInvoice(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion
        #region Salvar
        /// <summary>
        /// Salvar o registro da invoice no banco de dados.<br></br>
        /// Verifica se o ID da invoice na instância da classe já foi informado.<br></br>
        /// Se estiver em branco, insere um novo registro e preenche o ID do objeto.<br></br>
        /// Se estiver preenchido, atualiza o registro solicitado no banco de dados.
        /// </summary>
        public void Salvar()
        {

            // Contador is not sent. It changes only when a record is loaded.
            Stored_Procedure sp_Salvar;

            // A blank ID inserts a new record. Otherwise the record with that key is updated.
            if (string.IsNullOrWhiteSpace(ID))
            {

                sp_Salvar = new Stored_Procedure("sp_clsInvoice_Salvar_Inserir");
                sp_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            }

            else
            {

                sp_Salvar = new Stored_Procedure("sp_clsInvoice_Salvar_Atualizar");
                sp_Salvar.Adicionar_Parametro("@invoi_id", SqlDbType.Int, ID, false);

            }

            sp_Salvar.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);
            sp_Salvar.Adicionar_Parametro("@invoi_tipo_transporte", SqlDbType.VarChar, Tipo_Transporte, false);
            sp_Salvar.Adicionar_Parametro("@invoi_local_partida", SqlDbType.VarChar, Local_Partida, false);
            // SQL Server datetime starts in 1753, so the default DateTime.MinValue cannot be
            // stored. Emissao must be set before saving.
            sp_Salvar.Adicionar_Parametro("@invoi_emissao", SqlDbType.DateTime, Emissao, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_logradouro", SqlDbType.VarChar, Entrega_Logradouro, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_numero", SqlDbType.VarChar, Entrega_Numero, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_complemento", SqlDbType.VarChar, Entrega_Complemento, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_bairro", SqlDbType.VarChar, Entrega_Bairro, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_cidade", SqlDbType.VarChar, Entrega_Cidade, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_pais", SqlDbType.VarChar, Entrega_Pais, false);
            sp_Salvar.Adicionar_Parametro("@invoi_entrega_zip", SqlDbType.VarChar, Entrega_Zip, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_logradouro", SqlDbType.VarChar, Cobranca_Logradouro, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_numero", SqlDbType.VarChar, Cobranca_Numero, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_complemento", SqlDbType.VarChar, Cobranca_Complemento, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_bairro", SqlDbType.VarChar, Cobranca_Bairro, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_cidade", SqlDbType.VarChar, Cobranca_Cidade, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_pais", SqlDbType.VarChar, Cobranca_Pais, false);
            sp_Salvar.Adicionar_Parametro("@invoi_cobranca_zip", SqlDbType.VarChar, Cobranca_Zip, false);
            sp_Salvar.Adicionar_Parametro("@invoi_observacoes", SqlDbType.VarChar, Observacoes_Gerais, false);
            sp_Salvar.Adicionar_Parametro("@invoi_destinatario", SqlDbType.VarChar, Destinatario, false);
            // Valor_Embalagem is a double but goes out as Decimal, so it is converted on the way.
            sp_Salvar.Adicionar_Parametro("@invoi_package", SqlDbType.Decimal, Valor_Embalagem, false);
            sp_Salvar.Adicionar_Parametro("@invoi_observacoes_pagto", SqlDbType.VarChar, Observacoes_de_Pagamento, false);

            // An empty key is sent as DBNull, so the invoice is saved with no delivery contact
            // rather than an invalid key.
            if (!myInvoi_entrega_cont_id.IsNullOrWhiteSpace())
                sp_Salvar.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, myInvoi_entrega_cont_id, false);
            else
                sp_Salvar.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, DBNull.Value, false);

            // The same rule applies to the billing contact: an empty key is saved as NULL.
            if (!myInvoi_cobranca_cont_id.IsNullOrWhiteSpace())
                sp_Salvar.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, myInvoi_cobranca_cont_id, false);
            else
                sp_Salvar.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, DBNull.Value, false);

            try
            {

                myConexao.Executar_Stored_Procedure(sp_Salvar);

            }
            catch (Exception salvar_ex)
            {

                throw Exceptions.Erros.Traduzir_Erro(salvar_ex);

            }

            // ID is still blank only after an insert. It then receives the key returned in @chave.
            if (string.IsNullOrWhiteSpace(ID))
            {

                ID = sp_Salvar.Retorno_Valor.ToString();
                myCarregado = true;

            }

        }
        #endregion
        #region Carregar

        /// <summary>
        /// Carregar os dados da invoice através do seu ID.<br></br>
        /// Verifica se o ID da invoice indicada nas propriedades está preenchido.<br></br>
        /// Se estiver em branco, envia a exception de campo não preenchido informando que o ID deverá ser preenchido
        /// para consultar os dados.<br></br> 
        /// Caso esteja preenchido, os dados serão consultados no banco de dados e carregados na classe.
        /// </summary>
        /// <returns>Retorna True se traz os dados da invoice corretamente e False se não retorna a consulta.</returns>

        public Boolean Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure sp_Query = new Stored_Procedure("sp_clsInvoice_Carregar_ID");

            // The parameter is typed Int, so ID must hold the numeric invoice key.
            sp_Query.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {

                myConexao.Carregar_Stored_Procedure(sp_Query, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception banExept)
            {

                throw Exceptions.Erros.Traduzir_Erro(banExept);

            }

            if (sp_Query.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {

                _Carregar_Campos(sp_Query.Retorno_DataSet);

            }

            // With no row the method returns false and leaves every property as it was.
            Boolean bRetorno = sp_Query.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp_Query.Retorno_DataSet.Dispose();
            sp_Query = null;

            return bRetorno;

        }

        /// <summary>
        /// Loads by Numero instead of ID. When a row is found, its invoi_id replaces the current
        /// ID, and only the first returned row is used.
        /// </summary>
        public Boolean Carregar_Por_Numero()
        {

            // Numero is checked before the query. A blank value raises the "field not filled"
            // exception naming Numero.
            if (string.IsNullOrWhiteSpace(Numero))

            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Numero"));

            }

            Stored_Procedure sp_Query = new Stored_Procedure("sp_clsInvoice_Carregar_Por_Numero");

            sp_Query.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);

            try

            {

                myConexao.Carregar_Stored_Procedure(sp_Query, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception banExept)
            {

                throw Exceptions.Erros.Traduzir_Erro(banExept);

            }

            if (sp_Query.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {

                _Carregar_Campos(sp_Query.Retorno_DataSet);

            }

            Boolean bRetorno = sp_Query.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp_Query.Retorno_DataSet.Dispose();
            sp_Query = null;

            return bRetorno;

        }
        #endregion
        #region Excluir
        /// <summary>
        /// Requires an ID. After deletion the object keeps its ID and field values, so a later
        /// Salvar would go to the update procedure with that key.
        /// </summary>
        public void Excluir()

        {

            if (string.IsNullOrWhiteSpace(ID))
            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure sp_Excluir = new Stored_Procedure("sp_clsInvoice_Excluir");

            sp_Excluir.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try

            {

                myConexao.Executar_Stored_Procedure(sp_Excluir);

            }
            catch (Exception excluir_ex)
            {

                throw Exceptions.Erros.Traduzir_Erro(excluir_ex);

            }

        }
        #endregion
        #region Funcoes Privadas
        private void _Carregar_Campos(DataSet dsQry)

        {

            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["invoi_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["invoi_numero"].ToString();
            Tipo_Transporte = dsQry.Tables[0].Rows[0]["invoi_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["invoi_local_partida"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["invoi_emissao"]);
            Entrega_Logradouro = dsQry.Tables[0].Rows[0]["invoi_entrega_logradouro"].ToString();
            Entrega_Numero = dsQry.Tables[0].Rows[0]["invoi_entrega_numero"].ToString();
            Entrega_Complemento = dsQry.Tables[0].Rows[0]["invoi_entrega_complemento"].ToString();
            Entrega_Bairro = dsQry.Tables[0].Rows[0]["invoi_entrega_bairro"].ToString();
            Entrega_Cidade = dsQry.Tables[0].Rows[0]["invoi_entrega_cidade"].ToString();
            Entrega_Pais = dsQry.Tables[0].Rows[0]["invoi_entrega_pais"].ToString();
            Entrega_Zip = dsQry.Tables[0].Rows[0]["invoi_entrega_zip"].ToString();
            Cobranca_Logradouro = dsQry.Tables[0].Rows[0]["invoi_cobranca_logradouro"].ToString();
            Cobranca_Numero = dsQry.Tables[0].Rows[0]["invoi_cobranca_numero"].ToString();
            Cobranca_Complemento = dsQry.Tables[0].Rows[0]["invoi_cobranca_complemento"].ToString();
            Cobranca_Bairro = dsQry.Tables[0].Rows[0]["invoi_cobranca_bairro"].ToString();
            Cobranca_Cidade = dsQry.Tables[0].Rows[0]["invoi_cobranca_cidade"].ToString();
            Cobranca_Pais = dsQry.Tables[0].Rows[0]["invoi_cobranca_pais"].ToString();
            Cobranca_Zip = dsQry.Tables[0].Rows[0]["invoi_cobranca_zip"].ToString();
            Observacoes_Gerais = dsQry.Tables[0].Rows[0]["invoi_observacoes"].ToString();
            Observacoes_de_Pagamento = dsQry.Tables[0].Rows[0]["invoi_observacoes_pagto"].ToString();
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["invoi_contador"]);

            Destinatario = dsQry.Tables[0].Rows[0]["invoi_destinatario"].ToString();
            Valor_Embalagem = Convert.ToDouble(dsQry.Tables[0].Rows[0]["invoi_package"]);
            // The cached contact is dropped together with its key, so the next read of
            // Contato_Entrega loads the contact for the newly loaded key.
            myInvoi_entrega_cont_id = dsQry.Tables[0].Rows[0]["invoi_entrega_cont_id"].ToString();

            myContato_Entrega = null;
            myInvoi_cobranca_cont_id = dsQry.Tables[0].Rows[0]["invoi_cobranca_cont_id"].ToString();

            // The same reset applies to the billing contact.
            myContato_Cobranca = null;

        }
        /// <summary>
        /// Uses the current ID without checking it, and always runs on myConexao whatever its
        /// state.
        /// </summary>
        private void _Carregar_Solicitacoes()
        {

            Stored_Procedure sp_Query = new Stored_Procedure("sp_clsInvoice_Carregar_Solicitacoes");

            sp_Query.Adicionar_Parametro("@invoi_id", SqlDbType.Int, ID, false);

            myConexao.Carregar_Stored_Procedure(sp_Query);

            // The list is created only after the query returns. If the query throws, the field
            // stays null and the next read tries again.
            mySolicitacoes_Liberacao = new List<clsPedido_Venda_Solicitacao_Liberacao>();

            foreach (DataRow row in sp_Query.Retorno_DataSet.Tables[0].Rows)
            {

                clsPedido_Venda_Solicitacao_Liberacao obj_solicitacao = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                obj_solicitacao.ID = row["solbp_id"].ToString();
                // Each request is loaded with its own Carregar call, so one query runs per
                // returned row.
                obj_solicitacao.Carregar();

                mySolicitacoes_Liberacao.Add(obj_solicitacao);

            }

        }
        #endregion
    }
}
