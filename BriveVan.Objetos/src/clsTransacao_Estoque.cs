using System;
using Microsoft.Data.SqlClient;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using CALTARIX.Bancario;
using CALTARIX.FCI;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de controle de Transaçao de Estoque
    /// </summary>
    public class clsTransacao_Estoque : ClasseBase
    {
        /// <summary>
        /// These values are stored as integers in trest_transacao, so renumbering them changes the
        /// meaning of rows already saved.
        /// </summary>
        public enum eTransacao
        {
            /// <summary>
            /// Transação única, será verificado apenas no cabeçalho os dados para o movimento de entrada do produtos
            /// </summary>
            Transacao_Unica = 0,
            /// <summary>
            /// Transação por item, será verificado os dados de saída de entrada em cada item e não apenas no cabeçalho
            /// </summary>
            Transacao_Por_Item =1
        }

        public enum eTipo
        {
            /// <summary>
            /// The "unknown" value sits outside the 0..2 range of the real types, so the default
            /// Tipo never matches a real type code.
            /// </summary>
            Desconhecido=255,
            /// <summary>
            /// Tranferência entre almoxarifados, ela pode ser em caso de apenas uma transferência, afetando todos os itens para um almoxarifado específico.
            /// Mas existe também a opção do mesmo produto estar em outro almoxarifado enquanto o outro tem o mesmo produtos de diferentes codigos, isso redireciona
            /// a transferência para outro codigo que esta no outro almoxarifado.
            /// </summary>
            Transferencia_Entre_Almoxarifados=0,
            /// <summary>
            /// Ajustes manuais de Estoque, são movimentações totalmente mauais executadas na tela de Quedra e Ajuste de Estoque manualmente.
            /// Deve ser preenchido o Tipo de Movimento de Entrada ou Saída, o codigo do produto o Almoxarifado e a quantidade que sera Adicionada
            /// ou deletada do estoque. Irá necessitar de supervisão totalmente do estoque para ser aplicado no estoque este tipo de transação.
            /// </summary>
            Ajuste_Manual_Estoque=1,
            /// <summary>
            /// Contagem Rotativa, nesta transação é selecionado um ou varios almoxarifados para ocorrer o inventario, onde é selecionado o agendamento
            /// e aguardado a data da execução para finalização. O Supervisor de estoque pode abortar a contagem rotativa a tempo que ela ocorrer, embora
            /// a integração do sistema avisará se ela deve ser abortada ou não.
            /// </summary>
            Contagem_Rotativa=2,
            // Names the callers in 043 Estoque/Transacao_Estoque use for these values.
            Rotativo = Contagem_Rotativa, Inventario_Rotativo = Contagem_Rotativa, Transferencia = Transferencia_Entre_Almoxarifados, Ajuste = Ajuste_Manual_Estoque
        }

        /// <summary>
        /// ID Único, será criado upon validação de inserção da transação
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Sessao de criação de trasação para os itens possam apontar para este id.
        /// </summary>
        private string myTrmne_sessa_id = string.Empty;
        /// <summary>
        /// Data de Emissão da Transação no Estoque
        /// </summary>
        public DateTime Emissao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Tipo de Movimento padrão para todas as entradas em estoque
        /// </summary>
        private int myTrest_entrada_moty_id = int.MinValue;
        /// <summary>
        /// Tipo de Movimento padrão para todos as saídas em estoque
        /// </summary>
        private int myTrest_saida_moty_id = int.MinValue;
        /// <summary>
        /// Sessão de Aprovação pelo setor de estoque
        /// </summary>
        private string myTrest_supervisao_sessa_id = string.Empty;
        /// <summary>
        /// Data de aprovação pelo setor de estoque
        /// </summary>
        public DateTime Auditoria_Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Observações importantes pde ser cadastradas a qualquer momento
        /// </summary>
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Tipo da Transação de Estoque
        /// </summary>
        public eTipo Tipo { get; set; } = eTipo.Desconhecido;
        /// <summary>
        /// O Tipo de Transação refere-se ao modo de preenchimento das entradas e saídas, um modo simplificado que pode ser informado 
        /// no inicio da transação, e válido para todos os demais itens que seja apenas um tipo de movimento geral. Mas há o modo informar por item, sendo assim
        /// cada item deve ter este dado preenchido na Linha de Movimento pois pode existir de 2 movimentos para entrada por exemplo
        /// </summary>
        public eTransacao Tipo_Transacao { get; set; }
        /// <summary>
        /// Sessão de quem cadastrou esta transação.
        /// </summary>
        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Obter a sessao de quem criou esta transação
        /// </summary>
        public string  Sessao_Criacao_ID
        {
            // Returns only the stored ID; reading it never touches the database, unlike
            // Sessao_Criacao.
            get { return myTrmne_sessa_id; }
        }
        /// <summary>
        /// Obtem o objeto de Sessão, isto é, o objeto operador de quem criou.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Loads at most once per ID: a non-null cache or an empty ID skips the database.
            get
            {
                // So tenta carregar se invalido
                if (mySessao_Criacao == null && myTrmne_sessa_id != string.Empty)
                {
                    // When the shared connection is already open, the session is loaded on it;
                    // otherwise a separate connection is built from the connection string and
                    // closed right after loading, so the lazy load never leaves an extra
                    // connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myTrmne_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // This object gets its own connection, which is closed below; the cached
                        // session is still returned afterwards.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myTrmne_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                // Retorna o objeto
                return mySessao_Criacao;
            }
        }
        /// <summary>
        /// Obter o ID do Tipo de Movimento de Entrada Padrão
        /// </summary>
        public int Tipo_Movimento_Entrada_ID
        {
            get { return myTrest_entrada_moty_id; }
        }
        /// <summary>
        /// Objeto Privado de acesso ao Tipo de Movimento Entrada
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento_Entrada;
        /// <summary>
        /// Obter o Tipo de movimento Padrão, isto é, a principio todos os demais itens nesta movimentação tem o mesmo tipo de movimento
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            // An ID of int.MinValue means no default inbound movement type, and the getter then
            // returns null.
            get
            {
                // So tenta carregar se invalido
                if (myTipo_Movimento_Entrada == null && myTrest_entrada_moty_id != int.MinValue)
                {
                    // Same open-or-temporary connection rule as Sessao_Criacao: reuse an open
                    // connection, or open one from the connection string and close it once the
                    // record is loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Entrada.ID = myTrest_entrada_moty_id;
                        myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Entrada.ID = myTrest_entrada_moty_id;
                        myTipo_Movimento_Entrada.Carregar();
                        myTipo_Movimento_Entrada.Conexao.Fechar();
                    }
                }
                // Retorna o objeto
                return myTipo_Movimento_Entrada;
            }
            set
            {
                // Setting the object keeps the stored ID in step with it; null resets the ID to
                // int.MinValue so the getter will not try to reload it.
                myTipo_Movimento_Entrada = value;

                if (value != null)
                    myTrest_entrada_moty_id = myTipo_Movimento_Entrada.ID;
                else
                    myTrest_entrada_moty_id = int.MinValue;
            }
        }
        /// <summary>
        /// Obter o ID do Tipo de Movimento de Saída Padrão
        /// </summary>
        public int Tipo_Movimento_Saida_ID
        {
            get { return myTrest_saida_moty_id; }
        }
        /// <summary>
        /// Objeto Privado de acesso ao Tipo de Movimento Saída
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento_Saida;
        /// <summary>
        /// Obter o Tipo de movimento Padrão de saída, isto é, a principio todos os demais itens nesta movimentação tem o mesmo tipo de movimento para saída
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            // An ID of int.MinValue means no default outbound movement type, and the getter then
            // returns null.
            get
            {
                // So tenta carregar se invalido
                if (myTipo_Movimento_Saida == null && myTrest_saida_moty_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Saida.ID = myTrest_saida_moty_id;
                        myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Saida.ID = myTrest_saida_moty_id;
                        myTipo_Movimento_Saida.Carregar();
                        myTipo_Movimento_Saida.Conexao.Fechar();
                    }
                }
                // Retorna o objeto
                return myTipo_Movimento_Saida;
            }
            set
            {
                myTipo_Movimento_Saida = value;

                if (value != null)
                    myTrest_saida_moty_id = myTipo_Movimento_Saida.ID;
                else
                    myTrest_saida_moty_id = int.MinValue;
            }
        }
        /// <summary>
        /// Obter o ID da Sessão de que supervisionou/Auditou o estoque para queeste transação pudesse valer
        /// </summary>
        public string Sessao_Auditoria_ID
        {
            get { return myTrest_supervisao_sessa_id; }
        }
        /// <summary>
        /// Objeto Privado de acesso a Sessão de que Supervisionou
        /// </summary>
        private clsSessao mySessao_Auditoria;
        /// <summary>
        /// Obter a Auditoria que houve nesta transação, setado na auditoria da entrada
        /// </summary>
        public clsSessao Sessao_Auditoria
        {
            // Stays null until a supervising session ID is known.
            get
            {
                // So tenta carregar se invalido
                if (mySessao_Auditoria == null && myTrest_supervisao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Auditoria = new clsSessao(myUsuario, myConexao);
                        mySessao_Auditoria.ID = myTrest_supervisao_sessa_id;
                        mySessao_Auditoria.Carregar();
                    }
                    else
                    {
                        mySessao_Auditoria = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Auditoria.ID = myTrest_supervisao_sessa_id;
                        mySessao_Auditoria.Carregar();
                        mySessao_Auditoria.Conexao.Fechar();
                    }
                }
                // Retorna o objeto
                return mySessao_Auditoria;
            }
            set
            {
                // Assigning null resets the ID to string.Empty, which is the "no audit" value the
                // getter and _Carregar_Campos both use.
                mySessao_Auditoria = value;

                if (value != null)
                    myTrest_supervisao_sessa_id = mySessao_Auditoria.ID;
                else
                    myTrest_supervisao_sessa_id = String.Empty;
            }
        }
        
        private int myTrest_almx_id = int.MinValue;
        /// <summary>
        /// Obter o ID do Almoxarifado Padrão
        /// </summary>
        public int Almoxarifado_ID
        {
            get { return myTrest_almx_id; }
        }
        /// <summary>
        /// Objeto Privado de acesso ao Almoxarifado
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado;
        /// <summary>
        /// Obter o Almoxarifado Padrão, isto é, a principal movimentação de entrada em um único Almoxarifado
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            // Stays null while the warehouse ID is int.MinValue.
            get
            {
                // So tenta carregar se invalido
                if (myAlmoxarifado == null && myTrest_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.ID = myTrest_almx_id;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.ID = myTrest_almx_id;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }
                // Retorna o objeto
                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;

                if (value != null)
                    myTrest_almx_id = myAlmoxarifado.ID;
                else
                    myTrest_almx_id = int.MinValue;
            }
        }


        /// <summary>
        /// Construtor da Transação de Estoque
        /// </summary>
        /// <param name="objSessao"></param>
        public clsTransacao_Estoque(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Construtor da Transação de Estoque via String de Conexao
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsTransacao_Estoque(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }
        /// <summary>
        /// Construtor da parte de Transação de Estoque via Conexão já Aberta
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsTransacao_Estoque(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #region Save/Aplica

        private void Salvar()
        {
        }
        /// <summary>
        /// Função de Movimentação de Estoque através da Transação 
        /// Faz o Commit diretamente
        /// </summary>
        public void Inserir()
        {
            // Both default movement types are required whatever Tipo_Transacao is, so a
            // transaction using Transacao_Por_Item must still have them set before insertion.
            if ( myTrest_entrada_moty_id == int.MinValue || myTrest_saida_moty_id == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTransacao_Estoque_Inserir");

            // Retorno da SP inclui o ID
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Passa os parametros daquelas parte do banco que já foram carregados
            objStored.Adicionar_Parametro("@trest_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objStored.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, Observacoes, false);
            if (myTrest_entrada_moty_id != int.MinValue)
                objStored.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, myTrest_entrada_moty_id, false);
            else
                objStored.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, DBNull.Value, false);
            if (myTrest_saida_moty_id != int.MinValue)
                objStored.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, myTrest_saida_moty_id, false);
            else
                objStored.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, DBNull.Value, false);
            // Tipo_Transacao has no initializer, so an unset value is sent as 0 (Transacao_Unica).
            objStored.Adicionar_Parametro("@trest_transacao", SqlDbType.Int, Convert.ToInt32(Tipo_Transacao), false);
            // The enum is stored as its integer value; if Tipo was never set, 255 (Desconhecido)
            // is sent.
            objStored.Adicionar_Parametro("@trest_tipo", SqlDbType.Int, Convert.ToInt32(Tipo), false);
            // The warehouse is optional; int.MinValue, the "not set" value, is sent to the
            // database as NULL.
            if (Almoxarifado_ID != int.MinValue)
                objStored.Adicionar_Parametro("@trest_almx_id", SqlDbType.Int, Almoxarifado_ID, false);
            else
                objStored.Adicionar_Parametro("@trest_almx_id", SqlDbType.Int, DBNull.Value, false);


            // Tentar Adiciona-la no banco
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                // The procedure hands the new key back through the @chave return parameter; a
                // conversion failure here is also caught and translated below.
                ID = Convert.ToInt32(objStored.Retorno_Valor);
                // From here on the object holds a persisted row, although Emissao and
                // Auditoria_Data stay at DateTime.MinValue until Carregar is called.
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Carrega a Transação de Estoque pelo ID, retornando se ela foi encontrada
        /// </summary>
        public bool Carregar()
        {
            // Consistencia do Campo Chave
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTransacao_Estoque_Carregar_ID");

            // Apenas o id é passado para o carregamento da Transação
            objStored.Adicionar_Parametro("@trest_id", SqlDbType.Int, ID, false);


            try
            {
                // Every failure while running the procedure, including connection errors, surfaces
                // as the exception returned by Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Carrega campo a campo

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Fields are filled only when a row exists; when nothing is found the object keeps
                // its previous values and Carregar returns false instead of throwing.
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            // Retorna se encontrou
            bool ret = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Limpar Lixo
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            // true means the row was found and loaded; false means no transaction has this ID.
            return ret;

        }

        /// <summary>
        /// Função para carregar na classe os dados retonrados do banco como o DataSet.
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_id"]);
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_data_emissao"]);
            // Delega a obtenção da Sessao de Criacao
            myTrmne_sessa_id = dsQry.Tables[0].Rows[0]["trest_sessa_id"].ToString();
            // Each cached related object is cleared right after its ID is replaced, so the next
            // getter call loads the record that matches the new ID instead of returning the one
            // cached for a previous ID.
            mySessao_Criacao = null;
            Observacoes = dsQry.Tables[0].Rows[0]["trest_observacoes"].ToString();
            // Unlike trest_almx_id and trest_supervisao_data, this column is read with no DBNull
            // check, so the procedure must always return a value here; the same holds for
            // trest_saida_moty_id below.
            myTrest_entrada_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_entrada_moty_id"]);
            // Delega a obtenção do Tipo de Movimento Entrada
            myTipo_Movimento_Entrada = null;
            myTrest_saida_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_saida_moty_id"]);
            // Delega a obtenção do Tipo de Movimento Saida
            myTipo_Movimento_Saida = null;
            Tipo_Transacao = (eTransacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_transacao"]);
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_tipo"]);
            // DBNull.ToString() yields an empty string, so a transaction with no supervising
            // session ends up with string.Empty here, which the Sessao_Auditoria getter treats as
            // "not set" and never tries to load.
            myTrest_supervisao_sessa_id = dsQry.Tables[0].Rows[0]["trest_supervisao_sessa_id"].ToString();
            // Delega a obtenção da Sessão que Auditou e Corrigiu o estoque
            mySessao_Auditoria = null;
            // A missing supervision date becomes DateTime.MinValue, the value used throughout this
            // class for "not audited yet".
            if (!dsQry.Tables[0].Rows[0]["trest_supervisao_data"].Equals(DBNull.Value))
                Auditoria_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_supervisao_data"]);
            else
                Auditoria_Data = DateTime.MinValue;

            // Carega se existir, carregamento do almoxarifado e seu id
            if (!dsQry.Tables[0].Rows[0]["trest_almx_id"].Equals(System.DBNull.Value))
            {
                // A NULL warehouse becomes int.MinValue, the same "not set" value that Inserir
                // turns back into NULL.
                myTrest_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_almx_id"]); 

            }
            else
            {
                myTrest_almx_id = int.MinValue;
            }
            // Delega a obtenção do Almoxarifado Geral
            myAlmoxarifado = null;           
            // Marks the object as loaded only after every field has been read; an exception on any
            // column leaves this flag unchanged.
            myCarregado = true;
        }

        #endregion
    }
}
