using System;
using System.Collections.Generic;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Stock storage location. It loads and saves its own row, reports stock balances and costs per
    /// product, and delegates reservations and movements to clsEstoque on the same session and
    /// connection.
    /// </summary>
    public class clsAlmoxarifado : ClasseBase
    {
        #region Propriedades
        public string Pkey { get; set; } = string.Empty;
        private string myAlmx_Site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// The branch is loaded lazily on first read, and only when a site key was loaded with the
        /// location. An open connection is reused as is; otherwise a separate connection is opened
        /// from the connection string and closed right after loading, so the caller's connection
        /// state is left unchanged.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Once myFilial is set it is cached, so later changes to the site key through a
                // reload do not refresh the branch.
                if (myFilial == null && myAlmx_Site != string.Empty)
                {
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
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // Setting the branch also copies its ID into the site key, so a null value throws
            // here; later reads return this instance without reloading it.
            set
            {
                myFilial = value;
                myAlmx_Site = myFilial.ID;
            }
        }
        /// <summary>
        /// int.MinValue marks an ID that has not been set; Carregar treats it as missing.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public bool Uso_Quarentena { get; set; } = false;
        public bool Exige_Passagem_Quarentena { get; set; } = false;
        public bool Uso_Terceiros { get; set; } = false;
        public bool Uso_Venda { get; set; } = false;
        public bool Uso_WIP { get; set; } = false;
        public bool Uso_WIP_Picking { get; set; } = false;
        public bool Uso_Recebimento { get; set; } = false;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsAlmoxarifado(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsAlmoxarifado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsAlmoxarifado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objStored = null;
            
            // An empty Pkey means a new location: the key is read back from the return parameter
            // after the call. Otherwise the existing key is sent to update the row.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objStored = new Stored_Procedure("");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new Stored_Procedure("");
                objStored.Adicionar_Parametro("@cadef_id", SqlDbType.Int, Pkey, false);
            }
            
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                // Every database error is converted by Traduzir_Erro before it reaches the caller,
                // here and in the other wrapped calls.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The key is taken from the return value only for inserts, and the object is then
            // flagged as loaded so it does not need a reload before further use.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by Pkey when present, otherwise by the numeric ID; Pkey wins when both are set.
        /// Returns false, leaving the fields untouched, when no row matches.
        /// </summary>
        public bool Carregar()
        {
            // At least one identifier must be filled; with neither, a "field not filled" error is
            // raised before any database access.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID")); 

            Stored_Procedure objStored = null;

            if (!string.IsNullOrWhiteSpace(Pkey))
            {
                objStored = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Carregar_ID");
                objStored.Adicionar_Parametro("@Almx_Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_ID");
                objStored.Adicionar_Parametro("@almx_id", SqlDbType.Int, ID);
            }
            
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RetornoSP_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            //Verificar se o almoxarifado foi encontrado
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            
            // The row count is read before disposing of the DataSet, because the result cannot be
            // inspected afterwards.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        /// <summary>
        /// Same as Carregar but keyed on Codigo; an empty or blank code is rejected up front.
        /// Returns false when the code is not found.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(Codigo)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));

            Stored_Procedure objStored = new Stored_Procedure("sp_clsAlmoxarifado_Carregar_Codigo");
            objStored.Adicionar_Parametro("@almx_docu_numb", SqlDbType.VarChar, Codigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RetornoSP_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            //Verificar se o almoxarifado foi encontrado
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row into the properties. The site key is stored without loading the
        /// branch, which is fetched later on demand by Filial. The boolean columns are cast
        /// directly, so a null in any of them throws InvalidCastException.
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

        public string Pegar_Proximo_Codigo()
        {
            // The next code for the location table's code column, with a width of 10.
            return myConexao.Pegar_Proximo_Codigo("Almoxarifados", "almx_docu_numb", 10);
        }

        /// <summary>
        /// Pega o custo médio retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o custo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o custo (indicado quando se deseja fazer o custo antes de inserir um registro no Kardex, para saber como ficará)</param>
        /// <returns></returns>
        public double Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado)
        {
            double dCusto_Médio = 0;
            double dSaldo;
            double dCusto;
            
            clsKardex objKardex;            
            // Only the average cost is returned; the balance and movement cost from the shared
            // query are discarded.
            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dSaldo, out dCusto_Médio, out objKardex);

            return dCusto_Médio;
        }

        /// <summary>
        /// Pega o custo médio retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o custo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o custo (indicado quando se deseja fazer o custo antes de inserir um registro no Kardex, para saber como ficará)</param>
        /// <param name="objRegistro_Kardex">Registro de Kardex do dia + de todos os registros anteriores a data passada</param>
        /// <returns></returns>
        public double Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out clsKardex objRegistro_Kardex) 
        {
            double dCusto_Médio = 0;
            double dSaldo;
            double dCusto;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dSaldo, out dCusto_Médio, out objRegistro_Kardex);

            return dCusto_Médio;
        }

        /// <summary>
        /// Pega o custo médio retroativo atualizado
        /// </summary>
        /// <param name="objProduto">Produto a ser utilizado</param>        
        /// <returns></returns>
        public double Pegar_Custo_Medio(clsProduto objProduto) 
        {
            double dCusto_Médio;
            double dSaldo;
            double dCusto;
            clsKardex objKardex;

            // With DateTime.MinValue the date parameter is sent as null, which gives the
            // up-to-date average cost instead of one at a past date.
            Pegar_Saldo_Custo_Retroativo(DateTime.MinValue, objProduto, null, out dSaldo, out dCusto, out dCusto_Médio, out objKardex);

            return dCusto_Médio;
        }

        /// <summary>
        /// Pega o custo médio retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o custo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <returns></returns>
        public double Pegar_Custo_Medio(DateTime dData, clsProduto objProduto)
        {
            double dCusto_Médio;
            double dSaldo;
            double dCusto;
            clsKardex objKardex;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dCusto, out dCusto_Médio, out objKardex);

            return dCusto_Médio;
        }

        /// <summary>
        /// Pega o custo médio retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o custo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>        
        /// <returns></returns>
        public double Pegar_Custo_Medio(DateTime dData, clsProduto objProduto, out clsKardex objRegistro_Kardex)
        {
            double dCusto_Médio = 0;
            double dSaldo;
            double dCusto;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dSaldo, out dCusto_Médio, out objRegistro_Kardex);

            return dCusto_Médio;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o saldo (indicado quando se deseja fazer o saldo antes de inserir um registro no Kardex, para saber como ficará)</param>        
        /// <param name="dCusto_Medio">Atualizado caso o valor seja passado para o campo</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out double dCusto_Medio)
        {            
            double dSaldo;            
            double dCusto;
            clsKardex objKardex;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dCusto, out dCusto_Medio, out objKardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o saldo (indicado quando se deseja fazer o saldo antes de inserir um registro no Kardex, para saber como ficará)</param>        
        /// <param name="dCusto_Medio">Atualizado caso o valor seja passado para o campo</param>
        /// <param name="objRegistro_Kardex">Registro de Kardex do dia + de todos os registros anteriores a data passada</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out double dCusto_Medio, out clsKardex objRegistro_Kardex)
        {
            double dSaldo;
            double dCusto;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dCusto, out dCusto_Medio, out objRegistro_Kardex);

            return dSaldo;
        }

        /// <summary>
        /// Pegar o saldo retroativo final (atualizado)
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>        
        /// <param name="dCusto_Medio">Preenchido com o custo médio atualizado</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out double dCusto_Medio)
        {
            double dSaldo;
            double dCusto;
            clsKardex objKardex;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dCusto, out dCusto_Medio, out objKardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="dCusto_Medio">Atualizado caso o valor seja passado para o campo</param>
        /// <param name="objRegistro_Kardex">Registro de Kardex do dia + de todos os registros anteriores a data passada</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out double dCusto_Medio, out clsKardex objRegistro_Kardex)
        {
            double dSaldo;
            double dCusto;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dCusto, out dCusto_Medio, out objRegistro_Kardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o saldo (indicado quando se deseja fazer o saldo antes de inserir um registro no Kardex, para saber como ficará)</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado)
        {
            double dSaldo;
            double dCusto;
            double dCusto_Medio;
            clsKardex objKardex;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dCusto, out dCusto_Medio, out objKardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o saldo (indicado quando se deseja fazer o saldo antes de inserir um registro no Kardex, para saber como ficará)</param>        
        /// <param name="objRegistro_Kardex">Registro de Kardex do dia + de todos os registros anteriores a data passada</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out clsKardex objRegistro_Kardex)
        {
            double dSaldo;
            double dCusto;
            double dCusto_Médio;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, objRegistro_Ignorado, out dSaldo, out dCusto, out dCusto_Médio, out objRegistro_Kardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>        
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto)
        {
            double dSaldo;
            double dCusto;
            double dCusto_Médio;
            clsKardex objKardex;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dCusto, out dCusto_Médio, out objKardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo retroativo a uma data
        /// </summary>
        /// <param name="dData">Data para pegar o saldo</param>
        /// <param name="objProduto">Produto a ser utilizado</param>
        /// <param name="objRegistro_Kardex">Registro de Kardex do dia + de todos os registros anteriores a data passada</param>
        /// <returns></returns>
        public double Pegar_Saldo_Retroativo(DateTime dData, clsProduto objProduto, out clsKardex objRegistro_Kardex)
        {
            double dSaldo;
            double dCusto;
            double dCusto_Médio;

            Pegar_Saldo_Custo_Retroativo(dData, objProduto, null, out dSaldo, out dCusto, out dCusto_Médio, out objRegistro_Kardex);

            return dSaldo;
        }

        /// <summary>
        /// Pega o saldo e o custo retroativo a uma data com a opção de ignorar um registro de kardex
        /// </summary>
        /// <param name="dData">Data para analisar o saldo</param>
        /// <param name="objProduto">Produto a ser analisado</param>
        /// <param name="objRegistro_Ignorado">Registro que deverá ser ignorado no Kardex ao calcular o saldo (indicado quando se deseja fazer o saldo antes de inserir um registro no Kardex, para saber como ficará)</param>
        /// <param name="dSaldo_Fisico">Saldo físico do produto na data</param>
        /// <param name="dCusto_Movimento">Preenchido com o custo do movimento</param>
        /// <param name="dCusto_Medio">Preenchido com o custo médio retroativo</param>
        /// <param name="objKardex">Registro de Kardex da data</param>
        public void Pegar_Saldo_Custo_Retroativo(DateTime dData, clsProduto objProduto, clsKardex objRegistro_Ignorado, out double dSaldo_Fisico, out double dCusto_Movimento, out double dCusto_Medio, out clsKardex objKardex)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Custo_Retroativo");
            objStored.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.ID);
            // DateTime.MinValue means no date was chosen, so the procedure gets a database null
            // instead of a date outside the SQL Server datetime range; the parameterless-date
            // overload of Pegar_Custo_Medio relies on this to ask for the latest balance and cost.
            if (dData != DateTime.MinValue) objStored.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData);
            else objStored.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, DBNull.Value);
            // Pkey must hold a valid Guid string; Guid.Parse throws on an empty or malformed key,
            // so the location has to be loaded or saved before any stock query.
            objStored.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            // When no record is to be ignored, -1 is passed as the record key so the parameter is
            // always present; a real record's ID is passed only when the balance must be computed
            // as if that record did not exist yet.
            if (objRegistro_Ignorado != null) objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objRegistro_Ignorado.ID);
            else objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, -1);

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RetornoSP_DataSet);

            // A new clsKardex is created up front only so the out parameter is always assigned;
            // when no row comes back it is replaced by null, so callers must check for null before
            // using it.
            objKardex = new clsKardex(mySessao);
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row is read; the procedure is expected to return the running
                // total, the movement cost and the average cost of the latest record up to the
                // given date in that row.
                dSaldo_Fisico = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                dCusto_Movimento = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
                dCusto_Medio = Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
                objKardex.ID = objStored.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
            }
            else
            {
                // With no Kardex history for this product and location, balance, movement cost and
                // average cost are all reported as zero rather than raising an error.
                dSaldo_Fisico = 0;
                dCusto_Movimento = 0;
                dCusto_Medio = 0;
                objKardex = null;
            }

            objStored.Retorno_DataSet.Dispose();
            objStored = null;
        }

        /// <summary>
        /// Physical, reserved and available balances come from the stock record for this location
        /// and product; each returns 0 when no stock record exists, without creating one.
        /// </summary>
        public double Pegar_Saldo_Físico(clsProduto objProduto)
        {
            double Retorno;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto()) Retorno = objEstoque.Saldo_Fisico;
            else Retorno = 0;
            objEstoque = null;
            return Retorno;
        }

        public double Pegar_Saldo_Empenhado(clsProduto objProduto)
        {
            double Retorno;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto()) Retorno = objEstoque.Saldo_Empenhado;
            else Retorno = 0;
            objEstoque = null;
            return Retorno;
        }

        public double Pegar_Saldo_Disponivel(clsProduto objProduto)
        {
            double Retorno;
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Almoxarifado = this;
            objEstoque.Produto = objProduto;
            if (objEstoque.Carregar_Por_Produto()) Retorno = objEstoque.Saldo_Disponivel;
            else Retorno = 0;
            objEstoque = null;
            return Retorno;
        }

        /// <summary>
        /// Pega o saldo de um lote por produto
        /// </summary>
        /// <param name="objProduto">Produto que deseja pegar o saldo do lote</param>
        /// <param name="sLote">Número do lote</param>
        /// <returns></returns>
        public double Pegar_Saldo_Lote(clsProduto objProduto, string sLote)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Saldo_Lote");
            objStored.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            objStored.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, objProduto.ID);
            objStored.Adicionar_Parametro("@loax_numero", SqlDbType.VarChar, sLote);

            myConexao.Carregar_Stored_Procedure(objStored);
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0) return Convert.ToDouble(objStored.Retorno_DataSet.Tables[0].Rows[0]["loax_saldo"]);
            else return 0;            
        }
       
        /// <summary>
        /// Moves a quantity from this location to the destination as an outgoing and an incoming
        /// Kardex movement, both at the same server time, at the same average cost and sharing one
        /// new transfer key that ties the two records together.
        /// </summary>
        public bool Transferir(clsAlmoxarifado objAlmoxarifado_Destino, clsTipo_Movimento objMovimento_Saida, clsTipo_Movimento objMovimento_Entrada,
            clsProduto objProduto, double dQuantidade, string sDocumento, string sObservacoes, out clsKardex_Chave_Transferencia objChave_Transferencia)
        {
            // The source location must be saved or loaded first; its Pkey is needed by every query
            // below.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);
            // The server clock is used rather than the local one so both movements and the cost
            // lookup share one timestamp consistent with the database.
            DateTime dData = myConexao.Pegar_Data_Servidor();
            // The cost is taken before the transaction starts and before the outgoing movement, so
            // both sides are valued at the average cost as it stood before the transfer. For
            // example, 10 units at an average of 5.00 move out and in at 5.00 each.
            double dCusto = Pegar_Custo_Medio(dData, objProduto);

            objChave_Transferencia = new clsKardex_Chave_Transferencia();
            objChave_Transferencia.Chave_Transferencia = Guid.NewGuid();

            // Both movements run inside one transaction so the outgoing and incoming records are
            // committed together.
            myConexao.Transacao_Begin();
            try
            {

            clsKardex objKardex = new clsKardex(mySessao, myConexao);
            // The outgoing movement is recorded first so that the origin record is filled before
            // the destination one in the returned transfer key.
            objEstoque.Movimentar(dData, objMovimento_Saida, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, default(clsLote), out objKardex);
            objChave_Transferencia.Kardex_Origem = objKardex;

            clsKardex objKardex2 = new clsKardex(mySessao, myConexao);
            objEstoque.Movimentar(dData, objMovimento_Entrada, objAlmoxarifado_Destino, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, objChave_Transferencia.Chave_Transferencia, default(clsLote), out objKardex2);
            objChave_Transferencia.Kardex_Destino = objKardex2;

            myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }

            return true;
        }



        public bool Possui_Direito_Uso(clsUsuario objUsuario)
        {
            return false;
        }

        /// <summary>
        /// Lists the locations available to the user bound to this object; the caller owns the
        /// returned DataSet.
        /// </summary>
        private DataSet _Pegar_Almoxarifados()
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsAlmoxarifado_Pegar_Almoxarifados");
            objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID);

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RetornoSP_DataSet);
            return objStored.Retorno_DataSet;
        }

        public void Pegar_Almoxarifados(out DataSet dsAlmoxarifados)
        {
            dsAlmoxarifados = _Pegar_Almoxarifados();
        }

        /// <summary>
        /// Each row triggers its own Carregar call, so building the list costs one extra query per
        /// location.
        /// </summary>
        public void Pegar_Almoxarifados(out List<clsAlmoxarifado> myAlmoxarifados)
        {
            myAlmoxarifados = new List<clsAlmoxarifado>();
            DataSet dsAlmoxarifados = _Pegar_Almoxarifados();

            foreach (DataRow objRow in dsAlmoxarifados.Tables[0].Rows)
            {
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                objAlmoxarifado.Pkey = objRow["almx_pkey"].ToString();
                objAlmoxarifado.Carregar();
                myAlmoxarifados.Add(objAlmoxarifado);
            }
        }

        /// <summary>
        /// Filter for the static listing. Each flag defaults to Indiferente, which sends null so
        /// the procedure ignores that attribute.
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
        /// Obrigatorio sends true, Proibido sends false, and Indiferente sends null, so a filter
        /// either requires, excludes or ignores the attribute.
        /// </summary>
        public enum eObr_Almx //Obrigatoriedade em usar o almoxarifado
        {
            Obrigatorio = 1,
            Indiferente = 0,
            Proibido = -1
        }

        /// <summary>
        /// Lists the user's locations with the filters applied. Every attribute parameter is always
        /// sent, with null meaning no restriction, so the procedure always receives the same set of
        /// parameters. Filtros must not be null.
        /// </summary>
        public static void Pegar_Almoxarifados(out DataSet dsAlmoxarifados, ConexaoSqlClient objConexao, clsUsuario objUsuario, clsFiltros Filtros)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifados_Filtro");
            objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID);
            
            if (Filtros.De_Venda == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_venda", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_venda", SqlDbType.Bit, Filtros.De_Venda == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_Recebimento == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_recebimento", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_recebimento", SqlDbType.Bit, Filtros.De_Recebimento == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_WIP == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_wip", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_wip", SqlDbType.Bit, Filtros.De_WIP == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_WIP_Picking == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_wip_picking", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_wip_picking", SqlDbType.Bit, Filtros.De_WIP_Picking == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_Terceiros == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_terceiros", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_terceiros", SqlDbType.Bit, Filtros.De_Terceiros == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_Quarentena == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_quarentena", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_quarentena", SqlDbType.Bit, Filtros.De_Quarentena == clsAlmoxarifado.eObr_Almx.Obrigatorio);
            if (Filtros.De_Consumo == clsAlmoxarifado.eObr_Almx.Indiferente) objStored.Adicionar_Parametro("@almx_consumo", SqlDbType.Bit, DBNull.Value);
            else objStored.Adicionar_Parametro("@almx_consumo", SqlDbType.Bit, Filtros.De_Consumo == clsAlmoxarifado.eObr_Almx.Obrigatorio);

            objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RetornoSP_DataSet);
            dsAlmoxarifados = objStored.Retorno_DataSet;
        }

        /// <summary>
        /// Locations built here have no session, only the given connection, so members that need a
        /// session or user cannot be relied on for them.
        /// </summary>
        public static void Pegar_Almoxarifados(out List<clsAlmoxarifado> listAlmoxarifados, ConexaoSqlClient objConexao, clsUsuario objUsuario, clsFiltros Filtros)
        {
            listAlmoxarifados = new List<clsAlmoxarifado>();
            DataSet dsAlmoxarifados;
            Pegar_Almoxarifados(out dsAlmoxarifados, objConexao, objUsuario, Filtros);            

            foreach (DataRow objRow in dsAlmoxarifados.Tables[0].Rows)
            {
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(null, objConexao);
                objAlmoxarifado.Pkey = objRow["almx_pkey"].ToString();
                objAlmoxarifado.Carregar();
                listAlmoxarifados.Add(objAlmoxarifado);
            }
        }

        /// <summary>
        /// A reservation needs a service order item that has an ID; otherwise it is rejected before
        /// clsEstoque is called.
        /// </summary>
        public void Empenhar(clsProduto objProduto, double dQuantidade, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            if (objOrdem_Servico_Item == null || string.IsNullOrWhiteSpace(objOrdem_Servico_Item.ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Servico_Item"));
            var objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Servico_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Same rule for production order items: null or an item without an ID is rejected.
        /// </summary>
        public void Empenhar(clsProduto objProduto, double dQuantidade, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            if (objOrdem_Producao_Item == null || string.IsNullOrWhiteSpace(objOrdem_Producao_Item.ID)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objOrdem_Producao_Item"));
            var objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objOrdem_Producao_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Sales order items are checked by Pkey instead of ID.
        /// </summary>
        public void Empenhar(clsProduto objProduto, double dQuantidade, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            if (objPedido_Venda_Item == null || string.IsNullOrWhiteSpace(objPedido_Venda_Item.Pkey)) throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("objPedido_Venda_Item"));
            var objEstoque = new clsEstoque(mySessao, myConexao);
            objEstoque.Empenhar(this, objProduto, dQuantidade, objPedido_Venda_Item);
            objEstoque = null;
        }

        /// <summary>
        /// Returns whatever clsEstoque reports about the cancellation, false by default.
        /// </summary>
        public bool Cancelar_Empenho(clsProduto objProduto, clsOrdem_Servico_Item objOrdem_Servico_Item)
        {
            bool Retorno = false;
            var objEstoque = new clsEstoque(mySessao, myConexao);
            Retorno = objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Servico_Item);
            objEstoque = null;
            return Retorno;
        }
        
        /// <summary>
        /// The location used for cancelling is always this one; the objAlmoxarifado argument is not
        /// read.
        /// </summary>
        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsOrdem_Producao_Item objOrdem_Producao_Item)
        {
            bool Retorno = false;
            var objEstoque = new clsEstoque(mySessao, myConexao);
            Retorno = objEstoque.Cancelar_Empenho(this, objProduto, objOrdem_Producao_Item);
            objEstoque = null;
            return Retorno;
        }

        public bool Cancelar_Empenho(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, clsPedido_Venda_Item objPedido_Venda_Item)
        {
            bool Retorno = false;
            var objEstoque = new clsEstoque(mySessao, myConexao);
            Retorno = objEstoque.Cancelar_Empenho(this, objProduto, objPedido_Venda_Item);
            objEstoque = null;
            return Retorno;
        }

        /// <summary>
        /// Records a single movement in this location at the server time, with no transfer key and
        /// no batch. The Kardex record created comes back through objKardex_Gerado.
        /// </summary>
        public void Movimentar(clsTipo_Movimento objMovimento, clsProduto objProduto, string sDocumento, double dQuantidade,
           double dCusto, string sObservacoes, out BriveVan.Objetos.Complexos.clsKardex objKardex_Gerado)
        {            
            clsEstoque objEstoque = new clsEstoque(mySessao, myConexao);            
            BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
            objEstoque.Movimentar(myConexao.Pegar_Data_Servidor(), objMovimento, this, objProduto, null, sDocumento, dQuantidade, dCusto, sObservacoes, null, default(clsLote), out objKardex_Gerado);
        }

        public clsAlmoxarifado Pegar_Almoxarifado_Quarentena()
        {
            return Pegar_Almoxarifado_Quarentena(myConexao);
        }

        /// <summary>
        /// Returns the first location given by the quarantine query with only Pkey and ID filled,
        /// or null when there is none. Other fields need a Carregar call, and the object has no
        /// session.
        /// </summary>
        public static clsAlmoxarifado Pegar_Almoxarifado_Quarentena(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsAlmoxarifado_Pegar_Almoxarifado_Quarentena");
            objConexao.Carregar_Stored_Procedure(objStored);
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsAlmoxarifado ret = new clsAlmoxarifado(null)
                {
                    Pkey = objStored.Retorno_DataSet.Tables[0].Rows[0]["almx_pkey"].ToString(),
                    ID = Convert.ToInt32(objStored.Retorno_DataSet.Tables[0].Rows[0]["almx_id"]),
                };
                return ret;
            }
            return null;
        }
    }
}
