/*
 * Stores and reads one file attachment record of an own invoice through stored procedures on the
 * connection held by ClasseBase. A record is found either by its ID or by the invoice ID together
 * with path, file and extension. Both lookups go through _Carregar, which copies the first
 * returned row into the fields through _Carregar_Campos. Inserir writes a new row and takes the
 * generated key back into ID, and Excluir deletes by ID. The invoice is kept only as an int key
 * until Nota_Fiscal_Propria is read, which then builds and loads it.
 */
namespace BriveVan.Objetos
{
    #region Usings
    using System;
    using System.Data;

    using CALTARIX;
    using CALTARIX.Exceptions;
    #endregion

    /// <summary>
    /// Attached file of an own invoice (table Fiscal_Document_Out_Anexos, columns fioux_*). The invoice
    /// is held by its ID (fioux_fiou_id) and loaded only on the first read of Nota_Fiscal_Propria.
    /// </summary>
    public class clsNota_Fiscal_Propria_Anexo : ClasseBase
    {
        #region Campos
        /// <summary>
        /// int.MinValue marks an unset invoice. Every check in this class treats any negative value
        /// as missing, so 0 is accepted as a real key.
        /// </summary>
        private int myFioux_fiou_id = int.MinValue;
        /// <summary>
        /// Cache for the invoice object. _Carregar_Campos clears it whenever a row is copied, so
        /// the next read reloads it for the key just loaded.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        #endregion

        #region Propriedades
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myFioux_fiou_id >= 0)
                {
                    // An open connection is shared with the invoice and left open. Otherwise the
                    // invoice gets its own connection from the connection string and closes it
                    // once it has loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.ID = myFioux_fiou_id;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.ID = myFioux_fiou_id;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                // The invoice's ID is copied at the moment of assignment, so the invoice must
                // already carry its key. Changing its ID afterwards does not update this object.
                // Null puts the key back to int.MinValue.
                myNota_Fiscal_Propria = value;
                if (value != null)
                    myFioux_fiou_id = myNota_Fiscal_Propria.ID;
                else
                    myFioux_fiou_id = int.MinValue;
            }
        }

        //Chave
        public string ID { get; set; } = string.Empty;

        //Atributos
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsNota_Fiscal_Propria_Anexo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns true when the row was found and copied. On false every field keeps its previous
        /// value. A blank ID throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Anexo_Carregar_ID");
            objSp.Adicionar_Parametro("@fioux_id", SqlDbType.Int, ID, false);
            return _Carregar(objSp);
        }

        /// <summary>
        /// Finds the attachment of the invoice by path, file and extension (how a screen knows it).
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            // All four values are required here, while Inserir accepts an empty Extensao.
            if (myFioux_fiou_id < 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nota_Fiscal_Propria)));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));
            if (string.IsNullOrWhiteSpace(Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Extensao)));
            if (string.IsNullOrWhiteSpace(Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Anexo_Carregar_Por_Caminho");
            objSp.Adicionar_Parametro("@fioux_fiou_id", SqlDbType.Int, myFioux_fiou_id, false);
            objSp.Adicionar_Parametro("@fioux_caminho", SqlDbType.VarChar, Caminho, false);
            objSp.Adicionar_Parametro("@fioux_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSp.Adicionar_Parametro("@fioux_extensao", SqlDbType.VarChar, Extensao, false);
            return _Carregar(objSp);
        }

        private bool _Carregar(Stored_Procedure objSp)
        {
            try
            {
                // Only failures of the procedure call itself are translated. Reading the result
                // set below happens outside the try.
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied even when several come back. The data set is disposed
            // in both cases before the result is returned.
            bool bRtn = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bRtn)
                _Carregar_Campos(objSp.Retorno_DataSet);
            objSp.Retorno_DataSet.Dispose();
            return bRtn;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Convert.ToInt32 throws on a DBNull fioux_fiou_id. The object is already marked as
            // loaded at that point, and ID has been overwritten.
            myCarregado = true;

            DataRow dr = dsQry.Tables[0].Rows[0];
            ID = dr["fioux_id"].ToString();
            myFioux_fiou_id = Convert.ToInt32(dr["fioux_fiou_id"]);
            myNota_Fiscal_Propria = null;
            Caminho = dr["fioux_caminho"].ToString();
            Arquivo = dr["fioux_arquivo"].ToString();
            Extensao = dr["fioux_extensao"].ToString();
        }

        public void Inserir()
        {
            if (myFioux_fiou_id < 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nota_Fiscal_Propria)));
            if (string.IsNullOrWhiteSpace(Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho)));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Anexo_Inserir");
            // The key generated by the procedure comes back through this return parameter. It is
            // stored as text in ID, and Carregado is set only after the call succeeds.
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSp.Adicionar_Parametro("@fioux_fiou_id", SqlDbType.Int, myFioux_fiou_id, false);
            objSp.Adicionar_Parametro("@fioux_caminho", SqlDbType.VarChar, Caminho, false);
            objSp.Adicionar_Parametro("@fioux_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSp.Adicionar_Parametro("@fioux_extensao", SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
                ID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Removes only the database row. The object keeps its ID and every other field, so a later
        /// Carregar returns false.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Anexo_Excluir");
            objSp.Adicionar_Parametro("@fioux_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
