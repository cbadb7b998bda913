/*
 * Represents one file attached to a third-party invoice and reads and writes it through stored
 * procedures. ID and the private invoice key both use Int32.MinValue to mean "not set", and the
 * Nota_Fiscal_Terceiros property turns that key into an invoice object that is loaded on first
 * read. Carregar finds a row by ID and Carregar_Por_Caminho by invoice, path, file name and
 * extension, and both copy the row in through _Carregar_Campos. Inserir writes a new row and takes
 * the generated ID, and Excluir deletes the row by ID.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Anexo : ClasseBase
    {
        /// <summary>
        /// Cached invoice object. Null means not yet loaded or cleared, and the getter rebuilds it
        /// from myFiinx_fiin_id.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // The invoice loads once and only when a key is set. With the key at MinValue the
                // getter returns null and does not touch the database.
                if (myNota_Fiscal_Terceiros == null && myFiinx_fiin_id != Int32.MinValue)
                {
                    // An open connection is shared, so the load runs on it. Otherwise the invoice
                    // gets its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.ID = myFiinx_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.ID = myFiinx_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set
            {
                // Setting the object also rewrites the key, so Inserir and Carregar_Por_Caminho
                // use the assigned invoice's ID. Null resets the key to MinValue, which both of
                // those methods reject.
                myNota_Fiscal_Terceiros = value;

                if (value != null)
                {
                    myFiinx_fiin_id = myNota_Fiscal_Terceiros.ID;
                }
                else
                {
                    myFiinx_fiin_id = Int32.MinValue;
                }
            }
        }
        public Int32 ID { get; set; } = Int32.MinValue;
        private Int32 myFiinx_fiin_id = Int32.MinValue;
        public String Caminho { get; set; } = String.Empty;
        public String Arquivo { get; set; } = String.Empty;
        public String Extensao { get; set; } = String.Empty;
        public String Descricao { get; set; } = String.Empty;
        public String Observacoes { get; set; } = String.Empty;
        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Anexo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        /// <summary>
        /// Returns true and fills the fields when the procedure finds a row for ID. With no row it
        /// returns false and leaves every field as it was. Database errors are rethrown after
        /// passing through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@fiinx_id", SqlDbType.Int, ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            Boolean retornar = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed only after the row count has been read and the fields
            // copied out.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retornar;
        }
        /// <summary>
        /// Needs the invoice key, Arquivo, Extensao and Caminho, checked in that order, so the
        /// first empty one names the exception. Whitespace-only values count as empty. The result
        /// and side effects match Carregar, including false with fields unchanged when no row
        /// matches.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myFiinx_fiin_id == Int32.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));
            }
            if (String.IsNullOrWhiteSpace(Arquivo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (String.IsNullOrWhiteSpace(Extensao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (String.IsNullOrWhiteSpace(Caminho))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@fiinx_fiin_id", SqlDbType.Int, myFiinx_fiin_id);
            objSP.Adicionar_Parametro("@fiinx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@fiinx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@fiinx_extensao", SqlDbType.VarChar, Extensao);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(objSP.Retorno_DataSet); }

            Boolean retornar = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retornar;
        }
        /// <summary>
        /// Copies the first row into the object and marks it loaded. The cached invoice is set to
        /// null, so the next Nota_Fiscal_Terceiros read reloads it for the new key instead of
        /// returning the object for an earlier one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiinx_id"]);
            myFiinx_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiinx_fiin_id"]);
            myNota_Fiscal_Terceiros = null;
            Caminho = dsQry.Tables[0].Rows[0]["fiinx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["fiinx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["fiinx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["fiinx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fiinx_observacoes"].ToString();
        }
        private void Salvar()
        {
        }
        /// <summary>
        /// Unlike Carregar_Por_Caminho, this does not require Extensao. Empty Extensao, Descricao
        /// and Observacoes are sent as empty strings.
        /// </summary>
        public void Inserir()
        {
            if (myFiinx_fiin_id == Int32.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));
            }
            if (String.IsNullOrWhiteSpace(Caminho))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (String.IsNullOrWhiteSpace(Arquivo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Inserir");
            // The return parameter is declared before the inputs. After execution ID is read from
            // Retorno_Valor, and the object is marked loaded only if the call and the conversion
            // both succeed, since both sit inside the try.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@fiinx_fiin_id", SqlDbType.Int, myFiinx_fiin_id);
            objSP.Adicionar_Parametro("@fiinx_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@fiinx_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@fiinx_extensao", SqlDbType.VarChar, Extensao);
            objSP.Adicionar_Parametro("@fiinx_descricao", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@fiinx_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }
        }
        /// <summary>
        /// Deletes only the database row. ID and the other fields stay on the object.
        /// </summary>
        public void Excluir()
        {
            if (ID == Int32.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexo_Excluir");
            objSP.Adicionar_Parametro("@fiinx_id", SqlDbType.Int, ID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }
        }
    }
}
