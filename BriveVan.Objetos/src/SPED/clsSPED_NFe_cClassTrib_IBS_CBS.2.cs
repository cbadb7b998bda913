/*
 * Holds one tax classification record, keyed by a text code, and links it lazily to its applicable
 * CST record through a stored CST id. Carregar checks ID, runs the lookup, and hands the first row
 * to _Carregar_Campos. That method fills the properties, records the CST id and clears any cached
 * CST object. On the next read, the CST_IBS_CBS_Aplicavel getter builds and loads a
 * clsSPED_NFe_CST_IBS_CBS for that id. Assigning the property keeps the stored id in step with the
 * assigned object. The static methods return whole result sets as raw DataSets.
 */
using System;
using System.Data;
using System.Data.Common;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Communication;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_NFe_cClassTrib_IBS_CBS : ClasseBase
    {
        #region " Propriedades "

        /// <summary>
        /// Stores the id of the related CST record. It is written only by _Carregar_Campos and by
        /// the CST_IBS_CBS_Aplicavel setter, and callers can only read it through
        /// CST_IBS_CBS_Aplicavel_ID.
        /// </summary>
        private string myCltrib_cstic_id = string.Empty;

        public string CST_IBS_CBS_Aplicavel_ID
        {
            get { return myCltrib_cstic_id; }
        }

        /// <summary>
        /// Caches the related CST object. It stays null until the getter first loads it or a caller
        /// assigns it.
        /// </summary>
        private clsSPED_NFe_CST_IBS_CBS myCST_IBS_CBS_Aplicavel = null;

        public clsSPED_NFe_CST_IBS_CBS CST_IBS_CBS_Aplicavel
        {
            get
            {
                // A load happens only when nothing is cached and an id is known. A blank id makes
                // the getter return null without touching the database.
                if (myCST_IBS_CBS_Aplicavel == null && !myCltrib_cstic_id.IsNullOrWhiteSpace())
                {
                    // When this object's connection is already open, the CST record is read on
                    // that same connection. Otherwise a separate connection is built from the
                    // connection string and closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IBS_CBS_Aplicavel = new clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao);
                        myCST_IBS_CBS_Aplicavel.ID = myCltrib_cstic_id;
                        // The result of Carregar is not checked. If no CST row matches, the cached
                        // object holds only its ID and is returned as it is on later reads.
                        myCST_IBS_CBS_Aplicavel.Carregar();
                    }
                    else
                    {
                        myCST_IBS_CBS_Aplicavel = new clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao.String_Conexao);
                        myCST_IBS_CBS_Aplicavel.ID = myCltrib_cstic_id;
                        myCST_IBS_CBS_Aplicavel.Carregar();
                        myCST_IBS_CBS_Aplicavel.Conexao.Fechar();
                    }
                }
                return myCST_IBS_CBS_Aplicavel;

            }
            set
            {
                // Assigning an object copies its ID into the stored id, and assigning null clears
                // the id. This keeps CST_IBS_CBS_Aplicavel_ID matching the cached object.
                myCST_IBS_CBS_Aplicavel = value;
                if (value != null)
                    myCltrib_cstic_id = myCST_IBS_CBS_Aplicavel.ID;
                else
                    myCltrib_cstic_id = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string LC_Redacao { get; set; } = string.Empty;
        public string LC { get; set; } = string.Empty;
        public string Tipo_Aliquota { get; set; } = string.Empty;
        /// <summary>
        /// Both percentages start at decimal.MinValue and keep that value until _Carregar_Campos
        /// reads them from a row.
        /// </summary>
        public decimal pRedIBS { get; set; } = decimal.MinValue;
        public decimal pRedCBS { get; set; } = decimal.MinValue;
        public string ind_RedutorBC { get; set; } = string.Empty;
        public bool ind_gTribRegular { get; set; } = false;
        public bool ind_gCredPresOper { get; set; } = false;
        public bool ind_gMonoPadrao { get; set; } = false;
        public bool ind_gMonoReten { get; set; } = false;
        public bool ind_gMonoRet { get; set; } = false;
        public bool ind_gMonoDif { get; set; } = false;
        public string Credito_Para { get; set; } = string.Empty;
        public DateTime Data_Inicio_Vigencia { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim_Vigencia { get; set; } = DateTime.MinValue;
        public DateTime Data_Atualizacao { get; set; } = DateTime.MinValue;
        #endregion // #Propriedades

        #region " Construtores "

        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion // #Construtores

        #region " Métodos - #Código "

        private void Salvar() { }
        #endregion //'#Código

        #region " Métodos - Banco de Dados "

        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var _cmd = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_ID");
            // Unlike the CST lookup, the key here is sent as VarChar, so ID is matched as text.
            _cmd.Adicionar_Parametro("@cltrib_cClassTrib", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(_cmd, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the properties are left unchanged and the method returns false.
            if (_cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(_cmd.Retorno_DataSet);
            }

            bool _retorno = _cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            _cmd.Retorno_DataSet.Dispose();
            return _retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read; any further rows are ignored.
            DataRow _dr = dsQry.Tables[0].Rows[0];

            // The loaded flag is set before any column is converted. A conversion failure below
            // leaves a partly filled object that is still flagged as loaded.
            myCarregado = true;
            ID = _dr["cltrib_cClassTrib"].ToString();
            Nome = _dr["cltrib_nome"].ToString();
            Descricao = _dr["cltrib_descricao"].ToString();
            LC_Redacao = _dr["cltrib_lc_redacao"].ToString();
            LC = _dr["cltrib_lc_214_25"].ToString();
            Tipo_Aliquota = _dr["cltrib_tipo_aliquota"].ToString();
            // Convert.ToDecimal and Convert.ToBoolean throw on DBNull, so these columns must come
            // back non-null.
            pRedIBS = Convert.ToDecimal(_dr["cltrib_pRedIBS"]);
            pRedCBS = Convert.ToDecimal(_dr["cltrib_pRedCBS"]);
            ind_RedutorBC = _dr["cltrib_ind_RedutorBC"].ToString();
            ind_gTribRegular = Convert.ToBoolean(_dr["cltrib_ind_gTribRegular"]);
            ind_gCredPresOper = Convert.ToBoolean(_dr["cltrib_ind_gCredPresOper"]);
            ind_gMonoPadrao = Convert.ToBoolean(_dr["cltrib_ind_gMonoPadrao"]);
            ind_gMonoReten = Convert.ToBoolean(_dr["cltrib_ind_gMonoReten"]);
            ind_gMonoRet = Convert.ToBoolean(_dr["cltrib_ind_gMonoRet"]);
            ind_gMonoDif = Convert.ToBoolean(_dr["cltrib_ind_gMonoDif"]);
            Credito_Para = _dr["cltrib_credito_para"].ToString();
            // Both validity dates are read through CALTARIX_GetValueOrDefault with
            // DateTime.MinValue as the default. Data_Atualizacao, below, uses Convert.ToDateTime
            // and so needs a real value.
            Data_Inicio_Vigencia = ExtDataRow.CALTARIX_GetValueOrDefault(_dr, "cltrib_dIniVig", DateTime.MinValue);
            Data_Fim_Vigencia = ExtDataRow.CALTARIX_GetValueOrDefault(_dr, "cltrib_dFimVig", DateTime.MinValue);
            Data_Atualizacao = Convert.ToDateTime(_dr["cltrib_DataAtualizacao"]);

            myCltrib_cstic_id = _dr["cltrib_cstic_id"].ToString();
            // The cache is cleared so the next read of CST_IBS_CBS_Aplicavel loads the CST for the
            // id just read, not one cached from an earlier load.
            myCST_IBS_CBS_Aplicavel = null;
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var _cmd = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(_cmd);
            return _cmd.Retorno_DataSet;
        }

        /// <summary>
        /// The procedure is called without parameters, exactly like Carregar_Todos. The caller owns
        /// the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Por_CST(ConexaoSqlClient objConexao)
        {
            var _cmd = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_Por_CST");
            objConexao.Carregar_Stored_Procedure(_cmd);
            return _cmd.Retorno_DataSet;
        }
        #endregion // #DB
    }


}
