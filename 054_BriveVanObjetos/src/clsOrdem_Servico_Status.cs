/*
 * A lookup object whose code, name, two flags and colour are filled from one row by Carregar.
 * Cor_RGB converts the stored Win32 colour integer on each read. Two static Carregar_Todos
 * overloads run list procedures on a connection the caller supplies: one returns all rows, the
 * other the rows tied to a clsOrdem_Servico_Tipo. Both return the DataSet to the caller.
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
    public class clsOrdem_Servico_Status : ClasseBase 
    {
        #region Construtores 
        public clsOrdem_Servico_Status(clsSessao objSessao) : base(objSessao) { }
        public clsOrdem_Servico_Status(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrdem_Servico_Status(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Preencher_Data_Retirada { get; set; } = false;
        public bool Encerrar_OS { get; set; } = false;
        /// <summary>
        /// Stays at int.MinValue until a row is loaded.
        /// </summary>
        public int Cor_Win32 { get; set; } = int.MinValue;
        public System.Drawing.Color Cor_RGB
        {
            // ColorTranslator.FromWin32 reads the integer as 0x00BBGGRR, so 255 gives pure red and
            // 0xFF0000 gives pure blue.
            get => System.Drawing.ColorTranslator.FromWin32(Cor_Win32);
        }
        #endregion

        #region Funções e Procedures Privadas
        public void Salvar()
        {

        }
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            var objQuery = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_ID");

            // ID is sent as text to @osst_pkey.
            objQuery.Adicionar_Parametro("@osst_pkey", SqlDbType.VarChar, ID, false);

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





            // The DataSet is disposed after the row count has been read.
            var Retorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();


            return Retorno;



        }
        /// <summary>
        /// Reads row 0 of table 0 only. A DBNull in osst_color or in either flag column makes the
        /// Convert call throw InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["osst_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["osst_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["osst_desc"].ToString();
            Cor_Win32 = Convert.ToInt32(dsQry.Tables[0].Rows[0]["osst_color"]);
            Preencher_Data_Retirada = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_preenche_data_retirada"]);
            Encerrar_OS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osst_encerra_os"]);
        }

        #endregion

        #region Funções e Procedures Estáticas/Publicas
        /// <summary>
        /// There is no try/catch, so database errors reach the caller without Erros.Traduzir_Erro.
        /// The DataSet is returned undisposed, so the caller must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var objQuery = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objQuery);

            return objQuery.Retorno_DataSet;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, clsOrdem_Servico_Tipo tipo)
        {
            var objQuery = new Stored_Procedure("sp_clsOrdem_Servico_Status_Carregar_Todos_Ref_TipoOS");
            // tipo must not be null, because its ID is read directly and sent as Char.
            objQuery.Adicionar_Parametro("@osxx_osti_fkey", SqlDbType.Char, tipo.ID, false);

            objConexao.Carregar_Stored_Procedure(objQuery);

            return objQuery.Retorno_DataSet;
        }

        #endregion


    }
    #endregion



}
