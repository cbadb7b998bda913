/*
 * Maps the price of one dispatch package in one currency to stored procedures. The record is
 * identified by a pair of keys: the package id as a string and the currency id as an int, where
 * int.MinValue means not set. Salvar, Carregar and Excluir all refuse to run unless both keys are
 * present, and they pass the pair to their procedure. The Moeda and Embalagem_Despacho properties
 * set the keys when assigned, and build and load the related objects only on their first read.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEmbalagem_Despacho_Preco : ClasseBase
    {
        #region Propriedades

        public decimal Preco { get; set; } = 0;

        /// <summary>
        /// On first read with a set id, builds and loads a clsMoeda. It reuses the connection when
        /// it is open; otherwise it uses a separate connection from the connection string and
        /// closes it after loading.
        /// </summary>
        public clsMoeda Moeda
        {
            get
            {
                if (myMoeda == null && myMoeda_Id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao);
                        myMoeda.ID = myMoeda_Id;
                        myMoeda.Carregar();
                    }
                    else
                    {
                        myMoeda = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda.ID = myMoeda_Id;
                        myMoeda.Carregar();
                        myMoeda.Conexao.Fechar();
                    }
                }
                return myMoeda;
            }
            set
            {
                myMoeda = value;
                // Assigning a currency records its ID as the key; assigning null resets the key to
                // int.MinValue, which makes Salvar, Carregar and Excluir throw.
                if (value != null)
                    myMoeda_Id = myMoeda.ID;
                else
                    myMoeda_Id = int.MinValue;
            }
        }
        /// <summary>
        /// int.MinValue is the "no currency" marker that all three key checks test for.
        /// </summary>
        private int myMoeda_Id = int.MinValue;
        private clsMoeda myMoeda = null;

        /// <summary>
        /// Loads the package lazily the same way as Moeda. An empty id means no package, so the
        /// getter returns null.
        /// </summary>
        public clsEmbalagem_Despacho Embalagem_Despacho
        {
            get
            {
                if (myEmbalagem_Despacho == null && myEmbalagem_Despacho_Id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao);
                        myEmbalagem_Despacho.ID = myEmbalagem_Despacho_Id;
                        myEmbalagem_Despacho.Carregar();
                    }
                    else
                    {
                        myEmbalagem_Despacho = new clsEmbalagem_Despacho(mySessao, myConexao.String_Conexao);
                        myEmbalagem_Despacho.ID = myEmbalagem_Despacho_Id;
                        myEmbalagem_Despacho.Carregar();
                        myEmbalagem_Despacho.Conexao.Fechar();
                    }
                }
                return myEmbalagem_Despacho;
            }
            set
            {
                myEmbalagem_Despacho = value;
                if (value != null)
                    myEmbalagem_Despacho_Id = myEmbalagem_Despacho.ID;
                else
                    myEmbalagem_Despacho_Id = string.Empty;
            }
        }
        /// <summary>
        /// An empty string is the "no package" marker; the key checks use IsNullOrWhiteSpace, so
        /// whitespace is also treated as missing.
        /// </summary>
        private string myEmbalagem_Despacho_Id = string.Empty;
        private clsEmbalagem_Despacho myEmbalagem_Despacho = null;

        #endregion

        #region Construtores

        public clsEmbalagem_Despacho_Preco(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEmbalagem_Despacho_Preco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmbalagem_Despacho_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Salva as alterações feitas
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored;

            //Verifica se o código foi preenchido
            if (string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) || myMoeda_Id == int.MinValue)
            {
                // The same error, naming "ID", is raised whether the package key, the currency key
                // or both are missing.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Salvar always calls this single procedure with the key pair and the price; there is
            // no separate insert branch as there is in clsEmbalagem_Despacho.
            objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Salvar_Atualizar");
            objStored.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id);
            objStored.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id);
            // The price is sent as SqlDbType.Money, while the keys are sent as Int parameters.
            // That means myEmbalagem_Despacho_Id must hold integer text.
            objStored.Adicionar_Parametro("@emdpr_preco", SqlDbType.Money, Preco);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // The object is marked as loaded only after the procedure succeeds, because the catch
            // above rethrows.
            myCarregado = true;
        }

        public bool Carregar()
        {
            Stored_Procedure objStored;

            //Verifica se o código foi preenchido
            if ((string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) || myMoeda_Id == int.MinValue))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Looks up the price by the key pair. If there is no row, the properties are left
            // unchanged and false is returned.
            objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Carregar_ID");
            objStored.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id);
            objStored.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet does not outlive this call, so it is disposed once the result has been
            // checked.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        public void Excluir()
        {
            Stored_Procedure objStored;

            //Verificar se o id da embalagem e da moeda foram preenchidos
            if (string.IsNullOrWhiteSpace(myEmbalagem_Despacho_Id) || myMoeda_Id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            objStored = new Stored_Procedure("sp_clsEmbalagem_Despacho_Preco_Excluir");
            objStored.Adicionar_Parametro("@emdpr_embds_id", SqlDbType.Int, myEmbalagem_Despacho_Id);
            objStored.Adicionar_Parametro("@emdpr_mone_id", SqlDbType.Int, myMoeda_Id);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

        }

        /// <summary>
        /// Preenche as propriedades com os valores do data set passado no parametro
        /// </summary>
        /// <param name="dsQry">DataSet com os dados do preço</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // The cached objects are cleared before the new keys are written to the backing
            // fields, so the next Moeda or Embalagem_Despacho read loads the object that matches
            // the row, not one cached earlier.
            myEmbalagem_Despacho = null;
            myEmbalagem_Despacho_Id = dsQry.Tables[0].Rows[0]["emdpr_embds_id"].ToString();
            myMoeda = null;
            // The row's currency id is converted to an int; the package id stays as text to match
            // its string key.
            myMoeda_Id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["emdpr_mone_id"]);
            Preco = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["emdpr_preco"]);
        }

        #endregion
    }
}
