/*
 * Represents one stock transaction item and keeps each foreign key as a raw value, with
 * int.MinValue or an empty string meaning none. The linked transaction, warehouses, product and
 * kardex entries are loaded lazily the first time they are read. Inserir sends the fields to a
 * stored procedure and stores the returned key in ID. Carregar fetches a row by ID, and
 * _Carregar_Campos copies it into the fields and clears every cached related object so the getters
 * load them again. The Atualizar_* and Registrar_Movimentacao methods each update one aspect of a
 * saved item through their own procedure, so ID must already hold the database key.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsTransacao_Estoque_Item : ClasseBase
    {
        /// <summary>
        /// The numeric values are what gets stored in treit_tipo and read back by a cast.
        /// Transferencia_Entre_Almoxarifados is 0, and Somar, Subtrair and Ajustar_Fisico follow as
        /// 1, 2 and 3. Renumbering or reordering members changes the meaning of rows already saved.
        /// </summary>
        public enum eTipo
        {
            Indefinido=-1,
            Transferencia_Entre_Almoxarifados = 0,
            Somar,
            Subtrair,
            Ajustar_Fisico,
        }

        /// <summary>
        /// int.MinValue means the item has no database key yet. Carregar and Excluir throw while it
        /// holds that value, and Inserir replaces it with the key returned by the procedure.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// This is the raw transaction key. It changes only through the Transacao_Estoque setter or
        /// through _Carregar_Campos, which keeps it consistent with the cached object.
        /// </summary>
        private int myTreit_trest_id = int.MinValue;
        public int Transacao_Estoque_ID
        {
            get { return myTreit_trest_id; }
        }
        private clsTransacao_Estoque myTransacao_Estoque;
        public clsTransacao_Estoque Transacao_Estoque
        {
            get
            {
                // A load happens only when nothing is cached and a key is present. With no key the
                // getter returns null, and after the first load the cached instance is returned
                // without going back to the database.
                if (myTransacao_Estoque == null && myTreit_trest_id != int.MinValue)
                {
                    // An open connection is reused, so the load runs on the caller's connection.
                    // Otherwise the related object opens its own connection from the connection
                    // string and closes it right after Carregar, so no extra connection is left
                    // open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransacao_Estoque = new clsTransacao_Estoque(mySessao, myConexao);
                        myTransacao_Estoque.ID = myTreit_trest_id;
                        myTransacao_Estoque.Carregar();
                    }
                    else
                    {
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
                // The cache and the key are always set together. Assigning null resets the key to
                // int.MinValue, so the getter will not try to reload afterwards.
                myTransacao_Estoque = value;
                if (value != null)
                    myTreit_trest_id = myTransacao_Estoque.ID;
                else
                    myTreit_trest_id = int.MinValue;
            }
        }

        /// <summary>
        /// This is the origin warehouse key. Inserir requires it, and _Carregar_Campos reads it
        /// without a DBNull check, so a saved row is expected to always have one.
        /// </summary>
        private int myTreit_origem_almx_id = int.MinValue;
        public int Almoxarifado_Origem_ID
        {
            get { return myTreit_origem_almx_id; }
        }
        private clsAlmoxarifado myAlmoxarifado_Origem;
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                if (myAlmoxarifado_Origem == null && myTreit_origem_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// This is the destination warehouse key. It is optional: Inserir sends DBNull when it is
        /// int.MinValue, and loading maps a null column back to int.MinValue.
        /// </summary>
        private int myTreit_destino_almx_id = int.MinValue;
        /// <summary>
        /// Returns the same key that backs Almoxarifado_Destino.
        /// </summary>
        public int Almoxarifado_Saida_ID
        {
            get { return myTreit_destino_almx_id; }
        }
        private clsAlmoxarifado myAlmoxarifado_Destino;
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {
                if (myAlmoxarifado_Destino == null && myTreit_destino_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// This is the product key. An empty string means none, and Inserir sends it as given with
        /// no null mapping.
        /// </summary>
        private string myTreit_prod_fkey = string.Empty;
        public string Produto_ID
        {
            get { return myTreit_prod_fkey; }
        }
        private clsProduto myProduto;
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myTreit_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// The lot fields, Data_Transacao and Custo use their MinValue or empty defaults as "not
        /// given", which Inserir turns into DBNull.
        /// </summary>
        public string Lote_Numero { get; set; } = string.Empty;
        public DateTime Lote_Validade { get; set; } = DateTime.MinValue;
        public eTipo Tipo { get; set; } = eTipo.Indefinido;
        public DateTime Data_Transacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Unlike Custo, Inserir passes Quantidade through as it is, without mapping
        /// decimal.MinValue to null.
        /// </summary>
        public decimal Quantidade { get; set; } = decimal.MinValue;
        public decimal Custo { get; set; } = decimal.MinValue;
        public string Documento { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Erro is only set from the loaded row or by Atualizar_Erro. Inserir never sends it.
        /// </summary>
        public string Erro { get; private set; } = string.Empty;
        private string myTreit_origem_kard_fkey = string.Empty;
        public string Kardex_Origem_ID
        {
            get { return myTreit_origem_kard_fkey; }
        }
        private clsKardex myKardex_Origem;
        public clsKardex Kardex_Origem
        {
            get
            {
                // Whitespace counts as no key here. _Carregar_Campos turns a null column into an
                // empty string, which therefore leaves the kardex unresolved.
                if (myKardex_Origem == null && !myTreit_origem_kard_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

        private string myTreit_destino_kard_fkey = string.Empty;
        public string Kardex_Destino_ID
        {
            get { return myTreit_destino_kard_fkey; }
        }
        private clsKardex myKardex_Destino;
        public clsKardex Kardex_Destino
        {
            get
            {
                if (myKardex_Destino == null && !myTreit_destino_kard_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
        /// Inicializa uma nova instância da classe clsTransacao_Estoque_Item.
        /// </summary>
        /// <param name="objSessao">Sessão que será usada</param>
        public clsTransacao_Estoque_Item(clsSessao objSessao)
            : base(objSessao)
        {

        }

        /// <summary>
        /// Inicializa uma nova instância da classe clsTransacao_Estoque_Item.
        /// </summary>
        /// <param name="sString_Conexao">String de Conexao</param>
        public clsTransacao_Estoque_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe clsTransacao_Estoque_Item.
        /// </summary>
        /// <param name="objConexao">Conexao Aberta</param>        
        public clsTransacao_Estoque_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

#region Instancia

        private void Salvar()
        {
        }

        /// <summary>
        /// Insere o item no Banco de Dados.
        /// </summary>
        public void Inserir(bool permitir_produto_duplicado = true)
        {
            // The item cannot be inserted without its transaction and origin warehouse. Each
            // missing value is reported as an unfilled-field error passed through
            // Erros.Traduzir_Erro.
            if (myTreit_trest_id == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Transacao Estoque"));

            if (myTreit_origem_almx_id == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado Origem"));

            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Inserir");
            // The return parameter receives the new key, which is read after execution.
            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // The flag is forwarded to the procedure as a bit and defaults to true.
            sp.Adicionar_Parametro("@permitir_produto_duplicado", SqlDbType.Bit, permitir_produto_duplicado);

            sp.Adicionar_Parametro("@treit_trest_id", SqlDbType.Int, myTreit_trest_id);

            if (myTreit_origem_almx_id != int.MinValue)
                sp.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, myTreit_origem_almx_id);
            else
                sp.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, DBNull.Value);

            if (myTreit_destino_almx_id != int.MinValue)
                sp.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, myTreit_destino_almx_id);
            else
                sp.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, DBNull.Value);

            sp.Adicionar_Parametro("@treit_prod_fkey", SqlDbType.Char, myTreit_prod_fkey);

            if (!Lote_Numero.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, Lote_Numero);
            else
                sp.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, DBNull.Value);

            if (Lote_Validade != DateTime.MinValue)
                sp.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, Lote_Validade);
            else
                sp.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, DBNull.Value);

            // The enum is sent as its integer value; for example, Subtrair is sent as 2.
            sp.Adicionar_Parametro("@treit_tipo", SqlDbType.TinyInt, Convert.ToInt32(Tipo));

            if (Data_Transacao != DateTime.MinValue)
                sp.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, Data_Transacao);
            else
                sp.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, DBNull.Value);

            sp.Adicionar_Parametro("@treit_quantidade", SqlDbType.Decimal, Quantidade);

            if (Custo != decimal.MinValue)
                sp.Adicionar_Parametro("@treit_custo", SqlDbType.Money, Custo);
            else
                sp.Adicionar_Parametro("@treit_custo", SqlDbType.Money, DBNull.Value);

            sp.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, Observacoes);
            sp.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, Documento);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // A return of -1 is treated as "no row created". ID then keeps its previous value
                // and no exception is raised. Any other value, for example 57, becomes ID and
                // marks the object as loaded.
                if (Convert.ToInt32(sp.Retorno_Valor) != -1)
                {
                    ID = Convert.ToInt32(sp.Retorno_Valor);
                    myCarregado = true;
                }
            }
            catch (Exception ex)
            {
                // Every database error is rethrown after translation by Erros.Traduzir_Erro.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row exists for ID. When none is found, the fields keep their current
        /// values and false is returned.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Carregar_ID");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);


            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // _Carregar_Campos reads Rows[0], so it is called only when at least one row came
            // back.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the fields have been copied out of it.
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return ret;
        }

        /// <summary>
        /// Preenche os campos na Classe a partir do DataSet
        /// </summary>
        /// <param name="dsQry">DataSet retornado da Base de Dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is used.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_it"]);

            // This column is converted without a DBNull check, so it must not be null in the
            // stored row.
            myTreit_trest_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_trest_id"]);
            // Clearing each cached related object after its key changes makes the next getter call
            // load the object matching the new key.
            myTransacao_Estoque = null;

            // DataRow ToString turns a null column into an empty string, which matches the "no
            // product" sentinel.
            myTreit_prod_fkey = dsQry.Tables[0].Rows[0]["treit_prod_fkey"].ToString();
            myProduto = null;

            Lote_Numero = dsQry.Tables[0].Rows[0]["treit_lote_numero"].ToString();
            if (!dsQry.Tables[0].Rows[0]["treit_lote_validade"].Equals(DBNull.Value))
                Lote_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_lote_validade"]);
            else
                Lote_Validade = DateTime.MinValue;
            // The stored number is cast straight to eTipo, so a value outside the declared members
            // still produces an eTipo holding that number.
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_tipo"]);

            if (!dsQry.Tables[0].Rows[0]["treit_data_hora"].Equals(DBNull.Value))
                Data_Transacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_data_hora"]);
            else
                Data_Transacao = DateTime.MinValue;
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["treit_quantidade"]);
            if (!dsQry.Tables[0].Rows[0]["treit_custo"].Equals(DBNull.Value))
                Custo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["treit_custo"]);
            else
                Custo = decimal.MinValue;
            Observacoes = dsQry.Tables[0].Rows[0]["treit_observacoes"].ToString();
            Documento = dsQry.Tables[0].Rows[0]["treit_documento"].ToString();
            Erro = dsQry.Tables[0].Rows[0]["treit_erro"].ToString();

            myTreit_origem_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_origem_almx_id"]);
            myAlmoxarifado_Origem = null;
            if (!dsQry.Tables[0].Rows[0]["treit_destino_almx_id"].Equals(DBNull.Value))
                myTreit_destino_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_destino_almx_id"]);
            else
                myTreit_destino_almx_id = int.MinValue;
            myAlmoxarifado_Destino = null;

            // The kardex keys are filled only by the database side, through
            // Registrar_Movimentacao. Loading is the only way they reach this object.
            myTreit_origem_kard_fkey = dsQry.Tables[0].Rows[0]["treit_origem_kard_fkey"].ToString();
            myKardex_Origem = null;

            myTreit_destino_kard_fkey = dsQry.Tables[0].Rows[0]["treit_destino_kard_fkey"].ToString();
            myKardex_Destino = null;

            myCarregado = true;
        }

        /// <summary>
        /// Exclui o item do Banco de Dados.
        /// </summary>
        public void Excluir()
        {
            // A delete needs a saved item, and translated errors are thrown just as in Inserir.
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Excluir");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// The stored procedure runs first, and Erro is updated only if it did not throw.
        /// Exceptions here are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Atualizar_Erro(string sErro)
        {
            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Erro");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);
            sp.Adicionar_Parametro("@treit_erro", SqlDbType.VarChar, sErro);

            myConexao.Executar_Stored_Procedure(sp);
            Erro = sErro;
        }

        /// <summary>
        /// Follows the same order as Atualizar_Erro: database first, then the local Documento
        /// value.
        /// </summary>
        public void Atualizar_Documento(string sDocumento)
        {
            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Documento");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);
            sp.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, sDocumento);

            myConexao.Executar_Stored_Procedure(sp);
            Documento = sDocumento;
        }

        /// <summary>
        /// Follows the same order as Atualizar_Erro: database first, then the local Observacoes
        /// value.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Observacoes");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);
            sp.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, sObservacoes);

            myConexao.Executar_Stored_Procedure(sp);
            Observacoes = sObservacoes;
        }

        /// <summary>
        /// Records a movement with only an origin kardex entry. The destination is sent as DBNull.
        /// </summary>
        public void Registrar_Movimentacao(clsKardex Origem)
        {
            Registrar_Movimentacao(Origem, null);
        }

        /// <summary>
        /// Links the saved item to the kardex entries of its movement. The local kardex key fields
        /// are not changed here, so Carregar must run again to see them.
        /// </summary>
        public void Registrar_Movimentacao(clsKardex Origem, clsKardex Destino)
        {
            var sp = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Registrar_Movimentacao");
            sp.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID);
            // Origin must not be null, because its ID is read directly.
            sp.Adicionar_Parametro("@treit_origem_kard_fkey", SqlDbType.Int, Origem.ID);

            // A null destination is stored as DBNull. This is the case used by the one-argument
            // overload.
            if (Destino!=null)
                sp.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, Destino.ID);
            else
                sp.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, DBNull.Value);

            myConexao.Executar_Stored_Procedure(sp);
        }

#endregion  
    }
}
