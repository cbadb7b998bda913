/*
 * Holds one item attached to a parent record through the GUID Sein_fkey, with a description,
 * conclusion text, planned, completion and reminder dates, an email id and a responsible employee.
 * Salvar inserts when ID is blank and updates otherwise; Carregar reads a row back by GUID through
 * _Carregar_Campos, and Carregar_Itens returns a table of rows for the same ID. Unset values are
 * held as DateTime.MinValue or empty strings in memory and as NULL in the database, and Salvar and
 * _Carregar_Campos convert between the two. Responsavel loads the employee lazily from the key
 * kept in mySiit_empl_fkey.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using clsSessao = EVRANO.Sessao;
using System.Windows.Forms;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsVisita_Item : ClasseBase
    {
        /// <summary>
        /// Text form of the GUID key. Every method that sends it calls Guid.Parse, which throws
        /// FormatException for anything that is not a GUID; Carregar rejects a blank value before
        /// that, and only Salvar accepts one.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Key of the parent record. Salvar parses it as a GUID on both insert and update, so it
        /// must be set before saving.
        /// </summary>
        public string Sein_fkey { get; set; } = string.Empty;

        /// <summary>
        /// Read-only view of the employee key; it changes only through the Responsavel setter or
        /// when a row is loaded.
        /// </summary>
        public string Responsavel_ID
        {
            get{
                return this.mySiit_empl_fkey;
            }
        }

        public DateTime Data_Conclusao { get; set; } = DateTime.MinValue;

        public DateTime Data_Prevista { get; set; } = DateTime.MinValue;

        public string Descricao { get; set; } = string.Empty;

        public string Conclusao { get; set; } = string.Empty;

        public DateTime Data_Lembrete { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Kept as text. Salvar sends an empty string as NULL, and a NULL column reads back as
        /// empty because DBNull converts to an empty string.
        /// </summary>
        public string Email_Id { get; set; } = string.Empty;

        private string mySiit_empl_fkey = string.Empty;

        private clsFuncionario myResponsavel = null;

        public clsVisita_Item() : base() { }
        public clsVisita_Item(clsSessao objSessao) : base(objSessao) { }
        public clsVisita_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVisita_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads on first read when an employee key is present, sharing an open connection or using
        /// its own connection that is closed afterwards. The setter copies the employee's ID into
        /// the key, or clears the key on null.
        /// </summary>
        public clsFuncionario Responsavel
        {
            get
            {
                if (myResponsavel == null && !this.mySiit_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao);
                        myResponsavel.ID = this.mySiit_empl_fkey;
                        myResponsavel.Carregar();
                    }
                    else
                    {
                        myResponsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myResponsavel.ID = this.mySiit_empl_fkey;
                        myResponsavel.Carregar();
                        myResponsavel.Conexao.Fechar();
                    }
                }
                return myResponsavel;
            }
            set
            {
                myResponsavel = value;
                if (value != null)
                    this.mySiit_empl_fkey = myResponsavel.ID;
                else
                    this.mySiit_empl_fkey = string.Empty;
            }
        }

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP = new Stored_Procedure("sp_clsVisita_Item_Salvar_Inserir");
                // Insert only: the new key comes back through this return parameter and is copied
                // into ID after the call.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsVisita_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@siit_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));
            }

            objSP.Adicionar_Parametro("@siit_sein_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.Sein_fkey));
            objSP.Adicionar_Parametro("@siit_descricao", System.Data.SqlDbType.VarChar, this.Descricao);

            if(this.Data_Conclusao != DateTime.MinValue)
                objSP.Adicionar_Parametro("@siit_data_conclusao", System.Data.SqlDbType.DateTime, this.Data_Conclusao);
            else
                objSP.Adicionar_Parametro("@siit_data_conclusao", System.Data.SqlDbType.DateTime, DBNull.Value);

            objSP.Adicionar_Parametro("@siit_conclusao_memo", System.Data.SqlDbType.Char, this.Conclusao);
            // Like the other dates, MinValue is converted to NULL.
            if (this.Data_Prevista != DateTime.MinValue)
                objSP.Adicionar_Parametro("@siit_data_prevista", System.Data.SqlDbType.DateTime, this.Data_Prevista);
            else
                objSP.Adicionar_Parametro("@siit_data_prevista", System.Data.SqlDbType.DateTime, DBNull.Value);

            if (this.Data_Lembrete != DateTime.MinValue)
                objSP.Adicionar_Parametro("@siit_data_lembrete", System.Data.SqlDbType.DateTime, this.Data_Lembrete);
            else
                objSP.Adicionar_Parametro("@siit_data_lembrete", System.Data.SqlDbType.DateTime, DBNull.Value);

            if (Email_Id != string.Empty)
                objSP.Adicionar_Parametro("@siit_email_id", System.Data.SqlDbType.Int, this.Email_Id);
            else
                objSP.Adicionar_Parametro("@siit_email_id", System.Data.SqlDbType.Int, DBNull.Value);
            
            // A key that is empty or only whitespace is sent as NULL.
            if(!this.mySiit_empl_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@siit_empl_fkey", System.Data.SqlDbType.Char, this.mySiit_empl_fkey);
            else
                objSP.Adicionar_Parametro("@siit_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Checked again after the call because ID is still blank only on the insert path.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

           

        }

        /// <summary>
        /// Returns whether a row exists for ID. A blank ID throws before the query, and a missing
        /// row leaves the fields unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsVisita_Item_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }



        /// <summary>
        /// Runs the procedure, loads it again into the DataSet, then closes the connection when
        /// this object opened it; a connection passed in by the caller stays open.
        /// </summary>
        public DataTable Carregar_Itens()
        {

            Stored_Procedure objSP = new Stored_Procedure("sp_clsVisitas_Itens_Carregar");

            // Requires a GUID ID. The returned DataTable stays part of the procedure's DataSet,
            // which is not disposed here, unlike in Carregar.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            myConexao.Carregar_Stored_Procedure(objSP);

            if (myFechar_Conexao)
                myConexao.Fechar();

            return objSP.Retorno_DataSet.Tables[0];



        }

        /// <summary>
        /// Reads the first row only and marks the object as loaded. Date columns are assigned only
        /// when not NULL, so a NULL keeps the previous value, e.g. MinValue on a fresh object.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["siit_pkey"].ToString();
            this.Sein_fkey = dsQry.Tables[0].Rows[0]["siit_sein_fkey"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["siit_descricao"].ToString();
            
            if(!(dsQry.Tables[0].Rows[0]["siit_data_conclusao"] == DBNull.Value))
                this.Data_Conclusao = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_conclusao"];

            this.Conclusao = dsQry.Tables[0].Rows[0]["siit_conclusao_memo"].ToString();

            if(!(dsQry.Tables[0].Rows[0]["siit_data_prevista"] == DBNull.Value))
                this.Data_Prevista = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_prevista"];
            
            // Tested through the text form instead of against DBNull. DBNull converts to an empty
            // string, so a NULL is skipped just like the two dates above.
            if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["siit_data_lembrete"].ToString()))
                this.Data_Lembrete = (DateTime)dsQry.Tables[0].Rows[0]["siit_data_lembrete"];

            this.Email_Id = dsQry.Tables[0].Rows[0]["siit_email_id"].ToString();

            this.mySiit_empl_fkey = dsQry.Tables[0].Rows[0]["siit_empl_fkey"].ToString();
            // Dropping the cached employee makes Responsavel reload it for the key just read.
            this.myResponsavel = null;
        }
    }
}
