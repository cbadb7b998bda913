using System;
using System.Data;
using System.Diagnostics;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
	//<summary>
	//Classe clsPre_DFe_NFe_Det_IPI
	//</summary>
	public class clsPre_DFe_NFe_Det_IPI: ClasseBase
    {
        #region "Atributos"

        /// <summary>
        /// Parent item id stored as text and sent as an Int parameter; empty means no item is
        /// linked, and Carregar and Inserir throw while it is blank.
        /// </summary>
        private string myPdnfe_det_ipi_pdnfe_det_id = string.Empty;
        /// <summary>
        /// Cached parent item, filled lazily by the getter and cleared when the record is reloaded.
        /// </summary>
        private clsPre_DFe_NFe_Det myPre_DFe_NFe_Det = null;

        #endregion

        #region "Propriedades"

        //<summary>
        //Objeto Pre_DFe_NFe_Det
        //</summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det
        {
            // Nothing is loaded while the id is blank; in that case the getter returns null.
            get
            {
                //Instanciando a propriedade
                if (myPre_DFe_NFe_Det == null && !myPdnfe_det_ipi_pdnfe_det_id.IsNullOrWhiteSpace())
                {
                    // An open connection is reused for the parent load; otherwise the parent gets
                    // its own connection from the connection string, which is closed once the load
                    // finishes.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Instanciando a propriedade
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao);
                        //Setando o ID
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_ipi_pdnfe_det_id;
                        //Carregando o Pre_DFe_NFe_Det
                        myPre_DFe_NFe_Det.Carregar();
                    }
                    else
                    {
                        //Instanciando a propriedade
                        myPre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(mySessao, myConexao.String_Conexao);
                        //Setando o ID
                        myPre_DFe_NFe_Det.ID = myPdnfe_det_ipi_pdnfe_det_id;
                        //Carregando o Pre_DFe_NFe_Det
                        myPre_DFe_NFe_Det.Carregar();
                        //Fechando a Conexão
                        myPre_DFe_NFe_Det.Conexao.Fechar();
                    }
                }
                //Retornando o valor da propriedade
                return myPre_DFe_NFe_Det;
            }
            // Keeps the cached object and the key in step: setting an item copies its ID, setting
            // null empties the key.
            set
            {
                //Setando a propriedade
                myPre_DFe_NFe_Det = value;
                //Setando o ID ao campo
                if (value != null) myPdnfe_det_ipi_pdnfe_det_id = myPre_DFe_NFe_Det.ID; else myPdnfe_det_ipi_pdnfe_det_id = string.Empty;
            }
        }
        //<summary>
        //Campo pdnfe_det_ipi_clEnq
        //</summary>
        public string clEnq
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_CNPJProd
        //</summary>
        public string CNPJProd
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_cSelo
        //</summary>
        public string cSelo
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_qSelo
        //</summary>
        public string qSelo
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_cEnq
        //</summary>
        public string cEnq
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_CST
        //</summary>
        public string CST
        {
            get;
            set;
        } = string.Empty;

        //<summary>
        //Campo pdnfe_det_ipi_vBC
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvBC = default(decimal);

        /// <summary>
        /// All IPI amounts start at zero and are inserted as zero when not set.
        /// </summary>
        public decimal vBC
        {
            get => myvBC;
            set => myvBC = value;
        }

        //<summary>
        //Campo pdnfe_det_ipi_pIPI
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal mypIPI = default(decimal);

        public decimal pIPI
        {
            get => mypIPI;
            set => mypIPI = value;
        }

        //<summary>
        //Campo pdnfe_det_ipi_qUnid
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myqUnid = default(decimal);

        public decimal qUnid
        {
            get => myqUnid;
            set => myqUnid = value;
        }

        //<summary>
        //Campo pdnfe_det_ipi_vUnid
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvUnid = default(decimal);

        public decimal vUnid
        {
            get => myvUnid;
            set => myvUnid = value;
        }

        //<summary>
        //Campo pdnfe_det_ipi_vIPI
        //</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myvIPI = default(decimal);

        public decimal vIPI
        {
            get => myvIPI;
            set => myvIPI = value;
        }

        #endregion

        #region "Construtores"

        //<summary>
        //Construtor da Classe
        //</summary>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao) : base(objSessao)
        {
        }

        //<summary>
        //Construtor da Classe usando string de conexão
        //</summary>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        //<summary>
        //Construtor da Classe usando objeto conexão existente
        //</summary>
        public clsPre_DFe_NFe_Det_IPI(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
            if (myPdnfe_det_ipi_pdnfe_det_id.IsNullOrWhiteSpace())
            {
                // Thrown through the same translator used for database errors.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            //Criando a SP
            Stored_Procedure ctx_Sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_IPI_Carregar_ID");
            //PK da Tabela Pre_DFe_NFe_Det
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_ipi_pdnfe_det_id, false);
            //Definindo o resultado
            bool bResultado;

            // A failed call is translated and rethrown before the dataset is read or disposed.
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
            // Marks the object as loaded before the fields are filled; a bad column value later in
            // the method leaves a partly filled object flagged as loaded.
            myCarregado = true;

            //Setando os campos nas propriedades
            //Campo pdnfe_det_ipi_pdnfe_det_id
            myPdnfe_det_ipi_pdnfe_det_id = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_pdnfe_det_id"].ToString();
            //Setando o valor
            myPre_DFe_NFe_Det = null;
            //Campo pdnfe_det_ipi_clEnq
            clEnq = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_clEnq"].ToString();
            //Campo pdnfe_det_ipi_CNPJProd
            CNPJProd = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_CNPJProd"].ToString();
            //Campo pdnfe_det_ipi_cSelo
            cSelo = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_cSelo"].ToString();
            //Campo pdnfe_det_ipi_qSelo
            qSelo = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_qSelo"].ToString();
            //Campo pdnfe_det_ipi_cEnq
            cEnq = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_cEnq"].ToString();
            //Campo pdnfe_det_ipi_CST
            CST = dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_CST"].ToString();
            //Campo pdnfe_det_ipi_vBC
            vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vBC"]);
            //Campo pdnfe_det_ipi_pIPI
            pIPI = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_pIPI"]);
            //Campo pdnfe_det_ipi_qUnid
            qUnid = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_qUnid"]);
            //Campo pdnfe_det_ipi_vUnid
            vUnid = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vUnid"]);
            //Campo pdnfe_det_ipi_vIPI
            vIPI = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pdnfe_det_ipi_vIPI"]);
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
            if (myPdnfe_det_ipi_pdnfe_det_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe_Det"));
            }

            //Criando o SP
            Stored_Procedure ctx_Sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Det_IPI_Inserir");
            //Adicionando os parâmetros e valores
            //Campo pdnfe_det_ipi_pdnfe_det_id
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_pdnfe_det_id", SqlDbType.Int, myPdnfe_det_ipi_pdnfe_det_id, false);
            //Campo pdnfe_det_ipi_clEnq
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_clEnq", SqlDbType.VarChar, clEnq, false);
            //Campo pdnfe_det_ipi_CNPJProd
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_CNPJProd", SqlDbType.VarChar, CNPJProd, false);
            //Campo pdnfe_det_ipi_cSelo
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_cSelo", SqlDbType.VarChar, cSelo, false);
            //Campo pdnfe_det_ipi_qSelo
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_qSelo", SqlDbType.VarChar, qSelo, false);
            //Campo pdnfe_det_ipi_cEnq
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_cEnq", SqlDbType.VarChar, cEnq, false);
            //Campo pdnfe_det_ipi_CST
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_CST", SqlDbType.VarChar, CST, false);
            //Campo pdnfe_det_ipi_vBC
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_vBC", SqlDbType.Decimal, vBC, false);
            //Campo pdnfe_det_ipi_pIPI
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_pIPI", SqlDbType.Decimal, pIPI, false);
            //Campo pdnfe_det_ipi_qUnid
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_qUnid", SqlDbType.Decimal, qUnid, false);
            //Campo pdnfe_det_ipi_vUnid
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_vUnid", SqlDbType.Decimal, vUnid, false);
            //Campo pdnfe_det_ipi_vIPI
            ctx_Sp.Adicionar_Parametro("@pdnfe_det_ipi_vIPI", SqlDbType.Decimal, vIPI, false);

            //Salvando na conexao aberta
            try
            {
                // The loaded flag changes only after the procedure runs without an exception.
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
