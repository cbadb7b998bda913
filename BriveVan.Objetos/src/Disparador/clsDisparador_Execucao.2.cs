/*
 * Records the runs of a trigger. Inserir creates a run row for the linked trigger and takes back
 * its key. Registrar_Conclusao later writes the error text and extra info for that key, and
 * Carregar reads a run back. Registrar_Conclusao needs the ID set by Inserir or by a load, so
 * Inserir comes first. The Disparador property holds the trigger as an ID string plus a lazily
 * loaded clsDisparador, reusing the shared connection when it is open or else using a private one
 * that is closed after loading.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    public class clsDisparador_Execucao : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public clsDisparador Disparador
        {
            get
            {
                // An empty trigger ID skips the load, and the getter returns whatever is cached,
                // which is null on a fresh instance.
                if (myDisparador == null && myDsexc_dispr_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDisparador = new clsDisparador(mySessao, myConexao);
                        myDisparador.ID = myDsexc_dispr_id;
                        myDisparador.Carregar();
                    }
                    else
                    {
                        myDisparador = new clsDisparador(mySessao, myConexao.String_Conexao);
                        myDisparador.ID = myDsexc_dispr_id;
                        myDisparador.Carregar();
                        myDisparador.Conexao.Fechar();
                    }
                }
                return myDisparador;
            }
            set
            {
                myDisparador = value;
                myDsexc_dispr_id = myDisparador?.ID;
            }
        }

        public DateTime Inicio { get; private set; } = DateTime.MinValue;
        public DateTime Fim { get; private set; } = DateTime.MinValue;
        public string Erro { get; private set; } = string.Empty;
        public string Info_Adicional { get; private set; } = string.Empty;

        private string myDsexc_dispr_id = string.Empty;
        private clsDisparador myDisparador = null;

        public clsDisparador_Execucao(clsSessao objSessao) : base(objSessao) { }
        public clsDisparador_Execucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsDisparador_Execucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Execucao_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Only the trigger ID is sent. Inicio, Fim, Erro and Info_Adicional are not updated by
            // Inserir, so Carregar is needed to see them.
            objSP.Adicionar_Parametro("@dsexc_dispr_id", SqlDbType.Int, this.myDsexc_dispr_id);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // If ID was already set before the call, it is kept and the returned key is ignored.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Execucao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRet = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRet;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["dsexc_id"].ToString();
            myDisparador = null;
            myDsexc_dispr_id = dsQry.Tables[0].Rows[0]["dsexc_dispr_id"].ToString();
            Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_inicio"]);
            // dsexc_fim is NULL for a run with no end time yet, and DBNull.ToString() gives an
            // empty string. In that case Fim keeps its previous value, which is DateTime.MinValue
            // on a fresh instance.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["dsexc_fim"].ToString())) Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_fim"]);
            Erro = dsQry.Tables[0].Rows[0]["dsexc_erro"].ToString();
            Info_Adicional = dsQry.Tables[0].Rows[0]["dsexc_info"].ToString();
        }

        /// <summary>
        /// Writes the outcome of the run identified by ID. The Erro and Info_Adicional properties
        /// on this object stay unchanged until Carregar runs again.
        /// </summary>
        public void Registrar_Conclusao(string sErro, string sInfo_Adicional)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsDisparador_Execucao_Registrar_Conclusao");
            objSP.Adicionar_Parametro("@dsexc_id", SqlDbType.Int, this.ID);
            objSP.Adicionar_Parametro("@dsexc_erro", SqlDbType.VarChar, sErro);
            objSP.Adicionar_Parametro("@dsexc_info", SqlDbType.VarChar, sInfo_Adicional);

            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
