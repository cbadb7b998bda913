using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa um item movimentado no estoque, como uma dada quantidade de um produto entrando em um Almoxarifado
    /// </summary>
    public class clsTransacao_Estoque_Item : ClasseBase
    {
        /// <summary>
        /// Tipo enumerado dos tipos de movimentações possíveis de um item de transação de estoque
        /// </summary>
        public enum eTipo
        {
            /// <summary>
            /// Não definido
            /// </summary>
            Indefinido = -1,

            /// <summary>
            /// Transferência entre almoxarificados
            /// </summary>
            Transferencia_Entre_Almoxarifados = 0,

            /// <summary>
            /// Somar quantidades ao almoxarifado
            /// </summary>
            Somar = 1,

            /// <summary>
            /// Subtrair quantidades ao almoxarifado
            /// </summary>
            Subtrair = 2,

            /// <summary>
            /// Ajustar as quanttidades físicas de acordo com o que foi passado
            /// </summary>
            Ajustar_Fisico = 3,
        }

        /// <summary>
        /// int.MinValue marks "no transaction linked"; the getter of Transacao_Estoque and the
        /// check in Inserir both rely on this sentinel, so it must not be replaced with 0.
        /// </summary>
        private int myTreit_trest_id = int.MinValue;

        /// <summary>
        /// Retorna o valor da chave estrangeira da Transação de Estoque na qual este item está ligado
        /// </summary>
        public int Transacao_Estoque_ID
        {
            get
            {
                return myTreit_trest_id;
            }
        }

        private clsTransacao_Estoque myTransacao_Estoque = null;

        /// <summary>
        /// Instância do Objeto clsTransacao_Estoque na qual esta este item de movimentação de estoque
        /// </summary>
        public clsTransacao_Estoque Transacao_Estoque
        {
            get
            {
                // The transaction is loaded lazily, once, and only when a key is set; after that
                // the cached instance is returned even if the key changes in the database.
                if (myTransacao_Estoque == null &&
                    myTreit_trest_id != int.MinValue)
                {
                    // When this object's connection is already open the related object shares it,
                    // so the load runs inside the same connection and any transaction on it.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTransacao_Estoque = new clsTransacao_Estoque(mySessao, myConexao);
                        myTransacao_Estoque.ID = myTreit_trest_id;
                        myTransacao_Estoque.Carregar();
                    }
                    else
                    {
                        // With a closed connection the related object opens its own connection
                        // from the connection string and closes it right after loading, so no
                        // connection is left open by a property read.
                        myTransacao_Estoque = new clsTransacao_Estoque(mySessao, myConexao.String_Conexao);
                        myTransacao_Estoque.ID = myTreit_trest_id;
                        myTransacao_Estoque.Carregar();
                        myTransacao_Estoque.Conexao.Fechar();
                    }
                }
                return myTransacao_Estoque;
            }
            set
            {
                // Setting the object also sets the foreign key from its ID, so the key and the
                // cached instance stay consistent; null resets the key to the int.MinValue
                // sentinel.
                myTransacao_Estoque = value;
                if (value != null)
                    myTreit_trest_id = myTransacao_Estoque.ID;
                else
                    myTreit_trest_id = int.MinValue;
            }
        }

        /// <summary>
        /// int.MinValue means no source warehouse; Inserir refuses to save while this is unset.
        /// </summary>
        private int myTreit_origem_almx_id = int.MinValue;

        /// <summary>
        /// Retorna o valor da chave estrangeira do Almoxarifado Origem na qual esta movimentação de estoque está ligado
        /// </summary>
        public int Almoxarifado_Origem_ID
        {
            get
            {
                return myTreit_origem_almx_id;
            }
        }

        private clsAlmoxarifado myAlmoxarifado_Origem = null;

        /// <summary>
        /// Instância do Objeto clsAlmoxarifado Origem na qual esta movimentação de estoque está ligado
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                // The source warehouse follows the same lazy, load-once pattern as the
                // transaction, and is skipped while the key holds the sentinel.
                if (myAlmoxarifado_Origem == null &&
                    myTreit_origem_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_Origem.ID = myTreit_origem_almx_id;
                        myAlmoxarifado_Origem.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_Origem.ID = myTreit_origem_almx_id;
                        myAlmoxarifado_Origem.Carregar();
                        myAlmoxarifado_Origem.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado_Origem;
            }
            set
            {
                myAlmoxarifado_Origem = value;
                if (value != null)
                    myTreit_origem_almx_id = myAlmoxarifado_Origem.ID;
                else
                    myTreit_origem_almx_id = int.MinValue;
            }
        }

        /// <summary>
        /// The destination warehouse is optional: int.MinValue is sent to the database as NULL, and
        /// a NULL read back becomes int.MinValue again.
        /// </summary>
        private int myTreit_destino_almx_id = int.MinValue;

        /// <summary>
        /// Retorna o valor da chave estrangeira do Almoxarifado de Saída na qual esta movimentação de estoque está ligado
        /// </summary>
        public int Almoxarifado_Saida_ID
        {
            get
            {
                return myTreit_destino_almx_id;
            }
        }

        private clsAlmoxarifado myAlmoxarifado_Destino = null;

        /// <summary>
        /// Instância do Objeto clsAlmoxarifado Destino na qual esta movimentação de estoque está ligado
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {
                // The destination warehouse is loaded only on first read and only when a
                // destination key exists, in the same way as the source warehouse.
                if (myAlmoxarifado_Destino == null &&
                    myTreit_destino_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_Destino.ID = myTreit_destino_almx_id;
                        myAlmoxarifado_Destino.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Destino = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_Destino.ID = myTreit_destino_almx_id;
                        myAlmoxarifado_Destino.Carregar();
                        myAlmoxarifado_Destino.Conexao.Fechar();
                    }
                }
                return myAlmoxarifado_Destino;
            }
            set
            {
                myAlmoxarifado_Destino = value;
                if (value != null)
                    myTreit_destino_almx_id = myAlmoxarifado_Destino.ID;
                else
                    myTreit_destino_almx_id = int.MinValue;
            }
        }

        /// <summary>
        /// An empty string means no product; it is the sentinel that the Produto getter tests
        /// before loading.
        /// </summary>
        private string myTreit_prod_fkey = string.Empty;

        /// <summary>
        /// Retorna o valor da chave estrangeira do Produto na qual esta movimentação de estoque está ligado
        /// </summary>
        public string Produto_ID
        {
            get
            {
                return myTreit_prod_fkey;
            }
        }

        private clsProduto myProduto = null;

        /// <summary>
        /// Instância do Objeto clsProduto na qual esta este item de movimentação de estoque
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // The test is against string.Empty exactly, so a key made only of spaces (for
                // example from a padded char column) would still trigger a load.
                if (myProduto == null &&
                    myTreit_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myTreit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myTreit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myTreit_prod_fkey = myProduto.Pkey;
                else
                    myTreit_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// An empty key means the movement has no source Kardex entry yet; Registrar_Movimentacao
        /// is the call that sets it in the database.
        /// </summary>
        private string myTreit_origem_kard_fkey = string.Empty;

        /// <summary>
        /// Retorna o valor da chave estrangeira da origem do item do Histórico do Kardex
        /// </summary>
        public string Kardex_Origem_ID
        {
            get
            {
                return myTreit_origem_kard_fkey;
            }
        }

        private clsKardex myKardex_Origem = null;

        /// <summary>
        /// Instância do Objeto clsKardex que representa o histórico do Kardex de origem da movimentação de estoque
        /// </summary>
        public clsKardex Kardex_Origem
        {
            get
            {
                // Unlike Produto, this uses IsNullOrWhiteSpace, so a key of blanks is treated as
                // absent and no load is tried.
                if (myKardex_Origem == null &&
                    !myTreit_origem_kard_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myKardex_Origem = new clsKardex(mySessao, myConexao);
                        myKardex_Origem.ID = myTreit_origem_kard_fkey;
                        myKardex_Origem.Carregar();
                    }
                    else
                    {
                        myKardex_Origem = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex_Origem.ID = myTreit_origem_kard_fkey;
                        myKardex_Origem.Carregar();
                        myKardex_Origem.Conexao.Fechar();
                    }
                }
                return myKardex_Origem;
            }
            set
            {
                myKardex_Origem = value;
                if (value != null)
                    myTreit_origem_kard_fkey = myKardex_Origem.ID;
                else
                    myTreit_origem_kard_fkey = string.Empty;
            }
        }

        /// <summary>
        /// An empty key means there is no destination Kardex entry; it stays empty when
        /// Registrar_Movimentacao is called without a destination.
        /// </summary>
        private string myTreit_destino_kard_fkey = string.Empty;

        /// <summary>
        /// Retorna o valor da chave estrangeira do destino do item do Histórico do Kardex
        /// </summary>
        public string Kardex_Destino_ID
        {
            get
            {
                return myTreit_destino_kard_fkey;
            }
        }

        private clsKardex myKardex_Destino = null;

        /// <summary>
        /// Instância do Objeto clsKardex que representa o histórico do Kardex de destino da movimentação de estoque
        /// </summary>
        public clsKardex Kardex_Destino
        {
            get
            {
                // The destination Kardex is loaded only when the key holds non-blank text, and is
                // cached after the first read.
                if (myKardex_Destino == null &&
                    !myTreit_destino_kard_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myKardex_Destino = new clsKardex(mySessao, myConexao);
                        myKardex_Destino.ID = myTreit_destino_kard_fkey;
                        myKardex_Destino.Carregar();
                    }
                    else
                    {
                        myKardex_Destino = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex_Destino.ID = myTreit_destino_kard_fkey;
                        myKardex_Destino.Carregar();
                        myKardex_Destino.Conexao.Fechar();
                    }
                }
                return myKardex_Destino;
            }
            set
            {
                myKardex_Destino = value;
                if (value != null)
                    myTreit_destino_kard_fkey = myKardex_Destino.ID;
                else
                    myTreit_destino_kard_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Retorna a chave do registro do Item da Movimentação de Estoque
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Retorna ou informa o Número do Lote do Produto
        /// </summary>
        public string Lote_Numero { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou informa o Validade do Lote do Produto
        /// </summary>
        public DateTime Lote_Validade { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Retorna ou informa o Tipo da Movimentação de Estoque
        /// </summary>
        public eTipo Tipo { get; set; } = eTipo.Indefinido;

        /// <summary>
        /// Retorna ou informa a Data que ocorreu a movimentação do Item da Transação de Estoque
        /// </summary>
        public DateTime Data_Transacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Retorna ou informa a Quantidade do Item da Transação de Estoque
        /// </summary>
        public decimal Quantidade { get; set; } = decimal.MinValue;

        /// <summary>
        /// Retorna ou informa o Custo do Produto no momento desta movimentação de estoque
        /// </summary>
        public decimal Custo { get; set; } = decimal.MinValue;

        /// <summary>
        /// Retorna ou informa um Documento relacionado a movimentação de estoque, como uma NFe ou uma Ordem de Compra, para registro
        /// </summary>
        public string Documento { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou informa as Observações do Item da Transação de Estoque
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        
        /// <summary>
        /// Retorna o Erro ocorrido durante a gravação desta movimentação de estoque
        /// </summary>
        public string Erro { get; private set; } = string.Empty;

        #region Construtores

        /// <summary>
        /// Construtor Padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        public clsTransacao_Estoque_Item(clsSessao objSessao)
            : base(objSessao)
        {  }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        /// <param name="sString_Conexao">String de conexão com o Banco de dados</param>
        public clsTransacao_Estoque_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        /// <param name="objConexao">Conexão com o Banco de dados</param>
        public clsTransacao_Estoque_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region Métodos

        /// <summary>
        /// This method is private and has no body, so insertion and updates go only through Inserir
        /// and the Atualizar_ methods.
        /// </summary>
        private void Salvar()
        {

        }

        /// <summary>
        /// Inserir um registro no Banco de dados
        /// </summary>
        public void Inserir(bool permitir_produto_duplicado = true)
        {
            // The transaction and the source warehouse are required before any database call; the
            // destination is optional and goes as NULL.
            if (Transacao_Estoque_ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Transacao Estoque"));
            }
            if (Almoxarifado_Origem_ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado Origem"));
            }

            // The procedure returns the new key through the @chave return parameter; -1 is treated
            // as "no row created".
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Inserir");
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // When permitir_produto_duplicado is false, the procedure decides whether the same
            // product may appear twice; the default allows duplicates.
            objStored_Procedure.Adicionar_Parametro("@permitir_produto_duplicado", SqlDbType.Bit, permitir_produto_duplicado, false);
            objStored_Procedure.Adicionar_Parametro("@treit_trest_id", SqlDbType.Int, myTreit_trest_id, false);
            // The int.MinValue sentinel is translated to DBNull here so the database never stores
            // the placeholder number.
            if (myTreit_origem_almx_id != int.MinValue)
                objStored_Procedure.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, myTreit_origem_almx_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, DBNull.Value, false);

            if (myTreit_destino_almx_id != int.MinValue)
                objStored_Procedure.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, myTreit_destino_almx_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, DBNull.Value, false);

            // The product key is sent as-is, so an unset product goes as an empty string rather
            // than as NULL.
            objStored_Procedure.Adicionar_Parametro("@treit_prod_fkey", SqlDbType.Char, myTreit_prod_fkey, false);

            // A blank batch number is stored as NULL, not as an empty string, so reading it back
            // gives an empty Lote_Numero.
            if (!Lote_Numero.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, Lote_Numero, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, DBNull.Value, false);
            if (Lote_Validade != DateTime.MinValue)
                objStored_Procedure.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, Lote_Validade, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, DBNull.Value, false);

            // The enum goes as TinyInt; Indefinido is -1, which lies outside the TinyInt range of
            // 0 to 255, so the type must be set before inserting.
            objStored_Procedure.Adicionar_Parametro("@treit_tipo", SqlDbType.TinyInt, Convert.ToInt32(Tipo), false);
            if (Data_Transacao != DateTime.MinValue)
                objStored_Procedure.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, Data_Transacao, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, DBNull.Value, false);

            // Quantidade has no sentinel check, so an unset quantity is sent as decimal.MinValue;
            // callers must set it first.
            objStored_Procedure.Adicionar_Parametro("@treit_quantidade", SqlDbType.Decimal, Quantidade, false);
            // decimal.MinValue marks "no cost" and is stored as NULL; Money only holds about ±922
            // trillion, so the sentinel could not be stored anyway.
            if (Custo != decimal.MinValue)
                objStored_Procedure.Adicionar_Parametro("@treit_custo", SqlDbType.Money, Custo, false);
            else
                objStored_Procedure.Adicionar_Parametro("@treit_custo", SqlDbType.Money, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, Observacoes, false);
            objStored_Procedure.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, Documento, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // A return value of -1 leaves ID and myCarregado untouched, so the caller can
                // detect the failed insert by ID still being int.MinValue.
                if (Convert.ToInt32(objStored_Procedure.Retorno_Valor) != -1)
                {
                    ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);

                    myCarregado = true;
                }
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Carrega as informações do registro aberto
        /// </summary>
        /// <returns>True se a carga fui realizada com sucesso</returns>
        public bool Carregar()
        {
            // Loading needs the record key; without it the call fails before touching the
            // database.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // When no row comes back the fields keep their current values and the method returns
            // false.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released here because the fields have already been copied into this
            // object.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        /// <summary>
        /// Carrega os campos desta classe a partir do resultado de uma pesquisa realizada na Procedure
        /// </summary>
        /// <param name="dsQry">DataSet da pesquisa</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Every lazy-loaded cached object is reset to null next to its key, so after a reload
            // the navigation properties fetch fresh data.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_it"]);
            myTreit_trest_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_trest_id"]);
            myTransacao_Estoque = null;
            myTreit_prod_fkey = dsQry.Tables[0].Rows[0]["treit_prod_fkey"].ToString();
            myProduto = null;
            Lote_Numero = dsQry.Tables[0].Rows[0]["treit_lote_numero"].ToString();
            // NULL dates and costs are mapped back to the MinValue sentinels used by Inserir, so
            // save and load round-trip the "not set" state.
            if (!dsQry.Tables[0].Rows[0]["treit_lote_validade"].Equals(DBNull.Value)) Lote_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_lote_validade"]);
            else Lote_Validade = DateTime.MinValue;
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_tipo"]);
            if (!dsQry.Tables[0].Rows[0]["treit_data_hora"].Equals(DBNull.Value)) Data_Transacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_data_hora"]);
            else Data_Transacao = DateTime.MinValue;
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["treit_quantidade"]);
            if (!dsQry.Tables[0].Rows[0]["treit_custo"].Equals(DBNull.Value)) Custo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["treit_custo"]);
            else Custo = decimal.MinValue;
            Observacoes = dsQry.Tables[0].Rows[0]["treit_observacoes"].ToString();
            Documento = dsQry.Tables[0].Rows[0]["treit_documento"].ToString();
            Erro = dsQry.Tables[0].Rows[0]["treit_erro"].ToString();

            // The source warehouse is read without a DBNull check, because a saved row always has
            // one; a NULL here would make Convert.ToInt32 throw.
            myTreit_origem_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_origem_almx_id"]);
            myAlmoxarifado_Origem = null;
            if (!dsQry.Tables[0].Rows[0]["treit_destino_almx_id"].Equals(DBNull.Value)) myTreit_destino_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_destino_almx_id"]);
            else myTreit_destino_almx_id = int.MinValue;
            myAlmoxarifado_Destino = null;

            // A NULL Kardex key turns into an empty string through ToString, which the Kardex
            // getters treat as "no entry".
            myTreit_origem_kard_fkey = dsQry.Tables[0].Rows[0]["treit_origem_kard_fkey"].ToString();
            myKardex_Origem = null;
            myTreit_destino_kard_fkey = dsQry.Tables[0].Rows[0]["treit_destino_kard_fkey"].ToString();
            myKardex_Destino = null;

            myCarregado = true;
        }

        /// <summary>
        /// Excluir um registro Aberto no Banco de dados
        /// </summary>
        public void Excluir()
        {
            // Deletion needs the record key; the object's fields are left as they were after the
            // procedure runs.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Excluir");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Atuatiza o Erro
        /// </summary>
        /// <param name="sErro">Novo Erro</param>
        public void Atualizar_Erro(string sErro)
        {
            // These updates run without a try/catch, so database errors reach the caller
            // untranslated; the property changes only after the call succeeds.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Erro");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            objStored_Procedure.Adicionar_Parametro("@treit_erro", SqlDbType.VarChar, sErro, false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            Erro = sErro;
        }

        /// <summary>
        /// Atuatiza o Documento
        /// </summary>
        /// <param name="sDocumento">Novo Documento</param>
        public void Atualizar_Documento(string sDocumento)
        {
            // The new document is stored first and only then copied into the property, so a failed
            // call leaves the old value in memory.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Documento");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            objStored_Procedure.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, sDocumento, false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            Documento = sDocumento;
        }

        /// <summary>
        /// Atuatiza as Observações
        /// </summary>
        /// <param name="sObservacoes">Novo Observações</param>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Observacoes");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            objStored_Procedure.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
            Observacoes = sObservacoes;
        }

        /// <summary>
        /// Registra a movimentação de estoque para uma determinada Origem
        /// </summary>
        /// <param name="Origem">Origem da Movimentação</param>
        public void Registrar_Movimentacao(clsKardex Origem)
        {
            // A movement with only a source is registered with a NULL destination Kardex key.
            Registrar_Movimentacao(Origem, null);
        }

        /// <summary>
        /// Registra a movimentação de estoque para uma determinada Origem e/ou Destino
        /// </summary>
        /// <param name="Origem">Origem da Movimentação</param>
        /// <param name="Destino">Destino da Movimentação</param>
        public void Registrar_Movimentacao(clsKardex Origem, clsKardex Destino)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Registrar_Movimentacao");
            objStored_Procedure.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            // Origem must not be null, since its ID is read directly; both Kardex keys are sent as
            // Int parameters.
            objStored_Procedure.Adicionar_Parametro("@treit_origem_kard_fkey", SqlDbType.Int, Origem.ID, false);
            if (Destino != null) objStored_Procedure.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, Destino.ID, false);
            else objStored_Procedure.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, DBNull.Value, false);
            // The Kardex keys in memory are not updated by this call; Carregar must run again to
            // see the new links.
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
        #endregion
    }
}
