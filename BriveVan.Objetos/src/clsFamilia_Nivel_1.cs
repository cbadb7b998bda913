/*
 * Persists one top-level family record through stored procedures over the ClasseBase connection.
 * Salvar inserts when ID is blank, taking back a 4-character key, and otherwise updates by ID;
 * only Nome is sent as data. Carregar looks up by ID and Carregar_Por_Nome by Nome. Both route the
 * first returned row through _Carregar_Campos, which also sets Data_Replicacao, the only place
 * that property is written.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFamilia_Nivel_1 : ClasseBase
    {
        #region [との Propriedades Publicas           とのーー]

        public String ID { get; set; } = String.Empty;

        public String Codigo { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;

        /// <summary>
        /// DateTime.MinValue stands for no date, both before any load and when the loaded column is
        /// empty.
        /// </summary>
        public DateTime Data_Replicacao { get; private set; } = DateTime.MinValue;

        #endregion

        #region [との Construtores da Classe          とのーー]

        public clsFamilia_Nivel_1(clsSessao objSessao)
            : base (objSessao) { }

        public clsFamilia_Nivel_1(clsSessao objSessao, String sString_Conexao)
            : base (objSessao, sString_Conexao) { }

        public clsFamilia_Nivel_1(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base (objSessao, objConexao) { }

        #endregion

        #region [との Métodos Publicos                とのーー]

        public void Salvar()
        {
            // ----> Variáveis
            Stored_Procedure qrySP;

            if (String.IsNullOrWhiteSpace(ID))
            {
                qrySP = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Salvar_Inserir");
                // The insert procedure returns the new key as Char(4) through Retorno_Valor.
                qrySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 4);
            }
            else
            {
                qrySP = new Stored_Procedure( "sp_clsFamilia_Nivel_1_Salvar_Atualizar");
                qrySP.Adicionar_Parametro("@fal1_pkey", SqlDbType.Char, ID);
            } 

            qrySP.Adicionar_Parametro("@fal1_desc", SqlDbType.VarChar, Nome);

            // --> Executando Stored procedure
            try
            {
                myConexao.Executar_Stored_Procedure(qrySP); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Blank ID means the insert path ran. Copying the returned key makes the next Salvar
            // update this record.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID           = qrySP.Retorno_Valor.ToString();                
                myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            if (this.ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_1_Carregar_ID");
            qrySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID);

            // --> Executando Stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Preenchendo dados da entidade:
                this._Carregar_Campos(qrySP.Retorno_DataSet);
            }

            Boolean bRetorno = (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }

        public Boolean Carregar_Por_Nome()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            if (this.Nome.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            qrySP = new Stored_Procedure("sp_clsFamilia_Nivel_1_Carregar_Por_Nome");
            // When several rows match the name, _Carregar_Campos takes only the first one.
            qrySP.Adicionar_Parametro("@fal1_desc", System.Data.SqlDbType.Char, this.Nome);

            // --> Executando Stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Preenchendo dados da entidade:
                this._Carregar_Campos(qrySP.Retorno_DataSet);
            }

            // Returns false when no row matched, leaving the object unchanged.
            Boolean bRetorno = (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            //Preenchendo dados da entidade:
            myCarregado = true;
            // Overwriting ID from the row means a load by name also sets the key, so a later
            // Salvar updates that record.
            this.ID   = dsQry.Tables[0].Rows[0]["fal1_pkey"].ToString();
            Codigo    = dsQry.Tables[0].Rows[0]["fal1_code"].ToString().Trim();
            Nome      = dsQry.Tables[0].Rows[0]["fal1_desc"].ToString().Trim();

            // DBNull.ToString returns an empty string, so a null fal1_expo_date takes the else
            // branch rather than reaching Convert.ToDateTime.
            if (!dsQry.Tables[0].Rows[0]["fal1_expo_date"].ToString().IsNullOrWhiteSpace())
            {
                this.Data_Replicacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fal1_expo_date"]);
            }
            else
            {
                // Resetting explicitly ensures that reloading a record with no date clears any
                // date from an earlier load.
                this.Data_Replicacao = DateTime.MinValue;
            }
        }

        #endregion
    }
}
