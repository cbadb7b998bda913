/*
 * Holds one fiscal mapping rule stored under an integer ID. It has optional conditions (branch,
 * NCM, CNPJ, UF, movement type, three tri-state flags, origin and fiscal differentiator) and two
 * IBS/CBS output values. Salvar inserts or updates depending on whether ID still holds
 * int.MinValue, sends every unset condition as NULL, and on insert takes the new key from the
 * procedure's return value. Carregar copies the first row back, turning NULLs into empty strings,
 * int.MinValue or Indiferente. It also drops the cached branch and movement-type objects, so their
 * getters reload them lazily from the stored keys.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsMapa_Fiscal : ClasseBase
    {
        /// <summary>
        /// A tri-state condition. Sim is stored as "S", Nao as "N" and Indiferente as NULL. On
        /// reading, any value other than "S" or "N" becomes Indiferente.
        /// </summary>
        public enum eAplicacao
        {
            Indiferente = 0,
            Sim = 1,
            Nao = 2
        }

        /// <summary>
        /// int.MinValue marks a rule that was never saved. Salvar uses it to choose insert over
        /// update, and Carregar refuses to run with it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// The branch key is readable from outside but can only be set through the Condicao_Filial
        /// setter or by loading. An empty string means no branch condition.
        /// </summary>
        private string myMpfis_condicao_filial = string.Empty;
        public string Condicao_Filial_ID
        {
            get
            {
                return myMpfis_condicao_filial;
            }
        }

        private clsFilial myCondicao_Filial = null;
        public clsFilial Condicao_Filial
        {
            get
            {
                // Loads the branch only when none is cached and a key is set. An open base
                // connection is shared with it; otherwise the branch gets its own connection from
                // the connection string, which is closed after loading.
                if (myCondicao_Filial == null && myMpfis_condicao_filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCondicao_Filial = new clsFilial(mySessao, myConexao);
                        myCondicao_Filial.ID = myMpfis_condicao_filial;
                        myCondicao_Filial.Carregar();
                    }
                    else
                    {
                        myCondicao_Filial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myCondicao_Filial.ID = myMpfis_condicao_filial;
                        myCondicao_Filial.Carregar();
                        myCondicao_Filial.Conexao.Fechar();
                    }
                }
                return myCondicao_Filial;
            }
            set
            {
                myCondicao_Filial = value;
                // Assigning null clears the key to empty, which Salvar then sends as NULL.
                if (value != null)
                    myMpfis_condicao_filial = myCondicao_Filial.ID;
                else
                    myMpfis_condicao_filial = string.Empty;
            }
        }

        public string Condicao_NCM { get; set; } = string.Empty;

        public string Condicao_CNPJ { get; set; } = string.Empty;

        public string Condicao_UF { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue means no movement-type condition. This is the same sentinel that Salvar
        /// writes as NULL.
        /// </summary>
        private int myMpfis_moty_id = int.MinValue;
        public int Condicao_Tipo_Movimento_ID
        {
            get
            {
                return myMpfis_moty_id;
            }
        }

        private clsTipo_Movimento myCondicao_Tipo_Movimento = null;
        public clsTipo_Movimento Condicao_Tipo_Movimento
        {
            get
            {
                // Same lazy pattern as Condicao_Filial, triggered when the movement-type ID is not
                // int.MinValue.
                if (myCondicao_Tipo_Movimento == null && myMpfis_moty_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCondicao_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myCondicao_Tipo_Movimento.ID = myMpfis_moty_id;
                        myCondicao_Tipo_Movimento.Carregar();
                    }
                    else
                    {
                        myCondicao_Tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myCondicao_Tipo_Movimento.ID = myMpfis_moty_id;
                        myCondicao_Tipo_Movimento.Carregar();
                        myCondicao_Tipo_Movimento.Conexao.Fechar();
                    }
                }
                return myCondicao_Tipo_Movimento;
            }
            set
            {
                myCondicao_Tipo_Movimento = value;
                // A null value resets the ID to int.MinValue, so the condition is saved as NULL.
                if (value != null)
                    myMpfis_moty_id = myCondicao_Tipo_Movimento.ID;
                else
                    myMpfis_moty_id = int.MinValue;
            }
        }

        public eAplicacao Condicao_Simples_Nacional { get; set; } = eAplicacao.Indiferente;

        public eAplicacao Condicao_Nao_Contribuinte { get; set; } = eAplicacao.Indiferente;

        public eAplicacao Condicao_Produto_Fabricado { get; set; } = eAplicacao.Indiferente;

        public string Condicao_Origem { get; set; } = string.Empty;

        public string Condicao_Diferenciador_Fiscal { get; set; } = string.Empty;

        public string Regra_IBSCBS_cstic_id { get; set; } = string.Empty;

        public string Regra_IBSCBS_cClassTrib { get; set; } = string.Empty;

        public clsMapa_Fiscal(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsMapa_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMapa_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// No field is validated here. Every parameter is always added, and a blank or unset value
        /// goes as DBNull, so the procedure receives the same parameter list on every call.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            if (ID == int.MinValue)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsMapa_Fiscal_Salvar_Inserir");
                // On insert, the procedure's return value is read through @chave after execution
                // and becomes the new ID.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsMapa_Fiscal_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@mpfis_id", SqlDbType.Int, ID);
            }

            if (myMpfis_moty_id != int.MinValue) objSP.Adicionar_Parametro("@mpfis_moty_id", SqlDbType.Int, myMpfis_moty_id);
            else objSP.Adicionar_Parametro("@mpfis_moty_id", SqlDbType.Int, System.DBNull.Value);
            // Whitespace-only strings count as unset. For example, "  " is saved as NULL and reads
            // back as an empty string.
            if (!myMpfis_condicao_filial.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_filial", SqlDbType.VarChar, myMpfis_condicao_filial);
            else objSP.Adicionar_Parametro("@mpfis_condicao_filial", SqlDbType.VarChar, System.DBNull.Value);
            if (!Condicao_CNPJ.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_cnpj", SqlDbType.VarChar, Condicao_CNPJ);
            else objSP.Adicionar_Parametro("@mpfis_condicao_cnpj", SqlDbType.VarChar, System.DBNull.Value);
            if (!Condicao_UF.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_uf", SqlDbType.VarChar, Condicao_UF);
            else objSP.Adicionar_Parametro("@mpfis_condicao_uf", SqlDbType.VarChar, System.DBNull.Value);
            // Each flag becomes a single character: Sim gives "S", Nao gives "N", and Indiferente
            // gives NULL. _Carregar_Campos reverses this mapping.
            if (Condicao_Simples_Nacional == eAplicacao.Sim) objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, "S");
            else if (Condicao_Simples_Nacional == eAplicacao.Nao) objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, "N");
            else objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, System.DBNull.Value);
            if (Condicao_Nao_Contribuinte == eAplicacao.Sim) objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, "S");
            else if (Condicao_Nao_Contribuinte == eAplicacao.Nao) objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, "N");
            else objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, System.DBNull.Value);
            if (Condicao_Produto_Fabricado == eAplicacao.Sim) objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, "S");
            else if (Condicao_Produto_Fabricado == eAplicacao.Nao) objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, "N");
            else objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, System.DBNull.Value);
            if (!Condicao_NCM.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_ncm", SqlDbType.VarChar, Condicao_NCM);
            else objSP.Adicionar_Parametro("@mpfis_condicao_ncm", SqlDbType.VarChar, System.DBNull.Value);
            if (!Condicao_Origem.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_origem", SqlDbType.VarChar, Condicao_Origem);
            else objSP.Adicionar_Parametro("@mpfis_condicao_origem", SqlDbType.VarChar, System.DBNull.Value);
            if (!Condicao_Diferenciador_Fiscal.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_condicao_dif_fiscal", SqlDbType.VarChar, Condicao_Diferenciador_Fiscal);
            else objSP.Adicionar_Parametro("@mpfis_condicao_dif_fiscal", SqlDbType.VarChar, System.DBNull.Value);
            // This parameter is always sent as NULL, because the class has no property feeding it.
            objSP.Adicionar_Parametro("@mpfis_regra_mpfor_id", SqlDbType.VarChar, System.DBNull.Value);
            if (!Regra_IBSCBS_cstic_id.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cstic_id", SqlDbType.VarChar, Regra_IBSCBS_cstic_id);
            else objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cstic_id", SqlDbType.VarChar, System.DBNull.Value);
            if (!Regra_IBSCBS_cClassTrib.IsNullOrWhiteSpace()) objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cClassTrib", SqlDbType.VarChar, Regra_IBSCBS_cClassTrib);
            else objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cClassTrib", SqlDbType.VarChar, System.DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the insert path takes the new key and sets myCarregado. An update leaves both
            // as they were. If the procedure fails, the exception leaves the method before this
            // point, so ID keeps int.MinValue.
            if (ID == int.MinValue)
            {
                ID = System.Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws a translated exception when ID is int.MinValue. Returns false, with the fields
        /// untouched, when no row has this ID.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsMapa_Fiscal_Carregar_ID");
            objSP.Adicionar_Parametro("@mpfis_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool functionReturnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            return functionReturnValue;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only row 0; Carregar calls this only after checking that a row exists. NULL
            // text columns become empty strings.
            var objDR = dsQry.Tables[0].Rows[0];
            ID = System.Convert.ToInt32(objDR["mpfis_id"]);
            Condicao_NCM = objDR["mpfis_condicao_ncm"].ToString();
            Condicao_CNPJ = objDR["mpfis_condicao_cnpj"].ToString();
            Condicao_UF = objDR["mpfis_condicao_uf"].ToString();
            // The match is exact and case-sensitive. "S" gives Sim, "N" gives Nao, and "s", NULL
            // or anything else gives Indiferente.
            if (objDR["mpfis_condicao_sn"].ToString() == "S") Condicao_Simples_Nacional = eAplicacao.Sim;
            else if (objDR["mpfis_condicao_sn"].ToString() == "N") Condicao_Simples_Nacional = eAplicacao.Nao;
            else Condicao_Simples_Nacional = eAplicacao.Indiferente;
            if (objDR["mpfis_condicao_nc"].ToString() == "S") Condicao_Nao_Contribuinte = eAplicacao.Sim;
            else if (objDR["mpfis_condicao_nc"].ToString() == "N") Condicao_Nao_Contribuinte = eAplicacao.Nao;
            else Condicao_Nao_Contribuinte = eAplicacao.Indiferente;
            if (objDR["mpfis_condicao_pf"].ToString() == "S") Condicao_Produto_Fabricado = eAplicacao.Sim;
            else if (objDR["mpfis_condicao_pf"].ToString() == "N") Condicao_Produto_Fabricado = eAplicacao.Nao;
            else Condicao_Produto_Fabricado = eAplicacao.Indiferente;
            Condicao_Origem = objDR["mpfis_condicao_origem"].ToString();
            Condicao_Diferenciador_Fiscal = objDR["mpfis_condicao_dif_fiscal"].ToString();
            Regra_IBSCBS_cstic_id = objDR["mpfis_regra_IBSCBS_cstic_id"].ToString();
            Regra_IBSCBS_cClassTrib = objDR["mpfis_regra_IBSCBS_cClassTrib"].ToString();
            myMpfis_condicao_filial = objDR["mpfis_condicao_filial"].ToString();
            // The cached branch is dropped so the getter reloads it from the key that was just
            // read, instead of returning an object for the old key.
            myCondicao_Filial = null;
            // A NULL movement type, which Salvar writes when none is set, reads back as
            // int.MinValue.
            myMpfis_moty_id = objDR["mpfis_moty_id"] == System.DBNull.Value ? int.MinValue : System.Convert.ToInt32(objDR["mpfis_moty_id"]);
            // The cached movement type is dropped for the same reason, so the next read reloads it
            // from the fresh ID.
            myCondicao_Tipo_Movimento = null;
        }
    }
}
