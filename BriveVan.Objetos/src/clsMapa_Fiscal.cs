/*
 * Stores one fiscal mapping rule. The rule has a set of matching conditions (branch, movement
 * type, NCM, CNPJ, UF, three tri-state flags, origin and fiscal differentiator) plus the IBS/CBS
 * values it carries. An ID of int.MinValue means the rule is not yet in the database, so Salvar
 * inserts it and takes the new key from the procedure's return value; any other ID updates that
 * row. Carregar fetches the row by ID, and _Carregar_Campos maps it back, turning NULL or unknown
 * flag codes into Indiferente. It also resets the cached branch and movement-type objects so their
 * getters reload them from the new keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsMapa_Fiscal : ClasseBase
    {
        #region Construtores
        public clsMapa_Fiscal(clsSessao objSessao) : base(objSessao) { }

        public clsMapa_Fiscal(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsMapa_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Atributos
        /// <summary>
        /// Branch key. It is read-only through Condicao_Filial_ID and changes only through the
        /// Condicao_Filial setter or by loading.
        /// </summary>
        private string myMpfis_condicao_filial = string.Empty;
        private clsFilial myCondicao_Filial;

        /// <summary>
        /// int.MinValue means no movement type, and Salvar then sends NULL.
        /// </summary>
        private int myMpfis_moty_id = int.MinValue;
        private clsTipo_Movimento myCondicao_Tipo_Movimento;
        #endregion

        #region Propriedades
        /// <summary>
        /// int.MinValue marks a rule that has not been saved yet. Salvar chooses between insert and
        /// update based on this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Condicao_Filial_ID
        {
            get
            {
                return myMpfis_condicao_filial;
            }
        }
        public clsFilial Condicao_Filial
        {
            get
            {
                // The branch loads only when nothing is cached and a key exists. With an open
                // connection, the branch shares it. Otherwise it opens its own connection from the
                // connection string and closes it after Carregar.
                if (myCondicao_Filial == null && myMpfis_condicao_filial != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Assigning null also clears the key, so the next save sends NULL for the branch.
                if (value != null)
                {
                    myMpfis_condicao_filial = myCondicao_Filial.ID;
                }
                else
                {
                    myMpfis_condicao_filial = string.Empty;
                }
            }
        }
        public int Condicao_Tipo_Movimento_ID
        {
            get
            {
                return myMpfis_moty_id;
            }
        }
        public clsTipo_Movimento Condicao_Tipo_Movimento
        {
            get
            {
                // An int.MinValue key means there is nothing to load, so the getter returns null.
                // Loading otherwise follows the same connection handling as the branch.
                if (myCondicao_Tipo_Movimento == null && myMpfis_moty_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // The key follows the assigned object, and null resets it to the int.MinValue
                // sentinel.
                myCondicao_Tipo_Movimento = value;
                if (value != null)
                {
                    myMpfis_moty_id = myCondicao_Tipo_Movimento.ID;
                }
                else
                {
                    myMpfis_moty_id = int.MinValue;
                }
            }
        }

        public string Condicao_NCM { get; set; } = string.Empty;

        public string Condicao_CNPJ { get; set; } = string.Empty;

        public string Condicao_UF { get; set; } = string.Empty;

        /// <summary>
        /// Tri-state flag: Sim and Nao are stored as "S" and "N", and Indiferente as NULL.
        /// </summary>
        public eAplicacao Condicao_Simples_Nacional { get; set; }

        public eAplicacao Condicao_Nao_Contribuinte { get; set; }

        public eAplicacao Condicao_Produto_Fabricado { get; set; }

        public string Condicao_Origem { get; set; } = string.Empty;

        public string Condicao_Diferenciador_Fiscal { get; set; } = string.Empty;

        public string Regra_IBSCBS_cstic_id { get; set; } = string.Empty;

        public string Regra_IBSCBS_cClassTrib { get; set; } = string.Empty;
        #endregion

        #region Métodos
        #region Métodos Privados
        #endregion

        #region Métodos Públicos
        public void Salvar()
        {
            Stored_Procedure objSP;
            // The procedure depends on ID. A new rule gets a return parameter for the generated
            // key, and an existing one passes its ID for the update.
            if (ID == int.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsMapa_Fiscal_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsMapa_Fiscal_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@mpfis_id", SqlDbType.Int, ID);
            }


            //Aba Condições
            #region Aba Condições

            if (myMpfis_moty_id != int.MinValue)
            {
                // Each optional condition follows the same pattern: a set value is sent as is, and
                // a missing one (the sentinel or blank text) is sent as DBNull.Value.
                objSP.Adicionar_Parametro("@mpfis_moty_id", SqlDbType.Int, myMpfis_moty_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_moty_id", SqlDbType.Int, DBNull.Value);
            }
            
            if (!myMpfis_condicao_filial.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_filial", SqlDbType.VarChar, myMpfis_condicao_filial);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_filial", SqlDbType.VarChar, DBNull.Value);
            }
            
            if (!Condicao_CNPJ.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_cnpj", SqlDbType.VarChar, Condicao_CNPJ);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_cnpj", SqlDbType.VarChar, DBNull.Value);
            }
            
            if (!Condicao_UF.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_uf", SqlDbType.VarChar, Condicao_UF);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_uf", SqlDbType.VarChar, DBNull.Value);
            }

            // Indiferente, or any value other than Sim and Nao, sends NULL. For example, Nao sends
            // "N".
            if (Condicao_Simples_Nacional == eAplicacao.Sim)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, "S");
            }
            else if (Condicao_Simples_Nacional == eAplicacao.Nao)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, "N");
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_sn", SqlDbType.Char, DBNull.Value);
            }

            if (Condicao_Nao_Contribuinte == eAplicacao.Sim)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, "S");
            }
            else if (Condicao_Nao_Contribuinte == eAplicacao.Nao)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, "N");
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_nc", SqlDbType.Char, DBNull.Value);
            }

            if (Condicao_Produto_Fabricado == eAplicacao.Sim)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, "S");
            }
            else if (Condicao_Produto_Fabricado == eAplicacao.Nao)
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, "N");
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_pf", SqlDbType.Char, DBNull.Value);
            }

            if (!Condicao_NCM.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_ncm", SqlDbType.VarChar, Condicao_NCM);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_ncm", SqlDbType.VarChar, DBNull.Value);
            }

            if (!Condicao_Origem.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_origem", SqlDbType.VarChar, Condicao_Origem);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_origem", SqlDbType.VarChar, DBNull.Value);
            }

            if (!Condicao_Diferenciador_Fiscal.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_dif_fiscal", SqlDbType.VarChar, Condicao_Diferenciador_Fiscal);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_condicao_dif_fiscal", SqlDbType.VarChar, DBNull.Value);
            }
            #endregion

            //Aba Regra
            objSP.Adicionar_Parametro("@mpfis_regra_mpfor_id", SqlDbType.VarChar, DBNull.Value);

            // @mpfis_regra_mpfor_id above is always sent as NULL. The two IBS/CBS values follow
            // the blank-to-NULL pattern.
            if (!Regra_IBSCBS_cstic_id.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cstic_id", SqlDbType.VarChar, Regra_IBSCBS_cstic_id);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cstic_id", SqlDbType.VarChar, DBNull.Value);
            }

            if (!Regra_IBSCBS_cClassTrib.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cClassTrib", SqlDbType.VarChar, Regra_IBSCBS_cClassTrib);
            }
            else
            {
                objSP.Adicionar_Parametro("@mpfis_regra_IBSCBS_cClassTrib", SqlDbType.VarChar, DBNull.Value);
            }                       

            try
            {
                // A failure is translated through Erros and rethrown before the key is read. ID
                // therefore stays int.MinValue, and a later Salvar will try an insert again.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            if (ID == int.MinValue)
            {
                // The new key is read from the return value only after an insert. For example, if
                // the procedure returns 42, ID becomes 42 and the next Salvar takes the update
                // branch. Updates leave myCarregado as it was.
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // int.MinValue means there is nothing to look up, so a rule that was never saved can't
            // be loaded.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsMapa_Fiscal_Carregar_ID");

            objSP.Adicionar_Parametro("@mpfis_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }
            // Without a row, the properties keep their values and the method returns false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);

            }
            bool bRetorno;
            bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
            
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row of the first table is read.
            DataRow drAux = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(drAux["mpfis_id"]);

            // Text conditions come back as empty strings when the column is NULL, because DBNull
            // converts to an empty string.
            Condicao_NCM= drAux["mpfis_condicao_ncm"].ToString();
            Condicao_CNPJ = drAux["mpfis_condicao_cnpj"].ToString();
            Condicao_UF = drAux["mpfis_condicao_uf"].ToString();

            // This reverses Salvar's mapping: "S" gives Sim, "N" gives Nao, and NULL (empty after
            // ToString) or any other code gives Indiferente.
            if (drAux["mpfis_condicao_sn"].ToString() == "S")
            {
                Condicao_Simples_Nacional = eAplicacao.Sim;
            }
            else if (drAux["mpfis_condicao_sn"].ToString() == "N")
            {
                Condicao_Simples_Nacional = eAplicacao.Nao;
            }
            else
            {
                Condicao_Simples_Nacional = eAplicacao.Indiferente;
            }
            if (drAux["mpfis_condicao_nc"].ToString() == "S")
            {
                Condicao_Nao_Contribuinte = eAplicacao.Sim;
            }
            else if (drAux["mpfis_condicao_nc"].ToString() == "N")
            {
                Condicao_Nao_Contribuinte = eAplicacao.Nao;
            }
            else
            {
                Condicao_Nao_Contribuinte = eAplicacao.Indiferente;
            }
            if (drAux["mpfis_condicao_pf"].ToString() == "S")
            {
                Condicao_Produto_Fabricado = eAplicacao.Sim;
            }
            else if (drAux["mpfis_condicao_pf"].ToString() == "N")
            {
                Condicao_Produto_Fabricado = eAplicacao.Nao;
            }
            else
            {
                Condicao_Produto_Fabricado = eAplicacao.Indiferente;
            }

            Condicao_Origem = drAux["mpfis_condicao_origem"].ToString();
            Condicao_Diferenciador_Fiscal = drAux["mpfis_condicao_dif_fiscal"].ToString();

            Regra_IBSCBS_cstic_id = drAux["mpfis_regra_IBSCBS_cstic_id"].ToString();
            Regra_IBSCBS_cClassTrib = drAux["mpfis_regra_IBSCBS_cClassTrib"].ToString();

            // The cached objects are cleared after the keys change. The next read of
            // Condicao_Filial or Condicao_Tipo_Movimento then loads the objects for this row
            // instead of returning earlier ones.
            myMpfis_condicao_filial = drAux["mpfis_condicao_filial"].ToString();
            myCondicao_Filial = null;
            // A NULL movement type becomes the int.MinValue sentinel. The branch key becomes an
            // empty string instead, which its getter also treats as none.
            myMpfis_moty_id = drAux["mpfis_moty_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(drAux["mpfis_moty_id"]);
            myCondicao_Tipo_Movimento = null;

        }
        #endregion

        #region Métodos Protegidos
        #endregion
        /// <summary>
        /// Three-way condition. Indiferente is 0, the enum default, so a new object starts with all
        /// three flags at Indiferente.
        /// </summary>
        public enum eAplicacao
        {
            Indiferente = 0,
            Sim = 1,
            Nao = 2
        }
        #endregion
    }
}
