/*
 * Maps one stock transaction item to and from the database through stored procedures. The item's
 * parent transaction, origin and destination Almoxarifado, product and two Kardex entries are each
 * kept as a key plus a lazily loaded object. These use the same open-connection-or-own-connection
 * load as clsTransacao_Estoque. Inserir sends a new item and takes back its generated key, while
 * Carregar and _Carregar_Campos read one row by ID. Once the item has an ID, each Atualizar_
 * method and Registrar_Movimentacao runs one stored procedure keyed by ID to change one or two
 * columns, and Excluir deletes the row.
 */
#region NameSpaces
using System;
using System.Data;
using EVRANO;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using CALTARIX.Exceptions;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    public class clsTransacao_Estoque_Item : ClasseBase
    {
        #region Constantes
        public enum eTipo
        {
            Indefinido = -1,
            Transferencia_Entre_Almoxarifados = 0,
            Somar = 1,
            Subtrair = 2,
            Ajustar_Fisico = 3
        }
        #endregion

        #region Propriedades de Leitura e Gravação
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Parent transaction key. Inserir refuses to run while it is Int32.MinValue.
        /// </summary>
        private int myTreit_trest_id = Int32.MinValue;
        public Int32 Transacao_Estoque_ID { get { return myTreit_trest_id; } }
        private clsTransacao_Estoque myTransacao_Estoque = null;
        /// <summary>
        /// Loads the parent once on first read. It shares myConexao when that connection is open,
        /// and otherwise uses a connection of its own that is closed after Carregar. The setter
        /// copies value.ID, so the parent must already have a key, for example after its own
        /// Inserir. A parent with ID Int32.MinValue leaves this key unset, and Inserir then throws.
        /// </summary>
        public clsTransacao_Estoque Transacao_Estoque
        {
            get
            {
                if (myTransacao_Estoque == null && myTreit_trest_id != Int32.MinValue)
                {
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
                myTransacao_Estoque = value;
                if (value != null)
                    myTreit_trest_id = myTransacao_Estoque.ID;
                else
                    myTreit_trest_id = Int32.MinValue;
            }
        }
        /// <summary>
        /// Origin Almoxarifado key, required by Inserir.
        /// </summary>
        private Int32 myTreit_origem_almx_id = Int32.MinValue;
        public Int32 Almoxarifado_Origem_ID { get { return myTreit_origem_almx_id; } }
        private clsAlmoxarifado myAlmoxarifado_Origem = null;
        /// <summary>
        /// Same load and key rules as Transacao_Estoque.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                if (myAlmoxarifado_Origem == null && myTreit_origem_almx_id != Int32.MinValue)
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
                    myTreit_origem_almx_id = Int32.MinValue;
            }
        }
        /// <summary>
        /// Destination key, exposed as Almoxarifado_Saida_ID. It is optional and sent as NULL while
        /// it is Int32.MinValue.
        /// </summary>
        private Int32 myTreit_destino_almx_id = Int32.MinValue;
        public Int32 Almoxarifado_Saida_ID { get { return myTreit_destino_almx_id; } }
        private clsAlmoxarifado myAlmoxarifado_Destino = null;
        /// <summary>
        /// Lazily loaded like Almoxarifado_Origem. Assigning null makes the next Inserir send a
        /// NULL destination.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Destino
        {
            get
            {
                if (myAlmoxarifado_Destino == null && myTreit_destino_almx_id != Int32.MinValue)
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
                    myTreit_destino_almx_id = Int32.MinValue;
            }
        }
        /// <summary>
        /// Product key, where String.Empty means none. Inserir sends it without a check, so an
        /// unset product goes as an empty string.
        /// </summary>
        private string myTreit_prod_fkey = String.Empty;
        public string Produto_ID { get { return myTreit_prod_fkey; } }
        private clsProduto myProduto = null;
        /// <summary>
        /// Same load pattern, gated on the key differing from String.Empty.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myTreit_prod_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myTreit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myTreit_prod_fkey;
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
                    myTreit_prod_fkey = myProduto.ID;
                else
                    myTreit_prod_fkey = String.Empty;
            }
        }
        /// <summary>
        /// A blank or whitespace lot number is sent to the database as NULL.
        /// </summary>
        public String Lote_Numero { get; set; } = String.Empty;
        /// <summary>
        /// DateTime.MinValue means no expiry date. It is sent as NULL and a NULL column loads back
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime Lote_Validade { get; set; } = DateTime.MinValue;
        public eTipo Tipo { get; set; } = eTipo.Indefinido;
        /// <summary>
        /// Follows the same NULL mapping as Lote_Validade, using column treit_data_hora.
        /// </summary>
        public DateTime Data_Transacao { get; set; } = DateTime.MinValue;
        public Double Quantidade { get; set; } = Double.MinValue;
        /// <summary>
        /// Double.MinValue marks no cost. Inserir sends NULL in that case, and Carregar turns a
        /// NULL treit_custo back into Double.MinValue.
        /// </summary>
        public Double Custo { get; set; } = Double.MinValue;
        public String Documento { get; set; } = String.Empty;
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Filled only by Carregar and by Atualizar_Erro after its procedure succeeds.
        /// </summary>
        public String Erro { get; private set; } = String.Empty;
        /// <summary>
        /// Key of the origin Kardex entry, filled by Carregar. Registrar_Movimentacao writes the
        /// column in the database but does not change this field.
        /// </summary>
        private String myTreit_origem_kard_fkey = String.Empty;
        public String Kardex_Origem_ID { get { return myTreit_origem_kard_fkey; } }
        private clsKardex myKardex_Origem = null;
        /// <summary>
        /// Loaded only when the key passes the IsNullOrWhiteSpace extension check. Otherwise it
        /// follows the same load and setter rules as the other links.
        /// </summary>
        public clsKardex Kardex_Origem
        {
            get
            {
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
                    myTreit_origem_kard_fkey = String.Empty;
            }
        }

        /// <summary>
        /// Destination Kardex key. A NULL column loads as String.Empty through ToString, so
        /// Kardex_Destino then returns null.
        /// </summary>
        private String myTreit_destino_kard_fkey = String.Empty;
        public String Kardex_Destino_ID { get { return myTreit_destino_kard_fkey; } }

        private clsKardex myKardex_Destino = null;
        /// <summary>
        /// Same load and setter rules as Kardex_Origem.
        /// </summary>
        public clsKardex Kardex_Destino {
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
                    myTreit_destino_kard_fkey = String.Empty;
            }
        }
        #endregion
        
        #region Construtores
        /// <summary>
        /// Each constructor forwards the session and, optionally, a connection string or a
        /// connection object to ClasseBase.
        /// </summary>
        public clsTransacao_Estoque_Item(clsSessao objSessao) : base(objSessao) { }
        public clsTransacao_Estoque_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTransacao_Estoque_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (myTreit_trest_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Transacao Estoque"));
            }

            if (myTreit_origem_almx_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Almoxarifado Destino"));
            }

            // Carrega a stored procedure de inserção
            var SP = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Inserir");

            // Parâmetros de Retorno
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Parâmetros de Entrada
            SP.Adicionar_Parametro("@treit_trest_id", SqlDbType.Int, myTreit_trest_id, false);
            
            if (myTreit_origem_almx_id != Int32.MinValue)
                SP.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, myTreit_origem_almx_id, false);
            else
                SP.Adicionar_Parametro("@treit_origem_almx_id", SqlDbType.Int, DBNull.Value, false);
            
            if (myTreit_destino_almx_id != Int32.MinValue)
                SP.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, myTreit_destino_almx_id, false);
            else
                SP.Adicionar_Parametro("@treit_destino_almx_id", SqlDbType.Int, DBNull.Value, false);

            // The product key is sent even when it is String.Empty.
            SP.Adicionar_Parametro("@treit_prod_fkey", SqlDbType.Char, myTreit_prod_fkey, false);

            if (!Lote_Numero.IsNullOrWhiteSpace())
                SP.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, Lote_Numero, false);
            else
                SP.Adicionar_Parametro("@treit_lote_numero", SqlDbType.VarChar, DBNull.Value, false);

            // Example: an item built without an expiry date keeps DateTime.MinValue here, so
            // @treit_lote_validade goes as DBNull.Value.
            if (Lote_Validade != DateTime.MinValue)
                SP.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, Lote_Validade, false);
            else
                SP.Adicionar_Parametro("@treit_lote_validade", SqlDbType.DateTime, DBNull.Value, false);

            // Tipo is converted to its number and sent in a TinyInt parameter.
            SP.Adicionar_Parametro("@treit_tipo", SqlDbType.TinyInt, Convert.ToInt32(Tipo), false);

            // An item whose Data_Transacao was never set sends NULL in @treit_data_hora.
            if (Data_Transacao != DateTime.MinValue)
                SP.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, Data_Transacao, false);
            else
                SP.Adicionar_Parametro("@treit_data_hora", SqlDbType.DateTime, DBNull.Value, false);

            // Quantidade is sent without a sentinel check.
            SP.Adicionar_Parametro("@treit_quantidade", SqlDbType.Decimal, Quantidade, false);
            
            // Example: Custo 12.5 goes as 12.5 in a Money parameter, while an untouched Custo of
            // Double.MinValue goes as NULL.
            if (Custo != Double.MinValue)
                SP.Adicionar_Parametro("@treit_custo", SqlDbType.Money, Custo, false);
            else
                SP.Adicionar_Parametro("@treit_custo", SqlDbType.Money, DBNull.Value, false);

            // Text fields go as they are, so untouched values are sent as String.Empty.
            SP.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, Observacoes, false);
            SP.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, Documento, false);

            try
            {
                // Executa a StoredProcedure para inserir o registro na base de dados.
                myConexao.Executar_Stored_Procedure(SP);

                // Retorno do ID gerado no banco de dados para esse registro.
                ID = Convert.ToInt32(SP.Retorno_Valor);

                myCarregado = true;

            }
            catch (Exception e)
            {
                // Failures from the procedure or from converting the returned key reach the caller
                // after Erros.Traduzir_Erro. In that case ID and myCarregado are left unchanged.
                throw Erros.Traduzir_Erro(e);

            }

        }
        
        /// <summary>
        /// Throws on an unset ID and returns whether a row was found. When none is found the fields
        /// keep their earlier values. Only the first row of the first table is used, and the
        /// DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            //Cria o StoredProcedure de Seleção
            Stored_Procedure SPQry = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Carregar_ID");
            // The key parameter and column are named treit_it, and every other procedure in this
            // class that targets a single row uses the same name.
            SPQry.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);

            try
            {
                // Carrega os parâmetros no DataSet do SP
                myConexao.Carregar_Stored_Procedure(SPQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);

            }

            if (SPQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SPQry.Retorno_DataSet);
            }


            bool Resultado = (SPQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            SPQry.Retorno_DataSet.Dispose();
            SPQry = null;

            return Resultado;

        }
        
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Campos Comuns
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_it"]);
            myTreit_trest_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_trest_id"]);
            myTransacao_Estoque = null;
            myTreit_prod_fkey = dsQry.Tables[0].Rows[0]["treit_prod_fkey"].ToString();
            myProduto = null;
            Lote_Numero = dsQry.Tables[0].Rows[0]["treit_lote_numero"].ToString();
            if (!dsQry.Tables[0].Rows[0]["treit_lote_validade"].Equals(DBNull.Value))
                Lote_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_lote_validade"]);
            else
                Lote_Validade = DateTime.MinValue;
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_tipo"]);
            if (!dsQry.Tables[0].Rows[0]["treit_data_hora"].Equals(DBNull.Value))
                Data_Transacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["treit_data_hora"]);
            else
                Data_Transacao = DateTime.MinValue;
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["treit_quantidade"]);
            if (!dsQry.Tables[0].Rows[0]["treit_custo"].Equals(DBNull.Value))
                Custo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["treit_custo"]);
            else
                Custo = Double.MinValue;
            Observacoes = dsQry.Tables[0].Rows[0]["treit_observacoes"].ToString();
            Documento = dsQry.Tables[0].Rows[0]["treit_documento"].ToString();
            // Erro has a private setter, so this load and Atualizar_Erro are the only ways it
            // changes.
            Erro = dsQry.Tables[0].Rows[0]["treit_erro"].ToString();
            // Origin is converted without a NULL check, while destination below falls back to
            // Int32.MinValue.
            myTreit_origem_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_origem_almx_id"]);
            myAlmoxarifado_Origem = null;
            if (!dsQry.Tables[0].Rows[0]["treit_destino_almx_id"].Equals(DBNull.Value))
                myTreit_destino_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["treit_destino_almx_id"]);
            else
                myTreit_destino_almx_id = Int32.MinValue;

            myAlmoxarifado_Destino = null;

            // Kardex keys come back as text through ToString, so a NULL column leaves the key
            // blank and the getter returns null.
            myTreit_origem_kard_fkey = dsQry.Tables[0].Rows[0]["treit_origem_kard_fkey"].ToString();
            myKardex_Origem = null;

            myTreit_destino_kard_fkey = dsQry.Tables[0].Rows[0]["treit_destino_kard_fkey"].ToString();
            myKardex_Destino = null;

            // Set only after every field has been copied, so an exception from one of the
            // conversions above leaves it unchanged.
            myCarregado = true;

        }
        
        /// <summary>
        /// Deletes the row for ID and throws a translated exception if ID is unset or the procedure
        /// fails. The object's fields are not cleared, so ID still holds the deleted key
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Carrega a stored procedure de exclusão
            Stored_Procedure SPDel = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Excluir");
            SPDel.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);

            try
            {
                // Executa a StoredProcedure para excluir o registro na base de dados.
                myConexao.Executar_Stored_Procedure(SPDel);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);

            }

        }

        /// <summary>
        /// Writes sErro to the stored row first and updates Erro only after the procedure returns,
        /// so a failure leaves the local value unchanged. There is no ID check and no
        /// Erros.Traduzir_Erro here, so exceptions from the call reach the caller untranslated.
        /// </summary>
        public void Atualizar_Erro(string sErro)
        {
            // Carrega a stored procedure de atualização
            Stored_Procedure SP = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Erro");
            SP.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            SP.Adicionar_Parametro("@treit_erro", SqlDbType.VarChar, sErro, false);

            myConexao.Executar_Stored_Procedure(SP);
            Erro = sErro;
        }

        /// <summary>
        /// Same order and error behaviour as Atualizar_Erro: the database is updated first, then
        /// Documento.
        /// </summary>
        public void Atualizar_Documento(string sDocumento)
        {
            // Carrega a stored procedure de atualização
            Stored_Procedure SP = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Documento");
            SP.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            SP.Adicionar_Parametro("@treit_documento", SqlDbType.VarChar, sDocumento, false);

            myConexao.Executar_Stored_Procedure(SP);
            Documento = sDocumento;
        }

        /// <summary>
        /// Same order and error behaviour as Atualizar_Erro, applied to Observacoes.
        /// </summary>
        public void Atualizar_Observacoes(string sObservacoes)
        {
            // Carrega a stored procedure de atualização
            Stored_Procedure SP = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Atualizar_Observacoes");
            SP.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            SP.Adicionar_Parametro("@treit_observacoes", SqlDbType.VarChar, sObservacoes, false);

            myConexao.Executar_Stored_Procedure(SP);
            Observacoes = sObservacoes;
        }

        /// <summary>
        /// Records only an origin Kardex entry and sends the destination as NULL.
        /// </summary>
        public void Registrar_Movimentacao(clsKardex Origem)
        {
            Registrar_Movimentacao(Origem, null);
        }

        /// <summary>
        /// Stores the Kardex keys on the item row identified by ID. Origem.ID is read directly, so
        /// Origem must not be null, while a null Destino is sent as DBNull.Value. The local Kardex
        /// keys and cached objects are not updated, so Kardex_Origem and Kardex_Destino show the
        /// new entries only after Carregar. Errors are not passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Registrar_Movimentacao(clsKardex Origem, clsKardex Destino)
        {
            // Carrega a stored procedure de atualização
            Stored_Procedure SP = new Stored_Procedure("sp_clsTransacao_Estoque_Item_Registrar_Movimentacao");
            SP.Adicionar_Parametro("@treit_it", SqlDbType.Int, ID, false);
            SP.Adicionar_Parametro("@treit_origem_kard_fkey", SqlDbType.Int, Origem.ID, false);
            
            if (Destino != null)
                SP.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, Destino.ID, false);
            else
                SP.Adicionar_Parametro("@treit_destino_kard_fkey", SqlDbType.Int, DBNull.Value, false);


            myConexao.Executar_Stored_Procedure(SP);
        }
        #endregion
    }
}
