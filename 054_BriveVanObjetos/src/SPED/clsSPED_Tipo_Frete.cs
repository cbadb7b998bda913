/*
 * Loads one freight-type row (ID, name and abbreviation) either by ID or by abbreviation through
 * stored procedures, or lists every row. Both loaders take the same steps: check the key, run the
 * procedure, pass any failure through Erros.Traduzir_Erro, copy the first row into the properties
 * when there is one, dispose the result and return whether a row came back.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Tipo_Frete : ClasseBase
    {
        /// <summary>
        /// int.MinValue marks an ID that has not been set; Carregar throws instead of querying
        /// while it holds this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Sigla { get; set; } = string.Empty;

        public clsSPED_Tipo_Frete(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Tipo_Frete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Tipo_Frete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_ID");

            objStored.Adicionar_Parametro("@stfrt_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // With no row the properties keep their current values and the method returns false;
            // with several rows only the first is used.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bResultado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();

            return bResultado;
        }
        /// <summary>
        /// Requires a non-blank abbreviation and sends it to the procedure.
        /// </summary>
        public bool Carregar_Por_Sigla()
        {
            if (Sigla.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sigla"));
            }

            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Por_Sigla");

            objStored.Adicionar_Parametro("@stfrt_sigla", SqlDbType.VarChar, Sigla);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bResultado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();

            return bResultado;
        }
        /// <summary>
        /// Reads only row 0 and sets myCarregado, so the loaded flag turns on only after a row was
        /// found. Sigla is overwritten with the stored value, also after a lookup by abbreviation.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["stfrt_id"]);
            Nome = dsQry.Tables[0].Rows[0]["stfrt_nome"].ToString();
            Sigla = dsQry.Tables[0].Rows[0]["stfrt_sigla"].ToString();
        }

        //STATICS
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The DataSet is returned undisposed; the caller owns it.
            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_clsSPED_Tipo_Frete_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }
    }
}
