using System;
using System.Data;
using System.Diagnostics;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
	//<summary>
	//Classe clsPre_DFe_NFe_Det_ICMS
	//</summary>
	public class clsPre_DFe_NFe_Det_ICMS: ClasseBase
    {
        #region "Atributos"

        /// <summary>
        /// Holds the parent item id as text; empty means no item is linked. Carregar and Inserir
        /// both throw when it is blank or whitespace, so it must be set (through Pre_DFe_NFe_Det or
        /// a load) before either call.
        /// </summary>
        private string myPdnfe_det_icms_pdnfe_det_id = string.Empty;
        /// <summary>
        /// Cached parent item object; it is created lazily by the Pre_DFe_NFe_Det getter and reset
        /// to null whenever the id is reloaded from the database.
        /// </summary>
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        #endregion

        #region "Propriedades"

        //<summary>
        //Objeto Pre_DFe_NFe_Det
        //</summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            // Loads the parent item only once, and only when an id is present; with a blank id the
            // getter returns null without touching the database.
            get
            {
                //Instanciando a propriedade
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_icms_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    // When this object's connection is already open the parent shares it, so the
                    // load joins the current connection; otherwise the parent opens its own from
                    // the connection string and closes it right after loading, leaving this
                    // object's connection untouched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Instanciando a propriedade
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        //Setando o ID
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_icms_pdnfe_det_id;
                        //Carregando o Pre_DFe_NFe_Det
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        //Instanciando a propriedade
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        //Setando o ID
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_icms_pdnfe_det_id;
                        //Carregando o Pre_DFe_NFe_Det
                        myPre_DFe_NFe_Det.Carregar();
                        //Fechando a Conexão
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }
                //Retornando o valor da propriedade
                return myPre_DFe_NFe_Det;
            }
            // Assigning an item also copies its ID into the key field, and assigning null clears
            // the key, so the next Carregar or Inserir will throw until a new item is set.
            set
            {
                //Setando a propriedade
                myPre_DFe_NFe_Det = value;
                //Setando o ID ao campo
                if (value != null) myPdnfe_det_icms_pdnfe_det_id = myPre_DFe_NFe_Det.ID; else myPdnfe_det_icms_pdnfe_det_id = string.Empty;
            }
        }
        //<summary>
        //Campo pdnfe_det_icms_orig
        //</summary>
        public string orig
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_CST
        //</summary>
        public string CST
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_modBC
        //</summary>
        public string modBC
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_vBC
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvBC = default(decimal);

        /// <summary>
        /// Decimal amounts default to zero, so a record that was never loaded inserts zeros, not
        /// nulls.
        /// </summary>
        public decimal vBC
        {
            get => myvBC;
            set => myvBC = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_pICMS
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypICMS = default(decimal);

        public decimal pICMS
        {
            get => mypICMS;
            set => mypICMS = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vICMS
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMS = default(decimal);

        public decimal vICMS
        {
            get => myvICMS;
            set => myvICMS = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_modBCST
        //</summary>
        public string modBCST
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_pMVAST
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypMVAST = default(decimal);

        public decimal pMVAST
        {
            get => mypMVAST;
            set => mypMVAST = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_pRedBCST
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypRedBCST = default(decimal);

        public decimal pRedBCST
        {
            get => mypRedBCST;
            set => mypRedBCST = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vBCST
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvBCST = default(decimal);

        public decimal vBCST
        {
            get => myvBCST;
            set => myvBCST = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_pICMSST
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypICMSST = default(decimal);

        public decimal pICMSST
        {
            get => mypICMSST;
            set => mypICMSST = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vICMSST
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMSST = default(decimal);

        public decimal vICMSST
        {
            get => myvICMSST;
            set => myvICMSST = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_pRedBC
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypRedBC = default(decimal);

        public decimal pRedBC
        {
            get => mypRedBC;
            set => mypRedBC = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vICMSDeson
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMSDeson = default(decimal);

        public decimal vICMSDeson
        {
            get => myvICMSDeson;
            set => myvICMSDeson = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_motDesICMS
        //</summary>
        public string motDesICMS
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_vICMSOp
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMSOp = default(decimal);

        public decimal vICMSOp
        {
            get => myvICMSOp;
            set => myvICMSOp = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_pDif
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypDif = default(decimal);

        public decimal pDif
        {
            get => mypDif;
            set => mypDif = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vICMSDif
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMSDif = default(decimal);

        public decimal vICMSDif
        {
            get => myvICMSDif;
            set => myvICMSDif = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vBCSTRet
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvBCSTRet = default(decimal);

        public decimal vBCSTRet
        {
            get => myvBCSTRet;
            set => myvBCSTRet = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vICMSSTRet
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvICMSSTRet = default(decimal);

        public decimal vICMSSTRet
        {
            get => myvICMSSTRet;
            set => myvICMSSTRet = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_CSOSN
        //</summary>
        public string CSOSN
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_icms_pCredSN
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypCredSN = default(decimal);

        public decimal pCredSN
        {
            get => mypCredSN;
            set => mypCredSN = value;
        }

        //<summary>
        //Campo pdnfe_det_icms_vCredICMSSN
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvCredICMSSN = default(decimal);

        public decimal vCredICMSSN
        {
            get => myvCredICMSSN;
            set => myvCredICMSSN = value;
        }

        #endregion

        #region "Construtores"

        //<summary>
        //Construtor da Classe
        //</summary>
        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao) : base(objSessao)
        {
        }

        //<summary>
        //Construtor da Classe usando string de conexão
        //</summary>
        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        //<summary>
        //Construtor da Classe usando objeto conexão existente
        //</summary>
        public clsPre_DFe_NFe_Det_ICMS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region "Métodos"

        //<summary>
        //Carrega o cadastro
        //</summary>
        public bool Carregar()
        {
            //Verificando se os campos obrigatórios foram preenchidos
            if (myPdnfe_det_icms_pdnfe_det_id.IsNullOrWhiteSpace())
            {
                // The exception goes through Erros.Traduzir_Erro before being thrown, the same
                // path as database errors, so callers see one translated error type.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            //Criando a SP
            Stored_Procedure ctx_Sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_ICMS_Carregar_ID");
            //PK da Tabela Pre_DFe_NFe_Det
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_icms_pdnfe_det_id, false);
            //Definindo o resultado
            bool bResultado;

            // Any failure in the stored procedure call is translated and rethrown; the dataset is
            // not disposed on that path.
            try
            {
                //Carregando o Resultado da SP
                myConexao.Carregar_Stored_Procedure(ctx_Sp, ConexaoSqlClient.eTipo_Retorno_SP.RS_RowsAffected);
            }
            catch (Exception ex)
            {
                //Erro encontrado traduzido
                throw Erros.Traduzir_Erro(ex);
            }

            //Verificando se tem dados
            if (ctx_Sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Setar os campos
                _Carregar_Campos(ctx_Sp.Retorno_DataSet);
            }
            //Setando se retornou resultado
            bResultado = ctx_Sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            //Fechando o objeto SP
            ctx_Sp.Retorno_DataSet.Dispose();

            //Retornando o valor para o método
            return bResultado;
        }

        //<summary>
        //Subrotina que add os valores nos campos do Objeto ds dataset de retorno
        //</summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before any field is read, so a conversion failure partway through leaves the
            // object marked as loaded with only some fields filled.
            myCarregado = true;

            //Setando os campos nas propriedades
            //Campo pdnfe_det_icms_pdnfe_det_id
            myPdnfe_det_icms_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pdnfe_det_id"].ToString();
            //Setando o valor
            myPre_DFe_NFe_Det = null;
            //Campo pdnfe_det_icms_orig
            orig = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_orig"].ToString();
            //Campo pdnfe_det_icms_CST
            CST = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_CST"].ToString();
            //Campo pdnfe_det_icms_modBC
            modBC = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_modBC"].ToString();
            //Campo pdnfe_det_icms_vBC
            vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBC"]);
            //Campo pdnfe_det_icms_pICMS
            pICMS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pICMS"]);
            //Campo pdnfe_det_icms_vICMS
            vICMS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMS"]);
            //Campo pdnfe_det_icms_modBCST
            modBCST = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_modBCST"].ToString();
            //Campo pdnfe_det_icms_pMVAST
            pMVAST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pMVAST"]);
            //Campo pdnfe_det_icms_pRedBCST
            pRedBCST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pRedBCST"]);
            //Campo pdnfe_det_icms_vBCST
            vBCST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBCST"]);
            //Campo pdnfe_det_icms_pICMSST
            pICMSST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pICMSST"]);
            //Campo pdnfe_det_icms_vICMSST
            vICMSST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSST"]);
            //Campo pdnfe_det_icms_pRedBC
            pRedBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pRedBC"]);
            //Campo pdnfe_det_icms_vICMSDeson
            vICMSDeson = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSDeson"]);
            //Campo pdnfe_det_icms_motDesICMS
            motDesICMS = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_motDesICMS"].ToString();
            //Campo pdnfe_det_icms_vICMSOp
            vICMSOp = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSOp"]);
            //Campo pdnfe_det_icms_pDif
            pDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pDif"]);
            //Campo pdnfe_det_icms_vICMSDif
            vICMSDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSDif"]);
            //Campo pdnfe_det_icms_vBCSTRet
            vBCSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vBCSTRet"]);
            //Campo pdnfe_det_icms_vICMSSTRet
            vICMSSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vICMSSTRet"]);
            //Campo pdnfe_det_icms_CSOSN
            CSOSN = dsQry.Tables[0].Rows[0]["pdnfe_det_icms_CSOSN"].ToString();
            //Campo pdnfe_det_icms_pCredSN
            pCredSN = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_pCredSN"]);
            //Campo pdnfe_det_icms_vCredICMSSN
            vCredICMSSN = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_icms_vCredICMSSN"]);
        }

        //<summary>
        //Salvar nas tabelas
        //</summary>
        private void Salvar()
        {
        }

        //<summary>
        //Salva nas tabelas
        //</summary>
        public void Inserir()
        {
            //Verificando se os campos obrigatórios foram preenchidos
            if (myPdnfe_det_icms_pdnfe_det_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            //Criando o SP
            Stored_Procedure ctx_Sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_ICMS_Inserir");
            //Adicionando os parâmetros e valores
            //Campo pdnfe_det_icms_pdnfe_det_id
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_icms_pdnfe_det_id, false);
            //Campo pdnfe_det_icms_orig
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_orig", SqlDbType.VarChar, orig, false);
            //Campo pdnfe_det_icms_CST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_CST", SqlDbType.VarChar, CST, false);
            //Campo pdnfe_det_icms_modBC
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_modBC", SqlDbType.VarChar, modBC, false);
            //Campo pdnfe_det_icms_vBC
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vBC", SqlDbType.Decimal, vBC, false);
            //Campo pdnfe_det_icms_pICMS
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pICMS", SqlDbType.Decimal, pICMS, false);
            //Campo pdnfe_det_icms_vICMS
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMS", SqlDbType.Decimal, vICMS, false);
            //Campo pdnfe_det_icms_modBCST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_modBCST", SqlDbType.VarChar, modBCST, false);
            //Campo pdnfe_det_icms_pMVAST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pMVAST", SqlDbType.Decimal, pMVAST, false);
            //Campo pdnfe_det_icms_pRedBCST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pRedBCST", SqlDbType.Decimal, pRedBCST, false);
            //Campo pdnfe_det_icms_vBCST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vBCST", SqlDbType.Decimal, vBCST, false);
            //Campo pdnfe_det_icms_pICMSST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pICMSST", SqlDbType.Decimal, pICMSST, false);
            //Campo pdnfe_det_icms_vICMSST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMSST", SqlDbType.Decimal, vICMSST, false);
            //Campo pdnfe_det_icms_pRedBC
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pRedBC", SqlDbType.Decimal, pRedBC, false);
            //Campo pdnfe_det_icms_vICMSDeson
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMSDeson", SqlDbType.Decimal, vICMSDeson, false);
            //Campo pdnfe_det_icms_motDesICMS
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_motDesICMS", SqlDbType.VarChar, motDesICMS, false);
            //Campo pdnfe_det_icms_vICMSOp
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMSOp", SqlDbType.Decimal, vICMSOp, false);
            //Campo pdnfe_det_icms_pDif
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pDif", SqlDbType.Decimal, pDif, false);
            //Campo pdnfe_det_icms_vICMSDif
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMSDif", SqlDbType.Decimal, vICMSDif, false);
            //Campo pdnfe_det_icms_vBCSTRet
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vBCSTRet", SqlDbType.Decimal, vBCSTRet, false);
            //Campo pdnfe_det_icms_vICMSSTRet
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vICMSSTRet", SqlDbType.Decimal, vICMSSTRet, false);
            //Campo pdnfe_det_icms_CSOSN
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_CSOSN", SqlDbType.VarChar, CSOSN, false);
            //Campo pdnfe_det_icms_pCredSN
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_pCredSN", SqlDbType.Decimal, pCredSN, false);
            //Campo pdnfe_det_icms_vCredICMSSN
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_icms_vCredICMSSN", SqlDbType.Decimal, vCredICMSSN, false);

            //Salvando na conexao aberta
            try
            {
                // Runs on this object's own connection; the loaded flag is set only if the insert
                // returns without an exception, so a failed insert leaves it as it was.
                myConexao.Executar_Stored_Procedure(ctx_Sp);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                //Erro encontrado traduzido
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
