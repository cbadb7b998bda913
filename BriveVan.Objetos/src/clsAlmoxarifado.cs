/*
 * Represents one warehouse (almoxarifado) record and the stock queries and movements made against
 * it. Loading and listing run stored procedures through the inherited connection myConexao. Stock
 * changes such as commitments, movements and transfers are handed to clsEstoque along with this
 * object as the warehouse. The balance and cost overloads all funnel into
 * Pegar_Saldo_Custo_Retroativo and keep only the outputs they return. Most stock methods pass Pkey
 * through Guid.Parse, so the object must first be loaded or given a Pkey in Guid form. The list
 * methods reload every row with Carregar, so each returned object is fully filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos.Complexos;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos
{
    /// <summary>
    /// The fields hold their "unset" markers until a load fills them: Pkey is empty and ID is
    /// int.MinValue. Carregar and Salvar test exactly those markers to pick their path.
    /// </summary>
    public class clsAlmoxarifado : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Holds a Guid in text form. Carregar, the balance methods and Transferir parse it with
        /// Guid.Parse, so text that is not a Guid makes them throw FormatException. Empty or blank
        /// means the record has no key yet, which Salvar treats as an insert.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue counts as "no ID". Carregar needs either this or Pkey to be set, and it
        /// uses ID only when Pkey is blank.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Lookup key for Carregar_Por_Codigo, matched against the almx_docu_numb column.
        /// Pegar_Proximo_Codigo can supply a new value for it.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// A informação do ID da filial não será carregada junto com os dados da Pkey no carregamento. Portanto, apenas
        /// ao usar esta propriedade pela primeira vez a filial será carregada do servidor.
        /// </summary>
        public clsFilial Filial
        {
            // Loads lazily. A load happens only when nothing is cached and myAlmx_Site holds a
            // value. If the site is empty the getter returns null and makes no server call.
            get
            {
                if (myFilial == null && myAlmx_Site != string.Empty)
                {
                    // When the shared connection is already open, the filial reuses it. Otherwise
                    // it is built from the connection string, so myConexao is neither opened nor
                    // changed by this getter.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                        // Closes only the connection the filial opened from the string. The loaded
                        // filial stays cached in myFilial for later reads.
                        myFilial.Conexao.Fechar();
                    }

                }
                return myFilial;
            }
            // Copies the filial's ID into myAlmx_Site so the site value and the cached object
            // agree. A later read then returns this object without a server load.
            set { myFilial = value; myAlmx_Site = myFilial.ID; }
        }
        /// <summary>
        /// Cache for the Filial property. _Carregar_Campos updates myAlmx_Site but does not clear
        /// this field, so a filial that was already read stays in place after a reload.
        /// </summary>
        private clsFilial myFilial;

        /// <summary>
        /// Almoxarifado utilizado para armazenamento de itens e produtos que irão passar por algum controle de qualidade
        /// </summary>
        public bool Uso_Quarentena { get; set; }
        /// <summary>
        /// Obriga que a transação de transferência para este almoxarifado passe pela quarentena
        /// </summary>
        public bool Exige_Passagem_Quarentena { get; set; }
        /// <summary>
        /// These usage flags, like the two above, are filled from almx_* bit columns in
        /// _Carregar_Campos. The static Pegar_Almoxarifados filters on the same columns through
        /// clsFiltros.
        /// </summary>
        public bool Uso_Terceiros { get; set; }
        public bool Uso_Venda { get; set; }
        public bool Uso_WIP { get; set; }
        public bool Uso_WIP_Picking { get; set; }
        public bool Uso_Recebimento { get; set; }

        #endregion

        #region Campos Privados
        /// <summary>
        /// Site identifier read as text from almx_site. It is the ID assigned to the lazily loaded
        /// filial.
        /// </summary>
        private string myAlmx_Site = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// The cast to clsSessao picks the session overload of the base constructor, giving an
        /// object with no session.
        /// </summary>
        public clsAlmoxarifado() : base((clsSessao)null) { }
        public clsAlmoxarifado(clsSessao objSessao) : base(objSessao)
        {

        }
        /// <summary>
        /// These two overloads differ only in what they pass to ClasseBase: a connection string
        /// here, or an existing ConexaoSqlClient in the next one.
        /// </summary>
        public clsAlmoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsAlmoxarifado(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos
        public void Salvar()
        {
            Stored_Procedure copSP;

            if (string.IsNullOrWhiteSpace(Pkey))
            {
                copSP = new Stored_Procedure("");
                copSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                copSP = new Stored_Procedure("");
                copSP.Adicionar_Parametro("@cadef_id", SqlDbType.Int, this.Pkey, false);
            }

            try
            {
                // Any failure of the call is passed through Traduzir_Erro, and whatever exception
                // that returns is the one thrown.
                myConexao.Executar_Stored_Procedure(copSP);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The return value is read only after an insert. It becomes the Pkey and marks the
            // object as loaded, while an update leaves Pkey as it was.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = copSP.Retorno_Valor.ToString();
                myCarregado = true;
            }


        }
        public bool Carregar()
        {


            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // Neither key is present, so no lookup is possible and the method throws before
                // any database call.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));

            }

            Stored_Procedure copSP;

            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                copSP = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Carregar_ID");
                // Guid.Parse runs outside the try block. Text that is not a Guid therefore raises
                // FormatException directly, without Traduzir_Erro.
                copSP.Adicionar_Parametro("@Almx_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            }
            else
            {
                copSP = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_ID");
                copSP.Adicionar_Parametro("@almx_id", SqlDbType.Int, this.ID, false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(copSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read. Any further rows are ignored.
            if (copSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(copSP.Retorno_DataSet);
            }

            // The result is taken before the DataSet is disposed, because the table cannot be read
            // safely afterwards.
            bool bRetorno = copSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            copSP.Retorno_DataSet.Dispose();
            copSP = null;

            return bRetorno;

        }
        /// <summary>
        /// Same pattern as Carregar, keyed on Codigo. A blank code throws before any call, and the
        /// result tells whether a matching row existed.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure copSP = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_Codigo");
            copSP.Adicionar_Parametro("@almx_docu_numb", SqlDbType.VarChar, this.Codigo, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(copSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (copSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(copSP.Retorno_DataSet);
            }

            bool bRetorno = copSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            copSP.Retorno_DataSet.Dispose();
            copSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the object. myCarregado is set before any
        /// column is read. Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so a null in
        /// almx_id or a flag column leaves the object partly filled and already marked as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            Pkey = dsQry.Tables[0].Rows[0]["almx_pkey"].ToString();
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["almx_id"]);
            Codigo = dsQry.Tables[0].Rows[0]["almx_docu_numb"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["almx_desc"].ToString();
            // Only the site text is stored here. The Filial property loads the full object from it
            // on first use.
            myAlmx_Site = dsQry.Tables[0].Rows[0]["almx_site"].ToString();
            Uso_Recebimento=Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_recebimento"]);
            Uso_WIP=Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_wip"]);
            Uso_WIP_Picking=Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_wip_picking"]);
            Uso_Venda = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_venda"]);
            Uso_Terceiros = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_terceiros"]);
            Uso_Quarentena = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_quarentena"]);
            Exige_Passagem_Quarentena = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["almx_exige_quarentena"]);
        }

        /// <summary>
        /// Obtem um código para uso como Codigo deste tipo de objeto. O número será único para este objeto, evitando a duplicidade
        /// </summary>
        /// <returns></returns>
        public string Pegar_Proximo_Codigo()
        {
            // The connection's helper builds the next code for the almx_docu_numb column of the
            // Almoxarifados table, so the value can be placed in Codigo before saving.
            return this.myConexao.Pegar_Proximo_Codigo("Almoxarifados", "almx_docu_numb", 10);
        }
        #region Saldo
        /// <summary>
        /// Each Pegar_Custo_Medio overload calls Pegar_Saldo_Custo_Retroativo and returns only the
        /// average cost. Outputs it does not need go into dUseless, which may receive two outputs
        /// in the same call. When no kardex row is found the result is zero.
        /// </summary>
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado)
        {
            decimal dCusto_Medio = decimal.Zero;
            decimal dUseless = decimal.Zero;
            clsKardex objKardexRetornado;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dUseless, out dUseless, out dCusto_Medio, out objKardexRetornado);
            return (dCusto_Medio);
        }
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Medio = decimal.Zero;
            decimal dUseless = decimal.Zero;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dUseless, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dCusto_Medio);
        }
        public decimal Pegar_Custo_Medio(clsProduto objProduto)
        {
            decimal dUseless;
            decimal dCusto_Medio;
            clsKardex objRegistro_Kardex;
            Pegar_Saldo_Custo_Retroativo(DateTime.MinValue, objProduto, null, out dUseless, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dCusto_Medio);
        }
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto)
        {
            decimal dUseless;
            decimal dCusto_Medio;
            clsKardex objRegistro_Kardex;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dUseless, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dCusto_Medio);
        }
        public decimal Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, out clsKardex objRegistro_Kardex)
        {
            decimal dCusto_Medio = decimal.Zero;
            decimal dUseless = decimal.Zero;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dUseless, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dCusto_Medio);
        }
        /// <summary>
        /// Each Pegar_Saldo_Retroativo overload returns the physical balance (the Total column).
        /// Depending on its signature it also hands back the average cost and/or the kardex row
        /// that produced it. Omitted arguments become a null ignored record.
        /// </summary>
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out decimal dCusto_Medio)
        {
            decimal dSaldo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            clsKardex objKardexRetornado;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dUseless, out dCusto_Medio, out objKardexRetornado);
            return (dSaldo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out decimal dCusto_Medio, out clsKardex objRegistro_Kardex)
        {
            decimal dSaldo_Retroativo = decimal.Zero;
            decimal dUseless = decimal.Zero;

            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Retroativo, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dSaldo_Retroativo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out decimal dCusto_Medio)
        {
            decimal dSaldo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            clsKardex objRegistro_Kardex;
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dSaldo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out decimal dCusto_Medio, out clsKardex objRegistro_Kardex)
        {
            decimal dSaldo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dUseless, out dCusto_Medio, out objRegistro_Kardex);
            return (dSaldo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado)
        {
            decimal dSaldo_Retroativo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            clsKardex objRegistro_Kardex;
            // Both cost outputs go to dUseless because this overload returns only the balance.
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Retroativo, out dUseless, out dUseless, out objRegistro_Kardex);
            return (dSaldo_Retroativo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out clsKardex objRegistro_Kardex)
        {
            decimal dSaldo_Retroativo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo_Retroativo, out dUseless, out dUseless, out objRegistro_Kardex);
            return (dSaldo_Retroativo);
        }
        /// <summary>
        /// Plain form: balance at the given date, with no record ignored and no cost or kardex
        /// returned.
        /// </summary>
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto)
        {
            decimal dSaldo_Retroativo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            clsKardex objRegistro_Kardex;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Retroativo, out dUseless, out dUseless, out objRegistro_Kardex);
            return (dSaldo_Retroativo);
        }
        public decimal Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out clsKardex objRegistro_Kardex)
        {
            decimal dSaldo_Retroativo = decimal.Zero;
            decimal dUseless = decimal.Zero;
            this.Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo_Retroativo, out dUseless, out dUseless, out objRegistro_Kardex);
            return (dSaldo_Retroativo);
        }
        /// <summary>
        /// Obtem o Saldo Retroativo de um determinado produto em algum momento passado
        /// </summary>
        /// <param name="dData">Dia que será levado em consideração para retorno da movimentação</param>
        /// <param name="objProduto">Produto que será pesquisado saldo</param>
        /// <param name="objRegistro_Ignorado">Registro que será ignorado na consulta de saldo</param>
        /// <param name="objKardex">Kardex que esta resultando o valor</param>
        public void Pegar_Saldo_Custo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out decimal dSaldo_Fisico, out decimal dCusto_Movimento, out decimal dCusto_Medio, out clsKardex objKardex)
        {

            // Sends four values: the product's Pkey as Char, the date or DBNull, this warehouse's
            // Pkey as a Guid, and the ID of the record to ignore or -1. It reads Total,
            // kard_custo, kard_custo_medio and kard_pkey from the first row. With no row, all
            // three amounts are zero and objKardex is null. Database errors propagate as thrown,
            // without Traduzir_Erro.
            Stored_Procedure copSP = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Custo_Retroativo");
            // objProduto must not be null. Its Pkey is read before any check.
            copSP.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey, false);

            // SE VIER MIN VALUE A DATA NÃO SERÁ LEVADA EM CONSIDERAÇÃO
            if (dData > DateTime.MinValue)
            {
                copSP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, DBNull.Value, false);
            }


            copSP.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            if (objRegistro_Ignorado != null)
            {
                copSP.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, objRegistro_Ignorado.ID, false);
            }
            else
            {
                // Without a record to ignore, -1 is always sent, so the procedure receives a value
                // in every call.
                copSP.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, -1, false);
            }


            myConexao.Carregar_Stored_Procedure(copSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The returned kardex is built with the session only and gets just its ID from
            // kard_pkey. Callers that need its other fields must load it themselves.
            objKardex = new clsKardex(mySessao);
            if (copSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dSaldo_Fisico = Convert.ToDecimal(copSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                dCusto_Movimento = Convert.ToDecimal(copSP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
                dCusto_Medio = Convert.ToDecimal(copSP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
                objKardex.ID = copSP.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
            }
            else
            {
                dSaldo_Fisico = decimal.Zero;
                dCusto_Movimento = decimal.Zero;
                dCusto_Medio = decimal.Zero;
                // The object created above is dropped when no row is found. Callers must check for
                // null before using the out value.
                objKardex = null;
            }

            copSP.Retorno_DataSet.Dispose();
            copSP = null;
        }
        /// <summary>
        /// Pega o Saldo Físico anteriormente armazenado calculadamente pela indústria
        /// </summary>
        /// <param name="objProduto">Produto sensibilizado</param>
        /// <returns>Valor armazenado de saldo</returns>
        public decimal Pegar_Saldo_Físico(clsProduto objProduto)
        {
            // Reads the stored physical balance through clsEstoque.Carregar_Por_Produto for this
            // warehouse and product, and returns zero when no stock record exists. The sibling
            // methods below repeat the same load for other fields, so reading all three balances
            // costs three separate loads.
            decimal dSaldo = decimal.Zero;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
            {
                dSaldo = objEstoque.Saldo_Fisico;
            }
            else
            {
                dSaldo = decimal.Zero;
            }
            objEstoque = null;
            return (dSaldo);
        }
        /// <summary>
        /// Pega o Saldo Empenho anteriormente armazenado calculadamente pela indústria
        /// </summary>
        /// <param name="objProduto">Produto sensibilizado</param>
        /// <returns>Valor armazenado de saldo</returns>
        public decimal Pegar_Saldo_Empenhado(clsProduto objProduto)
        {
            // Same load as Pegar_Saldo_Físico, returning Saldo_Empenhado. A missing stock record
            // yields zero.
            decimal dSaldo = decimal.Zero;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
            {
                dSaldo = objEstoque.Saldo_Empenhado;
            }
            else
            {
                dSaldo = decimal.Zero;
            }
            objEstoque = null;
            return (dSaldo);
        }
        /// <summary>
        /// Pega o Saldo Disponivel anteriormente armazenado calculadamente pela indústria
        /// </summary>
        /// <param name="objProduto">Produto sensibilizado</param>
        /// <returns>Valor armazenado de saldo</returns>
        public decimal Pegar_Saldo_Disponivel(clsProduto objProduto)
        {
            // Same load again, returning Saldo_Disponivel. A missing stock record yields zero.
            decimal dSaldo = decimal.Zero;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto())
            {
                dSaldo = objEstoque.Saldo_Disponivel;
            }
            else
            {
                dSaldo = decimal.Zero;
            }
            objEstoque = null;
            return (dSaldo);
        }
        /// <summary>
        /// Obtem o Saldo Atual do Produto informado no almoxarifado deste objeto
        /// </summary>
        /// <param name="objProduto">Produto que está sendo realizado a pesquisa</param>
        /// <param name="sLote">Lote que se deseja buscar o saldo</param>
        /// <returns>Retorna o valor de saldo do lote indicado</returns>
        public decimal Pegar_Saldo_Lote(clsProduto objProduto, string sLote)
        {
            // Looks up the balance of one lot using this warehouse's Guid, the product key and the
            // lot number. If the lot is not found the method returns zero, exactly as if its
            // balance were zero.
            Stored_Procedure copSP = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Lote");
            copSP.Adicionar_Parametro("@loax_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            copSP.Adicionar_Parametro("@loax_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey, false);
            copSP.Adicionar_Parametro("@loax_numero", System.Data.SqlDbType.VarChar, sLote, false);
            myConexao.Carregar_Stored_Procedure(copSP);

            decimal dRetorno;
            if (copSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row's loax_saldo is used. A DBNull there makes Convert.ToDecimal
                // throw.
                dRetorno = Convert.ToDecimal(copSP.Retorno_DataSet.Tables[0].Rows[0]["loax_saldo"]);
            }
            else
            {
                dRetorno = decimal.Zero;
            }
            return (dRetorno);
        }
        #endregion
        #region Transferência
        /// <summary>
        /// Envia a quantidade indicada para outro almoxarifado
        /// </summary>
        /// <param name="objAlmoxarifado_Destino"></param>
        /// <param name="objProduto"></param>
        /// <param name="dQuantidade"></param>
        /// <param name="objMovimento_Saida"></param>
        /// <param name="objMovimento_Entrada"></param>
        /// <param name="sDocumento"></param>
        /// <param name="sObservacoes"></param>
        /// <param name="objChave_Transferencia">Retorna os Kardex criados e o número único da transferência realizada</param>
        /// <param name="objLote"></param>
        /// <returns>Retorna um valor indicando se a operação conseguiu ser concluída com sucesso</returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Pkey/ID do Almoxarifado</exception>
        /// <exception cref="Saldo_Indisponivel_Exception">Saldo Disponível</exception>
        public bool Transferir(clsAlmoxarifado objAlmoxarifado_Destino, clsTipo_Movimento objMovimento_Saida, clsTipo_Movimento objMovimento_Entrada, clsProduto objProduto, decimal dQuantidade, string sDocumento, string sObservacoes, out clsKardex_Chave_Transferencia objChave_Transferencia, clsLote objLote = null)
        {
            // Only this warehouse's Pkey is checked. The destination, product and quantity go to
            // clsEstoque.Movimentar unchecked. The method returns true when both movements commit;
            // any failure surfaces as an exception, not as false.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            // Both movements take the server's time, so the exit and entry share one timestamp.
            DateTime dAgora = myConexao.Pegar_Data_Servidor();
            // The cost is this warehouse's current average cost, read before the transaction
            // starts. The same unit cost is used for the exit and the entry, so the value leaving
            // equals the value arriving.
            decimal dCusto = this.Pegar_Custo_Medio(dAgora, objProduto);
            // CRIA A CHAVE DE TRANSFERÊNCIA
            objChave_Transferencia = new clsKardex_Chave_Transferencia();
            // A fresh Guid links the two kardex records of this transfer. The caller receives it
            // together with both records in objChave_Transferencia.
            objChave_Transferencia.Chave_Transferencia = Guid.NewGuid();

            //Saida Almx Origem
            this.myConexao.Transacao_Begin();
            try
            {
            clsKardex objKardex1 = new clsKardex(mySessao, myConexao);
            // The exit from this warehouse is posted first, then the entry into the destination.
            // Both use the same quantity, document, notes, lot and transfer key.
            objEstoque.Movimentar(dAgora, objMovimento_Saida, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, objLote, out objKardex1);
            objChave_Transferencia.Kardex_Origem = objKardex1;
            clsKardex objKardex2 = new clsKardex(mySessao, myConexao);
            //Entrada Almx destino
            objEstoque.Movimentar(dAgora, objMovimento_Entrada, objAlmoxarifado_Destino, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, objLote, out objKardex2);
            objChave_Transferencia.Kardex_Destino = objKardex2;
            // Both movements commit together. If either fails, neither stays.
            myConexao.Transacao_Commit(false);
            }
            catch
            {
                // The rollback undoes whichever movement already ran, and the original exception
                // is rethrown unchanged.
                myConexao.Transacao_Rollback();
                throw;
            }
            return (true);
        }
        #endregion
        #region Permissões de Uso
        public bool Possui_Direito_Uso(clsUsuario objUsuario)
        {
            return false;
        }
        #endregion
        #region Lista Almoxarifados
        /// <summary>
        /// Uses the user ID of the inherited myUsuario. The DataSet is returned undisposed, and the
        /// caller owns it.
        /// </summary>
        private DataSet _Pegar_Almoxarifados()
        {
            Stored_Procedure copSP = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Pegar_Almoxarifados");
            copSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            myConexao.Carregar_Stored_Procedure(copSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return copSP.Retorno_DataSet;
        }

        /// <summary>
        /// Retorna ao usuário chamador todos os almoxarifados permitidos a ele pelo sistema
        /// </summary>
        /// <param name="dsAlmoxarifados">Contém a lista de almoxarifados</param>
        public void Pegar_Almoxarifados(out DataSet dsAlmoxarifados)
        {
            // Hands the per-user DataSet straight to the caller, who is responsible for disposing
            // it.
            dsAlmoxarifados = _Pegar_Almoxarifados();
        }
        public void Pegar_Almoxarifados(out List<clsAlmoxarifado> myAlmoxarifados)
        {
            myAlmoxarifados = new List<clsAlmoxarifado>();

            // Each row is reloaded through Carregar by its Pkey, so n warehouses cost one list
            // query plus n load queries. Each new object shares this object's session and
            // connection.
            foreach (DataRow copRow in _Pegar_Almoxarifados().Tables[0].Rows)
            {
                clsAlmoxarifado myAlmx = new clsAlmoxarifado(mySessao, myConexao);
                myAlmx.Pkey = copRow["almx_pkey"].ToString();
                myAlmx.Carregar();
                myAlmoxarifados.Add(myAlmx);
            }
        }

        /// <summary>
        /// Obtém uma lista de Almoxarifados de acordo com o Nome (Filial) da conexão, o Usuario informado e os filtros passados
        /// </summary>
        /// <param name="dsAlmoxarifados">Retornado o dataset com os valores.</param>
        /// <param name="objConexao">Conexão que será utilizada para fazer a busca da lista</param>
        /// <param name="objUsuario">Usuario que terá os filtros verificados</param>
        /// <param name="Filtros">Valores de verificação para filtro da lista</param>
        public static void Pegar_Almoxarifados(out DataSet dsAlmoxarifados, CALTARIX.ConexaoSqlClient objConexao, clsUsuario objUsuario, clsFiltros Filtros)
        {
            // Filtros must not be null. Each clsFiltros value becomes a three-state bit parameter:
            // Indiferente sends DBNull, Obrigatorio sends true, and Proibido sends false. For
            // example, De_Venda = Proibido with everything else Indiferente sends @almx_venda =
            // false and DBNull for the other six filters.
            Stored_Procedure copSP = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifados_Filtro");
            copSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, objUsuario.ID, false);

            if (Filtros.De_Venda == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_venda", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                // The comparison yields a bool. Any value other than Obrigatorio, which here can
                // only be Proibido, therefore becomes false.
                copSP.Adicionar_Parametro("@almx_venda", System.Data.SqlDbType.Bit, (Filtros.De_Venda == eObr_Almx.Obrigatorio), false);
            }
            if (Filtros.De_Recebimento == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_recebimento", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_recebimento", System.Data.SqlDbType.Bit, (Filtros.De_Recebimento == eObr_Almx.Obrigatorio), false);
            }
            if (Filtros.De_WIP == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_wip", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_wip", System.Data.SqlDbType.Bit, (Filtros.De_WIP == eObr_Almx.Obrigatorio), false);
            }
            if (Filtros.De_WIP_Picking == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_wip_picking", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_wip_picking", System.Data.SqlDbType.Bit, (Filtros.De_WIP_Picking == eObr_Almx.Obrigatorio), false);
            }
            if (Filtros.De_Terceiros == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_terceiros", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_terceiros", System.Data.SqlDbType.Bit, (Filtros.De_Terceiros == eObr_Almx.Obrigatorio), false);
            }
            if (Filtros.De_Quarentena == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_quarentena", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_quarentena", System.Data.SqlDbType.Bit, (Filtros.De_Quarentena == eObr_Almx.Obrigatorio), false);
            }
            // De_Consumo is sent like the others, although no matching flag is loaded into this
            // class by _Carregar_Campos.
            if (Filtros.De_Consumo == eObr_Almx.Indiferente)
            {
                copSP.Adicionar_Parametro("@almx_consumo", System.Data.SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                copSP.Adicionar_Parametro("@almx_consumo", System.Data.SqlDbType.Bit, (Filtros.De_Consumo == eObr_Almx.Obrigatorio), false);
            }

            objConexao.Carregar_Stored_Procedure(copSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The DataSet is returned undisposed, and the caller owns it.
            dsAlmoxarifados = copSP.Retorno_DataSet;
        }

        /// <summary>
        /// Obtém uma lista de Almoxarifados de acordo com o Nome (Filial) da conexão, o Usuario informado e os filtros passados
        /// </summary>
        /// <param name="listAlmoxarifados">Retornado a lista com os valores.</param>
        /// <param name="objConexao">Conexão que será utilizada para fazer a busca da lista</param>
        /// <param name="objUsuario">Usuario que terá os filtros verificados</param>
        /// <param name="Filtros">Valores de verificação para filtro da lista</param>
        public static void Pegar_Almoxarifados(out List<clsAlmoxarifado> listAlmoxarifados, CALTARIX.ConexaoSqlClient objConexao, clsUsuario objUsuario, clsFiltros Filtros)
        {
            // Builds on the DataSet overload and fully loads every listed warehouse. When no row
            // matches, the list is empty, not null.
            listAlmoxarifados = new List<clsAlmoxarifado>();

            DataSet dsRetorno;
            Pegar_Almoxarifados(out dsRetorno, objConexao, objUsuario, Filtros);

            foreach (DataRow copRow in dsRetorno.Tables[0].Rows)
            {
                // Objects built here have no session and use the connection passed in, not one of
                // their own.
                clsAlmoxarifado myAlmx = new clsAlmoxarifado(null, objConexao);
                myAlmx.Pkey = copRow["almx_pkey"].ToString();
                myAlmx.Carregar();
                listAlmoxarifados.Add(myAlmx);
            }
        }
        #endregion
        #region Operações de Estoque Empenhar/Movimentar/Cancelar_Empenho
        /// <summary>
        /// Empenha o Item da Ordem de Serviço de acordo com a Quantidade indicada
        /// </summary>
        /// <param name="objProduto">Produto que se deseja empenhar</param>
        /// <param name="dQuantidade">Quantidade a ser empenhada</param>
        /// <param name="objOrdem_Servico_Item">Item da Ordem de Serviço que será empenhado</param>
        /// <exception cref="ParametroInvalido_Exception">Quando a classe Ordem_Servico_Item estiver vazia ou sem o ID preenchido</exception>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            // The item must exist and have a non-blank ID. The commitment itself is done by
            // clsEstoque with this object as the warehouse.
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            }

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Servico_Item);
        }
        /// <summary>
        /// Empenha o Item da Ordem de Produção de acordo com a Quantidade indicada
        /// </summary>
        /// <param name="objProduto">Produto que se deseja empenhar</param>
        /// <param name="dQuantidade">Quantidade a ser empenhada</param>
        /// <param name="objOrdem_Producao_Item">Item da Ordem de Produção que será empenhado</param>
        /// <exception cref="ParametroInvalido_Exception">Quando a classe Ordem_Producao_Item estiver vazia ou sem o ID preenchido</exception>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            // Same rule as the service-order overload, for a production-order item.
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            }

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Producao_Item);
        }

        /// <summary>
        /// Empenha o Item do Pedido de Venda de acordo com a Qauantidade indicada
        /// </summary>
        /// <param name="objProduto">Produto que será empenhado</param>
        /// <param name="dQuantidade">Quantidade do Produto a ser empenhada</param>
        /// <param name="objPedido_Venda_Item">Item do Pedido de Venda qque será empenhado</param>
        /// <exception cref="ParametroInvalido_Exception">Quando a classe Pedido de Venda Item estiver vazia ou sem o Pkey preenchido</exception>
        public void Empenhar(clsProduto objProduto, decimal dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            // For sales-order items the check is on Pkey, not ID, before delegating to clsEstoque.
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            }

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);

            objEstoque.Empenhar(this, objProduto, dQuantidade, objPedido_Venda_Item);
        }

        /// <summary>
        /// Returns whatever clsEstoque.Cancelar_Empenho reports, with this object passed as the
        /// warehouse.
        /// </summary>
        public bool Cancelar_Empenho(clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            return (objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Servico_Item));
        }
        /// <summary>
        /// As above, with this object passed as the warehouse to clsEstoque.
        /// </summary>
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            return (objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Producao_Item));
        }
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            return (objEstoque.Cancelar_Empenho(this, objProduto, objPedido_Venda_Item));
        }
        /// <summary>
        /// Posts one movement at the server's time with no transfer key and no lot. Unlike
        /// Transferir, it opens no transaction of its own. The generated kardex comes back through
        /// objKardex_Gerado.
        /// </summary>
        public void Movimentar(clsTipo_Movimento objMovimento, clsProduto objProduto, string sDocumento, decimal dQuantidade, decimal dCusto, string sObservacoes, out clsKardex objKardex_Gerado)
        {
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            clsKardex objKardex = new clsKardex(mySessao, myConexao);
            objEstoque.Movimentar(myConexao.Pegar_Data_Servidor(), objMovimento, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, null, null, out objKardex_Gerado);
        }
        #endregion
        public clsAlmoxarifado Pegar_Almoxarifado_Quarentena()
        {
            // Uses this object's connection for the static lookup.
            return (Pegar_Almoxarifado_Quarentena(myConexao));
        }

        public static clsAlmoxarifado Pegar_Almoxarifado_Quarentena(ConexaoSqlClient objConexao)
        {
            // Returns only the first row's Pkey and ID in an object with no session. Other
            // properties keep their defaults until Carregar is called. The result is null when no
            // quarantine warehouse is returned.
            Stored_Procedure copSP = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifado_Quarentena");
            objConexao.Carregar_Stored_Procedure(copSP);

            if (copSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return new clsAlmoxarifado(null) { Pkey = copSP.Retorno_DataSet.Tables[0].Rows[0]["almx_pkey"].ToString(), ID = Convert.ToInt32(copSP.Retorno_DataSet.Tables[0].Rows[0]["almx_id"]) };
            }

            return null;
        }
        #endregion
        #region Classe_Auxiliar
        /// <summary>
        /// Filtro para Lista de Almoxarifados
        /// </summary>
        public class clsFiltros
        {
            /// <summary>
            /// Every filter defaults to the enum's zero value, Indiferente. A new clsFiltros with
            /// nothing set therefore restricts none of the seven columns.
            /// </summary>
            public eObr_Almx De_Venda { get; set; }
            public eObr_Almx De_Recebimento { get; set; }
            public eObr_Almx De_WIP { get; set; }
            public eObr_Almx De_WIP_Picking { get; set; }
            public eObr_Almx De_Terceiros { get; set; }
            public eObr_Almx De_Quarentena { get; set; }
            public eObr_Almx De_Consumo { get; set; }

            public clsFiltros()
            {

            }

        }
        #endregion
        /// <summary>
        /// Enum que indica as opções de busca dos campos de almoxarifado
        /// </summary>        
        public enum eObr_Almx : int
        {
            /// <summary>
            /// Obrigatorio sends the bit as true and Proibido sends it as false. Indiferente, the
            /// zero value, sends DBNull, so that column does not restrict the list.
            /// </summary>
            Obrigatorio = 1,
            Indiferente = 0,
            Proibido = -1
        }
    }
}
