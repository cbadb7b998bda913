/*
 * Maps one project attachment record, holding project key, path, file name, extension, description
 * and notes, to an object read and written through stored procedures on the ClasseBase connection.
 * A record is found either by its ID (Carregar) or by project plus path, file name and extension
 * (Carregar_Por_Caminho); both copy the first returned row into the properties through
 * _Carregar_Campos. Inserir writes a new row and takes the generated key as ID, Excluir deletes by
 * ID, and Carregar_Itens_Anexos returns a table of the project's attachments. Projeto lazily loads
 * the owning project from the stored key.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsProjeto_Anexo : ClasseBase
    {
        /// <summary>
        /// Loads the owning project on the first read when the key is set, sharing this object's
        /// connection if it is open and otherwise using a separate connection that is closed after
        /// loading. Setting null also clears the key, so Projeto then stays null and
        /// Carregar_Por_Caminho throws until a project is set.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if(myProjeto == null && !myPrjan_proj_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao);
                        myProjeto.ID = myPrjan_proj_fkey;
                        myProjeto.Carregar();
                    }
                    else
                    {
                        myProjeto = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto.ID = myPrjan_proj_fkey;
                        myProjeto.Carregar();
                        myProjeto.Conexao.Fechar();
                    }
                }

                return myProjeto;
            }
            set { myProjeto = value; if(value != null) myPrjan_proj_fkey = myProjeto.ID; else myPrjan_proj_fkey = string.Empty;}
        }

        public string ID { get; set; } = string.Empty;

        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;


        /// <summary>
        /// Project key kept as a string; empty means no project.
        /// </summary>
        private string myPrjan_proj_fkey = string.Empty;

        private clsProjeto myProjeto = null;


        public clsProjeto_Anexo(clsSessao objSessao): base(objSessao) { }
        public clsProjeto_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {}
        public clsProjeto_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Requires an ID; returns true and fills the properties when a row is found, and leaves
        /// them unchanged and returns false when none is.
        /// </summary>
        public bool Carregar()
        {
            if(string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@prjan_id", SqlDbType.Int, ID);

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
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;

        }

        /// <summary>
        /// Needs project, file name, extension and path, each non-blank, checked in that order, and
        /// looks up the attachment matching all four. On a hit the properties, ID included, are
        /// replaced by the stored values; on a miss they are left as set and false is returned.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myPrjan_proj_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Projeto"));

            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (string.IsNullOrWhiteSpace(this.Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));

            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey);
            objSP.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, this.Caminho);
            objSP.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSP.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, this.Extensao);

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
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table and clears the cached project so the next
        /// Projeto read matches the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["prjan_id"].ToString();
            myPrjan_proj_fkey = dsQry.Tables[0].Rows[0]["prjan_proj_fkey"].ToString();
            myProjeto = null;
            Caminho = dsQry.Tables[0].Rows[0]["prjan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["prjan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["prjan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["prjan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prjan_observacoes"].ToString();
        }


        /// <summary>
        /// Requires path and file name; project key, extension, description and notes are sent as
        /// they are, even when empty. ID is not checked, so each call inserts a new row. ID and the
        /// loaded flag are set only after the procedure succeeds, so a failure leaves them as they
        /// were.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));


            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey);
            objSP.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, Caminho);
            objSP.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, Arquivo);
            objSP.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, Extensao);
            objSP.Adicionar_Parametro("@prjan_descricao", SqlDbType.VarChar, Descricao);
            objSP.Adicionar_Parametro("@prjan_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Requires an ID and deletes the row with that key; the properties keep their values.
        /// </summary>
        public void Excluir()
        {
            if(string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Excluir");
            objSP.Adicionar_Parametro("@prjan_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Returns the first table of the result for this object's project key as a DataTable, not
        /// as attachment objects. Only the first procedure call is wrapped in Erros.Traduzir_Erro;
        /// the load call that fills the DataSet is not.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Todos");
            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch(Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            myConexao.Carregar_Stored_Procedure(objSP , ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            return objSP.Retorno_DataSet.Tables[0];
        }


    }
}
