/*
 * Stores the CNPJ or CPF, name, address parts, phone, state and municipal registrations and e-mail
 * of one record attached to a parent clsPre_DFe_NFe. The record has no ID of its own; it is
 * looaded and inserted by the parent's key alone. Pre_DFe_NFe is read lazily from that key,
 * reusing the open shared connection or opening and closing a separate one. Carregar copies the
 * first returned row into the properties, and Inserir writes them all. Database errors are passed
 * through Exceptions.Erros.Traduzir_Erro before being rethrown.
 */
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Dest : ClasseBase
    {
        private clsPre_DFe_NFe myPre_DFe_NFe;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Queries only when nothing is cached and the key is set; whatever comes back
                // stays cached until the setter or _Carregar_Campos replaces it.
                if (myPre_DFe_NFe == null && !myPdnfe_dest_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_dest_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        // On this path the parent object owns a separate connection made from the
                        // connection string and closes it after Carregar.
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_dest_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                // The key takes the parent's ID at assignment time, and null clears it. This key
                // alone drives Carregar and Inserir.
                myPre_DFe_NFe = value;

                if (value != null)
                    myPdnfe_dest_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dest_pdnfe_id = String.Empty;
            }
        }
        /// <summary>
        /// Acts as this record's lookup key; it must be set, usually through Pre_DFe_NFe, before
        /// Carregar or Inserir.
        /// </summary>
        private String myPdnfe_dest_pdnfe_id = String.Empty;
        /// <summary>
        /// All text fields start empty, so Inserir sends empty strings rather than nulls for
        /// anything left unset.
        /// </summary>
        public String CNPJ { get; set; } = String.Empty;
        public String CPF { get; set; } = String.Empty;
        public String xNome { get; set; } = String.Empty;
        public String ender_xLgr { get; set; } = String.Empty;
        public String ender_nro { get; set; } = String.Empty;
        public String ender_xCpl { get; set; } = String.Empty;
        public String ender_xBairro { get; set; } = String.Empty;
        public String ender_cMun { get; set; } = String.Empty;
        public String ender_xMun { get; set; } = String.Empty;
        public String ender_UF { get; set; } = String.Empty;
        public String ender_CEP { get; set; } = String.Empty;
        public String ender_cPais { get; set; } = String.Empty;
        public String ender_xPais { get; set; } = String.Empty;
        public String ender_fone { get; set; } = String.Empty;
        public String IE { get; set; } = String.Empty;
        public String ISUF { get; set; } = String.Empty;
        public String IM { get; set; } = String.Empty;
        public String email { get; set; } = String.Empty;

        public clsPre_DFe_NFe_Dest(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPre_DFe_NFe_Dest
            (clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPre_DFe_NFe_Dest
            (clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
            // Although the check is on the parent key, the exception names the field "ID".
            if (String.IsNullOrWhiteSpace(myPdnfe_dest_pdnfe_id))
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Carregar_ID");
            // The lookup uses the parent key, so at most one row per parent is read here; if
            // several rows come back, only the first is used.
            objSP.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", SqlDbType.Int, myPdnfe_dest_pdnfe_id);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Exceptions.Erros.Traduzir_Erro(erro);
            }

            // With no row, the properties keep their current values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool booRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after its row count has been read into booRetorno.
            objSP.Retorno_DataSet.Dispose();
            return booRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Called only with at least one row in the first table, as Carregar ensures.
            myCarregado = true;

            // The key is refreshed from the row and the cached parent is dropped, so the next read
            // of Pre_DFe_NFe loads the matching record.
            myPdnfe_dest_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dest_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            // A null column becomes an empty string through ToString, matching the empty defaults
            // of the properties.
            CNPJ = dsQry.Tables[0].Rows[0]["pdnfe_dest_CNPJ"].ToString();
            CPF = dsQry.Tables[0].Rows[0]["pdnfe_dest_CPF"].ToString();
            xNome = dsQry.Tables[0].Rows[0]["pdnfe_dest_xNome"].ToString();
            ender_xLgr = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xLgr"].ToString();
            ender_nro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_nro"].ToString();
            ender_xCpl = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xCpl"].ToString();
            ender_xBairro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xBairro"].ToString();
            ender_cMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cMun"].ToString();
            ender_xMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xMun"].ToString();
            ender_UF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_UF"].ToString();
            ender_CEP = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_CEP"].ToString();
            ender_cPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cPais"].ToString();
            ender_xPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xPais"].ToString();
            ender_fone = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_fone"].ToString();
            IE = dsQry.Tables[0].Rows[0]["pdnfe_dest_IE"].ToString();
            ISUF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ISUF"].ToString();
            IM = dsQry.Tables[0].Rows[0]["pdnfe_dest_IM"].ToString();
            email = dsQry.Tables[0].Rows[0]["pdnfe_dest_email"].ToString();
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // Only the parent key is required; every other field may be empty.
            if (String.IsNullOrWhiteSpace(myPdnfe_dest_pdnfe_id))
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception(nameof(Pre_DFe_NFe)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Inserir");
            // The insert sends every property, even empty ones, so the new row mirrors the object
            // as it stands.
            objSP.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", SqlDbType.Int, myPdnfe_dest_pdnfe_id);
            objSP.Adicionar_Parametro("@pdnfe_dest_CNPJ", SqlDbType.VarChar, CNPJ);
            objSP.Adicionar_Parametro("@pdnfe_dest_CPF", SqlDbType.VarChar, CPF);
            objSP.Adicionar_Parametro("@pdnfe_dest_xNome", SqlDbType.VarChar, xNome);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_xLgr", SqlDbType.VarChar, ender_xLgr);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_nro", SqlDbType.VarChar, ender_nro);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_xCpl", SqlDbType.VarChar, ender_xCpl);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_xBairro", SqlDbType.VarChar, ender_xBairro);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_cMun", SqlDbType.VarChar, ender_cMun);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_xMun", SqlDbType.VarChar, ender_xMun);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_UF", SqlDbType.VarChar, ender_UF);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_CEP", SqlDbType.VarChar, ender_CEP);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_cPais", SqlDbType.VarChar, ender_cPais);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_xPais", SqlDbType.VarChar, ender_xPais);
            objSP.Adicionar_Parametro("@pdnfe_dest_ender_fone", SqlDbType.VarChar, ender_fone);
            objSP.Adicionar_Parametro("@pdnfe_dest_IE", SqlDbType.VarChar, IE);
            objSP.Adicionar_Parametro("@pdnfe_dest_ISUF", SqlDbType.VarChar, ISUF);
            objSP.Adicionar_Parametro("@pdnfe_dest_IM", SqlDbType.VarChar, IM);
            objSP.Adicionar_Parametro("@pdnfe_dest_email", SqlDbType.VarChar, email);

            try
            {
                // No key is read back, since the row is identified by the parent key the object
                // already holds.
                myConexao.Executar_Stored_Procedure(objSP);

                // myCarregado is set only after the procedure returns; a thrown error leaves it
                // unchanged.
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Exceptions.Erros.Traduzir_Erro(erro);
            }
        }
    }
}
