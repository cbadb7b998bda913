/*
 * Stores a named consumable group with a maximum quantity under a contract period, and provides
 * save, load and delete through stored procedures. Salvar chooses between insert and update by
 * whether ID still holds int.MinValue; after an insert it keeps the returned key, so the next
 * Salvar on the same object updates. The period is fetched lazily through Vigencia from the key
 * that the setter or _Carregar_Campos keeps. Carregar and Excluir both require ID to be set.
 */
using System;
using System.Data;
using CALTARIX.Std;
using EVRANO;
using CALTARIX;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIXLib;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia_Grupo_Consumivel", "cvgcs_id", false)]
    public class clsContrato_Vigencia_Grupo_Consumivel : ClasseBaseV2<clsContrato_Vigencia_Servico>
    {
        #region Propriedade

        /// <summary>
        /// Exposes the raw period key; it is int.MinValue until a period is assigned or loaded.
        /// </summary>
        public int Vigencia_ID { get => myCvgcs_ctrvg_id; }

        /// <summary>
        /// Loads the contract period on first read, reusing an open connection or else opening and
        /// then closing one of its own. The result stays cached until the next set or load.
        /// </summary>
        public clsContrato_Vigencia Vigencia
        {
            get
            {
                if (myVigencia == null && myCvgcs_ctrvg_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myVigencia = new clsContrato_Vigencia(this.mySessao, myConexao);
                        this.myVigencia.ID = myCvgcs_ctrvg_id;
                        this.myVigencia.Carregar();
                    }
                    else
                    {
                        this.myVigencia = new clsContrato_Vigencia(this.mySessao, myConexao.String_Conexao);
                        this.myVigencia.ID = myCvgcs_ctrvg_id;
                        this.myVigencia.Carregar();
                        this.myVigencia.Conexao.Fechar();
                    }
                }

                return myVigencia;
            }
            set
            {
                this.myVigencia = value;

                // The key is taken from the period's ID when it is assigned, so assign a period
                // that has already been inserted or loaded.
                if (value != null)
                    myCvgcs_ctrvg_id = myVigencia.ID;
                else
                    myCvgcs_ctrvg_id = int.MinValue;
            }
        }

        #endregion Propriedade

        #region Atributos

        private int myCvgcs_ctrvg_id = int.MinValue;
        private clsContrato_Vigencia myVigencia = null;

        #endregion Atributos

        #region Propriedade

        /// <summary>
        /// int.MinValue marks an unsaved group; Salvar uses that value to pick the insert
        /// procedure.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Starts at double.MinValue and keeps that value until it is set or loaded.
        /// </summary>
        public double Quantidade_Maxima { get; set; } = double.MinValue;
        
        #endregion Propriedade

        #region Construtor

        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao) : base(objSessao) { }

        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao, string sString_Conexao) : base (objSessao, sString_Conexao)
        {
        }

        public clsContrato_Vigencia_Grupo_Consumivel(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Sends the group with either the insert or the update procedure. Name, notes and maximum
        /// quantity go out in both cases. Errors are passed through Erros.Traduzir_Erro.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure myProcedure;

            // Example: a new object has ID int.MinValue, so the insert procedure runs; if it
            // returns 42, ID becomes 42 and the next call runs the update for 42.
            if (ID == int.MinValue)
            {
                //Inserir
                myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Inserir");
                myProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The parent period key is sent only on insert; an update never moves a group to
                // another period.
                myProcedure.Adicionar_Parametro("@cvgcs_ctrvg_id", SqlDbType.Int, myCvgcs_ctrvg_id, false);
            }
            else
            {
                //Salvar / Atualizar
                myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Salvar_Atualizar");
                // An update identifies the row by ID and does not ask for a return value.
                myProcedure.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, ID, false);
            }

            myProcedure.Adicionar_Parametro("@cvgcs_nome", SqlDbType.VarChar, Nome, false);
            myProcedure.Adicionar_Parametro("@cvgcs_observacoes", SqlDbType.VarChar, Observacoes, false);
            myProcedure.Adicionar_Parametro("@cvgcs_qdte_maxima", SqlDbType.Decimal, Quantidade_Maxima, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still int.MinValue here only on the insert path, so this reads the returned
            // key only after an insert that succeeded.
            if (ID == int.MinValue)
            {
                //Inserir
                ID = Convert.ToInt32(myProcedure.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads the row for ID and returns whether one was found. When no row is found, the fields
        /// are left unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Carregar_ID");
            myProcedure.Adicionar_Parametro("@cvgcs_id", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProcedure, ConexaoSqlClient.eTipo_Retorno_SP.retDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used, and the DataSet is disposed once the
            // count has been read.
            if (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProcedure.Retorno_DataSet);
            }

            bool ok = (myProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);
            myProcedure.Retorno_DataSet.Dispose();
            myProcedure = null;

            return ok;
        }

        /// <summary>
        /// Copies the first row into the fields and clears the cached period so that it reloads
        /// from the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_id"]);
            myCvgcs_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvgcs_ctrvg_id"]);
            myVigencia = null;
            Nome = dsQry.Tables[0].Rows[0]["cvgcs_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cvgcs_observacoes"].ToString();
            // The maximum quantity is converted with no null check. A null comment or name turns
            // into "" through ToString.
            Quantidade_Maxima = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cvgcs_qdte_maxima"]);
            
        }

        /// <summary>
        /// Deletes the row for ID through a stored procedure. ID and the fields keep their values
        /// afterwards, so this object still describes the deleted row.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myProcedure = new Stored_Procedure("sp_clsContrato_Vigencia_Grupo_Consumivel_Excluir");
            myProcedure.Adicionar_Parametro("@cvgcs_id", SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(myProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

    }
}
