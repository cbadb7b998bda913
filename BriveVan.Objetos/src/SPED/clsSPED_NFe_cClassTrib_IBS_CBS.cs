/*
 * Holds one IBS/CBS tax classification code with its texts, reduction percentages, group flags,
 * validity dates and the key of the tax situation code it applies to. Carregar looks the code up
 * by its string ID, and _Carregar_Campos copies the first row into the properties and into the
 * private key myCltrib_cstic_id. CST_IBS_CBS_Aplicavel turns that key into a
 * clsSPED_NFe_CST_IBS_CBS object on first read and caches it. Each new load clears that cache, so
 * the next read fetches the matching record. Two static methods return lists as DataSets.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_NFe_cClassTrib_IBS_CBS : ClasseBase
    {
        /// <summary>
        /// Cache for the related tax situation object. Null means it has not been fetched yet or
        /// was cleared by the last load.
        /// </summary>
        private clsSPED_NFe_CST_IBS_CBS myCST_IBS_CBS_Aplicavel = null;

        public bool ind_gTribRegular { get; set; }
        public bool ind_gCredPresOper { get; set; }
        public bool ind_gMonoPadrao { get; set; }
        public bool ind_gMonoReten { get; set; }
        public bool ind_gMonoRet { get; set; }
        public bool ind_gMonoDif { get; set; }

        /// <summary>
        /// Exposes the raw key without triggering the database lookup that CST_IBS_CBS_Aplicavel
        /// performs.
        /// </summary>
        public string CST_IBS_CBS_Aplicavel_ID => myCltrib_cstic_id;

        public clsSPED_NFe_CST_IBS_CBS CST_IBS_CBS_Aplicavel
        {
            get
            {
                // A fetch happens only when nothing is cached and a key exists. With an empty key,
                // the getter returns null or whatever the setter last stored.
                if (myCST_IBS_CBS_Aplicavel == null && !myCltrib_cstic_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the related object. Otherwise a new object
                    // is built from the connection string, and its own connection is closed once
                    // it has loaded.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IBS_CBS_Aplicavel = new clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao);

                        myCST_IBS_CBS_Aplicavel.ID = myCltrib_cstic_id;

                        // The boolean result is not checked. A key with no matching row still
                        // yields a cached object whose other fields keep their defaults.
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
                // Setting the object also rewrites the stored key, so CST_IBS_CBS_Aplicavel_ID and
                // the object stay in step. Assigning null clears the key to an empty string.
                myCST_IBS_CBS_Aplicavel = value;

                if (value != null)
                {
                    myCltrib_cstic_id = myCST_IBS_CBS_Aplicavel.ID;
                }
                else
                {
                    myCltrib_cstic_id = string.Empty;
                }
            }
        }

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string LC_Redacao { get; set; } = string.Empty;
        public string LC { get; set; } = string.Empty;
        public string Tipo_Aliquota { get; set; } = string.Empty;
        /// <summary>
        /// decimal.MinValue stays until a load replaces it, which lets callers tell an unloaded
        /// percentage from a loaded 0.
        /// </summary>
        public decimal pRedIBS { get; set; } = decimal.MinValue;
        public decimal pRedCBS { get; set; } = decimal.MinValue;
        public string ind_RedutorBC { get; set; } = string.Empty;
        public string Credito_Para { get; set; } = string.Empty;
        public DateTime Data_Inicio_Vigencia { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim_Vigencia { get; set; } = DateTime.MinValue;
        public DateTime Data_Atualizacao { get; set; } = DateTime.MinValue;

        private string myCltrib_cstic_id = string.Empty;

        #region Construtores
        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsSPED_NFe_cClassTrib_IBS_CBS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        private void Salvar()
        {

        }

        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_ID");

            // The code is sent as VarChar, so leading zeros in ID reach the procedure exactly as
            // typed.
            objSP.Adicionar_Parametro("@cltrib_cClassTrib", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // As in the other lookups, zero rows returns false and leaves every property
            // unchanged.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow drwQry = dsQry.Tables[0].Rows[0];

            myCarregado = true;

            ID = drwQry["cltrib_cClassTrib"].ToString();
            Nome = drwQry["cltrib_nome"].ToString();
            Descricao = drwQry["cltrib_descricao"].ToString();
            LC_Redacao = drwQry["cltrib_lc_redacao"].ToString();
            LC = drwQry["cltrib_lc_214_25"].ToString();
            Tipo_Aliquota = drwQry["cltrib_tipo_aliquota"].ToString();

            // Convert.ToDecimal throws on DBNull, so both reduction columns need a value. A stored
            // 60 becomes 60 here, with no scaling.
            pRedIBS = Convert.ToDecimal(drwQry["cltrib_pRedIBS"]);
            pRedCBS = Convert.ToDecimal(drwQry["cltrib_pRedCBS"]);

            ind_RedutorBC = drwQry["cltrib_ind_RedutorBC"].ToString();
            ind_gTribRegular = Convert.ToBoolean(drwQry["cltrib_ind_gTribRegular"]);
            ind_gCredPresOper = Convert.ToBoolean(drwQry["cltrib_ind_gCredPresOper"]);
            ind_gMonoPadrao = Convert.ToBoolean(drwQry["cltrib_ind_gMonoPadrao"]);
            ind_gMonoReten = Convert.ToBoolean(drwQry["cltrib_ind_gMonoReten"]);
            ind_gMonoRet = Convert.ToBoolean(drwQry["cltrib_ind_gMonoRet"]);

            ind_gMonoDif = Convert.ToBoolean(drwQry["cltrib_ind_gMonoDif"]);
            Credito_Para = drwQry["cltrib_credito_para"].ToString();
            // A null start or end date comes back as default(DateTime). That equals
            // DateTime.MinValue, the same value the properties start with, so a loaded null looks
            // the same as never loaded.
            Data_Inicio_Vigencia = drwQry.CALTARIX_GetValueOrDefault<DateTime>("cltrib_dIniVig", default);
            Data_Fim_Vigencia = drwQry.CALTARIX_GetValueOrDefault<DateTime>("cltrib_dFimVig", default);
            // The update date goes through Convert.ToDateTime instead of the null-tolerant helper,
            // so it throws if the column is null.
            Data_Atualizacao = Convert.ToDateTime(drwQry["cltrib_DataAtualizacao"]);

            myCltrib_cstic_id = drwQry["cltrib_cstic_id"].ToString();

            // Clearing the cache makes the next read of CST_IBS_CBS_Aplicavel load the record for
            // the key just read, not one left over from an earlier row.
            myCST_IBS_CBS_Aplicavel = null;
        }

        //-----------------------------------------------------------------------------------------
        // CARREGAR
        //-----------------------------------------------------------------------------------------
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        /// <summary>
        /// Sends no parameters. The DataSet is returned exactly as the procedure builds it, and it
        /// belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Por_CST(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_NFe_cClassTrib_IBS_CBS_Carregar_Por_CST");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
