/*
 * Loads, saves and deletes one consumable group of a contract term (table
 * Contrato_Vigencia_Grupo_Consumivel, key cvgcs_id) through stored procedures on the base class
 * connection. The group holds a name, notes, a maximum quantity, a minimum number of orders and a
 * lazily built link to its term. Salvar inserts or updates depending on whether ID is still
 * int.MinValue. Carregar fills the fields from a single row, and Excluir deletes by ID with one
 * procedure call.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using BriveVan.Tabelas;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel", "cvgcs_id", false)]
    public partial class clsContrato_Vigencia_Grupo_Consumivel : ClasseBaseV2<clsContrato_Vigencia_Grupo_Consumivel>
    {

        #region Propriedades
        /// <summary>
        /// int.MinValue means not yet inserted. Salvar inserts on this value, and Carregar and
        /// Excluir throw CampoNaoPreenchido_Exception for it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        private int myCvgcs_ctrvg_id = int.MinValue;
        public int Vigencia_ID
        {
            get => myCvgcs_ctrvg_id;
        }

        private clsContrato_Vigencia myVigencia = null;
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                // Built once and cached. The shared connection is reused when open; otherwise a
                // separate connection is opened from the connection string and closed after
                // loading.
                if (myVigencia == null && myCvgcs_ctrvg_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
                        myVigencia.ID = myCvgcs_ctrvg_id;
                        myVigencia.Carregar();
                    }
                    else
                    {
                        myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
                        myVigencia.ID = myCvgcs_ctrvg_id;
                        myVigencia.Carregar();
                        myVigencia.Conexao.Fechar();
                    }
                }
                return myVigencia;
            }
            set
            {
                // Keeps the key in step with the object. Null sets the key to int.MinValue.
                myVigencia = value;
                if (value != null)
                    myCvgcs_ctrvg_id = myVigencia.ID;
                else
                    myCvgcs_ctrvg_id = int.MinValue;
            }
        }
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Starts at decimal.MinValue on a new object. Salvar sends the value as it stands,
        /// including decimal.MinValue if it was never set.
        /// </summary>
        public decimal Quantidade_Maxima { get; set; } = decimal.MinValue;
        /// <summary>
        /// Starts at 0, unlike the other numeric fields, which start at their MinValue.
        /// </summary>
        public int Quantidade_Minima_Pedidos { get; set; } = 0;

        #endregion

        #region Construtores
        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao)
            : base(objSessao)
        {

        }

        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao,
                                                 String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao,
                                                 ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Metodos

        public void Salvar()
        {
            Stored_Procedure spSalvar_Objeto;
            if (this.ID == int.MinValue)
            {
                spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Inserir");
                spSalvar_Objeto.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                spSalvar_Objeto.Adicionar_Parametro("@cvgcs_ctrvg_id", SqlDbType.Int, myCvgcs_ctrvg_id);
            }
            else
            {
                spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Salvar_Atualizar");
                spSalvar_Objeto.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, this.ID);
            }

            spSalvar_Objeto.Adicionar_Parametro("@cvgcs_nome", SqlDbType.VarChar, Nome);
            spSalvar_Objeto.Adicionar_Parametro("@cvgcs_observacoes", SqlDbType.VarChar, Observacoes);
            spSalvar_Objeto.Adicionar_Parametro("@cvgcs_qdte_maxima", SqlDbType.Decimal, Quantidade_Maxima);
            spSalvar_Objeto.Adicionar_Parametro("@cvgcs_qtde_minima_pedidos", SqlDbType.Int, Quantidade_Minima_Pedidos);


            try
            {
                this.myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                // On failure ID is untouched, so a failed insert can be retried with the same
                // object.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(spSalvar_Objeto.Retorno_Valor);
                this.myCarregado = true;
            }


        }

        /// <summary>
        /// Returns false rather than throwing when no row matches. The fields then keep their
        /// earlier values.
        /// </summary>
        public bool Carregar()
        {

            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregarID = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Carregar_ID");
            spCarregarID.Adicionar_Parametro("@cvgcs_id", SqlDbType.Char, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(spCarregarID, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Varios_Registros);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }

            if (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregarID.Retorno_DataSet);
            }

            bool bRetorno = (spCarregarID.Retorno_DataSet.Tables[0].Rows.Count > 0);
            spCarregarID.Retorno_DataSet.Dispose();
            spCarregarID = null;
            return bRetorno;
        }

        /// <summary>
        /// Resets the cached Vigencia so the next read loads the term for the key just read. Null
        /// text columns become empty strings through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_id"]);
            myCvgcs_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_ctrvg_id"]);
            myVigencia = null;
            Nome = dsQry.Tables[0].Rows[0]["cvgcs_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cvgcs_observacoes"].ToString();
            Quantidade_Maxima = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cvgcs_qdte_maxima"]);
            Quantidade_Minima_Pedidos = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_qtde_minima_pedidos"]);
        }

        /// <summary>
        /// Deletes by ID in one call with no transaction of its own. The object's fields, ID
        /// included, stay as they were, so the object still looks saved afterwards.
        /// </summary>
        public void Excluir()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure spSalvar_Objeto = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excluir");
            spSalvar_Objeto.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spSalvar_Objeto);
            }
            catch (Exception Erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Erro);
            }
        }
        #endregion

    }
}
