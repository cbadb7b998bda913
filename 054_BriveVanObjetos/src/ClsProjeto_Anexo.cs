/*
 * Represents one attachment of a project, found either by its numeric ID or by its path, file name
 * and extension, and moves it to and from the database through stored procedures on the connection
 * inherited from ClasseBase. Carregar and Carregar_Por_Caminho both fill the properties through
 * _Carregar_Campos. Inserir writes a new row and keeps the returned key in ID. Excluir deletes by
 * ID, and Carregar_Itens_Anexos lists the attachments of the current project key. The project link
 * is held as a string key, and the Projeto property turns it into a loaded project only when first
 * read.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsProjeto_Anexo : ClasseBase
    {
        #region "Propriedas e Campos Privados"

        #region "Chave Estrangeiras"

        /// <summary>
        /// Loads the project named by myPrjan_proj_fkey on first read and caches it until the
        /// setter or _Carregar_Campos replaces it. When the shared connection is open the project
        /// reuses it. Otherwise the project gets its own connection from the connection string, and
        /// that connection is closed right after loading. A blank key returns null without touching
        /// the database.
        /// </summary>
        public clsProjeto Projeto
        {
            get
            {
                if (myProjeto == null && !myPrjan_proj_fkey.IsNullOrWhiteSpace())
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
            set
            {
                myProjeto = value;
                // Keeps the key in step with the object. Assigning null clears the key, which
                // makes Carregar_Por_Caminho reject the object until a project is set again.
                if (value != null) myPrjan_proj_fkey = myProjeto.ID; else myPrjan_proj_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Project key as read from and sent to the database. The stored procedures take this
        /// string and never the Projeto object.
        /// </summary>
        private string myPrjan_proj_fkey = string.Empty;
        private clsProjeto myProjeto = null;

        #endregion

        public string ID { get; set; } = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;


        #endregion

        #region "Construtores da Classe"

        public clsProjeto_Anexo(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsProjeto_Anexo(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsProjeto_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }

        #endregion

        #region "Métodos e Funções Públicas"

        /// <summary>
        /// Reads the attachment whose key is ID, sent as an Int parameter, so ID is expected to
        /// hold a number. When a row comes back, every property is overwritten and the method
        /// returns true. When none does, the properties keep their values and it returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@prjan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed once its values are copied, since nothing else refers to
            // it after this method.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }
      
        /// <summary>
        /// Finds the attachment that matches project key, path, file name and extension together.
        /// The checks stop at the first blank value, so only one missing field is reported per
        /// call. On a match, ID is filled from the row too, which gives the caller the key of a
        /// file it knew only by location.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myPrjan_proj_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Projeto"));
            }
            else
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            else
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            else
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);
            objSP.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        #endregion

        #region "Métodos e Funções Privadas"

        /// <summary>
        /// Copies the first row into the properties and marks the object as loaded. Columns holding
        /// DBNull become empty strings through ToString. The cached project is dropped so the next
        /// read of Projeto loads the project of the new key.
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

        private void Salvar()
        {

        }


        public void Inserir()
        {
            if (Caminho.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (Arquivo.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);
            objSP.Adicionar_Parametro("@prjan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@prjan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@prjan_extensao", SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@prjan_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@prjan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        /// <summary>
        /// Deletes the row named by ID; the properties, ID included, stay as they were afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Excluir");

            objSP.Adicionar_Parametro("@prjan_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        /// <summary>
        /// Lists the attachments stored under the current project key. The first table of the
        /// loaded result is returned without being disposed here, so the caller owns it.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProjeto_Anexo_Carregar_Todos");
            objSP.Adicionar_Parametro("@prjan_proj_fkey", SqlDbType.Int, myPrjan_proj_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSP.Retorno_DataSet.Tables[0];



        }


        #endregion




    }
}
