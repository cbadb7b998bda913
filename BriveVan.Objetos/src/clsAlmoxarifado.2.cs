/*
 * Represents one warehouse record and the stock questions asked about it, answered through stored
 * procedures on the object's connection. Carregar, Carregar_Por_Codigo and the list loaders fill
 * the fields from the first result row via _Carregar_Campos, and the branch behind Filial is
 * fetched lazily from the site code that load leaves behind. Historical balance and average cost
 * flow through Pegar_Saldo_Custo_Retroativo, which every Pegar_Custo_Medio and
 * Pegar_Saldo_Retroativo overload wraps. Current balances, reservations and movements are handed
 * to a clsEstoque built on the same session and connection. Pegar_Saldo_Custo_Retroativo and
 * Pegar_Saldo_Lote parse Pkey as a GUID, so Pkey must be loaded or set before they or their
 * wrappers run.
 */
#region "Bibliotecas"
using System;
using System.Data;
using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Exceptions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Every instance query runs on myConexao, while the static members take their connection as a
    /// parameter instead.
    /// </summary>
    public class clsAlmoxarifado : ClasseBase
    {

        #region "Campos"

        /// <summary>
        /// Site code copied from almx_site by _Carregar_Campos, or from the branch assigned to
        /// Filial. While it is empty, the Filial getter loads nothing and returns the cached value.
        /// </summary>
        private string myAlmx_Site = string.Empty;
        /// <summary>
        /// Cached branch. It stays null until Filial is first read with a site code present, or
        /// until a branch is assigned.
        /// </summary>
        private clsFilial myFilial = null;
        #endregion

        #region "Atributos"

        public clsFilial Filial
        {
            get
            {
                // Loads at most once. When a branch is already cached or no site code is known,
                // the cached value, possibly null, is returned without a query. An open connection
                // is shared with the branch. Otherwise the branch builds its own connection from
                // the connection string, and that connection is closed right after loading so
                // nothing stays open.
                if (myFilial == null && myAlmx_Site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myAlmx_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myAlmx_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }

            set
            {
                // The value must not be null, because its ID is read at once into the site code.
                // This keeps the cached branch and myAlmx_Site in step.
                myFilial = value;
                myAlmx_Site = myFilial.ID;
            }
        }

        /// <summary>
        /// Chave primária da tabela no caso da SP ser sp_EVRANO..., senão procure pelo ID
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Identificador da tabela no SAAM, no modelo BASE procure por Pkey
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Uso de quarentena?
        /// </summary> 
        public bool Uso_Quarentena { get; set; } = false;

        /// <summary>
        /// Exige passagem pela quarentena?
        /// </summary>
        public bool Exige_Passagem_Quarentena { get; set; } = false;

        /// <summary>
        /// É almoxarifado de terceiros?
        /// </summary>
        public bool Uso_Terceiros { get; set; } = false;

        /// <summary>
        /// Uso de venda?
        /// </summary>
        public bool Uso_Venda { get; set; } = false;

        /// <summary>
        /// Uso de Wip?
        /// </summary>
        public bool Uso_WIP { get; set; } = false;

        /// <summary>
        /// Uso de picking de Wip?
        /// </summary>
        public bool Uso_WIP_Picking { get; set; } = false;

        /// <summary>
        /// Uso de recebimento?
        /// </summary>
        public bool Uso_Recebimento { get; set; } = false;

        /// <summary>
        /// Código do almoxarifado
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do almoxarifado
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        #endregion

        #region "Construtores"

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public clsAlmoxarifado(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Besides the session-only form, a warehouse can build its own connection from a string or
        /// share an existing one. The list loaders use the sharing form, so every item they create
        /// runs on the caller's connection.
        /// </summary>
        public clsAlmoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAlmoxarifado(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Métodos"

        public void Salvar()
        {
            Stored_Procedure sp;

            //Validações do método
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                sp = new Stored_Procedure("");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                sp = new Stored_Procedure("");
                sp.Adicionar_Parametro("@cadef_id", SqlDbType.Int, Pkey, false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the path that had a blank Pkey reads the return value, since only that path
            // declared @chave.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// A nonblank Pkey wins and must be GUID text, because Guid.Parse throws otherwise. The int
        /// ID is used only when Pkey is blank. Returns true when the procedure yields at least one
        /// row, and then only the first row is copied into the fields. On false, the fields keep
        /// their previous values.
        /// </summary>
        public Boolean Carregar()
        {
            //Validações
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // Neither key is set: Pkey is blank and ID is still at its int.MinValue default.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            Stored_Procedure sp;

            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                sp = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Carregar_ID");
                sp.Adicionar_Parametro("@Almx_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_ID");
                sp.Adicionar_Parametro("@almx_id", SqlDbType.Int, ID, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed, so the result survives the
            // cleanup.
            var b = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return b;
        }

        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_Codigo");
            sp.Adicionar_Parametro("@almx_docu_numb", SqlDbType.VarChar, Codigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var b = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return b;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object loaded.
        /// Callers check the row count first, because Rows[0] on an empty table throws. The bool
        /// casts need each usage column to hold a real bit, since a DBNull there makes the cast
        /// throw. The site code is stored without loading the branch.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["almx_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["almx_id"]);
            Codigo = dsQry.Tables[0].Rows[0]["almx_docu_numb"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["almx_desc"].ToString();
            myAlmx_Site = dsQry.Tables[0].Rows[0]["almx_site"].ToString();
            Uso_Recebimento = (bool)dsQry.Tables[0].Rows[0]["almx_recebimento"];
            Uso_WIP = (bool)dsQry.Tables[0].Rows[0]["almx_wip"];
            Uso_WIP_Picking = (bool)dsQry.Tables[0].Rows[0]["almx_wip_picking"];
            Uso_Venda = (bool)dsQry.Tables[0].Rows[0]["almx_venda"];
            Uso_Terceiros = (bool)dsQry.Tables[0].Rows[0]["almx_terceiros"];
            Uso_Quarentena = (bool)dsQry.Tables[0].Rows[0]["almx_quarentena"];
            Exige_Passagem_Quarentena = (bool)dsQry.Tables[0].Rows[0]["almx_exige_quarentena"];

        }

        /// <summary>
        /// Asks the connection for the next almx_docu_numb value in table Almoxarifados. The result
        /// is only returned and is not assigned to Codigo.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("Almoxarifados", "almx_docu_numb", 10);
        }

        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado)
        {
            decimal dCusto_Médio = default;
            decimal dSaldo_Fisico = default;
            BriveVan.Objetos.Complexos.clsKardex objKardex;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dSaldo_Fisico, out dCusto_Médio, out objKardex);
            return dCusto_Médio;
        }

        /// <summary>
        /// Like the overload above, but also hands back the kardex entry the cost was read from, or
        /// null when the procedure returned no row.
        /// </summary>
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Médio = default;
            decimal dSaldo_Fisico = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dSaldo_Fisico, out dCusto_Médio, out objRegistro_Kardex);
            return dCusto_Médio;
        }

        public decimal Pegar_Custo_Medio(clsProduto objProduto)
        {
            decimal dCusto_Medio, dData, dSaldo_Fisico;
            dData = dSaldo_Fisico = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(DateTime.MinValue, objProduto, null, out dData, out dSaldo_Fisico, out dCusto_Medio, out objRegistro_Retorno);
            return dCusto_Medio;
        }

        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto)
        {
            decimal dCusto_Medio, dData2, dSaldo_Fisico;
            dData2 = dSaldo_Fisico = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dData2, out dSaldo_Fisico, out dCusto_Medio, out objRegistro_Retorno);
            return dCusto_Medio;
        }

        /// <summary>
        /// Dated form with no ignored entry that also returns the kardex entry read, or null.
        /// </summary>
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Médio = default;
            decimal dSaldo_Fisico = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Fisico, out dSaldo_Fisico, out dCusto_Médio, out objRegistro_Kardex);
            return dCusto_Médio;
        }

        /// <summary>
        /// The Pegar_Saldo_Retroativo overloads mirror Pegar_Custo_Medio but return the physical
        /// balance taken from the Total column. Some also hand back the average cost or the kardex
        /// entry, and the movement cost is discarded in each of them.
        /// </summary>
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado, out decimal dCusto_Medio)
        {
            decimal dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Retorno);
            return dSaldo_Fisico;
        }

        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado, out decimal dCusto_Medio, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Kardex);
            return dSaldo_Fisico;
        }

        /// <summary>
        /// No ignored entry; the average cost comes back through the out parameter alongside the
        /// balance.
        /// </summary>
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out decimal dCusto_Medio)
        {
            decimal dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Retorno);
            return dSaldo_Fisico;
        }

        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out decimal dCusto_Medio, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Kardex);
            return dSaldo_Fisico;
        }

        /// <summary>
        /// Balance only; the average cost and kardex entry read by the core method are dropped.
        /// </summary>
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado)
        {
            decimal dSaldo_Fisico = default;
            decimal dCusto_Movimento, dCusto_Médio = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Médio, out objRegistro_Retorno);
            return dSaldo_Fisico;
        }

        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Medio, dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Kardex);
            return dSaldo_Fisico;
        }

        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto)
        {
            decimal dCusto_Medio, dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            BriveVan.Objetos.Complexos.clsKardex objRegistro_Retorno;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Retorno);
            return dSaldo_Fisico;
        }

        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out BriveVan.Objetos.Complexos.clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Medio, dSaldo_Fisico = default;
            decimal dCusto_Movimento = default;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Fisico, out dCusto_Movimento, out dCusto_Medio, out objRegistro_Kardex);
            return dSaldo_Fisico;
        }

        /// <summary>
        /// Runs sp_clsAlmoxarifado_Pegar_Saldo_Custo_Retroativo for this warehouse and product and
        /// reads the first row: Total as the physical balance, kard_custo as the movement cost,
        /// kard_custo_medio as the average cost and kard_pkey as the kardex ID. With no row, the
        /// three decimals are zero and objKardex is null, so a missing result is told apart from a
        /// zero balance only through objKardex. Connection errors propagate untranslated, unlike in
        /// Carregar.
        /// </summary>
        public void Pegar_Saldo_Custo_Retroativo(DateTime dData, clsProduto objProduto, BriveVan.Objetos.Complexos.clsKardex objRegistro_Ignorado, out decimal dSaldo_Fisico, out decimal dCusto_Movimento, out decimal dCusto_Medio, out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {

            Stored_Procedure sp = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Custo_Retroativo");
            sp.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);

            // DateTime.MinValue is the no-date marker and is sent as NULL rather than as a date.
            // For example, Pegar_Custo_Medio(objProduto) arrives here with a NULL @kard_data.
            if (dData != DateTime.MinValue)
                sp.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData, false);
            else
                sp.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, DBNull.Value, false);

            // Requires Pkey to be GUID text, so a warehouse without a loaded Pkey throws here
            // before any query.
            sp.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);

            // Sends -1 when no entry is to be skipped; otherwise the skipped entry's ID goes in
            // @kard_pkey.
            if (objRegistro_Ignorado != null)
                sp.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objRegistro_Ignorado.ID, false);
            else
                sp.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, -1, false);

            myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            // Created up front so its ID can be set from the row. It is replaced by null when no
            // row comes back.
            objKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dSaldo_Fisico = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                dCusto_Movimento = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
                dCusto_Medio = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
                objKardex.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
            }
            else
            {
                dSaldo_Fisico = default;
                dCusto_Movimento = default;
                dCusto_Medio = default;
                objKardex = null;
            }

            // Disposed only after every value has been copied out of the row.
            sp.Retorno_DataSet.Dispose();
            sp = null;
        }

        /// <summary>
        /// Returns the current balance rather than a dated one. A clsEstoque on this session and
        /// connection is pointed at this warehouse and the product, and its Saldo_Fisico is
        /// returned, or zero when Carregar_Por_Produto finds no stock row.
        /// </summary>
        public decimal Pegar_Saldo_Físico(clsProduto objProduto)
        {
            decimal dSaldo_Físico = default;
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
                dSaldo_Físico = objEstoque.Saldo_Fisico;
            else
                dSaldo_Físico = default;
            objEstoque = null;
            return dSaldo_Físico;
        }

        /// <summary>
        /// Same steps as Pegar_Saldo_Físico, returning the reserved balance instead.
        /// </summary>
        public decimal Pegar_Saldo_Empenhado(clsProduto objProduto)
        {
            decimal dSaldo_Empenhado = default;
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
                dSaldo_Empenhado = objEstoque.Saldo_Empenhado;
            else
                dSaldo_Empenhado = default;
            objEstoque = null;
            return dSaldo_Empenhado;
        }

        /// <summary>
        /// Same steps again, returning the available balance.
        /// </summary>
        public decimal Pegar_Saldo_Disponivel(clsProduto objProduto)
        {
            decimal dSaldo_Disponivel = default;
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
                dSaldo_Disponivel = objEstoque.Saldo_Disponivel;
            else
                dSaldo_Disponivel = default;
            objEstoque = null;
            return dSaldo_Disponivel;
        }

        /// <summary>
        /// Reads the balance of one lot of the product in this warehouse from the first row's
        /// loax_saldo, or returns zero when the lot has no row. Pkey must be GUID text.
        /// </summary>
        public decimal Pegar_Saldo_Lote(clsProduto objProduto, string sLote)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Lote");

            sp.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            sp.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            sp.Adicionar_Parametro("@loax_numero", SqlDbType.VarChar, sLote, false);

            myConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["loax_saldo"]);
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Moves dQuantidade of the product out of this warehouse and into objAlmoxarifado_Destino
        /// as two kardex movements inside one transaction. Both movements share the server date,
        /// the cost and a transfer key. For example, moving 5 units at an average cost of 12.40
        /// writes an exit of 5 at 12.40 here and an entry of 5 at 12.40 at the destination, both
        /// tagged with one new Guid. It returns true on success; failure surfaces as an exception,
        /// never as false.
        /// </summary>
        public Boolean Transferir(clsAlmoxarifado objAlmoxarifado_Destino, clsTipo_Movimento objMovimento_Saida, clsTipo_Movimento objMovimento_Entrada, clsProduto objProduto, decimal dQuantidade, string sDocumento, string sObservacoes, out BriveVan.Objetos.Complexos.clsKardex_Chave_Transferencia objChave_Transferencia, clsLote objLote = null)
        {
            //Verificar se almoxarifado foi carregado apropriadamente
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            // Read once, so the cost lookup and both movements use the same instant.
            var dDataAtual = myConexao.Pegar_Data_Servidor();
            // Average cost at that instant, read before the transaction opens. The same figure
            // values both the exit and the entry.
            var dCusto = Pegar_Custo_Medio(dDataAtual, objProduto);

            objChave_Transferencia = new BriveVan.Objetos.Complexos.clsKardex_Chave_Transferencia();

            // A fresh Guid ties the two kardex entries together. The caller receives it, together
            // with both entries, through objChave_Transferencia.
            objChave_Transferencia.Chave_Transferencia = Guid.NewGuid();

            // From here on, any exception rolls back both movements, so a failed entry does not
            // leave an exit behind.
            myConexao.Transacao_Begin();
            try
            {

            var objKardexOrigem = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
            // The exit from this warehouse. The kardex instance created just above is replaced by
            // the one Movimentar returns through its out parameter.
            objEstoque.Movimentar(dDataAtual, objMovimento_Saida, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, objLote, out objKardexOrigem);
            objChave_Transferencia.Kardex_Origem = objKardexOrigem;

            var objKardexDestino = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
            // The entry into the destination, with the same quantity, cost, lot and key as the
            // exit.
            objEstoque.Movimentar(dDataAtual, objMovimento_Entrada, objAlmoxarifado_Destino, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, objLote, out objKardexDestino);
            objChave_Transferencia.Kardex_Destino = objKardexDestino;

            myConexao.Transacao_Commit(false);
            }
            catch (System.Exception)
            {
                // Undoes both movements, then rethrows with the original stack trace.
                myConexao.Transacao_Rollback();
                throw;
            }
            return true;
        }

        public Boolean Possui_Direito_Uso(clsUsuario objUsuario)
        {
            return false;
        }

        private DataSet _Pegar_Almoxarifados()
        {
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Pegar_Almoxarifados");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID, false);
            myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            return sp.Retorno_DataSet;
        }

        public void Pegar_Almoxarifados(out DataSet dsAlmoxarifados)
        {

            dsAlmoxarifados = _Pegar_Almoxarifados();
        }

        /// <summary>
        /// Turns each listed row into a full warehouse by setting Pkey and calling Carregar, which
        /// costs one extra query per row. Every item shares this object's session and connection,
        /// and an empty listing yields an empty list rather than null.
        /// </summary>
        public void Pegar_Almoxarifados(out List<clsAlmoxarifado> myAlmoxarifados)
        {

            myAlmoxarifados = new List<clsAlmoxarifado>();
            var dtsAlmoxarifadosPreenchidos = _Pegar_Almoxarifados();
            foreach (DataRow rwAlmoxarifadoItem in dtsAlmoxarifadosPreenchidos.Tables[0].Rows)
            {
                var objAlmoxItem = new clsAlmoxarifado(mySessao, myConexao);
                objAlmoxItem.Pkey = rwAlmoxarifadoItem["almx_pkey"].ToString();
                objAlmoxItem.Carregar();
                myAlmoxarifados.Add(objAlmoxItem);
            }
        }

        public static void Pegar_Almoxarifados(out DataSet dsAlmoxarifados, ConexaoSqlClient objConexao, clsUsuario objUsuario, clsAlmoxarifado.clsFiltros Filtros)
        {

            Stored_Procedure sp = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifados_Filtro");

            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);

            if (Filtros.De_Venda == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_venda", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_venda", SqlDbType.Bit, (Filtros.De_Venda == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_Recebimento == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_recebimento", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_recebimento", SqlDbType.Bit, (Filtros.De_Recebimento == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_WIP == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_wip", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_wip", SqlDbType.Bit, (Filtros.De_WIP == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_WIP_Picking == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_wip_picking", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_wip_picking", SqlDbType.Bit, (Filtros.De_WIP_Picking == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_Terceiros == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_terceiros", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_terceiros", SqlDbType.Bit, (Filtros.De_Terceiros == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_Quarentena == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_quarentena", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_quarentena", SqlDbType.Bit, (Filtros.De_Quarentena == eObr_Almx.Obrigatorio), false);

            if (Filtros.De_Consumo == eObr_Almx.Indiferente)
                sp.Adicionar_Parametro("@almx_consumo", SqlDbType.Bit, DBNull.Value, false);
            else
                sp.Adicionar_Parametro("@almx_consumo", SqlDbType.Bit, (Filtros.De_Consumo == eObr_Almx.Obrigatorio), false);

            objConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            dsAlmoxarifados = sp.Retorno_DataSet;
        }

        /// <summary>
        /// Builds full objects from the filtered rows with one Carregar per row. The items have no
        /// session and run on objConexao.
        /// </summary>
        public static void Pegar_Almoxarifados(out List<clsAlmoxarifado> listAlmoxarifados, ConexaoSqlClient objConexao, clsUsuario objUsuario, clsAlmoxarifado.clsFiltros Filtros)
        {

            listAlmoxarifados = new List<clsAlmoxarifado>();

            Pegar_Almoxarifados(out DataSet dsAlmoxarifados, objConexao, objUsuario, Filtros);
            foreach (DataRow rwAlmoxDisponivel in dsAlmoxarifados.Tables[0].Rows)
            {
                clsAlmoxarifado objAlmox = new clsAlmoxarifado(null, objConexao);
                objAlmox.Pkey = rwAlmoxDisponivel["almx_pkey"].ToString();
                objAlmox.Carregar();
                listAlmoxarifados.Add(objAlmox);
            }
        }

        /// <summary>
        /// Filter for the static Pegar_Almoxarifados overloads. Each property feeds the bit
        /// parameter of the same meaning, and all of them start as Indiferente.
        /// </summary>
        public class clsFiltros
        {
            public eObr_Almx De_Venda { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_Recebimento { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_WIP { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_WIP_Picking { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_Terceiros { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_Quarentena { get; set; } = eObr_Almx.Indiferente;
            public eObr_Almx De_Consumo { get; set; } = eObr_Almx.Indiferente;
        }

        /// <summary>
        /// Reserves dQuantidade of the product in this warehouse for a service order item through
        /// clsEstoque. The item must exist and have a nonblank ID; otherwise ParametroInvalido is
        /// thrown before any stock is touched.
        /// </summary>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Servico_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Same rule and delegation, for a production order item.
        /// </summary>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Producao_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Same delegation, but the sales order item is checked by Pkey rather than by ID.
        /// </summary>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objPedido_Venda_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Cancels the reservation held for the item in this warehouse and returns the answer from
        /// clsEstoque unchanged.
        /// </summary>
        public Boolean Cancelar_Empenho(clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            Boolean blnRetorno = false;
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            blnRetorno = objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Servico_Item);
            objEstoque = null;
            return blnRetorno;
        }

        public Boolean Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            Boolean blnRetorno = false;
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            blnRetorno = objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Producao_Item);
            objEstoque = null;
            return blnRetorno;
        }

        /// <summary>
        /// Same delegation, for a sales order item, again on this warehouse.
        /// </summary>
        public Boolean Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            Boolean blnRetorno = false;

            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            blnRetorno = objEstoque.Cancelar_Empenho(this, objProduto, objPedido_Venda_Item);
            objEstoque = null;
            return blnRetorno;
        }

        /// <summary>
        /// Records one movement in this warehouse at the current server date, with no lot and no
        /// transfer key, and hands back the kardex entry created by clsEstoque. Unlike Transferir,
        /// it opens no transaction of its own.
        /// </summary>
        public void Movimentar(clsTipo_Movimento objMovimento, clsProduto objProduto, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, out BriveVan.Objetos.Complexos.clsKardex objKardex_Gerado)
        {
            var objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
            var objKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
            objEstoque.Movimentar(myConexao.Pegar_Data_Servidor(), objMovimento, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, null, null, out objKardex_Gerado);
        }

        /// <summary>
        /// Runs the static lookup on this object's connection.
        /// </summary>
        public clsAlmoxarifado Pegar_Almoxarifado_Quarentena()
        {
            return Pegar_Almoxarifado_Quarentena(myConexao);
        }

        /// <summary>
        /// Returns the first warehouse the quarantine procedure yields, or null when it yields
        /// none. The object carries only Pkey and ID, has no session and is built with the
        /// session-only constructor. Its other fields stay at their defaults until it is loaded.
        /// </summary>
        public static clsAlmoxarifado Pegar_Almoxarifado_Quarentena(CALTARIX.ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifado_Quarentena");

            objConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                var objAlmoxQuarentena = new clsAlmoxarifado(null);
                objAlmoxQuarentena.Pkey = sp.Retorno_DataSet.Tables[0].Rows[0]["almx_pkey"].ToString();
                objAlmoxQuarentena.ID = Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["almx_id"]);
                return objAlmoxQuarentena;
            }
            else
            {
                return null;
            }
        }

        #endregion
        /// <summary>
        /// Three-way filter value: in the static listing, Obrigatorio becomes true, Proibido
        /// becomes false and Indiferente becomes NULL. Indiferente is 0, so default(eObr_Almx)
        /// means no preference.
        /// </summary>
        public enum eObr_Almx
        {
            Obrigatorio = 1,
            Indiferente = 0,
            Proibido = -1
        }
    }
}
