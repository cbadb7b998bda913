/*
 * Loads a group's name, notes and inactive flag by its GUID key through one stored procedure on
 * the base connection. Carregar checks the ID, runs the lookup and copies the first returned row
 * into the auto-properties through _Carregar_Campos.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using CALTARIX.Exceptions.Std;

namespace BriveVan.Objetos.Std
{
    public class clsGrupo : ClasseBase
    {
        public clsGrupo(clsSessao objSessao) :
            base(objSessao)
        {
        }

        public clsGrupo(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        public clsGrupo(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// ID must be GUID text. A blank ID throws the translated CampoNaoPreenchido_Exception.
        /// Malformed text makes new Guid throw FormatException outside the try block, so that error
        /// is not translated. Returns false, with the fields unchanged, when no row comes back.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_clsGrupo_Carregar_ID");
            spProcedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, new Guid(ID));
            try
            {
                myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProcedure.Retorno_DataSet);
            }

            bool result = spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProcedure.Retorno_DataSet.Dispose();
            spProcedure = null;
            return result;
        }

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Marks the group loaded and reads only the first row. Convert.ToBoolean needs
        /// cgrp_inativo to hold a non-NULL value; a bit column converts directly to true or false.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cgrp_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cgrp_name"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cgrp_desc"].ToString();
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cgrp_inativo"]);
        }
    }
}
