/*
 * Creates and reads one row of named text fields tied to a model certificate. Inserir requires the
 * certificate key, sends the text properties to the insert procedure and takes the new ID from its
 * return value. Carregar loads by ID and copies the first row through _Carregar_Campos.
 * Modelo_Certificado holds only the key until it is read; it then loads a clsModelo_Certificado,
 * using the open connection or a separate one that is closed afterwards. Inserir checks only that
 * key, so the key must be set through the Modelo_Certificado setter or a previous load.
 */
using EVRANO;
using EVRANO.Enumeradores;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos

{
    #region classe : 
    public class clsModelo_Certificado_Atributo : ClasseBase 
    {
        #region Construtores 
        public clsModelo_Certificado_Atributo(clsSessao objSessao) : base(objSessao) { }
        public clsModelo_Certificado_Atributo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsModelo_Certificado_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public clsModelo_Certificado Modelo_Certificado
        {
            get
            {



                // A certificate is loaded only when none is cached and a key is known; later reads
                // return the same instance.
                if (myModelo_Certificado == null && myAtrc_mdcq_id != string.Empty)


                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);
                        myModelo_Certificado.ID = myAtrc_mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myAtrc_mdcq_id;
                        myModelo_Certificado.Carregar();
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        myModelo_Certificado.Conexao.Fechar();
                    }


                }



                return myModelo_Certificado;


            }
            set
            {

                myModelo_Certificado = value;
                // Because of the null-conditional, assigning null clears the key to empty, and
                // Inserir then refuses to run.
                myAtrc_mdcq_id = myModelo_Certificado?.ID ?? string.Empty;



            }

        }
        private string myAtrc_mdcq_id = string.Empty;
        private clsModelo_Certificado myModelo_Certificado = null;
        public string Nome { get; set; } = string.Empty;
        public string Formula_RPT { get; set; } = string.Empty;
        public string Valor_Padrao { get; set; } = string.Empty;
        public string Especificacao { get; set; } = string.Empty;
        #endregion

        #region Funções e Procedures Privadas
        void Salvar()
        {

        }
        public void Inserir()
        {

            // Without a certificate key this throws CampoNaoPreenchido_Exception, carrying
            // "Campo", through Erros.Traduzir_Erro before any database call.
            if (myAtrc_mdcq_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));
            }




            Stored_Procedure objQuery;

            objQuery = new Stored_Procedure("sp_clsModelo_Certificado_Atributo_Inserir");
            // The procedure returns the new key through @chave, which is read below as
            // Retorno_Valor.
            objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // The text properties default to empty strings, so fields that were never set are sent
            // as empty text.
            objQuery.Adicionar_Parametro("@atrc_mdcq_id", SqlDbType.Int, myAtrc_mdcq_id, false);
            objQuery.Adicionar_Parametro("@atrc_nome", SqlDbType.VarChar, Nome, false);
            objQuery.Adicionar_Parametro("@atrc_nome_formula_crystal", SqlDbType.VarChar, Formula_RPT, false);
            objQuery.Adicionar_Parametro("@atrc_valor_default", SqlDbType.VarChar, Valor_Padrao, false);
            objQuery.Adicionar_Parametro("@atrc_especificacao", SqlDbType.VarChar, Especificacao, false);

            // The ID is assigned inside the try, so an error while reading Retorno_Valor is also
            // translated. Inserir always replaces ID, even one that was set before the call.
            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);

                ID = objQuery.Retorno_Valor.ToString();
                myCarregado = true;

            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public bool Carregar()
        {
            // ID starts empty; if it has been set to null, Trim throws NullReferenceException
            // instead of the CampoNaoPreenchido error.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            var objQuery = new Stored_Procedure("sp_clsModelo_Certificado_Atributo_Carregar_ID");

            objQuery.Adicionar_Parametro("@atrc_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {


                _Carregar_Campos(objQuery.Retorno_DataSet);

            }





            // Returns false when no row came back; the properties then keep their earlier values.
            var Retorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;


            return Retorno;



        }
        /// <summary>
        /// Reads row 0 of table 0 only, and needs at least one row. Setting myModelo_Certificado to
        /// null forces the next read of Modelo_Certificado to load the certificate for the newly
        /// read atrc_mdcq_id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["atrc_id"].ToString();
            myAtrc_mdcq_id = dsQry.Tables[0].Rows[0]["atrc_mdcq_id"].ToString();
            myModelo_Certificado = null;
            Nome = dsQry.Tables[0].Rows[0]["atrc_nome"].ToString();
            Formula_RPT = dsQry.Tables[0].Rows[0]["atrc_nome_formula_crystal"].ToString();
            Valor_Padrao = dsQry.Tables[0].Rows[0]["atrc_valor_default"].ToString();
            Especificacao = dsQry.Tables[0].Rows[0]["atrc_especificacao"].ToString();


        }
        #endregion




    }
    #endregion


}
